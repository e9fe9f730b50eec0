using System;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.lekerdezesek;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Ablakok.StatisztikakListak;

namespace BelsaVia
{
    /// <summary>
    /// A keresések, a partnerek és a kimutatások menüpontjai és ikonjai (a kezelőket név szerint
    /// köti a menühöz a MainWindow.Menupontok táblája és az Ikon.IkonNevek).
    /// </summary>
    public partial class MainWindow
    {
        private void BizonylatokKereseseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(BizonylatokKeresese));
        }

        private void PartnerekKereseseTsbClick(object sender, EventArgs e)
        {
            // Az üres mód a sima keresés: módosítás és törlés látszik, kiválasztás nincs.
            MDIShow(typeof(partnerekKeresese), "");
        }

        private void UjPartnerFelveteleTsbClick(object sender, EventArgs e)
        {
            MDIShow(typeof(partnerFelvetele));
        }

        private void HaszonSzamitasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(haszon_javitott));
        }

        private void TermekEladasiAdataiToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(termekEladasiAdatai));
        }

        private void PartnerekVasarlasainakRangsorolasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(partnerekVasarlasai));
        }

        private void LevelezesiCimlistaKesziteseToolStripMenuItem1Click(object sender, EventArgs e)
        {
            // Lista nélkül a címlistában szereplőnek jelölt partnerek töltődnek be.
            MDIShow(typeof(levelesCimlista), new object[] { null });
        }
    }
}
