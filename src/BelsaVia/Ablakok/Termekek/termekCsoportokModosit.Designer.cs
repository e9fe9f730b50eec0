namespace BelsaVia.Ablakok.Termekek
{
    partial class termekCsoportokModosit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnMegse;
        private System.Windows.Forms.TextBox txbNev;
        private System.Windows.Forms.TextBox txbLeiras;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnModosit;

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
            this.btnMegse = new System.Windows.Forms.Button();
            this.txbNev = new System.Windows.Forms.TextBox();
            this.txbLeiras = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnModosit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(13, 69);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 3;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            this.btnMegse.Click += new System.EventHandler(this.btnMegse_Click);
            // 
            // txbNev
            // 
            this.txbNev.Location = new System.Drawing.Point(62, 12);
            this.txbNev.Name = "txbNev";
            this.txbNev.Size = new System.Drawing.Size(135, 20);
            this.txbNev.TabIndex = 0;
            // 
            // txbLeiras
            // 
            this.txbLeiras.Location = new System.Drawing.Point(62, 43);
            this.txbLeiras.Name = "txbLeiras";
            this.txbLeiras.Size = new System.Drawing.Size(135, 20);
            this.txbLeiras.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Leírás";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Név";
            // 
            // btnModosit
            // 
            this.btnModosit.Location = new System.Drawing.Point(122, 69);
            this.btnModosit.Name = "btnModosit";
            this.btnModosit.Size = new System.Drawing.Size(75, 23);
            this.btnModosit.TabIndex = 2;
            this.btnModosit.Text = "Módosít";
            this.btnModosit.UseVisualStyleBackColor = true;
            this.btnModosit.Click += new System.EventHandler(this.btnModosit_Click);
            // 
            // egyebModositasokTermekCsoportokModosit
            // 
            this.AcceptButton = this.btnModosit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(210, 103);
            this.Controls.Add(this.btnMegse);
            this.Controls.Add(this.txbNev);
            this.Controls.Add(this.txbLeiras);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnModosit);
            this.Name = "egyebModositasokTermekCsoportokModosit";
            this.Text = "Csoport módosítása";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
