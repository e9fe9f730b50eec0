/*
 * Prints an inventory correction report of per-warehouse item lists in landscape, either to the
 * user's configured invoice printer or to a preview dialog. The public entry stores the dictionary
 * and the total item count in static fields and wires up the page handler. That handler redraws
 * the headings on every page, walks the whole dictionary again and draws only the 40 rows that
 * belong to the current page. The page number, the printed-row count and the shortage and surplus
 * totals are static state carried from one page event to the next, so only one report can be in
 * progress at a time. The totals block appears on the last page only.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BelsaVia.Nyomtatas {
    internal class LeltariKorrekcioNyomtatasa {
        /// <summary>
        /// Rows per page. The page handler uses it both to skip rows of earlier pages and to stop
        /// once the current page is full; 40 rows at 15 units each fill the space from y 100 to y
        /// 700.
        /// </summary>
        private const int TETEL_PER_LAPSZAM = 40;
        private static Dictionary<Raktar, List<LeltariKorrekcio>> _nyomtatandoKorrekciok;
        /// <summary>
        /// Rows drawn so far across all pages; compared with _nyomtatandoTetelSzam to decide
        /// whether another page follows.
        /// </summary>
        private static int _kinyomtatottTetelek;
        /// <summary>
        /// 1-based number of the page being drawn, raised at the end of each page event.
        /// </summary>
        private static int _oldalszam;
        /// <summary>
        /// Sum of average price times difference for rows whose difference is zero or negative, so
        /// it stays at or below zero.
        /// </summary>
        private static double _osszHiany;
        /// <summary>
        /// Sum of average price times difference for rows with a positive difference.
        /// </summary>
        private static double _osszTobblet;
        /// <summary>
        /// Total row count over all warehouses, summed once before printing.
        /// </summary>
        private static int _nyomtatandoTetelSzam;

        /// <summary>
        /// With elonezet true the preview dialog renders the pages through the same handler;
        /// otherwise the report prints straight away. The dictionary is kept by reference, so it
        /// must not change while pages are produced.
        /// </summary>
        public static void LeltariKorrekciotNyomtat(Dictionary<Raktar, List<LeltariKorrekcio>> korrekciok, bool elonezet = false) {
            _nyomtatandoKorrekciok = korrekciok;
            _nyomtatandoTetelSzam = 0;
            _kinyomtatottTetelek = 0;
            _oldalszam = 1;
            _osszHiany = 0;
            _osszTobblet = 0;
            // Counting every list up front gives the paging stop condition. An empty dictionary
            // gives zero, which prints a single page with headings and zero totals.
            foreach (KeyValuePair<Raktar, List<LeltariKorrekcio>> korrekcio in korrekciok) {
                _nyomtatandoTetelSzam += korrekcio.Value.Count;
            }

            // The document passes through the shared printer helper, then gets the user's invoice
            // printer name and landscape orientation for the wide column layout below.
            PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
            pd.DefaultPageSettings.Landscape = true;
            pd.PrintPage += PdPrintPage;
            // Each print run, including a preview render, starts paging and totals from zero.
            pd.BeginPrint += (s, e) => {
                _kinyomtatottTetelek = 0;
                _oldalszam = 1;
                _osszHiany = 0;
                _osszTobblet = 0;
            };
              
            if (elonezet) {
                PrintPreviewDialog ppd = new PrintPreviewDialog {
                    Document = pd
                };
                ppd.ShowDialog();
            } else {
                pd.Print();
            }
        }

        /// <summary>
        /// Draws one page: title, date and user, column headings and a rule at y 100, then this
        /// page's rows, a separator after each warehouse group, and the totals on the last page.
        /// </summary>
        private static void PdPrintPage(object sender, PrintPageEventArgs ev) {
            ev.Graphics.DrawString("Leltári korrekció", FormazasiBeallitasok.Bold20, Brushes.Black, (
                    new Point(600, 18)), FormazasiBeallitasok.CenterAlign);
            ev.Graphics.DrawString("Dátum: " + DateTime.Now.ToShortDateString(),
                FormazasiBeallitasok.Bold11, Brushes.Black, new Point(20, 20), FormazasiBeallitasok.LeftAlign);
            ev.Graphics.DrawString("Felhasználó: " + MainWindow.CurrentApp.User,
                FormazasiBeallitasok.Bold11, Brushes.Black, new Point(20, 40), FormazasiBeallitasok.LeftAlign);
            ev.Graphics.DrawString("Termék", FormazasiBeallitasok.Bold11, Brushes.Black,
                new Point(20, 80), FormazasiBeallitasok.LeftAlign);
            ev.Graphics.DrawString("Raktár", FormazasiBeallitasok.Bold11, Brushes.Black,
                new Point(420, 80), FormazasiBeallitasok.LeftAlign);
            ev.Graphics.DrawString("Eredeti készlet", FormazasiBeallitasok.Bold11, Brushes.Black,
                new Point(620, 80), FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString("Új készlet", FormazasiBeallitasok.Bold11, Brushes.Black,
               new Point(720, 80), FormazasiBeallitasok.RightAlign);
            // The difference heading sits above the surplus and shortage headings at y 65, because
            // each difference value is drawn in one of those two columns.
            ev.Graphics.DrawString("Különbség", FormazasiBeallitasok.Bold11, Brushes.Black,
               new Point(840, 65), FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString("Többlet", FormazasiBeallitasok.Bold11, Brushes.Black,
                new Point(785, 80), FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString("Hiány", FormazasiBeallitasok.Bold11, Brushes.Black, 
                new Point(860, 80), FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString("Átlag\nnettó egységár", FormazasiBeallitasok.Bold11, Brushes.Black,
                new Point(980, 63), FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString("Összes\nnettó átlagár", FormazasiBeallitasok.Bold11, Brushes.Black,
                new Point(1110, 63), FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, new Point(15, 100), new Point(1120, 100));
            // i counts items across the whole dictionary, all warehouses together, so it gives
            // each row's 1-based position in the full report.
            int i = 0;
            foreach (KeyValuePair<Raktar, List<LeltariKorrekcio>> korrekcio in _nyomtatandoKorrekciok) {
                foreach (LeltariKorrekcio kiir in korrekcio.Value) {
                    i++;
                    // When the page is full this exits the current warehouse's list. The outer
                    // loop goes on, but each later list breaks at its first item, so only
                    // separator lines are drawn.
                    if (_kinyomtatottTetelek >= TETEL_PER_LAPSZAM * _oldalszam) {
                        break;
                    }
                    // Skips rows of earlier pages. Example: on page 3, rows 81 to 120 are drawn at
                    // 100 plus 15 times their place on the page, so row 81 lands at y 100 and row
                    // 82 at y 115.
                    if (i > TETEL_PER_LAPSZAM * (_oldalszam - 1)) {
                        int yPos = 100 + (_kinyomtatottTetelek - (TETEL_PER_LAPSZAM * (_oldalszam - 1))) * 15;
                        double atlag = kiir.atlagar;
                        ev.Graphics.DrawString(kiir.Megnevezes, FormazasiBeallitasok.Normal8, Brushes.Black,
                            new RectangleF(20, yPos + 2, 400, 15), FormazasiBeallitasok.LeftAlign);
                        ev.Graphics.DrawString(kiir.Raktar.ToString(), FormazasiBeallitasok.Normal10, Brushes.Black,
                            new Point(420, yPos), FormazasiBeallitasok.LeftAlign);
                        ev.Graphics.DrawString(kiir.RegiMennyiseg.ToString(), FormazasiBeallitasok.Normal10, Brushes.Black,
                            new Point(620, yPos), FormazasiBeallitasok.RightAlign);
                        ev.Graphics.DrawString(kiir.UjMennyiseg.ToString(), FormazasiBeallitasok.Normal10, Brushes.Black,
                            new Point(720, yPos), FormazasiBeallitasok.RightAlign);
                        // A positive difference goes under the surplus column at x 785; a zero or
                        // negative one goes under the shortage column at x 860.
                        ev.Graphics.DrawString(kiir.Kulonbozet.ToString(), FormazasiBeallitasok.Bold10, Brushes.Black,
                            kiir.Kulonbozet > 0 ? new Point(785, yPos) : new Point(860, yPos), FormazasiBeallitasok.RightAlign);
                        // Both the unit price and the row value (average times difference) are
                        // rounded to the forint's decimal places; the row value keeps the sign of
                        // the difference.
                        ev.Graphics.DrawString(System.Math.Round(atlag, Penznem.Forint.Tizedesjegy).ToString(), FormazasiBeallitasok.Normal10, Brushes.Black,
                            new Point(950, yPos), FormazasiBeallitasok.RightAlign);
                        ev.Graphics.DrawString(System.Math.Round(atlag * kiir.Kulonbozet, Penznem.Forint.Tizedesjegy).ToString(), FormazasiBeallitasok.Normal10, Brushes.Black,
                            new Point(1110, yPos), FormazasiBeallitasok.RightAlign);
                        // A zero difference adds nothing but falls into the shortage branch. A
                        // shortage adds a negative amount, so _osszHiany stays at or below zero.
                        if (kiir.Kulonbozet > 0) {
                            _osszTobblet += atlag * kiir.Kulonbozet;
                        } else {
                            _osszHiany += atlag * kiir.Kulonbozet;
                        }

                        _kinyomtatottTetelek++;
                    }
                }
                // The separator under each warehouse group goes at the next free row position. For
                // groups with no rows on this page it falls on the previous line.
                int y = 100 + (_kinyomtatottTetelek - (TETEL_PER_LAPSZAM * (_oldalszam - 1))) * 15;
                ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, new Point(15, y), new Point(1120, y));
            }
            // More pages follow while fewer rows have been drawn than the report holds. With 95
            // rows, pages end after rows 40, 80 and 95, and only page 3 gets the totals.
            ev.HasMorePages = _kinyomtatottTetelek < _nyomtatandoTetelSzam;
            if (!ev.HasMorePages) {
                // The totals block starts 10 units under the last row, and each label adds its own
                // offset. With 15 rows on the last page, the first label lands at y 100 + 225 + 10
                // + 20 = 355.
                int yPos = 100 + (_kinyomtatottTetelek - TETEL_PER_LAPSZAM * (_oldalszam - 1)) * 15 + 10;
                ev.Graphics.DrawString("Hiány összesen:", FormazasiBeallitasok.Normal10, Brushes.Black,
                    new Point(800, yPos + 20), FormazasiBeallitasok.LeftAlign);
                ev.Graphics.DrawString("Többlet összesen:", FormazasiBeallitasok.Normal10, Brushes.Black,
                    new Point(800, yPos + 40), FormazasiBeallitasok.LeftAlign);
                ev.Graphics.DrawString("Összesen:", FormazasiBeallitasok.Normal10, Brushes.Black,
                    new Point(800, yPos + 60), FormazasiBeallitasok.LeftAlign);
                ev.Graphics.DrawString(System.Math.Round(_osszHiany, Penznem.Forint.Tizedesjegy).ToString(), FormazasiBeallitasok.Normal10, Brushes.Black,
                    new Point(1100, yPos + 20), FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(System.Math.Round(_osszTobblet, Penznem.Forint.Tizedesjegy).ToString(), FormazasiBeallitasok.Normal10, Brushes.Black,
                    new Point(1100, yPos + 40), FormazasiBeallitasok.RightAlign);
                // The grand total adds the non-positive shortage to the surplus, giving the net
                // value of the correction; for example, -1500 and 2000 give 500.
                ev.Graphics.DrawString(System.Math.Round(_osszHiany + _osszTobblet, Penznem.Forint.Tizedesjegy).ToString(), FormazasiBeallitasok.Normal10, Brushes.Black,
                    new Point(1100, yPos + 60), FormazasiBeallitasok.RightAlign);
            }

            // Advanced after every page, so the next event skips one more page of rows.
            _oldalszam++;
        }
    }
}
