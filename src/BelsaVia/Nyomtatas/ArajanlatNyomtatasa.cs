/*
 * Prints a price quote, or an order confirmation when the object is an ArajanlatVisszaigazolasa,
 * through System.Drawing.Printing. nyomtat stores the quote, resets the page and item counters in
 * static fields, precomputes the total page count and the wrapped note, and attaches
 * pd_PrintPageArajanlat to the PrintPage event; the caller still has to start printing on the
 * PrintDocument. The print system then calls the handler once per page, and each call reads and
 * advances the same static counters, so one document has to finish before nyomtat is called for
 * another. Only the final page gets the totals and the note.
 */
using System;
using System.Drawing.Printing;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System.Collections.Generic;
using System.Drawing;

namespace BelsaVia.Nyomtatas
{
    class ArajanlatNyomtatasa
    {
        /// <summary>
        /// Page counters shared by setup and handler: oldalszam is the page being drawn, starting
        /// at 1, and osszOldalszam is the total page count returned by
        /// HosszuMegjegyzesekkelElokeszit.
        /// </summary>
        private static int oldalszam, osszOldalszam;
        private static Dictionary<double, List<SzamlaTetel>> afaOsszesites;
        private static Arajanlat nyomtatandoArajanlat;
        private static bool megjegyzestUjOldalra;
        private static int peldany;
        /// <summary>
        /// Count of items already printed; TetelekNyomtatasaHagyomanyos advances it by ref, so each
        /// page continues where the previous one stopped.
        /// </summary>
        private static int kinyomtatottTetelek;
        /// <summary>
        /// Note text drawn after the totals on the last page, prepared once in nyomtat.
        /// </summary>
        private static string megjegyzes;

        /// <summary>
        /// Must run before printing starts, because it resets the counters the page handler depends
        /// on and attaches that handler to pd.
        /// </summary>
        public static void nyomtat(Arajanlat arajanlat, PrintDocument pd, int peldanySzam)
        {
            // StandardPrintController sends the pages without a status dialog.
            pd.PrintController = new StandardPrintController();
            pd.DocumentName = arajanlat.SorszamTeljes;
            peldany = peldanySzam;
            kinyomtatottTetelek = 0;
            oldalszam = 1;
            afaOsszesites = new Dictionary<double, List<SzamlaTetel>>();
            nyomtatandoArajanlat = arajanlat;

            // A null extra note becomes an empty string; otherwise it is passed through
            // SzovegetDarabol with 110 before being printed.
            megjegyzes = nyomtatandoArajanlat.ExtraMegjegyzes == null ? string.Empty : FormazasiBeallitasok.SzovegetDarabol(nyomtatandoArajanlat.ExtraMegjegyzes, 110);
            // The helper gets the items, the note by ref (so it may rewrite it) and the current
            // osszOldalszam, and returns the total page count that stops HasMorePages below; 44 is
            // the same value passed to the item printer in the handler.
            osszOldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(44, 13, null, osszOldalszam, nyomtatandoArajanlat.Tetelek, ref megjegyzes);

            pd.PrintPage += new PrintPageEventHandler(pd_PrintPageArajanlat);
        }

        /// <summary>
        /// Draws one page from fixed pixel coordinates: the header blocks, then items from
        /// kinyomtatottTetelek onward, then totals and note only on the last page, then the page
        /// footer.
        /// </summary>
        private static void pd_PrintPageArajanlat(object sender, PrintPageEventArgs ev)
        {
            int margin = 20;
            int fizetesiModHeight = 45;
            // Right edge for right-aligned text, 55 px inside the page; for example a page right
            // edge of 850 gives 795.
            float jobbszel = ev.PageBounds.Right - margin - 35;
            Point nyomtasiKezdoertek, topmargin, endmargin;
            topmargin = new Point(margin, 60);
            nyomtasiKezdoertek = new Point(margin, 240);
            endmargin = new Point(margin, 1050);
            // The title depends on the runtime type: an ArajanlatVisszaigazolasa prints the order
            // confirmation title, every other quote prints the quote title.
            ev.Graphics.DrawString(nyomtatandoArajanlat is BelsaVia.Szamlak.ArajanlatVisszaigazolasa ? "Megrendelés visszaigazolása" : "Árajánlat", FormazasiBeallitasok.Bold20, Brushes.Black, new System.Drawing.Point(410, 18), FormazasiBeallitasok.CenterAlign);
            ev.Graphics.DrawString("Vevő neve, címe:", FormazasiBeallitasok.Normal8, Brushes.Black, topmargin.X + 395, topmargin.Y + 5);
            ev.Graphics.DrawString(nyomtatandoArajanlat.Vevo.Partnernev, FormazasiBeallitasok.Bold11, Brushes.Black, topmargin.X + 455, topmargin.Y + 25);
            ev.Graphics.DrawString(nyomtatandoArajanlat.Vevo.Irszam, FormazasiBeallitasok.Bold9, Brushes.Black, topmargin.X + 460, topmargin.Y + 50);
            ev.Graphics.DrawString(nyomtatandoArajanlat.Vevo.Varos, FormazasiBeallitasok.Bold9, Brushes.Black, topmargin.X + 460, topmargin.Y + 75);
            ev.Graphics.DrawString(nyomtatandoArajanlat.Vevo.Utca, FormazasiBeallitasok.Bold9, Brushes.Black, topmargin.X + 460, topmargin.Y + 100);

            // The issuer block is assembled from the quote's own business data, so the printout
            // shows what was stored with the quote.
            UzletAdatok uzletAdatok = nyomtatandoArajanlat.Uzletadatok;
            Nyomtato.LogoNyomtatasa(ev, topmargin.Y, 390, nyomtatandoArajanlat.Uzletadatok.Logo);
            SzamlaKiallito kiallito = new SzamlaKiallito(uzletAdatok.CegNev, uzletAdatok.CegOrszag, uzletAdatok.CegIrszam, uzletAdatok.CegVaros, uzletAdatok.CegKozteruletneve, uzletAdatok.CegKozteruletjellege, uzletAdatok.CegHazszam, uzletAdatok.CegEpulet, uzletAdatok.CegEmelet, uzletAdatok.CegAjto, uzletAdatok.CegAdoszam, uzletAdatok.CegSzamlavezeto, uzletAdatok.CegSzamlaszam, uzletAdatok.CegAdoszamEU);
            kiallito.Weblapcim = uzletAdatok.Weblap;
            kiallito.Emailcim = uzletAdatok.Email;
            kiallito.Telefonszam = uzletAdatok.Telefon;
            Nyomtato.SzamlaKibocsatotNyomtat(ev, new Point(topmargin.X + 10, topmargin.Y + 5), "Kiállító", kiallito);

            ev.Graphics.DrawString(SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam, FormazasiBeallitasok.Bold7, Brushes.Black, topmargin.X + 5, topmargin.Y + 125 + 2);
            ev.Graphics.DrawString(SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam, FormazasiBeallitasok.Bold7, Brushes.Black, topmargin.X + 5, topmargin.Y + 125 + 2 + 12);
            ev.Graphics.DrawString(kiallito.Adoszam, FormazasiBeallitasok.Normal8, Brushes.Black, topmargin.X + 100, topmargin.Y + 125 + 2);
            ev.Graphics.DrawString(kiallito.AdoszamEU, FormazasiBeallitasok.Normal8, Brushes.Black, topmargin.X + 100, topmargin.Y + 125 + 2 + 12);

            // Issuer rows are 12 px apart under the tax number rows: offsets 127 and 139, then 151
            // for the account manager and 163 for the account number.
            ev.Graphics.DrawString(SzamlaNyelv.Magyar.SzamlakibocsatoSzamlavezeto, FormazasiBeallitasok.Bold7, Brushes.Black, topmargin.X + 5, topmargin.Y + 125 + 26);
            ev.Graphics.DrawString(kiallito.Szamlavezeto, FormazasiBeallitasok.Normal8, Brushes.Black, topmargin.X + 100, topmargin.Y + 125 + 26);

            ev.Graphics.DrawString(SzamlaNyelv.Magyar.SzamlakibocsatoSzamalszam, FormazasiBeallitasok.Bold7, Brushes.Black, topmargin.X + 5, topmargin.Y + 125 + 38);
            ev.Graphics.DrawString(kiallito.Szamlaszam, FormazasiBeallitasok.Normal8, Brushes.Black, topmargin.X + 100, topmargin.Y + 125 + 38);

            ev.Graphics.DrawString("Kelte: " + nyomtatandoArajanlat.Kelt.Date.ToShortDateString(), FormazasiBeallitasok.Bold9, Brushes.Black, nyomtasiKezdoertek.X + 15, nyomtasiKezdoertek.Y + 3);
            // The same Ervenyes date is labelled as expected delivery time on a confirmation and
            // as validity date on a quote.
            ev.Graphics.DrawString((nyomtatandoArajanlat is BelsaVia.Szamlak.ArajanlatVisszaigazolasa ? "Várható szállítási idő:" : "Érvényes: ") + nyomtatandoArajanlat.Ervenyes.Date.ToShortDateString(), FormazasiBeallitasok.Bold9, Brushes.Black, nyomtasiKezdoertek.X + 200, nyomtasiKezdoertek.Y + 3);

            // The serial number appears only on quotes, not on confirmations.
            if (!(nyomtatandoArajanlat is BelsaVia.Szamlak.ArajanlatVisszaigazolasa))
            {
                ev.Graphics.DrawString("Sorszám: " + nyomtatandoArajanlat.SorszamTeljes, FormazasiBeallitasok.Bold9, Brushes.Black, nyomtasiKezdoertek.X + 385, nyomtasiKezdoertek.Y + 3);
            }

            // Separator under the date row; the base point is then moved up 20 px, from 240 to
            // 220, before the item header row is drawn from it.
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, nyomtasiKezdoertek.X + 10, nyomtasiKezdoertek.Y + 19, nyomtasiKezdoertek.X + 780, nyomtasiKezdoertek.Y + 19);
            nyomtasiKezdoertek.Y = nyomtasiKezdoertek.Y - 20;
            List<MegjelenitettSzamlaTetel> lista = new List<MegjelenitettSzamlaTetel>();
            // Items are converted to display rows with Szamlatipus.szamla; the result replaces the
            // empty list created on the line above.
            lista = Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(nyomtatandoArajanlat.Tetelek, nyomtatandoArajanlat.Penznem, Szamlatipus.szamla);
            int line, sorugras;
            Point termekStart;

            Nyomtato.TetelekFejlecSoratNyomtat(ev, BelsaVia.Szamlak.SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.arajanlat, false, jobbszel, nyomtasiKezdoertek, 0, fizetesiModHeight, keretezesModja.keretes);
            // Prints the items of this page; through the out parameters it returns the last row
            // index, the row height and the start point that position the summary below.
            Nyomtato.TetelekNyomtatasaHagyomanyos(ev, BelsaVia.Szamlak.SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.arajanlat,  lista, nyomtatandoArajanlat.Penznem.Tizedesjegy, ref kinyomtatottTetelek, oldalszam, margin, fizetesiModHeight, jobbszel, nyomtasiKezdoertek, 44, out line, out sorugras, out termekStart, false);
            // More pages follow while the current page number is below the total; with
            // osszOldalszam 2, page 1 sets true and page 2 sets false.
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
                // Totals are summed over every item of the quote, not only the ones on this page,
                // so the summary is complete even when items span several pages.
                double ossz_afa_ertek = 0, ossz_netto_ertek = 0;
                foreach (SzamlaTetel tetel in nyomtatandoArajanlat.Tetelek)
                {
                    ossz_afa_ertek += tetel.AfaErtekOsszesen;
                    ossz_netto_ertek += tetel.NettoErtekOsszesen;
                }
                // A negative row count is clamped to -2, so the summary starts one row above the
                // base point; (line+3)*sorugras then gives 1*sorugras.
                if (line < 0) line = -2;

                ev.Graphics.DrawString("Összegzés:", FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X, termekStart.Y + (line + 3) * sorugras);
                ev.Graphics.DrawString("Nettó érték összesen:", FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X + 20, termekStart.Y + (++line + 3) * sorugras);
                ev.Graphics.DrawString(System.Convert.ToString(System.Math.Round(ossz_netto_ertek, nyomtatandoArajanlat.Penznem.Tizedesjegy)) + " " + nyomtatandoArajanlat.Penznem.Nev, FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X + 300, termekStart.Y + (line + 3) * sorugras, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString("Áfa érték összesen:", FormazasiBeallitasok.Normal10, Brushes.Black, termekStart.X + 20, termekStart.Y + (++line + 3) * sorugras);
                ev.Graphics.DrawString(System.Convert.ToString(System.Math.Round(ossz_afa_ertek, nyomtatandoArajanlat.Penznem.Tizedesjegy)) + " " + nyomtatandoArajanlat.Penznem.Nev, FormazasiBeallitasok.Normal10, Brushes.Black, termekStart.X + 300, termekStart.Y + (line + 3) * sorugras, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString("Bruttó érték összesen:", FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X + 20, termekStart.Y + (++line + 3) * sorugras);
                // Gross is rounded from the unrounded net plus VAT, so with 0 decimals a net of
                // 10.4 and VAT of 10.4 print as 10 and 10 while gross prints 21.
                ev.Graphics.DrawString(System.Convert.ToString(System.Math.Round(ossz_afa_ertek + ossz_netto_ertek, nyomtatandoArajanlat.Penznem.Tizedesjegy)) + " " + nyomtatandoArajanlat.Penznem.Nev, FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X + 300, termekStart.Y + (line + 3) * sorugras, FormazasiBeallitasok.RightAlign);

                // Discount rows are printed only for a positive discount; line++ leaves an empty
                // row first.
                if (nyomtatandoArajanlat.Kedvezmeny > 0)
                {
                    line++;
                    ev.Graphics.DrawString("Kedvezmény:", FormazasiBeallitasok.Normal10, Brushes.Black, termekStart.X + 20, termekStart.Y + (++line + 3) * sorugras);
                    // The discount is a percentage, rounded to the currency's decimal places.
                    ev.Graphics.DrawString(System.Convert.ToString(System.Math.Round(nyomtatandoArajanlat.Kedvezmeny, nyomtatandoArajanlat.Penznem.Tizedesjegy)) + "%", FormazasiBeallitasok.Normal10, Brushes.Black, termekStart.X + 300, termekStart.Y + (line + 3) * sorugras, FormazasiBeallitasok.RightAlign);
                    ev.Graphics.DrawString("Kedvezményes bruttó ár:", FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X + 20, termekStart.Y + (++line + 3) * sorugras);
                    // The discounted gross comes from TeljesOsszeg as stored on the quote; it is
                    // not derived here from the discount.
                    ev.Graphics.DrawString(System.Convert.ToString(System.Math.Round(nyomtatandoArajanlat.TeljesOsszeg, nyomtatandoArajanlat.Penznem.Tizedesjegy)) + " " + nyomtatandoArajanlat.Penznem.Nev, FormazasiBeallitasok.Bold10, Brushes.Black, termekStart.X + 300, termekStart.Y + (line + 3) * sorugras, FormazasiBeallitasok.RightAlign);
                }
                // Leaves an empty row between the last total and the note.
                line++;

                ev.Graphics.DrawString(megjegyzes, FormazasiBeallitasok.Normal10, Brushes.Black, termekStart.X, termekStart.Y + (++line + 3) * sorugras);
            }
            // Every page, not only the last, gets the "current/ total" page number and the program
            // text at the fixed bottom position.
            ev.Graphics.DrawString(oldalszam + "/ " + osszOldalszam + ". oldal", FormazasiBeallitasok.Normal8, Brushes.Black, jobbszel, endmargin.Y + 65, FormazasiBeallitasok.RightAlign);
            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, endmargin.X + 400, endmargin.Y + 75);
            // Advances the shared counter so the next PrintPage call draws the next page number.
            oldalszam++;
        }
    }
}
