/*
 * Prints a product order on a new PrintDocument configured by Nyomtato.NyomtatotBeallit, with no
 * dialog and in the requested number of copies. Nyomtat resets the static page, item and row
 * state, estimates the page total from the items and the shop's invoice note, then prints. Each
 * page draws the header, logo and serial row. Torzs then draws the item table, the next run of
 * items and a user box, and advances the page.
 */
using System;
using BelsaVia.Szamlak;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
	class TermekRendelsenekNyomtatasa
	{
		private static Szamla _nyomtatandoRendeles;
		private static PrintDocument _pd;
		private static int _osszOldalszam, _oldalszam;
		private static int _kinyomtatottTetelek;
        /// <summary>
        /// Receives the row position from the item helper on each page. It is reset in Nyomtat.
        /// </summary>
        private static int _line;
		private static int peldany;
		
		public static void Nyomtat(Szamla nyomtatandoRendelesI, int peldanyI)
		{
            _line = 0;
            _pd = new PrintDocument();
			Nyomtato.NyomtatotBeallit(_pd, nyomtatandoRendelesI, false, true);
            _pd.PrintController = new StandardPrintController(); //nem tenné ki a dialogot.

			_nyomtatandoRendeles = nyomtatandoRendelesI;
			peldany = peldanyI;
			// The cast to short keeps only the low 16 bits, so 70000 becomes 4464.
			_pd.PrinterSettings.Copies = (short)peldany;
			_oldalszam = 1;
			_kinyomtatottTetelek = 0;
			Dictionary<double, List<SzamlaTetel>> nyomtatandoTetelekRendeles = new Dictionary<double, List<SzamlaTetel>>();
            _megjegyzes = Adattar.UzletAdatok.SzamlaMegjegyzes;
			// Estimates with 44 rows per page and no extra rows. The note is passed by ref, so
			// _megjegyzes afterwards holds whatever the helper leaves in it.
			_osszOldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(44, 0, nyomtatandoTetelekRendeles, _osszOldalszam, _nyomtatandoRendeles.Tetelek, ref _megjegyzes);

            _pd.PrintPage += new PrintPageEventHandler(PdPrintPage);
            _pd.Print();
		}

        private static void PdPrintPage(Object sender, PrintPageEventArgs ev)
        {

            SorszamFmTdFhK header = _nyomtatandoRendeles.Header;
            // The serial number on the header is set to null before the serial row is printed.
            header.Sorszam = null;
            Nyomtato.KeretesNyomtatasFejlec(ev, false, true, _nyomtatandoRendeles.Uzletadatok.SzamlaKiallito, "TERMÉK RENDELÉS", true, _nyomtatandoRendeles.Vevo.Vevo, Adattar.GetDefaultSzamlaNyelv(), false, Szamlatipus.termekrendelese);
		    Nyomtato.LogoNyomtatasa(ev, FormazasiBeallitasok.TopMargin.Y, 390, _nyomtatandoRendeles.Uzletadatok.Logo);
		    Nyomtato.SorszamSortNyomtat(ev, false, header, SzamlaNyelv.Magyar, FormazasiBeallitasok.EndMargin.X, FormazasiBeallitasok.TopMargin, FormazasiBeallitasok.EndOfHeader, Szamlatipus.termekrendelese, true);
            Torzs(ev);
        }

        private static void Torzs(PrintPageEventArgs ev)
        {
			int termekSorHeight;
            Point topMargin = FormazasiBeallitasok.TopMargin;
            Point endMargin = FormazasiBeallitasok.EndMargin;
            Point fizetesiModStart = new Point(topMargin.X, 250);
            Point termekStart = new Point(topMargin.X + 10, fizetesiModStart.Y + FormazasiBeallitasok.FizetesiModHeight + 35);
			Nyomtato.TetelekFejlecSoratNyomtat(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.termekrendelese, false, endMargin.X, fizetesiModStart, FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X, FormazasiBeallitasok.FizetesiModHeight, keretezesModja.keretes);
            List<MegjelenitettSzamlaTetel> msztk = Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(_nyomtatandoRendeles.Tetelek, _nyomtatandoRendeles.Penznem, Szamlatipus.szamla);
            fizetesiModStart = Nyomtato.TetelekNyomtatasaHagyomanyos(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.termekrendelese, msztk, BelsaVia.Alaposztalyok.Penznem.Forint.Tizedesjegy, ref _kinyomtatottTetelek, _oldalszam, topMargin.X, FormazasiBeallitasok.FizetesiModHeight, endMargin.X, fizetesiModStart, 40, out _line, out termekSorHeight, out termekStart, false);

            // Further pages follow the page estimate rather than the items left.
            if (_osszOldalszam > _oldalszam)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }
            // The user box sits at a fixed Y of 990 and measures 180 by 60. A null Felhasznalo
            // prints only the label.
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, FormazasiBeallitasok.Margin, 990, 180, 60);
            ev.Graphics.DrawString("Felhasználó:\n" + _nyomtatandoRendeles.Felhasznalo?.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, FormazasiBeallitasok.Margin + 3, 995);
            _oldalszam++;
        }

		/// <summary>
		/// Holds the shop's invoice note, loaded in Nyomtat and passed by ref to the page estimate.
		/// </summary>
		private static string _megjegyzes = string.Empty;
	}
}
