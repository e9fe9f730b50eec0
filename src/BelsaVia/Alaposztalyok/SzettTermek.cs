using System;
using System.Collections.Generic;
using BelsaVia.Szamlak;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Számlán a szett kedvezményét hordozó tétel (termekazon -1). A tagok a szettbe felhasznált
    /// számlatételek. Bruttó egységára a szett ára és a tagok bruttó eredeti árának különbsége,
    /// azaz egy szettre jutó megtakarítás (negatív szám).
    /// </summary>
    public class SzettTermek : Termek
    {
        /// <param name="bruttoEgysegar">double.MinValue esetén a tagokból számolódik.</param>
        public SzettTermek(TermekSzett szett, List<SzamlaTetel> tetelek, Afakulcs afa, double bruttoEgysegar)
            : base(string.Empty, szett != null ? szett.Nev : string.Empty, 0, null, afa)
        {
            Szett = szett;
            Tetelek = tetelek ?? new List<SzamlaTetel>();
            if (bruttoEgysegar == double.MinValue)
            {
                bruttoEgysegar = MegtakaritasSzamitasa();
            }
            Listaar = new Ar(bruttoEgysegar);
        }

        public TermekSzett Szett { get; private set; }

        public List<SzamlaTetel> Tetelek { get; private set; }

        private double MegtakaritasSzamitasa()
        {
            double eredeti = 0d;
            foreach (SzamlaTetel szt in Tetelek)
            {
                eredeti += szt.BruttoEredetiAr * szt.Mennyiseg;
            }
            if (Szett == null) return 0d;
            if (Szett.Fixaras)
            {
                return Szett.Fixar - eredeti;
            }
            return -(eredeti * Szett.KedvezmenySzazalek / 100d);
        }
    }
}
