namespace BelsaVia.Ablakok.Termekek
{
    partial class termekFenykepei
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pbNagy;
        private System.Windows.Forms.Panel pnKiskepek;
        private System.Windows.Forms.PictureBox pbKep1;
        private System.Windows.Forms.PictureBox pbKep2;
        private System.Windows.Forms.Label lblNincsKep;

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
            this.pbNagy = new System.Windows.Forms.PictureBox();
            this.pnKiskepek = new System.Windows.Forms.Panel();
            this.pbKep1 = new System.Windows.Forms.PictureBox();
            this.pbKep2 = new System.Windows.Forms.PictureBox();
            this.lblNincsKep = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbNagy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKep1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKep2)).BeginInit();
            this.pnKiskepek.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbNagy
            // 
            this.pbNagy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbNagy.Location = new System.Drawing.Point(0, 0);
            this.pbNagy.Name = "pbNagy";
            this.pbNagy.Size = new System.Drawing.Size(640, 380);
            this.pbNagy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbNagy.TabIndex = 0;
            this.pbNagy.TabStop = false;
            // 
            // pnKiskepek
            // 
            this.pnKiskepek.Controls.Add(this.lblNincsKep);
            this.pnKiskepek.Controls.Add(this.pbKep2);
            this.pnKiskepek.Controls.Add(this.pbKep1);
            this.pnKiskepek.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnKiskepek.Location = new System.Drawing.Point(0, 380);
            this.pnKiskepek.Name = "pnKiskepek";
            this.pnKiskepek.Size = new System.Drawing.Size(640, 100);
            this.pnKiskepek.TabIndex = 1;
            // 
            // pbKep1
            // 
            this.pbKep1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbKep1.Location = new System.Drawing.Point(12, 5);
            this.pbKep1.Name = "pbKep1";
            this.pbKep1.Size = new System.Drawing.Size(120, 90);
            this.pbKep1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbKep1.TabIndex = 0;
            this.pbKep1.TabStop = false;
            // 
            // pbKep2
            // 
            this.pbKep2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbKep2.Location = new System.Drawing.Point(140, 5);
            this.pbKep2.Name = "pbKep2";
            this.pbKep2.Size = new System.Drawing.Size(120, 90);
            this.pbKep2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbKep2.TabIndex = 1;
            this.pbKep2.TabStop = false;
            // 
            // lblNincsKep
            // 
            this.lblNincsKep.AutoSize = true;
            this.lblNincsKep.Location = new System.Drawing.Point(280, 40);
            this.lblNincsKep.Name = "lblNincsKep";
            this.lblNincsKep.Size = new System.Drawing.Size(150, 13);
            this.lblNincsKep.TabIndex = 2;
            this.lblNincsKep.Text = "A termékhez nincs fénykép.";
            // 
            // termekFenykepei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.pbNagy);
            this.Controls.Add(this.pnKiskepek);
            this.Name = "termekFenykepei";
            this.Text = "Fényképek";
            ((System.ComponentModel.ISupportInitialize)(this.pbNagy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKep1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKep2)).EndInit();
            this.pnKiskepek.ResumeLayout(false);
            this.pnKiskepek.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
