/*
 * Base form for entering a delivery, with header fields in a top panel and a product grid filling
 * the rest. Products enter through AddTermekToDgw, which keeps _termekek (the grid's bound row
 * list) and _tetelek (the quantity per product) in step. The grid asks for each quantity on demand
 * in virtual mode. Either partner button fills _kivalasztottPartner and the address box.
 * Subclasses attach their own handler to _btnMent, add their controls to _panelTop and build the
 * record through GetKiszallitas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    /// <summary>
    /// Shared delivery form. _termekek gives the row order of the grid, and _tetelek holds the
    /// quantity for each product. Every product in one must also be in the other.
    /// </summary>
    public class KiszallitasGUI : Form
    {
        /// <summary>
        /// Bound to the grid as its data source, so each product added here shows up as a new row
        /// without rebinding.
        /// </summary>
        protected readonly BindingList<Termek> _termekek = new BindingList<Termek>();
        /// <summary>
        /// Products are matched by the key equality of Termek, so an equal product counts as the
        /// same row.
        /// </summary>
        protected readonly Dictionary<Termek, double> _tetelek = new Dictionary<Termek, double>(); 
        /// <summary>
        /// Null until a partner is picked with either partner button, and GetKiszallitas passes it
        /// on as it is.
        /// </summary>
        protected Partner _kivalasztottPartner;

        public KiszallitasGUI()
        {
            InitializeComponent();
            // The data source is set first, because the selection below can only match an item
            // once the list is bound.
            _cbRaktarak.DataSource = Adattar.GetRaktarak(false);
            // This preselects the current warehouse only if the list contains an item equal to it.
            // Otherwise nothing is selected.
            _cbRaktarak.SelectedItem = MainWindow.CurrentApp.Raktar;

            _dgwTermekek.DataSource = _termekek;
            // Every column made from Termek properties is hidden, and then only the item number
            // and name columns are shown again.
            foreach (DataGridViewColumn column in _dgwTermekek.Columns)
            {
                column.Visible = false;
            }
            _dgwTermekek.Columns["Cikkszam"].Visible = true;
            _dgwTermekek.Columns["Cikkszam"].HeaderText = @"Cikkszám";
            _dgwTermekek.Columns["Megnevezes"].Visible = true;
            _dgwTermekek.Columns["Megnevezes"].HeaderText = @"Megnevezés";
            _dgwTermekek.Columns["Megnevezes"].Width = 400;

            // Mennyiseg is unbound and has no backing property. Its values come from
            // CellValueNeeded once VirtualMode is on.
            _dgwTermekek.Columns.Add("Mennyiseg", @"Mennyiség");

            // Hooked before VirtualMode is switched on, so the first paint in virtual mode already
            // finds the handler.
            _dgwTermekek.CellValueNeeded += DgwTermekekCellValueNeeded;
            _dgwTermekek.ReadOnly = true;
            _dgwTermekek.VirtualMode = true;
        }

        private void DgwTermekekCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Only the unbound Mennyiseg column has a case, because the other visible columns get
            // their values from the bound Termek rows.
            var columnName = _dgwTermekek.Columns[e.ColumnIndex].Name;
            // The row index goes into _termekek, and the quantity is then looked up in _tetelek. A
            // product missing from _tetelek makes this lookup throw.
            Termek t = _termekek[e.RowIndex];

            switch (columnName)
            {
                case "Mennyiseg":
                    e.Value = _tetelek[t];
                    break;
            }
        }

        /// <summary>
        /// Adding a product that is already listed adds to its quantity instead of making a second
        /// row. For example, adding 2 and then 3 of the same product gives one row showing 5.
        /// </summary>
        protected void AddTermekToDgw(Termek termek, double mennyiseg)
        {
            // A new product gets a zero quantity and a grid row, so the addition below works the
            // same for new and already listed products.
            if (!_tetelek.ContainsKey(termek))
            {
                _tetelek.Add(termek, 0);
                _termekek.Add(termek);
            }
            _tetelek[termek] += mennyiseg;
            // The quantity column is filled on demand, so the grid must repaint to ask for the new
            // values.
            _dgwTermekek.Invalidate();
        }
        
        private void BtnPartnerKivalasztasaClick(object sender, EventArgs e)
        {
            var partnerekKeresese = new partnerekKeresese("szamlakimutatas");
            partnerekKeresese.ShowDialog();
            // If the search is cancelled, the partner and address stay as they were.
            if (partnerekKeresese.DialogResult == DialogResult.OK)
            {
                Partner p = partnerekKeresese.getSelectedPartner();
                if (p == null)
                {
                    // The previously chosen partner and address are kept.
                    MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                    return;
                }
                _kivalasztottPartner = p;
                _txbSzallitasiCim.Text = _kivalasztottPartner.CimetKonkatenal();
            }
        }

        /// <summary>
        /// Teljesitve is always false here, and the partner may still be null. Callers set or check
        /// the remaining fields.
        /// </summary>
        internal Kiszallitas GetKiszallitas()
        {
            // The warehouse comes from the combo box selection, and the issue date comes from the
            // disabled picker, which the user cannot change here.
            return new Kiszallitas(MainWindow.CurrentApp.User, (Raktar)_cbRaktarak.SelectedItem, _dtpKelt.Value, _kivalasztottPartner)
            {
                Datum = _dtpKiszallitasDatuma.Value, Teljesitve = false, Leiras = _txbLeiras.Text
            };
        }

        private void BtnUjCimClick(object sender, EventArgs e)
        {
            var partnerGUI = new partnerFelvetele();
            partnerGUI.ShowDialog();
            // The result is used whenever the form created a partner, whatever way the dialog was
            // closed. If none was created, nothing changes.
            if (partnerGUI.KrealtPartner != null)
            {
                _kivalasztottPartner = partnerGUI.KrealtPartner;
                _txbSzallitasiCim.Text = _kivalasztottPartner.CimetKonkatenal();
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The issue date picker and the address box are disabled, so the date is not edited here
        /// and the address changes only through the two partner buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this._lblKelt = new System.Windows.Forms.Label();
            this._dtpKelt = new System.Windows.Forms.DateTimePicker();
            this._dtpKiszallitasDatuma = new System.Windows.Forms.DateTimePicker();
            this._lblVegzesDatuma = new System.Windows.Forms.Label();
            this._txbSzallitasiCim = new System.Windows.Forms.TextBox();
            this._lblSzallitasiCim = new System.Windows.Forms.Label();
            this._btnPartnerKivalasztasa = new System.Windows.Forms.Button();
            this._txbLeiras = new System.Windows.Forms.TextBox();
            this._lblLeiras = new System.Windows.Forms.Label();
            this._btnMent = new System.Windows.Forms.Button();
            this._cbRaktarak = new System.Windows.Forms.ComboBox();
            this._lblRaktar = new System.Windows.Forms.Label();
            this._panelTop = new System.Windows.Forms.Panel();
            this._dgwTermekek = new System.Windows.Forms.DataGridView();
            this._btnUjCim = new System.Windows.Forms.Button();
            this._panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgwTermekek)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblKelt
            // 
            this._lblKelt.AutoSize = true;
            this._lblKelt.Location = new System.Drawing.Point(3, 13);
            this._lblKelt.Name = "_lblKelt";
            this._lblKelt.Size = new System.Drawing.Size(25, 13);
            this._lblKelt.TabIndex = 3;
            this._lblKelt.Text = "Kelt";
            // 
            // _dtpKelt
            // 
            this._dtpKelt.Enabled = false;
            this._dtpKelt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpKelt.Location = new System.Drawing.Point(110, 7);
            this._dtpKelt.Name = "_dtpKelt";
            this._dtpKelt.Size = new System.Drawing.Size(100, 20);
            this._dtpKelt.TabIndex = 4;
            // 
            // _dtpKiszallitasDatuma
            // 
            this._dtpKiszallitasDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpKiszallitasDatuma.Location = new System.Drawing.Point(110, 33);
            this._dtpKiszallitasDatuma.Name = "_dtpKiszallitasDatuma";
            this._dtpKiszallitasDatuma.Size = new System.Drawing.Size(100, 20);
            this._dtpKiszallitasDatuma.TabIndex = 6;
            // 
            // _lblVegzesDatuma
            // 
            this._lblVegzesDatuma.AutoSize = true;
            this._lblVegzesDatuma.Location = new System.Drawing.Point(3, 39);
            this._lblVegzesDatuma.Name = "_lblVegzesDatuma";
            this._lblVegzesDatuma.Size = new System.Drawing.Size(92, 13);
            this._lblVegzesDatuma.TabIndex = 5;
            this._lblVegzesDatuma.Text = "Kiszállítás dátuma";
            // 
            // _txbSzallitasiCim
            // 
            this._txbSzallitasiCim.Enabled = false;
            this._txbSzallitasiCim.Location = new System.Drawing.Point(110, 86);
            this._txbSzallitasiCim.Name = "_txbSzallitasiCim";
            this._txbSzallitasiCim.Size = new System.Drawing.Size(364, 20);
            this._txbSzallitasiCim.TabIndex = 9;
            // 
            // _lblSzallitasiCim
            // 
            this._lblSzallitasiCim.AutoSize = true;
            this._lblSzallitasiCim.Location = new System.Drawing.Point(3, 89);
            this._lblSzallitasiCim.Name = "_lblSzallitasiCim";
            this._lblSzallitasiCim.Size = new System.Drawing.Size(70, 13);
            this._lblSzallitasiCim.TabIndex = 8;
            this._lblSzallitasiCim.Text = "Szállítási cím";
            // 
            // _btnPartnerKivalasztasa
            // 
            this._btnPartnerKivalasztasa.Location = new System.Drawing.Point(481, 57);
            this._btnPartnerKivalasztasa.Name = "_btnPartnerKivalasztasa";
            this._btnPartnerKivalasztasa.Size = new System.Drawing.Size(96, 23);
            this._btnPartnerKivalasztasa.TabIndex = 7;
            this._btnPartnerKivalasztasa.Text = "Partner címe";
            this._btnPartnerKivalasztasa.UseVisualStyleBackColor = true;
            this._btnPartnerKivalasztasa.Click += new System.EventHandler(this.BtnPartnerKivalasztasaClick);
            // 
            // _txbLeiras
            // 
            this._txbLeiras.Location = new System.Drawing.Point(583, 7);
            this._txbLeiras.Multiline = true;
            this._txbLeiras.Name = "_txbLeiras";
            this._txbLeiras.Size = new System.Drawing.Size(419, 128);
            this._txbLeiras.TabIndex = 11;
            // 
            // _lblLeiras
            // 
            this._lblLeiras.AutoSize = true;
            this._lblLeiras.Location = new System.Drawing.Point(514, 10);
            this._lblLeiras.Name = "_lblLeiras";
            this._lblLeiras.Size = new System.Drawing.Size(63, 13);
            this._lblLeiras.TabIndex = 10;
            this._lblLeiras.Text = "Megjegyzés";
            // 
            // _btnMent
            // 
            this._btnMent.Location = new System.Drawing.Point(481, 112);
            this._btnMent.Name = "_btnMent";
            this._btnMent.Size = new System.Drawing.Size(96, 23);
            this._btnMent.TabIndex = 13;
            this._btnMent.Text = "Mentés";
            this._btnMent.UseVisualStyleBackColor = true;
            // 
            // _cbRaktarak
            // 
            this._cbRaktarak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbRaktarak.FormattingEnabled = true;
            this._cbRaktarak.Location = new System.Drawing.Point(110, 59);
            this._cbRaktarak.Name = "_cbRaktarak";
            this._cbRaktarak.Size = new System.Drawing.Size(171, 21);
            this._cbRaktarak.TabIndex = 14;
            // 
            // _lblRaktar
            // 
            this._lblRaktar.AutoSize = true;
            this._lblRaktar.Location = new System.Drawing.Point(3, 62);
            this._lblRaktar.Name = "_lblRaktar";
            this._lblRaktar.Size = new System.Drawing.Size(39, 13);
            this._lblRaktar.TabIndex = 15;
            this._lblRaktar.Text = "Raktár";
            // 
            // _panelTop
            // 
            this._panelTop.Controls.Add(this._btnUjCim);
            this._panelTop.Controls.Add(this._lblKelt);
            this._panelTop.Controls.Add(this._btnMent);
            this._panelTop.Controls.Add(this._lblRaktar);
            this._panelTop.Controls.Add(this._dtpKelt);
            this._panelTop.Controls.Add(this._cbRaktarak);
            this._panelTop.Controls.Add(this._lblVegzesDatuma);
            this._panelTop.Controls.Add(this._dtpKiszallitasDatuma);
            this._panelTop.Controls.Add(this._txbLeiras);
            this._panelTop.Controls.Add(this._btnPartnerKivalasztasa);
            this._panelTop.Controls.Add(this._lblLeiras);
            this._panelTop.Controls.Add(this._lblSzallitasiCim);
            this._panelTop.Controls.Add(this._txbSzallitasiCim);
            this._panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTop.Location = new System.Drawing.Point(0, 0);
            this._panelTop.Name = "_panelTop";
            this._panelTop.Size = new System.Drawing.Size(1023, 149);
            this._panelTop.TabIndex = 16;
            // 
            // _dgwTermekek
            // 
            this._dgwTermekek.AllowUserToAddRows = false;
            this._dgwTermekek.AllowUserToDeleteRows = false;
            this._dgwTermekek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgwTermekek.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgwTermekek.Location = new System.Drawing.Point(0, 149);
            this._dgwTermekek.Name = "_dgwTermekek";
            this._dgwTermekek.ReadOnly = true;
            this._dgwTermekek.Size = new System.Drawing.Size(1023, 279);
            this._dgwTermekek.TabIndex = 17;
            // 
            // _btnUjCim
            // 
            this._btnUjCim.Location = new System.Drawing.Point(481, 84);
            this._btnUjCim.Name = "_btnUjCim";
            this._btnUjCim.Size = new System.Drawing.Size(96, 23);
            this._btnUjCim.TabIndex = 16;
            this._btnUjCim.Text = "Új cím";
            this._btnUjCim.UseVisualStyleBackColor = true;
            this._btnUjCim.Click += new System.EventHandler(this.BtnUjCimClick);
            // 
            // KiszallitasGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1023, 428);
            this.Controls.Add(this._dgwTermekek);
            this.Controls.Add(this._panelTop);
            this.Name = "KiszallitasGUI";
            this.Text = "Kiszállítás készítése";
            this._panelTop.ResumeLayout(false);
            this._panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgwTermekek)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label _lblKelt;
        private System.Windows.Forms.Label _lblVegzesDatuma;
        private System.Windows.Forms.Label _lblSzallitasiCim;
        private System.Windows.Forms.Button _btnPartnerKivalasztasa;
        private System.Windows.Forms.Label _lblLeiras;
        private System.Windows.Forms.Label _lblRaktar;
        private System.Windows.Forms.Button _btnUjCim;
        protected System.Windows.Forms.DateTimePicker _dtpKelt;
        protected System.Windows.Forms.DateTimePicker _dtpKiszallitasDatuma;
        protected System.Windows.Forms.TextBox _txbSzallitasiCim;
        protected System.Windows.Forms.TextBox _txbLeiras;
        protected System.Windows.Forms.Button _btnMent;
        protected System.Windows.Forms.ComboBox _cbRaktarak;
        protected System.Windows.Forms.DataGridView _dgwTermekek;
        protected System.Windows.Forms.Panel _panelTop;

        #endregion
    }
}
