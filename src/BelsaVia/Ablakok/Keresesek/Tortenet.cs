/*
 * Shows one product's stock-movement history in a grid and sums the cells the user selects. The
 * parameterless constructor fills the warehouse and event combo boxes and sets the start date. The
 * product constructor then queries at once. btnLekerdez_Click turns the current selections into
 * arguments for listaFrissitese, which fetches rows through Adattar, binds them to the grid and
 * formats columns by name. The chosen accounting year is held in _zaras, which the year-change
 * dialog replaces and each query passes on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.AdatbazisMuveletek;

namespace BelsaVia.Ablakok.Keresesek
{
	/// <summary>
	/// Lists the stock-movement history of one product, filtered by warehouse, date range, event
	/// type and accounting year.
	/// </summary>
	public class Tortenet : Form
	{
		/// <summary>
		/// Set only by the product constructor. The other constructors leave it null, and
		/// listaFrissitese passes it to Adattar as it is.
		/// </summary>
		private Termek _termek;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnLekerdez;
		private System.Windows.Forms.Label lblEvMegnevezes;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnExport;
		protected System.Windows.Forms.DataGridView _dgv;
		protected System.Windows.Forms.DateTimePicker dtpDatumraIg;
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.DateTimePicker dtpDatumraTol;
		protected System.Windows.Forms.ComboBox _esemeny;
		public System.Windows.Forms.ComboBox cbRaktarak;
		private System.Windows.Forms.Button evvaltas;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label _info;
		/// <summary>
		/// Starts as the entry labelled "Aktuális év", which matches lblEvMegnevezes's initial
		/// text. Until evvaltas_Click replaces it, every query uses this value.
		/// </summary>
		protected BelsaVia.Alaposztalyok.Zaras _zaras = new BelsaVia.Alaposztalyok.Zaras(-1, "Aktuális év", DateTime.MinValue);

		public Tortenet()
		{
			InitializeComponent();
			// When DesignMode is true, the combo boxes stay empty and no data is loaded.
			if (DesignMode)
			{
				return;
			}

			List<BelsaVia.Alaposztalyok.Raktar> r = Adattar.GetRaktarak(false);
			// "Összes" sits at index 0. btnLekerdez compares the selected text to this exact
			// string and passes a null warehouse for it, so the two strings must stay identical.
			cbRaktarak.Items.Add("Összes");

			foreach (BelsaVia.Alaposztalyok.Raktar rk in r)
			{
				cbRaktarak.Items.Add(rk.Nev);
			}
			// Index 0 is "Összes", so a new form starts with no warehouse filter.
			cbRaktarak.SelectedIndex = 0;


			// Only the start date is reset, to 1 January of the current year. The end date keeps
			// the picker's default of today.
			dtpDatumraTol.Value = new DateTime(DateTime.Now.Year, 1, 1);

			// With ValueMember set to "Key", SelectedValue is the enum key that btnLekerdez casts
			// to TermekTortenetEsemenyek.
			_esemeny.DataSource = EnumHelper<TermekTortenetEsemenyek>.ToList();
			_esemeny.DisplayMember = "Value";
			_esemeny.ValueMember = "Key";
		}

		public Tortenet(BelsaVia.Alaposztalyok.Termek termek)
			: this()
		{
			_termek = termek;
			// Queries straight away. It has to run after this() has filled both combo boxes,
			// because btnLekerdez reads their selections.
			btnLekerdez_Click(null, null);
		}

		/// <summary>
		/// Only preselects the warehouse and runs no query, so _termek stays unset.
		/// </summary>
		public Tortenet(BelsaVia.Alaposztalyok.Raktar r)
			: this()
		{
			if (r != null)
			{
				// FindString matches by prefix, ignoring case, so it picks the first warehouse
				// whose name starts with r.Nev.
				cbRaktarak.SelectedIndex = cbRaktarak.FindString(r.Nev);
			}
		}

		/// <summary>
		/// Frissíti a listát, a kapott paraméterekkel
		/// </summary>
		private bool listaFrissitese(Raktar raktar, DateTime datumtol, DateTime datumig, TermekTortenetEsemenyek esemeny, BelsaVia.Alaposztalyok.Zaras zaras = null)
		{
			try
			{
				// Paired with Varakoztatas.end in the finally block, so the wait state ends
				// whether the fetch succeeds or throws.
				Varakoztatas.start();
				List<TermekTortenet> tortenet = Adattar.getTermekTortenete(_termek, datumtol, datumig, raktar, esemeny, zaras);

				_dgv.DataSource = tortenet;
				// The columns are generated from the public properties of the bound list, and the
				// name lookups below depend on them.
				_dgv.AutoGenerateColumns = true;
				// Column names come from TermekTortenet property names. Renaming a property makes
				// its lookup here return null.
				_dgv.Columns["EsemenyNev"].Width = 200;
				_dgv.Columns["Termek"].Width = 300;
				_dgv.Columns["Mennyiseg"].Width = 70;
				// Shows only the decimals that are present, e.g. 2.5000 becomes "2.5" and 3
				// becomes "3".
				_dgv.Columns["Mennyiseg"].DefaultCellStyle.Format = "0.#####################################";
				_dgv.Columns["Mennyiseg"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
				_dgv.Columns["Mennyiseg"].DefaultCellStyle.Font = new System.Drawing.Font(_dgv.Columns["Mennyiseg"].DefaultCellStyle.Font ?? _dgv.Font, FontStyle.Bold);
				_dgv.Columns["Felhasznalo"].Width = 120;
				_dgv.Columns["Partner"].Width = 150;
				_dgv.Columns["Raktar"].Width = 80;
				_dgv.Columns["Raktar2"].Width = 80;
				_dgv.Columns["Raktar2"].HeaderText = "Raktárba";
				return true;
			}
			catch (Exception ex)
			{
				// Errors from both the fetch and the column setup end here, and the method then
				// returns false. btnLekerdez_Click ignores that return value.
				MainWindow.HibaUzenet(ex.Message);
			}
			finally
			{
				Varakoztatas.end();
			}
			return false;
		}

		protected void dtpDatumraTol_ValueChanged(object sender, EventArgs e)
		{
			// Keeps the start date no later than the end date. The other handler fires in turn,
			// but its condition is then false, so they do not loop.
			if (dtpDatumraTol.Value > dtpDatumraIg.Value)
			{
				dtpDatumraIg.Value = dtpDatumraTol.Value;
			}
		}
		protected void dtpDatumraIg_ValueChanged(object sender, EventArgs e)
		{
			if (dtpDatumraIg.Value < dtpDatumraTol.Value)
			{
				dtpDatumraTol.Value = dtpDatumraIg.Value;
			}
		}

		protected virtual void btnLekerdez_Click(object sender, EventArgs e)
        {
            Raktar r = null;
            if (cbRaktarak.SelectedItem.ToString() != "Összes")
			{
				// The warehouse is found by the text shown in the list, so the entries must stay
				// the Nev values added in the constructor.
				r = Adattar.getRaktarByName(cbRaktarak.SelectedItem.ToString(), true);
			}

            listaFrissitese(
				r,					
					dtpDatumraTol.Value,
					dtpDatumraIg.Value,
					(BelsaVia.Alaposztalyok.TermekTortenetEsemenyek)_esemeny.SelectedValue,
					_zaras
			);
		}

        private void evvaltas_Click(object sender, EventArgs e)
        {
			EvValtasaAtlepes ea = new EvValtasaAtlepes();
			// ShowDialog blocks until the dialog closes. Only an OK result replaces _zaras and the
			// label.
			ea.ShowDialog();
			if (ea.DialogResult == DialogResult.OK)
            {
				// The list is not requeried here. The new year applies from the next Lekérdez
				// click.
				_zaras = ea.GetZaras();
				lblEvMegnevezes.Text = _zaras.ToString();
			}
			
        }

        private void _dgv_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// With no selected cells, the label keeps its previous text. This check also
				// prevents dividing by zero below.
				if (_dgv.SelectedCells.Count > 0)
				{
					decimal _osszeg = new decimal();
					foreach (DataGridViewCell cell in _dgv.SelectedCells)
					{
						decimal res = new decimal();
						// Cells that do not parse count as 0 but still count toward the average.
						// For example, 10, 20 and a text cell give sum 30.00 and average 10.00.
						decimal.TryParse(cell.Value.ToString(), out res);
						_osszeg += res;
					}
					// "0,0.00" uses the current culture's group separator and forces two integer
					// digits: 1234.5 gives "1,234.50" and 5 gives "05.00".
					_info.Text = _dgv.SelectedCells.Count.ToString() + " db kijelölt cella összege: " + string.Format("{0:0,0.00}", _osszeg) + "      Átlaga: " + string.Format("{0:0,0.00}", (Math.Round((_osszeg / _dgv.SelectedCells.Count), 2)));
				}
			}
			catch
			{
			}
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Disposes the designer's component container only on an explicit dispose, then lets the
		/// base form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// In the layout at the end, the grid is added first with Fill docking and the panels
		/// afterwards. WinForms docks later-added controls first, so panel1 takes the top, panel2
		/// the bottom, and the grid fills the space between them.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.evvaltas = new System.Windows.Forms.Button();
			this._esemeny = new System.Windows.Forms.ComboBox();
			this.dtpDatumraIg = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dtpDatumraTol = new System.Windows.Forms.DateTimePicker();
			this.btnLekerdez = new System.Windows.Forms.Button();
			this.lblEvMegnevezes = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbRaktarak = new System.Windows.Forms.ComboBox();
			this.btnExport = new System.Windows.Forms.Button();
			this._dgv = new System.Windows.Forms.DataGridView();
			this.panel2 = new System.Windows.Forms.Panel();
			this._info = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dgv)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.evvaltas);
			this.panel1.Controls.Add(this._esemeny);
			this.panel1.Controls.Add(this.dtpDatumraIg);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.dtpDatumraTol);
			this.panel1.Controls.Add(this.btnLekerdez);
			this.panel1.Controls.Add(this.lblEvMegnevezes);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.cbRaktarak);
			this.panel1.Controls.Add(this.btnExport);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1143, 72);
			this.panel1.TabIndex = 2;
			// 
			// evvaltas
			// 
			this.evvaltas.Location = new System.Drawing.Point(126, 9);
			this.evvaltas.Name = "evvaltas";
			this.evvaltas.Size = new System.Drawing.Size(75, 23);
			this.evvaltas.TabIndex = 176;
			this.evvaltas.Text = "Év váltás";
			this.evvaltas.UseVisualStyleBackColor = true;
			this.evvaltas.Click += new System.EventHandler(this.evvaltas_Click);
			// 
			// _esemeny
			// 
			this._esemeny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._esemeny.FormattingEnabled = true;
			this._esemeny.Location = new System.Drawing.Point(218, 38);
			this._esemeny.Name = "_esemeny";
			this._esemeny.Size = new System.Drawing.Size(185, 21);
			this._esemeny.TabIndex = 175;
			// 
			// dtpDatumraIg
			// 
			this.dtpDatumraIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDatumraIg.Location = new System.Drawing.Point(323, 12);
			this.dtpDatumraIg.Name = "dtpDatumraIg";
			this.dtpDatumraIg.Size = new System.Drawing.Size(80, 20);
			this.dtpDatumraIg.TabIndex = 172;
			this.dtpDatumraIg.ValueChanged += new System.EventHandler(this.dtpDatumraIg_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(299, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 13);
			this.label1.TabIndex = 174;
			this.label1.Text = "-tól";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(404, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(18, 13);
			this.label2.TabIndex = 173;
			this.label2.Text = "-ig";
			// 
			// dtpDatumraTol
			// 
			this.dtpDatumraTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDatumraTol.Location = new System.Drawing.Point(218, 12);
			this.dtpDatumraTol.Name = "dtpDatumraTol";
			this.dtpDatumraTol.Size = new System.Drawing.Size(80, 20);
			this.dtpDatumraTol.TabIndex = 171;
			this.dtpDatumraTol.ValueChanged += new System.EventHandler(this.dtpDatumraTol_ValueChanged);
			// 
			// btnLekerdez
			// 
			this.btnLekerdez.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.btnLekerdez.Location = new System.Drawing.Point(481, 11);
			this.btnLekerdez.Name = "btnLekerdez";
			this.btnLekerdez.Size = new System.Drawing.Size(81, 50);
			this.btnLekerdez.TabIndex = 170;
			this.btnLekerdez.Text = "Lekérdez";
			this.btnLekerdez.UseVisualStyleBackColor = false;
			this.btnLekerdez.Click += new System.EventHandler(this.btnLekerdez_Click);
			// 
			// lblEvMegnevezes
			// 
			this.lblEvMegnevezes.AutoSize = true;
			this.lblEvMegnevezes.Location = new System.Drawing.Point(12, 14);
			this.lblEvMegnevezes.Name = "lblEvMegnevezes";
			this.lblEvMegnevezes.Size = new System.Drawing.Size(59, 13);
			this.lblEvMegnevezes.TabIndex = 168;
			this.lblEvMegnevezes.Text = "Aktuális év";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(14, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(39, 13);
			this.label3.TabIndex = 167;
			this.label3.Text = "Raktár";
			// 
			// cbRaktarak
			// 
			this.cbRaktarak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRaktarak.FormattingEnabled = true;
			this.cbRaktarak.Location = new System.Drawing.Point(59, 38);
			this.cbRaktarak.Name = "cbRaktarak";
			this.cbRaktarak.Size = new System.Drawing.Size(142, 21);
			this.cbRaktarak.TabIndex = 166;
			// 
			// btnExport
			// 
			this.btnExport.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnExport.Location = new System.Drawing.Point(957, 11);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(81, 50);
			this.btnExport.TabIndex = 0;
			this.btnExport.Text = "Export";
			this.btnExport.UseVisualStyleBackColor = false;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// _dgv
			// 
			this._dgv.AllowUserToAddRows = false;
			this._dgv.AllowUserToDeleteRows = false;
			this._dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this._dgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this._dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dgv.Dock = System.Windows.Forms.DockStyle.Fill;
			this._dgv.Location = new System.Drawing.Point(0, 72);
			this._dgv.Name = "_dgv";
			this._dgv.Size = new System.Drawing.Size(1143, 387);
			this._dgv.TabIndex = 3;
			this._dgv.SelectionChanged += new System.EventHandler(this._dgv_SelectionChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this._info);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 459);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1143, 53);
			this.panel2.TabIndex = 4;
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
			// Tortenet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1143, 512);
			this.Controls.Add(this._dgv);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "Tortenet";
			this.Text = "Terméktörténet";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._dgv)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
