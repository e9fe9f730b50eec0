namespace BelsaVia.Ablakok.Keresesek
{
    partial class haszon_javitott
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
            this.lekerdez = new System.Windows.Forms.Button();
            this.dgw = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._btnLetezoTermekKivalaszt = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._txbPartnerek = new System.Windows.Forms.TextBox();
            this._txbSzabadszavas = new System.Windows.Forms.TextBox();
            this._cbxKiallito = new System.Windows.Forms.ComboBox();
            this._cbxRaktar = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateZaro = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateKezdo = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxCsoportositas = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this._info = new System.Windows.Forms.Label();
            this._cbxHaszonalap = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lekerdez
            // 
            this.lekerdez.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.lekerdez.Location = new System.Drawing.Point(715, 58);
            this.lekerdez.Name = "lekerdez";
            this.lekerdez.Size = new System.Drawing.Size(107, 46);
            this.lekerdez.TabIndex = 0;
            this.lekerdez.Text = "Lekérdez";
            this.lekerdez.UseVisualStyleBackColor = false;
            this.lekerdez.Click += new System.EventHandler(this.lekerdez_Click);
            // 
            // dgw
            // 
            this.dgw.AllowUserToAddRows = false;
            this.dgw.AllowUserToDeleteRows = false;
            this.dgw.AllowUserToOrderColumns = true;
            this.dgw.AllowUserToResizeRows = false;
            this.dgw.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgw.Location = new System.Drawing.Point(0, 113);
            this.dgw.Name = "dgw";
            this.dgw.ReadOnly = true;
            this.dgw.Size = new System.Drawing.Size(1264, 474);
            this.dgw.TabIndex = 1;
            this.dgw.VirtualMode = true;
            this.dgw.SelectionChanged += new System.EventHandler(this.dgw_SelectionChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this._cbxHaszonalap);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dateZaro);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dateKezdo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbxCsoportositas);
            this.panel1.Controls.Add(this.lekerdez);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1264, 113);
            this.panel1.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._btnLetezoTermekKivalaszt);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this._txbPartnerek);
            this.groupBox1.Controls.Add(this._txbSzabadszavas);
            this.groupBox1.Controls.Add(this._cbxKiallito);
            this.groupBox1.Controls.Add(this._cbxRaktar);
            this.groupBox1.Location = new System.Drawing.Point(271, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(438, 95);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Szűrés";
            // 
            // _btnLetezoTermekKivalaszt
            // 
            this._btnLetezoTermekKivalaszt.BackColor = System.Drawing.Color.LightSkyBlue;
            this._btnLetezoTermekKivalaszt.Location = new System.Drawing.Point(394, 17);
            this._btnLetezoTermekKivalaszt.Name = "_btnLetezoTermekKivalaszt";
            this._btnLetezoTermekKivalaszt.Size = new System.Drawing.Size(35, 22);
            this._btnLetezoTermekKivalaszt.TabIndex = 7;
            this._btnLetezoTermekKivalaszt.Text = "...";
            this._btnLetezoTermekKivalaszt.UseVisualStyleBackColor = false;
            this._btnLetezoTermekKivalaszt.Click += new System.EventHandler(this._btnLetezoPartnertKivalaszt_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(147, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Partnerek";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(147, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Szabadszavas kereső";
            // 
            // _txbPartnerek
            // 
            this._txbPartnerek.Enabled = false;
            this._txbPartnerek.Location = new System.Drawing.Point(206, 18);
            this._txbPartnerek.Name = "_txbPartnerek";
            this._txbPartnerek.Size = new System.Drawing.Size(187, 20);
            this._txbPartnerek.TabIndex = 4;
            // 
            // _txbSzabadszavas
            // 
            this._txbSzabadszavas.Enabled = false;
            this._txbSzabadszavas.Location = new System.Drawing.Point(264, 42);
            this._txbSzabadszavas.Name = "_txbSzabadszavas";
            this._txbSzabadszavas.Size = new System.Drawing.Size(165, 20);
            this._txbSzabadszavas.TabIndex = 4;
            // 
            // _cbxKiallito
            // 
            this._cbxKiallito.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxKiallito.FormattingEnabled = true;
            this._cbxKiallito.Location = new System.Drawing.Point(6, 45);
            this._cbxKiallito.Name = "_cbxKiallito";
            this._cbxKiallito.Size = new System.Drawing.Size(135, 21);
            this._cbxKiallito.TabIndex = 3;
            // 
            // _cbxRaktar
            // 
            this._cbxRaktar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxRaktar.FormattingEnabled = true;
            this._cbxRaktar.Location = new System.Drawing.Point(6, 18);
            this._cbxRaktar.Name = "_cbxRaktar";
            this._cbxRaktar.Size = new System.Drawing.Size(135, 21);
            this._cbxRaktar.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Záró dátum";
            // 
            // dateZaro
            // 
            this.dateZaro.CustomFormat = "yyyy-mm-dd";
            this.dateZaro.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateZaro.Location = new System.Drawing.Point(95, 87);
            this.dateZaro.Name = "dateZaro";
            this.dateZaro.Size = new System.Drawing.Size(114, 20);
            this.dateZaro.TabIndex = 5;
            this.dateZaro.ValueChanged += new System.EventHandler(this.dtpDatumraIg_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Kezdő dátum";
            // 
            // dateKezdo
            // 
            this.dateKezdo.CustomFormat = "yyyy-MM-dd";
            this.dateKezdo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateKezdo.Location = new System.Drawing.Point(95, 61);
            this.dateKezdo.Name = "dateKezdo";
            this.dateKezdo.Size = new System.Drawing.Size(114, 20);
            this.dateKezdo.TabIndex = 3;
            this.dateKezdo.Value = new System.DateTime(2015, 12, 6, 0, 0, 0, 0);
            this.dateKezdo.ValueChanged += new System.EventHandler(this.dtpDatumraTol_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Csoportosítás";
            // 
            // cbxCsoportositas
            // 
            this.cbxCsoportositas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCsoportositas.FormattingEnabled = true;
            this.cbxCsoportositas.Location = new System.Drawing.Point(95, 10);
            this.cbxCsoportositas.Name = "cbxCsoportositas";
            this.cbxCsoportositas.Size = new System.Drawing.Size(156, 21);
            this.cbxCsoportositas.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._info);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 587);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1264, 53);
            this.panel2.TabIndex = 3;
            // 
            // _info
            // 
            this._info.AutoSize = true;
            this._info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this._info.Location = new System.Drawing.Point(12, 19);
            this._info.Name = "_info";
            this._info.Size = new System.Drawing.Size(165, 15);
            this._info.TabIndex = 0;
            this._info.Text = "A kijelölt cellák összege:";
            // 
            // _cbxHaszonalap
            // 
            this._cbxHaszonalap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxHaszonalap.FormattingEnabled = true;
            this._cbxHaszonalap.Location = new System.Drawing.Point(95, 35);
            this._cbxHaszonalap.Name = "_cbxHaszonalap";
            this._cbxHaszonalap.Size = new System.Drawing.Size(156, 21);
            this._cbxHaszonalap.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Számítás alapja";
            // 
            // haszon_javitott
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 640);
            this.Controls.Add(this.dgw);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "haszon_javitott";
            this.Text = "Haszon számítása";
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button lekerdez;
        private System.Windows.Forms.DataGridView dgw;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateZaro;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateKezdo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxCsoportositas;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _txbSzabadszavas;
        private System.Windows.Forms.ComboBox _cbxKiallito;
        private System.Windows.Forms.ComboBox _cbxRaktar;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label _info;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox _txbPartnerek;
        private System.Windows.Forms.Button _btnLetezoTermekKivalaszt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox _cbxHaszonalap;
    }
}
