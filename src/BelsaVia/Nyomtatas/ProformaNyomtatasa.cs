/*
 * Prints a proforma marked as a non-tax document, using the shared invoice printing helpers.
 * nyomtat stores the proforma, the copy number and the paging state in static fields and lets the
 * long-comment helper work out the page count. It then attaches the page handler to the given
 * document without printing it, so the caller starts the print. Each page event draws the framed
 * header and serial line; torzs then draws the next block of items, decides whether another page
 * follows, prints the summary on the last page and ends with the footer boxes.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas { 
    internal class ProformaNyomtatasa {
        private static Proforma nyomtatandoProforma;
        private static PrintDocument pd;
        /// <summary>
        /// Total page count from HosszuMegjegyzesekkelElokeszit. It is compared with oldalszam to
        /// end the run and is also shown in the footer.
        /// </summary>
        private static int osszOldalszam;
        private static int oldalszam;
        /// <summary>
        /// Index of the next item to print; reset to zero for each run in nyomtat.
        /// </summary>
        private static int kinyomtatottTetelek;
        private static int line;
        /// <summary>
        /// When this is set on the last page, the summary is held back. The page asks for one more
        /// page and clears the flag, so the next page prints the summary.
        /// </summary>
        private static bool megjegyzestUjOldalra;
        private static int peldany;

        /// <summary>
        /// peldanyI is the copy number shown in the footer next to the proforma's Peldanyszam. The
        /// method only prepares the document; the caller must call Print on pdI afterwards.
        /// </summary>
        public static void nyomtat(Proforma proforma, PrintDocument pdI, int peldanyI) {
            line = 0;
            pd = pdI;
            pd.PrintController = new StandardPrintController();

            nyomtatandoProforma = proforma;
            peldany = peldanyI;

            // Joins the extra note and the shop's invoice note with a blank line between them. It
            // is passed by ref so the page-count helper can rework it.
            String osszesMegjegyzes = nyomtatandoProforma.ExtraMegjegyzes + "\n\n" + Adattar.UzletAdatok.SzamlaMegjegyzes;

            oldalszam = 1;
            kinyomtatottTetelek = 0;

            Dictionary<double, List<SzamlaTetel>> afaKulon = new Dictionary<double, List<SzamlaTetel>>();
            // 40 and 10 are the comment row limits handed to the page-count helper; the warehouse
            // receipt printer passes 44 and 0 instead.
            int megjegyzesSorszamaOsszesen = 40;
            int megjegyzesSorszama = 10;

            osszOldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(megjegyzesSorszamaOsszesen, megjegyzesSorszama, afaKulon, osszOldalszam, nyomtatandoProforma.Tetelek, ref osszesMegjegyzes);

            pd = pdI;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
        }

        private static void pd_PrintPage(object sender, PrintPageEventArgs ev) {
            Point topMargin = new Point(310, 18);

            SorszamFmTdFhK headerAdatok = nyomtatandoProforma.Header;

            // Forint proformas use the forint issuer data; other currencies use the
            // foreign-currency issuer data.
            Nyomtato.KeretesNyomtatasFejlec(ev, false, nyomtatandoProforma.Penznem.IsForint ? nyomtatandoProforma.Uzletadatok.SzamlaKiallito : nyomtatandoProforma.Uzletadatok.SzamlaKiallitoValutas, "PROFORMA", true, nyomtatandoProforma.Vevo.Vevo, Adattar.GetDefaultSzamlaNyelv(), true);
            Nyomtato.SorszamSortNyomtat(ev, false, headerAdatok, SzamlaNyelv.Magyar, FormazasiBeallitasok.EndMargin.X, FormazasiBeallitasok.TopMargin, FormazasiBeallitasok.EndOfHeader, Szamlatipus.proforma, true);

            torzs(ev);
        }

        private static void torzs(PrintPageEventArgs ev) {

            int termekSorHeight;

            Point topMargin = FormazasiBeallitasok.TopMargin;
            Point endMargin = FormazasiBeallitasok.EndMargin;

            Point startOfTabla = new Point(topMargin.X, 250);

            Point termekStart = new Point(topMargin.X + 10, startOfTabla.Y + FormazasiBeallitasok.FizetesiModHeight + 35);

            // Items are converted as ordinary invoice lines in the proforma's currency.
            List<MegjelenitettSzamlaTetel> tetelek = Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(nyomtatandoProforma.Tetelek, nyomtatandoProforma.Penznem, Szamlatipus.szamla);
            // The item printer moves kinyomtatottTetelek forward by reference, which lets the next
            // page go on where this one stopped. It also returns the table position, the last row,
            // the row height and the items' start used below.
            startOfTabla = Nyomtato.TetelekNyomtatasaHagyomanyos(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.proforma, tetelek, nyomtatandoProforma.Penznem.Tizedesjegy, ref kinyomtatottTetelek, oldalszam, topMargin.X, FormazasiBeallitasok.FizetesiModHeight, endMargin.X, startOfTabla, 40, out line, out termekSorHeight, out termekStart, false);

            // The heading row is drawn after the items, at the table position the item printer
            // returned.
            Nyomtato.TetelekFejlecSoratNyomtat(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.proforma, false, endMargin.X, startOfTabla, FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X, FormazasiBeallitasok.FizetesiModHeight, keretezesModja.keretes);

            // Pages continue until the current number reaches the precomputed total; with 3 pages,
            // pages 1 and 2 ask for more.
            if (osszOldalszam > oldalszam) {
                ev.HasMorePages = true;
            } else {
                ev.HasMorePages = false;
            }

            if (!ev.HasMorePages && !megjegyzestUjOldalra) {
                
                // The summary is built from the full total, the discount and all items in the
                // proforma's currency, and is printed under the last item row.
                Osszegzes tmp = Nyomtato.OsszegzestSzamol(nyomtatandoProforma.TeljesOsszeg, nyomtatandoProforma.Kedvezmeny, osszOldalszam, nyomtatandoProforma.Tetelek, nyomtatandoProforma.Penznem);

                // Here the note is the two texts joined directly, without the blank line, and
                // split by SzovegetDarabol with 106.
                Nyomtato.OsszesitestNyomtat(ev, false, topMargin.X, termekStart, endMargin.X, termekSorHeight, line, topMargin,
                    tmp, SzamlaNyelv.Magyar, FormazasiBeallitasok.SzovegetDarabol(nyomtatandoProforma.ExtraMegjegyzes + Adattar.UzletAdatok.SzamlaMegjegyzes, 106), nyomtatandoProforma.Penznem, nyomtatandoProforma.Penznem.Arfolyam, false, 8, false, false);
            } else {
                megjegyzestUjOldalra = false;
                ev.HasMorePages = true;
            }

            // Places the footer block so that it ends at y 1050; footer moves its top up by the
            // box height.
            Point startOfFooter = new Point(FormazasiBeallitasok.Margin, 1050);

            footer(ev, topMargin, startOfFooter, FormazasiBeallitasok.RightMargin, oldalszam);
            // Raised after the page so the next event prints and compares the next page number.
            oldalszam++;
        }

        /// <summary>
        /// Draws four bordered boxes (issuer, receiver, receipt notes with the user's full name,
        /// and stock ledger reference), then under them the copy line, the page line and the
        /// program text. The oldalszam parameter hides the static field of the same name.
        /// </summary>
        private static void footer(PrintPageEventArgs ev, Point topMargin, Point startOfFooter, float rightMargin, int oldalszam) {

            int footerSorHeight = 60;

            startOfFooter.Y = startOfFooter.Y - footerSorHeight;

            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, startOfFooter.X, startOfFooter.Y, 180, footerSorHeight);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, startOfFooter.X + 180, startOfFooter.Y, 180, footerSorHeight);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, startOfFooter.X + 360, startOfFooter.Y, 230, footerSorHeight);
            // The last box stretches to the right margin: its width is EndMargin.X minus 590 minus
            // TopMargin.X.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, startOfFooter.X + 590, startOfFooter.Y, FormazasiBeallitasok.EndMargin.X - 590 - topMargin.X, footerSorHeight);

            ev.Graphics.DrawString("Kiállító:", FormazasiBeallitasok.Normal8, Brushes.Black, startOfFooter.X + 3, startOfFooter.Y + 5);
            ev.Graphics.DrawString("Átvevő:", FormazasiBeallitasok.Normal8, Brushes.Black, startOfFooter.X + 183, startOfFooter.Y + 5);

            ev.Graphics.DrawString("Átvételi feljegyzések:", FormazasiBeallitasok.Normal8, Brushes.Black, startOfFooter.X + 363, startOfFooter.Y + 5);
            ev.Graphics.DrawString(nyomtatandoProforma.Felhasznalo.TeljesNev, FormazasiBeallitasok.Normal8, Brushes.Black, startOfFooter.X + 363, startOfFooter.Y + 17);

            ev.Graphics.DrawString("Készletkönyvelési", FormazasiBeallitasok.Normal8, Brushes.Black, startOfFooter.X + 593, startOfFooter.Y + 5);
            ev.Graphics.DrawString( "hivatkozás:", FormazasiBeallitasok.Normal8, Brushes.Black, startOfFooter.X + 593, startOfFooter.Y + 22);

            ev.Graphics.DrawString(nyomtatandoProforma.Peldanyszam + " / " + peldany + ". példány", FormazasiBeallitasok.Normal8, Brushes.Black, startOfFooter.X + 3, startOfFooter.Y + footerSorHeight + 5);
            // The total page count comes first, then the current page, right-aligned at the end
            // margin.
            ev.Graphics.DrawString(osszOldalszam + "/ " + oldalszam + ". oldal", FormazasiBeallitasok.Normal8, Brushes.Black, FormazasiBeallitasok.EndMargin.X, startOfFooter.Y + footerSorHeight + 5, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString("NEM ADÓÜGYI BIZONYLAT", FormazasiBeallitasok.Normal8, Brushes.Black, startOfFooter.X + 200, startOfFooter.Y + footerSorHeight + 5);

            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, startOfFooter.X + 400, startOfFooter.Y + footerSorHeight + 15);
        }
    }
}
