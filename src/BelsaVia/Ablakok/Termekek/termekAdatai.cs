/*
 * Displays one product's data sheet and lets the user step through a list supplied by the caller.
 * TermekBetoltese re-reads the product from Adattar and fills every field, the per-warehouse stock
 * grid, the totals and the photo, then sets which paging buttons are enabled. Lapozas finds the
 * current product in the list and reloads its neighbour. The field termek therefore holds the
 * product on screen, and the photo and history buttons pass it on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.Keresesek;

namespace BelsaVia.Ablakok.Termekek
{
    /// <summary>
    /// Termék adatlapja: a termék adatai, raktárankénti készlete és fényképe. Ha a hívó a
    /// listát is átadja (pl. a keresés találatait), az Előző / Következő gombbal lapozható.
    /// </summary>
    public partial class termekAdatai : Form
    {
        private readonly List<Termek> termekek;
        private Termek termek;

        /// <summary>
        /// Without a list, the paging buttons stay hidden.
        /// </summary>
        public termekAdatai(Termek termek) : this(termek, null)
        {
        }

        public termekAdatai(Termek termek, List<Termek> termekek)
        {
            InitializeComponent();
            this.termekek = termekek;
            // Lapozni csak akkor lehet, ha a lista a terméket is tartalmazza.
            bool lapozhato = termekek != null && termekek.Count > 1 && termekek.IndexOf(termek) >= 0;
            btnElozo.Visible = lapozhato;
            btnKovetkezo.Visible = lapozhato;
            TermekBetoltese(termek);
        }

        /// <summary>
        /// Kitölti az adatlapot. A terméket az adatbázisból frissen olvassa, hogy a készlet
        /// aktuális legyen; ha ez nem sikerül, a kapott példányt mutatja.
        /// </summary>
        private void TermekBetoltese(Termek t)
        {
            termek = t;
            try
            {
                termek = Adattar.GetTermekByAzon(t.Azonosito) ?? t;
            }
            catch (Exception)
            {
                termek = t;
            }

            Text = "Termék adatai: " + termek.Megnevezes;
            txbCikkszam.Text = termek.Cikkszam;
            txbVonalkod.Text = termek.Vonalkod;
            txbGyariKod.Text = termek.GyariKod;
            txbMegnevezes.Text = termek.Megnevezes;
            txbVtszszj.Text = termek.Vtszszj;
            txbMennyisegiEgyseg.Text = termek.MennyisegiEgyseg == null ? "" : termek.MennyisegiEgyseg.ToString();
            txbAfa.Text = termek.AfaBesorolas == null ? "" : termek.AfaBesorolas.ToString();
            txbListaar.Text = termek.Listaar == null ? "" : termek.Listaar.ToString();
            txbInternetesAr.Text = termek.InternetesAr.ToString();
            txbAkciosAr.Text = termek.AkciosAr.ToString();
            txbKedvezmeny.Text = termek.KedvezmenyKategoria == null ? "" : termek.KedvezmenyKategoria.ToString();
            txbGarancia.Text = termek.Garancia;
            txbCsoportok.Text = termek.CsoportokSTR;
            txbMinMax.Text = termek.MinKeszlet + " / " + termek.MaxKeszlet;
            // Hidden products show the word Rejtett instead of their status.
            txbStatusz.Text = termek.Rejtett ? "Rejtett" : termek.Statusz.ToString();

            // The grid is cleared first because paging reloads into the same form; otherwise rows
            // from earlier products would remain.
            dgvKeszletek.Rows.Clear();
            if (termek.Keszletek != null)
            {
                foreach (KeyValuePair<Raktar, double> keszlet in termek.Keszletek)
                {
                    dgvKeszletek.Rows.Add(keszlet.Key.Nev, keszlet.Value);
                }
            }
            lblOsszesKeszlet.Text = "Összes készlet: " + termek.OsszesKeszlet + "   Mozgatás alatt: " + termek.mozgatasalatt
                + "   Bizományban és foglalva: " + termek.BizomanyibanEsFoglalva;

            // The photo path is the configured image folder joined directly with the file name; an
            // empty name passes null to loadKep.
            termekFenykepei.loadKep(string.IsNullOrEmpty(termek.Fenykep) ? null : MainWindow.CurrentApp.FelhasznaloiBeallitasok.KepekUtvonala + termek.Fenykep, pbKep);

            if (btnElozo.Visible)
            {
                // The index is taken on the instance passed in, not the re-read one; with three
                // items at index 2, Előző is enabled and Következő is disabled because 2 < 2
                // fails.
                int index = termekek.IndexOf(t);
                btnElozo.Enabled = index > 0;
                btnKovetkezo.Enabled = index >= 0 && index < termekek.Count - 1;
            }
        }

        private void Lapozas(int irany)
        {
            // If the current product is not found in the list, the click does nothing.
            int index = termekek.IndexOf(termek);
            if (index < 0)
            {
                return;
            }
            int uj = index + irany;
            // Steps past either end are ignored; for example, index 0 with direction -1 gives -1.
            if (uj >= 0 && uj < termekek.Count)
            {
                TermekBetoltese(termekek[uj]);
            }
        }

        private void btnElozo_Click(object sender, EventArgs e)
        {
            Lapozas(-1);
        }

        private void btnKovetkezo_Click(object sender, EventArgs e)
        {
            Lapozas(1);
        }

        private void btnFenykepek_Click(object sender, EventArgs e)
        {
            // Opens the MDI child for the product currently shown, which after paging is the
            // re-read instance.
            MainWindow.CurrentApp.MDIShow(typeof(termekFenykepei), termek);
        }

        private void btnTortenet_Click(object sender, EventArgs e)
        {
            MainWindow.CurrentApp.MDIShow(typeof(Tortenet), termek);
        }

        private void btnBezar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
