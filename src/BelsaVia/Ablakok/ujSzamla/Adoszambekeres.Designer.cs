namespace BelsaVia.Ablakok.ujSzamla
{
    internal partial class Adoszambekeres
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblAdoszam;
        public System.Windows.Forms.TextBox _adoszam;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnMegse;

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
            this.lblAdoszam = new System.Windows.Forms.Label();
            this._adoszam = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnMegse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAdoszam
            // 
            this.lblAdoszam.AutoSize = true;
            this.lblAdoszam.Location = new System.Drawing.Point(12, 15);
            this.lblAdoszam.Name = "lblAdoszam";
            this.lblAdoszam.Size = new System.Drawing.Size(52, 13);
            this.lblAdoszam.TabIndex = 0;
            this.lblAdoszam.Text = "Adószám:";
            // 
            // _adoszam
            // 
            this._adoszam.Location = new System.Drawing.Point(80, 12);
            this._adoszam.Name = "_adoszam";
            this._adoszam.Size = new System.Drawing.Size(156, 20);
            this._adoszam.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(80, 45);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(161, 45);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 3;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            // 
            // Adoszambekeres
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(250, 80);
            this.Controls.Add(this.btnMegse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this._adoszam);
            this.Controls.Add(this.lblAdoszam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Adoszambekeres";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adószám megadása";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
