/*
 * Product sample document: a Szamla that reports the termekminta type and prints through the
 * general invoice layout.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using BelsaVia.Szamlak;
using BelsaVia;

namespace BelsaVia.Szamlak
{
    class Termekminta : Szamla
    {
        /// <summary>
        /// Leaves every field at the base defaults, to be filled after construction.
        /// </summary>
        public Termekminta() : base()
        {
        }
        public Termekminta(BelsaVia.Felhasznalo felhasznalo, BelsaVia.Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, double ertek, System.DateTime kelt, System.DateTime teljesites, System.DateTime hatarido, BelsaVia.FizetesiMod fizetesiMod, BelsaVia.Alaposztalyok.Penznem penznem, string megjegyzes, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, BelsaVia.Alaposztalyok.Raktar raktar) : base(felhasznalo, vevo, tetelek, ertek, kelt, teljesites, hatarido, fizetesiMod, penznem, megjegyzes, nyelv, uzletAdatok, raktar)
        {
        }

        public override Szamlatipus Tipus => Szamlatipus.termekminta;

        public override void Nyomtat(PrintDocument pd, int peldany, bool arakkal)
        {
            // The type is passed explicitly to pick the layout. arakkal is ignored, and a fixed
            // false is passed as the last argument.
            BelsaVia.Nyomtatas.SzamlaNyomtatasa.Nyomtat(this, pd, peldany, Szamlatipus.termekminta, false);
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }
    }
}
