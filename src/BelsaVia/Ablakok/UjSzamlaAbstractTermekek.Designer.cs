using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok
{
    internal partial class UjSzamlaAbstractTermekek
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Panel pnFill;
        protected System.Windows.Forms.Panel pnTop;
        protected System.Windows.Forms.Panel pnBottom;
        protected BelsaVia.Controls.TermekekKereseseGp termekekKereseseGp1;
        protected BelsaVia.Controls.SzamlaTetelDgw dgwSzamla;
        protected System.Windows.Forms.GroupBox grpBoxTermekAdatok;
        protected System.Windows.Forms.Label lblMennyiseg;
        protected System.Windows.Forms.TextBox txbMennyiseg;
        protected System.Windows.Forms.Label lblTetelKedvezmeny;
        protected System.Windows.Forms.TextBox txbTetelKedvezmeny;
        protected System.Windows.Forms.Label lblTetelSzazalek;
        protected System.Windows.Forms.Button btnTermekFelvesz;
        protected System.Windows.Forms.Label lbKedvezmenyTeljesSzamlar;
        protected System.Windows.Forms.TextBox txbSzKedvezmenyTeljesSzamlara;
        protected System.Windows.Forms.Label lbSzazalekTeljesSzamlara;
        protected System.Windows.Forms.Label lbPeldanyszam;
        protected System.Windows.Forms.NumericUpDown nudPeldanyszam;
        protected System.Windows.Forms.Label lblTetelekSzama;
        protected System.Windows.Forms.GroupBox _gpNyomtatasiAdatok;
        protected System.Windows.Forms.CheckBox ckbForditottAfa;
        protected System.Windows.Forms.CheckBox cbxSzNyomtatasArakkal;
        protected System.Windows.Forms.CheckBox ckbRaktarjegyNyomtatasa;
        protected System.Windows.Forms.Panel _panelSzamlakep;
        protected System.Windows.Forms.RadioButton RbSzamlatetelSzamlaNyomtatas;
        protected System.Windows.Forms.RadioButton RbSzamlatetelSzamlaNyomtatas2;
        protected System.Windows.Forms.Panel _panelPDFNyomtatas;
        protected System.Windows.Forms.RadioButton _rbNyomtatoraNyomtatas;
        protected System.Windows.Forms.RadioButton _rbPDFNyomtatas;
        protected internal System.Windows.Forms.CheckBox _sendPDF;
        protected System.Windows.Forms.Label lbSzNetto;
        protected System.Windows.Forms.TextBox txbSzNettoOsszeg;
        protected System.Windows.Forms.Label lbSzAfa;
        protected System.Windows.Forms.TextBox txbSzAfaOsszeg;
        protected System.Windows.Forms.Label lbSzBrutto;
        protected System.Windows.Forms.TextBox txbSzBruttoOsszeg;
        protected System.Windows.Forms.GroupBox gpSzolgaltatasok;
        protected System.Windows.Forms.Button btnSzolgaltatasFelvetele;
        protected System.Windows.Forms.Button btnTetelekBeolvasasa;
        protected System.Windows.Forms.Button btnDGWTorol;
        protected System.Windows.Forms.Button btnTetelmegjegyzes;
        protected System.Windows.Forms.Button btnMegjegyzes;
        protected System.Windows.Forms.Button btnAfatartalomNullazasa;
        protected System.Windows.Forms.Button btnFizModChange;
        protected System.Windows.Forms.Button _btnTulajdonsagok;
        protected System.Windows.Forms.Button btnNyomtatasiElonezet;
        protected System.Windows.Forms.Button btnMegse;
        protected System.Windows.Forms.Button btnSzLezar;
        protected TermekDgw termekDgw;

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
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnFill = new System.Windows.Forms.Panel();
            this.pnTop = new System.Windows.Forms.Panel();
            this.pnBottom = new System.Windows.Forms.Panel();
            this.termekekKereseseGp1 = new BelsaVia.Controls.TermekekKereseseGp();
            this.dgwSzamla = new BelsaVia.Controls.SzamlaTetelDgw();
            this.grpBoxTermekAdatok = new System.Windows.Forms.GroupBox();
            this.lblMennyiseg = new System.Windows.Forms.Label();
            this.txbMennyiseg = new System.Windows.Forms.TextBox();
            this.lblTetelKedvezmeny = new System.Windows.Forms.Label();
            this.txbTetelKedvezmeny = new System.Windows.Forms.TextBox();
            this.lblTetelSzazalek = new System.Windows.Forms.Label();
            this.btnTermekFelvesz = new System.Windows.Forms.Button();
            this.lbKedvezmenyTeljesSzamlar = new System.Windows.Forms.Label();
            this.txbSzKedvezmenyTeljesSzamlara = new System.Windows.Forms.TextBox();
            this.lbSzazalekTeljesSzamlara = new System.Windows.Forms.Label();
            this.lbPeldanyszam = new System.Windows.Forms.Label();
            this.nudPeldanyszam = new System.Windows.Forms.NumericUpDown();
            this.lblTetelekSzama = new System.Windows.Forms.Label();
            this._gpNyomtatasiAdatok = new System.Windows.Forms.GroupBox();
            this.ckbForditottAfa = new System.Windows.Forms.CheckBox();
            this.cbxSzNyomtatasArakkal = new System.Windows.Forms.CheckBox();
            this.ckbRaktarjegyNyomtatasa = new System.Windows.Forms.CheckBox();
            this._panelSzamlakep = new System.Windows.Forms.Panel();
            this.RbSzamlatetelSzamlaNyomtatas = new System.Windows.Forms.RadioButton();
            this.RbSzamlatetelSzamlaNyomtatas2 = new System.Windows.Forms.RadioButton();
            this._panelPDFNyomtatas = new System.Windows.Forms.Panel();
            this._rbNyomtatoraNyomtatas = new System.Windows.Forms.RadioButton();
            this._rbPDFNyomtatas = new System.Windows.Forms.RadioButton();
            this._sendPDF = new System.Windows.Forms.CheckBox();
            this.lbSzNetto = new System.Windows.Forms.Label();
            this.txbSzNettoOsszeg = new System.Windows.Forms.TextBox();
            this.lbSzAfa = new System.Windows.Forms.Label();
            this.txbSzAfaOsszeg = new System.Windows.Forms.TextBox();
            this.lbSzBrutto = new System.Windows.Forms.Label();
            this.txbSzBruttoOsszeg = new System.Windows.Forms.TextBox();
            this.gpSzolgaltatasok = new System.Windows.Forms.GroupBox();
            this.btnSzolgaltatasFelvetele = new System.Windows.Forms.Button();
            this.btnTetelekBeolvasasa = new System.Windows.Forms.Button();
            this.btnDGWTorol = new System.Windows.Forms.Button();
            this.btnTetelmegjegyzes = new System.Windows.Forms.Button();
            this.btnMegjegyzes = new System.Windows.Forms.Button();
            this.btnAfatartalomNullazasa = new System.Windows.Forms.Button();
            this.btnFizModChange = new System.Windows.Forms.Button();
            this._btnTulajdonsagok = new System.Windows.Forms.Button();
            this.btnNyomtatasiElonezet = new System.Windows.Forms.Button();
            this.btnMegse = new System.Windows.Forms.Button();
            this.btnSzLezar = new System.Windows.Forms.Button();
            this.termekDgw = new BelsaVia.Alaposztalyok.TermekDgw();
            this.panel2.SuspendLayout();
            this.pnFill.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.grpBoxTermekAdatok.SuspendLayout();
            this._gpNyomtatasiAdatok.SuspendLayout();
            this._panelSzamlakep.SuspendLayout();
            this._panelPDFNyomtatas.SuspendLayout();
            this.gpSzolgaltatasok.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSzamla)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnFill);
            this.panel2.Controls.Add(this.pnTop);
            this.panel2.Controls.Add(this.pnBottom);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1232, 605);
            this.panel2.TabIndex = 0;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // pnFill
            // 
            this.pnFill.Controls.Add(this.dgwSzamla);
            this.pnFill.Location = new System.Drawing.Point(0, 320);
            this.pnFill.Name = "pnFill";
            this.pnFill.Size = new System.Drawing.Size(1232, 153);
            this.pnFill.TabIndex = 1;
            this.pnFill.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // pnTop
            // 
            this.pnTop.Controls.Add(this.termekDgw);
            this.pnTop.Controls.Add(this.termekekKereseseGp1);
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(1232, 320);
            this.pnTop.TabIndex = 2;
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.Add(this.btnSzLezar);
            this.pnBottom.Controls.Add(this.btnMegse);
            this.pnBottom.Controls.Add(this.btnNyomtatasiElonezet);
            this.pnBottom.Controls.Add(this._btnTulajdonsagok);
            this.pnBottom.Controls.Add(this.btnFizModChange);
            this.pnBottom.Controls.Add(this.btnAfatartalomNullazasa);
            this.pnBottom.Controls.Add(this.btnMegjegyzes);
            this.pnBottom.Controls.Add(this.btnTetelmegjegyzes);
            this.pnBottom.Controls.Add(this.btnDGWTorol);
            this.pnBottom.Controls.Add(this.btnTetelekBeolvasasa);
            this.pnBottom.Controls.Add(this.gpSzolgaltatasok);
            this.pnBottom.Controls.Add(this.txbSzBruttoOsszeg);
            this.pnBottom.Controls.Add(this.lbSzBrutto);
            this.pnBottom.Controls.Add(this.txbSzAfaOsszeg);
            this.pnBottom.Controls.Add(this.lbSzAfa);
            this.pnBottom.Controls.Add(this.txbSzNettoOsszeg);
            this.pnBottom.Controls.Add(this.lbSzNetto);
            this.pnBottom.Controls.Add(this._gpNyomtatasiAdatok);
            this.pnBottom.Controls.Add(this.lblTetelekSzama);
            this.pnBottom.Controls.Add(this.nudPeldanyszam);
            this.pnBottom.Controls.Add(this.lbPeldanyszam);
            this.pnBottom.Controls.Add(this.lbSzazalekTeljesSzamlara);
            this.pnBottom.Controls.Add(this.txbSzKedvezmenyTeljesSzamlara);
            this.pnBottom.Controls.Add(this.lbKedvezmenyTeljesSzamlar);
            this.pnBottom.Controls.Add(this.grpBoxTermekAdatok);
            this.pnBottom.Location = new System.Drawing.Point(0, 473);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(1232, 132);
            this.pnBottom.TabIndex = 3;
            this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // termekekKereseseGp1
            // 
            this.termekekKereseseGp1.Location = new System.Drawing.Point(0, 0);
            this.termekekKereseseGp1.Name = "termekekKereseseGp1";
            this.termekekKereseseGp1.Size = new System.Drawing.Size(330, 320);
            this.termekekKereseseGp1.TabIndex = 4;
            this.termekekKereseseGp1.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // dgwSzamla
            // 
            this.dgwSzamla.Location = new System.Drawing.Point(0, 0);
            this.dgwSzamla.Name = "dgwSzamla";
            this.dgwSzamla.Size = new System.Drawing.Size(1232, 153);
            this.dgwSzamla.TabIndex = 5;
            this.dgwSzamla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwSzamla.AllowUserToAddRows = false;
            this.dgwSzamla.ReadOnly = true;
            this.dgwSzamla.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwSzamla.MultiSelect = false;
            // 
            // grpBoxTermekAdatok
            // 
            this.grpBoxTermekAdatok.Controls.Add(this.btnTermekFelvesz);
            this.grpBoxTermekAdatok.Controls.Add(this.lblTetelSzazalek);
            this.grpBoxTermekAdatok.Controls.Add(this.txbTetelKedvezmeny);
            this.grpBoxTermekAdatok.Controls.Add(this.lblTetelKedvezmeny);
            this.grpBoxTermekAdatok.Controls.Add(this.txbMennyiseg);
            this.grpBoxTermekAdatok.Controls.Add(this.lblMennyiseg);
            this.grpBoxTermekAdatok.Location = new System.Drawing.Point(3, 0);
            this.grpBoxTermekAdatok.Name = "grpBoxTermekAdatok";
            this.grpBoxTermekAdatok.Size = new System.Drawing.Size(250, 64);
            this.grpBoxTermekAdatok.TabIndex = 6;
            this.grpBoxTermekAdatok.Text = "Termék adatai";
            // 
            // lblMennyiseg
            // 
            this.lblMennyiseg.Location = new System.Drawing.Point(6, 18);
            this.lblMennyiseg.Name = "lblMennyiseg";
            this.lblMennyiseg.Size = new System.Drawing.Size(60, 13);
            this.lblMennyiseg.TabIndex = 7;
            this.lblMennyiseg.Text = "Mennyiség:";
            this.lblMennyiseg.AutoSize = true;
            // 
            // txbMennyiseg
            // 
            this.txbMennyiseg.Location = new System.Drawing.Point(70, 15);
            this.txbMennyiseg.Name = "txbMennyiseg";
            this.txbMennyiseg.Size = new System.Drawing.Size(60, 20);
            this.txbMennyiseg.TabIndex = 8;
            this.txbMennyiseg.Text = "1";
            // 
            // lblTetelKedvezmeny
            // 
            this.lblTetelKedvezmeny.Location = new System.Drawing.Point(6, 41);
            this.lblTetelKedvezmeny.Name = "lblTetelKedvezmeny";
            this.lblTetelKedvezmeny.Size = new System.Drawing.Size(60, 13);
            this.lblTetelKedvezmeny.TabIndex = 9;
            this.lblTetelKedvezmeny.Text = "Kedvezmény:";
            this.lblTetelKedvezmeny.AutoSize = true;
            // 
            // txbTetelKedvezmeny
            // 
            this.txbTetelKedvezmeny.Location = new System.Drawing.Point(70, 38);
            this.txbTetelKedvezmeny.Name = "txbTetelKedvezmeny";
            this.txbTetelKedvezmeny.Size = new System.Drawing.Size(40, 20);
            this.txbTetelKedvezmeny.TabIndex = 10;
            this.txbTetelKedvezmeny.Text = "0";
            // 
            // lblTetelSzazalek
            // 
            this.lblTetelSzazalek.Location = new System.Drawing.Point(112, 41);
            this.lblTetelSzazalek.Name = "lblTetelSzazalek";
            this.lblTetelSzazalek.Size = new System.Drawing.Size(15, 13);
            this.lblTetelSzazalek.TabIndex = 11;
            this.lblTetelSzazalek.Text = "%";
            this.lblTetelSzazalek.AutoSize = true;
            // 
            // btnTermekFelvesz
            // 
            this.btnTermekFelvesz.Location = new System.Drawing.Point(150, 15);
            this.btnTermekFelvesz.Name = "btnTermekFelvesz";
            this.btnTermekFelvesz.Size = new System.Drawing.Size(90, 43);
            this.btnTermekFelvesz.TabIndex = 12;
            this.btnTermekFelvesz.Text = "Hozzáad";
            this.btnTermekFelvesz.UseVisualStyleBackColor = true;
            this.btnTermekFelvesz.Click += new System.EventHandler(this.BtnFelveszClick);
            // 
            // lbKedvezmenyTeljesSzamlar
            // 
            this.lbKedvezmenyTeljesSzamlar.Location = new System.Drawing.Point(3, 73);
            this.lbKedvezmenyTeljesSzamlar.Name = "lbKedvezmenyTeljesSzamlar";
            this.lbKedvezmenyTeljesSzamlar.Size = new System.Drawing.Size(150, 13);
            this.lbKedvezmenyTeljesSzamlar.TabIndex = 13;
            this.lbKedvezmenyTeljesSzamlar.Text = "Kedvezmény a teljes számlára:";
            this.lbKedvezmenyTeljesSzamlar.AutoSize = true;
            // 
            // txbSzKedvezmenyTeljesSzamlara
            // 
            this.txbSzKedvezmenyTeljesSzamlara.Location = new System.Drawing.Point(160, 70);
            this.txbSzKedvezmenyTeljesSzamlara.Name = "txbSzKedvezmenyTeljesSzamlara";
            this.txbSzKedvezmenyTeljesSzamlara.Size = new System.Drawing.Size(45, 20);
            this.txbSzKedvezmenyTeljesSzamlara.TabIndex = 14;
            this.txbSzKedvezmenyTeljesSzamlara.Text = "0";
            this.txbSzKedvezmenyTeljesSzamlara.TextChanged += new System.EventHandler(this.TxbSzKedvezmenyTeljesSzamlaraTextChanged);
            // 
            // lbSzazalekTeljesSzamlara
            // 
            this.lbSzazalekTeljesSzamlara.Location = new System.Drawing.Point(208, 73);
            this.lbSzazalekTeljesSzamlara.Name = "lbSzazalekTeljesSzamlara";
            this.lbSzazalekTeljesSzamlara.Size = new System.Drawing.Size(15, 13);
            this.lbSzazalekTeljesSzamlara.TabIndex = 15;
            this.lbSzazalekTeljesSzamlara.Text = "%";
            this.lbSzazalekTeljesSzamlara.AutoSize = true;
            // 
            // lbPeldanyszam
            // 
            this.lbPeldanyszam.Location = new System.Drawing.Point(3, 103);
            this.lbPeldanyszam.Name = "lbPeldanyszam";
            this.lbPeldanyszam.Size = new System.Drawing.Size(70, 13);
            this.lbPeldanyszam.TabIndex = 16;
            this.lbPeldanyszam.Text = "Példányszám:";
            this.lbPeldanyszam.AutoSize = true;
            // 
            // nudPeldanyszam
            // 
            this.nudPeldanyszam.Location = new System.Drawing.Point(80, 100);
            this.nudPeldanyszam.Name = "nudPeldanyszam";
            this.nudPeldanyszam.Size = new System.Drawing.Size(50, 20);
            this.nudPeldanyszam.TabIndex = 17;
            this.nudPeldanyszam.Value = new decimal(new int[] {1, 0, 0, 0});
            this.nudPeldanyszam.Maximum = new decimal(new int[] {20, 0, 0, 0});
            // 
            // lblTetelekSzama
            // 
            this.lblTetelekSzama.Location = new System.Drawing.Point(140, 103);
            this.lblTetelekSzama.Name = "lblTetelekSzama";
            this.lblTetelekSzama.Size = new System.Drawing.Size(110, 13);
            this.lblTetelekSzama.TabIndex = 18;
            this.lblTetelekSzama.Text = "0 tétel";
            this.lblTetelekSzama.AutoSize = true;
            // 
            // _gpNyomtatasiAdatok
            // 
            this._gpNyomtatasiAdatok.Controls.Add(this._panelPDFNyomtatas);
            this._gpNyomtatasiAdatok.Controls.Add(this._panelSzamlakep);
            this._gpNyomtatasiAdatok.Controls.Add(this.ckbRaktarjegyNyomtatasa);
            this._gpNyomtatasiAdatok.Controls.Add(this.cbxSzNyomtatasArakkal);
            this._gpNyomtatasiAdatok.Controls.Add(this.ckbForditottAfa);
            this._gpNyomtatasiAdatok.Location = new System.Drawing.Point(256, 0);
            this._gpNyomtatasiAdatok.Name = "_gpNyomtatasiAdatok";
            this._gpNyomtatasiAdatok.Size = new System.Drawing.Size(350, 130);
            this._gpNyomtatasiAdatok.TabIndex = 19;
            this._gpNyomtatasiAdatok.Text = "Nyomtatás";
            // 
            // ckbForditottAfa
            // 
            this.ckbForditottAfa.Location = new System.Drawing.Point(160, 13);
            this.ckbForditottAfa.Name = "ckbForditottAfa";
            this.ckbForditottAfa.Size = new System.Drawing.Size(180, 17);
            this.ckbForditottAfa.TabIndex = 20;
            this.ckbForditottAfa.Text = "Fordított ÁFA";
            this.ckbForditottAfa.UseVisualStyleBackColor = true;
            // 
            // cbxSzNyomtatasArakkal
            // 
            this.cbxSzNyomtatasArakkal.Location = new System.Drawing.Point(160, 32);
            this.cbxSzNyomtatasArakkal.Name = "cbxSzNyomtatasArakkal";
            this.cbxSzNyomtatasArakkal.Size = new System.Drawing.Size(180, 17);
            this.cbxSzNyomtatasArakkal.TabIndex = 21;
            this.cbxSzNyomtatasArakkal.Text = "Nyomtatás árakkal";
            this.cbxSzNyomtatasArakkal.Checked = true;
            this.cbxSzNyomtatasArakkal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSzNyomtatasArakkal.UseVisualStyleBackColor = true;
            // 
            // ckbRaktarjegyNyomtatasa
            // 
            this.ckbRaktarjegyNyomtatasa.Location = new System.Drawing.Point(160, 51);
            this.ckbRaktarjegyNyomtatasa.Name = "ckbRaktarjegyNyomtatasa";
            this.ckbRaktarjegyNyomtatasa.Size = new System.Drawing.Size(180, 17);
            this.ckbRaktarjegyNyomtatasa.TabIndex = 22;
            this.ckbRaktarjegyNyomtatasa.Text = "Raktárjegy nyomtatása";
            this.ckbRaktarjegyNyomtatasa.UseVisualStyleBackColor = true;
            // 
            // _panelSzamlakep
            // 
            this._panelSzamlakep.Controls.Add(this.RbSzamlatetelSzamlaNyomtatas2);
            this._panelSzamlakep.Controls.Add(this.RbSzamlatetelSzamlaNyomtatas);
            this._panelSzamlakep.Location = new System.Drawing.Point(5, 72);
            this._panelSzamlakep.Name = "_panelSzamlakep";
            this._panelSzamlakep.Size = new System.Drawing.Size(150, 50);
            this._panelSzamlakep.TabIndex = 23;
            // 
            // RbSzamlatetelSzamlaNyomtatas
            // 
            this.RbSzamlatetelSzamlaNyomtatas.Location = new System.Drawing.Point(0, 3);
            this.RbSzamlatetelSzamlaNyomtatas.Name = "RbSzamlatetelSzamlaNyomtatas";
            this.RbSzamlatetelSzamlaNyomtatas.Size = new System.Drawing.Size(145, 17);
            this.RbSzamlatetelSzamlaNyomtatas.TabIndex = 24;
            this.RbSzamlatetelSzamlaNyomtatas.Text = "Bruttó tételárak";
            this.RbSzamlatetelSzamlaNyomtatas.UseVisualStyleBackColor = true;
            // 
            // RbSzamlatetelSzamlaNyomtatas2
            // 
            this.RbSzamlatetelSzamlaNyomtatas2.Location = new System.Drawing.Point(0, 25);
            this.RbSzamlatetelSzamlaNyomtatas2.Name = "RbSzamlatetelSzamlaNyomtatas2";
            this.RbSzamlatetelSzamlaNyomtatas2.Size = new System.Drawing.Size(145, 17);
            this.RbSzamlatetelSzamlaNyomtatas2.TabIndex = 25;
            this.RbSzamlatetelSzamlaNyomtatas2.Text = "Nettó tételárak";
            this.RbSzamlatetelSzamlaNyomtatas2.UseVisualStyleBackColor = true;
            // 
            // _panelPDFNyomtatas
            // 
            this._panelPDFNyomtatas.Controls.Add(this._sendPDF);
            this._panelPDFNyomtatas.Controls.Add(this._rbPDFNyomtatas);
            this._panelPDFNyomtatas.Controls.Add(this._rbNyomtatoraNyomtatas);
            this._panelPDFNyomtatas.Location = new System.Drawing.Point(160, 72);
            this._panelPDFNyomtatas.Name = "_panelPDFNyomtatas";
            this._panelPDFNyomtatas.Size = new System.Drawing.Size(185, 50);
            this._panelPDFNyomtatas.TabIndex = 26;
            // 
            // _rbNyomtatoraNyomtatas
            // 
            this._rbNyomtatoraNyomtatas.Location = new System.Drawing.Point(0, 3);
            this._rbNyomtatoraNyomtatas.Name = "_rbNyomtatoraNyomtatas";
            this._rbNyomtatoraNyomtatas.Size = new System.Drawing.Size(90, 17);
            this._rbNyomtatoraNyomtatas.TabIndex = 27;
            this._rbNyomtatoraNyomtatas.Text = "Nyomtatóra";
            this._rbNyomtatoraNyomtatas.Checked = true;
            this._rbNyomtatoraNyomtatas.UseVisualStyleBackColor = true;
            // 
            // _rbPDFNyomtatas
            // 
            this._rbPDFNyomtatas.Location = new System.Drawing.Point(95, 3);
            this._rbPDFNyomtatas.Name = "_rbPDFNyomtatas";
            this._rbPDFNyomtatas.Size = new System.Drawing.Size(85, 17);
            this._rbPDFNyomtatas.TabIndex = 28;
            this._rbPDFNyomtatas.Text = "PDF-be";
            this._rbPDFNyomtatas.UseVisualStyleBackColor = true;
            // 
            // _sendPDF
            // 
            this._sendPDF.Location = new System.Drawing.Point(0, 25);
            this._sendPDF.Name = "_sendPDF";
            this._sendPDF.Size = new System.Drawing.Size(180, 17);
            this._sendPDF.TabIndex = 29;
            this._sendPDF.Text = "PDF küldése e-mailben";
            this._sendPDF.UseVisualStyleBackColor = true;
            // 
            // lbSzNetto
            // 
            this.lbSzNetto.Location = new System.Drawing.Point(612, 8);
            this.lbSzNetto.Name = "lbSzNetto";
            this.lbSzNetto.Size = new System.Drawing.Size(45, 13);
            this.lbSzNetto.TabIndex = 30;
            this.lbSzNetto.Text = "Nettó:";
            this.lbSzNetto.AutoSize = true;
            // 
            // txbSzNettoOsszeg
            // 
            this.txbSzNettoOsszeg.Location = new System.Drawing.Point(660, 5);
            this.txbSzNettoOsszeg.Name = "txbSzNettoOsszeg";
            this.txbSzNettoOsszeg.Size = new System.Drawing.Size(100, 20);
            this.txbSzNettoOsszeg.TabIndex = 31;
            this.txbSzNettoOsszeg.ReadOnly = true;
            this.txbSzNettoOsszeg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbSzAfa
            // 
            this.lbSzAfa.Location = new System.Drawing.Point(612, 33);
            this.lbSzAfa.Name = "lbSzAfa";
            this.lbSzAfa.Size = new System.Drawing.Size(45, 13);
            this.lbSzAfa.TabIndex = 32;
            this.lbSzAfa.Text = "ÁFA:";
            this.lbSzAfa.AutoSize = true;
            // 
            // txbSzAfaOsszeg
            // 
            this.txbSzAfaOsszeg.Location = new System.Drawing.Point(660, 30);
            this.txbSzAfaOsszeg.Name = "txbSzAfaOsszeg";
            this.txbSzAfaOsszeg.Size = new System.Drawing.Size(100, 20);
            this.txbSzAfaOsszeg.TabIndex = 33;
            this.txbSzAfaOsszeg.ReadOnly = true;
            this.txbSzAfaOsszeg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbSzBrutto
            // 
            this.lbSzBrutto.Location = new System.Drawing.Point(612, 58);
            this.lbSzBrutto.Name = "lbSzBrutto";
            this.lbSzBrutto.Size = new System.Drawing.Size(45, 13);
            this.lbSzBrutto.TabIndex = 34;
            this.lbSzBrutto.Text = "Bruttó:";
            this.lbSzBrutto.AutoSize = true;
            // 
            // txbSzBruttoOsszeg
            // 
            this.txbSzBruttoOsszeg.Location = new System.Drawing.Point(660, 55);
            this.txbSzBruttoOsszeg.Name = "txbSzBruttoOsszeg";
            this.txbSzBruttoOsszeg.Size = new System.Drawing.Size(100, 20);
            this.txbSzBruttoOsszeg.TabIndex = 35;
            this.txbSzBruttoOsszeg.ReadOnly = true;
            this.txbSzBruttoOsszeg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gpSzolgaltatasok
            // 
            this.gpSzolgaltatasok.Controls.Add(this.btnSzolgaltatasFelvetele);
            this.gpSzolgaltatasok.Location = new System.Drawing.Point(612, 80);
            this.gpSzolgaltatasok.Name = "gpSzolgaltatasok";
            this.gpSzolgaltatasok.Size = new System.Drawing.Size(150, 48);
            this.gpSzolgaltatasok.TabIndex = 36;
            this.gpSzolgaltatasok.Text = "Szolgáltatások";
            // 
            // btnSzolgaltatasFelvetele
            // 
            this.btnSzolgaltatasFelvetele.Location = new System.Drawing.Point(6, 17);
            this.btnSzolgaltatasFelvetele.Name = "btnSzolgaltatasFelvetele";
            this.btnSzolgaltatasFelvetele.Size = new System.Drawing.Size(138, 25);
            this.btnSzolgaltatasFelvetele.TabIndex = 37;
            this.btnSzolgaltatasFelvetele.Text = "Szolgáltatás felvétele";
            this.btnSzolgaltatasFelvetele.UseVisualStyleBackColor = true;
            this.btnSzolgaltatasFelvetele.Click += new System.EventHandler(this.BtnSzolgaltatasFelveteleClick);
            // 
            // btnTetelekBeolvasasa
            // 
            this.btnTetelekBeolvasasa.Location = new System.Drawing.Point(1030, 3);
            this.btnTetelekBeolvasasa.Name = "btnTetelekBeolvasasa";
            this.btnTetelekBeolvasasa.Size = new System.Drawing.Size(85, 23);
            this.btnTetelekBeolvasasa.TabIndex = 38;
            this.btnTetelekBeolvasasa.Text = "Beolvasás";
            this.btnTetelekBeolvasasa.UseVisualStyleBackColor = true;
            this.btnTetelekBeolvasasa.Click += new System.EventHandler(this.BtnTetelekBeolvasasaClick);
            // 
            // btnDGWTorol
            // 
            this.btnDGWTorol.Location = new System.Drawing.Point(1030, 28);
            this.btnDGWTorol.Name = "btnDGWTorol";
            this.btnDGWTorol.Size = new System.Drawing.Size(85, 23);
            this.btnDGWTorol.TabIndex = 39;
            this.btnDGWTorol.Text = "Tétel törlése";
            this.btnDGWTorol.UseVisualStyleBackColor = true;
            this.btnDGWTorol.Click += new System.EventHandler(this.BtnDgwTorolClick);
            // 
            // btnTetelmegjegyzes
            // 
            this.btnTetelmegjegyzes.Location = new System.Drawing.Point(1030, 53);
            this.btnTetelmegjegyzes.Name = "btnTetelmegjegyzes";
            this.btnTetelmegjegyzes.Size = new System.Drawing.Size(85, 23);
            this.btnTetelmegjegyzes.TabIndex = 40;
            this.btnTetelmegjegyzes.Text = "Tételmegjegyzés";
            this.btnTetelmegjegyzes.UseVisualStyleBackColor = true;
            this.btnTetelmegjegyzes.Click += new System.EventHandler(this.BtnTetelmegjegyzesClick);
            // 
            // btnMegjegyzes
            // 
            this.btnMegjegyzes.Location = new System.Drawing.Point(1030, 78);
            this.btnMegjegyzes.Name = "btnMegjegyzes";
            this.btnMegjegyzes.Size = new System.Drawing.Size(85, 23);
            this.btnMegjegyzes.TabIndex = 41;
            this.btnMegjegyzes.Text = "Megjegyzés";
            this.btnMegjegyzes.UseVisualStyleBackColor = true;
            this.btnMegjegyzes.Click += new System.EventHandler(this.BtnMegjegyzesClick);
            // 
            // btnAfatartalomNullazasa
            // 
            this.btnAfatartalomNullazasa.Location = new System.Drawing.Point(1030, 103);
            this.btnAfatartalomNullazasa.Name = "btnAfatartalomNullazasa";
            this.btnAfatartalomNullazasa.Size = new System.Drawing.Size(85, 23);
            this.btnAfatartalomNullazasa.TabIndex = 42;
            this.btnAfatartalomNullazasa.Text = "ÁFA nullázása";
            this.btnAfatartalomNullazasa.UseVisualStyleBackColor = true;
            this.btnAfatartalomNullazasa.Click += new System.EventHandler(this.BtnAfatartalomNullazasaClick);
            // 
            // btnFizModChange
            // 
            this.btnFizModChange.Location = new System.Drawing.Point(1117, 3);
            this.btnFizModChange.Name = "btnFizModChange";
            this.btnFizModChange.Size = new System.Drawing.Size(110, 23);
            this.btnFizModChange.TabIndex = 43;
            this.btnFizModChange.Text = "Alapadatok";
            this.btnFizModChange.UseVisualStyleBackColor = true;
            this.btnFizModChange.Click += new System.EventHandler(this.BtnFizModChangeAlapClick);
            // 
            // _btnTulajdonsagok
            // 
            this._btnTulajdonsagok.Location = new System.Drawing.Point(1117, 28);
            this._btnTulajdonsagok.Name = "_btnTulajdonsagok";
            this._btnTulajdonsagok.Size = new System.Drawing.Size(110, 23);
            this._btnTulajdonsagok.TabIndex = 44;
            this._btnTulajdonsagok.Text = "Tulajdonságok";
            this._btnTulajdonsagok.UseVisualStyleBackColor = true;
            this._btnTulajdonsagok.Click += new System.EventHandler(this.BtnTulajdonsagokClick);
            // 
            // btnNyomtatasiElonezet
            // 
            this.btnNyomtatasiElonezet.Location = new System.Drawing.Point(1117, 53);
            this.btnNyomtatasiElonezet.Name = "btnNyomtatasiElonezet";
            this.btnNyomtatasiElonezet.Size = new System.Drawing.Size(110, 23);
            this.btnNyomtatasiElonezet.TabIndex = 45;
            this.btnNyomtatasiElonezet.Text = "Nyomtatási kép";
            this.btnNyomtatasiElonezet.UseVisualStyleBackColor = true;
            this.btnNyomtatasiElonezet.Click += new System.EventHandler(this.BtnNyomtatasiElonezetAlapClick);
            // 
            // btnMegse
            // 
            this.btnMegse.Location = new System.Drawing.Point(1117, 78);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(110, 23);
            this.btnMegse.TabIndex = 46;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            this.btnMegse.Click += new System.EventHandler(this.BtnMegseClick);
            // 
            // btnSzLezar
            // 
            this.btnSzLezar.Location = new System.Drawing.Point(1117, 103);
            this.btnSzLezar.Name = "btnSzLezar";
            this.btnSzLezar.Size = new System.Drawing.Size(110, 25);
            this.btnSzLezar.TabIndex = 47;
            this.btnSzLezar.Text = "Lezár";
            this.btnSzLezar.UseVisualStyleBackColor = false;
            this.btnSzLezar.Click += new System.EventHandler(this.BtnSzLezarClick);
            // 
            // termekDgw
            // 
            this.termekDgw.Name = "termekDgw";
            this.termekDgw.TabIndex = 48;
            // 
            // UjSzamlaAbstractTermekek
            // 
            this.AcceptButton = this.btnTermekFelvesz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(1232, 605);
            this.Controls.Add(this.panel2);
            this.Name = "UjSzamlaAbstractTermekek";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bizonylat tételei";
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSzamla)).EndInit();
            this.gpSzolgaltatasok.ResumeLayout(false);
            this.gpSzolgaltatasok.PerformLayout();
            this._panelPDFNyomtatas.ResumeLayout(false);
            this._panelPDFNyomtatas.PerformLayout();
            this._panelSzamlakep.ResumeLayout(false);
            this._panelSzamlakep.PerformLayout();
            this._gpNyomtatasiAdatok.ResumeLayout(false);
            this._gpNyomtatasiAdatok.PerformLayout();
            this.grpBoxTermekAdatok.ResumeLayout(false);
            this.grpBoxTermekAdatok.PerformLayout();
            this.pnBottom.ResumeLayout(false);
            this.pnBottom.PerformLayout();
            this.pnTop.ResumeLayout(false);
            this.pnTop.PerformLayout();
            this.pnFill.ResumeLayout(false);
            this.pnFill.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
