/*
 * Draws an invoice or receipt onto a landscape print page with GDI+ DrawString calls, placed on a
 * fixed row grid where every y is BalFelso.Y plus LineHeight times a row counter. Each section
 * method takes the current row, moves it forward with pre-increments as it draws, and returns the
 * last row it used. A caller chains the sections in order (header, date and number block, item
 * header, items, totals, footer), passing each result into the next call. There is an invoice
 * variant, with VAT columns and net, VAT and gross totals, and a non-invoice variant that shows
 * gross amounts only. The class keeps no mutable state of its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Nyomtatas
{
    class BlokkNyomtato_Landscape : BlokkNyomtatoStatic
    {
        /// <summary>
        /// Dotted rule drawn across the page width above a header title.
        /// </summary>
        public static readonly string SorelvalasztoPont = "..................................................................................";
        /// <summary>
        /// Dashed rule used as the separator between sections and around the item table.
        /// </summary>
        public static readonly string SorelvalasztoVonal = "----------------------------------------------------------------------------------";
        /// <summary>
        /// Vertical distance per row. Row n sits at y = 5 + 12·n, so row 3 is drawn at y = 41.
        /// </summary>
        public static readonly int LineHeight = 12;
        /// <summary>
        /// Left anchor for the layout. Its X is the left margin and its Y is the top of row 0.
        /// </summary>
        public static readonly Point BalFelso = new Point(5, 5);
        /// <summary>
        /// Only X is read: 570 is the right edge for right-aligned text. (JobbFelso.X - BalFelso.X)
        /// / 2 = 565 / 2 = 282 under integer division, which is the centre and middle column used
        /// throughout.
        /// </summary>
        public static readonly Point JobbFelso = new Point(570, 5);

        public static void Nyomtat(AbsztraktSzamla asz, PrintDocument pd, int peldanySzam, bool szamlat)
        {
            pd.DefaultPageSettings.Landscape = true;
        }

        /// <summary>
        /// Returns the last row used. With a title, the dotted rule takes row 0 and the title row
        /// 1, and the counter moves to 2. The issuer block then uses rows 3–8 and the counter ends
        /// at 9. The buyer column uses rows 3–6, so the result is max(9, 6) = 9. Without a title
        /// the issuer uses rows 1–6 and the result is 7. A null vevo leaves old_sorSzamolasa below
        /// sorSzamolasa, so the issuer height wins.
        /// </summary>
        internal static int FejlecNyomtatasa(PrintPageEventArgs ev, SzamlaKiallito szamlaKiallito, Vevo vevo, string fejlecCim)
        {
            int sorSzamolasa = 0;

            if (!string.IsNullOrEmpty(fejlecCim))
            {
                // The rule sits at row 0 with no increment, so it shares the top line with
                // BalFelso.Y.
                ev.Graphics.DrawString(SorelvalasztoPont, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y);
                ev.Graphics.DrawString(fejlecCim, Focim, Brushes.Black, (JobbFelso.X - BalFelso.X) / 2, BalFelso.Y + LineHeight * ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);
                // Leaves one blank row between the title and the parties.
                sorSzamolasa++;
            }

            int old_sorSzamolasa = sorSzamolasa;
            ev.Graphics.DrawString("Kiállító:", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString(szamlaKiallito.Nev, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString(szamlaKiallito.Irszam + ", " + szamlaKiallito.Varos, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString(szamlaKiallito.UtcaHazszam, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Asz.: " + szamlaKiallito.Adoszam, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Számlaszám:" + szamlaKiallito.Szamlaszam, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            // Adds a blank row after the issuer's bank account line. The buyer block is shorter
            // and never gets this row.
            sorSzamolasa++;

            if (vevo != null)
            {
                // Starts the buyer column from the row before the issuer block, so "Vevő:" shares
                // a row with "Kiállító:". The buyer column starts at the middle of the page, to
                // the right of the issuer column.
                int old_sorSzamolasa2 = old_sorSzamolasa;
                ev.Graphics.DrawString("Vevő:", BetuAtlag, Brushes.Black, (JobbFelso.X - BalFelso.X) / 2, BalFelso.Y + LineHeight * ++old_sorSzamolasa2);
                ev.Graphics.DrawString(vevo.Nev, BetuAtlag, Brushes.Black, (JobbFelso.X - BalFelso.X) / 2 + 10, BalFelso.Y + LineHeight * ++old_sorSzamolasa2);
                ev.Graphics.DrawString(vevo.Irszam + ", " + vevo.Varos, BetuAtlag, Brushes.Black, (JobbFelso.X - BalFelso.X) / 2 + 10, BalFelso.Y + LineHeight * ++old_sorSzamolasa2);
                ev.Graphics.DrawString(vevo.UtcaHazszam, BetuAtlag, Brushes.Black, (JobbFelso.X - BalFelso.X) / 2 + 10, BalFelso.Y + LineHeight * ++old_sorSzamolasa2);
                // Copies the buyer's last row back so the Math.Max below compares both column
                // heights.
                old_sorSzamolasa = old_sorSzamolasa2;
            }
            return Math.Max(sorSzamolasa, old_sorSzamolasa);
        }

        /// <summary>
        /// Skips one blank row, then prints the issue date on the left and the number right-aligned
        /// at x = 570 on the same row. Returns that row.
        /// </summary>
        private static int KeltSzamlaszamNyomtatasa(PrintPageEventArgs ev, int sorSzamolasa, DateTime kelt, string szamlaszam)
        {
            sorSzamolasa++;
            ev.Graphics.DrawString("Kelt: " + kelt.ToShortDateString(), BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("N°.: " + szamlaszam, BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            return sorSzamolasa;
        }
        /// <summary>
        /// Prints a rule followed by label/value pairs, with labels at x = 15 and values at x =
        /// 155. A date equal to DateTime.MinValue means it was not given and its row is left out.
        /// With both dates present the block takes six rows: the rule, number, date, completion,
        /// due date and payment method.
        /// </summary>
        internal static int KeltSzamlaszamNyomtatasa(PrintPageEventArgs ev, int sorSzamolasa, DateTime kelt, string szamlaszam, DateTime teljHat, DateTime fizHat, FizetesiMod fizMod)
        {
            SorelvalasztoVonalatNyomtat(ev, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Számla sorszáma: ", BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString(szamlaszam, BetuAtlag, Brushes.Black, BalFelso.X + 150, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString("Számla kelte: ", BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString(kelt.ToShortDateString(), BetuAtlag, Brushes.Black, BalFelso.X + 150, BalFelso.Y + LineHeight * sorSzamolasa);
            if (teljHat != DateTime.MinValue)
            {
                ev.Graphics.DrawString("Teljesítés: ", BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
                ev.Graphics.DrawString(teljHat.ToShortDateString(), BetuAtlag, Brushes.Black, BalFelso.X + 150, BalFelso.Y + LineHeight * sorSzamolasa);
            }
            if (fizHat != DateTime.MinValue)
            {
                ev.Graphics.DrawString("Fizetési hat.: ", BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
                ev.Graphics.DrawString(fizHat.ToShortDateString(), BetuAtlag, Brushes.Black, BalFelso.X + 150, BalFelso.Y + LineHeight * sorSzamolasa);
            }
            ev.Graphics.DrawString("Fizetési mód: ", BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            // The payment method text comes from MainWindow.GetDescription, not from
            // fizMod.ToString().
            ev.Graphics.DrawString(MainWindow.GetDescription(fizMod), BetuAtlag, Brushes.Black, BalFelso.X + 150, BalFelso.Y + LineHeight * sorSzamolasa);

            return sorSzamolasa;
        }

        /// <summary>
        /// Unlike the other methods, this takes an absolute y coordinate rather than a row number,
        /// so callers convert the row themselves.
        /// </summary>
        internal static void SorelvalasztoVonalatNyomtat(PrintPageEventArgs ev, int y)
        {
            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, y);
        }

        /// <summary>
        /// Column header for the non-invoice item list, four rows in all. The price, quantity and
        /// total labels share one row, matching the second row of each item printed by
        /// TetelekNyomtatasaNemSzamla.
        /// </summary>
        private static int TetelFejlecSorNyomtatasaNemSzamla(PrintPageEventArgs ev, int sorSzamolasa)
        {
            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("VTSZ/SZJ, Megnevezés", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Br.egységár", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Mennyiség", BetuAtlag, Brushes.Black, BalFelso.X + 110, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString("Br.összes", BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);

            return sorSzamolasa;
        }

        /// <summary>
        /// Column header for the invoice item list, in the smaller font. The second header row
        /// roughly lines up with the per-item offsets in TetelekNyomtatasaSzamla. Returns the row
        /// of the closing rule.
        /// </summary>
        private static int TetelFejlecSorNyomtatasaSzamla(PrintPageEventArgs ev, int sorSzamolasa)
        {
            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Sorsz.", BetuKicsi, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Megnevezés", BetuKicsi, Brushes.Black, BalFelso.X + 50, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString("Nettó ár", BetuKicsi, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Menny.", BetuKicsi, Brushes.Black, BalFelso.X + 70, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString(" N.össz", BetuKicsi, Brushes.Black, BalFelso.X + 100, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString("ÁFA%", BetuKicsi, Brushes.Black, BalFelso.X + 150, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString(" ÁFA tart.", BetuKicsi, Brushes.Black, BalFelso.X + 175, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString("Br.össz", BetuKicsi, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);

            return sorSzamolasa;
        }

        /// <summary>
        /// Each item takes two rows: the 1-based number and name, then price, quantity, unit and
        /// gross value. An empty sequence draws nothing and returns the input row unchanged. Three
        /// items advance the counter by 6.
        /// </summary>
        internal static int TetelekNyomtatasaNemSzamla(PrintPageEventArgs ev, int sorSzamolasa, IEnumerable<MegjelenitettSzamlaTetel> msztk, int tizedesjegyek)
        {
            int sorszam = 0;
            foreach (MegjelenitettSzamlaTetel mszt in msztk)
            {
                sorszam++;
                ev.Graphics.DrawString(sorszam.ToString() + ". " + mszt.Megnevezes, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
                // Only the unit price is rounded, to tizedesjegyek digits. The gross value on this
                // row is printed as stored.
                ev.Graphics.DrawString(Math.Round(mszt.BruttoEgysegar, tizedesjegyek).ToString(), BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
                // Right-aligned so the quantity ends at x = 145, just before the unit, which
                // starts at x = 150.
                ev.Graphics.DrawString(mszt.Mennyiseg.ToString(), BetuAtlag, Brushes.Black, BalFelso.X + 140, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(mszt.MennyEgyseg, BetuAtlag, Brushes.Black, BalFelso.X + 145, BalFelso.Y + LineHeight * sorSzamolasa);
                ev.Graphics.DrawString(mszt.BruttoErtek.ToString(), BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            }
            return sorSzamolasa;
        }

        /// <summary>
        /// Invoice variant with two rows per item, plus one closing rule after the loop. An empty
        /// sequence still draws that rule and advances the counter by 1.
        /// </summary>
        private static int TetelekNyomtatasaSzamla(PrintPageEventArgs ev, int sorSzamolasa, IEnumerable<MegjelenitettSzamlaTetel> msztk)
        {
            int sorszam = 0;
            foreach (MegjelenitettSzamlaTetel mszt in msztk)
            {
                sorszam++;
                ev.Graphics.DrawString(sorszam.ToString() + ".", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
                // The VTSZ/SZJ code and its ", " separator are added only when the code is
                // non-empty. Otherwise the line is the name alone.
                ev.Graphics.DrawString((string.IsNullOrEmpty(mszt.Vtszszj) ? string.Empty : mszt.Vtszszj + ", ") + mszt.Megnevezes, BetuAtlag, Brushes.Black, BalFelso.X + 15, BalFelso.Y + LineHeight * sorSzamolasa);
                ev.Graphics.DrawString(mszt.NettoEgysegar.ToString(), BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
                // The quantity ends at x = 88 and the unit starts at x = 90, the same pairing as
                // in the non-invoice list but shifted left to make room for the VAT columns.
                ev.Graphics.DrawString(mszt.Mennyiseg.ToString(), BetuAtlag, Brushes.Black, BalFelso.X + 83, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(mszt.MennyEgyseg, BetuAtlag, Brushes.Black, BalFelso.X + 85, BalFelso.Y + LineHeight * sorSzamolasa);
                ev.Graphics.DrawString(mszt.NettoErtek.ToString(), BetuAtlag, Brushes.Black, BalFelso.X + 110, BalFelso.Y + LineHeight * sorSzamolasa);
                ev.Graphics.DrawString(mszt.Afa.ToString(), BetuAtlag, Brushes.Black, BalFelso.X + 155, BalFelso.Y + LineHeight * sorSzamolasa);
                ev.Graphics.DrawString(mszt.AfaErtek.ToString(), BetuAtlag, Brushes.Black, BalFelso.X + 180, BalFelso.Y + LineHeight * sorSzamolasa);
                ev.Graphics.DrawString(mszt.BruttoErtek.ToString(), BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            }
            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);

            return sorSzamolasa;
        }
        /// <summary>
        /// Non-invoice totals: a rule, the gross figure with the currency name, and the amount in
        /// words on the next row. Returns the row of the words.
        /// </summary>
        private static int OsszegzesNyomtatasa(PrintPageEventArgs ev, Penznem penznem, int sorSzamolasa, double bruttoOsszesen)
        {
            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Bruttó összes:", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString(bruttoOsszesen.ToString() + " " + penznem.Nev, BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even number,
            // so 1234.5 becomes 1234 in words while the figure above shows 1234.5. Totals outside
            // the Int32 range throw OverflowException before the conversion to long.
            ev.Graphics.DrawString(NTSConverter.MoneyToString(Convert.ToInt32(bruttoOsszesen)), BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            return sorSzamolasa;
        }

        /// <summary>
        /// Invoice totals use n + 4 rows for n VAT rates: net, one row per rate, gross in the
        /// larger font, a blank row, and the words. The net and VAT figures are printed without a
        /// currency name.
        /// </summary>
        private static int OsszegzesNyomtatasa(PrintPageEventArgs ev, int sorSzamolasa, double bruttoOsszesen, double nettoOsszesen, Osszegzes osszegzes, Penznem penznem)
        {
            ev.Graphics.DrawString("Nettó összes:", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString(nettoOsszesen.ToString(), BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            // Rates are printed in the order OsszegzesLista yields them. An empty list prints no
            // VAT rows.
            foreach (OsszegzesTetel ot in osszegzes.OsszegzesLista)
            {
                ev.Graphics.DrawString("ÁFA " + ot.Afakulcs + "%:", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
                ev.Graphics.DrawString(ot.AfaOsszesen.ToString(), BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            }
            ev.Graphics.DrawString("Bruttó összes:", BetuNagy, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString(bruttoOsszesen.ToString() + " " + penznem.Nev, BetuNagy, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            // Blank row that keeps the larger gross line from crowding the words below it.
            sorSzamolasa++;
            // Uses the same Convert.ToInt32 rounding and Int32 range limit as the shorter
            // overload.
            ev.Graphics.DrawString(NTSConverter.MoneyToString(Convert.ToInt32(bruttoOsszesen)), BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            return sorSzamolasa;
        }

        /// <summary>
        /// Adds a blank row and a centred small-font remark when ExtraMegjegyzes is not the empty
        /// string, then draws the common footer. sorSzamolasa is passed by value, so the remark's
        /// rows carry into the call below.
        /// </summary>
        private static void LablecNyomtatasa(PrintPageEventArgs ev, int sorSzamolasa, string elado, int osszPeldany, int peldany, string eredetiMasolat, string ExtraMegjegyzes)
        {
            if (ExtraMegjegyzes != "")
            {
                sorSzamolasa++;
                ev.Graphics.DrawString(ExtraMegjegyzes, BetuKicsi, Brushes.Black, (JobbFelso.X - BalFelso.X) / 2, BalFelso.Y + LineHeight * ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);
            }

            LablecNyomtatasa(ev, sorSzamolasa, elado, osszPeldany, peldany, eredetiMasolat);
        }

        /// <summary>
        /// Draws the shop remark if one is set, two signature lines, the copy and seller line, and
        /// a centred credit line. It returns nothing, so it has to be the last section drawn on the
        /// page.
        /// </summary>
        private static void LablecNyomtatasa(PrintPageEventArgs ev, int sorSzamolasa, string elado, int osszPeldany, int peldany, string eredetiMasolat)
        {
            if (Adattar.UzletAdatok.BlokkMegjegyzes != "")
            {
                // Two blank rows above the shop remark. The remark itself goes on the third row.
                sorSzamolasa += 2;
                ev.Graphics.DrawString(Adattar.UzletAdatok.BlokkMegjegyzes, BetuAtlag, Brushes.Black, (JobbFelso.X - BalFelso.X) / 2, BalFelso.Y + LineHeight * ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);
            }
            // Three blank rows leave space to sign above the dotted lines.
            sorSzamolasa += 3;
            ev.Graphics.DrawString("................", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("................", BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString("Kiállító", BetuAtlag, Brushes.Black, BalFelso.X + 30, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Átvevő", BetuAtlag, Brushes.Black, BalFelso.X + 200, BalFelso.Y + LineHeight * sorSzamolasa);
            // Four blank rows. The next draw uses sorSzamolasa without incrementing, so the copy
            // line lands on the fourth row below the labels.
            sorSzamolasa += 4;

            // -1 marks a print with no copy count. Only the seller name is shown then, moved to
            // the left edge.
            if (osszPeldany != -1)
            {
                // Prints osszPeldany before the slash and peldany after it. The original/copy
                // label goes on the row below.
                ev.Graphics.DrawString("Példány: " + osszPeldany + "/" + peldany, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * sorSzamolasa);
                ev.Graphics.DrawString("Eladó: " + elado, BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(eredetiMasolat, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            }
            else
            {
                ev.Graphics.DrawString("Eladó: " + elado, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * sorSzamolasa);
            }
            // Blank row, then the credit line centred at x = 282 on the row after it.
            sorSzamolasa++;
            ev.Graphics.DrawString("Készült az BelsaVia számlázóval.  www.szamlazo.example", BetuAtlag, Brushes.Black, (JobbFelso.X - BalFelso.X) / 2, BalFelso.Y + LineHeight * ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);
        }
    }
}
