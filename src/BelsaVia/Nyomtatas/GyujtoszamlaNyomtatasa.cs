/*
 * Prints a collective invoice titled "GYŰJTŐSZÁMLA" through System.Drawing.Printing. nyomtat
 * stores the invoice and resets the job state in static fields, works out the page count and
 * attaches the page handler to the PrintDocument, so it has to run before the document is printed.
 * The handler then runs once per page. Each page gets the framed header and the item column
 * header, continues the item list from where the previous page stopped, and ends with the
 * signature footer. Only the last page also gets the per-VAT-rate summary, the totals and the
 * remarks. All state is static, so two jobs in progress at once would share and overwrite it.
 */
using BelsaVia.Szamlak;
using FastColoredTextBoxNS;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
    internal class GyujtoszamlaNyomtatasa
    {
        /// <summary>
        /// VAT summary keyed by VAT rate, each holding its invoice items. It is created empty per
        /// job and handed to the page-count preparation. The last page reads it to build one
        /// summary row per key.
        /// </summary>
        private static Dictionary<double, List<SzamlaTetel>> _afaOsszesites;
        private static Gyujtoszamla _nyomtatandoGyujtoszamla;
        /// <summary>
        /// One-based number of the page being drawn. nyomtat sets it to 1, and it rises by one
        /// after every page.
        /// </summary>
        private static int _oldalszam = 0;
        /// <summary>
        /// Total page count computed in nyomtat. Comparing it with _oldalszam decides whether more
        /// pages follow.
        /// </summary>
        private static int _osszOldalszam = 0;

        private static int _kinyomtatottTetelek = 0; // adott oldalon kinyomatatott teltelek száma. => a _kinyomatott...  -t hívni kell az oldalakra bontásnál

        /// <summary>
        /// Format string built from the currency's decimal count and used with string.Format for
        /// every amount in the summary.
        /// </summary>
        private static string _penznemFormat;
        private static string _megjegyzesSzamlaAljara = string.Empty;

        /// <summary>
        /// Sets up a print job for gysz on pd without printing it. The caller prints pd afterwards,
        /// and each PrintPage event then comes to PdPrintPageGyujtoSzamla.
        /// </summary>
        public static void nyomtat(Gyujtoszamla gysz, PrintDocument pd, int peldanyI)
        {
            // StandardPrintController sends the pages without the progress dialog that
            // PrintDocument shows by default.
            pd.PrintController = new StandardPrintController();

            // These shared StringFormat objects are changed in place. With RightAlign every amount
            // drawn with it ends at the given X, so the numbers line up on their right edge.
            FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
            FormazasiBeallitasok.CenterAlign.Alignment = StringAlignment.Center;

            _nyomtatandoGyujtoszamla = gysz;
            _penznemFormat = FormazasiBeallitasok.GetPenzformat(_nyomtatandoGyujtoszamla.Penznem.Tizedesjegy);
            _afaOsszesites = new Dictionary<double, List<SzamlaTetel>>();

            // The page number and the item cursor must be reset before every job, because the
            // static fields keep their values from the previous print.
            _oldalszam = 1;
            _kinyomtatottTetelek = 0;
            // The 44 here is the same figure each page passes to the item printer. The VAT
            // dictionary and the closing remark are given to this call as well.
            _osszOldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(44, 0, _afaOsszesites, _osszOldalszam, _nyomtatandoGyujtoszamla.Tetelek, ref _megjegyzesSzamlaAljara);

            pd.PrintPage += new PrintPageEventHandler(PdPrintPageGyujtoSzamla);
        }

        /// <summary>
        /// Runs once for each page. The layout is header, then items, then the summary on the last
        /// page only, then the footer. The page number rises only after the footer, because the
        /// footer and the item printer both read it during the page.
        /// </summary>
        private static void PdPrintPageGyujtoSzamla(object sender, PrintPageEventArgs ev)
        {
            // Height reserved below the header for the payment-method band. The same value goes to
            // the column header and to the item printer so that both place their rows alike.
            int fizetesiModHeight = 45;

            //fejléc
            Point endHeader = new Point(FormazasiBeallitasok.Margin, 250);
            PageGyujtoSzamlaHeader(ev, endHeader, fizetesiModHeight);

            //termékek
            Point topMarginP = FormazasiBeallitasok.TopMargin;
            Point endMargin = FormazasiBeallitasok.EndMargin;
            int margin = FormazasiBeallitasok.Margin;
            int termekSorHeight;
            int line;
            Point termekStart;

            // _kinyomtatottTetelek is passed by ref so the count of items already printed carries
            // over to the next page, and each page picks up the list where the last one stopped.
            // line, termekSorHeight and termekStart come back out and fix where the summary
            // starts.
            endHeader = Nyomtato.TetelekNyomtatasaHagyomanyos(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szamla, Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(_nyomtatandoGyujtoszamla.Tetelek, _nyomtatandoGyujtoszamla.Penznem, Szamlatipus.szamla), _nyomtatandoGyujtoszamla.Penznem.Tizedesjegy, ref _kinyomtatottTetelek, _oldalszam, margin, fizetesiModHeight, endMargin.X, endHeader, 44, out line, out termekSorHeight, out termekStart, false);

            // Pages continue while the total count is above the current page. With a total of 3,
            // pages 1 and 2 ask for more and page 3 ends the job.
            if (_osszOldalszam > _oldalszam)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }

            if (!ev.HasMorePages)
            {
                // Only the last page gets the VAT summary, the totals and the remarks. It is
                // placed under the last item row printed on that page.
                PageGyujtoSzamlaOsszesites(ev, termekStart, termekSorHeight, line, topMarginP, endMargin);
            }
            else
            {
                ev.HasMorePages = true;
            }

            PageGyujtoSzamlaFooter(ev, topMarginP, endMargin, _oldalszam);
            ++_oldalszam;
        }

        /// <summary>
        /// Draws the top part that repeats on every page: the framed issuer and customer block, the
        /// serial-number row, a barcode of the header serial number, and the item column header
        /// ending at endOfHeader.
        /// </summary>
        private static void PageGyujtoSzamlaHeader(PrintPageEventArgs ev, Point endOfHeader, int fizetesiModHeight)
        {
            Point sorszamStart = new Point(310, 18);

            //Sorszám
            string teljesSorszam = _nyomtatandoGyujtoszamla.Uzletadatok.SzamlaSorszamElotag + _nyomtatandoGyujtoszamla.Sorszam.ToString();
            teljesSorszam = teljesSorszam.Replace("#", DateTime.Now.Year.ToString());

            Nyomtato.KeretesNyomtatasFejlec(ev, false, _nyomtatandoGyujtoszamla.Uzletadatok.SzamlaKiallito, "GYŰJTŐSZÁMLA", true, _nyomtatandoGyujtoszamla.Vevo.Vevo, Adattar.GetDefaultSzamlaNyelv(), true);

            Point endMargin = FormazasiBeallitasok.EndMargin;
            Point topMarginP = FormazasiBeallitasok.TopMargin;
            Nyomtato.SorszamSortNyomtat(ev, false, _nyomtatandoGyujtoszamla.Header, SzamlaNyelv.Magyar, endMargin.X, topMarginP, FormazasiBeallitasok.EndOfHeader, Szamlatipus.bizomanyikihelyezes, true);

            // The barcode sits 220 units left of the right margin and 38 units above the end of
            // the header block.
            Barcode.PrintBarcode(_nyomtatandoGyujtoszamla.Header.Sorszam, Szamlatipus.gyujtoszamla, Convert.ToInt32(endMargin.X) - 220, Convert.ToInt32(FormazasiBeallitasok.EndOfHeader.Y) - 38, ev);

            //termékek megjelenéséhez/oldalra osztáshoz
            Nyomtato.TetelekFejlecSoratNyomtat(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szamla, false, endMargin.X, endOfHeader, FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X, fizetesiModHeight, keretezesModja.keretes);
        }

        /// <summary>
        /// Rows are laid out on a grid where row n starts at termekStart.Y + n * termekSorHeight.
        /// Every line++ moves down one row. A negative line from the item printer is clamped to 0
        /// first.
        /// </summary>
        private static void PageGyujtoSzamlaOsszesites(PrintPageEventArgs ev, Point termekStart, int termekSorHeight, int line, Point topMarginP, Point endMargin)
        {
            if (line < 0) line = 0;
            line++;

            // (line + 2) * h - h is the same as (line + 1) * h. Example: with h = 20,
            // termekStart.Y = 400 and a returned line of 5, line becomes 6 and the rule is drawn
            // at 540. The captions also land at 400 + 6 * 20 + 20 = 540, just under it.
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, topMarginP.X, termekStart.Y + (line + 2) * termekSorHeight - termekSorHeight, endMargin.X, termekStart.Y + (line + 2) * termekSorHeight - termekSorHeight);
            ev.Graphics.DrawString("ÁFA kulcs", FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X, termekStart.Y + line * termekSorHeight + 20);
            ev.Graphics.DrawString("Nettó érték", FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X + 150, termekStart.Y + line * termekSorHeight + 20);
            ev.Graphics.DrawString("Nettó összesen", FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X + 320, termekStart.Y + line * termekSorHeight + 20);
            ev.Graphics.DrawString("ÁFA összesen", FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X + 490, termekStart.Y + line * termekSorHeight + 20);
            ev.Graphics.DrawString("Bruttó érték", FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X + 650, termekStart.Y + line * termekSorHeight + 20);

            double osszNettoErtek = 0;
            double osszKedvezmeny = 0;
            double osszKedvezmenyesNettoErtek = 0;
            double osszAfaErtek = 0;
            double osszBruttoErtek = 0;

            line++;
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, topMarginP.X, termekStart.Y + (line + 2) * termekSorHeight - 5, endMargin.X, termekStart.Y + (line + 2) * termekSorHeight - 5);

            // Each VAT rate uses two grid rows: one for the thin separator rule and one for its
            // figures.
            foreach (KeyValuePair<double, List<SzamlaTetel>> pair in _afaOsszesites)
            {
                line++;
                double nettoErtek = FormazasiBeallitasok.CalculateNettoErtekToAfaSz(pair.Key, _afaOsszesites);
                double bruttoErtek = FormazasiBeallitasok.CalculateBruttoErtekToAfaSz(pair.Key, _afaOsszesites);
                double afaErtek = FormazasiBeallitasok.CalculateAfaErtekToAfaSz(pair.Key, _afaOsszesites);
                // Kedvezmeny is a percentage of the net value. Net 10000 at 5 gives -500, so the
                // discounted net is 9500. Only the discounted net column uses it; the VAT and
                // gross figures are taken from the helpers as they are.
                double kedvezmeny = _nyomtatandoGyujtoszamla.Kedvezmeny;
                double kedvezmenyErtek = -(nettoErtek * kedvezmeny / 100);

                double kedvezmenyesOsszesNettoErtek = nettoErtek + kedvezmenyErtek;

                osszNettoErtek += nettoErtek;
                osszKedvezmeny += kedvezmenyErtek;
                osszKedvezmenyesNettoErtek += kedvezmenyesOsszesNettoErtek;
                osszAfaErtek += afaErtek;
                osszBruttoErtek += bruttoErtek;

                ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, topMarginP.X + 10, termekStart.Y + (line + 2) * termekSorHeight - termekSorHeight - 5, endMargin.X - 10, termekStart.Y + (line + 2) * termekSorHeight - termekSorHeight - 5);
                line++;
                // The rate is shown with two decimals, so 27 prints as 27.00 with the current
                // culture's decimal separator. It is right-aligned at X + 70, and the four amounts
                // follow at 220, 400, 580 and 740.
                ev.Graphics.DrawString(Convert.ToString(string.Format("{0:0.00}", pair.Key)) + " %", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 70, termekStart.Y + line * termekSorHeight + termekSorHeight - 5, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(Convert.ToString(string.Format(_penznemFormat, nettoErtek)) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 220, termekStart.Y + line * termekSorHeight + termekSorHeight - 5, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(Convert.ToString(string.Format(_penznemFormat, kedvezmenyesOsszesNettoErtek)) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 400, termekStart.Y + line * termekSorHeight + termekSorHeight - 5, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(Convert.ToString(string.Format(_penznemFormat, afaErtek)) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 580, termekStart.Y + line * termekSorHeight + termekSorHeight - 5, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(Convert.ToString(string.Format(_penznemFormat, bruttoErtek)) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 740, termekStart.Y + line * termekSorHeight + termekSorHeight - 5, FormazasiBeallitasok.RightAlign);
            }

            line++;
            // Two rules 3 units apart close off the rate rows above the totals row.
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, topMarginP.X + 10, termekStart.Y + (line + 2) * termekSorHeight - termekSorHeight - 3, endMargin.X - 10, termekStart.Y + (line + 2) * termekSorHeight - termekSorHeight - 3);
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, topMarginP.X + 10, termekStart.Y + (line + 2) * termekSorHeight - termekSorHeight, endMargin.X - 10, termekStart.Y + (line + 2) * termekSorHeight - termekSorHeight);

            line++;
            // The totals row sums the rate rows column by column, at the same right-aligned X
            // positions.
            ev.Graphics.DrawString("Összesen: ", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 70, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(Convert.ToString(string.Format(_penznemFormat, (osszNettoErtek))) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 220, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(Convert.ToString(string.Format(_penznemFormat, (osszKedvezmenyesNettoErtek))) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 400, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(Convert.ToString(string.Format(_penznemFormat, (osszAfaErtek))) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 580, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(Convert.ToString(string.Format(_penznemFormat, (osszBruttoErtek))) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 740, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
            line++;
            // The amount payable in bold is the gross total.
            ev.Graphics.DrawString("Fizetendő", FormazasiBeallitasok.Bold11, Brushes.Black, topMarginP.X + 600, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(Convert.ToString(string.Format(_penznemFormat, (osszBruttoErtek))) + " Ft", FormazasiBeallitasok.Bold11, Brushes.Black, topMarginP.X + 740, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);

            // The invoice's own extra remark and the shop's standard invoice remark are printed
            // together with a blank line between them, starting three rows below the payable line.
            Nyomtato.ExtramegjegyzestNyomtat(ev, topMarginP.X + 10, termekStart.Y + (line + 1) * termekSorHeight + (3 * termekSorHeight), _nyomtatandoGyujtoszamla.ExtraMegjegyzes + "\n\n" + _nyomtatandoGyujtoszamla.Uzletadatok.SzamlaMegjegyzes, _nyomtatandoGyujtoszamla.Uzletadatok);
        }

        /// <summary>
        /// Draws a 60-unit-high band of four boxes ending at the bottom margin, on every page. The
        /// boxes are 180, 180 and 230 wide, and the fourth fills the rest up to the right margin.
        /// The lines under the band start 5 units below its bottom edge.
        /// </summary>
        private static void PageGyujtoSzamlaFooter(PrintPageEventArgs ev, Point topMarginP, Point endMargin, int oldalszam)
        {
            int footer = endMargin.Y - 60;
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X, footer, 180, 60);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X + 180, footer, 180, 60);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X + 360, footer, 230, 60);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X + 590, footer, endMargin.X - 590 - topMarginP.X, 60);

            ev.Graphics.DrawString("Kiállító:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, footer + 5);
            ev.Graphics.DrawString("Átvevő:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 183, footer + 5);
            ev.Graphics.DrawString("Átvételi feljegyzések:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 363, footer + 5);

            // The receipt-notes box also shows the warehouse name and the full name of the
            // logged-in user.
            ev.Graphics.DrawString(_nyomtatandoGyujtoszamla.Raktar.Nev, FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 363, footer + 15);
            ev.Graphics.DrawString(MainWindow.CurrentApp.User.TeljesNev, FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 363, footer + 25);

            ev.Graphics.DrawString("Készletkönyvelési", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 593, footer + 5);
            ev.Graphics.DrawString("hivatkozás:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 593, footer + 22);

            ev.Graphics.DrawString("NEM ADÓÜGYI BIZONYLAT", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X, footer + 65);
            // The text on the right below the band is right-aligned against endMargin.X, so it
            // ends at the right margin.
            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, endMargin.X, footer + 65, FormazasiBeallitasok.RightAlign);
        }
    }
}
