namespace BelsaVia.Ablakok
{
    internal partial class szamlaReszletfizetestRegisztral
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHianyzoOsszeg;
        private System.Windows.Forms.Label lblHianyzoOsszegErtek;
        private System.Windows.Forms.Label lblDatum;
        private System.Windows.Forms.DateTimePicker dtpDatum;
        private System.Windows.Forms.Label lblOsszeg;
        private System.Windows.Forms.TextBox txbOsszeg;
        private System.Windows.Forms.Button btnRogzit;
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
            this.lblHianyzoOsszeg = new System.Windows.Forms.Label();
            this.lblHianyzoOsszegErtek = new System.Windows.Forms.Label();
            this.lblDatum = new System.Windows.Forms.Label();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.lblOsszeg = new System.Windows.Forms.Label();
            this.txbOsszeg = new System.Windows.Forms.TextBox();
            this.btnRogzit = new System.Windows.Forms.Button();
            this.btnMegse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHianyzoOsszeg
            // 
            this.lblHianyzoOsszeg.AutoSize = true;
            this.lblHianyzoOsszeg.Location = new System.Drawing.Point(12, 15);
            this.lblHianyzoOsszeg.Name = "lblHianyzoOsszeg";
            this.lblHianyzoOsszeg.Size = new System.Drawing.Size(84, 13);
            this.lblHianyzoOsszeg.TabIndex = 0;
            this.lblHianyzoOsszeg.Text = "Hiányzó összeg:";
            // 
            // lblHianyzoOsszegErtek
            // 
            this.lblHianyzoOsszegErtek.AutoSize = true;
            this.lblHianyzoOsszegErtek.Location = new System.Drawing.Point(120, 15);
            this.lblHianyzoOsszegErtek.Name = "lblHianyzoOsszegErtek";
            this.lblHianyzoOsszegErtek.Size = new System.Drawing.Size(13, 13);
            this.lblHianyzoOsszegErtek.TabIndex = 1;
            this.lblHianyzoOsszegErtek.Text = "0";
            // 
            // lblDatum
            // 
            this.lblDatum.AutoSize = true;
            this.lblDatum.Location = new System.Drawing.Point(12, 44);
            this.lblDatum.Name = "lblDatum";
            this.lblDatum.Size = new System.Drawing.Size(41, 13);
            this.lblDatum.TabIndex = 2;
            this.lblDatum.Text = "Dátum:";
            // 
            // dtpDatum
            // 
            this.dtpDatum.Location = new System.Drawing.Point(120, 40);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(150, 20);
            this.dtpDatum.TabIndex = 3;
            // 
            // lblOsszeg
            // 
            this.lblOsszeg.AutoSize = true;
            this.lblOsszeg.Location = new System.Drawing.Point(12, 72);
            this.lblOsszeg.Name = "lblOsszeg";
            this.lblOsszeg.Size = new System.Drawing.Size(102, 13);
            this.lblOsszeg.TabIndex = 4;
            this.lblOsszeg.Text = "Bruttó részletösszeg:";
            // 
            // txbOsszeg
            // 
            this.txbOsszeg.Location = new System.Drawing.Point(120, 69);
            this.txbOsszeg.Name = "txbOsszeg";
            this.txbOsszeg.Size = new System.Drawing.Size(150, 20);
            this.txbOsszeg.TabIndex = 5;
            this.txbOsszeg.TextChanged += new System.EventHandler(this.txbOsszeg_TextChanged);
            // 
            // btnRogzit
            // 
            this.btnRogzit.Location = new System.Drawing.Point(114, 102);
            this.btnRogzit.Name = "btnRogzit";
            this.btnRogzit.Size = new System.Drawing.Size(75, 23);
            this.btnRogzit.TabIndex = 6;
            this.btnRogzit.Text = "Rögzít";
            this.btnRogzit.UseVisualStyleBackColor = true;
            this.btnRogzit.Click += new System.EventHandler(this.btnRogzit_Click);
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(195, 102);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 7;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            // 
            // szamlaReszletfizetestRegisztral
            // 
            this.AcceptButton = this.btnRogzit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(284, 137);
            this.Controls.Add(this.btnMegse);
            this.Controls.Add(this.btnRogzit);
            this.Controls.Add(this.txbOsszeg);
            this.Controls.Add(this.lblOsszeg);
            this.Controls.Add(this.dtpDatum);
            this.Controls.Add(this.lblDatum);
            this.Controls.Add(this.lblHianyzoOsszegErtek);
            this.Controls.Add(this.lblHianyzoOsszeg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "szamlaReszletfizetestRegisztral";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Részletfizetés rögzítése";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
