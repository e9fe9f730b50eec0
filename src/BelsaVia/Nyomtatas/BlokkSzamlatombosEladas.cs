/*
 * Prints a sale, a sale reversal or a sale return as a narrow receipt-printer slip. Nyomtat stores
 * the document in a static field, also places it in BlokkNyomtatoStatic's shared field, and
 * subscribes PdPrintPage to the given PrintDocument; the caller then starts printing, and
 * PdPrintPage draws the page from the stored document. Layout runs top to bottom on a row counter,
 * and most BlokkNyomtatoStatic helpers take that counter and return the next free row. The page
 * shows the header, barcode, number, payment mode and date, the items, per-VAT-rate totals after
 * discount, the gross total, the footer and an optional closing image.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;

using BelsaVia.Szamlak;

namespace BelsaVia.Nyomtatas
{
    class BlokkSzamlatombosEladas
    {

        /// <summary>
        /// Carries the document from Nyomtat to the print event; being static, it holds only one
        /// pending document, and PdPrintPage prints whichever was stored last.
        /// </summary>
        private static AbsztraktSzamla _nyomtatandoEladas;

        /// <summary>
        /// Does not print by itself, it only arms pd, so it must run before printing starts or the
        /// handler has no document to draw.
        /// </summary>
        internal static void Nyomtat(AbsztraktSzamla eladas, PrintDocument pd)
        {
            _nyomtatandoEladas = eladas;
            BlokkNyomtatoStatic._nyomtatandoBizonylat = _nyomtatandoEladas;
            pd.PrintPage += PdPrintPage;
        }

        /// <summary>
        /// Picks the slip title from the document's runtime type; any other type gets an empty
        /// title.
        /// </summary>
        private static string GetFejlec(AbsztraktSzamla _nyomtatandoSzamla)
        {
            if (_nyomtatandoSzamla is BelsaVia.Szamlak.SzamlatombosEladas)
            {
                return "ELADÁS";
            }
            else if (_nyomtatandoSzamla is BelsaVia.Szamlak.SzamlatombosEladasSztorno)
            {
                return "ELADÁS SZTORNÓ";
            } else if (_nyomtatandoSzamla is BelsaVia.Szamlak.SzamlatombosEladasVisszaru)
            {
                return "ELADÁS VISSZÁRU";
            }
            return string.Empty;
        }
        private static void PdPrintPage(object sender, PrintPageEventArgs ev)
        {
            // Row counter: row n is drawn at BalFelso.Y + LineHeight * n, so each ++sor moves one
            // line down.
            int sor = 0;

            // The header helper returns the number of rows it used, which is added to the counter.
            sor += BlokkNyomtatoStatic.FejlecNyomtatasa(ev, _nyomtatandoEladas.Uzletadatok.SzamlaKiallito, _nyomtatandoEladas.Vevo.Vevo, GetFejlec(_nyomtatandoEladas));

            #region vonalkód
            // Its top is at row sor + 1 and it is two lines tall, so it sits at the right edge
            // beside the Sorszám and Fizetés rows drawn next; starting 130 left of the right edge
            // with a width of 120 leaves a 10-unit gap.
            Barcode.PrintBarcode(_nyomtatandoEladas.SorszamTeljes, Szamlatipus.szamlatomboseladas, BlokkNyomtatoStatic.JobbFelso.X - 130, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * (sor + 1), ev, 120, BlokkNyomtatoStatic.LineHeight * 2);
            #endregion

            ev.Graphics.DrawString("Sorszám: " + _nyomtatandoEladas.SorszamTeljes, BlokkNyomtatoStatic.BetuAtlag, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sor);
            // FizetesiMod is read through a cast to Szamla, which throws if the document is not a
            // Szamla.
            ev.Graphics.DrawString("Fizetés: " + ((Szamla)_nyomtatandoEladas).FizetesiMod.ToString(), BlokkNyomtatoStatic.BetuAtlag, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sor);
            ev.Graphics.DrawString("Kiállítás dátuma: " + _nyomtatandoEladas.Kelt.ToShortDateString(), BlokkNyomtatoStatic.BetuAtlag, Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sor);
            // Leaves one empty row before the item table.
            ++sor;

            sor = BlokkNyomtatoStatic.TetelFejlecSorNyomtatasaNemSzamla(ev, sor);

            #region tételek nyomtatása
            // Items are first turned into display rows using the currency and the plain invoice
            // type, then printed; the helper returns the next free row.
            sor = BlokkNyomtatoStatic.TetelekNyomtatasaNemSzamla(ev, sor, Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(_nyomtatandoEladas.Tetelek, _nyomtatandoEladas.Penznem, Szamlatipus.szamla), _nyomtatandoEladas.Penznem.Tizedesjegy);

            BlokkNyomtatoStatic.SorelvalasztoVonalatNyomtat(ev, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sor);

            // Maps each VAT rate to the gross value of its lines, BruttoErtek times quantity; for
            // example lines of 2 × 500 and 1 × 300, both at 27, give {27: 1300}.
            Dictionary<double, double> afaOsszegek = new Dictionary<double, double>();
            double brutoErtekOsszesen = 0;
            foreach (SzamlaTetel tetel in _nyomtatandoEladas.Tetelek)
            {
                brutoErtekOsszesen += tetel.BruttoErtekOsszesen;
                if (afaOsszegek.ContainsKey(tetel.Afa.Mertek))
                {
                    afaOsszegek[tetel.Afa.Mertek] += tetel.BruttoErtek * tetel.Mennyiseg;
                }
                else
                {
                    afaOsszegek.Add(tetel.Afa.Mertek, tetel.BruttoErtek * tetel.Mennyiseg);
                }
            }
            // The discount row appears only for a non-zero discount; the helper's return value is
            // dropped here and sor++ advances one row instead.
            if (_nyomtatandoEladas.Kedvezmeny != 0)
            {
                BlokkNyomtatoStatic.SorKetSzelereNyomtat(ev, sor++, BlokkNyomtatoStatic.BetuAtlag, "Kedvezmény:", _nyomtatandoEladas.Kedvezmeny.ToString() + " %");
            }
            foreach (KeyValuePair<double, double> item in afaOsszegek)
            {
                // Each rate's sum is scaled by the discount and rounded to the currency's
                // decimals: 1300 with a discount of 10 becomes 1300 * 0.9 = 1170. Rows follow the
                // dictionary's enumeration order.
                sor = BlokkNyomtatoStatic.SorKetSzelereNyomtat(ev, sor, BlokkNyomtatoStatic.BetuAtlag, item.Key.ToString() + "% GYŰJTŐ:", Math.Round(item.Value * ((100 - _nyomtatandoEladas.Kedvezmeny) / 100), _nyomtatandoEladas.Penznem.Tizedesjegy).ToString());
           }

            ev.Graphics.DrawString("Bruttó összes:", BlokkNyomtatoStatic.BetuNagy, Brushes.Black, new PointF(BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sor));
            // Drawn on the same row as the label, because sor is not advanced, and right-aligned
            // at the right edge; TeljesOsszeg is printed as stored, not summed from the rate rows.
            ev.Graphics.DrawString(_nyomtatandoEladas.TeljesOsszeg.ToString() + " " + _nyomtatandoEladas.Penznem.Nev, BlokkNyomtatoStatic.BetuNagy, Brushes.Black, BlokkNyomtatoStatic.JobbFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * sor, FormazasiBeallitasok.RightAlign);
            ++sor;

            // The notice is printed unless the configured company name equals one fixed name
            // exactly, by case-sensitive string comparison.
            if(Adattar.UzletAdatok.CegNev != "Minta Üzlet Zrt")
            {
                // x is half the difference of the two corners' x values, used with centre
                // alignment.
                ev.Graphics.DrawString("*** NEM ADÓÜGYI BIZONYLAT ***", BlokkNyomtatoStatic.BetuAtlag, Brushes.Black, (BlokkNyomtatoStatic.JobbFelso.X - BlokkNyomtatoStatic.BalFelso.X) / 2, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sor, FormazasiBeallitasok.CenterAlign);
            }
            #endregion

            // The footer gets the issuing user's name, the copy count, 1, the label "eredeti" and
            // the extra note, and returns the next row.
            sor = BlokkNyomtatoStatic.LablecNyomtatasa(ev, sor, _nyomtatandoEladas.Felhasznalo.TeljesNev, _nyomtatandoEladas.Peldanyszam, 1, "eredeti", _nyomtatandoEladas.ExtraMegjegyzes);
            // Two blank rows separate the footer from the closing image.
            sor += 2;
            // The closing image is optional; its top is placed at sor line heights below the top
            // margin, like the text rows.
            if(_nyomtatandoEladas.Uzletadatok.PenztargepesEladasZarokep != null)
            {
                ev.Graphics.DrawImage(_nyomtatandoEladas.Uzletadatok.PenztargepesEladasZarokep, new Point(BlokkNyomtatoStatic.BalFelso.X - 10, BlokkNyomtatoStatic.BalFelso.Y + sor * BlokkNyomtatoStatic.LineHeight));
            }
        }
    }
}
