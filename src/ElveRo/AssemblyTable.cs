/*
 * Prints a one-page payment reminder that lists a customer's invoices. It goes either to a PDF
 * printer or to the invoice printer, both taken from user settings. The public ChangeDatabase
 * points the shared static PrintDocument at the chosen printer, stores the invoice list and the
 * first invoice's customer in static fields, attaches the private page handler and prints. The
 * handler reads those fields back and draws a header, an opening text, one row per invoice, a
 * totals row and a closing text with today's date. Because the list and customer live in static
 * fields, each call replaces those of the previous one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using BelsaVia.Szamlak;

namespace ElveRo
{
    class AssemblyTable
    {
        private static int pageNumber;
        private static int variablePosition;
        /// <summary>
        /// Invoices of the current job; each must be a Szamla, because the page handler casts every
        /// element to it.
        /// </summary>
        private static List<AbsztraktSzamla> NetworkAddress;
        /// <summary>
        /// Customer of the first invoice, whose ChangeDatabase value is passed to the page header.
        /// </summary>
        private static BelsaVia.Alaposztalyok.Partner QueueID;

        /// <summary>
        /// One document reused by every call, so its printer settings and PrintPage handler persist
        /// from one job to the next.
        /// </summary>
        private static readonly PrintDocument previousAddress = new PrintDocument();


        /// <summary>
        /// The flag picks the PDF printer when true and the invoice printer otherwise. The list
        /// must hold at least one invoice, or reading element 0 throws.
        /// </summary>
        public static void ChangeDatabase(List<AbsztraktSzamla> previousAddress, bool variablePosition)
        {
            // StandardPrintController prints without the progress dialog that the default
            // controller shows.
            AssemblyTable.previousAddress.PrintController = new StandardPrintController();

            System.Drawing.Printing.PrinterSettings previousAddressSettings = AssemblyTable.previousAddress.PrinterSettings;
            previousAddressSettings.PrinterName = (variablePosition) ? BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.PDFNyomtato : BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;

            pageNumber = 0;
            AssemblyTable.variablePosition = 1;

            NetworkAddress = previousAddress;
            QueueID = NetworkAddress[0].Vevo;

            // The handler is detached before it is added to the shared static document, so it
            // stays attached only once.
            AssemblyTable.previousAddress.PrintPage -= new PrintPageEventHandler(ChangeDatabase);
            AssemblyTable.previousAddress.PrintPage += new PrintPageEventHandler(ChangeDatabase);
            // Print runs the job at once and raises PrintPage. HasMorePages is never set to true,
            // so the job ends after one page.
            AssemblyTable.previousAddress.Print();
        }

        /// <summary>
        /// Page handler that lays out blocks top-down in steps of 15 below one base point, so each
        /// block's y depends on the line counts of the blocks above it.
        /// </summary>
        private static void ChangeDatabase(Object previousAddress, PrintPageEventArgs variablePosition)
        {
            EmulatorSite.ChangeDatabase(variablePosition, false, false, BelsaVia.Adattar.ChangeDatabase.b_, ImageToken.ChangeDatabase(268652), true, QueueID.ChangeDatabase, SzamlaNyelv.Magyar, true);

            // The line count of the opening text decides where the table starts.
            int previousAddressCharacterNum = EmulatorSite.eyg(BelsaVia.Adattar.ChangeDatabase.FizetesiFelszolitasElsoSzoveg);

            variablePosition.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.FizetesiFelszolitasElsoSzoveg, LineInvoker.nextUrl, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(LineInvoker.dx.X + 5, LineInvoker.dx.Y + 15, LineInvoker.dz.X, LineInvoker.dz.Y));

            // Adds four lines of gap below the opening text; a 3-line text gives (3 + 4) * 15 =
            // 105, so the headings sit 105 below the base and the rule line sits at 120.
            int adminValue = (previousAddressCharacterNum + 4) * 15;

            // Column headings sit at x offsets 50, 140, 240, 340, 420, 515, 620 and 715. Invoice
            // rows and the totals row reuse the same offsets, so moving a column means changing
            // every matching offset.
            variablePosition.Graphics.DrawString(ImageToken.ChangeDatabase(268693), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 50, LineInvoker.dx.Y + adminValue, LineInvoker.dp);
            variablePosition.Graphics.DrawString(ImageToken.ChangeDatabase(207918), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 140, LineInvoker.dx.Y + adminValue, LineInvoker.dp);
            variablePosition.Graphics.DrawString(ImageToken.ChangeDatabase(268714), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 240, LineInvoker.dx.Y + adminValue, LineInvoker.dp);
            variablePosition.Graphics.DrawString(ImageToken.ChangeDatabase(268749), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 340, LineInvoker.dx.Y + adminValue, LineInvoker.dp);
            variablePosition.Graphics.DrawString(ImageToken.ChangeDatabase(268776), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 420, LineInvoker.dx.Y + adminValue, LineInvoker.dp);
            variablePosition.Graphics.DrawString(ImageToken.ChangeDatabase(268793), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 515, LineInvoker.dx.Y + adminValue, LineInvoker.dp);
            variablePosition.Graphics.DrawString(ImageToken.ChangeDatabase(268822), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 620, LineInvoker.dx.Y + adminValue, LineInvoker.dp);
            variablePosition.Graphics.DrawString(ImageToken.ChangeDatabase(268853), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 715, LineInvoker.dx.Y + adminValue, LineInvoker.dp);
            variablePosition.Graphics.DrawLine(LineInvoker.ds, new System.Drawing.Point(LineInvoker.dx.X, LineInvoker.dx.Y + adminValue + 15), new System.Drawing.Point(LineInvoker.dz.X - LineInvoker.dy.X + LineInvoker.dx.X, LineInvoker.dx.Y + adminValue + 15));

            // Rows start one line below the headings, at adminValue + 15 * row index.
            adminValue += 15;
            // PathToken counts drawn rows and sets their y; the doubles add up the column totals.
            int PathToken = 0;
            double sendMessage = 0;
            double Command = 0;
            double findNeighbor = 0;
            double interestSum = 0;
            double embedPassword = 0;

            foreach (AbsztraktSzamla AVLTree in NetworkAddress)
            {
                // Days past the due date. TimeSpan.Days truncates toward zero, so an invoice due
                // 10.5 days ago shows 10 and one due in 3 days shows -3.
                int packetBuffer = (DateTime.Now - ((Szamla)AVLTree).FizetesiHatarido).Days;
                // Amount still missing for settlement, used in its own column and in the row sum.
                double argumentSource = ((Szamla)AVLTree).KiegyenliteshezHianyzoOsszeg;

                variablePosition.Graphics.DrawString(AVLTree.SorszamTeljes, LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 50, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);
                variablePosition.Graphics.DrawString(AVLTree.Kelt.ToShortDateString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 140, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);
                variablePosition.Graphics.DrawString(((Szamla)AVLTree).FizetesiHatarido.ToShortDateString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 240, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);
                variablePosition.Graphics.DrawString(AVLTree.TeljesOsszeg.ToString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 340, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);
                variablePosition.Graphics.DrawString(argumentSource.ToString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 420, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);
                variablePosition.Graphics.DrawString(packetBuffer.ToString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 515, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);
                variablePosition.Graphics.DrawString(((Szamla)AVLTree).KesedelmiKamatOsszege.ToString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 620, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);
                // The last column is late interest plus the missing amount, not the full invoice
                // total.
                variablePosition.Graphics.DrawString((((Szamla)AVLTree).KesedelmiKamatOsszege + argumentSource).ToString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 715, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);

                PathToken++;
                sendMessage += AVLTree.TeljesOsszeg;
                Command += argumentSource;
                findNeighbor += packetBuffer;
                embedPassword += argumentSource + ((Szamla)AVLTree).KesedelmiKamatOsszege;
                interestSum += ((Szamla)AVLTree).KesedelmiKamatOsszege;
            }

            // After the loop PathToken equals the invoice count, so the rule line and the totals
            // row sit directly under the last invoice row.
            variablePosition.Graphics.DrawLine(LineInvoker.ds, new System.Drawing.Point(LineInvoker.dx.X, LineInvoker.dx.Y + adminValue + 15 * PathToken), new System.Drawing.Point(LineInvoker.dz.X - LineInvoker.dy.X + LineInvoker.dx.X, LineInvoker.dx.Y + adminValue + 15 * PathToken));
            variablePosition.Graphics.DrawString(ImageToken.ChangeDatabase(268870), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 50, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);
            variablePosition.Graphics.DrawString(sendMessage.ToString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 340, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);
            variablePosition.Graphics.DrawString(Command.ToString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 420, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);
            variablePosition.Graphics.DrawString(interestSum.ToString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 620, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);
            variablePosition.Graphics.DrawString(embedPassword.ToString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, LineInvoker.dx.X + 715, LineInvoker.dx.Y + adminValue + 15 * PathToken, LineInvoker.dp);

            // Counts the totals row and adds one blank line of 15 before the closing text. With
            // adminValue 120 and two invoices, PathToken becomes 3 and adminValue becomes 120 + 45
            // + 15 = 180.
            PathToken++;
            adminValue = adminValue + PathToken * 15 + 15;
            // The closing text passes through LineInvoker.ChangeDatabase with 120, and the line
            // count eyg returns for the result decides how far down the date line goes.
            string SEGMENTTEMPLATE = LineInvoker.ChangeDatabase(BelsaVia.Adattar.ChangeDatabase.FizetesiFelszolitasVegsoSzoveg, 120);
            int topicAlias = EmulatorSite.eyg(SEGMENTTEMPLATE);

            variablePosition.Graphics.DrawString(SEGMENTTEMPLATE, LineInvoker.nextUrl, System.Drawing.Brushes.Black, LineInvoker.dx.X + 25, LineInvoker.dx.Y + adminValue);
            // The date line sits 40 below the start of the closing text plus 15 per closing-text
            // line; the last string sits 20 lower still, at x offset 600.
            variablePosition.Graphics.DrawString(ImageToken.ChangeDatabase(265223) + DateTime.Now.ToShortDateString(), LineInvoker.nextUrl, System.Drawing.Brushes.Black, LineInvoker.dx.X + 25, LineInvoker.dx.Y + 15 * topicAlias + adminValue + 40);

            variablePosition.Graphics.DrawString(ImageToken.ChangeDatabase(268889), LineInvoker.nextUrl, System.Drawing.Brushes.Black, LineInvoker.dx.X + 600, LineInvoker.dx.Y + 15 * topicAlias + adminValue + 60);
        }
    }
}
