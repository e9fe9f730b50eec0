using System.ComponentModel;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Termekek
{
    partial class termekCsoportbolTorlese
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.btnKijelolestMegszuntet = new System.Windows.Forms.Button();
            this.btnMinndentKijelol = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblEgyeni10 = new System.Windows.Forms.Label();
            this.lblEgyeni11 = new System.Windows.Forms.Label();
            this.lblEgyeni12 = new System.Windows.Forms.Label();
            this.txbEgyeni12 = new System.Windows.Forms.TextBox();
            this.txbEgyeni10 = new System.Windows.Forms.TextBox();
            this.txbEgyeni11 = new System.Windows.Forms.TextBox();
            this.lblEgyeni1 = new System.Windows.Forms.Label();
            this.lblEgyeni6 = new System.Windows.Forms.Label();
            this.txbEgyeni3 = new System.Windows.Forms.TextBox();
            this.lblEgyeni7 = new System.Windows.Forms.Label();
            this.lblEgyeni4 = new System.Windows.Forms.Label();
            this.lblEgyeni8 = new System.Windows.Forms.Label();
            this.lblEgyeni3 = new System.Windows.Forms.Label();
            this.lblEgyeni9 = new System.Windows.Forms.Label();
            this.txbEgyeni4 = new System.Windows.Forms.TextBox();
            this.txbEgyeni9 = new System.Windows.Forms.TextBox();
            this.txbEgyeni2 = new System.Windows.Forms.TextBox();
            this.lblEgyeni5 = new System.Windows.Forms.Label();
            this.lblEgyeni2 = new System.Windows.Forms.Label();
            this.txbEgyeni5 = new System.Windows.Forms.TextBox();
            this.txbEgyeni1 = new System.Windows.Forms.TextBox();
            this.txbEgyeni6 = new System.Windows.Forms.TextBox();
            this.txbEgyeni7 = new System.Windows.Forms.TextBox();
            this.txbEgyeni8 = new System.Windows.Forms.TextBox();
            this.btnKijeloltKivalasztasa = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblVonalkod = new System.Windows.Forms.Label();
            this.txbVonalkod = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbCikkszam = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbGyariKod = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txbGarancia = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbMegnevezes = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckbAkcios = new System.Windows.Forms.CheckBox();
            this.ckbCsakhaSzettbenSzerepel = new System.Windows.Forms.CheckBox();
            this.txbSzabadSzavasKereso = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxCsoport = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbCsoportnev = new System.Windows.Forms.TextBox();
            this.lblTulcsordulas = new System.Windows.Forms.Label();
            this.btnKeres = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelFill = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnKijelolestMegszuntet
            // 
            this.btnKijelolestMegszuntet.Location = new System.Drawing.Point(103, 239);
            this.btnKijelolestMegszuntet.Name = "btnKijelolestMegszuntet";
            this.btnKijelolestMegszuntet.Size = new System.Drawing.Size(130, 23);
            this.btnKijelolestMegszuntet.TabIndex = 152;
            this.btnKijelolestMegszuntet.Text = "Kijelölés megszüntetése";
            this.btnKijelolestMegszuntet.UseVisualStyleBackColor = true;
            this.btnKijelolestMegszuntet.Click += new System.EventHandler(this.btnKijelolestMegszuntet_Click);
            // 
            // btnMinndentKijelol
            // 
            this.btnMinndentKijelol.Location = new System.Drawing.Point(3, 239);
            this.btnMinndentKijelol.Name = "btnMinndentKijelol";
            this.btnMinndentKijelol.Size = new System.Drawing.Size(94, 23);
            this.btnMinndentKijelol.TabIndex = 151;
            this.btnMinndentKijelol.Text = "Mindent kijelöl";
            this.btnMinndentKijelol.UseVisualStyleBackColor = true;
            this.btnMinndentKijelol.Click += new System.EventHandler(this.btnMinndentKijelol_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblEgyeni10);
            this.groupBox2.Controls.Add(this.lblEgyeni11);
            this.groupBox2.Controls.Add(this.lblEgyeni12);
            this.groupBox2.Controls.Add(this.txbEgyeni12);
            this.groupBox2.Controls.Add(this.txbEgyeni10);
            this.groupBox2.Controls.Add(this.txbEgyeni11);
            this.groupBox2.Controls.Add(this.lblEgyeni1);
            this.groupBox2.Controls.Add(this.lblEgyeni6);
            this.groupBox2.Controls.Add(this.txbEgyeni3);
            this.groupBox2.Controls.Add(this.lblEgyeni7);
            this.groupBox2.Controls.Add(this.lblEgyeni4);
            this.groupBox2.Controls.Add(this.lblEgyeni8);
            this.groupBox2.Controls.Add(this.lblEgyeni3);
            this.groupBox2.Controls.Add(this.lblEgyeni9);
            this.groupBox2.Controls.Add(this.txbEgyeni4);
            this.groupBox2.Controls.Add(this.txbEgyeni9);
            this.groupBox2.Controls.Add(this.txbEgyeni2);
            this.groupBox2.Controls.Add(this.lblEgyeni5);
            this.groupBox2.Controls.Add(this.lblEgyeni2);
            this.groupBox2.Controls.Add(this.txbEgyeni5);
            this.groupBox2.Controls.Add(this.txbEgyeni1);
            this.groupBox2.Controls.Add(this.txbEgyeni6);
            this.groupBox2.Controls.Add(this.txbEgyeni7);
            this.groupBox2.Controls.Add(this.txbEgyeni8);
            this.groupBox2.Location = new System.Drawing.Point(324, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(575, 183);
            this.groupBox2.TabIndex = 150;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Termék tulajdonságok";
            // 
            // lblEgyeni10
            // 
            this.lblEgyeni10.AutoSize = true;
            this.lblEgyeni10.Location = new System.Drawing.Point(290, 97);
            this.lblEgyeni10.Name = "lblEgyeni10";
            this.lblEgyeni10.Size = new System.Drawing.Size(54, 13);
            this.lblEgyeni10.TabIndex = 86;
            this.lblEgyeni10.Text = "Egyéni 10";
            // 
            // lblEgyeni11
            // 
            this.lblEgyeni11.AutoSize = true;
            this.lblEgyeni11.Location = new System.Drawing.Point(290, 123);
            this.lblEgyeni11.Name = "lblEgyeni11";
            this.lblEgyeni11.Size = new System.Drawing.Size(54, 13);
            this.lblEgyeni11.TabIndex = 87;
            this.lblEgyeni11.Text = "Egyéni 11";
            // 
            // lblEgyeni12
            // 
            this.lblEgyeni12.AutoSize = true;
            this.lblEgyeni12.Location = new System.Drawing.Point(290, 149);
            this.lblEgyeni12.Name = "lblEgyeni12";
            this.lblEgyeni12.Size = new System.Drawing.Size(54, 13);
            this.lblEgyeni12.TabIndex = 88;
            this.lblEgyeni12.Text = "Egyéni 12";
            // 
            // txbEgyeni12
            // 
            this.txbEgyeni12.Location = new System.Drawing.Point(422, 146);
            this.txbEgyeni12.Name = "txbEgyeni12";
            this.txbEgyeni12.Size = new System.Drawing.Size(139, 20);
            this.txbEgyeni12.TabIndex = 85;
            // 
            // txbEgyeni10
            // 
            this.txbEgyeni10.Location = new System.Drawing.Point(422, 94);
            this.txbEgyeni10.Name = "txbEgyeni10";
            this.txbEgyeni10.Size = new System.Drawing.Size(139, 20);
            this.txbEgyeni10.TabIndex = 83;
            // 
            // txbEgyeni11
            // 
            this.txbEgyeni11.Location = new System.Drawing.Point(422, 120);
            this.txbEgyeni11.Name = "txbEgyeni11";
            this.txbEgyeni11.Size = new System.Drawing.Size(139, 20);
            this.txbEgyeni11.TabIndex = 84;
            // 
            // lblEgyeni1
            // 
            this.lblEgyeni1.AutoSize = true;
            this.lblEgyeni1.Location = new System.Drawing.Point(4, 22);
            this.lblEgyeni1.Name = "lblEgyeni1";
            this.lblEgyeni1.Size = new System.Drawing.Size(48, 13);
            this.lblEgyeni1.TabIndex = 65;
            this.lblEgyeni1.Text = "Egyéni 1";
            // 
            // lblEgyeni6
            // 
            this.lblEgyeni6.AutoSize = true;
            this.lblEgyeni6.Location = new System.Drawing.Point(4, 152);
            this.lblEgyeni6.Name = "lblEgyeni6";
            this.lblEgyeni6.Size = new System.Drawing.Size(48, 13);
            this.lblEgyeni6.TabIndex = 79;
            this.lblEgyeni6.Text = "Egyéni 6";
            // 
            // txbEgyeni3
            // 
            this.txbEgyeni3.Location = new System.Drawing.Point(136, 71);
            this.txbEgyeni3.Name = "txbEgyeni3";
            this.txbEgyeni3.Size = new System.Drawing.Size(139, 20);
            this.txbEgyeni3.TabIndex = 70;
            // 
            // lblEgyeni7
            // 
            this.lblEgyeni7.AutoSize = true;
            this.lblEgyeni7.Location = new System.Drawing.Point(290, 19);
            this.lblEgyeni7.Name = "lblEgyeni7";
            this.lblEgyeni7.Size = new System.Drawing.Size(48, 13);
            this.lblEgyeni7.TabIndex = 80;
            this.lblEgyeni7.Text = "Egyéni 7";
            // 
            // lblEgyeni4
            // 
            this.lblEgyeni4.AutoSize = true;
            this.lblEgyeni4.Location = new System.Drawing.Point(4, 100);
            this.lblEgyeni4.Name = "lblEgyeni4";
            this.lblEgyeni4.Size = new System.Drawing.Size(48, 13);
            this.lblEgyeni4.TabIndex = 71;
            this.lblEgyeni4.Text = "Egyéni 4";
            // 
            // lblEgyeni8
            // 
            this.lblEgyeni8.AutoSize = true;
            this.lblEgyeni8.Location = new System.Drawing.Point(290, 45);
            this.lblEgyeni8.Name = "lblEgyeni8";
            this.lblEgyeni8.Size = new System.Drawing.Size(48, 13);
            this.lblEgyeni8.TabIndex = 81;
            this.lblEgyeni8.Text = "Egyéni 8";
            // 
            // lblEgyeni3
            // 
            this.lblEgyeni3.AutoSize = true;
            this.lblEgyeni3.Location = new System.Drawing.Point(4, 74);
            this.lblEgyeni3.Name = "lblEgyeni3";
            this.lblEgyeni3.Size = new System.Drawing.Size(48, 13);
            this.lblEgyeni3.TabIndex = 69;
            this.lblEgyeni3.Text = "Egyéni 3";
            // 
            // lblEgyeni9
            // 
            this.lblEgyeni9.AutoSize = true;
            this.lblEgyeni9.Location = new System.Drawing.Point(290, 71);
            this.lblEgyeni9.Name = "lblEgyeni9";
            this.lblEgyeni9.Size = new System.Drawing.Size(48, 13);
            this.lblEgyeni9.TabIndex = 82;
            this.lblEgyeni9.Text = "Egyéni 9";
            // 
            // txbEgyeni4
            // 
            this.txbEgyeni4.Location = new System.Drawing.Point(136, 97);
            this.txbEgyeni4.Name = "txbEgyeni4";
            this.txbEgyeni4.Size = new System.Drawing.Size(139, 20);
            this.txbEgyeni4.TabIndex = 72;
            // 
            // txbEgyeni9
            // 
            this.txbEgyeni9.Location = new System.Drawing.Point(422, 68);
            this.txbEgyeni9.Name = "txbEgyeni9";
            this.txbEgyeni9.Size = new System.Drawing.Size(139, 20);
            this.txbEgyeni9.TabIndex = 78;
            // 
            // txbEgyeni2
            // 
            this.txbEgyeni2.Location = new System.Drawing.Point(136, 45);
            this.txbEgyeni2.Name = "txbEgyeni2";
            this.txbEgyeni2.Size = new System.Drawing.Size(139, 20);
            this.txbEgyeni2.TabIndex = 68;
            // 
            // lblEgyeni5
            // 
            this.lblEgyeni5.AutoSize = true;
            this.lblEgyeni5.Location = new System.Drawing.Point(4, 126);
            this.lblEgyeni5.Name = "lblEgyeni5";
            this.lblEgyeni5.Size = new System.Drawing.Size(48, 13);
            this.lblEgyeni5.TabIndex = 73;
            this.lblEgyeni5.Text = "Egyéni 5";
            // 
            // lblEgyeni2
            // 
            this.lblEgyeni2.AutoSize = true;
            this.lblEgyeni2.Location = new System.Drawing.Point(4, 48);
            this.lblEgyeni2.Name = "lblEgyeni2";
            this.lblEgyeni2.Size = new System.Drawing.Size(48, 13);
            this.lblEgyeni2.TabIndex = 67;
            this.lblEgyeni2.Text = "Egyéni 2";
            // 
            // txbEgyeni5
            // 
            this.txbEgyeni5.Location = new System.Drawing.Point(136, 123);
            this.txbEgyeni5.Name = "txbEgyeni5";
            this.txbEgyeni5.Size = new System.Drawing.Size(139, 20);
            this.txbEgyeni5.TabIndex = 74;
            // 
            // txbEgyeni1
            // 
            this.txbEgyeni1.Location = new System.Drawing.Point(136, 19);
            this.txbEgyeni1.Name = "txbEgyeni1";
            this.txbEgyeni1.Size = new System.Drawing.Size(139, 20);
            this.txbEgyeni1.TabIndex = 66;
            // 
            // txbEgyeni6
            // 
            this.txbEgyeni6.Location = new System.Drawing.Point(136, 149);
            this.txbEgyeni6.Name = "txbEgyeni6";
            this.txbEgyeni6.Size = new System.Drawing.Size(139, 20);
            this.txbEgyeni6.TabIndex = 75;
            // 
            // txbEgyeni7
            // 
            this.txbEgyeni7.Location = new System.Drawing.Point(422, 16);
            this.txbEgyeni7.Name = "txbEgyeni7";
            this.txbEgyeni7.Size = new System.Drawing.Size(139, 20);
            this.txbEgyeni7.TabIndex = 76;
            // 
            // txbEgyeni8
            // 
            this.txbEgyeni8.Location = new System.Drawing.Point(422, 42);
            this.txbEgyeni8.Name = "txbEgyeni8";
            this.txbEgyeni8.Size = new System.Drawing.Size(139, 20);
            this.txbEgyeni8.TabIndex = 77;
            // 
            // btnKijeloltKivalasztasa
            // 
            this.btnKijeloltKivalasztasa.Location = new System.Drawing.Point(564, 209);
            this.btnKijeloltKivalasztasa.Name = "btnKijeloltKivalasztasa";
            this.btnKijeloltKivalasztasa.Size = new System.Drawing.Size(149, 23);
            this.btnKijeloltKivalasztasa.TabIndex = 149;
            this.btnKijeloltKivalasztasa.Text = "Kijelöltek csoportból törlése";
            this.btnKijeloltKivalasztasa.UseVisualStyleBackColor = true;
            this.btnKijeloltKivalasztasa.Click += new System.EventHandler(this.btnKijeloltKivalasztasa_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.lblVonalkod);
            this.groupBox3.Controls.Add(this.txbVonalkod);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txbCikkszam);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txbGyariKod);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txbGarancia);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.txbMegnevezes);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(293, 145);
            this.groupBox3.TabIndex = 148;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Azonosítók";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(248, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "hónap";
            // 
            // lblVonalkod
            // 
            this.lblVonalkod.AutoSize = true;
            this.lblVonalkod.Location = new System.Drawing.Point(8, 42);
            this.lblVonalkod.Name = "lblVonalkod";
            this.lblVonalkod.Size = new System.Drawing.Size(52, 13);
            this.lblVonalkod.TabIndex = 8;
            this.lblVonalkod.Text = "Vonalkód";
            // 
            // txbVonalkod
            // 
            this.txbVonalkod.Location = new System.Drawing.Point(103, 39);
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
            this.label4.Location = new System.Drawing.Point(8, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Gyári kód";
            // 
            // txbGyariKod
            // 
            this.txbGyariKod.Location = new System.Drawing.Point(105, 65);
            this.txbGyariKod.Name = "txbGyariKod";
            this.txbGyariKod.Size = new System.Drawing.Size(182, 20);
            this.txbGyariKod.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Garancia";
            // 
            // txbGarancia
            // 
            this.txbGarancia.Location = new System.Drawing.Point(105, 91);
            this.txbGarancia.Name = "txbGarancia";
            this.txbGarancia.Size = new System.Drawing.Size(137, 20);
            this.txbGarancia.TabIndex = 5;
            this.txbGarancia.TextChanged += new System.EventHandler(this.txbGarancia_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 120);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Megnevezés";
            // 
            // txbMegnevezes
            // 
            this.txbMegnevezes.Location = new System.Drawing.Point(105, 117);
            this.txbMegnevezes.Name = "txbMegnevezes";
            this.txbMegnevezes.Size = new System.Drawing.Size(182, 20);
            this.txbMegnevezes.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckbAkcios);
            this.groupBox1.Controls.Add(this.ckbCsakhaSzettbenSzerepel);
            this.groupBox1.Controls.Add(this.txbSzabadSzavasKereso);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(3, 160);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(293, 73);
            this.groupBox1.TabIndex = 147;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Egyéb feltételek";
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
            this.ckbCsakhaSzettbenSzerepel.Location = new System.Drawing.Point(135, 16);
            this.ckbCsakhaSzettbenSzerepel.Name = "ckbCsakhaSzettbenSzerepel";
            this.ckbCsakhaSzettbenSzerepel.Size = new System.Drawing.Size(150, 17);
            this.ckbCsakhaSzettbenSzerepel.TabIndex = 0;
            this.ckbCsakhaSzettbenSzerepel.Text = "Csak ha szettben szerepel";
            this.ckbCsakhaSzettbenSzerepel.UseVisualStyleBackColor = true;
            // 
            // txbSzabadSzavasKereso
            // 
            this.txbSzabadSzavasKereso.Location = new System.Drawing.Point(130, 44);
            this.txbSzabadSzavasKereso.Name = "txbSzabadSzavasKereso";
            this.txbSzabadSzavasKereso.Size = new System.Drawing.Size(161, 20);
            this.txbSzabadSzavasKereso.TabIndex = 133;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(116, 13);
            this.label8.TabIndex = 132;
            this.label8.Text = "Szabadszavas keresés";
            // 
            // cbxCsoport
            // 
            this.cbxCsoport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCsoport.FormattingEnabled = true;
            this.cbxCsoport.Location = new System.Drawing.Point(403, 212);
            this.cbxCsoport.Name = "cbxCsoport";
            this.cbxCsoport.Size = new System.Drawing.Size(144, 21);
            this.cbxCsoport.TabIndex = 146;
            this.cbxCsoport.SelectedIndexChanged += new System.EventHandler(this.cbxCsoport_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(328, 215);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 145;
            this.label2.Text = "Csoport";
            // 
            // txbCsoportnev
            // 
            this.txbCsoportnev.Enabled = false;
            this.txbCsoportnev.Location = new System.Drawing.Point(568, 238);
            this.txbCsoportnev.Name = "txbCsoportnev";
            this.txbCsoportnev.Size = new System.Drawing.Size(100, 20);
            this.txbCsoportnev.TabIndex = 153;
            this.txbCsoportnev.Visible = false;
            // 
            // lblTulcsordulas
            // 
            this.lblTulcsordulas.AutoSize = true;
            this.lblTulcsordulas.ForeColor = System.Drawing.Color.Red;
            this.lblTulcsordulas.Location = new System.Drawing.Point(321, 245);
            this.lblTulcsordulas.Name = "lblTulcsordulas";
            this.lblTulcsordulas.Size = new System.Drawing.Size(208, 13);
            this.lblTulcsordulas.TabIndex = 154;
            this.lblTulcsordulas.Text = "Több terméket találtunk mint ami megjelent";
            // 
            // btnKeres
            // 
            this.btnKeres.Location = new System.Drawing.Point(831, 235);
            this.btnKeres.Name = "btnKeres";
            this.btnKeres.Size = new System.Drawing.Size(68, 23);
            this.btnKeres.TabIndex = 155;
            this.btnKeres.Text = "Keresés";
            this.btnKeres.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnKeres);
            this.panel1.Controls.Add(this.cbxCsoport);
            this.panel1.Controls.Add(this.lblTulcsordulas);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.txbCsoportnev);
            this.panel1.Controls.Add(this.btnKijeloltKivalasztasa);
            this.panel1.Controls.Add(this.btnKijelolestMegszuntet);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.btnMinndentKijelol);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(928, 293);
            this.panel1.TabIndex = 156;
            // 
            // panelFill
            // 
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 293);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(928, 289);
            this.panelFill.TabIndex = 157;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(794, 264);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(105, 23);
            this.btnExport.TabIndex = 156;
            this.btnExport.Text = "Lista exportálása";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // termekCsoportbolTorlese
            // 
            this.AcceptButton = this.btnKeres;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 582);
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panel1);
            this.Name = "egyebModositasokTermekCsoportbolTorlese";
            this.Text = "Termék csoportból törlése";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button btnKijelolestMegszuntet;
        private System.Windows.Forms.Button btnMinndentKijelol;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblEgyeni10;
        private System.Windows.Forms.Label lblEgyeni11;
        private System.Windows.Forms.Label lblEgyeni12;
        private System.Windows.Forms.TextBox txbEgyeni12;
        private System.Windows.Forms.TextBox txbEgyeni10;
        private System.Windows.Forms.TextBox txbEgyeni11;
        private System.Windows.Forms.Label lblEgyeni1;
        private System.Windows.Forms.Label lblEgyeni6;
        private System.Windows.Forms.TextBox txbEgyeni3;
        private System.Windows.Forms.Label lblEgyeni7;
        private System.Windows.Forms.Label lblEgyeni4;
        private System.Windows.Forms.Label lblEgyeni8;
        private System.Windows.Forms.Label lblEgyeni3;
        private System.Windows.Forms.Label lblEgyeni9;
        private System.Windows.Forms.TextBox txbEgyeni4;
        private System.Windows.Forms.TextBox txbEgyeni9;
        private System.Windows.Forms.TextBox txbEgyeni2;
        private System.Windows.Forms.Label lblEgyeni5;
        private System.Windows.Forms.Label lblEgyeni2;
        private System.Windows.Forms.TextBox txbEgyeni5;
        private System.Windows.Forms.TextBox txbEgyeni1;
        private System.Windows.Forms.TextBox txbEgyeni6;
        private System.Windows.Forms.TextBox txbEgyeni7;
        private System.Windows.Forms.TextBox txbEgyeni8;
        private System.Windows.Forms.Button btnKijeloltKivalasztasa;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblVonalkod;
        private System.Windows.Forms.TextBox txbVonalkod;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbCikkszam;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbGyariKod;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbGarancia;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbMegnevezes;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckbAkcios;
        private System.Windows.Forms.CheckBox ckbCsakhaSzettbenSzerepel;
        private System.Windows.Forms.TextBox txbSzabadSzavasKereso;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbxCsoport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbCsoportnev;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTulcsordulas;
        private System.Windows.Forms.Button btnKeres;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelFill;
        private System.Windows.Forms.Button btnExport;
    }
}
