/*
 * Reuses the quote search window to create order confirmations. The constructor relabels the
 * optional button, and clicking it opens a confirmation dialog built from the selected quote. The
 * search window then closes.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.Keresesek
{
    class ArajanlatKereseseVisszaigazolasa : ArajanlatKeresese
    {
        public ArajanlatKereseseVisszaigazolasa()
        {
            this.btnFakultativ.Text = "Visszaigazolás készítése";
        }
        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            try
            {
                int r = MainWindow.GetSelectedRowId(DGWSzamlak);
                if (r >= 0)
                {
                    Arajanlat arajanlat = (Arajanlat)DGWSzamlak.Rows[r].DataBoundItem;
                    ujSzamlaArajanlatbolVisszaigazolas ujSzamla = new ujSzamlaArajanlatbolVisszaigazolas(arajanlat);
                    MainWindow.CurrentApp.NewShowdialog(ujSzamla);
                }
                // This runs whether or not a row was selected, so the window also closes with no
                // selection. If an exception is thrown, this is skipped, the window stays open and
                // only the error message appears.
                this.Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A visszaigazolás készítése nem sikerült!\n" + ex.Message);
            }
        }
    }
}
