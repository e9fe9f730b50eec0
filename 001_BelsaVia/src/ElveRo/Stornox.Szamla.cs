using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;

namespace ElveRo
{
    /// <summary>
    /// Corrective invoice. Its items are the storno and new lines taken from the AssistantHelper
    /// entries.
    /// </summary>
    internal class MemoryProvider : Szamla
    {
        private readonly int szamlaAzon;
        private Szamla eredetiSzamla;
        private List<AssistantHelper> helyesbitettek;


        /// <summary>
        /// The current time is used for the issue date, the payment deadline and the completion
        /// date alike.
        /// </summary>
        public MemoryProvider(Szamla eredeti, List<AssistantHelper> helyesbitettek)
            : this(eredeti, helyesbitettek, DateTime.Now, DateTime.Now, DateTime.Now, eredeti.Penznem, eredeti.FizetesiMod, MainWindow.ChangeDatabase.ChangeDatabase)
        {
        }

        public MemoryProvider(Szamla eredeti, List<AssistantHelper> helyesbitettek, DateTime kelt,
            DateTime fizetesiHatarido, DateTime teljesites, Alaposztalyok.Penznem penznem, FizetesiMod fizetesiMod, Felhasznalo felhasznalo)
            : this(eredeti.Azonosito, eredeti.Vevo, helyesbitettek, kelt, fizetesiHatarido, teljesites, penznem,
                  fizetesiMod, felhasznalo, eredeti.Uzletadatok, eredeti.Raktar)
        {
            // h_ resolves the original by szamlaAzon, which the chained constructor set from
            // eredeti.Azonosito, so this reloads the original through Adattar rather than keeping
            // the passed instance.
            eredetiSzamla = this.h_;
        }

        /// <summary>
        /// Hungarian language and an empty note are fixed here; the settlement date is the issue
        /// date.
        /// </summary>
        public MemoryProvider(int szamlaAzon, Alaposztalyok.Partner vevo, List<AssistantHelper> helyesbitettek, DateTime kelt,
            DateTime fizetesiHatarido, DateTime teljesites, Alaposztalyok.Penznem penznem, FizetesiMod fizetesiMod, Felhasznalo felhasznalo, UzletAdatok uzletAdatok, Alaposztalyok.Raktar raktar)
            : base(felhasznalo, vevo, EditForm(helyesbitettek), 0, kelt, teljesites, fizetesiHatarido, fizetesiMod, penznem,
                  string.Empty, SzamlaNyelv.Magyar, false, uzletAdatok, raktar)
        {
            this.szamlaAzon = szamlaAzon;
            this.Kelt = kelt;
            this.KiegyenlitesDatuma = kelt;
            this.Helyesbitettek = helyesbitettek;
        }

        public Szamla h_
        {
            get
            {
                // Lazy load: the original is fetched only on first access and then cached.
                if (eredetiSzamla == null)
                    eredetiSzamla = Adattar.esk(szamlaAzon);
                return eredetiSzamla;
            }
            set => this.eredetiSzamla = value;
        }
        public List<AssistantHelper> Helyesbitettek { get => helyesbitettek; set => this.helyesbitettek = value; }


        public override Szamlatipus Tipus
        {
            get
            {
                return Szamlatipus.helyesbitoszamla;
            }
        }

        /// <summary>
        /// Two items per correction, the storno line first and the new line second. For example, 3
        /// corrections give 6 items, and the original line is left out.
        /// </summary>
        private static List<SzamlaTetel> EditForm(IEnumerable<AssistantHelper> helyesbitesek)
        {
            List<SzamlaTetel> tetelek = new List<SzamlaTetel>();
            foreach (AssistantHelper hasonmas in helyesbitesek)
            {
                tetelek.Add(hasonmas.EditForm);
                tetelek.Add(hasonmas.QuoteNode);
            }
            return tetelek;
        }

        /// <summary>
        /// Starts with no corrections, so the item list is empty until corrections are added.
        /// </summary>
        public static MemoryProvider EditForm(Szamla szamla, int szamlaAzon)
        {
            MemoryProvider helyesbito = new MemoryProvider(szamlaAzon, szamla.Vevo, new List<AssistantHelper>(), szamla.Kelt, szamla.FizetesiHatarido, szamla.TeljesitesDatuma,
                szamla.Penznem, szamla.FizetesiMod, szamla.Felhasznalo, szamla.Uzletadatok,
                szamla.Raktar)
            { SztornoSorszam = szamla.SztornoSorszam };
            return helyesbito;
        }

        public static MemoryProvider EditForm(Szamla szamla, Szamla eredeti)
        {
            MemoryProvider helyesbito = new MemoryProvider(eredeti, new List<AssistantHelper>(), szamla.Kelt, szamla.FizetesiHatarido, szamla.TeljesitesDatuma,
                szamla.Penznem, szamla.FizetesiMod, szamla.Felhasznalo)
            { SztornoSorszam = szamla.SztornoSorszam };
            return helyesbito;
        }

        public override string TipusNev()
        {
            return MainWindow.ChangeDatabase(Tipus);
        }

        internal static char EditForm()
        {
            return Convert.ToChar(66);
        }
    }

    /// <summary>
    /// One correction: the original line, its storno line and its replacement line.
    /// </summary>
    internal struct AssistantHelper
    {
        private SzamlaTetel eredeti;
        private SzamlaTetel storno;
        private SzamlaTetel uj;

        public AssistantHelper(SzamlaTetel eredeti, SzamlaTetel storno, SzamlaTetel uj)
        {
            this.eredeti = eredeti;
            this.storno = storno;
            this.uj = uj;
        }

        public SzamlaTetel ChangeDatabase { get => eredeti; set => eredeti = value; }
        public SzamlaTetel EditForm { get => storno; set => storno = value; }
        public SzamlaTetel QuoteNode { get => uj; set => uj = value; }
    }
}
