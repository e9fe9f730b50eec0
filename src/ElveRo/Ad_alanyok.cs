/*
 * Prints two paginated reports with System.Drawing.Printing. Each class keeps its data and
 * progress in static fields, so every PrintPage call picks up where the previous page stopped.
 * OptionsContext prints entries whose items each take one row, with the amount in an in or an out
 * column depending on the entry. It adds a header on the first page, running totals carried from
 * page to page, and a closing block of totals and boxes. It counts its pages before printing so
 * that each page can show its number out of the total. AssemblySite prints a landscape list of
 * rows grouped by Raktar, 40 per page, either directly or through a preview dialog, and sums the
 * positive and non-positive values into closing totals.
 */
namespace ElveRo
{
    class OptionsContext
    {
        /// <summary>
        /// The data being printed. The entry method sets it, and the page handler, closing block
        /// and header all read it.
        /// </summary>
        static DriveSite report;

        /// <summary>
        /// numberOfPages is computed once before printing. currentIndex is the 1-based page being
        /// drawn and advances at the end of each page. x is the left margin that every horizontal
        /// position is offset from.
        /// </summary>
        static int numberOfPages, currentIndex, x;
        /// <summary>
        /// Running sums of the in and out amounts over every row drawn so far. They carry across
        /// pages and are shown as subtotals at the bottom of one page and the top of the next.
        /// </summary>
        static double osszBefizetes, osszKifizetes;
        /// <summary>
        /// Number of rows on the first page. Later pages have no header and take parentData + 10 =
        /// 70 rows each, which both the page count and the row windows rely on.
        /// </summary>
        const int parentData = 60;

        public static void ChangeDatabase(System.Drawing.Printing.PrintDocument document, DriveSite data)
        {
            // All state is reset before the job because the static fields outlive the previous
            // print. Without the reset, page numbers and totals would continue from the last job.
            report = data;
            x = 30; currentIndex = 1;
            osszBefizetes = 0; osszKifizetes = 0;
            // StandardPrintController prints without showing a printing status dialog.
            document.PrintController = new System.Drawing.Printing.StandardPrintController();

            // Configures the shared LineInvoker formats. dn right-aligns text at the given x, so
            // amounts line up by their last digit, and dp centres text on it. ds is the pen for
            // every line and box.
            LineInvoker.dn.Alignment = System.Drawing.StringAlignment.Far;
            LineInvoker.dp.Alignment = System.Drawing.StringAlignment.Center;
            LineInvoker.ds = new System.Drawing.Pen(System.Drawing.Brushes.Black);
            // Each item of each entry becomes one printed row, so their total drives the page
            // count.
            int a = 0;
            foreach (ComponentResolver akt in report.ChangeDatabase)
            {
                a += akt.Tetelek.Count;
            }
            if (a < parentData)
            {
                numberOfPages = 1;
                // A single page only fits when the rows stay at or below parentData - 14 (46).
                // Beyond that the summary and signature boxes need a second page.
                numberOfPages += a > parentData - 14 ? 1 : 0;
            }
            else
            {
                // Worked examples: a = 100 gives 2 + 40 / 70 = 2 pages, and the remainder check
                // (39 > 55) is false, so it stays at 2. a = 120 gives 2 + 0, but 60 - 1 = 59 > 55,
                // so it becomes 3, the last page holding only the closing block.
                numberOfPages = 2 + (a - parentData) / (parentData + 10);
                // A remainder whose last row index passes the last 15 slots of its page adds one
                // more page. This matches the print handler, which asks for another page once a row
                // index passes jelenlegiSzamma - 15 and so leaves room for the closing blocks.
                numberOfPages += ((a - parentData) % (parentData + 10) - 1 > (parentData + 10) - 15) ? 1 : 0;
            }
            // Print raises PrintPage once per page until a page leaves HasMorePages false.
            document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(ChangeDatabase);
            document.Print();
        }

        private static void ChangeDatabase(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // next_y is the top of the table, and 210 on the first page leaves room for the
            // header. counter is the global index over all items. adatoksszam counts the 15-unit
            // lines used on this page.
            int next_y = 210;
            int counter = 0;
            int adatoksszam = 0;
            int elozokSzamma, jelenlegiSzamma;

            // Continuation pages start at y 40 with a brought-forward line of the running totals.
            // adatoksszam therefore starts at 1 and the first row lands at y 55.
            if (currentIndex > 1)
            {
                next_y = 40;
                e.Graphics.DrawString(ImageToken.ChangeDatabase(269027), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 360, next_y);

                e.Graphics.DrawString(osszBefizetes.ToString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 580, next_y, LineInvoker.dn);
                e.Graphics.DrawString(osszKifizetes.ToString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 690, next_y, LineInvoker.dn);
                adatoksszam++;
                // Row window for this page, from elozokSzamma inclusive to jelenlegiSzamma
                // exclusive. Page 2 covers 60 to 130 and page 3 covers 130 to 200, matching 60
                // rows on the first page and 70 on each later one.
                elozokSzamma = parentData + (currentIndex - 2) * (parentData + 10);
                jelenlegiSzamma = parentData + (currentIndex - 1) * (parentData + 10);
            }
            else
            {
                // The first page draws the header and takes rows 0 to 59.
                EditForm(e);
                elozokSzamma = 0;
                jelenlegiSzamma = parentData;
            }
            e.Graphics.DrawLine(LineInvoker.ds, new System.Drawing.Point(x, next_y - 10), new System.Drawing.Point(x + 750, next_y - 10));
            foreach (ComponentResolver akt in report.ChangeDatabase)
            {
                foreach (ProjectEditor item in akt.Tetelek)
                {
                    // Every item is visited on every page, but only those inside the window are
                    // drawn. An item past the window sets HasMorePages so that printing continues.
                    // counter advances either way, so the windows stay aligned with the page
                    // count.
                    if (elozokSzamma <= counter && counter < jelenlegiSzamma)
                    {
                        // Within the last 14 rows of the window another page is requested even
                        // when this row is the last one. This pushes the closing block, which is
                        // about 200 units tall, onto a page of its own.
                        if (counter > jelenlegiSzamma - 15) e.HasMorePages = true;
                        // Columns are the entry date at x, its Sorszam at x + 140 and the item
                        // text at x + 220. Amounts are right-aligned at x + 580 or x + 690.
                        e.Graphics.DrawString(akt.Datum.ToShortDateString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x, next_y + adatoksszam * 15);
                        e.Graphics.DrawString(akt.Sorszam.ToString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 140, next_y + adatoksszam * 15);
                        e.Graphics.DrawString(item.Szoveg, LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 220, next_y + adatoksszam * 15);
                        // Befizetes picks both the column and the running sum. Because the windows
                        // do not overlap, each amount is added exactly once.
                        if (akt.Befizetes)
                        {
                            e.Graphics.DrawString(item.Osszeg.ToString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 580, next_y + adatoksszam * 15, LineInvoker.dn);
                            osszBefizetes += item.Osszeg;
                        }
                        else
                        {
                            e.Graphics.DrawString(item.Osszeg.ToString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 690, next_y + adatoksszam * 15, LineInvoker.dn);
                            osszKifizetes += item.Osszeg;
                        }
                        adatoksszam++;
                    }
                    else if (counter >= jelenlegiSzamma) e.HasMorePages = true;
                    counter++;
                }
            }
            // Page footer at y 1135, built from currentIndex and numberOfPages. The count must
            // match the pages the handler actually produces, or the footer is wrong.
            e.Graphics.DrawString(currentIndex + ImageToken.ChangeDatabase(249165) + numberOfPages + ImageToken.ChangeDatabase(265124), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 350, 1135);
            // On the last page the closing block follows the rows. Otherwise a subtotal line with
            // the running sums closes the page, and the next page repeats those sums at its top.
            if (!e.HasMorePages)
            {
                ChangeDatabase(e, adatoksszam, next_y);
            }
            else
            {
                e.Graphics.DrawLine(LineInvoker.ds, x, next_y + adatoksszam * 15, x + 750, next_y + adatoksszam * 15);
                e.Graphics.DrawString(ImageToken.ChangeDatabase(269044), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 360, next_y + 5 + adatoksszam * 15);
                e.Graphics.DrawString(osszBefizetes.ToString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 580, next_y + 5 + adatoksszam * 15, LineInvoker.dn);
                e.Graphics.DrawString(osszKifizetes.ToString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 690, next_y + 5 + adatoksszam * 15, LineInvoker.dn);

            }
            // Advances so that the next PrintPage call computes the next row window.
            currentIndex++;
        }

        private static void ChangeDatabase(System.Drawing.Printing.PrintPageEventArgs e, int adatoksszam, int next_y)
        {
            // Leaves one blank row after the last drawn row. For example, a first page with 10
            // rows gives 210 + 11 * 15 = 375.
            int bbb = next_y + (adatoksszam + 1) * 15;
            e.Graphics.DrawLine(LineInvoker.ds, x, bbb, x + 750, bbb);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(268870), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 360, bbb + 5);
            // Shows the report's EditForm and ChangeDatabase values in the two amount columns
            // instead of the running sums.
            e.Graphics.DrawString(report.EditForm.ToString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 580, bbb + 5, LineInvoker.dn);
            e.Graphics.DrawString(report.ChangeDatabase.ToString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 690, bbb + 5, LineInvoker.dn);

            // Three boxes side by side span x to x + 450, each labelled 10 units inside its
            // top-left corner.
            e.Graphics.DrawRectangle(LineInvoker.ds, x, bbb + 30, 250, 60);
            e.Graphics.DrawRectangle(LineInvoker.ds, x + 250, bbb + 30, 100, 60);
            e.Graphics.DrawRectangle(LineInvoker.ds, x + 350, bbb + 30, 100, 60);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(269061), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 10, bbb + 35);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269150), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 260, bbb + 35);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269167), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 360, bbb + 35);

            // A rule from x + 500 to x + 700, with its caption centred by dp at x + 600, the
            // rule's midpoint.
            e.Graphics.DrawLine(LineInvoker.ds, x + 500, bbb + 120, x + 700, bbb + 120);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(269180), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 600, bbb + 123, LineInvoker.dp);

            // Five 150-wide boxes tile the full width from x to x + 750, and each label is
            // indented 15 units.
            e.Graphics.DrawRectangle(LineInvoker.ds, x, bbb + 145, 150, 60);
            e.Graphics.DrawRectangle(LineInvoker.ds, x + 150, bbb + 145, 150, 60);
            e.Graphics.DrawRectangle(LineInvoker.ds, x + 300, bbb + 145, 150, 60);
            e.Graphics.DrawRectangle(LineInvoker.ds, x + 450, bbb + 145, 150, 60);
            e.Graphics.DrawRectangle(LineInvoker.ds, x + 600, bbb + 145, 150, 60);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(269243), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 15, bbb + 150);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269260), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 165, bbb + 150);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269285), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 315, bbb + 150);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269304), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 465, bbb + 150);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269325), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 615, bbb + 150);
        }

        /// <summary>
        /// Header drawn only on the first page. Table rows start at y 210, below its last line at y
        /// 180.
        /// </summary>
        private static void EditForm(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Title in the parentValues font, centred by dp at x + 450.
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269354), LineInvoker.parentValues, System.Drawing.Brushes.Black, x + 450, 30, LineInvoker.dp);

            // Company lines from BelsaVia.Adattar.ChangeDatabase in the filterDisposed font at
            // 10-unit steps from y 20. The second line joins three fields with the same separator
            // string.
            e.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegNev, LineInvoker.filterDisposed, System.Drawing.Brushes.Black, x, 20);
            e.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegIrszam + ImageToken.ChangeDatabase(10139) + BelsaVia.Adattar.ChangeDatabase.CegVaros + ImageToken.ChangeDatabase(10139) + BelsaVia.Adattar.ChangeDatabase.CegUtca, LineInvoker.filterDisposed, System.Drawing.Brushes.Black, x, 30);
            e.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegAdoszam, LineInvoker.filterDisposed, System.Drawing.Brushes.Black, x, 40);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(78129) + BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase.TeljesNev + ImageToken.ChangeDatabase(24868), LineInvoker.filterDisposed, System.Drawing.Brushes.Black, x, 50);

            // The label and the date range use absolute x positions 500 and 750, not the x offset,
            // and both are right-aligned with dn.
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269403), LineInvoker.filterDisposed, System.Drawing.Brushes.Black, 500, 90, LineInvoker.dn);

            // The period is the report's two dates joined by a separator string.
            e.Graphics.DrawString(report.ChangeDatabase.ToShortDateString() + ImageToken.ChangeDatabase(209094) + report.EditForm.ToShortDateString(), LineInvoker.activeData, System.Drawing.Brushes.Black, 750, 90, LineInvoker.dn);

            e.Graphics.DrawLine(LineInvoker.ds, new System.Drawing.Point(x, 110), new System.Drawing.Point(x + 750, 110));

            // Five captions, each over one of the gray fields drawn at y 140.
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269422), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 20, 120);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(198189), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 140, 120);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269447), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 260, 120);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269482), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 400, 120);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269499), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 540, 120);
            // Gray fields for the values below. Only the fifth one also gets an outline.
            e.Graphics.FillRectangle(System.Drawing.Brushes.LightGray, x + 20, 140, 100, 20);
            e.Graphics.FillRectangle(System.Drawing.Brushes.LightGray, x + 140, 140, 100, 20);
            e.Graphics.FillRectangle(System.Drawing.Brushes.LightGray, x + 260, 140, 120, 20);
            e.Graphics.FillRectangle(System.Drawing.Brushes.LightGray, x + 400, 140, 120, 20);
            e.Graphics.FillRectangle(System.Drawing.Brushes.LightGray, x + 540, 140, 120, 20);
            e.Graphics.DrawRectangle(LineInvoker.ds, x + 540, 140, 120, 20);
            e.Graphics.DrawString(report.ChangeDatabase.ChangeDatabase, LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 25, 143);
            e.Graphics.DrawString(report.ChangeDatabase.ChangeDatabase.Nev, LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 145, 143);

            // The third field shows QuoteNode and the fifth UpdateMenuItem. The fourth shows their
            // difference rounded to Penznem.Forint.Tizedesjegy decimals. For example, 1000 and
            // 1250 give 250. Each value is right-aligned at its field's right edge.
            e.Graphics.DrawString(report.QuoteNode.ToString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 375, 143, LineInvoker.dn);
            e.Graphics.DrawString(System.Math.Round(report.UpdateMenuItem - report.QuoteNode, BelsaVia.Alaposztalyok.Penznem.Forint.Tizedesjegy).ToString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 520, 143, LineInvoker.dn);
            e.Graphics.DrawString(report.UpdateMenuItem.ToString(), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 660, 143, LineInvoker.dn);
            // Column captions for the table, laid out over the row columns at x, x + 140 and x +
            // 220 and the amount columns ending at x + 580 and x + 690.
            e.Graphics.DrawString(ImageToken.ChangeDatabase(203939), LineInvoker.valuesID, System.Drawing.Brushes.Black, x, 168);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269532), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 140, 168);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(266694), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 220, 180);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269569), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 530, 180);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269584), LineInvoker.valuesID, System.Drawing.Brushes.Black, x + 640, 180);
        }

    }


    class AssemblySite
    {
        /// <summary>
        /// Vertical base for the header. The heading rule sits at top + 60 = 100, where the first
        /// row of each page also starts.
        /// </summary>
        private const int top = 40;
        /// <summary>
        /// Rows grouped by Raktar key. They print in the dictionary's enumeration order, and a rule
        /// follows each group.
        /// </summary>
        private static System.Collections.Generic.Dictionary<BelsaVia.Alaposztalyok.Raktar, System.Collections.Generic.List<PathConverter>> stockChanges;
        /// <summary>
        /// printedCount is the number of rows drawn so far across all pages. pageNumber is the
        /// 1-based page being drawn. Together they pick the 40-row slice for each page.
        /// </summary>
        static int printedCount;
        static int pageNumber;
        /// <summary>
        /// befSum collects the values of rows with a positive Kulonbozet, and kivSum those with
        /// zero or negative.
        /// </summary>
        static double kivSum, befSum;
        static int totalCount;

        /// <summary>
        /// Stores the data and resets the counters. It then builds a landscape document for the
        /// printer named in the user settings and either previews it or prints it.
        /// </summary>
        public static void ChangeDatabase(System.Collections.Generic.Dictionary<BelsaVia.Alaposztalyok.Raktar, System.Collections.Generic.List<PathConverter>> data, bool preview = false)
        {
            stockChanges = data;
            totalCount = 0; printedCount = 0;
            pageNumber = 1;
            befSum = 0; kivSum = 0;

            // Counts all rows over every group, which decides when HasMorePages turns false.
            foreach (var akt in stockChanges)
            {
                totalCount += akt.Value.Count;

            }
            System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
            printDocument.PrinterSettings.PrinterName = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;
            printDocument.DefaultPageSettings.Landscape = true;
            printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(ChangeDatabase);
            // BeginPrint fires at the start of every run of the document. The preview dialog
            // renders the pages itself, and its print button runs the document again, so the
            // counters must restart each time.
            printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(ResetCounters);
            if (preview)
            {
                System.Windows.Forms.PrintPreviewDialog printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
                printPreviewDialog1.Document = printDocument;
                System.Windows.Forms.DialogResult result = printPreviewDialog1.ShowDialog();
            }
            else
            {
                printDocument.Print();
            }
        }

        /// <summary>
        /// totalCount is left alone because the data does not change between runs.
        /// </summary>
        private static void ResetCounters(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            printedCount = 0;
            pageNumber = 1;
            befSum = 0; kivSum = 0;
        }

        private static void ChangeDatabase(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            // Title, date, the MainWindow value and the column captions repeat on every page.
            e.Graphics.DrawString(ImageToken.ChangeDatabase(83838), LineInvoker.variablePosition, System.Drawing.Brushes.Black, new System.Drawing.Point(600, top - 22), LineInvoker.dp);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(265223) + System.DateTime.Now.ToShortDateString(), LineInvoker.activeData, System.Drawing.Brushes.Black, new System.Drawing.Point(20, top - 20), LineInvoker.dq);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266361) + BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase, LineInvoker.activeData, System.Drawing.Brushes.Black, new System.Drawing.Point(20, top), LineInvoker.dq);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(207543), LineInvoker.activeData, System.Drawing.Brushes.Black, new System.Drawing.Point(20, top + 40), LineInvoker.dq);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(204003), LineInvoker.activeData, System.Drawing.Brushes.Black, new System.Drawing.Point(420, top + 40), LineInvoker.dq);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(269705), LineInvoker.activeData, System.Drawing.Brushes.Black, new System.Drawing.Point(620, top + 40), LineInvoker.dn);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269736), LineInvoker.activeData, System.Drawing.Brushes.Black, new System.Drawing.Point(720, top + 40), LineInvoker.dn);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(269757), LineInvoker.activeData, System.Drawing.Brushes.Black, new System.Drawing.Point(840, top + 25), LineInvoker.dn);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269776), LineInvoker.activeData, System.Drawing.Brushes.Black, new System.Drawing.Point(785, top + 40), LineInvoker.dn);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(269791), LineInvoker.activeData, System.Drawing.Brushes.Black, new System.Drawing.Point(860, top + 40), LineInvoker.dn);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(269802), LineInvoker.activeData, System.Drawing.Brushes.Black, new System.Drawing.Point(980, top + 23), LineInvoker.dn);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(269843), LineInvoker.activeData, System.Drawing.Brushes.Black, new System.Drawing.Point(1110, top + 23), LineInvoker.dn);

            e.Graphics.DrawLine(LineInvoker.ds, new System.Drawing.Point(15, top + 60), new System.Drawing.Point(1120, top + 60));
            // aktSor is the 1-based row index across all groups. It restarts on each page call and
            // is used to skip rows printed on earlier pages.
            int aktSor = 0;
            foreach (var aktRaktar in stockChanges)
            {
                foreach (PathConverter aktTetel in aktRaktar.Value)
                {
                    aktSor++;
                    // The page is full once printedCount reaches 40 * pageNumber, for example 80
                    // on page 2. break leaves only the current group's loop, and every later group
                    // breaks at its first row.
                    if (printedCount >= 40 * pageNumber) break;
                    // Skips the rows of earlier pages. Page 3, for example, skips aktSor 1 to 80.
                    if (aktSor > 40 * (pageNumber - 1))
                    {
                        // printedCount - 40 * (pageNumber - 1) runs from 0 to 39, placing the rows
                        // from y 100 to y 685.
                        int akt_y = 100 + (printedCount - 40 * (pageNumber - 1)) * 15;
                        double akt_szam = aktTetel.atlagar;

                        // The text is clipped to a 400 by 15 rectangle so a long value cannot run
                        // into the Raktar column at 420.
                        e.Graphics.DrawString(aktTetel.ChangeDatabase, LineInvoker.valuesID, System.Drawing.Brushes.Black, new System.Drawing.RectangleF((float)20, akt_y + 2, 400, 15), LineInvoker.dq);

                        e.Graphics.DrawString(aktTetel.Raktar.ToString(), LineInvoker.nextUrl, System.Drawing.Brushes.Black, new System.Drawing.Point(420, akt_y), LineInvoker.dq);
                        e.Graphics.DrawString(aktTetel.RegiMennyiseg.ToString(), LineInvoker.nextUrl, System.Drawing.Brushes.Black, new System.Drawing.Point(620, akt_y), LineInvoker.dn);
                        e.Graphics.DrawString(aktTetel.ChangeDatabase.ToString(), LineInvoker.nextUrl, System.Drawing.Brushes.Black, new System.Drawing.Point(720, akt_y), LineInvoker.dn);

                        // A positive Kulonbozet is right-aligned under the caption at 785, and a
                        // zero or negative one under the caption at 860.
                        e.Graphics.DrawString((aktTetel.Kulonbozet).ToString(), LineInvoker.nameHandle, System.Drawing.Brushes.Black, new System.Drawing.Point((int)(aktTetel.Kulonbozet > 0 ? 785 : 860), akt_y), LineInvoker.dn);

                        e.Graphics.DrawString(System.Math.Round(akt_szam, BelsaVia.Alaposztalyok.Penznem.Forint.Tizedesjegy).ToString(), LineInvoker.nextUrl, System.Drawing.Brushes.Black, new System.Drawing.Point(950, akt_y), LineInvoker.dn);
                        // The row value is atlagar * Kulonbozet. For example, 120 * -3 = -360 goes
                        // into kivSum.
                        e.Graphics.DrawString(System.Math.Round((akt_szam * aktTetel.Kulonbozet), BelsaVia.Alaposztalyok.Penznem.Forint.Tizedesjegy).ToString(), LineInvoker.nextUrl, System.Drawing.Brushes.Black, new System.Drawing.Point(1110, akt_y), LineInvoker.dn);
                        if (aktTetel.Kulonbozet > 0)
                        {
                            befSum += akt_szam * aktTetel.Kulonbozet;
                        }
                        else
                        {
                            kivSum += akt_szam * aktTetel.Kulonbozet;
                        }
                        printedCount++;
                    }
                }
                // A rule goes under the last row drawn for each group. A group with nothing drawn
                // on this page gets its rule at the same y as the previous one.
                int m_y = 100 + (printedCount - 40 * (pageNumber - 1)) * 15;
                e.Graphics.DrawLine(LineInvoker.ds, new System.Drawing.Point(15, m_y), new System.Drawing.Point(1120, m_y));

            }
            // More pages follow while rows remain. With no rows at all, a single page prints the
            // header and zero totals.
            e.HasMorePages = printedCount < totalCount;
            if (!e.HasMorePages)
            {
                // The closing totals start 10 units below the last row. Labels at x 800 and
                // right-aligned values at x 1100 sit at +20, +40 and +60, and the third value is
                // kivSum + befSum.
                int jel_helye = 110 + (printedCount - 40 * (pageNumber - 1)) * 15;
                e.Graphics.DrawString(ImageToken.ChangeDatabase(269884), LineInvoker.nextUrl, System.Drawing.Brushes.Black, new System.Drawing.Point(800, jel_helye + 20), LineInvoker.dq);
                e.Graphics.DrawString(ImageToken.ChangeDatabase(269915), LineInvoker.nextUrl, System.Drawing.Brushes.Black, new System.Drawing.Point(800, jel_helye + 40), LineInvoker.dq);
                e.Graphics.DrawString(ImageToken.ChangeDatabase(268870), LineInvoker.nextUrl, System.Drawing.Brushes.Black, new System.Drawing.Point(800, jel_helye + 60), LineInvoker.dq);

                e.Graphics.DrawString(System.Math.Round(kivSum, BelsaVia.Alaposztalyok.Penznem.Forint.Tizedesjegy).ToString(), LineInvoker.nextUrl, System.Drawing.Brushes.Black, new System.Drawing.Point(1100, jel_helye + 20), LineInvoker.dn);
                e.Graphics.DrawString(System.Math.Round(befSum, BelsaVia.Alaposztalyok.Penznem.Forint.Tizedesjegy).ToString(), LineInvoker.nextUrl, System.Drawing.Brushes.Black, new System.Drawing.Point(1100, jel_helye + 40), LineInvoker.dn);
                e.Graphics.DrawString(System.Math.Round(kivSum + befSum, BelsaVia.Alaposztalyok.Penznem.Forint.Tizedesjegy).ToString(), LineInvoker.nextUrl, System.Drawing.Brushes.Black, new System.Drawing.Point(1100, jel_helye + 60), LineInvoker.dn);
            }
            // Advances so that the next call skips this page's 40 rows and sets the next page's
            // limit.
            pageNumber++;
        }
    }
}
