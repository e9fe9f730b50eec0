namespace BelsaVia.Ablakok.EgyebMuveletek.NAV
{
    partial class OnlineSzamla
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
            this.dgv = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this._info = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this._btnEllenorzes = new System.Windows.Forms.Button();
            this.sendToNAV = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this._cbxKiallito = new System.Windows.Forms.ComboBox();
            this.dateZaro = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dateKezdo = new System.Windows.Forms.DateTimePicker();
            this.getXML = new System.Windows.Forms.Button();
            this.lekerdez = new System.Windows.Forms.Button();
            this._btnAbortedKuldes = new System.Windows.Forms.Button();
            this._cbxEgyenkent = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToOrderColumns = true;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 139);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(997, 331);
            this.dgv.TabIndex = 4;
            this.dgv.VirtualMode = true;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._info);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 470);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(997, 53);
            this.panel2.TabIndex = 6;
            // 
            // _info
            // 
            this._info.AutoSize = true;
            this._info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this._info.Location = new System.Drawing.Point(12, 19);
            this._info.Name = "_info";
            this._info.Size = new System.Drawing.Size(0, 15);
            this._info.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._cbxEgyenkent);
            this.panel1.Controls.Add(this._btnEllenorzes);
            this.panel1.Controls.Add(this._btnAbortedKuldes);
            this.panel1.Controls.Add(this.sendToNAV);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this._cbxKiallito);
            this.panel1.Controls.Add(this.dateZaro);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dateKezdo);
            this.panel1.Controls.Add(this.getXML);
            this.panel1.Controls.Add(this.lekerdez);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(997, 139);
            this.panel1.TabIndex = 5;
            // 
            // _btnEllenorzes
            // 
            this._btnEllenorzes.BackColor = System.Drawing.Color.DarkSeaGreen;
            this._btnEllenorzes.Location = new System.Drawing.Point(616, 87);
            this._btnEllenorzes.Name = "_btnEllenorzes";
            this._btnEllenorzes.Size = new System.Drawing.Size(125, 46);
            this._btnEllenorzes.TabIndex = 9;
            this._btnEllenorzes.Text = "Beküldés ellenőrzése";
            this._btnEllenorzes.UseVisualStyleBackColor = false;
            this._btnEllenorzes.Click += new System.EventHandler(this._btnEllenorzes_Click);
            // 
            // sendToNAV
            // 
            this.sendToNAV.BackColor = System.Drawing.Color.Salmon;
            this.sendToNAV.Location = new System.Drawing.Point(354, 87);
            this.sendToNAV.Name = "sendToNAV";
            this.sendToNAV.Size = new System.Drawing.Size(125, 46);
            this.sendToNAV.TabIndex = 9;
            this.sendToNAV.Text = "Kijelölt számlák beküldése a NAV-nak";
            this.sendToNAV.UseVisualStyleBackColor = false;
            this.sendToNAV.Click += new System.EventHandler(this.sendToNAV_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Záró dátum";
            // 
            // _cbxKiallito
            // 
            this._cbxKiallito.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxKiallito.FormattingEnabled = true;
            this._cbxKiallito.Location = new System.Drawing.Point(91, 10);
            this._cbxKiallito.Name = "_cbxKiallito";
            this._cbxKiallito.Size = new System.Drawing.Size(131, 21);
            this._cbxKiallito.TabIndex = 3;
            this._cbxKiallito.SelectedIndexChanged += new System.EventHandler(this._cbxKiallito_SelectedIndexChanged);
            // 
            // dateZaro
            // 
            this.dateZaro.CustomFormat = "yyyy-mm-dd";
            this.dateZaro.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateZaro.Location = new System.Drawing.Point(91, 63);
            this.dateZaro.Name = "dateZaro";
            this.dateZaro.Size = new System.Drawing.Size(131, 20);
            this.dateZaro.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Üzlet";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Kezdő dátum";
            // 
            // dateKezdo
            // 
            this.dateKezdo.CustomFormat = "yyyy-MM-dd";
            this.dateKezdo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateKezdo.Location = new System.Drawing.Point(91, 37);
            this.dateKezdo.Name = "dateKezdo";
            this.dateKezdo.Size = new System.Drawing.Size(131, 20);
            this.dateKezdo.TabIndex = 3;
            this.dateKezdo.Value = new System.DateTime(2015, 12, 6, 0, 0, 0, 0);
            // 
            // getXML
            // 
            this.getXML.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.getXML.Location = new System.Drawing.Point(241, 87);
            this.getXML.Name = "getXML";
            this.getXML.Size = new System.Drawing.Size(107, 46);
            this.getXML.TabIndex = 0;
            this.getXML.Text = "XML fájl mentése";
            this.getXML.UseVisualStyleBackColor = false;
            this.getXML.Click += new System.EventHandler(this.getXML_Click);
            // 
            // lekerdez
            // 
            this.lekerdez.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.lekerdez.Location = new System.Drawing.Point(116, 87);
            this.lekerdez.Name = "lekerdez";
            this.lekerdez.Size = new System.Drawing.Size(107, 46);
            this.lekerdez.TabIndex = 0;
            this.lekerdez.Text = "Lekérdez";
            this.lekerdez.UseVisualStyleBackColor = false;
            this.lekerdez.Click += new System.EventHandler(this.lekerdez_Click);
            // 
            // _btnAbortedKuldes
            // 
            this._btnAbortedKuldes.BackColor = System.Drawing.Color.Salmon;
            this._btnAbortedKuldes.Location = new System.Drawing.Point(485, 87);
            this._btnAbortedKuldes.Name = "_btnAbortedKuldes";
            this._btnAbortedKuldes.Size = new System.Drawing.Size(125, 46);
            this._btnAbortedKuldes.TabIndex = 9;
            this._btnAbortedKuldes.Text = "ABORTED számlák újraküldése a NAV-nak";
            this._btnAbortedKuldes.UseVisualStyleBackColor = false;
            this._btnAbortedKuldes.Click += new System.EventHandler(this._btnAbortedKuldes_Click);
            // 
            // _cbxEgyenkent
            // 
            this._cbxEgyenkent.AutoSize = true;
            this._cbxEgyenkent.Checked = true;
            this._cbxEgyenkent.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbxEgyenkent.Location = new System.Drawing.Point(354, 64);
            this._cbxEgyenkent.Name = "_cbxEgyenkent";
            this._cbxEgyenkent.Size = new System.Drawing.Size(170, 17);
            this._cbxEgyenkent.TabIndex = 10;
            this._cbxEgyenkent.Text = "Egyenkénti beküldés (lassabb)";
            this._cbxEgyenkent.UseVisualStyleBackColor = true;
            // 
            // OnlineSzamla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 523);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "OnlineSzamla";
            this.Text = "Online Számla Lejelentő";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label _info;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox _cbxKiallito;
        private System.Windows.Forms.DateTimePicker dateZaro;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateKezdo;
        private System.Windows.Forms.Button lekerdez;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button sendToNAV;
        private System.Windows.Forms.Button getXML;
        private System.Windows.Forms.Button _btnEllenorzes;
        private System.Windows.Forms.Button _btnAbortedKuldes;
        private System.Windows.Forms.CheckBox _cbxEgyenkent;
    }
}
