namespace BelsaVia.Ablakok.lekerdezesek
{
    partial class termekEladasiAdatai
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
            this.cbPartnercsoport = new System.Windows.Forms.ComboBox();
            this.lblPartnercsoport = new System.Windows.Forms.Label();
            this.ckbGyujtoszamlakkal = new System.Windows.Forms.CheckBox();
            this.btnPartnerTorol = new System.Windows.Forms.Button();
            this.txbPartner = new System.Windows.Forms.TextBox();
            this.btnPartnerKivalasztasa = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.partnerArkat = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this._btnMindentKijelol = new System.Windows.Forms.Button();
            this._btnDiagramErtekrol = new System.Windows.Forms.Button();
            this._btnDiagramMennyisegrol = new System.Windows.Forms.Button();
            this.termekekKereseseGp1 = new BelsaVia.Controls.TermekekKereseseGp();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnLekerdez = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbRaktarak = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgw = new System.Windows.Forms.DataGridView();
            this._cbEvMegnevezese = new System.Windows.Forms.ComboBox();
            this.lblEvMegnevezes = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
            this.SuspendLayout();
            // 
            // cbPartnercsoport
            // 
            this.cbPartnercsoport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPartnercsoport.FormattingEnabled = true;
            this.cbPartnercsoport.Location = new System.Drawing.Point(216, 143);
            this.cbPartnercsoport.Name = "cbPartnercsoport";
            this.cbPartnercsoport.Size = new System.Drawing.Size(105, 21);
            this.cbPartnercsoport.TabIndex = 112;
            // 
            // lblPartnercsoport
            // 
            this.lblPartnercsoport.AutoSize = true;
            this.lblPartnercsoport.Location = new System.Drawing.Point(140, 149);
            this.lblPartnercsoport.Name = "lblPartnercsoport";
            this.lblPartnercsoport.Size = new System.Drawing.Size(76, 13);
            this.lblPartnercsoport.TabIndex = 111;
            this.lblPartnercsoport.Text = "Partnercsoport";
            // 
            // ckbGyujtoszamlakkal
            // 
            this.ckbGyujtoszamlakkal.AutoSize = true;
            this.ckbGyujtoszamlakkal.Checked = true;
            this.ckbGyujtoszamlakkal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbGyujtoszamlakkal.Location = new System.Drawing.Point(476, 119);
            this.ckbGyujtoszamlakkal.Name = "ckbGyujtoszamlakkal";
            this.ckbGyujtoszamlakkal.Size = new System.Drawing.Size(108, 17);
            this.ckbGyujtoszamlakkal.TabIndex = 110;
            this.ckbGyujtoszamlakkal.Text = "Gyüjtőszámlákkal";
            this.ckbGyujtoszamlakkal.UseVisualStyleBackColor = true;
            // 
            // btnPartnerTorol
            // 
            this.btnPartnerTorol.Location = new System.Drawing.Point(400, 117);
            this.btnPartnerTorol.Name = "btnPartnerTorol";
            this.btnPartnerTorol.Size = new System.Drawing.Size(40, 21);
            this.btnPartnerTorol.TabIndex = 109;
            this.btnPartnerTorol.Text = "Töröl";
            this.btnPartnerTorol.UseVisualStyleBackColor = true;
            this.btnPartnerTorol.Click += new System.EventHandler(this.BtnPartnerTorolClick);
            // 
            // txbPartner
            // 
            this.txbPartner.Enabled = false;
            this.txbPartner.Location = new System.Drawing.Point(216, 117);
            this.txbPartner.Name = "txbPartner";
            this.txbPartner.Size = new System.Drawing.Size(178, 20);
            this.txbPartner.TabIndex = 108;
            // 
            // btnPartnerKivalasztasa
            // 
            this.btnPartnerKivalasztasa.Location = new System.Drawing.Point(143, 116);
            this.btnPartnerKivalasztasa.Name = "btnPartnerKivalasztasa";
            this.btnPartnerKivalasztasa.Size = new System.Drawing.Size(67, 21);
            this.btnPartnerKivalasztasa.TabIndex = 107;
            this.btnPartnerKivalasztasa.Text = "Partner";
            this.btnPartnerKivalasztasa.UseVisualStyleBackColor = true;
            this.btnPartnerKivalasztasa.Click += new System.EventHandler(this.BtnPartnerKivalasztasaClick);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(12, 117);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(85, 20);
            this.dateTimePicker1.TabIndex = 24;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(12, 143);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(85, 20);
            this.dateTimePicker2.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(103, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 105;
            this.label1.Text = "- tól";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(103, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 106;
            this.label2.Text = "- ig";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._cbEvMegnevezese);
            this.panel1.Controls.Add(this.lblEvMegnevezes);
            this.panel1.Controls.Add(this.partnerArkat);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this._btnMindentKijelol);
            this.panel1.Controls.Add(this._btnDiagramErtekrol);
            this.panel1.Controls.Add(this._btnDiagramMennyisegrol);
            this.panel1.Controls.Add(this.termekekKereseseGp1);
            this.panel1.Controls.Add(this.cbPartnercsoport);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnLekerdez);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnPartnerTorol);
            this.panel1.Controls.Add(this.cbRaktarak);
            this.panel1.Controls.Add(this.dateTimePicker2);
            this.panel1.Controls.Add(this.btnPartnerKivalasztasa);
            this.panel1.Controls.Add(this.txbPartner);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.ckbGyujtoszamlakkal);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblPartnercsoport);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1264, 173);
            this.panel1.TabIndex = 108;
            // 
            // partnerArkat
            // 
            this.partnerArkat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.partnerArkat.FormattingEnabled = true;
            this.partnerArkat.Location = new System.Drawing.Point(427, 143);
            this.partnerArkat.Name = "partnerArkat";
            this.partnerArkat.Size = new System.Drawing.Size(157, 21);
            this.partnerArkat.TabIndex = 163;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(330, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 162;
            this.label4.Text = "Partner árkategória";
            // 
            // _btnMindentKijelol
            // 
            this._btnMindentKijelol.Location = new System.Drawing.Point(879, 82);
            this._btnMindentKijelol.Name = "_btnMindentKijelol";
            this._btnMindentKijelol.Size = new System.Drawing.Size(122, 29);
            this._btnMindentKijelol.TabIndex = 161;
            this._btnMindentKijelol.Text = "Összeset kijelöl";
            this._btnMindentKijelol.UseVisualStyleBackColor = true;
            this._btnMindentKijelol.Click += new System.EventHandler(this._btnMindentKijelol_Click);
            // 
            // _btnDiagramErtekrol
            // 
            this._btnDiagramErtekrol.BackColor = System.Drawing.Color.PaleGreen;
            this._btnDiagramErtekrol.Location = new System.Drawing.Point(879, 11);
            this._btnDiagramErtekrol.Name = "_btnDiagramErtekrol";
            this._btnDiagramErtekrol.Size = new System.Drawing.Size(122, 36);
            this._btnDiagramErtekrol.TabIndex = 160;
            this._btnDiagramErtekrol.Text = "Diagram értékről";
            this._btnDiagramErtekrol.UseVisualStyleBackColor = false;
            this._btnDiagramErtekrol.Click += new System.EventHandler(this._btnDiagramErtekrol_Click);
            // 
            // _btnDiagramMennyisegrol
            // 
            this._btnDiagramMennyisegrol.BackColor = System.Drawing.Color.PaleGreen;
            this._btnDiagramMennyisegrol.Location = new System.Drawing.Point(879, 47);
            this._btnDiagramMennyisegrol.Name = "_btnDiagramMennyisegrol";
            this._btnDiagramMennyisegrol.Size = new System.Drawing.Size(122, 35);
            this._btnDiagramMennyisegrol.TabIndex = 159;
            this._btnDiagramMennyisegrol.Text = "Diagram mennyiségről";
            this._btnDiagramMennyisegrol.UseVisualStyleBackColor = false;
            this._btnDiagramMennyisegrol.Click += new System.EventHandler(this._btnDiagramMennyisegrol_Click);
            // 
            // termekekKereseseGp1
            // 
            this.termekekKereseseGp1.Location = new System.Drawing.Point(12, 5);
            this.termekekKereseseGp1.Name = "termekekKereseseGp1";
            this.termekekKereseseGp1.Size = new System.Drawing.Size(861, 108);
            this.termekekKereseseGp1.TabIndex = 113;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnExport.Location = new System.Drawing.Point(879, 115);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(122, 47);
            this.btnExport.TabIndex = 157;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.BtnExportClick);
            // 
            // btnLekerdez
            // 
            this.btnLekerdez.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnLekerdez.Location = new System.Drawing.Point(804, 115);
            this.btnLekerdez.Name = "btnLekerdez";
            this.btnLekerdez.Size = new System.Drawing.Size(69, 47);
            this.btnLekerdez.TabIndex = 28;
            this.btnLekerdez.Text = "Lekérdez";
            this.btnLekerdez.UseVisualStyleBackColor = false;
            this.btnLekerdez.Click += new System.EventHandler(this.BtnLekerdezClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(594, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 108;
            this.label3.Text = "Raktár";
            // 
            // cbRaktarak
            // 
            this.cbRaktarak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRaktarak.FormattingEnabled = true;
            this.cbRaktarak.Location = new System.Drawing.Point(639, 142);
            this.cbRaktarak.Name = "cbRaktarak";
            this.cbRaktarak.Size = new System.Drawing.Size(142, 21);
            this.cbRaktarak.TabIndex = 26;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgw);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 173);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1264, 428);
            this.panel2.TabIndex = 109;
            // 
            // dgw
            // 
            this.dgw.AllowUserToAddRows = false;
            this.dgw.AllowUserToDeleteRows = false;
            this.dgw.AllowUserToOrderColumns = true;
            this.dgw.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgw.Location = new System.Drawing.Point(0, 0);
            this.dgw.Name = "dgw";
            this.dgw.ReadOnly = true;
            this.dgw.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgw.Size = new System.Drawing.Size(1264, 428);
            this.dgw.TabIndex = 0;
            // 
            // _cbEvMegnevezese
            // 
            this._cbEvMegnevezese.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbEvMegnevezese.FormattingEnabled = true;
            this._cbEvMegnevezese.Location = new System.Drawing.Point(639, 115);
            this._cbEvMegnevezese.Name = "_cbEvMegnevezese";
            this._cbEvMegnevezese.Size = new System.Drawing.Size(142, 21);
            this._cbEvMegnevezese.TabIndex = 165;
            // 
            // lblEvMegnevezes
            // 
            this.lblEvMegnevezes.AutoSize = true;
            this.lblEvMegnevezes.Location = new System.Drawing.Point(590, 120);
            this.lblEvMegnevezes.Name = "lblEvMegnevezes";
            this.lblEvMegnevezes.Size = new System.Drawing.Size(41, 13);
            this.lblEvMegnevezes.TabIndex = 164;
            this.lblEvMegnevezes.Text = "Zárt év";
            // 
            // termekEladasiAdatai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 601);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "termekEladasiAdatai";
            this.Text = "Termék eladási adatai";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbRaktarak;
        private System.Windows.Forms.Button btnLekerdez;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnPartnerKivalasztasa;
        private System.Windows.Forms.Button btnPartnerTorol;
        private System.Windows.Forms.TextBox txbPartner;
        private System.Windows.Forms.CheckBox ckbGyujtoszamlakkal;
        private System.Windows.Forms.ComboBox cbPartnercsoport;
        private System.Windows.Forms.Label lblPartnercsoport;
        private Controls.TermekekKereseseGp termekekKereseseGp1;
        private System.Windows.Forms.Button _btnDiagramErtekrol;
        private System.Windows.Forms.Button _btnDiagramMennyisegrol;
        private System.Windows.Forms.Button _btnMindentKijelol;
        private System.Windows.Forms.DataGridView dgw;
        private System.Windows.Forms.ComboBox partnerArkat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox _cbEvMegnevezese;
        private System.Windows.Forms.Label lblEvMegnevezes;
    }
}
