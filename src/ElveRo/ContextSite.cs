/*
 * Prints a paginated delivery-note style list of the items held in a MenuLayout through a
 * PrintDocument. ChangeDatabase stores the data and settings in static fields, resets the page
 * counter to 1 and subscribes PrintPage. Each PrintPage call draws the header, then the item table
 * (through EmulatorSite when elonezet is set, otherwise through PrintItems), then the total and
 * extra note on the last page, then the footer, and finally advances the page counter. Because all
 * state is static, ChangeDatabase must run before printing starts, and a new call starts a fresh
 * job from page 1.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace ElveRo
{
    /// <summary>
    /// Has only static members, so it holds the state of a single print job at a time.
    /// </summary>
    class ContextSite
    {
        /// <summary>
        /// The 1-based number of the page being printed. PrintItems uses it to select which 44-slot
        /// window of item rows belongs on the current page.
        /// </summary>
        static int previousAddress;
        static MenuLayout formData;
        /// <summary>
        /// Chooses how the table is drawn: through EmulatorSite, with the grand total printed on
        /// the last page, or through PrintItems without the total.
        /// </summary>
        static bool elonezet = false;
        /// <summary>
        /// Copied from nyomtatottOldal. When it is negative, PrintItems prints every quantity with
        /// its sign flipped.
        /// </summary>
        static int variablePosition;
        /// <summary>
        /// Each page asks for another page while this value is greater than the current page
        /// number, so it works as the page count.
        /// </summary>
        static int valuesCache;
        /// <summary>
        /// Cleared whenever another page is requested. While it is false, a page with no more pages
        /// after it receives the total and the note.
        /// </summary>
        static bool extraPage = false;
        /// <summary>
        /// Built once per job from the items and currency. Only the EmulatorSite table path reads
        /// it.
        /// </summary>
        static List<ContextSerializer> printItems;
        /// <summary>
        /// Passed by ref to the EmulatorSite table call, so whatever that call leaves here carries
        /// over from one page to the next.
        /// </summary>
        static int parentValues;
        static string megjegyzes;

        public static void ChangeDatabase(
            MenuLayout tetelFormData,
            PrintDocument printDocument,
            int nyomtatottOldal,
            bool elonezetb
            )
        {
            // StandardPrintController sends pages to the printer without the progress dialog that
            // a PrintDocument shows by default.
            printDocument.PrintController = new StandardPrintController();

            previousAddress = 1;

            variablePosition = nyomtatottOldal;

            formData = tetelFormData;
            elonezet = elonezetb;
            printItems = EmulatorSite.ChangeDatabase(tetelFormData.Tetelek, tetelFormData.Penznem, Szamlatipus.szamla);
            megjegyzes = Adattar.ChangeDatabase.SzamlaMegjegyzes;

            // Compared against previousAddress on every page to decide whether HasMorePages is
            // set. megjegyzes goes in by ref and may come back changed.
            valuesCache = LineInvoker.ChangeDatabase(40, 8, null, valuesCache, tetelFormData.Tetelek, ref megjegyzes);

            // The handler is added on every call. It then runs once per page for as long as
            // HasMorePages stays true.
            printDocument.PrintPage += PrintPage;
        }

        static void PrintPage(object activeId, PrintPageEventArgs nameHandle)
        {
            // valuesID is the offset from the table top to the headings, valueSearchMode is the
            // next free row, and valuesMainCache is the row height. PrintItems changes
            // valueSearchMode but leaves the row height at 15.
            int valuesID = 45;
            int valueSearchMode = 0;
            int valuesMainCache = 15;

            PrintHeader(nameHandle, Adattar.ChangeDatabase);

            Point nameMainPosition = LineInvoker.dy;
            Point valuesMainPosition = LineInvoker.dz;

            // The table starts at Y 250. valueSearchTab.Y is 250+45+35 = 330, the same base that
            // PrintItems uses for item rows, so the total and note line up with the item rows.
            Point jsTab = new Point(nameMainPosition.X, 250);
            Point valueSearchTab = new Point(nameMainPosition.X + 10, jsTab.Y + valuesID + 35);

            if (elonezet)
            {
                EmulatorSite.ChangeDatabase(nameHandle, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szallitolevel, false, valuesMainPosition.X, jsTab, LineInvoker.dz.X - LineInvoker.dy.X, valuesID, keretezesModja.keretes);
                // Returns the new table point and, through out parameters, the next free row, the
                // row height and the base point for the lines after the table.
                jsTab = EmulatorSite.ChangeDatabase(nameHandle, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szallitolevel, printItems, formData.Penznem.Tizedesjegy, ref parentValues, previousAddress, nameMainPosition.X, valuesID, valuesMainPosition.X, jsTab, 40, out valueSearchMode, out valuesMainCache, out valueSearchTab, false);
                nameHandle.HasMorePages = valuesCache > previousAddress;
            }
            else
            {
                PrintItems(nameHandle, valuesID, nameMainPosition, ref jsTab, ref valueSearchMode, ref valuesMainCache);
            }

            if (!nameHandle.HasMorePages && !extraPage)
            {
                // Keeps the total off the heading row when nothing was printed. With no items,
                // PrintItems returns row 0, and this raises it to 1.
                valueSearchMode = Math.Max(valueSearchMode, 1);

                if (elonezet)
                {
                    // Drawn one row below the last item. Example: row 5 with height 15 gives Y =
                    // 330 + 6*15 = 420 in the PrintItems path.
                    nameHandle.Graphics.DrawString(
                        ImageToken.ChangeDatabase(270339) +
                        string.Format(LineInvoker.EditForm(formData.Penznem.Tizedesjegy), formData.TeljesOsszeg) +
                        formData.Penznem.Nev,
                        LineInvoker.nameHandle,
                        Brushes.Black,
                        valueSearchTab.X + 730,
                        valueSearchTab.Y + (valueSearchMode + 1) * valuesMainCache,
                        LineInvoker.dn);
                }

                // Continuing the example, the row becomes 7, so the note lands at 330 + 9*15 =
                // 465, three rows below the total.
                valueSearchMode = valueSearchMode + 2;
                nameHandle.Graphics.DrawString(formData.ExtraMegjegyzes,
                    LineInvoker.valuesID,
                    Brushes.Black,
                    nameMainPosition.X + 10,
                    valueSearchTab.Y + (valueSearchMode + 2) * valuesMainCache);
            }
            else
            {
                extraPage = false;
                nameHandle.HasMorePages = true;
            }

            // The footer is drawn on every page, whatever the table path.
            PrintFooter(nameHandle, nameMainPosition, valuesMainPosition);

            // Must come last, so that the next PrintPage and PrintItems see the next page window.
            previousAddress++;
        }

        /// <summary>
        /// Called with the table start point, the ref next-row counter (activeId) and the row
        /// height (nameHandle1). activeId also serves as the per-item row while the loop runs.
        /// </summary>
        static void PrintItems(PrintPageEventArgs nameHandle, int valuesID, Point valuesMainPosition, ref Point valueSearchPosition, ref int activeId, ref int nameHandle1)
        {
            // The five column headings sit 55 units below the table point.
            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(269597), LineInvoker.filterDisposed, Brushes.Black, valueSearchPosition.X + 5, valueSearchPosition.Y + valuesID + 10);
            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(269608), LineInvoker.filterDisposed, Brushes.Black, valueSearchPosition.X + 50, valueSearchPosition.Y + valuesID + 10);
            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(197929), LineInvoker.filterDisposed, Brushes.Black, valueSearchPosition.X + 140, valueSearchPosition.Y + valuesID + 10);
            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(197955), LineInvoker.filterDisposed, Brushes.Black, valueSearchPosition.X + 635, valueSearchPosition.Y + valuesID + 10);
            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(266458), LineInvoker.filterDisposed, Brushes.Black, valueSearchPosition.X + 700, valueSearchPosition.Y + valuesID + 10);

            // nameEditPosition is the printed item ordinal. activeHandle is a running slot counter
            // across all pages, not only this one.
            int nameEditPosition = 0;
            int activeHandle = 0;

            // Item row 0 sits 80 units below the table point, and each row adds nameHandle1.
            Point valuesPosition = new Point(valuesMainPosition.X + 10, valueSearchPosition.Y + valuesID + 35);

            int valueSelectState = 44; //hany tetel fer el egy oldalon
            int formsTextHandle = 0;

            foreach (SzamlaTetel nameID in formData.Tetelek)
            {
                nameEditPosition++;
                activeHandle++;

                string connectionEnd = nameID.ChangeDatabase();
                connectionEnd = LineInvoker.ChangeDatabase(connectionEnd, 90);
                // The number of lines in the prepared text is its newline count plus one. Example:
                // "a\nb" gives 2.
                int nameContentHandle = 1;
                for (int i = 0; i < connectionEnd.Length; i++)
                {
                    if (connectionEnd[i] == '\n')
                    {
                        nameContentHandle++;
                    }
                }

                // An item is drawn on this page when its number plus its text lines plus one fits
                // below previousAddress * 44, and either it starts at or after the page's first
                // slot or it starts earlier but still ends inside this page. Example, page 2:
                // slots run 44 to 88, so an item at slot 40 with 4 text lines (40+4+1=45) is drawn
                // here.
                if (activeHandle + nameContentHandle + 1 <= previousAddress * valueSelectState && activeHandle >= (previousAddress - 1) * valueSelectState ||
                    activeHandle <= (previousAddress - 1) * valueSelectState && activeHandle + nameContentHandle + 1 <= previousAddress * valueSelectState && activeHandle + nameContentHandle + 1 > (previousAddress - 1) * valueSelectState)
                {
                    // Turns the global slot into a row on this page. Example: page 2, slot 42
                    // gives -2, so the item began before this page and is drawn at row 1.
                    // formsTextHandle becomes 3, which shifts every following item down by 3 rows.
                    activeId = activeHandle - valueSelectState * (previousAddress - 1);
                    if (activeId < 1)
                    {
                        formsTextHandle = -activeId + 1;
                        activeId = 1;
                    }
                    else
                    {
                        activeId = activeId + formsTextHandle;
                    }
                    // The ordinal, article number and name share the item's row, and the wrapped
                    // text starts one row below it.
                    nameHandle.Graphics.DrawString(nameEditPosition + ImageToken.ChangeDatabase(68917), LineInvoker.valuesID, Brushes.Black, valuesPosition.X, valuesPosition.Y + activeId * nameHandle1);
                    nameHandle.Graphics.DrawString(nameID.Tetel.Cikkszam, LineInvoker.valuesID, Brushes.Black, valuesPosition.X + 25, valuesPosition.Y + activeId * nameHandle1);
                    nameHandle.Graphics.DrawString(nameID.Tetel.Megnevezes, LineInvoker.valuesID, Brushes.Black, valuesPosition.X + 125, valuesPosition.Y + activeId * nameHandle1);
                    nameHandle.Graphics.DrawString(connectionEnd, LineInvoker.valuesID, Brushes.Black, valuesPosition.X + 25, valuesPosition.Y + activeId * nameHandle1 + nameHandle1);

                    // The same format string is used in both branches; only the sign of the
                    // quantity differs.
                    if (ContextSite.variablePosition < 0)
                    {
                        nameHandle.Graphics.DrawString(Convert.ToString(string.Format(ImageToken.ChangeDatabase(249378), -nameID.Mennyiseg)), LineInvoker.valuesID, Brushes.Black, valuesPosition.X + 665, valuesPosition.Y + activeId * nameHandle1, LineInvoker.dn);
                    }
                    else
                    {
                        nameHandle.Graphics.DrawString(Convert.ToString(string.Format(ImageToken.ChangeDatabase(249378), nameID.Mennyiseg)), LineInvoker.valuesID, Brushes.Black, valuesPosition.X + 665, valuesPosition.Y + activeId * nameHandle1, LineInvoker.dn);
                    }
                    nameHandle.Graphics.DrawString(nameID.Tetel.MennyisegiEgyseg.ToString(), LineInvoker.valuesID, Brushes.Black, valuesPosition.X + 705, valuesPosition.Y + activeId * nameHandle1, LineInvoker.dn);
                }
                // Each item takes its text lines plus one slot, because the increment at the top
                // of the loop adds the title slot. Example: a 1-line item moves the counter from 1
                // to 2, and the next item starts at 3.
                activeHandle = activeHandle + nameContentHandle;
            }

            // Gives the caller the first free row after the last item on this page, using the same
            // page offset and shift as the rows above.
            activeId = activeHandle - valueSelectState * (previousAddress - 1) + formsTextHandle;
            if (valuesCache > previousAddress)
            {
                nameHandle.HasMorePages = true;
            }
            else
            {
                nameHandle.HasMorePages = false;
            }
        }

        static void PrintHeader(PrintPageEventArgs nameHandle, UzletAdatok nameClient)
        {
            // Reads formData, so it depends on ChangeDatabase having run.
            ActivityLoader valueTask = formData.ChangeDatabase;

            EmulatorSite.ChangeDatabase(nameHandle, false, nameClient.b_, ImageToken.ChangeDatabase(272405), true, formData.Vevo.ChangeDatabase, BelsaVia.Adattar.eqo(), true);
            EmulatorSite.ChangeDatabase(nameHandle, false, valueTask, SzamlaNyelv.Magyar, LineInvoker.dz.X, LineInvoker.dy, LineInvoker.dx, Szamlatipus.szallitolevel, true);
            // Placed 190 units left of the right edge and 25 units above the dx point.
            Aspect.ChangeDatabase(valueTask.Sorszam, Szamlatipus.szallitolevel, Convert.ToInt32(LineInvoker.dz.X) - 190, Convert.ToInt32(LineInvoker.dx.Y) - 25, nameHandle);
        }

        static void PrintFooter(PrintPageEventArgs nameHandle, Point valueSearchPosition, Point valuesMainPosition)
        {
            // An 80-unit-high band on the bottom edge, split into a 380-wide left box and a right
            // box that runs to the right edge.
            int valuesID = 80;
            int activeId = valuesMainPosition.Y - valuesID;
            nameHandle.Graphics.DrawRectangle(LineInvoker.ds, valueSearchPosition.X, activeId, 380, valuesID);
            nameHandle.Graphics.DrawRectangle(LineInvoker.ds, valueSearchPosition.X + 380, activeId, valuesMainPosition.X - valueSearchPosition.X - 380, valuesID);
            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(264210), LineInvoker.valuesID, Brushes.Black, valueSearchPosition.X + 3, activeId + 5);
            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(264229), LineInvoker.valuesID, Brushes.Black, valueSearchPosition.X + 380 + 3, activeId + 5);
            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(267756), LineInvoker.valuesID, Brushes.Black, valueSearchPosition.X + 3, activeId + 35);
            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(269685), LineInvoker.valuesID, Brushes.Black, valueSearchPosition.X + 3, activeId + 50);
            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(267756), LineInvoker.valuesID, Brushes.Black, valueSearchPosition.X + 380 + 3, activeId + 35);
            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(269685), LineInvoker.valuesID, Brushes.Black, valueSearchPosition.X + 380 + 3, activeId + 50);

            // Each box gets the same label 30 units down, near its right side at X+320 and X+700.
            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(269696), LineInvoker.valuesID, Brushes.Black, valueSearchPosition.X + 320, activeId + 30);

            nameHandle.Graphics.DrawString(ImageToken.ChangeDatabase(269696), LineInvoker.valuesID, Brushes.Black, valueSearchPosition.X + 700, activeId + 30);
            // Drawn 5 units below the footer boxes, aligned to the right edge X.
            EmulatorSite.ChangeDatabase(nameHandle, valuesMainPosition.X, activeId + valuesID + 5, LineInvoker.dn);
        }
    }
}
