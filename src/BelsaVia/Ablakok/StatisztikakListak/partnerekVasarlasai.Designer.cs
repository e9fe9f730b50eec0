namespace BelsaVia.Ablakok.StatisztikakListak
{
    internal partial class partnerekVasarlasai
    {
        private System.ComponentModel.IContainer components = null;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this._ckbDiagramhozKijelol = new System.Windows.Forms.CheckBox();
            this._btnChartGenerate = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.ckbDatumraSzuressel = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTermekcsoport = new System.Windows.Forms.Label();
            this.btnTermeklistaBetoltese = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnTermekKivalasztasa = new System.Windows.Forms.Button();
            this.cbTermekcsoport = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLekerdez = new System.Windows.Forms.Button();
            this.dtpIg = new System.Windows.Forms.DateTimePicker();
            this.dtpTol = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.partnerDgw1 = new BelsaVia.Alaposztalyok.PartnerDgw();
            this._ckbTortaDiagram = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.partnerDgw1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._ckbTortaDiagram);
            this.panel1.Controls.Add(this._ckbDiagramhozKijelol);
            this.panel1.Controls.Add(this._btnChartGenerate);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.ckbDatumraSzuressel);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnLekerdez);
            this.panel1.Controls.Add(this.dtpIg);
            this.panel1.Controls.Add(this.dtpTol);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(926, 72);
            this.panel1.TabIndex = 0;
            // 
            // _ckbDiagramhozKijelol
            // 
            this._ckbDiagramhozKijelol.AutoSize = true;
            this._ckbDiagramhozKijelol.Location = new System.Drawing.Point(706, 17);
            this._ckbDiagramhozKijelol.Name = "_ckbDiagramhozKijelol";
            this._ckbDiagramhozKijelol.Size = new System.Drawing.Size(111, 17);
            this._ckbDiagramhozKijelol.TabIndex = 16;
            this._ckbDiagramhozKijelol.Text = "Diagramhoz kijelöl";
            this._ckbDiagramhozKijelol.UseVisualStyleBackColor = true;
            this._ckbDiagramhozKijelol.CheckedChanged += new System.EventHandler(this.CkbDiagramhozKijelolCheckedChanged);
            // 
            // _btnChartGenerate
            // 
            this._btnChartGenerate.BackColor = System.Drawing.Color.DarkSeaGreen;
            this._btnChartGenerate.Location = new System.Drawing.Point(706, 38);
            this._btnChartGenerate.Name = "_btnChartGenerate";
            this._btnChartGenerate.Size = new System.Drawing.Size(208, 23);
            this._btnChartGenerate.TabIndex = 15;
            this._btnChartGenerate.Text = "Diagram generálása";
            this._btnChartGenerate.UseVisualStyleBackColor = false;
            this._btnChartGenerate.Click += new System.EventHandler(this.BtnChartGenerateClick);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(625, 38);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 14;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // ckbDatumraSzuressel
            // 
            this.ckbDatumraSzuressel.AutoSize = true;
            this.ckbDatumraSzuressel.Checked = true;
            this.ckbDatumraSzuressel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbDatumraSzuressel.Location = new System.Drawing.Point(77, 53);
            this.ckbDatumraSzuressel.Name = "ckbDatumraSzuressel";
            this.ckbDatumraSzuressel.Size = new System.Drawing.Size(99, 17);
            this.ckbDatumraSzuressel.TabIndex = 13;
            this.ckbDatumraSzuressel.Text = "Dátumra szűrés";
            this.ckbDatumraSzuressel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblTermekcsoport);
            this.groupBox1.Controls.Add(this.btnTermeklistaBetoltese);
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.btnTermekKivalasztasa);
            this.groupBox1.Controls.Add(this.cbTermekcsoport);
            this.groupBox1.Location = new System.Drawing.Point(217, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(402, 65);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Termékre vonatkozó szűkítés";
            // 
            // lblTermekcsoport
            // 
            this.lblTermekcsoport.AutoSize = true;
            this.lblTermekcsoport.Location = new System.Drawing.Point(6, 18);
            this.lblTermekcsoport.Name = "lblTermekcsoport";
            this.lblTermekcsoport.Size = new System.Drawing.Size(78, 13);
            this.lblTermekcsoport.TabIndex = 9;
            this.lblTermekcsoport.Text = "Termékcsoport";
            // 
            // btnTermeklistaBetoltese
            // 
            this.btnTermeklistaBetoltese.Location = new System.Drawing.Point(236, 13);
            this.btnTermeklistaBetoltese.Name = "btnTermeklistaBetoltese";
            this.btnTermeklistaBetoltese.Size = new System.Drawing.Size(151, 23);
            this.btnTermeklistaBetoltese.TabIndex = 5;
            this.btnTermeklistaBetoltese.Text = "Terméklista betöltése";
            this.btnTermeklistaBetoltese.UseVisualStyleBackColor = true;
            this.btnTermeklistaBetoltese.Click += new System.EventHandler(this.BtnTermeklistaBetolteseClick);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(268, 38);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(119, 23);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "Kiválasztás törlése";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.BtnClearClick);
            // 
            // btnTermekKivalasztasa
            // 
            this.btnTermekKivalasztasa.Location = new System.Drawing.Point(70, 38);
            this.btnTermekKivalasztasa.Name = "btnTermekKivalasztasa";
            this.btnTermekKivalasztasa.Size = new System.Drawing.Size(149, 23);
            this.btnTermekKivalasztasa.TabIndex = 4;
            this.btnTermekKivalasztasa.Text = "Termék kiválasztása";
            this.btnTermekKivalasztasa.UseVisualStyleBackColor = true;
            this.btnTermekKivalasztasa.Click += new System.EventHandler(this.BtnTermekKivalasztasaClick);
            // 
            // cbTermekcsoport
            // 
            this.cbTermekcsoport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTermekcsoport.FormattingEnabled = true;
            this.cbTermekcsoport.Location = new System.Drawing.Point(86, 13);
            this.cbTermekcsoport.Name = "cbTermekcsoport";
            this.cbTermekcsoport.Size = new System.Drawing.Size(133, 21);
            this.cbTermekcsoport.TabIndex = 7;
            this.cbTermekcsoport.SelectedIndexChanged += new System.EventHandler(this.CbTermekcsoportSelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Meddig";
            // 
            // btnLekerdez
            // 
            this.btnLekerdez.Location = new System.Drawing.Point(625, 11);
            this.btnLekerdez.Name = "btnLekerdez";
            this.btnLekerdez.Size = new System.Drawing.Size(75, 23);
            this.btnLekerdez.TabIndex = 10;
            this.btnLekerdez.Text = "Lekérdez";
            this.btnLekerdez.UseVisualStyleBackColor = true;
            this.btnLekerdez.Click += new System.EventHandler(this.BtnLekerdezClick);
            // 
            // dtpIg
            // 
            this.dtpIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpIg.Location = new System.Drawing.Point(77, 28);
            this.dtpIg.Name = "dtpIg";
            this.dtpIg.Size = new System.Drawing.Size(93, 20);
            this.dtpIg.TabIndex = 2;
            // 
            // dtpTol
            // 
            this.dtpTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTol.Location = new System.Drawing.Point(77, 5);
            this.dtpTol.Name = "dtpTol";
            this.dtpTol.Size = new System.Drawing.Size(95, 20);
            this.dtpTol.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mikortól";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.partnerDgw1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(926, 349);
            this.panel2.TabIndex = 1;
            // 
            // partnerDgw1
            // 
            this.partnerDgw1.AllowUserToAddRows = false;
            this.partnerDgw1.AllowUserToDeleteRows = false;
            this.partnerDgw1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.partnerDgw1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.partnerDgw1.Location = new System.Drawing.Point(0, 0);
            this.partnerDgw1.Name = "partnerDgw1";
            this.partnerDgw1.ReadOnly = true;
            this.partnerDgw1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.partnerDgw1.Size = new System.Drawing.Size(926, 349);
            this.partnerDgw1.TabIndex = 0;
            // 
            // _ckbTortaDiagram
            // 
            this._ckbTortaDiagram.AutoSize = true;
            this._ckbTortaDiagram.Location = new System.Drawing.Point(823, 15);
            this._ckbTortaDiagram.Name = "_ckbTortaDiagram";
            this._ckbTortaDiagram.Size = new System.Drawing.Size(91, 17);
            this._ckbTortaDiagram.TabIndex = 17;
            this._ckbTortaDiagram.Text = "Torta diagram";
            this._ckbTortaDiagram.UseVisualStyleBackColor = true;
            // 
            // partnerekVasarlasai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 421);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "partnerekVasarlasai";
            this.Text = "Partnerek vásárlási statisztikái";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.partnerDgw1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnLekerdez;
        private System.Windows.Forms.Label lblTermekcsoport;
        private System.Windows.Forms.ComboBox cbTermekcsoport;
        private System.Windows.Forms.Button btnTermeklistaBetoltese;
        private System.Windows.Forms.Button btnTermekKivalasztasa;
        private System.Windows.Forms.DateTimePicker dtpIg;
        private System.Windows.Forms.DateTimePicker dtpTol;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbDatumraSzuressel;
        private System.Windows.Forms.Button btnExport;
        private BelsaVia.Alaposztalyok.PartnerDgw partnerDgw1;
        private System.Windows.Forms.Button _btnChartGenerate;
        private System.Windows.Forms.CheckBox _ckbDiagramhozKijelol;
        private System.Windows.Forms.CheckBox _ckbTortaDiagram;
    }
}
