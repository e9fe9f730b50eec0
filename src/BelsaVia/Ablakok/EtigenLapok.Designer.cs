namespace BelsaVia.Ablakok
{
    partial class Etigen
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
            this.jobbalso = new System.Windows.Forms.ComboBox();
            this.kozepalso = new System.Windows.Forms.ComboBox();
            this.balalso = new System.Windows.Forms.ComboBox();
            this.kozepso = new System.Windows.Forms.ComboBox();
            this.jobfelso = new System.Windows.Forms.ComboBox();
            this.kozepsofelso = new System.Windows.Forms.ComboBox();
            this.balfelso = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._szelesseg = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._magassag = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this._sorokszama = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this._oszlopokszama = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this._kihagyas = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this._egyeniszoveg = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this._betumeret = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this._balmargo = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this._felsomargo = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this._cimkemargo = new System.Windows.Forms.NumericUpDown();
            this._szoveg = new System.Windows.Forms.Label();
            this._dgv = new System.Windows.Forms.DataGridView();
            this.label16 = new System.Windows.Forms.Label();
            this._egyeniszoveg2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this._egyeniszoveg3 = new System.Windows.Forms.TextBox();
            this.nyomtatasiElonezet = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this._cbxSablonok = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this._keret = new System.Windows.Forms.CheckBox();
            this._sablonnev = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this._elvalasztovonalak = new System.Windows.Forms.CheckBox();
            this._fekvo = new System.Windows.Forms.CheckBox();
            this._cikkszam = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._egyeniBeallitasok = new System.Windows.Forms.CheckBox();
            this.mozgatasvonalkod = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._szelesseg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._magassag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sorokszama)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._oszlopokszama)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._kihagyas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._betumeret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._balmargo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._felsomargo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cimkemargo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.jobbalso);
            this.panel1.Controls.Add(this.kozepalso);
            this.panel1.Controls.Add(this.balalso);
            this.panel1.Controls.Add(this.kozepso);
            this.panel1.Controls.Add(this.jobfelso);
            this.panel1.Controls.Add(this.kozepsofelso);
            this.panel1.Controls.Add(this.balfelso);
            this.panel1.Location = new System.Drawing.Point(12, 392);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(506, 170);
            this.panel1.TabIndex = 1;
            // 
            // jobbalso
            // 
            this.jobbalso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jobbalso.FormattingEnabled = true;
            this.jobbalso.Items.AddRange(new object[] {
            "",
            "Cikkszám",
            "Gyárikód",
            "Vonalkód",
            "Megnevezés",
            "Egyéni szöveg 1",
            "Egyéni szöveg 2",
            "Egyéni szöveg 3"});
            this.jobbalso.Location = new System.Drawing.Point(380, 144);
            this.jobbalso.Name = "jobbalso";
            this.jobbalso.Size = new System.Drawing.Size(121, 21);
            this.jobbalso.TabIndex = 6;
            // 
            // kozepalso
            // 
            this.kozepalso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kozepalso.FormattingEnabled = true;
            this.kozepalso.Items.AddRange(new object[] {
            "",
            "Cikkszám",
            "Gyárikód",
            "Vonalkód",
            "Megnevezés",
            "Egyéni szöveg 1",
            "Egyéni szöveg 2",
            "Egyéni szöveg 3"});
            this.kozepalso.Location = new System.Drawing.Point(200, 144);
            this.kozepalso.Name = "kozepalso";
            this.kozepalso.Size = new System.Drawing.Size(121, 21);
            this.kozepalso.TabIndex = 5;
            // 
            // balalso
            // 
            this.balalso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.balalso.FormattingEnabled = true;
            this.balalso.Items.AddRange(new object[] {
            "",
            "Cikkszám",
            "Gyárikód",
            "Vonalkód",
            "Megnevezés",
            "Egyéni szöveg 1",
            "Egyéni szöveg 2",
            "Egyéni szöveg 3"});
            this.balalso.Location = new System.Drawing.Point(3, 144);
            this.balalso.Name = "balalso";
            this.balalso.Size = new System.Drawing.Size(121, 21);
            this.balalso.TabIndex = 4;
            // 
            // kozepso
            // 
            this.kozepso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kozepso.FormattingEnabled = true;
            this.kozepso.Items.AddRange(new object[] {
            "",
            "Cikkszám",
            "Gyárikód",
            "Vonalkód",
            "Megnevezés",
            "Egyéni szöveg 1",
            "Egyéni szöveg 2",
            "Egyéni szöveg 3"});
            this.kozepso.Location = new System.Drawing.Point(200, 73);
            this.kozepso.Name = "kozepso";
            this.kozepso.Size = new System.Drawing.Size(121, 21);
            this.kozepso.TabIndex = 3;
            // 
            // jobfelso
            // 
            this.jobfelso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jobfelso.FormattingEnabled = true;
            this.jobfelso.Items.AddRange(new object[] {
            "",
            "Cikkszám",
            "Gyárikód",
            "Vonalkód",
            "Megnevezés",
            "Egyéni szöveg 1",
            "Egyéni szöveg 2",
            "Egyéni szöveg 3"});
            this.jobfelso.Location = new System.Drawing.Point(380, 3);
            this.jobfelso.Name = "jobfelso";
            this.jobfelso.Size = new System.Drawing.Size(121, 21);
            this.jobfelso.TabIndex = 2;
            // 
            // kozepsofelso
            // 
            this.kozepsofelso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kozepsofelso.FormattingEnabled = true;
            this.kozepsofelso.Items.AddRange(new object[] {
            "",
            "Cikkszám",
            "Gyárikód",
            "Vonalkód",
            "Megnevezés",
            "Egyéni szöveg 1",
            "Egyéni szöveg 2",
            "Egyéni szöveg 3"});
            this.kozepsofelso.Location = new System.Drawing.Point(200, 3);
            this.kozepsofelso.Name = "kozepsofelso";
            this.kozepsofelso.Size = new System.Drawing.Size(121, 21);
            this.kozepsofelso.TabIndex = 1;
            // 
            // balfelso
            // 
            this.balfelso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.balfelso.FormattingEnabled = true;
            this.balfelso.Items.AddRange(new object[] {
            "",
            "Cikkszám",
            "Gyárikód",
            "Vonalkód",
            "Megnevezés",
            "Egyéni szöveg 1",
            "Egyéni szöveg 2",
            "Egyéni szöveg 3"});
            this.balfelso.Location = new System.Drawing.Point(3, 3);
            this.balfelso.Name = "balfelso";
            this.balfelso.Size = new System.Drawing.Size(121, 21);
            this.balfelso.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.button1.Location = new System.Drawing.Point(882, 524);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 38);
            this.button1.TabIndex = 16;
            this.button1.Text = "Nyomtatás";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(851, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Címke szélesség";
            // 
            // _szelesseg
            // 
            this._szelesseg.DecimalPlaces = 2;
            this._szelesseg.Location = new System.Drawing.Point(944, 96);
            this._szelesseg.Name = "_szelesseg";
            this._szelesseg.Size = new System.Drawing.Size(50, 20);
            this._szelesseg.TabIndex = 1;
            this._szelesseg.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1000, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "mm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1000, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "mm";
            // 
            // _magassag
            // 
            this._magassag.DecimalPlaces = 2;
            this._magassag.Location = new System.Drawing.Point(944, 118);
            this._magassag.Name = "_magassag";
            this._magassag.Size = new System.Drawing.Size(50, 20);
            this._magassag.TabIndex = 2;
            this._magassag.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(851, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Címke magasság";
            // 
            // _sorokszama
            // 
            this._sorokszama.Location = new System.Drawing.Point(1268, 96);
            this._sorokszama.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this._sorokszama.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._sorokszama.Name = "_sorokszama";
            this._sorokszama.Size = new System.Drawing.Size(50, 20);
            this._sorokszama.TabIndex = 7;
            this._sorokszama.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1248, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "X";
            // 
            // _oszlopokszama
            // 
            this._oszlopokszama.Location = new System.Drawing.Point(1192, 96);
            this._oszlopokszama.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._oszlopokszama.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._oszlopokszama.Name = "_oszlopokszama";
            this._oszlopokszama.Size = new System.Drawing.Size(50, 20);
            this._oszlopokszama.TabIndex = 6;
            this._oszlopokszama.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(1063, 98);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(123, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Oszlopok X sorok száma";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.LightSkyBlue;
            this.button2.Location = new System.Drawing.Point(184, 35);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(34, 22);
            this.button2.TabIndex = 14;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // _kihagyas
            // 
            this._kihagyas.Location = new System.Drawing.Point(1192, 140);
            this._kihagyas.Name = "_kihagyas";
            this._kihagyas.Size = new System.Drawing.Size(50, 20);
            this._kihagyas.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1063, 142);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(123, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Ennyi darabot hagyjon ki";
            // 
            // _egyeniszoveg
            // 
            this._egyeniszoveg.Location = new System.Drawing.Point(529, 408);
            this._egyeniszoveg.Multiline = true;
            this._egyeniszoveg.Name = "_egyeniszoveg";
            this._egyeniszoveg.Size = new System.Drawing.Size(339, 38);
            this._egyeniszoveg.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(528, 391);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Egyéni szöveg 1";
            // 
            // _betumeret
            // 
            this._betumeret.Location = new System.Drawing.Point(1192, 162);
            this._betumeret.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this._betumeret.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._betumeret.Name = "_betumeret";
            this._betumeret.Size = new System.Drawing.Size(50, 20);
            this._betumeret.TabIndex = 9;
            this._betumeret.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1063, 165);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Betűméret";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1000, 192);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 13);
            this.label11.TabIndex = 28;
            this.label11.Text = "mm";
            // 
            // _balmargo
            // 
            this._balmargo.Location = new System.Drawing.Point(944, 190);
            this._balmargo.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this._balmargo.Name = "_balmargo";
            this._balmargo.Size = new System.Drawing.Size(50, 20);
            this._balmargo.TabIndex = 5;
            this._balmargo.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(851, 192);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 13);
            this.label12.TabIndex = 26;
            this.label12.Text = "Oldal bal margó";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(1000, 170);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(23, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "mm";
            // 
            // _felsomargo
            // 
            this._felsomargo.Location = new System.Drawing.Point(944, 168);
            this._felsomargo.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this._felsomargo.Name = "_felsomargo";
            this._felsomargo.Size = new System.Drawing.Size(50, 20);
            this._felsomargo.TabIndex = 4;
            this._felsomargo.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(851, 170);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(88, 13);
            this.label14.TabIndex = 23;
            this.label14.Text = "Oldal felső margó";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(1000, 142);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(23, 13);
            this.label15.TabIndex = 31;
            this.label15.Text = "mm";
            // 
            // _cimkemargo
            // 
            this._cimkemargo.Location = new System.Drawing.Point(944, 140);
            this._cimkemargo.Name = "_cimkemargo";
            this._cimkemargo.Size = new System.Drawing.Size(50, 20);
            this._cimkemargo.TabIndex = 3;
            this._cimkemargo.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // _szoveg
            // 
            this._szoveg.AutoSize = true;
            this._szoveg.Location = new System.Drawing.Point(851, 142);
            this._szoveg.Name = "_szoveg";
            this._szoveg.Size = new System.Drawing.Size(70, 13);
            this._szoveg.TabIndex = 29;
            this._szoveg.Text = "Címke margó";
            // 
            // _dgv
            // 
            this._dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgv.Location = new System.Drawing.Point(12, 63);
            this._dgv.Name = "_dgv";
            this._dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgv.Size = new System.Drawing.Size(833, 322);
            this._dgv.TabIndex = 33;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(528, 449);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(85, 13);
            this.label16.TabIndex = 35;
            this.label16.Text = "Egyéni szöveg 2";
            // 
            // _egyeniszoveg2
            // 
            this._egyeniszoveg2.Location = new System.Drawing.Point(529, 466);
            this._egyeniszoveg2.Multiline = true;
            this._egyeniszoveg2.Name = "_egyeniszoveg2";
            this._egyeniszoveg2.Size = new System.Drawing.Size(339, 38);
            this._egyeniszoveg2.TabIndex = 11;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(527, 507);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 13);
            this.label17.TabIndex = 37;
            this.label17.Text = "Egyéni szöveg 3";
            // 
            // _egyeniszoveg3
            // 
            this._egyeniszoveg3.Location = new System.Drawing.Point(528, 524);
            this._egyeniszoveg3.Multiline = true;
            this._egyeniszoveg3.Name = "_egyeniszoveg3";
            this._egyeniszoveg3.Size = new System.Drawing.Size(339, 38);
            this._egyeniszoveg3.TabIndex = 12;
            // 
            // nyomtatasiElonezet
            // 
            this.nyomtatasiElonezet.BackColor = System.Drawing.SystemColors.Control;
            this.nyomtatasiElonezet.Location = new System.Drawing.Point(882, 449);
            this.nyomtatasiElonezet.Name = "nyomtatasiElonezet";
            this.nyomtatasiElonezet.Size = new System.Drawing.Size(112, 38);
            this.nyomtatasiElonezet.TabIndex = 15;
            this.nyomtatasiElonezet.Text = "Előnézet";
            this.nyomtatasiElonezet.UseVisualStyleBackColor = false;
            this.nyomtatasiElonezet.Click += new System.EventHandler(this.nyomtatasiElonezet_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.DarkSalmon;
            this.button3.Location = new System.Drawing.Point(416, 12);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(102, 45);
            this.button3.TabIndex = 17;
            this.button3.Text = "Teljes lista törlése";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // _cbxSablonok
            // 
            this._cbxSablonok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxSablonok.FormattingEnabled = true;
            this._cbxSablonok.Items.AddRange(new object[] {
            "",
            "Cikkszám",
            "Gyárikód",
            "Vonalkód",
            "Megnevezés",
            "Egyéni szöveg 1",
            "Egyéni szöveg 2",
            "Egyéni szöveg 3",
            "E1",
            "E2",
            "E3",
            "E4",
            "E5",
            "E6",
            "E7",
            "E8",
            "E9",
            "E10",
            "E11",
            "E12"});
            this._cbxSablonok.Location = new System.Drawing.Point(944, 66);
            this._cbxSablonok.Name = "_cbxSablonok";
            this._cbxSablonok.Size = new System.Drawing.Size(146, 21);
            this._cbxSablonok.TabIndex = 38;
            this._cbxSablonok.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(852, 71);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 13);
            this.label18.TabIndex = 39;
            this.label18.Text = "Sablon";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(1218, 64);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(100, 23);
            this.button5.TabIndex = 40;
            this.button5.Text = "Sablon mentése";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // _keret
            // 
            this._keret.AutoSize = true;
            this._keret.Location = new System.Drawing.Point(1067, 212);
            this._keret.Name = "_keret";
            this._keret.Size = new System.Drawing.Size(143, 17);
            this._keret.TabIndex = 41;
            this._keret.Text = "Keretes címke                ";
            this._keret.UseVisualStyleBackColor = true;
            // 
            // _sablonnev
            // 
            this._sablonnev.Location = new System.Drawing.Point(1112, 66);
            this._sablonnev.Name = "_sablonnev";
            this._sablonnev.Size = new System.Drawing.Size(100, 20);
            this._sablonnev.TabIndex = 42;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.button4.Location = new System.Drawing.Point(299, 12);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(111, 45);
            this.button4.TabIndex = 43;
            this.button4.Text = "Feltöltés bevételezés alapján";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // _elvalasztovonalak
            // 
            this._elvalasztovonalak.AutoSize = true;
            this._elvalasztovonalak.Checked = true;
            this._elvalasztovonalak.CheckState = System.Windows.Forms.CheckState.Checked;
            this._elvalasztovonalak.Location = new System.Drawing.Point(1067, 192);
            this._elvalasztovonalak.Name = "_elvalasztovonalak";
            this._elvalasztovonalak.Size = new System.Drawing.Size(150, 17);
            this._elvalasztovonalak.TabIndex = 44;
            this._elvalasztovonalak.Text = "Termékelválasztó vonalak";
            this._elvalasztovonalak.UseVisualStyleBackColor = true;
            // 
            // _fekvo
            // 
            this._fekvo.AutoSize = true;
            this._fekvo.Location = new System.Drawing.Point(1067, 232);
            this._fekvo.Name = "_fekvo";
            this._fekvo.Size = new System.Drawing.Size(125, 17);
            this._fekvo.TabIndex = 45;
            this._fekvo.Text = "Fekvő címke            ";
            this._fekvo.UseVisualStyleBackColor = true;
            // 
            // _cikkszam
            // 
            this._cikkszam.Location = new System.Drawing.Point(12, 36);
            this._cikkszam.Name = "_cikkszam";
            this._cikkszam.Size = new System.Drawing.Size(171, 20);
            this._cikkszam.TabIndex = 46;
            this._cikkszam.TextChanged += new System.EventHandler(this._cikkszam_TextChanged);
            this._cikkszam.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 47;
            this.label5.Text = "Gyorskereső";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // _egyeniBeallitasok
            // 
            this._egyeniBeallitasok.AutoSize = true;
            this._egyeniBeallitasok.Location = new System.Drawing.Point(884, 506);
            this._egyeniBeallitasok.Name = "_egyeniBeallitasok";
            this._egyeniBeallitasok.Size = new System.Drawing.Size(143, 17);
            this._egyeniBeallitasok.TabIndex = 48;
            this._egyeniBeallitasok.Text = "Egyéni beállítások          ";
            this._egyeniBeallitasok.UseVisualStyleBackColor = true;
            // 
            // mozgatasvonalkod
            // 
            this.mozgatasvonalkod.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mozgatasvonalkod.Location = new System.Drawing.Point(524, 20);
            this.mozgatasvonalkod.Name = "mozgatasvonalkod";
            this.mozgatasvonalkod.Size = new System.Drawing.Size(284, 29);
            this.mozgatasvonalkod.TabIndex = 49;
            this.mozgatasvonalkod.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mozgatasvonalkod_KeyUp);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(811, 19);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(75, 31);
            this.button6.TabIndex = 50;
            this.button6.Text = "OK";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // Etigen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1364, 580);
            this.Controls.Add(this.mozgatasvonalkod);
            this.Controls.Add(this.button6);
            this.Controls.Add(this._egyeniBeallitasok);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._cikkszam);
            this.Controls.Add(this._fekvo);
            this.Controls.Add(this._elvalasztovonalak);
            this.Controls.Add(this.button4);
            this.Controls.Add(this._sablonnev);
            this.Controls.Add(this._keret);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.label18);
            this.Controls.Add(this._cbxSablonok);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.nyomtatasiElonezet);
            this.Controls.Add(this.label17);
            this.Controls.Add(this._egyeniszoveg3);
            this.Controls.Add(this.label16);
            this.Controls.Add(this._egyeniszoveg2);
            this.Controls.Add(this._dgv);
            this.Controls.Add(this.label15);
            this.Controls.Add(this._cimkemargo);
            this.Controls.Add(this._szoveg);
            this.Controls.Add(this.label11);
            this.Controls.Add(this._balmargo);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this._felsomargo);
            this.Controls.Add(this.label14);
            this.Controls.Add(this._betumeret);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._egyeniszoveg);
            this.Controls.Add(this._kihagyas);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.button2);
            this.Controls.Add(this._sorokszama);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._oszlopokszama);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._magassag);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._szelesseg);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.Name = "Etigen";
            this.Text = "Etikett címke generátor";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._szelesseg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._magassag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sorokszama)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._oszlopokszama)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._kihagyas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._betumeret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._balmargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._felsomargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cimkemargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox balfelso;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown _szelesseg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown _magassag;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown _sorokszama;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown _oszlopokszama;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox jobbalso;
        private System.Windows.Forms.ComboBox kozepalso;
        private System.Windows.Forms.ComboBox balalso;
        private System.Windows.Forms.ComboBox kozepso;
        private System.Windows.Forms.ComboBox jobfelso;
        private System.Windows.Forms.ComboBox kozepsofelso;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.NumericUpDown _kihagyas;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox _egyeniszoveg;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown _betumeret;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown _balmargo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown _felsomargo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown _cimkemargo;
        private System.Windows.Forms.Label _szoveg;
        private System.Windows.Forms.DataGridView _dgv;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox _egyeniszoveg2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox _egyeniszoveg3;
        private System.Windows.Forms.Button nyomtatasiElonezet;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ComboBox _cbxSablonok;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.CheckBox _keret;
        private System.Windows.Forms.TextBox _sablonnev;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.CheckBox _elvalasztovonalak;
        private System.Windows.Forms.CheckBox _fekvo;
        private System.Windows.Forms.TextBox _cikkszam;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox _egyeniBeallitasok;
        private System.Windows.Forms.TextBox mozgatasvonalkod;
        private System.Windows.Forms.Button button6;
    }
}
