namespace BelsaVia.Ablakok.Termekek
{
    partial class ujKedvezmenyekSzettekTorlese
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnTorol;
        private System.Windows.Forms.Label Szett;
        private System.Windows.Forms.ComboBox cbSzettek;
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTorol = new System.Windows.Forms.Button();
            this.Szett = new System.Windows.Forms.Label();
            this.cbSzettek = new System.Windows.Forms.ComboBox();
            this.btnMegse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnTorol
            // 
            this.btnTorol.Location = new System.Drawing.Point(118, 51);
            this.btnTorol.Name = "btnTorol";
            this.btnTorol.Size = new System.Drawing.Size(75, 23);
            this.btnTorol.TabIndex = 1;
            this.btnTorol.Text = "Törlés";
            this.btnTorol.UseVisualStyleBackColor = true;
            this.btnTorol.Click += new System.EventHandler(this.btnTorol_Click);
            // 
            // Szett
            // 
            this.Szett.AutoSize = true;
            this.Szett.Location = new System.Drawing.Point(12, 15);
            this.Szett.Name = "Szett";
            this.Szett.Size = new System.Drawing.Size(31, 13);
            this.Szett.TabIndex = 1;
            this.Szett.Text = "Szett";
            // 
            // cbSzettek
            // 
            this.cbSzettek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSzettek.FormattingEnabled = true;
            this.cbSzettek.Location = new System.Drawing.Point(72, 12);
            this.cbSzettek.Name = "cbSzettek";
            this.cbSzettek.Size = new System.Drawing.Size(121, 21);
            this.cbSzettek.TabIndex = 0;
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(15, 51);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 2;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            this.btnMegse.Click += new System.EventHandler(this.btnMegse_Click);
            // 
            // egyebModositasokUjKedvezmenyekSzettekTorlese
            // 
            this.AcceptButton = this.btnTorol;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(212, 86);
            this.Controls.Add(this.btnMegse);
            this.Controls.Add(this.cbSzettek);
            this.Controls.Add(this.Szett);
            this.Controls.Add(this.btnTorol);
            this.Name = "egyebModositasokUjKedvezmenyekSzettekTorlese";
            this.Text = "Szettek törlése";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
