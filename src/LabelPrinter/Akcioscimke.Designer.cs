namespace LabelPrinter
{
    partial class Akcioscimke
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
            this.label1 = new System.Windows.Forms.Label();
            this.txbCikkszam = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudAkciosAr = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudDarab = new System.Windows.Forms.NumericUpDown();
            this.dgvTetelek = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxNyomtato = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nudSzelesseg = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudMagassag = new System.Windows.Forms.NumericUpDown();
            this.btnTorol = new System.Windows.Forms.Button();
            this.btnElonezet = new System.Windows.Forms.Button();
            this.btnNyomtat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudAkciosAr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDarab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTetelek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSzelesseg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMagassag)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cikkszám / vonalkód:";
            // 
            // txbCikkszam
            // 
            this.txbCikkszam.Location = new System.Drawing.Point(130, 12);
            this.txbCikkszam.Name = "txbCikkszam";
            this.txbCikkszam.Size = new System.Drawing.Size(150, 20);
            this.txbCikkszam.TabIndex = 1;
            this.txbCikkszam.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txbCikkszam_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(290, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Akciós ár:";
            // 
            // nudAkciosAr
            // 
            this.nudAkciosAr.Location = new System.Drawing.Point(350, 12);
            this.nudAkciosAr.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudAkciosAr.Name = "nudAkciosAr";
            this.nudAkciosAr.Size = new System.Drawing.Size(90, 20);
            this.nudAkciosAr.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(450, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Darab:";
            // 
            // nudDarab
            // 
            this.nudDarab.Location = new System.Drawing.Point(495, 12);
            this.nudDarab.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudDarab.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDarab.Name = "nudDarab";
            this.nudDarab.Size = new System.Drawing.Size(60, 20);
            this.nudDarab.TabIndex = 5;
            this.nudDarab.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dgvTetelek
            // 
            this.dgvTetelek.AllowUserToAddRows = false;
            this.dgvTetelek.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTetelek.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTetelek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTetelek.Location = new System.Drawing.Point(12, 40);
            this.dgvTetelek.Name = "dgvTetelek";
            this.dgvTetelek.Size = new System.Drawing.Size(543, 250);
            this.dgvTetelek.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 303);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Nyomtató:";
            // 
            // cbxNyomtato
            // 
            this.cbxNyomtato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxNyomtato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNyomtato.FormattingEnabled = true;
            this.cbxNyomtato.Location = new System.Drawing.Point(71, 300);
            this.cbxNyomtato.Name = "cbxNyomtato";
            this.cbxNyomtato.Size = new System.Drawing.Size(180, 21);
            this.cbxNyomtato.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(260, 303);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Címke (mm) sz×m:";
            // 
            // nudSzelesseg
            // 
            this.nudSzelesseg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudSzelesseg.Location = new System.Drawing.Point(360, 300);
            this.nudSzelesseg.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudSzelesseg.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudSzelesseg.Name = "nudSzelesseg";
            this.nudSzelesseg.Size = new System.Drawing.Size(50, 20);
            this.nudSzelesseg.TabIndex = 10;
            this.nudSzelesseg.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(412, 303);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "×";
            // 
            // nudMagassag
            // 
            this.nudMagassag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudMagassag.Location = new System.Drawing.Point(428, 300);
            this.nudMagassag.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudMagassag.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudMagassag.Name = "nudMagassag";
            this.nudMagassag.Size = new System.Drawing.Size(50, 20);
            this.nudMagassag.TabIndex = 12;
            this.nudMagassag.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // btnTorol
            // 
            this.btnTorol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTorol.Location = new System.Drawing.Point(12, 330);
            this.btnTorol.Name = "btnTorol";
            this.btnTorol.Size = new System.Drawing.Size(110, 23);
            this.btnTorol.TabIndex = 13;
            this.btnTorol.Text = "Lista törlése";
            this.btnTorol.UseVisualStyleBackColor = true;
            this.btnTorol.Click += new System.EventHandler(this.btnTorol_Click);
            // 
            // btnElonezet
            // 
            this.btnElonezet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnElonezet.Location = new System.Drawing.Point(329, 330);
            this.btnElonezet.Name = "btnElonezet";
            this.btnElonezet.Size = new System.Drawing.Size(110, 23);
            this.btnElonezet.TabIndex = 14;
            this.btnElonezet.Text = "Előnézet";
            this.btnElonezet.UseVisualStyleBackColor = true;
            this.btnElonezet.Click += new System.EventHandler(this.btnElonezet_Click);
            // 
            // btnNyomtat
            // 
            this.btnNyomtat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNyomtat.Location = new System.Drawing.Point(445, 330);
            this.btnNyomtat.Name = "btnNyomtat";
            this.btnNyomtat.Size = new System.Drawing.Size(110, 23);
            this.btnNyomtat.TabIndex = 15;
            this.btnNyomtat.Text = "Nyomtatás";
            this.btnNyomtat.UseVisualStyleBackColor = true;
            this.btnNyomtat.Click += new System.EventHandler(this.btnNyomtat_Click);
            // 
            // Akcioscimke
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 365);
            this.Controls.Add(this.btnNyomtat);
            this.Controls.Add(this.btnElonezet);
            this.Controls.Add(this.btnTorol);
            this.Controls.Add(this.nudMagassag);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nudSzelesseg);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbxNyomtato);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dgvTetelek);
            this.Controls.Add(this.nudDarab);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudAkciosAr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbCikkszam);
            this.Controls.Add(this.label1);
            this.Name = "Akcioscimke";
            this.Text = "Akciós címke készítése";
            ((System.ComponentModel.ISupportInitialize)(this.nudAkciosAr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDarab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTetelek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSzelesseg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMagassag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbCikkszam;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudAkciosAr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudDarab;
        private System.Windows.Forms.DataGridView dgvTetelek;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbxNyomtato;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudSzelesseg;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudMagassag;
        private System.Windows.Forms.Button btnTorol;
        private System.Windows.Forms.Button btnElonezet;
        private System.Windows.Forms.Button btnNyomtat;
    }
}
