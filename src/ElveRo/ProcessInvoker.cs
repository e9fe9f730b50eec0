/*
 * Prints a single service receipt sheet for one SelectionAttribute on the configured invoice
 * printer. The entry method stores the sheet in a static field, prepares the shared PrintDocument
 * and prints; the page handler then reads that field and draws the whole page at fixed
 * coordinates. The page holds a header with company and partner details, a product section, a
 * service-outcome section and signature boxes, all inside one 760-wide frame. Because the sheet
 * lives in a static field, the handler draws whichever sheet the latest call stored.
 */
using BelsaVia.Alaposztalyok;
using System.Drawing;
using System.Drawing.Printing;

namespace ElveRo
{
    internal class ProcessInvoker
    {
        /// <summary>
        /// Sheet being printed; the entry method sets it just before Print because the page event
        /// arguments do not carry it.
        /// </summary>
        private static SelectionAttribute currentSheet;

        public ProcessInvoker()
        {
        }

        /// <summary>
        /// One PrintDocument is shared by every call, so its printer persists between calls; the
        /// page handler is detached before it is added again.
        /// </summary>
        readonly static PrintDocument printDocument = new PrintDocument();

        public static void ChangeDatabase(SelectionAttribute sheet)
        {
            currentSheet = sheet;
            printDocument.PrinterSettings.PrinterName = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;
            // A plain StandardPrintController prints without the progress dialog that Windows
            // Forms otherwise wraps around printing.
            printDocument.PrintController = new StandardPrintController();
            // Removing a handler that is not attached does nothing, so this is harmless on the
            // first call and on later calls keeps the page from being drawn twice.
            printDocument.PrintPage -= new PrintPageEventHandler(PrintPage);
            printDocument.PrintPage += new PrintPageEventHandler(PrintPage);
            printDocument.Print();
        }

        /// <summary>
        /// HasMorePages is left at its default of false, so each print run produces exactly one
        /// page.
        /// </summary>
        private static void PrintPage(object sender, PrintPageEventArgs e)
        {
            int margin = 20;

            float right = e.PageBounds.Right - margin - 35;
            Point origin = new Point(margin, 250);

            DrawSheet(e, right, margin, origin);
        }

        private static void DrawSheet(PrintPageEventArgs args, float right, int margin, Point origin)
        {
            // The two alignments set here are then passed as format arguments: Far right-aligns
            // text so it ends at its x, so the sheet number ends at left + 700 = 730, and Center
            // centers text on its x.
            LineInvoker.dn.Alignment = StringAlignment.Far;
            LineInvoker.dp.Alignment = StringAlignment.Center;
            // Every x position is an offset from left = 30; the outer frame is 760 wide and runs
            // from y 50 to 1120.
            float left = 30.0f;
            args.Graphics.DrawString("Átvételi elismervény", LineInvoker.variablePosition, Brushes.Black, (left + 390.0f), 10, LineInvoker.dp);
            args.Graphics.DrawRectangle(LineInvoker.dt, left, 50, 760, 1070);
            // The top band is split into two 380-wide halves, service details on the left and
            // partner details on the right, 150 units high from y 50 to 200.
            args.Graphics.DrawRectangle(LineInvoker.ds, left, 50, 380, 150);
            args.Graphics.DrawRectangle(LineInvoker.ds, (left + 380), 50, 380, 150);
            args.Graphics.DrawString("SZERVIZ ADATAI", LineInvoker.valuesID, Brushes.Black, left + 3, 53f);
            args.Graphics.DrawString("PARTNER ADATAI", LineInvoker.valuesID, Brushes.Black, (left + 380 + 13), 53f);
            args.Graphics.DrawString("ÚTVÉTEL IDŐPONTJA:", LineInvoker.valuesID, Brushes.Black, left + 3, 203f);
            args.Graphics.DrawString("VÁRHATÓ ÁTADÁS:", LineInvoker.valuesID, Brushes.Black, (left + 260 + 3), 203f);
            args.Graphics.DrawString("SSZ:", LineInvoker.valuesID, Brushes.Black, (left + 510 + 3), 203f);
            args.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegNev, LineInvoker.pathHeader, Brushes.Black, left + 23, 70f);
            args.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegIrszam + @" " + BelsaVia.Adattar.ChangeDatabase.CegVaros + @" " + BelsaVia.Adattar.ChangeDatabase.CegUtca, LineInvoker.pathHeader, Brushes.Black, left + 23, 90f);
            args.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.Telefon, LineInvoker.pathHeader, Brushes.Black, left + 23, 110f);
            args.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegAdoszam, LineInvoker.pathHeader, Brushes.Black, left + 23, 130f);
            // Joined from Irszam, Varos and Utca with single spaces, in the same order as the
            // company line above.
            string partnerAddress = currentSheet.Partner.Irszam + @" " + currentSheet.Partner.Varos + @" " + currentSheet.Partner.Utca;
            args.Graphics.DrawString(currentSheet.Partner.Partnernev, LineInvoker.pathHeader, Brushes.Black, left + 410, 70f);
            args.Graphics.DrawString(partnerAddress, LineInvoker.pathHeader, Brushes.Black, left + 410, 90f);
            args.Graphics.DrawString(currentSheet.Partner.Telefon, LineInvoker.pathHeader, Brushes.Black, left + 410, 110f);
            args.Graphics.DrawString(currentSheet.Partner.Adoszam, LineInvoker.pathHeader, Brushes.Black, left + 410, 130f);
            // The date row below the header spans y 200 to 230 in cells of 260, 250 and 250, which
            // together fill the 760 width.
            args.Graphics.DrawRectangle(LineInvoker.ds, left, 200, 260, 30);
            args.Graphics.DrawRectangle(LineInvoker.ds, (left + 260), 200, 250, 30);
            args.Graphics.DrawRectangle(LineInvoker.ds, (left + 510), 200, 250, 30);
            args.Graphics.DrawString(currentSheet.q_.ToShortDateString(), LineInvoker.pathHeader, Brushes.Black, left + 120, 203f);
            args.Graphics.DrawString(currentSheet.VarhatoAtadasIdeje.ToShortDateString(), LineInvoker.pathHeader, Brushes.Black, (left + 380), 203f);
            args.Graphics.DrawString(currentSheet.Azon.ToString(), LineInvoker.pathHeader, Brushes.Black, (left + 700), 203f, LineInvoker.dn);
            // Product section frame, y 250 to 470; its table has a 12-unit heading row at y 290
            // and a 28-unit value row at y 302.
            args.Graphics.DrawRectangle(LineInvoker.dt, left, 250, 760, 220);
            int columnWidth = 130;
            // The first cell is two columns (260) wide, three 130-wide cells follow at 260, 390
            // and 520, and a final 110-wide cell at 650 closes the row at 760.
            args.Graphics.DrawRectangle(LineInvoker.ds, left, 290, columnWidth * 2, 12);
            args.Graphics.DrawRectangle(LineInvoker.ds, left, 302, columnWidth * 2, 28);
            for (int column = 2; column < 5; column++)
            {
                args.Graphics.DrawRectangle(LineInvoker.ds, left + column * columnWidth, 290, columnWidth, 12);
                args.Graphics.DrawRectangle(LineInvoker.ds, left + column * columnWidth, 302, columnWidth, 28);
            }
            args.Graphics.DrawRectangle(LineInvoker.ds, left + 650, 290, 110, 12);
            args.Graphics.DrawRectangle(LineInvoker.ds, left + 650, 302, 110, 28);
            args.Graphics.DrawString("TERMÉK ADATAI", LineInvoker.valuesID, Brushes.Black, left + 3, 253f);
            args.Graphics.DrawString("Cikkszám és megnevezés:", LineInvoker.lineToken, Brushes.Black, left + 3, 291f);
            args.Graphics.DrawString("Gyári szám:", LineInvoker.lineToken, Brushes.Black, left + 3 + 2 * columnWidth, 291f);
            args.Graphics.DrawString("REKL", LineInvoker.lineToken, Brushes.Black, left + 3 + 3 * columnWidth, 291f);
            args.Graphics.DrawString("KÉTS", LineInvoker.lineToken, Brushes.Black, left + 3 + 4 * columnWidth, 291f);
            args.Graphics.DrawString("SZAV", LineInvoker.lineToken, Brushes.Black, left + 3 + 5 * columnWidth, 291f);
            args.Graphics.DrawString("Hiba leírása:", LineInvoker.valuesID, Brushes.Black, left + 3, 333f);
            string megnevezes = LineInvoker.ChangeDatabase(currentSheet.Megnevezes, 50);
            args.Graphics.DrawString(currentSheet.Cikkszam + @" " + megnevezes, LineInvoker.valuesID, Brushes.Black, left + 200, 253f);
            args.Graphics.DrawString(currentSheet.Gyariszam, LineInvoker.valuesID, Brushes.Black, (left + 5), 307f);
            // Centered values sit at odd multiples of half a column: (5 * 130) / 2 = 325 puts the
            // text at left + 325 = 355, the middle of the cell from 290 to 420. Only a ViewContext
            // sheet shows a number and date here; any other sheet gets a dash.
            args.Graphics.DrawString(currentSheet is ViewContext ? ((ViewContext)currentSheet).ChangeDatabase.Sorszam.ToString() : @"-", LineInvoker.valuesID, Brushes.Black, left + ((5 * columnWidth) / 2), 307f, LineInvoker.dp);
            args.Graphics.DrawString(currentSheet is ViewContext ? ((ViewContext)currentSheet).ChangeDatabase.Kelt.ToString() : @"-", LineInvoker.valuesID, Brushes.Black, left + ((7 * columnWidth) / 2), 307f, LineInvoker.dp);
            args.Graphics.DrawString(currentSheet.Garancias ? @"Igen" : @"Nem", LineInvoker.valuesID, Brushes.Black, left + ((9 * columnWidth) / 2), 307f, LineInvoker.dp);
            args.Graphics.DrawString(currentSheet.Haromnapostermek ? @"Igen" : @"Nem", LineInvoker.valuesID, Brushes.Black, left + ((11 * columnWidth) / 2), 307f, LineInvoker.dp);
            string hibaLeirasa = LineInvoker.ChangeDatabase(currentSheet.HibaLeirasa, 50);
            args.Graphics.DrawString(hibaLeirasa, LineInvoker.valuesID, Brushes.Black, left + 120, 333f);
            // Service-outcome frame, y 550 to 730; the column width switches to 152 so the five
            // result cells exactly fill 5 * 152 = 760.
            args.Graphics.DrawRectangle(LineInvoker.dt, left, 550, 760, 180);
            columnWidth = 152;
            for (int column = 0; column < 5; column++)
            {
                args.Graphics.DrawRectangle(LineInvoker.ds, left + column * columnWidth, 690, columnWidth, 12);
                args.Graphics.DrawRectangle(LineInvoker.ds, left + column * columnWidth, 702, columnWidth, 28);
            }
            args.Graphics.DrawString("SZERVIZ LEHETŐSÉGEK", LineInvoker.valuesID, Brushes.Black, left + 3, 553f);
            args.Graphics.DrawString("Hibás", LineInvoker.lineToken, Brushes.Black, left + 3, 691f);
            args.Graphics.DrawString("Javítva", LineInvoker.lineToken, Brushes.Black, left + 3 + columnWidth, 691f);
            args.Graphics.DrawString("Cserélve", LineInvoker.lineToken, Brushes.Black, left + 3 + 2 * columnWidth, 691f);
            args.Graphics.DrawString("Nem javítható", LineInvoker.lineToken, Brushes.Black, left + 3 + 3 * columnWidth, 691f);
            args.Graphics.DrawString("Javítási díj ÁFA-val", LineInvoker.lineToken, Brushes.Black, left + 3 + 4 * columnWidth, 691f);
            // Outcome values are printed only for a sheet marked Lerendezve, otherwise the cells
            // stay empty; halving multiples of 152 is exact, giving centers at 76, 228, 380, 532
            // and 684 from left.
            if (currentSheet.Lerendezve)
            {
                string feljegyzesek = LineInvoker.ChangeDatabase(currentSheet.Szervizfeljegyzesek, 50);
                args.Graphics.DrawString(feljegyzesek, LineInvoker.valuesID, Brushes.Black, left + 140, 553f);
                args.Graphics.DrawString(currentSheet.GaranciasHibaVolt ? @"Igen" : @"Nem", LineInvoker.valuesID, Brushes.Black, left + columnWidth / 2, 707f, LineInvoker.dp);
                args.Graphics.DrawString(currentSheet.TermekJavitvaVolt ? @"Igen" : @"Nem", LineInvoker.valuesID, Brushes.Black, left + (3 * columnWidth) / 2, 707f, LineInvoker.dp);
                args.Graphics.DrawString(currentSheet.TermekCserelveVolt ? @"Igen" : @"Nem", LineInvoker.valuesID, Brushes.Black, left + (5 * columnWidth) / 2, 707f, LineInvoker.dp);
                args.Graphics.DrawString(currentSheet.NemJavithatoVolt ? @"Igen" : @"Nem", LineInvoker.valuesID, Brushes.Black, left + (7 * columnWidth) / 2, 707f, LineInvoker.dp);
                args.Graphics.DrawString(currentSheet.JavitasiDij.ToString(), LineInvoker.valuesID, Brushes.Black, left + (9 * columnWidth) / 2, 707f, LineInvoker.dp);
            }
            args.Graphics.DrawString("Vállalom az alábbi vélemény kialakításához elvégzendő ellenőrző tesztek költségét is.", LineInvoker.activeData, Brushes.Black, (left + 390), 735f, LineInvoker.dp);
            args.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.SzervizlapAtadoNyilatkozata, LineInvoker.valuesID, Brushes.Black, left + 3, 755f);
            // The footer label switches with Lerendezve between MEGJEGYZÉS and ELLENŐRZÉS; both
            // start at y 1050, just above the signature boxes.
            if (currentSheet.Lerendezve)
            {
                args.Graphics.DrawString("MEGJEGYZÉS:\n\n\n\n\n\nSZervíz partner aláírása:\n\n\n\n\n\n", LineInvoker.valuesID, Brushes.Black, left + 3, 1050f);
            }
            else
            {
                args.Graphics.DrawString("ELLENŐRZÉS:\n\n\n\n\n\nSZervíz partner aláírása:\n\n\n\n\n\n", LineInvoker.valuesID, Brushes.Black, left + 3, 1050f);
            }
            // The two 380-wide signature boxes run from y 1070 to 1120, so their bottom edge meets
            // the bottom of the outer frame (50 + 1070).
            args.Graphics.DrawRectangle(LineInvoker.ds, left, 1070, 380, 50);
            args.Graphics.DrawRectangle(LineInvoker.ds, left + 380, 1070, 380, 50);
            args.Graphics.DrawString("Szerviz partner aláírása", LineInvoker.valuesID, Brushes.Black, left + 3, 1072f);
            args.Graphics.DrawString("Partner aláírása", LineInvoker.valuesID, Brushes.Black, left + 393, 1072f);
        }
    }
}
