namespace BelsaVia.Ablakok.Adatbázis_műveletek.Kiegyenlitesek
{
    partial class SzamlakKiegyenlitese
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
            this._datum = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this._cbxCSVtipus = new System.Windows.Forms.ComboBox();
            this._lblFajltipus = new System.Windows.Forms.Label();
            this._filename = new System.Windows.Forms.Label();
            this._btnKiegyenlites = new System.Windows.Forms.Button();
            this._nyomtatas = new System.Windows.Forms.Button();
            this._btnSzamlaKivalasztasa = new System.Windows.Forms.Button();
            this._szamlakkeresese = new System.Windows.Forms.Button();
            this._btnBeolvasas = new System.Windows.Forms.Button();
            this._befolytosszegek = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._befolytosszegek)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._datum);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._cbxCSVtipus);
            this.panel1.Controls.Add(this._lblFajltipus);
            this.panel1.Controls.Add(this._filename);
            this.panel1.Controls.Add(this._btnKiegyenlites);
            this.panel1.Controls.Add(this._nyomtatas);
            this.panel1.Controls.Add(this._btnSzamlaKivalasztasa);
            this.panel1.Controls.Add(this._szamlakkeresese);
            this.panel1.Controls.Add(this._btnBeolvasas);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1103, 89);
            this.panel1.TabIndex = 0;
            // 
            // _datum
            // 
            this._datum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._datum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._datum.Location = new System.Drawing.Point(620, 44);
            this._datum.Name = "_datum";
            this._datum.Size = new System.Drawing.Size(135, 26);
            this._datum.TabIndex = 6;
            this._datum.ValueChanged += new System.EventHandler(this._datum_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(617, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Kiválasztott sor dátuma";
            // 
            // _cbxCSVtipus
            // 
            this._cbxCSVtipus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxCSVtipus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._cbxCSVtipus.FormattingEnabled = true;
            this._cbxCSVtipus.Location = new System.Drawing.Point(15, 42);
            this._cbxCSVtipus.Name = "_cbxCSVtipus";
            this._cbxCSVtipus.Size = new System.Drawing.Size(151, 28);
            this._cbxCSVtipus.TabIndex = 4;
            // 
            // _lblFajltipus
            // 
            this._lblFajltipus.AutoSize = true;
            this._lblFajltipus.Location = new System.Drawing.Point(12, 26);
            this._lblFajltipus.Name = "_lblFajltipus";
            this._lblFajltipus.Size = new System.Drawing.Size(119, 13);
            this._lblFajltipus.TabIndex = 2;
            this._lblFajltipus.Text = "Beolvasandó fájl tipusa:";
            // 
            // _filename
            // 
            this._filename.AutoSize = true;
            this._filename.Location = new System.Drawing.Point(12, 12);
            this._filename.Name = "_filename";
            this._filename.Size = new System.Drawing.Size(0, 13);
            this._filename.TabIndex = 1;
            // 
            // _btnKiegyenlites
            // 
            this._btnKiegyenlites.Location = new System.Drawing.Point(970, 28);
            this._btnKiegyenlites.Name = "_btnKiegyenlites";
            this._btnKiegyenlites.Size = new System.Drawing.Size(121, 44);
            this._btnKiegyenlites.TabIndex = 0;
            this._btnKiegyenlites.Text = "Kiegyenlítés lezárása";
            this._btnKiegyenlites.UseVisualStyleBackColor = true;
            this._btnKiegyenlites.Click += new System.EventHandler(this._btnKiegyenlites_Click);
            // 
            // _nyomtatas
            // 
            this._nyomtatas.Location = new System.Drawing.Point(843, 28);
            this._nyomtatas.Name = "_nyomtatas";
            this._nyomtatas.Size = new System.Drawing.Size(121, 44);
            this._nyomtatas.TabIndex = 0;
            this._nyomtatas.Text = "Nyomtatás";
            this._nyomtatas.UseVisualStyleBackColor = true;
            this._nyomtatas.Click += new System.EventHandler(this._nyomtatas_Click);
            // 
            // _btnSzamlaKivalasztasa
            // 
            this._btnSzamlaKivalasztasa.Location = new System.Drawing.Point(490, 28);
            this._btnSzamlaKivalasztasa.Name = "_btnSzamlaKivalasztasa";
            this._btnSzamlaKivalasztasa.Size = new System.Drawing.Size(121, 44);
            this._btnSzamlaKivalasztasa.TabIndex = 0;
            this._btnSzamlaKivalasztasa.Text = "Számla manuális kiválasztása";
            this._btnSzamlaKivalasztasa.UseVisualStyleBackColor = true;
            this._btnSzamlaKivalasztasa.Click += new System.EventHandler(this._btnSzamlaKivalasztasa_Click);
            // 
            // _szamlakkeresese
            // 
            this._szamlakkeresese.Location = new System.Drawing.Point(363, 28);
            this._szamlakkeresese.Name = "_szamlakkeresese";
            this._szamlakkeresese.Size = new System.Drawing.Size(121, 44);
            this._szamlakkeresese.TabIndex = 0;
            this._szamlakkeresese.Text = "Számlák automatikus keresése";
            this._szamlakkeresese.UseVisualStyleBackColor = true;
            this._szamlakkeresese.Click += new System.EventHandler(this._szamlakkeresese_Click);
            // 
            // _btnBeolvasas
            // 
            this._btnBeolvasas.Location = new System.Drawing.Point(172, 28);
            this._btnBeolvasas.Name = "_btnBeolvasas";
            this._btnBeolvasas.Size = new System.Drawing.Size(121, 44);
            this._btnBeolvasas.TabIndex = 0;
            this._btnBeolvasas.Text = "Fájl beolvasás";
            this._btnBeolvasas.UseVisualStyleBackColor = true;
            this._btnBeolvasas.Click += new System.EventHandler(this._btnBeolvasas_Click);
            // 
            // _befolytosszegek
            // 
            this._befolytosszegek.AllowUserToAddRows = false;
            this._befolytosszegek.AllowUserToDeleteRows = false;
            this._befolytosszegek.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this._befolytosszegek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._befolytosszegek.Dock = System.Windows.Forms.DockStyle.Fill;
            this._befolytosszegek.Location = new System.Drawing.Point(0, 89);
            this._befolytosszegek.MultiSelect = false;
            this._befolytosszegek.Name = "_befolytosszegek";
            this._befolytosszegek.ReadOnly = true;
            this._befolytosszegek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._befolytosszegek.Size = new System.Drawing.Size(1103, 532);
            this._befolytosszegek.TabIndex = 1;
            this._befolytosszegek.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this._befolytosszegek_CellFormatting);
            this._befolytosszegek.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._befolytosszegek_CellMouseDoubleClick);
            this._befolytosszegek.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this._befolytosszegek_RowPrePaint);
            this._befolytosszegek.SelectionChanged += new System.EventHandler(this._befolytosszegek_SelectionChanged);
            // 
            // SzamlakKiegyenlitese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1103, 621);
            this.Controls.Add(this._befolytosszegek);
            this.Controls.Add(this.panel1);
            this.Name = "SzamlakKiegyenlitese";
            this.Text = "RendelesekKiegyenlitese";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._befolytosszegek)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView _befolytosszegek;
        private System.Windows.Forms.Button _btnKiegyenlites;
        public System.Windows.Forms.Button _btnBeolvasas;
        public System.Windows.Forms.Button _btnSzamlaKivalasztasa;
        public System.Windows.Forms.Button _szamlakkeresese;
        public System.Windows.Forms.Button _nyomtatas;
        private System.Windows.Forms.Label _filename;
        private System.Windows.Forms.ComboBox _cbxCSVtipus;
        private System.Windows.Forms.Label _lblFajltipus;
        private System.Windows.Forms.DateTimePicker _datum;
        private System.Windows.Forms.Label label1;
    }
}
