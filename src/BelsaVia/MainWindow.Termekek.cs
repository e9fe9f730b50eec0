/*
 * Opens the product, stock, inventory and consignment windows from the main menu, nearly all
 * through MDIShow with just a window type. Two handlers differ. Product issue first runs an
 * invoice chooser through NewShowdialog, then builds the issue window itself with the chosen
 * invoice and shows it as an MDI child. Consignment placement follows the same header-then-items
 * flow as the invoicing documents, reading shop and warehouse through FejlecUzlete and
 * FejlecRaktara.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Ablakok.BizomanyiKihelyezesek;
using BelsaVia.Ablakok.EgyebMuveletek;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Ablakok.ujSzamla;

namespace BelsaVia
{
    /// <summary>
    /// A termékek, a raktár, a leltár és a bizományi kihelyezések menüpontjai és ikonjai (a kezelőket
    /// név szerint köti a menühöz a MainWindow.Menupontok táblája és az Ikon.IkonNevek).
    /// </summary>
    public partial class MainWindow
    {
        private void TermekekKereseseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(termekekKeresese));
        }

        private void CikkLetrehozasaToolStripMenuItem1Click(object sender, EventArgs e)
        {
            // Ordinary products, services and manufactured products each have their own creation
            // window.
            MDIShow(typeof(TermekLetrehozasa));
        }

        private void SzolgaltatasLetrehozasaClick(object sender, EventArgs e)
        {
            MDIShow(typeof(SzolgaltatasLetrehozasa));
        }

        private void GyartottTermekLetrehozasaClick(object sender, EventArgs e)
        {
            MDIShow(typeof(GyartottTermekLetrehozasa));
        }

        /// <summary>
        /// Létező termékek bevételezése fájlból: az importablak a készlet fülön, a létező termékekkel nyílik.
        /// </summary>
        private void LetezoTermekBevetelezeseClick(object sender, EventArgs e)
        {
            // The true argument separates this from the database menu's import item, which opens
            // the same window without it.
            MDIShow(typeof(Ablakok.RendszerAdatokImportja), true);
        }

        private void BejovoSzamlaToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(BejovoSzamla));
        }

        private void MozgatasRaktarakKozottTsbClick(object sender, EventArgs e)
        {
            MDIShow(typeof(mozgatasRaktarakKozott));
        }

        /// <summary>
        /// A kiadás egy számla tételeire megy: előbb a számlát kell kiválasztani.
        /// </summary>
        private void TermekKiadasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            SzamlaKivalasztasa kivalaszto = new SzamlaKivalasztasa();
            // NewShowdialog is used instead of ShowDialog, so the result is read afterwards from
            // the chooser's DialogResult property.
            NewShowdialog(kivalaszto);
            // Without OK, or without a chosen invoice, the handler stops before any issue window
            // exists.
            if (kivalaszto.DialogResult != DialogResult.OK || kivalaszto.szamla == null)
            {
                return;
            }
            // The issue window is built directly rather than through MDIShow. MdiParent is
            // therefore set by hand before Show, so the window opens inside the main window.
            termekekKiadasa kiadas = new termekekKiadasa(kivalaszto.szamla);
            kiadas.MdiParent = this;
            kiadas.Show();
        }

        private void TermekekSelejtezeseToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Scrapping, own use and supplier return each have their own entry form, while their
            // searches share one window, SelejtezesekKeresese.
            MDIShow(typeof(SelejtezesForm));
        }

        private void TermekSajatFelhasznalasraToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(SajatFelhasznalasForm));
        }

        private void SzallitoiVisszaruToolStripMenuItem1Click(object sender, EventArgs e)
        {
            MDIShow(typeof(SzallitoiVisszaruForm));
        }

        private void LeltarToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Leltar1));
        }

        private void BizomanyiKihelyezesKesziteseTsbClick(object sender, EventArgs e)
        {
            // The consignment header follows the invoice-header rules: only DialogResult.OK opens
            // the items window. Because the header is passed to FejlecUzlete, its type derives
            // from Ablakok.UjSzamlaAbstractSzamla.
            Ablakok.BizomanyiKihelyezesek.szamla fejlec = (Ablakok.BizomanyiKihelyezesek.szamla)MDIShow(typeof(Ablakok.BizomanyiKihelyezesek.szamla));
            fejlec.FormClosed += (s, args) =>
            {
                if (fejlec.DialogResult != DialogResult.OK)
                    return;
                // Same argument list as the collective-invoice items step, including note, booking
                // lists and Seconds.
                MDIShow(typeof(Ablakok.BizomanyiKihelyezesek.termekek), fejlec.Partner, fejlec.Kelt, fejlec.TeljHat, fejlec.FizHat, fejlec.FizetesModja, fejlec.Penznem,
                        fejlec.SzamlaType, fejlec.Mejgegyzes, fejlec.ElozoSzamlaSorszama, fejlec.FelhasznalandoFoglalasok, fejlec.EldobandoFoglalasok,
                        fejlec.Seconds, FejlecUzlete(fejlec), FejlecRaktara(fejlec));
            };
        }

        private void BizomanyiKihelyezesKezeleseTsbClick(object sender, EventArgs e)
        {
            MDIShow(typeof(kihelyezesekKezeleseBizomanyiTetelek));
        }

        private void BevetelezesiKoltsegleosztasToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(bevetelezesiKoltsegleosztas));
        }

        private void LeltariKorrekcioToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Inventory correction, stock inventory and stock check are separate windows from the
            // Leltar1 inventory window above.
            MDIShow(typeof(LeltariKorrekcio1));
        }

        private void TermekKeszletLeltarToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(TermekKeszletLeltar));
        }

        private void TermekKeszletEllenorzesToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(TermekKeszletEllenorzes));
        }

        private void MinMaxKeszletToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(MinMaxKeszletFeltöltes));
        }

        private void TermekCsoportokKezeleseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(termekCsoportokKezelese));
        }

        private void TermekekCsoporthozRendeleseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(termekCsoporthozRendelese));
        }

        private void TermekekCsoportosModositasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Bulk modify and bulk delete are separate window types.
            MDIShow(typeof(termekekCsoportosModositasa));
        }

        private void TermekekCsoportosTorleseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(TermekekCsoportosTorlese));
        }

        private void OsszevontModositasToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(OsszevontModositas));
        }

        private void KedvezmenyekKezeleseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(ujKedvezmenyekKezelese));
        }

        private void PartnerKedvezmenyToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(PartnerKedvezmenytLetrehoz));
        }

        private void TermekSzettekKereseseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(termekSzettKeresese));
        }

        private void CikkszamElotagokToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(cikkszamElotag));
        }

        private void RaktarhelykezeloToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Raktarozas.Raktarhelykezelo));
        }

        private void BizomanyiRaktarListaToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The consignment warehouse list comes from the BIZK_UJ sub-namespace, not from the
            // Ablakok.BizomanyiKihelyezesek namespace imported above.
            MDIShow(typeof(Ablakok.BizomanyiKihelyezesek.BIZK_UJ.BizomanyiRaktarLista));
        }
    }
}
