/*
 * Lays out a simplified invoice on a narrow receipt page by stacking text lines under
 * BlokkNyomtatoStatic's geometry. Nyomtat stores the invoice and copy number in static fields,
 * passes the same invoice to BlokkNyomtatoStatic, and attaches PdPrintPageSzamlat to the document.
 * It does not print, so the caller has to call Print afterwards. The page handler carries a line
 * index through a series of helpers. Each helper draws at BalFelso.Y + LineHeight × index and
 * returns the index it reached, and that value is passed into the next helper.
 */
using BelsaVia.Szamlak;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Collections.Generic;

namespace BelsaVia.Nyomtatas
{
    class BlokkEgyszerusitettSzamla
    {
        /// <summary>
        /// Copy number given by the caller. It is shown on the "Példány" line and passed to
        /// GetEredetiMasolat.
        /// </summary>
        private static int _peldany;
        private static Szamla _nyomtatandoBizonylat;

        /// <summary>
        /// Only prepares the state and the handler: peldanySzam and asz must be final before the
        /// caller starts Print.
        /// </summary>
        public static void Nyomtat(Szamla asz, PrintDocument pd, int peldanySzam, bool szamlat)
        {
            _peldany = peldanySzam;
            _nyomtatandoBizonylat = asz;
            FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
            FormazasiBeallitasok.CenterAlign.Alignment = StringAlignment.Center;
            // Gives BlokkNyomtatoStatic its own reference to the same invoice that this class
            // prints.
            BlokkNyomtatoStatic._nyomtatandoBizonylat = _nyomtatandoBizonylat;

            NyomtatSzamlat(pd);
        }

        private static void NyomtatSzamlat(PrintDocument pd)
        {
            // Attaches the handler without calling Print.
            pd.PrintController = new StandardPrintController();
            pd.PrintPage += new PrintPageEventHandler(PdPrintPageSzamlat);
        }

        /// <summary>
        /// Draws the whole invoice on one page, since HasMorePages is never set. A `++sorSzamolasa`
        /// inside a call moves to the next line before drawing. Calls that use the index without
        /// incrementing it draw on the current line.
        /// </summary>
        private static void PdPrintPageSzamlat(object sender, PrintPageEventArgs e)
        {
            int sorSzamolasa = 0;

            sorSzamolasa = BlokkNyomtatoStatic.FejlecNyomtatasa(e, _nyomtatandoBizonylat.Uzletadatok.SzamlaKiallito, _nyomtatandoBizonylat.Vevo.Vevo, "EGYSZERŰSÍTETT SZÁMLA");
            // DateTime.MinValue is passed for both date arguments.
            sorSzamolasa = BlokkNyomtatoStatic.KeltSzamlaszamNyomtatasa(e, sorSzamolasa, _nyomtatandoBizonylat.Kelt, _nyomtatandoBizonylat.SorszamTeljes, System.DateTime.MinValue, System.DateTime.MinValue, _nyomtatandoBizonylat.FizetesiMod);
            sorSzamolasa = TetelFejlecSorNyomtatasaSzamla(e, sorSzamolasa);
            sorSzamolasa = TetelekNyomtatasaNemSzamla(e, sorSzamolasa, _nyomtatandoBizonylat.NyomtatottSzamla.Szamlatetelek, _nyomtatandoBizonylat.Penznem.Tizedesjegy);

            // Leaves one blank line before the separator.
            sorSzamolasa++;

            e.Graphics.DrawString(BlokkNyomtatoStatic.SorelvalasztoVonal, BlokkNyomtatoStatic.BetuAtlag, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa);

            // Aggregate carries the line index through SorKetSzelereNyomtat, one call per VAT
            // summary entry. Each call starts from the index the previous one returned. An empty
            // list leaves the index unchanged.
            sorSzamolasa = _nyomtatandoBizonylat.NyomtatottSzamla.Osszegzes.OsszegzesLista.Aggregate(sorSzamolasa, delegate (int current, OsszegzesTetel osszegz)
            {
                return BlokkNyomtatoStatic.SorKetSzelereNyomtat(e, current, BlokkNyomtatoStatic.BetuAtlag, "ÁFA tartalom " + osszegz.Afakulcs.ToString() + " %", osszegz.BruttoErtek.ToString());
            });

            sorSzamolasa++;

            // The label is drawn on a new line. The amount and currency sign are drawn
            // right-aligned at JobbFelso.X on that same line, in the large font.
            e.Graphics.DrawString("Fizetendő:", BlokkNyomtatoStatic.BetuAtlag, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa);
            e.Graphics.DrawString(_nyomtatandoBizonylat.TeljesOsszeg.ToString() + " " + _nyomtatandoBizonylat.Penznem.Jel, BlokkNyomtatoStatic.BetuNagy, Brushes.Black, BlokkNyomtatoStatic.JobbFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);

            ++sorSzamolasa;

            BlokkNyomtatoStatic.MegjegyzesNyomtatasa(e, sorSzamolasa);

            // When the flag is set, the signature line and both copy lines are left out, and only
            // the seller line follows.
            if (!_nyomtatandoBizonylat.Uzletadatok.peldanyinfoelhagyasa)
            {
                sorSzamolasa += 4;
                // The x position is half of JobbFelso.X minus BalFelso.X, and CenterAlign centres
                // the two-line text on that point.
                e.Graphics.DrawString(".......................\nKiállító", BlokkNyomtatoStatic.BetuAtlag, Brushes.Black, (BlokkNyomtatoStatic.JobbFelso.X - BlokkNyomtatoStatic.BalFelso.X) / 2, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);
                sorSzamolasa += 3;
                // Prints NyomtatandoOsszPeldany first and _peldany after the slash.
                e.Graphics.DrawString("Példány: " + _nyomtatandoBizonylat.NyomtatottSzamla.NyomtatandoOsszPeldany.ToString() + "/" + _peldany.ToString(), BlokkNyomtatoStatic.BetuAtlag, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sorSzamolasa, FormazasiBeallitasok.LeftAlign);
                sorSzamolasa++;
                sorSzamolasa++;
                e.Graphics.DrawString(BlokkNyomtatoStatic.GetEredetiMasolat(_peldany, _nyomtatandoBizonylat.EddigKinyomtatvaEredeti), BlokkNyomtatoStatic.BetuAtlag, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sorSzamolasa, FormazasiBeallitasok.LeftAlign);
            }

            sorSzamolasa++;

            // The seller's full name is drawn right-aligned at the right edge, one line below the
            // last line used.
            e.Graphics.DrawString("Eladó: " + _nyomtatandoBizonylat.Felhasznalo.TeljesNev, BlokkNyomtatoStatic.BetuAtlag, Brushes.Black, BlokkNyomtatoStatic.JobbFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
        }

        /// <summary>
        /// Prints items in Sorszam order, using at least two lines for each: the number, code and
        /// name, then price, quantity, unit, gross value and VAT rate. It returns the last line
        /// index used, or the input index unchanged when there are no items.
        /// </summary>
        private static int TetelekNyomtatasaNemSzamla(PrintPageEventArgs ev, int sorSzamolasa, IEnumerable<MegjelenitettSzamlaTetel> msztk, int tizedesjegy)
        {
            // OrderBy is a stable sort, so items with equal Sorszam keep their original order.
            msztk = msztk.OrderBy(szt => szt.Sorszam);

            foreach (MegjelenitettSzamlaTetel mszt in msztk)
            {
                // szovegNyomtatasa returns the line index it ended on, so the figures row goes
                // below however many lines the name took.
                sorSzamolasa = BlokkNyomtatoStatic.szovegNyomtatasa(mszt.Sorszam.ToString() + ". " + mszt.Cikkszam + ", " + mszt.Megnevezes, ev, ++sorSzamolasa, FormazasiBeallitasok.LeftAlign);
                // Math.Round uses its default ties-to-even rule: with 0 decimals, 2.5 becomes 2.
                ev.Graphics.DrawString(System.Math.Round(mszt.BruttoEgysegar, tizedesjegy).ToString(), BlokkNyomtatoStatic.BetuKicsiBold, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X + 10, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa);
                // The quantity is right-aligned to end at +100, and the unit starts at +105, just
                // to its right.
                ev.Graphics.DrawString(mszt.Mennyiseg.ToString(), BlokkNyomtatoStatic.BetuKicsiBold, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X + 100, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(mszt.MennyEgyseg, BlokkNyomtatoStatic.BetuKicsiBold, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X + 105, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sorSzamolasa);
                ev.Graphics.DrawString(mszt.BruttoErtek.ToString(), BlokkNyomtatoStatic.BetuKicsiBold, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X + 220, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(mszt.Afa.ToString() + " %", BlokkNyomtatoStatic.BetuKicsiBold, Brushes.Black, BlokkNyomtatoStatic.JobbFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            }

            return sorSzamolasa;
        }

        /// <summary>
        /// Draws a separator, the code/name heading, the figure column headings on one line, and a
        /// closing separator. It advances the index by exactly four, so 5 in gives 9 out. The
        /// column x positions roughly match those used for item figures.
        /// </summary>
        private static int TetelFejlecSorNyomtatasaSzamla(PrintPageEventArgs ev, int sorSzamolasa)
        {
            ev.Graphics.DrawString(BlokkNyomtatoStatic.SorelvalasztoVonal, BlokkNyomtatoStatic.BetuAtlag, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Cikkszám, Megnevezés", BlokkNyomtatoStatic.BetuKicsi, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X + 5, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Egységár", BlokkNyomtatoStatic.BetuKicsi, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X + 15, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Menny.", BlokkNyomtatoStatic.BetuKicsi, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X + 70, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sorSzamolasa);
            ev.Graphics.DrawString("Egység", BlokkNyomtatoStatic.BetuKicsi, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X + 120, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sorSzamolasa);
            ev.Graphics.DrawString("Összes", BlokkNyomtatoStatic.BetuKicsi, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X + 190, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sorSzamolasa);
            ev.Graphics.DrawString("Gy.", BlokkNyomtatoStatic.BetuKicsi, Brushes.Black, BlokkNyomtatoStatic.JobbFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(BlokkNyomtatoStatic.SorelvalasztoVonal, BlokkNyomtatoStatic.BetuAtlag, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa);

            return sorSzamolasa;
        }
    }
}
