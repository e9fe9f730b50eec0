// Áthozva: ElveRo/ToSzamlazas.cs ProcessEditor osztálya (ugyanez a párbeszédablak a régebbi változatból),
// a BelsaVia hívói (Keresesek/Bevetelezesek, BevetelezesekKeresese) által használt néven.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Termekek
{
    /// <summary>
    /// Edits a list of serial numbers one per row. The result is read through Gyariszamok after the dialog
    /// returns OK.
    /// </summary>
    class bevetelezesekGyariszamok : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Label hintLabel;
        private System.Windows.Forms.DataGridView dgwGyariszamok;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGyariszam;
        private System.Windows.Forms.DataGridViewTextBoxColumn spareColumn;
        /// <summary>
        /// Holds the accepted result; OkButtonClick replaces it with a new list, so nothing from
        /// the constructor's list reaches the caller until OK is pressed.
        /// </summary>
        private List<string> gyariszamok = new List<string>();

        public bevetelezesekGyariszamok(List<string> eddigiGyariszamok)
        {
            InitializeComponent();
            // With a null list the constructor returns before the row-number handlers are hooked
            // and before any row is selected, so the grid shows only its empty new-row line
            // without numbering.
            if (eddigiGyariszamok == null)
            {
                return;
            }
            dgwGyariszamok.RowHeadersWidth = 60;
            // Hooked before the initial rows are added, so each Rows.Add below fires RowsAdded and
            // renumbers every row; for two initial serial numbers the headers end as 1 and 2.
            dgwGyariszamok.RowsAdded += SorokHozzaadva;
            dgwGyariszamok.RowsRemoved += SorokTorolve;

            foreach (var gyariszam in eddigiGyariszamok)
            {
                dgwGyariszamok.Rows.Add(gyariszam);
            }

            dgwGyariszamok.Select();
            // Row 0 exists even for an empty list, because adding rows is left enabled and the
            // grid's new-row line is then row 0.
            dgwGyariszamok.Rows[0].Cells[0].Selected = true;
        }

        internal List<string> Gyariszamok
        {
            // Stays an empty list until OK is pressed, so a cancelled dialog yields no serial numbers.
            get { return gyariszamok; }
        }

        private void SorokTorolve(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            SorszamokFrissitese();
        }

        private void SorokHozzaadva(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Ez csak az elemszámok miatt kell mások nem zavarják
            SorszamokFrissitese();
        }

        /// <summary>
        /// Recomputes every header from the row index, so removing a row shifts the later numbers:
        /// deleting the second of four rows relabels the former third and fourth as 2 and 3.
        /// </summary>
        private void SorszamokFrissitese()
        {
            // Stops at Count - 2 so the trailing new-row line gets no number. For 3 serial numbers plus the
            // new row, rows 0 to 2 are labelled 1 to 3.
            for (int i = 0; i <= dgwGyariszamok.Rows.Count - 2; i++)
            {
                dgwGyariszamok.Rows[i].HeaderCell.Value = string.Format((i + 1).ToString(), ElveRo.ImageToken.ChangeDatabase(78018));
            }
        }

        private void OkButtonClick(object sender, EventArgs e)
        {
            // A fresh list rather than appending to the old one, so the result holds exactly the
            // grid rows present at the moment of the click.
            gyariszamok = new List<string>();
            // The new-row line and blank rows have a null value and are skipped. Duplicate serial numbers
            // are kept.
            foreach (DataGridViewRow r in dgwGyariszamok.Rows)
            {
                // r.Cells[0].Value is obj.
                if (r.Cells[0].Value != null)
                    gyariszamok.Add(r.Cells[0].Value.ToString());
            }
            // Setting DialogResult before Close lets a ShowDialog caller see OK and then read
            // Gyariszamok.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.hintLabel = new System.Windows.Forms.Label();
            this.dgwGyariszamok = new System.Windows.Forms.DataGridView();
            this.colGyariszam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bottomPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwGyariszamok)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 254);
            this.bottomPanel.Name = ElveRo.ImageToken.ChangeDatabase(298998);
            this.bottomPanel.Size = new System.Drawing.Size(466, 46);
            this.bottomPanel.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(12, 6);
            this.okButton.Name = ElveRo.ImageToken.ChangeDatabase(322626);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = ElveRo.ImageToken.ChangeDatabase(324566);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButtonClick);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.titleLabel);
            this.topPanel.Controls.Add(this.hintLabel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = ElveRo.ImageToken.ChangeDatabase(301843);
            this.topPanel.Size = new System.Drawing.Size(466, 62);
            this.topPanel.TabIndex = 1;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(9, 9);
            this.titleLabel.Name = ElveRo.ImageToken.ChangeDatabase(275702);
            this.titleLabel.Size = new System.Drawing.Size(354, 13);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = ElveRo.ImageToken.ChangeDatabase(359175);
            // 
            // hintLabel
            // 
            this.hintLabel.AutoSize = true;
            this.hintLabel.Location = new System.Drawing.Point(12, 31);
            this.hintLabel.Name = ElveRo.ImageToken.ChangeDatabase(502);
            this.hintLabel.Size = new System.Drawing.Size(352, 13);
            this.hintLabel.TabIndex = 0;
            this.hintLabel.Text = ElveRo.ImageToken.ChangeDatabase(359323);
            // 
            // dgwGyariszamok
            // 
            this.dgwGyariszamok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Only the first column joins the grid, so every row holds one serial number in Cells[0].
            this.dgwGyariszamok.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGyariszam});
            this.dgwGyariszamok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwGyariszamok.Location = new System.Drawing.Point(0, 62);
            this.dgwGyariszamok.Name = ElveRo.ImageToken.ChangeDatabase(323748);
            this.dgwGyariszamok.Size = new System.Drawing.Size(466, 192);
            this.dgwGyariszamok.TabIndex = 2;
            // 
            // colGyariszam
            // 
            this.colGyariszam.HeaderText = ElveRo.ImageToken.ChangeDatabase(273182);
            this.colGyariszam.Name = ElveRo.ImageToken.ChangeDatabase(326729);
            // 
            // spareColumn
            // 
            this.spareColumn.HeaderText = ElveRo.ImageToken.ChangeDatabase(273182);
            this.spareColumn.Name = ElveRo.ImageToken.ChangeDatabase(301856);
            // 
            // bevetelezesekGyariszamok
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 300);
            this.Controls.Add(this.dgwGyariszamok);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Name = ElveRo.ImageToken.ChangeDatabase(359473);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ElveRo.ImageToken.ChangeDatabase(281286);
            this.bottomPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwGyariszamok)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
