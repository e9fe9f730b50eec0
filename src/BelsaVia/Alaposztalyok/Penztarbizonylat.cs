/*
 * Holds a document with a direction flag (Befizetes), a Penztar, issuer and payer texts, a date, a
 * total and its items. The constructor chooses Blokk or A4es printing from the user settings entry
 * for Szamlatipus.penztarbizonylat, and defaults to A4es when no entry exists. nyomtat prints to
 * the configured printer. penztarbizonylatSztornotElkeszit turns an existing document, in place,
 * into its negated counterpart. Equality is by id.
 */
using System;
using System.Collections.Generic;
using BelsaVia.Nyomtatas;
using System.Drawing.Printing;


namespace BelsaVia.Alaposztalyok
{
    class Penztarbizonylat : IEquatable<Penztarbizonylat>
    {
        int azon;
        public NyomtatasTipus nyomtatastipus;

        #region konstruktorok
        public Penztarbizonylat(bool befizetes, Penztar penztar, string kiallito, string befizeto, string befizetoAzonosito, DateTime datum, double teljesOsszeg, List<PenztarbizonylatTetel> tetelek)
        {
            Datum = DateTime.Now;
            Befizetes = befizetes;
            Penztar = penztar;
            Kiallito = kiallito;
            Befizeto = befizeto;
            Befizetoazonosito = befizetoAzonosito;
            // A default DateTime argument means no date was given, so the current time is used
            // instead.
            Datum = datum == new DateTime() ? DateTime.Now : datum;
            TeljesOsszeg = teljesOsszeg;
            Tetelek = tetelek;
            // Reads MainWindow.CurrentApp, so constructing an instance requires the application
            // and its settings to be available.
            if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkotSzamlatipusokhozNyomtat.ContainsKey(Szamlatipus.penztarbizonylat))
                nyomtatastipus = MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkotSzamlatipusokhozNyomtat[Szamlatipus.penztarbizonylat] ? NyomtatasTipus.Blokk : NyomtatasTipus.A4es;
            else
                nyomtatastipus = NyomtatasTipus.A4es;
        }

        /// <summary>
        /// Chains to the other constructor, then sets the id and Sorszam. The shorter constructor
        /// leaves both at 0.
        /// </summary>
        public Penztarbizonylat(int azon, bool befizetes, Penztar penztar, int sorszam, string kiallito, string befizeto, string befizetoAzonosito, DateTime datum, double teljesOsszeg, List<PenztarbizonylatTetel> tetelek)
            : this(befizetes, penztar, kiallito, befizeto, befizetoAzonosito, datum, teljesOsszeg, tetelek)
        {
            this.azon = azon;
            Sorszam = sorszam;
        }
        #endregion

        /// <summary>
        /// Compares azon only, so two unsaved documents with id 0 count as equal. Only IEquatable
        /// is implemented; Equals(object) and GetHashCode remain reference-based.
        /// </summary>
        public bool Equals(Penztarbizonylat other)
        {
            if (other == null || this == null)
                return false;
            if (other.azon == azon)
                return true;
            return false;
        }

        /// <summary>
        /// The printer name is read from the settings at print time, not at construction.
        /// </summary>
        public void nyomtat()
        {
            PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
            BeveteliNyomtatasa.nyomtat(pd, this);
        }

        /// <summary>
        /// Modifies the passed document and its items in place rather than copying them. Sets Azon
        /// to -1 and Datum to now, and negates the total and every item amount: a total of 1500
        /// with items 1000 and 500 becomes -1500 with -1000 and -500. The original values are not
        /// kept.
        /// </summary>
        public static void penztarbizonylatSztornotElkeszit(Penztarbizonylat prevPb)
        {
            prevPb.Azon = -1;
            prevPb.Datum = DateTime.Now;
            prevPb.TeljesOsszeg = -prevPb.TeljesOsszeg;
            foreach (PenztarbizonylatTetel tetel in prevPb.Tetelek)
                tetel.Osszeg = -tetel.Osszeg;
        }

        public string Befizetoazonosito
        {
            get;
            set;
        }

        public int Azon
        {
            get
            {
                return azon;
            }
            set { azon = value; }
        }

        public bool Befizetes { get; set; }

        public Penztar Penztar { get; set; }

        public int Sorszam { get; set; }

        public string Kiallito { get; set; }

        /// <summary>
        /// Returns the first entry in Adattar.UzletekAdatai whose CegNev exactly equals Kiallito,
        /// or Adattar.UzletAdatok if none match. The lookup is recomputed on every read.
        /// </summary>
        public UzletAdatok KiallitoUzlet
        {
            get
            {
                foreach (KeyValuePair<int, UzletAdatok> pair in Adattar.UzletekAdatai)
                {
                    if (pair.Value.CegNev == Kiallito)
                        return pair.Value;
                }
                return Adattar.UzletAdatok;
            }
        }

        public string Befizeto { get; set; }

        public DateTime Datum { get; set; }

        public double TeljesOsszeg { get; set; }

        public List<PenztarbizonylatTetel> Tetelek { get; set; }
    }
}
