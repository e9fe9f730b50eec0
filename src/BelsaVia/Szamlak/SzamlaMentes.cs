/*
 * Invoice kind that reports szamlamentes and otherwise behaves as a plain Szamla.
 */
using System;
using System.Collections.Generic;
using BelsaVia.Szamlak;
using BelsaVia;

namespace BelsaVia.Szamlak
{
    class SzamlaMentes : Szamla
    {
        public SzamlaMentes(Felhasznalo felhasznalo, BelsaVia.Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, double ertek, DateTime kelt, DateTime teljesites, DateTime hatarido, BelsaVia.FizetesiMod fizetesiMod, BelsaVia.Alaposztalyok.Penznem penznem, string megjegyzes, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, BelsaVia.Alaposztalyok.Raktar raktar) : base(felhasznalo, vevo, tetelek, ertek, kelt, teljesites, hatarido, fizetesiMod, penznem, megjegyzes, nyelv, uzletAdatok, raktar)
        {
            // Overwrites the performance date just given to the base, so the teljesites argument
            // is always discarded and the invoice has no performance date.
            this.TeljesitesDatuma = DateTime.MinValue;
        }

        /// <summary>
        /// Empty draft for Adattar.DoCreateSzamlaMentes, which fills it from the database row.
        /// </summary>
        public SzamlaMentes()
        {
        }

        public override Szamlatipus Tipus => Szamlatipus.szamlamentes;

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }
    }
}
