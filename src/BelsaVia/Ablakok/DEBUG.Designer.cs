namespace BelsaVia.Ablakok
{
    partial class DEBUG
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
            this.cimke = new BelsaVia.Controls.CimkeWYSIWYG();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxNyomtato = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudSzelesseg = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudMagassag = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.txbSzoveg = new System.Windows.Forms.TextBox();
            this.nudBetumeret = new System.Windows.Forms.NumericUpDown();
            this.btnHozzaad = new System.Windows.Forms.Button();
            this.btnTorol = new System.Windows.Forms.Button();
            this.btnElonezet = new System.Windows.Forms.Button();
            this.btnNyomtat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSzelesseg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMagassag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBetumeret)).BeginInit();
            this.SuspendLayout();
            // 
            // cimke
            // 
            this.cimke.Location = new System.Drawing.Point(12, 12);
            this.cimke.Name = "cimke";
            this.cimke.Size = new System.Drawing.Size(100, 50);
            this.cimke.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(130, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nyomtató:";
            // 
            // cbxNyomtato
            // 
            this.cbxNyomtato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNyomtato.FormattingEnabled = true;
            this.cbxNyomtato.Location = new System.Drawing.Point(220, 12);
            this.cbxNyomtato.Name = "cbxNyomtato";
            this.cbxNyomtato.Size = new System.Drawing.Size(200, 21);
            this.cbxNyomtato.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(130, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Szélesség (mm):";
            // 
            // nudSzelesseg
            // 
            this.nudSzelesseg.Location = new System.Drawing.Point(220, 40);
            this.nudSzelesseg.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudSzelesseg.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSzelesseg.Name = "nudSzelesseg";
            this.nudSzelesseg.Size = new System.Drawing.Size(60, 20);
            this.nudSzelesseg.TabIndex = 4;
            this.nudSzelesseg.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(290, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Magasság (mm):";
            // 
            // nudMagassag
            // 
            this.nudMagassag.Location = new System.Drawing.Point(380, 40);
            this.nudMagassag.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudMagassag.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMagassag.Name = "nudMagassag";
            this.nudMagassag.Size = new System.Drawing.Size(60, 20);
            this.nudMagassag.TabIndex = 6;
            this.nudMagassag.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(130, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Szöveg:";
            // 
            // txbSzoveg
            // 
            this.txbSzoveg.Location = new System.Drawing.Point(220, 69);
            this.txbSzoveg.Name = "txbSzoveg";
            this.txbSzoveg.Size = new System.Drawing.Size(150, 20);
            this.txbSzoveg.TabIndex = 8;
            // 
            // nudBetumeret
            // 
            this.nudBetumeret.Location = new System.Drawing.Point(380, 69);
            this.nudBetumeret.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.nudBetumeret.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudBetumeret.Name = "nudBetumeret";
            this.nudBetumeret.Size = new System.Drawing.Size(60, 20);
            this.nudBetumeret.TabIndex = 9;
            this.nudBetumeret.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // btnHozzaad
            // 
            this.btnHozzaad.Location = new System.Drawing.Point(220, 98);
            this.btnHozzaad.Name = "btnHozzaad";
            this.btnHozzaad.Size = new System.Drawing.Size(100, 23);
            this.btnHozzaad.TabIndex = 10;
            this.btnHozzaad.Text = "Szöveg hozzáadása";
            this.btnHozzaad.UseVisualStyleBackColor = true;
            this.btnHozzaad.Click += new System.EventHandler(this.btnHozzaad_Click);
            // 
            // btnTorol
            // 
            this.btnTorol.Location = new System.Drawing.Point(330, 98);
            this.btnTorol.Name = "btnTorol";
            this.btnTorol.Size = new System.Drawing.Size(110, 23);
            this.btnTorol.TabIndex = 11;
            this.btnTorol.Text = "Címke törlése";
            this.btnTorol.UseVisualStyleBackColor = true;
            this.btnTorol.Click += new System.EventHandler(this.btnTorol_Click);
            // 
            // btnElonezet
            // 
            this.btnElonezet.Location = new System.Drawing.Point(220, 130);
            this.btnElonezet.Name = "btnElonezet";
            this.btnElonezet.Size = new System.Drawing.Size(100, 23);
            this.btnElonezet.TabIndex = 12;
            this.btnElonezet.Text = "Előnézet";
            this.btnElonezet.UseVisualStyleBackColor = true;
            this.btnElonezet.Click += new System.EventHandler(this.btnElonezet_Click);
            // 
            // btnNyomtat
            // 
            this.btnNyomtat.Location = new System.Drawing.Point(330, 130);
            this.btnNyomtat.Name = "btnNyomtat";
            this.btnNyomtat.Size = new System.Drawing.Size(110, 23);
            this.btnNyomtat.TabIndex = 13;
            this.btnNyomtat.Text = "Nyomtatás";
            this.btnNyomtat.UseVisualStyleBackColor = true;
            this.btnNyomtat.Click += new System.EventHandler(this.btnNyomtat_Click);
            // 
            // DEBUG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 166);
            this.Controls.Add(this.btnNyomtat);
            this.Controls.Add(this.btnElonezet);
            this.Controls.Add(this.btnTorol);
            this.Controls.Add(this.btnHozzaad);
            this.Controls.Add(this.nudBetumeret);
            this.Controls.Add(this.txbSzoveg);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudMagassag);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudSzelesseg);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbxNyomtato);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cimke);
            this.Name = "DEBUG";
            this.Text = "Címkeszerkesztő";
            ((System.ComponentModel.ISupportInitialize)(this.nudSzelesseg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMagassag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBetumeret)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BelsaVia.Controls.CimkeWYSIWYG cimke;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxNyomtato;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudSzelesseg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudMagassag;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbSzoveg;
        private System.Windows.Forms.NumericUpDown nudBetumeret;
        private System.Windows.Forms.Button btnHozzaad;
        private System.Windows.Forms.Button btnTorol;
        private System.Windows.Forms.Button btnElonezet;
        private System.Windows.Forms.Button btnNyomtat;
    }
}
