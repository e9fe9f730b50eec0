/*
 * Reversal of a sale from an invoice pad. It is printed either on the receipt printer or in the
 * pad layout, depending on NyomtatasTipus.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace BelsaVia.Szamlak
{
    class SzamlatombosEladasSztorno : Sztornoszamla
    {
        public SzamlatombosEladasSztorno() : base() { }
        /// <summary>
        /// elozoSzamla is handed to Sztornoszamla as the invoice being reversed.
        /// </summary>
        public SzamlatombosEladasSztorno(Felhasznalo felhasznalo, Partner vevo, List<SzamlaTetel> tetelek, double ertek, DateTime kelt, DateTime teljesites, DateTime hatarido, BelsaVia.FizetesiMod fizetesiMod, BelsaVia.Alaposztalyok.Penznem penznem, string megjegyzes, SzamlaNyelv nyelv, Szamla elozoSzamla, BelsaVia.UzletAdatok uzletAdatok, BelsaVia.Alaposztalyok.Raktar raktar) : base(felhasznalo, vevo, tetelek, ertek, kelt, teljesites, hatarido, fizetesiMod, penznem, megjegyzes, nyelv, elozoSzamla, uzletAdatok, raktar)
        {
        }

        public override void Nyomtat(PrintDocument pd, int peldany, bool arakkal)
        {
            if (NyomtatasTipus == NyomtatasTipus.BlokkNyomtatas)
            {
                // The receipt path prints once, ignoring both peldany and arakkal.
                BelsaVia.Nyomtatas.BlokkSzamlatombosEladas.Nyomtat(this, pd);
            }
            else
            {
                // Passes the sale type rather than this reversal's own type as the layout to
                // print, ignores arakkal, and passes a fixed false as the last argument.
                BelsaVia.Nyomtatas.SzamlatombosEladasNyomtatasa.Nyomtat(this, pd, peldany, Szamlatipus.szamlatomboseladas, false);
            }
        }

        public override Szamlatipus Tipus => Szamlatipus.szamlatomboseladassztorno;

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }
    }
}
