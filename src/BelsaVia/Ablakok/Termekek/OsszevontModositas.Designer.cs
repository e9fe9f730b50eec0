namespace BelsaVia.Ablakok.Termekek
{
    partial class OsszevontModositas
    {
        private System.ComponentModel.IContainer components = null;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this._lekerdezes = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._groupby = new System.Windows.Forms.CheckedListBox();
            this._dgvCsoplista = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgvCsoplista)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this._lekerdezes);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._groupby);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(877, 175);
            this.panel1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(207, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(377, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Figyelem! A cella módosításakor az értékek automatikusan mentésre kerülnek!";
            // 
            // _lekerdezes
            // 
            this._lekerdezes.BackColor = System.Drawing.Color.DarkSeaGreen;
            this._lekerdezes.Location = new System.Drawing.Point(207, 27);
            this._lekerdezes.Name = "_lekerdezes";
            this._lekerdezes.Size = new System.Drawing.Size(107, 44);
            this._lekerdezes.TabIndex = 3;
            this._lekerdezes.Text = "Lekérdezés";
            this._lekerdezes.UseVisualStyleBackColor = false;
            this._lekerdezes.Click += new System.EventHandler(this._lekerdezes_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Csoportosítás alapja";
            // 
            // _groupby
            // 
            this._groupby.FormattingEnabled = true;
            this._groupby.Location = new System.Drawing.Point(12, 27);
            this._groupby.Name = "_groupby";
            this._groupby.Size = new System.Drawing.Size(189, 139);
            this._groupby.TabIndex = 0;
            // 
            // _dgvCsoplista
            // 
            this._dgvCsoplista.AllowUserToAddRows = false;
            this._dgvCsoplista.AllowUserToDeleteRows = false;
            this._dgvCsoplista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvCsoplista.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgvCsoplista.Location = new System.Drawing.Point(0, 175);
            this._dgvCsoplista.Name = "_dgvCsoplista";
            this._dgvCsoplista.Size = new System.Drawing.Size(877, 267);
            this._dgvCsoplista.TabIndex = 1;
            this._dgvCsoplista.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._dgvCsoplista_CellEndEdit);
            // 
            // OsszevontModositas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(877, 442);
            this.Controls.Add(this._dgvCsoplista);
            this.Controls.Add(this.panel1);
            this.Name = "OsszevontModositas";
            this.Text = "Termékek összevont módosítása";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgvCsoplista)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button _lekerdezes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox _groupby;
        private System.Windows.Forms.DataGridView _dgvCsoplista;
    }
}
