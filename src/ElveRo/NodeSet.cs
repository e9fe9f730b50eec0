/*
 * Prints a one-page receipt summary of several invoices on the printer named in the user settings.
 * ChangeDatabase sorts the invoices by Kelt into a static list, then creates and prints a new
 * PrintDocument whose PrintPage handler reads that list. The handler writes a header, one line per
 * invoice and a rounded grand total, placing each row at a counter times a line height. It never
 * sets HasMorePages, so all invoices go on a single page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using BelsaVia.Szamlak;
using BelsaVia;

namespace ElveRo
{
	/// <summary>
	/// Blokkok nyomtatásáért felelős osztály.
	/// </summary>
	internal class NodeSet
	{
		public NodeSet()
		{

		}

		/// <summary>
		/// A nyomtatásra kerülő számlák listája.
		/// </summary>
		private static List<AbsztraktSzamla> szamlak = new List<AbsztraktSzamla>();

		/// <summary>
		/// Kinyomtatja a megadott számlák összesítő blokkját a blokknyomtatón.
		/// </summary>
		/// <param name="szamlak">A nyomtatásra kerülő számlák listája.</param>
		internal static void ChangeDatabase(List<AbsztraktSzamla> szamlak)
		{
			
			// The sorted copy replaces the static list. OrderBy is stable, so invoices with equal
			// Kelt keep their input order.
			NodeSet.szamlak = szamlak.OrderBy(szamla => szamla.Kelt).ToList();

			// A new document on each call keeps PrintPage handlers from piling up.
			PrintDocument dokumentum = new PrintDocument();
			dokumentum.PrinterSettings.PrinterName = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.BlokkNyomtato;
			dokumentum.PrintPage += BlokkOldalNyomtatasa;
			dokumentum.Print();
		}
		
		/// <summary>
		/// A blokk egy oldalának kinyomtatása.
		/// </summary>
		/// <param name="sender">A nyomtatott dokumentum.</param>
		/// <param name="args">Az oldal nyomtatási adatai.</param>
		private static void BlokkOldalNyomtatasa(object sender, PrintPageEventArgs args)
		{
			Point asp = new Point(5, 5);

			// Until it is changed below, each row's y is the counter times this line height.
			int lineCount = BuilderTree.mp;

			// Every ec++ moves the counter down one row, including increments made inside call
			// arguments.
			int ec = 0;

			BuilderTree.ChangeDatabase(args, (ec++) * lineCount);

			args.Graphics.DrawString("     МЕСТО Г. ВДНХ", LineInvoker.valuesCache, Brushes.Black, new PointF(args.PageBounds.Width / 2, (ec++) * lineCount), LineInvoker.dp);
			ec++;
			BuilderTree.ChangeDatabase(args, (ec++) * lineCount);
			// The shop name comes from the earliest invoice; an empty invoice list makes
			// szamlak[0] throw here.
			args.Graphics.DrawString(szamlak[0].Uzletadatok.uzletnev, LineInvoker.parentValues, Brushes.Black, new PointF(args.PageBounds.Width / 2, (ec++) * lineCount), LineInvoker.dp);
			ec++;

			var asz = BuilderTree.ChangeDatabase("		" + BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase.TeljesNev, args, ec++, LineInvoker.dq);
			var fdw = BuilderTree.ChangeDatabase("		" +
					DateTime.Now.ToShortDateString() + "  " +
					DateTime.Now.ToShortTimeString(),
					args, ec++, LineInvoker.dq);

			BuilderTree.ChangeDatabase(args, (asp.X) + ec++ * lineCount);
			ec += 2;

			double per = 0;

			// From here rows are 9 apart. The value is also written back into BuilderTree.mp, so
			// the next receipt's header rows read 9 at the top as well.
			BuilderTree.mp = lineCount = 9;

			foreach (var ves in szamlak)
			{
				int gfj = BuilderTree.ChangeDatabase(args, ec++, LineInvoker.valuesID, ves.SorszamTeljes + ", " + EnumHelper<Szamlatipus>.GetEnumDescription(ves.Tipus.ToString()), ves.TeljesOsszeg.ToString() + " ₽");
				// Each invoice moves the counter twice: once for its line, once for the separator
				// at ec * lineCount. If the counter is 11 when the loop starts, the first
				// separator is at 12 * 9 = 108.
				ec++;
				BuilderTree.ChangeDatabase(args, ec * lineCount);
				// The total adds up variablePosition and is rounded only after the loop, so 10.4 +
				// 20.3 = 30.7 prints as 31.
				per += ves.variablePosition;
			}
			ec++;
			args.Graphics.DrawString(Math.Round(per) + " ₽", LineInvoker.parentValues, Brushes.Black,
			new PointF(args.PageBounds.Width / 2, (ec++) * lineCount + 5), LineInvoker.dp);

			ec++;
			ec++;
			BuilderTree.ChangeDatabase(args, (asp.X) + ec++ * lineCount);
		}
	}
}
