namespace BelsaVia.Ablakok.Partnerek {
    partial class PartnerCsoportKivalasztasa {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _btnKivalaszt;
        private System.Windows.Forms.Button _btnMegse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox _cbPartnercsoportok;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._btnKivalaszt = new System.Windows.Forms.Button();
            this._btnMegse = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._cbPartnercsoportok = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // _btnKivalaszt
            // 
            this._btnKivalaszt.Location = new System.Drawing.Point(132, 39);
            this._btnKivalaszt.Name = "_btnKivalaszt";
            this._btnKivalaszt.Size = new System.Drawing.Size(75, 23);
            this._btnKivalaszt.TabIndex = 0;
            this._btnKivalaszt.Text = "Kiválaszt";
            this._btnKivalaszt.UseVisualStyleBackColor = true;
            this._btnKivalaszt.Click += new System.EventHandler(this.BtnKivalasztClick);
            // 
            // _btnMegse
            // 
            this._btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnMegse.Location = new System.Drawing.Point(51, 39);
            this._btnMegse.Name = "_btnMegse";
            this._btnMegse.Size = new System.Drawing.Size(75, 23);
            this._btnMegse.TabIndex = 1;
            this._btnMegse.Text = "Mégse";
            this._btnMegse.UseVisualStyleBackColor = true;
            this._btnMegse.Click += new System.EventHandler(this.BtnMegseClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Partnercsoport";
            // 
            // _cbPartnercsoportok
            // 
            this._cbPartnercsoportok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbPartnercsoportok.FormattingEnabled = true;
            this._cbPartnercsoportok.Location = new System.Drawing.Point(132, 12);
            this._cbPartnercsoportok.Name = "_cbPartnercsoportok";
            this._cbPartnercsoportok.Size = new System.Drawing.Size(203, 21);
            this._cbPartnercsoportok.TabIndex = 3;
            // 
            // PartnerCsoportKivalasztasa
            // 
            this.AcceptButton = this._btnKivalaszt;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnMegse;
            this.ClientSize = new System.Drawing.Size(347, 70);
            this.Controls.Add(this._cbPartnercsoportok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._btnMegse);
            this.Controls.Add(this._btnKivalaszt);
            this.Name = "PartnerCsoportKivalasztasa";
            this.Text = "Partnercsoport kiválasztása";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
