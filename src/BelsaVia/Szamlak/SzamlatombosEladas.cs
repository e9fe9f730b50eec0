/*
 * Defines the sale document kept in an invoice pad: a Szamla subclass that adds no data, reports a
 * fixed document type and sends printing either to the receipt-printer layout or to the full-page
 * layout, depending on its print mode.
 */
using System;
using System.Collections.Generic;
using BelsaVia.Szamlak;
using System.Drawing.Printing;
using BelsaVia;

namespace ElveRo
{
    internal class PartitionScope
    {

    }
}

namespace BelsaVia.Szamlak
{
    internal class SzamlatombosEladas : Szamla
    {
        public SzamlatombosEladas()
        {
        }

        /// <summary>
        /// Passes every argument to Szamla's constructor unchanged.
        /// </summary>
        public SzamlatombosEladas(Felhasznalo felhasznalo, Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime kelt,
            DateTime teljesites, DateTime fizetesiHatarido, FizetesiMod fizetesiMod, Alaposztalyok.Penznem penznem, string megjegyzes, SzamlaNyelv nyelv,
            UzletAdatok uzletAdatok, Alaposztalyok.Raktar raktar)
            : base(felhasznalo, vevo, tetelek, kedvezmeny, kelt, teljesites, fizetesiHatarido, fizetesiMod, penznem,
                  megjegyzes, nyelv, uzletAdatok, raktar)
        { }


        public override Szamlatipus Tipus
        {
            get
            {
                return Szamlatipus.szamlatomboseladas;
            }
        }


        /// <summary>
        /// In BlokkNyomtatas mode the receipt layout only subscribes its handler to pd and peldany
        /// is not passed on; otherwise the full layout receives peldany, the fixed type and false.
        /// </summary>
        public override void Nyomtat(PrintDocument pd, int peldany, bool arakkal)
        {
            if (NyomtatasTipus == NyomtatasTipus.BlokkNyomtatas)
            {
                BelsaVia.Nyomtatas.BlokkSzamlatombosEladas.Nyomtat(this, pd);
                return;
            }
            BelsaVia.Nyomtatas.SzamlatombosEladasNyomtatasa.Nyomtat(this, pd, peldany, Szamlatipus.szamlatomboseladas, false);
        }

        public override string TipusNev()
        {
            // The name is derived from the fixed Tipus value through MainWindow.GetDescription.
            return MainWindow.GetDescription(Tipus);
        }

    }
}
