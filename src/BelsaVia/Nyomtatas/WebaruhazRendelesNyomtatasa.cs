/*
 * Prints a web-shop order as a multi-page A4 order form through a PrintDocument. The nyomtat
 * method resets the static page state, builds the comment text, works out the total page count and
 * subscribes the page handler. The caller must then start printing on the same PrintDocument. The
 * framework raises pd_PrintPageRendeles once per page, and it reads and advances the shared static
 * fields. Every page gets the header, issuer and buyer blocks and the item rows that fit; only the
 * last page gets the totals, the comment and the signature lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Nyomtatas
{
    class WebaruhazRendelesNyomtatasa
    {
        /// <summary>
        /// 1-based number of the page being drawn; incremented at the end of each page event.
        /// </summary>
        private static int oldalszam;
        /// <summary>
        /// Total page count worked out in nyomtat; each page compares it with oldalszam to decide
        /// whether another page follows.
        /// </summary>
        private static int osszOldalszam;
        private static Dictionary<double, List<SzamlaTetel>> afaOsszesites;
        /// <summary>
        /// The order being printed, shared by nyomtat and the page handler, so only one order can
        /// be in progress at a time.
        /// </summary>
        private static WebaruhazRendeles nyomtatandoRendeles;

        static bool megjegyzestUjOldalra;

        private static int peldany;
        /// <summary>
        /// Count of item rows already printed, passed by ref to the item printer so the next page
        /// resumes after the last row drawn.
        /// </summary>
        private static int kinyomtatottTetelek;

        /// <summary>
        /// Order comment and Info text, wrapped once in nyomtat and drawn whole under the totals on
        /// the last page.
        /// </summary>
        private static string megjegyzes;

        /// <summary>
        /// Does not print by itself; the caller calls Print on pd afterwards, which raises the page
        /// handler once per page.
        /// </summary>
        public static void nyomtat(WebaruhazRendeles rendeles, PrintDocument pd, int peldanySzam)
        {
            pd.PrintController = new StandardPrintController();
            pd.DocumentName = rendeles.Azon.ToString() + ". rendelés";
            peldany = peldanySzam;
            kinyomtatottTetelek = 0;
            oldalszam = 1;
            afaOsszesites = new Dictionary<double, List<SzamlaTetel>>();
            nyomtatandoRendeles = rendeles;
            // A null Info is replaced by an empty string, so the comment always ends with a line
            // break followed by Info or nothing.
            megjegyzes = nyomtatandoRendeles.Megjegyzes + Environment.NewLine + (nyomtatandoRendeles.Info == null ? string.Empty : nyomtatandoRendeles.Info);
            megjegyzes = FormazasiBeallitasok.SzovegetDarabol(megjegyzes, 110);
            // The page count is derived from the item list and the wrapped comment; megjegyzes is
            // passed by ref, so the helper may rewrite it before it is drawn.
            osszOldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(54, 13, null, osszOldalszam, nyomtatandoRendeles.Tetelek, ref megjegyzes);

            pd.PrintPage += pd_PrintPageRendeles;
        }

        static void pd_PrintPageRendeles(object sender, PrintPageEventArgs ev)
        {
            // Issuer data and logo come from the current user's base shop, not from the order.
            UzletAdatok uzlet = MainWindow.CurrentApp.User.AlapUzlet;
            int bal = 20;
            int fizetesiModHeight = 45;
            // Right edge of the printable row, e.g. a PageBounds.Right of 827 gives 827 - 20 - 35
            // = 772.
            float jobb = ev.PageBounds.Right - bal - 35;
            Point EndOfHeader = new Point(bal, 60);
            Point Honnan = new Point(bal, 250);
            Point lablec = new Point(bal, 1050);
            //Szöveg nyomtatása FEJLÉC
            ev.Graphics.DrawString("Megrendelés", FormazasiBeallitasok.Bold20, Brushes.Black, new Point(410, 18), FormazasiBeallitasok.CenterAlign);

            //Vevő nyomtatása
            Nyomtato.SzamlaVevotNyomtat(ev, false, nyomtatandoRendeles.Partner.Vevo, SzamlaNyelv.Magyar, Szamlatipus.megrendeles);

            //Logo nyomtatása
            Nyomtato.LogoNyomtatasa(ev, EndOfHeader.Y, 390, MainWindow.CurrentApp.User.AlapUzlet.Logo);

            SzamlaKiallito kiallito = new SzamlaKiallito(uzlet.CegNev, uzlet.CegOrszag, uzlet.CegIrszam, uzlet.CegVaros, uzlet.CegKozteruletneve, uzlet.CegKozteruletjellege,
                                                        uzlet.CegHazszam, uzlet.CegEpulet, uzlet.CegEmelet, uzlet.CegAjto, uzlet.CegAdoszam,
                                                        uzlet.CegSzamlavezeto, uzlet.CegSzamlaszam, uzlet.CegAdoszamEU);

            kiallito.Weblapcim = uzlet.Weblap;
            kiallito.Emailcim = uzlet.Email;
            kiallito.Telefonszam = uzlet.Telefon;

            //kiállító nyomtatása
            Nyomtato.SzamlaKibocsatotNyomtat(ev, new Point(EndOfHeader.X + 10, EndOfHeader.Y + 5), "Kiállító", kiallito);

            //Barcode kiíratása

            Barcode.PrintBarcode("MGR " + nyomtatandoRendeles.Azon.ToString() + " " + nyomtatandoRendeles.getRendelesHASH(), Szamlatipus.szamla, Convert.ToInt32(FormazasiBeallitasok.EndMargin.X) - 190, Convert.ToInt32(FormazasiBeallitasok.EndOfHeader.Y) - 25, ev);

            // Tax, bank and account rows sit at y = 187, 199, 211 and 223 (60 + 125 + offsets),
            // labels at x 25 and values at x 120, just above the divider at 250.
            ev.Graphics.DrawString(SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam, FormazasiBeallitasok.Bold7, Brushes.Black, EndOfHeader.X + 5, EndOfHeader.Y + 125 + 2);
            ev.Graphics.DrawString(SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam, FormazasiBeallitasok.Bold7, Brushes.Black, EndOfHeader.X + 5, EndOfHeader.Y + 125 + 14);
            ev.Graphics.DrawString(kiallito.Adoszam, FormazasiBeallitasok.Normal8, Brushes.Black, EndOfHeader.X + 100, EndOfHeader.Y + 125 + 2);
            ev.Graphics.DrawString(kiallito.AdoszamEU, FormazasiBeallitasok.Normal8, Brushes.Black, EndOfHeader.X + 100, EndOfHeader.Y + 125 + 14);
            ev.Graphics.DrawString(SzamlaNyelv.Magyar.SzamlakibocsatoSzamlavezeto, FormazasiBeallitasok.Bold7, Brushes.Black, EndOfHeader.X + 5, EndOfHeader.Y + 125 + 12 + 14);
            ev.Graphics.DrawString(kiallito.Szamlavezeto, FormazasiBeallitasok.Normal8, Brushes.Black, EndOfHeader.X + 100, EndOfHeader.Y + 125 + 12 + 14);
            ev.Graphics.DrawString(SzamlaNyelv.Magyar.SzamlakibocsatoSzamalszam, FormazasiBeallitasok.Bold7, Brushes.Black, EndOfHeader.X + 5, EndOfHeader.Y + 125 + 12 + 14 + 12);
            ev.Graphics.DrawString(kiallito.Szamlaszam, FormazasiBeallitasok.Normal8, Brushes.Black, EndOfHeader.X + 100, EndOfHeader.Y + 125 + 12 + 14 + 12);

            //Vonal rajzolása
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, Honnan.X, Honnan.Y, Honnan.X + 780, Honnan.Y);

            // The info strip between the rules at y 250 and 269 holds the order date, print time,
            // payment, shipping and warehouse, the id and the hash at x 25, 135, 320, 580 and 745.
            ev.Graphics.DrawString(nyomtatandoRendeles.Kelt.ToString("yyyy.MM.dd HH:mm"), FormazasiBeallitasok.Bold9, Brushes.Black, Honnan.X + 5, Honnan.Y + 3);
            ev.Graphics.DrawString("Nyomtatva:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm"), FormazasiBeallitasok.Bold9, Brushes.Black, Honnan.X + 115, Honnan.Y + 3);
            ev.Graphics.DrawString(nyomtatandoRendeles.FizetesiMod.ToString() + ", " + nyomtatandoRendeles.SzallitasiMod + ", " + nyomtatandoRendeles.Raktar.Nev, FormazasiBeallitasok.Bold9, Brushes.Black, Honnan.X + 300, Honnan.Y + 3);
            ev.Graphics.DrawString("Azonosító: " + nyomtatandoRendeles.Azon.ToString(), FormazasiBeallitasok.Bold9, Brushes.Black, Honnan.X + 560, Honnan.Y + 3);
            ev.Graphics.DrawString(nyomtatandoRendeles.getRendelesHASH(), FormazasiBeallitasok.Bold9, Brushes.Black, Honnan.X + 725, Honnan.Y + 3);

            //Vonal rajzolása
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, Honnan.X, Honnan.Y + 19, Honnan.X + 780, Honnan.Y + 19);

            // Moves the anchor up 20 to y 230; the item header row and the item rows are
            // positioned from this shifted point.
            Honnan.Y = Honnan.Y - 20;
            //Termékek/szolgáltatások és összegzés nyomtatása

            int line;
            int termekSorHeight;
            Point termekStart;

            List<MegjelenitettSzamlaTetel> megjelenites = new List<MegjelenitettSzamlaTetel>();


            // Turns the order items into display rows in the order's currency, using the invoice
            // layout.
            megjelenites = Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(nyomtatandoRendeles.Tetelek, nyomtatandoRendeles.penznem, Szamlatipus.szamla);
            Nyomtato.TetelekFejlecSoratNyomtat(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szamla, false, jobb, Honnan, 0, fizetesiModHeight, keretezesModja.keretes);
            // Draws as many rows as this page holds. line, termekSorHeight and termekStart come
            // back as the row grid the summary continues on.
            Nyomtato.TetelekNyomtatasaHagyomanyos(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szamla, megjelenites,
                                                        nyomtatandoRendeles.penznem.Tizedesjegy, ref kinyomtatottTetelek, oldalszam, bal, fizetesiModHeight, jobb, Honnan,
                                                        44, out line, out termekSorHeight, out termekStart, false);

            // With, say, osszOldalszam 3, pages 1 and 2 request another page and page 3 ends the
            // job and draws the summary.
            if (osszOldalszam > oldalszam)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }
            if (!ev.HasMorePages)
            {
                double afaErtek = 0;
                double nettoErtek = 0;
                double garanciaErtek = 0;
                double fizetendoERtek = 0;
                foreach (SzamlaTetel item in nyomtatandoRendeles.Tetelek)
                {
                    // Items whose Tetel.Azonosito is -11 are kept out of the net, VAT and gross
                    // totals. Their BruttoOsszesenGaranciaval is added only to the amount payable
                    // on receipt.
                    if (item.Tetel.Azonosito == -11) { garanciaErtek += item.Ar.BruttoOsszesenGaranciaval; }
                    else
                    {
                        afaErtek += item.AfaErtekOsszesen;
                        nettoErtek += item.NettoErtekOsszesen;
                        fizetendoERtek += item.AfaErtekOsszesen + item.NettoErtekOsszesen;
                    }

                }
                //Összegzés
                if (line < 0)
                {
                    line = -2;
                }
                ev.Graphics.DrawString("Összegzés:", FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X, termekStart.Y + (line + 3) * termekSorHeight);

                // The pre-increment advances one row per line. The value on the same row reuses line
                // without incrementing it.
                ev.Graphics.DrawString("Nettó érték összesen:", FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X + 20, termekStart.Y + (++line + 3) * termekSorHeight);
                ev.Graphics.DrawString(Convert.ToString(Math.Round(nettoErtek, nyomtatandoRendeles.penznem.Tizedesjegy)) + " " + nyomtatandoRendeles.penznem.Nev, FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X + 300, termekStart.Y + (line + 3) * termekSorHeight, FormazasiBeallitasok.RightAlign);

                ev.Graphics.DrawString("Áfa érték összesen:", FormazasiBeallitasok.Normal10, Brushes.Black, termekStart.X + 20, termekStart.Y + (++line + 3) * termekSorHeight);
                ev.Graphics.DrawString(Convert.ToString(Math.Round(afaErtek, nyomtatandoRendeles.penznem.Tizedesjegy)) + " " + nyomtatandoRendeles.penznem.Nev, FormazasiBeallitasok.Normal10, Brushes.Black, termekStart.X + 300, termekStart.Y + (line + 3) * termekSorHeight, FormazasiBeallitasok.RightAlign);

                ev.Graphics.DrawString("Bruttó érték összesen:", FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X + 20, termekStart.Y + (++line + 3) * termekSorHeight);
                ev.Graphics.DrawString(Convert.ToString(Math.Round(afaErtek + nettoErtek, nyomtatandoRendeles.penznem.Tizedesjegy)) + " " + nyomtatandoRendeles.penznem.Nev, FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X + 300, termekStart.Y + (line + 3) * termekSorHeight, FormazasiBeallitasok.RightAlign);

                ev.Graphics.DrawString("Átvételkor fizetendő:", FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X + 20, termekStart.Y + (++line + 3) * termekSorHeight);
                // The payable amount is printed with ToString, without the rounding the three
                // totals above use.
                ev.Graphics.DrawString((fizetendoERtek + garanciaErtek).ToString() + " " + nyomtatandoRendeles.penznem.Nev, FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X + 300, termekStart.Y + (line + 3) * termekSorHeight, FormazasiBeallitasok.RightAlign);



                line++;
                //Megjegyzés nyomtatása
                ev.Graphics.DrawString(megjegyzes, FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X, termekStart.Y + (++line + 3) * termekSorHeight);

                //Aláíró sor

                ev.Graphics.DrawString("A Megrendelő aláírásával kijelenti annak tudomásul\nvételét, hogy megrendelése fizetési kötelezettséggel jár" + (garanciaErtek == 0 ? "" : ",\namennyiben az árut nem veszi át, vagy arra mégsem tart igényt,\naz előleget az átvevő nem köteles visszafizetni."), FormazasiBeallitasok.Bold6, Brushes.Black, (bal + jobb) / 2, lablec.Y, FormazasiBeallitasok.CenterAlign);
                ev.Graphics.DrawString("______________________________________", FormazasiBeallitasok.Bold8, Brushes.Black, jobb, lablec.Y, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString("Megrendelő", FormazasiBeallitasok.Bold8, Brushes.Black, jobb - 90, lablec.Y + 17, FormazasiBeallitasok.RightAlign);

                ev.Graphics.DrawString("______________________________________", FormazasiBeallitasok.Bold8, Brushes.Black, bal, lablec.Y, FormazasiBeallitasok.LeftAlign);
                ev.Graphics.DrawString("Kiállító", FormazasiBeallitasok.Bold8, Brushes.Black, bal + 100, lablec.Y + 17, FormazasiBeallitasok.LeftAlign);
            }
            // Page footer drawn on every page, e.g. "2/ 3. oldal".
            ev.Graphics.DrawString(oldalszam.ToString() + "/ " + osszOldalszam.ToString() + ". oldal", FormazasiBeallitasok.Normal8, Brushes.Black, jobb, lablec.Y + 65, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString("Készült az BelsaVia számlázóval.  www.szamlazo.example", FormazasiBeallitasok.Normal8, Brushes.Black, bal, lablec.Y + 65, FormazasiBeallitasok.LeftAlign);

            ev.Graphics.DrawString(nyomtatandoRendeles.Partner.Partnernev, FormazasiBeallitasok.Bold14, Brushes.Black, (bal + jobb) / 2, lablec.Y + 50, FormazasiBeallitasok.CenterAlign);
            // Advances the shared counter so the next page event and the HasMorePages check see
            // the following page.
            oldalszam++;
        }
    }
}
