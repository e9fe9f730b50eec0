/*
 * Prints four kinds of record as multi-page documents through the PrintPage event of a
 * System.Drawing.Printing.PrintDocument, one static class per record type. Each public entry
 * method stores the record, resets the static page and row counters, and hooks the page handler;
 * most of them also work out the total page count up front. The handler draws the header blocks
 * and then calls a body method that continues the item table from where the previous page stopped,
 * sets HasMorePages, draws a bottom block and advances the page number. All progress lives in
 * static fields, so each class handles one job at a time, and the entry method must run before any
 * page is printed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Szamlak;
using System.Drawing.Printing;
using BelsaVia.Alaposztalyok;


namespace ElveRo
{
    /// <summary>
    /// Prints a MemoryEventArgs record with proforma headers, an item table, a totals block on the
    /// last page and a boxed footer. Unlike the other entry points, ChangeDatabase here only
    /// attaches the page handler; the caller must call Print on the document.
    /// </summary>
    class TemplateToken
    {
        static MemoryEventArgs document;
        static PrintDocument printDocument;
        static int pageCount;
        /// <summary>
        /// The 1-based number of the page being printed. It is compared with pageCount to set
        /// HasMorePages and is incremented after each page.
        /// </summary>
        static int variablePosition;
        /// <summary>
        /// Row cursor passed by ref to the table drawer, so each page resumes after the last row
        /// drawn on the previous page.
        /// </summary>
        static int valuesCache;
        /// <summary>
        /// Filled by the table drawer as an out value and passed on to the totals drawer on the
        /// last page.
        /// </summary>
        static int parentValues;
        static bool extraPage;
        /// <summary>
        /// Holds the entry method's int argument, which is printed in the copy line under the
        /// footer boxes.
        /// </summary>
        static int activeId;

        public static void ChangeDatabase(MemoryEventArgs previousAddress, PrintDocument variablePosition, int valuesCache)
        {
            parentValues = 0;
            printDocument = variablePosition;
            // StandardPrintController sends pages to the printer without the status dialog that
            // the default controller shows.
            printDocument.PrintController = new StandardPrintController();

            TemplateToken.document = previousAddress;

            activeId = valuesCache;

            // The full note text is the extra note, a separator and the global invoice note. It is
            // passed by ref to the page counter, which may rewrite it.
            string megjegyzes = previousAddress.ExtraMegjegyzes + ImageToken.ChangeDatabase(265270) + Adattar.ChangeDatabase.SzamlaMegjegyzes;
            // Pages start at 1, so `pageCount > variablePosition` holds on every page but the
            // last. For example, with pageCount 3, pages 1 and 2 set HasMorePages and page 3
            // clears it.
            TemplateToken.variablePosition = 1;

            TemplateToken.valuesCache = 0;

            Dictionary<double, List<SzamlaTetel>> struPontok = new Dictionary<double, List<SzamlaTetel>>();
            // HasMorePages depends only on this precomputed count, not on where the table drawer
            // actually stops. The count must therefore match how many rows the body fits on a page
            // (the body passes 40 to the table drawer).
            pageCount = LineInvoker.ChangeDatabase(40, 10, struPontok, pageCount, TemplateToken.document.Tetelek, ref megjegyzes);


            printDocument = variablePosition;
            // Printing starts only when the caller calls Print. The handler then runs once per
            // page until HasMorePages stays false.
            printDocument.PrintPage += new PrintPageEventHandler(ChangeDatabase);


        }



        static void ChangeDatabase(object sender, PrintPageEventArgs variablePosition)
        {
            ActivityLoader header = TemplateToken.document.ChangeDatabase;


            // The seller block uses the EditForm business data when the currency is not forint,
            // and b_ otherwise.
            EmulatorSite.ChangeDatabase(variablePosition, false, !TemplateToken.document.Penznem.IsForint ? TemplateToken.document.Uzletadatok.EditForm : TemplateToken.document.Uzletadatok.b_, ImageToken.ChangeDatabase(269950),
     true, TemplateToken.document.Vevo.ChangeDatabase, Adattar.eqo(), true);

            EmulatorSite.ChangeDatabase(variablePosition, false, header, SzamlaNyelv.Magyar, (float)LineInvoker.dz.X, LineInvoker.dy, LineInvoker.dx, Szamlatipus.proforma, true);

            ChangeDatabase(variablePosition);
        }

        /// <summary>
        /// Draws one page body. It continues the item table, frames it, decides whether more pages
        /// follow, puts the totals on the final page and adds the footer.
        /// </summary>
        static void ChangeDatabase(PrintPageEventArgs e)
        {
            int lastRow;
            Point left = LineInvoker.dy;
            Point right = LineInvoker.dz;



            // The table always starts at y = 250, below the header blocks drawn by the handler.
            Point tablePosition = new Point(left.X, 250);


            Point summaryPosition = new Point(left.X + 10, tablePosition.Y + LineInvoker.dw + 35);
            List<ContextSerializer> rows = EmulatorSite.ChangeDatabase(TemplateToken.document.Tetelek, TemplateToken.document.Penznem, Szamlatipus.szamla);
            // valuesCache is advanced by ref past the rows drawn on this page. The out values
            // report where the table ended, so the totals block can be placed under it, and the
            // returned point positions the frame drawn next.
            tablePosition = EmulatorSite.ChangeDatabase(e, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.proforma, rows, TemplateToken.document.Penznem.Tizedesjegy, ref TemplateToken.valuesCache, variablePosition, left.X, LineInvoker.dw, right.X, tablePosition, 40, out TemplateToken.parentValues, out lastRow, out summaryPosition, false);

            EmulatorSite.ChangeDatabase(e, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.proforma, false, right.X, tablePosition, LineInvoker.dz.X - LineInvoker.dy.X, LineInvoker.dw, keretezesModja.keretes);

            if (pageCount > variablePosition)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }



            // The totals block is drawn only on the page where HasMorePages came out false, so it
            // appears once, after the last item rows.
            if (!e.HasMorePages && !extraPage)
            {
                MemoryLayout summary = EmulatorSite.ChangeDatabase(TemplateToken.document.TeljesOsszeg, TemplateToken.document.Kedvezmeny, pageCount, TemplateToken.document.Tetelek, TemplateToken.document.Penznem);
                EmulatorSite.ChangeDatabase(e, false, left.X, summaryPosition, right.X, lastRow, TemplateToken.parentValues, left, summary, SzamlaNyelv.Magyar, LineInvoker.ChangeDatabase(TemplateToken.document.ExtraMegjegyzes + Adattar.ChangeDatabase.SzamlaMegjegyzes, 106), TemplateToken.document.Penznem, TemplateToken.document.Penznem.Arfolyam, false, 8, false, false);
            }
            else
            {
                extraPage = false;
                e.HasMorePages = true;
            }


            // The footer's bottom edge is at y = 1050. The footer method subtracts its 60-pixel
            // height, so the boxes span y 990 to 1050.
            Point footerPosition = new Point(LineInvoker.du, 1050);

            ChangeDatabase(e, left, footerPosition, LineInvoker.dv, variablePosition);

            // The page number is incremented only after the footer, so the footer shows the
            // current page.
            variablePosition++;
        }


        /// <summary>
        /// The parameters reuse static field names: variablePosition is the left margin point,
        /// valuesCache is the footer's bottom-left point, and activeId is the current page number.
        /// The static fields are reached only through the TemplateToken prefix.
        /// </summary>
        static void ChangeDatabase(PrintPageEventArgs e, Point variablePosition, Point valuesCache, float parentValues, int activeId)
        {
            int v;
            v = 60;


            // After this step Y is the top of the 60-pixel box row.
            valuesCache.Y -= v;

            e.Graphics.DrawRectangle(LineInvoker.ds, valuesCache.X, valuesCache.Y, 180, v);
            e.Graphics.DrawRectangle(LineInvoker.ds, valuesCache.X + 180, valuesCache.Y, 180, v);
            e.Graphics.DrawRectangle(LineInvoker.ds, valuesCache.X + 360, valuesCache.Y, 230, v);
            // The fourth box fills the rest of the width: dz.X − 590 − left.X. For example, with
            // dz.X 800 and left.X 20 it is 190 wide and ends at x = 800 when the footer X equals
            // left.X.
            e.Graphics.DrawRectangle(LineInvoker.ds, valuesCache.X + 590, valuesCache.Y, LineInvoker.dz.X - 590 - variablePosition.X, v);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(264210), LineInvoker.valuesID, Brushes.Black, valuesCache.X + 3, valuesCache.Y + 5);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(264229), LineInvoker.valuesID, Brushes.Black, valuesCache.X + 183, valuesCache.Y + 5);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269967), LineInvoker.valuesID, Brushes.Black, valuesCache.X + 363, valuesCache.Y + 5);
            e.Graphics.DrawString(TemplateToken.document.Felhasznalo.TeljesNev, LineInvoker.valuesID, Brushes.Black, valuesCache.X + 363, valuesCache.Y + 17);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(270012), LineInvoker.valuesID, Brushes.Black, valuesCache.X + 593, valuesCache.Y + 5);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(270047), LineInvoker.valuesID, Brushes.Black, valuesCache.X + 593, valuesCache.Y + 22);
            // The static activeId is printed after Peldanyszam, 65 pixels below the box tops, that
            // is 5 pixels under the boxes.
            e.Graphics.DrawString(TemplateToken.document.Peldanyszam + ImageToken.ChangeDatabase(270070) + TemplateToken.activeId + ImageToken.ChangeDatabase(270077),
                LineInvoker.valuesID, Brushes.Black, valuesCache.X + 3, valuesCache.Y + 65);

            // Here activeId is the parameter, so the text gives the total page count first and
            // then the current page. It is drawn at the right margin X using the dn format.
            e.Graphics.DrawString(pageCount + ImageToken.ChangeDatabase(264175) + activeId + ImageToken.ChangeDatabase(265124),
                LineInvoker.valuesID, Brushes.Black, LineInvoker.dz.X, valuesCache.Y + 65, LineInvoker.dn);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(265391), LineInvoker.valuesID, Brushes.Black, valuesCache.X + 200, valuesCache.Y + 65);
            EmulatorSite.ChangeDatabase(e, valuesCache.X + 400, valuesCache.Y + 75);
        }
    }



    /// <summary>
    /// Prints an AbsztraktSzamla with raktarjegy headers and the item table, without a totals
    /// block. Its entry method starts printing immediately.
    /// </summary>
    class ResourceSerializer
    {
        static AbsztraktSzamla document;
        static PrintDocument printDocument;
        static int pageCount;
        static int variablePosition;
        static int valuesCache;
        static int parentValues;

        public static void ChangeDatabase(AbsztraktSzamla previousAddress, PrintDocument variablePosition)
        {
            parentValues = 0;
            printDocument = variablePosition;
            printDocument.PrintController = new StandardPrintController();
            ResourceSerializer.document = previousAddress;

            string megjegyzes = previousAddress.ExtraMegjegyzes + ImageToken.ChangeDatabase(265270) + Adattar.ChangeDatabase.SzamlaMegjegyzes;
            ResourceSerializer.variablePosition = 1;
            ResourceSerializer.document = previousAddress;

            valuesCache = 0;



            Dictionary<double, List<SzamlaTetel>> struPontok = new Dictionary<double, List<SzamlaTetel>>();
            // As in TemplateToken, HasMorePages later depends only on this count.
            pageCount = LineInvoker.ChangeDatabase(44, 0, struPontok, pageCount, ResourceSerializer.document.Tetelek, ref megjegyzes);

            printDocument = variablePosition;
            printDocument.PrintPage += new PrintPageEventHandler(ChangeDatabase);
            // Print runs synchronously and raises PrintPage once per page, so by the time it
            // returns the static counters reflect the finished job.
            printDocument.Print();
        }

        static void ChangeDatabase(object sender, PrintPageEventArgs variablePosition)
        {
            string kezd = ResourceSerializer.document.SorszamTeljes;
            kezd = kezd.Replace(ImageToken.ChangeDatabase(132472), DateTime.Now.Year.ToString());

            ActivityLoader header = ResourceSerializer.document.ChangeDatabase;
            // The payment method and the due and completion dates are blanked before the header is
            // drawn, with DateTime.MinValue standing for no date.
            header.FizetesiMod = null;
            header.FizHat = DateTime.MinValue;
            header.Teljesites = DateTime.MinValue;
            // The seller block always uses the global business data b_, not any data carried by
            // the document.
            EmulatorSite.ChangeDatabase(variablePosition, false, Adattar.ChangeDatabase.b_, ImageToken.ChangeDatabase(270096), true, ResourceSerializer.document.Vevo.ChangeDatabase, Adattar.eqo(), true);

            EmulatorSite.ChangeDatabase(variablePosition, false, header, SzamlaNyelv.Magyar, (float)LineInvoker.dz.X, LineInvoker.dy, LineInvoker.dx, Szamlatipus.raktarjegy, true);

            ChangeDatabase(variablePosition);
        }

        static void ChangeDatabase(PrintPageEventArgs e)
        {
            int lastRow;
            Point left = LineInvoker.dy;
            Point right = LineInvoker.dz;



            Point tablePosition = new Point(left.X, 250);


            Point summaryPosition = new Point(left.X + 10, tablePosition.Y + LineInvoker.dw + 35);
            // The table frame is drawn before the rows here; TemplateToken draws it after them.
            EmulatorSite.ChangeDatabase(e, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.raktarjegy, false, right.X, tablePosition, LineInvoker.dz.X - LineInvoker.dy.X, LineInvoker.dw, keretezesModja.keretes);
            List<ContextSerializer> rows = EmulatorSite.ChangeDatabase(ResourceSerializer.document.Tetelek, ResourceSerializer.document.Penznem, Szamlatipus.szamla);
            // Amounts use forint decimal places whatever the document's currency is.
            tablePosition = EmulatorSite.ChangeDatabase(e, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.raktarjegy, rows, Penznem.Forint.Tizedesjegy, ref valuesCache, variablePosition, left.X, LineInvoker.dw, right.X, tablePosition, 40, out parentValues, out lastRow, out summaryPosition, false);

            if (pageCount > variablePosition)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            int v;
            v = right.Y - 80;
            // v + 80 + 5 equals right.Y + 5, so with right.Y 1100 this block goes at y 1105,
            // horizontally at half the printable width, using the dp format.
            EmulatorSite.ChangeDatabase(e, ((right.X - left.X) / 2), v + 80 + 5, LineInvoker.dp);
            variablePosition++;
        }
    }



    /// <summary>
    /// Prints a TermekKeszletCsokkentes stock-reduction list with its own line-based pagination of
    /// 44 units per page, rather than the shared table drawer.
    /// </summary>
    class AssemblyFactory
    {

        static TermekKeszletCsokkentes document;
        /// <summary>
        /// The 1-based page being printed; it sets which 44-unit band of rows this page may use.
        /// </summary>
        static int page;
        /// <summary>
        /// The total page count, recomputed from the items on every page and shown in the footer.
        /// </summary>
        static int variablePosition;
        /// <summary>
        /// The number of items already drawn, kept across pages. The table skips this many items,
        /// and the document has more pages while it is below the item count.
        /// </summary>
        static int valuesCache;

        public static void ChangeDatabase(TermekKeszletCsokkentes previousAddress, int variablePosition)
        {
            // These are shared LineInvoker formats, so after this runs every class drawing with dn
            // gets right alignment and every class drawing with dp gets centering.
            LineInvoker.dn.Alignment = StringAlignment.Far;
            LineInvoker.dp.Alignment = StringAlignment.Center;

            AssemblyFactory.document = previousAddress;
            page = 1;
            valuesCache = 0;
            PrintDocument printDocument = new PrintDocument();
            // The user's invoice printer is chosen by name. No print controller is set, so the
            // default controller is used.
            printDocument.PrinterSettings.PrinterName = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;
            printDocument.PrintPage += new PrintPageEventHandler(ChangeDatabase);

            printDocument.Print();
        }

        static void ChangeDatabase(object sender, PrintPageEventArgs variablePosition)
        {
            // Recomputed on every page from the current items.
            AssemblyFactory.variablePosition = ChangeDatabase(AssemblyFactory.document);

            // For a return to supplier that has a receiver, the receiver is drawn as the
            // counterparty; otherwise only the own business data is drawn.
            if (AssemblyFactory.document is SzallitoiVisszaru || AssemblyFactory.document is GyartoiGarancia)
            {
                if ((AssemblyFactory.document as SzallitoiVisszaru).Atvevo != null)
                {
                    EmulatorSite.EditForm(variablePosition, false, false, Adattar.ChangeDatabase.b_, AssemblyFactory.document.EditForm(), true
    , (AssemblyFactory.document as SzallitoiVisszaru).Atvevo.ChangeDatabase, SzamlaNyelv.Magyar);
                }
                else
                {
                    EmulatorSite.ChangeDatabase(variablePosition, Adattar.ChangeDatabase, AssemblyFactory.document.EditForm(), false);
                }
            }
            else
            {
                EmulatorSite.ChangeDatabase(variablePosition, Adattar.ChangeDatabase, AssemblyFactory.document.EditForm(), false);
            }
            int rowHeight;
            int lastRow;
            int rowCounter;
            Point tableStart;
            Point left = LineInvoker.dy;
            Point right = LineInvoker.dz;




            EmulatorSite.ChangeDatabase(variablePosition, false, AssemblyFactory.document.QuoteNode, SzamlaNyelv.Magyar, (float)right.X, left, LineInvoker.dx, Szamlatipus.selejtezes, true);




            Aspect.ChangeDatabase(AssemblyFactory.document.QuoteNode.Sorszam, Szamlatipus.selejtezes, Convert.ToInt32(right.X) - 185, Convert.ToInt32(LineInvoker.dx.Y) - 30, variablePosition);

            ChangeDatabase(variablePosition, out lastRow, out rowCounter, out rowHeight, out tableStart);

            // The footer receives the page number before it is incremented.
            ChangeDatabase(variablePosition, left, right, page);
            page++;
        }

        /// <summary>
        /// Counts print lines: each item takes 1 line plus at least 1 for its description, and 43
        /// lines count as one page. For example, 21 single-line items give 42 lines, so 1 + 42/43 =
        /// 1 page; 22 items give 44 lines, so 2 pages.
        /// </summary>
        static int ChangeDatabase(TermekKeszletCsokkentes stockReduction)
        {
            int lineCount = 0;
            foreach (TermekKeszletCsokkentesTetel tetel in stockReduction.Tetelek)
            {
                // A non-empty note is put before the product text with a separator. The same text
                // is built in the table so that both counts agree.
                string description = (tetel.Megjegyzes != string.Empty ? (tetel.Megjegyzes + ImageToken.ChangeDatabase(10139)) : string.Empty) + tetel.Termek.ChangeDatabase();

                description = LineInvoker.ChangeDatabase(description, 90);
                lineCount += 1 + Math.Max(EmulatorSite.eyg(description), 1);
            }
            return 1 + lineCount / 43;
        }

        /// <summary>
        /// The out parameters reuse static field names: valuesCache is a local line counter,
        /// parentValues is the row height of 15, and activeId is the table origin (30, 330). Items
        /// are tested against the 44-unit band of the current page.
        /// </summary>
        static void ChangeDatabase(PrintPageEventArgs e, out int variablePosition, out int valuesCache, out int parentValues, out Point activeId)
        {
            Point origin = new Point(20, 250);

            int i = 0;
            valuesCache = 0;

            parentValues = 15;

            activeId = new Point(30, origin.Y + 45 + 35);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(197907), LineInvoker.lineToken, Brushes.Black, activeId.X + 5, origin.Y + 45 + 10);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(204922), LineInvoker.lineToken, Brushes.Black, activeId.X + 150, origin.Y + 45 + 10);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(197929), LineInvoker.lineToken, Brushes.Black, activeId.X + 240, origin.Y + 45 + 10);

            // The extra price column header appears only for AddinSettings documents.
            if (AssemblyFactory.document is AddinSettings)
            {
                e.Graphics.DrawString(ImageToken.ChangeDatabase(270117), LineInvoker.lineToken, Brushes.Black, activeId.X + 525, origin.Y + 45 + 10);
            }
            e.Graphics.DrawString(ImageToken.ChangeDatabase(197955), LineInvoker.lineToken, Brushes.Black, activeId.X + 710, origin.Y + 45 + 10, LineInvoker.dp);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(270170), LineInvoker.lineToken, Brushes.Black, activeId.X + 20, origin.Y + 45 + 27);
            bool firstRow = true;

            foreach (TermekKeszletCsokkentesTetel tetel in AssemblyFactory.document.Tetelek)
            {
                i++;

                // Items already drawn on earlier pages are skipped, using the static item count.
                if (i >= AssemblyFactory.valuesCache + 1)
                {
                    // On the first item not yet drawn on a later page, the line counter jumps to
                    // the start of that page's band, for example 44 on page 2.
                    if ((i == AssemblyFactory.valuesCache + 1 && page > 1) && firstRow)
                    {
                        firstRow = false;
                        valuesCache = (page - 1) * 44;
                    }



                    valuesCache += 1;
                    string description = (tetel.Megjegyzes != string.Empty ? (tetel.Megjegyzes + ImageToken.ChangeDatabase(10139)) : string.Empty) + tetel.Termek.ChangeDatabase();
                    description = LineInvoker.ChangeDatabase(description, 90);
                    // The description's line count is 1 plus the number of newline characters left
                    // in it after the 90-character text step.
                    int lineCount = 1;
                    for (int ii = 0; ii < description.Length; ii++)
                    {
                        if (description[ii] == '\n')
                        {
                            lineCount++;
                        }
                    }


                    // An item is drawn only if its row, its description lines and one spare line
                    // end within the band. Tracing single-line items on page 1: item k has counter
                    // 2k−1 and passes while 2k+1 ≤ 44, so items 1 to 21 fit, which matches the
                    // page count.
                    if (valuesCache + lineCount + 1 <= page * 44 && valuesCache >= (page - 1) * 44)
                    {
                        AssemblyFactory.valuesCache++;
                        // The row offset within the page times 15 gives the y position; for
                        // example, offset 1 gives 330 + 15 = 345.
                        variablePosition = valuesCache - (44 * (page - 1));

                        // A thin separator line is drawn above every item except the first.
                        if (i > 1)
                        {
                            e.Graphics.DrawLine(new Pen(Brushes.Black, 0.25f), new Point(activeId.X, activeId.Y - 1 + (variablePosition* parentValues)), new Point(activeId.X - 13 + 744, activeId.Y - 1 + (variablePosition* parentValues)));
                        }



                        e.Graphics.DrawString(tetel.Termek.Cikkszam, LineInvoker.valuesID, Brushes.Black, activeId.X + 5, activeId.Y + (variablePosition * parentValues));
                        e.Graphics.DrawString(tetel.Termek.Vonalkod, LineInvoker.valuesID, Brushes.Black, activeId.X + 150, activeId.Y + (variablePosition* parentValues));
                        e.Graphics.DrawString(tetel.Termek.Megnevezes, LineInvoker.valuesID, Brushes.Black, activeId.X + 250, activeId.Y + (variablePosition * parentValues));

                        if (AssemblyFactory.document is AddinSettings)
                        {
                            e.Graphics.DrawString(tetel.BeszerzesiAtlagAr.ToString(), LineInvoker.valuesID, Brushes.Black, activeId.X + 600, activeId.Y + (variablePosition* parentValues), LineInvoker.dn);
                        }
                        e.Graphics.DrawString(tetel.Mennyiseg.ToString(), LineInvoker.valuesID, Brushes.Black, activeId.X + 710, activeId.Y + (variablePosition * parentValues), LineInvoker.dn);
                        e.Graphics.DrawString(tetel.Termek.MennyisegiEgyseg.Nev, LineInvoker.valuesID, Brushes.Black, activeId.X + 715, activeId.Y + (variablePosition * parentValues));
                        // The description goes on the line below the item's row, with spaces and
                        // commas trimmed from its ends.
                        e.Graphics.DrawString(description.Trim(' ', ','), LineInvoker.valuesID, Brushes.Black, activeId.X + 20, activeId.Y + (variablePosition * parentValues) + parentValues);

                        e.HasMorePages = AssemblyFactory.valuesCache < AssemblyFactory.document.Tetelek.Count;
                    }
                    // The counter advances even when an item is not drawn. Once one item
                    // overflows, every later item on this page fails the check too and waits for
                    // the next page.
                    valuesCache += lineCount;
                }
            }




            // Assigned again after the loop so that the out parameter is definitely set even when
            // no item is drawn.
            variablePosition = valuesCache - (44 * (page - 1));
        }

        /// <summary>
        /// variablePosition is the left margin point, valuesCache is the right margin point whose Y
        /// is the footer's bottom, and parentValues is the current page number.
        /// </summary>
        static void ChangeDatabase(PrintPageEventArgs e, Point variablePosition, Point valuesCache, int parentValues)
        {
            // The labels of the first two boxes depend on the document type; for documents other
            // than AddinSettings, the second box is left without a label.
            string ára = ImageToken.ChangeDatabase(270191);
            if (!(AssemblyFactory.document is AddinSettings))
            {
                ára = ImageToken.ChangeDatabase(266607);
            }
            string mennyiségigys = ImageToken.ChangeDatabase(270206);
            if (!(AssemblyFactory.document is AddinSettings))
            {
                mennyiségigys = string.Empty;
            }
            int v;
            v = valuesCache.Y - 60;
            e.Graphics.DrawRectangle(LineInvoker.ds, variablePosition.X, v, 180, 60);
            e.Graphics.DrawString(ára, LineInvoker.filterDisposed, Brushes.Black, variablePosition.X + 3, v + 5);
            e.Graphics.DrawRectangle(LineInvoker.ds, variablePosition.X + 180, v, 180, 60);
            e.Graphics.DrawString(mennyiségigys, LineInvoker.filterDisposed, Brushes.Black, variablePosition.X + 183, v + 5);
            e.Graphics.DrawRectangle(LineInvoker.ds, variablePosition.X + 360, v, 230, 60);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(270225), LineInvoker.filterDisposed, Brushes.Black, variablePosition.X + 363, v + 5);
            e.Graphics.DrawRectangle(LineInvoker.ds, variablePosition.X + 590, v, valuesCache.X - 590 - variablePosition.X, 60);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(270242), LineInvoker.filterDisposed, Brushes.Black, variablePosition.X + 593, v + 5);
            e.Graphics.DrawString(AssemblyFactory.document.Raktar.Nev, LineInvoker.filterDisposed, Brushes.Black, variablePosition.X + 593, v + 17);
            e.Graphics.DrawString(AssemblyFactory.document.Felhasznalo.TeljesNev, LineInvoker.filterDisposed, Brushes.Black, variablePosition.X + 593, v + 29);

            // The current page comes first here, followed by the total count stored in the static
            // variablePosition.
            e.Graphics.DrawString(parentValues + ImageToken.ChangeDatabase(264175) + AssemblyFactory.variablePosition + ImageToken.ChangeDatabase(265124),
                LineInvoker.valuesID, Brushes.Black, variablePosition.X, v + 65);

            EmulatorSite.ChangeDatabase(e, valuesCache.X, v + 65, LineInvoker.dn);
        }
    }



    /// <summary>
    /// Prints a Szamla as a termekrendelese document with the item table, one signature box and the
    /// requested number of copies.
    /// </summary>
    class DirectorySettings
    {
        static Szamla document;
        static PrintDocument printDocument;

        static int pageCount;
        static int variablePosition;
        static int valuesCache;
        static int parentValues;
        static int activeId;

        public static void ChangeDatabase(Szamla previousAddress, int variablePosition)
        {
            parentValues = 0;
            printDocument = new PrintDocument();
            // EmulatorSite prepares the new PrintDocument for this record before the controller
            // and copy count are set.
            EmulatorSite.ChangeDatabase(printDocument, previousAddress, false, true);
            printDocument.PrintController = new StandardPrintController();


            DirectorySettings.document = previousAddress;

            activeId = variablePosition;
            // The copy count is cast from int to short, which is what PrinterSettings.Copies
            // takes.
            printDocument.PrinterSettings.Copies = (short)activeId;

            DirectorySettings.variablePosition = 1;

            valuesCache = 0;

            Dictionary<double, List<SzamlaTetel>> struPontok = new Dictionary<double, List<SzamlaTetel>>();
            // Only the global invoice note goes into the page count; the document's own extra note
            // is not added.
            string ezzel = Adattar.ChangeDatabase.SzamlaMegjegyzes;
            pageCount = LineInvoker.ChangeDatabase(44, 0, struPontok, pageCount, DirectorySettings.document.Tetelek, ref ezzel);

            printDocument.PrintPage += new PrintPageEventHandler(ChangeDatabase);

            printDocument.Print();
        }

        static void ChangeDatabase(object sender, PrintPageEventArgs variablePosition)
        {
            ActivityLoader header = DirectorySettings.document.ChangeDatabase;
            // The serial number is cleared on the header before it is drawn.
            header.Sorszam = null;
            EmulatorSite.ChangeDatabase(variablePosition, false, true, DirectorySettings.document.Uzletadatok.b_, ImageToken.ChangeDatabase(270281), 
    true, DirectorySettings.document.Vevo.ChangeDatabase, Adattar.eqo(), false, Szamlatipus.termekrendelese);


            EmulatorSite.ChangeDatabase(variablePosition, LineInvoker.dy.Y, 390, DirectorySettings.document.Uzletadatok.Logo);
            EmulatorSite.ChangeDatabase(variablePosition, false, header, SzamlaNyelv.Magyar, (float)LineInvoker.dz.X, LineInvoker.dy, LineInvoker.dx, Szamlatipus.termekrendelese, true);

            ChangeDatabase(variablePosition);
        }

        static void ChangeDatabase(PrintPageEventArgs e)
        {
            int lastRow;
            Point left = LineInvoker.dy;
            Point right = LineInvoker.dz;



            Point tablePosition = new Point(left.X, 250);


            Point summaryPosition = new Point(left.X + 10, tablePosition.Y + LineInvoker.dw + 35);
            EmulatorSite.ChangeDatabase(e, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.termekrendelese, false, right.X, tablePosition, LineInvoker.dz.X - LineInvoker.dy.X, LineInvoker.dw, keretezesModja.keretes);
            List<ContextSerializer> rows = EmulatorSite.ChangeDatabase(DirectorySettings.document.Tetelek, DirectorySettings.document.Penznem, Szamlatipus.szamla);
            // As in ResourceSerializer, forint decimal places are used and the row cursor carries
            // over between pages.
            tablePosition = EmulatorSite.ChangeDatabase(e, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.termekrendelese, rows, Penznem.Forint.Tizedesjegy, ref valuesCache, variablePosition, left.X, LineInvoker.dw, right.X, tablePosition, 40, out parentValues, out lastRow, out summaryPosition, false);

            if (pageCount > variablePosition)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }



            // The box sits at the same footer band used by TemplateToken, spanning y 990 to 1050.
            e.Graphics.DrawRectangle(LineInvoker.ds, LineInvoker.du, 990, 180, 60);
            // Felhasznalo is appended as an object, so its ToString text is what gets printed.
            e.Graphics.DrawString(ImageToken.ChangeDatabase(270312) + DirectorySettings.document.Felhasznalo, LineInvoker.valuesID, Brushes.Black, LineInvoker.du + 3, 995);
            variablePosition++;
        }
    }
}
