/*
 * Prints a payment voucher in several numbered copies, 3 when `Befizetes` is true and 2 otherwise.
 * `ChangeDatabase` must run first: it stores the data and the document in static fields, sets the
 * page geometry, attaches `OnPrintPage` and starts printing. When `wy` equals `BlokkNyomtatas`,
 * the page is landscape with a custom paper size and each page holds one copy. In that mode
 * `copyNumber` survives between `PrintPage` events and decides `HasMorePages`. Otherwise every
 * copy is stacked on a single page. `DrawCopy` lays out each copy relative to the shared `left`
 * and `top` fields, so those must be set before it runs.
 */
namespace ElveRo
{
    using BelsaVia;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Drawing.Text;

    internal class ToolboxTable
    {
        /// <summary>
        /// Data source read by every drawing step; it is static, so one print job at a time shares
        /// it.
        /// </summary>
        private static ComponentResolver voucher;
        private static PrintDocument document;
        private static float left;
        private static float top = 20f;
        /// <summary>
        /// Height of the outer frame of one copy; `DrawCopy` reads it, and `ChangeDatabase` resets
        /// it to 300 before the mode check.
        /// </summary>
        private static int frameHeight = 300;
        /// <summary>
        /// One-based number of the next copy to draw. In block mode it carries over from one
        /// `PrintPage` event to the next.
        /// </summary>
        private static int copyNumber = 1;

        /// <summary>
        /// Resets the shared layout fields, sets the printer and the page for the chosen mode, then
        /// calls `Print`, which raises `PrintPage` before returning. `top` is not reset here
        /// outside block mode because `OnPrintPage` assigns it on each page.
        /// </summary>
        public static void ChangeDatabase(PrintDocument printDocument, ComponentResolver data)
        {
            voucher = data;
            left = 30f;
            frameHeight = 300;
            // `StandardPrintController` prints without the status dialog shown by the default
            // controller.
            printDocument.PrintController = new StandardPrintController();
            LineInvoker.dn.Alignment = StringAlignment.Far;
            LineInvoker.dp.Alignment = StringAlignment.Center;
            document = printDocument;
            if (voucher.wy == NyomtatasTipus.BlokkNyomtatas)
            {
                document.DefaultPageSettings.Landscape = true;
                // `PaperSize` dimensions are in hundredths of an inch, so this is 305 by 770. The
                // frame height becomes 0x11d (285), shorter than the 300 used for stacked copies.
                printDocument.DefaultPageSettings.PaperSize = new PaperSize(ImageToken.ChangeDatabase(266488), 0x131, 770);
                frameHeight = 0x11d;
                left = 10f;
                top = 10f;
            }
            printDocument.PrintPage += new PrintPageEventHandler(ToolboxTable.OnPrintPage);
            printDocument.Print();
        }

        private static void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            if (voucher.wy == NyomtatasTipus.BlokkNyomtatas)
            {
                // Block mode, traced with `Befizetes` true (limit 3): the first event draws copy 1
                // and leaves `copyNumber` at 2, which is within the limit, so `HasMorePages` is
                // true and the method returns. The third event draws copy 3, leaves 4 and ends the
                // job.
                if (copyNumber <= (voucher.Befizetes ? 3 : 2))
                {
                    top = 10f;
                    DrawCopy(e, copyNumber++);
                    if (copyNumber <= (voucher.Befizetes ? 3 : 2))
                    {
                        e.HasMorePages = true;
                        // Returning here skips the reset below, so the counter survives until the
                        // next page event.
                        return;
                    }
                    e.HasMorePages = false;
                }
            }
            else
            {
                // All copies go on one page, 350 apart: `top` is 20, 370 and 720 for three copies.
                // Each 300-high frame therefore leaves a 50 gap below it.
                top = 20f;
                copyNumber = 1;
                while (copyNumber <= (voucher.Befizetes ? 3 : 2))
                {
                    DrawCopy(e, copyNumber);
                    top += 350f;
                    copyNumber++;
                }
                // Runs only in the stacked layout, once after all copies, with fixed coordinates.
                EmulatorSite.ChangeDatabase(e, 410f, 1115f);
            }
            // Puts the counter back to 1 once a job has finished, so the next print starts from
            // the first copy.
            copyNumber = 1;
        }

        /// <summary>
        /// Draws one full copy whose frame starts at (`left`, `top`) and is 750 wide. `copy` is
        /// printed as the leading number in the header strip.
        /// </summary>
        private static void DrawCopy(PrintPageEventArgs e, int copy)
        {
            // Outer frame, then a 20-high header strip and an 80-high block for the company and
            // payer details, which ends at `top` + 100.
            e.Graphics.DrawRectangle(LineInvoker.dt, left, top, 750f, (float)frameHeight);
            e.Graphics.DrawRectangle(LineInvoker.ds, left, top, 750f, 20f);
            e.Graphics.DrawRectangle(LineInvoker.ds, left, top + 20f, 750f, 80f);
            e.Graphics.DrawString(copy + ImageToken.ChangeDatabase(249165) + (voucher.Befizetes ? ImageToken.ChangeDatabase(192767) : ImageToken.ChangeDatabase(209845)) + ImageToken.ChangeDatabase(266499), LineInvoker.valuesID, Brushes.Black, left + 5f, top + 5f);
            e.Graphics.DrawString((voucher.Befizetes ? ImageToken.ChangeDatabase(266525) : ImageToken.ChangeDatabase(266510)) + ImageToken.ChangeDatabase(266542), LineInvoker.pathHeader, Brushes.Black, left + 100f, top + 5f);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266577) + voucher.Datum.ToShortDateString(), LineInvoker.valuesID, Brushes.Black, left + 450f, top + 5f);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266590) + voucher.Sorszam, LineInvoker.valuesID, Brushes.Black, left + 600f, top + 5f);
            e.Graphics.DrawString(voucher.Befizetes ? ImageToken.ChangeDatabase(264288) : ImageToken.ChangeDatabase(264288), LineInvoker.pathHeader, Brushes.Black, left + 5f, top + 25f);
            e.Graphics.DrawString(voucher.Befizetes ? ImageToken.ChangeDatabase(266620) : ImageToken.ChangeDatabase(266607), LineInvoker.pathHeader, Brushes.Black, left + 420f, top + 25f);
            // Company name, address and tax number fill the left column of the details block at x
            // + 80. Payer data fills the right column at x + 420.
            e.Graphics.DrawString(Adattar.ChangeDatabase.CegNev, LineInvoker.nextUrl, Brushes.Black, left + 80f, top + 25f);
            e.Graphics.DrawString(Adattar.ChangeDatabase.CegIrszam + ImageToken.ChangeDatabase(795) + Adattar.ChangeDatabase.CegVaros + ImageToken.ChangeDatabase(10139) + Adattar.ChangeDatabase.CegUtca, LineInvoker.nextUrl, Brushes.Black, left + 80f, top + 50f);
            e.Graphics.DrawString(Adattar.ChangeDatabase.CegAdoszam, LineInvoker.nextUrl, Brushes.Black, left + 80f, top + 75f);
            e.Graphics.DrawString(voucher.Befizeto, LineInvoker.nextUrl, Brushes.Black, left + 420f, top + 50f);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266637) + voucher.Befizetoazonosito, LineInvoker.nextUrl, Brushes.Black, left + 420f, top + 75f);
            // Row cursor for the item table, starting just below the details block. For example,
            // `top` = 370 gives 470.
            int age = 100 + Convert.ToInt32(top);
            // Five columns 130, 120, 300, 100 and 100 wide sum to the 750 frame width. Captions
            // are centred at the column midpoints 65, 190, 400, 600 and 700 with `dp`, which
            // `ChangeDatabase` set to Center.
            e.Graphics.DrawRectangle(LineInvoker.ds, left, (float)age, 130f, 20f);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266660), LineInvoker.valuesID, Brushes.Black, left + 65f, (float)(age + 3), LineInvoker.dp);
            e.Graphics.DrawRectangle(LineInvoker.ds, left + 130f, (float)age, 120f, 20f);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266673), LineInvoker.valuesID, Brushes.Black, left + 190f, (float)(age + 3), LineInvoker.dp);
            e.Graphics.DrawRectangle(LineInvoker.ds, left + 250f, (float)age, 300f, 20f);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266694), LineInvoker.valuesID, Brushes.Black, left + 400f, (float)(age + 3), LineInvoker.dp);
            e.Graphics.DrawRectangle(LineInvoker.ds, left + 550f, (float)age, 100f, 20f);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(198189), LineInvoker.valuesID, Brushes.Black, left + 600f, (float)(age + 3), LineInvoker.dp);
            e.Graphics.DrawRectangle(LineInvoker.ds, left + 650f, (float)age, 100f, 20f);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266707), LineInvoker.valuesID, Brushes.Black, left + 700f, (float)(age + 3), LineInvoker.dp);
            age += 20;
            // Exactly four 25-high rows are always drawn. Fewer items leave blank rows, and items
            // past the fourth are not printed.
            for (int i = 0; i < 4; i++)
            {
                e.Graphics.DrawRectangle(LineInvoker.ds, left, (float)age, 130f, 25f);
                e.Graphics.DrawRectangle(LineInvoker.ds, left + 130f, (float)age, 120f, 25f);
                e.Graphics.DrawRectangle(LineInvoker.ds, left + 250f, (float)age, 300f, 25f);
                e.Graphics.DrawRectangle(LineInvoker.ds, left + 550f, (float)age, 100f, 25f);
                e.Graphics.DrawRectangle(LineInvoker.ds, left + 650f, (float)age, 100f, 25f);
                if (voucher.Tetelek.Count > i)
                {
                    e.Graphics.DrawString(voucher.Tetelek[i].Jogcim, LineInvoker.valuesID, Brushes.Black, left + 65f, (float)(age + 3), LineInvoker.dp);
                    e.Graphics.DrawString(voucher.Tetelek[i].Hivatkozas, LineInvoker.valuesID, Brushes.Black, left + 190f, (float)(age + 3), LineInvoker.dp);
                    e.Graphics.DrawString(voucher.Tetelek[i].Szoveg, LineInvoker.valuesID, Brushes.Black, left + 400f, (float)(age + 3), LineInvoker.dp);
                    // The fourth column repeats the name taken from `Penztar` on every filled row,
                    // not a per-item value.
                    e.Graphics.DrawString(voucher.Penztar.ChangeDatabase.Nev, LineInvoker.valuesID, Brushes.Black, left + 600f, (float)(age + 3), LineInvoker.dp);
                    e.Graphics.DrawString(voucher.Tetelek[i].Osszeg.ToString(), LineInvoker.valuesID, Brushes.Black, left + 700f, (float)(age + 3), LineInvoker.dp);
                }
                age += 25;
            }
            // After the loop `age` is `top` + 220. Only the rightmost cell of the totals row is
            // boxed, and the total is centred in it.
            e.Graphics.DrawRectangle(LineInvoker.ds, left + 650f, (float)age, 100f, 25f);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266720), LineInvoker.valuesID, Brushes.Black, left + 10f, (float)(age + 5));
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266739), LineInvoker.valuesID, Brushes.Black, left + 250f, (float)(age + 5));
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266752), LineInvoker.valuesID, Brushes.Black, left + 570f, (float)(age + 5));
            e.Graphics.DrawString(voucher.Penztar.Szöveg, LineInvoker.valuesID, Brushes.Black, left + 70f, (float)(age + 5));
            // The total is converted to a long before it is passed to `WindowSettings`;
            // `Convert.ToInt64` rounds to the nearest whole number rather than truncating.
            e.Graphics.DrawString(WindowSettings.ChangeDatabase(Convert.ToInt64(voucher.TeljesOsszeg)), LineInvoker.valuesID, Brushes.Black, left + 300f, (float)(age + 5));
            e.Graphics.DrawString(voucher.TeljesOsszeg.ToString(), LineInvoker.valuesID, Brushes.Black, left + 700f, (float)(age + 5), LineInvoker.dp);
            // The same string is repeated six times, 120 apart, starting at `top` + 260. Centred
            // captions follow 10 below, at x + 60 through x + 660.
            age += 40;
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266773), LineInvoker.valuesID, Brushes.Black, left + 20f, (float)age);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266773), LineInvoker.valuesID, Brushes.Black, left + 140f, (float)age);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266773), LineInvoker.valuesID, Brushes.Black, left + 260f, (float)age);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266773), LineInvoker.valuesID, Brushes.Black, left + 380f, (float)age);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266773), LineInvoker.valuesID, Brushes.Black, left + 500f, (float)age);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266773), LineInvoker.valuesID, Brushes.Black, left + 620f, (float)age);
            age += 10;
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266826), LineInvoker.valuesID, Brushes.Black, left + 60f, (float)age, LineInvoker.dp);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266843), LineInvoker.valuesID, Brushes.Black, left + 180f, (float)age, LineInvoker.dp);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266866), LineInvoker.valuesID, Brushes.Black, left + 300f, (float)age, LineInvoker.dp);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266883), LineInvoker.valuesID, Brushes.Black, left + 420f, (float)age, LineInvoker.dp);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(266902), LineInvoker.valuesID, Brushes.Black, left + 540f, (float)age, LineInvoker.dp);
            e.Graphics.DrawString(voucher.Befizetes ? ImageToken.ChangeDatabase(266930) : ImageToken.ChangeDatabase(266917), LineInvoker.pathHeader, Brushes.Black, left + 660f, (float)age, LineInvoker.dp);
        }
    }
}
