using BelsaVia.Alaposztalyok;
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
	/// <summary>
	/// Új pénzátvételi hely (üzlet) felvétele a PTGSZLAH exporthoz: a cím adatai és a hozzá tartozó
	/// raktárak.
	/// </summary>
	public partial class PTGSZLAA_ujpenzatvetelihely : Form
	{
		public PTGSZLAA_ujpenzatvetelihely()
		{
			InitializeComponent();
			foreach (Raktar raktar in Adattar.GetRaktarak())
			{
				clbRaktarak.Items.Add(raktar);
			}
		}

		private void btnMentes_Click(object sender, EventArgs e)
		{
			int irszam;
			if (txbUzletnev.Text.Trim() == String.Empty)
			{
				MainWindow.HibaUzenet("Adja meg az üzlet nevét!");
				return;
			}
			if (!int.TryParse(txbIrszam.Text.Trim(), out irszam))
			{
				MainWindow.HibaUzenet("Az irányítószám csak szám lehet!");
				return;
			}
			// A raktárak azonosítói vesszővel elválasztva; a záró vesszőt az Adattar levágja.
			string raktarak = "";
			foreach (Raktar raktar in clbRaktarak.CheckedItems)
			{
				raktarak += raktar.Azonosito + ",";
			}
			try
			{
				Adattar.addPenzatveteliHely(txbUzletnev.Text.Trim(), irszam, txbVaros.Text, txbUtca.Text, txbUtcajelleg.Text,
					txbSzam.Text, txbEpulet.Text, txbLepcsohaz.Text, txbEmelet.Text, txbAjto.Text, raktarak);
			}
			catch (Exception ex)
			{
				MainWindow.HibaUzenet("Nem sikerült a pénzátvételi hely mentése: " + ex.Message);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
