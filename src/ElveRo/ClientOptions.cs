/*
 * Prints a multi-page order sheet through System.Drawing.Printing. The public setup method stores
 * the order and paging state in static fields and attaches the private PrintPage handler to a
 * PrintDocument that the caller supplies and prints. The handler draws the seller header, the
 * order strip and a slice of the item table on every page. It advances a shared item index so that
 * each page continues the table, and adds the totals, the note and the footer texts only on the
 * last page. All state is static, so only one document can be prepared at a time, and setup must
 * run again before each new print.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;


using ElveRo;

namespace ElveRo
{
	class ClientOptions
	{
		/// <summary>
		/// One-based number of the page being drawn. It is reset to 1 in setup and incremented at
		/// the end of each page.
		/// </summary>
		static int _currentPage;
		/// <summary>
		/// Total number of pages, computed once in setup. It decides whether another page follows.
		/// </summary>
		static int _pageCount;
		static Dictionary<double, List<SzamlaTetel>> _groups;
		static BelsaVia.Alaposztalyok.WebaruhazRendeles _order;
		static bool _flag;
		static int _kezdosor;
		/// <summary>
		/// Position in the item rows where the next page starts. The row-drawing call updates it by
		/// ref.
		/// </summary>
		static int _itemIndex;
		static string _note;

		public ClientOptions() { }

		/// <summary>
		/// Prepares the document but does not print it. Resetting the item index to 0 and the page
		/// to 1 makes every print start from the first item.
		/// </summary>
		public static void ChangeDatabase(BelsaVia.Alaposztalyok.WebaruhazRendeles order, PrintDocument document, int startRow)
		{
			// StandardPrintController prints without showing the progress dialog.
			document.PrintController = new StandardPrintController();
			document.DocumentName = order.Azon + ImageToken.ChangeDatabase(264244);
			_kezdosor = startRow;
			_itemIndex = 0;
			_currentPage = 1;
			_groups = new Dictionary<double, List<SzamlaTetel>>();
			_order = order;
			_note = _order.Megjegyzes + Environment.NewLine + _order.Info == null ? string.Empty : LineInvoker.ChangeDatabase(_order.Megjegyzes + Environment.NewLine + _order.Info, 110);
			// The page count comes from the order's items and the note, using 54 and 13. _note is
			// passed by ref, so the text drawn under the totals is whatever this call leaves in
			// it.
			_pageCount = LineInvoker.ChangeDatabase(54, 13, null, _pageCount, _order.Tetelek, ref _note);
			document.PrintPage += new PrintPageEventHandler(ChangeDatabase);
		}

		/// <summary>
		/// Runs once per printed page and lays the page out in fixed coordinates. Header, table and
		/// footer positions come from the three origin points below.
		/// </summary>
		private static void ChangeDatabase(object sender, PrintPageEventArgs e)
		{
			int left = 20;
			int offset = 45;
			// Right edge of the content. On a page whose right bound is 827, it is 827 - 20 - 35 =
			// 772.
			float right = e.PageBounds.Right - left - 35;
			Point headerOrigin = new Point(left, 60);
			Point tableOrigin = new Point(left, 250);
			Point footerOrigin = new Point(left, 1050);

			e.Graphics.DrawString(ImageToken.ChangeDatabase(264265), LineInvoker.variablePosition, Brushes.Black, new Point(410, 18), LineInvoker.dp);

			#region -- Fejlécrészek --
			EmulatorSite.ChangeDatabase(e, false, _order.Partner.ChangeDatabase, SzamlaNyelv.Magyar, Szamlatipus.megrendeles);

			// The seller block is built from the main window's default shop. The web, email and
			// phone fields are set after construction.
			BelsaVia.UzletAdatok shop = BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase.AlapUzlet;
			EmulatorSite.ChangeDatabase(e, headerOrigin.Y, 390, BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase.AlapUzlet.Logo);
			IconDictionary seller = new IconDictionary(shop.CegNev, shop.CegOrszag, shop.CegIrszam, shop.CegVaros, shop.CegKozteruletneve, shop.CegKozteruletjellege, shop.CegHazszam, shop.CegEpulet, shop.CegEmelet, shop.CegAjto, shop.CegAdoszam, shop.CegSzamlavezeto, shop.CegSzamlaszam, shop.CegAdoszamEU);
			seller.Weblapcim = shop.Weblap;
			seller.Emailcim = shop.Email;
			seller.Telefonszam = shop.Telefon;

			EmulatorSite.ChangeDatabase(e, new Point(headerOrigin.X + 10, headerOrigin.Y + 5), ImageToken.ChangeDatabase(264288), seller);

			// Passes the order id and its hash, joined, to Aspect. It is placed 190 left of
			// LineInvoker.dz.X and 25 above LineInvoker.dx.Y.
			Aspect.ChangeDatabase(ImageToken.ChangeDatabase(264305) + _order.Azon + ImageToken.ChangeDatabase(795) + _order.getRendelesHASH(), Szamlatipus.szamla, Convert.ToInt32(LineInvoker.dz.X) - 190, Convert.ToInt32(LineInvoker.dx.Y) - 25, e);

			// The tax and bank rows start 125 below the header origin (Y 185) and are spaced 12
			// apart, giving 187, 199, 211 and 223. Labels sit at X+5 and values at X+100.
			e.Graphics.DrawString(SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam, LineInvoker.filterDisposed, Brushes.Black, headerOrigin.X + 5, headerOrigin.Y + 125 + 2);
			e.Graphics.DrawString(SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam, LineInvoker.filterDisposed, Brushes.Black, headerOrigin.X + 5, headerOrigin.Y + 125 + 14);
			e.Graphics.DrawString(seller.Adoszam, LineInvoker.valuesID, Brushes.Black, headerOrigin.X + 100, headerOrigin.Y + 125 + 2);
			e.Graphics.DrawString(seller.AdoszamEU, LineInvoker.valuesID, Brushes.Black, headerOrigin.X + 100, headerOrigin.Y + 125 + 14);
			e.Graphics.DrawString(SzamlaNyelv.Magyar.SzamlakibocsatoSzamlavezeto, LineInvoker.filterDisposed, Brushes.Black, headerOrigin.X + 5, headerOrigin.Y + 125 + 26);
			e.Graphics.DrawString(seller.Szamlavezeto, LineInvoker.valuesID, Brushes.Black, headerOrigin.X + 100, headerOrigin.Y + 125 + 26);
			e.Graphics.DrawString(SzamlaNyelv.Magyar.SzamlakibocsatoSzamalszam, LineInvoker.filterDisposed, Brushes.Black, headerOrigin.X + 5, headerOrigin.Y + 125 + 38);
			e.Graphics.DrawString(seller.Szamlaszam, LineInvoker.valuesID, Brushes.Black, headerOrigin.X + 100, headerOrigin.Y + 125 + 38);

			// A strip 780 wide, between Y 250 and 269, holding the order date, today's date, the
			// payment, shipping and warehouse line, the id and the hash.
			e.Graphics.DrawLine(LineInvoker.ds, tableOrigin.X, tableOrigin.Y, tableOrigin.X + 780, tableOrigin.Y);
			e.Graphics.DrawString(_order.Kelt.ToString(ImageToken.ChangeDatabase(264314)), LineInvoker.pathHeader, Brushes.Black, tableOrigin.X + 5, tableOrigin.Y + 3);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(264347) + DateTime.Now.ToString(ImageToken.ChangeDatabase(264314)), LineInvoker.pathHeader, Brushes.Black, tableOrigin.X + 115, tableOrigin.Y + 3);
			e.Graphics.DrawString(_order.FizetesiMod.ToString() + ImageToken.ChangeDatabase(10139) + _order.SzallitasiMod + ImageToken.ChangeDatabase(10139) + _order.Raktar.Nev, LineInvoker.pathHeader, Brushes.Black, tableOrigin.X + 300, tableOrigin.Y + 3);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(264368) + _order.Azon, LineInvoker.pathHeader, Brushes.Black, tableOrigin.X + 560, tableOrigin.Y + 3);
			e.Graphics.DrawString(_order.getRendelesHASH(), LineInvoker.pathHeader, Brushes.Black, tableOrigin.X + 725, tableOrigin.Y + 3);
			e.Graphics.DrawLine(LineInvoker.ds, tableOrigin.X, tableOrigin.Y + 19, tableOrigin.X + 780, tableOrigin.Y + 19);
			// The table calls receive an origin 20 above the strip's top line, at Y 230.
			tableOrigin.Y -= 20;
			#endregion

			#region -- Adatsorok --
			List<ContextSerializer> rows = new List<ContextSerializer>();
			rows = EmulatorSite.ChangeDatabase(_order.Tetelek, _order.penznem, Szamlatipus.szamla);
			EmulatorSite.ChangeDatabase(e, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szamla, false, right, tableOrigin, 0, offset, keretezesModja.keretes);
			// Rows are drawn from _itemIndex onward, with 44 passed as a row limit argument.
			// Through its out values, the call returns counter, step and totalsOrigin, which
			// position the totals block below the last row drawn.
			Point tableEnd = EmulatorSite.ChangeDatabase(e, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szamla, rows, _order.penznem.Tizedesjegy, ref _itemIndex, _currentPage, left, offset, right, tableOrigin, 44, out int counter, out int step, out Point totalsOrigin, false);
			#endregion

			// With a page count of 0 or 1, the first page is also the last one.
			if (_pageCount > _currentPage) { e.HasMorePages = true; }
			else { e.HasMorePages = false; }

			#region -- Lábrészek --
			if (!e.HasMorePages)
			{
				double vat = 0;
				double net = 0;
				double deposit = 0;
				double gross = 0;
				// Totals are summed from every item of the order, not just the rows on this page.
				foreach (SzamlaTetel item in _order.Tetelek)
				{
					// Items whose Tetel.Azonosito is -11 stay out of the VAT and net sums. Their
					// gross amount, including guarantee, goes into deposit instead.
					if (item.Tetel.Azonosito == -11)
					{
						deposit += item.Ar.BruttoOsszesenGaranciaval;
					}
					else
					{
						vat += item.AfaErtekOsszesen;
						net += item.NettoErtekOsszesen;
						gross = gross + item.AfaErtekOsszesen + item.NettoErtekOsszesen;
					}

				}


				// A negative counter is set to -2, so the first totals line lands at (−2+3)·step,
				// one step below totalsOrigin.Y. Each later line pre-increments counter and moves
				// down one step.
				if (counter < 0) { counter = -2;  }
				e.Graphics.DrawString(ImageToken.ChangeDatabase(264391), LineInvoker.nameHandle, Brushes.Black, totalsOrigin.X, totalsOrigin.Y + ((counter + 3) * step));
				e.Graphics.DrawString(ImageToken.ChangeDatabase(264412), LineInvoker.nameHandle, Brushes.Black, totalsOrigin.X + 20, totalsOrigin.Y + ((++counter + 3) * step));
				e.Graphics.DrawString(Convert.ToString(Math.Round(net, _order.penznem.Tizedesjegy)) + ImageToken.ChangeDatabase(795) + _order.penznem.Nev, LineInvoker.nameHandle, Brushes.Black, totalsOrigin.X + 300, totalsOrigin.Y + (counter + 3) * step, LineInvoker.dn);
				e.Graphics.DrawString(ImageToken.ChangeDatabase(264455), LineInvoker.nextUrl, Brushes.Black, totalsOrigin.X + 20, totalsOrigin.Y + ((++counter + 3) * step));
				e.Graphics.DrawString(Convert.ToString(Math.Round(vat, _order.penznem.Tizedesjegy)) + ImageToken.ChangeDatabase(795) + _order.penznem.Nev, LineInvoker.nextUrl, Brushes.Black, totalsOrigin.X + 300, totalsOrigin.Y + (counter + 3) * step, LineInvoker.dn);
				e.Graphics.DrawString(ImageToken.ChangeDatabase(264494), LineInvoker.nameHandle, Brushes.Black, totalsOrigin.X + 20, totalsOrigin.Y + ((++counter + 3) * step));
				e.Graphics.DrawString(Convert.ToString(Math.Round(vat + net, _order.penznem.Tizedesjegy)) + ImageToken.ChangeDatabase(795) + _order.penznem.Nev, LineInvoker.nameHandle, Brushes.Black, totalsOrigin.X + 300, totalsOrigin.Y + (counter + 3) * step, LineInvoker.dn);
				e.Graphics.DrawString(ImageToken.ChangeDatabase(264539), LineInvoker.nameHandle, Brushes.Black, totalsOrigin.X + 20, totalsOrigin.Y + ((++counter + 3) * step));
				// The final amount is gross plus deposit. For example, net 1000, VAT 270 and one
				// deposit item of 500 give 1770.
				e.Graphics.DrawString(gross + deposit + ImageToken.ChangeDatabase(795) + _order.penznem.Nev, LineInvoker.nameHandle, Brushes.Black, totalsOrigin.X + 300, totalsOrigin.Y + (counter + 3) * step, LineInvoker.dn);
				counter++;

				// counter was already incremented once, so the note starts after one blank step.
				e.Graphics.DrawString(_note, LineInvoker.valuesID, Brushes.Black, totalsOrigin.X, totalsOrigin.Y + ((++counter + 3) * step));

				// An extra text is appended to the centred footer only when deposit is non-zero.
				e.Graphics.DrawString(ImageToken.ChangeDatabase(264582) + (deposit == 0 ? "" : ImageToken.ChangeDatabase(264798)), LineInvoker.lineToken, Brushes.Black, (left + right) / 2, footerOrigin.Y, LineInvoker.dp);
				e.Graphics.DrawString(ImageToken.ChangeDatabase(265026), LineInvoker.optionsHandle, Brushes.Black, right, footerOrigin.Y, LineInvoker.dn);
				e.Graphics.DrawString(ImageToken.ChangeDatabase(265103), LineInvoker.optionsHandle, Brushes.Black, right - 90, footerOrigin.Y + 17, LineInvoker.dn);
				e.Graphics.DrawString(ImageToken.ChangeDatabase(265026), LineInvoker.optionsHandle, Brushes.Black, left, footerOrigin.Y, LineInvoker.dq);
				e.Graphics.DrawString(ImageToken.ChangeDatabase(264288), LineInvoker.optionsHandle, Brushes.Black, left + 100, footerOrigin.Y + 17, LineInvoker.dq);
			}
			// Page number as "current" text "total" text. It is drawn before _currentPage is
			// incremented.
			e.Graphics.DrawString((_currentPage) + ImageToken.ChangeDatabase(264175) + _pageCount + ImageToken.ChangeDatabase(265124), LineInvoker.valuesID, Brushes.Black, right, footerOrigin.Y + 65, LineInvoker.dn);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(248997), LineInvoker.valuesID, Brushes.Black, left, footerOrigin.Y + 65, LineInvoker.dq);
			e.Graphics.DrawString(_order.Partner.Partnernev, LineInvoker.parentValues, Brushes.Black, (left + right) / 2, footerOrigin.Y + 50, LineInvoker.dp);
			#endregion
			// The next PrintPage call draws the following page.
			_currentPage++;
		}
	}
}
