/*
 * Corrective invoice built on Szamla. The constructors chain from an original invoice down to one
 * that takes only its identifier, and that last one turns the correction entries into invoice
 * items before the base constructor runs. The original is held by identifier and loaded through
 * Adattar on demand. Two factory methods create corrections with no entries from an existing
 * invoice.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;

namespace BelsaVia.Szamlak
{
    /// <summary>
    /// Corrective invoice. Its items are the storno and new lines taken from the HelyesbitettSzamlaTetelek
    /// entries.
    /// </summary>
    internal class HelyesbitoSzamla : Szamla
    {
        private readonly int szamlaAzon;
        private Szamla eredetiSzamla;
        private List<HelyesbitettSzamlaTetelek> helyesbitettek;


        /// <summary>
        /// Issues the correction now. The issue date, payment deadline and performance date each
        /// come from a separate DateTime.Now call. Currency and payment method come from the
        /// original, and the user comes from the running application.
        /// </summary>
        public HelyesbitoSzamla(Szamla eredeti, List<HelyesbitettSzamlaTetelek> helyesbitettek)
            : this(eredeti, helyesbitettek, DateTime.Now, DateTime.Now, DateTime.Now, eredeti.Penznem, eredeti.FizetesiMod, MainWindow.CurrentApp.User)
        {
        }

        public HelyesbitoSzamla(Szamla eredeti, List<HelyesbitettSzamlaTetelek> helyesbitettek, DateTime kelt,
            DateTime fizetesiHatarido, DateTime teljesites, Alaposztalyok.Penznem penznem, FizetesiMod fizetesiMod, Felhasznalo felhasznalo)
            : this(eredeti.Azonosito, eredeti.Vevo, helyesbitettek, kelt, fizetesiHatarido, teljesites, penznem,
                  fizetesiMod, felhasznalo, eredeti.Uzletadatok, eredeti.Raktar)
        {
            // EredetiSzamla resolves the original by szamlaAzon, which the chained constructor set from
            // eredeti.Azonosito, so this reloads the original through Adattar rather than keeping
            // the passed instance.
            eredetiSzamla = this.EredetiSzamla;
        }

        /// <summary>
        /// helyesbitettek must not be null, because its items are built inside the base call. The
        /// language is fixed to Magyar, the remark is empty, and the settlement date is set to the
        /// issue date.
        /// </summary>
        public HelyesbitoSzamla(int szamlaAzon, Alaposztalyok.Partner vevo, List<HelyesbitettSzamlaTetelek> helyesbitettek, DateTime kelt,
            DateTime fizetesiHatarido, DateTime teljesites, Alaposztalyok.Penznem penznem, FizetesiMod fizetesiMod, Felhasznalo felhasznalo, UzletAdatok uzletAdatok, Alaposztalyok.Raktar raktar)
            : base(felhasznalo, vevo, HelyesbitesekTetelei(helyesbitettek), 0, kelt, teljesites, fizetesiHatarido, fizetesiMod, penznem,
                  string.Empty, SzamlaNyelv.Magyar, false, uzletAdatok, raktar)
        {
            this.szamlaAzon = szamlaAzon;
            this.Kelt = kelt;
            this.KiegyenlitesDatuma = kelt;
            this.Helyesbitettek = helyesbitettek;
        }

        /// <summary>
        /// Loads the original by szamlaAzon only while none is held; a null result is not cached,
        /// so later reads query again.
        /// </summary>
        public Szamla EredetiSzamla
        {
            get
            {
                if (eredetiSzamla == null)
                    eredetiSzamla = Adattar.GetSzamlaByAzon(szamlaAzon);
                return eredetiSzamla;
            }
            set => this.eredetiSzamla = value;
        }
        public List<HelyesbitettSzamlaTetelek> Helyesbitettek { get => helyesbitettek; set => this.helyesbitettek = value; }


        public override Szamlatipus Tipus
        {
            get
            {
                return Szamlatipus.helyesbitoszamla;
            }
        }

        /// <summary>
        /// Each correction adds its restated item and then its difference item, in list order; the
        /// original item is not included. For example, three corrections give six items, and an
        /// empty list gives none.
        /// </summary>
        private static List<SzamlaTetel> HelyesbitesekTetelei(IEnumerable<HelyesbitettSzamlaTetelek> helyesbitesek)
        {
            List<SzamlaTetel> tetelek = new List<SzamlaTetel>();
            foreach (HelyesbitettSzamlaTetelek helyesbites in helyesbitesek)
            {
                tetelek.Add(helyesbites.EredetiUjSzamlan);
                tetelek.Add(helyesbites.Kulonbseg);
            }
            return tetelek;
        }

        /// <summary>
        /// Creates a correction with no entries, and therefore no items. It copies buyer, dates,
        /// currency, payment method, user, shop data, warehouse and the storno serial from szamla,
        /// and refers to the original only through szamlaAzon.
        /// </summary>
        public static HelyesbitoSzamla HelyesbitoSzamlatKeszitSzamlabol(Szamla szamla, int szamlaAzon)
        {
            HelyesbitoSzamla helyesbito = new HelyesbitoSzamla(szamlaAzon, szamla.Vevo, new List<HelyesbitettSzamlaTetelek>(), szamla.Kelt, szamla.FizetesiHatarido, szamla.TeljesitesDatuma,
                szamla.Penznem, szamla.FizetesiMod, szamla.Felhasznalo, szamla.Uzletadatok,
                szamla.Raktar)
            { SztornoSorszam = szamla.SztornoSorszam };
            return helyesbito;
        }

        /// <summary>
        /// Works like the overload above, except that buyer, shop data and warehouse come from
        /// eredeti, and the original is reloaded through Adattar by its identifier.
        /// </summary>
        public static HelyesbitoSzamla HelyesbitoSzamlatKeszitSzamlabol(Szamla szamla, Szamla eredeti)
        {
            HelyesbitoSzamla helyesbito = new HelyesbitoSzamla(eredeti, new List<HelyesbitettSzamlaTetelek>(), szamla.Kelt, szamla.FizetesiHatarido, szamla.TeljesitesDatuma,
                szamla.Penznem, szamla.FizetesiMod, szamla.Felhasznalo)
            { SztornoSorszam = szamla.SztornoSorszam };
            return helyesbito;
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }

        /// <summary>
        /// Returns the fixed character with code 66 and takes no input.
        /// </summary>
        internal static char EditForm()
        {
            return Convert.ToChar(66);
        }
    }

    /// <summary>
    /// One correction line: the item as it was, the item as it stands on the new invoice, and the
    /// difference. Because this is a struct it is copied on assignment, so changing the properties
    /// of a copy taken from a list leaves the list entry unchanged.
    /// </summary>
    internal struct HelyesbitettSzamlaTetelek
    {
        private SzamlaTetel eredeti;
        private SzamlaTetel eredetiUjSzamlan;
        private SzamlaTetel kulonbseg;

        public HelyesbitettSzamlaTetelek(SzamlaTetel eredeti, SzamlaTetel eredetiUjSzamlan, SzamlaTetel kulonbseg)
        {
            this.eredeti = eredeti;
            this.eredetiUjSzamlan = eredetiUjSzamlan;
            this.kulonbseg = kulonbseg;
        }

        public SzamlaTetel Eredeti { get => eredeti; set => eredeti = value; }
        public SzamlaTetel EredetiUjSzamlan { get => eredetiUjSzamlan; set => eredetiUjSzamlan = value; }
        public SzamlaTetel Kulonbseg { get => kulonbseg; set => kulonbseg = value; }
    }
}
