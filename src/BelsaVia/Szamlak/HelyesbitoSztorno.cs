/*
 * Two reversal-invoice kinds built on Sztornoszamla that differ from it only in the Szamlatipus
 * they report. Both constructors hand every argument, including the invoice being reversed,
 * straight to the base. HelyesbitoSztorno looks up its display name from its type through
 * MainWindow.GetDescription, while PozitivSztornoszamla keeps the base TipusNev.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;

namespace BelsaVia.Szamlak
{
    internal class HelyesbitoSztorno : Sztornoszamla
    {

        /// <summary>
        /// Leaves every field at the base defaults, to be filled after construction.
        /// </summary>
        public HelyesbitoSztorno()
        {

        }

        public HelyesbitoSztorno(Felhasznalo felhasznalo, Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime kelt,
    DateTime teljesites, DateTime fizetesiHatarido, FizetesiMod fizetesiMod, Alaposztalyok.Penznem penznem, string megjegyzes,
    SzamlaNyelv nyelv, Szamla eredeti, UzletAdatok uzletAdatok, Alaposztalyok.Raktar raktar)
    : base(felhasznalo, vevo, tetelek, kedvezmeny, kelt, teljesites, fizetesiHatarido,
        fizetesiMod, penznem, megjegyzes, nyelv, eredeti, uzletAdatok, raktar)
        { }

        public override Szamlatipus Tipus
        {
            get
            {
                // This value is what separates the class from a plain reversal, and TipusNev below
                // derives the display name from it.
                return Szamlatipus.helyesbitosztorno;
            }
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }

    }

    internal class PozitivSztornoszamla : Sztornoszamla
    {
        public PozitivSztornoszamla()
        {

        }

        public PozitivSztornoszamla(Felhasznalo felhasznalo, Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime kelt,
    DateTime teljesites, DateTime fizetesiHatarido, FizetesiMod fizetesiMod, Alaposztalyok.Penznem penznem, string megjegyzes,
    SzamlaNyelv nyelv, Szamla eredeti, UzletAdatok uzletAdatok, Alaposztalyok.Raktar raktar)
    : base(felhasznalo, vevo, tetelek, kedvezmeny, kelt, teljesites, fizetesiHatarido,
        fizetesiMod, penznem, megjegyzes, nyelv, eredeti, uzletAdatok, raktar)
        { }

        /// <summary>
        /// This is the only member overridden besides the constructors, so printing and TipusNev
        /// come from Sztornoszamla.
        /// </summary>
        public override Szamlatipus Tipus
        {
            get
            {
                return Szamlatipus.pozitivsztornoszamla;
            }
        }

    }
}
