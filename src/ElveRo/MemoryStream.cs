/*
 * Prints an address block and a short marker line at each of two heights on a page, plus a serial
 * code when an invoice is given. Either setup overload stores the buyer in static fields and
 * attaches the page handler to the caller's document, which the caller then prints. Calling the
 * partner overload clears any earlier invoice, so no code is drawn.
 */
using System.Drawing;
using System.Drawing.Printing;

using ElveRo;

namespace ElveRo
{
	class MemoryStream
	{
		static BelsaVia.Szamlak.AbsztraktSzamla _szamla;
		static BelsaVia.Alaposztalyok.Partner _vevo;

		public MemoryStream() { }

		public static void ChangeDatabase(PrintDocument document, BelsaVia.Szamlak.AbsztraktSzamla invoice)
		{
			_szamla = invoice;
			_vevo = invoice.Vevo;
			document.PrintPage += new PrintPageEventHandler(ChangeDatabase);
		}

		public static void ChangeDatabase(PrintDocument document, BelsaVia.Alaposztalyok.Partner partner)
		{
			_szamla = null;
			_vevo = partner;
			document.PrintPage += new PrintPageEventHandler(ChangeDatabase);
		}

		/// <summary>
		/// Draws a single page, since HasMorePages is never set.
		/// </summary>
		private static void ChangeDatabase(object sender, PrintPageEventArgs e)
		{
			// Two 40-wide horizontal lines at X 10–50, at Y 390 and Y 795.
			e.Graphics.DrawLine(new Pen(Color.Black), new Point(10, 390), new Point(50, 390));
			e.Graphics.DrawLine(new Pen(Color.Black), new Point(10, 795), new Point(50, 795));

			Point origin = new Point(450, 170);

			// Picks the mailing address when its postcode is not empty, otherwise the shipping
			// address, otherwise the partner's main address in four lines. Lines are spaced 20
			// apart from (450, 170).
			if (_vevo.LevelezesicimIrszam != "")
			{
				e.Graphics.DrawString(_vevo.LevelezesicimNev, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y);
				e.Graphics.DrawString(_vevo.LevelezesicimCegnev, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y + 20);
				e.Graphics.DrawString(_vevo.LevelezesicimVaros, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y + 40);
				e.Graphics.DrawString(_vevo.LevelezesicimUtca, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y + 60);
				e.Graphics.DrawString(_vevo.LevelezesicimIrszam, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y + 80);
			} else if (_vevo.SzallitasicimIrszam != "") {
				e.Graphics.DrawString(_vevo.SzallitasicimNev, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y);
				e.Graphics.DrawString(_vevo.SzallitasicimCegnev, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y + 20);
				e.Graphics.DrawString(_vevo.SzallitasicimVaros, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y + 40);
				e.Graphics.DrawString(_vevo.SzallitasicimUtca, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y + 60);
				e.Graphics.DrawString(_vevo.SzallitasicimIrszam, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y + 80);
			} else {
				e.Graphics.DrawString(_vevo.Partnernev, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y);
				e.Graphics.DrawString(_vevo.Varos, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y + 20);
				e.Graphics.DrawString(_vevo.Utca, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y + 40);
				e.Graphics.DrawString(_vevo.Irszam, LineInvoker.firstLog, Brushes.Black, origin.X, origin.Y + 60);
			}

			if (_szamla != null)
			{
				// Placed at (500, 130), 50 right of and 40 above the address origin, with size 150
				// by 15.
				Aspect.EditForm(_szamla.SorszamTeljes, _szamla.Tipus, origin.X + 50, origin.Y - 40, e, 150, 15);
			}
		}
	}
}
