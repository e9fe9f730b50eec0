/*
 * Searches stock-decrease documents of one event kind and lists one grid row for each matching
 * item. The search uses the chosen date range, user, warehouse and optional product.
 * BtnKeresesClick loads the documents into _selejtezesek and adds each listed item's product to
 * _termekek, the grid's data source. Each add raises RowsAdded, whose handler pairs the new row
 * index with an item and with the document that holds it, in two maps. CellValueNeeded reads those
 * maps to fill the unbound columns, and printing uses them to find the document behind the
 * selected row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Nyomtatas;

namespace BelsaVia.Ablakok.Keresesek
{
	/// <summary>
	/// This form searches stock decreases of one event kind. Each grid row is a product, and its
	/// extra columns are filled in virtual mode from the matching decrease item.
	/// </summary>
	class SelejtezesekKeresese : Form
	{
		/// <summary>
		/// Event kind fixed at construction; it sets the window title and is passed to every search
		/// query.
		/// </summary>
		protected readonly TermekTortenetEsemenyek _esemeny;

		/// <summary>
		/// Grid row index to decrease item.
		/// </summary>
		protected readonly Dictionary<int, TermekKeszletCsokkentesTetel> _dicsSorszamSt = new Dictionary<int, TermekKeszletCsokkentesTetel>();
		/// <summary>
		/// Decrease item to the document that holds it.
		/// </summary>
		protected readonly Dictionary<TermekKeszletCsokkentesTetel, TermekKeszletCsokkentes> _dicsTetelSelej = new Dictionary<TermekKeszletCsokkentesTetel, TermekKeszletCsokkentes>();
		/// <summary>
		/// Product to the number of its rows added so far.
		/// </summary>
		protected readonly Dictionary<Termek, int> _dicsetFeltoltTermeketSzamol = new Dictionary<Termek, int>();
		/// <summary>
		/// Holds the product of each listed item, so the same product appears once per item and can
		/// repeat.
		/// </summary>
		protected readonly BindingList<Termek> _termekek = new BindingList<Termek>();
		/// <summary>
		/// Product filter, null when none is chosen; it narrows the query and also decides which
		/// items of a document are listed.
		/// </summary>
		protected Termek _selectedTermek;
		/// <summary>
		/// Documents of the last search in the order the query returned them; the row mapping walks
		/// them in this order. It is null until the first search.
		/// </summary>
		protected List<TermekKeszletCsokkentes> _selejtezesek;

		private IContainer components;
		private DateTimePicker dtpTol;
		private DateTimePicker dtpIg;
		private ComboBox cbFelhasznalo;
		private ComboBox cbRaktar;
		private Label lblTol;
		private Label lblIg;
		private Label lblFelhasznalo;
		private Label lblRaktar;
		private Button btnTermek;
		private TextBox txbSelectedTermek;
		private Button btnKereses;
		private Panel panel1;
		private Panel panel2;
		private TermekDgw termekDgw1;
		private Button btnTermekTorlese;
		private Button btnExport;
		private Button _buttonNyomtat;

		/// <summary>
		/// Builds the grid before binding _termekek, so the extra columns and handlers exist when
		/// rows arrive; both combo boxes then start on the no-filter entry.
		/// </summary>
		public SelejtezesekKeresese(TermekTortenetEsemenyek esemeny)
		{
			InitializeComponent();

			_esemeny = esemeny;
			Text = MainWindow.GetDescription(esemeny) + " keresése";

			InitDgw();
			termekDgw1.DataSource = _termekek;

			// "Összes" at index 0 is a string. Casting it to a user or warehouse fails, which
			// yields null, meaning no filter.
			cbFelhasznalo.Items.Add("Összes");
			cbRaktar.Items.Add("Összes");

			foreach (Felhasznalo felhasznalo in Adattar.GetFelhasznalok())
				cbFelhasznalo.Items.Add(felhasznalo);
			cbFelhasznalo.SelectedIndex = 0;

			foreach (Raktar raktar in Adattar.GetRaktarak(false))
				cbRaktar.Items.Add(raktar);
			cbRaktar.SelectedIndex = 0;
		}

		/// <summary>
		/// Adds seven unbound columns to the grid that InitFront prepares and places them around
		/// the Cikkszam and Megnevezes columns. Those two must already exist, because indexing a
		/// missing column name returns null and setting DisplayIndex on it would throw.
		/// </summary>
		private void InitDgw()
		{
			termekDgw1.InitFront(new List<Termek>(), this, termekDgw1.Location, termekDgw1.Size, false, false, true);

			termekDgw1.Columns.Add("Sorszam", "Sorszám");
            termekDgw1.Columns.Add("Raktar", "Raktár");
			termekDgw1.Columns.Add("Mennyiseg", "Mennyiség");
			termekDgw1.Columns.Add("BeszAtlagAr", "Beszerzési átlag ár");
            termekDgw1.Columns.Add("Datum", "Dátum");
			termekDgw1.Columns.Add("Felhasznalo", "Felhasználó");
			termekDgw1.Columns.Add("Megjegyzes", "Megjegyzés");

			// c counts display positions: Sorszam gets 0, Cikkszam 1, and BeszAtlagAr, placed
			// last, gets 8.
			int c = 0;
			termekDgw1.Columns["Sorszam"].DisplayIndex = c++;
			termekDgw1.Columns["Cikkszam"].DisplayIndex = c++;
			termekDgw1.Columns["Megnevezes"].DisplayIndex = c++;
			termekDgw1.Columns["Raktar"].DisplayIndex = c++;
            termekDgw1.Columns["Mennyiseg"].DisplayIndex = c++;
			termekDgw1.Columns["Datum"].DisplayIndex = c++;
			termekDgw1.Columns["Felhasznalo"].DisplayIndex = c++;
			termekDgw1.Columns["Megjegyzes"].DisplayIndex = c++;
			termekDgw1.Columns["BeszAtlagAr"].DisplayIndex = c;

			termekDgw1.Columns["Sorszam"].Width = 50;
			termekDgw1.Columns["Mennyiseg"].Width = 50;
			termekDgw1.Columns["Datum"].Width = 70;
			termekDgw1.Columns["Megjegyzes"].Width = 150;

            // The added columns are unbound, so their values come only from CellValueNeeded.
            termekDgw1.VirtualMode = true;
		    termekDgw1.CellValueNeeded += TermekDgw1CellValueNeeded;
			termekDgw1.RowsAdded += TermekDgw1RowsAdded;

			// The per-product counter starts empty; every search clears it again before refilling.
			_dicsetFeltoltTermeketSzamol.Clear();
		}

        /// <summary>
        /// Records, for a newly added row, which item and document supply its extra columns.
        /// </summary>
        private void TermekDgw1RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // DataBoundItem is the Termek from _termekek behind this row; the null check skips
            // rows that have no bound item.
            Termek t = (Termek)termekDgw1.Rows[e.RowIndex].DataBoundItem;

            if (t != null)
            {
                // The nth row of a product maps to the nth matching item across _selejtezesek, in
                // document then item order. This only holds while _termekek is filled in that same
                // order. Example: a product found in documents A then B gets A's item on its first
                // row and B's on its second.
                if (_dicsetFeltoltTermeketSzamol.ContainsKey(t))
                    _dicsetFeltoltTermeketSzamol[t]++;
                else
                    _dicsetFeltoltTermeketSzamol.Add(t, 1);

                // The counter value is the 1-based position passed as p, so the third row of a
                // product asks for its third matching item.
                var kvp = GetSelejtezesTetelSelejtezesKvp(t, _dicsetFeltoltTermeketSzamol[t]);

                // A row index that is already mapped keeps its first mapping.
                if (!_dicsSorszamSt.ContainsKey(e.RowIndex))
                {
                    _dicsSorszamSt.Add(e.RowIndex, kvp.Key);
                    _dicsTetelSelej.Add(kvp.Key, kvp.Value);
                }
            }
        }

        /// <summary>
        /// Returns the p-th item whose product id matches, counted from 1, or a default pair if
        /// there are fewer matches.
        /// </summary>
        private KeyValuePair<TermekKeszletCsokkentesTetel, TermekKeszletCsokkentes> GetSelejtezesTetelSelejtezesKvp(Termek t, int p)
        {
            // i counts matching items seen so far, and the check after the increment returns at
            // the p-th match. Example: with p = 2 and matches at the third and fifth items
            // overall, i becomes 1 at the third and 2 at the fifth, which is returned.
            int i = 0;
		    foreach (TermekKeszletCsokkentes selej in _selejtezesek)
            {
                foreach (TermekKeszletCsokkentesTetel tetel in selej.Tetelek)
                {
                    if (tetel.Termek.Azonosito == t.Azonosito) i++;
                    if (p == i)
                        return new KeyValuePair<TermekKeszletCsokkentesTetel, TermekKeszletCsokkentes>(tetel, selej);
                }
            }

            // The default pair has a null item and a null document.
            return new KeyValuePair<TermekKeszletCsokkentesTetel, TermekKeszletCsokkentes>();
        }

		/// <summary>
		/// Virtual mode raises this for cells of the unbound columns; it only reads the two maps
		/// and sets e.Value by column name.
		/// </summary>
		private void TermekDgw1CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			// Rows without a mapping leave the extra columns empty.
			if (_dicsSorszamSt.Count >= e.RowIndex && _dicsSorszamSt.ContainsKey(e.RowIndex))
			{
				TermekKeszletCsokkentesTetel tetel = _dicsSorszamSt[e.RowIndex];
				TermekKeszletCsokkentes selej = _dicsTetelSelej[tetel];

				// Columns not named below, such as the product's own bound columns, leave e.Value
				// untouched.
				switch (termekDgw1.Columns[e.ColumnIndex].Name)
				{
					case "Sorszam":
						e.Value = selej.Sorszam;
						break;
					case "Raktar":
						e.Value = selej.Raktar;
						break;
					case "Mennyiseg":
						e.Value = tetel.Mennyiseg;
						break;
					case "Datum":
						// Only the short date is shown, so the time of day is dropped.
						e.Value = selej.Datum.ToShortDateString();
						break;
					case "Felhasznalo":
						e.Value = selej.Felhasznalo;
						break;
					case "Megjegyzes":
						e.Value = tetel.Megjegyzes;
						break;
					case "BeszAtlagAr":
						e.Value = tetel.BeszerzesiAtlagAr;
						break;
				}
			}
		}

		/// <summary>
		/// Runs the search. Any exception from the query or the refill is shown as a message, and
		/// rows added before the failure stay in the grid.
		/// </summary>
		private void BtnKeresesClick(object sender, EventArgs e)
		{
			try
			{

				Felhasznalo f = GetSelectedFelhasznalo();
				Raktar r = GetSelectedRaktar();

				// The maps must be cleared and _selejtezesek reassigned before _termekek is
				// refilled, because every Add raises RowsAdded, which rebuilds the maps from
				// _selejtezesek.
				_dicsTetelSelej.Clear();
				_dicsSorszamSt.Clear();
				_dicsetFeltoltTermeketSzamol.Clear();

				_termekek.Clear();

				// The product filter goes to the query and is checked again per item below, so
				// only that product's items get rows even when their document holds others.
				_selejtezesek = Adattar.GetTermekKeszletCsokkentesek(dtpTol.Value, dtpIg.Value, f, r, _selectedTermek, _esemeny);
				foreach (TermekKeszletCsokkentes selejtezes in _selejtezesek)
				    foreach (TermekKeszletCsokkentesTetel tetel in selejtezes.Tetelek)
				        if (_selectedTermek == null || tetel.Termek.Azonosito == _selectedTermek.Azonosito)
                            _termekek.Add(tetel.Termek);
			}
			catch (Exception ex)
			{
				MainWindow.HibaUzenet(ex.Message);
			}
            
		}

        private Felhasznalo GetSelectedFelhasznalo()
		{
			try { return (Felhasznalo)cbFelhasznalo.SelectedItem; }
			catch (Exception) { return null; }
		}

        private Raktar GetSelectedRaktar()
		{
			try { return (Raktar)cbRaktar.SelectedItem; }
			catch (Exception) { return null; }
		}

		private void BtnTermekClick(object sender, EventArgs e)
		{
			try
			{
				// Cleared first, so closing the picker without OK leaves no product filter.
				_selectedTermek = null;
				txbSelectedTermek.Text = "";
				// ShowDialog blocks until the picker closes; its DialogResult then decides whether
				// the pick is kept.
				termekekKivalasztasa tkivl = new termekekKivalasztasa();
				tkivl.ShowDialog();
				if (tkivl.DialogResult == DialogResult.OK)
				{
					_selectedTermek = tkivl.selectedTermek;
					txbSelectedTermek.Text = _selectedTermek.Megnevezes;
				}
			}
			catch (Exception ex)
			{
				MainWindow.HibaUzenet("A tétel hozzáadása nem sikerült!\n" + ex.Message);
			}
		}

        /// <summary>
        /// Removes the product filter only; the grid keeps its rows until the next search.
        /// </summary>
        private void BtnTermekTorleseClick(object sender, EventArgs e)
		{
			_selectedTermek = null;
			txbSelectedTermek.Text = "";
		}

		/// <summary>
		/// Exports termekDgw1 as shown through MainWindow.ListaExportalasa under the name
		/// selejtezes.
		/// </summary>
		private void BtnExportClick(object sender, EventArgs e)
		{
			MainWindow.ListaExportalasa("selejtezes", termekDgw1);
		}
        
        private void ButtonNyomtatClick(object sender, EventArgs e)
        {
            int i = MainWindow.GetSelectedRowId(termekDgw1);

            // A negative result ends the handler without printing.
            if(i < 0) return;

            // The row index is resolved through the row map.
            TermekKeszletCsokkentesTetel t = _dicsSorszamSt[i];
            TermekKeszletCsokkentes selejtezes = _dicsTetelSelej[t];

            // The whole document that holds the selected item is printed.
            SelejtezesNyomtatasa.SelejtezesNyomtatas(selejtezes, 1);
        }

		/// <summary>
		/// Disposes the designer component container only on explicit disposal, then lets the Form
		/// base release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls: filters and buttons in panel1 docked at the top, and
		/// the read-only grid filling panel2 below. It also wires each button's click handler,
		/// while the grid's own handlers are attached later in InitDgw.
		/// </summary>
		private void InitializeComponent()
		{
			dtpTol = new DateTimePicker();
			dtpIg = new DateTimePicker();
			cbFelhasznalo = new ComboBox();
			cbRaktar = new ComboBox();
			lblTol = new Label();
			lblIg = new Label();
			lblFelhasznalo = new Label();
			lblRaktar = new Label();
			btnTermek = new Button();
			txbSelectedTermek = new TextBox();
			btnKereses = new Button();
			panel1 = new Panel();
			btnExport = new Button();
			btnTermekTorlese = new Button();
			panel2 = new Panel();
			termekDgw1 = new TermekDgw();
			_buttonNyomtat = new Button();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			((ISupportInitialize)termekDgw1).BeginInit();
			SuspendLayout();
			// 
			// dtpTol
			// 
			dtpTol.Format = DateTimePickerFormat.Short;
			dtpTol.Location = new Point(12, 14);
			dtpTol.Name = "dtpTol";
			dtpTol.Size = new Size(87, 20);
			dtpTol.TabIndex = 0;
			// 
			// dtpIg
			// 
			dtpIg.Format = DateTimePickerFormat.Short;
			dtpIg.Location = new Point(12, 40);
			dtpIg.Name = "dtpIg";
			dtpIg.Size = new Size(87, 20);
			dtpIg.TabIndex = 1;
			// 
			// cbFelhasznalo
			// 
			cbFelhasznalo.DropDownStyle = ComboBoxStyle.DropDownList;
			cbFelhasznalo.FormattingEnabled = true;
			cbFelhasznalo.Location = new Point(228, 15);
			cbFelhasznalo.Name = "cbFelhasznalo";
			cbFelhasznalo.Size = new Size(121, 21);
			cbFelhasznalo.TabIndex = 2;
			// 
			// cbRaktar
			// 
			cbRaktar.DropDownStyle = ComboBoxStyle.DropDownList;
			cbRaktar.FormattingEnabled = true;
			cbRaktar.Location = new Point(228, 43);
			cbRaktar.Name = "cbRaktar";
			cbRaktar.Size = new Size(121, 21);
			cbRaktar.TabIndex = 3;
			// 
			// lblTol
			// 
			lblTol.AutoSize = true;
			lblTol.Location = new Point(105, 18);
			lblTol.Name = "lblTol";
			lblTol.Size = new Size(24, 13);
			lblTol.TabIndex = 4;
			lblTol.Text = "- tól";
			// 
			// lblIg
			// 
			lblIg.AutoSize = true;
			lblIg.Location = new Point(105, 44);
			lblIg.Name = "lblIg";
			lblIg.Size = new Size(21, 13);
			lblIg.TabIndex = 5;
			lblIg.Text = "- ig";
			// 
			// lblFelhasznalo
			// 
			lblFelhasznalo.AutoSize = true;
			lblFelhasznalo.Location = new Point(152, 18);
			lblFelhasznalo.Name = "lblFelhasznalo";
			lblFelhasznalo.Size = new Size(63, 13);
			lblFelhasznalo.TabIndex = 6;
			lblFelhasznalo.Text = "Felhasználó";
			// 
			// lblRaktar
			// 
			lblRaktar.AutoSize = true;
			lblRaktar.Location = new Point(152, 46);
			lblRaktar.Name = "lblRaktar";
			lblRaktar.Size = new Size(39, 13);
			lblRaktar.TabIndex = 7;
			lblRaktar.Text = "Raktár";
			// 
			// btnTermek
			// 
			btnTermek.Location = new Point(355, 13);
			btnTermek.Name = "btnTermek";
			btnTermek.Size = new Size(113, 23);
			btnTermek.TabIndex = 8;
			btnTermek.Text = "Termék kiválasztása";
			btnTermek.UseVisualStyleBackColor = true;
			btnTermek.Click += BtnTermekClick;
			// 
			// txbSelectedTermek
			// 
			txbSelectedTermek.Location = new Point(526, 15);
			txbSelectedTermek.Name = "txbSelectedTermek";
			txbSelectedTermek.ReadOnly = true;
			txbSelectedTermek.Size = new Size(207, 20);
			txbSelectedTermek.TabIndex = 9;
			// 
			// btnKereses
			// 
			btnKereses.Location = new Point(661, 39);
			btnKereses.Name = "btnKereses";
			btnKereses.Size = new Size(75, 23);
			btnKereses.TabIndex = 10;
			btnKereses.Text = "Keresés";
			btnKereses.UseVisualStyleBackColor = true;
			btnKereses.Click += BtnKeresesClick;
			// 
			// panel1
			// 
			panel1.Controls.Add(_buttonNyomtat);
			panel1.Controls.Add(btnExport);
			panel1.Controls.Add(btnTermekTorlese);
			panel1.Controls.Add(dtpTol);
			panel1.Controls.Add(dtpIg);
			panel1.Controls.Add(btnKereses);
			panel1.Controls.Add(cbFelhasznalo);
			panel1.Controls.Add(txbSelectedTermek);
			panel1.Controls.Add(cbRaktar);
			panel1.Controls.Add(btnTermek);
			panel1.Controls.Add(lblTol);
			panel1.Controls.Add(lblRaktar);
			panel1.Controls.Add(lblIg);
			panel1.Controls.Add(lblFelhasznalo);
			panel1.Dock = DockStyle.Top;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(745, 72);
			panel1.TabIndex = 11;
			// 
			// btnExport
			// 
			btnExport.Location = new Point(580, 39);
			btnExport.Name = "btnExport";
			btnExport.Size = new Size(75, 23);
			btnExport.TabIndex = 12;
			btnExport.Text = "Export";
			btnExport.UseVisualStyleBackColor = true;
			btnExport.Click += BtnExportClick;
			// 
			// btnTermekTorlese
			// 
			btnTermekTorlese.Location = new Point(474, 13);
			btnTermekTorlese.Name = "btnTermekTorlese";
			btnTermekTorlese.Size = new Size(46, 23);
			btnTermekTorlese.TabIndex = 11;
			btnTermekTorlese.Text = "Töröl";
			btnTermekTorlese.UseVisualStyleBackColor = true;
			btnTermekTorlese.Click += BtnTermekTorleseClick;
			// 
			// panel2
			// 
			panel2.Controls.Add(termekDgw1);
			panel2.Dock = DockStyle.Fill;
			panel2.Location = new Point(0, 72);
			panel2.Name = "panel2";
			panel2.Size = new Size(745, 426);
			panel2.TabIndex = 12;
			// 
			// termekDgw1
			// 
			termekDgw1.AllowUserToAddRows = false;
			termekDgw1.AllowUserToDeleteRows = false;
			termekDgw1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			termekDgw1.Dock = DockStyle.Fill;
			termekDgw1.Location = new Point(0, 0);
			termekDgw1.Name = "termekDgw1";
			termekDgw1.ReadOnly = true;
			termekDgw1.Size = new Size(745, 426);
			termekDgw1.TabIndex = 0;
			// 
			// _buttonNyomtat
			// 
			_buttonNyomtat.Location = new Point(474, 39);
			_buttonNyomtat.Name = "_buttonNyomtat";
			_buttonNyomtat.Size = new Size(75, 23);
			_buttonNyomtat.TabIndex = 13;
			_buttonNyomtat.Text = "Nyomtat";
			_buttonNyomtat.UseVisualStyleBackColor = true;
			_buttonNyomtat.Click += ButtonNyomtatClick;
			// 
			// SelejtezesekKeresese
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(745, 498);
			Controls.Add(panel2);
			Controls.Add(panel1);
			Name = "SelejtezesekKeresese";
			Text = "Selejtezések keresése";
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			((ISupportInitialize)termekDgw1).EndInit();
			ResumeLayout(false);
		}
	}
}
