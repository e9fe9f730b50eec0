namespace BelsaVia.Ablakok.Penztarak
{
    partial class Cimletezo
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
            this.lblOsszesen = new System.Windows.Forms.Label();
            this.lblOsszesenErtek = new System.Windows.Forms.Label();
            this.ckbBlokknyomtato = new System.Windows.Forms.CheckBox();
            this.btnNyomtat = new System.Windows.Forms.Button();
            this.btnBezar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOsszesen
            // 
            this.lblOsszesen.AutoSize = true;
            this.lblOsszesen.Location = new System.Drawing.Point(12, 356);
            this.lblOsszesen.Name = "lblOsszesen";
            this.lblOsszesen.Size = new System.Drawing.Size(56, 13);
            this.lblOsszesen.TabIndex = 0;
            this.lblOsszesen.Text = "Összesen:";
            // 
            // lblOsszesenErtek
            // 
            this.lblOsszesenErtek.AutoSize = true;
            this.lblOsszesenErtek.Location = new System.Drawing.Point(90, 356);
            this.lblOsszesenErtek.Name = "lblOsszesenErtek";
            this.lblOsszesenErtek.Size = new System.Drawing.Size(28, 13);
            this.lblOsszesenErtek.TabIndex = 1;
            this.lblOsszesenErtek.Text = "0 Ft";
            // 
            // ckbBlokknyomtato
            // 
            this.ckbBlokknyomtato.AutoSize = true;
            this.ckbBlokknyomtato.Location = new System.Drawing.Point(15, 380);
            this.ckbBlokknyomtato.Name = "ckbBlokknyomtato";
            this.ckbBlokknyomtato.Size = new System.Drawing.Size(125, 17);
            this.ckbBlokknyomtato.TabIndex = 2;
            this.ckbBlokknyomtato.Text = "Blokknyomtatóra";
            this.ckbBlokknyomtato.UseVisualStyleBackColor = true;
            // 
            // btnNyomtat
            // 
            this.btnNyomtat.Location = new System.Drawing.Point(15, 405);
            this.btnNyomtat.Name = "btnNyomtat";
            this.btnNyomtat.Size = new System.Drawing.Size(75, 23);
            this.btnNyomtat.TabIndex = 3;
            this.btnNyomtat.Text = "Nyomtatás";
            this.btnNyomtat.UseVisualStyleBackColor = true;
            this.btnNyomtat.Click += new System.EventHandler(this.BtnNyomtatClick);
            // 
            // btnBezar
            // 
            this.btnBezar.Location = new System.Drawing.Point(105, 405);
            this.btnBezar.Name = "btnBezar";
            this.btnBezar.Size = new System.Drawing.Size(75, 23);
            this.btnBezar.TabIndex = 4;
            this.btnBezar.Text = "Bezár";
            this.btnBezar.UseVisualStyleBackColor = true;
            this.btnBezar.Click += new System.EventHandler(this.BtnBezarClick);
            // 
            // Cimletezo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 440);
            this.Controls.Add(this.lblOsszesen);
            this.Controls.Add(this.lblOsszesenErtek);
            this.Controls.Add(this.ckbBlokknyomtato);
            this.Controls.Add(this.btnNyomtat);
            this.Controls.Add(this.btnBezar);
            this.Name = "Cimletezo";
            this.Text = "Címletlista készítése";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblOsszesen;
        private System.Windows.Forms.Label lblOsszesenErtek;
        private System.Windows.Forms.CheckBox ckbBlokknyomtato;
        private System.Windows.Forms.Button btnNyomtat;
        private System.Windows.Forms.Button btnBezar;
    }
}
