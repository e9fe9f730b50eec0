/*
 * Prints lists of FileContext packages through Windows Forms printing, either as one label page
 * per package or as a paginated handover table with a total and signature block. Each entry method
 * stores the list in the shared static field, builds a PrintDocument for a configured printer and
 * then either opens a preview dialog or prints directly. The page handlers walk that stored list
 * with the static currentIndex, so the list and the index are state shared between the entry call
 * and every page event. The BeginPrint handler resets the index and the running row number before
 * each print run, including a run started from the preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace ElveRo
{
    internal class BuilderOptions
    {
        /// <summary>
        /// Running row number across all pages of the handover table; it numbers the rows and gives
        /// the final package total, and is reset on every BeginPrint.
        /// </summary>
        internal static int variablePosition;

        public BuilderOptions()
        { 
        
        }

        /// <summary>
        /// The list most recently passed to an entry method; the page handlers read only this
        /// field, so each call replaces the list that later page events draw from.
        /// </summary>
        private static List<FileContext> packages = new List<FileContext>();
        /// <summary>
        /// Index of the next package to draw; both page handlers advance it and the BeginPrint
        /// handler sets it back to zero.
        /// </summary>
        static int currentIndex = 0;
        internal static void ChangeDatabase(List<FileContext> packages, bool preview = true)
        {
            if (packages.Count <= 0)
            {
                return;
            }

            BuilderOptions.packages = packages;
            PrintDocument document = new PrintDocument();
            document.PrinterSettings.PrinterName = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.csomagNyomtato;
            // PaperSize is given in hundredths of an inch, so the custom sheet is 4.10 by 5.80
            // inches, turned landscape with zero margins so the label can use the whole area.
            document.DefaultPageSettings.PaperSize = new PaperSize("Custom", 410, 580);
            document.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            document.DefaultPageSettings.Landscape = true;
            document.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

            // Overload resolution picks the PrintPageEventArgs handler for PrintPage and the
            // PrintEventArgs one for BeginPrint, so the reset runs before the first page is drawn.
            document.PrintPage += ChangeDatabase;
            document.BeginPrint += ChangeDatabase;

            PrintPreviewDialog previewDialog = new PrintPreviewDialog();
            previewDialog.Document = document;
            // With preview, the dialog renders the pages and this method sends nothing to the
            // printer itself; without preview, Print sends the pages straight to the printer.
            if (preview)
            {
                previewDialog.ShowDialog();
            }
            if (BuilderOptions.packages.Any() && !preview)
            {
                document.Print();
            }
        }
        /// <summary>
        /// Handover-table printing for the invoice printer: an empty list returns at once,
        /// otherwise the flow matches the label method but with 10-unit margins and the
        /// table-drawing page handler.
        /// </summary>
        internal static void EditForm(List<FileContext> packages, bool preview = true)
        {
            if (packages.Count <= 0)
            {
                return;
            }

            BuilderOptions.packages = packages;
            PrintDocument document = new PrintDocument();
            document.PrinterSettings.PrinterName = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;
            document.PrinterSettings.DefaultPageSettings.Margins = new Margins(10, 10, 10, 10);
            document.PrintPage += EditForm;
            // The shared reset handler makes each print run start at the first package and at row
            // number 1.
            document.BeginPrint += ChangeDatabase;

            PrintPreviewDialog previewDialog = new PrintPreviewDialog();
            previewDialog.Document = document;
            if (preview)
            {
                previewDialog.ShowDialog();
            }
            if (BuilderOptions.packages.Any() && !preview)
            {
                document.Print();
            }
        }

        internal static void ChangeDatabase(object sender, PrintEventArgs e)
        {
            currentIndex = 0;
            BuilderOptions.variablePosition = 0;
        }

        internal static void ChangeDatabase(object sender, PrintPageEventArgs e)
        {
            // Draws exactly one package per page by handing the page to that package's own
            // EditForm; with 3 packages the pages use indexes 0, 1 and 2, and at index 2 the check
            // 3 >= 3 ends the job.
            FileContext item = BuilderOptions.packages[currentIndex];
            item.EditForm(e);
            if (currentIndex + 1 >= BuilderOptions.packages.Count)
            {
                e.HasMorePages = false;
            }
            else
            {
                e.HasMorePages = true;
            }
            currentIndex++;
        }

        internal static void EditForm(object sender, PrintPageEventArgs e)
        {
            FileContext item;

            // Table geometry: the header row sits at y 150, data rows start 20 units lower at 170,
            // and each row takes 15 units.
            Point position = new Point(25, 150);
            int lineHeight = 15;

            // The heading block comes from the first package in the list and is repeated on every
            // page of the job.
            e.Graphics.DrawString("Szállítási mód: " + BuilderOptions.packages.First().SzallitasiMod, LineInvoker.valuesCache, Brushes.Black, 25, 15);
            e.Graphics.DrawString("Nyomtatás dátuma: " + DateTime.Now.ToLongDateString() + " " + BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase.TeljesNev, LineInvoker.nameHandle, Brushes.Black, 25, 40);
            e.Graphics.DrawImage(new Bitmap(BelsaVia.Properties.Resources.sprinter_cimke_ikonok), new RectangleF(600, 30, 168, 60));
            e.Graphics.DrawString("Címzett:", LineInvoker.nameHandle, Brushes.Black, 25, 60);
            e.Graphics.DrawString(BuilderOptions.packages.First().previousAddress.previousAddress, LineInvoker.nextUrl, Brushes.Black, 25, 80);
            e.Graphics.DrawString(BuilderOptions.packages.First().previousAddress.ChangeDatabase(), LineInvoker.nextUrl, Brushes.Black, 25, 100);
            e.Graphics.DrawString("Telefonszáma: " + BuilderOptions.packages.First().previousAddress.pathHeader, LineInvoker.nextUrl, Brushes.Black, 25, 120);
            e.Graphics.DrawString("Adatok:", LineInvoker.nameHandle, Brushes.Black, 400, 60);
            e.Graphics.DrawString(BuilderOptions.packages.First().valuesCache.previousAddress, LineInvoker.nextUrl, Brushes.Black, 400, 80);
            e.Graphics.DrawString(BuilderOptions.packages.First().valuesCache.ChangeDatabase(), LineInvoker.nextUrl, Brushes.Black, 400, 100);

            //tabla kitoltese
            e.Graphics.DrawString("#", LineInvoker.nameHandle, Brushes.Black, position.X, position.Y);
            e.Graphics.DrawString("Vonalkód.", LineInvoker.nameHandle, Brushes.Black, position.X + 20, position.Y);
            e.Graphics.DrawString("Raktár:", LineInvoker.nameHandle, Brushes.Black, position.X + 200, position.Y);
            e.Graphics.DrawString("Partner:", LineInvoker.nameHandle, Brushes.Black, position.X + 350, position.Y);
            e.Graphics.DrawString("Utánvét:", LineInvoker.nameHandle, Brushes.Black, position.X + 580, position.Y);
            e.Graphics.DrawString("Szállítási mód:", LineInvoker.nameHandle, Brushes.Black, position.X + 650, position.Y);
            e.Graphics.DrawLine(Pens.Black, position, new Point(position.X + 770, position.Y));
            position.Y += lineHeight;
            position.Y += 5;
            int rowCount = 1;
            // Continues from where the previous page stopped; rowCount is compared before it is
            // incremented, so the loop breaks after the 71st row, and rowCount - 1 always equals
            // the number of rows drawn on this page.
            while (currentIndex < BuilderOptions.packages.Count)
            {
                item = BuilderOptions.packages[currentIndex];
                // Incremented before drawing, so numbering starts at 1 and carries on across pages
                // instead of restarting.
                BuilderOptions.variablePosition++;
                e.Graphics.DrawString(BuilderOptions.variablePosition.ToString() + ".", LineInvoker.valuesID, Brushes.Black, position.X, position.Y);
                e.Graphics.DrawString(item.Vonalkod, LineInvoker.valuesID, Brushes.Black, position.X + 20, position.Y);
                e.Graphics.DrawString(item.parentValues, LineInvoker.valuesID, Brushes.Black, position.X + 200, position.Y);
                e.Graphics.DrawString(item.variablePosition.previousAddress, LineInvoker.valuesID, Brushes.Black, position.X + 350, position.Y);
                // The amount column is filled only when afl is set; otherwise that cell stays
                // blank.
                if (item.afl)
                {
                    e.Graphics.DrawString(item.UtanvetOsszeg.ToString() + "Ft", LineInvoker.valuesID, Brushes.Black, position.X + 580, position.Y);
                }
                e.Graphics.DrawString(item.SzallitasiMod, LineInvoker.valuesID, Brushes.Black, position.X + 650, position.Y);
                // The separator is drawn 3 units above the text, between this row and the one
                // before it.
                e.Graphics.DrawLine(Pens.Black, new Point(position.X, position.Y - 3), new Point(position.X + 770, position.Y - 3));
                position.Y += lineHeight;
                currentIndex++;
                if (rowCount++ > 70)
                {
                    break;
                }
            }
            if (currentIndex >= BuilderOptions.packages.Count)
            {
                e.HasMorePages = false;
            }
            else
            {
                e.HasMorePages = true;
            }
            // The total and signature block are drawn only when this page holds 55 rows or
            // less; otherwise they go on the next page.
            if (rowCount - 1 <= 55)
            {
                e.Graphics.DrawString("Összesen " + BuilderOptions.variablePosition + " csomag.", LineInvoker.optionsHandle, Brushes.Black, position.X, position.Y);
                e.Graphics.DrawString("Feladó:_________________", LineInvoker.nameHandle, Brushes.Black, new Point(position.X + 100, position.Y + 50));
                e.Graphics.DrawString("Cég neve:", LineInvoker.nextUrl, Brushes.Black, new Point(position.X + 100, position.Y + 80));
                e.Graphics.DrawString("Feladó:_________________", LineInvoker.nameHandle, Brushes.Black, new Point(position.X + 450, position.Y + 50));
                e.Graphics.DrawString("címzett cég neve", LineInvoker.nextUrl, Brushes.Black, new Point(position.X + 450, position.Y + 80));
            }
            else
            {
                // Example: 60 packages give 60 rows on page 1, too many for the block, so a second
                // page is forced; there the loop draws nothing, rowCount - 1 is 0, and "Összesen
                // 60 csomag." is printed under the repeated header.
                e.HasMorePages = true;
            }
        }
    }
}
