/*
 * Records an incoming supplier invoice. The user fills the form, can pick the supplier from a
 * partner search dialog, and saves with the Felvesz button: IsInputOk checks the required fields,
 * CreateBejovoSzamla turns the controls into a SzamlaBejovo, and Adattar.SaveBejovoSzamla stores
 * it and returns a cash receipt that is printed if asked. AdatokkalFeltolt instead turns the form
 * into a read-only view of an existing invoice by hiding the save controls. The print checkbox is
 * usable only while the cash payment mode is selected.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
	internal partial class BejovoSzamla : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.Button btnFelvesz;
		protected System.Windows.Forms.DateTimePicker dtpFizHat;
		protected System.Windows.Forms.TextBox txbSzamlaSorszama;
		protected System.Windows.Forms.TextBox txbBeszallito;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.TextBox txbNettoOsszeg;
		protected System.Windows.Forms.Label label3;
		protected System.Windows.Forms.TextBox txbBruttoOsszeg;
		protected System.Windows.Forms.Label label4;
		protected System.Windows.Forms.ComboBox cbPenznem;
		protected System.Windows.Forms.Label label5;
		protected System.Windows.Forms.Label label6;
		protected System.Windows.Forms.Button btnPartnerKivalasztasa;
		protected System.Windows.Forms.Label label7;
		protected System.Windows.Forms.DateTimePicker dtpKelt;
		protected System.Windows.Forms.Label label8;
		protected System.Windows.Forms.DateTimePicker dtpErkezes;
		protected System.Windows.Forms.TextBox txbSzamlaszam;
		protected System.Windows.Forms.Label label9;
		protected System.Windows.Forms.Label label10;
		protected System.Windows.Forms.ComboBox cbFizetesiMod;
		protected System.Windows.Forms.CheckBox ckbNyomtat;
        protected System.Windows.Forms.RadioButton rbAru;
        protected System.Windows.Forms.RadioButton rbSajatFelhasznalas;
        protected System.Windows.Forms.GroupBox gpTipus;

		public BejovoSzamla()
		{
			InitializeComponent();
			// Both combo boxes are bound here, so after construction each holds a currency list
			// and every FizetesiMod value, including Osszes, which IsInputOk rejects as "nothing
			// chosen".
			cbPenznem.DataSource = Adattar.GetPenznemek();
			cbFizetesiMod.DataSource = Enum.GetValues(typeof(FizetesiMod));
		}

		private void TxbNettoOsszegTextChanged(object sender, EventArgs e)
		{
			// The filtered text is written back into the same box; when it differs, TextChanged
			// fires again and the filter runs on its own output.
			txbNettoOsszeg.Text = MainWindow.JustDoublePositiveAndNegative(txbNettoOsszeg.Text);
		}

		private void TxbBruttoOsszegTextChanged(object sender, EventArgs e)
		{
			txbBruttoOsszeg.Text = MainWindow.JustDoublePositiveAndNegative(txbBruttoOsszeg.Text);
		}

		private void BtnPartnerKivalasztasaClick(object sender, EventArgs e)
		{
			// The dialog result is checked after ShowDialog returns, so cancelling leaves the
			// supplier text unchanged.
			partnerekKeresese pk = new partnerekKeresese("szamlakimutatas");
			pk.ShowDialog();
			if (pk.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				Partner valasztottPartner = pk.getSelectedPartner();
				if (valasztottPartner == null)
				{
					MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
					return;
				}
				txbBeszallito.Text = valasztottPartner.Partnernev;
			}
		}

		/// <summary>
		/// Any exception from building, saving or printing is shown as an error and the form stays
		/// open with its input, so the user can correct it and retry.
		/// </summary>
		protected virtual void BtnFelveszClick(object sender, EventArgs e)
		{
			if (!IsInputOk())
			{
				return;
			}
			try
			{
				SzamlaBejovo bejovoSzamla = CreateBejovoSzamla();
				Penztarbizonylat nyugta = Adattar.SaveBejovoSzamla(bejovoSzamla);
                // ckbNyomtat can only be checked for cash payment, because the payment-mode
                // handler clears it for every other mode.
                if (ckbNyomtat.Checked)
                {
                    nyugta.nyomtat();
                }
				MainWindow.Sikerult("A számlát rögzítettük!");
				this.Close();
			}
			catch (Exception exc)
			{
				MainWindow.HibaUzenet(exc.Message);
			}
		}

		protected SzamlaBejovo CreateBejovoSzamla()
		{
			double Nettoosszeg = Convert.ToDouble(txbNettoOsszeg.Text);
			double Bruttoosszeg = Convert.ToDouble(txbBruttoOsszeg.Text);
			Penznem Penznem = (BelsaVia.Alaposztalyok.Penznem)cbPenznem.SelectedItem;
			return new SzamlaBejovo(txbSzamlaSorszama.Text, txbBeszallito.Text, Nettoosszeg,
			                        Bruttoosszeg, dtpFizHat.Value, txbSzamlaszam.Text,rbSajatFelhasznalas.Checked,dtpKelt.Value,dtpErkezes.Value, Penznem, (FizetesiMod)cbFizetesiMod.SelectedItem);
		}


		/// <summary>
		/// Fields are checked in form order and only the first failure is reported. Only empty text
		/// counts as missing, so a box holding only spaces passes.
		/// </summary>
		protected bool IsInputOk()
		{
			if (txbSzamlaSorszama.Text == String.Empty)
			{
				MainWindow.HibaUzenet("A számla sorszámának kitöltése kötelező");
				return false;
			}
			if (txbBeszallito.Text == String.Empty)
			{
				MainWindow.HibaUzenet("A beszállító kitöltése kötelező");
				return false;
			}
			if (txbNettoOsszeg.Text == String.Empty)
			{
				MainWindow.HibaUzenet("A nettó összeg kitöltése kötelező");
				return false;
			}
			if (txbBruttoOsszeg.Text == String.Empty)
			{
				MainWindow.HibaUzenet("A bruttó összeg kitöltése kötelező");
				return false;
			}
			if (cbPenznem.SelectedIndex == -1)
			{
				MainWindow.HibaUzenet("A pénznem kitöltése kötelező");
				return false;
			}
			if ((FizetesiMod)cbFizetesiMod.SelectedItem == FizetesiMod.Osszes)
			{
				MainWindow.HibaUzenet("A fizetési mód kiválasztása kötelező");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Fills every field from an existing invoice and locks or hides whatever could change or
		/// save it.
		/// </summary>
		protected void AdatokkalFeltolt(SzamlaBejovo szamla)
		{
			// az űrlapra helyezése
			txbBeszallito.Text = szamla.Beszallito;
			txbBruttoOsszeg.Text = szamla.BruttoOsszeg.ToString();
			txbNettoOsszeg.Text = szamla.NettoOsszeg.ToString();
			txbSzamlaSorszama.Text = szamla.Szamlasorszam;
			txbSzamlaszam.Text = szamla.Bankszamlaszam;
			// nem lehet módosítani
			cbFizetesiMod.Enabled = false;
			// With a drop-down-list style, setting Text selects the item whose display text
			// matches the enum or currency name.
			cbFizetesiMod.Text = szamla.FizetesiMod.ToString();
			cbPenznem.Enabled = false;
			cbPenznem.Text = szamla.Penznem.ToString();
			// nem jelenítjük meg
			btnFelvesz.Visible = false;
			btnPartnerKivalasztasa.Visible = false;
			ckbNyomtat.Visible = false;
			// ez megjeleníthető
            rbSajatFelhasznalas.Checked = szamla.SajatFelhasznalas;
			dtpFizHat.Value = szamla.FizetesiHatarido;
            dtpKelt.Value = szamla.Kelt;
            dtpErkezes.Value = szamla.Erkezes;
		}

		private void cbFizetesiMod_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Cash is the only mode that allows printing a cash receipt. Switching away also
			// clears the checkbox, so a tick made earlier cannot survive into the save.
			if ((FizetesiMod)cbFizetesiMod.SelectedItem == FizetesiMod.Keszpenz)
			{
				ckbNyomtat.Enabled = true;
			}
			else
			{
				ckbNyomtat.Enabled = false;
				ckbNyomtat.Checked = false;
			}
		}
	}
}
