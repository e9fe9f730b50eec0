/*
 * Prints a multi-page RMA document for a GyartoiGaranciaUj list. Nyomtat must run before printing
 * starts: it resets the static page and item counters, estimates the page count, turns the list's
 * items into display rows and attaches the page handler. For each page, the handler draws a framed
 * header with the page counter, serial row and barcode, then the item table, continuing from the
 * shared printed-item counter. It adds the quantity total on the last page and a signature footer
 * on every page.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Printing;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;


namespace BelsaVia.Nyomtatas
{
    class gyartoiGaranciaNyomtatasa
    {
        /// <summary>
        /// Current page number, starting at 1; it is advanced only after the page is drawn, so the
        /// header and footer see the same number.
        /// </summary>
        private static int _oldalszam;

        private static int _osszOldalszam;
        private static GyartoiGaranciaUj _garlista;

        /// <summary>
        /// When true on what would be the last page, the total is withheld and one more page is
        /// forced; the handler then resets it to false.
        /// </summary>
        public static bool MegjegyzestUjOldalra = false;

        private static int _peldany;
        private static List<MegjelenitettSzamlaTetel> _msztk;
        /// <summary>
        /// Count of items already printed, passed by ref to the table printer so each page resumes
        /// where the previous one stopped.
        /// </summary>
        private static int _kinyomtatottTetelek = 0;

        public static void Nyomtat(GyartoiGaranciaUj garlista, PrintDocument pd, int peldanyszam)
        {
            pd.PrintController = new StandardPrintController();
            _oldalszam = 1;
            _kinyomtatottTetelek = 0;
            _peldany = peldanyszam;
            _garlista = garlista;
            // These shared StringFormat objects are changed globally, so any other code using them
            // also gets right and center alignment from now on.
            FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
            FormazasiBeallitasok.CenterAlign.Alignment = StringAlignment.Center;
            // Must run before any page prints, because _osszOldalszam is read by the header and by
            // the HasMorePages test.
            ElokeszitBizomanyiKihelyezes(40, 3);
            _msztk = SzamlatetelekbolMegjelenietettSzamlateteltKeszitRMAhoz(_garlista.Tetelek, _garlista.Penznem);
            pd.PrintPage += new PrintPageEventHandler(PdPrintPageGyartoiGarancia);
        }

        /// <summary>
        /// Maps each invoice item to a display row in the same order. The net price is rounded to
        /// the currency's decimal places. The last price argument is the original net price
        /// converted to gross by the item's VAT and then passed through Penznem.PenztAtvalt.
        /// </summary>
        private static List<MegjelenitettSzamlaTetel> SzamlatetelekbolMegjelenietettSzamlateteltKeszitRMAhoz(List<SzamlaTetel> tetelek, Penznem penznem)
        {
            List<MegjelenitettSzamlaTetel> lst = new List<MegjelenitettSzamlaTetel>();
            int i = 0;
            foreach (var item in tetelek)
            {
                i++;
                string nyomtatottmegjegyzes = item.SzamlanMegjelenoEgyeniTulajdonsagok();

                lst.Add(new MegjelenitettSzamlaTetel(item.Sorszam,
                   item.Tetel.Cikkszam,
                   item.Tetel.Megnevezes,
                   item.Tetel.Vtszszj,
                   item.Mennyiseg,
                   item.Tetel.MennyisegiEgyseg.Nev,
                   Math.Round(item.NettoAr, penznem.Tizedesjegy),
                   item.NettoEredetiAr,
                   item.KedvezmenySzazalek,
                   item.NettoErtekOsszesen,
                   item.Afa.Nev,
                   item.Tetel.AfaBesorolas.Mertek,
                   item.AfaErtekOsszesen,
                   item.BruttoErtekOsszesen,
                   item.TetelMegjegyzes,
                   item.BruttoErtek,
                   item.Azonosito,
                   item.Tetel.Termekdij,
                   Penznem.PenztAtvalt(item.Afa.NettobolBruttotSzamol(item.NettoEredetiAr), penznem, true),
                   item.Tetel.GyariKod,
                   item.Tetel.Vonalkod));
            }
            return lst;
        }

        private static void PdPrintPageGyartoiGarancia(object sender, PrintPageEventArgs ev)
        {
            // The header returns the top-left and bottom-right margin points used by the table and
            // the footer.
            var topmargEndmarg = PageGyartoiGaranciaHeader(ev);
            Point topMarginP = topmargEndmarg.Key;
            Point endMargin = topmargEndmarg.Value;
            Point pontHelyzet = new Point(FormazasiBeallitasok.Margin, 250);
            Nyomtato.TetelekFejlecSoratNyomtat(ev, Szamlak.SzamlaNyelv.Magyar,
                SzamlaTetelNyomtatasiTipus.gyartoigarancia, false, endMargin.X, pontHelyzet, FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X, FormazasiBeallitasok.FizetesiModHeight, keretezesModja.ketvonal);
            int line, sormagassag;
            Point termekStart;
            Nyomtato.TetelekNyomtatasaHagyomanyos(ev, Szamlak.SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.gyartoigarancia,
                _msztk, _garlista.Penznem.Tizedesjegy, ref _kinyomtatottTetelek,
                 _oldalszam, topMarginP.X, FormazasiBeallitasok.FizetesiModHeight, endMargin.X, pontHelyzet, 40, out line, out sormagassag, out termekStart, false);
            // More pages follow while the page estimate exceeds the current page number: with an
            // estimate of 2, page 1 continues and page 2 ends.
            if (_osszOldalszam > _oldalszam)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }
            // The total sums the quantities of all items, not only those on this page.
            double szum = 0;
            foreach (var item in _msztk)
            {
                szum += item.Mennyiseg;
            }
            if (!ev.HasMorePages && !MegjegyzestUjOldalra)
            {
                // The total is placed one row below the last printed row. A negative line
                // is treated as 0.
                ev.Graphics.DrawString("Összesen: " + szum.ToString() + " db", FormazasiBeallitasok.Bold9, Brushes.Black, endMargin.X - 15,
                    termekStart.Y + (line < 0 ? 0 : line + 1) * sormagassag + 20, FormazasiBeallitasok.RightAlign);
            }
            else
            {
                // Forced extra page: with the flag set and an estimate of 1, page 1 gets no total
                // and the flag clears; page 2 then fails the estimate test and prints the total.
                MegjegyzestUjOldalra = false;
                ev.HasMorePages = true;
            }
            // Because the note is empty, the footer's note block is not drawn from here.
            string raktarbavisszahelyezes = string.Empty;
            PageBizomanyiKihelyzesFooter(ev, topMarginP, endMargin, _oldalszam, raktarbavisszahelyezes);

            _oldalszam += 1;

        }

        private static KeyValuePair<Point, Point> PageGyartoiGaranciaHeader(PrintPageEventArgs ev)
        {
            string megnevezes = "RMA";
            Nyomtato.KeretesNyomtatasFejlec(ev, false, false, _garlista.Uzletadatok.SzamlaKiallito, megnevezes, true, _garlista.Vevo.Vevo, Adattar.GetDefaultSzamlaNyelv(), false, Szamlatipus.gyartoigarancia);
            Point topMarginP = FormazasiBeallitasok.TopMargin;
            Point jobbalso = FormazasiBeallitasok.EndMargin;
            // The counter text shows the estimated page count followed by the current page number.
            ev.Graphics.DrawString(_osszOldalszam.ToString() + "/ "
                + _oldalszam.ToString() + ". " + Szamlak.SzamlaNyelv.Magyar.Oldal, FormazasiBeallitasok.Normal8, Brushes.Black, FormazasiBeallitasok.EndMargin.X, topMarginP.Y - 15, FormazasiBeallitasok.RightAlign);
            SorszamFmTdFhK sft = _garlista.Header;
            Nyomtato.SorszamSortNyomtat(ev, false, sft, Szamlak.SzamlaNyelv.Magyar, jobbalso.X, topMarginP,
                FormazasiBeallitasok.EndOfHeader, Szamlatipus.gyartoigarancia, true);
            Barcode.PrintBarcode(sft.Sorszam, Szamlatipus.gyartoigarancia, Convert.ToInt32(jobbalso.X) - 190, Convert.ToInt32(FormazasiBeallitasok.EndOfHeader.Y) - 32, ev);
            return new KeyValuePair<Point, Point>(topMarginP, jobbalso);
        }

        private static void PageBizomanyiKihelyzesFooter(PrintPageEventArgs ev, Point topMarginP, Point endMargin, int oldalszam, string raktarbaVisszahelyezes)
        {
            // The signature boxes are 70 units tall and sit on the bottom margin: a 380-wide
            // issuer box, and a receiver box filling the rest of the width.
            int alairasMagassaga = 70;

            if (raktarbaVisszahelyezes != null && raktarbaVisszahelyezes != string.Empty)
            {
                ev.Graphics.DrawString("Megjegyzés\n\t" +
                    raktarbaVisszahelyezes,
                    FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3,
                    endMargin.Y - alairasMagassaga - 40 + 5);
            }

            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X, endMargin.Y - alairasMagassaga, 380, alairasMagassaga);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X + 380, endMargin.Y - alairasMagassaga, endMargin.X - topMarginP.X - 380, alairasMagassaga);
            ev.Graphics.DrawString("Kiállító:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, endMargin.Y - alairasMagassaga + 5);
            ev.Graphics.DrawString("Átvevő:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 380 + 3, endMargin.Y - alairasMagassaga + 5);
            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, endMargin.X, endMargin.Y + 5, FormazasiBeallitasok.RightAlign);
        }

        private static void ElokeszitBizomanyiKihelyezes(int sorokSzama, int sorokPlusz)
        {
            // The estimate counts 2 rows per item plus sorokPlusz extra rows, with sorokSzama rows
            // per page.
            int sorok = sorokPlusz;
            foreach (var item in _garlista.Tetelek)
            {
                sorok += 1;
                sorok++;
            }
            // Integer division plus one: with 20 items, 3 + 40 = 43 rows gives 43 / 40 + 1 = 2
            // pages, while 18 items give 39 rows and 1 page.
            _osszOldalszam = (sorok / sorokSzama) + 1;
        }
    }
}
