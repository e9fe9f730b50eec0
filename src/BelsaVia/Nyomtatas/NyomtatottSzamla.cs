/*
 * Holds everything needed to print one invoice: issuer, customer, header line, item rows, totals,
 * notes, currency and decimals, language, copy count and print type. The constructor copies each
 * argument into the property of the same name and always sets SzamlaTetelNyomtatasiTipus to
 * szamla.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BelsaVia.Nyomtatas
{
	class NyomtatottSzamla
	{
        /// <summary>
        /// The three closing-note settings are not constructor arguments; they stay false and 0
        /// until set through their properties.
        /// </summary>
        public bool SzamlaVegiMegjegyzesKoversege { get; set; }
        public int SzamlaVegiMegjegyzesNagysaga { get; set; }
        public int SzamlaVegiMegjegyzesSorHossza { get; set; }
        public int NyomtatandoOsszPeldany { get; set; }
        public SzamlaNyelv Nyelv { get; set; }
        public Penznem Penznem { get; set; }
        public string maspenznem { get; set; }
        /// <summary>
        /// After construction this value can be changed only from inside the assembly.
        /// </summary>
        public double maspenznemErtek { get; internal set; }
        public int Tizedesjegyek { get; set; }
        public int Szamlakinezet { get; set; }
        internal SzamlaKiallito SzamlaKiallito { get; set; }
        internal Vevo Vevo { get;  set; }
        internal SorszamFmTdFhK Cimsor { get;  set; }
        internal List<MegjelenitettSzamlaTetel> Szamlatetelek { get;  set; }
        internal Osszegzes Osszegzes { get;  set; }
        public string Megjegyzes { get; set; }
        public string ExtraMegjegyzes { get; set; }
        public NyomtatasTipus NyomtatasTipus { get; set; }
        public SzamlaTetelNyomtatasiTipus SzamlaTetelNyomtatasiTipus { get; set; }

        public NyomtatottSzamla(int Szamlakinezet, SzamlaKiallito SzamlaKiallito, Vevo Vevo, SorszamFmTdFhK Cimsor, List<MegjelenitettSzamlaTetel> Szamlatetelek, Osszegzes Osszegzes, string Megjegyzes, string ExtraMegjegyzes, int Tizedesjegyek, Penznem Penznem, SzamlaNyelv Nyelv, int NyomtatandoOsszPeldany, NyomtatasTipus NyomtatasTipus, string maspenznem, double maspenznemErtek)
        {
            this.Szamlakinezet = Szamlakinezet;
            this.SzamlaKiallito = SzamlaKiallito;
            this.Vevo = Vevo;
            this.Cimsor = Cimsor;
            this.Szamlatetelek = Szamlatetelek;
            this.Osszegzes = Osszegzes;
            this.Megjegyzes = Megjegyzes;
            this.ExtraMegjegyzes = ExtraMegjegyzes;
            this.Tizedesjegyek = Tizedesjegyek;
            this.Penznem = Penznem;
            this.Nyelv = Nyelv;
            this.NyomtatandoOsszPeldany = NyomtatandoOsszPeldany;
            this.NyomtatasTipus = NyomtatasTipus;
            // Not taken from an argument; a caller needing another row layout must set the
            // property after construction.
            this.SzamlaTetelNyomtatasiTipus = SzamlaTetelNyomtatasiTipus.szamla;

            this.maspenznem = maspenznem;
            this.maspenznemErtek = maspenznemErtek;
        }
    }
}
