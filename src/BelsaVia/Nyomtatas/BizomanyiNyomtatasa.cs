/*
 * Prints a consignment document in one of three variants, over as many pages as a precomputed
 * estimate allows. Nyomtat stores the document and resets the page and item counters in static
 * fields. It then estimates the page total, turns the items into display rows and subscribes the
 * page handler to the caller's PrintDocument. Each page draws the header, the table with the next
 * run of items, the gross total on the last page and the signature footer, then advances the page
 * number. All state is static, so a second Nyomtat call before printing ends overwrites it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using BelsaVia.Szamlak;

namespace BelsaVia.Nyomtatas
{
	class BizomanyiNyomtatasa
	{
		/// <summary>
		/// _oldalszam is the 1-based page being drawn. _osszOldalszam is the estimate from
		/// ElokeszitBizomanyiKihelyezes, and it alone decides HasMorePages.
		/// </summary>
		private static int _oldalszam, _osszOldalszam;
		private static BizomanyiKihelyezes _nyomtatandoBizomanyiKihelyzes;
		/// <summary>
		/// Set from outside. When it is true on the estimated last page, the gross total is held
		/// back and one more page is requested, where the total is then printed.
		/// </summary>
		public static bool MegjegyzestUjOldalra;
		private static int _peldany;
		private static List<MegjelenitettSzamlaTetel> _msztk;
		/// <summary>
		/// Passed by ref to Nyomtato.TetelekNyomtatasaHagyomanyos on every page, so the value it
		/// leaves there carries the item position into the next page.
		/// </summary>
		private static int _kinyomtatottTetelek = 0;
		
		/// <summary>
		/// Only attaches the page handler; the caller has to start printing on pd. The
		/// _kinyomtatottTetelek counter is reset here, so each print starts from the first item.
		/// </summary>
		public static void Nyomtat(BizomanyiKihelyezes szamla, PrintDocument pd, int peldanyszam, bool arakkal)
		{
			pd.PrintController = new StandardPrintController();
			_oldalszam = 1;
			_kinyomtatottTetelek = 0;
			_peldany = peldanyszam;
			_nyomtatandoBizomanyiKihelyzes = szamla;
			FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
			FormazasiBeallitasok.CenterAlign.Alignment = StringAlignment.Center;
			
			// Must run after the document is stored in the static field, which this method reads.
			// It estimates with 40 rows per page plus 3 extra rows.
			ElokeszitBizomanyiKihelyezes(40,3);
			_msztk = Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(szamla.Tetelek, szamla.Penznem, Szamlatipus.szamla);
			
			pd.PrintPage += new PrintPageEventHandler(PdPrintPageBizomanyiKihelyzes);
			
		}
		
	   	private static void PdPrintPageBizomanyiKihelyzes(Object sender, PrintPageEventArgs ev)
	    {
			

            KeyValuePair<BizomanyiNyomtatvanyTipus, KeyValuePair<Point, Point>> headerFooterConfig = PageBizomanyiKihelyzesHeader(ev);
			BizomanyiNyomtatvanyTipus bizomanyiNyomtatvanyTipus = headerFooterConfig.Key;
            Point topMargin = headerFooterConfig.Value.Key;
            Point endMargin = headerFooterConfig.Value.Value;

			Point fizetesiModStart = new Point(FormazasiBeallitasok.Margin, 250);
			Nyomtato.TetelekFejlecSoratNyomtat(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.bizomanyikihelyezes, false, endMargin.X, fizetesiModStart, FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X, FormazasiBeallitasok.FizetesiModHeight, keretezesModja.keretes);
			Point termekStart;
			int line;
			int termekSorHeight;
			Nyomtato.TetelekNyomtatasaHagyomanyos(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.bizomanyikihelyezes, _msztk, _nyomtatandoBizomanyiKihelyzes.Penznem.Tizedesjegy, ref _kinyomtatottTetelek, _oldalszam, topMargin.X, FormazasiBeallitasok.FizetesiModHeight, endMargin.X, fizetesiModStart, 40, out line, out termekSorHeight, out termekStart, false);
			 
	       	// Further pages follow the page estimate, not the items left. With an estimate of 3,
	       	// pages 1 and 2 request another page and page 3 ends the job.
	       	if (_osszOldalszam > _oldalszam)
	        {
	        	ev.HasMorePages = true;
	        }
	        else
	        {
				ev.HasMorePages = false;
			}
			if(!ev.HasMorePages && !MegjegyzestUjOldalra)
			{
			            // The Y position multiplies line by termekSorHeight, and a negative line is
			            // treated as zero.
			            ev.Graphics.DrawString("Bruttó végösszeg: " + _nyomtatandoBizomanyiKihelyzes.TeljesOsszeg.ToString() + " " + _nyomtatandoBizomanyiKihelyzes.Penznem.Nev, FormazasiBeallitasok.Bold9, Brushes.Black, endMargin.X - 15, (termekStart.Y + (line < 0 ? 0 : line + 1) * termekSorHeight + 20), FormazasiBeallitasok.RightAlign);
			}
			else
			{
				// This branch also runs on every non-final page, so the flag is cleared there. On
				// the final page it forces one extra page, where the estimate no longer exceeds
				// the page number and the total is printed.
				MegjegyzestUjOldalra = false;
				ev.HasMorePages = true;
			}
			string raktarbaVisszahelyezes = string.Empty;

			// Only the warehouse return variant hands the footer a note, the warehouse name. Other
			// variants pass an empty string, so no note is drawn.
			if(bizomanyiNyomtatvanyTipus == BizomanyiNyomtatvanyTipus.RaktarbaVisszahelyezes)
			{
				raktarbaVisszahelyezes = _nyomtatandoBizomanyiKihelyzes.Raktar.Nev;
			}
            PageBizomanyiKihelyzesFooter(ev, topMargin, endMargin, _oldalszam, raktarbaVisszahelyezes);
            // Incremented after the footer because header and footer both print the current page
            // number.
            _oldalszam++;

			
		}
		
		/// <summary>
		/// Any variant other than the two named ones gets the placement title. The page counter is
		/// drawn 15 units above the top margin. The serial row and barcode are skipped for
		/// warehouse return.
		/// </summary>
		private static KeyValuePair<BizomanyiNyomtatvanyTipus, KeyValuePair<Point, Point>> PageBizomanyiKihelyzesHeader(PrintPageEventArgs ev)
        {
			BizomanyiNyomtatvanyTipus bizomanyiNyomtatvanyTipus = _nyomtatandoBizomanyiKihelyzes.BizomanyiNyomtatvanyTipus;
			string nyomtatvanyNev;
			if (bizomanyiNyomtatvanyTipus == BizomanyiNyomtatvanyTipus.BizomanyibanMarad)
			{
				nyomtatvanyNev = "BIZOMÁNYIBAN MARAD";
				bizomanyiNyomtatvanyTipus = BizomanyiNyomtatvanyTipus.BizomanyibanMarad;
			}
			else if (bizomanyiNyomtatvanyTipus == BizomanyiNyomtatvanyTipus.RaktarbaVisszahelyezes)
			{
				nyomtatvanyNev = "RAKTÁRBA VISSZAHELYEZÉS";
				bizomanyiNyomtatvanyTipus = BizomanyiNyomtatvanyTipus.RaktarbaVisszahelyezes;
			}
			else
			{
				nyomtatvanyNev = "BIZOMÁNYI KIHELYEZÉS";
			}
			Nyomtato.KeretesNyomtatasFejlec(ev, false, Adattar.UzletAdatok.SzamlaKiallito, nyomtatvanyNev, true, _nyomtatandoBizomanyiKihelyzes.Vevo.Vevo, Adattar.GetDefaultSzamlaNyelv(), true);
            Point topMargin = FormazasiBeallitasok.TopMargin;
            Point endMargin = FormazasiBeallitasok.EndMargin;
            ev.Graphics.DrawString(_oldalszam.ToString() + "/ " + _osszOldalszam + ". " + SzamlaNyelv.Magyar.Oldal, FormazasiBeallitasok.Normal8, Brushes.Black, endMargin.X, topMargin.Y - 15, FormazasiBeallitasok.RightAlign);

            SorszamFmTdFhK header = _nyomtatandoBizomanyiKihelyzes.Header;
                       
			if(bizomanyiNyomtatvanyTipus != BizomanyiNyomtatvanyTipus.RaktarbaVisszahelyezes)
			{
			Nyomtato.SorszamSortNyomtat(ev, false, header, SzamlaNyelv.Magyar, endMargin.X, topMargin, FormazasiBeallitasok.EndOfHeader, Szamlatipus.bizomanyikihelyezes, true);
			Barcode.PrintBarcode(header.Sorszam, Szamlatipus.selejtezes, Convert.ToInt32((float)endMargin.X) - 220, Convert.ToInt32((float)FormazasiBeallitasok.EndOfHeader.Y) - 38, ev);
			}
			return new KeyValuePair<BizomanyiNyomtatvanyTipus, KeyValuePair<Point, Point>>(bizomanyiNyomtatvanyTipus, new KeyValuePair<Point, Point>(topMargin, endMargin));
		}
		
		private static void PageBizomanyiKihelyzesFooter(PrintPageEventArgs ev, Point topMarginP, Point endMargin, int oldalszam, string raktarbaVisszahelyezes)
        {
           
			int keretMagassag = 70;
			if (raktarbaVisszahelyezes != null && raktarbaVisszahelyezes != string.Empty)
			{
				ev.Graphics.DrawString("Megjegyzés\n\t" + raktarbaVisszahelyezes, FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, endMargin.Y - keretMagassag - 40 + 5);
			}
			ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X, endMargin.Y - keretMagassag, 380, keretMagassag);
			ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X + 380, endMargin.Y - keretMagassag, endMargin.X - topMarginP.X - 380, keretMagassag);
			ev.Graphics.DrawString("Kiállító:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, endMargin.Y - keretMagassag + 5);
			ev.Graphics.DrawString("Átvevő:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 380 + 3, endMargin.Y - keretMagassag + 5);
			ev.Graphics.DrawString(".........................................", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, endMargin.Y - keretMagassag + 35);
			ev.Graphics.DrawString("Kelt:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, endMargin.Y - keretMagassag + 50);
			ev.Graphics.DrawString(".........................................", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 380 + 3, endMargin.Y - keretMagassag + 35);
			ev.Graphics.DrawString("Kelt:", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 380 + 3, endMargin.Y - keretMagassag + 50);
			
			ev.Graphics.DrawString("P.H.", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 320, endMargin.Y - keretMagassag + 30);
			ev.Graphics.DrawString("P.H.", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 700, endMargin.Y - keretMagassag + 30);
			Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, endMargin.X, endMargin.Y + 5, FormazasiBeallitasok.RightAlign);
        }

		/// <summary>
		/// The row count starts at sorokPlusz, and each item adds one row plus its comment lines;
		/// the pages are rows / sorokSzama + 1, using integer division. With 40 and 3, ten items
		/// without comments give 13 rows and 1 page. Forty items with one comment line each give 83
		/// rows, so 83 / 40 + 1 = 3 pages.
		/// </summary>
		private static void ElokeszitBizomanyiKihelyezes(int sorokSzama, int sorokPlusz)
        {
			int tetelekSorokSzama = sorokPlusz;
			foreach (SzamlaTetel tetel in _nyomtatandoBizomanyiKihelyzes.Tetelek)
			{
			    tetelekSorokSzama += 1 + FormazasiBeallitasok.TetelenkentiMegjegyzesSoraitSzamol(tetel);
			}
		        _osszOldalszam = (tetelekSorokSzama / sorokSzama) + 1;
        }

		/// <summary>
		/// Selects the title and the footer note.
		/// </summary>
		public enum BizomanyiNyomtatvanyTipus
        {
            BizomanyiKihelyezes,
            BizomanyibanMarad,
            RaktarbaVisszahelyezes
        }
	}
}
