/*
 * Runs a stock-taking session for one warehouse. A product is found by code or through a picker,
 * its stock is shown, and a counted quantity is recorded for it at the place typed in the location
 * box. Enter in the identifier box looks the product up and calls loadTermek, which fills the
 * labels and remembers the product. Enter in the quantity box, or the add button, then passes that
 * product to addTermek, which stores the count through Adattar and appends it to the session grid.
 * In scanner mode the lookup records the current quantity at once, without stopping at the
 * quantity box.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using System.ComponentModel;
using BelsaVia.Ablakok.EgyebMuveletek;
using System.Linq;
using System.Collections.Generic;

namespace BelsaVia.Ablakok.Termekek
{
	public partial class TermekKeszletLeltar : Form
	{
		/// <summary>
		/// Scanner mode, flipped by the barcode button; when true, a found product is recorded
		/// right away with the quantity already in the box.
		/// </summary>
		private bool vonalkodolvaso;
		/// <summary>
		/// Session rows bound to the lower grid; addTermek only ever merges a new count into the
		/// last of them.
		/// </summary>
		BindingList<AdatgyujtoSor> _sorok = new BindingList<AdatgyujtoSor>();
		/// <summary>
		/// Product last shown by loadTermek; the quantity box and the picture or name click act on
		/// it, and it stays null until the first lookup.
		/// </summary>
		Termek _betoltottTermek;
		Dictionary<string, double> termekek = new Dictionary< string,double>();

		public TermekKeszletLeltar()
		{
			InitializeComponent();

			// The warehouse list is preselected to the application's current warehouse and then
			// disabled, so the user cannot switch warehouse in this form.
			this._cbxRaktar.DataSource = Adattar.GetRaktarak(false);
			this._cbxRaktar.SelectedItem = MainWindow.CurrentApp.Raktar;
			this._termekDGV.DataSource = termekek.ToArray();
			this._cbxRaktar.Enabled = false;
			_dgv.DataSource = _sorok;
			_dgv.Columns[0].ReadOnly = true;
			_dgv.Columns[1].ReadOnly = false;
			_dgv.Columns[2].ReadOnly = true;
			_dgv.Columns[2].Width = 400;
		}		

		void loadTermek(Termek t)
		{
			_betoltottTermek = t;
			keszlet.Text = t.Keszletek[MainWindow.CurrentApp.Raktar].ToString() + " " + t.MennyisegiEgyseg.Nev + " leltár szerinti készlet";
			_megnevezes.Text = t.Cikkszam + " - " + t.Megnevezes;
			_ME.Text = t.MennyisegiEgyseg.Nev;
			// Recorded adjustments plus stored stock for the selected warehouse, shown only when
			// positive; e.g. stock 5 with adjustments of -3 shows 2, while stock 5 with -5 hides
			// the label.
			double leltaridoben = 0;
            if ((leltaridoben = Adattar.getKeszletKiegyenlites(t, (Raktar)this._cbxRaktar.SelectedItem) + t.Keszletek[(Raktar)this._cbxRaktar.SelectedItem]) > 0 )
			{
				_lblEddigMegtalalt.Visible = true;
				_lblEddigMegtalalt.Text = leltaridoben.ToString() + " " + t.MennyisegiEgyseg.Nev + " eddig berögzített mennyiség";
			}
			else
			{
				_lblEddigMegtalalt.Visible = false;
				_lblEddigMegtalalt.Text = "";
			}			
			termekFenykepei.loadKep(MainWindow.CurrentApp.FelhasznaloiBeallitasok.KepekUtvonala + t.Fenykep, _pbKep);
			// Clearing the identifier readies it for the next scan; the picker button writes the
			// chosen code back afterwards.
			txbAzonosito.Text = "";
		}

		void addTermek(Termek t,double mennyiseg)
		{
			try
			{
				// A null product ends in the catch below as an error message, so nothing is
				// recorded.
				if (t == null) { throw new Exception("Nincs termék betöltve!"); }
				// The count is stored before the grid changes, so a failing store leaves the
				// session rows untouched.
				Adattar.addKeszletKiegyenlites(mennyiseg, t, (Raktar)this._cbxRaktar.SelectedItem);
								
				//ugyanaz a termék ugyanazon a helyen: az előző sor mennyiségét növelem
				if (_sorok.Count > 0 && _sorok.Last().Azonosito == t.Cikkszam && _sorok.Last().Hely == this._hely.Text)
				{
					_sorok.Last().Mennyiseg += mennyiseg;
					AdatgyujtoSor.addFellelt(t, mennyiseg);
				}
				else
				{ 
					_sorok.Add(new AdatgyujtoSor(t.Cikkszam, mennyiseg, t, _hely.Text));
				}
				_fellelt.Text = "1";
				_megnevezes.Text = "";
				keszlet.Text = "";
				_erkezik.Visible = false;
				_lblEddigMegtalalt.Visible = false;
				_pbKep.Image = null;
				_dgv.Update();
				_dgv.Refresh();
				_dgv.ClearSelection();
				// With AllowUserToAddRows off, the last grid row is the one just added or merged;
				// it is selected and scrolled into view.
				int itemindex = _dgv.Rows.Count -1; 
				_dgv.Rows[itemindex].Selected = true;
				_dgv.FirstDisplayedScrollingRowIndex = itemindex;
			}
			catch (Exception e)
			{
				MainWindow.HibaUzenet("Művelet során hiba lépett fel: " + e.Message);

			}
			

		}

		/// <summary>
		/// Also wired to the location box's KeyDown, so Enter there searches whatever is in the
		/// identifier box.
		/// </summary>
		private void txbAzonosito_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				keszlet.Visible = _erkezik.Visible = true;				
				// Read on every key press; text in the quantity box that is not a number throws
				// here and is reported by the catch.
				double leltaridoben = double.Parse(_fellelt.Text);
				string keresett = "";
				Termek t;
				// The keypad multiply key turns the typed text into the quantity, e.g. typing 12
				// then * sets the box to 12; non-numeric text gives 0, because TryParse outputs 0
				// on failure.
				if (e.KeyCode == Keys.Multiply)
				{
					double.TryParse(txbAzonosito.Text, out leltaridoben);
					txbAzonosito.Text = "";					
					_fellelt.Text = leltaridoben.ToString();
					e.SuppressKeyPress = true;
					return;
				}
				
				keresett = txbAzonosito.Text;
				//Ha nem az enter az egyet se tudunk tenni.

				if (e.KeyCode != Keys.Return)
				{
					return;
				}

				// Repeating the last row's code reuses its product without a lookup; addTermek
				// raises that row's quantity once the amount is recorded.
				if (_sorok.Count > 0 && _sorok.Last().Azonosito == keresett)
				{
					t = _sorok.Last().Termek;
				}
				else
				{
					t = Adattar.GetTermekByInputString(keresett);
					if (t == null)
					{
						_megnevezes.Text = "Nincs ilyen termék";
						keszlet.Text = "";
						_pbKep.Image = null;
						txbAzonosito.Text = "";
						MainWindow.PlaySound(Sound.error);
						return;
					}
				}
				loadTermek(t);
				_fellelt.SelectAll();
				_fellelt.Focus();

				// In scanner mode the product is recorded with the quantity read at the start of
				// this handler, and focus returns to the identifier box.
				if (vonalkodolvaso)
				{
					addTermek(t, leltaridoben);
					txbAzonosito.Focus();
				}

				txbAzonosito.Text = "";
				_fellelt.Text = "1";
			}
			catch (Exception ex)
			{
				MainWindow.HibaUzenet("A művelet nem sikerült: " + ex.Message);
			}
		}

		private void _fellelt_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Enter records. Invalid text resets the box to 1 and keeps focus there, and
			// amounts above 150 need confirmation; declining leaves everything unchanged.
			if (e.KeyCode != Keys.Return) return;
			double mennyiseg = 0;
			if (!double.TryParse(_fellelt.Text,out mennyiseg))
			{
				MainWindow.HibaUzenet("Érvénytelen mennyiség!");
				_fellelt.Text = "1";
				_fellelt.SelectAll();
				_fellelt.Focus();
				return;
			}
			if (mennyiseg > 150)
			{
				if (!MainWindow.Biztosan("Túl nagy mennyiséget írt be! Biztosan folytatja " + mennyiseg.ToString() + " darabbal?"))
					return;
			}
			addTermek(_betoltottTermek, mennyiseg);

			txbAzonosito.Text = "";
			txbAzonosito.SelectAll();
			txbAzonosito.Focus();
		}

		private void _fellelt_Enter(object sender, EventArgs e)
		{
			_fellelt.SelectAll(); ;
		}

		/// <summary>
		/// Also handles clicks on the product name label; opens the details window for the loaded
		/// product.
		/// </summary>
		private void _pbKep_Click(object sender, EventArgs e)
		{
			if (_betoltottTermek == null) return;
			MainWindow.CurrentApp.MDIShow(typeof(termekAdatai), _betoltottTermek, null);
		}

		private void button2_Click(object sender, EventArgs e)
		{
			termekekKivalasztasa tk = new termekekKivalasztasa(true, false);
			tk.ShowDialog();
			if (tk.DialogResult == DialogResult.OK)
			{
				loadTermek(tk.selectedTermek);
				// loadTermek cleared the identifier, so the chosen product's code is written back
				// after it.
				txbAzonosito.Text = tk.selectedTermek.Cikkszam;
				_fellelt.SelectAll();
				_fellelt.Focus();
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Acts as Enter in the quantity box, sharing its validation and confirmation.
			KeyEventArgs kea = new KeyEventArgs(Keys.Return);
			_fellelt_KeyDown(sender, kea);
		}

		private void button3_Click(object sender, EventArgs e)
		{
			// Each click flips scanner mode, swaps the button icon to match and resets the
			// quantity to 1.
			vonalkodolvaso = !vonalkodolvaso;
			if (vonalkodolvaso)
			{
				_btnVonalkod.BackgroundImage = Properties.Resources.vonalkod1;				
			}
			else
			{
				_btnVonalkod.BackgroundImage = Properties.Resources.vonalkod2;
			}
			_fellelt.Text = "1";
			txbAzonosito.Focus();
		}
	}
}
