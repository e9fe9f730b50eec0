namespace BelsaVia.Ablakok.Partnerek
{
    partial class PartnerKivalasztasaEloreGyartottListabol
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnFelso;
        private System.Windows.Forms.Button btnKivalaszt;
        private System.Windows.Forms.Button btnMegse;
        private System.Windows.Forms.Label lblDarab;
        private System.Windows.Forms.DataGridView dgvPartnerek;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNev;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIrszam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVaros;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUtca;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAdoszam;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnFelso = new System.Windows.Forms.Panel();
            this.btnKivalaszt = new System.Windows.Forms.Button();
            this.btnMegse = new System.Windows.Forms.Button();
            this.lblDarab = new System.Windows.Forms.Label();
            this.dgvPartnerek = new System.Windows.Forms.DataGridView();
            this.colNev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIrszam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVaros = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUtca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAdoszam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnFelso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartnerek)).BeginInit();
            this.SuspendLayout();
            // 
            // pnFelso
            // 
            this.pnFelso.Controls.Add(this.lblDarab);
            this.pnFelso.Controls.Add(this.btnMegse);
            this.pnFelso.Controls.Add(this.btnKivalaszt);
            this.pnFelso.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFelso.Location = new System.Drawing.Point(0, 0);
            this.pnFelso.Name = "pnFelso";
            this.pnFelso.Size = new System.Drawing.Size(640, 45);
            this.pnFelso.TabIndex = 0;
            // 
            // btnKivalaszt
            // 
            this.btnKivalaszt.Location = new System.Drawing.Point(12, 12);
            this.btnKivalaszt.Name = "btnKivalaszt";
            this.btnKivalaszt.Size = new System.Drawing.Size(75, 23);
            this.btnKivalaszt.TabIndex = 0;
            this.btnKivalaszt.Text = "&Kiválaszt";
            this.btnKivalaszt.UseVisualStyleBackColor = true;
            this.btnKivalaszt.Click += new System.EventHandler(this.Kivalaszt);
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(93, 12);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 1;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            // 
            // lblDarab
            // 
            this.lblDarab.AutoSize = true;
            this.lblDarab.Location = new System.Drawing.Point(190, 17);
            this.lblDarab.Name = "lblDarab";
            this.lblDarab.Size = new System.Drawing.Size(50, 13);
            this.lblDarab.TabIndex = 2;
            // 
            // dgvPartnerek
            // 
            this.dgvPartnerek.AllowUserToAddRows = false;
            this.dgvPartnerek.AllowUserToDeleteRows = false;
            this.dgvPartnerek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPartnerek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNev,
            this.colIrszam,
            this.colVaros,
            this.colUtca,
            this.colAdoszam});
            this.dgvPartnerek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPartnerek.Location = new System.Drawing.Point(0, 45);
            this.dgvPartnerek.MultiSelect = false;
            this.dgvPartnerek.Name = "dgvPartnerek";
            this.dgvPartnerek.ReadOnly = true;
            this.dgvPartnerek.RowHeadersVisible = false;
            this.dgvPartnerek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPartnerek.Size = new System.Drawing.Size(640, 400);
            this.dgvPartnerek.TabIndex = 1;
            this.dgvPartnerek.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartnerek_CellDoubleClick);
            // 
            // colNev
            // 
            this.colNev.DataPropertyName = "Partnernev";
            this.colNev.HeaderText = "Név";
            this.colNev.Name = "Partnernev";
            this.colNev.Width = 220;
            // 
            // colIrszam
            // 
            this.colIrszam.DataPropertyName = "Irszam";
            this.colIrszam.HeaderText = "Irányítószám";
            this.colIrszam.Name = "Irszam";
            this.colIrszam.Width = 70;
            // 
            // colVaros
            // 
            this.colVaros.DataPropertyName = "Varos";
            this.colVaros.HeaderText = "Város";
            this.colVaros.Name = "Varos";
            this.colVaros.Width = 110;
            // 
            // colUtca
            // 
            this.colUtca.DataPropertyName = "Utca";
            this.colUtca.HeaderText = "Utca";
            this.colUtca.Name = "Utca";
            this.colUtca.Width = 130;
            // 
            // colAdoszam
            // 
            this.colAdoszam.DataPropertyName = "Adoszam";
            this.colAdoszam.HeaderText = "Adószám";
            this.colAdoszam.Name = "Adoszam";
            this.colAdoszam.Width = 100;
            // 
            // PartnerKivalasztasaEloreGyartottListabol
            // 
            this.AcceptButton = this.btnKivalaszt;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(640, 445);
            this.Controls.Add(this.dgvPartnerek);
            this.Controls.Add(this.pnFelso);
            this.Name = "PartnerKivalasztasaEloreGyartottListabol";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Partner kiválasztása";
            this.pnFelso.ResumeLayout(false);
            this.pnFelso.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartnerek)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
