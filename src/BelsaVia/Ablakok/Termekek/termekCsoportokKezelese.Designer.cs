namespace BelsaVia.Ablakok.Termekek
{
    partial class termekCsoportokKezelese
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCsoportTorlese;
        private System.Windows.Forms.Button btnUjCsoport;
        private System.Windows.Forms.DataGridView dgwTermekCsoportok;
        private System.Windows.Forms.Button btnCsoportModositasa;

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
            this.btnCsoportTorlese = new System.Windows.Forms.Button();
            this.btnUjCsoport = new System.Windows.Forms.Button();
            this.dgwTermekCsoportok = new System.Windows.Forms.DataGridView();
            this.btnCsoportModositasa = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgwTermekCsoportok)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCsoportTorlese
            // 
            this.btnCsoportTorlese.Location = new System.Drawing.Point(438, 251);
            this.btnCsoportTorlese.Name = "btnCsoportTorlese";
            this.btnCsoportTorlese.Size = new System.Drawing.Size(106, 23);
            this.btnCsoportTorlese.TabIndex = 32;
            this.btnCsoportTorlese.Text = "Csoport törlése";
            this.btnCsoportTorlese.UseVisualStyleBackColor = true;
            this.btnCsoportTorlese.Click += new System.EventHandler(this.btnCsoportTorlese_Click);
            // 
            // btnUjCsoport
            // 
            this.btnUjCsoport.Location = new System.Drawing.Point(12, 251);
            this.btnUjCsoport.Name = "btnUjCsoport";
            this.btnUjCsoport.Size = new System.Drawing.Size(137, 23);
            this.btnUjCsoport.TabIndex = 31;
            this.btnUjCsoport.Text = "Új csoport hozzáadása";
            this.btnUjCsoport.UseVisualStyleBackColor = true;
            this.btnUjCsoport.Click += new System.EventHandler(this.btnUjCsoport_Click);
            // 
            // dgwTermekCsoportok
            // 
            this.dgwTermekCsoportok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwTermekCsoportok.Location = new System.Drawing.Point(12, 12);
            this.dgwTermekCsoportok.Name = "dgwTermekCsoportok";
            this.dgwTermekCsoportok.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwTermekCsoportok.Size = new System.Drawing.Size(532, 233);
            this.dgwTermekCsoportok.TabIndex = 30;
            // 
            // btnCsoportModositasa
            // 
            this.btnCsoportModositasa.Location = new System.Drawing.Point(336, 251);
            this.btnCsoportModositasa.Name = "btnCsoportModositasa";
            this.btnCsoportModositasa.Size = new System.Drawing.Size(96, 23);
            this.btnCsoportModositasa.TabIndex = 33;
            this.btnCsoportModositasa.Text = "Módosít";
            this.btnCsoportModositasa.UseVisualStyleBackColor = true;
            this.btnCsoportModositasa.Click += new System.EventHandler(this.btnCsoportModositasa_Click);
            // 
            // torzsCsoportokKezelese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 286);
            this.Controls.Add(this.btnCsoportModositasa);
            this.Controls.Add(this.btnCsoportTorlese);
            this.Controls.Add(this.btnUjCsoport);
            this.Controls.Add(this.dgwTermekCsoportok);
            this.Name = "torzsCsoportokKezelese";
            this.Text = "Csoportok kezelése";
            ((System.ComponentModel.ISupportInitialize)(this.dgwTermekCsoportok)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
