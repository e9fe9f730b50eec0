/*
 * Prints a periodic cash report from an IdoszakiPenztarjelentes: a header with company data and
 * opening, turnover and closing balances, one row per voucher item, then totals and signature
 * boxes. nyomtat stores the report, resets the static page state, works out the page count from
 * the total item count, attaches pd_PrintPageIdoszakiJelentes and calls Print, which raises that
 * handler once per page. The handler walks every item of every voucher with one global index and
 * draws only the index range of the current page. It keeps running income and expense sums in
 * static fields, so each page can close with a carry-forward line and the next page can open with
 * the same figures. The footer goes only on the last page, and the page count reserves room for
 * it.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
    internal class IdoszakiPenztarjelentesNyomtatasa
    {
        /// <summary>
        /// Number of items on page 1. Later pages hold tetelPerOldal + 10 because their item area
        /// starts at y 40 instead of 210. Both the page count in nyomtat and the from/to ranges in
        /// the handler derive from this value, so changing it keeps them consistent.
        /// </summary>
        private static int tetelPerOldal = 60;
        /// <summary>
        /// Report being printed: set by nyomtat, then read by the page handler, the header and the
        /// footer. Being static, it holds the state of one print job at a time.
        /// </summary>
        private static IdoszakiPenztarjelentes nyomtatandoIdoszaki;
        /// <summary>
        /// Total page count shown as "current/total" on every page; computed once, before printing
        /// starts.
        /// </summary>
        private static int osszOldalszam;
        /// <summary>
        /// One-based number of the page being drawn. The handler uses it to pick the item range and
        /// increments it after each page.
        /// </summary>
        private static int aktualisOldal;
        private static int leftMargin;
        /// <summary>
        /// Running sum of the income amounts drawn so far, across pages. It is printed as "Átvitel"
        /// at the bottom of a page and as "Áthozat" at the top of the next page, and is reset only
        /// in nyomtat.
        /// </summary>
        private static double bevetelAtvitel;
        /// <summary>
        /// The same running sum for expense amounts.
        /// </summary>
        private static double kiadasAtvitel;

        /// <summary>
        /// Entry point: primes the static state, computes the page count, and prints synchronously
        /// through pd.Print.
        /// </summary>
        public static void nyomtat(PrintDocument pd, IdoszakiPenztarjelentes nyomtatandoIdoszakiI)
        {
            nyomtatandoIdoszaki = nyomtatandoIdoszakiI;
            leftMargin = 30;
            aktualisOldal = 1;
            // Both sums must start at zero, because the handler only ever adds to them.
            bevetelAtvitel = kiadasAtvitel = 0;

            // Pages go through a StandardPrintController, which prints without showing a status
            // dialog.
            pd.PrintController = new StandardPrintController();
            // These shared format objects are set before any page is drawn, because the header,
            // the rows and the footer use them for right-aligned amounts and centered labels.
            FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
            FormazasiBeallitasok.CenterAlign.Alignment = StringAlignment.Center;
            FormazasiBeallitasok.Pen = new Pen(Brushes.Black);

            // The page count depends only on the total number of items across all vouchers, not on
            // how many vouchers there are.
            int sumOsszesen = 0;
            foreach (Penztarbizonylat b in nyomtatandoIdoszaki.Bizonylatok)
            {
                sumOsszesen += b.Tetelek.Count;
            }


            // With fewer than 60 items everything fits on page 1. A second page is added when more
            // than 46 items leave no room for the footer. Example: 50 items gives 2 pages, 40
            // items gives 1.
            if (sumOsszesen < tetelPerOldal)
            {
                osszOldalszam = 1;
                osszOldalszam += (sumOsszesen > tetelPerOldal - 14 ? 1 : 0);
            }
            else
            {
                // From 60 items up, page 1 takes 60 items and each later page takes 70. Another
                // page is added if the last page's remainder exceeds 56. Example: 200 items gives
                // 2 + 140/70 = 4 with remainder 0, so 4 pages.
                osszOldalszam = 2 + (sumOsszesen - tetelPerOldal) / (tetelPerOldal + 10);
                osszOldalszam += ((sumOsszesen - tetelPerOldal) % (tetelPerOldal + 10) > tetelPerOldal + 10 - 14 ? 1 : 0);
            }

            pd.PrintPage += new PrintPageEventHandler(pd_PrintPageIdoszakiJelentes);

            // Print keeps raising the handler until one call leaves HasMorePages false.
            pd.Print();
        }

        /// <summary>
        /// Draws one page. Only items whose global index lies in [from, to) are drawn. An item past
        /// that range, or an item in the last 14 slots of it, sets HasMorePages.
        /// </summary>
        private static void pd_PrintPageIdoszakiJelentes(object sender, PrintPageEventArgs ev)
        {
            // Page 1 rows start at y 210, under the header and the column titles.
            int top = 210;
            int i = 0;
            int line = 0;
            int from, to;

            if (aktualisOldal > 1)
            {
                // Later pages have no header. The carry-in row sits at y 40, and items start one
                // line below it because line is then 1.
                top = 40;
                ev.Graphics.DrawString("Áthozat:", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 360, top);
                ev.Graphics.DrawString(bevetelAtvitel.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 580, top, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(kiadasAtvitel.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 690, top, FormazasiBeallitasok.RightAlign);

                line++;

                // Example: on page 3, from = 60 + 1*70 = 130 and to = 60 + 2*70 = 200, so items
                // 130 to 199 are drawn.
                from = tetelPerOldal + (aktualisOldal - 2) * (tetelPerOldal + 10);
                to = tetelPerOldal + (aktualisOldal - 1) * (tetelPerOldal + 10);
            }
            else
            {
                printHeader(ev);
                from = 0;
                to = tetelPerOldal;
            }
            // Rule 10 units above the first row: under the column titles on page 1, and above the
            // carry-in row on later pages.
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, new Point(leftMargin, top - 10), new Point(leftMargin + 750, top - 10));

            foreach (Penztarbizonylat b in nyomtatandoIdoszaki.Bizonylatok)
                foreach (PenztarbizonylatTetel bt in b.Tetelek)
                {
                    if (from <= i && i < to)
                    {
                        // An item in the last 14 slots means the footer would not fit below it, so
                        // another page is requested for the footer even when no items remain.
                        // Example: on page 1 with 46 items, line ends at 46, the footer starts at
                        // 210 + 47*15 = 915 and ends at 1120, just above the page number at 1135.
                        // A 47th item (index 46 > 45) moves the footer to page 2.
                        if (i > to - 15)
                        {
                            ev.HasMorePages = true;
                        }

                        ev.Graphics.DrawString(b.Datum.ToShortDateString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin, top + line * 15);
                        ev.Graphics.DrawString(b.Sorszam.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 140, top + line * 15);
                        ev.Graphics.DrawString(bt.Szoveg, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 220, top + line * 15);
                        // Befizetes decides the column. Income goes right-aligned at x+580 and
                        // into bevetelAtvitel; any other item goes at x+690 and into
                        // kiadasAtvitel.
                        if (b.Befizetes)
                        {
                            ev.Graphics.DrawString(bt.Osszeg.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 580, top + line * 15, FormazasiBeallitasok.RightAlign);
                            bevetelAtvitel += bt.Osszeg;
                        }
                        else
                        {
                            ev.Graphics.DrawString(bt.Osszeg.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 690, top + line * 15, FormazasiBeallitasok.RightAlign);
                            kiadasAtvitel += bt.Osszeg;
                        }
                        line++;
                    }
                    else if (i >= to)
                    {
                        // Any item past the range means a later page still has rows to draw.
                        ev.HasMorePages = true;
                    }

                    // Counted for every item, drawn or not, so i stays equal to the global item
                    // index.
                    i++;
                }

            // Page number at a fixed y of 1135 on every page, using the total computed in nyomtat.
            ev.Graphics.DrawString(aktualisOldal.ToString() + "/" + osszOldalszam.ToString() + ". oldal", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 350, 1135);

            // HasMorePages starts false for each page event, so it is true here only if this call
            // set it.
            if (!ev.HasMorePages)
            {
                printFooter(ev, line, top);
            }
            else
            {
                // Carry-forward row directly below the last item, showing the sums for all items
                // through this page; the next page repeats them as "Áthozat".
                ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, leftMargin, top + line * 15, leftMargin + 750, top + line * 15);
                ev.Graphics.DrawString("Átvitel:", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 360, top + 5 + line * 15);
                ev.Graphics.DrawString(bevetelAtvitel.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 580, top + 5 + line * 15, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(kiadasAtvitel.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 690, top + 5 + line * 15, FormazasiBeallitasok.RightAlign);
            }

            // Must come last, because the next call derives from and to from this value.
            aktualisOldal++;
        }

        private static void printFooter(PrintPageEventArgs ev, int linesATetelek, int startTetelek)
        {
            // Example: page 1 with 40 items gives top = 210 + 41*15 = 825.
            int top = startTetelek + (linesATetelek + 1) * 15;

            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, leftMargin, top, leftMargin + 750, top);
            ev.Graphics.DrawString("Összesen:", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 360, top + 5);
            ev.Graphics.DrawString(nyomtatandoIdoszaki.BevetelOsszes.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 580, top + 5, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(nyomtatandoIdoszaki.KiadasOsszes.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 690, top + 5, FormazasiBeallitasok.RightAlign);

            // Three boxes: closing cash found at the cash check, surplus, and shortage.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin, top + 30, 250, 60);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 250, top + 30, 100, 60);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 350, top + 30, 100, 60);
            ev.Graphics.DrawString("Pénztárellenőrzés szerinti\nzáró pénzkészlet:", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 10, top + 35);
            ev.Graphics.DrawString("Többlet:", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 260, top + 35);
            ev.Graphics.DrawString("Hiány:", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 360, top + 35);

            // Signature line from x+500 to x+700; its label is centered at x+600, the line's
            // midpoint.
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, leftMargin + 500, top + 120, leftMargin + 700, top + 120);
            ev.Graphics.DrawString("A kiállító bélyegzője, aláírása", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 600, top + 123, FormazasiBeallitasok.CenterAlign);

            // Five 150-wide boxes fill the 750-wide row, one for each role labelled below.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin, top + 145, 150, 60);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 150, top + 145, 150, 60);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 300, top + 145, 150, 60);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 450, top + 145, 150, 60);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 600, top + 145, 150, 60);

            ev.Graphics.DrawString("Ellenőr:", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 15, top + 150);
            ev.Graphics.DrawString("Utalványozó:", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 165, top + 150);
            ev.Graphics.DrawString("Könyvelő:", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 315, top + 150);
            ev.Graphics.DrawString("Pénztáros:", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 465, top + 150);
            ev.Graphics.DrawString("Melléklet(db):", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 615, top + 150);
        }

        /// <summary>
        /// Page 1 header: company block at top left, centered title, the period, a shaded summary
        /// row, and column titles that end above y 210, where the rows start.
        /// </summary>
        private static void printHeader(PrintPageEventArgs ev)
        {
            ev.Graphics.DrawString("IDŐSZAKI PÉNZTÁRJELENTÉS", FormazasiBeallitasok.Bold14, Brushes.Black, leftMargin + 450, 30, FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawString(Adattar.UzletAdatok.CegNev, FormazasiBeallitasok.Bold7, Brushes.Black, leftMargin, 20);
            ev.Graphics.DrawString(Adattar.UzletAdatok.CegIrszam + ", " + Adattar.UzletAdatok.CegVaros + ", " + Adattar.UzletAdatok.CegUtca, FormazasiBeallitasok.Bold7, Brushes.Black, leftMargin, 30);
            ev.Graphics.DrawString(Adattar.UzletAdatok.CegAdoszam, FormazasiBeallitasok.Bold7, Brushes.Black, leftMargin, 40);
            // Full name of the current user of the running app, shown in parentheses.
            ev.Graphics.DrawString("(" + MainWindow.CurrentApp.User.TeljesNev + ")", FormazasiBeallitasok.Bold7, Brushes.Black, leftMargin, 50);

            ev.Graphics.DrawString("IDŐSZAK: ", FormazasiBeallitasok.Bold7, Brushes.Black, 500, 90, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(nyomtatandoIdoszaki.Kezdet.ToShortDateString() + " - " + nyomtatandoIdoszaki.Veg.ToShortDateString(), FormazasiBeallitasok.Bold11, Brushes.Black, 750, 90, FormazasiBeallitasok.RightAlign);

            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, new Point(leftMargin, 110), new Point(leftMargin + 750, 110));
            ev.Graphics.DrawString("Pénztár neve", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 20, 120);
            ev.Graphics.DrawString("Pénznem", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 140, 120);
            ev.Graphics.DrawString("Kezdő pénzkészlet", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 260, 120);
            ev.Graphics.DrawString("Forgalom", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 400, 120);
            ev.Graphics.DrawString("Záró pénzkészlet", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 540, 120);
            // The gray fills are drawn first, so the values drawn afterwards stay visible on top.
            ev.Graphics.FillRectangle(Brushes.LightGray, leftMargin + 20, 140, 100, 20);
            ev.Graphics.FillRectangle(Brushes.LightGray, leftMargin + 140, 140, 100, 20);
            ev.Graphics.FillRectangle(Brushes.LightGray, leftMargin + 260, 140, 120, 20);
            ev.Graphics.FillRectangle(Brushes.LightGray, leftMargin + 400, 140, 120, 20);
            ev.Graphics.FillRectangle(Brushes.LightGray, leftMargin + 540, 140, 120, 20);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 540, 140, 120, 20);
            ev.Graphics.DrawString(nyomtatandoIdoszaki.Penztar.Nev, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 25, 143);
            ev.Graphics.DrawString(nyomtatandoIdoszaki.Penztar.Penznem.Nev, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 145, 143);
            ev.Graphics.DrawString(nyomtatandoIdoszaki.KezdoOsszeg.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 375, 143, FormazasiBeallitasok.RightAlign);
            // Turnover is the closing minus the opening balance, rounded to
            // Penznem.Forint.Tizedesjegy decimals, so a difference of doubles does not print stray
            // digits.
            ev.Graphics.DrawString(Math.Round(nyomtatandoIdoszaki.ZaroOsszeg - nyomtatandoIdoszaki.KezdoOsszeg, BelsaVia.Alaposztalyok.Penznem.Forint.Tizedesjegy).ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 520, 143, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(nyomtatandoIdoszaki.ZaroOsszeg.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 660, 143, FormazasiBeallitasok.RightAlign);

            ev.Graphics.DrawString("Dátum", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin, 168);
            // The embedded line break puts this title on two lines starting at y 168, while the
            // single-line titles sit at y 180.
            ev.Graphics.DrawString("Bizonylat\nsorszáma", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 140, 168);
            ev.Graphics.DrawString("Szöveg", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 220, 180);
            ev.Graphics.DrawString("Bevétel", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 530, 180);
            ev.Graphics.DrawString("Kiadás", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 640, 180);
        }
    }
}
