/*
 * Lets the user edit a copy of one invoice line and keeps every displayed value in step with that
 * copy. Set clones the given line and fills the controls through AdatokatFrissit. Each price,
 * discount, quantity, VAT or checkbox handler writes into the clone and then redraws all fields
 * from it. The shared _updating flag keeps those redraws from firing the handlers again. Set must
 * run before editing, because the price handlers return while no line is loaded. Callers read the
 * result through Get or through GetModosit, which pairs the original line with the edited one.
 */
using BelsaVia.Szamlak;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Alaposztalyok
{
	/// <summary>
	/// Edits a copy of one invoice line and keeps the displayed values in sync with it after every
	/// accepted change.
	/// </summary>
	internal class SzamlaTetelPanel : UserControl
	{
		/// <summary>
		/// Created in code rather than in InitializeComponent, so AzonosokTeteleketOsszevon can be
		/// read even when the checkbox is never shown.
		/// </summary>
		private readonly CheckBox _azonosoTeteleketOsszevon;
		/// <summary>
		/// Holds the same list that cbAfa is bound to, so a position in _afak is also a combo
		/// index, which SelectAfaFromList relies on.
		/// </summary>
		private readonly BindingList<Afakulcs> _afak;

		/// <summary>
		/// The exact instance passed to Set; GetModosit returns it as the Key.
		/// </summary>
		private SzamlaTetel _oldSzamlaTetel;
		/// <summary>
		/// The clone that every handler edits; null until Set runs.
		/// </summary>
		private SzamlaTetel _szamlaTetel;
		/// <summary>
		/// Re-entrancy guard shared by all handlers and by AdatokatFrissit; a handler that finds it
		/// set leaves the line untouched.
		/// </summary>
		private bool _updating;
		/// <summary>
		/// Set takes it from the discount shown at load time; the limit checks add it to
		/// maxKedvezmeny.
		/// </summary>
		internal double alapkedvezmeny;
		private IContainer components;
		private Label lblMennyiseg;
		private Label lblTetelKedvezmeny;
		private TextBox txbTKedvezmeny;
		private TextBox txbTTermekDij;
		private Label lblTermekdij;
		private TextBox txbTNettoAr;
		private Label lblMennyisegFelirat;
		private Label lblSzazalek;
		private Label lblNettoAr;
		private TextBox txbTBruttoAr;
		private TextBox txbTAfaErtek;
		private Label lblAfaTartalomEsErtek;
		private Label lblBruttoListaar;
		private ComboBox cbAfa;
		public CheckBox ckbTKedvezmenyTermekdijra;
		public TextBox txbTMennyiseg;
		private Label lblTetelKedvezmenySZ;
		private TextBox _txbBruttoRogzites;
		private TextBox _txbNettoRogzites;
		/// <summary>
		/// 100 means unrestricted; every limit check requires a value below 100.
		/// </summary>
		internal int maxKedvezmeny = 100;

		public SzamlaTetelPanel()
		{
			try
			{
				InitializeComponent();
				// Initialised from the business setting. It only becomes visible once
				// SetForSzamlatetelAblakosModositasa adds it to Controls.
				_azonosoTeteleketOsszevon = new CheckBox{ Checked = Adattar.UzletAdatok.SzamlatetelekOsszevonasa};
				_afak = new BindingList<Afakulcs>(Adattar.GetAfaKulcsok());
				// Suppresses CbAfaSelectedIndexChanged while binding; _szamlaTetel is still null
				// at this point.
				_updating = true;
				cbAfa.DataSource = _afak;
				cbAfa.DisplayMember = "Nev";
				cbAfa.ValueMember = "Mertek";
				cbAfa.SelectedIndex = 0;
				_updating = false;
				// All four editable boxes share the main window's click handler.
				txbTMennyiseg.Click += MainWindow.CurrentApp.TxbClickSelect;
				txbTKedvezmeny.Click += MainWindow.CurrentApp.TxbClickSelect;
				txbTBruttoAr.Click += MainWindow.CurrentApp.TxbClickSelect;
				txbTNettoAr.Click += MainWindow.CurrentApp.TxbClickSelect;

				// These three Validating handlers are attached here; the two conversion boxes get
				// theirs in InitializeComponent.
				txbTBruttoAr.Validating += TxbTBruttoArValidating;
				txbTNettoAr.Validating += TxbTNettoArValidating;
				txbTKedvezmeny.Validating += TxbTKedvezmenyValidating;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// When no rate matches exactly, GetAfaBySzazalek gives null, IndexOf gives -1, and the
		/// combo selection is cleared. Any index change reaches CbAfaSelectedIndexChanged, which
		/// writes the rate into the loaded line.
		/// </summary>
		public void SelectAfaFromList(double afa)
		{
			this.cbAfa.SelectedIndex = _afak.IndexOf(GetAfaBySzazalek(afa));
		}

		/// <summary>
		/// Reflects the merge checkbox even before SetForSzamlatetelAblakosModositasa shows it.
		/// </summary>
		public bool AzonosokTeteleketOsszevon => _azonosoTeteleketOsszevon.Checked;

        public void SelectTxbListaar()
        {
            txbTBruttoAr.Select();
        }

        public void SelectTxbMennyiseg()
        {
            txbTMennyiseg.Select();
        }

        /// <summary>
        /// Filters the typed discount, caps it, stores it on the line and redraws. The redraw
        /// writes the stored value back in the 0.## format.
        /// </summary>
        private void TxbTKedvezmenyValidating(object sender, CancelEventArgs e)
		{
			if (_updating) return;
			try
			{
				_updating = true;
				txbTKedvezmeny.Text = MainWindow.JustDoublePositiveAndNegative(txbTKedvezmeny.Text);

				// A limit of 100 or more disables the check. Otherwise the ceiling is
				// alapkedvezmeny + maxKedvezmeny. For example, with 5 + 10, an entry of 20 is
				// replaced by the ceiling, 5 + 10 = 15.
				if (maxKedvezmeny < 100 && txbTKedvezmeny.Text != "" && double.Parse(txbTKedvezmeny.Text) > ( maxKedvezmeny + alapkedvezmeny ) )
				{
					txbTKedvezmeny.Text = (alapkedvezmeny + maxKedvezmeny).ToString();
					MainWindow.HibaUzenet("Az Ön által adható maximális kedvezmény mértéke: " + alapkedvezmeny.ToString() + "+" + maxKedvezmeny.ToString() + "%" );
				}

				// An empty box counts as a 0% discount.
				var k = txbTKedvezmeny.Text == "" ? 0 : Convert.ToDouble(txbTKedvezmeny.Text);
				_szamlaTetel.KedvezmenySzazalek = k;
				AdatokatFrissit();


			}
			catch (Exception)
			{
				// A conversion failure is reported only when the box holds text.
				if(txbTKedvezmeny.Text!="")
					MainWindow.HibaUzenet("Konverziós hiba!");
			}
			finally
			{
				_updating = false;
			}
		}

		/// <summary>
		/// Gross counterpart of TxbTNettoArValidating: it filters, checks the discount limit
		/// against the original gross price, stores the price and redraws.
		/// </summary>
		private void TxbTBruttoArValidating(object sender, CancelEventArgs e)
		{
			if (_szamlaTetel == null)
				return;
			// Services may carry negative prices; other items are filtered to positive input. The
			// filtering runs even while _updating is set.
			txbTBruttoAr.Text = _szamlaTetel.Tetel.Szolgaltatas ? MainWindow.JustDoublePositiveAndNegative(txbTBruttoAr.Text):
				MainWindow.JustDoublePositive(txbTBruttoAr.Text);
			if (_updating) return;
			try
			{
				_updating = true;
				// A trailing comma means a decimal number is still being typed, so no conversion
				// or recalculation is attempted.
				if (txbTBruttoAr.Text != string.Empty && txbTBruttoAr.Text.Substring(txbTBruttoAr.Text.Length-1,1) != ",")
				{
					// Discount is measured against the original gross price. For example, original
					// 1000 and entered 800 give 20%; with 5 + 10 allowed, the entry is rejected
					// and AdatokatFrissit restores the line's current values.
					if (maxKedvezmeny < 100  && ( ( _szamlaTetel.BruttoEredetiAr - Convert.ToDouble(txbTBruttoAr.Text ) )/_szamlaTetel.BruttoEredetiAr * 100 ) > ( maxKedvezmeny + alapkedvezmeny ) )
					{
						MainWindow.HibaUzenet("Az Ön által adható maximális kedvezmény mértéke: " + alapkedvezmeny.ToString() + "+" + maxKedvezmeny.ToString() + "%" );
						AdatokatFrissit();
						return;
					}
	                // SetBruttoAr lets the line derive its other amounts; AdatokatFrissit then
	                // shows them, including the recalculated net.
	                var p = Convert.ToDouble(txbTBruttoAr.Text);


	                _szamlaTetel.SetBruttoAr(p);
	                AdatokatFrissit();
	            }


            }
			catch (Exception ex)
			{
				if (txbTKedvezmeny.Text != string.Empty)
					MainWindow.HibaUzenet("Hiba történt!\n" + ex.Message);
			}
			finally
			{
				_updating = false;
			}
		}

		/// <summary>
		/// Mirrors the gross handler, measuring the discount against NettoEredetiAr. For example,
		/// an original of 500 with 400 entered gives 20%.
		/// </summary>
		private void TxbTNettoArValidating(object sender, CancelEventArgs e)
		{
			if (_szamlaTetel == null)
				return;
			txbTNettoAr.Text = _szamlaTetel.Tetel.Szolgaltatas ? MainWindow.JustDoublePositiveAndNegative(txbTNettoAr.Text):
				MainWindow.JustDoublePositive(txbTNettoAr.Text);
			if (_updating) return;
			try
			{
				_updating = true;
				if (txbTNettoAr.Text != string.Empty && txbTNettoAr.Text.Substring(txbTNettoAr.Text.Length-1,1) != ",")
				{
					if (maxKedvezmeny < 100  && ( ( _szamlaTetel.NettoEredetiAr - Convert.ToDouble(txbTNettoAr.Text ) )/_szamlaTetel.NettoEredetiAr * 100 ) > ( maxKedvezmeny + alapkedvezmeny ) )
					{
						MainWindow.HibaUzenet("Az Ön által adható maximális kedvezmény mértéke: " + alapkedvezmeny.ToString() + "+" + maxKedvezmeny.ToString() + "%" );
						AdatokatFrissit();
						return;
					}
	                _szamlaTetel.SetNettoAr(Convert.ToDouble(txbTNettoAr.Text));
	                AdatokatFrissit();
	            }

			}
			catch (Exception ex)
			{
				if (txbTKedvezmeny.Text != string.Empty)
					MainWindow.HibaUzenet("Hiba történt!\n" + ex.Message);
			}
			finally
			{
				_updating = false;
			}
		}

		/// <summary>
		/// Loads a line for editing and must come before any edit; it also resets alapkedvezmeny.
		/// </summary>
		public void Set(SzamlaTetel szt)
		{
			_oldSzamlaTetel = szt;
			// Edits go to a clone, so the passed line stays unchanged until the caller takes the
			// pair from GetModosit.
			_szamlaTetel = (SzamlaTetel) szt.Clone();
			szt.Tetel.GetKeszlet(MainWindow.CurrentApp.Raktar);
			lblMennyiseg.Text = szt.Tetel.MennyisegiEgyseg.Nev;
			// Exactly one of net or gross is editable, depending on which price the line has
			// fixed.
			txbTNettoAr.Enabled = szt.Ar.SzamlaTetelAr.NettoRogzitett;
			txbTBruttoAr.Enabled = !szt.Ar.SzamlaTetelAr.NettoRogzitett;
			// The conversion box shown is the opposite of the item's fixed price. With a net-fixed
			// item, _txbBruttoRogzites accepts a gross amount and converts it into the net box.
			_txbNettoRogzites.Visible = !szt.Tetel.NettoArARogzitett;
			_txbBruttoRogzites.Visible = szt.Tetel.NettoArARogzitett;
			AdatokatFrissit();
			// Read after AdatokatFrissit, so it holds the line's discount at load time. The user's
			// limit is added on top of this value, and getKiadottKedvezmeny subtracts it.
			alapkedvezmeny = double.Parse(txbTKedvezmeny.Text);
		}

		/// <summary>
		/// Returns the edited clone itself, so later edits in the panel still change the returned
		/// object.
		/// </summary>
		public SzamlaTetel Get()
		{
			return _szamlaTetel;
		}

		/// <summary>
		/// Key is the line originally passed to Set, Value is the edited clone.
		/// </summary>
		public KeyValuePair<SzamlaTetel, SzamlaTetel> GetModosit()
		{
			return new KeyValuePair<SzamlaTetel, SzamlaTetel>(_oldSzamlaTetel, _szamlaTetel);
		}

		/// <summary>
		/// Clears only the text boxes; the line and the VAT combo keep their values. Emptying the
		/// quantity box raises TextChanged, which sets the loaded line's quantity to 1.
		/// </summary>
		public void ClearValues()
		{
			txbTAfaErtek.Text = "";
			txbTKedvezmeny.Text = "";
			txbTBruttoAr.Text = "";
			txbTMennyiseg.Text = "";
			txbTNettoAr.Text = "";
			txbTTermekDij.Text = "";
			txbTAfaErtek.Text = "";
		}

		/// <summary>
		/// Rearranges the controls into one column with rows 25 pixels apart, shifting the input
		/// boxes 60 pixels right of the labels. It then adds the merge checkbox.
		/// </summary>
		public void SetForSzamlatetelAblakosModositasa()
		{
			// coords anchors the label column and cr the input column; each later row sits sorKoz
			// lower.
			var sorKoz = 25;
			var coords = lblNettoAr.Location;
			// The net box moves 60 pixels first, and cr is read after the move, so every input row
			// uses the shifted X.
			this.txbTNettoAr.Location = new Point(this.txbTNettoAr.Location.X + 60, this.txbTNettoAr.Location.Y);
			var cr = this.txbTNettoAr.Location;
			lblBruttoListaar.Location = new Point(coords.X, coords.Y + sorKoz);
			txbTBruttoAr.Location = new Point(cr.X, cr.Y + sorKoz);
			txbTBruttoAr.Size = this.txbTNettoAr.Size;
			lblTermekdij.Location = new Point(coords.X, coords.Y + sorKoz * 2);
			txbTTermekDij.Location = new Point(cr.X, cr.Y + sorKoz * 2);
			txbTTermekDij.Size = txbTNettoAr.Size;
			lblAfaTartalomEsErtek.Location = new Point(coords.X, coords.Y + sorKoz * 3);
			cbAfa.Location = new Point(cr.X, cr.Y + sorKoz * 3);
			lblSzazalek.Location =
				new Point(cr.X + 60, coords.Y + sorKoz * 3);
			txbTAfaErtek.Location = new Point(cr.X + 80, cr.Y + sorKoz * 3);
			lblTetelKedvezmeny.Location =
				new Point(coords.X, coords.Y + sorKoz * 4);
			txbTKedvezmeny.Location = new Point(cr.X, cr.Y + sorKoz * 4);
			ckbTKedvezmenyTermekdijra.Location =
				new Point(cr.X + 60, coords.Y + sorKoz * 4);
			lblMennyisegFelirat.Location =
				new Point(coords.X, coords.Y + sorKoz * 5);
			txbTMennyiseg.Location = new Point(cr.X, cr.Y + sorKoz * 5);
			lblMennyiseg.Location =
				new Point(cr.X + 60, coords.Y + sorKoz * 5);

			// The conversion boxes sit 90 pixels right of the input column, on the net row and the
			// gross row.
			_txbNettoRogzites.Location = new Point(cr.X + 90, cr.Y);
			_txbBruttoRogzites.Location = new Point(cr.X + 90, cr.Y + sorKoz);
			_azonosoTeteleketOsszevon.AutoSize = true;

			_azonosoTeteleketOsszevon.Text = "Azonos tételeket összevon";
			// Places the merge checkbox 20 pixels right of the unit label, on the quantity row.
			_azonosoTeteleketOsszevon.Location = new Point(lblMennyiseg.Location.X+20,lblMennyiseg.Location.Y);

			Controls.Add(this._azonosoTeteleketOsszevon);
		}

		public void SetCheckedCkbKedvezmenyTermekdijraIs(bool check)
		{
			ckbTKedvezmenyTermekdijra.Checked = check;
		}

		/// <summary>
		/// Returns the first rate whose Mertek exactly equals p, or null when none does.
		/// </summary>
		private Afakulcs GetAfaBySzazalek(double p)
		{
			// Uses exact double equality, so 27 matches a rate whose Mertek is 27, but 26.999
			// matches none.
			foreach (var afakulcs in _afak)
			{
				if (p == afakulcs.Mertek)
					return afakulcs;
			}
			return null;
		}

		/// <summary>
		/// Runs on every keystroke and only stores the quantity. The other fields are redrawn the
		/// next time a handler calls AdatokatFrissit.
		/// </summary>
		private void TxbTMennyisegTextChanged(object sender, EventArgs e)
		{
			if (_updating) return;
			try
			{
				// An empty field or a lone minus sign counts as quantity 1, so partial typing does
				// not fail conversion.
				if (txbTMennyiseg.Text == "" || txbTMennyiseg.Text == "-")
				{
					double k = 1;
					_szamlaTetel.Mennyiseg = k;
				}
				else
				{
					txbTMennyiseg.Text = MainWindow.JustDoublePositiveAndNegative(txbTMennyiseg.Text);
					var darab = Convert.ToDouble(txbTMennyiseg.Text);
					_szamlaTetel.Mennyiseg = darab;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies the checkbox state onto the line and redraws, so the shown amounts reflect
		/// whether the discount also covers the product fee.
		/// </summary>
		private void CkbTKedvezmenyTermekdijraCheckedChanged(object sender, EventArgs e)
		{
			if (_updating) return;
			try
			{
				_updating = true;
				_szamlaTetel.KedvezmenyTermekDijraIs = ckbTKedvezmenyTermekdijra.Checked;
				AdatokatFrissit();
			}
			catch
			{
				return;
			}
			finally
			{
				_updating = false;
			}
		}

		/// <summary>
		/// Every displayed value is rewritten from _szamlaTetel, which makes the clone the single
		/// source of truth for the panel.
		/// </summary>
		private void AdatokatFrissit()
		{
			// Saves and restores the caller's flag instead of clearing it, because the validating
			// handlers already hold it true. While it is set, the text, combo and checkbox writes
			// below cannot re-enter the change handlers.
			bool eredetiUpdateState = _updating;
			_updating = true;
			txbTNettoAr.Text = _szamlaTetel.NettoAr.ToString();
			txbTBruttoAr.Text = _szamlaTetel.BruttoErtek.ToString();
			this.txbTAfaErtek.Text = _szamlaTetel.AfaErtek.ToString();
			this.txbTTermekDij.Text = _szamlaTetel.Tetel.Termekdij.ToString();
			// Shows at most two decimals and drops trailing zeros.
			this.txbTKedvezmeny.Text = string.Format("{0:0.##}",_szamlaTetel.KedvezmenySzazalek);
			this.txbTMennyiseg.Text = _szamlaTetel.Mennyiseg.ToString();
			// The rate is located by its display name. With the flag held, the index change does
			// not write back into the line.
			cbAfa.SelectedIndex = cbAfa.FindStringExact(_szamlaTetel.Afa.Nev);
			if (_szamlaTetel.KedvezmenyTermekDijraIs)
			{
				ckbTKedvezmenyTermekdijra.Checked = true;
			}
			else
			{
				ckbTKedvezmenyTermekdijra.Checked = false;
			}
			_updating = eredetiUpdateState;
		}

		/// <summary>
		/// Assigns the chosen rate to the line, then redraws so the VAT amount and prices use the
		/// new rate. Nothing happens while the panel is updating itself or before Set.
		/// </summary>
		private void CbAfaSelectedIndexChanged(object sender, EventArgs e)
		{
			if (_updating || _szamlaTetel == null) return;
			try
			{
                _szamlaTetel.Afa = (Afakulcs)((ComboBox)sender).SelectedItem;
                AdatokatFrissit();
            }
			catch (Exception ex)
			{
				MainWindow.HibaUzenet(ex.Message);
			}
		}

		/// <summary>
		/// Throws when the discount box is empty or not a number, because double.Parse gets the raw
		/// text.
		/// </summary>
		public int getKiadottKedvezmeny()
		{
		    // Returns only the discount granted beyond the load-time discount, rounded. For
		    // example, 12.6 - 5 gives 8.
		    return   (int) Math.Round(double.Parse(this.txbTKedvezmeny.Text) - this.alapkedvezmeny);
		}

		private void _txbBruttoRogzites_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				// Non-numeric input throws here and leaves every box and the line as they were.
				var brutto = Convert.ToDouble(this._txbBruttoRogzites.Text);
				// Converts at the line's current VAT rate, rounded to 2 decimals, then runs the
				// net handler so the discount limit still applies. That handler does not use its
				// event args, so null is passed.
				var netto = Math.Round(_szamlaTetel.Afa.BruttobolNettotSzamol(brutto), 2);
				this.txbTNettoAr.Text = netto.ToString();
				this.TxbTNettoArValidating(this, null);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Converts a typed net amount to gross at the line's VAT rate, rounded to 2 decimals. It
		/// then runs the gross handler so the discount limit still applies.
		/// </summary>
		private void _txbNettoRogzites_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				var netto = Convert.ToDouble(this._txbNettoRogzites.Text);
				var brutto = Math.Round(_szamlaTetel.Afa.NettobolBruttotSzamol(netto), 2);
				this.txbTBruttoAr.Text = brutto.ToString();
				this.TxbTBruttoArValidating(this, null);
			}
			catch (Exception)
			{
			}
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the default two-row horizontal layout. Quantity starts at "1", discount at "0",
		/// and both conversion boxes start hidden. It wires the checkbox, quantity, combo and
		/// conversion-box events.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMennyiseg = new System.Windows.Forms.Label();
			this.lblTetelKedvezmeny = new System.Windows.Forms.Label();
			this.txbTKedvezmeny = new System.Windows.Forms.TextBox();
			this.txbTTermekDij = new System.Windows.Forms.TextBox();
			this.lblTermekdij = new System.Windows.Forms.Label();
			this.ckbTKedvezmenyTermekdijra = new System.Windows.Forms.CheckBox();
			this.txbTNettoAr = new System.Windows.Forms.TextBox();
			this.lblMennyisegFelirat = new System.Windows.Forms.Label();
			this.txbTMennyiseg = new System.Windows.Forms.TextBox();
			this.lblSzazalek = new System.Windows.Forms.Label();
			this.lblNettoAr = new System.Windows.Forms.Label();
			this.txbTBruttoAr = new System.Windows.Forms.TextBox();
			this.txbTAfaErtek = new System.Windows.Forms.TextBox();
			this.lblAfaTartalomEsErtek = new System.Windows.Forms.Label();
			this.lblBruttoListaar = new System.Windows.Forms.Label();
			this.cbAfa = new System.Windows.Forms.ComboBox();
			this.lblTetelKedvezmenySZ = new System.Windows.Forms.Label();
			this._txbBruttoRogzites = new System.Windows.Forms.TextBox();
			this._txbNettoRogzites = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblMennyiseg
			// 
			this.lblMennyiseg.AutoSize = true;
			this.lblMennyiseg.Location = new System.Drawing.Point(128, 35);
			this.lblMennyiseg.Name = "lblMennyiseg";
			this.lblMennyiseg.Size = new System.Drawing.Size(42, 13);
			this.lblMennyiseg.TabIndex = 84;
			this.lblMennyiseg.Text = "Menny.";
			// 
			// lblTetelKedvezmeny
			// 
			this.lblTetelKedvezmeny.AutoSize = true;
			this.lblTetelKedvezmeny.Location = new System.Drawing.Point(168, 35);
			this.lblTetelKedvezmeny.Name = "lblTetelKedvezmeny";
			this.lblTetelKedvezmeny.Size = new System.Drawing.Size(94, 13);
			this.lblTetelKedvezmeny.TabIndex = 83;
			this.lblTetelKedvezmeny.Text = "Tétel kedvezmény";
			// 
			// txbTKedvezmeny
			// 
			this.txbTKedvezmeny.Location = new System.Drawing.Point(265, 32);
			this.txbTKedvezmeny.Name = "txbTKedvezmeny";
			this.txbTKedvezmeny.Size = new System.Drawing.Size(36, 20);
			this.txbTKedvezmeny.TabIndex = 76;
			this.txbTKedvezmeny.Text = "0";
			this.txbTKedvezmeny.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txbTTermekDij
			// 
			this.txbTTermekDij.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txbTTermekDij.Location = new System.Drawing.Point(600, 8);
			this.txbTTermekDij.Name = "txbTTermekDij";
			this.txbTTermekDij.ReadOnly = true;
			this.txbTTermekDij.Size = new System.Drawing.Size(71, 20);
			this.txbTTermekDij.TabIndex = 74;
			this.txbTTermekDij.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblTermekdij
			// 
			this.lblTermekdij.AutoSize = true;
			this.lblTermekdij.Location = new System.Drawing.Point(543, 11);
			this.lblTermekdij.Name = "lblTermekdij";
			this.lblTermekdij.Size = new System.Drawing.Size(55, 13);
			this.lblTermekdij.TabIndex = 82;
			this.lblTermekdij.Text = "Termékdíj";
			// 
			// ckbTKedvezmenyTermekdijra
			// 
			this.ckbTKedvezmenyTermekdijra.AutoSize = true;
			this.ckbTKedvezmenyTermekdijra.Location = new System.Drawing.Point(324, 34);
			this.ckbTKedvezmenyTermekdijra.Name = "ckbTKedvezmenyTermekdijra";
			this.ckbTKedvezmenyTermekdijra.Size = new System.Drawing.Size(129, 17);
			this.ckbTKedvezmenyTermekdijra.TabIndex = 77;
			this.ckbTKedvezmenyTermekdijra.Text = "Kedv. a termékdíjra is";
			this.ckbTKedvezmenyTermekdijra.UseVisualStyleBackColor = true;
			this.ckbTKedvezmenyTermekdijra.CheckedChanged += new System.EventHandler(this.CkbTKedvezmenyTermekdijraCheckedChanged);
			// 
			// txbTNettoAr
			// 
			this.txbTNettoAr.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txbTNettoAr.Location = new System.Drawing.Point(54, 8);
			this.txbTNettoAr.Name = "txbTNettoAr";
			this.txbTNettoAr.Size = new System.Drawing.Size(81, 20);
			this.txbTNettoAr.TabIndex = 69;
			this.txbTNettoAr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMennyisegFelirat
			// 
			this.lblMennyisegFelirat.AutoSize = true;
			this.lblMennyisegFelirat.Location = new System.Drawing.Point(2, 35);
			this.lblMennyisegFelirat.Name = "lblMennyisegFelirat";
			this.lblMennyisegFelirat.Size = new System.Drawing.Size(58, 13);
			this.lblMennyisegFelirat.TabIndex = 68;
			this.lblMennyisegFelirat.Text = "Mennyiség";
			// 
			// txbTMennyiseg
			// 
			this.txbTMennyiseg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txbTMennyiseg.Location = new System.Drawing.Point(66, 32);
			this.txbTMennyiseg.Name = "txbTMennyiseg";
			this.txbTMennyiseg.Size = new System.Drawing.Size(56, 20);
			this.txbTMennyiseg.TabIndex = 79;
			this.txbTMennyiseg.Text = "1";
			this.txbTMennyiseg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txbTMennyiseg.TextChanged += new System.EventHandler(this.TxbTMennyisegTextChanged);
			// 
			// lblSzazalek
			// 
			this.lblSzazalek.AutoSize = true;
			this.lblSzazalek.Location = new System.Drawing.Point(307, 11);
			this.lblSzazalek.Name = "lblSzazalek";
			this.lblSzazalek.Size = new System.Drawing.Size(15, 13);
			this.lblSzazalek.TabIndex = 80;
			this.lblSzazalek.Text = "%";
			// 
			// lblNettoAr
			// 
			this.lblNettoAr.AutoSize = true;
			this.lblNettoAr.Location = new System.Drawing.Point(2, 11);
			this.lblNettoAr.Name = "lblNettoAr";
			this.lblNettoAr.Size = new System.Drawing.Size(33, 13);
			this.lblNettoAr.TabIndex = 70;
			this.lblNettoAr.Text = "Nettó";
			// 
			// txbTBruttoAr
			// 
			this.txbTBruttoAr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txbTBruttoAr.Location = new System.Drawing.Point(455, 8);
			this.txbTBruttoAr.Name = "txbTBruttoAr";
			this.txbTBruttoAr.Size = new System.Drawing.Size(81, 20);
			this.txbTBruttoAr.TabIndex = 73;
			this.txbTBruttoAr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txbTAfaErtek
			// 
			this.txbTAfaErtek.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txbTAfaErtek.Location = new System.Drawing.Point(330, 8);
			this.txbTAfaErtek.Name = "txbTAfaErtek";
			this.txbTAfaErtek.ReadOnly = true;
			this.txbTAfaErtek.Size = new System.Drawing.Size(78, 20);
			this.txbTAfaErtek.TabIndex = 72;
			this.txbTAfaErtek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblAfaTartalomEsErtek
			// 
			this.lblAfaTartalomEsErtek.AutoSize = true;
			this.lblAfaTartalomEsErtek.Location = new System.Drawing.Point(154, 11);
			this.lblAfaTartalomEsErtek.Name = "lblAfaTartalomEsErtek";
			this.lblAfaTartalomEsErtek.Size = new System.Drawing.Size(89, 13);
			this.lblAfaTartalomEsErtek.TabIndex = 75;
			this.lblAfaTartalomEsErtek.Text = "ÁFA tart. és érték";
			// 
			// lblBruttoListaar
			// 
			this.lblBruttoListaar.AutoSize = true;
			this.lblBruttoListaar.Location = new System.Drawing.Point(414, 11);
			this.lblBruttoListaar.Name = "lblBruttoListaar";
			this.lblBruttoListaar.Size = new System.Drawing.Size(35, 13);
			this.lblBruttoListaar.TabIndex = 78;
			this.lblBruttoListaar.Text = "Bruttó";
			// 
			// cbAfa
			// 
			this.cbAfa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAfa.FormattingEnabled = true;
			this.cbAfa.Location = new System.Drawing.Point(241, 8);
			this.cbAfa.Name = "cbAfa";
			this.cbAfa.Size = new System.Drawing.Size(60, 21);
			this.cbAfa.TabIndex = 85;
			this.cbAfa.SelectedIndexChanged += new System.EventHandler(this.CbAfaSelectedIndexChanged);
			// 
			// lblTetelKedvezmenySZ
			// 
			this.lblTetelKedvezmenySZ.AutoSize = true;
			this.lblTetelKedvezmenySZ.Location = new System.Drawing.Point(307, 35);
			this.lblTetelKedvezmenySZ.Name = "lblTetelKedvezmenySZ";
			this.lblTetelKedvezmenySZ.Size = new System.Drawing.Size(15, 13);
			this.lblTetelKedvezmenySZ.TabIndex = 86;
			this.lblTetelKedvezmenySZ.Text = "%";
			// 
			// _txbBruttoRogzites
			// 
			this._txbBruttoRogzites.Location = new System.Drawing.Point(455, 31);
			this._txbBruttoRogzites.Name = "_txbBruttoRogzites";
			this._txbBruttoRogzites.Size = new System.Drawing.Size(78, 20);
			this._txbBruttoRogzites.TabIndex = 87;
			this._txbBruttoRogzites.Visible = false;
			this._txbBruttoRogzites.Validating += new System.ComponentModel.CancelEventHandler(this._txbBruttoRogzites_Validating);
			// 
			// _txbNettoRogzites
			// 
			this._txbNettoRogzites.Location = new System.Drawing.Point(550, 32);
			this._txbNettoRogzites.Name = "_txbNettoRogzites";
			this._txbNettoRogzites.Size = new System.Drawing.Size(78, 20);
			this._txbNettoRogzites.TabIndex = 88;
			this._txbNettoRogzites.Visible = false;
			this._txbNettoRogzites.Validating += new System.ComponentModel.CancelEventHandler(this._txbNettoRogzites_Validating);
			// 
			// SzamlaTetelPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._txbNettoRogzites);
			this.Controls.Add(this._txbBruttoRogzites);
			this.Controls.Add(this.lblTetelKedvezmenySZ);
			this.Controls.Add(this.cbAfa);
			this.Controls.Add(this.lblMennyiseg);
			this.Controls.Add(this.lblTetelKedvezmeny);
			this.Controls.Add(this.txbTKedvezmeny);
			this.Controls.Add(this.txbTTermekDij);
			this.Controls.Add(this.lblTermekdij);
			this.Controls.Add(this.ckbTKedvezmenyTermekdijra);
			this.Controls.Add(this.txbTNettoAr);
			this.Controls.Add(this.lblMennyisegFelirat);
			this.Controls.Add(this.txbTMennyiseg);
			this.Controls.Add(this.lblSzazalek);
			this.Controls.Add(this.lblNettoAr);
			this.Controls.Add(this.txbTBruttoAr);
			this.Controls.Add(this.txbTAfaErtek);
			this.Controls.Add(this.lblAfaTartalomEsErtek);
			this.Controls.Add(this.lblBruttoListaar);
			this.Name = "SzamlaTetelPanel";
			this.Size = new System.Drawing.Size(721, 77);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
