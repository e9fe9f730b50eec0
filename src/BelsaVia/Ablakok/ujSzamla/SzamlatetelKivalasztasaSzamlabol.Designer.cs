namespace BelsaVia.Ablakok.ujSzamla
{
    partial class SzamlatetelKivalasztasaSzamlabol
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        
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
            this.dgwTetelek = new System.Windows.Forms.DataGridView();
            this._panelBottom = new System.Windows.Forms.Panel();
            this.uzletlabel = new System.Windows.Forms.Label();
            this.cbxUzletKivalasztasa = new System.Windows.Forms.ComboBox();
            this._buttonKivalaszt = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgwTetelek)).BeginInit();
            this._panelBottom.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgwTetelek
            // 
            this.dgwTetelek.AllowUserToAddRows = false;
            this.dgwTetelek.AllowUserToDeleteRows = false;
            this.dgwTetelek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwTetelek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwTetelek.Location = new System.Drawing.Point(0, 0);
            this.dgwTetelek.Name = "dgwTetelek";
            this.dgwTetelek.Size = new System.Drawing.Size(950, 553);
            this.dgwTetelek.TabIndex = 0;
            // 
            // _panelBottom
            // 
            this._panelBottom.Controls.Add(this.uzletlabel);
            this._panelBottom.Controls.Add(this.cbxUzletKivalasztasa);
            this._panelBottom.Controls.Add(this._buttonKivalaszt);
            this._panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelBottom.Location = new System.Drawing.Point(0, 553);
            this._panelBottom.Name = "_panelBottom";
            this._panelBottom.Size = new System.Drawing.Size(950, 57);
            this._panelBottom.TabIndex = 1;
            // 
            // uzletlabel
            // 
            this.uzletlabel.AutoSize = true;
            this.uzletlabel.Location = new System.Drawing.Point(693, 11);
            this.uzletlabel.Name = "uzletlabel";
            this.uzletlabel.Size = new System.Drawing.Size(31, 13);
            this.uzletlabel.TabIndex = 90;
            this.uzletlabel.Text = "Üzlet";
            // 
            // cbxUzletKivalasztasa
            // 
            this.cbxUzletKivalasztasa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUzletKivalasztasa.FormattingEnabled = true;
            this.cbxUzletKivalasztasa.Location = new System.Drawing.Point(728, 6);
            this.cbxUzletKivalasztasa.Name = "cbxUzletKivalasztasa";
            this.cbxUzletKivalasztasa.Size = new System.Drawing.Size(154, 21);
            this.cbxUzletKivalasztasa.TabIndex = 89;
            // 
            // _buttonKivalaszt
            // 
            this._buttonKivalaszt.Location = new System.Drawing.Point(535, 3);
            this._buttonKivalaszt.Name = "_buttonKivalaszt";
            this._buttonKivalaszt.Size = new System.Drawing.Size(145, 51);
            this._buttonKivalaszt.TabIndex = 0;
            this._buttonKivalaszt.Text = "Viszáru lezárása";
            this._buttonKivalaszt.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgwTetelek);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(950, 553);
            this.panel2.TabIndex = 2;
            // 
            // SzamlatetelKivalasztasaSzamlabol
            // 
            this.AcceptButton = this._buttonKivalaszt;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 610);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this._panelBottom);
            this.Name = "SzamlatetelKivalasztasaSzamlabol";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Viszáru";
            ((System.ComponentModel.ISupportInitialize)(this.dgwTetelek)).EndInit();
            this._panelBottom.ResumeLayout(false);
            this._panelBottom.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.DataGridView dgwTetelek;
        protected System.Windows.Forms.Button _buttonKivalaszt;
        protected System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label uzletlabel;
        public System.Windows.Forms.ComboBox cbxUzletKivalasztasa;
    }
}
