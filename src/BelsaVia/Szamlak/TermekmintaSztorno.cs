/*
 * Storno of a product-sample document, linked to the Termekminta it cancels. The link is set by
 * the full constructor or by the setter. Otherwise the first read of AmitLezart loads it by
 * querying SzamlaSzuro for documents of type termekminta tied to this document's id, and caches
 * the first match. Unlike Sztornoszamla, the filter gets no Zaras and the constructor adds no
 * note. Printing uses the termekminta layout with false as the last argument rather than the
 * caller's arakkal value.
 */
namespace BelsaVia.Szamlak
{
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Nyomtatas;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;

    class TermekmintaSztorno : Termekminta
    {
        private Termekminta amitLezart;
        public TermekmintaSztorno()
            : base()
        {
        }
        public TermekmintaSztorno(Felhasznalo user, Partner partner, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime keltI, DateTime teljHatI, DateTime fizHatI, FizetesiMod fizModI, Penznem penz, string extraMegjegyzes, SzamlaNyelv nyelv, Termekminta sztornozott,
            UzletAdatok uzletadatok, Raktar raktar)
            : base(user, partner, tetelek, kedvezmeny, keltI, teljHatI, fizHatI, fizModI, penz, extraMegjegyzes, nyelv, uzletadatok, raktar)
        {
            this.amitLezart = sztornozott;
        }

        internal Termekminta AmitLezart
        {
            get
            {
                if (this.amitLezart == null)
                {
                    SzamlaSzuro szur = new SzamlaSzuro();
                    szur.AmiketLezartakEzek = new List<int>();
                    szur.AmiketLezartakEzek.Add(this.Azonosito);
                    szur.Tipusok = new List<Szamlatipus>();
                    szur.Tipusok.Add(Szamlatipus.termekminta);
                    List<AbsztraktSzamla> tmp;
                    tmp = szur.getSzamlak();
                    if (tmp.Count > 0)
                    {
                        // With no match the field stays null, so the query runs again on the next
                        // read.
                        this.amitLezart = (Termekminta)(tmp[0]);
                    }
                }
                return this.amitLezart;
            }
            set
            {
                this.amitLezart = value;
            }
        }

        public override Szamlatipus Tipus
        {
            get
            {
                return Szamlatipus.termekminta_sztorno;
            }
        }

        public override void Nyomtat(PrintDocument pd, int peldany, bool arakkal)
        {
            SzamlaNyomtatasa.Nyomtat(this, pd, peldany, Szamlatipus.termekminta, false);
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }
    }//end class TermekmintaSztorno
}
