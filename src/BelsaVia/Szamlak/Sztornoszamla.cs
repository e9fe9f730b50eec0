/*
 * Storno invoice that keeps a link to the invoice it cancels. The full constructor stores that
 * invoice and puts its number at the start of the extra note. After the parameterless constructor
 * the link is empty, and the first read of AmitLezart fills it by querying SzamlaSzuro with this
 * document's id and the Zaras held in ElozoSzamlaAdatbazisa. The first match is cached; with no
 * match the getter returns null and runs the query again on the next read.
 */
namespace BelsaVia.Szamlak
{
    using BelsaVia.Alaposztalyok;
    using System;
    using System.Collections.Generic;

    class Sztornoszamla : Szamla
    {
        private Szamla amitLezart;

        public Sztornoszamla(Felhasznalo user, Partner partner, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime kelt, DateTime teljHat, DateTime fizHat, FizetesiMod fizMod, Penznem penznem, string extraMegjegyzes, SzamlaNyelv nyelv, Szamla amitLezar,
            UzletAdatok uzletadatok, Raktar raktar)
            : base(user, partner, tetelek, kedvezmeny, kelt, teljHat, fizHat, fizMod, penznem, extraMegjegyzes, nyelv, uzletadatok, raktar)
        {
            this.amitLezart = amitLezar;
            // amitLezar is dereferenced here, so passing null makes the constructor throw.
            ExtraMegjegyzes = "A sztornó az alábbi számlából készült: " + amitLezar.SorszamTeljes + "\n" + ExtraMegjegyzes;
        }

        public Sztornoszamla()
            : base()
        {
        }

        public Szamla AmitLezart
        {
            get
            {
                if (this.amitLezart == null)
                {
                    SzamlaSzuro szur = new SzamlaSzuro();
                    szur.AmiketLezartakEzek = new List<int>();
                    szur.AmiketLezartakEzek.Add(this.Azonosito);
                    // The search uses whatever ElozoSzamlaAdatbazisa holds at the first read, so
                    // it has to be set before that read.
                    szur.Zaras = this.ElozoSzamlaAdatbazisa;
                    List<AbsztraktSzamla> tmp = szur.getSzamlak();
                    if (tmp.Count > 0)
                        this.amitLezart = (Szamla)(tmp[0]);
                }
                return this.amitLezart;
            }
            set
            {
                this.amitLezart = value;
            }
        }
        public Alaposztalyok.Zaras ElozoSzamlaAdatbazisa { get; set; }

        public override Szamlatipus Tipus
        {
            get
            {
                return Szamlatipus.sztornoszamla;
            }
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }
    }//end class Sztornoszamla
}
