/*
 * Shows a two-column virtual-mode grid with one row per entry of the Szamlatetelek collection
 * reached through the Szamla given to the constructor. The read-only first column holds each
 * entry's Megjegyzes as it was at construction, and the second holds an editable copy. The
 * constructor fills two dictionaries keyed by row index. note_CellValueNeeded reads from those
 * dictionaries, and note_CellValuePushed writes each edit into the second dictionary and into the
 * entry at the same index. The Ok button passes the same Szamla to EmulatorSite.device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Szamlak;

namespace ElveRo
{
    class AspectService : Form
    {
        /// <summary>
        /// The Szamla whose entries are edited in place, kept so that edits and the Ok handler both
        /// reach the same object.
        /// </summary>
        private readonly BelsaVia.Szamlak.Szamla bfb;

        //minden controlt tarolo container 
        private IContainer bfc;
        private System.Windows.Forms.DataGridView bfd;
        private System.Windows.Forms.Panel bfe;
        private System.Windows.Forms.Button bff;
        private System.Windows.Forms.Panel bfg;
        private System.Windows.Forms.DataGridViewTextBoxColumn bfh;
        private System.Windows.Forms.DataGridViewTextBoxColumn bfi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Megjegyzes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Megjegyzes2;

        /// <summary>
        /// Maps row index to the Megjegyzes text at construction; nothing writes to it afterwards,
        /// so column 0 keeps showing the starting text.
        /// </summary>
        private readonly Dictionary<int, string> previousAddress = new Dictionary<int, string>();
        /// <summary>
        /// Maps row index to the current text; it starts equal to the other dictionary and is
        /// overwritten by edits in column 1.
        /// </summary>
        private readonly Dictionary<int, string> variablePosition = new Dictionary<int, string>();
        public AspectService(Szamla previousAddress)
        {
            InitializeComponent();
            bfb = previousAddress;

            bfd.CellValueNeeded += new DataGridViewCellValueEventHandler(note_CellValueNeeded);
            bfd.CellValuePushed += new DataGridViewCellValueEventHandler(note_CellValuePushed);
            // In virtual mode the rows added below store no cell values; the grid asks
            // note_CellValueNeeded for them.
            bfd.VirtualMode = true;
            int index = 0;
            // The index counts up from 0 in step with bfd.Rows.Add, so key n matches grid row n
            // and entry n; for example, three entries give keys 0, 1 and 2 and three rows.
            foreach (ContextSerializer sttelmeg in previousAddress.l_.Szamlatetelek)
            {
                this.previousAddress.Add(index, sttelmeg.Megjegyzes);
                variablePosition.Add(index, sttelmeg.Megjegyzes);
                int index2  = bfd.Rows.Add();
                
                index++;
            }
        }

        void note_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Only column 1 is editable, and the entry itself changes at once rather than when Ok
            // is pressed.
            if(e.ColumnIndex == 1)
            {
                variablePosition[e.RowIndex] = e.Value.ToString();
                bfb.l_.Szamlatetelek[e.RowIndex].Megjegyzes = e.Value.ToString();
            }
        }

        void note_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Column indexes other than 0 and 1 leave e.Value unset.
            switch (e.ColumnIndex)
            {
                case 0:
                    e.Value = previousAddress[e.RowIndex];
                    break;
                case 1:
                    e.Value = variablePosition[e.RowIndex];
                    break;
                default:
                    break;
            }
        }

        void form_valtas(object sender, EventArgs e)
        {
            // The flags passed are fixed; this handler does not close the form itself.
            EmulatorSite.device(bfb, 1, true, true, true, false);
        }

protected override void Dispose(bool disposing) {
    if (disposing) {
        // bfc is not assigned in InitializeComponent, so the null check keeps disposal from
        // failing.
        if (bfc != null) {
            bfc.Dispose();
        }
    }
    base.Dispose(disposing);
}
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.bfd = new System.Windows.Forms.DataGridView();
            this.bfe = new System.Windows.Forms.Panel();
            this.bff = new System.Windows.Forms.Button();
            this.bfg = new System.Windows.Forms.Panel();
            this.bfh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bfi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Megjegyzes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Megjegyzes2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bfd)).BeginInit();
            this.bfe.SuspendLayout();
            this.bfg.SuspendLayout();
            this.SuspendLayout();
            // 
            // megjegyzesek
            // 
            this.bfd.AllowUserToAddRows = false;
            this.bfd.AllowUserToDeleteRows = false;
            this.bfd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bfd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Megjegyzes,
            this.Megjegyzes2});
            this.bfd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bfd.Location = new System.Drawing.Point(0, 0);
            this.bfd.Name = "megjegyzesek";
            this.bfd.Size = new System.Drawing.Size(884, 595);
            this.bfd.TabIndex = 0;
            // 
            // panel1
            // 
            this.bfe.Controls.Add(this.bff);
            this.bfe.Dock = System.Windows.Forms.DockStyle.Top;
            this.bfe.Location = new System.Drawing.Point(0, 0);
            this.bfe.Name = "panel1";
            this.bfe.Size = new System.Drawing.Size(884, 47);
            this.bfe.TabIndex = 1;
            // 
            // form_cancel
            // 
            this.bff.Location = new System.Drawing.Point(408, 12);
            this.bff.Name = "form_cancel";
            this.bff.Size = new System.Drawing.Size(75, 23);
            this.bff.TabIndex = 0;
            this.bff.Text = "Ok";
            this.bff.UseVisualStyleBackColor = true;
            this.bff.Click += new System.EventHandler(this.form_valtas);
            // 
            // panel2
            // 
            this.bfg.Controls.Add(this.bfd);
            this.bfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bfg.Location = new System.Drawing.Point(0, 47);
            this.bfg.Name = "panel2";
            this.bfg.Size = new System.Drawing.Size(884, 595);
            this.bfg.TabIndex = 2;
            // 
            // Megjegyzes
            // 
            this.bfh.HeaderText = "Eredeti";
            this.bfh.Name = "Megjegyzes";
            this.bfh.ReadOnly = true;
            this.bfh.Width = 400;
            // 
            // Megjegyzes2
            // 
            this.bfi.HeaderText = "Javítás";
            this.bfi.Name = "Megjegyzes2";
            this.bfi.Width = 400;
            // 
            // Megjegyzes
            // 
            this.Megjegyzes.HeaderText = "Eredeti";
            this.Megjegyzes.Name = "Megjegyzes";
            this.Megjegyzes.ReadOnly = true;
            this.Megjegyzes.Width = 400;
            // 
            // Megjegyzes2
            // 
            this.Megjegyzes2.HeaderText = "Javítás";
            this.Megjegyzes2.Name = "Megjegyzes2";
            this.Megjegyzes2.Width = 400;
            // 
            // correction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 642);
            this.Controls.Add(this.bfg);
            this.Controls.Add(this.bfe);
            this.Name = "correction";
            this.Text = "Javítások";
            ((System.ComponentModel.ISupportInitialize)(this.bfd)).EndInit();
            this.bfe.ResumeLayout(false);
            this.bfg.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
