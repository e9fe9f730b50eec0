namespace BelsaVia.Ablakok.Keresesek
{
    partial class BevetelezesekKeresese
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
            this.panel1 = new System.Windows.Forms.Panel();
            this._btnBejovoSzamlaAdatai = new System.Windows.Forms.Button();
            this._btnBeszerzesAdatai = new System.Windows.Forms.Button();
            this._btnExport = new System.Windows.Forms.Button();
            this._btnNyomtatas = new System.Windows.Forms.Button();
            this._btnElonezet = new System.Windows.Forms.Button();
            this._btnKereses = new System.Windows.Forms.Button();
            this._ckbMindentKijelol = new System.Windows.Forms.CheckBox();
            this._btnGyariszamokSzerkesztese = new System.Windows.Forms.Button();
            this._btnBeszerzesTorlese = new System.Windows.Forms.Button();
            this.gpBeszerzes = new System.Windows.Forms.GroupBox();
            this._cbAminErkezett = new System.Windows.Forms.ComboBox();
            this._txbSorszam = new System.Windows.Forms.TextBox();
            this._txbBizonylatszam = new System.Windows.Forms.TextBox();
            this._txbGyariSzam = new System.Windows.Forms.TextBox();
            this._btnKivalasztastTorol = new System.Windows.Forms.Button();
            this._txbBeszallito = new System.Windows.Forms.TextBox();
            this._btnPartnertKivalaszt = new System.Windows.Forms.Button();
            this._lblSorszam = new System.Windows.Forms.Label();
            this._lblBizonylatszam = new System.Windows.Forms.Label();
            this._lblRogzitettGyariszam = new System.Windows.Forms.Label();
            this._lblBeszallito = new System.Windows.Forms.Label();
            this._ckbTetelesKereses = new System.Windows.Forms.CheckBox();
            this._ckbDatumraKereses = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._dtpIg = new System.Windows.Forms.DateTimePicker();
            this._dtpTol = new System.Windows.Forms.DateTimePicker();
            this._btnBizonylatszamModositasa = new System.Windows.Forms.Button();
            this.termekDgw1 = new BelsaVia.Alaposztalyok.TermekDgw();
            this._panelBottom = new System.Windows.Forms.Panel();
            this._labelNettoOsszeg = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.termekekKereseseGp1 = new BelsaVia.Controls.TermekekKereseseGp();
            this.panel1.SuspendLayout();
            this.gpBeszerzes.SuspendLayout();
            this._panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.termekDgw1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._btnBejovoSzamlaAdatai);
            this.panel1.Controls.Add(this._btnBeszerzesAdatai);
            this.panel1.Controls.Add(this._btnExport);
            this.panel1.Controls.Add(this._btnNyomtatas);
            this.panel1.Controls.Add(this._btnElonezet);
            this.panel1.Controls.Add(this._btnKereses);
            this.panel1.Controls.Add(this._ckbMindentKijelol);
            this.panel1.Controls.Add(this._btnGyariszamokSzerkesztese);
            this.panel1.Controls.Add(this._btnBeszerzesTorlese);
            this.panel1.Controls.Add(this.gpBeszerzes);
            this.panel1.Controls.Add(this._btnBizonylatszamModositasa);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 112);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(962, 143);
            this.panel1.TabIndex = 1;
            // 
            // _btnBejovoSzamlaAdatai
            // 
            this._btnBejovoSzamlaAdatai.Location = new System.Drawing.Point(799, 52);
            this._btnBejovoSzamlaAdatai.Name = "_btnBejovoSzamlaAdatai";
            this._btnBejovoSzamlaAdatai.Size = new System.Drawing.Size(119, 23);
            this._btnBejovoSzamlaAdatai.TabIndex = 25;
            this._btnBejovoSzamlaAdatai.Text = "Bejovő számla adatai";
            this._btnBejovoSzamlaAdatai.UseVisualStyleBackColor = true;
            this._btnBejovoSzamlaAdatai.Click += new System.EventHandler(this.BtnBejovoSzamlaAdataiClick);
            // 
            // _btnBeszerzesAdatai
            // 
            this._btnBeszerzesAdatai.Location = new System.Drawing.Point(799, 25);
            this._btnBeszerzesAdatai.Name = "_btnBeszerzesAdatai";
            this._btnBeszerzesAdatai.Size = new System.Drawing.Size(119, 23);
            this._btnBeszerzesAdatai.TabIndex = 24;
            this._btnBeszerzesAdatai.Text = "Beszerzés adatai";
            this._btnBeszerzesAdatai.UseVisualStyleBackColor = true;
            this._btnBeszerzesAdatai.Click += new System.EventHandler(this.BtnBeszerzesAdataiClick);
            // 
            // _btnExport
            // 
            this._btnExport.Location = new System.Drawing.Point(723, 104);
            this._btnExport.Name = "_btnExport";
            this._btnExport.Size = new System.Drawing.Size(70, 23);
            this._btnExport.TabIndex = 23;
            this._btnExport.Text = "Export";
            this._btnExport.UseVisualStyleBackColor = true;
            this._btnExport.Click += new System.EventHandler(this.BtnExportClick);
            // 
            // _btnNyomtatas
            // 
            this._btnNyomtatas.Location = new System.Drawing.Point(723, 78);
            this._btnNyomtatas.Name = "_btnNyomtatas";
            this._btnNyomtatas.Size = new System.Drawing.Size(70, 23);
            this._btnNyomtatas.TabIndex = 22;
            this._btnNyomtatas.Text = "Nyomtatás";
            this._btnNyomtatas.UseVisualStyleBackColor = true;
            this._btnNyomtatas.Click += new System.EventHandler(this.BtnNyomtatasClick);
            // 
            // _btnElonezet
            // 
            this._btnElonezet.Location = new System.Drawing.Point(723, 52);
            this._btnElonezet.Name = "_btnElonezet";
            this._btnElonezet.Size = new System.Drawing.Size(70, 23);
            this._btnElonezet.TabIndex = 21;
            this._btnElonezet.Text = "Előnézet";
            this._btnElonezet.UseVisualStyleBackColor = true;
            this._btnElonezet.Click += new System.EventHandler(this.BtnElonezetClick);
            // 
            // _btnKereses
            // 
            this._btnKereses.BackColor = System.Drawing.Color.DarkSeaGreen;
            this._btnKereses.Location = new System.Drawing.Point(723, 25);
            this._btnKereses.Name = "_btnKereses";
            this._btnKereses.Size = new System.Drawing.Size(70, 23);
            this._btnKereses.TabIndex = 20;
            this._btnKereses.Text = "Keresés";
            this._btnKereses.UseVisualStyleBackColor = false;
            this._btnKereses.Click += new System.EventHandler(this.BtnKeresesClick);
            // 
            // _ckbMindentKijelol
            // 
            this._ckbMindentKijelol.AutoSize = true;
            this._ckbMindentKijelol.Location = new System.Drawing.Point(574, 108);
            this._ckbMindentKijelol.Name = "_ckbMindentKijelol";
            this._ckbMindentKijelol.Size = new System.Drawing.Size(93, 17);
            this._ckbMindentKijelol.TabIndex = 17;
            this._ckbMindentKijelol.Text = "Mindent kijelöl";
            this._ckbMindentKijelol.UseVisualStyleBackColor = true;
            this._ckbMindentKijelol.CheckedChanged += new System.EventHandler(this.CkbMindentKijelolCheckedChanged);
            // 
            // _btnGyariszamokSzerkesztese
            // 
            this._btnGyariszamokSzerkesztese.Location = new System.Drawing.Point(574, 78);
            this._btnGyariszamokSzerkesztese.Name = "_btnGyariszamokSzerkesztese";
            this._btnGyariszamokSzerkesztese.Size = new System.Drawing.Size(143, 23);
            this._btnGyariszamokSzerkesztese.TabIndex = 19;
            this._btnGyariszamokSzerkesztese.Text = "Gyáriszámok szerkesztése";
            this._btnGyariszamokSzerkesztese.UseVisualStyleBackColor = true;
            this._btnGyariszamokSzerkesztese.Click += new System.EventHandler(this.BtnGyariszamokSzerkeszteseClick);
            // 
            // _btnBeszerzesTorlese
            // 
            this._btnBeszerzesTorlese.BackColor = System.Drawing.Color.DarkSalmon;
            this._btnBeszerzesTorlese.Location = new System.Drawing.Point(574, 52);
            this._btnBeszerzesTorlese.Name = "_btnBeszerzesTorlese";
            this._btnBeszerzesTorlese.Size = new System.Drawing.Size(143, 23);
            this._btnBeszerzesTorlese.TabIndex = 18;
            this._btnBeszerzesTorlese.Text = "Beszerzés törlése";
            this._btnBeszerzesTorlese.UseVisualStyleBackColor = false;
            this._btnBeszerzesTorlese.Click += new System.EventHandler(this.BtnBeszerzesTorleseClick);
            // 
            // gpBeszerzes
            // 
            this.gpBeszerzes.Controls.Add(this._cbAminErkezett);
            this.gpBeszerzes.Controls.Add(this._txbSorszam);
            this.gpBeszerzes.Controls.Add(this._txbBizonylatszam);
            this.gpBeszerzes.Controls.Add(this._txbGyariSzam);
            this.gpBeszerzes.Controls.Add(this._btnKivalasztastTorol);
            this.gpBeszerzes.Controls.Add(this._txbBeszallito);
            this.gpBeszerzes.Controls.Add(this._btnPartnertKivalaszt);
            this.gpBeszerzes.Controls.Add(this._lblSorszam);
            this.gpBeszerzes.Controls.Add(this._lblBizonylatszam);
            this.gpBeszerzes.Controls.Add(this._lblRogzitettGyariszam);
            this.gpBeszerzes.Controls.Add(this._lblBeszallito);
            this.gpBeszerzes.Controls.Add(this._ckbTetelesKereses);
            this.gpBeszerzes.Controls.Add(this._ckbDatumraKereses);
            this.gpBeszerzes.Controls.Add(this.label2);
            this.gpBeszerzes.Controls.Add(this.label1);
            this.gpBeszerzes.Controls.Add(this._dtpIg);
            this.gpBeszerzes.Controls.Add(this._dtpTol);
            this.gpBeszerzes.Location = new System.Drawing.Point(12, 6);
            this.gpBeszerzes.Name = "gpBeszerzes";
            this.gpBeszerzes.Size = new System.Drawing.Size(556, 129);
            this.gpBeszerzes.TabIndex = 0;
            this.gpBeszerzes.TabStop = false;
            this.gpBeszerzes.Text = "Beszerzés";
            // 
            // _cbAminErkezett
            // 
            this._cbAminErkezett.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbAminErkezett.FormattingEnabled = true;
            this._cbAminErkezett.Location = new System.Drawing.Point(242, 73);
            this._cbAminErkezett.Name = "_cbAminErkezett";
            this._cbAminErkezett.Size = new System.Drawing.Size(121, 21);
            this._cbAminErkezett.TabIndex = 16;
            // 
            // _txbSorszam
            // 
            this._txbSorszam.Location = new System.Drawing.Point(296, 99);
            this._txbSorszam.Name = "_txbSorszam";
            this._txbSorszam.Size = new System.Drawing.Size(250, 20);
            this._txbSorszam.TabIndex = 15;
            // 
            // _txbBizonylatszam
            // 
            this._txbBizonylatszam.Location = new System.Drawing.Point(366, 73);
            this._txbBizonylatszam.Name = "_txbBizonylatszam";
            this._txbBizonylatszam.Size = new System.Drawing.Size(180, 20);
            this._txbBizonylatszam.TabIndex = 14;
            // 
            // _txbGyariSzam
            // 
            this._txbGyariSzam.Location = new System.Drawing.Point(296, 48);
            this._txbGyariSzam.Name = "_txbGyariSzam";
            this._txbGyariSzam.Size = new System.Drawing.Size(250, 20);
            this._txbGyariSzam.TabIndex = 13;
            // 
            // _btnKivalasztastTorol
            // 
            this._btnKivalasztastTorol.Location = new System.Drawing.Point(484, 20);
            this._btnKivalasztastTorol.Name = "_btnKivalasztastTorol";
            this._btnKivalasztastTorol.Size = new System.Drawing.Size(62, 23);
            this._btnKivalasztastTorol.TabIndex = 12;
            this._btnKivalasztastTorol.Text = "Töröl";
            this._btnKivalasztastTorol.UseVisualStyleBackColor = true;
            this._btnKivalasztastTorol.Click += new System.EventHandler(this.BtnKivalasztastTorolClick);
            // 
            // _txbBeszallito
            // 
            this._txbBeszallito.Enabled = false;
            this._txbBeszallito.Location = new System.Drawing.Point(296, 22);
            this._txbBeszallito.Name = "_txbBeszallito";
            this._txbBeszallito.Size = new System.Drawing.Size(182, 20);
            this._txbBeszallito.TabIndex = 11;
            // 
            // _btnPartnertKivalaszt
            // 
            this._btnPartnertKivalaszt.Location = new System.Drawing.Point(228, 19);
            this._btnPartnertKivalaszt.Name = "_btnPartnertKivalaszt";
            this._btnPartnertKivalaszt.Size = new System.Drawing.Size(62, 23);
            this._btnPartnertKivalaszt.TabIndex = 10;
            this._btnPartnertKivalaszt.Text = "Kiválaszt";
            this._btnPartnertKivalaszt.UseVisualStyleBackColor = true;
            this._btnPartnertKivalaszt.Click += new System.EventHandler(this._btnPartnertKivalaszt_Click);
            // 
            // _lblSorszam
            // 
            this._lblSorszam.AutoSize = true;
            this._lblSorszam.Location = new System.Drawing.Point(169, 102);
            this._lblSorszam.Name = "_lblSorszam";
            this._lblSorszam.Size = new System.Drawing.Size(112, 13);
            this._lblSorszam.TabIndex = 9;
            this._lblSorszam.Text = "Bevételezés sorszáma";
            // 
            // _lblBizonylatszam
            // 
            this._lblBizonylatszam.AutoSize = true;
            this._lblBizonylatszam.Location = new System.Drawing.Point(169, 76);
            this._lblBizonylatszam.Name = "_lblBizonylatszam";
            this._lblBizonylatszam.Size = new System.Drawing.Size(73, 13);
            this._lblBizonylatszam.TabIndex = 8;
            this._lblBizonylatszam.Text = "Bizonylatszám";
            // 
            // _lblRogzitettGyariszam
            // 
            this._lblRogzitettGyariszam.AutoSize = true;
            this._lblRogzitettGyariszam.Location = new System.Drawing.Point(169, 51);
            this._lblRogzitettGyariszam.Name = "_lblRogzitettGyariszam";
            this._lblRogzitettGyariszam.Size = new System.Drawing.Size(100, 13);
            this._lblRogzitettGyariszam.TabIndex = 7;
            this._lblRogzitettGyariszam.Text = "Rögzített gyáriszám";
            // 
            // _lblBeszallito
            // 
            this._lblBeszallito.AutoSize = true;
            this._lblBeszallito.Location = new System.Drawing.Point(169, 25);
            this._lblBeszallito.Name = "_lblBeszallito";
            this._lblBeszallito.Size = new System.Drawing.Size(53, 13);
            this._lblBeszallito.TabIndex = 6;
            this._lblBeszallito.Text = "Beszállító";
            // 
            // _ckbTetelesKereses
            // 
            this._ckbTetelesKereses.AutoSize = true;
            this._ckbTetelesKereses.Checked = true;
            this._ckbTetelesKereses.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ckbTetelesKereses.Location = new System.Drawing.Point(7, 102);
            this._ckbTetelesKereses.Name = "_ckbTetelesKereses";
            this._ckbTetelesKereses.Size = new System.Drawing.Size(155, 17);
            this._ckbTetelesKereses.TabIndex = 5;
            this._ckbTetelesKereses.Text = "Tételes keresés/módosítás";
            this._ckbTetelesKereses.UseVisualStyleBackColor = true;
            // 
            // _ckbDatumraKereses
            // 
            this._ckbDatumraKereses.AutoSize = true;
            this._ckbDatumraKereses.Checked = true;
            this._ckbDatumraKereses.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ckbDatumraKereses.Location = new System.Drawing.Point(7, 76);
            this._ckbDatumraKereses.Name = "_ckbDatumraKereses";
            this._ckbDatumraKereses.Size = new System.Drawing.Size(106, 17);
            this._ckbDatumraKereses.TabIndex = 4;
            this._ckbDatumraKereses.Text = "Dátumra keresés";
            this._ckbDatumraKereses.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(105, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "-ig";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(105, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "-tól";
            // 
            // _dtpIg
            // 
            this._dtpIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpIg.Location = new System.Drawing.Point(6, 47);
            this._dtpIg.Name = "_dtpIg";
            this._dtpIg.Size = new System.Drawing.Size(93, 20);
            this._dtpIg.TabIndex = 1;
            this._dtpIg.ValueChanged += new System.EventHandler(this.dtpDatumraIg_ValueChanged);
            // 
            // _dtpTol
            // 
            this._dtpTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpTol.Location = new System.Drawing.Point(6, 21);
            this._dtpTol.Name = "_dtpTol";
            this._dtpTol.Size = new System.Drawing.Size(93, 20);
            this._dtpTol.TabIndex = 0;
            this._dtpTol.ValueChanged += new System.EventHandler(this.dtpDatumraTol_ValueChanged);
            // 
            // _btnBizonylatszamModositasa
            // 
            this._btnBizonylatszamModositasa.BackColor = System.Drawing.Color.DarkSalmon;
            this._btnBizonylatszamModositasa.Location = new System.Drawing.Point(574, 26);
            this._btnBizonylatszamModositasa.Name = "_btnBizonylatszamModositasa";
            this._btnBizonylatszamModositasa.Size = new System.Drawing.Size(143, 23);
            this._btnBizonylatszamModositasa.TabIndex = 17;
            this._btnBizonylatszamModositasa.Text = "Bizonylatszám módosítása";
            this._btnBizonylatszamModositasa.UseVisualStyleBackColor = false;
            this._btnBizonylatszamModositasa.Click += new System.EventHandler(this.BtnBizonylatszamModositasaClick);
            // 
            // termekDgw1
            // 
            this.termekDgw1.AllowUserToAddRows = false;
            this.termekDgw1.AllowUserToDeleteRows = false;
            this.termekDgw1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.termekDgw1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.termekDgw1.Location = new System.Drawing.Point(0, 255);
            this.termekDgw1.Name = "termekDgw1";
            this.termekDgw1.ReadOnly = true;
            this.termekDgw1.Size = new System.Drawing.Size(962, 271);
            this.termekDgw1.TabIndex = 2;
            // 
            // _panelBottom
            // 
            this._panelBottom.Controls.Add(this._labelNettoOsszeg);
            this._panelBottom.Controls.Add(this.label3);
            this._panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelBottom.Location = new System.Drawing.Point(0, 526);
            this._panelBottom.Name = "_panelBottom";
            this._panelBottom.Size = new System.Drawing.Size(962, 36);
            this._panelBottom.TabIndex = 3;
            // 
            // _labelNettoOsszeg
            // 
            this._labelNettoOsszeg.AutoSize = true;
            this._labelNettoOsszeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._labelNettoOsszeg.Location = new System.Drawing.Point(111, 7);
            this._labelNettoOsszeg.Name = "_labelNettoOsszeg";
            this._labelNettoOsszeg.Size = new System.Drawing.Size(59, 20);
            this._labelNettoOsszeg.TabIndex = 2;
            this._labelNettoOsszeg.Text = "label5";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(18, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nettó";
            // 
            // termekekKereseseGp1
            // 
            this.termekekKereseseGp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.termekekKereseseGp1.Location = new System.Drawing.Point(0, 0);
            this.termekekKereseseGp1.Name = "termekekKereseseGp1";
            this.termekekKereseseGp1.Size = new System.Drawing.Size(962, 112);
            this.termekekKereseseGp1.TabIndex = 0;
            // 
            // BevetelezesekKeresese
            // 
            this.AcceptButton = this._btnKereses;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 562);
            this.Controls.Add(this.termekDgw1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.termekekKereseseGp1);
            this.Controls.Add(this._panelBottom);
            this.Name = "BevetelezesekKeresese";
            this.Text = "BevetelezesekKeresese";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gpBeszerzes.ResumeLayout(false);
            this.gpBeszerzes.PerformLayout();
            this._panelBottom.ResumeLayout(false);
            this._panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.termekDgw1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BelsaVia.Controls.TermekekKereseseGp termekekKereseseGp1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button _btnExport;
        private System.Windows.Forms.Button _btnNyomtatas;
        private System.Windows.Forms.Button _btnElonezet;
        private System.Windows.Forms.Button _btnKereses;
        private System.Windows.Forms.CheckBox _ckbMindentKijelol;
        private System.Windows.Forms.Button _btnGyariszamokSzerkesztese;
        private System.Windows.Forms.Button _btnBeszerzesTorlese;
        private System.Windows.Forms.GroupBox gpBeszerzes;
        private System.Windows.Forms.ComboBox _cbAminErkezett;
        private System.Windows.Forms.TextBox _txbSorszam;
        private System.Windows.Forms.TextBox _txbBizonylatszam;
        private System.Windows.Forms.TextBox _txbGyariSzam;
        private System.Windows.Forms.Button _btnKivalasztastTorol;
        private System.Windows.Forms.TextBox _txbBeszallito;
        private System.Windows.Forms.Button _btnPartnertKivalaszt;
        private System.Windows.Forms.Label _lblSorszam;
        private System.Windows.Forms.Label _lblBizonylatszam;
        private System.Windows.Forms.Label _lblRogzitettGyariszam;
        private System.Windows.Forms.Label _lblBeszallito;
        private System.Windows.Forms.CheckBox _ckbTetelesKereses;
        private System.Windows.Forms.CheckBox _ckbDatumraKereses;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker _dtpIg;
        private System.Windows.Forms.DateTimePicker _dtpTol;
        private System.Windows.Forms.Button _btnBizonylatszamModositasa;
        private BelsaVia.Alaposztalyok.TermekDgw termekDgw1;
        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Label _labelNettoOsszeg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button _btnBejovoSzamlaAdatai;
        private System.Windows.Forms.Button _btnBeszerzesAdatai;
    }
}
