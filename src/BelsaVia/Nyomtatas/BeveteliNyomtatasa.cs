/*
 * Prints a cash receipt form in three copies when Befizetes is true and in two otherwise. nyomtat
 * stores the receipt and the layout values in static fields, chooses between blokk and full-page
 * layout, hooks pd_PrintPageBizonylat to the document and starts printing. The handler decides
 * where each copy goes and calls printEgyBizonylat, which draws one copy at the origin held in
 * leftMargin and kovetkezoStart. In blokk mode each copy is its own page, and oldalszam carries
 * the copy number from one PrintPage call to the next. In the other mode all copies are stacked on
 * a single page.
 */
using BelsaVia.Alaposztalyok;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
    class BeveteliNyomtatasa
    {
        /// <summary>
        /// Set by nyomtat and read by the page handler and by printEgyBizonylat. Every field here
        /// is static, so one print job at a time shares this state.
        /// </summary>
        static Penztarbizonylat nyomtatandoBizonylat;
        /// <summary>
        /// Horizontal origin that every box and string of a copy is offset from: 30 for full-page
        /// printing and 10 in blokk mode.
        /// </summary>
        static float leftMargin;
        /// <summary>
        /// Vertical origin of the copy being drawn. The page handler sets it again before each
        /// copy, so its starting value only matters until the first page.
        /// </summary>
        static float kovetkezoStart = 20;
        /// <summary>
        /// Height of the outer frame of one copy: 300 at start, set to 285 in blokk mode.
        /// </summary>
        static int dobozMagassag = 300;
        /// <summary>
        /// Number of the next copy to print. It must be 1 when a job starts, which the handler
        /// restores at the end of each job.
        /// </summary>
        static int oldalszam = 1;
        static PrintDocument pd;

        public static void nyomtat(PrintDocument pd, Penztarbizonylat bizonylat)
        {
            nyomtatandoBizonylat = bizonylat;
            leftMargin = 30;
            // StandardPrintController sends the pages without the status dialog that PrintDocument
            // shows by default.
            pd.PrintController = new StandardPrintController();

            // These shared StringFormat objects are used by printEgyBizonylat to centre column
            // text, so they have to be set before Print raises the first page.
            FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
            FormazasiBeallitasok.CenterAlign.Alignment = StringAlignment.Center;

            BeveteliNyomtatasa.pd = pd;
            // Blokk mode uses a narrow landscape sheet with a shorter frame and smaller margins.
            if (nyomtatandoBizonylat.nyomtatastipus == NyomtatasTipus.BlokkNyomtatas)
            {
                BeveteliNyomtatasa.pd.DefaultPageSettings.Landscape = true;
                // PaperSize takes hundredths of an inch, so the sheet is 3.05 by 7.7 inches.
                pd.DefaultPageSettings.PaperSize = new PaperSize("Blokk", 305, 770);
                dobozMagassag = 285;
                leftMargin = 10;
                kovetkezoStart = 10;
            }
            // Print raises PrintPage once per page and keeps going while the handler sets
            // HasMorePages to true.
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPageBizonylat);
            pd.Print();
        }

        private static void pd_PrintPageBizonylat(object sender, PrintPageEventArgs ev)
        {
            if (nyomtatandoBizonylat.nyomtatastipus == NyomtatasTipus.BlokkNyomtatas) //Blokk bizonylat
            {
                // Copy count: 3 when Befizetes is true, 2 otherwise. With 3 copies, page one
                // prints copy 1 and leaves oldalszam at 2; page two prints copy 2 and leaves it at
                // 3; page three prints copy 3, which makes oldalszam 4, so HasMorePages becomes
                // false.
                if (oldalszam <= (nyomtatandoBizonylat.Befizetes ? 3 : 2))
                {
                    kovetkezoStart = 10;
                    printEgyBizonylat(ev, oldalszam++);

                    if (oldalszam > (nyomtatandoBizonylat.Befizetes ? 3 : 2))
                        ev.HasMorePages = false;
                    else
                    {
                        // Returning here skips the reset below, so the next page continues with
                        // the next copy number.
                        ev.HasMorePages = true;
                        return;
                    }
                }
            }
            else
            {
                // All copies go on one page, 350 units apart: with three copies the tops are at
                // 20, 370 and 720.
                kovetkezoStart = 20;
                oldalszam = 1;
                while (oldalszam <= (nyomtatandoBizonylat.Befizetes ? 3 : 2))
                {
                    printEgyBizonylat(ev, oldalszam);
                    kovetkezoStart += 350;
                    oldalszam++;
                }
                // Called once after the copies, with the fixed position 410, 1115. With a 300-high
                // frame the third copy ends at 1020.
                Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, 410, 1115);
            }
            // Resets the counter for the next job. HasMorePages is left false here, so the
            // full-page branch always produces a single page.
            oldalszam = 1;
        }

        /// <summary>
        /// Draws one complete copy, 750 units wide, relative to leftMargin and kovetkezoStart.
        /// nyomtatandoPeldany is only printed as the copy number.
        /// </summary>
        private static void printEgyBizonylat(PrintPageEventArgs ev, int nyomtatandoPeldany)
        {
            //Dobozok
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.VastagPen, leftMargin, kovetkezoStart, 750, dobozMagassag);
            // A 20-high title strip, then an 80-high party block from +20 to +100. The item table
            // starts at +100.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin, kovetkezoStart, 750, 20);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin, kovetkezoStart + 20, 750, 80);

            //Feliratok
            ev.Graphics.DrawString(nyomtatandoPeldany.ToString() + "/" + (nyomtatandoBizonylat.Befizetes ? "3" : "2") + " pld.", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 5, kovetkezoStart + 5);
            ev.Graphics.DrawString((nyomtatandoBizonylat.Befizetes ? "BEVÉTELI" : "KIADÁSI") + " PÉNZTÁRBIZONYLAT", FormazasiBeallitasok.Bold9, Brushes.Black, leftMargin + 100, kovetkezoStart + 5);
            ev.Graphics.DrawString("Kelt: " + nyomtatandoBizonylat.Datum.ToShortDateString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 450, kovetkezoStart + 5);
            ev.Graphics.DrawString("Sorsz.: " + nyomtatandoBizonylat.Sorszam.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 600, kovetkezoStart + 5);

            // Both branches give the same label.
            ev.Graphics.DrawString(nyomtatandoBizonylat.Befizetes ? "Kiállító" : "Kiállító", FormazasiBeallitasok.Bold9, Brushes.Black, leftMargin + 5, kovetkezoStart + 25);
            ev.Graphics.DrawString(nyomtatandoBizonylat.Befizetes ? "Befizető" : "Átvevő", FormazasiBeallitasok.Bold9, Brushes.Black, leftMargin + 420, kovetkezoStart + 25);

            ev.Graphics.DrawString(nyomtatandoBizonylat.KiallitoUzlet.CegNev, FormazasiBeallitasok.Normal10, Brushes.Black, leftMargin + 80, kovetkezoStart + 25);
            ev.Graphics.DrawString(nyomtatandoBizonylat.KiallitoUzlet.CegIrszam + " " + nyomtatandoBizonylat.KiallitoUzlet.CegVaros + ", " + nyomtatandoBizonylat.KiallitoUzlet.CegUtca, FormazasiBeallitasok.Normal10, Brushes.Black, leftMargin + 80, kovetkezoStart + 50);
            ev.Graphics.DrawString(nyomtatandoBizonylat.KiallitoUzlet.CegAdoszam, FormazasiBeallitasok.Normal10, Brushes.Black, leftMargin + 80, kovetkezoStart + 75);

            ev.Graphics.DrawString(nyomtatandoBizonylat.Befizeto, FormazasiBeallitasok.Normal10, Brushes.Black, leftMargin + 420, kovetkezoStart + 50);
            ev.Graphics.DrawString("azonosító: " + nyomtatandoBizonylat.Befizetoazonosito, FormazasiBeallitasok.Normal10, Brushes.Black, leftMargin + 420, kovetkezoStart + 75);

            //Jogcím tábla alap
            int sorSzamolasa = 100 + System.Convert.ToInt32(kovetkezoStart);
            // Column edges are at 0, 130, 250, 550, 650 and 750. Headers and cell text are centred
            // at the midpoints 65, 190, 400, 600 and 700 using CenterAlign.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin, sorSzamolasa, 130, 20); //Jogcím doboz
            ev.Graphics.DrawString("Jogcím", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 65, sorSzamolasa + 3, FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 130, sorSzamolasa, 120, 20);//Hivatkozás doboz
            ev.Graphics.DrawString("Hivatkozás", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 190, sorSzamolasa + 3, FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 250, sorSzamolasa, 300, 20);//Szöveg doboz
            ev.Graphics.DrawString("Szöveg", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 400, sorSzamolasa + 3, FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 550, sorSzamolasa, 100, 20);//Pénznem doboz
            ev.Graphics.DrawString("Pénznem", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 600, sorSzamolasa + 3, FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 650, sorSzamolasa, 100, 20);//Összeg doboz
            ev.Graphics.DrawString("Összeg", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 700, sorSzamolasa + 3, FormazasiBeallitasok.CenterAlign);

            sorSzamolasa += 20;

            //////// Alap blokk jogcím 
            for (int i = 0; i < 4; i++)
            {
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin, sorSzamolasa, 130, 25);//Alap jogcim
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 130, sorSzamolasa, 120, 25);//Alap hivatkozás
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 250, sorSzamolasa, 300, 25);//Alap szöveg
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 550, sorSzamolasa, 100, 25);//Alap penznem
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 650, sorSzamolasa, 100, 25);//Alap összeg

                if (nyomtatandoBizonylat.Tetelek.Count > i)
                {
                    ev.Graphics.DrawString(nyomtatandoBizonylat.Tetelek[i].Jogcim, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 65, sorSzamolasa + 3, FormazasiBeallitasok.CenterAlign);
                    ev.Graphics.DrawString(nyomtatandoBizonylat.Tetelek[i].Hivatkozas, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 190, sorSzamolasa + 3, FormazasiBeallitasok.CenterAlign);
                    ev.Graphics.DrawString(nyomtatandoBizonylat.Tetelek[i].Szoveg, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 400, sorSzamolasa + 3, FormazasiBeallitasok.CenterAlign);
                    // The currency name comes from the cash desk, not from the item, so every
                    // filled row shows the same currency.
                    ev.Graphics.DrawString(nyomtatandoBizonylat.Penztar.Penznem.Nev, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 600, sorSzamolasa + 3, FormazasiBeallitasok.CenterAlign);
                    ev.Graphics.DrawString(nyomtatandoBizonylat.Tetelek[i].Osszeg.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 700, sorSzamolasa + 3, FormazasiBeallitasok.CenterAlign);
                }

                sorSzamolasa += 25;
            }
            /////// Alap blokk jogcím vége

            //Összesen sor
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, leftMargin + 650, sorSzamolasa, 100, 25);
            ev.Graphics.DrawString("pénztár: ", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 10, sorSzamolasa + 5);
            ev.Graphics.DrawString("azaz: ", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 250, sorSzamolasa + 5);
            ev.Graphics.DrawString("összesen: ", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 570, sorSzamolasa + 5);
            ev.Graphics.DrawString(nyomtatandoBizonylat.Penztar.Nev, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 70, sorSzamolasa + 5);
            // Convert.ToInt64 rounds any fractional total to the nearest whole number, with ties
            // going to even, before it is passed to NTSConverter.MoneyToString.
            ev.Graphics.DrawString(NTSConverter.MoneyToString(System.Convert.ToInt64(nyomtatandoBizonylat.TeljesOsszeg)), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 300, sorSzamolasa + 5);
            ev.Graphics.DrawString(nyomtatandoBizonylat.TeljesOsszeg.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 700, sorSzamolasa + 5, FormazasiBeallitasok.CenterAlign);

            //Alul vonalak
            sorSzamolasa += 40;

            // Six signature lines start 120 units apart, from +20 to +620.
            ev.Graphics.DrawString("..........................", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 20, sorSzamolasa);
            ev.Graphics.DrawString("..........................", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 140, sorSzamolasa);
            ev.Graphics.DrawString("..........................", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 260, sorSzamolasa);
            ev.Graphics.DrawString("..........................", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 380, sorSzamolasa);
            ev.Graphics.DrawString("..........................", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 500, sorSzamolasa);
            ev.Graphics.DrawString("..........................", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 620, sorSzamolasa);

            sorSzamolasa += 10;

            //Alul feliratok
            ev.Graphics.DrawString("kiállító", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 60, sorSzamolasa, FormazasiBeallitasok.CenterAlign);
            ev.Graphics.DrawString("utalványozó", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 180, sorSzamolasa, FormazasiBeallitasok.CenterAlign);
            ev.Graphics.DrawString("könyvelő", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 300, sorSzamolasa, FormazasiBeallitasok.CenterAlign);
            ev.Graphics.DrawString("pénztáros", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 420, sorSzamolasa, FormazasiBeallitasok.CenterAlign);
            ev.Graphics.DrawString("ellenőr", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 540, sorSzamolasa, FormazasiBeallitasok.CenterAlign);
            // Only the last signature caption depends on the direction of the payment.
            ev.Graphics.DrawString(nyomtatandoBizonylat.Befizetes ? "befizető" : "átvevő", FormazasiBeallitasok.Bold9, Brushes.Black, leftMargin + 660, sorSzamolasa, FormazasiBeallitasok.CenterAlign);
        }
    }
}
