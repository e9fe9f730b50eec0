namespace BelsaVia.Ablakok.AdatbazisMuveletek
{
    partial class evvegiZaras
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox _txbKonzol;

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
            this._txbKonzol = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _txbKonzol
            // 
            this._txbKonzol.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txbKonzol.Font = new System.Drawing.Font("Courier New", 9F);
            this._txbKonzol.Location = new System.Drawing.Point(0, 0);
            this._txbKonzol.Multiline = true;
            this._txbKonzol.Name = "_txbKonzol";
            this._txbKonzol.ReadOnly = true;
            this._txbKonzol.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txbKonzol.Size = new System.Drawing.Size(584, 361);
            this._txbKonzol.TabIndex = 0;
            // 
            // evvegiZaras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this._txbKonzol);
            this.Name = "evvegiZaras";
            this.Text = "Évvégi zárás";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
