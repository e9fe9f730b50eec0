/*
 * Lays out the rows of a printed invoice page with System.Drawing, one section per method: header
 * with issuer and buyer, dates and payment terms, item lines in gross or net form, VAT legend,
 * totals and a closing footer. Every drawing method takes the last row index already used, draws
 * each new row at y = 5 + 12 * row, and returns the last row it filled, so a caller can stack
 * sections by passing each result into the next call. Text goes in a left column at x 5, a right
 * column at x 570 drawn with format LineInvoker.dn, or a middle point at x 282 drawn with
 * LineInvoker.dp. The static layout constants, the fonts inherited from BuilderTree and the shared
 * note in BelsaVia.Adattar.ChangeDatabase are the only state the methods share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Adattar;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    /// <summary>
    /// Only static layout members; deriving from BuilderTree gives unqualified access to the Font
    /// fields (parentValues, nameHandle, valuesCache) passed to every DrawString call.
    /// </summary>
    internal class ReferenceType : BuilderTree
    {
        /// <summary>
        /// Heading text drawn at the top-left corner, and only when the header method gets a
        /// non-empty title.
        /// </summary>
        public static readonly string previousAddress = "Útmutató a kitöltéshez";
        /// <summary>
        /// Dashed separator written as text, so its printed width depends on the font rather than
        /// on the page width.
        /// </summary>
        public static readonly string variablePosition = "------------------------------------------------";
        /// <summary>
        /// Row height in page units; row n is drawn at y = mz.Y + my * n, so row 3 lands at 5 + 36
        /// = 41.
        /// </summary>
        public static readonly int my = 12;
        /// <summary>
        /// Top-left origin; X is the left column edge and Y the offset added to every row.
        /// </summary>
        public static readonly Point mz = new Point(5, 5);
        /// <summary>
        /// Only X is read, as the right column position; halfway between the columns is (570 - 5) /
        /// 2 = 282 with integer division.
        /// </summary>
        public static readonly Point na = new Point(570, 5);

        public static void ChangeDatabase(AbsztraktSzamla previousAddress, PrintDocument variablePosition, int valuesCache, bool parentValues)
        {
            // Switches the document to landscape; no other page setting is touched here.
            variablePosition.DefaultPageSettings.Landscape = true;
        }

        /// <summary>
        /// Draws the page header: an optional title, the issuer block on the left and, when a buyer
        /// is given, the buyer block on the right starting on the same row, then returns the lower
        /// of the two ends.
        /// </summary>
        internal static int ChangeDatabase(PrintPageEventArgs previousAddress, IconDictionary variablePosition, EmulatorEditor valuesCache, string parentValues)
        {
            // Row counter that the pre-increments below advance before each line is drawn.
            int num = 0;
            if (!string.IsNullOrEmpty(parentValues))
            {
                // The heading uses mz.Y with no row offset, so it sits on row 0 above everything
                // else.
                previousAddress.Graphics.DrawString(ReferenceType.previousAddress, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)ReferenceType.mz.Y);
                // The title goes on row 1 at the midpoint x 282; the pre-increment leaves num at
                // 1.
                previousAddress.Graphics.DrawString(parentValues, BuilderTree.mo, (Brush)Brushes.Black, (float)((ReferenceType.na.X - ReferenceType.mz.X) / 2), (float)(ReferenceType.mz.Y + ReferenceType.my * ++num), LineInvoker.dp);
                // Leaves an empty row under the title, so the issuer label starts on row 3.
                ++num;
            }
            // Remembers the row before the issuer label so the buyer column can begin level with
            // it.
            int num1 = num;
            previousAddress.Graphics.DrawString("Számla kiállító:", BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++num));
            previousAddress.Graphics.DrawString(variablePosition.Nev, BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 10), (float)(ReferenceType.mz.Y + ReferenceType.my * ++num));
            previousAddress.Graphics.DrawString(variablePosition.Irszam + " " + variablePosition.Varos, BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 10), (float)(ReferenceType.mz.Y + ReferenceType.my * ++num));
            // Street line of the issuer, read from its ChangeDatabase member.
            previousAddress.Graphics.DrawString(variablePosition.ChangeDatabase, BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 10), (float)(ReferenceType.mz.Y + ReferenceType.my * ++num));
            previousAddress.Graphics.DrawString("Ad.szám: " + variablePosition.Adoszam, BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 10), (float)(ReferenceType.mz.Y + ReferenceType.my * ++num));
            previousAddress.Graphics.DrawString("Bank szla.szám: " + variablePosition.Szamlaszam, BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 10), (float)(ReferenceType.mz.Y + ReferenceType.my * ++num));
            // A blank row after the six issuer lines is counted into the result.
            ++num;
            // Without a buyer the issuer end (blank row included) is the header end; with no title
            // that is row 7.
            if (valuesCache == null)
                return num;
            // Buyer lines use their own counter num1 and are drawn in the right column with format
            // dn.
            previousAddress.Graphics.DrawString("Vevő:", BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++num1), LineInvoker.dn);
            previousAddress.Graphics.DrawString(valuesCache.Nev, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++num1), LineInvoker.dn);
            previousAddress.Graphics.DrawString(valuesCache.Irszam + " " + valuesCache.Varos, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++num1), LineInvoker.dn);
            previousAddress.Graphics.DrawString(valuesCache.UtcaHazszam, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++num1), LineInvoker.dn);
            // With a title the issuer ends at row 9 (after its blank row) and the buyer at row 6,
            // so 9 is returned; the taller column decides where the next section may start.
            return Math.Max(num, num1);
        }

        /// <summary>
        /// Skips one row, then writes the performance date on the left and the payment account
        /// number on the right of the same row; starting from 9 it draws on row 11 and returns 11.
        /// </summary>
        private static int ChangeDatabase(PrintPageEventArgs previousAddress, int variablePosition, DateTime valuesCache, string parentValues)
        {
            ++variablePosition;
            previousAddress.Graphics.DrawString("Teljesítés dátuma: " + valuesCache.ToShortDateString(), BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            previousAddress.Graphics.DrawString("Fiz.szla.szám: " + parentValues, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition), LineInvoker.dn);
            return variablePosition;
        }

        /// <summary>
        /// Draws the payment terms: a separator, payment method and deadline, up to two optional
        /// dates, then the text for the FizetesiMod value; returns the last row drawn.
        /// </summary>
        internal static int ChangeDatabase(PrintPageEventArgs previousAddress, int variablePosition, DateTime valuesCache, string parentValues, DateTime activeId, DateTime nameHandle, FizetesiMod activeData)
        {
            // The separator overload takes an absolute y, not a row index, so the row is converted
            // here with mz.Y + my * row.
            ReferenceType.ChangeDatabase(previousAddress, ReferenceType.mz.Y + ReferenceType.my * ++variablePosition);
            previousAddress.Graphics.DrawString("Fizetési mód:", BuilderTree.parentValues, Brushes.Black, (float)(ReferenceType.mz.X + 10), (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            // Values in this block sit 150 units right of the margin, next to their labels at
            // margin + 10.
            previousAddress.Graphics.DrawString(parentValues, BuilderTree.parentValues, Brushes.Black, (float)(ReferenceType.mz.X + 150), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            previousAddress.Graphics.DrawString("Fizetési határidő:", BuilderTree.parentValues, Brushes.Black, (float)(ReferenceType.mz.X + 10), (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            previousAddress.Graphics.DrawString(valuesCache.ToShortDateString(), BuilderTree.parentValues, Brushes.Black, (float)(ReferenceType.mz.X + 150), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            // DateTime.MinValue means the date is absent; its row is left out and the rows below
            // move up.
            if (activeId != DateTime.MinValue)
            {
                previousAddress.Graphics.DrawString("Utalással fizetendő:", BuilderTree.parentValues, Brushes.Black, (float)(ReferenceType.mz.X + 10), (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
                previousAddress.Graphics.DrawString(activeId.ToShortDateString(), BuilderTree.parentValues, Brushes.Black, (float)(ReferenceType.mz.X + 150), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            }
            if (nameHandle != DateTime.MinValue)
            {
                previousAddress.Graphics.DrawString("Legalább összeg teljesítése:", BuilderTree.parentValues, Brushes.Black, (float)(ReferenceType.mz.X + 10), (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
                previousAddress.Graphics.DrawString(nameHandle.ToShortDateString(), BuilderTree.parentValues, Brushes.Black, (float)(ReferenceType.mz.X + 150), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            }
            previousAddress.Graphics.DrawString("Kivetitő:", BuilderTree.parentValues, Brushes.Black, (float)(ReferenceType.mz.X + 10), (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            // The enum value is turned into display text by MainWindow.ChangeDatabase.
            previousAddress.Graphics.DrawString(MainWindow.ChangeDatabase((Enum)activeData), BuilderTree.parentValues, Brushes.Black, (float)(ReferenceType.mz.X + 150), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            return variablePosition;
        }

        /// <summary>
        /// Draws the dashed separator at the given y in page units; callers that count rows must
        /// convert first.
        /// </summary>
        internal static void ChangeDatabase(PrintPageEventArgs previousAddress, int variablePosition) =>
            previousAddress.Graphics.DrawString(ReferenceType.variablePosition, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)variablePosition);

        /// <summary>
        /// Draws the approval block between two separators: a confirmation line, then one row
        /// holding three labels; advances four rows and returns the row of the closing separator.
        /// </summary>
        private static int DrawApprovalBlock(PrintPageEventArgs previousAddress, int variablePosition)
        {
            previousAddress.Graphics.DrawString(ReferenceType.variablePosition, BuilderTree.parentValues, Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            previousAddress.Graphics.DrawString("Teljesítést igazolom!", BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            previousAddress.Graphics.DrawString("Számlát ellenőrizte:", BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            // Shares the row above, 110 units right of the margin.
            previousAddress.Graphics.DrawString("Kiállította:", BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 110), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            // Right column entry on that same row.
            previousAddress.Graphics.DrawString("Tervezett esedékesség:", BuilderTree.parentValues, Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition), LineInvoker.dn);
            previousAddress.Graphics.DrawString(ReferenceType.variablePosition, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            return variablePosition;
        }

        /// <summary>
        /// Draws the VAT key between two separators in font nameHandle: a header row with two
        /// labels and a row of five category labels across the page; advances four rows.
        /// </summary>
        private static int EditForm(PrintPageEventArgs previousAddress, int variablePosition)
        {
            previousAddress.Graphics.DrawString(ReferenceType.variablePosition, BuilderTree.parentValues, Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            // The key text uses nameHandle while the separators keep the parentValues font.
            previousAddress.Graphics.DrawString("Áfa alapja:", BuilderTree.nameHandle, Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            previousAddress.Graphics.DrawString("Áfakulcs", BuilderTree.nameHandle, Brushes.Black, (float)(ReferenceType.mz.X + 50), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            previousAddress.Graphics.DrawString("Nemzetközi", BuilderTree.nameHandle, Brushes.Black, (float)(ReferenceType.mz.X + 10), (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            previousAddress.Graphics.DrawString("belföldi", BuilderTree.nameHandle, Brushes.Black, (float)(ReferenceType.mz.X + 70), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            previousAddress.Graphics.DrawString("FCA", BuilderTree.nameHandle, Brushes.Black, (float)(ReferenceType.mz.X + 100), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            previousAddress.Graphics.DrawString("SIT", BuilderTree.nameHandle, Brushes.Black, (float)(ReferenceType.mz.X + 150), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            previousAddress.Graphics.DrawString("EU átálló", BuilderTree.nameHandle, Brushes.Black, (float)(ReferenceType.mz.X + 175), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            previousAddress.Graphics.DrawString("Mentes-17 %", BuilderTree.nameHandle, Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition), LineInvoker.dn);
            previousAddress.Graphics.DrawString(ReferenceType.variablePosition, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            return variablePosition;
        }

        /// <summary>
        /// Draws the item list in gross form, two rows per item: a numbered name, then the rounded
        /// gross unit price, quantity, unit and gross line value; an empty sequence draws nothing
        /// and returns the starting row unchanged.
        /// </summary>
        internal static int ChangeDatabase(
          PrintPageEventArgs previousAddress,
          int variablePosition,
          IEnumerable<ContextSerializer> valuesCache,
          int parentValues)
        {
            // One-based item number, counted apart from the row index.
            int num = 0;
            foreach (ContextSerializer serializer in valuesCache)
            {
                ++num;
                previousAddress.Graphics.DrawString(num.ToString() + ".    " + serializer.Megnevezes, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
                // Rounds the gross unit price to parentValues decimal places, e.g. 1234.5678 with
                // 2 prints 1234.57; a negative digit count makes Math.Round throw
                // ArgumentOutOfRangeException.
                previousAddress.Graphics.DrawString(Math.Round(serializer.BruttoEgysegar, parentValues).ToString(), BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
                // Quantity is placed at margin + 140 with format dn, and the unit five units
                // further right on the same row.
                previousAddress.Graphics.DrawString(serializer.Mennyiseg.ToString(), BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 140), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition), LineInvoker.dn);
                previousAddress.Graphics.DrawString(serializer.MennyEgyseg, BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 145), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
                previousAddress.Graphics.DrawString(serializer.BruttoErtek.ToString(), BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition), LineInvoker.dn);
            }
            return variablePosition;
        }

        /// <summary>
        /// Draws the item list in net form, two rows per item (number and name, then net unit
        /// price, quantity, unit, net value, VAT rate, VAT amount and gross value) and closes with
        /// a separator.
        /// </summary>
        private static int ChangeDatabase(
          PrintPageEventArgs previousAddress,
          int variablePosition,
          IEnumerable<ContextSerializer> valuesCache)
        {
            int num = 0;
            foreach (ContextSerializer serializer in valuesCache)
            {
                ++num;
                previousAddress.Graphics.DrawString(num.ToString() + ". ", BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
                // A null or empty Vtszszj adds no prefix and no extra space before the name.
                previousAddress.Graphics.DrawString((string.IsNullOrEmpty(serializer.Vtszszj) ? string.Empty : serializer.Vtszszj + " ") + serializer.Megnevezes, BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 15), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
                // The second row of each item starts 10 units in from the margin.
                previousAddress.Graphics.DrawString(serializer.NettoEgysegar.ToString(), BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 10), (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
                previousAddress.Graphics.DrawString(serializer.Mennyiseg.ToString(), BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 83), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition), LineInvoker.dn);
                previousAddress.Graphics.DrawString(serializer.MennyEgyseg, BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 85), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
                previousAddress.Graphics.DrawString(serializer.NettoErtek.ToString(), BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 110), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
                previousAddress.Graphics.DrawString(serializer.Afa.ToString(), BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 155), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
                previousAddress.Graphics.DrawString(serializer.AfaErtek.ToString(), BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 180), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
                previousAddress.Graphics.DrawString(serializer.BruttoErtek.ToString(), BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition), LineInvoker.dn);
            }
            // The closing separator is drawn even when there are no items.
            previousAddress.Graphics.DrawString(ReferenceType.variablePosition, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            return variablePosition;
        }

        /// <summary>
        /// Draws a short totals block: separator, the "Összesen:" label with amount and currency
        /// name on the right, then a text line built from the amount; advances three rows.
        /// </summary>
        private static int ChangeDatabase(
          PrintPageEventArgs previousAddress,
          Penznem variablePosition,
          int valuesCache,
          double parentValues)
        {
            previousAddress.Graphics.DrawString(ReferenceType.variablePosition, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++valuesCache));
            previousAddress.Graphics.DrawString("Összesen:", BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++valuesCache));
            previousAddress.Graphics.DrawString(parentValues.ToString() + " " + variablePosition.Nev, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * valuesCache), LineInvoker.dn);
            // Convert.ToInt32 rounds half to even, so 1234.5 becomes 1234 and 1235.5 becomes 1236,
            // and it throws OverflowException outside the int range; the whole number is passed to
            // WindowSettings.ChangeDatabase.
            previousAddress.Graphics.DrawString(WindowSettings.ChangeDatabase((long)Convert.ToInt32(parentValues)), BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++valuesCache));
            return valuesCache;
        }

        /// <summary>
        /// Draws the VAT totals: the overall VAT, one row per entry of OsszegzesLista, then the
        /// grand total in font valuesCache, a blank row and the text line built from the grand
        /// total.
        /// </summary>
        private static int ChangeDatabase(
          PrintPageEventArgs previousAddress,
          int variablePosition,
          double valuesCache,
          double parentValues,
          MemoryLayout activeId,
          Penznem nameHandle)
        {
            // parentValues is the VAT sum and valuesCache the grand total here.
            previousAddress.Graphics.DrawString("Áfa összesen:", BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            previousAddress.Graphics.DrawString(parentValues.ToString(), BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition), LineInvoker.dn);
            // One row per summary entry, its rate as a percentage on the left and its VAT amount
            // on the right; an empty list adds no rows.
            foreach (FileSerializer serializer in activeId.OsszegzesLista)
            {
                previousAddress.Graphics.DrawString("   " + serializer.Afakulcs + "% ", BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
                previousAddress.Graphics.DrawString(serializer.AfaOsszesen.ToString(), BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition), LineInvoker.dn);
            }
            // The grand total row uses the BuilderTree.valuesCache font instead of parentValues.
            previousAddress.Graphics.DrawString("Összesen:", BuilderTree.valuesCache, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            previousAddress.Graphics.DrawString(valuesCache.ToString() + " " + nameHandle.Nev, BuilderTree.valuesCache, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition), LineInvoker.dn);
            // Leaves a blank row between the total and its text form.
            ++variablePosition;
            // Same half-to-even rounding and overflow rule as in the short totals block.
            previousAddress.Graphics.DrawString(WindowSettings.ChangeDatabase((long)Convert.ToInt32(valuesCache)), BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            return variablePosition;
        }

        /// <summary>
        /// Prints an optional note at the midpoint, then hands the row on to the footer method,
        /// which finishes the page and returns nothing.
        /// </summary>
        private static void ChangeDatabase(
          PrintPageEventArgs previousAddress,
          int variablePosition,
          string valuesCache,
          int parentValues,
          int activeId,
          string nameHandle,
          string activeData)
        {
            // Only the exact empty string skips the note; when printed it costs a blank row and a
            // text row, both carried into the footer.
            if (activeData != "")
            {
                ++variablePosition;
                previousAddress.Graphics.DrawString(activeData, BuilderTree.nameHandle, Brushes.Black, (float)((ReferenceType.na.X - ReferenceType.mz.X) / 2), (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition), LineInvoker.dp);
            }
            // The row is passed by value, so the footer starts below the note only because the
            // increments above happen first.
            ReferenceType.EditForm(previousAddress, variablePosition, valuesCache, parentValues, activeId, nameHandle);
        }

        /// <summary>
        /// Draws the page footer: copy count and destinations, the printed-by line with optional
        /// modification data, and a centered closing sentence.
        /// </summary>
        private static void EditForm(
          PrintPageEventArgs previousAddress,
          int variablePosition,
          string valuesCache,
          int parentValues,
          int activeId,
          string nameHandle)
        {
            // The shared note from BelsaVia.Adattar.ChangeDatabase is printed only when non-empty,
            // leaving two blank rows above it.
            if (BelsaVia.Adattar.ChangeDatabase.BlokkMegjegyzes != "")
            {
                variablePosition += 2;
                previousAddress.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.BlokkMegjegyzes, BuilderTree.parentValues, (Brush)Brushes.Black, (float)((ReferenceType.na.X - ReferenceType.mz.X) / 2), (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition), LineInvoker.dp);
            }
            // Three blank rows before the copy count.
            variablePosition += 3;
            // The same copy-count text goes in both columns on one row.
            previousAddress.Graphics.DrawString("Készült 2 3/1-es példányban", BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            previousAddress.Graphics.DrawString("Készült 2 3/1-es példányban", BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition), LineInvoker.dn);
            // The next row lists the two copy destinations at margin + 30 and margin + 200.
            previousAddress.Graphics.DrawString("1-Eredeti vevőnek", BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 30), (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            previousAddress.Graphics.DrawString("2-Számlatömb", BuilderTree.parentValues, (Brush)Brushes.Black, (float)(ReferenceType.mz.X + 200), (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            // Four blank rows follow; the next row is drawn at this index without a further
            // increment.
            variablePosition += 4;
            // -1 means no later modification: only the printed-by line is drawn, in the left
            // column instead of the right.
            if (parentValues != -1)
            {
                // Modification details sit on the left, with the printer name on the same row at
                // the right and the text in nameHandle on the row below.
                previousAddress.Graphics.DrawString("Utólagosan módosítva:" + parentValues + "-en " + activeId, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
                previousAddress.Graphics.DrawString("Nyomtatta: " + valuesCache, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.na.X, (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition), LineInvoker.dn);
                previousAddress.Graphics.DrawString(nameHandle, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition));
            }
            else
                previousAddress.Graphics.DrawString("Nyomtatta: " + valuesCache, BuilderTree.parentValues, (Brush)Brushes.Black, (float)ReferenceType.mz.X, (float)(ReferenceType.mz.Y + ReferenceType.my * variablePosition));
            // A blank row, then the closing sentence at the midpoint x 282 with format dp.
            ++variablePosition;
            previousAddress.Graphics.DrawString("A számlát kiállító szerv bírságolatlanul törölendő!", BuilderTree.parentValues, (Brush)Brushes.Black, (float)((ReferenceType.na.X - ReferenceType.mz.X) / 2), (float)(ReferenceType.mz.Y + ReferenceType.my * ++variablePosition), LineInvoker.dp);
        }
    }
}
