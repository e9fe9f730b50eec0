/*
 * Prepares a stock reservation or order for printing on a PrintDocument supplied by the caller.
 * nyomtatas resets the static page and item counters, stores the reservation and its extra note,
 * works out the total page count and subscribes pd_PrintFoglalas. The caller then has to call
 * Print itself. For each page the handler draws the header, then the item table continuing from
 * the item counter, the note on the last page only, and the receipt notes and footer, and finally
 * advances the page number. All state is static, so only one reservation can be printed at a time.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
    class FoglalasNyomtatasa
    {
        private Dictionary<double, List<SzamlaTetel>> _afaOsszesites = new Dictionary<double, List<SzamlaTetel>>();
        private static int _osszoldalszam;
        private static int _oldalszam = 0;
        private static KeszletFoglalas _nyomtatandoFoglalas;
        private static int _peldany;
        private static int _kinyomtatottTetelek;
        private static string _megjegyzes;

        public static void nyomtatas(KeszletFoglalas foglalas, PrintDocument pd, int peldanyI)
        {
            pd.PrintController = new StandardPrintController(); //hogy ne jelenhessen meg a nyomtatás folyamata a kiíráskor
            _oldalszam = 1;
            _kinyomtatottTetelek = 0;
            _peldany = peldanyI;
            _nyomtatandoFoglalas = foglalas;
            _megjegyzes = _nyomtatandoFoglalas.ExtraMegjegyzes;
            // The page count is computed from the items and the note, using the same limit of 40
            // that the page handler later passes when printing items. The note is passed by ref,
            // so it may be changed here before it is printed.
            _osszoldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(40, 0, null, _osszoldalszam, _nyomtatandoFoglalas.Tetelek, ref _megjegyzes);

            pd.PrintPage += new PrintPageEventHandler(pd_PrintFoglalas);
        }

        private static void pd_PrintFoglalas(object sender, PrintPageEventArgs e)
        {
            header(e);
            Point pivot = new Point(FormazasiBeallitasok.Margin, 250);
            Nyomtato.TetelekFejlecSoratNyomtat(e, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szamla, false, FormazasiBeallitasok.EndMargin.X, pivot, FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X, FormazasiBeallitasok.FizetesiModHeight, keretezesModja.keretes);
            int line;
            int termekSorHeight;
            Point termekStart;
            pivot = Nyomtato.TetelekNyomtatasaHagyomanyos(e, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szamla, Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(_nyomtatandoFoglalas.Tetelek, _nyomtatandoFoglalas.Penznem, Szamlatipus.szamla),
                _nyomtatandoFoglalas.Penznem.Tizedesjegy, ref _kinyomtatottTetelek, _oldalszam, FormazasiBeallitasok.Margin, FormazasiBeallitasok.FizetesiModHeight, FormazasiBeallitasok.EndMargin.X, pivot, 40, out line, out termekSorHeight, out termekStart, false);

            // Another page follows while the precomputed total exceeds the current page. For
            // example, with 3 pages, printing stops after page 3.
            if (_osszoldalszam > _oldalszam)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;

            if (!e.HasMorePages)
                e.Graphics.DrawString(_megjegyzes, FormazasiBeallitasok.Normal8, Brushes.Black, FormazasiBeallitasok.TopMargin.X + 10, termekStart.Y + (line + 2) * termekSorHeight);

            // TopMargin and EndMargin are passed by ref, and the footer call below reads EndMargin
            // afterwards, so these two calls must stay in this order.
            SzamlaNyomtatasa.AtveteliFeljegyzesek(e, SzamlaNyelv.Magyar, _nyomtatandoFoglalas.Felhasznalo, _nyomtatandoFoglalas.Raktar, false, ref FormazasiBeallitasok.TopMargin, ref FormazasiBeallitasok.EndMargin, true);
            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(e, FormazasiBeallitasok.EndMargin.X, FormazasiBeallitasok.EndMargin.Y + 10, FormazasiBeallitasok.RightAlign);
            // The page number is advanced last, so the header on the next page shows the next
            // number.
            _oldalszam++;
        }

        private static void header(System.Drawing.Printing.PrintPageEventArgs ev)
        {
            string headerStr = "Foglalás/Megrendelés";
            SorszamFmTdFhK sorszamtd = _nyomtatandoFoglalas.Header; //minden egyes azonosítóhoz tartozo doksi összes adata

            Nyomtato.KeretesNyomtatasFejlec(ev, false, Adattar.UzletAdatok.SzamlaKiallito, headerStr, true, _nyomtatandoFoglalas.Vevo.Vevo, SzamlaNyelv.Magyar, true);
            Nyomtato.SorszamSortNyomtat(ev, false, sorszamtd, SzamlaNyelv.Magyar, FormazasiBeallitasok.EndMargin.X, FormazasiBeallitasok.TopMargin, FormazasiBeallitasok.EndOfHeader, _nyomtatandoFoglalas.Tipus, true);
            Barcode.PrintBarcode(sorszamtd.Sorszam, _nyomtatandoFoglalas.Tipus, Convert.ToInt32(FormazasiBeallitasok.EndMargin.X) - 220, Convert.ToInt32(FormazasiBeallitasok.EndOfHeader.Y) - 38, ev);

            Point pivot = FormazasiBeallitasok.TopMargin;
            // The total comes first, so page 1 of 3 reads "3/ 1. " followed by the language's word
            // for page.
            ev.Graphics.DrawString(_osszoldalszam.ToString() + "/ " + _oldalszam.ToString() + ". " + SzamlaNyelv.Magyar.Oldal, FormazasiBeallitasok.Normal8, Brushes.Black, FormazasiBeallitasok.EndMargin.X, pivot.Y - 15, FormazasiBeallitasok.RightAlign);
        }
    }
}
