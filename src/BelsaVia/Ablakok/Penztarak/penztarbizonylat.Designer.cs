using System.Windows.Forms;

namespace BelsaVia.Ablakok.Penztarak
{
    internal partial class penztarbizonylat
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected Label lblKiallito;
        protected Label lblSorszam;
        protected Label lblJogcim;
        protected Label lblHivatkozas;
        protected Label lblPenztar;
        protected Label lblBefizeto;
        protected Label lblOsszeg;
        protected TextBox txbKiallito;
        protected TextBox txbSorszam;
        protected TextBox txbBefizeto;
        protected TextBox txbOsszeg1;
        protected TextBox txbJogcim1;
        protected TextBox txbHivatkozas1;
        protected ComboBox cbPenztar;
        protected DateTimePicker dtpDatum;
        protected Label lblDatum;
        protected Button btnRendben;
        protected TextBox txbSzoveg1;
        protected Label label1;
        protected TextBox txbSzoveg2;
        protected TextBox txbHivatkozas2;
        protected TextBox txbJogcim2;
        protected TextBox txbOsszeg2;
        protected TextBox txbSzoveg3;
        protected TextBox txbHivatkozas3;
        protected TextBox txbJogcim3;
        protected TextBox txbOsszeg3;
        protected TextBox txbSzoveg4;
        protected TextBox txbHivatkozas4;
        protected TextBox txbJogcim4;
        protected TextBox txbOsszeg4;
        private Button btnPartner;
        private Button btnPartnertTorol;
        private Button btnMegse;
        private GroupBox gpBizonylat;
        private Label lblTeljesOsszeg;
        private TextBox txbTeljesOsszeg;
        protected TextBox txbBefizetoAzonosito;
        protected Label lblBefizetoAzonosito;
        private Button btnLezarEsNyomtat;
        private CheckBox ckbSajatFelhasznalasra;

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
            this.lblKiallito = new System.Windows.Forms.Label();
            this.lblSorszam = new System.Windows.Forms.Label();
            this.lblJogcim = new System.Windows.Forms.Label();
            this.lblHivatkozas = new System.Windows.Forms.Label();
            this.lblPenztar = new System.Windows.Forms.Label();
            this.lblBefizeto = new System.Windows.Forms.Label();
            this.lblOsszeg = new System.Windows.Forms.Label();
            this.txbKiallito = new System.Windows.Forms.TextBox();
            this.txbSorszam = new System.Windows.Forms.TextBox();
            this.txbBefizeto = new System.Windows.Forms.TextBox();
            this.txbOsszeg1 = new System.Windows.Forms.TextBox();
            this.txbJogcim1 = new System.Windows.Forms.TextBox();
            this.txbHivatkozas1 = new System.Windows.Forms.TextBox();
            this.cbPenztar = new System.Windows.Forms.ComboBox();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.lblDatum = new System.Windows.Forms.Label();
            this.btnRendben = new System.Windows.Forms.Button();
            this.txbSzoveg1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbSzoveg2 = new System.Windows.Forms.TextBox();
            this.txbHivatkozas2 = new System.Windows.Forms.TextBox();
            this.txbJogcim2 = new System.Windows.Forms.TextBox();
            this.txbOsszeg2 = new System.Windows.Forms.TextBox();
            this.txbSzoveg3 = new System.Windows.Forms.TextBox();
            this.txbHivatkozas3 = new System.Windows.Forms.TextBox();
            this.txbJogcim3 = new System.Windows.Forms.TextBox();
            this.txbOsszeg3 = new System.Windows.Forms.TextBox();
            this.txbSzoveg4 = new System.Windows.Forms.TextBox();
            this.txbHivatkozas4 = new System.Windows.Forms.TextBox();
            this.txbJogcim4 = new System.Windows.Forms.TextBox();
            this.txbOsszeg4 = new System.Windows.Forms.TextBox();
            this.btnPartner = new System.Windows.Forms.Button();
            this.btnPartnertTorol = new System.Windows.Forms.Button();
            this.btnMegse = new System.Windows.Forms.Button();
            this.gpBizonylat = new System.Windows.Forms.GroupBox();
            this.ckbSajatFelhasznalasra = new System.Windows.Forms.CheckBox();
            this.btnLezarEsNyomtat = new System.Windows.Forms.Button();
            this.txbBefizetoAzonosito = new System.Windows.Forms.TextBox();
            this.lblBefizetoAzonosito = new System.Windows.Forms.Label();
            this.lblTeljesOsszeg = new System.Windows.Forms.Label();
            this.txbTeljesOsszeg = new System.Windows.Forms.TextBox();
            this.gpBizonylat.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblKiallito
            // 
            this.lblKiallito.AutoSize = true;
            this.lblKiallito.Location = new System.Drawing.Point(8, 48);
            this.lblKiallito.Name = "lblKiallito";
            this.lblKiallito.Size = new System.Drawing.Size(39, 13);
            this.lblKiallito.TabIndex = 0;
            this.lblKiallito.Text = "Kiállító";
            // 
            // lblSorszam
            // 
            this.lblSorszam.AutoSize = true;
            this.lblSorszam.Location = new System.Drawing.Point(623, 26);
            this.lblSorszam.Name = "lblSorszam";
            this.lblSorszam.Size = new System.Drawing.Size(47, 13);
            this.lblSorszam.TabIndex = 1;
            this.lblSorszam.Text = "Sorszám";
            this.lblSorszam.Visible = false;
            // 
            // lblJogcim
            // 
            this.lblJogcim.AutoSize = true;
            this.lblJogcim.Location = new System.Drawing.Point(192, 128);
            this.lblJogcim.Name = "lblJogcim";
            this.lblJogcim.Size = new System.Drawing.Size(42, 13);
            this.lblJogcim.TabIndex = 3;
            this.lblJogcim.Text = "Jogcím";
            // 
            // lblHivatkozas
            // 
            this.lblHivatkozas.AutoSize = true;
            this.lblHivatkozas.Location = new System.Drawing.Point(8, 128);
            this.lblHivatkozas.Name = "lblHivatkozas";
            this.lblHivatkozas.Size = new System.Drawing.Size(60, 13);
            this.lblHivatkozas.TabIndex = 2;
            this.lblHivatkozas.Text = "Hivatkozás";
            // 
            // lblPenztar
            // 
            this.lblPenztar.AutoSize = true;
            this.lblPenztar.Location = new System.Drawing.Point(372, 26);
            this.lblPenztar.Name = "lblPenztar";
            this.lblPenztar.Size = new System.Drawing.Size(43, 13);
            this.lblPenztar.TabIndex = 5;
            this.lblPenztar.Text = "Pénztár";
            // 
            // lblBefizeto
            // 
            this.lblBefizeto.AutoSize = true;
            this.lblBefizeto.Location = new System.Drawing.Point(8, 73);
            this.lblBefizeto.Name = "lblBefizeto";
            this.lblBefizeto.Size = new System.Drawing.Size(45, 13);
            this.lblBefizeto.TabIndex = 4;
            this.lblBefizeto.Text = "Befizető";
            // 
            // lblOsszeg
            // 
            this.lblOsszeg.AutoSize = true;
            this.lblOsszeg.Location = new System.Drawing.Point(648, 128);
            this.lblOsszeg.Name = "lblOsszeg";
            this.lblOsszeg.Size = new System.Drawing.Size(79, 13);
            this.lblOsszeg.TabIndex = 6;
            this.lblOsszeg.Text = "Összeg (Bruttó)";
            // 
            // txbKiallito
            // 
            this.txbKiallito.Enabled = false;
            this.txbKiallito.Location = new System.Drawing.Point(88, 45);
            this.txbKiallito.Name = "txbKiallito";
            this.txbKiallito.Size = new System.Drawing.Size(243, 20);
            this.txbKiallito.TabIndex = 3;
            // 
            // txbSorszam
            // 
            this.txbSorszam.Enabled = false;
            this.txbSorszam.Location = new System.Drawing.Point(694, 23);
            this.txbSorszam.Name = "txbSorszam";
            this.txbSorszam.Size = new System.Drawing.Size(78, 20);
            this.txbSorszam.TabIndex = 9;
            this.txbSorszam.Visible = false;
            // 
            // txbBefizeto
            // 
            this.txbBefizeto.Location = new System.Drawing.Point(88, 71);
            this.txbBefizeto.Name = "txbBefizeto";
            this.txbBefizeto.Size = new System.Drawing.Size(243, 20);
            this.txbBefizeto.TabIndex = 4;
            // 
            // txbOsszeg1
            // 
            this.txbOsszeg1.Location = new System.Drawing.Point(646, 144);
            this.txbOsszeg1.Name = "txbOsszeg1";
            this.txbOsszeg1.Size = new System.Drawing.Size(127, 20);
            this.txbOsszeg1.TabIndex = 11;
            this.txbOsszeg1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbOsszeg1.Validating += new System.ComponentModel.CancelEventHandler(this.TxbOsszeg1Validating);
            // 
            // txbJogcim1
            // 
            this.txbJogcim1.Location = new System.Drawing.Point(188, 144);
            this.txbJogcim1.Name = "txbJogcim1";
            this.txbJogcim1.Size = new System.Drawing.Size(174, 20);
            this.txbJogcim1.TabIndex = 9;
            // 
            // txbHivatkozas1
            // 
            this.txbHivatkozas1.Location = new System.Drawing.Point(8, 144);
            this.txbHivatkozas1.Name = "txbHivatkozas1";
            this.txbHivatkozas1.Size = new System.Drawing.Size(174, 20);
            this.txbHivatkozas1.TabIndex = 8;
            // 
            // cbPenztar
            // 
            this.cbPenztar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPenztar.FormattingEnabled = true;
            this.cbPenztar.Location = new System.Drawing.Point(421, 22);
            this.cbPenztar.Name = "cbPenztar";
            this.cbPenztar.Size = new System.Drawing.Size(184, 21);
            this.cbPenztar.TabIndex = 2;
            this.cbPenztar.SelectedIndexChanged += new System.EventHandler(this.CbPenztarSelectedIndexChanged);
            // 
            // dtpDatum
            // 
            this.dtpDatum.Location = new System.Drawing.Point(88, 19);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(131, 20);
            this.dtpDatum.TabIndex = 1;
            // 
            // lblDatum
            // 
            this.lblDatum.AutoSize = true;
            this.lblDatum.Location = new System.Drawing.Point(8, 23);
            this.lblDatum.Name = "lblDatum";
            this.lblDatum.Size = new System.Drawing.Size(38, 13);
            this.lblDatum.TabIndex = 16;
            this.lblDatum.Text = "Dátum";
            // 
            // btnRendben
            // 
            this.btnRendben.Location = new System.Drawing.Point(584, 289);
            this.btnRendben.Name = "btnRendben";
            this.btnRendben.Size = new System.Drawing.Size(79, 24);
            this.btnRendben.TabIndex = 25;
            this.btnRendben.Text = "Lezár";
            this.btnRendben.UseVisualStyleBackColor = true;
            this.btnRendben.Click += new System.EventHandler(this.LezarClick);
            // 
            // txbSzoveg1
            // 
            this.txbSzoveg1.Location = new System.Drawing.Point(368, 144);
            this.txbSzoveg1.Name = "txbSzoveg1";
            this.txbSzoveg1.Size = new System.Drawing.Size(272, 20);
            this.txbSzoveg1.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(372, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Szöveg";
            // 
            // txbSzoveg2
            // 
            this.txbSzoveg2.Location = new System.Drawing.Point(368, 170);
            this.txbSzoveg2.Name = "txbSzoveg2";
            this.txbSzoveg2.Size = new System.Drawing.Size(272, 20);
            this.txbSzoveg2.TabIndex = 14;
            // 
            // txbHivatkozas2
            // 
            this.txbHivatkozas2.Location = new System.Drawing.Point(8, 170);
            this.txbHivatkozas2.Name = "txbHivatkozas2";
            this.txbHivatkozas2.Size = new System.Drawing.Size(174, 20);
            this.txbHivatkozas2.TabIndex = 12;
            // 
            // txbJogcim2
            // 
            this.txbJogcim2.Location = new System.Drawing.Point(188, 170);
            this.txbJogcim2.Name = "txbJogcim2";
            this.txbJogcim2.Size = new System.Drawing.Size(174, 20);
            this.txbJogcim2.TabIndex = 13;
            // 
            // txbOsszeg2
            // 
            this.txbOsszeg2.Location = new System.Drawing.Point(646, 170);
            this.txbOsszeg2.Name = "txbOsszeg2";
            this.txbOsszeg2.Size = new System.Drawing.Size(127, 20);
            this.txbOsszeg2.TabIndex = 15;
            this.txbOsszeg2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbOsszeg2.Validating += new System.ComponentModel.CancelEventHandler(this.TxbOsszeg1Validating);
            // 
            // txbSzoveg3
            // 
            this.txbSzoveg3.Location = new System.Drawing.Point(368, 196);
            this.txbSzoveg3.Name = "txbSzoveg3";
            this.txbSzoveg3.Size = new System.Drawing.Size(272, 20);
            this.txbSzoveg3.TabIndex = 18;
            // 
            // txbHivatkozas3
            // 
            this.txbHivatkozas3.Location = new System.Drawing.Point(8, 196);
            this.txbHivatkozas3.Name = "txbHivatkozas3";
            this.txbHivatkozas3.Size = new System.Drawing.Size(174, 20);
            this.txbHivatkozas3.TabIndex = 16;
            // 
            // txbJogcim3
            // 
            this.txbJogcim3.Location = new System.Drawing.Point(188, 196);
            this.txbJogcim3.Name = "txbJogcim3";
            this.txbJogcim3.Size = new System.Drawing.Size(174, 20);
            this.txbJogcim3.TabIndex = 17;
            // 
            // txbOsszeg3
            // 
            this.txbOsszeg3.Location = new System.Drawing.Point(646, 196);
            this.txbOsszeg3.Name = "txbOsszeg3";
            this.txbOsszeg3.Size = new System.Drawing.Size(127, 20);
            this.txbOsszeg3.TabIndex = 19;
            this.txbOsszeg3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbOsszeg3.Validating += new System.ComponentModel.CancelEventHandler(this.TxbOsszeg1Validating);
            // 
            // txbSzoveg4
            // 
            this.txbSzoveg4.Location = new System.Drawing.Point(368, 222);
            this.txbSzoveg4.Name = "txbSzoveg4";
            this.txbSzoveg4.Size = new System.Drawing.Size(272, 20);
            this.txbSzoveg4.TabIndex = 22;
            // 
            // txbHivatkozas4
            // 
            this.txbHivatkozas4.Location = new System.Drawing.Point(8, 222);
            this.txbHivatkozas4.Name = "txbHivatkozas4";
            this.txbHivatkozas4.Size = new System.Drawing.Size(174, 20);
            this.txbHivatkozas4.TabIndex = 20;
            // 
            // txbJogcim4
            // 
            this.txbJogcim4.Location = new System.Drawing.Point(188, 222);
            this.txbJogcim4.Name = "txbJogcim4";
            this.txbJogcim4.Size = new System.Drawing.Size(174, 20);
            this.txbJogcim4.TabIndex = 21;
            // 
            // txbOsszeg4
            // 
            this.txbOsszeg4.Location = new System.Drawing.Point(646, 222);
            this.txbOsszeg4.Name = "txbOsszeg4";
            this.txbOsszeg4.Size = new System.Drawing.Size(127, 20);
            this.txbOsszeg4.TabIndex = 23;
            this.txbOsszeg4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbOsszeg4.Validating += new System.ComponentModel.CancelEventHandler(this.TxbOsszeg1Validating);
            // 
            // btnPartner
            // 
            this.btnPartner.Location = new System.Drawing.Point(340, 69);
            this.btnPartner.Name = "btnPartner";
            this.btnPartner.Size = new System.Drawing.Size(51, 23);
            this.btnPartner.TabIndex = 5;
            this.btnPartner.Text = "Partner";
            this.btnPartner.UseVisualStyleBackColor = true;
            this.btnPartner.Click += new System.EventHandler(this.BtnPartnerClick);
            // 
            // btnPartnertTorol
            // 
            this.btnPartnertTorol.Location = new System.Drawing.Point(397, 69);
            this.btnPartnertTorol.Name = "btnPartnertTorol";
            this.btnPartnertTorol.Size = new System.Drawing.Size(50, 23);
            this.btnPartnertTorol.TabIndex = 6;
            this.btnPartnertTorol.Text = "Töröl";
            this.btnPartnertTorol.UseVisualStyleBackColor = true;
            this.btnPartnertTorol.Click += new System.EventHandler(this.BtnPartnertTorolClick);
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(503, 290);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 24;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            this.btnMegse.Click += new System.EventHandler(this.BtnMegseClick);
            // 
            // gpBizonylat
            // 
            this.gpBizonylat.Controls.Add(this.ckbSajatFelhasznalasra);
            this.gpBizonylat.Controls.Add(this.btnLezarEsNyomtat);
            this.gpBizonylat.Controls.Add(this.txbBefizetoAzonosito);
            this.gpBizonylat.Controls.Add(this.lblBefizetoAzonosito);
            this.gpBizonylat.Controls.Add(this.lblTeljesOsszeg);
            this.gpBizonylat.Controls.Add(this.txbTeljesOsszeg);
            this.gpBizonylat.Controls.Add(this.btnMegse);
            this.gpBizonylat.Controls.Add(this.btnPartnertTorol);
            this.gpBizonylat.Controls.Add(this.btnPartner);
            this.gpBizonylat.Controls.Add(this.txbSzoveg4);
            this.gpBizonylat.Controls.Add(this.txbHivatkozas4);
            this.gpBizonylat.Controls.Add(this.txbJogcim4);
            this.gpBizonylat.Controls.Add(this.txbOsszeg4);
            this.gpBizonylat.Controls.Add(this.txbSzoveg3);
            this.gpBizonylat.Controls.Add(this.txbHivatkozas3);
            this.gpBizonylat.Controls.Add(this.txbJogcim3);
            this.gpBizonylat.Controls.Add(this.txbOsszeg3);
            this.gpBizonylat.Controls.Add(this.txbSzoveg2);
            this.gpBizonylat.Controls.Add(this.txbHivatkozas2);
            this.gpBizonylat.Controls.Add(this.txbJogcim2);
            this.gpBizonylat.Controls.Add(this.txbOsszeg2);
            this.gpBizonylat.Controls.Add(this.txbSzoveg1);
            this.gpBizonylat.Controls.Add(this.label1);
            this.gpBizonylat.Controls.Add(this.btnRendben);
            this.gpBizonylat.Controls.Add(this.lblDatum);
            this.gpBizonylat.Controls.Add(this.dtpDatum);
            this.gpBizonylat.Controls.Add(this.cbPenztar);
            this.gpBizonylat.Controls.Add(this.txbHivatkozas1);
            this.gpBizonylat.Controls.Add(this.txbJogcim1);
            this.gpBizonylat.Controls.Add(this.txbOsszeg1);
            this.gpBizonylat.Controls.Add(this.txbBefizeto);
            this.gpBizonylat.Controls.Add(this.txbSorszam);
            this.gpBizonylat.Controls.Add(this.txbKiallito);
            this.gpBizonylat.Controls.Add(this.lblOsszeg);
            this.gpBizonylat.Controls.Add(this.lblPenztar);
            this.gpBizonylat.Controls.Add(this.lblBefizeto);
            this.gpBizonylat.Controls.Add(this.lblJogcim);
            this.gpBizonylat.Controls.Add(this.lblHivatkozas);
            this.gpBizonylat.Controls.Add(this.lblSorszam);
            this.gpBizonylat.Controls.Add(this.lblKiallito);
            this.gpBizonylat.Location = new System.Drawing.Point(2, 5);
            this.gpBizonylat.Name = "gpBizonylat";
            this.gpBizonylat.Size = new System.Drawing.Size(781, 325);
            this.gpBizonylat.TabIndex = 35;
            this.gpBizonylat.TabStop = false;
            this.gpBizonylat.Text = "Bevételi pénztárbizonylat";
            // 
            // ckbSajatFelhasznalasra
            // 
            this.ckbSajatFelhasznalasra.AutoSize = true;
            this.ckbSajatFelhasznalasra.Location = new System.Drawing.Point(646, 98);
            this.ckbSajatFelhasznalasra.Name = "ckbSajatFelhasznalasra";
            this.ckbSajatFelhasznalasra.Size = new System.Drawing.Size(120, 17);
            this.ckbSajatFelhasznalasra.TabIndex = 39;
            this.ckbSajatFelhasznalasra.Text = "Saját felhasználásra";
            this.ckbSajatFelhasznalasra.UseVisualStyleBackColor = true;
            this.ckbSajatFelhasznalasra.Visible = false;
            // 
            // btnLezarEsNyomtat
            // 
            this.btnLezarEsNyomtat.Location = new System.Drawing.Point(669, 289);
            this.btnLezarEsNyomtat.Name = "btnLezarEsNyomtat";
            this.btnLezarEsNyomtat.Size = new System.Drawing.Size(100, 23);
            this.btnLezarEsNyomtat.TabIndex = 26;
            this.btnLezarEsNyomtat.Text = "Lezár és nyomtat";
            this.btnLezarEsNyomtat.UseVisualStyleBackColor = true;
            this.btnLezarEsNyomtat.Click += new System.EventHandler(this.BtnLezarEsNyomtatClick);
            // 
            // txbBefizetoAzonosito
            // 
            this.txbBefizetoAzonosito.Location = new System.Drawing.Point(109, 97);
            this.txbBefizetoAzonosito.Name = "txbBefizetoAzonosito";
            this.txbBefizetoAzonosito.Size = new System.Drawing.Size(222, 20);
            this.txbBefizetoAzonosito.TabIndex = 7;
            // 
            // lblBefizetoAzonosito
            // 
            this.lblBefizetoAzonosito.AutoSize = true;
            this.lblBefizetoAzonosito.Location = new System.Drawing.Point(8, 99);
            this.lblBefizetoAzonosito.Name = "lblBefizetoAzonosito";
            this.lblBefizetoAzonosito.Size = new System.Drawing.Size(95, 13);
            this.lblBefizetoAzonosito.TabIndex = 38;
            this.lblBefizetoAzonosito.Text = "Befizető azonosító";
            // 
            // lblTeljesOsszeg
            // 
            this.lblTeljesOsszeg.AutoSize = true;
            this.lblTeljesOsszeg.Location = new System.Drawing.Point(569, 251);
            this.lblTeljesOsszeg.Name = "lblTeljesOsszeg";
            this.lblTeljesOsszeg.Size = new System.Drawing.Size(71, 13);
            this.lblTeljesOsszeg.TabIndex = 36;
            this.lblTeljesOsszeg.Text = "Teljes összeg";
            // 
            // txbTeljesOsszeg
            // 
            this.txbTeljesOsszeg.Enabled = false;
            this.txbTeljesOsszeg.Location = new System.Drawing.Point(646, 248);
            this.txbTeljesOsszeg.Name = "txbTeljesOsszeg";
            this.txbTeljesOsszeg.Size = new System.Drawing.Size(126, 20);
            this.txbTeljesOsszeg.TabIndex = 35;
            this.txbTeljesOsszeg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // penztarbizonylat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(789, 342);
            this.Controls.Add(this.gpBizonylat);
            this.Name = "penztarbizonylat";
            this.Text = "Bevételi pénztárbizonylat";
            this.gpBizonylat.ResumeLayout(false);
            this.gpBizonylat.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private bool _penztarKivalsztva;
        private readonly bool _befizetes;

        private readonly System.Collections.Generic.Dictionary<int, TextBox> _hivatkozasok = new System.Collections.Generic.Dictionary<int, TextBox>();
        private readonly System.Collections.Generic.Dictionary<int, TextBox> _jogcimek = new System.Collections.Generic.Dictionary<int, TextBox>();
        private readonly System.Collections.Generic.Dictionary<int, TextBox> _osszegek = new System.Collections.Generic.Dictionary<int, TextBox>();
        private readonly System.Collections.Generic.Dictionary<int, TextBox> _szovegek = new System.Collections.Generic.Dictionary<int, TextBox>();
        private System.Collections.Generic.List<BelsaVia.Alaposztalyok.Penztar> _penztarak;
        private BelsaVia.Alaposztalyok.Partner _selectedPartner;
        private BelsaVia.Alaposztalyok.Penztar _selectedPenztar;
    }
}
