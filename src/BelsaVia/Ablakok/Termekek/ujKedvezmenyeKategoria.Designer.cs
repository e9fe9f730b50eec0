namespace BelsaVia.Ablakok.Termekek
{
    partial class ujKedvezmenyeKategoria
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblNev;
        private System.Windows.Forms.TextBox txbNev;
        /// <summary>
        /// Az árkategóriák címkéi és mezői, 1-től 10-ig indexelve (a 0. elem üres).
        /// </summary>
        private System.Windows.Forms.Label[] lblKategoriak;
        private System.Windows.Forms.TextBox[] txbKategoriak;
        private System.Windows.Forms.Button btnMent;
        private System.Windows.Forms.Button btnMegse;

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

        private void InitializeComponent()
        {
            this.lblNev = new System.Windows.Forms.Label();
            this.txbNev = new System.Windows.Forms.TextBox();
            this.lblKategoriak = new System.Windows.Forms.Label[Alaposztalyok.KedvezmenyKategoria.KATEGORIAK_SZAMA + 1];
            this.txbKategoriak = new System.Windows.Forms.TextBox[Alaposztalyok.KedvezmenyKategoria.KATEGORIAK_SZAMA + 1];
            this.btnMent = new System.Windows.Forms.Button();
            this.btnMegse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNev
            // 
            this.lblNev.AutoSize = true;
            this.lblNev.Location = new System.Drawing.Point(12, 15);
            this.lblNev.Name = "lblNev";
            this.lblNev.Size = new System.Drawing.Size(30, 13);
            this.lblNev.TabIndex = 0;
            this.lblNev.Text = "Név:";
            // 
            // txbNev
            // 
            this.txbNev.Location = new System.Drawing.Point(130, 12);
            this.txbNev.MaxLength = 12;
            this.txbNev.Name = "txbNev";
            this.txbNev.Size = new System.Drawing.Size(120, 20);
            this.txbNev.TabIndex = 0;
            // 
            // lblKategoriak, txbKategoriak
            // 
            for (int i = 1; i <= Alaposztalyok.KedvezmenyKategoria.KATEGORIAK_SZAMA; i++)
            {
                this.lblKategoriak[i] = new System.Windows.Forms.Label();
                this.lblKategoriak[i].AutoSize = true;
                this.lblKategoriak[i].Location = new System.Drawing.Point(12, 15 + i * 26);
                this.lblKategoriak[i].Name = "lblKategoria" + i;
                this.lblKategoriak[i].Text = i + ". árkategória";
                this.txbKategoriak[i] = new System.Windows.Forms.TextBox();
                this.txbKategoriak[i].Location = new System.Drawing.Point(130, 12 + i * 26);
                this.txbKategoriak[i].Name = "txbKategoria" + i;
                this.txbKategoriak[i].Size = new System.Drawing.Size(60, 20);
                this.txbKategoriak[i].TabIndex = i;
                this.txbKategoriak[i].Text = "0";
                this.Controls.Add(this.lblKategoriak[i]);
                this.Controls.Add(this.txbKategoriak[i]);
            }
            // 
            // btnMent
            // 
            this.btnMent.Location = new System.Drawing.Point(175, 300);
            this.btnMent.Name = "btnMent";
            this.btnMent.Size = new System.Drawing.Size(75, 23);
            this.btnMent.TabIndex = 11;
            this.btnMent.Text = "Mentés";
            this.btnMent.UseVisualStyleBackColor = true;
            this.btnMent.Click += new System.EventHandler(this.btnMent_Click);
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(12, 300);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 12;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            // 
            // ujKedvezmenyeKategoria
            // 
            this.AcceptButton = this.btnMent;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(264, 335);
            this.Controls.Add(this.btnMegse);
            this.Controls.Add(this.btnMent);
            this.Controls.Add(this.txbNev);
            this.Controls.Add(this.lblNev);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ujKedvezmenyeKategoria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Új kedvezménykategória";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
