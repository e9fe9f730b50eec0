using System;

namespace BelsaVia
{
    /// <summary>
    /// A főablak menü- és ikonkezelői: kiszállítások és beérkező webáruházi rendelések. A
    /// menüpontok név szerint kapcsolódnak (Menupontok, Ikon.IkonNevek).
    /// </summary>
    public partial class MainWindow
    {
        private void KiszallitasKesziteseTspCick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.EgyebMuveletek.KiszallitasKeszitese));
        }

        private void KiszallitasKereseseTspClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Keresesek.KiszallitasKeresese));
        }

        private void BeerkezoRendelesekTsbClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.EgyebMuveletek.BeerkezoRendelesek));
        }
    }
}
