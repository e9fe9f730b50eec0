namespace BelsaVia.Ablakok.Termekek
{
    partial class termekCsoporthozRendelese
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txbSzabadSzavasKereso;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnKijeloltKivalasztasa;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblVonalkod;
        private System.Windows.Forms.TextBox txbVonalkod;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbCikkszam;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbGyariKod;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbMegnevezes;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckbAkcios;
        private System.Windows.Forms.CheckBox ckbCsakhaSzettbenSzerepel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnMinndentKijelol;
        private System.Windows.Forms.Button btnKijelolestMegszuntet;
        private System.Windows.Forms.Button btnTorles;
        private System.Windows.Forms.Label lblTulcsordulas;
        private System.Windows.Forms.Button btnKeres;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelFill;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.CheckedListBox clbCsoportok;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txbSzabadSzavasKereso = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnKijeloltKivalasztasa = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblVonalkod = new System.Windows.Forms.Label();
            this.txbVonalkod = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbCikkszam = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbGyariKod = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbMegnevezes = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.clbCsoportok = new System.Windows.Forms.CheckedListBox();
            this.ckbAkcios = new System.Windows.Forms.CheckBox();
            this.ckbCsakhaSzettbenSzerepel = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnMinndentKijelol = new System.Windows.Forms.Button();
            this.btnKijelolestMegszuntet = new System.Windows.Forms.Button();
            this.btnTorles = new System.Windows.Forms.Button();
            this.lblTulcsordulas = new System.Windows.Forms.Label();
            this.btnKeres = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.panelFill = new System.Windows.Forms.Panel();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txbSzabadSzavasKereso
            // 
            this.txbSzabadSzavasKereso.Location = new System.Drawing.Point(6, 76);
            this.txbSzabadSzavasKereso.Name = "txbSzabadSzavasKereso";
            this.txbSzabadSzavasKereso.Size = new System.Drawing.Size(248, 20);
            this.txbSzabadSzavasKereso.TabIndex = 133;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(6, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(136, 13);
            this.label8.TabIndex = 132;
            this.label8.Text = "Szabadszavas keresés";
            // 
            // btnKijeloltKivalasztasa
            // 
            this.btnKijeloltKivalasztasa.Location = new System.Drawing.Point(544, 112);
            this.btnKijeloltKivalasztasa.Name = "btnKijeloltKivalasztasa";
            this.btnKijeloltKivalasztasa.Size = new System.Drawing.Size(170, 23);
            this.btnKijeloltKivalasztasa.TabIndex = 129;
            this.btnKijeloltKivalasztasa.Text = "Kijelölt hozzáadása a csoporthoz";
            this.btnKijeloltKivalasztasa.UseVisualStyleBackColor = true;
            this.btnKijeloltKivalasztasa.Click += new System.EventHandler(this.btnKijeloltKivalasztasa_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblVonalkod);
            this.groupBox3.Controls.Add(this.txbVonalkod);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txbCikkszam);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txbGyariKod);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.txbMegnevezes);
            this.groupBox3.Location = new System.Drawing.Point(9, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(293, 103);
            this.groupBox3.TabIndex = 128;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Azonosítók";
            // 
            // lblVonalkod
            // 
            this.lblVonalkod.AutoSize = true;
            this.lblVonalkod.Location = new System.Drawing.Point(8, 37);
            this.lblVonalkod.Name = "lblVonalkod";
            this.lblVonalkod.Size = new System.Drawing.Size(52, 13);
            this.lblVonalkod.TabIndex = 8;
            this.lblVonalkod.Text = "Vonalkód";
            // 
            // txbVonalkod
            // 
            this.txbVonalkod.Location = new System.Drawing.Point(103, 34);
            this.txbVonalkod.Name = "txbVonalkod";
            this.txbVonalkod.Size = new System.Drawing.Size(182, 20);
            this.txbVonalkod.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Cikkszám";
            // 
            // txbCikkszam
            // 
            this.txbCikkszam.Location = new System.Drawing.Point(103, 13);
            this.txbCikkszam.Name = "txbCikkszam";
            this.txbCikkszam.Size = new System.Drawing.Size(182, 20);
            this.txbCikkszam.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Gyári kód";
            // 
            // txbGyariKod
            // 
            this.txbGyariKod.Location = new System.Drawing.Point(103, 55);
            this.txbGyariKod.Name = "txbGyariKod";
            this.txbGyariKod.Size = new System.Drawing.Size(182, 20);
            this.txbGyariKod.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 79);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Megnevezés";
            // 
            // txbMegnevezes
            // 
            this.txbMegnevezes.Location = new System.Drawing.Point(103, 76);
            this.txbMegnevezes.Name = "txbMegnevezes";
            this.txbMegnevezes.Size = new System.Drawing.Size(182, 20);
            this.txbMegnevezes.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.clbCsoportok);
            this.groupBox1.Controls.Add(this.ckbAkcios);
            this.groupBox1.Controls.Add(this.ckbCsakhaSzettbenSzerepel);
            this.groupBox1.Controls.Add(this.txbSzabadSzavasKereso);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(308, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(515, 103);
            this.groupBox1.TabIndex = 127;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Egyéb feltételek";
            // 
            // clbCsoportok
            // 
            this.clbCsoportok.FormattingEnabled = true;
            this.clbCsoportok.Location = new System.Drawing.Point(264, 16);
            this.clbCsoportok.Name = "clbCsoportok";
            this.clbCsoportok.Size = new System.Drawing.Size(141, 79);
            this.clbCsoportok.TabIndex = 134;
            // 
            // ckbAkcios
            // 
            this.ckbAkcios.AutoSize = true;
            this.ckbAkcios.Location = new System.Drawing.Point(6, 16);
            this.ckbAkcios.Name = "ckbAkcios";
            this.ckbAkcios.Size = new System.Drawing.Size(58, 17);
            this.ckbAkcios.TabIndex = 4;
            this.ckbAkcios.Text = "Akciós";
            this.ckbAkcios.UseVisualStyleBackColor = true;
            // 
            // ckbCsakhaSzettbenSzerepel
            // 
            this.ckbCsakhaSzettbenSzerepel.AutoSize = true;
            this.ckbCsakhaSzettbenSzerepel.Location = new System.Drawing.Point(6, 33);
            this.ckbCsakhaSzettbenSzerepel.Name = "ckbCsakhaSzettbenSzerepel";
            this.ckbCsakhaSzettbenSzerepel.Size = new System.Drawing.Size(87, 17);
            this.ckbCsakhaSzettbenSzerepel.TabIndex = 0;
            this.ckbCsakhaSzettbenSzerepel.Text = "Csak szettek";
            this.ckbCsakhaSzettbenSzerepel.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(199, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 122;
            this.label2.Text = "Csoportok";
            // 
            // btnMinndentKijelol
            // 
            this.btnMinndentKijelol.Location = new System.Drawing.Point(12, 112);
            this.btnMinndentKijelol.Name = "btnMinndentKijelol";
            this.btnMinndentKijelol.Size = new System.Drawing.Size(94, 23);
            this.btnMinndentKijelol.TabIndex = 142;
            this.btnMinndentKijelol.Text = "Mindent kijelöl";
            this.btnMinndentKijelol.UseVisualStyleBackColor = true;
            this.btnMinndentKijelol.Click += new System.EventHandler(this.btnMinndentKijelol_Click);
            // 
            // btnKijelolestMegszuntet
            // 
            this.btnKijelolestMegszuntet.Location = new System.Drawing.Point(112, 112);
            this.btnKijelolestMegszuntet.Name = "btnKijelolestMegszuntet";
            this.btnKijelolestMegszuntet.Size = new System.Drawing.Size(130, 23);
            this.btnKijelolestMegszuntet.TabIndex = 143;
            this.btnKijelolestMegszuntet.Text = "Kijelölés megszüntetése";
            this.btnKijelolestMegszuntet.UseVisualStyleBackColor = true;
            this.btnKijelolestMegszuntet.Click += new System.EventHandler(this.btnKijelolestMegszuntet_Click);
            // 
            // btnTorles
            // 
            this.btnTorles.Location = new System.Drawing.Point(720, 112);
            this.btnTorles.Name = "btnTorles";
            this.btnTorles.Size = new System.Drawing.Size(103, 23);
            this.btnTorles.TabIndex = 144;
            this.btnTorles.Text = "Csoportból törlés";
            this.btnTorles.UseVisualStyleBackColor = true;
            this.btnTorles.Click += new System.EventHandler(this.btnTorles_Click);
            // 
            // lblTulcsordulas
            // 
            this.lblTulcsordulas.AutoSize = true;
            this.lblTulcsordulas.ForeColor = System.Drawing.Color.Red;
            this.lblTulcsordulas.Location = new System.Drawing.Point(248, 117);
            this.lblTulcsordulas.Name = "lblTulcsordulas";
            this.lblTulcsordulas.Size = new System.Drawing.Size(85, 13);
            this.lblTulcsordulas.TabIndex = 145;
            this.lblTulcsordulas.Text = "A lista nem teljes";
            // 
            // btnKeres
            // 
            this.btnKeres.Location = new System.Drawing.Point(462, 112);
            this.btnKeres.Name = "btnKeres";
            this.btnKeres.Size = new System.Drawing.Size(76, 23);
            this.btnKeres.TabIndex = 146;
            this.btnKeres.Text = "Keresés";
            this.btnKeres.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.btnKeres);
            this.panel1.Controls.Add(this.lblTulcsordulas);
            this.panel1.Controls.Add(this.btnTorles);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.btnKijelolestMegszuntet);
            this.panel1.Controls.Add(this.btnKijeloltKivalasztasa);
            this.panel1.Controls.Add(this.btnMinndentKijelol);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(915, 143);
            this.panel1.TabIndex = 147;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(829, 112);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(63, 23);
            this.btnExport.TabIndex = 157;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // panelFill
            // 
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 143);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(915, 440);
            this.panelFill.TabIndex = 148;
            // 
            // termekCsoporthozRendelese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 583);
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panel1);
            this.Name = "termekCsoporthozRendelese";
            this.Text = "Termékek csoporthoz rendelése";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
