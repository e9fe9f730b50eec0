/*
 * Prepares a Szamla for printing with System.Drawing.Printing and draws its pages.
 * ChangeDatabase(Szamla) gathers the header, rows, VAT summary, page count and closing note into a
 * UiState, which it stores on the Szamla and in the static printData. ChangeDatabase(Szamla,
 * PrintDocument, ...) then resets the paging fields and attaches PrintInvoicePage, or
 * PrintMarketPage when the Szamla is a Piac, to the PrintPage event. Each page callback reads the
 * shared static fields, draws the page and advances itemIndex and currentPage. It sets
 * HasMorePages so printing continues until the rows run out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
    /// <summary>
    /// All members are static, so one set of fields serves every print run; a second setup call
    /// replaces the state that the handlers of an earlier run still read.
    /// </summary>
    class CommandToken
    {
        /// <summary>
        /// Format string returned by LineInvoker.EditForm for the currency's decimal count; every
        /// amount goes through string.Format with it, and each page callback rebuilds it from
        /// printData.Tizedesjegyek.
        /// </summary>
        private static string numberFormat;
        /// <summary>
        /// One-based number of the page being drawn; the PrintDocument setup resets it to 1, and it
        /// is incremented once per page, by PrintInvoicePage at its end or by PrintMarketItems for
        /// Piac pages.
        /// </summary>
        private static int currentPage;
        /// <summary>
        /// Total page count, copied from printData.Osszegzes.Oldalszam at the start of each page;
        /// another page is requested while it exceeds currentPage.
        /// </summary>
        private static int pageCount;
        /// <summary>
        /// Header style chosen from Szamlakinezet; FejlecCegnev also selects the unframed item
        /// table and the three-box footer, while the logo header gets a full frame and a footer
        /// with only two lines.
        /// </summary>
        private static DialogProvider headerType;
        /// <summary>
        /// Passed to LineInvoker.ChangeDatabase along with the items; it is recreated empty before
        /// each such call.
        /// </summary>
        private static Dictionary<double, List<SzamlaTetel>> itemsByVat;
        /// <summary>
        /// The Szamla being printed, set by the PrintDocument setup and read by every page
        /// callback.
        /// </summary>
        private static Szamla invoice;
        /// <summary>
        /// When true on the last page, the totals block is left out and another page is requested;
        /// the flag is cleared in that same branch.
        /// </summary>
        private static bool skipSummary;
        /// <summary>
        /// Count of originals given to the setup; it is compared with EddigKinyomtatvaEredeti to
        /// choose between the original, copy and matching-copy labels.
        /// </summary>
        private static int copyCount;
        /// <summary>
        /// True when the Szamla is a Piac; it switches both the page handler and the title built by
        /// GetTitle.
        /// </summary>
        private static bool isPiac;
        /// <summary>
        /// Line slots of 16 units used by item rows on the current Piac page; reset at each page
        /// and used to place the summary below the rows.
        /// </summary>
        private static int printedRowCount;
        /// <summary>
        /// Snapshot built by ChangeDatabase(Szamla); all page drawing reads labels, rows and totals
        /// from it rather than from the Szamla's own fields.
        /// </summary>
        private static UiState printData;
        /// <summary>
        /// Index into printData.Szamlatetelek of the next row to draw; it survives across pages so
        /// each page continues where the previous one stopped, and the setup resets it to 0.
        /// </summary>
        private static int itemIndex;
        /// <summary>
        /// When true, the footer prints the original label whatever EddigKinyomtatvaEredeti holds.
        /// </summary>
        private static bool isFinal;
        /// <summary>
        /// Item print mode copied from the UiState during setup; it is left unchanged when the
        /// Szamla has no UiState.
        /// </summary>
        private static SzamlaTetelNyomtatasiTipus _szamlaTetelNyomtatasiTipus;

        /// <summary>
        /// Resets the static paging state for one print run and hooks the page handler. For
        /// non-Piac documents invoice.UiState must already be set by ChangeDatabase(Szamla),
        /// because its Szamlakinezet is read at once. Szamlakinezet values 1 and 3 both use
        /// FejlecCegnev and 2 uses FejlecLogoval; any other value attaches no handler, so this
        /// class draws nothing for that document.
        /// </summary>
        public static void ChangeDatabase(Szamla szamla, PrintDocument printDocument, int originalcount, Szamlatipus kimenetiobjektumtipusa, bool vegi)
        {
            isFinal = vegi;
            // Closing note used only in the Piac branch, where LineInvoker.ChangeDatabase receives
            // it by reference.
            string vegimegj = szamla.ExtraMegjegyzes + Settings.DatabaseAddress + szamla.Uzletadatok.SzamlaMegjegyzes;
            // StandardPrintController prints without showing a progress dialog.
            printDocument.PrintController = new StandardPrintController();
            // DocumentName is the name the print queue shows for the job, here the full serial
            // number.
            printDocument.DocumentName = szamla.SorszamTeljes;
            // itemIndex and currentPage must be reset here because the fields are static and still
            // hold the values left by the previous run.
            itemIndex = 0;
            currentPage = 1;
            itemsByVat = new Dictionary<double, List<SzamlaTetel>>();
            copyCount = originalcount;
            invoice = szamla;
            // Initial format only; each page callback recomputes it from printData.
            numberFormat = LineInvoker.EditForm(szamla.Penznem.Tizedesjegy);
            // printData is only replaced here when the Szamla carries a UiState; otherwise the
            // previous run's value stays until the non-Piac branch below reassigns it.
            if (invoice.UiState != null)
            {
                printData = invoice.UiState;
                _szamlaTetelNyomtatasiTipus = printData.SzamlaTetelNyomtatasiTipus;
            }
            // The shared StringFormat objects are set before any page is drawn, because the
            // right-aligned amounts and centred titles depend on them.
            LineInvoker.SzamlaNeveRight.Alignment = StringAlignment.Far;
            LineInvoker.SzamlaNeveCenter.Alignment = StringAlignment.Center;
            isPiac = false;
            // This is a type test, so any class deriving from Piac also takes the market layout.
            if (szamla is Piac)
            {
                isPiac = true;
            }

            if (!isPiac)
            {
                printData = invoice.UiState;
                switch (printData.Szamlakinezet)
                {
                    case 1:
                        headerType = DialogProvider.FejlecCegnev;
                        printDocument.PrintPage += PrintInvoicePage;
                        break;

                    case 2:
                        headerType = DialogProvider.FejlecLogoval;
                        printDocument.PrintPage += PrintInvoicePage;
                        break;

                    case 3:
                        headerType = DialogProvider.FejlecCegnev;
                        printDocument.PrintPage += PrintInvoicePage;
                        break;
                }
            }
            else
            {
                // For Piac documents the page count is computed from the items with the values 44
                // and 8; PrintMarketPage overwrites pageCount from printData.Osszegzes on every
                // page, so this value only lasts until the first page.
                pageCount = LineInvoker.ChangeDatabase(44, 8, itemsByVat, pageCount, invoice.Tetelek, ref vegimegj);
                printDocument.PrintPage += PrintMarketPage;
            }
        }

        /// <summary>
        /// Builds the UiState snapshot for a Szamla and stores it both on szamla.UiState and in
        /// printData, so it has to run before the PrintDocument setup. It assembles the closing
        /// note, gets the page count from the items, picks a logo, builds the displayed number, and
        /// creates the header and summary objects from the Szamla's fields.
        /// </summary>
        public static void ChangeDatabase(Szamla szamla)
        {
            // Filled by LineInvoker.ChangeDatabase below and carried into the Osszegzes, where the
            // page callbacks read it back as the page total.
            int oldalszam = 0;
            UzletAdatok uzletAdatok = szamla.Uzletadatok;
            //Végi megjegyzés létrehozása
            string endComment = "";
            // The pieces of the note are appended in a fixed order: the exchange-rate text for a
            // non-forint currency, then the Forditottafa text, then the Szamla's extra note and
            // the shop's note.
            if (!szamla.Penznem.IsForint) //nem forint
            {
                endComment += (Settings.NewModelId + szamla.Penznem.Arfolyam + Settings.Community + szamla.Penznem.Jel + Settings.gyakorlat);
            }
            if (szamla.Forditottafa)
            {
                endComment += Settings.yyt;
            }
            endComment += szamla.ExtraMegjegyzes + uzletAdatok.SzamlaMegjegyzes;
            string[] bank = szamla.GetBankszamlaszam();
            // Bank details go in front of everything else; the array must hold at least two
            // entries, since indexes 0 and 1 are read.
            if (bank != null)
            {
                endComment = Settings.ImageFlags + bank[0] + Settings.ImageList + bank[1] + Settings.NewCity + endComment;
            }

            //end of comment creation

            itemsByVat = new Dictionary<double, List<SzamlaTetel>>();
            // The values 44 and 10 are passed with the items and the note by reference, so the
            // note may come back altered; the returned value is the page count stored in the
            // Osszegzes.
            oldalszam = LineInvoker.ChangeDatabase(44, 10, itemsByVat, oldalszam, szamla.Tetelek, ref endComment);

            IconDictionary cimpecset = null;
            // Forint documents take SmallLogo and all other currencies take LargeLogo.
            if (szamla.Penznem.IsForint)
            {
                cimpecset = uzletAdatok.SmallLogo;
            }
            else
            {
                cimpecset = uzletAdatok.LargeLogo;
            }
            Vevo vevo = szamla.Vevo.ChangeDatabase;

            // The default number is the shop's prefix followed by Sorszam; the checks below
            // replace it for some types.
            string szamlaszam = uzletAdatok.SzamlaSorszamElotag + szamla.Sorszam;
            // Ajanlat, AbsztraktEladasiBizonylat and Arajanlat use Settings.Otbe as the prefix;
            // the same three types get the fixed title in GetTitle.
            if (szamla is Ajanlat || szamla is AbsztraktEladasiBizonylat || szamla is Arajanlat)
            {
                szamlaszam = Settings.Otbe + szamla.Sorszam;
            }
            // For GyartoiGaranciaUj the second assignment wins, so the number is SorszamTeljes,
            // with only the year replacement applied afterwards.
            if (szamla is GyartoiGaranciaUj)
            {
                szamlaszam = Settings.ChangeDatabase + szamla.Sorszam;
                szamlaszam = szamla.SorszamTeljes;
            }
            // A year placeholder in the number becomes the year of the invoice date.
            szamlaszam = szamlaszam.Replace(Settings.Subject, szamla.Kelt.Year.ToString());

            // The payment method is stored as its string form; GetFizetesiMod later matches it
            // against Settings constants.
            Cimsor cimsor = new Cimsor(szamla.FizetesiMod.ToString(), szamla.TeljesitesDatuma, szamla.Kelt, szamla.FizetesiHatarido, szamlaszam, szamla.Sorszam);

            List<SzamlaSor> szamlaSorok = EmulatorSite.ChangeDatabase(szamla.Tetelek, szamla.Penznem, szamla.Tipus);

            // The summary receives oldalszam, so Osszegzes.Oldalszam carries the page count into
            // printing.
            Osszegzes osszegzes = EmulatorSite.ChangeDatabase(szamla.TeljesOsszeg, szamla.Kedvezmeny, oldalszam, szamla.Tetelek, szamla.Penznem);

            // The closing-note layout settings come from the shop data and the item print mode
            // from the Szamla; they are set by the object initializer after the constructor runs.
            UiState uiState = new UiState(uzletAdatok.SzamlaFormatum, cimpecset, vevo,
                cimsor, szamlaSorok, osszegzes, endComment, szamla.ExtraMegjegyzes, szamla.Penznem.Tizedesjegy, szamla.Penznem, szamla.Nyelv, szamla.Peldanyszam, szamla.NyomtatasTipus, szamla.maspenznem, szamla.maspenznemErtek)
            {
                SzamlaVegiMegjegyzesKoversege = uzletAdatok.SzamlaVegiMegjegyzesKoversege,
                SzamlaVegiMegjegyzesNagysaga = uzletAdatok.SzamlaVegiMegjegyzesNagysaga,
                SzamlaVegiMegjegyzesSorHossza = uzletAdatok.SzamlaVegiMegjegyzesSorHossza,
                SzamlaTetelNyomtatasiTipus = szamla.SzamlatetelNyotmatasiTipus
            };

            // Storing the snapshot on the Szamla is what lets the setup method find it through
            // invoice.UiState.
            szamla.UiState = uiState;
            printData = uiState;
        }

        /// <summary>
        /// PrintPage handler for non-Piac documents, called once per page. It hands the background,
        /// header, table frame and the rows starting at itemIndex to helper calls, adds the totals
        /// only on the last page and the footer on every page, then increments currentPage.
        /// Example: with Oldalszam 2, page 1 sees 2 &gt; 1, sets HasMorePages and skips the totals;
        /// page 2 sees 2 &gt; 2 as false, draws the totals and stops.
        /// </summary>
        private static void PrintInvoicePage(object sender, PrintPageEventArgs ev)
        {
            // ok is true for any language whose NyelvNeve differs from Settings.ValueAdd; then the
            // SzamlaNyelv.Magyar text is printed ahead of the chosen language's text, joined by
            // Settings.cvkh.
            bool ok = invoice.UiState.Nyelv.NyelvNeve != Settings.ValueAdd;
            pageCount = printData.Osszegzes.Oldalszam;
            numberFormat = LineInvoker.EditForm(printData.Tizedesjegyek);
            int leftsideM = LineInvoker.LeftMargin;
            // The item table starts 250 units from the top, at the left margin.
            Point leftTableUpperLeftCorner = new Point(leftsideM, 250);
            EmulatorSite.EditForm(ev, invoice.Uzletadatok.Hatter);
            PrintHeader(ev, ok);
            Point MiddleTableLowerLeftCorner = LineInvoker.OsszesenLabelLocation;
            Point MiddelTableUpperRightCorner = LineInvoker.OsszesenValueLocation;
            // Width between the label and value anchors, used for the table frame.
            int tablebetweenwidth = (LineInvoker.OsszesenValueLocation.X - LineInvoker.OsszesenLabelLocation.X);
            int rowHeight = 45;
            // Full frame for the logo header, none for the FejlecCegnev header.
            keretezesModja keretezes = headerType != DialogProvider.FejlecCegnev ? keretezesModja.Teljes : keretezesModja.Nincs;
            EmulatorSite.ChangeDatabase(ev, printData.Nyelv, _szamlaTetelNyomtatasiTipus, ok, MiddelTableUpperRightCorner.X, leftTableUpperLeftCorner, tablebetweenwidth, rowHeight, keretezes);
            // Rows are sorted before drawing so that itemIndex points into the same order on every
            // page.
            printData.Szamlatetelek.Sort();
            int tableHeight;
            int tableWidth;
            Point end;
            // itemIndex is passed by reference so the call can move it forward for the next page;
            // the out values tableHeight, tableWidth and end are then passed on to the totals
            // call.
            EmulatorSite.ChangeDatabase(ev, printData.Nyelv, _szamlaTetelNyomtatasiTipus, printData.Szamlatetelek, printData.Penznem.Tizedesjegy, ref itemIndex, currentPage, leftsideM, 45, MiddelTableUpperRightCorner.X, leftTableUpperLeftCorner, 44,
                        out tableHeight, out tableWidth, out end, invoice.Forditottafa);
            if (pageCount > currentPage)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }
            // The totals go only on the last page and are placed using the end point and size
            // reported by the table call.
            if (!ev.HasMorePages && !skipSummary)
            {
                EmulatorSite.ChangeDatabase(ev, ok, leftsideM, end, MiddelTableUpperRightCorner.X, tableWidth,
                                     tableHeight,
                                     MiddleTableLowerLeftCorner, printData.Osszegzes, printData.Nyelv,
                                     printData.Megjegyzes, printData.Penznem, invoice.Penznem.Arfolyam,
                                     printData.SzamlaVegiMegjegyzesKoversege,
                                     printData.SzamlaVegiMegjegyzesNagysaga,
                                     printData.Vevo.alanyiAdoMentes,
                                     invoice.Forditottafa);
            }
            else
            {
                // This branch is taken on every page that is not the last, and also on the last
                // page when skipSummary is set, which then forces one more page.
                skipSummary = false;
                ev.HasMorePages = true;
            }

            // The footer is drawn on every page; its last argument is true only for FejlecCegnev,
            // which selects the three boxes.
            PrintFooter(ev, ok, MiddleTableLowerLeftCorner, MiddelTableUpperRightCorner, headerType == DialogProvider.FejlecCegnev);
            // Incremented last so the next callback draws the following page number.
            currentPage++;
        }

        /// <summary>
        /// Draws the top of a non-Piac page: the issuer and buyer block with the title from
        /// GetTitle, the header block from invoice.ChangeDatabase, a serial-number image, the logo,
        /// the page counter and the copy count.
        /// </summary>
        private static void PrintHeader(PrintPageEventArgs ev, bool ok)
        {
            string cim = GetTitle(invoice, ok);
            EmulatorSite.ChangeDatabase(ev, ok, printData.SzamlaKiallito, cim, true, printData.Vevo, printData.Nyelv, headerType == DialogProvider.FejlecCegnev);
            Cimsor cimsor = invoice.ChangeDatabase;
            EmulatorSite.ChangeDatabase(ev, ok, cimsor, invoice.Nyelv, LineInvoker.OsszesenValueLocation.X, LineInvoker.OsszesenLabelLocation, LineInvoker.HeaderLocation,
                          invoice.Tipus, headerType == DialogProvider.FejlecCegnev);
            // Placed 190 units left of the value anchor and 25 units above the header anchor.
            Aspect.ChangeDatabase(cimsor.Sorszam, invoice.Tipus, Convert.ToInt32(LineInvoker.OsszesenValueLocation.X) - 190, Convert.ToInt32(LineInvoker.HeaderLocation.Y) - 25, ev);

            Point ax = LineInvoker.OsszesenLabelLocation;
            // The logo is passed at the label anchor's height, at 390.
            EmulatorSite.ChangeDatabase(ev, ax.Y, 390, invoice.Uzletadatok.Logo);
            // The page counter is right-aligned at the value anchor, 15 units above the label
            // anchor; the total comes first and currentPage second.
            ev.Graphics.DrawString(printData.Osszegzes.Oldalszam
                                    + Settings.oldal
                                    + currentPage + Settings.TogSettings
                                    + (ok ? SzamlaNyelv.Magyar.Oldal + Settings.cvkh : String.Empty)
                                    + printData.Nyelv.Oldal
                                    , LineInvoker.valuesID
                                    , Brushes.Black
                                    , Convert.ToInt32(LineInvoker.OsszesenValueLocation.X)
                                    , Convert.ToInt32(ax.Y) - 15
                                    , LineInvoker.SzamlaNeveRight);

            //Eredeti Peldany Resz
            if (invoice.Uzletadatok.peldanyinfoelhagyasa)
            {
                // When peldanyinfoelhagyasa is set and the Kelt is on or after the fixed cutoff
                // date, the copy count line is left off; older documents still get it.
                if(invoice.Kelt >= new DateTime(2015, 2, 16))
                    return;
            }
            // Copy count line, left-aligned at the label anchor; it joins NyomtatandoOsszPeldany
            // and copyCount with Settings.nemfor between them.
            ev.Graphics.DrawString(printData.NyomtatandoOsszPeldany
                                   + Settings.nemfor
                                   + copyCount
                                   + Settings.TogSettings
                                   + (ok ? SzamlaNyelv.Magyar.Peldany + Settings.cvkh : String.Empty)
                                   + printData.Nyelv.Peldany
                , LineInvoker.valuesID
                , Brushes.Black
                , Convert.ToInt32(ax.X)
                , Convert.ToInt32(ax.Y) - 15
            );
        }

        /// <summary>
        /// Returns the title printed in the header. A suffix is chosen first by type, and the first
        /// matching test wins, so a class matching several tests gets only the earliest suffix.
        /// Ajanlat, AbsztraktEladasiBizonylat and Arajanlat get Settings.mskick alone and drop the
        /// suffix. Piac documents get Settings.BH plus the suffix, and all others get the Proforma
        /// or Szamla label plus the suffix, with the Magyar label in front when ok is true.
        /// </summary>
        private static string GetTitle(AbsztraktSzamla szamla, bool ok)
        {
            string temp = string.Empty;
            // The type tests here read the static invoice field, while the MemoryEventArgs test
            // below reads the parameter; PrintHeader passes invoice, so both refer to the same
            // object.
            if (invoice is FunctionCollection)
            {
                temp += Settings.Masodlagos;
            }
            else if (invoice is AbsztraktEladasiBizonylat)
            {
                temp += Settings.Masodlagos;
            }
            else if (invoice is Arajanlat)
            {
                temp += Settings.agy;
            }
            else if (invoice is RegistrySite)
            {
                temp += Settings.uj;
            }
            else if (invoice is MemoryProvider)
            {
                temp += Settings.valu;
            }
            else if (invoice is KulfoldiKoltsegHozzaadasa)
            {
                temp += Settings.Amobilgetari;
            }

            // Despite its name this holds the title, not a number.
            string sorszam;
            if (invoice is Ajanlat || invoice is AbsztraktEladasiBizonylat || invoice is Arajanlat)
            {
                sorszam = Settings.mskick;
            }
            else if (!isPiac)
            {
                // Example: with ok true and szamla not a MemoryEventArgs, the result is
                // SzamlaNyelv.Magyar.Szamla, Settings.cvkh, printData.Nyelv.Szamla, then the
                // suffix.
                sorszam = (ok ? (szamla is MemoryEventArgs ? SzamlaNyelv.Magyar.Proforma : SzamlaNyelv.Magyar.Szamla) + Settings.cvkh : String.Empty) + (szamla is MemoryEventArgs ? printData.Nyelv.Proforma : printData.Nyelv.Szamla) + temp;
            }
            else
            {
                sorszam = Settings.BH + temp;
            }
            return sorszam;
        }

        /// <summary>
        /// Draws the bottom of each non-Piac page: the signature area from the public
        /// ChangeDatabase, a further element 65 units below its top, and a serial-number image with
        /// its text for the szamla, sztornoszamla and visszaru types. The copy status label comes
        /// last.
        /// </summary>
        private static void PrintFooter(PrintPageEventArgs ev, bool ok, Point lowerLeft, Point upperRight, bool keretes = true)
        {
            // top is the upper edge of the signature area; the copy label below is drawn 65 units
            // under it.
            int top = ChangeDatabase(ev, printData.Nyelv, invoice.Felhasznalo, invoice.Raktar, ok, ref lowerLeft, ref upperRight, keretes);
            EmulatorSite.ChangeDatabase(ev, (float)upperRight.X, (float)(top + 65), LineInvoker.SzamlaNeveRight);
            if (invoice.Tipus == Szamlatipus.szamla || invoice.Tipus == Szamlatipus.sztornoszamla || invoice.Tipus == Szamlatipus.visszaru)
            {
                Aspect.EditForm(invoice.SorszamTeljes, invoice.Tipus, Convert.ToInt32(LineInvoker.OsszesenValueLocation.X) / 2 - 89, Convert.ToInt32(LineInvoker.OsszesenValueLocation.Y + 3 - 25), ev, 120, 15);
                ev.Graphics.DrawString(invoice.SorszamTeljes, LineInvoker.optionsHandle, Brushes.Black,
                                       new Point(Convert.ToInt32(LineInvoker.OsszesenValueLocation.X) / 2 - 90, Convert.ToInt32(LineInvoker.OsszesenValueLocation.Y) + 5 - 40),
                                       LineInvoker.SorszamFormat);
            }
            // The label is chosen by first match. The ImageToken text is used when
            // peldanyinfoelhagyasa applies and the Kelt is on or after the cutoff; the original
            // label when nothing was printed yet or isFinal is set. A copy label follows while
            // EddigKinyomtatvaEredeti is below copyCount, and the matching-copy label otherwise.
            // Example with copyCount 3: counts 0, 2 and 3 give original, copy and matching copy.
            if (invoice.Uzletadatok.peldanyinfoelhagyasa)
            {
                if (invoice.Kelt >= new DateTime(2015, 2, 16))
                {
                    ev.Graphics.DrawString(ImageToken.ChangeDatabase(272819), LineInvoker.valuesID, Brushes.Black, lowerLeft.X + 3, top + 65);
                    return;
                }
            }
            if (invoice.EddigKinyomtatvaEredeti < 1 || isFinal)
            {
                ev.Graphics.DrawString((ok ? SzamlaNyelv.Magyar.EredetiPeldany + Settings.cvkh : String.Empty) + printData.Nyelv.EredetiPeldany, LineInvoker.valuesID, Brushes.Black, lowerLeft.X + 3, top + 65);
                return;
            }
            if (invoice.EddigKinyomtatvaEredeti < copyCount)
            {
                ev.Graphics.DrawString((ok ? SzamlaNyelv.Magyar.Masolat + Settings.cvkh : String.Empty) + printData.Nyelv.Masolat, LineInvoker.valuesID, Brushes.Black, lowerLeft.X + 3, top + 65);
                return;
            }
            ev.Graphics.DrawString((ok ? SzamlaNyelv.Magyar.EredetivelMegegyezoMasolat + Settings.cvkh : String.Empty) + printData.Nyelv.EredetivelMegegyezoMasolat, LineInvoker.valuesID, Brushes.Black, lowerLeft.X + 3, top + 65);
        }

        /// <summary>
        /// Draws the signature area as a strip 60 units high that ends at bemenet2.Y, and returns
        /// its top. With keretes it is split into three dashed boxes, each a third of the width;
        /// without it only dashed lines above and below are drawn. Example: X from 40 to 790 with Y
        /// 1000 gives top 940, width 250 and boxes at 40, 290 and 540. The issuer label and name go
        /// in the first part and the receiver label in the third.
        /// </summary>
        public static int ChangeDatabase(PrintPageEventArgs ev, SzamlaNyelv nyelv, Felhasznalo felhasznalo, Raktar raktar, bool ok, ref Point bemenet1, ref Point bemenet2, bool keretes = true)
        {
            int top = bemenet2.Y - 60;
            int width = (bemenet2.X - bemenet1.X) / 3;
            if (keretes)
            {
                ev.Graphics.DrawRectangle(LineInvoker.Szaggatott, bemenet1.X, top, width, 60);
                ev.Graphics.DrawRectangle(LineInvoker.Szaggatott, bemenet1.X + width, top, width, 60);
                // The last box is one unit wider than the other two.
                ev.Graphics.DrawRectangle(LineInvoker.Szaggatott, bemenet1.X + width * 2, top, width + 1, 60);
            }
            else
            {
                ev.Graphics.DrawLine(LineInvoker.Szaggatott, bemenet1.X, top, bemenet2.X, top);
                ev.Graphics.DrawLine(LineInvoker.Szaggatott, bemenet1.X, top + 60, bemenet2.X, top + 60);
            }
            ev.Graphics.DrawString((ok ? SzamlaNyelv.Magyar.Kiallito + ImageToken.ChangeDatabase(249094) : String.Empty) + nyelv.Kiallito, LineInvoker.filterDisposed, Brushes.Black, bemenet1.X + 3, top + 5);
            // At most the first 24 characters of the warehouse name are printed; Math.Min keeps
            // Substring in range for shorter names.
            ev.Graphics.DrawString(felhasznalo.TeljesNev + Settings.Elko + raktar.Nev.Substring(0, Math.Min(24, raktar.Nev.Length)), LineInvoker.filterDisposed, Brushes.Black, bemenet1.X + 273, top + 5);
            bool tulajdonsagErtek = false;
            // Reads the property at index 16; a value whose text is not a boolean leaves
            // tulajdonsagErtek false, and then an empty string is drawn.
            bool.TryParse(invoice.Tulajdonsagok[16].Ertek.ToString(), out tulajdonsagErtek);
            ev.Graphics.DrawString(tulajdonsagErtek ? ImageToken.ChangeDatabase(272910) : "", LineInvoker.variablePosition, Brushes.Black, bemenet1.X + width * 2 - 50, top + 15);
            ev.Graphics.DrawString((ok ? SzamlaNyelv.Magyar.Atvevo + ImageToken.ChangeDatabase(249094) : String.Empty) + nyelv.Atvevo, LineInvoker.filterDisposed, Brushes.Black, bemenet1.X + width * 2 + 3, top + 5);
            return top;
        }

        /// <summary>
        /// PrintPage handler for Piac documents, laid out with fixed coordinates. The header
        /// returns the y where rows start, PrintMarketItems draws the rows that fit and sets
        /// HasMorePages, and the VAT summary follows only when no more pages are requested. A
        /// dashed line at 1110 and a closing element at 410, 1115 end every page.
        /// </summary>
        private static void PrintMarketPage(object sender, PrintPageEventArgs ev)
        {
            pageCount = printData.Osszegzes.Oldalszam;
            numberFormat = LineInvoker.EditForm(printData.Tizedesjegyek);
            Point labelOrigin = new Point(15, 0);
            // 15 units of margin plus 30 in from the right edge; the summary uses it as its right
            // edge.
            float SajatKepX = ev.PageBounds.Right - 15 - 30;

            Point FrameUpperLeftCorner = new Point(15, 80);
            Point FrameLowerRightCorner = new Point(815, 80);
            int FramebetweenHeight = 20;
            int frameHeight = PrintMarketHeader(ev, FrameUpperLeftCorner, FrameLowerRightCorner, FramebetweenHeight, labelOrigin);
            int tableBottom = PrintMarketItems(ev, frameHeight, 15);
            // HasMorePages starts false for each page and only PrintMarketItems sets it, so this
            // holds only on the last page.
            if (!ev.HasMorePages)
            {
                PrintMarketSummary(ev, tableBottom, Convert.ToInt32(SajatKepX), 15);
            }

            ev.Graphics.DrawLine(LineInvoker.Szaggatott, 15, 1110, 800, 1110);
            EmulatorSite.ChangeDatabase(ev, 410f, 1115f);
        }

        /// <summary>
        /// Draws the fixed top of a Piac page and returns the y where item rows begin. between 20
        /// is reduced to 18 and diferencia becomes 14. With the origin at y 0 the issuer block
        /// starts at 155, and the date labels are at 362 with their values at 380. Column headings
        /// follow at 401 and the last dashed line at 418, and the method returns 416.
        /// </summary>
        private static int PrintMarketHeader(PrintPageEventArgs ev, Point bemenet1, Point bemenet2, int between, Point downleft)
        {
            between -= 2;
            // Smaller step used for the buyer's address lines.
            int diferencia = (between - 4);

            ev.Graphics.DrawLine(LineInvoker.Szaggatott, bemenet1.X, bemenet1.Y - between,
                                 bemenet2.X, bemenet2.Y - between);
            ev.Graphics.DrawLine(LineInvoker.Szaggatott, bemenet1.X, bemenet1.Y + 40 - between,
                                bemenet2.X, bemenet2.Y + 40 - between);

            ev.Graphics.DrawString(printData.Nyelv.Szamla, LineInvoker.variablePosition, Brushes.Black, (float)(bemenet1.X + 380), bemenet1.Y + 10 - between, LineInvoker.SzamlaNeveCenter);
            // Follows the order of the other layout's footer without its isFinal and cutoff
            // checks: original first, then copy while below copyCount, then matching copy. The
            // line also carries the copy count and the page counter.
            if (invoice.EddigKinyomtatvaEredeti < 1)
            {
                ev.Graphics.DrawString(printData.Nyelv.Peldany + Settings.vonomlht + printData.NyomtatandoOsszPeldany + Settings.cvkh +
                                      copyCount + Settings.Community +
                                      printData.Nyelv.EredetiPeldany + Settings.CQuiet + printData.Osszegzes.Oldalszam + Settings.oldal + currentPage +
                                      Settings.TogSettings + printData.Nyelv.Oldal +
                                      Settings.notes
                                 , LineInvoker.nextUrl
                                 , Brushes.Black
                                 , Convert.ToInt32(bemenet1.X + 380)
                                 , bemenet1.Y + 27,
                                 LineInvoker.SzamlaNeveCenter
                    );
            }
            else if (invoice.EddigKinyomtatvaEredeti < copyCount)
            {
                ev.Graphics.DrawString(printData.Nyelv.Peldany + Settings.vonomlht + printData.NyomtatandoOsszPeldany + Settings.cvkh +
                                      copyCount + Settings.Community +
                                      printData.Nyelv.Masolat + Settings.CQuiet + printData.Osszegzes.Oldalszam + Settings.oldal + currentPage +
                                      Settings.TogSettings + printData.Nyelv.Oldal +
                                      Settings.notes
                                 , LineInvoker.nextUrl
                                 , Brushes.Black
                                 , Convert.ToInt32(bemenet1.X + 380)
                                 , bemenet1.Y + 27,
                                 LineInvoker.SzamlaNeveCenter);
            }
            else
            {
                ev.Graphics.DrawString(printData.Nyelv.Peldany + Settings.vonomlht + printData.NyomtatandoOsszPeldany + Settings.cvkh + copyCount +
                                     Settings.Community +
                                     printData.Nyelv.EredetivelMegegyezoMasolat + Settings.GBox + printData.Osszegzes.Oldalszam + Settings.oldal + currentPage +
                                     Settings.TogSettings + printData.Nyelv.Oldal +
                                     Settings.notes
                                 , LineInvoker.nextUrl
                                 , Brushes.Black
                                 , Convert.ToInt32(bemenet1.X + 380)
                                 , bemenet1.Y + 27, LineInvoker.SzamlaNeveCenter);
            }

            // Right anchor for right-aligned text, 35 units in from the page edge.
            int SajatKepX = ev.PageBounds.Right - 35;

            // Issuer lines step down by between: name at +18, postcode and city at +36, the next
            // line at +54, then the tax and bank rows at 7 to 10 steps.
            Point SupplierLabelAndFrame = new Point(downleft.X, downleft.Y + 155);
            ev.Graphics.DrawString(printData.Nyelv.SzamlakibocsatoNeveCime,
                                   LineInvoker.nextUrl, Brushes.Black, SupplierLabelAndFrame);
            ev.Graphics.DrawString(printData.SzamlaKiallito.Nev,
                                   LineInvoker.nameHandle
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 20
                                , SupplierLabelAndFrame.Y + between);
            ev.Graphics.DrawString(printData.SzamlaKiallito.Irszam
                                , LineInvoker.valuesID
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 20
                                , SupplierLabelAndFrame.Y + between * 2);
            ev.Graphics.DrawString(printData.SzamlaKiallito.Varos
                                , LineInvoker.valuesID
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 95
                                , SupplierLabelAndFrame.Y + between * 2
                );
            ev.Graphics.DrawString(printData.SzamlaKiallito.ChangeDatabase,
                                   LineInvoker.valuesID
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 20
                                , SupplierLabelAndFrame.Y + between * 3);

            ev.Graphics.DrawString(printData.Nyelv.SzamlakibocsatoAdoszam,
                                   LineInvoker.valuesID, Brushes.Black,
                                   SupplierLabelAndFrame.X, SupplierLabelAndFrame.Y + between * 7);
            ev.Graphics.DrawString(printData.SzamlaKiallito.Adoszam,
                                   LineInvoker.valuesID
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 170
                                , SupplierLabelAndFrame.Y + between * 7);

            ev.Graphics.DrawString(printData.Nyelv.SzamlakibocsatoAdoszam + Settings.YY,
                                   LineInvoker.valuesID
                                , Brushes.Black
                                , SupplierLabelAndFrame.X
                                , SupplierLabelAndFrame.Y + between * 8);
            ev.Graphics.DrawString(printData.SzamlaKiallito.AdoszamEU,
                                   LineInvoker.valuesID
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 170
                                , SupplierLabelAndFrame.Y + between * 8);

            ev.Graphics.DrawString(printData.Nyelv.SzamlakibocsatoSzamlavezeto,
                                   LineInvoker.valuesID
                                , Brushes.Black
                                , SupplierLabelAndFrame.X
                                , SupplierLabelAndFrame.Y + between * 9);
            ev.Graphics.DrawString(printData.SzamlaKiallito.Szamlavezeto,
                                   LineInvoker.valuesID
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 170
                                , SupplierLabelAndFrame.Y + between * 9);

            ev.Graphics.DrawString(printData.Nyelv.SzamlakibocsatoSzamalszam,
                                   LineInvoker.valuesID, Brushes.Black,
                                   SupplierLabelAndFrame.X, SupplierLabelAndFrame.Y + between * 10);
            ev.Graphics.DrawString(printData.SzamlaKiallito.Szamlaszam,
                                   LineInvoker.valuesID, Brushes.Black,
                                   SupplierLabelAndFrame.X + 170, SupplierLabelAndFrame.Y + between * 10);

            //Vevoi cimek
            Point purchaserLabelAndFrame = new Point(downleft.X + 420, downleft.Y + 155);
            ev.Graphics.DrawString(printData.Nyelv.VasarloNeveCime,
                                   LineInvoker.nextUrl, Brushes.Black, purchaserLabelAndFrame);
            ev.Graphics.DrawString(printData.Vevo.Nev
                                , LineInvoker.nameHandle
                                , Brushes.Black
                                , purchaserLabelAndFrame.X + 20
                                , purchaserLabelAndFrame.Y + between);
            // Buyer address lines add diferencia steps to between: with 14 and 18, the postcode
            // line is at +32 and the street at +46.
            ev.Graphics.DrawString(printData.Vevo.Irszam + Settings.Elko + printData.Vevo.Varos
                                , LineInvoker.valuesID
                                , Brushes.Black
                                , purchaserLabelAndFrame.X + 20
                                , purchaserLabelAndFrame.Y + (diferencia + between));
            ev.Graphics.DrawString(printData.Vevo.UtcaHazszam,
                                   LineInvoker.valuesID
                                , Brushes.Black
                                , purchaserLabelAndFrame.X + 20
                                , purchaserLabelAndFrame.Y + (diferencia * 2 + between));

            // The delivery block is drawn only when both SzallitasiVaros and SzallitasiCegnev are
            // non-empty.
            if (!String.IsNullOrEmpty(printData.Vevo.SzallitasiVaros))
            {
                if (!String.IsNullOrEmpty(printData.Vevo.SzallitasiCegnev))
                {
                    ev.Graphics.DrawString(printData.Nyelv.VasarloSzallitasiNeveCime,
                                           LineInvoker.nextUrl, Brushes.Black, purchaserLabelAndFrame.X,
                                           purchaserLabelAndFrame.Y + (diferencia * 3 + between));

                    ev.Graphics.DrawString(printData.Vevo.SzallitasiCegnev + Settings.Elko + printData.Vevo.SzallitasiNev
                                        , LineInvoker.valuesID
                                        , Brushes.Black
                                        , purchaserLabelAndFrame.X + 20
                                        , purchaserLabelAndFrame.Y + (diferencia * 4 + between));

                    ev.Graphics.DrawString(printData.Vevo.SzallitasiIszam + Settings.Elko + printData.Vevo.SzallitasiVaros
                                        , LineInvoker.valuesID
                                        , Brushes.Black
                                        , purchaserLabelAndFrame.X + 20
                                        , purchaserLabelAndFrame.Y + (diferencia * 5 + between));

                    ev.Graphics.DrawString(printData.Vevo.SzallitasiUtca
                                        , LineInvoker.valuesID
                                        , Brushes.Black
                                        , purchaserLabelAndFrame.X + 20
                                        , purchaserLabelAndFrame.Y + (diferencia * 6 + between));
                }
            }
            //Ceg logo
            EmulatorSite.ChangeDatabase(ev, purchaserLabelAndFrame.Y - 10, 420, invoice.Uzletadatok.Logo);

            //Vonal 1
            SupplierLabelAndFrame = new Point(downleft.X, downleft.Y + 200);
            // Second origin 45 units below the first; the rows below are positioned from y 200.
            purchaserLabelAndFrame = new Point(downleft.X + 420, downleft.Y + 200);

            ev.Graphics.DrawString(printData.Nyelv.SzamlakibocsatoAdoszam
                                   , LineInvoker.valuesID, Brushes.Black
                                   , purchaserLabelAndFrame.X
                                   , SupplierLabelAndFrame.Y + between * 5 + 3);

            ev.Graphics.DrawString(printData.Vevo.Adoszam
                                   , LineInvoker.valuesID
                                , Brushes.Black
                                , purchaserLabelAndFrame.X + 170
                                , SupplierLabelAndFrame.Y + between * 5 + 3);
            // With between 18 this line lands at 200 + 153 = 353; Convert.ToInt32 turns the
            // fractional step into a whole coordinate.
            ev.Graphics.DrawLine(LineInvoker.Szaggatott
                                , bemenet1.X
                                , Convert.ToInt32(SupplierLabelAndFrame.Y + between * 8.5)
                                , bemenet2.X
                                , Convert.ToInt32(SupplierLabelAndFrame.Y + between * 8.5)); //Fizmod alatti
            ev.Graphics.DrawLine(LineInvoker.Szaggatott
                                , bemenet1.X
                                , Convert.ToInt32(SupplierLabelAndFrame.Y + between * 11)
                                , bemenet2.X
                                , Convert.ToInt32(SupplierLabelAndFrame.Y + between * 11)); //Termekek alatti
            ev.Graphics.DrawString(printData.Nyelv.FizetesiModP
                                   , LineInvoker.optionsHandle
                                , Brushes.Black
                                , SupplierLabelAndFrame.X
                                , SupplierLabelAndFrame.Y + between * 9);
            ev.Graphics.DrawString(printData.Nyelv.TeljesitesIdopontja
                                   , LineInvoker.optionsHandle
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 170
                                , SupplierLabelAndFrame.Y + between * 9);
            ev.Graphics.DrawString(printData.Nyelv.SzamlaKelte
                                   , LineInvoker.optionsHandle
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 340
                                , SupplierLabelAndFrame.Y + between * 9);
            ev.Graphics.DrawString(printData.Nyelv.FizetesiHatarido
                                   , LineInvoker.optionsHandle
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 510
                                , SupplierLabelAndFrame.Y + between * 9);
            // Right-aligned at SajatKepX through SzamlaNeveRight, like the number printed under
            // it.
            ev.Graphics.DrawString(printData.Nyelv.SzamlaSorszama
                                   , LineInvoker.optionsHandle
                                , Brushes.Black
                                , SajatKepX
                                , SupplierLabelAndFrame.Y + between * 9
                                , LineInvoker.SzamlaNeveRight);
            //Sorszám képe

            Aspect.ChangeDatabase(printData.Cimsor.Sorszam
                                  , Szamlatipus.szamla
                                  , Convert.ToInt32(SajatKepX) - 200
                                  , SupplierLabelAndFrame.Y + between * 6
                                  , ev);
            string fizmod = GetFizetesiMod();
            ev.Graphics.DrawString(fizmod
                                , LineInvoker.nextUrl
                                , Brushes.Black
                                , SupplierLabelAndFrame.X
                                , SupplierLabelAndFrame.Y + between * 10);
            // The dates are printed in the culture's short date format.
            ev.Graphics.DrawString(printData.Cimsor.Teljesites.ToShortDateString()
                                , LineInvoker.nextUrl
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 170
                                , SupplierLabelAndFrame.Y + between * 10);
            ev.Graphics.DrawString(printData.Cimsor.Kelt.ToShortDateString()
                                , LineInvoker.nextUrl
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 340
                                , SupplierLabelAndFrame.Y + between * 10);
            ev.Graphics.DrawString(printData.Cimsor.FizHat.ToShortDateString()
                                , LineInvoker.nextUrl
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + 510
                                , SupplierLabelAndFrame.Y + between * 10);
            ev.Graphics.DrawString(printData.Cimsor.Sorszam
                                , LineInvoker.nextUrl
                                , Brushes.Black
                                , SajatKepX
                                , SupplierLabelAndFrame.Y + between * 10
                                , LineInvoker.SzamlaNeveRight);

            // The column headings sit near the x positions that PrintMarketItems uses for the same
            // columns.
            ev.Graphics.DrawString(printData.Nyelv.Mennyiseg
                                   , LineInvoker.valuesID
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + (360 - 25)
                                , SupplierLabelAndFrame.Y + between * 11 + 3);
            ev.Graphics.DrawString(printData.Nyelv.Afakulcs
                                   , LineInvoker.valuesID
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + (480 - 10)
                                , SupplierLabelAndFrame.Y + between * 11 + 3);
            ev.Graphics.DrawString(printData.Nyelv.NettoAr
                                   , LineInvoker.valuesID
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + (600 - 20)
                                , SupplierLabelAndFrame.Y + between * 11 + 3);
            ev.Graphics.DrawString(printData.Nyelv.NettoOsszesen
                                   , LineInvoker.valuesID
                                , Brushes.Black
                                , SupplierLabelAndFrame.X + (720 - 25)
                                , SupplierLabelAndFrame.Y + between * 11 + 3);
            ev.Graphics.DrawLine(LineInvoker.Szaggatott
                                , bemenet1.X
                                , SupplierLabelAndFrame.Y + between * 12 + 2
                                , bemenet2.X
                                , SupplierLabelAndFrame.Y + between * 12 + 2); //Termekek fele
            // The returned y is two units above the last dashed line, and the first row is drawn
            // at top + 21, below that line.
            return SupplierLabelAndFrame.Y + between * 12;
        }

        /// <summary>
        /// Draws Piac item rows from itemIndex onward and returns the y where the summary may
        /// begin. Each row takes nrOfLines + 1 slots of 16 units: one for the data line and
        /// nrOfLines for the note. A row is drawn only if currentValue + nrOfLines + 1 is below 43.
        /// The first row that does not fit stops the loop and waits for the next page, because
        /// itemIndex is not advanced for it.
        /// </summary>
        private static int PrintMarketItems(PrintPageEventArgs ev, int top, int left)
        {
            printedRowCount = 0;
            int currentValue = 0;

            foreach (SzamlaSor szamlaSor in printData.Szamlatetelek)
            {
                string megjegyzes = szamlaSor.Megjegyzes;
                megjegyzes = LineInvoker.ChangeDatabase(megjegyzes, 90);
                int nrOfLines = 1 + EmulatorSite.CountLines(megjegyzes);
                // Rows before itemIndex were drawn on earlier pages and are skipped.
                if (itemIndex <= printData.Szamlatetelek.IndexOf(szamlaSor))
                {
                    //Ha van hely!!!
                    if (currentValue + nrOfLines + 1 <
                        43 /* sorvastagság 16*/ /* Elso sor 5px-el kezdodik */)
                    {
                        // Incremented before drawing, so the first data line is at top + 21.
                        currentValue++;
                        ev.Graphics.DrawString(szamlaSor.Sorszam + Settings.TogSettings, LineInvoker.nameHandle, Brushes.Black, left, top + 5 + currentValue * 16);
                        // Right-aligned columns end at left + 360, 520, 650 and 770; the unit is
                        // left-aligned at left + 370.
                        ev.Graphics.DrawString(szamlaSor.Mennyiseg.ToString(), LineInvoker.nextUrl, Brushes.Black, left + 360, top + 5 + (currentValue * 16), LineInvoker.SzamlaNeveRight);
                        ev.Graphics.DrawString(szamlaSor.MennyEgyseg, LineInvoker.nextUrl, Brushes.Black, left + 370, top + 5 + (currentValue * 16));
                        ev.Graphics.DrawString(string.Format(numberFormat, szamlaSor.Afa) + Settings.Cominified, LineInvoker.nextUrl, Brushes.Black, left + 520, top + 5 + (currentValue * 16), LineInvoker.SzamlaNeveRight);
                        ev.Graphics.DrawString(string.Format(numberFormat, szamlaSor.NettoEgysegar) + Settings.Community + printData.Penznem.Nev, LineInvoker.nextUrl, Brushes.Black, left + 650, top + 5 + (currentValue * 16), LineInvoker.SzamlaNeveRight);
                        ev.Graphics.DrawString(string.Format(numberFormat, szamlaSor.NettoErtek) + Settings.Community + printData.Penznem.Nev, LineInvoker.nextUrl, Brushes.Black, left + 770, top + 5 + (currentValue * 16), LineInvoker.SzamlaNeveRight);

                        currentValue++;
                        ev.Graphics.DrawString(megjegyzes, LineInvoker.valuesID, Brushes.Black, left, top + 5 + (currentValue * 16));

                        // Example: with nrOfLines 2, currentValue goes from 0 to 1 for the data
                        // line, to 2 for the note, then to 3, and printedRowCount grows by 3.
                        currentValue += nrOfLines - 1;
                        printedRowCount += nrOfLines + 1;
                        itemIndex++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // The Piac layout advances currentPage here, not in its page handler.
            if (currentPage < pageCount)
            {
                ev.HasMorePages = true;
            }
            currentPage++;
            // Example: 10 rows of 2 slots each give printedRowCount 20 and a return of top + 336
            // on the last page.
            if (ev.HasMorePages)
                return top;
            else
                return top + ((printedRowCount + 1) * 16);
        }

        /// <summary>
        /// Draws the VAT table and the totals under the last Piac page's rows. VAT rows step by 16
        /// from top + 32. Two slots are then skipped, and the totals step by 19 using the same
        /// counter, so with three VAT rows the net total is drawn at top + 114. For a non-forint
        /// currency each total gains a converted amount, and the labels move 100 units left to make
        /// room.
        /// </summary>
        private static void PrintMarketSummary(PrintPageEventArgs ev, int top, int rightEdge, int left)
        {
            // Runs to rightEdge + 35, which is 10 units from the page's right edge when rightEdge
            // comes from PrintMarketPage.
            ev.Graphics.DrawLine(LineInvoker.Szaggatott, left, top + 8,
                                 (rightEdge + 35), top + 8);
            ev.Graphics.DrawString(printData.Nyelv.AfaReszletezese, LineInvoker.nextUrl, Brushes.Black, left,
                                   top + 11);
            ev.Graphics
                   .DrawString(printData.Nyelv.Afakulcs, LineInvoker.nextUrl,
                               Brushes.Black, left + 280, top + 11, LineInvoker.SzamlaNeveRight);
            ev.Graphics
                   .DrawString(printData.Nyelv.Adoalap, LineInvoker.nextUrl,
                              Brushes.Black, left + 450, top + 11, LineInvoker.SzamlaNeveRight);
            ev.Graphics
                   .DrawString(printData.Nyelv.AfaTartalom, LineInvoker.nextUrl,
                              Brushes.Black, left + 590, top + 11, LineInvoker.SzamlaNeveRight);
            ev.Graphics
                   .DrawString(printData.Nyelv.BruttoOsszes, LineInvoker.nextUrl,
                              Brushes.Black, left + 760, top + 11, LineInvoker.SzamlaNeveRight);

            int ofc = 1;
            foreach (OsszegzesSor sor in printData.Osszegzes.OsszegzesLista)
            {
                ofc++;
                ev.Graphics
                   .DrawString(
                       string.Format(Settings.Os, sor.Afakulcs) + Settings.Cominified, LineInvoker.nextUrl,
                       Brushes.Black, left + 280, top + (ofc * 16), LineInvoker.SzamlaNeveRight);
                ev.Graphics
                   .DrawString(string.Format(numberFormat, sor.NettoOsszesen) + Settings.Community + printData.Penznem.Nev,
                               LineInvoker.nextUrl, Brushes.Black, left + 430,
                               top + (ofc * 16), LineInvoker.SzamlaNeveRight);
                ev.Graphics
                   .DrawString(string.Format(numberFormat, sor.AfaOsszesen) + Settings.Community + printData.Penznem.Nev, LineInvoker.nextUrl,
                               Brushes.Black, left + 590, top + (ofc * 16), LineInvoker.SzamlaNeveRight);
                ev.Graphics
                   .DrawString(string.Format(numberFormat, sor.BruttoErtek) + Settings.Community + printData.Penznem.Nev,
                               LineInvoker.nextUrl, Brushes.Black, left + 765,
                               top + (ofc * 16), LineInvoker.SzamlaNeveRight);
            }
            ofc++;
            ofc++; //+1 ures sor
            string deviza = string.Empty;
            int dst = 0;
            if (!printData.Penznem.IsForint)
            {
                // PenztAtvalt converts the net total with the Penznem; the result is wrapped by
                // Settings.Elko and Settings.kevesebb and appended after the main amount.
                deviza = Settings.Elko + Convert.ToString(string.Format(numberFormat, Penznem.PenztAtvalt(printData.Osszegzes.NettoErtekOsszesen, printData.Penznem, false))) + Settings.kevesebb;
                dst = 100;
            }
            ev.Graphics.DrawString(printData.Nyelv.AdoalapOsszesen, LineInvoker.nextUrl, Brushes.Black, left + 440 - dst, top + (ofc * 19 + 1));
            ev.Graphics.DrawString(Convert.ToString(string.Format(numberFormat, printData.Osszegzes.NettoErtekOsszesen)) + Settings.Community + printData.Penznem.Nev + deviza, LineInvoker.firstLog, Brushes.Black, left + 770, top + (ofc * 19), LineInvoker.SzamlaNeveRight);
            ofc++;
            ev.Graphics.DrawString(printData.Nyelv.AfaOsszesen, LineInvoker.nextUrl, Brushes.Black, left + 440 - dst, top + (ofc * 19 + 1));
            // deviza keeps the previous amount unless it is recomputed, so each total recomputes
            // it under the same currency check.
            if (!printData.Penznem.IsForint)
            {
                deviza = Settings.Elko + Convert.ToString(string.Format(numberFormat, Penznem.PenztAtvalt(printData.Osszegzes.AfaOsszesen, printData.Penznem, false))) + Settings.kevesebb;

            }

            ev.Graphics.DrawString(Convert.ToString(string.Format(numberFormat, printData.Osszegzes.AfaOsszesen)) + Settings.Community + printData.Penznem.Nev + deviza, LineInvoker.firstLog, Brushes.Black, left + 770, top + (ofc * 19), LineInvoker.SzamlaNeveRight);
            ofc++;
            ev.Graphics.DrawString(printData.Nyelv.Fizetendo, LineInvoker.nameHandle, Brushes.Black, left + 440 - dst, top + (ofc * 19 + 1));
            if (!printData.Penznem.IsForint)
            {
                deviza = Settings.Elko + Convert.ToString(string.Format(numberFormat, Penznem.PenztAtvalt(printData.Osszegzes.Fizetendo, printData.Penznem, false))) + Settings.kevesebb;
            }

            ev.Graphics.DrawString(Convert.ToString(string.Format(numberFormat, printData.Osszegzes.Fizetendo)) + Settings.Community + printData.Penznem.Nev + deviza, LineInvoker.activeId, Brushes.Black, left + 770, top + (ofc * 19), LineInvoker.SzamlaNeveRight);
            ofc++;
            // An extra line from WindowSettings.ChangeDatabase, given the payable amount converted
            // to a 64-bit integer, is drawn only when the language's NyelvNeve equals
            // Settings.ValueAdd.
            if (printData.Nyelv.NyelvNeve == Settings.ValueAdd)
            {

                ev.Graphics.DrawString(WindowSettings.ChangeDatabase(Convert.ToInt64(printData.Osszegzes.Fizetendo)) + Settings.Community + printData.Penznem.Nev, LineInvoker.activeId, Brushes.Black, left + 770, top + (ofc * 19), LineInvoker.SzamlaNeveRight);
            }
            // Incremented whether or not the extra line was drawn, so the closing note always sits
            // one slot lower.
            ofc++;
            ev.Graphics.DrawString(printData.Megjegyzes, LineInvoker.valuesID, Brushes.Black, left, top + (ofc * 19)); // vegi megj
        }

        /// <summary>
        /// Maps the stored payment method text to the label of the current language; a value
        /// matching none of the four Settings constants yields an empty string.
        /// </summary>
        private static string GetFizetesiMod()
        {
            string fizmod = "";
            switch (printData.Cimsor.FizetesiMod)
            {
                case Settings.ChangeDatabaseWithLog:
                    fizmod = printData.Nyelv.Atutalas;
                    break;
                case Settings.Physics:
                    fizmod = printData.Nyelv.Hitelkartya;
                    break;
                case Settings.SubHelper:
                    fizmod = printData.Nyelv.Keszpenz;
                    break;
                case Settings.Utanvet:
                    fizmod = printData.Nyelv.Utanvet;
                    break;
            }
            return fizmod;
        }
    }
}
