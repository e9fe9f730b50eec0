using System.ComponentModel;
using System.Windows.Forms;

namespace BelsaVia.Ablakok
{
    internal partial class UjSzamlaAbstractSzamla
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Label label8;
        private Label label7;
        private System.Windows.Forms.TextBox txbPartnerNev;
        private System.Windows.Forms.DataGridViewTextBoxColumn nev;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private Label label9;
        private Label label13;
        private Label label14;
        private System.Windows.Forms.TextBox txbPartnerUtcaHazszam;
        private System.Windows.Forms.TextBox txbPartnerIrszam;
        private System.Windows.Forms.TextBox txbPartnerVaros;
        protected System.Windows.Forms.Button btnTovabb;
        protected System.Windows.Forms.DateTimePicker dtpSzamlaKelt;
        protected System.Windows.Forms.ComboBox cbxSzamlaFizetesiMod;
        protected System.Windows.Forms.DateTimePicker dtpSzamlaFizetesiHatarido;
        protected System.Windows.Forms.DateTimePicker dtpSzamlaTeljesites;
        protected System.Windows.Forms.TextBox txbSzamlaNap;
        protected System.Windows.Forms.ComboBox cbxSzamlaPenznem;
        protected System.Windows.Forms.TextBox txbSzamlaPartner;
        protected System.Windows.Forms.Button btnKijeloltekHasznalata;
        protected System.Windows.Forms.Button btnClear;
        protected System.Windows.Forms.GroupBox gpPartnerekSzurese;
        protected System.Windows.Forms.GroupBox gpSzamlaAdatai;
        protected System.Windows.Forms.Button btnCancel;
        
        protected System.Windows.Forms.Button btnUjPartnerFelvetele;
        protected System.Windows.Forms.Label lblFizHatIdo;
        protected System.Windows.Forms.Label lblSzamlanap;
        protected System.Windows.Forms.Label lblPenznem;
        protected System.Windows.Forms.Label lblFizMod;
        protected System.Windows.Forms.Label lblTeljesites;
        protected System.Windows.Forms.Label lblSzamlaSorszama;
        private Label lblTulcsordulas;
        private System.Windows.Forms.Button btnPartnerSzerkesztese;        
        protected System.Windows.Forms.ComboBox cbSzamlaNyelve;
        protected System.Windows.Forms.Label lblSzamlaNyelve;
        private Label lblPartnercsoportok;
        private System.Windows.Forms.ComboBox cbPartnerCsoportok;
        private Panel panelDgw;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.CheckBox ckbBizKih;
        protected System.Windows.Forms.TextBox txbSzamlaSorszama;
        protected System.Windows.Forms.TextBox txbPenznemErtek;
        protected System.Windows.Forms.Button btnKereses;
        private System.Windows.Forms.Label _lblTerkep;
        private System.Windows.Forms.Button _btnTerkep;
        protected System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnTetelekMegtekintese;
        private System.Windows.Forms.Button _btnSzamlakMegtekintése;
        protected System.Windows.Forms.Label _lblEddigiOsszesVasarlasErtek;
        protected System.Windows.Forms.Label _lblEddigiOsszesVasarlas;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UjSzamlaAbstractSzamla));
            this.btnTovabb = new System.Windows.Forms.Button();
            this.gpSzamlaAdatai = new System.Windows.Forms.GroupBox();
            this.uzletlabel = new System.Windows.Forms.Label();
            this.cbxUzletKivalasztasa = new System.Windows.Forms.ComboBox();
            this.txbPenznemErtek = new System.Windows.Forms.TextBox();
            this.cbSzamlaNyelve = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblSzamlaNyelve = new System.Windows.Forms.Label();
            this.lblFizHatIdo = new System.Windows.Forms.Label();
            this.dtpSzamlaKelt = new System.Windows.Forms.DateTimePicker();
            this.lblSzamlanap = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxSzamlaFizetesiMod = new System.Windows.Forms.ComboBox();
            this.dtpSzamlaFizetesiHatarido = new System.Windows.Forms.DateTimePicker();
            this.dtpSzamlaTeljesites = new System.Windows.Forms.DateTimePicker();
            this.lblPenznem = new System.Windows.Forms.Label();
            this.txbSzamlaNap = new System.Windows.Forms.TextBox();
            this.cbxSzamlaPenznem = new System.Windows.Forms.ComboBox();
            this.lblTeljesites = new System.Windows.Forms.Label();
            this.txbSzamlaPartner = new System.Windows.Forms.TextBox();
            this.lblFizMod = new System.Windows.Forms.Label();
            this.gpPartnerekSzurese = new System.Windows.Forms.GroupBox();
            this.panelDgw = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnKereses = new System.Windows.Forms.Button();
            this.ckbBizKih = new System.Windows.Forms.CheckBox();
            this.lblPartnercsoportok = new System.Windows.Forms.Label();
            this.cbPartnerCsoportok = new System.Windows.Forms.ComboBox();
            this.btnPartnerSzerkesztese = new System.Windows.Forms.Button();
            this.lblTulcsordulas = new System.Windows.Forms.Label();
            this.btnUjPartnerFelvetele = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txbPartnerNev = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txbPartnerUtcaHazszam = new System.Windows.Forms.TextBox();
            this.txbPartnerIrszam = new System.Windows.Forms.TextBox();
            this.txbPartnerVaros = new System.Windows.Forms.TextBox();
            this.btnKijeloltekHasznalata = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblSzamlaSorszama = new System.Windows.Forms.Label();
            this.txbSzamlaSorszama = new System.Windows.Forms.TextBox();
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnTetelekMegtekintese = new System.Windows.Forms.Button();
            this._btnSzamlakMegtekintése = new System.Windows.Forms.Button();
            this._lblEddigiOsszesVasarlasErtek = new System.Windows.Forms.Label();
            this._lblEddigiOsszesVasarlas = new System.Windows.Forms.Label();
            this._lblTerkep = new System.Windows.Forms.Label();
            this._btnTerkep = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.nev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this._cbxRaktar = new System.Windows.Forms.ComboBox();
            this.gpSzamlaAdatai.SuspendLayout();
            this.gpPartnerekSzurese.SuspendLayout();
            this.panel3.SuspendLayout();
            this._panelBottom.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTovabb
            // 
            this.btnTovabb.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnTovabb.Enabled = false;
            this.btnTovabb.Location = new System.Drawing.Point(699, 192);
            this.btnTovabb.Name = "btnTovabb";
            this.btnTovabb.Size = new System.Drawing.Size(108, 45);
            this.btnTovabb.TabIndex = 16;
            this.btnTovabb.Text = "Tovább (Enter)";
            this.btnTovabb.UseVisualStyleBackColor = false;
            this.btnTovabb.Click += new System.EventHandler(this.btnTovabb_Click);
            // 
            // gpSzamlaAdatai
            // 
            this.gpSzamlaAdatai.Controls.Add(this.label1);
            this.gpSzamlaAdatai.Controls.Add(this._cbxRaktar);
            this.gpSzamlaAdatai.Controls.Add(this.uzletlabel);
            this.gpSzamlaAdatai.Controls.Add(this.cbxUzletKivalasztasa);
            this.gpSzamlaAdatai.Controls.Add(this.txbPenznemErtek);
            this.gpSzamlaAdatai.Controls.Add(this.cbSzamlaNyelve);
            this.gpSzamlaAdatai.Controls.Add(this.label8);
            this.gpSzamlaAdatai.Controls.Add(this.lblSzamlaNyelve);
            this.gpSzamlaAdatai.Controls.Add(this.lblFizHatIdo);
            this.gpSzamlaAdatai.Controls.Add(this.dtpSzamlaKelt);
            this.gpSzamlaAdatai.Controls.Add(this.lblSzamlanap);
            this.gpSzamlaAdatai.Controls.Add(this.label2);
            this.gpSzamlaAdatai.Controls.Add(this.cbxSzamlaFizetesiMod);
            this.gpSzamlaAdatai.Controls.Add(this.dtpSzamlaFizetesiHatarido);
            this.gpSzamlaAdatai.Controls.Add(this.dtpSzamlaTeljesites);
            this.gpSzamlaAdatai.Controls.Add(this.lblPenznem);
            this.gpSzamlaAdatai.Controls.Add(this.txbSzamlaNap);
            this.gpSzamlaAdatai.Controls.Add(this.cbxSzamlaPenznem);
            this.gpSzamlaAdatai.Controls.Add(this.lblTeljesites);
            this.gpSzamlaAdatai.Controls.Add(this.txbSzamlaPartner);
            this.gpSzamlaAdatai.Controls.Add(this.lblFizMod);
            this.gpSzamlaAdatai.Location = new System.Drawing.Point(10, 3);
            this.gpSzamlaAdatai.Name = "gpSzamlaAdatai";
            this.gpSzamlaAdatai.Size = new System.Drawing.Size(269, 291);
            this.gpSzamlaAdatai.TabIndex = 15;
            this.gpSzamlaAdatai.TabStop = false;
            this.gpSzamlaAdatai.Text = "Számla adatai";
            // 
            // uzletlabel
            // 
            this.uzletlabel.AutoSize = true;
            this.uzletlabel.Location = new System.Drawing.Point(6, 21);
            this.uzletlabel.Name = "uzletlabel";
            this.uzletlabel.Size = new System.Drawing.Size(31, 13);
            this.uzletlabel.TabIndex = 88;
            this.uzletlabel.Text = "Üzlet";
            // 
            // cbxUzletKivalasztasa
            // 
            this.cbxUzletKivalasztasa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUzletKivalasztasa.FormattingEnabled = true;
            this.cbxUzletKivalasztasa.Location = new System.Drawing.Point(97, 16);
            this.cbxUzletKivalasztasa.Name = "cbxUzletKivalasztasa";
            this.cbxUzletKivalasztasa.Size = new System.Drawing.Size(154, 21);
            this.cbxUzletKivalasztasa.TabIndex = 87;
            // 
            // txbPenznemErtek
            // 
            this.txbPenznemErtek.Enabled = false;
            this.txbPenznemErtek.Location = new System.Drawing.Point(182, 227);
            this.txbPenznemErtek.MaxLength = 8;
            this.txbPenznemErtek.Name = "txbPenznemErtek";
            this.txbPenznemErtek.Size = new System.Drawing.Size(69, 20);
            this.txbPenznemErtek.TabIndex = 60;
            this.txbPenznemErtek.Validating += new System.ComponentModel.CancelEventHandler(this.txbPenznemErtek_Validating);
            // 
            // cbSzamlaNyelve
            // 
            this.cbSzamlaNyelve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSzamlaNyelve.Enabled = false;
            this.cbSzamlaNyelve.FormattingEnabled = true;
            this.cbSzamlaNyelve.Location = new System.Drawing.Point(97, 254);
            this.cbSzamlaNyelve.Name = "cbSzamlaNyelve";
            this.cbSzamlaNyelve.Size = new System.Drawing.Size(154, 21);
            this.cbSzamlaNyelve.TabIndex = 14;
            this.cbSzamlaNyelve.Visible = false;
            this.cbSzamlaNyelve.SelectedIndexChanged += new System.EventHandler(this.CbSzamlaNyelveSelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 52;
            this.label8.Text = "Partner";
            // 
            // lblSzamlaNyelve
            // 
            this.lblSzamlaNyelve.AutoSize = true;
            this.lblSzamlaNyelve.Enabled = false;
            this.lblSzamlaNyelve.Location = new System.Drawing.Point(6, 257);
            this.lblSzamlaNyelve.Name = "lblSzamlaNyelve";
            this.lblSzamlaNyelve.Size = new System.Drawing.Size(75, 13);
            this.lblSzamlaNyelve.TabIndex = 59;
            this.lblSzamlaNyelve.Text = "Számla nyelve";
            this.lblSzamlaNyelve.Visible = false;
            // 
            // lblFizHatIdo
            // 
            this.lblFizHatIdo.AutoSize = true;
            this.lblFizHatIdo.Location = new System.Drawing.Point(6, 151);
            this.lblFizHatIdo.Name = "lblFizHatIdo";
            this.lblFizHatIdo.Size = new System.Drawing.Size(83, 13);
            this.lblFizHatIdo.TabIndex = 6;
            this.lblFizHatIdo.Text = "Fizetési határidő";
            // 
            // dtpSzamlaKelt
            // 
            this.dtpSzamlaKelt.Enabled = false;
            this.dtpSzamlaKelt.Location = new System.Drawing.Point(97, 121);
            this.dtpSzamlaKelt.Name = "dtpSzamlaKelt";
            this.dtpSzamlaKelt.Size = new System.Drawing.Size(154, 20);
            this.dtpSzamlaKelt.TabIndex = 9;
            this.dtpSzamlaKelt.ValueChanged += new System.EventHandler(this.dtpSzamlaKelt_ValueChanged);
            // 
            // lblSzamlanap
            // 
            this.lblSzamlanap.AutoSize = true;
            this.lblSzamlanap.Enabled = false;
            this.lblSzamlanap.Location = new System.Drawing.Point(162, 176);
            this.lblSzamlanap.Name = "lblSzamlanap";
            this.lblSzamlanap.Size = new System.Drawing.Size(25, 13);
            this.lblSzamlanap.TabIndex = 13;
            this.lblSzamlanap.Text = "nap";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Kelt";
            // 
            // cbxSzamlaFizetesiMod
            // 
            this.cbxSzamlaFizetesiMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSzamlaFizetesiMod.Enabled = false;
            this.cbxSzamlaFizetesiMod.FormattingEnabled = true;
            this.cbxSzamlaFizetesiMod.Location = new System.Drawing.Point(97, 200);
            this.cbxSzamlaFizetesiMod.Name = "cbxSzamlaFizetesiMod";
            this.cbxSzamlaFizetesiMod.Size = new System.Drawing.Size(154, 21);
            this.cbxSzamlaFizetesiMod.TabIndex = 12;
            this.cbxSzamlaFizetesiMod.SelectedIndexChanged += new System.EventHandler(this.cbxSzamlaFizetesiMod_SelectedIndexChanged);
            // 
            // dtpSzamlaFizetesiHatarido
            // 
            this.dtpSzamlaFizetesiHatarido.Enabled = false;
            this.dtpSzamlaFizetesiHatarido.Location = new System.Drawing.Point(97, 147);
            this.dtpSzamlaFizetesiHatarido.Name = "dtpSzamlaFizetesiHatarido";
            this.dtpSzamlaFizetesiHatarido.Size = new System.Drawing.Size(154, 20);
            this.dtpSzamlaFizetesiHatarido.TabIndex = 10;
            this.dtpSzamlaFizetesiHatarido.ValueChanged += new System.EventHandler(this.dtpSzamlaFizetesiHatarido_ValueChanged);
            // 
            // dtpSzamlaTeljesites
            // 
            this.dtpSzamlaTeljesites.Enabled = false;
            this.dtpSzamlaTeljesites.Location = new System.Drawing.Point(97, 95);
            this.dtpSzamlaTeljesites.Name = "dtpSzamlaTeljesites";
            this.dtpSzamlaTeljesites.Size = new System.Drawing.Size(154, 20);
            this.dtpSzamlaTeljesites.TabIndex = 8;
            this.dtpSzamlaTeljesites.ValueChanged += new System.EventHandler(this.dtpSzamlaTeljesites_ValueChanged);
            // 
            // lblPenznem
            // 
            this.lblPenznem.AutoSize = true;
            this.lblPenznem.Location = new System.Drawing.Point(6, 231);
            this.lblPenznem.Name = "lblPenznem";
            this.lblPenznem.Size = new System.Drawing.Size(51, 13);
            this.lblPenznem.TabIndex = 9;
            this.lblPenznem.Text = "Pénznem";
            // 
            // txbSzamlaNap
            // 
            this.txbSzamlaNap.Enabled = false;
            this.txbSzamlaNap.Location = new System.Drawing.Point(97, 173);
            this.txbSzamlaNap.MaxLength = 4;
            this.txbSzamlaNap.Name = "txbSzamlaNap";
            this.txbSzamlaNap.Size = new System.Drawing.Size(59, 20);
            this.txbSzamlaNap.TabIndex = 11;
            this.txbSzamlaNap.TextChanged += new System.EventHandler(this.txbSzamlaNap_TextChanged);
            // 
            // cbxSzamlaPenznem
            // 
            this.cbxSzamlaPenznem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSzamlaPenznem.Enabled = false;
            this.cbxSzamlaPenznem.FormattingEnabled = true;
            this.cbxSzamlaPenznem.Location = new System.Drawing.Point(97, 227);
            this.cbxSzamlaPenznem.Name = "cbxSzamlaPenznem";
            this.cbxSzamlaPenznem.Size = new System.Drawing.Size(79, 21);
            this.cbxSzamlaPenznem.TabIndex = 13;
            this.cbxSzamlaPenznem.SelectedIndexChanged += new System.EventHandler(this.cbxSzamlaPenznem_SelectedIndexChanged);
            // 
            // lblTeljesites
            // 
            this.lblTeljesites.AutoSize = true;
            this.lblTeljesites.Location = new System.Drawing.Point(6, 99);
            this.lblTeljesites.Name = "lblTeljesites";
            this.lblTeljesites.Size = new System.Drawing.Size(53, 13);
            this.lblTeljesites.TabIndex = 2;
            this.lblTeljesites.Text = "Teljesítés";
            // 
            // txbSzamlaPartner
            // 
            this.txbSzamlaPartner.Enabled = false;
            this.txbSzamlaPartner.Location = new System.Drawing.Point(97, 69);
            this.txbSzamlaPartner.Name = "txbSzamlaPartner";
            this.txbSzamlaPartner.Size = new System.Drawing.Size(154, 20);
            this.txbSzamlaPartner.TabIndex = 7;
            // 
            // lblFizMod
            // 
            this.lblFizMod.AutoSize = true;
            this.lblFizMod.Location = new System.Drawing.Point(6, 204);
            this.lblFizMod.Name = "lblFizMod";
            this.lblFizMod.Size = new System.Drawing.Size(65, 13);
            this.lblFizMod.TabIndex = 8;
            this.lblFizMod.Text = "Fizetési mód";
            // 
            // gpPartnerekSzurese
            // 
            this.gpPartnerekSzurese.Controls.Add(this.panelDgw);
            this.gpPartnerekSzurese.Controls.Add(this.panel3);
            this.gpPartnerekSzurese.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpPartnerekSzurese.Location = new System.Drawing.Point(0, 0);
            this.gpPartnerekSzurese.Name = "gpPartnerekSzurese";
            this.gpPartnerekSzurese.Size = new System.Drawing.Size(969, 293);
            this.gpPartnerekSzurese.TabIndex = 53;
            this.gpPartnerekSzurese.TabStop = false;
            this.gpPartnerekSzurese.Text = "Partnerek szűrése";
            // 
            // panelDgw
            // 
            this.panelDgw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDgw.Location = new System.Drawing.Point(3, 80);
            this.panelDgw.Name = "panelDgw";
            this.panelDgw.Size = new System.Drawing.Size(963, 210);
            this.panelDgw.TabIndex = 148;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnKereses);
            this.panel3.Controls.Add(this.ckbBizKih);
            this.panel3.Controls.Add(this.lblPartnercsoportok);
            this.panel3.Controls.Add(this.cbPartnerCsoportok);
            this.panel3.Controls.Add(this.btnPartnerSzerkesztese);
            this.panel3.Controls.Add(this.lblTulcsordulas);
            this.panel3.Controls.Add(this.btnUjPartnerFelvetele);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.txbPartnerNev);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.txbPartnerUtcaHazszam);
            this.panel3.Controls.Add(this.txbPartnerIrszam);
            this.panel3.Controls.Add(this.txbPartnerVaros);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(963, 64);
            this.panel3.TabIndex = 147;
            // 
            // btnKereses
            // 
            this.btnKereses.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnKereses.Location = new System.Drawing.Point(620, 7);
            this.btnKereses.Name = "btnKereses";
            this.btnKereses.Size = new System.Drawing.Size(86, 48);
            this.btnKereses.TabIndex = 146;
            this.btnKereses.TabStop = false;
            this.btnKereses.Text = "Keresés";
            this.btnKereses.UseVisualStyleBackColor = false;
            this.btnKereses.Click += new System.EventHandler(this.btnPartnerekKeresese);
            // 
            // ckbBizKih
            // 
            this.ckbBizKih.AutoSize = true;
            this.ckbBizKih.Location = new System.Drawing.Point(412, 36);
            this.ckbBizKih.Name = "ckbBizKih";
            this.ckbBizKih.Size = new System.Drawing.Size(120, 17);
            this.ckbBizKih.TabIndex = 147;
            this.ckbBizKih.Text = " Bizományis partnert";
            this.ckbBizKih.UseVisualStyleBackColor = true;
            this.ckbBizKih.Visible = false;
            // 
            // lblPartnercsoportok
            // 
            this.lblPartnercsoportok.AutoSize = true;
            this.lblPartnercsoportok.Location = new System.Drawing.Point(409, 11);
            this.lblPartnercsoportok.Name = "lblPartnercsoportok";
            this.lblPartnercsoportok.Size = new System.Drawing.Size(88, 13);
            this.lblPartnercsoportok.TabIndex = 145;
            this.lblPartnercsoportok.Text = "Partnercsoportok";
            // 
            // cbPartnerCsoportok
            // 
            this.cbPartnerCsoportok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPartnerCsoportok.FormattingEnabled = true;
            this.cbPartnerCsoportok.Location = new System.Drawing.Point(497, 8);
            this.cbPartnerCsoportok.Name = "cbPartnerCsoportok";
            this.cbPartnerCsoportok.Size = new System.Drawing.Size(117, 21);
            this.cbPartnerCsoportok.TabIndex = 144;
            this.cbPartnerCsoportok.TabStop = false;
            // 
            // btnPartnerSzerkesztese
            // 
            this.btnPartnerSzerkesztese.Location = new System.Drawing.Point(712, 31);
            this.btnPartnerSzerkesztese.Name = "btnPartnerSzerkesztese";
            this.btnPartnerSzerkesztese.Size = new System.Drawing.Size(119, 23);
            this.btnPartnerSzerkesztese.TabIndex = 105;
            this.btnPartnerSzerkesztese.TabStop = false;
            this.btnPartnerSzerkesztese.Text = "Partner szerkesztése";
            this.btnPartnerSzerkesztese.UseVisualStyleBackColor = true;
            this.btnPartnerSzerkesztese.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // lblTulcsordulas
            // 
            this.lblTulcsordulas.AutoSize = true;
            this.lblTulcsordulas.ForeColor = System.Drawing.Color.Red;
            this.lblTulcsordulas.Location = new System.Drawing.Point(529, 37);
            this.lblTulcsordulas.Name = "lblTulcsordulas";
            this.lblTulcsordulas.Size = new System.Drawing.Size(88, 13);
            this.lblTulcsordulas.TabIndex = 104;
            this.lblTulcsordulas.Text = "A lista nem teljes!";
            this.lblTulcsordulas.Visible = false;
            // 
            // btnUjPartnerFelvetele
            // 
            this.btnUjPartnerFelvetele.Location = new System.Drawing.Point(712, 6);
            this.btnUjPartnerFelvetele.Name = "btnUjPartnerFelvetele";
            this.btnUjPartnerFelvetele.Size = new System.Drawing.Size(188, 23);
            this.btnUjPartnerFelvetele.TabIndex = 59;
            this.btnUjPartnerFelvetele.TabStop = false;
            this.btnUjPartnerFelvetele.Text = "Új partner felvétele és kiválasztása";
            this.btnUjPartnerFelvetele.UseVisualStyleBackColor = true;
            this.btnUjPartnerFelvetele.Click += new System.EventHandler(this.PartnerFelvetele);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Partner neve";
            // 
            // txbPartnerNev
            // 
            this.txbPartnerNev.AcceptsReturn = true;
            this.txbPartnerNev.Location = new System.Drawing.Point(80, 8);
            this.txbPartnerNev.Name = "txbPartnerNev";
            this.txbPartnerNev.Size = new System.Drawing.Size(116, 20);
            this.txbPartnerNev.TabIndex = 1;
            this.txbPartnerNev.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPartnerNev_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(202, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Utca, házszám";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 37);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(34, 13);
            this.label13.TabIndex = 20;
            this.label13.Text = "Város";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(202, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(67, 13);
            this.label14.TabIndex = 19;
            this.label14.Text = "Irányítószám";
            // 
            // txbPartnerUtcaHazszam
            // 
            this.txbPartnerUtcaHazszam.Location = new System.Drawing.Point(285, 34);
            this.txbPartnerUtcaHazszam.Name = "txbPartnerUtcaHazszam";
            this.txbPartnerUtcaHazszam.Size = new System.Drawing.Size(116, 20);
            this.txbPartnerUtcaHazszam.TabIndex = 4;
            this.txbPartnerUtcaHazszam.TabStop = false;
            // 
            // txbPartnerIrszam
            // 
            this.txbPartnerIrszam.Location = new System.Drawing.Point(285, 8);
            this.txbPartnerIrszam.Name = "txbPartnerIrszam";
            this.txbPartnerIrszam.Size = new System.Drawing.Size(116, 20);
            this.txbPartnerIrszam.TabIndex = 3;
            this.txbPartnerIrszam.TabStop = false;
            // 
            // txbPartnerVaros
            // 
            this.txbPartnerVaros.Location = new System.Drawing.Point(80, 34);
            this.txbPartnerVaros.Name = "txbPartnerVaros";
            this.txbPartnerVaros.Size = new System.Drawing.Size(116, 20);
            this.txbPartnerVaros.TabIndex = 3;
            this.txbPartnerVaros.TabStop = false;
            // 
            // btnKijeloltekHasznalata
            // 
            this.btnKijeloltekHasznalata.Location = new System.Drawing.Point(546, 14);
            this.btnKijeloltekHasznalata.Name = "btnKijeloltekHasznalata";
            this.btnKijeloltekHasznalata.Size = new System.Drawing.Size(120, 39);
            this.btnKijeloltekHasznalata.TabIndex = 6;
            this.btnKijeloltekHasznalata.Text = "Kiválaszt";
            this.btnKijeloltekHasznalata.UseVisualStyleBackColor = true;
            this.btnKijeloltekHasznalata.Click += new System.EventHandler(this.btnKijeloltekHasznalata_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(813, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 45);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Mégse (Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(546, 59);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(120, 23);
            this.btnClear.TabIndex = 18;
            this.btnClear.Text = "Alaphelyzet";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.BtnClearClick);
            // 
            // lblSzamlaSorszama
            // 
            this.lblSzamlaSorszama.AutoSize = true;
            this.lblSzamlaSorszama.Location = new System.Drawing.Point(725, 46);
            this.lblSzamlaSorszama.Name = "lblSzamlaSorszama";
            this.lblSzamlaSorszama.Size = new System.Drawing.Size(130, 13);
            this.lblSzamlaSorszama.TabIndex = 58;
            this.lblSzamlaSorszama.Text = "Számlán szereplő sorszám";
            // 
            // txbSzamlaSorszama
            // 
            this.txbSzamlaSorszama.Location = new System.Drawing.Point(728, 62);
            this.txbSzamlaSorszama.Name = "txbSzamlaSorszama";
            this.txbSzamlaSorszama.Size = new System.Drawing.Size(148, 20);
            this.txbSzamlaSorszama.TabIndex = 8;
            this.txbSzamlaSorszama.TextChanged += new System.EventHandler(this.txbSzamlaSorszama_TextChanged);
            // 
            // _panelBottom
            // 
            this._panelBottom.Controls.Add(this._btnTetelekMegtekintese);
            this._panelBottom.Controls.Add(this._btnSzamlakMegtekintése);
            this._panelBottom.Controls.Add(this._lblEddigiOsszesVasarlasErtek);
            this._panelBottom.Controls.Add(this._lblEddigiOsszesVasarlas);
            this._panelBottom.Controls.Add(this._lblTerkep);
            this._panelBottom.Controls.Add(this._btnTerkep);
            this._panelBottom.Controls.Add(this.btnKijeloltekHasznalata);
            this._panelBottom.Controls.Add(this.btnClear);
            this._panelBottom.Controls.Add(this.btnCancel);
            this._panelBottom.Controls.Add(this.lblSzamlaSorszama);
            this._panelBottom.Controls.Add(this.btnTovabb);
            this._panelBottom.Controls.Add(this.gpSzamlaAdatai);
            this._panelBottom.Controls.Add(this.txbSzamlaSorszama);
            this._panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelBottom.Location = new System.Drawing.Point(0, 293);
            this._panelBottom.Name = "_panelBottom";
            this._panelBottom.Size = new System.Drawing.Size(969, 306);
            this._panelBottom.TabIndex = 59;
            // 
            // _btnTetelekMegtekintese
            // 
            this._btnTetelekMegtekintese.Location = new System.Drawing.Point(413, 73);
            this._btnTetelekMegtekintese.Name = "_btnTetelekMegtekintese";
            this._btnTetelekMegtekintese.Size = new System.Drawing.Size(122, 23);
            this._btnTetelekMegtekintese.TabIndex = 403;
            this._btnTetelekMegtekintese.Text = "Tételek megtekintése";
            this._btnTetelekMegtekintese.UseVisualStyleBackColor = true;
            this._btnTetelekMegtekintese.Click += new System.EventHandler(this.BtnTetelekMegtekinteseClick);
            // 
            // _btnSzamlakMegtekintése
            // 
            this._btnSzamlakMegtekintése.Location = new System.Drawing.Point(285, 73);
            this._btnSzamlakMegtekintése.Name = "_btnSzamlakMegtekintése";
            this._btnSzamlakMegtekintése.Size = new System.Drawing.Size(122, 23);
            this._btnSzamlakMegtekintése.TabIndex = 402;
            this._btnSzamlakMegtekintése.Text = "Számlák megtekintése";
            this._btnSzamlakMegtekintése.UseVisualStyleBackColor = true;
            this._btnSzamlakMegtekintése.Click += new System.EventHandler(this.BtnSzamlakMegtekintéseClick);
            // 
            // _lblEddigiOsszesVasarlasErtek
            // 
            this._lblEddigiOsszesVasarlasErtek.AutoSize = true;
            this._lblEddigiOsszesVasarlasErtek.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._lblEddigiOsszesVasarlasErtek.Location = new System.Drawing.Point(282, 49);
            this._lblEddigiOsszesVasarlasErtek.Name = "_lblEddigiOsszesVasarlasErtek";
            this._lblEddigiOsszesVasarlasErtek.Size = new System.Drawing.Size(36, 17);
            this._lblEddigiOsszesVasarlasErtek.TabIndex = 401;
            this._lblEddigiOsszesVasarlasErtek.Text = "0 Ft";
            // 
            // _lblEddigiOsszesVasarlas
            // 
            this._lblEddigiOsszesVasarlas.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._lblEddigiOsszesVasarlas.Location = new System.Drawing.Point(280, 14);
            this._lblEddigiOsszesVasarlas.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._lblEddigiOsszesVasarlas.Name = "_lblEddigiOsszesVasarlas";
            this._lblEddigiOsszesVasarlas.Size = new System.Drawing.Size(255, 35);
            this._lblEddigiOsszesVasarlas.TabIndex = 400;
            this._lblEddigiOsszesVasarlas.Text = "Tárgyhavi bruttó készpénzes vásárlások összege:";
            // 
            // _lblTerkep
            // 
            this._lblTerkep.AutoSize = true;
            this._lblTerkep.Location = new System.Drawing.Point(286, 175);
            this._lblTerkep.Name = "_lblTerkep";
            this._lblTerkep.Size = new System.Drawing.Size(41, 13);
            this._lblTerkep.TabIndex = 399;
            this._lblTerkep.Text = "Térkép";
            // 
            // _btnTerkep
            // 
            this._btnTerkep.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_btnTerkep.BackgroundImage")));
            this._btnTerkep.Location = new System.Drawing.Point(283, 120);
            this._btnTerkep.Name = "_btnTerkep";
            this._btnTerkep.Size = new System.Drawing.Size(49, 52);
            this._btnTerkep.TabIndex = 398;
            this._btnTerkep.UseVisualStyleBackColor = true;
            this._btnTerkep.Click += new System.EventHandler(this.BtnTerkepClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gpPartnerekSzurese);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(969, 293);
            this.panel2.TabIndex = 60;
            // 
            // nev
            // 
            this.nev.HeaderText = "Partner neve";
            this.nev.Name = "nev";
            this.nev.ReadOnly = true;
            this.nev.Width = 50;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Viszonteladó";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 50;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Város";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 40;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Irányítószám";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Utca, házszám";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 50;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Besorolása";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 80;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Telefonszám";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 80;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Adószám";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 70;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Kapcsolattartó";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 80;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Azon.";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 30;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Megjegyzés";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 80;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 90;
            this.label1.Text = "Raktár";
            // 
            // _cbxRaktar
            // 
            this._cbxRaktar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxRaktar.FormattingEnabled = true;
            this._cbxRaktar.Location = new System.Drawing.Point(97, 42);
            this._cbxRaktar.Name = "_cbxRaktar";
            this._cbxRaktar.Size = new System.Drawing.Size(154, 21);
            this._cbxRaktar.TabIndex = 89;
            // 
            // UjSzamlaAbstractSzamla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(969, 599);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this._panelBottom);
            this.KeyPreview = true;
            this.Name = "UjSzamlaAbstractSzamla";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Új számla készítése";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UjSzamlaAbstractSzamla_KeyDown);
            this.gpSzamlaAdatai.ResumeLayout(false);
            this.gpSzamlaAdatai.PerformLayout();
            this.gpPartnerekSzurese.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this._panelBottom.ResumeLayout(false);
            this._panelBottom.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.Label label2;
        private Label label1;
        public ComboBox _cbxRaktar;
        private Label uzletlabel;
        public ComboBox cbxUzletKivalasztasa;
    }
}
