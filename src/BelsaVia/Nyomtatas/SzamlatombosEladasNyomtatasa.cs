/*
 * Prints a sale from the invoice book as a framed document marked as not a tax document, in
 * Hungarian alone or bilingually when the printed invoice's language is not Hungarian. Nyomtat
 * copies the sale and its NyomtatottSzamla into static fields, resets the counters and attaches
 * PdPrintPageHagyomanyosLanguage to PrintPage; printing is started by the caller. Each page call
 * draws the header with title, serial row, barcode and logo, the item header row and the items
 * that TetelekNyomtatasaHagyomanyos prints from the shared _kinyomtatottTetelek, then the summary
 * on the last page and the three signature boxes on every page. Because all state is static, one
 * document is printed at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Microsoft.Win32;

namespace BelsaVia.Nyomtatas
{
    class SzamlatombosEladasNyomtatasa
    {
        private static string _penzFormat;
        private static int _oldalszam, _osszOldalszam;
        private static Dictionary<double, List<SzamlaTetel>> _afaOsszesites;
        private static Szamla _nyomtatandoSzamla;
        private static bool _megjegyzestUjOldalra;
        private static int _peldany;
        private static bool _termekminta;
        private static int _sorokSzamolasaUj;
        private static NyomtatottSzamla _nyomtatottSzamla;
        /// <summary>
        /// Items already printed, advanced by ref during item printing so the next page resumes
        /// after them.
        /// </summary>
        private static int _kinyomtatottTetelek;
        private static bool _legyenEredeti;
        private static int _sorokSzamozasa;
        private static SzamlaTetelNyomtatasiTipus _szamlatetelNyomtatasiTipus;

        public static void Nyomtat(Szamla szamlaI, PrintDocument pd, int peldanyI, Szamlatipus szamlatipusi, bool legyenEredeti)
        {
            _legyenEredeti = legyenEredeti;
            // Joins the sale's extra note and the business's default invoice note with a blank
            // line; this text is used only for the page count, while the summary prints
            // _nyomtatottSzamla.Megjegyzes.
            var megjegyzes = szamlaI.ExtraMegjegyzes + "\n\n" + Adattar.UzletAdatok.SzamlaMegjegyzes;
            pd.PrintController = new StandardPrintController();
            pd.DocumentName = szamlaI.SorszamTeljes;
            _kinyomtatottTetelek = 0;
            _oldalszam = 1;
            _afaOsszesites = new Dictionary<double, List<SzamlaTetel>>();
            _peldany = peldanyI;
            _sorokSzamozasa = 0;
            _nyomtatandoSzamla = szamlaI;
            _penzFormat = FormazasiBeallitasok.GetPenzformat(szamlaI.Penznem.Tizedesjegy);
            // The page handler dereferences _nyomtatottSzamla and the sale's NyomtatottSzamla on
            // every page, so printing relies on NyomtatottSzamla being set here.
            if (_nyomtatandoSzamla.NyomtatottSzamla != null)
            {
                _nyomtatottSzamla = _nyomtatandoSzamla.NyomtatottSzamla;
                _szamlatetelNyomtatasiTipus = SzamlaTetelNyomtatasiTipus.szamla;
            }
            // These StringFormat objects are shared, so the alignment set here applies to every
            // later user of them.
            FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
            FormazasiBeallitasok.CenterAlign.Alignment = StringAlignment.Center;
            // The count computed here is replaced on each page by Osszegzes.Oldalszam of the
            // printed invoice.
            _osszOldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(44, 8, _afaOsszesites, _osszOldalszam, _nyomtatandoSzamla.Tetelek, ref megjegyzes);
            pd.PrintPage += PdPrintPageHagyomanyosLanguage;
        }
        private static void PdPrintPageHagyomanyosLanguage(object sender, PrintPageEventArgs ev)
        {
            // Bilingual output is chosen whenever the printed language's name is anything other
            // than "magyar"; the labels then show Hungarian followed by that language.
            var ketnyelvu = _nyomtatandoSzamla.NyomtatottSzamla.Nyelv.NyelvNeve != "magyar";
            _osszOldalszam = _nyomtatottSzamla.Osszegzes.Oldalszam;
            _penzFormat = FormazasiBeallitasok.GetPenzformat(_nyomtatottSzamla.Tizedesjegyek);
            var leftMargin = FormazasiBeallitasok.Margin;
            var topMargin = new System.Drawing.Point(leftMargin, 250);
            PageHagyomanyosHeaderLanguage(ev, ketnyelvu);
            var topMarginP = FormazasiBeallitasok.TopMargin;
            var endMargin = FormazasiBeallitasok.EndMargin;
            Nyomtato.TetelekFejlecSoratNyomtat(ev, _nyomtatottSzamla.Nyelv, _szamlatetelNyomtatasiTipus, ketnyelvu, endMargin.X, topMargin, FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X, FormazasiBeallitasok.FizetesiModHeight, keretezesModja.keretes);
            // The items are sorted in place before printing, so _kinyomtatottTetelek counts
            // positions in the sorted list.
            _nyomtatottSzamla.Szamlatetelek.Sort();
            int line, sorugras;
            System.Drawing.Point termekStart;
            Nyomtato.TetelekNyomtatasaHagyomanyos(ev, _nyomtatottSzamla.Nyelv, _szamlatetelNyomtatasiTipus, _nyomtatottSzamla.Szamlatetelek, _nyomtatottSzamla.Penznem.Tizedesjegy, ref _kinyomtatottTetelek,
                _oldalszam, leftMargin, FormazasiBeallitasok.FizetesiModHeight, endMargin.X, topMargin, 44, out line, out sorugras, out termekStart, _nyomtatandoSzamla.Forditottafa);
            if (_osszOldalszam > _oldalszam)
            {
                ev.HasMorePages = true;
                _sorokSzamozasa++;
            }
            else
            {
                ev.HasMorePages = false;
            }
            // The summary is printed only on the last page and only when the note is not pushed to
            // a new page; otherwise the flag is cleared and one more page is requested so the
            // summary can follow there.
            if (!ev.HasMorePages && !_megjegyzestUjOldalra)
            {
                Nyomtato.OsszesitestNyomtat(ev, ketnyelvu, leftMargin, termekStart, endMargin.X, sorugras, line, topMarginP, _nyomtatottSzamla.Osszegzes,
                    _nyomtatottSzamla.Nyelv, _nyomtatottSzamla.Megjegyzes, _nyomtatottSzamla.Penznem, _nyomtatandoSzamla.Penznem.Arfolyam,
                    _nyomtatottSzamla.SzamlaVegiMegjegyzesKoversege,
                    _nyomtatottSzamla.SzamlaVegiMegjegyzesNagysaga,
                    _nyomtatottSzamla.Vevo.alanyiAdoMentes,_nyomtatandoSzamla.Forditottafa);
            }
            else
            {
                _megjegyzestUjOldalra = false;
                ev.HasMorePages = true;
            }
            // The footer is drawn on every page, after the summary, and the page counter advances
            // last.
            PageHagyomanyosFooterLanguage(ev, ketnyelvu, topMarginP, endMargin);
            _oldalszam++;
        }

        /// <summary>
        /// Builds the page header: framed issuer and buyer blocks with the title, the serial row, a
        /// barcode of the serial number placed from the header's end point, the logo and the page
        /// indicator.
        /// </summary>
        private static void PageHagyomanyosHeaderLanguage(PrintPageEventArgs ev, bool ketnyelvu)
        {
            var fejlec = GetFejlec(_nyomtatandoSzamla, ketnyelvu);

            Nyomtato.KeretesNyomtatasFejlec(ev, ketnyelvu, _nyomtatottSzamla.SzamlaKiallito,
            fejlec, true, _nyomtatottSzamla.Vevo, _nyomtatottSzamla.Nyelv, true);
            // Only payment method, issue date, full serial and serial number come from the sale;
            // the two other date slots get DateTime.MinValue.
            var fmtd = new SorszamFmTdFhK(_nyomtatandoSzamla.FizetesiMod.ToString(), DateTime.MinValue, _nyomtatandoSzamla.Kelt, DateTime.MinValue, _nyomtatandoSzamla.SorszamTeljes, _nyomtatandoSzamla.Sorszam);
            Nyomtato.SorszamSortNyomtat(ev, ketnyelvu, fmtd, _nyomtatandoSzamla.Nyelv, FormazasiBeallitasok.EndMargin.X, FormazasiBeallitasok.TopMargin, FormazasiBeallitasok.EndOfHeader, _nyomtatandoSzamla.Tipus, true);
            Barcode.PrintBarcode(fmtd.Sorszam, _nyomtatandoSzamla.Tipus, Convert.ToInt32(FormazasiBeallitasok.EndMargin.X) - 210, Convert.ToInt32(FormazasiBeallitasok.EndOfHeader.Y) - 33, ev);
            var topmargin = FormazasiBeallitasok.TopMargin;
            Nyomtato.LogoNyomtatasa(ev, topmargin.Y, 390, _nyomtatandoSzamla.Uzletadatok.Logo);
            // The indicator puts the total page count first, so on a three-page sale the first
            // page reads "3/ 1. " followed by the page label, Hungarian and foreign when
            // bilingual.
            ev.Graphics.DrawString(_nyomtatottSzamla.Osszegzes.Oldalszam + "/ " + _oldalszam + ". " + (ketnyelvu ? BelsaVia.Szamlak.SzamlaNyelv.Magyar.Oldal + "/" : "") + _nyomtatottSzamla.Nyelv.Oldal,
                 FormazasiBeallitasok.Normal8, Brushes.Black, FormazasiBeallitasok.EndMargin.X, topmargin.Y - 15, FormazasiBeallitasok.RightAlign);
        }

        /// <summary>
        /// Picks the title suffix from the runtime type of the static _nyomtatandoSzamla; the first
        /// matching type in the chain wins, and with no match the result is "ELADÁS " with a
        /// trailing space.
        /// </summary>
        private static string GetFejlec(AbsztraktSzamla szamla, bool ketnyelvu)
        {
            var fejlecMegjelenites = "";
            if (_nyomtatandoSzamla is Sztornoszamla)
                fejlecMegjelenites += "(SZTORNO)";
            else if (_nyomtatandoSzamla is BelsaVia.Szamlak.SzamlatombosEladasSztorno)
                fejlecMegjelenites += "(SZTORNO)";
            else if (_nyomtatandoSzamla is BelsaVia.Szamlak.SzamlatombosEladasVisszaru)
                fejlecMegjelenites += "(VISZÁRU)";
            else if (_nyomtatandoSzamla is Visszaru)
                fejlecMegjelenites += "(VISSZÁRU)";
            else if (_nyomtatandoSzamla is HelyesbitoSzamla)
                fejlecMegjelenites += "(HELYESBíTŐ)";
            else if (_nyomtatandoSzamla is ElolegSzamla)
                fejlecMegjelenites += "(ELŐLEG)";

            return "ELADÁS " + fejlecMegjelenites;
        }
        /// <summary>
        /// Draws the signature boxes, then, 65 px below their top, the program text on the right
        /// and the not-a-tax-document notice on the left.
        /// </summary>
        private static void PageHagyomanyosFooterLanguage(PrintPageEventArgs ev, bool ketnyelvu, System.Drawing.Point topMarginP, System.Drawing.Point endMargin)
        {
            var endOfSign = AtveteliFeljegyzesek(ev, _nyomtatottSzamla.Nyelv, _nyomtatandoSzamla.Felhasznalo, _nyomtatandoSzamla.Raktar, ketnyelvu, ref topMarginP, ref endMargin);
            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, endMargin.X, endOfSign + 65, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString("NEM ADÓÜGYI BIZONYLAT", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, endOfSign + 65);
        }

        /// <summary>
        /// Draws three equal boxes, 60 px high, ending at endMargin.Y, fills them with the issuer,
        /// receipt note and receiver labels, and returns the boxes' top Y for the footer text.
        /// </summary>
        public static int AtveteliFeljegyzesek(PrintPageEventArgs ev, SzamlaNyelv nyelv, Felhasznalo felhasznalo, Raktar raktar, bool ketnyelvu, ref System.Drawing.Point topMarginP, ref System.Drawing.Point endMargin)
        {
            var endOfSign = endMargin.Y - 60;

            // Integer division splits the width into three; from X 20 to 800 each box is 260 px,
            // and any remainder is left after the last box.
            int tablesize = (endMargin.X - topMarginP.X) / 3;
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X, endOfSign, tablesize, 60);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X + tablesize, endOfSign, tablesize, 60);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X + tablesize * 2, endOfSign, tablesize, 60);

            ev.Graphics.DrawString((ketnyelvu ? BelsaVia.Szamlak.SzamlaNyelv.Magyar.Kiallito + "/\n" : "") + nyelv.Kiallito, FormazasiBeallitasok.Bold7, Brushes.Black, topMarginP.X + 3, endOfSign + 5);
            // The middle label starts 273 px from the left margin regardless of the box width, and
            // adds the user's full name and the warehouse name under the label.
            ev.Graphics.DrawString((ketnyelvu ? BelsaVia.Szamlak.SzamlaNyelv.Magyar.AtveteliFeljegyzes + "/\n" : "") + nyelv.AtveteliFeljegyzes + "\n" + felhasznalo.TeljesNev + ", " + raktar.Nev, FormazasiBeallitasok.Bold7, Brushes.Black, topMarginP.X + 3 + 270, endOfSign + 5);
            ev.Graphics.DrawString((ketnyelvu ? BelsaVia.Szamlak.SzamlaNyelv.Magyar.Atvevo + "/\n" : "") + nyelv.Atvevo, FormazasiBeallitasok.Bold7, Brushes.Black, topMarginP.X + tablesize * 2 + 3, endOfSign + 5);
            return endOfSign;
        }
    }
}
