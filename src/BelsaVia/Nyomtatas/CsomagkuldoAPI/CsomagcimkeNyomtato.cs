/*
 * Prints parcel labels and parcel handover receipts, either drawn page by page from in-memory
 * package objects or loaded from PDF files with PdfiumViewer. The two list-based entry points
 * store the packages in a static field, set up a PrintDocument and hook static handlers.
 * Pd_BeginPrint resets the page cursor and the running count, then pd_PrintPage or
 * pd_PrintElismervenyPage works through the packages over successive PrintPage events. Because the
 * list, cursor and counter are static, each print run uses whichever list was stored last. The PDF
 * methods run on a background task and either preview or print each file directly.
 */
using BelsaVia.Alaposztalyok.Csomagexport2;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace BelsaVia.Nyomtatas.CsomagkuldoAPI
{
    internal class CsomagcimkeNyomtato
    {
        /// <summary>
        /// Package list read by the page handlers. Each list-based entry point replaces the
        /// reference rather than copying the list.
        /// </summary>
        private static List<AbsztraktCsomag> csomagok = new List<AbsztraktCsomag>();
        /// <summary>
        /// Running row number on the receipt, continued across pages. It is reset to zero at the
        /// start of each rendering, so both the preview and the real print number from 1.
        /// </summary>
        internal static int OSSZCSOMAGDB = 0;
        /// <summary>
        /// Index of the next package to draw. The page handlers advance it and Pd_BeginPrint resets
        /// it.
        /// </summary>
        private static int lastcimke = 0;

        /// <summary>
        /// Sets up a landscape, zero-margin label print on the user's parcel printer. With
        /// csakElonezet true it only shows a preview dialog; otherwise it prints without any
        /// dialog. An empty list returns before any static state is touched.
        /// </summary>
        internal static void csomagcimkeNyomtatas(List<AbsztraktCsomag> _csomagok, bool csakElonezet = true)
        {
            if (_csomagok.Count <= 0) return;
            csomagok = _csomagok;
            PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.csomagNyomtato;
            pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            pd.DefaultPageSettings.Landscape = true;
            pd.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            // BeginPrint fires at the start of every rendering, including the one the preview
            // dialog runs, so each rendering starts again from the first package.
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            pd.BeginPrint += new PrintEventHandler(Pd_BeginPrint);

            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = pd;
            if (csakElonezet) ppd.ShowDialog();

            if (csomagok.Any() && !csakElonezet) pd.Print();
        }
        /// <summary>
        /// Loads one PDF and previews or prints it on the parcel printer, in portrait with zero
        /// margins, away from the calling thread. An empty path does nothing. Any load or print
        /// exception is caught and only written to the console, so the returned task still
        /// completes normally.
        /// </summary>
        internal static async Task pdfCsomagCimkeNyomtatas(string pdfFilePath, bool csakElonezet = true)
        {
            await Task.Run(() =>
            {
                if (pdfFilePath != "")
                {
                    try
                    {
                        using (PdfiumViewer.PdfDocument document = PdfiumViewer.PdfDocument.Load(pdfFilePath))
                        {
                            using (PrintDocument printDocument = document.CreatePrintDocument())
                            {
                                printDocument.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.csomagNyomtato; // Válaszd ki a nyomtatót
                                printDocument.PrinterSettings.PrintToFile = false;
                                printDocument.PrinterSettings.DefaultPageSettings.Landscape = false; // Állítsd be a tájkép vagy fekvő módot
                                printDocument.PrinterSettings.Copies = 1;
                                printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                                if (csakElonezet)
                                {
                                    PrintPreviewDialog printPreview = new PrintPreviewDialog();
                                    printPreview.Document = printDocument;
                                    printPreview.ShowDialog();
                                }
                                else
                                {
                                    printDocument.Print();
                                }
                            }
                        }
                        // This line is also reached after a preview is closed, so the message
                        // appears even when nothing went to the printer.
                        Console.WriteLine("A PDF fájl sikeresen kinyomtatva.");
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Hiba történt a nyomtatás során: " + ex.Message);
                    }
                }
            });
        }
        /// <summary>
        /// Handles several PDFs one after another on the invoice printer, each with its own preview
        /// dialog or print job. Empty paths are skipped. A failure on one file is reported through
        /// MainWindow.HibaUzenet and the loop moves on to the next file. A null list throws inside
        /// the task, and the awaited task faults.
        /// </summary>
        internal static async Task pdfAtveteliNyomtatas(List<string> pdfFilePaths, bool csakElonezet = true)
        {
            await Task.Run(() =>
            {
                if (pdfFilePaths.Count > 0)
                {
                    foreach (string s in pdfFilePaths)
                    {
                        if (s != "")
                        {
                            try
                            {
                                using (PdfiumViewer.PdfDocument document = PdfiumViewer.PdfDocument.Load(s))
                                {
                                    using (PrintDocument printDocument = document.CreatePrintDocument())
                                    {
                                        printDocument.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato; // Válaszd ki a nyomtatót
                                        printDocument.PrinterSettings.PrintToFile = false;
                                        printDocument.PrinterSettings.Copies = 1;
                                        printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                                        if (csakElonezet)
                                        {
                                            PrintPreviewDialog printpreview = new PrintPreviewDialog();
                                            printpreview.Document = printDocument;
                                            printpreview.ShowDialog();
                                        }
                                        else
                                        {
                                            printDocument.Print();
                                        }
                                    }
                                }
                                Console.WriteLine("A PDF fájl sikeresen kinyomtatva.");
                            }
                            catch (Exception ex)
                            {
                                MainWindow.HibaUzenet("Hiba történt a nyomtatás során: " + ex.Message);
                            }
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Same flow as the label print, with three differences: it uses the invoice printer,
        /// 0.1-inch margins and the default orientation, and pd_PrintElismervenyPage draws a
        /// receipt table instead of one label per page.
        /// </summary>
        internal static void csomagAtveteliNyomtatas(List<AbsztraktCsomag> _csomagok, bool csakElonezet = true)
        {
            if (_csomagok.Count <= 0) return;
            csomagok = _csomagok;
            PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
            pd.PrinterSettings.DefaultPageSettings.Margins = new Margins(10, 10, 10, 10);
            pd.PrintPage += new PrintPageEventHandler(pd_PrintElismervenyPage);
            pd.BeginPrint += new PrintEventHandler(Pd_BeginPrint);
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = pd;
            if (csakElonezet) ppd.ShowDialog();
            if (csomagok.Any() && !csakElonezet) pd.Print();
        }

        /// <summary>
        /// Runs before the first page of each print or preview rendering. Without this reset, a
        /// second label rendering would start at lastcimke equal to the list count and index past
        /// the end of the list.
        /// </summary>
        internal static void Pd_BeginPrint(object sender, PrintEventArgs e)
        {
            lastcimke = 0;
            OSSZCSOMAGDB = 0;
        }
        // Nyomtatandó csomagcimkék készítése
        internal static void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Each page holds one package, which draws itself through Nyomtat. With three
            // packages, pages run at lastcimke 0, 1 and 2, and only the third sees 2 + 1 >= 3 and
            // stops.
            AbsztraktCsomag c = csomagok[lastcimke];
            c.Nyomtat(e);
            if (lastcimke + 1 >= csomagok.Count)
                e.HasMorePages = false;
            else e.HasMorePages = true;
            lastcimke++;
        }

        // Csomagátvételi elismervény nyomtatása
        internal static void pd_PrintElismervenyPage(object sender, PrintPageEventArgs e)
        {
            // Every page repeats the header, then continues the table from lastcimke. The title,
            // the handing-over party and the receiving carrier all come from the first package in
            // the list.
            AbsztraktCsomag c;
            // Table cursor in page units: rows start at x 25, y 150. The header row and the data
            // rows share the column offsets 20, 200, 350, 580 and 650 and the 770-wide rule.
            Point endOfLine = new Point(25, 150);
            // Row height. The header row advances by this plus 5 more, so the first data row sits
            // at y 170.
            int ls = 15;
            e.Graphics.DrawString("Csomagátvételi elismervény - " + csomagok.First().SzallitasiMod, FormazasiBeallitasok.Bold16, Brushes.Black, 25, 15);

            e.Graphics.DrawString("Nyomtatva: " + DateTime.Now.ToLongDateString() + "             Készítette: " + MainWindow.CurrentApp.User.TeljesNev, FormazasiBeallitasok.Bold10, Brushes.Black, 25, 40);

            e.Graphics.DrawString("Átadó:", FormazasiBeallitasok.Bold10, Brushes.Black, 25, 60);
            e.Graphics.DrawString(csomagok.First().Felado.Nev, FormazasiBeallitasok.Normal10, Brushes.Black, 25, 80);
            e.Graphics.DrawString(csomagok.First().Felado.KonkatenaltCIM(), FormazasiBeallitasok.Normal10, Brushes.Black, 25, 100);
            e.Graphics.DrawString("Partnerkód: " + csomagok.First().Felado.KOD, FormazasiBeallitasok.Normal10, Brushes.Black, 25, 120);
            // atvevo
            e.Graphics.DrawString("Átvevő:", FormazasiBeallitasok.Bold10, Brushes.Black, 400, 60);
            e.Graphics.DrawString(csomagok.First().Szallito.Nev, FormazasiBeallitasok.Normal10, Brushes.Black, 400, 80);
            e.Graphics.DrawString(csomagok.First().Szallito.KonkatenaltCIM(), FormazasiBeallitasok.Normal10, Brushes.Black, 400, 100);
            // cols
            e.Graphics.DrawString(" ", FormazasiBeallitasok.Bold10, Brushes.Black, endOfLine.X, endOfLine.Y);
            e.Graphics.DrawString("Csomag vonalkód", FormazasiBeallitasok.Bold10, Brushes.Black, endOfLine.X + 20, endOfLine.Y);
            e.Graphics.DrawString("Megrendelés kód", FormazasiBeallitasok.Bold10, Brushes.Black, endOfLine.X + 200, endOfLine.Y);
            e.Graphics.DrawString("Címzett", FormazasiBeallitasok.Bold10, Brushes.Black, endOfLine.X + 350, endOfLine.Y);
            e.Graphics.DrawString("Utánvét", FormazasiBeallitasok.Bold10, Brushes.Black, endOfLine.X + 580, endOfLine.Y);
            e.Graphics.DrawString("Szállítás", FormazasiBeallitasok.Bold10, Brushes.Black, endOfLine.X + 650, endOfLine.Y);
            e.Graphics.DrawLine(Pens.Black, endOfLine, new Point(endOfLine.X + 770, endOfLine.Y));
            endOfLine.Y += ls;
            endOfLine.Y += 5;
            int i = 1;
            while (lastcimke < csomagok.Count)
              {
                c = csomagok[lastcimke];
                // Not reset per page, so row numbers on a later page continue from the previous
                // one.
                OSSZCSOMAGDB++;
                e.Graphics.DrawString(OSSZCSOMAGDB.ToString() + ".", FormazasiBeallitasok.Normal8, Brushes.Black, endOfLine.X, endOfLine.Y);
                e.Graphics.DrawString(c.Vonalkod, FormazasiBeallitasok.Normal8, Brushes.Black, endOfLine.X + 20, endOfLine.Y);
                e.Graphics.DrawString(c.Szamlaazonosito, FormazasiBeallitasok.Normal8, Brushes.Black, endOfLine.X + 200, endOfLine.Y);
                e.Graphics.DrawString(c.Cimzett.Nev, FormazasiBeallitasok.Normal8, Brushes.Black, endOfLine.X + 350, endOfLine.Y);
                // The cash-on-delivery amount is printed only when the package allows it;
                // otherwise the cell stays blank.
                if (c.utanvetMegjelenhet)
                    e.Graphics.DrawString(c.UtanvetOsszeg.ToString() + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black, endOfLine.X + 580, endOfLine.Y);
                e.Graphics.DrawString(c.SzallitasiMod, FormazasiBeallitasok.Normal8, Brushes.Black, endOfLine.X + 650, endOfLine.Y);
                // The separator sits 3 units above the row text, between this row and the one
                // before.
                e.Graphics.DrawLine(Pens.Black, new Point(endOfLine.X, endOfLine.Y - 3), new Point(endOfLine.X + 770, endOfLine.Y - 3));
                endOfLine.Y += ls;
                lastcimke++;
                // i counts rows on this page. The check fires after the 71st row, which caps a
                // page at 71 parcels, or earlier when the next row would pass the bottom margin.
                if (i++ > 70 || endOfLine.Y + ls > e.MarginBounds.Bottom) break;
            }
            if (lastcimke + 1 >= csomagok.Count)
                e.HasMorePages = false;
            else e.HasMorePages = true;

            // i - 1 is the number of rows drawn on this page. With 55 or fewer rows, the total and
            // two signature lines are drawn below the table. With more rows, another page is
            // forced instead. If every package has already been drawn, the loop on that page draws
            // nothing, i stays 1, and the footer appears under the header alone. For example, 60
            // packages that fit on one page give page one with the rows and page two with only the
            // footer, reading 60.
            if (i - 1 <= 55)
            {
                // Uses the running count, so the figure covers all rows drawn in this rendering up
                // to this point, not just this page.
                e.Graphics.DrawString(" Összesen " + OSSZCSOMAGDB.ToString() + " darab csomag", FormazasiBeallitasok.Bold8, Brushes.Black, endOfLine.X, endOfLine.Y);

                e.Graphics.DrawString("____________________________", FormazasiBeallitasok.Bold10, Brushes.Black, new Point(endOfLine.X + 100, endOfLine.Y + 50));
                e.Graphics.DrawString("                        Átadó", FormazasiBeallitasok.Normal10, Brushes.Black, new Point(endOfLine.X + 100, endOfLine.Y + 80));
                e.Graphics.DrawString("____________________________", FormazasiBeallitasok.Bold10, Brushes.Black, new Point(endOfLine.X + 450, endOfLine.Y + 50));
                e.Graphics.DrawString("                        Átvevő", FormazasiBeallitasok.Normal10, Brushes.Black, new Point(endOfLine.X + 450, endOfLine.Y + 80));
            }
            else
                e.HasMorePages = true;
        }
    }
}
