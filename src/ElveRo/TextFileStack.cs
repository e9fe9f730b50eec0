/*
 * Prints an invoice through a PrintDocument, drawing one page per PrintPage event, with all state
 * held in static fields. ChangeDatabase resets the counters and stores the invoice, and it
 * subscribes OnPrintPage only when the invoice's l_ is set. Each page draws the header through
 * DrawHeader, the column header and the item rows continuing from itemIndex, the summary block on
 * the final page, and the signature boxes through DrawSignatures. When the language is not Magyar,
 * Hungarian labels are printed next to the localized ones.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace ElveRo
{
    class TextFileStack
    {
        /// <summary>
        /// Set from LineInvoker.EditForm with the decimal count, once in setup and again on each
        /// page from printData.Tizedesjegyek.
        /// </summary>
        static string numberFormat;

        static int currentPage;

        /// <summary>
        /// The value computed in setup is replaced on each page by printData.Osszegzes.Oldalszam,
        /// and the HasMorePages check uses that replacement.
        /// </summary>
        static int pageCount;

        private static Dictionary<double, List<SzamlaTetel>> itemGroups;

        private static Szamla invoice;

        /// <summary>
        /// While this is true, the summary is held back and the page that would have been last
        /// requests one more page. Any page that does not draw the summary clears it.
        /// </summary>
        private static bool skipSummary;

        private static int copies;

        private static WindowLoader printData;

        private static int itemIndex;

        private static bool printOption;

        /// <summary>
        /// Counts the pages that were followed by another page; setup resets it to 0.
        /// </summary>
        private static int pageBreaks;

        private static BelsaVia.SzamlaTetelNyomtatasiTipus itemPrintType;

        /// <summary>
        /// Sets up the static state for one invoice before printing and stores option in
        /// printOption.
        /// </summary>
        public static void ChangeDatabase(Szamla szamla, PrintDocument document, int copyCount, BelsaVia.Szamlatipus tipus, bool option)
        {
            TextFileStack.printOption = option;
            // The note joins the invoice's own remark and Adattar's SzamlaMegjegyzes, separated by
            // a newline. It is only passed by ref into the page-count calculation below.
            string note = szamla.ExtraMegjegyzes + "\n" + BelsaVia.Adattar.ChangeDatabase.SzamlaMegjegyzes;
            document.PrintController = new StandardPrintController();
            document.DocumentName = szamla.SorszamTeljes;
            TextFileStack.itemIndex = 0;
            TextFileStack.currentPage = 1;
            TextFileStack.itemGroups = new Dictionary<double, List<SzamlaTetel>>();
            TextFileStack.copies = copyCount;
            TextFileStack.pageBreaks = 0;
            TextFileStack.invoice = szamla;
            TextFileStack.numberFormat = LineInvoker.EditForm(szamla.Penznem.Tizedesjegy);
            // Without l_ there is no print data, and OnPrintPage is not subscribed because it
            // reads l_ without a null check.
            if (TextFileStack.invoice.l_ != null)
            {
                TextFileStack.printData = TextFileStack.invoice.l_;
                TextFileStack.itemPrintType = BelsaVia.SzamlaTetelNyomtatasiTipus.szamla;
            }
            else
            {
                TextFileStack.printData = null;
            }
            // These alignments are set on shared static LineInvoker objects before any page is
            // drawn, so every later drawing that uses them, AssistantConverter's included, sees
            // these settings.
            LineInvoker.dn.Alignment = StringAlignment.Far;
            LineInvoker.dp.Alignment = StringAlignment.Center;
            TextFileStack.pageCount = LineInvoker.ChangeDatabase(44, 8, TextFileStack.itemGroups, TextFileStack.pageCount, TextFileStack.invoice.Tetelek, ref note);
            if (TextFileStack.printData != null)
            {
                document.PrintPage += new PrintPageEventHandler(OnPrintPage);
            }
        }

        private static void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            // foreign is true for any language whose NyelvNeve is not exactly "Magyar". It adds
            // Hungarian labels beside the localized ones in the header, the page label and the
            // signature boxes.
            bool foreign = TextFileStack.invoice.l_.Nyelv.NyelvNeve != "Magyar";
            TextFileStack.pageCount = TextFileStack.printData.Osszegzes.Oldalszam;
            TextFileStack.numberFormat = LineInvoker.EditForm(TextFileStack.printData.Tizedesjegyek);
            int left = LineInvoker.du;
            Point tableTop = new Point(left, 250);
            TextFileStack.DrawHeader(e, foreign);
            Point topLeft = LineInvoker.dy;
            Point topRight = LineInvoker.dz;
            EmulatorSite.ChangeDatabase(e, TextFileStack.printData.Nyelv, TextFileStack.itemPrintType, foreign, topRight.X, tableTop, LineInvoker.dz.X - LineInvoker.dy.X, 45, BelsaVia.keretezesModja.keretes);
            // The item rows are sorted in place before each page's rows are drawn, so itemIndex
            // counts into the sorted order on every page.
            TextFileStack.printData.Szamlatetelek.Sort();
            int rowIndex, rowHeight;
            Point tableEnd;
            Point lastPosition = EmulatorSite.ChangeDatabase(e,
                                     TextFileStack.printData.Nyelv,
                                     TextFileStack.itemPrintType,
                                     TextFileStack.printData.Szamlatetelek, TextFileStack.printData.Penznem.Tizedesjegy,
                                     ref TextFileStack.itemIndex, TextFileStack.currentPage, left, 45, topRight.X, tableTop, 44, out rowIndex, out rowHeight, out tableEnd,
                                     TextFileStack.invoice.Forditottafa);
            // Example: with Oldalszam 2, page 1 requests another page and increments pageBreaks.
            // Page 2 ends the job unless skipSummary holds it back.
            if (TextFileStack.pageCount > TextFileStack.currentPage)
            {
                e.HasMorePages = true;
                TextFileStack.pageBreaks++;
            }
            else
            {
                e.HasMorePages = false;
            }
            // The else branch covers both ordinary pages and a held-back last page. It forces
            // HasMorePages to true and clears skipSummary, so a held-back summary prints on the
            // following page.
            if (!e.HasMorePages && !TextFileStack.skipSummary)
            {
                EmulatorSite.ChangeDatabase(e, foreign, left, tableEnd, topRight.X, rowHeight, rowIndex, topLeft, TextFileStack.printData.Osszegzes, TextFileStack.printData.Nyelv, TextFileStack.printData.Megjegyzes,
                                    TextFileStack.printData.Penznem, TextFileStack.invoice.Penznem.Arfolyam, TextFileStack.printData.SzamlaVegiMegjegyzesKoversege, TextFileStack.printData.SzamlaVegiMegjegyzesNagysaga,
                                    TextFileStack.printData.Vevo.alanyiAdoMentes, TextFileStack.invoice.Forditottafa);
            }
            else
            {
                TextFileStack.skipSummary = false;
                e.HasMorePages = true;
            }
            // The signature boxes are drawn on every page, after the summary when there is one.
            TextFileStack.DrawSignatures(e, foreign, topLeft, topRight);
            TextFileStack.currentPage++;
        }

        /// <summary>
        /// Draws the title, the issuer and buyer block, the invoice details, the serial-number
        /// element, the logo and the page label above the table.
        /// </summary>
        private static void DrawHeader(PrintPageEventArgs e, bool foreign)
        {
            string title = TextFileStack.GetTitle((AbsztraktSzamla)TextFileStack.invoice, foreign);
            EmulatorSite.ChangeDatabase(e, foreign, TextFileStack.printData.SzamlaKiallito, title, true, TextFileStack.printData.Vevo, TextFileStack.printData.Nyelv, true);
            ActivityLoader details = new ActivityLoader(TextFileStack.invoice.FizetesiMod.ToString(), DateTime.MinValue, TextFileStack.invoice.Kelt, DateTime.MinValue,
                                              TextFileStack.invoice.SorszamTeljes, TextFileStack.invoice.Sorszam);
            EmulatorSite.ChangeDatabase(e, foreign, details, TextFileStack.invoice.Nyelv, LineInvoker.dz.X, LineInvoker.dy, LineInvoker.dx, TextFileStack.invoice.Tipus, true);
            Aspect.ChangeDatabase(details.Sorszam, TextFileStack.invoice.Tipus, Convert.ToInt32(LineInvoker.dz.X) - 210, Convert.ToInt32(LineInvoker.dx.Y) - 33, e);
            Point topLeft = LineInvoker.dy;
            EmulatorSite.ChangeDatabase(e, topLeft.Y, 390, TextFileStack.invoice.Uzletadatok.Logo);
            // The page label puts Oldalszam before currentPage, so the first of two pages reads
            // "2/1". When foreign is true, the Hungarian Oldal word comes before the localized
            // one.
            e.Graphics.DrawString(TextFileStack.printData.Osszegzes.Oldalszam + "/" + TextFileStack.currentPage + " " +
                                   ((foreign) ? SzamlaNyelv.Magyar.Oldal + " " : string.Empty) +
                                   TextFileStack.printData.Nyelv.Oldal,
                                   LineInvoker.valuesID, System.Drawing.Brushes.Black, LineInvoker.dz.X, topLeft.Y - 15, LineInvoker.dn);
            
        }

        /// <summary>
        /// The invoice's runtime type picks the kind word. The checks run in order and the first
        /// match wins, so a type that derives from two of these classes gets the earlier word. When
        /// nothing matches, kind stays empty.
        /// </summary>
        private static string GetTitle(AbsztraktSzamla szamla, bool foreign)
        {
            string kind = string.Empty;
            if (TextFileStack.invoice is FunctionCollection)
            {
                kind += "Sztonó ";
            }
            else if (TextFileStack.invoice is PackageLoader)
            {
                kind += "Sztonó ";
            }
            else if (TextFileStack.invoice is SolutionType)
            {
                kind += "Teljesítési igazolás ";
            }
            else if (TextFileStack.invoice is RegistrySite)
            {
                kind += "Gyorsbekérő ";
            }
            else if (TextFileStack.invoice is MemoryProvider)
            {
                kind += "Díjbekérő ";
            }
            else if (TextFileStack.invoice is NodeType)
            {
                kind += "Saját kiadású bizonylat";
            }
            // A NodeType invoice gives "Számla Saját kiadású bizonylat". The other kind words end
            // in a space, so those titles end with one too, and an unmatched type gives "Számla "
            // with a trailing space.
            string title = "Számla" + " " + kind ;
            return title;
        }

        private static void DrawSignatures(PrintPageEventArgs e, bool foreign, Point topLeft, Point topRight)
        {
            // top is the top edge of the signature boxes, 60 units above topRight.Y. The date
            // caption and the element drawn after it sit 65 units below top.
            int top = TextFileStack.ChangeDatabase(e, TextFileStack.printData.Nyelv, TextFileStack.invoice.Felhasznalo, TextFileStack.invoice.Raktar, foreign, ref topLeft, ref topRight);
            EmulatorSite.ChangeDatabase(e, topRight.X, top + 65, LineInvoker.dn);
            e.Graphics.DrawString("Dátum/Date/Datum", LineInvoker.valuesID, Brushes.Black, topLeft.X + 3, top + 65);
        }

        /// <summary>
        /// Draws three equal boxes, 60 units tall, whose bottom edge is right.Y, and returns their
        /// top Y. Example: left.X 20 and right.X 800 give width 260, with boxes at X 20, 280 and
        /// 540. The middle text starts at a fixed left.X + 273 rather than at left.X + width.
        /// </summary>
        public static int ChangeDatabase(PrintPageEventArgs e, SzamlaNyelv nyelv, BelsaVia.Felhasznalo user, BelsaVia.Alaposztalyok.Raktar warehouse, bool showLabels, ref Point left, ref Point right)
        {
            int top = right.Y - 60;
            int width = (right.X - left.X) / 3;
            e.Graphics.DrawRectangle(LineInvoker.ds, left.X, top, width, 60);
            e.Graphics.DrawRectangle(LineInvoker.ds, left.X + width, top, width, 60);
            e.Graphics.DrawRectangle(LineInvoker.ds, left.X + (width * 2), top, width, 60);
            e.Graphics.DrawString((showLabels ? SzamlaNyelv.Magyar.Kiallito + ":" + " " : string.Empty) + nyelv.Kiallito, LineInvoker.filterDisposed, Brushes.Black, left.X + 3, top + 5);
            // The middle box adds the user's full name and the warehouse name after the localized
            // label, separated by commas.
            e.Graphics.DrawString((showLabels ? SzamlaNyelv.Magyar.AtveteliFeljegyzes + ":" + " " : string.Empty) + nyelv.AtveteliFeljegyzes + ", " + user.TeljesNev + ", " + warehouse.Nev, LineInvoker.filterDisposed, Brushes.Black, left.X + 273, top + 5);
            e.Graphics.DrawString((showLabels ? SzamlaNyelv.Magyar.Atvevo + ":" + " " : string.Empty) + nyelv.Atvevo, LineInvoker.filterDisposed, Brushes.Black, left.X + (width * 2) + 3, top + 5);
            return top;
        }
    }
}
