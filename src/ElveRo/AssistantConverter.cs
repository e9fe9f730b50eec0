/*
 * Prints an offer through a PrintDocument, drawing one page per PrintPage event. ChangeDatabase
 * must run first: it resets the static page and item counters, stores the offer, computes the page
 * count and subscribes OnPrintPage. Each OnPrintPage call draws the title, the recipient, company
 * and bank blocks, the dates, then the item table continuing from itemIndex. Only the last page
 * adds the totals and the note, and every page gets the page label. All state is static, so one
 * offer prints at a time and a later ChangeDatabase call replaces the earlier data.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace ElveRo
{
    class AssistantConverter
    {
        /// <summary>
        /// 1-based number of the page being drawn. OnPrintPage compares it with pageCount to set
        /// HasMorePages and increments it only after the page is finished.
        /// </summary>
        static int currentPage;

        /// <summary>
        /// Total number of pages, taken from LineInvoker.ChangeDatabase during setup; it drives
        /// HasMorePages and is printed in the footer as currentPage/pageCount.
        /// </summary>
        static int pageCount;

        private static Dictionary<double, List<SzamlaTetel>> itemGroups;

        private static ImageHelper offer;

        static int copies;

        /// <summary>
        /// Position in the item list that the table drawing continues from. Setup resets it to 0
        /// and it is passed by ref, so whatever position the table call leaves in it carries over
        /// to the next page.
        /// </summary>
        static int itemIndex;

        /// <summary>
        /// Text printed under the totals on the last page; it is empty when the offer has no
        /// ExtraMegjegyzes.
        /// </summary>
        private static string note;

        /// <summary>
        /// Prepares the static state for one offer and subscribes OnPrintPage to the document. It
        /// must run before the document prints, because OnPrintPage reads offer, pageCount and note
        /// without any checks.
        /// </summary>
        public static void ChangeDatabase(ImageHelper ajanlat, PrintDocument document, int copyCount)
        {
            // StandardPrintController prints without the status dialog that the default controller
            // shows.
            document.PrintController = new StandardPrintController();
            document.DocumentName = ajanlat.SorszamTeljes;
            AssistantConverter.copies = copyCount;
            AssistantConverter.itemIndex = 0;
            AssistantConverter.currentPage = 1;
            AssistantConverter.itemGroups = new Dictionary<double, List<SzamlaTetel>>();
            AssistantConverter.offer = ajanlat;
            // note is built before the page count because it goes by ref into that calculation,
            // which can change it before it is printed.
            AssistantConverter.note = AssistantConverter.offer.ExtraMegjegyzes == null ? string.Empty : LineInvoker.ChangeDatabase(AssistantConverter.offer.ExtraMegjegyzes, 110);
            // The constant 44 is also given to the item-table call in OnPrintPage.
            AssistantConverter.pageCount = LineInvoker.ChangeDatabase(44, 13, null, AssistantConverter.pageCount, AssistantConverter.offer.Tetelek, ref AssistantConverter.note);
            document.PrintPage += new PrintPageEventHandler(OnPrintPage);
        }

        /// <summary>
        /// Draws one page. Horizontal positions are offsets from left, and right is the table's
        /// right edge. For example, a PageBounds.Right of 827 gives right = 827 − 20 − 35 = 772.
        /// </summary>
        private static void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            int left = 20;
            int indent = 45;
            float right = e.PageBounds.Right - left - 35;
            Point headerTop = new Point(left, 60);
            Point tableTop = new Point(left, 240);
            Point footer = new Point(left, 1050);
            // A ControlAttribute offer gets the plain title and the validity-date label. Any other
            // offer gets the "Inside" title, the delivery-date label and an extra serial-number
            // line.
            e.Graphics.DrawString(AssistantConverter.offer is ControlAttribute ? "Ajánlat" : "Ajánlat Inside", LineInvoker.variablePosition, System.Drawing.Brushes.Black, new Point(410, 18), LineInvoker.dp);
            e.Graphics.DrawString("Címzett:", LineInvoker.valuesID, System.Drawing.Brushes.Black, headerTop.X + 395, headerTop.Y + 5);
            e.Graphics.DrawString(AssistantConverter.offer.Vevo.Partnernev, LineInvoker.activeData, System.Drawing.Brushes.Black, headerTop.X + 455, headerTop.Y + 25);
            e.Graphics.DrawString(AssistantConverter.offer.Vevo.Irszam, LineInvoker.pathHeader, System.Drawing.Brushes.Black, headerTop.X + 460, headerTop.Y + 50);
            e.Graphics.DrawString(AssistantConverter.offer.Vevo.Varos, LineInvoker.pathHeader, System.Drawing.Brushes.Black, headerTop.X + 460, headerTop.Y + 75);
            e.Graphics.DrawString(AssistantConverter.offer.Vevo.Utca, LineInvoker.pathHeader, System.Drawing.Brushes.Black, headerTop.X + 460, headerTop.Y + 100);
            BelsaVia.UzletAdatok company = AssistantConverter.offer.Uzletadatok;
            EmulatorSite.ChangeDatabase(e, headerTop.Y, 390, AssistantConverter.offer.Uzletadatok.Logo);
            IconDictionary companyData = new IconDictionary(company.CegNev, company.CegOrszag, company.CegIrszam, company.CegVaros, company.CegKozteruletneve, company.CegKozteruletjellege, company.CegHazszam, company.CegEpulet, company.CegEmelet, company.CegAjto, company.CegAdoszam, company.CegSzamlavezeto, company.CegSzamlaszam, company.CegAdoszamEU);
            // Web address, email and phone are set as properties because they are not among the
            // constructor arguments above.
            companyData.Weblapcim = company.Weblap;
            companyData.Emailcim = company.Email;
            companyData.Telefonszam = company.Telefon;
            EmulatorSite.ChangeDatabase(e, new Point(headerTop.X + 10, headerTop.Y + 5), "Cim", companyData);
            e.Graphics.DrawString(BelsaVia.Szamlak.SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam, LineInvoker.filterDisposed, System.Drawing.Brushes.Black, headerTop.X + 5, headerTop.Y + 125 + 2);
            e.Graphics.DrawString(BelsaVia.Szamlak.SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam, LineInvoker.filterDisposed, System.Drawing.Brushes.Black, headerTop.X + 5, headerTop.Y + 125 + 14);
            e.Graphics.DrawString(companyData.Adoszam, LineInvoker.valuesID, System.Drawing.Brushes.Black, headerTop.X + 100, headerTop.Y + 125 + 2);
            e.Graphics.DrawString(companyData.AdoszamEU, LineInvoker.valuesID, System.Drawing.Brushes.Black, headerTop.X + 100, headerTop.Y + 125 + 14);
            e.Graphics.DrawString(BelsaVia.Szamlak.SzamlaNyelv.Magyar.SzamlakibocsatoSzamlavezeto, LineInvoker.filterDisposed, System.Drawing.Brushes.Black, headerTop.X + 5, headerTop.Y + 125 + 26);
            e.Graphics.DrawString(companyData.Szamlavezeto, LineInvoker.valuesID, System.Drawing.Brushes.Black, headerTop.X + 100, headerTop.Y + 125 + 26);
            e.Graphics.DrawString(BelsaVia.Szamlak.SzamlaNyelv.Magyar.SzamlakibocsatoSzamalszam, LineInvoker.filterDisposed, System.Drawing.Brushes.Black, headerTop.X + 5, headerTop.Y + 125 + 38);
            e.Graphics.DrawString(companyData.Szamlaszam, LineInvoker.valuesID, System.Drawing.Brushes.Black, headerTop.X + 100, headerTop.Y + 125 + 38);
            e.Graphics.DrawString("Kelt/Date/Datum: " + AssistantConverter.offer.Kelt.Date.ToShortDateString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, tableTop.X + 15, tableTop.Y + 3);
            e.Graphics.DrawString((AssistantConverter.offer is ControlAttribute ? "Érvényes/Valid/Gültig: " : "Kiszállítási határidő/Date of delivery/Support time limit: ") + AssistantConverter.offer.Ervenyes.Date.ToShortDateString(), LineInvoker.pathHeader, System.Drawing.Brushes.Black, tableTop.X + 200, tableTop.Y + 3);
            if (!(AssistantConverter.offer is ControlAttribute))
            {
                e.Graphics.DrawString("Sorszám/Serial number/Serienummer: " + AssistantConverter.offer.SorszamTeljes, LineInvoker.pathHeader, System.Drawing.Brushes.Black, tableTop.X + 385, tableTop.Y + 3);
            }
            e.Graphics.DrawLine(LineInvoker.ds, tableTop.X + 10, tableTop.Y + 19, tableTop.X + 780, tableTop.Y + 19);
            // Moves the table origin up 20 units, from Y 240 to 220, before the column header and
            // item rows are drawn.
            tableTop.Y = tableTop.Y - 20;
            int rowIndex;
            int rowHeight;
            Point tableEnd;
            List<ContextSerializer> offerItems = new List<ContextSerializer>();
            offerItems = EmulatorSite.ChangeDatabase(AssistantConverter.offer.Tetelek, AssistantConverter.offer.Penznem, BelsaVia.Szamlatipus.szamla);
            EmulatorSite.ChangeDatabase(e, BelsaVia.Szamlak.SzamlaNyelv.Magyar, BelsaVia.SzamlaTetelNyomtatasiTipus.arajanlat, false, right, tableTop, 0, indent, BelsaVia.keretezesModja.keretes);
            // Draws this page's rows starting at itemIndex and advances it. rowIndex, rowHeight
            // and tableEnd come back out for placing the totals below the table.
            Point lastPosition = EmulatorSite.ChangeDatabase(e, BelsaVia.Szamlak.SzamlaNyelv.Magyar, BelsaVia.SzamlaTetelNyomtatasiTipus.arajanlat,
                                     offerItems, AssistantConverter.offer.Penznem.Tizedesjegy, ref AssistantConverter.itemIndex, AssistantConverter.currentPage, left, indent, right, tableTop, 44, out rowIndex, out rowHeight,
                                     out tableEnd, false);
            // Example: with pageCount 3, pages 1 and 2 ask for another page and page 3 ends the
            // job. This holds because currentPage is only incremented at the end of this method.
            if (AssistantConverter.pageCount > AssistantConverter.currentPage)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            if (!e.HasMorePages)
            {
                // The totals add up every item of the offer, not only the rows on this page, so
                // they do not depend on how the rows split across pages.
                double vat = 0;
                double net = 0;
                foreach (BelsaVia.Szamlak.SzamlaTetel current in AssistantConverter.offer.Tetelek)
                {
                    vat += current.AfaErtekOsszesen;
                    net += current.NettoErtekOsszesen;
                }
                // A negative rowIndex is clamped to −2, so the first totals row lands at
                // tableEnd.Y + (−2 + 3) × rowHeight, one row below the table end.
                if (rowIndex < 0)
                {
                    rowIndex = -2;
                }
                e.Graphics.DrawString("Értéke/Total/Ware Kleinhandelswert ohne Umsatzsteuer: ", LineInvoker.nameHandle, System.Drawing.Brushes.Black, tableEnd.X, tableEnd.Y + (rowIndex + 3) * rowHeight);
                e.Graphics.DrawString("Általános forgalmi adó/VAT/Mehrwertsteuer: ", LineInvoker.nameHandle, System.Drawing.Brushes.Black, tableEnd.X + 20, tableEnd.Y + (++rowIndex + 3) * rowHeight);
                // Each value is drawn after the ++rowIndex of the label drawn just before it, so
                // it shares that label's row. Values are rounded to the currency's decimal count,
                // e.g. 1234.567 with 2 decimals prints 1234.57.
                e.Graphics.DrawString(System.Convert.ToString(Math.Round(net, AssistantConverter.offer.Penznem.Tizedesjegy)) + " " + AssistantConverter.offer.Penznem.Nev, LineInvoker.nameHandle, System.Drawing.Brushes.Black, tableEnd.X + 300, tableEnd.Y + (rowIndex + 3) * rowHeight, LineInvoker.dn);
                e.Graphics.DrawString("ÁFA tartalom/VAT value/Wert der Umsatzsteuer: ", LineInvoker.nextUrl, System.Drawing.Brushes.Black, tableEnd.X + 20, tableEnd.Y + (++rowIndex + 3) * rowHeight);
                e.Graphics.DrawString(System.Convert.ToString(Math.Round(vat, AssistantConverter.offer.Penznem.Tizedesjegy)) + " " + AssistantConverter.offer.Penznem.Nev, LineInvoker.nextUrl, System.Drawing.Brushes.Black, tableEnd.X + 300, tableEnd.Y + (rowIndex + 3) * rowHeight, LineInvoker.dn);
                e.Graphics.DrawString("Bruttó érték/Total value of the goods received/Bruttowert: ", LineInvoker.nameHandle, System.Drawing.Brushes.Black, tableEnd.X + 20, tableEnd.Y + (++rowIndex + 3) * rowHeight);
                e.Graphics.DrawString(System.Convert.ToString(Math.Round(vat + net, AssistantConverter.offer.Penznem.Tizedesjegy)) + " " + AssistantConverter.offer.Penznem.Nev, LineInvoker.nameHandle, System.Drawing.Brushes.Black, tableEnd.X + 300, tableEnd.Y + (rowIndex + 3) * rowHeight, LineInvoker.dn);
                // The discount rows appear only when Kedvezmeny is positive. The extra increment
                // leaves one blank row before them, and the discount prints as a percentage rather
                // than as an amount.
                if (AssistantConverter.offer.Kedvezmeny > 0)
                {
                    ++rowIndex;
                    e.Graphics.DrawString("Kedvezmény/Discount/Rabatt delivery: ", LineInvoker.nextUrl, System.Drawing.Brushes.Black, tableEnd.X + 20, tableEnd.Y + (++rowIndex + 3) * rowHeight);
                    e.Graphics.DrawString(System.Convert.ToString(Math.Round(AssistantConverter.offer.Kedvezmeny, AssistantConverter.offer.Penznem.Tizedesjegy)) + "%", LineInvoker.nextUrl, System.Drawing.Brushes.Black, tableEnd.X + 300, tableEnd.Y + (rowIndex + 3) * rowHeight, LineInvoker.dn);
                    e.Graphics.DrawString("Végösszeg/Total delivery/Gesamtrabatt: ", LineInvoker.nameHandle, System.Drawing.Brushes.Black, tableEnd.X + 20, tableEnd.Y + (++rowIndex + 3) * rowHeight);
                    e.Graphics.DrawString(System.Convert.ToString(Math.Round(AssistantConverter.offer.TeljesOsszeg, AssistantConverter.offer.Penznem.Tizedesjegy)) + " " + AssistantConverter.offer.Penznem.Nev, LineInvoker.nameHandle, System.Drawing.Brushes.Black, tableEnd.X + 300, tableEnd.Y + (rowIndex + 3) * rowHeight, LineInvoker.dn);
                }
                // Leaves a blank row, so the note is printed on the row after it.
                ++rowIndex;
                e.Graphics.DrawString(AssistantConverter.note, LineInvoker.nextUrl, System.Drawing.Brushes.Black, tableEnd.X, tableEnd.Y + (++rowIndex + 3) * rowHeight);
            }
            // The page label is drawn on every page, unlike the totals. It is aligned against
            // right at Y 1050 + 65 = 1115.
            e.Graphics.DrawString(AssistantConverter.currentPage + "/" + AssistantConverter.pageCount + " page/Seite", LineInvoker.valuesID, System.Drawing.Brushes.Black, right, footer.Y + 65, LineInvoker.dn);
            EmulatorSite.ChangeDatabase(e, footer.X + 400, footer.Y + 75);
            // Incremented last, so the HasMorePages check and the footer label above both use this
            // page's number.
            AssistantConverter.currentPage++;
        }
    }
}
