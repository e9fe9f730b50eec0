namespace BelsaVia.Ablakok.ujSzamla
{
	partial class BejovoSzamla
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
			this.btnFelvesz = new System.Windows.Forms.Button();
			this.dtpFizHat = new System.Windows.Forms.DateTimePicker();
			this.txbSzamlaSorszama = new System.Windows.Forms.TextBox();
			this.txbBeszallito = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txbNettoOsszeg = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txbBruttoOsszeg = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbPenznem = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.btnPartnerKivalasztasa = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.dtpKelt = new System.Windows.Forms.DateTimePicker();
			this.label8 = new System.Windows.Forms.Label();
			this.dtpErkezes = new System.Windows.Forms.DateTimePicker();
			this.txbSzamlaszam = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.cbFizetesiMod = new System.Windows.Forms.ComboBox();
			this.ckbNyomtat = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
            this.gpTipus = new System.Windows.Forms.GroupBox();
            this.rbAru = new System.Windows.Forms.RadioButton();
            this.rbSajatFelhasznalas = new System.Windows.Forms.RadioButton();
			this.panel1.SuspendLayout();
            this.gpTipus.SuspendLayout();
            this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Számla sorszáma*";
			// 
			// btnFelvesz
			// 
			this.btnFelvesz.Location = new System.Drawing.Point(244, 303);
			this.btnFelvesz.Name = "btnFelvesz";
			this.btnFelvesz.Size = new System.Drawing.Size(81, 23);
			this.btnFelvesz.TabIndex = 1;
			this.btnFelvesz.Text = "Felvesz";
			this.btnFelvesz.UseVisualStyleBackColor = true;
			this.btnFelvesz.Click += new System.EventHandler(this.BtnFelveszClick);
			// 
			// dtpFizHat
			// 
			this.dtpFizHat.Location = new System.Drawing.Point(108, 224);
			this.dtpFizHat.Name = "dtpFizHat";
			this.dtpFizHat.Size = new System.Drawing.Size(217, 20);
			this.dtpFizHat.TabIndex = 3;
			// 
			// txbSzamlaSorszama
			// 
			this.txbSzamlaSorszama.Location = new System.Drawing.Point(108, 12);
			this.txbSzamlaSorszama.Name = "txbSzamlaSorszama";
			this.txbSzamlaSorszama.Size = new System.Drawing.Size(217, 20);
			this.txbSzamlaSorszama.TabIndex = 4;
			// 
			// txbBeszallito
			// 
			this.txbBeszallito.Location = new System.Drawing.Point(108, 38);
			this.txbBeszallito.Name = "txbBeszallito";
			this.txbBeszallito.Size = new System.Drawing.Size(217, 20);
			this.txbBeszallito.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Beszállító*";
			// 
			// txbNettoOsszeg
			// 
			this.txbNettoOsszeg.Location = new System.Drawing.Point(108, 92);
			this.txbNettoOsszeg.Name = "txbNettoOsszeg";
			this.txbNettoOsszeg.Size = new System.Drawing.Size(217, 20);
			this.txbNettoOsszeg.TabIndex = 8;
			this.txbNettoOsszeg.TextChanged += new System.EventHandler(this.TxbNettoOsszegTextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 95);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(73, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Nettó összeg*";
			// 
			// txbBruttoOsszeg
			// 
			this.txbBruttoOsszeg.Location = new System.Drawing.Point(108, 118);
			this.txbBruttoOsszeg.Name = "txbBruttoOsszeg";
			this.txbBruttoOsszeg.Size = new System.Drawing.Size(217, 20);
			this.txbBruttoOsszeg.TabIndex = 10;
			this.txbBruttoOsszeg.TextChanged += new System.EventHandler(this.TxbBruttoOsszegTextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 121);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 13);
			this.label4.TabIndex = 9;
			this.label4.Text = "Bruttó összeg*";
			// 
			// cbPenznem
			// 
			this.cbPenznem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPenznem.FormattingEnabled = true;
			this.cbPenznem.Location = new System.Drawing.Point(108, 145);
			this.cbPenznem.Name = "cbPenznem";
			this.cbPenznem.Size = new System.Drawing.Size(217, 21);
			this.cbPenznem.TabIndex = 11;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 148);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(55, 13);
			this.label5.TabIndex = 12;
			this.label5.Text = "Pénznem*";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 230);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(87, 13);
			this.label6.TabIndex = 13;
			this.label6.Text = "Fizetési határidő*";
			// 
			// btnPartnerKivalasztasa
			// 
			this.btnPartnerKivalasztasa.Location = new System.Drawing.Point(206, 60);
			this.btnPartnerKivalasztasa.Name = "btnPartnerKivalasztasa";
			this.btnPartnerKivalasztasa.Size = new System.Drawing.Size(119, 23);
			this.btnPartnerKivalasztasa.TabIndex = 14;
			this.btnPartnerKivalasztasa.Text = "Partner kiválasztása";
			this.btnPartnerKivalasztasa.UseVisualStyleBackColor = true;
			this.btnPartnerKivalasztasa.Click += new System.EventHandler(this.BtnPartnerKivalasztasaClick);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 178);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(29, 13);
			this.label7.TabIndex = 16;
			this.label7.Text = "Kelt*";
			// 
			// dtpKelt
			// 
			this.dtpKelt.Location = new System.Drawing.Point(108, 172);
			this.dtpKelt.Name = "dtpKelt";
			this.dtpKelt.Size = new System.Drawing.Size(217, 20);
			this.dtpKelt.TabIndex = 15;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 204);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(49, 13);
			this.label8.TabIndex = 18;
			this.label8.Text = "Érkezés*";
			// 
			// dtpErkezes
			// 
			this.dtpErkezes.Location = new System.Drawing.Point(108, 198);
			this.dtpErkezes.Name = "dtpErkezes";
			this.dtpErkezes.Size = new System.Drawing.Size(217, 20);
			this.dtpErkezes.TabIndex = 17;
			// 
			// txbSzamlaszam
			// 
			this.txbSzamlaszam.Location = new System.Drawing.Point(108, 277);
			this.txbSzamlaszam.Name = "txbSzamlaszam";
			this.txbSzamlaszam.Size = new System.Drawing.Size(217, 20);
			this.txbSzamlaszam.TabIndex = 20;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 280);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 13);
			this.label9.TabIndex = 19;
			this.label9.Text = "Számlaszám";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(12, 253);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(69, 13);
			this.label10.TabIndex = 21;
			this.label10.Text = "Fizetési mód*";
			// 
			// cbFizetesiMod
			// 
			this.cbFizetesiMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFizetesiMod.FormattingEnabled = true;
			this.cbFizetesiMod.Location = new System.Drawing.Point(108, 250);
			this.cbFizetesiMod.Name = "cbFizetesiMod";
			this.cbFizetesiMod.Size = new System.Drawing.Size(217, 21);
			this.cbFizetesiMod.TabIndex = 22;
			this.cbFizetesiMod.SelectedIndexChanged += new System.EventHandler(this.cbFizetesiMod_SelectedIndexChanged);
			// 
			// ckbNyomtat
			// 
			this.ckbNyomtat.AutoSize = true;
			this.ckbNyomtat.Location = new System.Drawing.Point(12, 366);
			this.ckbNyomtat.Name = "ckbNyomtat";
			this.ckbNyomtat.Size = new System.Drawing.Size(152, 17);
			this.ckbNyomtat.TabIndex = 23;
			this.ckbNyomtat.Text = "Pénztárbizonylatot nyomtat";
			this.ckbNyomtat.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.gpTipus);
			this.panel1.Controls.Add(this.ckbNyomtat);
			this.panel1.Controls.Add(this.cbFizetesiMod);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.txbSzamlaszam);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.dtpErkezes);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.dtpKelt);
			this.panel1.Controls.Add(this.btnPartnerKivalasztasa);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.cbPenznem);
			this.panel1.Controls.Add(this.txbBruttoOsszeg);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.txbNettoOsszeg);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.txbBeszallito);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.txbSzamlaSorszama);
			this.panel1.Controls.Add(this.dtpFizHat);
			this.panel1.Controls.Add(this.btnFelvesz);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(351, 394);
			this.panel1.TabIndex = 24;
			// 
            // gpTipus
            //
            this.gpTipus.Controls.Add(this.rbAru);
            this.gpTipus.Controls.Add(this.rbSajatFelhasznalas);
            this.gpTipus.Location = new System.Drawing.Point(11, 301);
            this.gpTipus.Name = "gpTipus";
            this.gpTipus.Size = new System.Drawing.Size(152, 59);
            this.gpTipus.TabIndex = 26;
            this.gpTipus.TabStop = false;
            this.gpTipus.Text = "Típus";
            // 
            // rbAru
            // 
            this.rbAru.AutoSize = true;
            this.rbAru.Checked = true;
            this.rbAru.Location = new System.Drawing.Point(8, 39);
            this.rbAru.Name = "rbAru";
            this.rbAru.Size = new System.Drawing.Size(41, 17);
            this.rbAru.TabIndex = 25;
            this.rbAru.TabStop = true;
            this.rbAru.Text = "Áru";
            this.rbAru.UseVisualStyleBackColor = true;
            // 
            // rbSajatFelhasznalas
            // 
            this.rbSajatFelhasznalas.AutoSize = true;
            this.rbSajatFelhasznalas.Location = new System.Drawing.Point(8, 19);
            this.rbSajatFelhasznalas.Name = "rbSajatFelhasznalas";
            this.rbSajatFelhasznalas.Size = new System.Drawing.Size(110, 17);
            this.rbSajatFelhasznalas.TabIndex = 24;
            this.rbSajatFelhasznalas.Text = "Saját felhasználás";
            this.rbSajatFelhasznalas.UseVisualStyleBackColor = true;
            // 
            // BejovoSzamla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 394);
            this.Controls.Add(this.panel1);
            this.Name = "BejovoSzamla";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bejövő számla";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
            this.gpTipus.ResumeLayout(false);
            this.gpTipus.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
