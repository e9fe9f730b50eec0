namespace ElveRo
{
    partial class DeviceHelper
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox CimlistabanSzerepel;
        private System.Windows.Forms.CheckBox Bizomanyi;
        private System.Windows.Forms.CheckBox Gyarto;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Label m_lbl_szamlak;
        private System.Windows.Forms.CheckBox AtutalassalFizethet;
        private System.Windows.Forms.CheckedListBox PartnerCsoportok;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox Akciosarakrajogosult;
        private System.Windows.Forms.TextBox m_txt_Internetesfelhasznalonev;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox m_txt_Internetesjelszo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox SzallitasicimNev;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox SzallitasicimCegNev;
        private System.Windows.Forms.Label lbl_SzallitasicimVaros;
        private System.Windows.Forms.TextBox SzallitasicimVaros;
        private System.Windows.Forms.Label lbl_SzallitasicimUtca;
        private System.Windows.Forms.TextBox SzallitasicimUtca;
        private System.Windows.Forms.Label lbl_SzallitasicimCegNev;
        private System.Windows.Forms.Label lbl_SzallitasicimIrszam;
        private System.Windows.Forms.TextBox SzallitasicimIrszam;
        private System.Windows.Forms.TextBox Mobil;
        private System.Windows.Forms.Label m_lbl_mobil;
        private System.Windows.Forms.TextBox Fax;
        private System.Windows.Forms.Label m_lbl_fax;
        private System.Windows.Forms.Label lbl_Megye;
        private System.Windows.Forms.TextBox Megye;
        private System.Windows.Forms.TextBox Adoszam;
        private System.Windows.Forms.Label lbl_Email;
        private System.Windows.Forms.TextBox Email;
        private System.Windows.Forms.Label lbl_Partnernev;
        private System.Windows.Forms.Label lbl_Arkategoria;
        private System.Windows.Forms.TextBox Telefon;
        private System.Windows.Forms.Label lbl_Megjegyzes;
        private System.Windows.Forms.ComboBox cb_arkategoria;
        private System.Windows.Forms.TextBox Megjegyzes;
        private System.Windows.Forms.Label lbl_Varos;
        private System.Windows.Forms.Label lbl_Partnerazonosito;
        private System.Windows.Forms.TextBox Varos;
        private System.Windows.Forms.Label lbl_Irszam;
        private System.Windows.Forms.TextBox Irszam;
        private System.Windows.Forms.Label lbl_Adoszam;
        private System.Windows.Forms.TextBox Partnerazonosito;
        private System.Windows.Forms.TextBox Orszag;
        private System.Windows.Forms.Label lbl_Utca;
        private System.Windows.Forms.Label lbl_Orszag;
        private System.Windows.Forms.TextBox Utca;
        private System.Windows.Forms.Label lbl_Telefon;
        private System.Windows.Forms.Label lbl_AtutalasiNapokSzama;
        private System.Windows.Forms.NumericUpDown m_num_AtutalasiNapokSzama;
        private System.Windows.Forms.TextBox LevelezesicimNev;
        private System.Windows.Forms.Label lbl_LevelezesicimNev;
        private System.Windows.Forms.TextBox LevelezesicimCegNev;
        private System.Windows.Forms.Label lbl_LevelezesicimVaros;
        private System.Windows.Forms.TextBox LevelezesicimVaros;
        private System.Windows.Forms.Label lbl_LevelezesicimUtca;
        private System.Windows.Forms.TextBox LevelezesicimUtca;
        private System.Windows.Forms.Label lbl_LevelezesicimCegNev;
        private System.Windows.Forms.Label lbl_LevelezesicimIrszam;
        private System.Windows.Forms.TextBox LevelezesicimIrszam;
        private System.Windows.Forms.Label lbl_KedvezmenyEgyseg;
        private System.Windows.Forms.ComboBox cb_kedvezmeny;
        private System.Windows.Forms.Label lbl_Kedvezmeny;
        private System.Windows.Forms.Label lbl_Bankszamlaszam;
        private System.Windows.Forms.TextBox Bankszamlaszam;
        private System.Windows.Forms.Label lbl_Weboldal;
        private System.Windows.Forms.TextBox Weboldal;
        private System.Windows.Forms.TextBox Kapcsolattarto5;
        private System.Windows.Forms.TextBox Kapcsolattarto4;
        private System.Windows.Forms.Label lbl_Kapcsolattarto5;
        private System.Windows.Forms.Label lbl_Kapcsolattarto4;
        private System.Windows.Forms.TextBox Kapcsolattarto3;
        private System.Windows.Forms.TextBox Kapcsolattarto2;
        private System.Windows.Forms.TextBox Kapcsolattarto1;
        private System.Windows.Forms.Label lbl_Kapcsolattarto3;
        private System.Windows.Forms.Label lbl_Kapcsolattarto2;
        private System.Windows.Forms.Label lbl_Kapcsolattarto1;
        protected System.Windows.Forms.Button btn_mentes;
        private System.Windows.Forms.CheckBox AlanyiAdomentes;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CegNev;
        protected System.Windows.Forms.Button btn_kiválaszt;
        protected System.Windows.Forms.DataGridView dgvPartners;
        private System.Windows.Forms.Button ceginformacio;
        public System.Windows.Forms.TextBox tbCegnev;
        private System.Windows.Forms.Button navper;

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
            this.CimlistabanSzerepel = new System.Windows.Forms.CheckBox();
            this.Bizomanyi = new System.Windows.Forms.CheckBox();
            this.Gyarto = new System.Windows.Forms.CheckBox();
            this.cancel = new System.Windows.Forms.Button();
            this.m_lbl_szamlak = new System.Windows.Forms.Label();
            this.btn_mentes = new System.Windows.Forms.Button();
            this.AtutalassalFizethet = new System.Windows.Forms.CheckBox();
            this.PartnerCsoportok = new System.Windows.Forms.CheckedListBox();
            this.label13 = new System.Windows.Forms.Label();
            this.Akciosarakrajogosult = new System.Windows.Forms.CheckBox();
            this.m_txt_Internetesfelhasznalonev = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.m_txt_Internetesjelszo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.SzallitasicimNev = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SzallitasicimCegNev = new System.Windows.Forms.TextBox();
            this.lbl_SzallitasicimVaros = new System.Windows.Forms.Label();
            this.SzallitasicimVaros = new System.Windows.Forms.TextBox();
            this.lbl_SzallitasicimUtca = new System.Windows.Forms.Label();
            this.SzallitasicimUtca = new System.Windows.Forms.TextBox();
            this.lbl_SzallitasicimCegNev = new System.Windows.Forms.Label();
            this.lbl_SzallitasicimIrszam = new System.Windows.Forms.Label();
            this.SzallitasicimIrszam = new System.Windows.Forms.TextBox();
            this.Mobil = new System.Windows.Forms.TextBox();
            this.m_lbl_mobil = new System.Windows.Forms.Label();
            this.Fax = new System.Windows.Forms.TextBox();
            this.m_lbl_fax = new System.Windows.Forms.Label();
            this.lbl_Megye = new System.Windows.Forms.Label();
            this.Megye = new System.Windows.Forms.TextBox();
            this.Adoszam = new System.Windows.Forms.TextBox();
            this.lbl_Email = new System.Windows.Forms.Label();
            this.Email = new System.Windows.Forms.TextBox();
            this.lbl_Partnernev = new System.Windows.Forms.Label();
            this.lbl_Arkategoria = new System.Windows.Forms.Label();
            this.tbCegnev = new System.Windows.Forms.TextBox();
            this.Telefon = new System.Windows.Forms.TextBox();
            this.lbl_Megjegyzes = new System.Windows.Forms.Label();
            this.cb_arkategoria = new System.Windows.Forms.ComboBox();
            this.Megjegyzes = new System.Windows.Forms.TextBox();
            this.lbl_Varos = new System.Windows.Forms.Label();
            this.lbl_Partnerazonosito = new System.Windows.Forms.Label();
            this.Varos = new System.Windows.Forms.TextBox();
            this.lbl_Irszam = new System.Windows.Forms.Label();
            this.Irszam = new System.Windows.Forms.TextBox();
            this.lbl_Adoszam = new System.Windows.Forms.Label();
            this.Partnerazonosito = new System.Windows.Forms.TextBox();
            this.Orszag = new System.Windows.Forms.TextBox();
            this.lbl_Utca = new System.Windows.Forms.Label();
            this.lbl_Orszag = new System.Windows.Forms.Label();
            this.Utca = new System.Windows.Forms.TextBox();
            this.lbl_Telefon = new System.Windows.Forms.Label();
            this.lbl_AtutalasiNapokSzama = new System.Windows.Forms.Label();
            this.m_num_AtutalasiNapokSzama = new System.Windows.Forms.NumericUpDown();
            this.LevelezesicimNev = new System.Windows.Forms.TextBox();
            this.lbl_LevelezesicimNev = new System.Windows.Forms.Label();
            this.LevelezesicimCegNev = new System.Windows.Forms.TextBox();
            this.lbl_LevelezesicimVaros = new System.Windows.Forms.Label();
            this.LevelezesicimVaros = new System.Windows.Forms.TextBox();
            this.lbl_LevelezesicimUtca = new System.Windows.Forms.Label();
            this.LevelezesicimUtca = new System.Windows.Forms.TextBox();
            this.lbl_LevelezesicimCegNev = new System.Windows.Forms.Label();
            this.lbl_LevelezesicimIrszam = new System.Windows.Forms.Label();
            this.LevelezesicimIrszam = new System.Windows.Forms.TextBox();
            this.lbl_KedvezmenyEgyseg = new System.Windows.Forms.Label();
            this.cb_kedvezmeny = new System.Windows.Forms.ComboBox();
            this.lbl_Kedvezmeny = new System.Windows.Forms.Label();
            this.lbl_Bankszamlaszam = new System.Windows.Forms.Label();
            this.Bankszamlaszam = new System.Windows.Forms.TextBox();
            this.lbl_Weboldal = new System.Windows.Forms.Label();
            this.Weboldal = new System.Windows.Forms.TextBox();
            this.Kapcsolattarto5 = new System.Windows.Forms.TextBox();
            this.Kapcsolattarto4 = new System.Windows.Forms.TextBox();
            this.lbl_Kapcsolattarto5 = new System.Windows.Forms.Label();
            this.lbl_Kapcsolattarto4 = new System.Windows.Forms.Label();
            this.Kapcsolattarto3 = new System.Windows.Forms.TextBox();
            this.Kapcsolattarto2 = new System.Windows.Forms.TextBox();
            this.Kapcsolattarto1 = new System.Windows.Forms.TextBox();
            this.lbl_Kapcsolattarto3 = new System.Windows.Forms.Label();
            this.lbl_Kapcsolattarto2 = new System.Windows.Forms.Label();
            this.lbl_Kapcsolattarto1 = new System.Windows.Forms.Label();
            this.AlanyiAdomentes = new System.Windows.Forms.CheckBox();
            this.dgvPartners = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ceginformacio = new System.Windows.Forms.Button();
            this.CegNev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_kiválaszt = new System.Windows.Forms.Button();
            this.navper = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_AtutalasiNapokSzama)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartners)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CimlistabanSzerepel
            // 
            this.CimlistabanSzerepel.AutoSize = true;
            this.CimlistabanSzerepel.Location = new System.Drawing.Point(430, 343);
            this.CimlistabanSzerepel.Name = ImageToken.ChangeDatabase(394134);
            this.CimlistabanSzerepel.Size = new System.Drawing.Size(123, 17);
            this.CimlistabanSzerepel.TabIndex = 40;
            this.CimlistabanSzerepel.Text = ImageToken.ChangeDatabase(391774);
            this.CimlistabanSzerepel.UseVisualStyleBackColor = true;
            // 
            // Bizomanyi
            // 
            this.Bizomanyi.AutoSize = true;
            this.Bizomanyi.Location = new System.Drawing.Point(291, 359);
            this.Bizomanyi.Name = ImageToken.ChangeDatabase(394177);
            this.Bizomanyi.Size = new System.Drawing.Size(73, 17);
            this.Bizomanyi.TabIndex = 38;
            this.Bizomanyi.Text = ImageToken.ChangeDatabase(391714);
            this.Bizomanyi.UseVisualStyleBackColor = true;
            // 
            // Gyarto
            // 
            this.Gyarto.AutoSize = true;
            this.Gyarto.Location = new System.Drawing.Point(291, 343);
            this.Gyarto.Name = ImageToken.ChangeDatabase(394200);
            this.Gyarto.Size = new System.Drawing.Size(72, 17);
            this.Gyarto.TabIndex = 37;
            this.Gyarto.Text = ImageToken.ChangeDatabase(204043);
            this.Gyarto.UseVisualStyleBackColor = true;
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(340, 527);
            this.cancel.Name = ImageToken.ChangeDatabase(394217);
            this.cancel.Size = new System.Drawing.Size(63, 42);
            this.cancel.TabIndex = 44;
            this.cancel.Text = ImageToken.ChangeDatabase(314422);
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // m_lbl_szamlak
            // 
            this.m_lbl_szamlak.AutoSize = true;
            this.m_lbl_szamlak.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_lbl_szamlak.Location = new System.Drawing.Point(378, 508);
            this.m_lbl_szamlak.Name = ImageToken.ChangeDatabase(299653);
            this.m_lbl_szamlak.Size = new System.Drawing.Size(175, 13);
            this.m_lbl_szamlak.TabIndex = 77;
            this.m_lbl_szamlak.Text = ImageToken.ChangeDatabase(394232);
            // 
            // btn_mentes
            // 
            this.btn_mentes.BackColor = System.Drawing.Color.DarkSalmon;
            this.btn_mentes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_mentes.Location = new System.Drawing.Point(409, 527);
            this.btn_mentes.Name = ImageToken.ChangeDatabase(302762);
            this.btn_mentes.Size = new System.Drawing.Size(147, 42);
            this.btn_mentes.TabIndex = 43;
            this.btn_mentes.Text = ImageToken.ChangeDatabase(394309);
            this.btn_mentes.UseVisualStyleBackColor = false;
            this.btn_mentes.Click += new System.EventHandler(this.btn_mentes_Click);
            // 
            // AtutalassalFizethet
            // 
            this.AtutalassalFizethet.AutoSize = true;
            this.AtutalassalFizethet.Location = new System.Drawing.Point(291, 327);
            this.AtutalassalFizethet.Name = ImageToken.ChangeDatabase(276784);
            this.AtutalassalFizethet.Size = new System.Drawing.Size(114, 17);
            this.AtutalassalFizethet.TabIndex = 36;
            this.AtutalassalFizethet.Text = ImageToken.ChangeDatabase(391733);
            this.AtutalassalFizethet.UseVisualStyleBackColor = true;
            // 
            // PartnerCsoportok
            // 
            this.PartnerCsoportok.FormattingEnabled = true;
            this.PartnerCsoportok.Location = new System.Drawing.Point(291, 402);
            this.PartnerCsoportok.Name = ImageToken.ChangeDatabase(394344);
            this.PartnerCsoportok.Size = new System.Drawing.Size(262, 94);
            this.PartnerCsoportok.TabIndex = 42;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(288, 386);
            this.label13.Name = ImageToken.ChangeDatabase(276337);
            this.label13.Size = new System.Drawing.Size(88, 13);
            this.label13.TabIndex = 114;
            this.label13.Text = ImageToken.ChangeDatabase(276376);
            // 
            // Akciosarakrajogosult
            // 
            this.Akciosarakrajogosult.AutoSize = true;
            this.Akciosarakrajogosult.Checked = true;
            this.Akciosarakrajogosult.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Akciosarakrajogosult.Location = new System.Drawing.Point(430, 359);
            this.Akciosarakrajogosult.Name = ImageToken.ChangeDatabase(394371);
            this.Akciosarakrajogosult.Size = new System.Drawing.Size(130, 17);
            this.Akciosarakrajogosult.TabIndex = 41;
            this.Akciosarakrajogosult.Text = ImageToken.ChangeDatabase(391828);
            this.Akciosarakrajogosult.UseVisualStyleBackColor = true;
            // 
            // m_txt_Internetesfelhasznalonev
            // 
            this.m_txt_Internetesfelhasznalonev.Location = new System.Drawing.Point(106, 285);
            this.m_txt_Internetesfelhasznalonev.Name = ImageToken.ChangeDatabase(394418);
            this.m_txt_Internetesfelhasznalonev.Size = new System.Drawing.Size(171, 20);
            this.m_txt_Internetesfelhasznalonev.TabIndex = 14;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 309);
            this.label12.Name = ImageToken.ChangeDatabase(299244);
            this.label12.Size = new System.Drawing.Size(83, 13);
            this.label12.TabIndex = 419;
            this.label12.Text = ImageToken.ChangeDatabase(394473);
            // 
            // m_txt_Internetesjelszo
            // 
            this.m_txt_Internetesjelszo.Location = new System.Drawing.Point(106, 306);
            this.m_txt_Internetesjelszo.Name = ImageToken.ChangeDatabase(394508);
            this.m_txt_Internetesjelszo.Size = new System.Drawing.Size(171, 20);
            this.m_txt_Internetesjelszo.TabIndex = 15;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 288);
            this.label11.Name = ImageToken.ChangeDatabase(277287);
            this.label11.Size = new System.Drawing.Size(81, 13);
            this.label11.TabIndex = 418;
            this.label11.Text = ImageToken.ChangeDatabase(394547);
            // 
            // SzallitasicimNev
            // 
            this.SzallitasicimNev.Location = new System.Drawing.Point(106, 461);
            this.SzallitasicimNev.Name = ImageToken.ChangeDatabase(394580);
            this.SzallitasicimNev.Size = new System.Drawing.Size(171, 20);
            this.SzallitasicimNev.TabIndex = 21;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(11, 464);
            this.label9.Name = ImageToken.ChangeDatabase(343418);
            this.label9.Size = new System.Drawing.Size(73, 13);
            this.label9.TabIndex = 416;
            this.label9.Text = ImageToken.ChangeDatabase(394613);
            // 
            // SzallitasicimCegNev
            // 
            this.SzallitasicimCegNev.Location = new System.Drawing.Point(106, 482);
            this.SzallitasicimCegNev.Name = ImageToken.ChangeDatabase(394640);
            this.SzallitasicimCegNev.Size = new System.Drawing.Size(171, 20);
            this.SzallitasicimCegNev.TabIndex = 22;
            // 
            // lbl_SzallitasicimVaros
            // 
            this.lbl_SzallitasicimVaros.AutoSize = true;
            this.lbl_SzallitasicimVaros.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_SzallitasicimVaros.Location = new System.Drawing.Point(11, 527);
            this.lbl_SzallitasicimVaros.Name = ImageToken.ChangeDatabase(277623);
            this.lbl_SzallitasicimVaros.Size = new System.Drawing.Size(70, 13);
            this.lbl_SzallitasicimVaros.TabIndex = 413;
            this.lbl_SzallitasicimVaros.Text = ImageToken.ChangeDatabase(394679);
            // 
            // SzallitasicimVaros
            // 
            this.SzallitasicimVaros.Location = new System.Drawing.Point(106, 524);
            this.SzallitasicimVaros.Name = ImageToken.ChangeDatabase(394704);
            this.SzallitasicimVaros.Size = new System.Drawing.Size(171, 20);
            this.SzallitasicimVaros.TabIndex = 24;
            this.SzallitasicimVaros.TextChanged += new System.EventHandler(this.SzallitasicimVaros_TextChanged);
            // 
            // lbl_SzallitasicimUtca
            // 
            this.lbl_SzallitasicimUtca.AutoSize = true;
            this.lbl_SzallitasicimUtca.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_SzallitasicimUtca.Location = new System.Drawing.Point(11, 548);
            this.lbl_SzallitasicimUtca.Name = ImageToken.ChangeDatabase(277313);
            this.lbl_SzallitasicimUtca.Size = new System.Drawing.Size(93, 13);
            this.lbl_SzallitasicimUtca.TabIndex = 410;
            this.lbl_SzallitasicimUtca.Text = ImageToken.ChangeDatabase(394741);
            // 
            // SzallitasicimUtca
            // 
            this.SzallitasicimUtca.Location = new System.Drawing.Point(106, 545);
            this.SzallitasicimUtca.Name = ImageToken.ChangeDatabase(394776);
            this.SzallitasicimUtca.Size = new System.Drawing.Size(171, 20);
            this.SzallitasicimUtca.TabIndex = 25;
            // 
            // lbl_SzallitasicimCegNev
            // 
            this.lbl_SzallitasicimCegNev.AutoSize = true;
            this.lbl_SzallitasicimCegNev.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_SzallitasicimCegNev.Location = new System.Drawing.Point(11, 485);
            this.lbl_SzallitasicimCegNev.Name = ImageToken.ChangeDatabase(277245);
            this.lbl_SzallitasicimCegNev.Size = new System.Drawing.Size(80, 13);
            this.lbl_SzallitasicimCegNev.TabIndex = 412;
            this.lbl_SzallitasicimCegNev.Text = ImageToken.ChangeDatabase(394811);
            // 
            // lbl_SzallitasicimIrszam
            // 
            this.lbl_SzallitasicimIrszam.AutoSize = true;
            this.lbl_SzallitasicimIrszam.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_SzallitasicimIrszam.Location = new System.Drawing.Point(11, 505);
            this.lbl_SzallitasicimIrszam.Name = ImageToken.ChangeDatabase(277145);
            this.lbl_SzallitasicimIrszam.Size = new System.Drawing.Size(76, 13);
            this.lbl_SzallitasicimIrszam.TabIndex = 411;
            this.lbl_SzallitasicimIrszam.Text = ImageToken.ChangeDatabase(394838);
            // 
            // SzallitasicimIrszam
            // 
            this.SzallitasicimIrszam.Location = new System.Drawing.Point(106, 503);
            this.SzallitasicimIrszam.Name = ImageToken.ChangeDatabase(394867);
            this.SzallitasicimIrszam.Size = new System.Drawing.Size(171, 20);
            this.SzallitasicimIrszam.TabIndex = 23;
            this.SzallitasicimIrszam.TextChanged += new System.EventHandler(this.SzallitasicimIrszam_TextChanged);
            // 
            // Mobil
            // 
            this.Mobil.Location = new System.Drawing.Point(106, 180);
            this.Mobil.Name = ImageToken.ChangeDatabase(394906);
            this.Mobil.Size = new System.Drawing.Size(171, 20);
            this.Mobil.TabIndex = 9;
            // 
            // m_lbl_mobil
            // 
            this.m_lbl_mobil.AutoSize = true;
            this.m_lbl_mobil.Location = new System.Drawing.Point(11, 183);
            this.m_lbl_mobil.Name = ImageToken.ChangeDatabase(299992);
            this.m_lbl_mobil.Size = new System.Drawing.Size(32, 13);
            this.m_lbl_mobil.TabIndex = 406;
            this.m_lbl_mobil.Text = ImageToken.ChangeDatabase(290444);
            // 
            // Fax
            // 
            this.Fax.Location = new System.Drawing.Point(106, 201);
            this.Fax.Name = ImageToken.ChangeDatabase(277084);
            this.Fax.Size = new System.Drawing.Size(171, 20);
            this.Fax.TabIndex = 10;
            // 
            // m_lbl_fax
            // 
            this.m_lbl_fax.AutoSize = true;
            this.m_lbl_fax.Location = new System.Drawing.Point(11, 204);
            this.m_lbl_fax.Name = ImageToken.ChangeDatabase(277347);
            this.m_lbl_fax.Size = new System.Drawing.Size(24, 13);
            this.m_lbl_fax.TabIndex = 404;
            this.m_lbl_fax.Text = ImageToken.ChangeDatabase(290455);
            // 
            // lbl_Megye
            // 
            this.lbl_Megye.AutoSize = true;
            this.lbl_Megye.Location = new System.Drawing.Point(11, 78);
            this.lbl_Megye.Name = ImageToken.ChangeDatabase(277041);
            this.lbl_Megye.Size = new System.Drawing.Size(39, 13);
            this.lbl_Megye.TabIndex = 402;
            this.lbl_Megye.Text = ImageToken.ChangeDatabase(290409);
            // 
            // Megye
            // 
            this.Megye.Location = new System.Drawing.Point(106, 75);
            this.Megye.Name = ImageToken.ChangeDatabase(394923);
            this.Megye.Size = new System.Drawing.Size(171, 20);
            this.Megye.TabIndex = 4;
            // 
            // Adoszam
            // 
            this.Adoszam.Location = new System.Drawing.Point(106, 222);
            this.Adoszam.Name = ImageToken.ChangeDatabase(394940);
            this.Adoszam.Size = new System.Drawing.Size(117, 20);
            this.Adoszam.TabIndex = 11;
            // 
            // lbl_Email
            // 
            this.lbl_Email.AutoSize = true;
            this.lbl_Email.Location = new System.Drawing.Point(11, 246);
            this.lbl_Email.Name = ImageToken.ChangeDatabase(276736);
            this.lbl_Email.Size = new System.Drawing.Size(35, 13);
            this.lbl_Email.TabIndex = 399;
            this.lbl_Email.Text = ImageToken.ChangeDatabase(277071);
            // 
            // Email
            // 
            this.Email.Location = new System.Drawing.Point(106, 243);
            this.Email.Name = ImageToken.ChangeDatabase(277024);
            this.Email.Size = new System.Drawing.Size(171, 20);
            this.Email.TabIndex = 12;
            // 
            // lbl_Partnernev
            // 
            this.lbl_Partnernev.AutoSize = true;
            this.lbl_Partnernev.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbl_Partnernev.Location = new System.Drawing.Point(11, 15);
            this.lbl_Partnernev.Name = ImageToken.ChangeDatabase(276618);
            this.lbl_Partnernev.Size = new System.Drawing.Size(72, 13);
            this.lbl_Partnernev.TabIndex = 389;
            this.lbl_Partnernev.Text = ImageToken.ChangeDatabase(394961);
            // 
            // lbl_Arkategoria
            // 
            this.lbl_Arkategoria.AutoSize = true;
            this.lbl_Arkategoria.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbl_Arkategoria.Location = new System.Drawing.Point(11, 373);
            this.lbl_Arkategoria.Name = ImageToken.ChangeDatabase(394988);
            this.lbl_Arkategoria.Size = new System.Drawing.Size(65, 13);
            this.lbl_Arkategoria.TabIndex = 398;
            this.lbl_Arkategoria.Text = ImageToken.ChangeDatabase(395017);
            // 
            // tbCegnev
            // 
            this.tbCegnev.Location = new System.Drawing.Point(106, 12);
            this.tbCegnev.Name = ImageToken.ChangeDatabase(395042);
            this.tbCegnev.Size = new System.Drawing.Size(348, 20);
            this.tbCegnev.TabIndex = 1;
            this.tbCegnev.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCegnev_KeyDown);
            // 
            // Telefon
            // 
            this.Telefon.Location = new System.Drawing.Point(106, 159);
            this.Telefon.Name = ImageToken.ChangeDatabase(277216);
            this.Telefon.Size = new System.Drawing.Size(171, 20);
            this.Telefon.TabIndex = 8;
            // 
            // lbl_Megjegyzes
            // 
            this.lbl_Megjegyzes.AutoSize = true;
            this.lbl_Megjegyzes.Location = new System.Drawing.Point(11, 330);
            this.lbl_Megjegyzes.Name = ImageToken.ChangeDatabase(387452);
            this.lbl_Megjegyzes.Size = new System.Drawing.Size(63, 13);
            this.lbl_Megjegyzes.TabIndex = 390;
            this.lbl_Megjegyzes.Text = ImageToken.ChangeDatabase(270170);
            // 
            // cb_arkategoria
            // 
            this.cb_arkategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_arkategoria.FormattingEnabled = true;
            this.cb_arkategoria.Location = new System.Drawing.Point(106, 369);
            this.cb_arkategoria.Name = ImageToken.ChangeDatabase(392632);
            this.cb_arkategoria.Size = new System.Drawing.Size(171, 21);
            this.cb_arkategoria.TabIndex = 18;
            // 
            // Megjegyzes
            // 
            this.Megjegyzes.Location = new System.Drawing.Point(106, 327);
            this.Megjegyzes.Name = ImageToken.ChangeDatabase(276665);
            this.Megjegyzes.Size = new System.Drawing.Size(171, 20);
            this.Megjegyzes.TabIndex = 16;
            // 
            // lbl_Varos
            // 
            this.lbl_Varos.AutoSize = true;
            this.lbl_Varos.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbl_Varos.Location = new System.Drawing.Point(11, 120);
            this.lbl_Varos.Name = ImageToken.ChangeDatabase(279213);
            this.lbl_Varos.Size = new System.Drawing.Size(38, 13);
            this.lbl_Varos.TabIndex = 393;
            this.lbl_Varos.Text = ImageToken.ChangeDatabase(395071);
            // 
            // lbl_Partnerazonosito
            // 
            this.lbl_Partnerazonosito.AutoSize = true;
            this.lbl_Partnerazonosito.Location = new System.Drawing.Point(11, 36);
            this.lbl_Partnerazonosito.Name = ImageToken.ChangeDatabase(383275);
            this.lbl_Partnerazonosito.Size = new System.Drawing.Size(88, 13);
            this.lbl_Partnerazonosito.TabIndex = 395;
            this.lbl_Partnerazonosito.Text = ImageToken.ChangeDatabase(276751);
            // 
            // Varos
            // 
            this.Varos.Location = new System.Drawing.Point(106, 117);
            this.Varos.Name = ImageToken.ChangeDatabase(276886);
            this.Varos.Size = new System.Drawing.Size(171, 20);
            this.Varos.TabIndex = 6;
            this.Varos.TextChanged += new System.EventHandler(this.Varos_TextChanged);
            // 
            // lbl_Irszam
            // 
            this.lbl_Irszam.AutoSize = true;
            this.lbl_Irszam.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbl_Irszam.Location = new System.Drawing.Point(11, 99);
            this.lbl_Irszam.Name = ImageToken.ChangeDatabase(383338);
            this.lbl_Irszam.Size = new System.Drawing.Size(71, 13);
            this.lbl_Irszam.TabIndex = 392;
            this.lbl_Irszam.Text = ImageToken.ChangeDatabase(395084);
            // 
            // Irszam
            // 
            this.Irszam.Location = new System.Drawing.Point(106, 96);
            this.Irszam.Name = ImageToken.ChangeDatabase(277005);
            this.Irszam.Size = new System.Drawing.Size(171, 20);
            this.Irszam.TabIndex = 5;
            this.Irszam.TextChanged += new System.EventHandler(this.Irszam_TextChanged);
            // 
            // lbl_Adoszam
            // 
            this.lbl_Adoszam.AutoSize = true;
            this.lbl_Adoszam.Location = new System.Drawing.Point(11, 225);
            this.lbl_Adoszam.Name = ImageToken.ChangeDatabase(318314);
            this.lbl_Adoszam.Size = new System.Drawing.Size(50, 13);
            this.lbl_Adoszam.TabIndex = 396;
            this.lbl_Adoszam.Text = ImageToken.ChangeDatabase(277056);
            // 
            // Partnerazonosito
            // 
            this.Partnerazonosito.Location = new System.Drawing.Point(106, 33);
            this.Partnerazonosito.Name = ImageToken.ChangeDatabase(395111);
            this.Partnerazonosito.Size = new System.Drawing.Size(171, 20);
            this.Partnerazonosito.TabIndex = 2;
            // 
            // Orszag
            // 
            this.Orszag.Location = new System.Drawing.Point(106, 54);
            this.Orszag.Name = ImageToken.ChangeDatabase(277126);
            this.Orszag.Size = new System.Drawing.Size(171, 20);
            this.Orszag.TabIndex = 3;
            // 
            // lbl_Utca
            // 
            this.lbl_Utca.AutoSize = true;
            this.lbl_Utca.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbl_Utca.Location = new System.Drawing.Point(11, 141);
            this.lbl_Utca.Name = ImageToken.ChangeDatabase(382038);
            this.lbl_Utca.Size = new System.Drawing.Size(81, 13);
            this.lbl_Utca.TabIndex = 394;
            this.lbl_Utca.Text = ImageToken.ChangeDatabase(395150);
            // 
            // lbl_Orszag
            // 
            this.lbl_Orszag.AutoSize = true;
            this.lbl_Orszag.Location = new System.Drawing.Point(11, 57);
            this.lbl_Orszag.Name = ImageToken.ChangeDatabase(382680);
            this.lbl_Orszag.Size = new System.Drawing.Size(40, 13);
            this.lbl_Orszag.TabIndex = 397;
            this.lbl_Orszag.Text = ImageToken.ChangeDatabase(287010);
            // 
            // Utca
            // 
            this.Utca.Location = new System.Drawing.Point(106, 138);
            this.Utca.Name = ImageToken.ChangeDatabase(277362);
            this.Utca.Size = new System.Drawing.Size(171, 20);
            this.Utca.TabIndex = 7;
            // 
            // lbl_Telefon
            // 
            this.lbl_Telefon.AutoSize = true;
            this.lbl_Telefon.Location = new System.Drawing.Point(11, 162);
            this.lbl_Telefon.Name = ImageToken.ChangeDatabase(318262);
            this.lbl_Telefon.Size = new System.Drawing.Size(67, 13);
            this.lbl_Telefon.TabIndex = 391;
            this.lbl_Telefon.Text = ImageToken.ChangeDatabase(312820);
            // 
            // lbl_AtutalasiNapokSzama
            // 
            this.lbl_AtutalasiNapokSzama.AutoSize = true;
            this.lbl_AtutalasiNapokSzama.Location = new System.Drawing.Point(287, 307);
            this.lbl_AtutalasiNapokSzama.Name = ImageToken.ChangeDatabase(316521);
            this.lbl_AtutalasiNapokSzama.Size = new System.Drawing.Size(92, 13);
            this.lbl_AtutalasiNapokSzama.TabIndex = 421;
            this.lbl_AtutalasiNapokSzama.Text = ImageToken.ChangeDatabase(395179);
            // 
            // m_num_AtutalasiNapokSzama
            // 
            this.m_num_AtutalasiNapokSzama.Location = new System.Drawing.Point(385, 304);
            this.m_num_AtutalasiNapokSzama.Name = ImageToken.ChangeDatabase(395214);
            this.m_num_AtutalasiNapokSzama.Size = new System.Drawing.Size(107, 20);
            this.m_num_AtutalasiNapokSzama.TabIndex = 19;
            // 
            // LevelezesicimNev
            // 
            this.LevelezesicimNev.Location = new System.Drawing.Point(385, 71);
            this.LevelezesicimNev.Name = ImageToken.ChangeDatabase(395253);
            this.LevelezesicimNev.Size = new System.Drawing.Size(171, 20);
            this.LevelezesicimNev.TabIndex = 26;
            // 
            // lbl_LevelezesicimNev
            // 
            this.lbl_LevelezesicimNev.AutoSize = true;
            this.lbl_LevelezesicimNev.Location = new System.Drawing.Point(286, 74);
            this.lbl_LevelezesicimNev.Name = ImageToken.ChangeDatabase(502);
            this.lbl_LevelezesicimNev.Size = new System.Drawing.Size(69, 13);
            this.lbl_LevelezesicimNev.TabIndex = 432;
            this.lbl_LevelezesicimNev.Text = ImageToken.ChangeDatabase(395286);
            // 
            // LevelezesicimCegNev
            // 
            this.LevelezesicimCegNev.Location = new System.Drawing.Point(385, 92);
            this.LevelezesicimCegNev.Name = ImageToken.ChangeDatabase(395309);
            this.LevelezesicimCegNev.Size = new System.Drawing.Size(171, 20);
            this.LevelezesicimCegNev.TabIndex = 27;
            // 
            // lbl_LevelezesicimVaros
            // 
            this.lbl_LevelezesicimVaros.AutoSize = true;
            this.lbl_LevelezesicimVaros.Location = new System.Drawing.Point(286, 136);
            this.lbl_LevelezesicimVaros.Name = ImageToken.ChangeDatabase(275702);
            this.lbl_LevelezesicimVaros.Size = new System.Drawing.Size(76, 13);
            this.lbl_LevelezesicimVaros.TabIndex = 431;
            this.lbl_LevelezesicimVaros.Text = ImageToken.ChangeDatabase(395348);
            // 
            // LevelezesicimVaros
            // 
            this.LevelezesicimVaros.Location = new System.Drawing.Point(385, 134);
            this.LevelezesicimVaros.Name = ImageToken.ChangeDatabase(395375);
            this.LevelezesicimVaros.Size = new System.Drawing.Size(171, 20);
            this.LevelezesicimVaros.TabIndex = 29;
            this.LevelezesicimVaros.TextChanged += new System.EventHandler(this.LevelezesicimVaros_TextChanged);
            // 
            // lbl_LevelezesicimUtca
            // 
            this.lbl_LevelezesicimUtca.AutoSize = true;
            this.lbl_LevelezesicimUtca.Location = new System.Drawing.Point(286, 158);
            this.lbl_LevelezesicimUtca.Name = ImageToken.ChangeDatabase(295323);
            this.lbl_LevelezesicimUtca.Size = new System.Drawing.Size(99, 13);
            this.lbl_LevelezesicimUtca.TabIndex = 428;
            this.lbl_LevelezesicimUtca.Text = ImageToken.ChangeDatabase(395412);
            // 
            // LevelezesicimUtca
            // 
            this.LevelezesicimUtca.Location = new System.Drawing.Point(385, 155);
            this.LevelezesicimUtca.Name = ImageToken.ChangeDatabase(395449);
            this.LevelezesicimUtca.Size = new System.Drawing.Size(171, 20);
            this.LevelezesicimUtca.TabIndex = 30;
            // 
            // lbl_LevelezesicimCegNev
            // 
            this.lbl_LevelezesicimCegNev.AutoSize = true;
            this.lbl_LevelezesicimCegNev.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_LevelezesicimCegNev.Location = new System.Drawing.Point(286, 95);
            this.lbl_LevelezesicimCegNev.Name = ImageToken.ChangeDatabase(296922);
            this.lbl_LevelezesicimCegNev.Size = new System.Drawing.Size(86, 13);
            this.lbl_LevelezesicimCegNev.TabIndex = 430;
            this.lbl_LevelezesicimCegNev.Text = ImageToken.ChangeDatabase(395484);
            // 
            // lbl_LevelezesicimIrszam
            // 
            this.lbl_LevelezesicimIrszam.AutoSize = true;
            this.lbl_LevelezesicimIrszam.Location = new System.Drawing.Point(286, 116);
            this.lbl_LevelezesicimIrszam.Name = ImageToken.ChangeDatabase(296909);
            this.lbl_LevelezesicimIrszam.Size = new System.Drawing.Size(82, 13);
            this.lbl_LevelezesicimIrszam.TabIndex = 429;
            this.lbl_LevelezesicimIrszam.Text = ImageToken.ChangeDatabase(395513);
            // 
            // LevelezesicimIrszam
            // 
            this.LevelezesicimIrszam.Location = new System.Drawing.Point(385, 113);
            this.LevelezesicimIrszam.Name = ImageToken.ChangeDatabase(395544);
            this.LevelezesicimIrszam.Size = new System.Drawing.Size(171, 20);
            this.LevelezesicimIrszam.TabIndex = 28;
            this.LevelezesicimIrszam.TextChanged += new System.EventHandler(this.LevelezesicimIrszam_TextChanged);
            // 
            // lbl_KedvezmenyEgyseg
            // 
            this.lbl_KedvezmenyEgyseg.AutoSize = true;
            this.lbl_KedvezmenyEgyseg.Location = new System.Drawing.Point(194, 395);
            this.lbl_KedvezmenyEgyseg.Name = ImageToken.ChangeDatabase(395583);
            this.lbl_KedvezmenyEgyseg.Size = new System.Drawing.Size(15, 13);
            this.lbl_KedvezmenyEgyseg.TabIndex = 435;
            this.lbl_KedvezmenyEgyseg.Text = ImageToken.ChangeDatabase(112046);
            // 
            // cb_kedvezmeny
            // 
            this.cb_kedvezmeny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_kedvezmeny.FormattingEnabled = true;
            this.cb_kedvezmeny.Location = new System.Drawing.Point(106, 391);
            this.cb_kedvezmeny.Name = ImageToken.ChangeDatabase(395646);
            this.cb_kedvezmeny.Size = new System.Drawing.Size(86, 21);
            this.cb_kedvezmeny.TabIndex = 20;
            // 
            // lbl_Kedvezmeny
            // 
            this.lbl_Kedvezmeny.AutoSize = true;
            this.lbl_Kedvezmeny.Location = new System.Drawing.Point(11, 395);
            this.lbl_Kedvezmeny.Name = ImageToken.ChangeDatabase(316389);
            this.lbl_Kedvezmeny.Size = new System.Drawing.Size(94, 13);
            this.lbl_Kedvezmeny.TabIndex = 433;
            this.lbl_Kedvezmeny.Text = ImageToken.ChangeDatabase(395691);
            // 
            // lbl_Bankszamlaszam
            // 
            this.lbl_Bankszamlaszam.AutoSize = true;
            this.lbl_Bankszamlaszam.Location = new System.Drawing.Point(11, 351);
            this.lbl_Bankszamlaszam.Name = ImageToken.ChangeDatabase(395724);
            this.lbl_Bankszamlaszam.Size = new System.Drawing.Size(88, 13);
            this.lbl_Bankszamlaszam.TabIndex = 437;
            this.lbl_Bankszamlaszam.Text = ImageToken.ChangeDatabase(290951);
            // 
            // Bankszamlaszam
            // 
            this.Bankszamlaszam.Location = new System.Drawing.Point(106, 348);
            this.Bankszamlaszam.Name = ImageToken.ChangeDatabase(395761);
            this.Bankszamlaszam.Size = new System.Drawing.Size(171, 20);
            this.Bankszamlaszam.TabIndex = 17;
            // 
            // lbl_Weboldal
            // 
            this.lbl_Weboldal.AutoSize = true;
            this.lbl_Weboldal.Location = new System.Drawing.Point(11, 267);
            this.lbl_Weboldal.Name = ImageToken.ChangeDatabase(395798);
            this.lbl_Weboldal.Size = new System.Drawing.Size(52, 13);
            this.lbl_Weboldal.TabIndex = 439;
            this.lbl_Weboldal.Text = ImageToken.ChangeDatabase(395823);
            // 
            // Weboldal
            // 
            this.Weboldal.Location = new System.Drawing.Point(106, 264);
            this.Weboldal.Name = ImageToken.ChangeDatabase(395840);
            this.Weboldal.Size = new System.Drawing.Size(171, 20);
            this.Weboldal.TabIndex = 13;
            // 
            // Kapcsolattarto5
            // 
            this.Kapcsolattarto5.Location = new System.Drawing.Point(385, 283);
            this.Kapcsolattarto5.Name = ImageToken.ChangeDatabase(395865);
            this.Kapcsolattarto5.Size = new System.Drawing.Size(171, 20);
            this.Kapcsolattarto5.TabIndex = 35;
            // 
            // Kapcsolattarto4
            // 
            this.Kapcsolattarto4.Location = new System.Drawing.Point(385, 262);
            this.Kapcsolattarto4.Name = ImageToken.ChangeDatabase(395910);
            this.Kapcsolattarto4.Size = new System.Drawing.Size(171, 20);
            this.Kapcsolattarto4.TabIndex = 34;
            // 
            // lbl_Kapcsolattarto5
            // 
            this.lbl_Kapcsolattarto5.AutoSize = true;
            this.lbl_Kapcsolattarto5.Location = new System.Drawing.Point(286, 286);
            this.lbl_Kapcsolattarto5.Name = ImageToken.ChangeDatabase(390205);
            this.lbl_Kapcsolattarto5.Size = new System.Drawing.Size(72, 13);
            this.lbl_Kapcsolattarto5.TabIndex = 447;
            this.lbl_Kapcsolattarto5.Text = ImageToken.ChangeDatabase(395961);
            // 
            // lbl_Kapcsolattarto4
            // 
            this.lbl_Kapcsolattarto4.AutoSize = true;
            this.lbl_Kapcsolattarto4.Location = new System.Drawing.Point(286, 265);
            this.lbl_Kapcsolattarto4.Name = ImageToken.ChangeDatabase(390222);
            this.lbl_Kapcsolattarto4.Size = new System.Drawing.Size(85, 13);
            this.lbl_Kapcsolattarto4.TabIndex = 446;
            this.lbl_Kapcsolattarto4.Text = ImageToken.ChangeDatabase(395986);
            // 
            // Kapcsolattarto3
            // 
            this.Kapcsolattarto3.Location = new System.Drawing.Point(385, 241);
            this.Kapcsolattarto3.Name = ImageToken.ChangeDatabase(396017);
            this.Kapcsolattarto3.Size = new System.Drawing.Size(171, 20);
            this.Kapcsolattarto3.TabIndex = 33;
            // 
            // Kapcsolattarto2
            // 
            this.Kapcsolattarto2.Location = new System.Drawing.Point(385, 220);
            this.Kapcsolattarto2.Name = ImageToken.ChangeDatabase(396068);
            this.Kapcsolattarto2.Size = new System.Drawing.Size(171, 20);
            this.Kapcsolattarto2.TabIndex = 32;
            // 
            // Kapcsolattarto1
            // 
            this.Kapcsolattarto1.Location = new System.Drawing.Point(385, 199);
            this.Kapcsolattarto1.Name = ImageToken.ChangeDatabase(396125);
            this.Kapcsolattarto1.Size = new System.Drawing.Size(171, 20);
            this.Kapcsolattarto1.TabIndex = 31;
            // 
            // lbl_Kapcsolattarto3
            // 
            this.lbl_Kapcsolattarto3.AutoSize = true;
            this.lbl_Kapcsolattarto3.Location = new System.Drawing.Point(286, 244);
            this.lbl_Kapcsolattarto3.Name = ImageToken.ChangeDatabase(297200);
            this.lbl_Kapcsolattarto3.Size = new System.Drawing.Size(70, 13);
            this.lbl_Kapcsolattarto3.TabIndex = 442;
            this.lbl_Kapcsolattarto3.Text = ImageToken.ChangeDatabase(396166);
            // 
            // lbl_Kapcsolattarto2
            // 
            this.lbl_Kapcsolattarto2.AutoSize = true;
            this.lbl_Kapcsolattarto2.Location = new System.Drawing.Point(286, 223);
            this.lbl_Kapcsolattarto2.Name = ImageToken.ChangeDatabase(299343);
            this.lbl_Kapcsolattarto2.Size = new System.Drawing.Size(102, 13);
            this.lbl_Kapcsolattarto2.TabIndex = 441;
            this.lbl_Kapcsolattarto2.Text = ImageToken.ChangeDatabase(396193);
            // 
            // lbl_Kapcsolattarto1
            // 
            this.lbl_Kapcsolattarto1.AutoSize = true;
            this.lbl_Kapcsolattarto1.Location = new System.Drawing.Point(286, 202);
            this.lbl_Kapcsolattarto1.Name = ImageToken.ChangeDatabase(299432);
            this.lbl_Kapcsolattarto1.Size = new System.Drawing.Size(96, 13);
            this.lbl_Kapcsolattarto1.TabIndex = 440;
            this.lbl_Kapcsolattarto1.Text = ImageToken.ChangeDatabase(396232);
            // 
            // AlanyiAdomentes
            // 
            this.AlanyiAdomentes.AutoSize = true;
            this.AlanyiAdomentes.Location = new System.Drawing.Point(430, 327);
            this.AlanyiAdomentes.Name = ImageToken.ChangeDatabase(396269);
            this.AlanyiAdomentes.Size = new System.Drawing.Size(109, 17);
            this.AlanyiAdomentes.TabIndex = 39;
            this.AlanyiAdomentes.Text = ImageToken.ChangeDatabase(396280);
            this.AlanyiAdomentes.UseVisualStyleBackColor = true;
            // 
            // dgvPartners
            // 
            this.dgvPartners.AllowUserToAddRows = false;
            this.dgvPartners.AllowUserToDeleteRows = false;
            this.dgvPartners.AllowUserToOrderColumns = true;
            this.dgvPartners.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPartners.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPartners.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvPartners.Location = new System.Drawing.Point(570, 0);
            this.dgvPartners.MultiSelect = false;
            this.dgvPartners.Name = ImageToken.ChangeDatabase(396313);
            this.dgvPartners.ReadOnly = true;
            this.dgvPartners.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPartners.Size = new System.Drawing.Size(627, 435);
            this.dgvPartners.TabIndex = 448;
            this.dgvPartners.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvPartners_CellValueNeeded);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.navper);
            this.panel1.Controls.Add(this.ceginformacio);
            this.panel1.Controls.Add(this.tbCegnev);
            this.panel1.Controls.Add(this.cancel);
            this.panel1.Controls.Add(this.AlanyiAdomentes);
            this.panel1.Controls.Add(this.Gyarto);
            this.panel1.Controls.Add(this.Kapcsolattarto5);
            this.panel1.Controls.Add(this.Bizomanyi);
            this.panel1.Controls.Add(this.Kapcsolattarto4);
            this.panel1.Controls.Add(this.CimlistabanSzerepel);
            this.panel1.Controls.Add(this.lbl_Kapcsolattarto5);
            this.panel1.Controls.Add(this.m_lbl_szamlak);
            this.panel1.Controls.Add(this.lbl_Kapcsolattarto4);
            this.panel1.Controls.Add(this.btn_mentes);
            this.panel1.Controls.Add(this.Kapcsolattarto3);
            this.panel1.Controls.Add(this.AtutalassalFizethet);
            this.panel1.Controls.Add(this.Kapcsolattarto2);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.Kapcsolattarto1);
            this.panel1.Controls.Add(this.PartnerCsoportok);
            this.panel1.Controls.Add(this.lbl_Kapcsolattarto3);
            this.panel1.Controls.Add(this.Akciosarakrajogosult);
            this.panel1.Controls.Add(this.lbl_Kapcsolattarto2);
            this.panel1.Controls.Add(this.lbl_Telefon);
            this.panel1.Controls.Add(this.lbl_Kapcsolattarto1);
            this.panel1.Controls.Add(this.Utca);
            this.panel1.Controls.Add(this.lbl_Weboldal);
            this.panel1.Controls.Add(this.lbl_Orszag);
            this.panel1.Controls.Add(this.Weboldal);
            this.panel1.Controls.Add(this.lbl_Utca);
            this.panel1.Controls.Add(this.lbl_Bankszamlaszam);
            this.panel1.Controls.Add(this.Orszag);
            this.panel1.Controls.Add(this.Bankszamlaszam);
            this.panel1.Controls.Add(this.Partnerazonosito);
            this.panel1.Controls.Add(this.lbl_KedvezmenyEgyseg);
            this.panel1.Controls.Add(this.lbl_Adoszam);
            this.panel1.Controls.Add(this.cb_kedvezmeny);
            this.panel1.Controls.Add(this.Irszam);
            this.panel1.Controls.Add(this.lbl_Kedvezmeny);
            this.panel1.Controls.Add(this.lbl_Irszam);
            this.panel1.Controls.Add(this.LevelezesicimNev);
            this.panel1.Controls.Add(this.Varos);
            this.panel1.Controls.Add(this.lbl_LevelezesicimNev);
            this.panel1.Controls.Add(this.lbl_Partnerazonosito);
            this.panel1.Controls.Add(this.LevelezesicimCegNev);
            this.panel1.Controls.Add(this.lbl_Varos);
            this.panel1.Controls.Add(this.lbl_LevelezesicimVaros);
            this.panel1.Controls.Add(this.Megjegyzes);
            this.panel1.Controls.Add(this.LevelezesicimVaros);
            this.panel1.Controls.Add(this.cb_arkategoria);
            this.panel1.Controls.Add(this.lbl_LevelezesicimUtca);
            this.panel1.Controls.Add(this.lbl_Megjegyzes);
            this.panel1.Controls.Add(this.LevelezesicimUtca);
            this.panel1.Controls.Add(this.Telefon);
            this.panel1.Controls.Add(this.lbl_LevelezesicimCegNev);
            this.panel1.Controls.Add(this.lbl_Arkategoria);
            this.panel1.Controls.Add(this.lbl_LevelezesicimIrszam);
            this.panel1.Controls.Add(this.lbl_Partnernev);
            this.panel1.Controls.Add(this.LevelezesicimIrszam);
            this.panel1.Controls.Add(this.Email);
            this.panel1.Controls.Add(this.m_num_AtutalasiNapokSzama);
            this.panel1.Controls.Add(this.lbl_Email);
            this.panel1.Controls.Add(this.lbl_AtutalasiNapokSzama);
            this.panel1.Controls.Add(this.Adoszam);
            this.panel1.Controls.Add(this.m_txt_Internetesfelhasznalonev);
            this.panel1.Controls.Add(this.Megye);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.lbl_Megye);
            this.panel1.Controls.Add(this.m_txt_Internetesjelszo);
            this.panel1.Controls.Add(this.m_lbl_fax);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.Fax);
            this.panel1.Controls.Add(this.SzallitasicimNev);
            this.panel1.Controls.Add(this.m_lbl_mobil);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.Mobil);
            this.panel1.Controls.Add(this.SzallitasicimCegNev);
            this.panel1.Controls.Add(this.SzallitasicimIrszam);
            this.panel1.Controls.Add(this.lbl_SzallitasicimVaros);
            this.panel1.Controls.Add(this.lbl_SzallitasicimIrszam);
            this.panel1.Controls.Add(this.SzallitasicimVaros);
            this.panel1.Controls.Add(this.lbl_SzallitasicimCegNev);
            this.panel1.Controls.Add(this.lbl_SzallitasicimUtca);
            this.panel1.Controls.Add(this.SzallitasicimUtca);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = ImageToken.ChangeDatabase(298998);
            this.panel1.Size = new System.Drawing.Size(570, 597);
            this.panel1.TabIndex = 449;
            // 
            // ceginformacio
            // 
            this.ceginformacio.Location = new System.Drawing.Point(454, 11);
            this.ceginformacio.Name = ImageToken.ChangeDatabase(396354);
            this.ceginformacio.Size = new System.Drawing.Size(103, 41);
            this.ceginformacio.TabIndex = 448;
            this.ceginformacio.Text = ImageToken.ChangeDatabase(396375);
            this.ceginformacio.UseVisualStyleBackColor = true;
            this.ceginformacio.Click += new System.EventHandler(this.ceginformacio_Click);
            // 
            // CegNev
            // 
            this.CegNev.HeaderText = ImageToken.ChangeDatabase(276497);
            this.CegNev.Name = ImageToken.ChangeDatabase(301856);
            // 
            // btn_kiválaszt
            // 
            this.btn_kiválaszt.Location = new System.Drawing.Point(576, 527);
            this.btn_kiválaszt.Name = ImageToken.ChangeDatabase(396418);
            this.btn_kiválaszt.Size = new System.Drawing.Size(172, 42);
            this.btn_kiválaszt.TabIndex = 450;
            this.btn_kiválaszt.Text = ImageToken.ChangeDatabase(389853);
            this.btn_kiválaszt.UseVisualStyleBackColor = true;
            this.btn_kiválaszt.Click += new System.EventHandler(this.btn_kiválaszt_Click);
            // 
            // navper
            // 
            this.navper.Location = new System.Drawing.Point(223, 221);
            this.navper.Name = ImageToken.ChangeDatabase(396449);
            this.navper.Size = new System.Drawing.Size(55, 22);
            this.navper.TabIndex = 448;
            this.navper.Text = ImageToken.ChangeDatabase(396484);
            this.navper.UseVisualStyleBackColor = true;
            this.navper.Click += new System.EventHandler(this.navper_Click);
            // 
            // DeviceHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(1197, 597);
            this.Controls.Add(this.btn_kiválaszt);
            this.Controls.Add(this.dgvPartners);
            this.Controls.Add(this.panel1);
            this.Name = ImageToken.ChangeDatabase(396499);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ImageToken.ChangeDatabase(263278);
            ((System.ComponentModel.ISupportInitialize)(this.m_num_AtutalasiNapokSzama)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartners)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
