/*
 * A reprint dialog that lists each item note of szamla.NyomtatottSzamla in a virtual-mode grid.
 * Column 0 shows the note as it was when the dialog opened, and column 1 holds the editable note.
 * Both are kept in dictionaries keyed by row index. An edit to column 1 is written into its
 * dictionary and straight into the matching Szamlatetelek item, so the print button prints the
 * edited notes.
 */
#region

using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class szamlaUjranyomtatasa : Form
    {
        private readonly Szamla szamla;
        /// <summary>
        /// Notes captured in the constructor. The grid never writes to this dictionary, so column 0
        /// keeps showing them.
        /// </summary>
        private readonly Dictionary<int, string> hashMegjegyzesek = new Dictionary<int, string>();
        /// <summary>
        /// Edited notes. These start as copies of the captured notes and are updated by
        /// CellValuePushed.
        /// </summary>
        private readonly Dictionary<int, string> ujMegjegyzesek = new Dictionary<int, string>();
        private IContainer components;
        private DataGridView dgwMegjegyzesek;

        public szamlaUjranyomtatasa(Szamla szamla)
        {
            InitializeComponent();
            this.szamla = szamla;
            // The handlers are attached and virtual mode turned on before rows are added, so the
            // grid asks CellValueNeeded for every cell value.
            dgwMegjegyzesek.CellValueNeeded += dgwMegjegyzesek_CellValueNeeded;
            dgwMegjegyzesek.CellValuePushed += dgwMegjegyzesek_CellValuePushed;
            dgwMegjegyzesek.VirtualMode = true;
            var i = 0;
            foreach (var tetel in szamla.NyomtatottSzamla.Szamlatetelek)
            {
                hashMegjegyzesek.Add(i, tetel.Megjegyzes);
                ujMegjegyzesek.Add(i, tetel.Megjegyzes);
                // One empty row per item, so row index i matches item index i in both dictionaries
                // and in Szamlatetelek.
                dgwMegjegyzesek.Rows.Add();
                i++;
            }
        }

        private void dgwMegjegyzesek_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Only column 1 is handled; column 0 is set ReadOnly in InitializeComponent.
            if (e.ColumnIndex == 1)
            {
                ujMegjegyzesek[e.RowIndex] = e.Value.ToString();
                // This changes the printed copy's item directly, so the edit is kept even if the
                // dialog closes without printing.
                szamla.NyomtatottSzamla.Szamlatetelek[e.RowIndex].Megjegyzes = e.Value.ToString();
            }
        }

        private void dgwMegjegyzesek_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case 0:
                    e.Value = hashMegjegyzesek[e.RowIndex];
                    break;
                case 1:
                    e.Value = ujMegjegyzesek[e.RowIndex];
                    break;
            }
        }

        private void btnNyomtat_Click(object sender, System.EventArgs e)
        {
            // Prints a single copy of the whole szamla with its edited notes.
            Nyomtato.SzamlatNyomtat(szamla, 1, true, true, true, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Panel panel1;
        private Button btnNyomtat;
        private Panel panel2;
        private DataGridViewTextBoxColumn aktualisMegjegyzes;
        private DataGridViewTextBoxColumn nyomtatandoMegjegyzes;

        private void InitializeComponent()
        {
            this.dgwMegjegyzesek = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNyomtat = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aktualisMegjegyzes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nyomtatandoMegjegyzes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgwMegjegyzesek)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgwMegjegyzesek
            // 
            this.dgwMegjegyzesek.AllowUserToAddRows = false;
            this.dgwMegjegyzesek.AllowUserToDeleteRows = false;
            this.dgwMegjegyzesek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwMegjegyzesek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aktualisMegjegyzes,
            this.nyomtatandoMegjegyzes});
            this.dgwMegjegyzesek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwMegjegyzesek.Location = new System.Drawing.Point(0, 0);
            this.dgwMegjegyzesek.Name = "dgwMegjegyzesek";
            this.dgwMegjegyzesek.Size = new System.Drawing.Size(884, 595);
            this.dgwMegjegyzesek.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNyomtat);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 47);
            this.panel1.TabIndex = 1;
            // 
            // btnNyomtat
            // 
            this.btnNyomtat.Location = new System.Drawing.Point(408, 12);
            this.btnNyomtat.Name = "btnNyomtat";
            this.btnNyomtat.Size = new System.Drawing.Size(75, 23);
            this.btnNyomtat.TabIndex = 0;
            this.btnNyomtat.Text = "Nyomtatás";
            this.btnNyomtat.UseVisualStyleBackColor = true;
            this.btnNyomtat.Click += new System.EventHandler(this.btnNyomtat_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgwMegjegyzesek);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 47);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(884, 595);
            this.panel2.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Aktuális megjegyzés";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 400;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Nyomtatandó megjegyzés";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 400;
            // 
            // aktualisMegjegyzes
            // 
            this.aktualisMegjegyzes.HeaderText = "Aktuális megjegyzés";
            this.aktualisMegjegyzes.Name = "aktualisMegjegyzes";
            this.aktualisMegjegyzes.ReadOnly = true;
            this.aktualisMegjegyzes.Width = 400;
            // 
            // nyomtatandoMegjegyzes
            // 
            this.nyomtatandoMegjegyzes.HeaderText = "Nyomtatandó megjegyzés";
            this.nyomtatandoMegjegyzes.Name = "nyomtatandoMegjegyzes";
            this.nyomtatandoMegjegyzes.Width = 400;
            // 
            // szamlaUjranyomtatasa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 642);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "szamlaUjranyomtatasa";
            this.Text = "Számla újranyomtatása";
            ((System.ComponentModel.ISupportInitialize)(this.dgwMegjegyzesek)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
