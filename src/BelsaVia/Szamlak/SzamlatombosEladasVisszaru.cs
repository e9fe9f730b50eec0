/*
 * Goods return against an invoice-pad sale, built on Visszaru and always printed on the receipt
 * printer.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using BelsaVia.Szamlak;
using BelsaVia;

namespace BelsaVia.Szamlak
{
    class SzamlatombosEladasVisszaru : Visszaru
    {
        public SzamlatombosEladasVisszaru() : base()
        {
        }

        /// <summary>
        /// eredetiSzamla goes to Visszaru as the sale the goods come back from; this constructor
        /// takes no language argument.
        /// </summary>
        public SzamlatombosEladasVisszaru(Szamla eredetiSzamla, List<SzamlaTetel> tetelek, BelsaVia.Felhasznalo felhasznalo, System.DateTime kelt, System.DateTime teljesites, System.DateTime hatarido, BelsaVia.FizetesiMod fizetesiMod, BelsaVia.Alaposztalyok.Penznem penznem, string megjegyzes, BelsaVia.UzletAdatok uzletAdatok, BelsaVia.Alaposztalyok.Raktar raktar) : base(eredetiSzamla, tetelek, felhasznalo, kelt, teljesites, hatarido, fizetesiMod, penznem, megjegyzes, uzletAdatok, raktar)
        {
        }

        public override void Nyomtat(PrintDocument pd, int peldany, bool arakkal)
        {
            // Prints one copy per pass, counting down from peldany, so a count of zero or less
            // prints nothing. Neither arakkal nor NyomtatasTipus plays any part.
            for (; peldany > 0; peldany--)
                BelsaVia.Nyomtatas.BlokkSzamlatombosEladas.Nyomtat(this, pd);
        }

        public override Szamlatipus Tipus => Szamlatipus.szamlatomboseladasvisszaru;

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }
    }
}
