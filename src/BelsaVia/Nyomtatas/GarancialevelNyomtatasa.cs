/*
 * Prints a warranty letter, or with the raktárjegy flag a warehouse slip, for one invoice through
 * a PrintDocument the caller supplies. nyomtat resets the static page state, gets the total page
 * count from FormazasiBeallitasok and starts printing. The PrintDocument then calls pd_PrintPage
 * once per page, which draws the header frame, the item rows that belong to the current page and
 * the page footer. Static fields carry the page number and the count of printed items from one
 * page callback to the next, so nyomtat must set them before any page is drawn.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
    /// <summary>
    /// Has only static members and a private constructor, so it is never instantiated, and all
    /// print state is shared by every print run.
    /// </summary>
    class GarancialevelNyomtatasa
    {
        /// <summary>
        /// The invoice being printed, set in nyomtat and read by every page callback.
        /// </summary>
        static AbsztraktSzamla nyomtatandoSzamla;
        private static int leftMargin = 20;
        static readonly Point szamla = new Point(310, 18);
        /// <summary>
        /// Top-left corner of the outer frame and of the issuer and buyer boxes; with leftMargin 20
        /// this is (20, 60).
        /// </summary>
        static Point topMarginP = new Point(leftMargin, 5 + 50 + 5);//5 + Height(Logo) + 5
        /// <summary>
        /// Top of the date and invoice number strip; the column headings and the item rows are
        /// placed relative to this point.
        /// </summary>
        static Point endOfHeader = new Point(leftMargin, 250);
        /// <summary>
        /// Height of each of the two strips below endOfHeader, so the item area starts at 250 + 45
        /// + 35 = 330.
        /// </summary>
        static int fizetesiModHeight = 45;
        static private PrintDocument pd;
        /// <summary>
        /// Set on each page: X is the frame's right edge, and Y (1050) is both the frame height and
        /// the base of the page number line.
        /// </summary>
        static Point endMargin = new Point();
        /// <summary>
        /// When true, prints a warehouse slip with a different title, no serial numbers and no
        /// warranty column.
        /// </summary>
        static bool raktárjegy;

        /// <summary>
        /// Total pages, computed once in nyomtat and compared with oldalszam to decide whether
        /// another page follows.
        /// </summary>
        static int osszOldalszam;
        /// <summary>
        /// Current page number; it starts at 1 and is raised after each page that has a successor.
        /// </summary>
        static int oldalszam;
        /// <summary>
        /// The summary is drawn only while this is false; torzs clears it.
        /// </summary>
        static bool megjegyzestUjOldalra;
        /// <summary>
        /// Items printed so far across all pages; torzs uses it to find the first item of the next
        /// page.
        /// </summary>
        static int kinyomtatottTetelek;


        private GarancialevelNyomtatasa()
        {
        }
        /// <summary>
        /// PrintDocument.Print raises the page events before it returns, so all pages have been
        /// drawn when this method returns.
        /// </summary>
        public static void nyomtat(AbsztraktSzamla szamlaI, PrintDocument pdI, bool raktárjegyI)
        {
            pd = pdI;
            // StandardPrintController prints without the progress dialog that the default
            // controller shows.
            pd.PrintController = new StandardPrintController();
            nyomtatandoSzamla = szamlaI;
            // The remark text is the invoice's own remark, a blank line, then the shop's invoice
            // remark; it is passed by ref below, so the helper may change it.
            String tetelMegjegyzesek = nyomtatandoSzamla.ExtraMegjegyzes + "\n\n" + Adattar.UzletAdatok.SzamlaMegjegyzes;

            // RightAlign is a shared format object; Far makes the x of each right-aligned string
            // its right edge.
            FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
            oldalszam = 1;
            nyomtatandoSzamla = szamlaI;
            raktárjegy = raktárjegyI;
            kinyomtatottTetelek = 0;

            Dictionary<double, List<SzamlaTetel>> szamlatetelekOldalankent = new Dictionary<double, List<SzamlaTetel>>();

            // 44 is the same lines-per-page value as lpp in torzs, so the page count and the row
            // layout agree.
            osszOldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(44, 0, szamlatetelekOldalankent, osszOldalszam, nyomtatandoSzamla.Tetelek, ref tetelMegjegyzesek);

            pd = pdI;
            // The handler is attached before Print so that every page raised during printing is
            // drawn by pd_PrintPage.
            pd.PrintPage += pd_PrintPage;

            pd.Print();
        }

        static void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            // The frame's right edge is 55 units inside the page; for example, a page right edge
            // of 827 gives 772.
            float rightMargin = ev.PageBounds.Right - leftMargin - 35;
            // This must be set before header, because the outer frame takes its height from
            // endMargin.Y.
            endMargin = new Point(Convert.ToInt32(rightMargin), 1050);

            header(ev, rightMargin);
            torzs(ev);
        }

        /// <summary>
        /// Draws the parts repeated on every page: title, frame, issuer and buyer boxes, the date,
        /// user and invoice number strip, and the column headings. Positions are fixed offsets from
        /// topMarginP and endOfHeader; only the right-hand boxes stretch with rightMargin.
        /// </summary>
        static void header(PrintPageEventArgs ev, float rightMargin)
        {

            if (!raktárjegy)
                ev.Graphics.DrawString("GARANCIALEVÉL", FormazasiBeallitasok.Bold20, Brushes.Black, szamla);
            else
                ev.Graphics.DrawString("RAKTÁRJEGY", FormazasiBeallitasok.Bold20, Brushes.Black, szamla);

            ev.Graphics.DrawRectangle(FormazasiBeallitasok.VastagPen, topMarginP.X, topMarginP.Y, rightMargin - topMarginP.X, endMargin.Y);

            // The buyer box starts 387 units right of the frame edge and is 190 high, so it ends
            // at y 250, where endOfHeader begins.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X + 387, topMarginP.Y, rightMargin - 387 - topMarginP.X, 190);

            // Two boxes side by side for the date and the user and invoice number, then a
            // full-width box below them for the column headings.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, endOfHeader.X, endOfHeader.Y, 387, fizetesiModHeight);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, endOfHeader.X + 387, endOfHeader.Y, rightMargin - topMarginP.X - 387, fizetesiModHeight);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, endOfHeader.X, endOfHeader.Y + fizetesiModHeight, rightMargin - topMarginP.X, fizetesiModHeight);

            ev.Graphics.DrawString("A számlakibocsátó neve, címe:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 10, topMarginP.Y + 5);
            ev.Graphics.DrawString("Vásárló neve, címe:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 395, topMarginP.Y + 5);
            
            ev.Graphics.DrawString(Adattar.UzletAdatok.CegNev, FormazasiBeallitasok.Bold11, Brushes.Black, topMarginP.X + 10, topMarginP.Y + 25);
            ev.Graphics.DrawString(Adattar.UzletAdatok.CegIrszam, FormazasiBeallitasok.Bold9, Brushes.Black, topMarginP.X + 15, topMarginP.Y + 50);
            ev.Graphics.DrawString(Adattar.UzletAdatok.CegVaros, FormazasiBeallitasok.Bold9, Brushes.Black, topMarginP.X + 15, topMarginP.Y + 75);
            ev.Graphics.DrawString(Adattar.UzletAdatok.CegUtca, FormazasiBeallitasok.Bold9, Brushes.Black, topMarginP.X + 15, topMarginP.Y + 100);

            ev.Graphics.DrawString("Adószám: ", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 10, topMarginP.Y + 125 + 12);
            ev.Graphics.DrawString(Adattar.UzletAdatok.CegAdoszam, FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 115, topMarginP.Y + 125 + 12);
            ev.Graphics.DrawString("Számlavezető: ", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 10, topMarginP.Y + 125 + 24);
            ev.Graphics.DrawString(Adattar.UzletAdatok.CegSzamlavezeto, FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 115, topMarginP.Y + 125 + 24);
            ev.Graphics.DrawString("Számlaszám: ", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 10, topMarginP.Y + 125 + 36);
            ev.Graphics.DrawString(Adattar.UzletAdatok.CegSzamlaszam, FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 115, topMarginP.Y + 125 + 36);

            ev.Graphics.DrawString(nyomtatandoSzamla.Vevo.Partnernev, FormazasiBeallitasok.Bold11, Brushes.Black, topMarginP.X + 395, topMarginP.Y + 25);
            ev.Graphics.DrawString(nyomtatandoSzamla.Vevo.Varos, FormazasiBeallitasok.Bold9, Brushes.Black, topMarginP.X + 400, topMarginP.Y + 50);
            ev.Graphics.DrawString(nyomtatandoSzamla.Vevo.Utca, FormazasiBeallitasok.Bold9, Brushes.Black, topMarginP.X + 400, topMarginP.Y + 75);
            ev.Graphics.DrawString(nyomtatandoSzamla.Vevo.Irszam, FormazasiBeallitasok.Bold9, Brushes.Black, topMarginP.X + 400, topMarginP.Y + 100);

            ev.Graphics.DrawString("Dátum", FormazasiBeallitasok.Bold9, Brushes.Black, endOfHeader.X + 25, endOfHeader.Y + 3);
            ev.Graphics.DrawString("Számla sorszáma", FormazasiBeallitasok.Bold9, Brushes.Black, endOfHeader.X + 603, endOfHeader.Y + 3);
            ev.Graphics.DrawString(MainWindow.CurrentApp.User.TeljesNev, FormazasiBeallitasok.Bold9, Brushes.Black, endOfHeader.X + 225, endOfHeader.Y + 3);

            string szamlaszam = nyomtatandoSzamla.SorszamTeljes;
            // The date is printed in the culture's short date format, for example "2024.01.31".
            ev.Graphics.DrawString(DateTime.Now.Date.ToShortDateString(), FormazasiBeallitasok.Normal8, Brushes.Black, endOfHeader.X + 25, endOfHeader.Y + 3 + 25);
            ev.Graphics.DrawString(szamlaszam, FormazasiBeallitasok.Bold11, Brushes.Black, rightMargin - 160, endOfHeader.Y + 25, FormazasiBeallitasok.RightAlign);

            ev.Graphics.DrawString("Termékkód", FormazasiBeallitasok.Bold7, Brushes.Black, endOfHeader.X + 40, endOfHeader.Y + fizetesiModHeight + 10);
            // The serial number part of the heading is left out on a warehouse slip, since its
            // rows show no serial numbers.
            ev.Graphics.DrawString("Megnev., " + (!raktárjegy ? "Gyáriszám, " : String.Empty) + "megjegyzések", FormazasiBeallitasok.Bold7, Brushes.Black, endOfHeader.X + 45, endOfHeader.Y + fizetesiModHeight + 25);
            if (!raktárjegy)
                ev.Graphics.DrawString("Garancia", FormazasiBeallitasok.Bold7, Brushes.Black, endOfHeader.X + 450, endOfHeader.Y + fizetesiModHeight + 10);
            ev.Graphics.DrawString("Menny.", FormazasiBeallitasok.Bold7, Brushes.Black, endOfHeader.X + 515, endOfHeader.Y + fizetesiModHeight + 10);
            ev.Graphics.DrawString("Egység", FormazasiBeallitasok.Bold7, Brushes.Black, endOfHeader.X + 560, endOfHeader.Y + fizetesiModHeight + 10);
            ev.Graphics.DrawString("Bruttó", FormazasiBeallitasok.Bold7, Brushes.Black, rightMargin - 70, endOfHeader.Y + fizetesiModHeight + 10, FormazasiBeallitasok.CenterAlign);
            ev.Graphics.DrawString("érték", FormazasiBeallitasok.Bold7, Brushes.Black, rightMargin - 70, endOfHeader.Y + fizetesiModHeight + 27, FormazasiBeallitasok.CenterAlign);

        }

        /// <summary>
        /// Draws the rows of the current page. It walks every item on each call and counts lines in
        /// oldalSorok as if all pages were one list of lpp (44) lines per page, drawing an item
        /// only when its lines fall in the current page's range. Each item takes one line for its
        /// number, code, quantity and value, plus as many lines as its name and remark text need.
        /// </summary>
        static void torzs(PrintPageEventArgs ev)
        {
            float rightMargin = ev.PageBounds.Right - leftMargin - 35;
            int oldalSorok = 0;
            int sz = 0;
            int termekSorHeight = 15;
            int lpp = 44;
            // Local, so on every page the jump below happens at most once.
            bool firstpage = true;
            String extraMegjegyzesekLettek;
            Point start = new Point(leftMargin + 10, endOfHeader.Y + fizetesiModHeight + 35);
            int line = 0;
            int tempEgyeniMegLength = 0;

            // The remarks are serial numbers on a warranty letter and the item's own properties on
            // a warehouse slip.
            foreach (SzamlaTetel szt in nyomtatandoSzamla.Tetelek)
            {
                extraMegjegyzesekLettek = "";
                if (raktárjegy)
                    extraMegjegyzesekLettek = szt.SzamlanMegjelenoEgyeniTulajdonsagok();
                else
                    extraMegjegyzesekLettek = gyariszamokatEgyeniTulokba(szt);
                sz++;
                if ((sz == (kinyomtatottTetelek) + 1 && oldalszam > 1) & firstpage)
                {
                    firstpage = false;
                    oldalSorok = ((oldalszam - 1) * lpp);//this prevents the engine to run out of rows, and to pass the rest(new page) of the document to another page.
                }


                oldalSorok++;

                extraMegjegyzesekLettek = FormazasiBeallitasok.SzovegetDarabol(extraMegjegyzesekLettek, 90);

                // Lines for the name and remark text are one plus each line break in the split
                // text; a text split into three lines gives 3.
                tempEgyeniMegLength = 1;
                for (int i = 0; i < extraMegjegyzesekLettek.Length; i++)
                {
                    if (extraMegjegyzesekLettek[i] == '\n') tempEgyeniMegLength++;
                }

                // The item is drawn only if it starts on this page and its row and text lines end
                // within it. An item that does not fit still adds its lines, so every later item
                // also moves to the next page and the order is kept.
                if (oldalSorok + tempEgyeniMegLength + 1 <= oldalszam * lpp && oldalSorok >= (oldalszam - 1) * lpp)
                {
                    kinyomtatottTetelek++;
                    // Line within the page; the row's y is start.Y + line * 15.
                    line = oldalSorok - (lpp * (oldalszam - 1));

                    ev.Graphics.DrawString(sz.ToString() + ".", FormazasiBeallitasok.Normal8, Brushes.Black, start.X, start.Y + line * termekSorHeight);
                    ev.Graphics.DrawString(szt.Tetel.Cikkszam, FormazasiBeallitasok.Normal8, Brushes.Black, start.X + 25, start.Y + line * termekSorHeight);
                    if (!raktárjegy)
                        ev.Graphics.DrawString(szt.GaranciaOsszesen, FormazasiBeallitasok.Normal8, Brushes.Black, start.X + 485, start.Y + line * termekSorHeight, FormazasiBeallitasok.RightAlign);
                    // The quantity has two decimal digits; for example, 2 prints as 2.00 with the
                    // culture's separator.
                    ev.Graphics.DrawString(Convert.ToString((string.Format("{0:0.00}", szt.Mennyiseg))), FormazasiBeallitasok.Normal8, Brushes.Black, start.X + 550, start.Y + line * termekSorHeight, FormazasiBeallitasok.RightAlign);
                    ev.Graphics.DrawString(szt.Tetel.MennyisegiEgyseg.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, start.X + 560, start.Y + line * termekSorHeight);
                    // The line value is rounded to the currency's decimal places and then shown
                    // with no decimals; for example, 1234.56 prints as 1235.
                    ev.Graphics.DrawString(Convert.ToString(string.Format("{0:0}", Math.Round(szt.BruttoErtek * szt.Mennyiseg, szt.Penznem.Tizedesjegy))), FormazasiBeallitasok.Normal8, Brushes.Black, rightMargin - 20, start.Y + line * termekSorHeight, FormazasiBeallitasok.RightAlign);
                    // Name and remarks go one line below the row, and line breaks in the remark
                    // text continue downward into the lines counted above.
                    ev.Graphics.DrawString(szt.Tetel.Megnevezes + ", " + extraMegjegyzesekLettek, FormazasiBeallitasok.Normal8, Brushes.Black, start.X + 25, start.Y + line * termekSorHeight + termekSorHeight);
                }
                oldalSorok += tempEgyeniMegLength;
            }
            footer(ev);


            // Another page follows while the computed total exceeds the current page; raising
            // oldalszam here makes the next callback draw the next page.
            if (osszOldalszam > oldalszam)
            {
                ev.HasMorePages = true;
                oldalSorok++;
                oldalszam++;
            }
            else
                ev.HasMorePages = false;

            // The summary goes only on the last page, placed from the line of the last item drawn
            // there.
            if (!ev.HasMorePages && !megjegyzestUjOldalra)
            {
                osszegzes(ev, line, termekSorHeight, start.Y);

            }
            else
            {
                megjegyzestUjOldalra = false;
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Joins the item's serial numbers with ", ", so A and B give "A, B"; a null list gives an
        /// empty string.
        /// </summary>
        private static string gyariszamokatEgyeniTulokba(SzamlaTetel szt)
        {
            string gyariSzamok = "";
            if (szt.GyariSzamokList != null)
                foreach (string s in szt.GyariSzamokList)
                {
                    if (gyariSzamok == "")
                        gyariSzamok += s;
                    else
                        gyariSzamok += ", " + s;
                }
            return gyariSzamok;
        }

        /// <summary>
        /// Only for an invoice whose exact type is Gyujtoszamla, draws the "Megjegyzések" heading
        /// below the last item row; other invoice types get nothing.
        /// </summary>
        private static void osszegzes(PrintPageEventArgs ev, int line, int termekSorHeight, int termekStart)
        {
            if (nyomtatandoSzamla.GetType() == typeof(Gyujtoszamla))
            {
                line += 2;
                Gyujtoszamla gyujtoszamla = (Gyujtoszamla)nyomtatandoSzamla;
                ev.Graphics.DrawString("Megjegyzések", FormazasiBeallitasok.Normal8, Brushes.Black, 40, termekStart + line * termekSorHeight + termekSorHeight);
                line++;
            }

        }

        /// <summary>
        /// Shows the total, a slash, then the current page, for example "3/1. oldal", at y 1050 +
        /// 60 + 10 = 1120.
        /// </summary>
        static void footer(PrintPageEventArgs ev)
        {
            ev.Graphics.DrawString(osszOldalszam.ToString() + "/" + oldalszam.ToString() + ". oldal", FormazasiBeallitasok.Normal8, Brushes.Black, 80, endMargin.Y + topMarginP.Y + 10);
            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, 410, 1115);

        }
    }
}
