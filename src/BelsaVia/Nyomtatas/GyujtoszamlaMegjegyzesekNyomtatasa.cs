/*
 * Prints a detailed listing of several collective invoices on the printer chosen in the user
 * settings, with the first invoice's buyer named in every page header. megjegyzeseketNyomtat
 * resets the static state, estimates the page count and, if the printer is valid, starts printing.
 * Each pd_PrintPage call draws the header, as many whole invoices as fit in 87 lines, and the page
 * number. The count of printed invoices and the lines used carry the position from one page
 * callback to the next.
 */
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
    class GyujtoszamlaMegjegyzesekNyomtatasa
    {
        /// <summary>
        /// Current page number, raised when an invoice is pushed to the next page.
        /// </summary>
        static int actOldal = 1;
        static List<Gyujtoszamla> szamlak;
        static PrintDocument pd;
        /// <summary>
        /// Lines per page, each 12 units high, starting at y 90.
        /// </summary>
        static int linesPerPage = 87;
        /// <summary>
        /// Lines allowed per invoice on top of its items when checking whether it fits.
        /// </summary>
        static int linePerSzamla = 8;
        static int pages;
        /// <summary>
        /// Lines used on the current page; reset to 0 when a page ends.
        /// </summary>
        static int lines;
        /// <summary>
        /// Invoices printed so far, in list order; content skips this many.
        /// </summary>
        static int gyszKinyomtatva;

        public static void megjegyzeseketNyomtat(List<Gyujtoszamla> szamlakI)
        {
            pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            pd.PrintController = new StandardPrintController();
            FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
            lines = 0;
            gyszKinyomtatva = 0;
            actOldal = 1;
            szamlak = szamlakI;
            // Counted before printing, because every page footer shows it.
            pages = countPages();

            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
            // IsValid is false when no installed printer has the configured name, and then only an
            // error message is shown.
            if (pd.PrinterSettings.IsValid)
            {
                pd.PrintPage += pd_PrintPage;
                pd.Print();
            }
            else
                MainWindow.HibaUzenet("A nyomtató nem elérhető!");
        }


        /// <summary>
        /// Estimates pages by counting 8 + 1 + its item count lines per invoice and packing
        /// invoices greedily into 87-line pages. For example, 40 and 50 items give 49 and 59 lines,
        /// which total 108 &gt; 87, so 2 pages. It starts at 1, so an empty list still gives 1, and
        /// it does not count remark lines.
        /// </summary>
        static int countPages()
        {
            int pageCount = 1;
            int oldalActLines = 0;
            foreach (Gyujtoszamla szamla in szamlak)
            {
                int szamlaLines = linePerSzamla + 1;
                szamlaLines += szamla.Tetelek.Count;
                if (szamlaLines + oldalActLines <= linesPerPage)
                    oldalActLines += szamlaLines;
                else
                {
                    pageCount++;
                    oldalActLines = szamlaLines;
                }
            }
            return pageCount;
        }

        static void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            Point endOfFooter = new Point(400, 1100);

            header(e);
            content(e);
            footer(e, endOfFooter);

        }

        static void header(PrintPageEventArgs e)
        {
            e.Graphics.DrawString("GYŰJTŐSZÁMLA RÉSZLETEZÉS", FormazasiBeallitasok.Bold14, Brushes.Black, 275, 20);
            e.Graphics.DrawString("Vásárló: " + szamlak[0].Vevo.Partnernev, FormazasiBeallitasok.Bold14, Brushes.Black, 25, 50);
            e.Graphics.DrawString(MainWindow.CurrentApp.User.TeljesNev, FormazasiBeallitasok.Bold11, Brushes.Black, 25, 70);
        }

        /// <summary>
        /// Draws whole invoices, starting from the first one not yet printed; rows go at y 90 +
        /// line * 12.
        /// </summary>
        static void content(PrintPageEventArgs e)
        {
            int startPageTop = 90;
            int lineHeight = 12;
            int startPageLeft = 20;
            int startMegj = 20;
            int szamlaSzam = 0;
            foreach (Gyujtoszamla szamla in szamlak)
            {

                szamlaSzam++;
                if (gyszKinyomtatva >= szamlaSzam)
                    continue;

                int szamlaSorok = linePerSzamla + countTetelLines(szamla);
                int tobbiSzam = szamlaSorok + lines;
                // An invoice that does not fit on this page ends the page and is printed on the
                // next one. An invoice taller than 87 lines is printed as it is on a page of its own.
                if (tobbiSzam > linesPerPage && lines > 0)
                {
                    lines = 0;
                    actOldal++;
                    e.HasMorePages = true;
                    return;
                }

                // line2 is the running line while this invoice is drawn.
                int line2 = lines;

                int m = 0;
                foreach (SzamlaTetel tetel in szamla.Tetelek)
                {
                    m++;
                    e.Graphics.DrawString(m + ". " + tetel.Tetel.Megnevezes, FormazasiBeallitasok.Normal8, Brushes.Black,
                        startPageLeft + startMegj, startPageTop + line2 * lineHeight);
                    e.Graphics.DrawString(szamla.Kelt.Date.ToShortDateString(), FormazasiBeallitasok.Normal8, Brushes.Black,
                        startPageLeft + 250, startPageTop + line2 * lineHeight, FormazasiBeallitasok.RightAlign);
                    e.Graphics.DrawString(tetel.Mennyiseg + "", FormazasiBeallitasok.Normal8, Brushes.Black,
                        startPageLeft + 430, startPageTop + line2 * lineHeight, FormazasiBeallitasok.RightAlign);
                    e.Graphics.DrawString(tetel.Tetel.MennyisegiEgyseg.Nev, FormazasiBeallitasok.Normal8, Brushes.Black,
                        startPageLeft + 440, startPageTop + line2 * lineHeight);
                    e.Graphics.DrawString(Math.Round(tetel.BruttoErtek, szamla.Penznem.Tizedesjegy) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black,
                        startPageLeft + 620, startPageTop + line2 * lineHeight, FormazasiBeallitasok.RightAlign);
                    e.Graphics.DrawString(Math.Round(tetel.BruttoErtek * tetel.Mennyiseg, szamla.Penznem.Tizedesjegy) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black,
                        startPageLeft + 750, startPageTop + line2 * lineHeight, FormazasiBeallitasok.RightAlign);
                    line2++;
                    string egyeniMegj = tetel.SzamlanMegjelenoEgyeniTulajdonsagok();
                    egyeniMegj = FormazasiBeallitasok.SzovegetDarabol(egyeniMegj, 90);
                    e.Graphics.DrawString(egyeniMegj, FormazasiBeallitasok.Normal8, Brushes.Black,
                        startPageLeft + startMegj + 10, startPageTop + line2 * lineHeight);
                    // The remark takes one line plus one for each line break in the split text.
                    int sorok = 1;
                    for (int i = 0; i < egyeniMegj.Length; i++)
                    {
                        if (egyeniMegj[i] == '\n') sorok++;
                    }
                    line2 += sorok;
                }
                e.Graphics.DrawString("Összesen: " + szamla.TeljesOsszeg + " Ft", FormazasiBeallitasok.Bold9, Brushes.Black,
                    startPageLeft + 750, startPageTop + line2 * lineHeight, FormazasiBeallitasok.RightAlign);
                line2 += 2;
                e.Graphics.DrawLine(FormazasiBeallitasok.Pen, 20, startPageTop + line2 * lineHeight, 800, startPageTop + line2 * lineHeight);

                lines += (line2 + 2) - lines;

                gyszKinyomtatva++;

            }
        }

        /// <summary>
        /// Each item counts one line for its row plus each line of its split remark text, so an
        /// item whose remark splits in two counts 3.
        /// </summary>
        static int countTetelLines(Gyujtoszamla gysz)
        {
            int lines = 0;
            foreach (SzamlaTetel szt in gysz.Tetelek)
            {
                lines++;
                string egyeniMegj = szt.SzamlanMegjelenoEgyeniTulajdonsagok();
                egyeniMegj = FormazasiBeallitasok.SzovegetDarabol(egyeniMegj, 90);
                int sorok = 1;
                for (int i = 0; i < egyeniMegj.Length; i++)
                {
                    if (egyeniMegj[i] == '\n') sorok++;
                }
                lines += sorok;
            }
            return lines;
        }

        /// <summary>
        /// After a page break in content, actOldal already points to the next page, so the finished
        /// page is actOldal - 1, for example "3/1. oldal". HasMorePages stays false only when
        /// content drew the last invoice.
        /// </summary>
        static void footer(PrintPageEventArgs e, Point startOfFooter)
        {
            if (e.HasMorePages)
            {
                e.Graphics.DrawString(pages.ToString() + "/" + (actOldal - 1).ToString() + ". oldal", FormazasiBeallitasok.Normal8, Brushes.Black, startOfFooter);
            }
            else
                e.Graphics.DrawString(pages.ToString() + "/" + actOldal.ToString() + ". oldal", FormazasiBeallitasok.Normal8, Brushes.Black, startOfFooter);

            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(e, startOfFooter.X + 400, startOfFooter.Y + 80);
        }
    }
}
