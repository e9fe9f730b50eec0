/*
 * Prints a stock reduction document, such as a scrapping, on the printer named in the user
 * settings, with an item table of 44 rows per page. SelejtezesNyomtatas stores the document in a
 * static field, resets the page and item counters and starts printing at once. Each page gets a
 * header chosen by the document's runtime type, the serial row and barcode, the items that still
 * fit and a signature footer. _kinyomtatottTetelek counts the items drawn so far: later pages skip
 * that many, and the same count decides whether another page is requested.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Nyomtatas
{
	class SelejtezesNyomtatasa
	{
		private static TermekKeszletCsokkentes _nyomtatandoSelejtezes;
		private static int _oldalszam, _osszOldalszam;
		/// <summary>
		/// Number of items already drawn. Every page skips this many from the start of the list.
		/// </summary>
		private static int _kinyomtatottTetelek = 0;
		
		public static void SelejtezesNyomtatas(Alaposztalyok.TermekKeszletCsokkentes selejtezes, int peldany)
		{
			
			FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
			FormazasiBeallitasok.CenterAlign.Alignment = StringAlignment.Center;
			
			_nyomtatandoSelejtezes = selejtezes;
			_oldalszam = 1;
			_kinyomtatottTetelek = 0;
			
            PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
            pd.PrintPage += new PrintPageEventHandler(SelejtezesNyomtatas);
            pd.Print();
		}
				
		private static void SelejtezesNyomtatas(Object sender, PrintPageEventArgs ev)
		{	
			// Recomputed on every page. It only feeds the page counter in the footer, since
			// further pages are requested by the item loop.
			_osszOldalszam = CountOldalszamok(_nyomtatandoSelejtezes);
            // Supplier return and manufacturer warranty documents show the receiving customer when
            // an Atvevo is set. Without one, and for every other type, the header carries only the
            // shop data.
            if (_nyomtatandoSelejtezes is SzallitoiVisszaru ||
                _nyomtatandoSelejtezes is GyartoiGarancia)
            {
                if ((_nyomtatandoSelejtezes as SzallitoiVisszaru).Atvevo != null)
                {
                    Nyomtato.KeretesNyomtatasFejlec(ev, false, false, Adattar.UzletAdatok.SzamlaKiallito,
                        _nyomtatandoSelejtezes.TipusMegjelenitendo(), true, (_nyomtatandoSelejtezes as SzallitoiVisszaru).Atvevo.Vevo,
                        SzamlaNyelv.Magyar);
                }
                else
                {
				    Nyomtato.KeretesNyomtatasFejlec(ev, Adattar.UzletAdatok, _nyomtatandoSelejtezes.TipusMegjelenitendo(), false);
                }
            }
            else
            {
				Nyomtato.KeretesNyomtatasFejlec(ev, Adattar.UzletAdatok, _nyomtatandoSelejtezes.TipusMegjelenitendo(), false);
            }
			int line;
			int sorokSzamozasa;
			int termekSorHeight;
			Point termekStart;
			Point topMargin = FormazasiBeallitasok.TopMargin;
            Point endMargin = FormazasiBeallitasok.EndMargin;


			Nyomtato.SorszamSortNyomtat(ev, false, _nyomtatandoSelejtezes.Header, SzamlaNyelv.Magyar, endMargin.X, topMargin, FormazasiBeallitasok.EndOfHeader, Szamlatipus.selejtezes, true);
			Barcode.PrintBarcode(_nyomtatandoSelejtezes.Header.Sorszam, Szamlatipus.selejtezes, Convert.ToInt32((float)endMargin.X) - 185, Convert.ToInt32((float)FormazasiBeallitasok.EndOfHeader.Y) - 30, ev);

			TetelekNyomtatasaHagyomanyos(ev, out line,out sorokSzamozasa, out termekSorHeight, out termekStart);

			FooterNyomtatasa(ev, topMargin, endMargin, _oldalszam);
			_oldalszam++;
			return;
		}

		/// <summary>
		/// Estimates the page count for the footer. Each item takes one row plus its wrapped
		/// comment lines, counted as at least one, and the result is 1 + rows / 43 using integer
		/// division. Twenty items with one comment line each give 40 rows and 1 page; twenty-five
		/// give 50 rows and 2 pages.
		/// </summary>
		private static int CountOldalszamok(TermekKeszletCsokkentes nyomtatandoSelejtezes)
		{
			int sorokSzama = 0;
			foreach (TermekKeszletCsokkentesTetel tetel in nyomtatandoSelejtezes.Tetelek) {
				string megjegyzes = (tetel.Megjegyzes != String.Empty ? tetel.Megjegyzes + ", " : "") +
					tetel.Termek.SzamlanMegjelenoEgyeniTulajdonsagok();
				megjegyzes = FormazasiBeallitasok.SzovegetDarabol(megjegyzes, 90);
				sorokSzama += 1 + Math.Max(Nyomtato.SortorestSzamol(megjegyzes), 1);
			}
			return 1 + (sorokSzama / 43);
		}

        /// <summary>
        /// Draws the column headings and each undrawn item that fits on the current page. Rows are
        /// numbered across the whole document, 44 per page, and line is the row within the page.
        /// Each item takes one row for its product data and one or more rows below it for its
        /// comment.
        /// </summary>
        private static void TetelekNyomtatasaHagyomanyos(
			PrintPageEventArgs ev,
			out int line, 
			out int sorokSzamozasa, 
			out int termekSorHeight, 
			out Point termekStart)
		{
			Point topmargin = new Point(20, 250);
            int tetelPlusz = 0;
            sorokSzamozasa = 0;
            termekSorHeight = 15;
            // Rows are 15 units apart and start at Y 330, below the headings at Y 305 and 322.
            termekStart = new Point(30, topmargin.Y + 45 + 35);

            ev.Graphics.DrawString("Cikkszám", FormazasiBeallitasok.Bold6, Brushes.Black, termekStart.X + 5, topmargin.Y + 45 + 10);
            ev.Graphics.DrawString("Vonalkód", FormazasiBeallitasok.Bold6, Brushes.Black, termekStart.X + 150, topmargin.Y + 45 + 10);
            ev.Graphics.DrawString("Megnevezés", FormazasiBeallitasok.Bold6, Brushes.Black, termekStart.X + 240, topmargin.Y + 45 + 10);
			if (_nyomtatandoSelejtezes is Selejtezes)
            {
				ev.Graphics.DrawString("Bruttó átlag beszerzési ár", FormazasiBeallitasok.Bold6, Brushes.Black, termekStart.X + 525, topmargin.Y + 45 + 10);
            }
			ev.Graphics.DrawString("Mennyiség", FormazasiBeallitasok.Bold6, Brushes.Black, termekStart.X + 710, topmargin.Y + 45 + 10, FormazasiBeallitasok.CenterAlign);
			ev.Graphics.DrawString("Megjegyzés", FormazasiBeallitasok.Bold6, Brushes.Black, termekStart.X + 20, topmargin.Y + 45 + 27);
	        bool kell = true;
			foreach (TermekKeszletCsokkentesTetel tetel in _nyomtatandoSelejtezes.Tetelek)
            {
                tetelPlusz++;
                // Items up to the stored count were drawn on earlier pages. They are skipped
                // without adding rows.
                if (tetelPlusz >= _kinyomtatottTetelek + 1)
                {
	                if ((tetelPlusz == _kinyomtatottTetelek + 1 && _oldalszam > 1) && kell)
                    {
                        kell = false;
		                sorokSzamozasa = (_oldalszam - 1) * 44;
	                }
	                sorokSzamozasa += 1;
				
	                string megjegyzes = (tetel.Megjegyzes != String.Empty ? tetel.Megjegyzes + ", " : "") +
		                tetel.Termek.SzamlanMegjelenoEgyeniTulajdonsagok();
	                megjegyzes = FormazasiBeallitasok.SzovegetDarabol(megjegyzes, 90);

	                // One line plus one for each newline the wrapping inserted.
	                int megjegyzessorokSzama = 1;
	                for (int i = 0; i < megjegyzes.Length; i++)
	                {
		                if (megjegyzes[i] == '\n')
		                {
			                megjegyzessorokSzama++;
		                }
	                }

	                // An item fits when its product row, its comment lines and one spare row stay
	                // within this page's last row; on page 1, with row 1 and one comment line, 1 +
	                // 1 + 1 = 3 ≤ 44. A rejected item still adds its rows below, so every later
	                // item fails too and the next page resumes with it.
	                if (sorokSzamozasa + megjegyzessorokSzama + 1 <= _oldalszam * 44)
	                {
						if(sorokSzamozasa >= (_oldalszam - 1) * 44)
						{
	                    _kinyomtatottTetelek++;
	                    line = (sorokSzamozasa) - (44 * (_oldalszam - 1));
	                    // tetelPlusz counts from the start of the list, so the first item on later
	                    // pages also gets a separator line.
	                    if (tetelPlusz > 1)
	                    {
		                    ev.Graphics.DrawLine(new Pen(System.Drawing.Brushes.Black, 0.25f), new Point(termekStart.X, termekStart.Y - 1 + ((line) * termekSorHeight)), new Point(termekStart.X - 13 + 744, termekStart.Y - 1 + ((line ) * termekSorHeight)));
	                    }	
                    
	                    ev.Graphics.DrawString(tetel.Termek.Cikkszam, FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X + 5, termekStart.Y + ((line) * termekSorHeight));
	                    ev.Graphics.DrawString(tetel.Termek.Vonalkod, FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X + 150, termekStart.Y + ((line) * termekSorHeight));
	                    ev.Graphics.DrawString(tetel.Termek.Megnevezes, FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X + 250, termekStart.Y + ((line ) * termekSorHeight));
						if (_nyomtatandoSelejtezes is Selejtezes)
						{
	                        ev.Graphics.DrawString(tetel.BeszerzesiAtlagAr.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X + 600, termekStart.Y + ((line) * termekSorHeight), FormazasiBeallitasok.RightAlign);
						}
	                    ev.Graphics.DrawString(tetel.Mennyiseg.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X + 710, termekStart.Y + ((line) * termekSorHeight), FormazasiBeallitasok.RightAlign);
	                    ev.Graphics.DrawString(tetel.Termek.MennyisegiEgyseg.Nev, FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X + 715, termekStart.Y + ((line) * termekSorHeight));
	                    // Leading and trailing spaces and commas are trimmed. This removes the
	                    // separator left over when the note or the product properties are empty.
	                    ev.Graphics.DrawString(megjegyzes.Trim(new char[] { ' ', ',' }), FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X + 20, termekStart.Y + ((line) * termekSorHeight + termekSorHeight));
	                    // The only place HasMorePages is set. It stays true until the drawn count
	                    // reaches the item total.
	                    ev.HasMorePages = _kinyomtatottTetelek < _nyomtatandoSelejtezes.Tetelek.Count;
						}
	                }

	                sorokSzamozasa += megjegyzessorokSzama;
				}
			}
			// After the loop, line is the counter relative to this page, including the rows of
			// items that did not fit.
			line = sorokSzamozasa - (44 * (_oldalszam - 1));
			
		}


		/// <summary>
		/// Four boxes, 60 units high, end on the end margin: 180, 180 and 230 wide, the last
		/// filling up to endMargin.X and holding the warehouse and user names. The page counter and
		/// the program line sit 5 units below the boxes. For types other than Selejtezes, the first
		/// box is titled for the receiver and the second gets no title.
		/// </summary>
		private static void FooterNyomtatasa(
            PrintPageEventArgs ev,
            Point topMargin,
            Point endMargin, 
            int oldalszam)
        {
			string bal = "Ellenőr";
			if (!(_nyomtatandoSelejtezes is Selejtezes))
			{
				bal = "Átvevő";
			}
			
			string kozep = "Selejtező";
			if (!(_nyomtatandoSelejtezes is Selejtezes))
			{
				kozep = String.Empty;
			}
			
            int vege = endMargin.Y - 60;

            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMargin.X, vege, 180, 60);
            ev.Graphics.DrawString(bal, FormazasiBeallitasok.Bold7, Brushes.Black, topMargin.X + 3, vege + 5);

            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMargin.X + 180, vege, 180, 60);
            ev.Graphics.DrawString(kozep, FormazasiBeallitasok.Bold7, Brushes.Black, topMargin.X + 183, vege + 5);

            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMargin.X + 360, vege, 230, 60);
            ev.Graphics.DrawString("Raktáros", FormazasiBeallitasok.Bold7, Brushes.Black, topMargin.X + 363, vege + 5);

            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMargin.X + 590, vege, endMargin.X - 590 - topMargin.X, 60);
            ev.Graphics.DrawString("Raktár, felhasználó", FormazasiBeallitasok.Bold7, Brushes.Black, topMargin.X + 593, vege + 5);
            ev.Graphics.DrawString(_nyomtatandoSelejtezes.Raktar.Nev, FormazasiBeallitasok.Bold7, Brushes.Black, topMargin.X + 593, vege + 17);
            ev.Graphics.DrawString(_nyomtatandoSelejtezes.Felhasznalo.TeljesNev, FormazasiBeallitasok.Bold7, Brushes.Black, topMargin.X + 593, vege + 29);

            ev.Graphics.DrawString(oldalszam + "/ " + _osszOldalszam + ". oldal", FormazasiBeallitasok.Normal8, Brushes.Black, topMargin.X, vege + 65);
            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, endMargin.X, vege + 65, FormazasiBeallitasok.RightAlign);
        }
	}
}
