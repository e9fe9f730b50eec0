/*
 * Prints a warranty form through a PrintDocument, using static state that all of its methods
 * share. ChangeDatabase must run first. It resets the page number and row position, stores the
 * warranty, precomputes the page count and attaches OldalNyomtatasa to PrintPage. Each page event
 * then draws the header, the item table, an optional quantity total and the footer, and advances
 * the page number. Because the state is static, a second ChangeDatabase call overwrites what an
 * earlier document's handler reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Brushes = System.Drawing.Brushes;
using Point = System.Drawing.Point;
using System.Drawing;

namespace ElveRo
{
	/// <summary>
	/// Garanciajegyek nyomtatásának űrlapja.
	/// </summary>
	internal class MenuItemStream
	{
		/// <summary>
		/// A lap száma.
		/// </summary>
		static int oldalszam;

		/// <summary>
		/// A lapok száma, amely szerint a megjelenítés fog történni.
		/// </summary>
		static int oldalakSzama;
		/// <summary>
		/// Az űrlapba bekerülő garancia.
		/// </summary>
		static GyartoiGaranciaUj garancia;
		/// <summary>
		/// Public, so other code can set it. If it is true when the last page ends, the total is
		/// held back, the flag is cleared and one more page is requested. It is also cleared on
		/// every page that is not the last.
		/// </summary>
		public static bool lf;
		static int kapottErtek;
		/// <summary>
		/// Globális garanciajegy tételek.
		/// </summary>
		static List<ContextSerializer> tetelek;
		/// <summary>
		/// Index into tetelek where the next page's rows begin. ChangeDatabase resets it to 0, and
		/// the row-drawing call receives it by reference, so any change that call makes carries
		/// over to the next page.
		/// </summary>
		static int tetelIndex;

		/// <summary>
		/// Előkészíti a garanciajegy nyomtatását a megadott dokumentumon.
		/// </summary>
		/// <param name="previousAddress">A nyomtatásra kerülő garancia.</param>
		/// <param name="variablePosition">A nyomtatandó dokumentum.</param>
		public static void ChangeDatabase(GyartoiGaranciaUj previousAddress, PrintDocument variablePosition, int valuesCache)
		{
			// StandardPrintController prints without the progress dialog that WinForms shows by
			// default.
			variablePosition.PrintController = new StandardPrintController();
			// The static values keep the previous document's end state, so page numbering restarts
			// at 1 and the row index at 0 for each new document.
			oldalszam = 1;
			tetelIndex = 0;
			kapottErtek = valuesCache;
			garancia = previousAddress;

			LineInvoker.dn.Alignment = StringAlignment.Far;
			LineInvoker.dp.Alignment = StringAlignment.Center;

			// Runs only after garancia is stored, because it counts garancia.Tetelek. It uses 40
			// rows per page and a starting weight of 3.
			OldalakSzamanakBeallitasa(40, 3);
			tetelek = TetelekOsszeallitasa(garancia.Tetelek, garancia.Penznem);

			tetelek = garancia.l_.Szamlatetelek;

			// Each call adds one more handler to the document, so call this once per document and
			// before Print.
			variablePosition.PrintPage += OldalNyomtatasa;
		}

		/// <summary>
		/// Nyomtatható tételsorokká alakítja a garancia tételeit.
		/// </summary>
		/// <returns>A garancia tételek listájának visszaadása.</returns>
		private static List<ContextSerializer> TetelekOsszeallitasa(List<SzamlaTetel> szamlaTetelek, Penznem penznem)
		{
			// Builds one row per item, in input order; an empty input gives an empty list.
			List<ContextSerializer> lista = new List<ContextSerializer>();
			int sorszam = 0;
			foreach (SzamlaTetel tetel in szamlaTetelek)
			{
				sorszam++;
				String teljes_megjeleno_nev = tetel.ChangeDatabase();
				// The net unit price is rounded to the currency's decimal places with .NET's
				// default round-half-to-even rule. For example, 12.3456 at 2 places becomes 12.35,
				// and the midpoint 2.125 becomes 2.12.
				lista.Add(new ContextSerializer(
					tetel.Sorszam, tetel.Tetel.Cikkszam, tetel.Tetel.Megnevezes, tetel.Tetel.Vtszszj, tetel.Mennyiseg,
					tetel.Tetel.MennyisegiEgyseg.Nev, Math.Round(tetel.NettoAr, penznem.Tizedesjegy), tetel.NettoEredetiAr, tetel.KedvezmenySzazalek,
					tetel.NettoErtekOsszesen, tetel.Afa.Nev, tetel.Tetel.AfaBesorolas.Mertek,
					tetel.AfaErtekOsszesen, tetel.BruttoErtekOsszesen, tetel.TetelMegjegyzes,
					tetel.BruttoErtek, tetel.Azonosito, tetel.Tetel.Termekdij, Penznem.PenztAtvalt(tetel.Afa.EditForm(tetel.NettoEredetiAr), penznem, true), tetel.Tetel.GyariKod, tetel.Tetel.Vonalkod));
			}

			return lista;
		}

		/// <summary>
		/// A garanciajegy egy oldalának kinyomtatása.
		/// </summary>
		/// <param name="sender">A nyomtatott dokumentum.</param>
		/// <param name="args">Az oldal nyomtatási adatai.</param>
		private static void OldalNyomtatasa(object sender, PrintPageEventArgs args)
		{
			// The two corners place the table and the footer; the footer uses jobb.Y as its bottom
			// edge.
			KeyValuePair<Point, Point> sarkok = FejlecNyomtatasa(args);
			Point bal = sarkok.Key;
			Point jobb = sarkok.Value;
			// On every page the table starts at y 250.
			Point tablaKezdet = new Point(LineInvoker.du, 250);

			// Draws the column header row again on each page, before that page's item rows.
			EmulatorSite.ChangeDatabase(args, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.gyartoigarancia, false, jobb.X, tablaKezdet, LineInvoker.dz.X - LineInvoker.dy.X, 45, keretezesModja.ketvonal);
			int sorIndex, sorMagassag;
			Point utolsoPont;
			// tetelIndex goes in by reference, so this page resumes where the previous one
			// stopped. The out values return the last row's index, the row height and the end
			// point, which are used to place the total.
			Point add = EmulatorSite.ChangeDatabase(args, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.gyartoigarancia, tetelek, garancia.Penznem.Tizedesjegy, ref tetelIndex, oldalszam, bal.X, 45, (float)jobb.X, tablaKezdet, 40, out sorIndex, out sorMagassag, out utolsoPont, false);
			// Whether more pages follow depends on the precomputed count, not on how many rows are
			// left. With oldalakSzama at 2, page 1 sets true and page 2 sets false.
			if (oldalakSzama > oldalszam)
			{
				args.HasMorePages = true;
			}
			else
			{
				args.HasMorePages = false;
			}

			// Sums the quantity of every item, not just this page's rows, so the total is the same
			// on whichever page prints it.
			double osszesMennyiseg = 0;
			foreach (ContextSerializer ps in tetelek)
			{
				osszesMennyiseg += ps.Mennyiseg;
			}

			// Trace with lf true on the last page: the total is skipped, lf becomes false and
			// another page is requested. On that extra page oldalszam exceeds oldalakSzama, so
			// HasMorePages is false, and the total prints there.
			if (!args.HasMorePages && !lf)
			{
				// The y position is 20 below the last row. With utolsoPont.Y 500, sorIndex 3 and
				// sorMagassag 20, it is 500 + 4*20 + 20 = 600; a negative sorIndex drops the row
				// term. The x position is 15 left of the right corner.
				args.Graphics.DrawString("Итого " + osszesMennyiseg + " изделий", LineInvoker.pathHeader, Brushes.Black, (jobb.X) - 15, utolsoPont.Y + (sorIndex < 0 ? 0 : (sorIndex + 1)) * sorMagassag + 20, LineInvoker.dn);

			}
			else
			{
				lf = false;
				args.HasMorePages = true;
			}
			// With an empty identifier, the footer skips its code line.
			string azonosito = string.Empty;
			LablecNyomtatasa(args, bal, jobb, oldalszam, azonosito);

			// Incremented after drawing, so the next page's header and its continuation check both
			// see the next number.
			oldalszam++;
		}

		private static KeyValuePair<Point, Point> FejlecNyomtatasa(PrintPageEventArgs args)
		{
			string helyseg = "";

			// Passes an empty place name to the shared header routine.
			EmulatorSite.ChangeDatabase(args, false, false, garancia.Uzletadatok.b_, helyseg, true, garancia.Vevo.ChangeDatabase, Adattar.eqo(), false, Szamlatipus.gyartoigarancia);
			Point bal = LineInvoker.dy;
			Point jobb = LineInvoker.dz;

			// Prints the total page count before the current page number, e.g. 2|1/ followed by
			// the Oldal text for page 1 of 2.
			args.Graphics.DrawString(oldalakSzama + "|" + oldalszam + "/" + SzamlaNyelv.Magyar.Oldal, LineInvoker.valuesID, Brushes.Black, LineInvoker.dz.X, bal.Y - 15, LineInvoker.dn);
			ActivityLoader bizonylat = garancia.ChangeDatabase;
			EmulatorSite.ChangeDatabase(args, false, bizonylat, SzamlaNyelv.Magyar, (float)jobb.X, bal, LineInvoker.dx, Szamlatipus.gyartoigarancia, true);
			// Placed relative to the right corner: 190 left of its x, and 32 above the y taken
			// from LineInvoker.
			Aspect.ChangeDatabase(bizonylat.Sorszam, Szamlatipus.gyartoigarancia, Convert.ToInt32(jobb.X) - 190, Convert.ToInt32(LineInvoker.dx.Y) - 32, args);
			// The page handler reuses these corners for both the table and the footer.
			return new KeyValuePair<Point, Point>(bal, jobb);
		}

		/// <summary>
		/// A számla nyomtatásához szükséges keretek rajzolása.
		/// </summary>
		/// <param name="args">Az űrlap nyomtatásra kerülő grafikai felülete.</param>
		/// <param name="bal">Koordináta 1.</param>
		/// <param name="jobb">Koordináta 2.</param>
		private static void LablecNyomtatasa(PrintPageEventArgs args, Point bal, Point jobb, int oldal, string activeId)
		{
			// The footer band is 70 high and its bottom sits on jobb.Y. The left box is 380 wide
			// and the right box takes the rest; with bal.X 40 and jobb.X 800, the right box is
			// also 380.
			int magassag = 70;

			// The code line sits 35 above the band's top, at jobb.Y - 70 - 40 + 5.
			if (!string.IsNullOrEmpty(activeId))
				args.Graphics.DrawString("КОД: " + activeId, LineInvoker.valuesID, Brushes.Black, bal.X + 3, jobb.Y - magassag - 40 + 5);
			args.Graphics.DrawRectangle(LineInvoker.ds, bal.X, jobb.Y - magassag, 380, magassag);
			args.Graphics.DrawRectangle(LineInvoker.ds, bal.X + 380, jobb.Y - magassag, jobb.X - bal.X - 380, magassag);
			args.Graphics.DrawString("Производитель, страна", LineInvoker.valuesID, Brushes.Black, bal.X + 3, jobb.Y - magassag + 5);
			args.Graphics.DrawString("Завод", LineInvoker.valuesID, Brushes.Black, bal.X + 380 + 3, jobb.Y - magassag + 5);

			// Drawn just below the band, at jobb.Y + 5.
			EmulatorSite.ChangeDatabase(args, (float)jobb.X, (float)(jobb.Y + 5), LineInvoker.dn);
		}

		/// <summary>
		/// Beállítja a számla lapjainak számát.
		/// </summary>
		/// <param name="sorokLaponkent">Egy lapra kerülő sorok száma.</param>
		/// <param name="kezdoErtek">Szám, amely a szétosztáshoz szükséges.</param>
		private static void OldalakSzamanakBeallitasa(int sorokLaponkent, int kezdoErtek)
		{
			// Each item adds a weight of 2 to kezdoErtek, then integer division plus one gives the
			// page count. With 20 items: 3 + 40 = 43, 43/40 = 1, so 2 pages. With no items: 3/40 =
			// 0, so 1 page. 18 items still give 1 page and 19 give 2.
			int x = kezdoErtek;
			foreach (var tetel in garancia.Tetelek)
			{
				x = x + 1 + 1;
			}
			oldalakSzama = (x / sorokLaponkent) + 1;
		}
	}
}
