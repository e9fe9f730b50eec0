/*
 * Prints a one-page receipt on the printer named in the user settings. It can take its data from
 * an invoice or from a web-shop order. Each public entry point resets the static fields,
 * subscribes the page handler and prints at once. The handler places every line at mq.Y + mp·_row,
 * drawing the header, buyer, date, user, the non-service items and, for orders only, notes, the
 * payment total and the order code.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;


using ElveRo;

namespace ElveRo
{
	class ConnectionLayout : BuilderTree
	{
		const Int32 ChunkSize = 19;
		static BelsaVia.Alaposztalyok.WebaruhazRendeles _order;
		static AbsztraktSzamla _invoice;
		static BelsaVia.Alaposztalyok.Partner _partner;
		public ConnectionLayout() { }
		static int _row = 0;
		static string _header = "";
		/// <summary>
		/// Starts from an invoice. _order is cleared so the handler reads the invoice's items and
		/// skips the order-only sections.
		/// </summary>
		public static void ChangeDatabase(AbsztraktSzamla invoice)
		{
			_order = null;
			_invoice = invoice;
			_partner = invoice.Vevo;
			_row = 0;
			PrintDocument document = new PrintDocument();
			document.PrinterSettings.PrinterName = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.BlokkNyomtato;
			// Uses the full serial number when Sorszam is positive, otherwise a fixed text.
			_header = invoice.Sorszam > 0 ? invoice.SorszamTeljes : ImageToken.ChangeDatabase(265139);
			document.PrintPage += new PrintPageEventHandler(ChangeDatabase);
			document.Print();
		}

		/// <summary>
		/// Starts from an order. When a shipping method is set, it is added to the header on a
		/// second line.
		/// </summary>
		public static void ChangeDatabase(BelsaVia.Alaposztalyok.WebaruhazRendeles order)
		{
			_order = order;
			_partner = order.Partner;
			_header = order.Azon + ImageToken.ChangeDatabase(265160);
			if (order.SzallitasiMod != "")
			{
				_header = _header + Environment.NewLine + order.SzallitasiMod;
			}
			_row = 0;
			PrintDocument document = new PrintDocument();
			document.PrinterSettings.PrinterName = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.BlokkNyomtato;
			document.PrintPage += new PrintPageEventHandler(ChangeDatabase);
			document.Print();
		}

		/// <summary>
		/// HasMorePages is never set, so everything goes onto one page.
		/// </summary>
		static void ChangeDatabase(Object sender, PrintPageEventArgs e)
		{
			e.Graphics.DrawString(ms, parentValues, Brushes.Black, mq.X, mq.Y + (mp * _row));
			e.Graphics.DrawString(_header, mo, Brushes.Black, (mr.X - mq.X) / 2, mq.Y + (mp * ++_row), LineInvoker.dp);
			// A header containing a line break skips two extra rows.
			_row += _header.Contains(Environment.NewLine) ? 2 : 0;
			_row++;

			e.Graphics.DrawString(ms, parentValues, Brushes.Black, mq.X, mq.Y + (mp * ++_row));
			BuilderTree.ChangeDatabase(e, ++_row, activeId, ImageToken.ChangeDatabase(265181), _partner.Partnernev);
			BuilderTree.ChangeDatabase(e, ++_row, activeId, ImageToken.ChangeDatabase(265200), _partner.Mobil);
			BuilderTree.ChangeDatabase(e, ++_row, parentValues, ImageToken.ChangeDatabase(265223), string.Concat(DateTime.Now.ToShortDateString(), ImageToken.ChangeDatabase(795), DateTime.Now.ToShortTimeString()));
			BuilderTree.ChangeDatabase(e, ++_row, parentValues, ImageToken.ChangeDatabase(265238), BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.Felhasznalo.TeljesNev);
			_row += 2;

			// The text-drawing overload returns the row after the text it printed, so wrapped
			// notes push the following content down.
			if (_order != null) { if (_order.Megjegyzes != "") { _row = BuilderTree.ChangeDatabase(_order.Megjegyzes, e, ++_row, LineInvoker.dp); } }
			if (_order != null) { if (_order.Info != "") { _row++; _row = BuilderTree.ChangeDatabase(_order.Info, e, ++_row, LineInvoker.dp); } }

			List<SzamlaTetel> items = _order != null ? _order.Tetelek : _invoice.Tetelek;
			foreach (SzamlaTetel item in items)
			{
				// Service items are not listed.
				if (item.Tetel.Szolgaltatas == false)
				{
					e.Graphics.DrawLine(new Pen(Brushes.Black, 0.2f), mq.X, mq.Y + (mp * ++_row), mr.X, mq.Y + (mp * _row));
					_row = BuilderTree.ChangeDatabase(item.Tetel.Megnevezes, e, _row, LineInvoker.dq);
					// The code/barcode and quantity pair is drawn one row above the row returned
					// for the name, then _row is restored.
					--_row;
					BuilderTree.ChangeDatabase(e, _row, activeId, string.Concat(item.Tetel.Cikkszam, ImageToken.ChangeDatabase(795), item.Tetel.Vonalkod), string.Concat(item.Mennyiseg.ToString(), ImageToken.ChangeDatabase(795), item.Tetel.MennyisegiEgyseg.Nev));
					++_row;
				}
			}
			e.Graphics.DrawLine(new Pen(Brushes.Black, 0.2f), mq.X, mq.Y + (mp * ++_row), mr.X, mq.Y + (mp * _row));

			_row++;
			if (_order != null)
			{
				BuilderTree.ChangeDatabase(string.Concat(_order.FizetesiMod, ImageToken.ChangeDatabase(265263), _order.Bruttoosszes, ImageToken.ChangeDatabase(795), _order.penznem.Nev), e, _row++, LineInvoker.dp);
				Aspect.EditForm(string.Concat(ImageToken.ChangeDatabase(264305), _order.Azon, ImageToken.ChangeDatabase(795), _order.getRendelesHASH()), BelsaVia.Szamlatipus.szamla, mq.X + 10, mq.Y + (mp * ++_row), e, 260, 40);
				// Skips four rows past the area given to Aspect.EditForm (260 by 40) before
				// writing the same string as text.
				_row += 4;
				BuilderTree.ChangeDatabase(string.Concat(ImageToken.ChangeDatabase(264305), _order.Azon, ImageToken.ChangeDatabase(795), _order.getRendelesHASH()), e, _row, LineInvoker.dp);
			}
		}
	}
}
