/*
 * Lets the user sort a list of saved invoices into three mutually exclusive groups (discard, use,
 * undecided), shown as checkbox columns on a SzamlaDgw. The checkbox states are not stored in the
 * grid. Three dictionaries keyed by each row's bound object hold them; CellValueNeeded reads them,
 * and a mouse-up on a checkbox cell sets one to true and the other two to false. The Kijelolt
 * számlák elbírálása button deletes the saved invoices marked for discard after confirmation and
 * closes with OK, while closing any other way yields No. Double-clicking a row opens the invoice's
 * details.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class szamlaMenteseketElbiral : Form
    {
        private readonly SzamlaDgw dgw;
        private readonly List<AbsztraktSzamla> szamlak;
        /// <summary>
        /// Set just before the button handler calls Close, so FormClosing can tell button closes
        /// from window closes and keep the OK result.
        /// </summary>
        private bool buttonCloseing;
        private IContainer components;
        /// <summary>
        /// For each row exactly one of the three dictionaries holds true, and all rows start
        /// undecided. After an OK close with rows present, eldobandok has been emptied.
        /// </summary>
        internal Dictionary<SzamlaMentes, bool> eldobandok = new Dictionary<SzamlaMentes, bool>();
        internal Dictionary<SzamlaMentes, bool> felhasznalandok = new Dictionary<SzamlaMentes, bool>();
        internal Dictionary<SzamlaMentes, bool> nemdontott = new Dictionary<SzamlaMentes, bool>();
        private Panel panel1;
        private Button btnExport;
        private Button btnTovabb;

        public szamlaMenteseketElbiral(Partner partner, List<AbsztraktSzamla> szamlak)
        {
            InitializeComponent();
            FormClosing += szamlaMenteseketElbiral_FormClosing;
            this.szamlak = szamlak;
            // The grid is built from the same list that is kept in szamlak for the details dialog.
            dgw = new SzamlaDgw(szamlak, this, new Point(0, 0), new Size(10, 10), false);
            dgw.Dock = DockStyle.Fill;
            dgw.BringToFront();
            dgw.CellValueNeeded += dgw_CellValueNeeded;
            dgw.CellMouseUp += dgw_CellMouseUp;
            // Display indices 0 to 2 put the three checkbox columns before the invoice columns.
            addCkbColToDgw("Eldobandok", "Eldobandók", 0);
            addCkbColToDgw("Felhasznalandok", "Felhasználandók", 1);
            addCkbColToDgw("NemDontott", "Nem döntött", 2);
            dgw.ReadOnly = false;
            dgw.CellDoubleClick += dgw_CellDoubleClick;

            // Every row gets an entry in all three dictionaries, so their Count equals the row
            // count, not the number of marked rows.
            foreach (DataGridViewRow t in dgw.Rows)
            {
                eldobandok.Add((SzamlaMentes) t.DataBoundItem, false);
                felhasznalandok.Add((SzamlaMentes) t.DataBoundItem, false);
                nemdontott.Add((SzamlaMentes) t.DataBoundItem, true);
            }
        }

        private void dgw_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks have negative indices and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Clicks in other columns change nothing. Clicking an already checked box keeps it
            // checked, so a row can only move to another group and never ends up with none.
            switch (dgw.Columns[e.ColumnIndex].Name)
            {
                case "Eldobandok":
                    eldobandok[(SzamlaMentes) dgw.Rows[e.RowIndex].DataBoundItem] = true;
                    felhasznalandok[(SzamlaMentes) dgw.Rows[e.RowIndex].DataBoundItem] = false;
                    nemdontott[(SzamlaMentes) dgw.Rows[e.RowIndex].DataBoundItem] = false;
                    break;
                case "Felhasznalandok":
                    felhasznalandok[(SzamlaMentes) dgw.Rows[e.RowIndex].DataBoundItem] = true;
                    eldobandok[(SzamlaMentes) dgw.Rows[e.RowIndex].DataBoundItem] = false;
                    nemdontott[(SzamlaMentes) dgw.Rows[e.RowIndex].DataBoundItem] = false;
                    break;
                case "NemDontott":
                    nemdontott[(SzamlaMentes) dgw.Rows[e.RowIndex].DataBoundItem] = true;
                    eldobandok[(SzamlaMentes) dgw.Rows[e.RowIndex].DataBoundItem] = false;
                    felhasznalandok[(SzamlaMentes) dgw.Rows[e.RowIndex].DataBoundItem] = false;
                    break;
            }
            // RefreshEdit drops the checkbox's own toggled edit value and Refresh redraws, so all
            // three cells are re-read from the dictionaries.
            dgw.RefreshEdit();
            dgw.Refresh();
        }

        private void dgw_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // The details dialog gets the clicked row's invoice together with the full list.
            var fel =
                new szamlaAdatai((AbsztraktSzamla) dgw.Rows[e.RowIndex].DataBoundItem,
                    szamlak);
            fel.ShowDialog();
        }

        private void szamlaMenteseketElbiral_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!buttonCloseing)
            {
                // Closing through the title bar or any path other than the button reports No to
                // the caller.
                DialogResult = DialogResult.No;
            }
        }

        private void dgw_CellValueNeeded(object sender,
            DataGridViewCellValueEventArgs e)
        {
            switch (dgw.Columns[e.ColumnIndex].Name)
            {
                case "Eldobandok":
                    e.Value = eldobandok[(SzamlaMentes) dgw.Rows[e.RowIndex].DataBoundItem];
                    break;
                case "Felhasznalandok":
                    e.Value = felhasznalandok[(SzamlaMentes) dgw.Rows[e.RowIndex].DataBoundItem];
                    break;
                case "NemDontott":
                    e.Value = nemdontott[(SzamlaMentes) dgw.Rows[e.RowIndex].DataBoundItem];
                    break;
            }
        }

        private void addCkbColToDgw(string name, string headertext, int displayindex)
        {
            var newCol = new DataGridViewCheckBoxColumn();
            newCol.Name = name;
            newCol.HeaderText = headertext;
            dgw.Columns.Add(newCol);
            newCol.DisplayIndex = displayindex;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            MainWindow.ListaExportalasa("mentettszamlak", dgw);
        }

        private void btnTovabb_Click(object sender, EventArgs e)
        {
            // Because eldobandok holds every row, the confirmation appears whenever the grid has
            // rows, even if none is marked for discard; declining leaves the form open and
            // unchanged.
            if (eldobandok.Count > 0 &&
                MainWindow.Biztosan("Biztosan elbírálja a kijelölt számlamentéseket?"))
            {
                foreach (var t in eldobandok)
                {
                    if (t.Value)
                    {
                        // Deletion goes through Adattar one entry at a time; the use and undecided
                        // marks are left as they are.
                        Adattar.DeleteSzamlaMentes(t.Key);
                    }
                }
                eldobandok.Clear();

                DialogResult = DialogResult.OK;
                buttonCloseing = true;
                Close();
            }
            else
            {
                // An empty list closes with OK without asking.
                if (eldobandok.Count == 0)
                {
                    DialogResult = DialogResult.OK;
                    buttonCloseing = true;
                    Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panel1 = new Panel();
            btnExport = new Button();
            btnTovabb = new Button();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btnExport);
            panel1.Controls.Add(btnTovabb);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1135, 45);
            panel1.TabIndex = 0;
            // 
            // btnExport
            // 
            btnExport.Location = new Point(171, 12);
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(75, 23);
            btnExport.TabIndex = 1;
            btnExport.Text = "Export";
            btnExport.UseVisualStyleBackColor = true;
            btnExport.Click += btnExport_Click;
            // 
            // btnTovabb
            // 
            btnTovabb.Location = new Point(11, 12);
            btnTovabb.Name = "btnTovabb";
            btnTovabb.Size = new Size(154, 23);
            btnTovabb.TabIndex = 0;
            btnTovabb.Text = "Kijelolt számlák elbírálása";
            btnTovabb.UseVisualStyleBackColor = true;
            btnTovabb.Click += btnTovabb_Click;
            // 
            // szamlaMenteseketElbiral
            // 
            AcceptButton = btnTovabb;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1135, 638);
            Controls.Add(panel1);
            Name = "szamlaMenteseketElbiral";
            Text = "Számla mentéseket elbírál";
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
