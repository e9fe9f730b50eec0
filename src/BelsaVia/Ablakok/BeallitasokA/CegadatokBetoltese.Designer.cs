namespace BelsaVia.Ablakok.BeallitasokA
{
    partial class CegadatokBetoltese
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
            this.lblUzenet = new System.Windows.Forms.Label();
            this.btnUjra = new System.Windows.Forms.Button();
            this.btnMegse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUzenet
            // 
            this.lblUzenet.Location = new System.Drawing.Point(12, 12);
            this.lblUzenet.Name = "lblUzenet";
            this.lblUzenet.Size = new System.Drawing.Size(336, 44);
            this.lblUzenet.TabIndex = 0;
            this.lblUzenet.Text = "A cégadatok olvasása nem sikerült. Ellenőrizze az adatbázis-kapcsolatot, majd töltse be újra a cégadatokat!";
            // 
            // btnUjra
            // 
            this.btnUjra.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUjra.Location = new System.Drawing.Point(152, 66);
            this.btnUjra.Name = "btnUjra";
            this.btnUjra.Size = new System.Drawing.Size(115, 25);
            this.btnUjra.TabIndex = 1;
            this.btnUjra.Text = "Újratöltés";
            this.btnUjra.UseVisualStyleBackColor = true;
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(273, 66);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 25);
            this.btnMegse.TabIndex = 2;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            // 
            // CegadatokBetoltese
            // 
            this.AcceptButton = this.btnUjra;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(360, 103);
            this.Controls.Add(this.btnMegse);
            this.Controls.Add(this.btnUjra);
            this.Controls.Add(this.lblUzenet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CegadatokBetoltese";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cégadatok betöltése";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblUzenet;
        private System.Windows.Forms.Button btnUjra;
        private System.Windows.Forms.Button btnMegse;
    }
}
