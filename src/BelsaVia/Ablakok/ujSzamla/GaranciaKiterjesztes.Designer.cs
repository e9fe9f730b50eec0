namespace BelsaVia.Ablakok.ujSzamla
{
    internal partial class GaranciaKiterjesztes
    {
        private System.ComponentModel.IContainer components;
        private BelsaVia.Controls.GaranciaKiterjesztesValasztasPanel garanciaKiterjesztesValasztasPanel1;
        private System.Windows.Forms.Button btnMent;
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
            this.btnMent = new System.Windows.Forms.Button();
            this.btnMegse = new System.Windows.Forms.Button();
            this.garanciaKiterjesztesValasztasPanel1 = new BelsaVia.Controls.GaranciaKiterjesztesValasztasPanel();
            this.SuspendLayout();
            // 
            // btnMent
            // 
            this.btnMent.Location = new System.Drawing.Point(80, 80);
            this.btnMent.Name = "btnMent";
            this.btnMent.Size = new System.Drawing.Size(75, 23);
            this.btnMent.TabIndex = 1;
            this.btnMent.Text = "Mentés";
            this.btnMent.UseVisualStyleBackColor = true;
            this.btnMent.Click += new System.EventHandler(this.btnMent_Click);
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(161, 80);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 2;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            this.btnMegse.Click += new System.EventHandler(this.btnMegse_Click);
            // 
            // garanciaKiterjesztesValasztasPanel1
            // 
            this.garanciaKiterjesztesValasztasPanel1.Location = new System.Drawing.Point(0, 0);
            this.garanciaKiterjesztesValasztasPanel1.Name = "garanciaKiterjesztesValasztasPanel1";
            this.garanciaKiterjesztesValasztasPanel1.Size = new System.Drawing.Size(299, 78);
            this.garanciaKiterjesztesValasztasPanel1.TabIndex = 0;
            // 
            // GaranciaKiterjesztes
            // 
            this.AcceptButton = this.btnMent;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(299, 109);
            this.Controls.Add(this.btnMegse);
            this.Controls.Add(this.btnMent);
            this.Controls.Add(this.garanciaKiterjesztesValasztasPanel1);
            this.Name = "GaranciaKiterjesztes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GaranciaKiterjesztes";
            this.ResumeLayout(false);
        }
    }
}
