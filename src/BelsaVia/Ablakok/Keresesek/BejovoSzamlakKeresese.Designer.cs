namespace BelsaVia.Ablakok.Keresesek
{
    partial class BejovoSzamlakKeresese
    {
        /// <summary>
        /// Kötelező tervezői változó.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Minden használt erőforrás felszabadítása.
        /// </summary>
        /// <param name="disposing">igaz, ha felügyelt erőforrásokat kell elengedni; különben hamis.</param>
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
        /// A tervezőhöz szükséges metódus - ne módosítsa
        /// a tartalmát a kódszerkesztőben.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this._btnBeszerzestMegnyit = new System.Windows.Forms.Button();
            this.ckbBizonylatotNyomtat = new System.Windows.Forms.CheckBox();
            this.btnSztornoz = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbOsszes = new System.Windows.Forms.RadioButton();
            this.rbNemFizetve = new System.Windows.Forms.RadioButton();
            this.rbFizetve = new System.Windows.Forms.RadioButton();
            this.ckbDatumotFigyelErkezes = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpErkezesTol = new System.Windows.Forms.DateTimePicker();
            this.lblTulcsordulas = new System.Windows.Forms.Label();
            this.ckbLejartak = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpKeltIg = new System.Windows.Forms.DateTimePicker();
            this.cbFizetesiMod = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckbEladás = new System.Windows.Forms.CheckBox();
            this.btnKeres = new System.Windows.Forms.Button();
            this.ckbSajatFelhasznalas = new System.Windows.Forms.CheckBox();
            this.ckbDatumotFigyelKelt = new System.Windows.Forms.CheckBox();
            this.txbBeszallito = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpErkezesIg = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpKeltTol = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txbSzamlaSorszam = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgwBejovoSzamlak = new System.Windows.Forms.DataGridView();
            this.panelOsszegzes = new System.Windows.Forms.Panel();
            this.lblOsszegzes = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwBejovoSzamlak)).BeginInit();
            this.panelOsszegzes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this._btnBeszerzestMegnyit);
            this.panel1.Controls.Add(this.ckbBizonylatotNyomtat);
            this.panel1.Controls.Add(this.btnSztornoz);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.ckbDatumotFigyelErkezes);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.dtpErkezesTol);
            this.panel1.Controls.Add(this.lblTulcsordulas);
            this.panel1.Controls.Add(this.ckbLejartak);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.dtpKeltIg);
            this.panel1.Controls.Add(this.cbFizetesiMod);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.ckbEladás);
            this.panel1.Controls.Add(this.btnKeres);
            this.panel1.Controls.Add(this.ckbSajatFelhasznalas);
            this.panel1.Controls.Add(this.ckbDatumotFigyelKelt);
            this.panel1.Controls.Add(this.txbBeszallito);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.dtpErkezesIg);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtpKeltTol);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txbSzamlaSorszam);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(956, 109);
            this.panel1.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(813, 78);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(117, 23);
            this.btnExport.TabIndex = 152;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.BtnExportClick);
            // 
            // _btnBeszerzestMegnyit
            // 
            this._btnBeszerzestMegnyit.Location = new System.Drawing.Point(813, 54);
            this._btnBeszerzestMegnyit.Name = "_btnBeszerzestMegnyit";
            this._btnBeszerzestMegnyit.Size = new System.Drawing.Size(117, 23);
            this._btnBeszerzestMegnyit.TabIndex = 151;
            this._btnBeszerzestMegnyit.Text = "Beszerzést megnyit";
            this._btnBeszerzestMegnyit.UseVisualStyleBackColor = true;
            this._btnBeszerzestMegnyit.Click += new System.EventHandler(this.BtnBeszerzestMegnyitClick);
            // 
            // ckbBizonylatotNyomtat
            // 
            this.ckbBizonylatotNyomtat.AutoSize = true;
            this.ckbBizonylatotNyomtat.Checked = true;
            this.ckbBizonylatotNyomtat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbBizonylatotNyomtat.Location = new System.Drawing.Point(813, 37);
            this.ckbBizonylatotNyomtat.Name = "ckbBizonylatotNyomtat";
            this.ckbBizonylatotNyomtat.Size = new System.Drawing.Size(117, 17);
            this.ckbBizonylatotNyomtat.TabIndex = 150;
            this.ckbBizonylatotNyomtat.Text = "Bizonylatot nyomtat";
            this.ckbBizonylatotNyomtat.UseVisualStyleBackColor = true;
            // 
            // btnSztornoz
            // 
            this.btnSztornoz.Location = new System.Drawing.Point(813, 8);
            this.btnSztornoz.Name = "btnSztornoz";
            this.btnSztornoz.Size = new System.Drawing.Size(117, 23);
            this.btnSztornoz.TabIndex = 149;
            this.btnSztornoz.Text = "Sztornóz";
            this.btnSztornoz.UseVisualStyleBackColor = true;
            this.btnSztornoz.Click += new System.EventHandler(this.BtnSztornozClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbOsszes);
            this.groupBox1.Controls.Add(this.rbNemFizetve);
            this.groupBox1.Controls.Add(this.rbFizetve);
            this.groupBox1.Location = new System.Drawing.Point(583, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 37);
            this.groupBox1.TabIndex = 148;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fizetve";
            // 
            // rbOsszes
            // 
            this.rbOsszes.AutoSize = true;
            this.rbOsszes.Checked = true;
            this.rbOsszes.Location = new System.Drawing.Point(148, 14);
            this.rbOsszes.Name = "rbOsszes";
            this.rbOsszes.Size = new System.Drawing.Size(59, 17);
            this.rbOsszes.TabIndex = 2;
            this.rbOsszes.TabStop = true;
            this.rbOsszes.Text = "Összes";
            this.rbOsszes.UseVisualStyleBackColor = true;
            // 
            // rbNemFizetve
            // 
            this.rbNemFizetve.AutoSize = true;
            this.rbNemFizetve.Location = new System.Drawing.Point(67, 14);
            this.rbNemFizetve.Name = "rbNemFizetve";
            this.rbNemFizetve.Size = new System.Drawing.Size(81, 17);
            this.rbNemFizetve.TabIndex = 1;
            this.rbNemFizetve.Text = "Nem fizetve";
            this.rbNemFizetve.UseVisualStyleBackColor = true;
            // 
            // rbFizetve
            // 
            this.rbFizetve.AutoSize = true;
            this.rbFizetve.Location = new System.Drawing.Point(7, 14);
            this.rbFizetve.Name = "rbFizetve";
            this.rbFizetve.Size = new System.Drawing.Size(59, 17);
            this.rbFizetve.TabIndex = 0;
            this.rbFizetve.Text = "Fizetve";
            this.rbFizetve.UseVisualStyleBackColor = true;
            // 
            // ckbDatumotFigyelErkezes
            // 
            this.ckbDatumotFigyelErkezes.AutoSize = true;
            this.ckbDatumotFigyelErkezes.Location = new System.Drawing.Point(312, 63);
            this.ckbDatumotFigyelErkezes.Name = "ckbDatumotFigyelErkezes";
            this.ckbDatumotFigyelErkezes.Size = new System.Drawing.Size(66, 17);
            this.ckbDatumotFigyelErkezes.TabIndex = 147;
            this.ckbDatumotFigyelErkezes.Text = "Dátumra";
            this.ckbDatumotFigyelErkezes.UseVisualStyleBackColor = true;
            this.ckbDatumotFigyelErkezes.CheckedChanged += new System.EventHandler(this.CkbDatumotFigyelErkezesCheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(289, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 13);
            this.label9.TabIndex = 146;
            this.label9.Text = "-ig";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(166, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 13);
            this.label8.TabIndex = 145;
            this.label8.Text = "-tól";
            // 
            // dtpErkezesTol
            // 
            this.dtpErkezesTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpErkezesTol.Location = new System.Drawing.Point(67, 61);
            this.dtpErkezesTol.Name = "dtpErkezesTol";
            this.dtpErkezesTol.Size = new System.Drawing.Size(98, 20);
            this.dtpErkezesTol.TabIndex = 144;
            // 
            // lblTulcsordulas
            // 
            this.lblTulcsordulas.AutoSize = true;
            this.lblTulcsordulas.ForeColor = System.Drawing.Color.Red;
            this.lblTulcsordulas.Location = new System.Drawing.Point(219, 86);
            this.lblTulcsordulas.Name = "lblTulcsordulas";
            this.lblTulcsordulas.Size = new System.Drawing.Size(85, 13);
            this.lblTulcsordulas.TabIndex = 143;
            this.lblTulcsordulas.Text = "A lista nem teljes";
            this.lblTulcsordulas.Visible = false;
            // 
            // ckbLejartak
            // 
            this.ckbLejartak.AutoSize = true;
            this.ckbLejartak.Location = new System.Drawing.Point(495, 84);
            this.ckbLejartak.Name = "ckbLejartak";
            this.ckbLejartak.Size = new System.Drawing.Size(64, 17);
            this.ckbLejartak.TabIndex = 20;
            this.ckbLejartak.Text = "Lejártak";
            this.ckbLejartak.UseVisualStyleBackColor = true;
            this.ckbLejartak.CheckedChanged += new System.EventHandler(this.CkbLejartakCheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(165, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "-tól";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(288, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "-ig";
            // 
            // dtpKeltIg
            // 
            this.dtpKeltIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpKeltIg.Location = new System.Drawing.Point(189, 36);
            this.dtpKeltIg.Name = "dtpKeltIg";
            this.dtpKeltIg.Size = new System.Drawing.Size(98, 20);
            this.dtpKeltIg.TabIndex = 17;
            // 
            // cbFizetesiMod
            // 
            this.cbFizetesiMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFizetesiMod.FormattingEnabled = true;
            this.cbFizetesiMod.Location = new System.Drawing.Point(539, 39);
            this.cbFizetesiMod.Name = "cbFizetesiMod";
            this.cbFizetesiMod.Size = new System.Drawing.Size(139, 21);
            this.cbFizetesiMod.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(428, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Fizetési mód";
            // 
            // ckbEladás
            // 
            this.ckbEladás.AutoSize = true;
            this.ckbEladás.Checked = true;
            this.ckbEladás.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbEladás.Location = new System.Drawing.Point(431, 84);
            this.ckbEladás.Name = "ckbEladás";
            this.ckbEladás.Size = new System.Drawing.Size(58, 17);
            this.ckbEladás.TabIndex = 14;
            this.ckbEladás.Text = "Eladás";
            this.ckbEladás.UseVisualStyleBackColor = true;
            // 
            // btnKeres
            // 
            this.btnKeres.Location = new System.Drawing.Point(684, 8);
            this.btnKeres.Name = "btnKeres";
            this.btnKeres.Size = new System.Drawing.Size(75, 23);
            this.btnKeres.TabIndex = 13;
            this.btnKeres.Text = "Keres";
            this.btnKeres.UseVisualStyleBackColor = true;
            this.btnKeres.Click += new System.EventHandler(this.BtnKeresClick);
            // 
            // ckbSajatFelhasznalas
            // 
            this.ckbSajatFelhasznalas.AutoSize = true;
            this.ckbSajatFelhasznalas.Checked = true;
            this.ckbSajatFelhasznalas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbSajatFelhasznalas.Location = new System.Drawing.Point(431, 66);
            this.ckbSajatFelhasznalas.Name = "ckbSajatFelhasznalas";
            this.ckbSajatFelhasznalas.Size = new System.Drawing.Size(111, 17);
            this.ckbSajatFelhasznalas.TabIndex = 11;
            this.ckbSajatFelhasznalas.Text = "Saját felhasználás";
            this.ckbSajatFelhasznalas.UseVisualStyleBackColor = true;
            // 
            // ckbDatumotFigyelKelt
            // 
            this.ckbDatumotFigyelKelt.AutoSize = true;
            this.ckbDatumotFigyelKelt.Location = new System.Drawing.Point(311, 38);
            this.ckbDatumotFigyelKelt.Name = "ckbDatumotFigyelKelt";
            this.ckbDatumotFigyelKelt.Size = new System.Drawing.Size(66, 17);
            this.ckbDatumotFigyelKelt.TabIndex = 10;
            this.ckbDatumotFigyelKelt.Text = "Dátumra";
            this.ckbDatumotFigyelKelt.UseVisualStyleBackColor = true;
            this.ckbDatumotFigyelKelt.CheckedChanged += new System.EventHandler(this.CkbDatumotFigyelCheckedChanged);
            // 
            // txbBeszallito
            // 
            this.txbBeszallito.Location = new System.Drawing.Point(539, 10);
            this.txbBeszallito.Name = "txbBeszallito";
            this.txbBeszallito.Size = new System.Drawing.Size(139, 20);
            this.txbBeszallito.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(428, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Beszállító";
            // 
            // dtpErkezesIg
            // 
            this.dtpErkezesIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpErkezesIg.Location = new System.Drawing.Point(189, 61);
            this.dtpErkezesIg.Name = "dtpErkezesIg";
            this.dtpErkezesIg.Size = new System.Drawing.Size(98, 20);
            this.dtpErkezesIg.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Érkezés";
            // 
            // dtpKeltTol
            // 
            this.dtpKeltTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpKeltTol.Location = new System.Drawing.Point(67, 36);
            this.dtpKeltTol.Name = "dtpKeltTol";
            this.dtpKeltTol.Size = new System.Drawing.Size(98, 20);
            this.dtpKeltTol.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Kelt";
            // 
            // txbSzamlaSorszam
            // 
            this.txbSzamlaSorszam.Location = new System.Drawing.Point(135, 10);
            this.txbSzamlaSorszam.Name = "txbSzamlaSorszam";
            this.txbSzamlaSorszam.Size = new System.Drawing.Size(169, 20);
            this.txbSzamlaSorszam.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Számla sorszáma";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelOsszegzes);
            this.panel2.Controls.Add(this.dgwBejovoSzamlak);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 109);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(956, 550);
            this.panel2.TabIndex = 1;
            // 
            // dgwBejovoSzamlak
            // 
            this.dgwBejovoSzamlak.AllowUserToAddRows = false;
            this.dgwBejovoSzamlak.AllowUserToDeleteRows = false;
            this.dgwBejovoSzamlak.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwBejovoSzamlak.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwBejovoSzamlak.Location = new System.Drawing.Point(0, 0);
            this.dgwBejovoSzamlak.Name = "dgwBejovoSzamlak";
            this.dgwBejovoSzamlak.ReadOnly = true;
            this.dgwBejovoSzamlak.Size = new System.Drawing.Size(956, 550);
            this.dgwBejovoSzamlak.TabIndex = 0;
            // 
            // panelOsszegzes
            // 
            this.panelOsszegzes.Controls.Add(this.lblOsszegzes);
            this.panelOsszegzes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOsszegzes.Location = new System.Drawing.Point(0, 450);
            this.panelOsszegzes.Name = "panelOsszegzes";
            this.panelOsszegzes.Size = new System.Drawing.Size(956, 100);
            this.panelOsszegzes.TabIndex = 1;
            this.panelOsszegzes.Visible = false;
            // 
            // lblOsszegzes
            // 
            this.lblOsszegzes.AutoSize = true;
            this.lblOsszegzes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOsszegzes.Location = new System.Drawing.Point(12, 10);
            this.lblOsszegzes.Name = "lblOsszegzes";
            this.lblOsszegzes.Size = new System.Drawing.Size(67, 13);
            this.lblOsszegzes.TabIndex = 0;
            this.lblOsszegzes.Text = "Összegzés";
            // 
            // BejovoSzamlakKeresese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 659);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "BejovoSzamlakKeresese";
            this.Text = "BejovoSzamlakKeresese";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwBejovoSzamlak)).EndInit();
            this.panelOsszegzes.ResumeLayout(false);
            this.panelOsszegzes.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
