/*
 * Opens the search, partner and report windows of the main window's menus. Each handler hands
 * MDIShow a window type and, where one window serves several items, the argument that sets its
 * mode. SelejtezesekKeresese is shared by three items, which are told apart by a
 * TermekTortenetEsemenyek value. The partner search gets an empty mode string, the mailing list a
 * single null, and the warehouse history the current Raktar.
 */
using System;
using BelsaVia.Alaposztalyok;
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

        /// <summary>
        /// The array carries one null element, so the window receives one argument whose value is
        /// null rather than no argument at all.
        /// </summary>
        private void LevelezesiCimlistaKesziteseToolStripMenuItem1Click(object sender, EventArgs e)
        {
            // Lista nélkül a címlistában szereplőnek jelölt partnerek töltődnek be.
            MDIShow(typeof(levelesCimlista), new object[] { null });
        }

        private void ArajanlatVisszaigazolasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(ArajanlatKereseseVisszaigazolasa));
        }

        private void KezeltSzallitolevelekKereseseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(kezeltSzallitolevelekKeresese));
        }

        private void SzallitolevelekOsszegzeseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(szallitolevelOsszegzese));
        }

        private void SzamlaUjranyomtatasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(szamlaUjraNyomtatasaKereses));
        }

        private void SzamlakMenteseinekKereseseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(szamlakMenteseinekKeresese));
        }

        private void PenztargepesEladasbolSzamlaToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(penztargepesEladasbolSzamla));
        }

        private void PenztargepesEladasSztornoToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(SzamlatombosEladasSztorno));
        }

        private void TermekmintakKereseseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(termekmintatKeres));
        }

        private void BevetelezesekKereseseToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Note the pairing: the intake search item opens Bevetelezesek, while the
            // incoming-invoice data item below opens BevetelezesekKeresese.
            MDIShow(typeof(Bevetelezesek));
        }

        private void BejovoSzamlaAdataiToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(BevetelezesekKeresese));
        }

        private void BejovoSzamlakKereseseToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Incoming invoice search has its own window, separate from both intake windows above.
            MDIShow(typeof(BejovoSzamlakKeresese));
        }

        private void SelejtezesekKereseseToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Scrapping, own use and supplier returns all open SelejtezesekKeresese. The
            // TermekTortenetEsemenyek value passed tells the window which kind of product-history
            // event it is opened for.
            MDIShow(typeof(SelejtezesekKeresese), TermekTortenetEsemenyek.Selejtezes);
        }

        private void SajatFelhasznalasokKereseseToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Same window as the scrapping search, opened for own-use events.
            MDIShow(typeof(SelejtezesekKeresese), TermekTortenetEsemenyek.SajatFelhasznalas);
        }

        private void SzallitoiVisszaruKereseseToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Same window again, opened for supplier-return events.
            MDIShow(typeof(SelejtezesekKeresese), TermekTortenetEsemenyek.SzallitoiVisszaru);
        }

        /// <summary>
        /// Raktar is the current warehouse, set at login in Atjelentkezes or through RaktarValtas.
        /// </summary>
        private void RaktartortenetToolStripMenuItemClick(object sender, EventArgs e)
        {
            // A belépési raktárral nyílik: paraméter nélkül az ablak az "Összes" sort is kiveszi,
            // és nem marad kijelölt raktár a lekérdezéshez.
            MDIShow(typeof(Raktartortenet), Raktar);
        }

        private void CsomagkuldoExportToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Opened with no arguments, like most search windows in this file.
            MDIShow(typeof(Ablakok.Keresesek.CsomagkuldoExport));
        }
    }
}
