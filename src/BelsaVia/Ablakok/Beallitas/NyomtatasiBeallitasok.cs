/*
 * Loads, edits and saves printing preferences: a printer for each print form, the default invoice
 * layout, two auto-print flags, ZarolasIdoPercben, per-type checklists and per-type copy counts.
 * The constructor fills every control from the current user settings and Adattar.UzletAdatok, and
 * it needs InitializeComponent to run first because it fills the controls created there.
 * BtnMentesClick validates the controls and writes them back into the same settings object and
 * into a new copy-count dictionary. It then saves store data and user settings in that order.
 * Checklist items and a hidden grid column hold Szamlatipus values, so saving maps the UI state
 * back to enum keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Segedosztalyok;

namespace BelsaVia.Ablakok.Beallitas
{
	internal class NyomtatasiBeallitasok : Form
	{
		/// <summary>
		/// These lists set which document types each checklist offers and in what order.
		/// </summary>
		private static readonly List<Szamlatipus> KezelendoBlokkTipusok;

		/// <summary>
		/// Fills ckblSzamlaTipusaRaktarjegyekhez. Unlike KezelendoBlokkTipusok, it includes
		/// bizomanyikihelyezes and omits sztornoszamla, visszaru and penztarbizonylat.
		/// </summary>
		private static readonly List<Szamlatipus> KezelendoRaktarjegyTipusok;

		/// <summary>
		/// Copy counts per document type, taken from Adattar.UzletAdatok; the grid gets one row per
		/// entry, in enumeration order. It stays null when the constructor returns early.
		/// </summary>
		private readonly Dictionary<Szamlatipus, NyomtatasiPeldanyszamok> _peldanyszamok;

		/// <summary>
		/// The same object that MainWindow.CurrentApp holds, so assignments in BtnMentesClick
		/// change the running settings before they are written to storage.
		/// </summary>
		private readonly FelhasznaloiBeallitasok _settings;

		private IContainer components;

		private Label label16;

		private TextBox txbSzamlairasIdo;

		private Label label14;

		private ComboBox cbxGaranciaPrinters;

		private ComboBox cbxSzamlaPrinters;

		private Button btnMentes;

		private Button btnMegse;

		private CheckedListBox ckblSzamlaTipusaRaktarjegyekhez;

		private CheckBox ckbGaranciajegyAutomatikusNYomtatasa;

		private GroupBox gpRaktarjegyNyomtatasa;

		private GroupBox gpBlokknyomtato;

		private CheckedListBox ckblSzamlaTipusaBlokkokhoz;

		private ComboBox cbxBlokkNyomtato;

		private DataGridView dgwNyotmatasiPeldanyszamok;

		private ComboBox cbPDFNyomtato;

		private RadioButton _rbA4;

		private RadioButton _rbBlokkNyomtatas;

		private RadioButton _rbEgyszerusitettSzamla;

		private GroupBox groupBox1;

		private CheckBox _ckbBevetAutomatikusNyomtatasa;

		private ComboBox cbCimkeNyomtato;

		private ComboBox cbCsomagnyomtato;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		/// <summary>
		/// Builds both lists once, before the first instance is created; the order of each
		/// initializer is the order the checklist shows.
		/// </summary>
		static NyomtatasiBeallitasok()
		{
			KezelendoBlokkTipusok = new List<Szamlatipus>
			{
				Szamlatipus.gyujtoszamla,
				Szamlatipus.szallitolevel,
				Szamlatipus.szamla,
				Szamlatipus.sztornoszamla,
				Szamlatipus.visszaru,
				Szamlatipus.penztarbizonylat
			};
			KezelendoRaktarjegyTipusok = new List<Szamlatipus>
			{
				Szamlatipus.bizomanyikihelyezes,
				Szamlatipus.gyujtoszamla,
				Szamlatipus.szallitolevel,
				Szamlatipus.szamla
			};
		}

		public NyomtatasiBeallitasok()
		{
			InitializeComponent();
			NyomtatokListazasa(cbxGaranciaPrinters);
			NyomtatokListazasa(cbxSzamlaPrinters);
			NyomtatokListazasa(cbxBlokkNyomtato);
			NyomtatokListazasa(cbPDFNyomtato);
			NyomtatokListazasa(this.cbCimkeNyomtato);
			NyomtatokListazasa(this.cbCsomagnyomtato);
			// Without user settings the constructor stops here. The combos keep the system default
			// printer and the two auto-print boxes stay checked from the designer, while the
			// checklists, grid and radio buttons stay empty.
			_settings = MainWindow.CurrentApp.FelhasznaloiBeallitasok;
			if (_settings == null)
			{
				return;
			}
			// In a DropDownList combo the saved name only takes effect if that printer is among
			// the installed ones listed above.
			cbxSzamlaPrinters.Text = _settings.SzamlaNyomtato;
			cbxGaranciaPrinters.Text = _settings.GarancialevelNyomtato;
			cbxBlokkNyomtato.Text = _settings.BlokkNyomtato;
			cbPDFNyomtato.Text = _settings.PDFNyomtato;
			this.cbCsomagnyomtato.Text = _settings.csomagNyomtato;
            // An empty saved name is skipped so the default selection made by NyomtatokListazasa
            // is kept.
            if (_settings.cimkeNyomtato != "")
            {
                this.cbCimkeNyomtato.Text = _settings.cimkeNyomtato;
            }
            if (_settings.csomagNyomtato != "")
            {
                this.cbCsomagnyomtato.Text = _settings.csomagNyomtato;
            }
            if (_settings.PDFNyomtato == "")
			{
				// Runs only when no PDF printer was saved. It tries the lowercase match first,
				// then uppercase; on -1 the default chosen by NyomtatokListazasa stays.
				int pdfIndex = ((cbPDFNyomtato.FindSubStringIndex("pdf", StringComparison.CurrentCulture) <= -1) ? cbPDFNyomtato.FindSubStringIndex("PDF", StringComparison.CurrentCulture) : cbPDFNyomtato.FindSubStringIndex("pdf", StringComparison.CurrentCulture));
				if (pdfIndex > -1)
				{
					cbPDFNyomtato.SelectedIndex = pdfIndex;
				}
			}
			ckbGaranciajegyAutomatikusNYomtatasa.Checked = _settings.GaranciajegyAutomatikusanNyomtatja;
			_ckbBevetAutomatikusNyomtatasa.Checked = _settings.BevetelezesAutomatikusNyomtatasa;
			txbSzamlairasIdo.Text = _settings.ZarolasIdoPercben.ToString();
			foreach (Szamlatipus kezelendoBlokkTipu in KezelendoBlokkTipusok)
			{
				if (_settings.BlokkotSzamlatipusokhozNyomtat.ContainsKey(kezelendoBlokkTipu))
				{
					// A type with no stored entry is shown unchecked.
					ckblSzamlaTipusaBlokkokhoz.Items.Add(kezelendoBlokkTipu, _settings.BlokkotSzamlatipusokhozNyomtat[kezelendoBlokkTipu]);
				}
				else
				{
					ckblSzamlaTipusaBlokkokhoz.Items.Add(kezelendoBlokkTipu, isChecked: false);
				}
			}
			foreach (Szamlatipus kezelendoRaktarjegyTipu in KezelendoRaktarjegyTipusok)
			{
				// Every type in KezelendoRaktarjegyTipusok needs a key in
				// RaktarjegyetSzamlatipusokhozNyomtat, because this loop reads the indexer with no
				// ContainsKey check.
				ckblSzamlaTipusaRaktarjegyekhez.Items.Add(kezelendoRaktarjegyTipu, _settings.RaktarjegyetSzamlatipusokhozNyomtat[kezelendoRaktarjegyTipu]);
			}
			_peldanyszamok = Adattar.UzletAdatok.Peldanyszamok;
			dgwNyotmatasiPeldanyszamok.Columns.Add("tipusDisplay", "Bizonylattípus");
			dgwNyotmatasiPeldanyszamok.Columns.Add("osszpeldanyszam", "Összes példányszám");
			dgwNyotmatasiPeldanyszamok.Columns.Add("alapertelmezett", "Alapértelmezett példányszám");
			dgwNyotmatasiPeldanyszamok.Columns.Add("tipus", "tipus");
			// With int value types the grid converts each edit itself and raises DataError on text
			// such as "x", so the save path can cast these cells straight to int.
			dgwNyotmatasiPeldanyszamok.Columns["osszpeldanyszam"].ValueType = typeof(int);
			dgwNyotmatasiPeldanyszamok.Columns["alapertelmezett"].ValueType = typeof(int);
			// Hidden, but needed at save time to recover each row's document type.
			dgwNyotmatasiPeldanyszamok.Columns["tipus"].Visible = false;
			dgwNyotmatasiPeldanyszamok.Columns["tipusDisplay"].Width = 150;
			dgwNyotmatasiPeldanyszamok.DataError += DgwNyotmatasiPeldanyszamokDataError;
			// If the stored value matches none of the three cases, no radio button is checked, and
			// saving then leaves SzamlaNyomtatasa unchanged.
			switch (_settings.SzamlaNyomtatasa)
			{
			case NyomtatasTipus.A4es:
				_rbA4.Checked = true;
				break;
			case NyomtatasTipus.BlokkNyomtatas:
				_rbBlokkNyomtatas.Checked = true;
				break;
			case NyomtatasTipus.Egyszerusitett:
				_rbEgyszerusitettSzamla.Checked = true;
				break;
			}
			foreach (KeyValuePair<Szamlatipus, NyomtatasiPeldanyszamok> peldanyszam in _peldanyszamok)
			{
				// Values follow the column order added above; the fourth is the enum key that
				// BtnMentesClick reads back from the hidden column.
				dgwNyotmatasiPeldanyszamok.Rows.Add(MainWindow.GetDescription(peldanyszam.Key), peldanyszam.Value.Osszpeldanyszam, peldanyszam.Value.Alapertelmezettpeldanyszam, peldanyszam.Key);
			}
			// Runs only when settings exist, so after an early return the button keeps its Gold
			// designer color.
			btnMentes.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
		}

		/// <summary>
		/// Hides Form.ShowDialog and discards its DialogResult; callers get no result from this
		/// form.
		/// </summary>
		public new void ShowDialog()
		{
			base.ShowDialog();
		}

		/// <summary>
		/// Raised when a copy-count cell can't be converted to the int value type set on its
		/// column.
		/// </summary>
		private static void DgwNyotmatasiPeldanyszamokDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			MainWindow.HibaUzenet("Adjon meg egy egész számot!");
		}

		/// <summary>
		/// Fills the combo with installed printers and selects the system default. If the default
		/// is absent it falls back to the first entry; with no printers the selection stays at -1.
		/// </summary>
		private static void NyomtatokListazasa(ComboBox cbxNyomtatok)
		{
			// A new PrintDocument targets the system default printer, so its name is the one to
			// preselect.
			string printerName = new PrintDocument().PrinterSettings.PrinterName;
			foreach (string installedPrinter in PrinterSettings.InstalledPrinters)
			{
				cbxNyomtatok.Items.Add(installedPrinter);
				if (installedPrinter == printerName)
				{
					cbxNyomtatok.SelectedItem = installedPrinter;
				}
			}
			// For example, with printers "B", "A" and a default named "Z" that is not installed,
			// index 0 is chosen. In the two Sorted combos that is "A", the alphabetically first,
			// not the first installed.
			if (cbxNyomtatok.SelectedIndex == -1 && cbxNyomtatok.Items.Count > 0)
			{
				cbxNyomtatok.SelectedIndex = 0;
			}
		}

		private void BtnMegseClick(object sender, EventArgs e)
		{
			Close();
		}

		private void BtnMentesClick(object sender, EventArgs e)
		{
			try
			{
				// The confirmation comes before any validation, so the user may confirm and still
				// get an error.
				if (!MainWindow.Biztosan("Biztosan menti a beállításokat?"))
				{
					return;
				}
                // The label and parcel printers are checked explicitly because saving needs a
                // selected item in each.
                if (this.cbCimkeNyomtato.SelectedIndex == -1 || this.cbCsomagnyomtato.SelectedIndex == -1)
                {

                    MainWindow.HibaUzenet("Kérjük minden nyomtatási formához rendeljen hozzá egy nyomtatót!");
                    return;
                }
				// A fresh dictionary means the stored copy counts are replaced only after every
				// row passes the check below.
				Dictionary<Szamlatipus, NyomtatasiPeldanyszamok> peldanyszamok = new Dictionary<Szamlatipus, NyomtatasiPeldanyszamok>();
				foreach (DataGridViewRow item in dgwNyotmatasiPeldanyszamok.Rows)
				{
					// The hidden "tipus" column holds the enum key placed there when the rows were
					// built, so every row maps back to its document type.
					Szamlatipus szamlatipus = (Szamlatipus)item.Cells["tipus"].Value;
					NyomtatasiPeldanyszamok nyomtatasiPeldanyszamok = new NyomtatasiPeldanyszamok
					{
						Tipus = szamlatipus,
						Alapertelmezettpeldanyszam = (int)item.Cells["alapertelmezett"].Value,
						Osszpeldanyszam = (int)item.Cells["osszpeldanyszam"].Value
					};
					// Keys come from the rows, which were built from a dictionary, so each type
					// appears once and Add never meets a duplicate.
					peldanyszamok.Add(nyomtatasiPeldanyszamok.Tipus, nyomtatasiPeldanyszamok);
					// For example, totals 3 with default 2, or 2 with 2, pass; a total of 1 with
					// default 2 throws.
					if (nyomtatasiPeldanyszamok.Osszpeldanyszam < nyomtatasiPeldanyszamok.Alapertelmezettpeldanyszam)
					{
						// Throwing here skips the assignment and both saves below, so nothing is
						// persisted; the catch shows this text to the user. A row that fails this
						// check is already in the dictionary, but that dictionary is then
						// discarded.
						throw new Exception("Az összes példányszám nem lehet kisebb, mint az alapértelmezett példányszám!");
					}
				}
				// The text box is filtered to digits as it changes, but an empty field still fails
				// int.Parse; it is read before any setting is changed, and the exception lands in
				// the catch below.
				int zarolasIdo = int.Parse(txbSzamlairasIdo.Text);
				// If no radio button is checked, none of these branches runs and SzamlaNyomtatasa
				// keeps its previous value.
				if (_rbA4.Checked)
				{
					_settings.SzamlaNyomtatasa = NyomtatasTipus.A4es;
				}
				else if (_rbBlokkNyomtatas.Checked)
				{
					_settings.SzamlaNyomtatasa = NyomtatasTipus.BlokkNyomtatas;
				}
				else if (_rbEgyszerusitettSzamla.Checked)
				{
					_settings.SzamlaNyomtatasa = NyomtatasTipus.Egyszerusitett;
				}
				_settings.SzamlaNyomtato = cbxSzamlaPrinters.SelectedItem.ToString();
				_settings.PDFNyomtato = cbPDFNyomtato.SelectedItem.ToString();
				_settings.cimkeNyomtato = this.cbCimkeNyomtato.SelectedItem.ToString();
				_settings.csomagNyomtato = this.cbCsomagnyomtato.SelectedItem.ToString();
				_settings.BevetelezesAutomatikusNyomtatasa = _ckbBevetAutomatikusNyomtatasa.Checked;
				_settings.GaranciajegyAutomatikusanNyomtatja = ckbGaranciajegyAutomatikusNYomtatasa.Checked;
				_settings.GarancialevelNyomtato = ((cbxGaranciaPrinters.SelectedItem == null) ? string.Empty : cbxGaranciaPrinters.SelectedItem.ToString());
				// A plain cast instead of ToString, so an empty selection stores null rather than
				// throwing.
				_settings.BlokkNyomtato = (string)cbxBlokkNyomtato.SelectedItem;
				_settings.ZarolasIdoPercben = zarolasIdo;
				// Each checklist updates only its own types in the matching settings dictionary,
				// as SzamlatipusonkentiNyotmatastMent below describes.
				SzamlatipusonkentiNyotmatastMent(ckblSzamlaTipusaRaktarjegyekhez, _settings.RaktarjegyetSzamlatipusokhozNyomtat);
				SzamlatipusonkentiNyotmatastMent(ckblSzamlaTipusaBlokkokhoz, _settings.BlokkotSzamlatipusokhozNyomtat);
				// Store data is saved before user settings; if the second save fails, the first
				// has already been written.
				Adattar.UzletAdatok.Peldanyszamok = peldanyszamok;
				Adattar.SaveUzletAdatok(Adattar.UzletAdatok);
				Adattar.SaveFelhasznaloiBeallitasok(_settings);
			}
			catch (Exception ex)
			{
				MainWindow.HibaUzenet("A beállítások alkalmazása nem sikerült!\n" + ex.Message);
				return;
			}
			MainWindow.Sikerult("A beállításokat elmentettük!");
			Close();
		}

		private void SzamlatipusonkentiNyotmatastMent(CheckedListBox ckbl, Dictionary<Szamlatipus, bool> lista)
		{
			// Only types present in the given list are written. Types not offered in that list
			// keep their stored value, and ismeretlen is never written.
			foreach (Szamlatipus value in Enum.GetValues(typeof(Szamlatipus)))
			{
				if (value == Szamlatipus.ismeretlen)
				{
					continue;
				}
				// For example, ckblSzamlaTipusaBlokkokhoz has no bizomanyikihelyezes item, so this
				// returns -1 and BlokkotSzamlatipusokhozNyomtat keeps its stored value for that
				// type.
				int indexOfCkblSzamlatipus = GetIndexOfCkblSzamlatipus(ckbl, value);
				if (indexOfCkblSzamlatipus >= 0)
				{
					lista[value] = ckbl.GetItemChecked(indexOfCkblSzamlatipus);
				}
			}
		}

		protected int GetIndexOfCkblSzamlatipus(CheckedListBox ckbl, Szamlatipus tipus)
		{
			// A linear search that returns the first matching position or -1. It casts every item
			// to Szamlatipus, so the list must hold only enum values, as the constructor adds
			// them.
			for (int i = 0; i < ckbl.Items.Count; i++)
			{
				if ((Szamlatipus)ckbl.Items[i] == tipus)
				{
					return i;
				}
			}
			return -1;
		}

		protected void SetCkblSzamlatipusAllChecked(CheckedListBox ckbl, bool isChecked)
		{
			// Applies the same state to each item; on an empty list the loop does nothing.
			for (int i = 0; i < ckbl.Items.Count; i++)
			{
				ckbl.SetItemChecked(i, isChecked);
			}
		}

		private void TxbSzamlairasIdoTextChanged(object sender, EventArgs e)
		{
			// Replaces the text with what MainWindow.JustNumber returns on each edit, so int.Parse
			// at save time sees the filtered text.
			txbSzamlairasIdo.Text = MainWindow.JustNumber(txbSzamlairasIdo.Text);
		}

		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit Dispose, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places the controls. AcceptButton makes Enter run BtnMentesClick with its
		/// confirmation, and CancelButton makes Esc close the form. cbCimkeNyomtato and
		/// cbCsomagnyomtato are Sorted, so their order can differ from the other printer combos.
		/// </summary>
		private void InitializeComponent()
		{
			this.label16 = new System.Windows.Forms.Label();
			this.txbSzamlairasIdo = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.cbxGaranciaPrinters = new System.Windows.Forms.ComboBox();
			this.cbxSzamlaPrinters = new System.Windows.Forms.ComboBox();
			this.btnMentes = new System.Windows.Forms.Button();
			this.btnMegse = new System.Windows.Forms.Button();
			this.ckblSzamlaTipusaRaktarjegyekhez = new System.Windows.Forms.CheckedListBox();
			this.ckbGaranciajegyAutomatikusNYomtatasa = new System.Windows.Forms.CheckBox();
			this.gpRaktarjegyNyomtatasa = new System.Windows.Forms.GroupBox();
			this.gpBlokknyomtato = new System.Windows.Forms.GroupBox();
			this.ckblSzamlaTipusaBlokkokhoz = new System.Windows.Forms.CheckedListBox();
			this.cbxBlokkNyomtato = new System.Windows.Forms.ComboBox();
			this.dgwNyotmatasiPeldanyszamok = new System.Windows.Forms.DataGridView();
			this.cbPDFNyomtato = new System.Windows.Forms.ComboBox();
			this._rbA4 = new System.Windows.Forms.RadioButton();
			this._rbBlokkNyomtatas = new System.Windows.Forms.RadioButton();
			this._rbEgyszerusitettSzamla = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._ckbBevetAutomatikusNyomtatasa = new System.Windows.Forms.CheckBox();
			this.cbCimkeNyomtato = new System.Windows.Forms.ComboBox();
			this.cbCsomagnyomtato = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.gpRaktarjegyNyomtatasa.SuspendLayout();
			this.gpBlokknyomtato.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgwNyotmatasiPeldanyszamok)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(651, 288);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(28, 13);
			this.label16.TabIndex = 23;
			this.label16.Text = "perc";
			// 
			// txbSzamlairasIdo
			// 
			this.txbSzamlairasIdo.Location = new System.Drawing.Point(589, 285);
			this.txbSzamlairasIdo.Name = "txbSzamlairasIdo";
			this.txbSzamlairasIdo.Size = new System.Drawing.Size(56, 20);
			this.txbSzamlairasIdo.TabIndex = 22;
			this.txbSzamlairasIdo.TextChanged += new System.EventHandler(this.TxbSzamlairasIdoTextChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(460, 288);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(127, 13);
			this.label14.TabIndex = 21;
			this.label14.Text = "Maximális számlaírási idő:";
			// 
			// cbxGaranciaPrinters
			// 
			this.cbxGaranciaPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxGaranciaPrinters.FormattingEnabled = true;
			this.cbxGaranciaPrinters.Location = new System.Drawing.Point(190, 63);
			this.cbxGaranciaPrinters.Name = "cbxGaranciaPrinters";
			this.cbxGaranciaPrinters.Size = new System.Drawing.Size(251, 21);
			this.cbxGaranciaPrinters.TabIndex = 19;
			// 
			// cbxSzamlaPrinters
			// 
			this.cbxSzamlaPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSzamlaPrinters.FormattingEnabled = true;
			this.cbxSzamlaPrinters.Location = new System.Drawing.Point(190, 36);
			this.cbxSzamlaPrinters.Name = "cbxSzamlaPrinters";
			this.cbxSzamlaPrinters.Size = new System.Drawing.Size(251, 21);
			this.cbxSzamlaPrinters.TabIndex = 14;
			// 
			// btnMentes
			// 
			this.btnMentes.BackColor = System.Drawing.Color.Gold;
			this.btnMentes.Location = new System.Drawing.Point(775, 318);
			this.btnMentes.Name = "btnMentes";
			this.btnMentes.Size = new System.Drawing.Size(88, 45);
			this.btnMentes.TabIndex = 24;
			this.btnMentes.Text = "Mentés";
			this.btnMentes.UseVisualStyleBackColor = false;
			this.btnMentes.Click += new System.EventHandler(this.BtnMentesClick);
			// 
			// btnMegse
			// 
			this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnMegse.Location = new System.Drawing.Point(775, 280);
			this.btnMegse.Name = "btnMegse";
			this.btnMegse.Size = new System.Drawing.Size(88, 32);
			this.btnMegse.TabIndex = 25;
			this.btnMegse.Text = "Mégse";
			this.btnMegse.UseVisualStyleBackColor = true;
			this.btnMegse.Click += new System.EventHandler(this.BtnMegseClick);
			// 
			// ckblSzamlaTipusaRaktarjegyekhez
			// 
			this.ckblSzamlaTipusaRaktarjegyekhez.CheckOnClick = true;
			this.ckblSzamlaTipusaRaktarjegyekhez.FormattingEnabled = true;
			this.ckblSzamlaTipusaRaktarjegyekhez.Location = new System.Drawing.Point(14, 19);
			this.ckblSzamlaTipusaRaktarjegyekhez.Name = "ckblSzamlaTipusaRaktarjegyekhez";
			this.ckblSzamlaTipusaRaktarjegyekhez.Size = new System.Drawing.Size(205, 64);
			this.ckblSzamlaTipusaRaktarjegyekhez.TabIndex = 26;
			// 
			// ckbGaranciajegyAutomatikusNYomtatasa
			// 
			this.ckbGaranciajegyAutomatikusNYomtatasa.AutoSize = true;
			this.ckbGaranciajegyAutomatikusNYomtatasa.Checked = true;
			this.ckbGaranciajegyAutomatikusNYomtatasa.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbGaranciajegyAutomatikusNYomtatasa.Location = new System.Drawing.Point(463, 312);
			this.ckbGaranciajegyAutomatikusNYomtatasa.Name = "ckbGaranciajegyAutomatikusNYomtatasa";
			this.ckbGaranciajegyAutomatikusNYomtatasa.Size = new System.Drawing.Size(295, 17);
			this.ckbGaranciajegyAutomatikusNYomtatasa.TabIndex = 30;
			this.ckbGaranciajegyAutomatikusNYomtatasa.Text = "Garanciajegy automatikus nyomtatása termék kiadásakor";
			this.ckbGaranciajegyAutomatikusNYomtatasa.UseVisualStyleBackColor = true;
			// 
			// gpRaktarjegyNyomtatasa
			// 
			this.gpRaktarjegyNyomtatasa.Controls.Add(this.ckblSzamlaTipusaRaktarjegyekhez);
			this.gpRaktarjegyNyomtatasa.Location = new System.Drawing.Point(222, 404);
			this.gpRaktarjegyNyomtatasa.Name = "gpRaktarjegyNyomtatasa";
			this.gpRaktarjegyNyomtatasa.Size = new System.Drawing.Size(235, 156);
			this.gpRaktarjegyNyomtatasa.TabIndex = 31;
			this.gpRaktarjegyNyomtatasa.TabStop = false;
			this.gpRaktarjegyNyomtatasa.Text = "A következőkhöz nyomtasson raktárjegyet:";
			// 
			// gpBlokknyomtato
			// 
			this.gpBlokknyomtato.Controls.Add(this.ckblSzamlaTipusaBlokkokhoz);
			this.gpBlokknyomtato.Location = new System.Drawing.Point(463, 404);
			this.gpBlokknyomtato.Name = "gpBlokknyomtato";
			this.gpBlokknyomtato.Size = new System.Drawing.Size(235, 156);
			this.gpBlokknyomtato.TabIndex = 32;
			this.gpBlokknyomtato.TabStop = false;
			this.gpBlokknyomtato.Text = "Blokknyomtató használata a következőkhöz:";
			// 
			// ckblSzamlaTipusaBlokkokhoz
			// 
			this.ckblSzamlaTipusaBlokkokhoz.CheckOnClick = true;
			this.ckblSzamlaTipusaBlokkokhoz.FormattingEnabled = true;
			this.ckblSzamlaTipusaBlokkokhoz.Location = new System.Drawing.Point(15, 19);
			this.ckblSzamlaTipusaBlokkokhoz.Name = "ckblSzamlaTipusaBlokkokhoz";
			this.ckblSzamlaTipusaBlokkokhoz.Size = new System.Drawing.Size(204, 124);
			this.ckblSzamlaTipusaBlokkokhoz.TabIndex = 26;
			// 
			// cbxBlokkNyomtato
			// 
			this.cbxBlokkNyomtato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxBlokkNyomtato.FormattingEnabled = true;
			this.cbxBlokkNyomtato.Location = new System.Drawing.Point(190, 90);
			this.cbxBlokkNyomtato.Name = "cbxBlokkNyomtato";
			this.cbxBlokkNyomtato.Size = new System.Drawing.Size(251, 21);
			this.cbxBlokkNyomtato.TabIndex = 19;
			// 
			// dgwNyotmatasiPeldanyszamok
			// 
			this.dgwNyotmatasiPeldanyszamok.AllowUserToAddRows = false;
			this.dgwNyotmatasiPeldanyszamok.AllowUserToDeleteRows = false;
			this.dgwNyotmatasiPeldanyszamok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgwNyotmatasiPeldanyszamok.Location = new System.Drawing.Point(463, 12);
			this.dgwNyotmatasiPeldanyszamok.Name = "dgwNyotmatasiPeldanyszamok";
			this.dgwNyotmatasiPeldanyszamok.Size = new System.Drawing.Size(400, 252);
			this.dgwNyotmatasiPeldanyszamok.TabIndex = 34;
			// 
			// cbPDFNyomtato
			// 
			this.cbPDFNyomtato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPDFNyomtato.FormattingEnabled = true;
			this.cbPDFNyomtato.Location = new System.Drawing.Point(190, 117);
			this.cbPDFNyomtato.Name = "cbPDFNyomtato";
			this.cbPDFNyomtato.Size = new System.Drawing.Size(251, 21);
			this.cbPDFNyomtato.TabIndex = 36;
			// 
			// _rbA4
			// 
			this._rbA4.AutoSize = true;
			this._rbA4.Location = new System.Drawing.Point(14, 19);
			this._rbA4.Name = "_rbA4";
			this._rbA4.Size = new System.Drawing.Size(87, 17);
			this._rbA4.TabIndex = 39;
			this._rbA4.TabStop = true;
			this._rbA4.Text = "A4-es számla";
			this._rbA4.UseVisualStyleBackColor = true;
			// 
			// _rbBlokkNyomtatas
			// 
			this._rbBlokkNyomtatas.AutoSize = true;
			this._rbBlokkNyomtatas.Location = new System.Drawing.Point(14, 40);
			this._rbBlokkNyomtatas.Name = "_rbBlokkNyomtatas";
			this._rbBlokkNyomtatas.Size = new System.Drawing.Size(170, 17);
			this._rbBlokkNyomtatas.TabIndex = 40;
			this._rbBlokkNyomtatas.TabStop = true;
			this._rbBlokkNyomtatas.Text = "Blokkméretű számla nyomtatás";
			this._rbBlokkNyomtatas.UseVisualStyleBackColor = true;
			// 
			// _rbEgyszerusitettSzamla
			// 
			this._rbEgyszerusitettSzamla.AutoSize = true;
			this._rbEgyszerusitettSzamla.Location = new System.Drawing.Point(14, 62);
			this._rbEgyszerusitettSzamla.Name = "_rbEgyszerusitettSzamla";
			this._rbEgyszerusitettSzamla.Size = new System.Drawing.Size(127, 17);
			this._rbEgyszerusitettSzamla.TabIndex = 41;
			this._rbEgyszerusitettSzamla.TabStop = true;
			this._rbEgyszerusitettSzamla.Text = "Egyszerűsített számla";
			this._rbEgyszerusitettSzamla.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this._rbEgyszerusitettSzamla);
			this.groupBox1.Controls.Add(this._rbBlokkNyomtatas);
			this.groupBox1.Controls.Add(this._rbA4);
			this.groupBox1.Location = new System.Drawing.Point(12, 404);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(190, 156);
			this.groupBox1.TabIndex = 43;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Számla alapértelmezett nyomtatása:";
			// 
			// _ckbBevetAutomatikusNyomtatasa
			// 
			this._ckbBevetAutomatikusNyomtatasa.AutoSize = true;
			this._ckbBevetAutomatikusNyomtatasa.Checked = true;
			this._ckbBevetAutomatikusNyomtatasa.CheckState = System.Windows.Forms.CheckState.Checked;
			this._ckbBevetAutomatikusNyomtatasa.Location = new System.Drawing.Point(463, 335);
			this._ckbBevetAutomatikusNyomtatasa.Name = "_ckbBevetAutomatikusNyomtatasa";
			this._ckbBevetAutomatikusNyomtatasa.Size = new System.Drawing.Size(242, 17);
			this._ckbBevetAutomatikusNyomtatasa.TabIndex = 45;
			this._ckbBevetAutomatikusNyomtatasa.Text = "Bevételezési jegyzék automatikus nyomtatása";
			this._ckbBevetAutomatikusNyomtatasa.UseVisualStyleBackColor = true;
			// 
			// cbCimkeNyomtato
			// 
			this.cbCimkeNyomtato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCimkeNyomtato.FormattingEnabled = true;
			this.cbCimkeNyomtato.Location = new System.Drawing.Point(190, 144);
			this.cbCimkeNyomtato.Name = "cbCimkeNyomtato";
			this.cbCimkeNyomtato.Size = new System.Drawing.Size(251, 21);
			this.cbCimkeNyomtato.Sorted = true;
			this.cbCimkeNyomtato.TabIndex = 47;
			// 
			// cbCsomagnyomtato
			// 
			this.cbCsomagnyomtato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCsomagnyomtato.FormattingEnabled = true;
			this.cbCsomagnyomtato.Location = new System.Drawing.Point(190, 171);
			this.cbCsomagnyomtato.Name = "cbCsomagnyomtato";
			this.cbCsomagnyomtato.Size = new System.Drawing.Size(251, 21);
			this.cbCsomagnyomtato.Sorted = true;
			this.cbCsomagnyomtato.TabIndex = 47;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 39);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 13);
			this.label1.TabIndex = 48;
			this.label1.Text = "A4 -es nyomtató";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 66);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 13);
			this.label2.TabIndex = 48;
			this.label2.Text = "Raktárjegy nyomtató";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 93);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 13);
			this.label3.TabIndex = 48;
			this.label3.Text = "Blokknyomtató";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 13);
			this.label4.TabIndex = 48;
			this.label4.Text = "PDF nyomtató";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 147);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(113, 13);
			this.label5.TabIndex = 48;
			this.label5.Text = "A4 -es címkenyomtató";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 176);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(167, 13);
			this.label6.TabIndex = 48;
			this.label6.Text = "Csomagküldő API címkenyomtató";
			// 
			// NyomtatasiBeallitasok
			// 
			this.AcceptButton = this.btnMentes;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnMegse;
			this.ClientSize = new System.Drawing.Size(872, 572);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbCsomagnyomtato);
			this.Controls.Add(this.cbCimkeNyomtato);
			this.Controls.Add(this._ckbBevetAutomatikusNyomtatasa);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cbxGaranciaPrinters);
			this.Controls.Add(this.cbPDFNyomtato);
			this.Controls.Add(this.cbxBlokkNyomtato);
			this.Controls.Add(this.dgwNyotmatasiPeldanyszamok);
			this.Controls.Add(this.gpBlokknyomtato);
			this.Controls.Add(this.gpRaktarjegyNyomtatasa);
			this.Controls.Add(this.ckbGaranciajegyAutomatikusNYomtatasa);
			this.Controls.Add(this.btnMegse);
			this.Controls.Add(this.btnMentes);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.txbSzamlairasIdo);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.cbxSzamlaPrinters);
			this.Name = "NyomtatasiBeallitasok";
			this.Text = "Nyomtatási beállítások";
			this.gpRaktarjegyNyomtatasa.ResumeLayout(false);
			this.gpBlokknyomtato.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgwNyotmatasiPeldanyszamok)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
