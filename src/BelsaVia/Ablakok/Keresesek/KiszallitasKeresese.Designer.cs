namespace BelsaVia.Ablakok.Keresesek
{
    partial class KiszallitasKeresese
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
            this._btnKereses = new System.Windows.Forms.Button();
            this._lblTeljesitve = new System.Windows.Forms.Label();
            this._cbFelhasznalo = new System.Windows.Forms.ComboBox();
            this._lblFelhasznalo = new System.Windows.Forms.Label();
            this._lblRaktar = new System.Windows.Forms.Label();
            this._cbRaktar = new System.Windows.Forms.ComboBox();
            this._cbTeljesites = new System.Windows.Forms.ComboBox();
            this._ckbDatumraSzures = new System.Windows.Forms.CheckBox();
            this._ckbKeltreSzures = new System.Windows.Forms.CheckBox();
            this._lblDatumTol = new System.Windows.Forms.Label();
            this._lblDatumIg = new System.Windows.Forms.Label();
            this._dtpDatumIg = new System.Windows.Forms.DateTimePicker();
            this._dtpDatumTol = new System.Windows.Forms.DateTimePicker();
            this._lblDatum = new System.Windows.Forms.Label();
            this._lblKeltTol = new System.Windows.Forms.Label();
            this._lblKeltIg = new System.Windows.Forms.Label();
            this._dtpKeltIg = new System.Windows.Forms.DateTimePicker();
            this._dtpKeltTol = new System.Windows.Forms.DateTimePicker();
            this._lblKelt = new System.Windows.Forms.Label();
            this._dgwKiszallitasok = new System.Windows.Forms.DataGridView();
            this._btnSzerkesztes = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgwKiszallitasok)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._btnSzerkesztes);
            this.panel1.Controls.Add(this._btnKereses);
            this.panel1.Controls.Add(this._lblTeljesitve);
            this.panel1.Controls.Add(this._cbFelhasznalo);
            this.panel1.Controls.Add(this._lblFelhasznalo);
            this.panel1.Controls.Add(this._lblRaktar);
            this.panel1.Controls.Add(this._cbRaktar);
            this.panel1.Controls.Add(this._cbTeljesites);
            this.panel1.Controls.Add(this._ckbDatumraSzures);
            this.panel1.Controls.Add(this._ckbKeltreSzures);
            this.panel1.Controls.Add(this._lblDatumTol);
            this.panel1.Controls.Add(this._lblDatumIg);
            this.panel1.Controls.Add(this._dtpDatumIg);
            this.panel1.Controls.Add(this._dtpDatumTol);
            this.panel1.Controls.Add(this._lblDatum);
            this.panel1.Controls.Add(this._lblKeltTol);
            this.panel1.Controls.Add(this._lblKeltIg);
            this.panel1.Controls.Add(this._dtpKeltIg);
            this.panel1.Controls.Add(this._dtpKeltTol);
            this.panel1.Controls.Add(this._lblKelt);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(683, 169);
            this.panel1.TabIndex = 0;
            // 
            // _btnKereses
            // 
            this._btnKereses.Location = new System.Drawing.Point(348, 116);
            this._btnKereses.Name = "_btnKereses";
            this._btnKereses.Size = new System.Drawing.Size(75, 23);
            this._btnKereses.TabIndex = 18;
            this._btnKereses.Text = "Keresés";
            this._btnKereses.UseVisualStyleBackColor = true;
            this._btnKereses.Click += new System.EventHandler(this.BtnKeresesClick);
            // 
            // _lblTeljesitve
            // 
            this._lblTeljesitve.AutoSize = true;
            this._lblTeljesitve.Location = new System.Drawing.Point(12, 67);
            this._lblTeljesitve.Name = "_lblTeljesitve";
            this._lblTeljesitve.Size = new System.Drawing.Size(53, 13);
            this._lblTeljesitve.TabIndex = 17;
            this._lblTeljesitve.Text = "Teljesítés";
            // 
            // _cbFelhasznalo
            // 
            this._cbFelhasznalo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbFelhasznalo.FormattingEnabled = true;
            this._cbFelhasznalo.Location = new System.Drawing.Point(104, 118);
            this._cbFelhasznalo.Name = "_cbFelhasznalo";
            this._cbFelhasznalo.Size = new System.Drawing.Size(121, 21);
            this._cbFelhasznalo.TabIndex = 16;
            // 
            // _lblFelhasznalo
            // 
            this._lblFelhasznalo.AutoSize = true;
            this._lblFelhasznalo.Location = new System.Drawing.Point(12, 121);
            this._lblFelhasznalo.Name = "_lblFelhasznalo";
            this._lblFelhasznalo.Size = new System.Drawing.Size(63, 13);
            this._lblFelhasznalo.TabIndex = 15;
            this._lblFelhasznalo.Text = "Felhasználó";
            // 
            // _lblRaktar
            // 
            this._lblRaktar.AutoSize = true;
            this._lblRaktar.Location = new System.Drawing.Point(12, 94);
            this._lblRaktar.Name = "_lblRaktar";
            this._lblRaktar.Size = new System.Drawing.Size(39, 13);
            this._lblRaktar.TabIndex = 14;
            this._lblRaktar.Text = "Raktár";
            // 
            // _cbRaktar
            // 
            this._cbRaktar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbRaktar.FormattingEnabled = true;
            this._cbRaktar.Location = new System.Drawing.Point(104, 91);
            this._cbRaktar.Name = "_cbRaktar";
            this._cbRaktar.Size = new System.Drawing.Size(121, 21);
            this._cbRaktar.TabIndex = 13;
            // 
            // _cbTeljesites
            // 
            this._cbTeljesites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbTeljesites.FormattingEnabled = true;
            this._cbTeljesites.Items.AddRange(new object[] {
            "Teljesített",
            "Nem teljesített"});
            this._cbTeljesites.Location = new System.Drawing.Point(104, 64);
            this._cbTeljesites.Name = "_cbTeljesites";
            this._cbTeljesites.Size = new System.Drawing.Size(121, 21);
            this._cbTeljesites.TabIndex = 12;
            // 
            // _ckbDatumraSzures
            // 
            this._ckbDatumraSzures.AutoSize = true;
            this._ckbDatumraSzures.Location = new System.Drawing.Point(365, 43);
            this._ckbDatumraSzures.Name = "_ckbDatumraSzures";
            this._ckbDatumraSzures.Size = new System.Drawing.Size(99, 17);
            this._ckbDatumraSzures.TabIndex = 11;
            this._ckbDatumraSzures.Text = "Dátumra szűrés";
            this._ckbDatumraSzures.UseVisualStyleBackColor = true;
            // 
            // _ckbKeltreSzures
            // 
            this._ckbKeltreSzures.AutoSize = true;
            this._ckbKeltreSzures.Checked = true;
            this._ckbKeltreSzures.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ckbKeltreSzures.Location = new System.Drawing.Point(365, 17);
            this._ckbKeltreSzures.Name = "_ckbKeltreSzures";
            this._ckbKeltreSzures.Size = new System.Drawing.Size(86, 17);
            this._ckbKeltreSzures.TabIndex = 10;
            this._ckbKeltreSzures.Text = "Keltre szűrés";
            this._ckbKeltreSzures.UseVisualStyleBackColor = true;
            // 
            // _lblDatumTol
            // 
            this._lblDatumTol.AutoSize = true;
            this._lblDatumTol.Location = new System.Drawing.Point(210, 44);
            this._lblDatumTol.Name = "_lblDatumTol";
            this._lblDatumTol.Size = new System.Drawing.Size(21, 13);
            this._lblDatumTol.TabIndex = 9;
            this._lblDatumTol.Text = "-tól";
            // 
            // _lblDatumIg
            // 
            this._lblDatumIg.AutoSize = true;
            this._lblDatumIg.Location = new System.Drawing.Point(341, 44);
            this._lblDatumIg.Name = "_lblDatumIg";
            this._lblDatumIg.Size = new System.Drawing.Size(18, 13);
            this._lblDatumIg.TabIndex = 8;
            this._lblDatumIg.Text = "-ig";
            // 
            // _dtpDatumIg
            // 
            this._dtpDatumIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpDatumIg.Location = new System.Drawing.Point(235, 38);
            this._dtpDatumIg.Name = "_dtpDatumIg";
            this._dtpDatumIg.Size = new System.Drawing.Size(100, 20);
            this._dtpDatumIg.TabIndex = 7;
            // 
            // _dtpDatumTol
            // 
            this._dtpDatumTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpDatumTol.Location = new System.Drawing.Point(104, 38);
            this._dtpDatumTol.Name = "_dtpDatumTol";
            this._dtpDatumTol.Size = new System.Drawing.Size(100, 20);
            this._dtpDatumTol.TabIndex = 6;
            // 
            // _lblDatum
            // 
            this._lblDatum.AutoSize = true;
            this._lblDatum.Location = new System.Drawing.Point(12, 44);
            this._lblDatum.Name = "_lblDatum";
            this._lblDatum.Size = new System.Drawing.Size(92, 13);
            this._lblDatum.TabIndex = 5;
            this._lblDatum.Text = "Kiszállítás dátuma";
            // 
            // _lblKeltTol
            // 
            this._lblKeltTol.AutoSize = true;
            this._lblKeltTol.Location = new System.Drawing.Point(210, 18);
            this._lblKeltTol.Name = "_lblKeltTol";
            this._lblKeltTol.Size = new System.Drawing.Size(21, 13);
            this._lblKeltTol.TabIndex = 4;
            this._lblKeltTol.Text = "-tól";
            // 
            // _lblKeltIg
            // 
            this._lblKeltIg.AutoSize = true;
            this._lblKeltIg.Location = new System.Drawing.Point(341, 18);
            this._lblKeltIg.Name = "_lblKeltIg";
            this._lblKeltIg.Size = new System.Drawing.Size(18, 13);
            this._lblKeltIg.TabIndex = 3;
            this._lblKeltIg.Text = "-ig";
            // 
            // _dtpKeltIg
            // 
            this._dtpKeltIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpKeltIg.Location = new System.Drawing.Point(235, 12);
            this._dtpKeltIg.Name = "_dtpKeltIg";
            this._dtpKeltIg.Size = new System.Drawing.Size(100, 20);
            this._dtpKeltIg.TabIndex = 2;
            // 
            // _dtpKeltTol
            // 
            this._dtpKeltTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpKeltTol.Location = new System.Drawing.Point(104, 12);
            this._dtpKeltTol.Name = "_dtpKeltTol";
            this._dtpKeltTol.Size = new System.Drawing.Size(100, 20);
            this._dtpKeltTol.TabIndex = 1;
            // 
            // _lblKelt
            // 
            this._lblKelt.AutoSize = true;
            this._lblKelt.Location = new System.Drawing.Point(12, 18);
            this._lblKelt.Name = "_lblKelt";
            this._lblKelt.Size = new System.Drawing.Size(25, 13);
            this._lblKelt.TabIndex = 0;
            this._lblKelt.Text = "Kelt";
            // 
            // _dgwKiszallitasok
            // 
            this._dgwKiszallitasok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgwKiszallitasok.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgwKiszallitasok.Location = new System.Drawing.Point(0, 169);
            this._dgwKiszallitasok.Name = "_dgwKiszallitasok";
            this._dgwKiszallitasok.Size = new System.Drawing.Size(683, 417);
            this._dgwKiszallitasok.TabIndex = 1;
            // 
            // _btnSzerkesztes
            // 
            this._btnSzerkesztes.Location = new System.Drawing.Point(267, 116);
            this._btnSzerkesztes.Name = "_btnSzerkesztes";
            this._btnSzerkesztes.Size = new System.Drawing.Size(75, 23);
            this._btnSzerkesztes.TabIndex = 19;
            this._btnSzerkesztes.Text = "Szerkesztés";
            this._btnSzerkesztes.UseVisualStyleBackColor = true;
            this._btnSzerkesztes.Click += new System.EventHandler(this.BtnSzerkesztesClick);
            // 
            // KiszallitasKeresese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 586);
            this.Controls.Add(this._dgwKiszallitasok);
            this.Controls.Add(this.panel1);
            this.Name = "KiszallitasKeresese";
            this.Text = "Kiszállítás keresése";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgwKiszallitasok)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView _dgwKiszallitasok;
        private System.Windows.Forms.Label _lblTeljesitve;
        private System.Windows.Forms.ComboBox _cbFelhasznalo;
        private System.Windows.Forms.Label _lblFelhasznalo;
        private System.Windows.Forms.Label _lblRaktar;
        private System.Windows.Forms.ComboBox _cbRaktar;
        private System.Windows.Forms.ComboBox _cbTeljesites;
        private System.Windows.Forms.CheckBox _ckbDatumraSzures;
        private System.Windows.Forms.CheckBox _ckbKeltreSzures;
        private System.Windows.Forms.Label _lblDatumTol;
        private System.Windows.Forms.Label _lblDatumIg;
        private System.Windows.Forms.DateTimePicker _dtpDatumIg;
        private System.Windows.Forms.DateTimePicker _dtpDatumTol;
        private System.Windows.Forms.Label _lblDatum;
        private System.Windows.Forms.Label _lblKeltTol;
        private System.Windows.Forms.Label _lblKeltIg;
        private System.Windows.Forms.DateTimePicker _dtpKeltIg;
        private System.Windows.Forms.DateTimePicker _dtpKeltTol;
        private System.Windows.Forms.Label _lblKelt;
        private System.Windows.Forms.Button _btnKereses;
        private System.Windows.Forms.Button _btnSzerkesztes;
    }
}
