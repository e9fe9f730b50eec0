/*
 * Shows a fixed-size dialog listing an invoice's items in a grid bound to the invoice's item
 * collection. All bound columns are hidden except three, and an unbound item-number column is
 * added and filled on demand in virtual mode from each row's bound item. When binding completes,
 * rows whose value in column 15 is below 10000 are hidden, so only the higher-value items stay
 * listed.
 */
using BelsaVia.Szamlak;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    public class JotallasiTetelek : Form
    {
        private bool vanlathato;
        private IContainer components;
        private DataGridView dgw;
        private Label label1;

        public JotallasiTetelek(Szamla szamla)
        {
            InitializeComponent();

            // In virtual mode CellValueNeeded fires only for unbound cells, so the bound columns
            // keep their data and only the added "cikkszam" column is filled from each row's item.
            dgw.VirtualMode = true;
            dgw.CellValueNeeded += new DataGridViewCellValueEventHandler(dgw_CellValueNeeded);
            dgw.DataSource = szamla.Tetelek;            
            dgw.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgw_DataBindingComplete);

            // Hiding every bound column first means only the columns shown again below are
            // visible. Each name lookup must match a bound column, or the indexer gives null and
            // the next property access throws.
            foreach (DataGridViewColumn col in dgw.Columns)
            {
                col.Visible = false;
            }
            dgw.Columns["tetel"].Visible = true;
            dgw.Columns["tetel"].HeaderText = "Megnevezés";
            dgw.Columns["tetel"].Width = 400;
            dgw.Columns["tetel"].DisplayIndex = 1;
            // Added after the bound columns, so their indices, including 15 used below, do not
            // shift.
            dgw.Columns.Add("cikkszam", "Cikkszám");
            // The resulting left-to-right order is cikkszam 0, tetel 1, Bruttoertek 2, Mennyiseg
            // 3.
            dgw.Columns["cikkszam"].DisplayIndex = 0;
            dgw.Columns["Bruttoertek"].Visible = true;
            dgw.Columns["Bruttoertek"].HeaderText = "Bruttó egységár";
            dgw.Columns["Bruttoertek"].DisplayIndex = 2;
            dgw.Columns["Mennyiseg"].Visible = true;
            dgw.Columns["Mennyiseg"].HeaderText = "Mennyiség";
            dgw.Columns["Mennyiseg"].DisplayIndex = 3;
        }

        private void dgw_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Hidden rows stay in the collection, so every bound row is tested, including ones
            // already hidden.
            foreach (DataGridViewRow row in dgw.Rows)
            {
                // Column 15 is positional and must hold a boxed double, or the unboxing cast
                // throws.
                if ((double)row.Cells[15].Value < 10000.0)
                {
                    // A row holding the current cell cannot be hidden, so the selection is cleared
                    // first.
                    dgw.CurrentCell = null;
                    row.Visible = false;
                }
            }
            // Redraws the grid so the hidden rows disappear.
            dgw.Refresh();
        }

        private void dgw_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            string name = dgw.Columns[e.ColumnIndex].Name;
            if (name == "cikkszam")
            {
                // Each bound item is expected to be a SzamlaTetel; its nested item supplies the
                // displayed number.
                e.Value = ((SzamlaTetel)dgw.Rows[e.RowIndex].DataBoundItem).Tetel.Cikkszam;
            }
        }

        /// <summary>
        /// Disposes designer components when present, then lets the base class dispose the form and
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the label and the grid below it inside a form whose minimum and maximum sizes
        /// are equal.
        /// </summary>
        private void InitializeComponent()
        {
            dgw = new DataGridView();
            label1 = new Label();
            ((ISupportInitialize)dgw).BeginInit();
            SuspendLayout();
            dgw.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgw.Location = new Point(12, 65);
            dgw.Name = "dgw";
            dgw.Size = new Size(760, 452);
            dgw.TabIndex = 0;
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 238);
            label1.Location = new Point(154, 24);
            label1.Name = "label1";
            label1.Size = new Size(463, 20);
            label1.TabIndex = 1;
            label1.Text = "Az alábbi termékekről ne felejtsen el jótállási jegyet adni!";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 531);
            Controls.Add(label1);
            Controls.Add(dgw);
            MaximizeBox = false;
            MaximumSize = new Size(800, 570);
            MinimizeBox = false;
            MinimumSize = new Size(800, 570);
            Name = "JotallasiTetelek";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Jótállási tételek";
            ((ISupportInitialize)dgw).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
