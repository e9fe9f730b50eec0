/*
 * Follows the same flow as the confirmation variant, but clicking the button opens an
 * invoice-printing dialog built from the selected quote. The button keeps its inherited label.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Szamlak;
namespace BelsaVia.Ablakok.Keresesek
{
	class ArajanlatbolSzamlatKeszit:ArajanlatKeresese
	{
		public ArajanlatbolSzamlatKeszit()
		{
		}
		protected override void BtnFakultativClick(object sender,EventArgs e)
		{
			try
			{
				int r=MainWindow.GetSelectedRowId(DGWSzamlak);
				if(r>=0)
				{
					Arajanlat arajanlat=(Arajanlat) DGWSzamlak.Rows[r].DataBoundItem;
					ujSzamlaArajanlatbolSzamlatNyomtat ujSzamla=new ujSzamlaArajanlatbolSzamlatNyomtat(arajanlat);
					MainWindow.CurrentApp.NewShowdialog(ujSzamla);
				}
				// This runs after the dialog returns or when no row is selected. If an exception
				// is thrown, this is skipped and the window stays open.
				Close();
			}
			catch(Exception ex)
			{
				MainWindow.HibaUzenet("A számla készítése nem sikerült!\n"+ex.Message);
			}
		}
	}
}
