/*
 * Routes the settings, master-data, user, cash-desk, service and worksheet, and database menu
 * items of the main window to their child windows, almost always through MDIShow with a window
 * type. Where one window serves two items, the handler also passes a flag that tells them apart. A
 * few handlers do more: the barcode button flips and saves a user setting and swaps its own icon,
 * and the folder items check a path before opening it. The user switch closes every MDI child,
 * logs in again and then rebuilds settings, toolbar, rights and title from the new User and
 * Raktar. The warehouse chooser calls back into RaktarValtas, which sets Raktar and closes the
 * chooser.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia
{
    /// <summary>
    /// A főablak menü- és ikonkezelői: beállítások, törzsadatok, felhasználók, pénztár, szerviz,
    /// munkalapok és adatbázis-műveletek. A menüpontok név szerint kapcsolódnak (Menupontok,
    /// Ikon.IkonNevek).
    /// </summary>
    public partial class MainWindow
    {
        #region Beállítások

        /// <summary>
        /// Passes only a window type to MDIShow, with no extra arguments. The settings windows in
        /// this region come from three namespaces (Ablakok.Beallitas, Ablakok.BeallitasokA and
        /// Ablakok.Beállítások), so check which one holds a type before referring to it.
        /// </summary>
        private void NyomtatasiBeallitasokuttonClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Beallitas.NyomtatasiBeallitasok));
        }

        private void TsbMegjelenitesiLimitekClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Beállítások.FelhasznaloiBeallitasokForm));
        }

        /// <summary>
        /// A vonalkódolvasó használatának ki- és bekapcsolása (mint a Scroll Lock billentyű).
        /// </summary>
        private void TsbVonalkodClick(object sender, EventArgs e)
        {
            // The flag is flipped first and then saved with Beallitasok.FajlbaMent. Only after
            // that is the toolbar icon switched: vonalkod1 while reading is on, vonalkod2 while it
            // is off.
            FelhasznaloiBeallitasok.VonalkodLeolvaso = !FelhasznaloiBeallitasok.VonalkodLeolvaso;
            Beallitasok.FajlbaMent();
            // The button is looked up by the Ikon.IkonNevek entry that carries this handler's
            // name, so the entry and the handler name must stay in step.
            GetToolStripButton(Ikon.IkonNevek.TsbVonalkodClick).Image = FelhasznaloiBeallitasok.VonalkodLeolvaso
                ? Properties.Resources.vonalkod1
                : Properties.Resources.vonalkod2;
        }

        private void FenykepekToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Both folder items share MappaMegnyitasa. They differ only in the setting read and in
            // the message shown when that setting is empty.
            MappaMegnyitasa(FelhasznaloiBeallitasok.KepekUtvonala, "A fényképeket tartalmazó mappa nincs beállítva!");
        }

        private void EgyebMappaMegnyitasa(object sender, EventArgs e)
        {
            MappaMegnyitasa(FelhasznaloiBeallitasok.EgyebMappa, "A közös használatú mappa nincs beállítva!");
        }

        /// <summary>
        /// Opens a folder path from the user settings after two checks. A null or empty path shows
        /// the caller's own message. A path that Directory.Exists rejects shows the generic
        /// not-found message with the path appended. Only a path that passes both checks reaches
        /// OpenLink. The method is static, so it reads nothing from the window.
        /// </summary>
        private static void MappaMegnyitasa(string mappa, string hibaUzenet)
        {
            if (string.IsNullOrEmpty(mappa))
            {
                HibaUzenet(hibaUzenet);
                return;
            }
            // Directory.Exists also returns false for a malformed or inaccessible path, so those
            // cases get the not-found message too.
            if (!System.IO.Directory.Exists(mappa))
            {
                HibaUzenet("A mappa nem található: " + mappa);
                return;
            }
            OpenLink(mappa);
        }

        private void RendszerbeallitasokToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Beallitas.beallitasok));
        }

        private void SzamlatetelNyomtatasiBeallitasokToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.BeallitasokA.NyomtatasiBeallitasokSzamlatetel));
        }

        private void SzamlaTulajdonsagokToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Beállítások.SzamlaTulajdonsagBeallitasok));
        }

        private void EgyediTermektulajdonsagokToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Beallitas.egyediTermektulajdonsagok));
        }

        private void TermekOszlopokToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Beallitas.termekDGWOszlopai));
        }

        private void SzamlaNyelvFelveteleToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The same window handles both language menu items: this handler passes true and the
            // modify handler below passes false.
            MDIShow(typeof(Ablakok.Beallitas.RendszerSzamlaNyelveinekModositasaFelvetele), true);
        }

        private void SzamlaNyelvModositasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Beallitas.RendszerSzamlaNyelveinekModositasaFelvetele), false);
        }

        private void FelhasznalokToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Beallitas.felhasznalok));
        }

        private void JogosultsagKategoriaFelveteleToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.BeallitasokA.JogosultsagKategoriakKezelese));
        }

        private void JogosultsagKategoriaModositasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.BeallitasokA.JogosultsagKategoriakModositasa));
        }

        private void RaktarakToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The master-data windows for warehouses, currencies, units and Intrastat types all
            // come from Ablakok.Beallitas.Torzs.
            MDIShow(typeof(Ablakok.Beallitas.Torzs.raktarakKezelese));
        }

        private void PenznemekToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Beallitas.Torzs.penznemekKezelese));
        }

        private void MennyisegiEgysegekToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Beallitas.Torzs.mennyisegiEgysegekKezelese));
        }

        private void IntrastatTipusokToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Beallitas.Torzs.intrastatTipusokKezelese));
        }

        private void IkonokSorrendjeToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.BeallitasokA.IkonokSorrendje));
        }

        private void KonyveloiExportBeallitasokToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.BeallitasokA.KonyveloiExportBeallitasok));
        }

        private void GaranciaBeallitasokToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.BeallitasokA.GaranciaBeallitasok));
        }

        private void FizetesiFelszolitasSzovegeiToolStripMenuItemClick(object sender, EventArgs e)
        {
            // This is not the payment-reminder window from the invoicing region below. This one is
            // Ablakok.BeallitasokA.FizetesiFelszolitas; that one is
            // Ablakok.EgyebMuveletek.FizetesiFelszolitas.
            MDIShow(typeof(Ablakok.BeallitasokA.FizetesiFelszolitas));
        }

        private void MunkalapBeallitasokToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The worksheet settings window is in Ablakok.Munkalapok, while the worksheet windows
            // themselves are in Ablakok.SzervizNS.
            MDIShow(typeof(Ablakok.Munkalapok.MunkalapBeallitasok));
        }

        #endregion

        #region Felhasználóváltás

        private void FelhasznalovaltasTsbClick(object sender, EventArgs e)
        {
            // The button adds nothing of its own: all the work of closing windows and logging in
            // again happens in Atjelentkezes.
            Atjelentkezes();
        }

        private void AtjelentkezesTsbClick(object sender, EventArgs e)
        {
            // Opens only the warehouse chooser and keeps the current user. The chosen warehouse
            // comes back through RaktarValtas.
            MDIShow(typeof(ElveRo.RaktarValaszto));
        }

        private void ChatToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.EgyebMuveletek.Chat));
        }

        /// <summary>
        /// A raktárválasztó (ElveRo.RaktarValaszto) OK gombja adja át magát: a választott
        /// raktár lesz az aktuális, és az ablak bezárul.
        /// </summary>
        internal void RaktarValtas(ElveRo.RaktarValaszto ablak)
        {
            // With no choice made, the current Raktar is kept, but the chooser still closes.
            if (ablak.valasztottRaktar != null)
                Raktar = ablak.valasztottRaktar;
            ablak.Close();
        }

        internal void FejlecFrissitese()
        {
            // Example: with TeljesNev N and warehouse W, the title becomes "BelsaVia - N - W" and
            // the status text becomes "N | W". With Raktar null, both show the name alone, and the
            // title keeps its "BelsaVia - " prefix.
            Text = "BelsaVia - " + User.TeljesNev + (Raktar != null ? " - " + Raktar.Nev : "");
            statusFelhasznalo.Text = User.TeljesNev + (Raktar != null ? " | " + Raktar.Nev : "");
        }

        /// <summary>
        /// Új bejelentkezés (felhasználó és raktár) a belépő ablakkal. A nyitott ablakok előbb
        /// bezáródnak, mert az előző felhasználó jogaival és raktárával nyíltak meg; ha valamelyik
        /// nem zárható be, a váltás elmarad.
        /// </summary>
        private void Atjelentkezes()
        {
            // A child's FormClosing handler can cancel Close, so a child may still be open after
            // this loop.
            foreach (Form f in MdiChildren)
                f.Close();
            // Any child left open stops the switch before the login dialog appears, so no window
            // keeps running under a user it was not opened for.
            if (MdiChildren.Length > 0)
                return;
            Felhasznalo user;
            Raktar raktar;
            // A false result or a null user returns here with every child already closed and User
            // and Raktar unchanged. The returned raktar itself is not checked; FejlecFrissitese
            // copes with a null Raktar.
            if (!Program.Bejelentkezes(out user, out raktar) || user == null)
                return;
            // User and Raktar are set before the rebuild steps. FejlecFrissitese reads both and
            // runs last, so the title shows the new login.
            User = user;
            Raktar = raktar;
            FelhasznaloiBeallitasokBetoltese(user);
            IkonsorFelepitese();
            JogokAlkalmazasa();
            FejlecFrissitese();
        }

        #endregion

        #region Pénztár

        private void TsbPenztariBefizetesClick1(object sender, EventArgs e)
        {
            // One voucher window serves both deposits and payouts: this handler passes true and
            // the payout handler below passes false.
            MDIShow(typeof(Ablakok.Penztarak.penztarbizonylat), true);
        }

        private void TsbPenztariKifizetesClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Penztarak.penztarbizonylat), false);
        }

        private void PenztarjelentesMegtekinteseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Penztarak.penztariJelentesekKeresese), false);
        }

        private void IdoszakiPenztarJelentesToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Penztarak.idoszakiPenztarjelentes));
        }

        private void CimletezoToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Penztarak.Cimletezo));
        }

        private void PenztarakKezeleseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Penztarak.penztarakKezelese));
        }

        private void FolozesToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Penztarak.Folozes.FolozesLista));
        }

        #endregion

        #region Szerviz, munkalapok

        private void SzervizlapKiallitasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.SzervizNS.SzervizlapKiallitasa));
        }

        private void SzervizKezeleseToolStripMenuItem1Click(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.SzervizNS.SzervizKeresese));
        }

        /// <summary>
        /// The argument array holds one null element, so the worksheet window receives exactly one
        /// argument whose value is null.
        /// </summary>
        private void MunkalapKesziteseToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Új munkalap: a konstruktor null munkalapra újat kezd.
            MDIShow(typeof(Ablakok.SzervizNS.MunkalapKeszitese), new object[] { null });
        }

        private void MunkalapModositasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.SzervizNS.MunkalapModositasa));
        }

        private void MunkalapLezarasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Closing a worksheet opens the invoice-from-worksheet window, MunkalapbolSzamla.
            MDIShow(typeof(Ablakok.SzervizNS.MunkalapbolSzamla));
        }

        private void MunkalapTorleseToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.SzervizNS.MunkalapTorlese));
        }

        #endregion

        #region Számlázás, adatbázis

        private void FizetesiFelszolitasToolStripMenuItemClick(object sender, EventArgs e)
        {
            // This is the EgyebMuveletek payment-reminder window, not the BeallitasokA one opened
            // from the settings region.
            MDIShow(typeof(Ablakok.EgyebMuveletek.FizetesiFelszolitas));
        }

        private void AdatbazisMentesToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Runs the full backup straight away, without opening a child window.
            Adattar.AdatbazisMentesTeljes(string.Empty);
        }

        private void AdatbazisHelyreallitasToolStripMenuItemClick(object sender, EventArgs e)
        {
            // A null file name ends the handler without a restore. Any other value is handed
            // straight to the full restore.
            string fajl = Adattar.GetFileNameToRestore();
            if (fajl != null) Adattar.AdatbazisHelyreallitasTeljes(fajl);
        }

        private void EvvegiZarasToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.AdatbazisMuveletek.evvegiZaras));
        }

        private void AdatokExportalasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The export and file-update windows are in Ablakok.Adatbázis_műveletek, while
            // year-end closing is in Ablakok.AdatbazisMuveletek and the import window directly in
            // Ablakok.
            MDIShow(typeof(Ablakok.Adatbázis_műveletek.AdatokExportalasa));
        }

        private void AdatokImportalasaToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Opened here with no arguments.
            MDIShow(typeof(Ablakok.RendszerAdatokImportja));
        }

        private void FrissitesFajlbolToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.Adatbázis_műveletek.FilebolFrissites));
        }

        #endregion
    }
}
