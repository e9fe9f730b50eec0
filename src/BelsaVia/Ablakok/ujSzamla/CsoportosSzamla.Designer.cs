namespace BelsaVia.Ablakok.ujSzamla
{
    partial class CsoportosSzamla
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._panelTop = new System.Windows.Forms.Panel();
            this._btnPartnerTorlese = new System.Windows.Forms.Button();
            this.szamlaFejlece = new BelsaVia.Controls.SzamlaFejlece();
            this._btnCsoportHozzáadása = new System.Windows.Forms.Button();
            this._btnPartnerHozzaadasa = new System.Windows.Forms.Button();
            this._btnTovabb = new System.Windows.Forms.Button();
            this.partnerDgw = new BelsaVia.Alaposztalyok.PartnerDgw();
            this.uzletlabel = new System.Windows.Forms.Label();
            this.cbxUzletKivalasztasa = new System.Windows.Forms.ComboBox();
            this._panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.partnerDgw)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelTop
            // 
            this._panelTop.Controls.Add(this.uzletlabel);
            this._panelTop.Controls.Add(this.cbxUzletKivalasztasa);
            this._panelTop.Controls.Add(this._btnPartnerTorlese);
            this._panelTop.Controls.Add(this.szamlaFejlece);
            this._panelTop.Controls.Add(this._btnCsoportHozzáadása);
            this._panelTop.Controls.Add(this._btnPartnerHozzaadasa);
            this._panelTop.Controls.Add(this._btnTovabb);
            this._panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTop.Location = new System.Drawing.Point(0, 0);
            this._panelTop.Name = "_panelTop";
            this._panelTop.Size = new System.Drawing.Size(699, 138);
            this._panelTop.TabIndex = 0;
            // 
            // _btnPartnerTorlese
            // 
            this._btnPartnerTorlese.Location = new System.Drawing.Point(530, 108);
            this._btnPartnerTorlese.Name = "_btnPartnerTorlese";
            this._btnPartnerTorlese.Size = new System.Drawing.Size(156, 23);
            this._btnPartnerTorlese.TabIndex = 4;
            this._btnPartnerTorlese.Text = "Partner törlése";
            this._btnPartnerTorlese.UseVisualStyleBackColor = true;
            this._btnPartnerTorlese.Click += new System.EventHandler(this.BtnPartnerTorleseClick);
            // 
            // szamlaFejlece
            // 
            this.szamlaFejlece.Location = new System.Drawing.Point(4, 5);
            this.szamlaFejlece.Name = "szamlaFejlece";
            this.szamlaFejlece.Size = new System.Drawing.Size(520, 134);
            this.szamlaFejlece.TabIndex = 3;
            // 
            // _btnCsoportHozzáadása
            // 
            this._btnCsoportHozzáadása.Location = new System.Drawing.Point(530, 60);
            this._btnCsoportHozzáadása.Name = "_btnCsoportHozzáadása";
            this._btnCsoportHozzáadása.Size = new System.Drawing.Size(156, 23);
            this._btnCsoportHozzáadása.TabIndex = 2;
            this._btnCsoportHozzáadása.Text = "Partnercsoport hozzáadása";
            this._btnCsoportHozzáadása.UseVisualStyleBackColor = true;
            this._btnCsoportHozzáadása.Click += new System.EventHandler(this.BtnCsoportHozzaadasaClick);
            // 
            // _btnPartnerHozzaadasa
            // 
            this._btnPartnerHozzaadasa.Location = new System.Drawing.Point(530, 84);
            this._btnPartnerHozzaadasa.Name = "_btnPartnerHozzaadasa";
            this._btnPartnerHozzaadasa.Size = new System.Drawing.Size(156, 23);
            this._btnPartnerHozzaadasa.TabIndex = 1;
            this._btnPartnerHozzaadasa.Text = "Partner hozzáadása";
            this._btnPartnerHozzaadasa.UseVisualStyleBackColor = true;
            this._btnPartnerHozzaadasa.Click += new System.EventHandler(this.BtnPartnerHozzaadasaClick);
            // 
            // _btnTovabb
            // 
            this._btnTovabb.Location = new System.Drawing.Point(611, 12);
            this._btnTovabb.Name = "_btnTovabb";
            this._btnTovabb.Size = new System.Drawing.Size(75, 23);
            this._btnTovabb.TabIndex = 0;
            this._btnTovabb.Text = "Tovább";
            this._btnTovabb.UseVisualStyleBackColor = true;
            this._btnTovabb.Click += new System.EventHandler(this.BtnTovabbClick);
            // 
            // partnerDgw
            // 
            this.partnerDgw.AllowUserToAddRows = false;
            this.partnerDgw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.partnerDgw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.partnerDgw.Location = new System.Drawing.Point(0, 138);
            this.partnerDgw.Name = "partnerDgw";
            this.partnerDgw.ReadOnly = true;
            this.partnerDgw.Size = new System.Drawing.Size(699, 393);
            this.partnerDgw.TabIndex = 1;
            // 
            // uzletlabel
            // 
            this.uzletlabel.AutoSize = true;
            this.uzletlabel.Location = new System.Drawing.Point(267, 82);
            this.uzletlabel.Name = "uzletlabel";
            this.uzletlabel.Size = new System.Drawing.Size(39, 13);
            this.uzletlabel.TabIndex = 90;
            this.uzletlabel.Text = "Kiállító";
            // 
            // cbxUzletKivalasztasa
            // 
            this.cbxUzletKivalasztasa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUzletKivalasztasa.FormattingEnabled = true;
            this.cbxUzletKivalasztasa.Location = new System.Drawing.Point(354, 80);
            this.cbxUzletKivalasztasa.Name = "cbxUzletKivalasztasa";
            this.cbxUzletKivalasztasa.Size = new System.Drawing.Size(154, 21);
            this.cbxUzletKivalasztasa.TabIndex = 89;
            // 
            // CsoportosSzamla
            // 
            this.AcceptButton = this._btnTovabb;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 531);
            this.Controls.Add(this.partnerDgw);
            this.Controls.Add(this._panelTop);
            this.Name = "CsoportosSzamla";
            this.Text = "Csoportos számla készítése, Partnerek válogatása";
            this._panelTop.ResumeLayout(false);
            this._panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.partnerDgw)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel _panelTop;
        private System.Windows.Forms.Button _btnCsoportHozzáadása;
        private System.Windows.Forms.Button _btnPartnerHozzaadasa;
        private System.Windows.Forms.Button _btnTovabb;
        private BelsaVia.Alaposztalyok.PartnerDgw partnerDgw;
        private BelsaVia.Controls.SzamlaFejlece szamlaFejlece;
        private System.Windows.Forms.Button _btnPartnerTorlese;
        private System.Windows.Forms.Label uzletlabel;
        public System.Windows.Forms.ComboBox cbxUzletKivalasztasa;
    }
}
