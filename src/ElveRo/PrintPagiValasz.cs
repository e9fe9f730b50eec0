/*
 * Prints customer invoice lists through System.Drawing.Printing, with two static classes that each
 * keep the state of one print job across PrintPage calls. ClientEventArgs takes a list of
 * invoices, counts the pages up front, sends the job straight to the printer from the user
 * settings, and on each page draws a header, as many whole invoice blocks as fit, and a
 * page-number footer. TextFileEventArgs sets up one collective invoice on a caller-supplied
 * PrintDocument and only subscribes its handler, so the caller must start printing. On its pages
 * the item rows come from EmulatorSite, and a summary by rate is added only on the last page.
 * Because all fields are static, one job of each class must finish before the next setup call
 * resets them.
 */
using System;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Drawing;
using BelsaVia;
using BelsaVia.Szamlak;
using ElveRo;

namespace ElveRo
{
	internal class ClientEventArgs
	{
		/// <summary>
		/// Set by ChangeDatabase and read by every drawing method; DrawHeader reads element 0 for
		/// the customer name.
		/// </summary>
		private static List<Gyujtoszamla> invoices;
		private static PrintDocument document;
		/// <summary>
		/// Computed once before printing by CountPages and shown in each footer.
		/// </summary>
		private static int pageCount;
		/// <summary>
		/// The next free line on the current page; it goes back to 0 when a page is ended.
		/// </summary>
		private static int currentLine;
		/// <summary>
		/// How many invoices, counted from the start of the list, are fully drawn; later pages skip
		/// that many.
		/// </summary>
		private static int printedCount;

		/// <summary>
		/// Starts at 1 and goes up by one each time DrawInvoices ends a page.
		/// </summary>
		private static int currentPage = 1;

		private static int linesPerPage = 87;

		/// <summary>
		/// Extra lines added to each invoice's size when deciding whether it fits on the page.
		/// </summary>
		private static int headerLines = 8;

		/// <summary>
		/// Resets the static state for a new job, so the counters from an earlier run don't carry
		/// over. Document.Print then runs synchronously, calling Document_PrintPage once per page
		/// until HasMorePages is left false. StandardPrintController prints without the status
		/// dialog.
		/// </summary>
		public static void ChangeDatabase(List<Gyujtoszamla> invoices)
		{
			document = new PrintDocument();
			document.PrintController = new StandardPrintController();
			// Text drawn with this format is aligned to the far side of its point, so the date,
			// quantity and amount columns end at their x positions.
			LineInvoker.dn.Alignment = StringAlignment.Far;
			currentLine = 0;
			printedCount = 0;
			currentPage = 1;
			ClientEventArgs.invoices = invoices;
			// Must run after invoices is set, since it walks that list.
			pageCount = CountPages();
			document.PrinterSettings.PrinterName = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;
			// If the named printer is not valid, nothing is printed and a message is shown
			// instead.
			if (document.PrinterSettings.IsValid)
			{
				document.PrintPage += new PrintPageEventHandler(Document_PrintPage);
				document.Print();
			}
			else
			{
				MainWindow.eya(ImageToken.ChangeDatabase(270857));
			}
		}

		/// <summary>
		/// Estimates the page count with a size of headerLines + 1 + item count per invoice. An
		/// invoice that does not fit in what is left starts a new page. Example: three invoices of
		/// 30 items are 39 lines each; two fit (78 ≤ 87), and the third gives 117 &gt; 87, so pages
		/// becomes 2 and linesOnPage restarts at 39.
		/// </summary>
		private static int CountPages()
		{
			int pages = 1;
			int linesOnPage = 0;
			using (List<Gyujtoszamla>.Enumerator enumerator = invoices.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Gyujtoszamla invoice = enumerator.Current;
					int lines = headerLines + 1;
					lines += invoice.Tetelek.Count;
					if (lines + linesOnPage <= linesPerPage)
					{
						linesOnPage += lines;
					}
					else
					{
						pages++;
						// The invoice that did not fit is counted as the first block of the new
						// page.
						linesOnPage = lines;
					}
				}
			}
			return pages;
		}

		/// <summary>
		/// Each page gets the same header, then the invoice blocks that fit, then the footer at
		/// (400, 1100).
		/// </summary>
		private static void Document_PrintPage(object sender, PrintPageEventArgs e)
		{
			Point point = new Point(400, 1100);
			DrawHeader(e);
			DrawInvoices(e);
			// DrawFooter reads the HasMorePages value that DrawInvoices has just set, so it has to
			// run after DrawInvoices.
			DrawFooter(e, point);
		}

		private static void DrawHeader(PrintPageEventArgs e)
		{
			e.Graphics.DrawString(ImageToken.ChangeDatabase(270906), LineInvoker.parentValues, Brushes.Black, 275f, 20f);
			// The customer name is always taken from the first invoice, so the list is expected to
			// hold at least one invoice.
			e.Graphics.DrawString(ImageToken.ChangeDatabase(270955) + invoices[0].Vevo.Partnernev, LineInvoker.parentValues, Brushes.Black, 25f, 50f);
			e.Graphics.DrawString(MainWindow.ChangeDatabase.ChangeDatabase.TeljesNev, LineInvoker.activeData, Brushes.Black, 25f, 70f);
		}

		private static void DrawInvoices(PrintPageEventArgs e)
		{
			int top = 90;
			int lineHeight = 12;
			int left = 20;
			int indent = 20;
			int index = 0;
			using (List<Gyujtoszamla>.Enumerator enumerator = invoices.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Gyujtoszamla invoice = enumerator.Current;
					index++;
					// Invoices already drawn on earlier pages have index ≤ printedCount and are
					// passed over.
					if (printedCount < index)
					{
						// The size checked is headerLines plus what CountLines returns; it has to
						// wrap the text the same way as the drawing below.
						int invoiceLines = headerLines + CountLines(invoice);
						int endLine = invoiceLines + currentLine;
						// If the whole invoice block does not fit in the lines left on this page,
						// the page is ended before anything of it is drawn, and the same invoice
						// is tried again at line 0 on the next page. An invoice that is longer
						// than linesPerPage on its own is printed as it is on a page of its own.
						if (endLine > linesPerPage && currentLine > 0)
						{
							currentLine = 0;
							currentPage++;
							e.HasMorePages = true;
							return;
						}
						// The invoice is drawn from a local line counter, so currentLine only
						// moves on once the whole block is done.
						int line = currentLine;
						int itemNumber = 0;
						using (List<SzamlaTetel>.Enumerator itemEnumerator = invoice.Tetelek.GetEnumerator())
						{
							while (itemEnumerator.MoveNext())
							{
								SzamlaTetel item = itemEnumerator.Current;
								itemNumber++;
								// Columns are at x offsets 40 for the numbered name, 270 for the
								// date, 450 for the quantity, 460 for the unit, 640 for the unit
								// gross value and 770 for value × quantity. The amounts are
								// rounded to the currency's decimals.
								e.Graphics.DrawString(itemNumber + ImageToken.ChangeDatabase(264180) + item.Tetel.Megnevezes, LineInvoker.valuesID, Brushes.Black, left + indent, top + line * lineHeight);
								e.Graphics.DrawString(invoice.Kelt.Date.ToShortDateString(), LineInvoker.valuesID, Brushes.Black, left + 250, top + line * lineHeight, LineInvoker.dn);
								e.Graphics.DrawString(item.Mennyiseg.ToString(), LineInvoker.valuesID, Brushes.Black, left + 430, top + line * lineHeight, LineInvoker.dn);
								e.Graphics.DrawString(item.Tetel.MennyisegiEgyseg.Nev, LineInvoker.valuesID, Brushes.Black, left + 440, top + line * lineHeight);
								e.Graphics.DrawString(Math.Round(item.BruttoErtek, invoice.Penznem.Tizedesjegy) + ImageToken.ChangeDatabase(5595), LineInvoker.valuesID, Brushes.Black, left + 620, top + line * lineHeight, LineInvoker.dn);
								e.Graphics.DrawString(Math.Round(item.BruttoErtek * item.Mennyiseg, invoice.Penznem.Tizedesjegy) + ImageToken.ChangeDatabase(5595), LineInvoker.valuesID, Brushes.Black, left + 750, top + line * lineHeight, LineInvoker.dn);
								line++;
								string description = item.ChangeDatabase();
								description = LineInvoker.ChangeDatabase(description, 90);
								e.Graphics.DrawString(description, LineInvoker.valuesID, Brushes.Black, left + indent + 10, top + line * lineHeight);
								// A wrapped description takes one line plus one per newline, so
								// "a\nb" takes 2 lines.
								int descriptionLines = 1;
								int i = 0;
								while (i < description.Length)
								{
									if (description[i] == '\n')
									{
										descriptionLines++;
									}
									i++;
								}
								line += descriptionLines;
							}
						}
						e.Graphics.DrawString(ImageToken.ChangeDatabase(264140) + invoice.TeljesOsszeg + ImageToken.ChangeDatabase(5595), LineInvoker.pathHeader, Brushes.Black, left + 750, top + line * lineHeight, LineInvoker.dn);
						// Two lines are left between the total and the separator line.
						line += 2;
						e.Graphics.DrawLine(LineInvoker.ds, 20, top + line * lineHeight, 800, top + line * lineHeight);
						currentLine += line + 2 - currentLine;
						printedCount++;
					}
				}
			}
		}

		/// <summary>
		/// Counts the item lines and description lines that DrawInvoices draws for one invoice, not
		/// including the header or the total line. It wraps the text at width 90 as it is drawn.
		/// </summary>
		private static int CountLines(Gyujtoszamla invoice)
		{
			// The result is, for each item, one line plus the description's newline count plus
			// one.
			int lines = 0;
			using (List<SzamlaTetel>.Enumerator enumerator = invoice.Tetelek.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SzamlaTetel item = enumerator.Current;
					lines++;
					string description = item.ChangeDatabase();
					description = LineInvoker.ChangeDatabase(description, 90);
					int descriptionLines = 1;
					int i = 0;
					while (i < description.Length)
					{
						if (description[i] == '\n')
						{
							descriptionLines++;
						}
						i++;
					}
					lines += descriptionLines;
				}
			}
			return lines;
		}

		/// <summary>
		/// While more pages follow, currentPage has already been advanced past the page being
		/// drawn, so one is taken off. For example, when page 1 ends, currentPage is 2 and the
		/// footer shows 1. On the last page, currentPage is used as it is.
		/// </summary>
		private static void DrawFooter(PrintPageEventArgs e, Point position)
		{
			if (e.HasMorePages)
			{
				e.Graphics.DrawString(pageCount + ImageToken.ChangeDatabase(249165) + (currentPage - 1) + ImageToken.ChangeDatabase(265124), LineInvoker.valuesID, Brushes.Black, position);
			}
			else
			{
				e.Graphics.DrawString(pageCount + ImageToken.ChangeDatabase(249165) + currentPage + ImageToken.ChangeDatabase(265124), LineInvoker.valuesID, Brushes.Black, position);
			}
			// Called at (800, 1180), offset 400 and 80 from the page-number position.
			EmulatorSite.ChangeDatabase(e, position.X + 400, position.Y + 80);
		}
	}

	/// <summary>
	/// Prints one collective invoice: a header, item rows over as many pages as needed, a summary
	/// by rate on the last page, and a boxed footer on every page.
	/// </summary>
	internal class TextFileEventArgs
	{
		/// <summary>
		/// Keyed by the rate value; it is handed to the page-count call in ChangeDatabase and is
		/// later read by DrawSummary.
		/// </summary>
		private static Dictionary<double, List<SzamlaTetel>> vatGroups;
		private static Gyujtoszamla invoice;
		private static int currentPage;
		private static int pageCount;
		/// <summary>
		/// Passed by ref to the row-drawing call, so the next page carries on from where the last
		/// one stopped.
		/// </summary>
		private static int printedItems;
		/// <summary>
		/// Format string built from the currency's decimal places, used for every amount in the
		/// summary.
		/// </summary>
		private static string amountFormat;

		private static string pendingText = string.Empty;

		/// <summary>
		/// Only sets up state and subscribes the handler on the caller's document; printing starts
		/// when the caller prints that document.
		/// </summary>
		public static void ChangeDatabase(Gyujtoszamla collectiveInvoice, PrintDocument document, int count)
		{
			document.PrintController = new StandardPrintController();
			LineInvoker.dn.Alignment = StringAlignment.Far;
			LineInvoker.dp.Alignment = StringAlignment.Center;
			invoice = collectiveInvoice;
			amountFormat = LineInvoker.EditForm(invoice.Penznem.Tizedesjegy);
			vatGroups = new Dictionary<double, List<SzamlaTetel>>();
			currentPage = 1;
			printedItems = 0;
			// The page count is worked out once, before any page is drawn, and pendingText is
			// passed by ref to that call.
			pageCount = LineInvoker.ChangeDatabase(44, 0, vatGroups, pageCount, invoice.Tetelek, ref pendingText);
			document.PrintPage += new PrintPageEventHandler(Document_PrintPage);
		}

		private static void Document_PrintPage(object sender, PrintPageEventArgs e)
		{
			int rowHeight = 45;
			Point position = new Point(LineInvoker.du, 250);
			DrawHeader(e, position, rowHeight);
			Point left = LineInvoker.dy;
			Point right = LineInvoker.dz;
			int marginX = LineInvoker.du;
			int lastRow;
			int rowSpacing;
			Point summaryPosition;
			// Draws this page's item rows starting at position. It reports the last row, the row
			// spacing and the summary position through the out arguments, which DrawSummary uses.
			position = EmulatorSite.ChangeDatabase(e, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szamla, EmulatorSite.ChangeDatabase(invoice.Tetelek, invoice.Penznem, Szamlatipus.szamla), invoice.Penznem.Tizedesjegy, ref printedItems, currentPage, marginX, rowHeight, (float)right.X, position, 44, out lastRow, out rowSpacing, out summaryPosition, false);
			// More pages follow while the page count exceeds the page now being drawn. For
			// example, with 3 pages this is true on pages 1 and 2.
			if (pageCount > currentPage)
			{
				e.HasMorePages = true;
			}
			else
			{
				e.HasMorePages = false;
			}
			if (!e.HasMorePages)
			{
				DrawSummary(e, summaryPosition, rowSpacing, lastRow, left, right);
			}
			else
			{
				e.HasMorePages = true;
			}
			DrawFooter(e, left, right, currentPage);
			// Advanced after the footer, so the footer shows the page just drawn.
			currentPage++;
		}

		private static void DrawHeader(PrintPageEventArgs e, Point tablePosition, int rowHeight)
		{
			EmulatorSite.ChangeDatabase(e, false, invoice.Uzletadatok.b_, ImageToken.ChangeDatabase(270974), true, invoice.Vevo.ChangeDatabase, Adattar.eqo(), true);
			Point right = LineInvoker.dz;
			Point left = LineInvoker.dy;
			EmulatorSite.ChangeDatabase(e, false, invoice.ChangeDatabase, SzamlaNyelv.Magyar, (float)right.X, left, LineInvoker.dx, Szamlatipus.bizomanyikihelyezes, true);
			// Placed 220 units left of the right point's x and 38 above LineInvoker.dx's y.
			Aspect.ChangeDatabase(invoice.ChangeDatabase.Sorszam, Szamlatipus.gyujtoszamla, Convert.ToInt32(right.X) - 220, Convert.ToInt32(LineInvoker.dx.Y) - 38, e);
			EmulatorSite.ChangeDatabase(e, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szamla, false, right.X, tablePosition, LineInvoker.dz.X - LineInvoker.dy.X, rowHeight, keretezesModja.keretes);
		}

		/// <summary>
		/// Lays out the summary in rows of rowHeight below position: a heading row, one row per
		/// rate, then total rows. Each row index is turned into a y from position.Y.
		/// </summary>
		private static void DrawSummary(PrintPageEventArgs e, Point position, int rowHeight, int row, Point left, Point right)
		{
			// A negative last-row value is raised to 0 before the first increment, so the summary
			// starts at least one row below position.
			if (row < 0)
			{
				row = 0;
			}
			row++;
			e.Graphics.DrawLine(LineInvoker.ds, left.X, position.Y + (row + 2) * rowHeight - rowHeight, right.X, position.Y + (row + 2) * rowHeight - rowHeight);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(270999), LineInvoker.valuesID, Brushes.Black, position.X, position.Y + row * rowHeight + 20);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(271018), LineInvoker.valuesID, Brushes.Black, position.X + 150, position.Y + row * rowHeight + 20);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(271041), LineInvoker.valuesID, Brushes.Black, position.X + 320, position.Y + row * rowHeight + 20);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(271070), LineInvoker.valuesID, Brushes.Black, position.X + 490, position.Y + row * rowHeight + 20);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(271095), LineInvoker.valuesID, Brushes.Black, position.X + 650, position.Y + row * rowHeight + 20);
			double netTotal = 0.0;
			double discountedTotal = 0.0;
			double vatTotal = 0.0;
			double grossTotal = 0.0;
			row++;
			e.Graphics.DrawLine(LineInvoker.ds, left.X, position.Y + (row + 2) * rowHeight - 5, right.X, position.Y + (row + 2) * rowHeight - 5);
			using (Dictionary<double, List<SzamlaTetel>>.Enumerator enumerator = vatGroups.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<double, List<SzamlaTetel>> group = enumerator.Current;
					row++;
					double net = LineInvoker.exr(group.Key, vatGroups);
					double gross = LineInvoker.EditForm(group.Key, vatGroups);
					double vat = LineInvoker.QuoteNode(group.Key, vatGroups);
					double discountPercent = invoice.Kedvezmeny;
					// The discount is stored as a negative amount. For example, net 1000 with a 10
					// percent discount gives -100, so the discounted net is 900.
					double discount = 0.0 - (net * discountPercent / 100.0);
					double discountedNet = net + discount;
					netTotal += net;
					discountedTotal += discountedNet;
					vatTotal += vat;
					grossTotal += gross;
					e.Graphics.DrawLine(LineInvoker.ds, left.X + 10, position.Y + (row + 2) * rowHeight - rowHeight - 5, right.X - 10, position.Y + (row + 2) * rowHeight - rowHeight - 5);
					// Each rate takes two row steps: one for its separator line and one for its
					// values.
					row++;
					e.Graphics.DrawString(Convert.ToString(string.Format(ImageToken.ChangeDatabase(249378), group.Key)) + ImageToken.ChangeDatabase(248973), LineInvoker.valuesID, Brushes.Black, left.X + 70, position.Y + row * rowHeight + rowHeight - 5, LineInvoker.dn);
					e.Graphics.DrawString($"{string.Format(amountFormat, net)}{ImageToken.ChangeDatabase(5595)}", LineInvoker.valuesID, Brushes.Black, left.X + 220, position.Y + row * rowHeight + rowHeight - 5, LineInvoker.dn);
					e.Graphics.DrawString($"{string.Format(amountFormat, discountedNet)}{ImageToken.ChangeDatabase(5595)}", LineInvoker.valuesID, Brushes.Black, left.X + 400, position.Y + row * rowHeight + rowHeight - 5, LineInvoker.dn);
					e.Graphics.DrawString($"{string.Format(amountFormat, vat)}{ImageToken.ChangeDatabase(5595)}", LineInvoker.valuesID, Brushes.Black, left.X + 580, position.Y + row * rowHeight + rowHeight - 5, LineInvoker.dn);
					e.Graphics.DrawString($"{string.Format(amountFormat, gross)}{ImageToken.ChangeDatabase(5595)}", LineInvoker.valuesID, Brushes.Black, left.X + 740, position.Y + row * rowHeight + rowHeight - 5, LineInvoker.dn);
				}
			}
			row++;
			e.Graphics.DrawLine(LineInvoker.ds, left.X + 10, position.Y + (row + 2) * rowHeight - rowHeight - 3, right.X - 10, position.Y + (row + 2) * rowHeight - rowHeight - 3);
			e.Graphics.DrawLine(LineInvoker.ds, left.X + 10, position.Y + (row + 2) * rowHeight - rowHeight, right.X - 10, position.Y + (row + 2) * rowHeight - rowHeight);
			row++;
			e.Graphics.DrawString(ImageToken.ChangeDatabase(264140), LineInvoker.valuesID, Brushes.Black, left.X + 70, position.Y + (row + 1) * rowHeight, LineInvoker.dn);
			e.Graphics.DrawString($"{string.Format(amountFormat, netTotal)}{ImageToken.ChangeDatabase(5595)}", LineInvoker.valuesID, Brushes.Black, left.X + 220, position.Y + (row + 1) * rowHeight, LineInvoker.dn);
			e.Graphics.DrawString($"{string.Format(amountFormat, discountedTotal)}{ImageToken.ChangeDatabase(5595)}", LineInvoker.valuesID, Brushes.Black, left.X + 400, position.Y + (row + 1) * rowHeight, LineInvoker.dn);
			e.Graphics.DrawString($"{string.Format(amountFormat, vatTotal)}{ImageToken.ChangeDatabase(5595)}", LineInvoker.valuesID, Brushes.Black, left.X + 580, position.Y + (row + 1) * rowHeight, LineInvoker.dn);
			e.Graphics.DrawString($"{string.Format(amountFormat, grossTotal)}{ImageToken.ChangeDatabase(5595)}", LineInvoker.valuesID, Brushes.Black, left.X + 740, position.Y + (row + 1) * rowHeight, LineInvoker.dn);
			row++;
			e.Graphics.DrawString(ImageToken.ChangeDatabase(271120), LineInvoker.activeData, Brushes.Black, left.X + 600, position.Y + (row + 1) * rowHeight, LineInvoker.dn);
			// The gross total is drawn a second time, on its own row in LineInvoker.activeData.
			e.Graphics.DrawString($"{string.Format(amountFormat, grossTotal)}{ImageToken.ChangeDatabase(5595)}", LineInvoker.activeData, Brushes.Black, left.X + 740, position.Y + (row + 1) * rowHeight, LineInvoker.dn);
			// The text block is placed three rows below the last summary row.
			EmulatorSite.ChangeDatabase(e, left.X + 10, position.Y + (row + 1) * rowHeight + rowHeight * 3, invoice.ExtraMegjegyzes + ImageToken.ChangeDatabase(265270) + invoice.Uzletadatok.SzamlaMegjegyzes, invoice.Uzletadatok);
		}

		/// <summary>
		/// Draws four boxes, 60 high, ending at the right point's y, with widths 180, 180, 230 and
		/// the rest up to right.X. With left.X 20 and right.X 800, the last box runs from 610 to
		/// 800, 190 wide.
		/// </summary>
		private static void DrawFooter(PrintPageEventArgs e, Point left, Point right, int page)
		{
			int top = right.Y - 60;
			e.Graphics.DrawRectangle(LineInvoker.ds, left.X, top, 180, 60);
			e.Graphics.DrawRectangle(LineInvoker.ds, left.X + 180, top, 180, 60);
			e.Graphics.DrawRectangle(LineInvoker.ds, left.X + 360, top, 230, 60);
			e.Graphics.DrawRectangle(LineInvoker.ds, left.X + 590, top, right.X - 590 - left.X, 60);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(264210), LineInvoker.valuesID, Brushes.Black, left.X + 3, top + 5);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(264229), LineInvoker.valuesID, Brushes.Black, left.X + 183, top + 5);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(269967), LineInvoker.valuesID, Brushes.Black, left.X + 363, top + 5);
			e.Graphics.DrawString(invoice.Raktar.Nev, LineInvoker.valuesID, Brushes.Black, left.X + 363, top + 15);
			e.Graphics.DrawString(MainWindow.ChangeDatabase.ChangeDatabase.TeljesNev, LineInvoker.valuesID, Brushes.Black, left.X + 363, top + 25);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(270012), LineInvoker.valuesID, Brushes.Black, left.X + 593, top + 5);
			e.Graphics.DrawString(ImageToken.ChangeDatabase(270047), LineInvoker.valuesID, Brushes.Black, left.X + 593, top + 22);
			// Drawn just below the boxes, at top + 65, as is the call that follows.
			e.Graphics.DrawString(ImageToken.ChangeDatabase(265391), LineInvoker.valuesID, Brushes.Black, left.X, top + 65);
			EmulatorSite.ChangeDatabase(e, right.X, top + 65, LineInvoker.dn);
		}
	}
}
