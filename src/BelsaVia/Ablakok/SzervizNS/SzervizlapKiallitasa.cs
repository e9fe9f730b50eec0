/*
 * Builds a service sheet from an invoice line or a chosen customer, saves it and prints it. The
 * editing group starts disabled, so either the invoice button or the partner button must run
 * first. The invoice button fills partner, invoice, line and product. Either button then disables
 * both buttons, so the source cannot change. Closing the sheet saves a Szerviz record, reloads its
 * invoice when one is linked, prints the chosen number of copies and closes the form. The handover
 * statement is shop-wide data: it is loaded at start and saved only by its own button.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Ablakok.Termekek;

namespace BelsaVia.Ablakok.SzervizNS
{
	internal partial class SzervizlapKiallitasa : Form
	{
		private Partner _partner;
		private Szamla _szamla;
		private SzamlaTetel _szamlatetel;
		private Termek _termek;
		public SzervizlapKiallitasa()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			txbAtadoNyilatkozata.Text = Adattar.UzletAdatok.SzervizlapAtadoNyilatkozata;
			
		}
		
		private void SzervizlapElkeszitese()
		{
			Szerviz szerv = new Szerviz(_partner,dtpAtvetelIdeje.Value, dtpVarhatoAtadas.Value, txbMegnevezes.Text, txbCikkszam.Text,txbGyariSzam.Text,ckbGarancias.Checked,ckb3naposTermek.Checked,txbHibaLeirasa.Text,MainWindow.CurrentApp.User);
			// Only the invoice path sets _szamla, right alongside _szamlatetel, so the line
			// identifier comes from the same selection.
			if (_szamla != null)
			{
				szerv.Szamlaazon = _szamla.Azonosito;
				szerv.SzamlaTetelazon = _szamlatetel.Azonosito;
			}
			
			// The identifier returned by saveSzerviz is stored on szerv before printing.
			szerv.Azon = Adattar.saveSzerviz(szerv);
			
			if (szerv.Szamlaazon != 0)
				szerv.Szamla = Adattar.GetSzamlaByAzon(szerv.Szamlaazon);
			
			for (int i = 0; i < GetNyomtatasiPeldanyszam(); i++)
			{
				szerv.Nyomtat();
			}
			
			MainWindow.Sikerult("A szerviz elkészítése sikerült!");
			Close();
		}
		
		/// <summary>
		/// Maps the radio buttons to a copy count: rb0 gives 0, rb1 gives 1 and rb2 gives 2. rb1 is
		/// the one checked when the form opens.
		/// </summary>
		int GetNyomtatasiPeldanyszam()
		{
			if (rb0.Checked) return 0;
			if (rb1.Checked) return 1;
			if (rb2.Checked) return 2;
			return 0;
		}
		void TxbNapTextChanged(object sender, EventArgs e)
		{
			txbNap.Text = MainWindow.JustNumber(txbNap.Text);
			// Example: acceptance on the 10th with "5" days gives an expected handover on the
			// 15th. An empty box gives 0, which resets the handover to the acceptance date.
			int nap = string.IsNullOrEmpty(txbNap.Text) ? 0 : Convert.ToInt32(MainWindow.JustNumber(txbNap.Text));
			DateTime d = dtpAtvetelIdeje.Value;
			d = d.AddDays(nap);
			// The picker's Value is set (Mono's Text setter takes only the picker's own display format).
			dtpVarhatoAtadas.Value = d;
		}
		
		void BtnAtadoNyilatkozataMentClick(object sender, EventArgs e)
		{
			NyilatkozatMentese();
		}
		
		private void NyilatkozatMentese()
		{
			Adattar.UzletAdatok.SzervizlapAtadoNyilatkozata = txbAtadoNyilatkozata.Text;
			Adattar.SaveUzletAdatok(Adattar.UzletAdatok);
		}
		
		void BtnLezarClick(object sender, EventArgs e)
		{
			SzervizlapElkeszitese();
		}
		
		void BtnBizonylatKivalasztasaClick(object sender, EventArgs e)
		{
			try
			{
				Keresesek.Szerviz szerv = new Keresesek.Szerviz();
				szerv.ShowDialog();
				if (szerv.DialogResult == DialogResult.OK)
				{
					_szamla = szerv.Szamla;
					_szamlatetel = szerv.SzamlaTetel;
					_termek = szerv.SzamlaTetel.Tetel;
					_partner = szerv.Partner;
					txbCikkszam.Text = _termek.Cikkszam;
					txbMegnevezes.Text = _termek.Megnevezes;
					
					AdatokatBeallit(szerv.SzamlaTetel, _termek);
					// Passing false also disables product selection, since the product comes from
					// the invoice line.
					KivalasztutanEnabling(false);
				}
			}
			catch(Exception ex)
			{
				MainWindow.HibaUzenet(ex.Message);
			}
		}
		
		void BtnPartnerKivalsztasaClick(object sender, EventArgs e)
		{
			try
			{
				partnerekKeresese keres = new partnerekKeresese("kivalaszt");
				keres.ShowDialog();
				if (keres.DialogResult == DialogResult.OK)
				{
					Partner p = keres.getSelectedPartner();
					if (p == null)
					{
						MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
						return;
					}
					_partner = p;
					// Passing true leaves product selection open, as only a customer was chosen.
					KivalasztutanEnabling(true);
				}
			}
			catch(Exception ex)
			{
				MainWindow.HibaUzenet("Hiba a partner kiválasztása során!\n" + ex.Message);
			}
		}
		
		private void KivalasztutanEnabling(bool termekkivalasztasa)
		{
			gpSzervizLap.Enabled = true;
			btnBizonylatKivalasztasa.Enabled = false;
			btnPartnerKivalsztasa.Enabled = false;
			if (!termekkivalasztasa)
			{
				btnTermekKivalasztasa.Enabled = false;
			}
		}
		
		void AdatokatBeallit(SzamlaTetel tetel, Termek t)
		{
			if (tetel != null && tetel.GyariSzamokList.Count > 0)
			{
				txbGyariSzam.Text = tetel.GyariSzamok;
			}
			if (t != null)
			{
				txbMegnevezes.Text = t.Megnevezes;
			}
		}
		
		void BtnTermekKivalasztasaClick(object sender, EventArgs e)
		{
			try
			{
				termekekKivalasztasa valaszto = new termekekKivalasztasa(true);
				valaszto.ShowDialog();
				if (valaszto.DialogResult == DialogResult.OK)
				{
					Termek t = valaszto.selectedTermek;
					txbMegnevezes.Text = t.Megnevezes;
					txbCikkszam.Text = t.Cikkszam;
				}
			}
			catch(Exception ex)
			{
				MainWindow.HibaUzenet("A termék kiválasztása nem sikerült!\n" + ex.Message);
			}
		}
	}
}
