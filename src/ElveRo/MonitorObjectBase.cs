/*
 * Prints two kinds of page with System.Drawing printing. ConditionEditor renders one invoice as a
 * receipt. Its ChangeDatabase stores the invoice in static fields (its own and BuilderTree.mw) and
 * hooks OnPrintPage onto the caller's PrintDocument, so the caller must print after that call. The
 * handler then lays out rows from top to bottom with a row counter. MenuItemInfo prints a
 * cash-count sheet: ChangeDatabase stores a map from face value to count, picks one of two
 * configured printers and prints at once, and OnPrintPage draws a fixed grid with one row per
 * denomination and a grand total.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace ElveRo
{
    internal class ConditionEditor
    {
        /// <summary>
        /// OnPrintPage reads this when the event fires. Because it is static, a later
        /// ChangeDatabase call replaces the invoice that every hooked handler prints.
        /// </summary>
        private static AbsztraktSzamla invoice;

        public ConditionEditor()
        {
        }

        /// <summary>
        /// Each call adds another handler, so calling it twice on the same document draws the page
        /// twice per PrintPage event. Nothing prints until the caller prints the document.
        /// </summary>
        internal static void ChangeDatabase(AbsztraktSzamla invoice, PrintDocument document)
        {
            ConditionEditor.invoice = invoice;
            BuilderTree.mw = ConditionEditor.invoice;
            document.PrintPage += OnPrintPage;
        }

        /// <summary>
        /// Chooses a heading by the invoice's runtime subtype, checked in this order. Any other
        /// subtype yields an empty title.
        /// </summary>
        private static string GetTitle(AbsztraktSzamla invoice)
        {
            if (invoice is AspectDesigner)
            {
                return ImageToken.ChangeDatabase(267922);
            }
            if (invoice is PackageLoader)
            {
                return ImageToken.ChangeDatabase(267935);
            }
            if (invoice is SolutionType)
            {
                return ImageToken.ChangeDatabase(267964);
            }
            return string.Empty;
        }

        private static void OnPrintPage(object sender, PrintPageEventArgs args)
        {
            // Row counter: every line is drawn at mq.Y + mp * num, so num only grows. The helpers
            // below take it and return the next free row.
            int num = 0;

            // The header helper returns how many rows it used, which is why this adds to num
            // rather than assigning it.
            num += BuilderTree.ChangeDatabase(args, invoice.Uzletadatok.b_, invoice.Vevo.ChangeDatabase, GetTitle(invoice));
            string text = invoice.SorszamTeljes;
            Dictionary<double, double> dictionary;
            Aspect.EditForm(text, Szamlatipus.blokk, BuilderTree.mr.X - 130, BuilderTree.mq.Y + BuilderTree.mp * (num + 1), args, 120, BuilderTree.mp * 2);

            string s = ImageToken.ChangeDatabase(248978) + invoice.SorszamTeljes;
            args.Graphics.DrawString(s, BuilderTree.parentValues, Brushes.Black, BuilderTree.mq.X, (float)(BuilderTree.mq.Y + BuilderTree.mp * ++num));

            // The cast requires the invoice to be a Szamla at runtime. Any other AbsztraktSzamla
            // subtype throws InvalidCastException here.
            string s2 = ImageToken.ChangeDatabase(267995) + ((Szamla)invoice).FizetesiMod.ToString();
            args.Graphics.DrawString(s2, BuilderTree.parentValues, Brushes.Black, BuilderTree.mq.X, (float)(BuilderTree.mq.Y + BuilderTree.mp * ++num));

            string s3 = ImageToken.ChangeDatabase(268014) + invoice.Kelt.ToShortDateString();
            args.Graphics.DrawString(s3, BuilderTree.parentValues, Brushes.Black, BuilderTree.mq.X, (float)(BuilderTree.mq.Y + BuilderTree.mp * ++num));

            // Leaves one blank row before the item table.
            num++;
            num = BuilderTree.eyv(args, num);
            num = BuilderTree.ChangeDatabase(args, num, EmulatorSite.ChangeDatabase(invoice.Tetelek, invoice.Penznem, Szamlatipus.szamla), invoice.Penznem.Tizedesjegy);
            BuilderTree.ChangeDatabase(args, BuilderTree.mq.Y + BuilderTree.mp * ++num);

            // Sums the gross line totals (unit gross value times quantity) per VAT rate. Rates are
            // double keys, so only exactly equal values merge. For example, two lines at rate 27
            // with 500×2 and 300×1 give {27: 1300}.
            dictionary = new Dictionary<double, double>();
            foreach (SzamlaTetel item in invoice.Tetelek)
            {
                if (dictionary.ContainsKey(item.Afa.Mertek))
                {
                    dictionary[item.Afa.Mertek] += item.BruttoErtek * item.Mennyiseg;
                }
                else
                {
                    dictionary.Add(item.Afa.Mertek, item.BruttoErtek * item.Mennyiseg);
                }
            }
            // The discount row is drawn only when the discount is nonzero. num++ passes the
            // current row and then advances it.
            if (invoice.Kedvezmeny != 0.0)
            {
                BuilderTree.ChangeDatabase(args, num++, BuilderTree.parentValues, ImageToken.ChangeDatabase(265605), invoice.Kedvezmeny.ToString() + ImageToken.ChangeDatabase(248973));
            }
            foreach (KeyValuePair<double, double> item2 in dictionary)
            {
                // Applies the percentage discount to each rate's sum and rounds to the currency's
                // decimal places. With a discount of 10, 1300 becomes 1300 × 0.9 = 1170.
                num = BuilderTree.ChangeDatabase(args, num, BuilderTree.parentValues, item2.Key.ToString() + ImageToken.ChangeDatabase(268051), Math.Round(item2.Value * ((100.0 - invoice.Kedvezmeny) / 100.0), invoice.Penznem.Tizedesjegy).ToString());
            }

            string s4 = ImageToken.ChangeDatabase(267497);
            args.Graphics.DrawString(s4, BuilderTree.valuesCache, Brushes.Black, BuilderTree.mq.X, (float)(BuilderTree.mq.Y + BuilderTree.mp * ++num));

            // The amount goes on the same row as the label (num, not ++num), anchored at mr.X. num
            // is advanced only afterwards.
            string s5 = invoice.TeljesOsszeg + ImageToken.ChangeDatabase(795) + invoice.Penznem.Nev;
            args.Graphics.DrawString(s5, BuilderTree.valuesCache, Brushes.Black, BuilderTree.mr.X, (float)(BuilderTree.mq.Y + BuilderTree.mp * num), LineInvoker.dn);
            num++;

            if (BelsaVia.Adattar.ChangeDatabase.CegNev != ImageToken.ChangeDatabase(268070))
            {
                // x is half the gap between mq.X and mr.X.
                float x = (BuilderTree.mr.X - BuilderTree.mq.X) / 2;
                args.Graphics.DrawString(ImageToken.ChangeDatabase(268105), BuilderTree.parentValues, Brushes.Black, x, (float)(BuilderTree.mq.Y + BuilderTree.mp * ++num), LineInvoker.dp);
            }

            num = BuilderTree.ChangeDatabase(args, num, invoice.Felhasznalo.TeljesNev, invoice.Peldanyszam, 1, ImageToken.ChangeDatabase(268164), invoice.ExtraMegjegyzes);
            // Leaves two blank rows before the closing image.
            num += 2;
            if (invoice.Uzletadatok.PenztargepesEladasZarokep != null)
            {
                Image penztargepesEladasZarokep = invoice.Uzletadatok.PenztargepesEladasZarokep;
                // The Y position is mq.Y + num * mp, like the text rows above.
                args.Graphics.DrawImage(penztargepesEladasZarokep, new Point(BuilderTree.mq.X - 10, BuilderTree.mq.Y + num * BuilderTree.mp));
            }
        }
    }

    internal class MenuItemInfo
    {
        private const int RowHeight = 19;

        private static Dictionary<int, int> counts;

        /// <summary>
        /// Maps row index 1..13 of the printed table to a face value, largest first. OnPrintPage
        /// looks up rows by index and counts by face value.
        /// </summary>
        private static readonly Dictionary<int, int> denominations;

        static MenuItemInfo()
        {
            denominations = new Dictionary<int, int>();
            denominations.Add(1, 20000);
            denominations.Add(2, 10000);
            denominations.Add(3, 5000);
            denominations.Add(4, 2000);
            denominations.Add(5, 1000);
            denominations.Add(6, 500);
            denominations.Add(7, 200);
            denominations.Add(8, 100);
            denominations.Add(9, 50);
            denominations.Add(10, 20);
            denominations.Add(11, 10);
            denominations.Add(12, 5);
            denominations.Add(13, 1);
        }

        public MenuItemInfo()
        {
        }

        /// <summary>
        /// counts is keyed by face value, with piece counts as values; any denomination missing
        /// from it prints a placeholder. Print() raises PrintPage before it returns, so the static
        /// field is read during this call.
        /// </summary>
        public static void ChangeDatabase(Dictionary<int, int> counts, bool receiptPrinter)
        {
            MenuItemInfo.counts = counts;
            PrintDocument printDocument = new PrintDocument();
            // true selects the receipt-printer setting, false the invoice-printer setting.
            if (receiptPrinter)
            {
                printDocument.PrinterSettings.PrinterName = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.BlokkNyomtato;
            }
            else
            {
                printDocument.PrinterSettings.PrinterName = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;
            }
            printDocument.PrintPage += OnPrintPage;
            printDocument.Print();
        }

        private static void OnPrintPage(object sender, PrintPageEventArgs args)
        {
            // All coordinates below are offsets from this origin. With X = -240, the table's left
            // edge at +200 lands at x = -40.
            Point point = new Point(-240, 0);
            int result = 0;
            args.Graphics.DrawString(ImageToken.ChangeDatabase(268179), LineInvoker.pathHeader, Brushes.Black, (float)(point.X + 300), (float)(point.Y + 20));
            args.Graphics.DrawRectangle(LineInvoker.dt, point.X + 200, point.Y + 45, 350, 19);
            // Draws 14 rows of height 19. Row 0 is the header and rows 1 to 13 each hold one
            // denomination. The four columns are 100, 100, 50 and 100 wide, 350 in total, matching
            // the outline drawn just above.
            for (int i = 0; i <= 13; i++)
            {
                args.Graphics.DrawRectangle(LineInvoker.ds, point.X + 200, point.Y + 45 + i * 19, 100, 19);
                args.Graphics.DrawRectangle(LineInvoker.ds, point.X + 300, point.Y + 45 + i * 19, 100, 19);
                args.Graphics.DrawRectangle(LineInvoker.ds, point.X + 400, point.Y + 45 + i * 19, 50, 19);
                args.Graphics.DrawRectangle(LineInvoker.ds, point.X + 450, point.Y + 45 + i * 19, 100, 19);
                if (i != 0)
                {
                    args.Graphics.DrawString(ImageToken.ChangeDatabase(210505), LineInvoker.pathHeader, Brushes.Black, point.X + 405, (float)(point.Y + 47 + i * 19));
                    args.Graphics.DrawString(MenuItemInfo.denominations[i] + ImageToken.ChangeDatabase(5595), LineInvoker.pathHeader, Brushes.Black, point.X + 295, (float)(point.Y + 47 + 19 * i), LineInvoker.dn);
                    // Rows whose face value is missing from counts show the placeholder in both
                    // the count and subtotal cells and add nothing to result.
                    if (MenuItemInfo.counts.ContainsKey(MenuItemInfo.denominations[i]))
                    {
                        args.Graphics.DrawString(MenuItemInfo.counts[MenuItemInfo.denominations[i]].ToString(), LineInvoker.pathHeader, Brushes.Black, point.X + 395, (float)(point.Y + 47 + 19 * i), LineInvoker.dn);
                        // Example: if counts holds 3 for face value 5000 (row 3), the row shows 3
                        // and 15000, and result grows by 15000.
                        args.Graphics.DrawString((MenuItemInfo.counts[MenuItemInfo.denominations[i]] * MenuItemInfo.denominations[i]).ToString(), LineInvoker.pathHeader, Brushes.Black, point.X + 455, (float)(point.Y + 47 + 19 * i));
                        result += MenuItemInfo.counts[MenuItemInfo.denominations[i]] * MenuItemInfo.denominations[i];
                    }
                    else
                    {
                        args.Graphics.DrawString(ImageToken.ChangeDatabase(78018), LineInvoker.pathHeader, Brushes.Black, point.X + 395, (float)(point.Y + 47 + 19 * i), LineInvoker.dn);
                        args.Graphics.DrawString(ImageToken.ChangeDatabase(78018), LineInvoker.pathHeader, Brushes.Black, point.X + 455, (float)(point.Y + 47 + 19 * i));
                    }
                }
            }
            // Header texts for row 0, drawn over the grid after the loop.
            args.Graphics.DrawString(ImageToken.ChangeDatabase(268222), LineInvoker.pathHeader, Brushes.Black, point.X + 295, (float)(point.Y + 47), LineInvoker.dn);
            args.Graphics.DrawString("", LineInvoker.pathHeader, Brushes.Black, point.X + 305, (float)(point.Y + 47));
            args.Graphics.DrawString("", LineInvoker.pathHeader, Brushes.Black, point.X + 405, (float)(point.Y + 47));
            args.Graphics.DrawString(ImageToken.ChangeDatabase(268235), LineInvoker.pathHeader, Brushes.Black, point.X + 455, (float)(point.Y + 47));
            // 266 = 14 × 19, so the total row sits directly under the 14-row grid. Its last cell
            // is outlined again with the dt pen.
            args.Graphics.DrawRectangle(LineInvoker.ds, point.X + 200, point.Y + 45 + 266, 350, 19);
            args.Graphics.DrawRectangle(LineInvoker.dt, point.X + 450, point.Y + 45 + 266, 100, 19);
            args.Graphics.DrawString(ImageToken.ChangeDatabase(268252), LineInvoker.pathHeader, Brushes.Black, point.X + 240, (float)(point.Y + 47 + 266));
            args.Graphics.DrawString(result.ToString(), LineInvoker.pathHeader, Brushes.Black, point.X + 455, (float)(point.Y + 47 + 266));
            // 304 = 16 × 19, two rows below the total row. Prints the current date and time on the
            // left, then the TeljesNev from BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase on
            // the right.
            args.Graphics.DrawString(DateTime.Now.Date.ToShortDateString() + ImageToken.ChangeDatabase(795) + DateTime.Now.ToShortTimeString(), LineInvoker.pathHeader, Brushes.Black, point.X + 250, (float)(point.Y + 45 + 304));
            args.Graphics.DrawString(BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase.TeljesNev, LineInvoker.pathHeader, Brushes.Black, point.X + 500, (float)(point.Y + 45 + 304), LineInvoker.dn);
        }
    }
}
