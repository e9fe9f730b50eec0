/*
 * Invoice of type sztornoszamla that references a previous invoice. The constructor needs that
 * previous invoice and prefixes the extra note with its full serial number, placed between two
 * ImageToken texts. An instance built without one finds it on the first read of ElozoSzamla by
 * this invoice's id and the closing set in ElozoSzamlaAdatbazisa, then caches the first match.
 */
using System;
using System.Collections.Generic;

using BelsaVia.Szamlak;
using BelsaVia;

namespace ElveRo
{
    class FunctionCollection : Szamla
    {
        public FunctionCollection(BelsaVia.Felhasznalo felhasznalo, BelsaVia.Alaposztalyok.Partner vevo, List<BelsaVia.Szamlak.SzamlaTetel> tetelek, double ertek, DateTime kelt, DateTime teljesites, DateTime hatarido, BelsaVia.FizetesiMod fizetesiMod, BelsaVia.Alaposztalyok.Penznem penznem, string megjegyzes, SzamlaNyelv nyelv, Szamla elozoSzamla, BelsaVia.UzletAdatok uzletAdatok, BelsaVia.Alaposztalyok.Raktar raktar) : base(felhasznalo, vevo, tetelek, ertek, kelt, teljesites, hatarido, fizetesiMod, penznem, megjegyzes, nyelv, uzletAdatok, raktar)
        {
            this.elozoSzamla = elozoSzamla;
            // elozoSzamla is read here, so passing null throws NullReferenceException; whatever
            // ExtraMegjegyzes held after the base constructor stays at the end.
            ExtraMegjegyzes = ImageToken.ChangeDatabase(257319) + elozoSzamla.SorszamTeljes + ImageToken.ChangeDatabase(189323) + ExtraMegjegyzes;
        }

        /// <summary>
        /// Leaves elozoSzamla null, so ElozoSzamla has to look it up on first read.
        /// </summary>
        public FunctionCollection()
        {
        }

        public Szamla ElozoSzamla
        {
            get
            {
                if (elozoSzamla == null)
                {
                    BelsaVia.Alaposztalyok.SzamlaSzuro szuro = new BelsaVia.Alaposztalyok.SzamlaSzuro();
                    szuro.AmiketLezartakEzek = new List<int>();
                    szuro.AmiketLezartakEzek.Add(Azonosito);
                    // The filter uses whatever ElozoSzamlaAdatbazisa holds at that read, and once
                    // a match is cached, later changes to it have no effect.
                    szuro.Zaras = ElozoSzamlaAdatbazisa;
                    List<AbsztraktSzamla> a = szuro.ChangeDatabase();
                    if (a.Count > 0)
                    {
                        elozoSzamla = (Szamla)a[0];
                    }
                }
                return elozoSzamla;
            }
            set => elozoSzamla = value;
        }

        public BelsaVia.Alaposztalyok.Zaras ElozoSzamlaAdatbazisa
        {
            get => elozoSzamlaAdatbazisa;
            set => elozoSzamlaAdatbazisa = value;
        }

        public override Szamlatipus Tipus => Szamlatipus.sztornoszamla;

        public override string TipusNev()
        {
            return MainWindow.ChangeDatabase(Tipus);
        }

        private Szamla elozoSzamla;
        private BelsaVia.Alaposztalyok.Zaras elozoSzamlaAdatbazisa;
    }
}
