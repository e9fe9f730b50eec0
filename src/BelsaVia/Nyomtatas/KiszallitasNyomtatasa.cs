/*
 * Prints a delivery note for a Kiszallitas, listing item numbers, product codes, names, property
 * text, quantities and units, with no prices. Nyomtatas stores the shipment in static fields, gets
 * the total page count and the note text from FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit,
 * and attaches PdPrintPage; it does not call Print, so the caller must. Each page gets the framed
 * header with serial row and barcode, the item rows that fall on that page, the note on the last
 * page, and a signature footer. _oldalszam advances between page events and decides which items
 * are drawn.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
    public class KiszallitasNyomtatasa
    {
        /// <summary>
        /// One-based number of the page being drawn; reset in Nyomtatas and incremented after each
        /// page.
        /// </summary>
        private static int _oldalszam;
        /// <summary>
        /// Total pages as returned by the helper; more pages are requested while it exceeds
        /// _oldalszam.
        /// </summary>
        private static int _osszoldalszam;
        private static Kiszallitas _nyomtatandoKiszallitas;
        /// <summary>
        /// When set, the note is not drawn on the page that would be last. Instead the flag is
        /// cleared and one more page is requested.
        /// </summary>
        private static bool _megjegyzestUjOldalra;
        /// <summary>
        /// Note text printed on the last page, as the helper call in Nyomtatas leaves it.
        /// </summary>
        private static string _megjegyzes = string.Empty;

        public static void Nyomtatas(Kiszallitas kiszallitas, PrintDocument pd, int peldanyI)
        {
            pd.PrintController = new StandardPrintController();
            _oldalszam = 1;

            _nyomtatandoKiszallitas = kiszallitas;
            // The helper takes SzamlaTetel objects, so each product/quantity pair is wrapped as
            // one.
            List<SzamlaTetel> tetelek = new List<SzamlaTetel>();
            foreach (var tetel in kiszallitas.Tetelek)
            {
                tetelek.Add(new SzamlaTetel(tetel.Key, tetel.Value));
            }

            _megjegyzes = _nyomtatandoKiszallitas.Leiras;
            // _megjegyzes is passed by ref, so the text printed later is whatever the helper
            // leaves in it.
            _osszoldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(40, 8, null, _osszoldalszam, tetelek, ref _megjegyzes, 60);
            // Only the handler is attached here; pages appear when the caller calls pd.Print.
            pd.PrintPage += new PrintPageEventHandler(PdPrintPage);
        }

        /// <summary>
        /// Order per page: header, then item rows (which set HasMorePages and the last line), then
        /// the note or an extra page, then the footer, then the page number advances.
        /// </summary>
        private static void PdPrintPage(object sender, PrintPageEventArgs ev)
        {
            int fizetesiModHeight = 45;     //Felső rész magassága
            int lineTetelPositions = 0;     //Hányadik tételen vagyunk
            int termekSorHeight = 15;       //Egy sor magassága             

            PageKiszallitasHeader(ev, Adattar.UzletAdatok);

            Point topMargin = FormazasiBeallitasok.TopMargin;
            Point endMargin = FormazasiBeallitasok.EndMargin;

            Point endOfHeader = new Point(topMargin.X, 250);

            // Item rows are drawn at y = 250 + 45 + 35 = 330 plus line * 15, the same origin
            // NyomtatasAraknelkul uses.
            Point termekekRects = new Point(topMargin.X + 10, endOfHeader.Y + fizetesiModHeight + 35);

            NyomtatasAraknelkul(ev, fizetesiModHeight, topMargin, ref endOfHeader, ref lineTetelPositions, ref termekSorHeight);

            //Ha van megirni valo utolso oldal, es a tetelek kozt is van ra tárhely
            if (!ev.HasMorePages && !_megjegyzestUjOldalra)
            {
                // The note sits two rows below the line reported for the last item.
                ev.Graphics.DrawString(_megjegyzes, FormazasiBeallitasok.Bold10, Brushes.Black, topMargin.X + 10, termekekRects.Y + (lineTetelPositions + 2) * termekSorHeight);
            }
            else
            {
                // Forcing one more page leaves the note for the next call, where the flag is now
                // clear.
                _megjegyzestUjOldalra = false;
                ev.HasMorePages = true;
            }

            PageSzallitolevelFooter(ev, topMargin, endMargin);
            // Advanced after drawing, so the next call selects the next 44-row block.
            _oldalszam++;
        }

        /// <summary>
        /// Draws the column titles and the items whose rows fall on the current page. It returns,
        /// through line, the page-relative position after the last item, which places the note.
        /// </summary>
        private static void NyomtatasAraknelkul(PrintPageEventArgs ev, int fizetesiModHeight, Point topMarginP,
         ref Point endOfHeader, ref int line, ref int termekSorHeight)
        {
            ev.Graphics.DrawString("Sorsz", FormazasiBeallitasok.Bold7, Brushes.Black, endOfHeader.X + 5, endOfHeader.Y + fizetesiModHeight + 10);
            ev.Graphics.DrawString("Termékkód", FormazasiBeallitasok.Bold7, Brushes.Black, endOfHeader.X + 50, endOfHeader.Y + fizetesiModHeight + 10);
            ev.Graphics.DrawString("Megnevezés", FormazasiBeallitasok.Bold7, Brushes.Black, endOfHeader.X + 140, endOfHeader.Y + fizetesiModHeight + 10);
            ev.Graphics.DrawString("Mennyiség", FormazasiBeallitasok.Bold7, Brushes.Black, endOfHeader.X + 635, endOfHeader.Y + fizetesiModHeight + 10);
            ev.Graphics.DrawString("Egység", FormazasiBeallitasok.Bold7, Brushes.Black, endOfHeader.X + 700, endOfHeader.Y + fizetesiModHeight + 10);


            // darab is the printed item number; osszessor is the running row count over all items.
            // Each page call recounts both from the start.
            int darab = 0;
            int osszessor = 0;
            var termekekRects = new Point(topMarginP.X + 10, endOfHeader.Y + fizetesiModHeight + 35);
            // Page p covers rows (p-1)*44 + 1 to p*44.
            int maxTetelPerOldal = 44;
            // Shift applied to rows on a continued page when the first item drawn there started
            // before the page's row range.
            int nemVizsgalTetelosszesSor = 0;

            foreach (var tetel in _nyomtatandoKiszallitas.Tetelek)
            {
                darab++;
                osszessor++;
                string eredmenyszoveg = tetel.Key.SzamlanMegjelenoEgyeniTulajdonsagok();
                eredmenyszoveg = FormazasiBeallitasok.SzovegetDarabol(eredmenyszoveg, 90);

                // One row per line of the wrapped property text; for example, text with two line
                // breaks counts as 3 rows.
                int sorokSzama = 1;
                for (int i = 0; i < eredmenyszoveg.Length; i++)
                {
                    if (eredmenyszoveg[i] == '\n')
                        sorokSzama++;
                }

                //A tetel a jelenlegi oldalon lesz, vagy, másik oldalra jutott, de ugyvan meg szabad sora a jelenlegi
                if ((osszessor + sorokSzama + 1 <= _oldalszam * maxTetelPerOldal) && (osszessor >= ((_oldalszam - 1) * maxTetelPerOldal))
                    || (osszessor <= (_oldalszam - 1) * maxTetelPerOldal) && (osszessor + sorokSzama + 1 <= _oldalszam * maxTetelPerOldal) &&
                    (osszessor + sorokSzama + 1 > (_oldalszam - 1) * maxTetelPerOldal))
                {
                    // Reached exactly when end = osszessor + sorokSzama + 1 lies in ((p-1)*44,
                    // p*44], so each item is drawn only on the page that holds its end. Example:
                    // on page 1, an item at row 43 with 1 text row has end 45, so it is skipped
                    // there and drawn on page 2.
                    line = osszessor - maxTetelPerOldal * (_oldalszam - 1);

                    if (line < 1)
                    {
                        nemVizsgalTetelosszesSor = -line + 1;
                        line = 1;
                    }
                    else
                    {
                        line = line + nemVizsgalTetelosszesSor;
                    }


                    ev.Graphics.DrawString(darab + ".", FormazasiBeallitasok.Normal8, Brushes.Black, termekekRects.X, termekekRects.Y + line * termekSorHeight);
                    ev.Graphics.DrawString(tetel.Key.Cikkszam, FormazasiBeallitasok.Normal8, Brushes.Black, termekekRects.X + 25, termekekRects.Y + line * termekSorHeight);
                    ev.Graphics.DrawString(tetel.Key.Megnevezes, FormazasiBeallitasok.Normal8, Brushes.Black, termekekRects.X + 125, termekekRects.Y + line * termekSorHeight);
                    // The property text starts one row below the item's main line and takes
                    // sorokSzama rows.
                    ev.Graphics.DrawString(eredmenyszoveg, FormazasiBeallitasok.Normal8, Brushes.Black, termekekRects.X + 25, termekekRects.Y + (line * termekSorHeight) + termekSorHeight);
                    // Quantity with two decimals; for example, 3 prints as 3.00 with the current
                    // culture's separator.
                    ev.Graphics.DrawString(Convert.ToString(string.Format("{0:0.00}", tetel.Value)), FormazasiBeallitasok.Normal8, Brushes.Black, termekekRects.X + 665, termekekRects.Y + line * termekSorHeight, FormazasiBeallitasok.RightAlign);
                    ev.Graphics.DrawString(tetel.Key.MennyisegiEgyseg.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, termekekRects.X + 705, termekekRects.Y + line * termekSorHeight, FormazasiBeallitasok.RightAlign);
                }
                osszessor += sorokSzama;    //Tényleges soronként
            }

            // Computed from the overall row total, so on the last page it points just past all
            // items; PdPrintPage uses it only then.
            line = osszessor - maxTetelPerOldal * (_oldalszam - 1) + nemVizsgalTetelosszesSor;

            // More pages are requested while the precomputed total exceeds the current page
            // number.
            if (_osszoldalszam > _oldalszam)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;

            }
        }

        /// <summary>
        /// Drawn on every page: the framed header with the issuer and the partner's customer data,
        /// the serial number row in Hungarian, and a barcode of the header's serial number, placed
        /// 220 left of the right margin and 38 above the end of the header.
        /// </summary>
        private static void PageKiszallitasHeader(PrintPageEventArgs ev, UzletAdatok cegAdatok)
        {
            Point EndOfHeaderTop = new Point(310, 18);
            string sorszamSzoveg = "KSZ " + cegAdatok.SzamlaSorszamElotag + _nyomtatandoKiszallitas.Azon.ToString();
            sorszamSzoveg = sorszamSzoveg.Replace("#", DateTime.Now.Year.ToString());

            SorszamFmTdFhK header = _nyomtatandoKiszallitas.Header;

            Nyomtato.KeretesNyomtatasFejlec(ev, false, cegAdatok.SzamlaKiallito, "SZÁLLÍTÓLEVÉL(árukísérő)", true, _nyomtatandoKiszallitas.Partner.Vevo, Adattar.GetDefaultSzamlaNyelv(), true);

            Nyomtato.SorszamSortNyomtat(ev, false, header, SzamlaNyelv.Magyar,
                FormazasiBeallitasok.EndMargin.X, FormazasiBeallitasok.TopMargin, FormazasiBeallitasok.EndOfHeader, Szamlatipus.bizomanyikihelyezes, true);

            Barcode.PrintBarcode(header.Sorszam, Szamlatipus.szallitolevel,
                Convert.ToInt32(FormazasiBeallitasok.EndMargin.X) - 220, Convert.ToInt32(FormazasiBeallitasok.EndOfHeader.Y) - 38, ev);

        }

        /// <summary>
        /// Footer box 80 high, ending at the bottom margin. The left part is 380 wide for the
        /// issuer, and the right part reaches the right margin for the receiver; each has a dotted
        /// signature line, a date label and a stamp mark.
        /// </summary>
        private static void PageSzallitolevelFooter(PrintPageEventArgs ev, Point topMarginP, Point endMargin)
        {
            int LevelFooterMagassag = 80;
            int y = endMargin.Y - LevelFooterMagassag;
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X, y, 380, LevelFooterMagassag);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X + 380, y, endMargin.X - topMarginP.X - 380, LevelFooterMagassag);

            ev.Graphics.DrawString("Kiállító:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, y + 5);
            ev.Graphics.DrawString("Átvevő:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 380 + 3, y + 5);
            ev.Graphics.DrawString(".........................................", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, y + 35);
            ev.Graphics.DrawString("Kelt:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, y + 50);
            ev.Graphics.DrawString(".........................................", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 380 + 3, y + 35);
            ev.Graphics.DrawString("Kelt:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 380 + 3, y + 50);
            ev.Graphics.DrawString("P.H.", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 320, y + 30);
            ev.Graphics.DrawString("P.H.", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 700, y + 30);

            // Program text right-aligned at the right margin, 5 units below the footer box.
            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, endMargin.X, y + LevelFooterMagassag + 5, FormazasiBeallitasok.RightAlign);

        }
    }
}
