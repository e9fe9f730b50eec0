namespace BelsaVia.Ablakok.Beallitas.Torzs
{
    partial class intrastatTipusokKezelese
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
            this.btMentes = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbNev = new System.Windows.Forms.TextBox();
            this.tbMegjegyzes = new System.Windows.Forms.TextBox();
            this.cbIntrastataTipusLista = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btMentes
            // 
            this.btMentes.Location = new System.Drawing.Point(30, 169);
            this.btMentes.Name = "btMentes";
            this.btMentes.Size = new System.Drawing.Size(75, 23);
            this.btMentes.TabIndex = 0;
            this.btMentes.Text = "Elment";
            this.btMentes.UseVisualStyleBackColor = true;
            this.btMentes.Click += new System.EventHandler(this.btMentes_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Név:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Megjegyzés:";
            // 
            // tbNev
            // 
            this.tbNev.Location = new System.Drawing.Point(131, 61);
            this.tbNev.MaxLength = 255;
            this.tbNev.Name = "tbNev";
            this.tbNev.Size = new System.Drawing.Size(227, 20);
            this.tbNev.TabIndex = 3;
            // 
            // tbMegjegyzes
            // 
            this.tbMegjegyzes.Location = new System.Drawing.Point(131, 97);
            this.tbMegjegyzes.MaxLength = 255;
            this.tbMegjegyzes.Name = "tbMegjegyzes";
            this.tbMegjegyzes.Size = new System.Drawing.Size(346, 20);
            this.tbMegjegyzes.TabIndex = 4;
            // 
            // cbIntrastataTipusLista
            // 
            this.cbIntrastataTipusLista.FormattingEnabled = true;
            this.cbIntrastataTipusLista.Location = new System.Drawing.Point(131, 27);
            this.cbIntrastataTipusLista.Name = "cbIntrastataTipusLista";
            this.cbIntrastataTipusLista.Size = new System.Drawing.Size(271, 21);
            this.cbIntrastataTipusLista.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Típusok:";
            // 
            // intrastatTipusokKezelese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 219);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbIntrastataTipusLista);
            this.Controls.Add(this.tbMegjegyzes);
            this.Controls.Add(this.tbNev);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btMentes);
            this.Name = "intrastatTipusokKezelese";
            this.Text = "Intrastat típusok kezelése";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btMentes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbNev;
        private System.Windows.Forms.TextBox tbMegjegyzes;
        private System.Windows.Forms.ComboBox cbIntrastataTipusLista;
        private System.Windows.Forms.Label label3;
    }
}
