namespace BelsaVia.Controls
{
    partial class EgyeniTulajdonsagControl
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
            this.lblFelirat = new System.Windows.Forms.Label();
            this.txbErtek = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblFelirat
            // 
            this.lblFelirat.AutoSize = true;
            this.lblFelirat.Location = new System.Drawing.Point(3, 6);
            this.lblFelirat.Name = "lblFelirat";
            this.lblFelirat.Size = new System.Drawing.Size(0, 13);
            this.lblFelirat.TabIndex = 0;
            // 
            // txbErtek
            // 
            this.txbErtek.Location = new System.Drawing.Point(110, 3);
            this.txbErtek.Name = "txbErtek";
            this.txbErtek.Size = new System.Drawing.Size(220, 20);
            this.txbErtek.TabIndex = 1;
            // 
            // EgyeniTulajdonsagControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFelirat);
            this.Controls.Add(this.txbErtek);
            this.Name = "EgyeniTulajdonsagControl";
            this.Size = new System.Drawing.Size(335, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFelirat;
        private System.Windows.Forms.TextBox txbErtek;
    }
}
