namespace BelsaVia.Ablakok.AdatbazisMuveletek
{
    partial class ImportExportInformacio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _lblCim;
        private System.Windows.Forms.DataGridView _dgvUzenetek;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colMegnevezes;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colAzonosito;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colUzenet;
        private System.Windows.Forms.Label _lblDarab;
        private System.Windows.Forms.Button _btnBezar;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._lblCim = new System.Windows.Forms.Label();
            this._dgvUzenetek = new System.Windows.Forms.DataGridView();
            this._colMegnevezes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colAzonosito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colUzenet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._lblDarab = new System.Windows.Forms.Label();
            this._btnBezar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._dgvUzenetek)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblCim
            // 
            this._lblCim.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lblCim.AutoEllipsis = true;
            this._lblCim.Location = new System.Drawing.Point(12, 9);
            this._lblCim.Name = "_lblCim";
            this._lblCim.Size = new System.Drawing.Size(660, 20);
            this._lblCim.TabIndex = 0;
            // 
            // _dgvUzenetek
            // 
            this._dgvUzenetek.AllowUserToAddRows = false;
            this._dgvUzenetek.AllowUserToDeleteRows = false;
            this._dgvUzenetek.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dgvUzenetek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvUzenetek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colMegnevezes,
            this._colAzonosito,
            this._colUzenet});
            this._dgvUzenetek.Location = new System.Drawing.Point(12, 32);
            this._dgvUzenetek.Name = "_dgvUzenetek";
            this._dgvUzenetek.ReadOnly = true;
            this._dgvUzenetek.RowHeadersVisible = false;
            this._dgvUzenetek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvUzenetek.Size = new System.Drawing.Size(660, 370);
            this._dgvUzenetek.TabIndex = 1;
            // 
            // _colMegnevezes
            // 
            this._colMegnevezes.HeaderText = "Megnevezés";
            this._colMegnevezes.Name = "_colMegnevezes";
            this._colMegnevezes.ReadOnly = true;
            this._colMegnevezes.Width = 180;
            // 
            // _colAzonosito
            // 
            this._colAzonosito.HeaderText = "Azonosító";
            this._colAzonosito.Name = "_colAzonosito";
            this._colAzonosito.ReadOnly = true;
            this._colAzonosito.Width = 120;
            // 
            // _colUzenet
            // 
            this._colUzenet.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colUzenet.HeaderText = "Üzenet";
            this._colUzenet.Name = "_colUzenet";
            this._colUzenet.ReadOnly = true;
            // 
            // _lblDarab
            // 
            this._lblDarab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblDarab.AutoSize = true;
            this._lblDarab.Location = new System.Drawing.Point(12, 414);
            this._lblDarab.Name = "_lblDarab";
            this._lblDarab.Size = new System.Drawing.Size(0, 13);
            this._lblDarab.TabIndex = 2;
            // 
            // _btnBezar
            // 
            this._btnBezar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnBezar.Location = new System.Drawing.Point(597, 409);
            this._btnBezar.Name = "_btnBezar";
            this._btnBezar.Size = new System.Drawing.Size(75, 23);
            this._btnBezar.TabIndex = 3;
            this._btnBezar.Text = "Bezár";
            this._btnBezar.UseVisualStyleBackColor = true;
            this._btnBezar.Click += new System.EventHandler(this.BtnBezarClick);
            // 
            // ImportExportInformacio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 441);
            this.Controls.Add(this._btnBezar);
            this.Controls.Add(this._lblDarab);
            this.Controls.Add(this._dgvUzenetek);
            this.Controls.Add(this._lblCim);
            this.Name = "ImportExportInformacio";
            this.Text = "Import / export információ";
            ((System.ComponentModel.ISupportInitialize)(this._dgvUzenetek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
