namespace BelsaVia.Ablakok.SzervizNS
{
	partial class SzervizlapKiallitasa
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnPartnerKivalsztasa = new System.Windows.Forms.Button();
			this.btnBizonylatKivalasztasa = new System.Windows.Forms.Button();
			this.gpSzervizLap = new System.Windows.Forms.GroupBox();
			this.rb0 = new System.Windows.Forms.RadioButton();
			this.rb2 = new System.Windows.Forms.RadioButton();
			this.rb1 = new System.Windows.Forms.RadioButton();
			this.btnTermekKivalasztasa = new System.Windows.Forms.Button();
			this.txbCikkszam = new System.Windows.Forms.TextBox();
			this.lblCikkszam = new System.Windows.Forms.Label();
			this.btnLezar = new System.Windows.Forms.Button();
			this.txbAtadoNyilatkozata = new System.Windows.Forms.TextBox();
			this.lblAtadoNyilatkozata = new System.Windows.Forms.Label();
			this.btnAtadoNyilatkozataMent = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.txbNap = new System.Windows.Forms.TextBox();
			this.txbHibaLeirasa = new System.Windows.Forms.TextBox();
			this.lblHibaLeirasa = new System.Windows.Forms.Label();
			this.ckb3naposTermek = new System.Windows.Forms.CheckBox();
			this.ckbGarancias = new System.Windows.Forms.CheckBox();
			this.txbGyariSzam = new System.Windows.Forms.TextBox();
			this.lblGyariSzam = new System.Windows.Forms.Label();
			this.txbMegnevezes = new System.Windows.Forms.TextBox();
			this.lblMegjegyzes = new System.Windows.Forms.Label();
			this.lblElkeszules = new System.Windows.Forms.Label();
			this.lblAtvetel = new System.Windows.Forms.Label();
			this.dtpVarhatoAtadas = new System.Windows.Forms.DateTimePicker();
			this.dtpAtvetelIdeje = new System.Windows.Forms.DateTimePicker();
			this.panel1.SuspendLayout();
			this.gpSzervizLap.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnPartnerKivalsztasa);
			this.panel1.Controls.Add(this.btnBizonylatKivalasztasa);
			this.panel1.Controls.Add(this.gpSzervizLap);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1001, 543);
			this.panel1.TabIndex = 4;
			// 
			// btnPartnerKivalsztasa
			// 
			this.btnPartnerKivalsztasa.Location = new System.Drawing.Point(213, 12);
			this.btnPartnerKivalsztasa.Name = "btnPartnerKivalsztasa";
			this.btnPartnerKivalsztasa.Size = new System.Drawing.Size(132, 23);
			this.btnPartnerKivalsztasa.TabIndex = 27;
			this.btnPartnerKivalsztasa.Text = "Egyedi adatlap";
			this.btnPartnerKivalsztasa.UseVisualStyleBackColor = true;
			this.btnPartnerKivalsztasa.Click += new System.EventHandler(this.BtnPartnerKivalsztasaClick);
			// 
			// btnBizonylatKivalasztasa
			// 
			this.btnBizonylatKivalasztasa.Location = new System.Drawing.Point(21, 12);
			this.btnBizonylatKivalasztasa.Name = "btnBizonylatKivalasztasa";
			this.btnBizonylatKivalasztasa.Size = new System.Drawing.Size(157, 23);
			this.btnBizonylatKivalasztasa.TabIndex = 26;
			this.btnBizonylatKivalasztasa.Text = "Számla alapján";
			this.btnBizonylatKivalasztasa.UseVisualStyleBackColor = true;
			this.btnBizonylatKivalasztasa.Click += new System.EventHandler(this.BtnBizonylatKivalasztasaClick);
			// 
			// gpSzervizLap
			// 
			this.gpSzervizLap.Controls.Add(this.rb0);
			this.gpSzervizLap.Controls.Add(this.rb2);
			this.gpSzervizLap.Controls.Add(this.rb1);
			this.gpSzervizLap.Controls.Add(this.btnTermekKivalasztasa);
			this.gpSzervizLap.Controls.Add(this.txbCikkszam);
			this.gpSzervizLap.Controls.Add(this.lblCikkszam);
			this.gpSzervizLap.Controls.Add(this.btnLezar);
			this.gpSzervizLap.Controls.Add(this.txbAtadoNyilatkozata);
			this.gpSzervizLap.Controls.Add(this.lblAtadoNyilatkozata);
			this.gpSzervizLap.Controls.Add(this.btnAtadoNyilatkozataMent);
			this.gpSzervizLap.Controls.Add(this.label2);
			this.gpSzervizLap.Controls.Add(this.txbNap);
			this.gpSzervizLap.Controls.Add(this.txbHibaLeirasa);
			this.gpSzervizLap.Controls.Add(this.lblHibaLeirasa);
			this.gpSzervizLap.Controls.Add(this.ckb3naposTermek);
			this.gpSzervizLap.Controls.Add(this.ckbGarancias);
			this.gpSzervizLap.Controls.Add(this.txbGyariSzam);
			this.gpSzervizLap.Controls.Add(this.lblGyariSzam);
			this.gpSzervizLap.Controls.Add(this.txbMegnevezes);
			this.gpSzervizLap.Controls.Add(this.lblMegjegyzes);
			this.gpSzervizLap.Controls.Add(this.lblElkeszules);
			this.gpSzervizLap.Controls.Add(this.lblAtvetel);
			this.gpSzervizLap.Controls.Add(this.dtpVarhatoAtadas);
			this.gpSzervizLap.Controls.Add(this.dtpAtvetelIdeje);
			this.gpSzervizLap.Enabled = false;
			this.gpSzervizLap.Location = new System.Drawing.Point(8, 43);
			this.gpSzervizLap.Name = "gpSzervizLap";
			this.gpSzervizLap.Size = new System.Drawing.Size(990, 496);
			this.gpSzervizLap.TabIndex = 25;
			this.gpSzervizLap.TabStop = false;
			this.gpSzervizLap.Text = "szervizlap";
			// 
			// rb0
			// 
			this.rb0.AutoSize = true;
			this.rb0.Location = new System.Drawing.Point(123, 468);
			this.rb0.Name = "rb0";
			this.rb0.Size = new System.Drawing.Size(31, 17);
			this.rb0.TabIndex = 31;
			this.rb0.TabStop = true;
			this.rb0.Text = "0";
			this.rb0.UseVisualStyleBackColor = true;
			// 
			// rb2
			// 
			this.rb2.AutoSize = true;
			this.rb2.Location = new System.Drawing.Point(182, 468);
			this.rb2.Name = "rb2";
			this.rb2.Size = new System.Drawing.Size(128, 17);
			this.rb2.TabIndex = 29;
			this.rb2.TabStop = true;
			this.rb2.Text = "2 példány nyomtatása";
			this.rb2.UseVisualStyleBackColor = true;
			// 
			// rb1
			// 
			this.rb1.AutoSize = true;
			this.rb1.Checked = true;
			this.rb1.Location = new System.Drawing.Point(154, 468);
			this.rb1.Name = "rb1";
			this.rb1.Size = new System.Drawing.Size(31, 17);
			this.rb1.TabIndex = 28;
			this.rb1.TabStop = true;
			this.rb1.Text = "1";
			this.rb1.UseVisualStyleBackColor = true;
			// 
			// btnTermekKivalasztasa
			// 
			this.btnTermekKivalasztasa.Location = new System.Drawing.Point(342, 71);
			this.btnTermekKivalasztasa.Name = "btnTermekKivalasztasa";
			this.btnTermekKivalasztasa.Size = new System.Drawing.Size(132, 23);
			this.btnTermekKivalasztasa.TabIndex = 27;
			this.btnTermekKivalasztasa.Text = "Termék kiválasztása";
			this.btnTermekKivalasztasa.UseVisualStyleBackColor = true;
			this.btnTermekKivalasztasa.Click += new System.EventHandler(this.BtnTermekKivalasztasaClick);
			// 
			// txbCikkszam
			// 
			this.txbCikkszam.Location = new System.Drawing.Point(136, 73);
			this.txbCikkszam.Name = "txbCikkszam";
			this.txbCikkszam.Size = new System.Drawing.Size(200, 20);
			this.txbCikkszam.TabIndex = 26;
			// 
			// lblCikkszam
			// 
			this.lblCikkszam.AutoSize = true;
			this.lblCikkszam.Location = new System.Drawing.Point(9, 76);
			this.lblCikkszam.Name = "lblCikkszam";
			this.lblCikkszam.Size = new System.Drawing.Size(52, 13);
			this.lblCikkszam.TabIndex = 25;
			this.lblCikkszam.Text = "Cikkszám";
			// 
			// btnLezar
			// 
			this.btnLezar.Location = new System.Drawing.Point(316, 465);
			this.btnLezar.Name = "btnLezar";
			this.btnLezar.Size = new System.Drawing.Size(75, 23);
			this.btnLezar.TabIndex = 24;
			this.btnLezar.Text = "Lezár";
			this.btnLezar.UseVisualStyleBackColor = true;
			this.btnLezar.Click += new System.EventHandler(this.BtnLezarClick);
			// 
			// txbAtadoNyilatkozata
			// 
			this.txbAtadoNyilatkozata.Location = new System.Drawing.Point(128, 298);
			this.txbAtadoNyilatkozata.Multiline = true;
			this.txbAtadoNyilatkozata.Name = "txbAtadoNyilatkozata";
			this.txbAtadoNyilatkozata.Size = new System.Drawing.Size(853, 161);
			this.txbAtadoNyilatkozata.TabIndex = 23;
			// 
			// lblAtadoNyilatkozata
			// 
			this.lblAtadoNyilatkozata.AutoSize = true;
			this.lblAtadoNyilatkozata.Location = new System.Drawing.Point(2, 301);
			this.lblAtadoNyilatkozata.Name = "lblAtadoNyilatkozata";
			this.lblAtadoNyilatkozata.Size = new System.Drawing.Size(94, 13);
			this.lblAtadoNyilatkozata.TabIndex = 22;
			this.lblAtadoNyilatkozata.Text = "Átadó nyilatkozata";
			// 
			// btnAtadoNyilatkozataMent
			// 
			this.btnAtadoNyilatkozataMent.Location = new System.Drawing.Point(397, 465);
			this.btnAtadoNyilatkozataMent.Name = "btnAtadoNyilatkozataMent";
			this.btnAtadoNyilatkozataMent.Size = new System.Drawing.Size(115, 23);
			this.btnAtadoNyilatkozataMent.TabIndex = 21;
			this.btnAtadoNyilatkozataMent.Text = "Nyilatkozat mentése";
			this.btnAtadoNyilatkozataMent.UseVisualStyleBackColor = true;
			this.btnAtadoNyilatkozataMent.Click += new System.EventHandler(this.BtnAtadoNyilatkozataMentClick);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(243, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(25, 13);
			this.label2.TabIndex = 20;
			this.label2.Text = "nap";
			// 
			// txbNap
			// 
			this.txbNap.Location = new System.Drawing.Point(137, 51);
			this.txbNap.Name = "txbNap";
			this.txbNap.Size = new System.Drawing.Size(100, 20);
			this.txbNap.TabIndex = 19;
			this.txbNap.TextChanged += new System.EventHandler(this.TxbNapTextChanged);
			// 
			// txbHibaLeirasa
			// 
			this.txbHibaLeirasa.Location = new System.Drawing.Point(136, 187);
			this.txbHibaLeirasa.Multiline = true;
			this.txbHibaLeirasa.Name = "txbHibaLeirasa";
			this.txbHibaLeirasa.Size = new System.Drawing.Size(340, 90);
			this.txbHibaLeirasa.TabIndex = 5;
			// 
			// lblHibaLeirasa
			// 
			this.lblHibaLeirasa.AutoSize = true;
			this.lblHibaLeirasa.Location = new System.Drawing.Point(10, 190);
			this.lblHibaLeirasa.Name = "lblHibaLeirasa";
			this.lblHibaLeirasa.Size = new System.Drawing.Size(64, 13);
			this.lblHibaLeirasa.TabIndex = 17;
			this.lblHibaLeirasa.Text = "Hiba leírása";
			// 
			// ckb3naposTermek
			// 
			this.ckb3naposTermek.AutoSize = true;
			this.ckb3naposTermek.Location = new System.Drawing.Point(222, 279);
			this.ckb3naposTermek.Name = "ckb3naposTermek";
			this.ckb3naposTermek.Size = new System.Drawing.Size(99, 17);
			this.ckb3naposTermek.TabIndex = 7;
			this.ckb3naposTermek.Text = "3 napos termék";
			this.ckb3naposTermek.UseVisualStyleBackColor = true;
			// 
			// ckbGarancias
			// 
			this.ckbGarancias.AutoSize = true;
			this.ckbGarancias.Location = new System.Drawing.Point(136, 279);
			this.ckbGarancias.Name = "ckbGarancias";
			this.ckbGarancias.Size = new System.Drawing.Size(74, 17);
			this.ckbGarancias.TabIndex = 6;
			this.ckbGarancias.Text = "Garanciás";
			this.ckbGarancias.UseVisualStyleBackColor = true;
			// 
			// txbGyariSzam
			// 
			this.txbGyariSzam.Location = new System.Drawing.Point(136, 164);
			this.txbGyariSzam.Name = "txbGyariSzam";
			this.txbGyariSzam.Size = new System.Drawing.Size(200, 20);
			this.txbGyariSzam.TabIndex = 4;
			// 
			// lblGyariSzam
			// 
			this.lblGyariSzam.AutoSize = true;
			this.lblGyariSzam.Location = new System.Drawing.Point(10, 167);
			this.lblGyariSzam.Name = "lblGyariSzam";
			this.lblGyariSzam.Size = new System.Drawing.Size(58, 13);
			this.lblGyariSzam.TabIndex = 11;
			this.lblGyariSzam.Text = "Gyári szám";
			// 
			// txbMegnevezes
			// 
			this.txbMegnevezes.Location = new System.Drawing.Point(137, 96);
			this.txbMegnevezes.Multiline = true;
			this.txbMegnevezes.Name = "txbMegnevezes";
			this.txbMegnevezes.Size = new System.Drawing.Size(340, 66);
			this.txbMegnevezes.TabIndex = 3;
			// 
			// lblMegjegyzes
			// 
			this.lblMegjegyzes.AutoSize = true;
			this.lblMegjegyzes.Location = new System.Drawing.Point(10, 99);
			this.lblMegjegyzes.Name = "lblMegjegyzes";
			this.lblMegjegyzes.Size = new System.Drawing.Size(68, 13);
			this.lblMegjegyzes.TabIndex = 8;
			this.lblMegjegyzes.Text = "Megnevezés";
			// 
			// lblElkeszules
			// 
			this.lblElkeszules.AutoSize = true;
			this.lblElkeszules.Location = new System.Drawing.Point(361, 33);
			this.lblElkeszules.Name = "lblElkeszules";
			this.lblElkeszules.Size = new System.Drawing.Size(79, 13);
			this.lblElkeszules.TabIndex = 7;
			this.lblElkeszules.Text = "Várható átadás";
			// 
			// lblAtvetel
			// 
			this.lblAtvetel.AutoSize = true;
			this.lblAtvetel.Location = new System.Drawing.Point(10, 33);
			this.lblAtvetel.Name = "lblAtvetel";
			this.lblAtvetel.Size = new System.Drawing.Size(65, 13);
			this.lblAtvetel.TabIndex = 6;
			this.lblAtvetel.Text = "Átvétel ideje";
			// 
			// dtpVarhatoAtadas
			// 
			this.dtpVarhatoAtadas.Location = new System.Drawing.Point(470, 29);
			this.dtpVarhatoAtadas.Name = "dtpVarhatoAtadas";
			this.dtpVarhatoAtadas.Size = new System.Drawing.Size(200, 20);
			this.dtpVarhatoAtadas.TabIndex = 2;
			// 
			// dtpAtvetelIdeje
			// 
			this.dtpAtvetelIdeje.Location = new System.Drawing.Point(137, 29);
			this.dtpAtvetelIdeje.Name = "dtpAtvetelIdeje";
			this.dtpAtvetelIdeje.Size = new System.Drawing.Size(200, 20);
			this.dtpAtvetelIdeje.TabIndex = 1;
			// 
			// SzervizlapKiallitasa
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1001, 543);
			this.Controls.Add(this.panel1);
			this.Name = "SzervizlapKiallitasa";
			this.Text = "Szerviz";
			this.panel1.ResumeLayout(false);
			this.gpSzervizLap.ResumeLayout(false);
			this.gpSzervizLap.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.TextBox txbMegnevezes;
		private System.Windows.Forms.Label lblMegjegyzes;
		private System.Windows.Forms.Label lblElkeszules;
		private System.Windows.Forms.Label lblAtvetel;
		private System.Windows.Forms.DateTimePicker dtpVarhatoAtadas;
		private System.Windows.Forms.DateTimePicker dtpAtvetelIdeje;
		private System.Windows.Forms.CheckBox ckb3naposTermek;
		private System.Windows.Forms.CheckBox ckbGarancias;
		private System.Windows.Forms.TextBox txbGyariSzam;
		private System.Windows.Forms.Label lblGyariSzam;
		private System.Windows.Forms.TextBox txbHibaLeirasa;
		private System.Windows.Forms.Label lblHibaLeirasa;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txbNap;
		private System.Windows.Forms.TextBox txbAtadoNyilatkozata;
		private System.Windows.Forms.Label lblAtadoNyilatkozata;
		private System.Windows.Forms.Button btnAtadoNyilatkozataMent;
		private System.Windows.Forms.Button btnLezar;
		private System.Windows.Forms.Button btnPartnerKivalsztasa;
		private System.Windows.Forms.Button btnBizonylatKivalasztasa;
		private System.Windows.Forms.GroupBox gpSzervizLap;
		private System.Windows.Forms.Button btnTermekKivalasztasa;
		private System.Windows.Forms.TextBox txbCikkszam;
		private System.Windows.Forms.Label lblCikkszam;
		private System.Windows.Forms.RadioButton rb0;
		private System.Windows.Forms.RadioButton rb2;
		private System.Windows.Forms.RadioButton rb1;
	}
}
