/*
 * Lays out a sale document (a short receipt or a full invoice) on a PrintDocument page with GDI+
 * drawing calls. The public ChangeDatabase entry stores the document and copy count in static
 * fields, sets two shared string formats and hooks one PrintPage handler. That handler then calls
 * the layout helpers in a fixed order. Every helper takes the current row index, pre-increments it
 * before each row it draws, and returns the last row used, so each section starts below the one
 * before. A row index n maps to the vertical position 5 + 12·n.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;

namespace ElveRo
{
    /// <summary>
    /// Stateless apart from static fields, so only one document can be laid out at a time; the
    /// PrintPage handlers read mv and mw rather than receiving them.
    /// </summary>
    class BuilderTree
    {
        /// <summary>
        /// Copy count given to the entry method; the invoice path uses it for the copy label and
        /// the copy counter line.
        /// </summary>
        protected static int mv;
        /// <summary>
        /// Document being printed, set by the entry method before any page handler runs; every
        /// drawing helper that reads document data goes through this field.
        /// </summary>
        internal static AbsztraktSzamla mw;

        public BuilderTree()
        {
        }

        /// <summary>
        /// Centred closing line drawn last by PrintSignatureBlock.
        /// </summary>
        public static string previousAddress = "Köszönjük vásárlását! / Thank you, that you buy!";

        /// <summary>
        /// Fonts by use: mo for the title, parentValues for most body rows, valuesCache for the
        /// invoice gross total, nameHandle for column headers and wrapped text, activeData for item
        /// values.
        /// </summary>
        public static readonly Font mo = new Font("Arial", 17, FontStyle.Bold);
        public static readonly Font variablePosition = new Font("Arial", 12);
        public static readonly Font valuesCache = new Font("Arial", 12, FontStyle.Bold);
        public static readonly Font parentValues = new Font("Arial", 9);
        public static readonly Font activeId = new Font("Arial", 9, FontStyle.Bold);
        public static readonly Font nameHandle = new Font("Arial", 7);
        public static readonly Font activeData = new Font("Arial", 7, FontStyle.Bold);
        /// <summary>
        /// Row height in pixels; every y coordinate is mq.Y plus this times the row index.
        /// </summary>
        public static int mp = 12;
        /// <summary>
        /// Left margin and top offset; x of left-aligned text and the base y for all rows.
        /// </summary>
        public static readonly Point mq = new Point(5, 5);
        /// <summary>
        /// Right edge; right-aligned text is drawn at this x with LineInvoker.dn, and centred text
        /// at (285 - 5) / 2 = 140.
        /// </summary>
        public static readonly Point mr = new Point(285, 5);
        /// <summary>
        /// Short rule drawn above the seller block; mt below is the full-width separator between
        /// sections.
        /// </summary>
        public static readonly string ms = "----------";
        public static readonly string mt = "--------------------------------------------------------------------";
        public static readonly int mu = ms.Length;

        /// <summary>
        /// Must run before printing starts, because the page handlers and every helper read mw, mv
        /// and the two string formats set here.
        /// </summary>
        public static void ChangeDatabase(AbsztraktSzamla szamla, PrintDocument document, int copyCount, bool fullInvoice)
        {
            mv = copyCount;
            mw = szamla;
            // All right-aligned values in this class depend on dn being Far, and the title and
            // closing lines depend on dp being Center.
            LineInvoker.dn.Alignment = StringAlignment.Far;
            LineInvoker.dp.Alignment = StringAlignment.Center;

            // fullInvoice selects the multi-column invoice layout; otherwise the short receipt
            // layout is used.
            if (fullInvoice)
                AttachInvoicePrinting(document);
            else
                AttachReceiptPrinting(document);
        }

        /// <summary>
        /// StandardPrintController prints without the default progress dialog; the receipt page
        /// handler is added to PrintPage.
        /// </summary>
        private static void AttachReceiptPrinting(PrintDocument document)
        {
            document.PrintController = new StandardPrintController();
            document.PrintPage += new PrintPageEventHandler(PrintReceiptPage);
        }

        /// <summary>
        /// Same setup as the receipt path, but hooks the invoice page handler.
        /// </summary>
        private static void AttachInvoicePrinting(PrintDocument document)
        {
            document.PrintController = new StandardPrintController();
            document.PrintPage += new PrintPageEventHandler(PrintInvoicePage);
        }

        /// <summary>
        /// Receipt order: seller/buyer header, date and number, item header, items, gross total,
        /// extra note, then signature block.
        /// </summary>
        private static void PrintReceiptPage(object sender, PrintPageEventArgs e)
        {
            // Each call gets the row returned by the previous one, so removing or reordering a
            // step shifts every later section.
            int line = ChangeDatabase(e, BelsaVia.Adattar.ChangeDatabase.b_, mw.Vevo.ChangeDatabase, mw.TipusNev());

            line = PrintDateAndNumber(e, line, mw.Kelt, mw.SorszamTeljes);

            line = eyv(e, line);
            line = ChangeDatabase(e, line, EmulatorSite.ChangeDatabase(mw.Tetelek, mw.Penznem, Szamlatipus.szamla), mw.Penznem.Tizedesjegy);
            line = ChangeDatabase(e, mw.Penznem, line, mw.TeljesOsszeg);

            line = QuoteNode(e, line);
            // -1 for totalCopies tells PrintSignatureBlock to skip the copy counter and copy
            // label, leaving only the store/user row and closing line.
            PrintSignatureBlock(e, line, mw.Felhasznalo.TeljesNev, -1, -1, string.Empty);
        }

        /// <summary>
        /// Invoice order: header, dates with the centred box from Aspect.EditForm, item header,
        /// items, net/VAT/gross totals, then note and signature via the copy-aware overload.
        /// </summary>
        private static void PrintInvoicePage(object sender, PrintPageEventArgs e)
        {
            // Relies on mw being a Szamla, since completion date, due date, payment mode and
            // summary are read from this cast.
            Szamla szamla = mw as Szamla;
            int line = ChangeDatabase(e, BelsaVia.Adattar.ChangeDatabase.b_, mw.Vevo.ChangeDatabase, mw.TipusNev());
            line = ChangeDatabase(e, line, mw.Kelt, mw.SorszamTeljes, szamla.TeljesitesDatuma, szamla.FizetesiHatarido, szamla.FizetesiMod);
            line = PrintInvoiceItemHeader(e, line);
            line = PrintInvoiceItems(e, line, EmulatorSite.ChangeDatabase(mw.Tetelek, mw.Penznem, Szamlatipus.szamla));
            line = ChangeDatabase(e, line, mw.TeljesOsszeg, szamla.TeljesNettoKedvezmennyel, szamla.l_.Osszegzes, mw.Penznem);
            // Label is chosen from the copy count and the number of originals already printed; see
            // the two-int overload.
            string copyLabel = ChangeDatabase(mv, mw.EddigKinyomtatvaEredeti);

            ChangeDatabase(e, line, mw.Felhasznalo.TeljesNev, szamla.l_.NyomtatandoOsszPeldany, mv, copyLabel, szamla.ExtraMegjegyzes);
        }

        /// <summary>
        /// Draws one row with left text at the margin and right text right-aligned to x 285, both
        /// on the pre-incremented row, and returns that row.
        /// </summary>
        internal static int ChangeDatabase(PrintPageEventArgs e, int line, Font font, string left, string right)
        {
            e.Graphics.DrawString(left, font, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString(right, font, Brushes.Black, mr.X, mq.Y + mp * line, LineInvoker.dn);
            return line;
        }

        /// <summary>
        /// Worked cases: copyCount 1 with 0 printed gives EredetiPeldany; copyCount 2 with 0
        /// printed gives Masolat, because the first test needs copyCount ≤ 1; any count with
        /// printed ≥ copyCount, e.g. 1 and 1, gives EredetivelMegegyezoMasolat.
        /// </summary>
        internal static string ChangeDatabase(int copyCount, int printedOriginals)
        {
            return copyCount <= 1 && printedOriginals < copyCount
                ? SzamlaNyelv.Magyar.EredetiPeldany
                : printedOriginals < copyCount ? SzamlaNyelv.Magyar.Masolat : SzamlaNyelv.Magyar.EredetivelMegegyezoMasolat;
        }

        /// <summary>
        /// Header without a buyer; passes null so the buyer block is skipped.
        /// </summary>
        internal static int ChangeDatabase(PrintPageEventArgs e, IconDictionary seller, string title)
        {
            return ChangeDatabase(e, seller, null, title);
        }

        /// <summary>
        /// Recolours the given image in place by drawing it onto itself through a colour matrix,
        /// and returns the same instance, so the caller's logo object is altered.
        /// </summary>
        private static Image ToMonochrome(Image image)
        {
            using (var gr = Graphics.FromImage(image))
            {
                // Each output channel becomes 0.299·R + 0.587·G + 0.114·B, the same grey value for
                // red, green and blue, while alpha passes through.
                var estMatrix = new float[][]
                {
                   new float[] {.299f,.299f,.299f, 0, 0},
                   new float[] {.587f,.587f,.587f, 0, 0},
                   new float[] {.114f,.114f,.114f, 0, 0},
                   new float[] { 0, 0, 0, 1, 0},
                   new float[] { 0, 0, 0, 0, 1}
                };

                ImageAttributes imAtt = new ImageAttributes();
                imAtt.SetColorMatrix(new ColorMatrix(estMatrix));
                // Channels above 0.8 are pushed to full intensity and the rest to zero, so only
                // very light greys become white and everything darker prints black.
                imAtt.SetThreshold(0.8f);
                Rectangle imgSize = new Rectangle(0, 0, image.Width, image.Height);
                gr.DrawImage(image, imgSize, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imAtt);
            }
            return image;
        }

        /// <summary>
        /// Nothing is drawn when there is no logo. Otherwise it goes into a fixed box: x = 290 /
        /// 1.7 → 170, y = 60, width 290 / 2.9 → 100, height 48.
        /// </summary>
        internal static void ChangeDatabase(PrintPageEventArgs e, Image logo)
        {
            if (logo != null)
                e.Graphics.DrawImage(ToMonochrome(logo), new Rectangle((int)((mq.X + mr.X) / 1.7), mp * 5,
                    (int)((mq.X + mr.X) / 2.9), mp * 4));
        }

        /// <summary>
        /// Shared header for both layouts. With a title, rows 0–2 hold the short rule, the title
        /// and a blank row. The seller block then takes rows 3–9, and the return value is 10 when
        /// there is no buyer.
        /// </summary>
        internal static int ChangeDatabase(PrintPageEventArgs e, IconDictionary seller, EmulatorEditor buyer, string title)
        {
            // The logo is drawn first at fixed coordinates, independent of the row counter, so it
            // lies over the rows of the seller block.
            ChangeDatabase(e, mw.Uzletadatok.Logo);
            int line = 0;
            // An empty or null title skips the title rows, so the seller block starts at row 1
            // instead of row 3.
            if (!string.IsNullOrEmpty(title))
            {
                e.Graphics.DrawString(ms, BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y);
                e.Graphics.DrawString(title.ToUpper(), mo, Brushes.Black, (mr.X - mq.X) / 2, mq.Y + mp * ++line, LineInvoker.dp);
                line++;
            }

            e.Graphics.DrawString(ms, BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString("Eladó:", BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString(seller.Nev, BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
            e.Graphics.DrawString(seller.Irszam + ", " + seller.Varos, BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
            e.Graphics.DrawString(seller.ChangeDatabase, BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
            e.Graphics.DrawString("Adószám: " + seller.Adoszam, BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
            e.Graphics.DrawString("Számlaszám: " + seller.Szamlaszam, BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
            line++;

            // A missing buyer, or one whose name is exactly "VEVŐ", ends the header after the
            // seller block.
            if (buyer == null || buyer.Nev == "VEVŐ")
                return line;

            e.Graphics.DrawString("Vevő:", BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString(buyer.Nev, BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
            e.Graphics.DrawString(buyer.Irszam + ", " + buyer.Varos, BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
            e.Graphics.DrawString(buyer.UtcaHazszam, BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);

            // Buyer tax number is printed only when it is not the empty string; the row counter
            // advances only then.
            if (buyer.Adoszam != "")
                e.Graphics.DrawString("Adószám: " + buyer.Adoszam, BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);


            // Leaves one blank row after the buyer block.
            return ++line;
        }

        /// <summary>
        /// Receipt date and number: skips one row, then puts the date on the left and the number
        /// right-aligned on the same row.
        /// </summary>
        private static int PrintDateAndNumber(PrintPageEventArgs e, int line, DateTime date, string number)
        {

            line++;
            e.Graphics.DrawString("Kelt: " + date.ToShortDateString(), BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString("Sorszám: " + number, BuilderTree.parentValues, Brushes.Black, mr.X, mq.Y + mp * line, LineInvoker.dn);

            return line;
        }

        /// <summary>
        /// Invoice date block: a separator, then the number, type and a centred box two rows tall
        /// handed to Aspect.EditForm, then label/value pairs with labels at x 15 and values at x
        /// 155.
        /// </summary>
        internal static int ChangeDatabase(PrintPageEventArgs e, int line, DateTime issueDate, string number, DateTime completionDate, DateTime dueDate, FizetesiMod paymentMode)
        {
            // The overload taking a y coordinate, not a row index, so the row is converted to
            // pixels here.
            ChangeDatabase(e, mq.Y + mp * ++line);
            // Width is 15 px per character, capped at 285 - 5 - 40 = 240. For a 10-character
            // number that gives 150, centred at x (285 - 150) / 2 = 67.
            int barcodeWidth = Math.Min(15 * mw.SorszamTeljes.Length, mr.X - mq.X - 40);
            Aspect.EditForm(mw.SorszamTeljes, mw.Tipus, (mr.X - barcodeWidth) / 2, mq.Y + mp * (line + 1), e, barcodeWidth, mp * 2);
            line += 2;
            e.Graphics.DrawString("Sorszám: ", BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
            e.Graphics.DrawString(number, BuilderTree.parentValues, Brushes.Black, mq.X + 150, mq.Y + mp * line);
            e.Graphics.DrawString("Kelt: ", BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
            e.Graphics.DrawString(issueDate.ToShortDateString(), BuilderTree.parentValues, Brushes.Black, mq.X + 150, mq.Y + mp * line);

            // DateTime.MinValue marks an absent date; its row is then skipped entirely.
            if (completionDate != DateTime.MinValue)
            {
                e.Graphics.DrawString("Teljesítés dátuma: ", BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
                e.Graphics.DrawString(completionDate.ToShortDateString(), BuilderTree.parentValues, Brushes.Black, mq.X + 150, mq.Y + mp * line);
            }

            if (dueDate != DateTime.MinValue)
            {
                e.Graphics.DrawString("Fizetési határidő: ", BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
                e.Graphics.DrawString(dueDate.ToShortDateString(), BuilderTree.parentValues, Brushes.Black, mq.X + 150, mq.Y + mp * line);
            }
            e.Graphics.DrawString("Fizetési mód: ", BuilderTree.parentValues, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
            // Payment mode text comes from MainWindow.ChangeDatabase for the given enum value.
            e.Graphics.DrawString(MainWindow.ChangeDatabase(paymentMode), BuilderTree.parentValues, Brushes.Black, mq.X + 150, mq.Y + mp * line);
            return line;
        }

        /// <summary>
        /// Full-width separator at an absolute y in pixels.
        /// </summary>
        internal static void ChangeDatabase(PrintPageEventArgs e, int y)
        {
            e.Graphics.DrawString(mt, parentValues, Brushes.Black, mq.X, y);
        }

        /// <summary>
        /// Receipt item header: separator, name row, then unit price, quantity and gross value
        /// columns on the next row, then a closing separator.
        /// </summary>
        internal static int eyv(PrintPageEventArgs e, int line)
        {
            e.Graphics.DrawString(mt, parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString("TÉtel", parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString("Egységár", parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString("Mny", parentValues, Brushes.Black, mq.X + 110, mq.Y + mp * line);
            e.Graphics.DrawString("Bruttó érték", parentValues, Brushes.Black, mr.X, mq.Y + mp * line, LineInvoker.dn);
            e.Graphics.DrawString(mt, parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            return line;
        }

        /// <summary>
        /// Invoice item header over two rows in the small font; the column x offsets here match
        /// those used by PrintInvoiceItems.
        /// </summary>
        private static int PrintInvoiceItemHeader(PrintPageEventArgs e, int line)
        {
            e.Graphics.DrawString(mt, parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString("Tétel", nameHandle, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString("Egységár", nameHandle, Brushes.Black, mq.X + 50, mq.Y + mp * line);
            e.Graphics.DrawString("Me.", nameHandle, Brushes.Black, mq.X + 10, mq.Y + mp * ++line);
            e.Graphics.DrawString("Mny", nameHandle, Brushes.Black, mq.X + 70, mq.Y + mp * line);
            e.Graphics.DrawString("ÁFA %", nameHandle, Brushes.Black, mq.X + 100, mq.Y + mp * line);
            e.Graphics.DrawString("ÁFA ÉR", nameHandle, Brushes.Black, mq.X + 150, mq.Y + mp * line);
            e.Graphics.DrawString("Bruttó ÉR", nameHandle, Brushes.Black, mq.X + 175, mq.Y + mp * line);
            e.Graphics.DrawString("Összeg", nameHandle, Brushes.Black, mr.X, mq.Y + mp * line, LineInvoker.dn);
            e.Graphics.DrawString(mt, parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            return line;
        }

        /// <summary>
        /// Receipt items, sorted by Sorszam. Each item's name goes through the wrapping helper, and
        /// its values go on the row that helper returns, so a wrapped name pushes the values down.
        /// </summary>
        internal static int ChangeDatabase(PrintPageEventArgs e, int line, IEnumerable<ContextSerializer> items, int decimals)
        {
            foreach (var x in items.OrderBy(p => p.Sorszam))
            {
                // The row is pre-incremented here, so each item's name starts on a new row.
                int nextLine = ChangeDatabase(x.Sorszam + ". " + x.Cikkszam + ", " + x.Megnevezes, e, ++line, LineInvoker.dq);
                line = nextLine;
                e.Graphics.DrawString(Math.Round(x.BruttoEgysegar, decimals).ToString(), activeData, Brushes.Black, mq.X, mq.Y + mp * line);
                e.Graphics.DrawString(x.Mennyiseg.ToString(), activeData, Brushes.Black, mq.X + 140, mq.Y + mp * line, LineInvoker.dn);
                e.Graphics.DrawString(x.MennyEgyseg, activeData, Brushes.Black, mq.X + 145, mq.Y + mp * line);
                e.Graphics.DrawString(x.BruttoErtek.ToString(), activeData, Brushes.Black, mr.X, mq.Y + mp * line, LineInvoker.dn);
            }
            return line;
        }

        /// <summary>
        /// Invoice items use the same name-then-values pattern as the receipt list, but with net
        /// and VAT columns, and end with a separator.
        /// </summary>
        private static int PrintInvoiceItems(PrintPageEventArgs e, int line, IEnumerable<ContextSerializer> items)
        {
            foreach (var x in items.OrderBy(p => p.Sorszam))
            {
                int nextLine = ChangeDatabase(x.Sorszam + ". " + x.Cikkszam + ", " + x.Megnevezes, e, ++line, LineInvoker.dq);
                line = nextLine;
                e.Graphics.DrawString(x.NettoEgysegar.ToString(), activeData, Brushes.Black, mq.X + 10, mq.Y + mp * line);
                e.Graphics.DrawString(x.Mennyiseg.ToString(), activeData, Brushes.Black, mq.X + 83, mq.Y + mp * line, LineInvoker.dn);
                // Unit is cut to at most three characters so it fits before the next column, e.g.
                // "darab" → "dar".
                e.Graphics.DrawString(x.MennyEgyseg.Substring(0, Math.Min(x.MennyEgyseg.Length, 3)), activeData, Brushes.Black, mq.X + 85, mq.Y + mp * line);
                e.Graphics.DrawString(x.NettoErtek.ToString(), activeData, Brushes.Black, mq.X + 110, mq.Y + mp * line);
                e.Graphics.DrawString(x.Afa.ToString(), activeData, Brushes.Black, mq.X + 155, mq.Y + mp * line);
                e.Graphics.DrawString(x.AfaErtek.ToString(), activeData, Brushes.Black, mq.X + 180, mq.Y + mp * line);
                e.Graphics.DrawString(x.BruttoErtek.ToString(), activeData, Brushes.Black, mr.X, mq.Y + mp * line, LineInvoker.dn);
            }

            e.Graphics.DrawString(mt, parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            return line;
        }

        /// <summary>
        /// Receipt total: separator, gross total with currency name, then the text
        /// WindowSettings.ChangeDatabase returns for the total converted to int.
        /// </summary>
        internal static int ChangeDatabase(PrintPageEventArgs e, Penznem penznem, int line, double total)
        {
            e.Graphics.DrawString(mt, BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString("Bruttó ÉR", BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString(total + " " + penznem.Nev, BuilderTree.parentValues, Brushes.Black, mr.X, mq.Y + mp * line, LineInvoker.dn);
            // Convert.ToInt32 rounds to the nearest integer and sends halves to the even one, so
            // 1234.5 becomes 1234.
            e.Graphics.DrawString(WindowSettings.ChangeDatabase(Convert.ToInt32(total)), BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);

            // && binds before ||. Before any original is printed, the note depends on the
            // store-wide setting; after that, it depends on the foreign-currency name saved on the
            // document.
            if (mw.EddigKinyomtatvaEredeti == 0 && BelsaVia.Adattar.ChangeDatabase.MasPenznemaSzamlan != null ||
                mw.EddigKinyomtatvaEredeti > 0 && mw.maspenznem != "")
            {
                e.Graphics.DrawString("Tájékoztatul számolva:  " + Math.Round(mw.maspenznemErtek, 2) + " " + mw.maspenznem + " értékben!", nameHandle, Brushes.Black, mq.X, mq.Y + mp * ++line);
            }
            return line;
        }

        /// <summary>
        /// Invoice totals: net total, one row per VAT rate in the summary list, gross total in
        /// bold, a blank row, then the text form of the gross total.
        /// </summary>
        internal static int ChangeDatabase(PrintPageEventArgs e, int line, double grossTotal, double netTotal, MemoryLayout summary, Penznem penznem)
        {
            e.Graphics.DrawString("Nettó összes:", BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString(netTotal.ToString(), BuilderTree.parentValues, Brushes.Black, mr.X, mq.Y + mp * line, LineInvoker.dn);

            foreach (var x in summary.OsszegzesLista)
            {
                e.Graphics.DrawString("Áfakulcs: " + x.Afakulcs + " Áfa összesen: ", BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
                e.Graphics.DrawString(Math.Round(x.AfaOsszesen, 2).ToString(), BuilderTree.parentValues, Brushes.Black, mr.X, mq.Y + mp * line, LineInvoker.dn);
            }

            e.Graphics.DrawString("Bruttó ÉR", BuilderTree.valuesCache, Brushes.Black, mq.X, mq.Y + mp * ++line);
            e.Graphics.DrawString(grossTotal + " " + penznem.Nev, BuilderTree.valuesCache, Brushes.Black, mr.X, mq.Y + mp * line, LineInvoker.dn);
            line++;
            e.Graphics.DrawString(WindowSettings.ChangeDatabase(Convert.ToInt32(grossTotal)), BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);

            // Same rule as the receipt note, but the first test reads mw.Uzletadatok, and the
            // second also requires a non-zero foreign amount.
            if (mw.EddigKinyomtatvaEredeti == 0 && mw.Uzletadatok.MasPenznemaSzamlan != null ||
                mw.EddigKinyomtatvaEredeti > 0 && mw.maspenznem != "" && mw.maspenznemErtek != 0)
            {
                e.Graphics.DrawString("Tájékoztatul számolva:  " + Math.Round(mw.maspenznemErtek, 2) + " " + mw.maspenznem + " értékben!", BuilderTree.nameHandle, Brushes.Black, mq.X, mq.Y + mp * ++line);
            }
            return line;
        }

        /// <summary>
        /// Invoice footer: extra note, then the signature block with copy data. extraNote is not
        /// read; QuoteNode takes the note from mw.
        /// </summary>
        public static int ChangeDatabase(PrintPageEventArgs e, int line, string userName, int totalCopies, int copyCount, string copyLabel, string extraNote)
        {
            line = QuoteNode(e, line);
            return PrintSignatureBlock(e, line, userName, totalCopies, copyCount, copyLabel);
        }

        /// <summary>
        /// Draws wrapped text in a 285-px-wide box at the given row, measured at width 270. The row
        /// is advanced by the measured height divided by 11 with integer division, e.g. 35 px → 3
        /// rows. Empty text leaves the row unchanged.
        /// </summary>
        internal static int ChangeDatabase(string text, PrintPageEventArgs e, int line, StringFormat format)
        {
            if (text != "")
            {
                int magassag = 0;
                var teg = new RectangleF
                {
                    Location = new Point(mq.X, mq.Y + line * mp),
                    Size = new Size(mr.X,
                    magassag = (int)e.Graphics.MeasureString(text, nameHandle, mr.X - 15, StringFormat.GenericTypographic).Height)
                };
                e.Graphics.DrawString(text, nameHandle, Brushes.Black, teg, format);
                line += (int)Math.Floor((decimal)(magassag / 11));
            }
            return line;
        }

        /// <summary>
        /// Prints the document's extra note centred, after two blank rows. The height-to-row step
        /// is the same as in the wrapping helper; nothing changes when the note is empty.
        /// </summary>
        internal static int QuoteNode(PrintPageEventArgs e, int line)
        {
            string uzenet = mw.ExtraMegjegyzes;
            if (uzenet != "")
            {
                line += 2;
                int magassag = 0;
                var teg = new RectangleF
                {
                    Location = new Point(mq.X, mq.Y + line * mp),
                    Size = new Size(mr.X - 5,
                    magassag = (int)e.Graphics.MeasureString(uzenet, nameHandle, mr.X - 15, StringFormat.GenericTypographic).Height)
                };
                e.Graphics.DrawString(uzenet, nameHandle, Brushes.Black, teg, LineInvoker.dp);
                line += (int)Math.Floor((decimal)(magassag / 11));
            }
            return line;
        }

        /// <summary>
        /// Footer rows; the flag peldanyinfoelhagyasa suppresses the signature lines and the copy
        /// information, but not the store/user row or the closing line.
        /// </summary>
        private static int PrintSignatureBlock(PrintPageEventArgs e, int line, string userName, int totalCopies, int copyCount, string copyLabel)
        {
            // The signature area is three blank rows, then dotted lines at both edges, then the
            // two captions under them.
            if (!mw.Uzletadatok.peldanyinfoelhagyasa)
            {
                line += 3;
                e.Graphics.DrawString("..........................", BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
                e.Graphics.DrawString("..........................", BuilderTree.parentValues, Brushes.Black, mr.X, mq.Y + mp * line, LineInvoker.dn);
                e.Graphics.DrawString("Készítette", BuilderTree.parentValues, Brushes.Black, mq.X + 30, mq.Y + mp * ++line);
                e.Graphics.DrawString("Vevő", BuilderTree.parentValues, Brushes.Black, mq.X + 200, mq.Y + mp * line);
            }
            line++;

            // -1 comes from the receipt path and skips the copy counter and copy label.
            if (totalCopies != -1)
            {
                if (!mw.Uzletadatok.peldanyinfoelhagyasa)
                    e.Graphics.DrawString("Sziget szám. " + totalCopies + "/" + copyCount, BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * line);
                // The return value is discarded, so this row is drawn one below the counter
                // without advancing the row index.
                ChangeDatabase(e, line, BuilderTree.parentValues, "Villám kód: " + mw.Raktar.Nev, "Prefix:  " + userName);

                if (!mw.Uzletadatok.peldanyinfoelhagyasa)
                    e.Graphics.DrawString(copyLabel, BuilderTree.parentValues, Brushes.Black, mq.X, mq.Y + mp * ++line);
            }
            else
            {
                ChangeDatabase(e, line, BuilderTree.parentValues, "Villám kód: " + mw.Raktar.Nev, "Prefix:  " + userName);
            }
            line++;
            // Closing line, centred at x 140 by dp one blank row below the last row, and the final
            // returned row.
            e.Graphics.DrawString(BuilderTree.previousAddress, BuilderTree.parentValues, Brushes.Black, (mr.X - mq.X) / 2, mq.Y + mp * ++line, LineInvoker.dp);
            return line;
        }
    }
}
