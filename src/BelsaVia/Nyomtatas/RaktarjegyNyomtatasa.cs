/*
 * Prints a warehouse receipt for any invoice type and starts printing at once. nyomtat resets the
 * static paging state, gets the page count from the long-comment helper, attaches the page handler
 * and calls Print. Each page then draws the framed header with the payment fields blanked, the
 * item heading row, the next block of items and the program text at the bottom. No summary or
 * signature boxes are drawn.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas {
    //--------------------------------------------------------------
    // Raktárjegy Nyomtatása:
    //--------------------------------------------------------------

    internal class RaktarjegyNyomtatasa {
        private static AbsztraktSzamla nyomtatandoSzamla;
        private static PrintDocument pd;
        private static int osszOldalszam;
        private static int oldalszam;
        private static int kinyomtatottTetelek;
        private static int line;

        /// <summary>
        /// Unlike the proforma printer, this method calls Print itself, so pdI must already carry
        /// its printer settings.
        /// </summary>
        public static void nyomtat(AbsztraktSzamla szamlaI, PrintDocument pdI) {
            line = 0;
            pd = pdI;
            pd.PrintController = new StandardPrintController();

            nyomtatandoSzamla = szamlaI;

            String osszesMegjegyzes = nyomtatandoSzamla.ExtraMegjegyzes + "\n\n" + Adattar.UzletAdatok.SzamlaMegjegyzes;

            oldalszam = 1;
            nyomtatandoSzamla = szamlaI;
            kinyomtatottTetelek = 0;

            Dictionary<double, List<SzamlaTetel>> afaKulon = new Dictionary<double, List<SzamlaTetel>>();
            // Passes 44 comment rows in total and 0 as the second limit, where proformas pass 40
            // and 10.
            int megjegyzesSorszamaOsszesen = 44;

            osszOldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(megjegyzesSorszamaOsszesen, 0, afaKulon, osszOldalszam, nyomtatandoSzamla.Tetelek, ref osszesMegjegyzes);

            pd = pdI;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            pd.Print();
        }

        private static void pd_PrintPage(object sender, PrintPageEventArgs ev) {

            Point topMargin = new Point(310, 18);

            String szamlaSorszam = nyomtatandoSzamla.SorszamTeljes;
            szamlaSorszam = szamlaSorszam.Replace("#", DateTime.Now.Year.ToString());

            SorszamFmTdFhK headerAdatok = nyomtatandoSzamla.Header;
            // Payment method, due date and completion date are cleared on the header value before
            // it is printed, so the receipt's serial line leaves them empty.
            headerAdatok.FizetesiMod = null;
            headerAdatok.FizHat = DateTime.MinValue;
            headerAdatok.Teljesites = DateTime.MinValue;
            // Always uses the forint issuer data, whatever the invoice's currency.
            Nyomtato.KeretesNyomtatasFejlec(ev, false, Adattar.UzletAdatok.SzamlaKiallito, "RAKTÁRJEGY", true, nyomtatandoSzamla.Vevo.Vevo, Adattar.GetDefaultSzamlaNyelv(), true);
            Nyomtato.SorszamSortNyomtat(ev, false, headerAdatok, SzamlaNyelv.Magyar, FormazasiBeallitasok.EndMargin.X, FormazasiBeallitasok.TopMargin, FormazasiBeallitasok.EndOfHeader, Szamlatipus.raktarjegy, true);

            torzs(ev);
        }

        private static void torzs(PrintPageEventArgs ev) {

            int termekSorHeight;

            Point topMargin = FormazasiBeallitasok.TopMargin;
            Point endMargin = FormazasiBeallitasok.EndMargin;

            Point startOfTabla = new Point(topMargin.X, 250);

            Point termekStart = new Point(topMargin.X + 10, startOfTabla.Y + FormazasiBeallitasok.FizetesiModHeight + 35);

            // Here the heading row is drawn first, at y 250, and the items follow from there.
            Nyomtato.TetelekFejlecSoratNyomtat(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.raktarjegy, false, endMargin.X, startOfTabla, FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X, FormazasiBeallitasok.FizetesiModHeight, keretezesModja.keretes);

            List<MegjelenitettSzamlaTetel> tetelek = Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(nyomtatandoSzamla.Tetelek, nyomtatandoSzamla.Penznem, Szamlatipus.szamla);

            // Amounts are rounded to forint decimals, not to the invoice currency's decimals.
            startOfTabla = Nyomtato.TetelekNyomtatasaHagyomanyos(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.raktarjegy, tetelek, Penznem.Forint.Tizedesjegy, ref kinyomtatottTetelek, oldalszam, topMargin.X, FormazasiBeallitasok.FizetesiModHeight, endMargin.X, startOfTabla, 40, out line, out termekSorHeight, out termekStart, false);

            if (osszOldalszam > oldalszam) {
                ev.HasMorePages = true;
            } else {
                ev.HasMorePages = false;
            }

            // footerHeight + 80 equals endMargin.Y, so the program text is drawn 5 units below the
            // end margin, centre-aligned at half the margin-to-margin width.
            int footerHeight = endMargin.Y - 80;

            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, (endMargin.X - topMargin.X) / 2, footerHeight + 80 + 5, FormazasiBeallitasok.CenterAlign);

            // Incremented after each page and compared with osszOldalszam on the next event.
            oldalszam++;
        }
    }
}
