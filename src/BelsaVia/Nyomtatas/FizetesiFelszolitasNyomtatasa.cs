/*
 * Prints a payment reminder for a list of invoices on a printer chosen from the user settings.
 * Nyomtatas stores the list and the buyer of its first invoice in static fields, then starts
 * printing on one shared document. pd_PrintPage reads those fields and draws the header, an
 * opening text, a table with one row per invoice plus a totals row, a closing text, the date and a
 * signature line. All rows go onto a single page, because the handler never sets HasMorePages. The
 * state is static, so a print run must finish before the next call to Nyomtatas overwrites it.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
    class FizetesiFelszolitasNyomtatasa
    {
        /// <summary>
        /// A single shared document for the whole application; each call detaches the handler
        /// before subscribing it again, so it stays attached only once.
        /// </summary>
        private static readonly PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
        private static int kinyomtatottTetelek;
        private static int oldalszam;
        /// <summary>
        /// Set by Nyomtatas and read by pd_PrintPage while pd.Print runs. Every element must be a
        /// Szamla, because the handler casts each one.
        /// </summary>
        private static List<AbsztraktSzamla> nyomtatandoSzamlak;
        private static Partner partner;

        /// <summary>
        /// Uses the PDF printer when PDFPrinter is true and the invoice printer otherwise. pd.Print
        /// raises PrintPage synchronously, so the static fields must be filled before it is called.
        /// </summary>
        public static void Nyomtatas(List<AbsztraktSzamla> szamlak, bool PDFPrinter)
        {
            pd.PrintController = new StandardPrintController(); //hogy ne jelenhessen meg a nyomtatás folyamata a kiíráskor
            pd.PrinterSettings.PrinterName = PDFPrinter ? MainWindow.CurrentApp.FelhasznaloiBeallitasok.PDFNyomtato : MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
            kinyomtatottTetelek = 0;
            oldalszam = 1;
            nyomtatandoSzamlak = szamlak;
            // The buyer comes from the first invoice only, so that buyer heads the reminder for
            // the whole list. An empty list throws here, before anything is printed.
            partner = nyomtatandoSzamlak[0].Vevo;

            // Removing a handler that is not attached does nothing, so this also works on the
            // first call.
            pd.PrintPage -= new PrintPageEventHandler(pd_PrintPage);
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            pd.Print(); // Print the document.
        }

        /// <summary>
        /// Draws the whole reminder on one page. Vertical positions are offsets from EndOfHeader.Y,
        /// counted in 15-unit rows and held in yEltolas. The column headings, the invoice rows and
        /// the totals row share the same x offsets (50 to 715), so moving a column means changing
        /// it in all three places.
        /// </summary>
        private static void pd_PrintPage(object o, PrintPageEventArgs ev)
        {
            Nyomtato.KeretesNyomtatasFejlec(ev, false, false, Adattar.UzletAdatok.SzamlaKiallito, "Fizetési emlékeztető", true, partner.Vevo, SzamlaNyelv.Magyar, true);

            // The line count of the opening text sets where the table starts: yEltolas = (sorszam
            // + 4) * 15. For example, 2 lines give 90, which leaves room for the text that starts
            // 15 below the header plus a gap.
            int sorszam = Nyomtato.SortorestSzamol(Adattar.UzletAdatok.FizetesiFelszolitasElsoSzoveg);
            ev.Graphics.DrawString(Adattar.UzletAdatok.FizetesiFelszolitasElsoSzoveg,
                FormazasiBeallitasok.Normal10,
                Brushes.Black,
                new RectangleF(FormazasiBeallitasok.EndOfHeader.X + 5,
                    FormazasiBeallitasok.EndOfHeader.Y + 15,
                    FormazasiBeallitasok.EndMargin.X, FormazasiBeallitasok.EndMargin.Y));
            int yEltolas = (sorszam + 4) * 15;

            ev.Graphics.DrawString("Számlaszám",
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 50,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas,
                FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawString("Kelt",
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 140,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas,
                FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawString("Fizetési határidő",
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 240,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas,
                FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawString("Bruttó összeg",
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 340,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas,
                FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawString("Hátralék",
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 420,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas,
                FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawString("Késedelem(nap)",
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 515,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas,
                FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawString("Késedelmi kamat",
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 620,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas,
                FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawString("Összesen",
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 715,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas,
                FormazasiBeallitasok.CenterAlign);

            // Draws a rule one row below the headings. Its end x is the width between the margins
            // added to the header's left x.
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen,
                new Point(FormazasiBeallitasok.EndOfHeader.X,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15),
                new Point(FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X + FormazasiBeallitasok.EndOfHeader.X,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15));

            // Invoice rows start one row below the headings, and row i is drawn at yEltolas + 15 *
            // i.
            yEltolas += 15;
            int i = 0;
            double osszTeljesBruttoOsszeg = 0;
            double osszLekotottOsszeg = 0;
            double osszLekesedelem = 0;
            double osszKesedelmiKamat = 0;
            double osszKesedelmiKamatteljes = 0;
            foreach (AbsztraktSzamla szamla in nyomtatandoSzamlak)
            {
                // Counts whole days since the due date. The result is negative while the invoice
                // is not yet due, and it depends on the current time, so a reprint on a later day
                // shows a different value. The cast throws for any AbsztraktSzamla that is not a
                // Szamla.
                int keses = (DateTime.Now - ((Szamla)szamla).FizetesiHatarido).Days;
                double hatralek = ((Szamla)szamla).KiegyenliteshezHianyzoOsszeg;

                ev.Graphics.DrawString(szamla.SorszamTeljes, FormazasiBeallitasok.Bold9, Brushes.Black,
                    FormazasiBeallitasok.EndOfHeader.X + 50,
                    FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                    FormazasiBeallitasok.CenterAlign);

                ev.Graphics.DrawString(szamla.Kelt.ToShortDateString(), FormazasiBeallitasok.Bold9, Brushes.Black,
                    FormazasiBeallitasok.EndOfHeader.X + 140,
                    FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                    FormazasiBeallitasok.CenterAlign);

                ev.Graphics.DrawString(((Szamla)szamla).FizetesiHatarido.ToShortDateString(), FormazasiBeallitasok.Bold9, Brushes.Black,
                    FormazasiBeallitasok.EndOfHeader.X + 240,
                    FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                    FormazasiBeallitasok.CenterAlign);

                ev.Graphics.DrawString(szamla.TeljesOsszeg.ToString(), FormazasiBeallitasok.Bold9, Brushes.Black,
                    FormazasiBeallitasok.EndOfHeader.X + 340,
                    FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                    FormazasiBeallitasok.CenterAlign);

                ev.Graphics.DrawString(hatralek.ToString(), FormazasiBeallitasok.Bold9, Brushes.Black,
                    FormazasiBeallitasok.EndOfHeader.X + 420,
                    FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                    FormazasiBeallitasok.CenterAlign);

                ev.Graphics.DrawString(keses.ToString(), FormazasiBeallitasok.Bold9, Brushes.Black,
                    FormazasiBeallitasok.EndOfHeader.X + 515,
                    FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                    FormazasiBeallitasok.CenterAlign);

                ev.Graphics.DrawString(((Szamla)szamla).KesedelmiKamatOsszege.ToString(),
                    FormazasiBeallitasok.Bold9,
                    Brushes.Black,
                    FormazasiBeallitasok.EndOfHeader.X + 620,
                    FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                    FormazasiBeallitasok.CenterAlign);

                // The last column is the unpaid remainder plus late interest. For example, 10000
                // outstanding with 250 interest prints 10250.
                ev.Graphics.DrawString((((Szamla)szamla).KesedelmiKamatOsszege + hatralek).ToString(),
                    FormazasiBeallitasok.Bold9,
                    Brushes.Black,
                    FormazasiBeallitasok.EndOfHeader.X + 715,
                    FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                    FormazasiBeallitasok.CenterAlign);
                i++;
                // These running totals feed the footer row, and each equals the sum of its column.
                osszTeljesBruttoOsszeg += szamla.TeljesOsszeg;
                osszLekotottOsszeg += hatralek;
                osszLekesedelem += keses;
                osszKesedelmiKamatteljes += hatralek + ((Szamla)szamla).KesedelmiKamatOsszege;
                osszKesedelmiKamat += ((Szamla)szamla).KesedelmiKamatOsszege;
            }

            // After the loop, i equals the invoice count, so the closing rule and the totals row
            // sit directly below the last invoice. For example, 3 invoices place them at yEltolas
            // + 45.
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen,
                new Point(FormazasiBeallitasok.EndOfHeader.X,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i),
                new Point(FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X + FormazasiBeallitasok.EndOfHeader.X,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i));

            // Totals are drawn only under the gross, outstanding, interest and grand-total
            // columns.
            ev.Graphics.DrawString("Összesen:",
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 50,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawString(osszTeljesBruttoOsszeg.ToString(),
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 340,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawString(osszLekotottOsszeg.ToString(),
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 420,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawString(osszKesedelmiKamat.ToString(),
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 620,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                FormazasiBeallitasok.CenterAlign);

            ev.Graphics.DrawString(osszKesedelmiKamatteljes.ToString(),
                FormazasiBeallitasok.Bold9,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 715,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * i,
                FormazasiBeallitasok.CenterAlign);

            // From here on, i also counts the totals row.
            i++;

            // The extra 15 leaves one empty row between the totals and the closing text. With 3
            // invoices, i is 4 and yEltolas grows by 75.
            yEltolas += (i) * 15 + 15;
            // The closing text is split by SzovegetDarabol with a limit of 120. Its line count
            // then places the date 40 units below the text and the signature 60 units below it.
            string buffer = FormazasiBeallitasok.SzovegetDarabol(Adattar.UzletAdatok.FizetesiFelszolitasVegsoSzoveg, 120);
            int uj_sorszam = Nyomtato.SortorestSzamol(buffer);
            ev.Graphics.DrawString(buffer,
                FormazasiBeallitasok.Normal10,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 25,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas);

            ev.Graphics.DrawString("Dátum: " + System.DateTime.Now.ToShortDateString(),
                FormazasiBeallitasok.Normal10,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 25,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * uj_sorszam + 40);

            // Puts the signature line on the right at x offset 600, 20 below the date.
            ev.Graphics.DrawString("...............................\n" + "       Ügyintéző",
                FormazasiBeallitasok.Normal10,
                Brushes.Black,
                FormazasiBeallitasok.EndOfHeader.X + 600,
                FormazasiBeallitasok.EndOfHeader.Y + yEltolas + 15 * uj_sorszam + 60);
        }
    }
}
