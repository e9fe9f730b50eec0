namespace BelsaVia.Ablakok.Termekek
{
    partial class termekAdatai
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCikkszam;
        private System.Windows.Forms.TextBox txbCikkszam;
        private System.Windows.Forms.Label lblVonalkod;
        private System.Windows.Forms.TextBox txbVonalkod;
        private System.Windows.Forms.Label lblGyariKod;
        private System.Windows.Forms.TextBox txbGyariKod;
        private System.Windows.Forms.Label lblMegnevezes;
        private System.Windows.Forms.TextBox txbMegnevezes;
        private System.Windows.Forms.Label lblVtszszj;
        private System.Windows.Forms.TextBox txbVtszszj;
        private System.Windows.Forms.Label lblMennyisegiEgyseg;
        private System.Windows.Forms.TextBox txbMennyisegiEgyseg;
        private System.Windows.Forms.Label lblAfa;
        private System.Windows.Forms.TextBox txbAfa;
        private System.Windows.Forms.Label lblListaar;
        private System.Windows.Forms.TextBox txbListaar;
        private System.Windows.Forms.Label lblInternetesAr;
        private System.Windows.Forms.TextBox txbInternetesAr;
        private System.Windows.Forms.Label lblAkciosAr;
        private System.Windows.Forms.TextBox txbAkciosAr;
        private System.Windows.Forms.Label lblKedvezmeny;
        private System.Windows.Forms.TextBox txbKedvezmeny;
        private System.Windows.Forms.Label lblGarancia;
        private System.Windows.Forms.TextBox txbGarancia;
        private System.Windows.Forms.Label lblCsoportok;
        private System.Windows.Forms.TextBox txbCsoportok;
        private System.Windows.Forms.Label lblMinMax;
        private System.Windows.Forms.TextBox txbMinMax;
        private System.Windows.Forms.Label lblStatusz;
        private System.Windows.Forms.TextBox txbStatusz;
        private System.Windows.Forms.Button btnElozo;
        private System.Windows.Forms.Button btnKovetkezo;
        private System.Windows.Forms.Button btnFenykepek;
        private System.Windows.Forms.Button btnTortenet;
        private System.Windows.Forms.Button btnBezar;
        private System.Windows.Forms.PictureBox pbKep;
        private System.Windows.Forms.DataGridView dgvKeszletek;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRaktar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeszlet;
        private System.Windows.Forms.Label lblOsszesKeszlet;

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

        private void InitializeComponent()
        {
            this.lblCikkszam = new System.Windows.Forms.Label();
            this.txbCikkszam = new System.Windows.Forms.TextBox();
            this.lblVonalkod = new System.Windows.Forms.Label();
            this.txbVonalkod = new System.Windows.Forms.TextBox();
            this.lblGyariKod = new System.Windows.Forms.Label();
            this.txbGyariKod = new System.Windows.Forms.TextBox();
            this.lblMegnevezes = new System.Windows.Forms.Label();
            this.txbMegnevezes = new System.Windows.Forms.TextBox();
            this.lblVtszszj = new System.Windows.Forms.Label();
            this.txbVtszszj = new System.Windows.Forms.TextBox();
            this.lblMennyisegiEgyseg = new System.Windows.Forms.Label();
            this.txbMennyisegiEgyseg = new System.Windows.Forms.TextBox();
            this.lblAfa = new System.Windows.Forms.Label();
            this.txbAfa = new System.Windows.Forms.TextBox();
            this.lblListaar = new System.Windows.Forms.Label();
            this.txbListaar = new System.Windows.Forms.TextBox();
            this.lblInternetesAr = new System.Windows.Forms.Label();
            this.txbInternetesAr = new System.Windows.Forms.TextBox();
            this.lblAkciosAr = new System.Windows.Forms.Label();
            this.txbAkciosAr = new System.Windows.Forms.TextBox();
            this.lblKedvezmeny = new System.Windows.Forms.Label();
            this.txbKedvezmeny = new System.Windows.Forms.TextBox();
            this.lblGarancia = new System.Windows.Forms.Label();
            this.txbGarancia = new System.Windows.Forms.TextBox();
            this.lblCsoportok = new System.Windows.Forms.Label();
            this.txbCsoportok = new System.Windows.Forms.TextBox();
            this.lblMinMax = new System.Windows.Forms.Label();
            this.txbMinMax = new System.Windows.Forms.TextBox();
            this.lblStatusz = new System.Windows.Forms.Label();
            this.txbStatusz = new System.Windows.Forms.TextBox();
            this.btnElozo = new System.Windows.Forms.Button();
            this.btnKovetkezo = new System.Windows.Forms.Button();
            this.btnFenykepek = new System.Windows.Forms.Button();
            this.btnTortenet = new System.Windows.Forms.Button();
            this.btnBezar = new System.Windows.Forms.Button();
            this.pbKep = new System.Windows.Forms.PictureBox();
            this.dgvKeszletek = new System.Windows.Forms.DataGridView();
            this.colRaktar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeszlet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblOsszesKeszlet = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbKep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeszletek)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCikkszam
            // 
            this.lblCikkszam.AutoSize = true;
            this.lblCikkszam.Location = new System.Drawing.Point(12, 53);
            this.lblCikkszam.Name = "lblCikkszam";
            this.lblCikkszam.Text = "Cikkszám:";
            // 
            // txbCikkszam
            // 
            this.txbCikkszam.Location = new System.Drawing.Point(140, 50);
            this.txbCikkszam.Name = "txbCikkszam";
            this.txbCikkszam.ReadOnly = true;
            this.txbCikkszam.Size = new System.Drawing.Size(300, 20);
            this.txbCikkszam.TabIndex = 10;
            // 
            // lblVonalkod
            // 
            this.lblVonalkod.AutoSize = true;
            this.lblVonalkod.Location = new System.Drawing.Point(12, 78);
            this.lblVonalkod.Name = "lblVonalkod";
            this.lblVonalkod.Text = "Vonalkód:";
            // 
            // txbVonalkod
            // 
            this.txbVonalkod.Location = new System.Drawing.Point(140, 75);
            this.txbVonalkod.Name = "txbVonalkod";
            this.txbVonalkod.ReadOnly = true;
            this.txbVonalkod.Size = new System.Drawing.Size(300, 20);
            this.txbVonalkod.TabIndex = 11;
            // 
            // lblGyariKod
            // 
            this.lblGyariKod.AutoSize = true;
            this.lblGyariKod.Location = new System.Drawing.Point(12, 103);
            this.lblGyariKod.Name = "lblGyariKod";
            this.lblGyariKod.Text = "Gyári kód:";
            // 
            // txbGyariKod
            // 
            this.txbGyariKod.Location = new System.Drawing.Point(140, 100);
            this.txbGyariKod.Name = "txbGyariKod";
            this.txbGyariKod.ReadOnly = true;
            this.txbGyariKod.Size = new System.Drawing.Size(300, 20);
            this.txbGyariKod.TabIndex = 12;
            // 
            // lblMegnevezes
            // 
            this.lblMegnevezes.AutoSize = true;
            this.lblMegnevezes.Location = new System.Drawing.Point(12, 128);
            this.lblMegnevezes.Name = "lblMegnevezes";
            this.lblMegnevezes.Text = "Megnevezés:";
            // 
            // txbMegnevezes
            // 
            this.txbMegnevezes.Location = new System.Drawing.Point(140, 125);
            this.txbMegnevezes.Name = "txbMegnevezes";
            this.txbMegnevezes.ReadOnly = true;
            this.txbMegnevezes.Size = new System.Drawing.Size(300, 20);
            this.txbMegnevezes.TabIndex = 13;
            // 
            // lblVtszszj
            // 
            this.lblVtszszj.AutoSize = true;
            this.lblVtszszj.Location = new System.Drawing.Point(12, 153);
            this.lblVtszszj.Name = "lblVtszszj";
            this.lblVtszszj.Text = "VTSZ/SZJ:";
            // 
            // txbVtszszj
            // 
            this.txbVtszszj.Location = new System.Drawing.Point(140, 150);
            this.txbVtszszj.Name = "txbVtszszj";
            this.txbVtszszj.ReadOnly = true;
            this.txbVtszszj.Size = new System.Drawing.Size(300, 20);
            this.txbVtszszj.TabIndex = 14;
            // 
            // lblMennyisegiEgyseg
            // 
            this.lblMennyisegiEgyseg.AutoSize = true;
            this.lblMennyisegiEgyseg.Location = new System.Drawing.Point(12, 178);
            this.lblMennyisegiEgyseg.Name = "lblMennyisegiEgyseg";
            this.lblMennyisegiEgyseg.Text = "Mennyiségi egység:";
            // 
            // txbMennyisegiEgyseg
            // 
            this.txbMennyisegiEgyseg.Location = new System.Drawing.Point(140, 175);
            this.txbMennyisegiEgyseg.Name = "txbMennyisegiEgyseg";
            this.txbMennyisegiEgyseg.ReadOnly = true;
            this.txbMennyisegiEgyseg.Size = new System.Drawing.Size(300, 20);
            this.txbMennyisegiEgyseg.TabIndex = 15;
            // 
            // lblAfa
            // 
            this.lblAfa.AutoSize = true;
            this.lblAfa.Location = new System.Drawing.Point(12, 203);
            this.lblAfa.Name = "lblAfa";
            this.lblAfa.Text = "ÁFA:";
            // 
            // txbAfa
            // 
            this.txbAfa.Location = new System.Drawing.Point(140, 200);
            this.txbAfa.Name = "txbAfa";
            this.txbAfa.ReadOnly = true;
            this.txbAfa.Size = new System.Drawing.Size(300, 20);
            this.txbAfa.TabIndex = 16;
            // 
            // lblListaar
            // 
            this.lblListaar.AutoSize = true;
            this.lblListaar.Location = new System.Drawing.Point(12, 228);
            this.lblListaar.Name = "lblListaar";
            this.lblListaar.Text = "Bruttó listaár:";
            // 
            // txbListaar
            // 
            this.txbListaar.Location = new System.Drawing.Point(140, 225);
            this.txbListaar.Name = "txbListaar";
            this.txbListaar.ReadOnly = true;
            this.txbListaar.Size = new System.Drawing.Size(300, 20);
            this.txbListaar.TabIndex = 17;
            // 
            // lblInternetesAr
            // 
            this.lblInternetesAr.AutoSize = true;
            this.lblInternetesAr.Location = new System.Drawing.Point(12, 253);
            this.lblInternetesAr.Name = "lblInternetesAr";
            this.lblInternetesAr.Text = "Internetes ár:";
            // 
            // txbInternetesAr
            // 
            this.txbInternetesAr.Location = new System.Drawing.Point(140, 250);
            this.txbInternetesAr.Name = "txbInternetesAr";
            this.txbInternetesAr.ReadOnly = true;
            this.txbInternetesAr.Size = new System.Drawing.Size(300, 20);
            this.txbInternetesAr.TabIndex = 18;
            // 
            // lblAkciosAr
            // 
            this.lblAkciosAr.AutoSize = true;
            this.lblAkciosAr.Location = new System.Drawing.Point(12, 278);
            this.lblAkciosAr.Name = "lblAkciosAr";
            this.lblAkciosAr.Text = "Akciós ár:";
            // 
            // txbAkciosAr
            // 
            this.txbAkciosAr.Location = new System.Drawing.Point(140, 275);
            this.txbAkciosAr.Name = "txbAkciosAr";
            this.txbAkciosAr.ReadOnly = true;
            this.txbAkciosAr.Size = new System.Drawing.Size(300, 20);
            this.txbAkciosAr.TabIndex = 19;
            // 
            // lblKedvezmeny
            // 
            this.lblKedvezmeny.AutoSize = true;
            this.lblKedvezmeny.Location = new System.Drawing.Point(12, 303);
            this.lblKedvezmeny.Name = "lblKedvezmeny";
            this.lblKedvezmeny.Text = "Kedvezménykategória:";
            // 
            // txbKedvezmeny
            // 
            this.txbKedvezmeny.Location = new System.Drawing.Point(140, 300);
            this.txbKedvezmeny.Name = "txbKedvezmeny";
            this.txbKedvezmeny.ReadOnly = true;
            this.txbKedvezmeny.Size = new System.Drawing.Size(300, 20);
            this.txbKedvezmeny.TabIndex = 20;
            // 
            // lblGarancia
            // 
            this.lblGarancia.AutoSize = true;
            this.lblGarancia.Location = new System.Drawing.Point(12, 328);
            this.lblGarancia.Name = "lblGarancia";
            this.lblGarancia.Text = "Garancia:";
            // 
            // txbGarancia
            // 
            this.txbGarancia.Location = new System.Drawing.Point(140, 325);
            this.txbGarancia.Name = "txbGarancia";
            this.txbGarancia.ReadOnly = true;
            this.txbGarancia.Size = new System.Drawing.Size(300, 20);
            this.txbGarancia.TabIndex = 21;
            // 
            // lblCsoportok
            // 
            this.lblCsoportok.AutoSize = true;
            this.lblCsoportok.Location = new System.Drawing.Point(12, 353);
            this.lblCsoportok.Name = "lblCsoportok";
            this.lblCsoportok.Text = "Termékcsoportok:";
            // 
            // txbCsoportok
            // 
            this.txbCsoportok.Location = new System.Drawing.Point(140, 350);
            this.txbCsoportok.Name = "txbCsoportok";
            this.txbCsoportok.ReadOnly = true;
            this.txbCsoportok.Size = new System.Drawing.Size(300, 20);
            this.txbCsoportok.TabIndex = 22;
            // 
            // lblMinMax
            // 
            this.lblMinMax.AutoSize = true;
            this.lblMinMax.Location = new System.Drawing.Point(12, 378);
            this.lblMinMax.Name = "lblMinMax";
            this.lblMinMax.Text = "Min. / max. készlet:";
            // 
            // txbMinMax
            // 
            this.txbMinMax.Location = new System.Drawing.Point(140, 375);
            this.txbMinMax.Name = "txbMinMax";
            this.txbMinMax.ReadOnly = true;
            this.txbMinMax.Size = new System.Drawing.Size(300, 20);
            this.txbMinMax.TabIndex = 23;
            // 
            // lblStatusz
            // 
            this.lblStatusz.AutoSize = true;
            this.lblStatusz.Location = new System.Drawing.Point(12, 403);
            this.lblStatusz.Name = "lblStatusz";
            this.lblStatusz.Text = "Állapot:";
            // 
            // txbStatusz
            // 
            this.txbStatusz.Location = new System.Drawing.Point(140, 400);
            this.txbStatusz.Name = "txbStatusz";
            this.txbStatusz.ReadOnly = true;
            this.txbStatusz.Size = new System.Drawing.Size(300, 20);
            this.txbStatusz.TabIndex = 24;
            // 
            // btnElozo
            // 
            this.btnElozo.Location = new System.Drawing.Point(12, 12);
            this.btnElozo.Name = "btnElozo";
            this.btnElozo.Size = new System.Drawing.Size(80, 23);
            this.btnElozo.Text = "< &Előző";
            this.btnElozo.UseVisualStyleBackColor = true;
            this.btnElozo.Click += new System.EventHandler(this.btnElozo_Click);
            // 
            // btnKovetkezo
            // 
            this.btnKovetkezo.Location = new System.Drawing.Point(98, 12);
            this.btnKovetkezo.Name = "btnKovetkezo";
            this.btnKovetkezo.Size = new System.Drawing.Size(80, 23);
            this.btnKovetkezo.Text = "&Következő >";
            this.btnKovetkezo.UseVisualStyleBackColor = true;
            this.btnKovetkezo.Click += new System.EventHandler(this.btnKovetkezo_Click);
            // 
            // btnFenykepek
            // 
            this.btnFenykepek.Location = new System.Drawing.Point(184, 12);
            this.btnFenykepek.Name = "btnFenykepek";
            this.btnFenykepek.Size = new System.Drawing.Size(80, 23);
            this.btnFenykepek.Text = "&Fényképek";
            this.btnFenykepek.UseVisualStyleBackColor = true;
            this.btnFenykepek.Click += new System.EventHandler(this.btnFenykepek_Click);
            // 
            // btnTortenet
            // 
            this.btnTortenet.Location = new System.Drawing.Point(270, 12);
            this.btnTortenet.Name = "btnTortenet";
            this.btnTortenet.Size = new System.Drawing.Size(80, 23);
            this.btnTortenet.Text = "&Előzmények";
            this.btnTortenet.UseVisualStyleBackColor = true;
            this.btnTortenet.Click += new System.EventHandler(this.btnTortenet_Click);
            // 
            // btnBezar
            // 
            this.btnBezar.Location = new System.Drawing.Point(356, 12);
            this.btnBezar.Name = "btnBezar";
            this.btnBezar.Size = new System.Drawing.Size(80, 23);
            this.btnBezar.Text = "&Bezár";
            this.btnBezar.UseVisualStyleBackColor = true;
            this.btnBezar.Click += new System.EventHandler(this.btnBezar_Click);
            // 
            // pbKep
            // 
            this.pbKep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbKep.Location = new System.Drawing.Point(455, 50);
            this.pbKep.Name = "pbKep";
            this.pbKep.Size = new System.Drawing.Size(250, 220);
            this.pbKep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbKep.TabStop = false;
            // 
            // dgvKeszletek
            // 
            this.dgvKeszletek.AllowUserToAddRows = false;
            this.dgvKeszletek.AllowUserToDeleteRows = false;
            this.dgvKeszletek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKeszletek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRaktar,
            this.colKeszlet});
            this.dgvKeszletek.Location = new System.Drawing.Point(12, 435);
            this.dgvKeszletek.Name = "dgvKeszletek";
            this.dgvKeszletek.ReadOnly = true;
            this.dgvKeszletek.RowHeadersVisible = false;
            this.dgvKeszletek.Size = new System.Drawing.Size(428, 150);
            this.dgvKeszletek.TabIndex = 40;
            // 
            // colRaktar
            // 
            this.colRaktar.HeaderText = "Raktár";
            this.colRaktar.Name = "Raktar";
            this.colRaktar.Width = 280;
            // 
            // colKeszlet
            // 
            this.colKeszlet.HeaderText = "Készlet";
            this.colKeszlet.Name = "Keszlet";
            this.colKeszlet.Width = 120;
            // 
            // lblOsszesKeszlet
            // 
            this.lblOsszesKeszlet.AutoSize = true;
            this.lblOsszesKeszlet.Location = new System.Drawing.Point(12, 593);
            this.lblOsszesKeszlet.Name = "lblOsszesKeszlet";
            // 
            // termekAdatai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 620);
            this.Controls.Add(this.lblCikkszam);
            this.Controls.Add(this.txbCikkszam);
            this.Controls.Add(this.lblVonalkod);
            this.Controls.Add(this.txbVonalkod);
            this.Controls.Add(this.lblGyariKod);
            this.Controls.Add(this.txbGyariKod);
            this.Controls.Add(this.lblMegnevezes);
            this.Controls.Add(this.txbMegnevezes);
            this.Controls.Add(this.lblVtszszj);
            this.Controls.Add(this.txbVtszszj);
            this.Controls.Add(this.lblMennyisegiEgyseg);
            this.Controls.Add(this.txbMennyisegiEgyseg);
            this.Controls.Add(this.lblAfa);
            this.Controls.Add(this.txbAfa);
            this.Controls.Add(this.lblListaar);
            this.Controls.Add(this.txbListaar);
            this.Controls.Add(this.lblInternetesAr);
            this.Controls.Add(this.txbInternetesAr);
            this.Controls.Add(this.lblAkciosAr);
            this.Controls.Add(this.txbAkciosAr);
            this.Controls.Add(this.lblKedvezmeny);
            this.Controls.Add(this.txbKedvezmeny);
            this.Controls.Add(this.lblGarancia);
            this.Controls.Add(this.txbGarancia);
            this.Controls.Add(this.lblCsoportok);
            this.Controls.Add(this.txbCsoportok);
            this.Controls.Add(this.lblMinMax);
            this.Controls.Add(this.txbMinMax);
            this.Controls.Add(this.lblStatusz);
            this.Controls.Add(this.txbStatusz);
            this.Controls.Add(this.btnElozo);
            this.Controls.Add(this.btnKovetkezo);
            this.Controls.Add(this.btnFenykepek);
            this.Controls.Add(this.btnTortenet);
            this.Controls.Add(this.btnBezar);
            this.Controls.Add(this.pbKep);
            this.Controls.Add(this.dgvKeszletek);
            this.Controls.Add(this.lblOsszesKeszlet);
            this.Name = "termekAdatai";
            this.Text = "Termék adatai";
            ((System.ComponentModel.ISupportInitialize)(this.pbKep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeszletek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
