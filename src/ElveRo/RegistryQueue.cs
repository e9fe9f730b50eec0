/*
 * Prints a purchase record as a paged list of its Beszerzesek items, 45 items per page. The entry
 * method stores the record and resets page counters in static fields, creates a PrintDocument for
 * the configured invoice printer and hooks up the page handler. Each PrintPage call draws the
 * header block, then the items of the current page and the page number, and on the last page the
 * totals. Because all state is static, one document is prepared at a time, and each new call
 * resets the counters.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    class RegistryQueue
    {
        /// <summary>
        /// Pos gives the left margin and top offset of every row; _printNamePoint gives the
        /// right-hand column edge at x 780 and the page-number line at y 1100.
        /// </summary>
        private static readonly Point Pos = new Point(20, 10);
        private static readonly Point _printNamePoint = new Point(780, 1100);

        const int previousAddress = 45;
        /// <summary>
        /// A row's y is Pos.Y + me * valuesCache, so row 1 is at 10 + 18 = 28.
        /// </summary>
        const int me = 18; //SOROK TAVOLSAGA

        private static BeszerzesTorzs purchase;
        private static PrintDocument document;

        /// <summary>
        /// valuesCache is the row on the current page, parentValues the index of the next item,
        /// activeId the current page number and nameHandle the page count shown in the footer.
        /// </summary>
        private static int valuesCache;
        private static int parentValues;
        private static int activeId;
        private static int nameHandle;

        private static bool isForeignCurrency;

        /// <summary>
        /// When variablePosition is true the document prints at once; otherwise it is returned
        /// unprinted with the handler attached.
        /// </summary>
        internal static PrintDocument ChangeDatabase(BeszerzesTorzs previousAddress, bool variablePosition)
        {
            activeId = 1;
            parentValues = 0;
            purchase = previousAddress;
            isForeignCurrency = !purchase.Penznem.IsForint;
            // Page count for the footer, so 50 items give 50/45+1 = 2.
            nameHandle = purchase.Beszerzesek.Count / 45 + 1;
            document = new PrintDocument();
            document.PrinterSettings.PrinterName = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;
            document.PrintPage += ChangeDatabase;
            if (variablePosition)
                document.Print();
            return document;
        }

        private static void ChangeDatabase(object previousAddress, PrintPageEventArgs variablePosition)
        {
            // Each page restarts at row 0, and the header leaves the first item at row 14, so 45
            // items end at row 58 (y 1054), above the footer at y 1100.
            valuesCache = 0;

            ChangeDatabase(variablePosition);

            // The loop runs to the end of the list on every page, but only items whose index falls
            // in this page's range of 45 are drawn. While drawing, parentValues and i advance
            // together, so varTmp is the item being numbered.
            for (int i = parentValues; i < purchase.Beszerzesek.Count; i++)
            {
                Beszerzes varTmp = purchase.Beszerzesek[i];
                if (((activeId - 1) * 45 <= parentValues && parentValues < activeId * 45))
                {
                    variablePosition.Graphics.DrawString(parentValues + 1 + ".", LineInvoker.valuesID, Brushes.Black, Pos.X - 10, Pos.Y + me * valuesCache);
                    variablePosition.Graphics.DrawString(varTmp.Termek.Cikkszam, LineInvoker.valuesID, Brushes.Black, Pos.X + 10, Pos.Y + me * valuesCache);
                    // The name is drawn into a 200 by 15 rectangle, which wraps it and clips it to
                    // that box.
                    variablePosition.Graphics.DrawString(varTmp.Termek.Megnevezes, LineInvoker.valuesID, Brushes.Black, new RectangleF(Pos.X + 200, Pos.Y + me * valuesCache, 200, 15));
                    // In a foreign currency the quantity and unit columns move 100 units left,
                    // leaving room for the foreign price column at x 680.
                    variablePosition.Graphics.DrawString(varTmp.Mennyiseg.ToString(), LineInvoker.valuesID, Brushes.Black, Pos.X + (isForeignCurrency ? 520 : 620), Pos.Y + me * valuesCache, LineInvoker.dn);
                    variablePosition.Graphics.DrawString(varTmp.Termek.MennyisegiEgyseg.ToString(), LineInvoker.valuesID, Brushes.Black, Pos.X + (isForeignCurrency ? 530 : 630), Pos.Y + me * valuesCache);
                    if (isForeignCurrency)
                        variablePosition.Graphics.DrawString(LineInvoker.ChangeDatabase(varTmp.ValutasAr, 2), LineInvoker.valuesID, Brushes.Black, _printNamePoint.X - 100, Pos.Y + me * valuesCache, LineInvoker.dn);
                    variablePosition.Graphics.DrawString(LineInvoker.ChangeDatabase(varTmp.TenylegesBeszAr, 2), LineInvoker.valuesID, Brushes.Black, _printNamePoint.X, Pos.Y + me * valuesCache, LineInvoker.dn);
                    parentValues++;
                    valuesCache++;
                }
            }
            variablePosition.Graphics.DrawString(@"Oldal: " + activeId + "/" + nameHandle, LineInvoker.nextUrl, Brushes.Black, _printNamePoint.X, _printNamePoint.Y, LineInvoker.dn);
            activeId++;
            // More pages are requested while items remain; otherwise the totals go under the last
            // item after one skipped row.
            if (parentValues < purchase.Beszerzesek.Count)
                variablePosition.HasMorePages = true;
            else
            {
                valuesCache++;
                // The first total sums quantity times TenylegesBeszAr over all items and is always
                // labelled with Penznem.Forint; a foreign-currency record gets a second line
                // summing quantity times ValutasAr with its own currency sign.
                variablePosition.Graphics.DrawString("Osszesen: " + LineInvoker.ChangeDatabase(purchase.Beszerzesek.Sum(f => f.Mennyiseg * f.TenylegesBeszAr), 2) + @" " + Penznem.Forint, LineInvoker.activeId, Brushes.Black, _printNamePoint.X, Pos.Y + me * valuesCache, LineInvoker.dn);
                if (isForeignCurrency)
                {
                    valuesCache++;
                    variablePosition.Graphics.DrawString(LineInvoker.ChangeDatabase(purchase.Beszerzesek.Sum(f => f.Mennyiseg * f.ValutasAr), 2) + @" " + purchase.Penznem.Jel, LineInvoker.activeId, Brushes.Black, _printNamePoint.X, Pos.Y + me * valuesCache, LineInvoker.dn);
                }
            }
        }

        /// <summary>
        /// Draws the page header and advances valuesCache: the title at row 1, the EmulatorSite
        /// call placed 30 units below it, one skipped row, nine record fields at rows 3 to 11,
        /// column titles at row 13 and a rule at row 14.
        /// </summary>
        private static void ChangeDatabase(PrintPageEventArgs previousAddress)
        {
            // The title's x is (780 - 20) / 2 = 380, and each pre-increment moves valuesCache
            // before that row's y is computed.
            previousAddress.Graphics.DrawString("Beszerzési bizonylat", LineInvoker.activeId, Brushes.Black,
                (_printNamePoint.X - Pos.X) / 2, Pos.Y + me * ++valuesCache, LineInvoker.dp);

            EmulatorSite.ChangeDatabase(previousAddress, new Point(Pos.X + 400, Pos.Y + me * valuesCache + 30), @"Braratra - Inventory", BelsaVia.Adattar.ChangeDatabase.b_);
            valuesCache++;

            previousAddress.Graphics.DrawString("Sorszám: " + purchase.Sorszam, LineInvoker.nextUrl, Brushes.Black, Pos.X, Pos.Y + me * ++valuesCache);
            previousAddress.Graphics.DrawString("Érkeztető azonosító: " + purchase.AminErkezettABeszerzes, LineInvoker.nextUrl, Brushes.Black, Pos.X, Pos.Y + me * ++valuesCache);
            previousAddress.Graphics.DrawString("Bizonylat száma: " + purchase.BizonylatSzam, LineInvoker.nextUrl, Brushes.Black, Pos.X, Pos.Y + me * ++valuesCache);
            previousAddress.Graphics.DrawString("Beszállító: " + purchase.Beszallito, LineInvoker.nextUrl, Brushes.Black, Pos.X, Pos.Y + me * ++valuesCache);
            previousAddress.Graphics.DrawString("Dátum: " + purchase.Datum, LineInvoker.nextUrl, Brushes.Black, Pos.X, Pos.Y + me * ++valuesCache);
            previousAddress.Graphics.DrawString("Felhasználó: " + purchase.Felhasznalo, LineInvoker.nextUrl, Brushes.Black, Pos.X, Pos.Y + me * ++valuesCache);
            previousAddress.Graphics.DrawString("Raktár: " + purchase.Raktar, LineInvoker.nextUrl, Brushes.Black, Pos.X, Pos.Y + me * ++valuesCache);
            previousAddress.Graphics.DrawString("Pénznem: " + purchase.Penznem, LineInvoker.nextUrl, Brushes.Black, Pos.X, Pos.Y + me * ++valuesCache);
            previousAddress.Graphics.DrawString("Árfolyam: " + purchase.Penznem.Arfolyam, LineInvoker.nextUrl, Brushes.Black, Pos.X, Pos.Y + me * ++valuesCache);

            valuesCache += 2;

            previousAddress.Graphics.DrawString("Cikkszám", LineInvoker.activeData, Brushes.Black, Pos.X + 10, Pos.Y + me * valuesCache);
            previousAddress.Graphics.DrawString("Megnevezés", LineInvoker.activeData, Brushes.Black, Pos.X + 200, Pos.Y + me * valuesCache);
            previousAddress.Graphics.DrawString("Mennyiség", LineInvoker.activeData, Brushes.Black, Pos.X + (isForeignCurrency ? 520 : 620), Pos.Y + me * valuesCache, LineInvoker.dn);
            previousAddress.Graphics.DrawString("ME", LineInvoker.activeData, Brushes.Black, Pos.X + (isForeignCurrency ? 530 : 630), Pos.Y + me * valuesCache);
            if (isForeignCurrency)
                previousAddress.Graphics.DrawString("Valutás ár", LineInvoker.activeData, Brushes.Black, _printNamePoint.X - 80, Pos.Y + me * valuesCache, LineInvoker.dn);
            previousAddress.Graphics.DrawString("Beszerzési ár", LineInvoker.activeData, Brushes.Black, _printNamePoint.X, Pos.Y + me * valuesCache, LineInvoker.dn);
            valuesCache++;
            previousAddress.Graphics.DrawLine(LineInvoker.ds, Pos.X, Pos.Y + me * valuesCache, _printNamePoint.X, Pos.Y + me * valuesCache);
        }
    }
}
