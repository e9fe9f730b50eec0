/*
 * Prints one service sheet for a Szerviz record straight to the invoice printer, with no preview.
 * SzerviztNyomtat stores the record in a static field, configures the single shared PrintDocument
 * and starts the job. Its PrintPage handler then calls szervizPrintingHeader, which draws the
 * whole sheet at fixed coordinates from the stored record and the shop data in
 * Adattar.UzletAdatok. Because both the document and the record are static, printer settings and
 * the handler list carry over from one call to the next, and the record must be set before Print
 * runs.
 */
using BelsaVia.Alaposztalyok;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
    internal class SzervizNyomtatasa
    {
        /// <summary>
        /// One PrintDocument is reused for every sheet, so whatever is set on it stays set for the
        /// next call. That is why each call reassigns the printer and controller and re-registers
        /// the handler.
        /// </summary>
        private static readonly PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
        /// <summary>
        /// Hands the record from SzerviztNyomtat to the PrintPage handler, which has no other way
        /// to receive it.
        /// </summary>
        static Szerviz szerviz;
        /// <summary>
        /// Stores the sheet in a static field because the PrintPage handler reads it from there.
        /// Calls must therefore not overlap.
        /// </summary>
        public static void SzerviztNyomtat(Alaposztalyok.Szerviz szervizI)
        {
            // Must be assigned before pd.Print below, because the PrintPage handler reads this
            // field while the job runs.
            szerviz = szervizI;

            // Service sheets go to the invoice printer from the user settings. Parcel labels use a
            // separate label printer.
            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
            // StandardPrintController prints without the default "printing page" progress dialog.
            pd.PrintController = new StandardPrintController();
            // Removing first keeps exactly one subscription on the shared document. Without it,
            // each call would add another handler, and the second print would draw the sheet twice
            // on the same page. Removal matches the earlier delegate because both wrap the same
            // static method.
            pd.PrintPage -= new PrintPageEventHandler(pd_PrintPageSzerviz);
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPageSzerviz);
            // The PrintPage handler runs during this call and reads the szerviz field set above.
            pd.Print();
        }

        /// <summary>
        /// The whole sheet fits on one page. HasMorePages is never set, so it stays false.
        /// </summary>
        private static void pd_PrintPageSzerviz(object sender, PrintPageEventArgs ev)
        {
            int x = 20;
            // The edge is taken 55 units in from the page's right side, made of the 20-unit x
            // offset plus 35 more.
            float rightMargin = ev.PageBounds.Right - x - 35;
            Point endOfHeader = new Point(x, 250);
            Point endOfLastLine = new Point(x, 1050);

            // All drawing happens in this one call, using absolute positions based on keretX
            // rather than the page bounds.
            szervizPrintingHeader(ev, rightMargin, x, endOfHeader);
        }

        /// <summary>
        /// Draws the whole sheet from top to bottom: the title, the issuer and customer halves, the
        /// date and id row, the product box, the notes and outcome box, the statement and the
        /// signature boxes. It reads the static szerviz field.
        /// </summary>
        private static void szervizPrintingHeader(PrintPageEventArgs ev, float rightMargin, int leftMargin, Point endOfHeader)
        {
            // These shared StringFormat objects are changed here, so anything else drawn with them
            // afterwards gets this alignment too.
            FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
            FormazasiBeallitasok.CenterAlign.Alignment = StringAlignment.Center;
            // All boxes are offset horizontally by keretX. The frame is 760 units wide, so it runs
            // from 30 to 790.
            float keretX = 30;
            // CenterAlign centres the title on x = 420, 40 units above the frame top at 50.
            ev.Graphics.DrawString("Szerviz lap", FormazasiBeallitasok.Bold20, Brushes.Black, keretX + 390, 10, FormazasiBeallitasok.CenterAlign);

            // The thick outer frame spans y 50 to 1120. The signature boxes drawn last end exactly
            // on its bottom edge.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.VastagPen, keretX, 50, 760, 1070);
            //szervizkibocsató négyzet
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX, 50, 380, 150);
            // The right half starts at 410, so the two 380-wide halves together fill the 760 frame
            // width.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX + 380, 50, 380, 150);
            ev.Graphics.DrawString("Kibocsátó neve, címe", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 3, 53);
            ev.Graphics.DrawString("Vásárló neve, címe", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 393, 53);
            // These labels sit inside the 200..230 row boxes, which are drawn further down.
            ev.Graphics.DrawString("Átvétel ideje:", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 3, 203);
            ev.Graphics.DrawString("Várható átadás:", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 263, 203);
            ev.Graphics.DrawString("Munkalapszám:", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 523, 203);

            ev.Graphics.DrawString(Adattar.UzletAdatok.CegNev, FormazasiBeallitasok.Bold9, Brushes.Black, keretX + 23, 70);
            // The address is joined as postcode, city, street, separated by commas. The customer
            // address below uses the same order.
            ev.Graphics.DrawString(Adattar.UzletAdatok.CegIrszam + ", " + Adattar.UzletAdatok.CegVaros + ", " + Adattar.UzletAdatok.CegUtca, FormazasiBeallitasok.Bold9, Brushes.Black, keretX + 23, 90);
            ev.Graphics.DrawString(Adattar.UzletAdatok.Telefon, FormazasiBeallitasok.Bold9, Brushes.Black, keretX + 23, 110);
            ev.Graphics.DrawString(Adattar.UzletAdatok.CegAdoszam, FormazasiBeallitasok.Bold9, Brushes.Black, keretX + 23, 130);

            // Built from the partner's fields in the same order as the issuer address.
            string cim = szerviz.Partner.Irszam + ", " + szerviz.Partner.Varos + ", " + szerviz.Partner.Utca;
            ev.Graphics.DrawString(szerviz.Partner.Partnernev, FormazasiBeallitasok.Bold9, Brushes.Black, keretX + 410, 70);
            ev.Graphics.DrawString(cim, FormazasiBeallitasok.Bold9, Brushes.Black, keretX + 410, 90);
            ev.Graphics.DrawString(szerviz.Partner.Telefon, FormazasiBeallitasok.Bold9, Brushes.Black, keretX + 410, 110);
            ev.Graphics.DrawString(szerviz.Partner.Adoszam, FormazasiBeallitasok.Bold9, Brushes.Black, keretX + 410, 130);

            // The three cells are 260, 250 and 250 wide, adding up to the full 760.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX, 200, 260, 30);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX + 260, 200, 250, 30);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX + 510, 200, 250, 30);

            // The dates are drawn to the right of their labels, inside the same cells.
            ev.Graphics.DrawString(szerviz.AtvetelIdeje.ToShortDateString(), FormazasiBeallitasok.Bold9, Brushes.Black, keretX + 120, 203);
            ev.Graphics.DrawString(szerviz.VarhatoAtadasIdeje.ToShortDateString(), FormazasiBeallitasok.Bold9, Brushes.Black, keretX + 380, 203);
            // Right alignment ends the number at x 730, whatever its length, inside the 540..790
            // cell.
            ev.Graphics.DrawString(szerviz.Azon.ToString(), FormazasiBeallitasok.Bold9, Brushes.Black, keretX + 700, 203, FormazasiBeallitasok.RightAlign);

            // The product box spans y 250 to 470. Its cell strips sit at 290..302 for captions and
            // 302..330 for values.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.VastagPen, keretX, 250, 760, 220);
            // With integer division, boxsize = 760 / 5 - 22 = 130. The serial-number cell spans 2
            // boxes (0..260). The invoice number, invoice date and warranty cells follow at 260,
            // 390 and 520. The last cell takes the remainder, 760 - 650 = 110.
            int boxsize = (760 / 5) - 22;
            // The serial-number cell spans two boxes, 260 wide, and its caption and value strips
            // are drawn separately.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX, 290, boxsize * 2, 12);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX, 302, boxsize * 2, 28);
            // For i = 2..4 the cells start at keretX-relative 260, 390 and 520, each 130 wide.
            for (int i = 2; i < 5; i++)
            {
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX + (i * boxsize), 290, boxsize, 12);
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX + (i * boxsize), 302, boxsize, 28);
            }
            // The last cell starts at 650 and is widened to 110 so that the row ends flush with
            // the frame at 760.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX + 5 * boxsize, 290, 760 - 5 * boxsize, 12);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX + 5 * boxsize, 302, 760 - 5 * boxsize, 28);
            ev.Graphics.DrawString("Cikkszám, megnevezés:", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 3, 253);
            ev.Graphics.DrawString("Gyári szám", FormazasiBeallitasok.Bold6, Brushes.Black, keretX + 3, 291);
            ev.Graphics.DrawString("Számla sorszám", FormazasiBeallitasok.Bold6, Brushes.Black, keretX + 3 + (2 * boxsize), 291);
            ev.Graphics.DrawString("Számla dátuma", FormazasiBeallitasok.Bold6, Brushes.Black, keretX + 3 + (3 * boxsize), 291);
            ev.Graphics.DrawString("Garanciális", FormazasiBeallitasok.Bold6, Brushes.Black, keretX + 3 + (4 * boxsize), 291);
            ev.Graphics.DrawString("3 napos termék", FormazasiBeallitasok.Bold6, Brushes.Black, keretX + 3 + (5 * boxsize), 291);
            ev.Graphics.DrawString("Hiba leírása:", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 3, 333);

            string nev = FormazasiBeallitasok.SzovegetDarabol(szerviz.Megnevezes, 50);
            // Placed at x 230, to the right of the "Cikkszám, megnevezés:" label.
            ev.Graphics.DrawString(szerviz.Cikkszam + ", " + nev, FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 200, 253);

            // The serial number is left-aligned 5 units into its cell. The other values in this
            // row are centred.
            ev.Graphics.DrawString(szerviz.Gyariszam, FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 5, 307);
            // The invoice is read only when Szamlaazon is non-zero. A zero id prints "-" in both
            // invoice cells.
            ev.Graphics.DrawString(szerviz.Szamlaazon != 0 ? szerviz.Szamla.Sorszam.ToString() : "-", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + (5 * boxsize) / 2, 307, FormazasiBeallitasok.CenterAlign);
            // The centre is (7 * 130) / 2 = 455, the middle of the 390..520 date cell. Kelt is
            // printed with its default ToString format.
            ev.Graphics.DrawString(szerviz.Szamlaazon != 0 ? szerviz.Szamla.Kelt.ToString() : "-", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + (7 * boxsize) / 2, 307, FormazasiBeallitasok.CenterAlign);
            // Value x positions are cell centres in keretX-relative units. For example, (9 * 130) / 2
            // = 585 is the middle of the 520..650 warranty cell, and (11 * 130) / 2 = 715 is the
            // middle of the 650..760 last cell.
            ev.Graphics.DrawString(szerviz.Garancias ? "Igen" : "Nem", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + (9 * boxsize) / 2, 307, FormazasiBeallitasok.CenterAlign);
            ev.Graphics.DrawString(szerviz.Haromnapostermek ? "Igen" : "Nem", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + (11 * boxsize) / 2, 307, FormazasiBeallitasok.CenterAlign);
            string leiras = FormazasiBeallitasok.SzovegetDarabol(szerviz.HibaLeirasa, 50);
            // The description starts at x 150, just after its label.
            ev.Graphics.DrawString(leiras, FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 120, 333);

            // The notes and outcome box spans y 550 to 730, and the outcome cells at 690..730 sit
            // on its bottom edge.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.VastagPen, keretX, 550, 760, 180);
            // The outcome row uses five equal cells, 760 / 5 = 152 each. Centres are odd multiples
            // of 76.
            boxsize = 760 / 5;
            // Five cells of 152 at 0, 152, 304, 456 and 608 cover exactly 760, so this row needs
            // no widened remainder cell.
            for (int i = 0; i < 5; i++)
            {
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX + (i * boxsize), 690, boxsize, 12);
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX + (i * boxsize), 702, boxsize, 28);
            }

            ev.Graphics.DrawString("szerviz feljegyzés:", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 3, 553);
            // súgó cimsorok
            ev.Graphics.DrawString("Garanciás hiba", FormazasiBeallitasok.Bold6, Brushes.Black, keretX + 3, 691);
            // Each caption sits 3 units into its cell, at the cell's left edge plus 3.
            ev.Graphics.DrawString("Termék javítva", FormazasiBeallitasok.Bold6, Brushes.Black, keretX + 3 + (1 * boxsize), 691);
            ev.Graphics.DrawString("Termék cserélve", FormazasiBeallitasok.Bold6, Brushes.Black, keretX + 3 + (2 * boxsize), 691);
            ev.Graphics.DrawString("Nem javítható", FormazasiBeallitasok.Bold6, Brushes.Black, keretX + 3 + (3 * boxsize), 691);
            ev.Graphics.DrawString("Javítási díj", FormazasiBeallitasok.Bold6, Brushes.Black, keretX + 3 + (4 * boxsize), 691);
            // The notes and outcome values are filled in only for a settled job. Otherwise the
            // boxes print empty for handwriting.
            if (szerviz.Lerendezve)
            {
                string feljegyzesek = FormazasiBeallitasok.SzovegetDarabol(szerviz.Szervizfeljegyzesek, 50);
                ev.Graphics.DrawString(feljegyzesek, FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 140, 553);

                // szoveg
                ev.Graphics.DrawString(szerviz.GaranciasHibaVolt ? "Igen" : "Nem", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + (1 * boxsize) / 2, 707, FormazasiBeallitasok.CenterAlign);
                // The centres are odd multiples of 76. For example, (3 * 152) / 2 = 228 is the
                // middle of the 152..304 cell.
                ev.Graphics.DrawString(szerviz.TermekJavitvaVolt ? "Igen" : "Nem", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + (3 * boxsize) / 2, 707, FormazasiBeallitasok.CenterAlign);
                ev.Graphics.DrawString(szerviz.TermekCserelveVolt ? "Igen" : "Nem", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + (5 * boxsize) / 2, 707, FormazasiBeallitasok.CenterAlign);
                ev.Graphics.DrawString(szerviz.NemJavithatoVolt ? "Igen" : "Nem", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + (7 * boxsize) / 2, 707, FormazasiBeallitasok.CenterAlign);
                // The repair fee is printed with default ToString formatting, with no unit added.
                ev.Graphics.DrawString(szerviz.JavitasiDij.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, keretX + (9 * boxsize) / 2, 707, FormazasiBeallitasok.CenterAlign);
            }

            // The heading is centred on x 420, the same as the title.
            ev.Graphics.DrawString("Átadó nyilatkozata", FormazasiBeallitasok.Bold11, Brushes.Black, keretX + 390, 735, FormazasiBeallitasok.CenterAlign);
            // The shop's statement text starts at y 755 and has space down to the caption line at
            // 1050.
            ev.Graphics.DrawString(Adattar.UzletAdatok.SzervizlapAtadoNyilatkozata, FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 3, 755);
            // The signature caption depends on the direction of the handover: returning a settled
            // item or taking one in.
            if (szerviz.Lerendezve)
            {
                // This caption is drawn at y 1050, 20 units above the signature boxes.
                ev.Graphics.DrawString("A megjavított, illetve nem garanciális javíthatatlan eszközt átvettem, átadtam:", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 3, 1050);
            }
            else
            {
                ev.Graphics.DrawString("A fenti eszközt javításra átadtam, átvettem:", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 3, 1050);
            }

            // The signature boxes reuse the 380-wide split of the top box, and both labels sit at
            // the same offsets as the top labels (3 and 393).
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX, 1070, 380, 50);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, keretX + 380, 1070, 380, 50);
            ev.Graphics.DrawString("Átadó", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 3, 1072);
            ev.Graphics.DrawString("Átvevő", FormazasiBeallitasok.Normal8, Brushes.Black, keretX + 393, 1072);
        }
    }
}
