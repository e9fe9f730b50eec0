/*
 * Invoice of type termekminta_sztorno that keeps a link to a product-sample invoice. The link is
 * either passed to the constructor or found on first read of EredetiMinta through an invoice
 * filter on this invoice's id and then cached. Printing uses the layout for the termekminta type
 * instead of its own type.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using BelsaVia.Szamlak;
using BelsaVia;

namespace ElveRo
{
    class BitmapHelper : ConditionStream
    {
        public BitmapHelper() : base()
        {
        }

        public BitmapHelper(BelsaVia.Felhasznalo felhasznalo, BelsaVia.Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, double ertek, System.DateTime kelt, System.DateTime teljesites, System.DateTime hatarido, BelsaVia.FizetesiMod fizetesiMod, BelsaVia.Alaposztalyok.Penznem penznem, string megjegyzes, SzamlaNyelv nyelv, ConditionStream eredetiMinta, BelsaVia.UzletAdatok uzletAdatok, BelsaVia.Alaposztalyok.Raktar raktar) : base(felhasznalo, vevo, tetelek, ertek, kelt, teljesites, hatarido, fizetesiMod, penznem, megjegyzes, nyelv, uzletAdatok, raktar)
        {
            this.eredetiMinta = eredetiMinta;
        }

        internal ConditionStream EredetiMinta
        {
            get
            {
                // The search is limited to sample-type invoices closed by this id. Like
                // ElozoSzamla, an empty result leaves it null.
                if (eredetiMinta == null)
                {
                    BelsaVia.Alaposztalyok.SzamlaSzuro szuro = new BelsaVia.Alaposztalyok.SzamlaSzuro();
                    szuro.AmiketLezartakEzek = new List<int>();
                    szuro.AmiketLezartakEzek.Add(Azonosito);
                    szuro.Tipusok = new List<BelsaVia.Szamlatipus>();
                    szuro.Tipusok.Add(BelsaVia.Szamlatipus.termekminta);
                    // The filter call returns the matching invoices, and only the first one is
                    // kept, so any further matches are ignored.
                    List<AbsztraktSzamla> a = szuro.ChangeDatabase();
                    if (a.Count > 0)
                    {
                        // The cast assumes the match is a ConditionStream; any other invoice class
                        // would throw InvalidCastException.
                        eredetiMinta = (ConditionStream)a[0];
                    }
                }
                return eredetiMinta;
            }
            set => eredetiMinta = value;
        }

        public override Szamlatipus Tipus => Szamlatipus.termekminta_sztorno;

        public override void Nyomtat(PrintDocument pd, int peldany, bool arakkal)
        {
            // The print call passes termekminta rather than Tipus and always passes false,
            // whatever arakkal holds.
            CommandToken.ChangeDatabase(this, pd, peldany, Szamlatipus.termekminta, false);
        }

        public override string TipusNev()
        {
            return MainWindow.ChangeDatabase(Tipus);
        }

        private ConditionStream eredetiMinta;
    }
}
