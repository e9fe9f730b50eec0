/*
 * Shows a read-only grid of the given invoice line items in its own window. The constructor wraps
 * the list in a BindingList and hands it to the grid's preparation method. It then hides every
 * column and shows only three, in a fixed order and width. The grid fills the form and does not
 * let the user add or delete rows.
 */
using BelsaVia.Controls;
using BelsaVia.Szamlak;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    public class SzamlaTetelek : Form
    {
        private IContainer components;
        private SzamlaTetelDgw szamlaTetelDgw1;

        internal SzamlaTetelDgw Dgv => szamlaTetelDgw1;

        public SzamlaTetelek(List<SzamlaTetel> tetelek)
        {
            InitializeComponent();
            // The column lookups below run after this call, so the named columns must be present
            // on the grid by then.
            Dgv.ElokeszitSzamlaKesziteshez(new BindingList<SzamlaTetel>(tetelek));
            foreach (DataGridViewColumn col in Dgv.Columns)
            {
                col.Visible = false;
            }
            // The visible columns are product name, quantity and gross total, at display positions
            // 0, 1 and 2 with widths 350, 100 and 100. If a name is not in Columns, the indexer
            // returns null and the constructor throws.
            Dgv.Columns["TERMEKmegnevezes"].Visible = true;
            Dgv.Columns["TERMEKmegnevezes"].DisplayIndex = 0;
            Dgv.Columns["TERMEKmegnevezes"].Width = 350;
            Dgv.Columns["Mennyiseg"].Visible = true;
            Dgv.Columns["Mennyiseg"].DisplayIndex = 1;
            Dgv.Columns["Mennyiseg"].Width = 100;
            Dgv.Columns["BruttoErtekOsszesen"].Visible = true;
            Dgv.Columns["BruttoErtekOsszesen"].DisplayIndex = 2;
            Dgv.Columns["BruttoErtekOsszesen"].Width = 100;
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
            szamlaTetelDgw1 = new SzamlaTetelDgw();
            ((ISupportInitialize)szamlaTetelDgw1).BeginInit();
            SuspendLayout();
            szamlaTetelDgw1.AllowUserToAddRows = false;
            szamlaTetelDgw1.AllowUserToDeleteRows = false;
            szamlaTetelDgw1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            szamlaTetelDgw1.Dock = DockStyle.Fill;
            szamlaTetelDgw1.Location = new Point(0, 0);
            szamlaTetelDgw1.Name = "szamlaTetelDgw1";
            szamlaTetelDgw1.ReadOnly = true;
            szamlaTetelDgw1.Size = new Size(977, 598);
            szamlaTetelDgw1.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(977, 598);
            Controls.Add(szamlaTetelDgw1);
            Name = "SzamlaTetelek";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Tételek";
            ((ISupportInitialize)szamlaTetelDgw1).EndInit();
            ResumeLayout(false);
        }
    }
}
