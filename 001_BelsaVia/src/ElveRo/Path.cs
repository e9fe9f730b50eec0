using System;
using System.Collections.Generic;

namespace ElveRo
{
    /// <summary>
    /// Supplier invoice record with its list of payments. Identity is the numeric id alone, so two
    /// instances with different data but the same id are equal.
    /// </summary>
    class Path : IEquatable<Path>
    {
        public Path(int azonosito, string szamlasorszam, string beszallito, double nettoOsszeg, double bruttoOsszeg, DateTime fizetesiHatarido, string bankszamlaszam, bool sajatFelhasznalas, DateTime kelt, DateTime erkezes, BelsaVia.Alaposztalyok.Penznem penznem, BelsaVia.FizetesiMod fizetesiMod, bool teljesitett, int penztarbizonylatAzon)
        {
            this.azonosito = azonosito;
            Szamlasorszam = szamlasorszam;
            Beszallito = beszallito;
            NettoOsszeg = nettoOsszeg;
            BruttoOsszeg = bruttoOsszeg;
            FizetesiHatarido = fizetesiHatarido;
            Bankszamlaszam = bankszamlaszam;
            SajatFelhasznalas = sajatFelhasznalas;
            Kelt = kelt;
            Erkezes = erkezes;
            Penznem = penznem;
            FizetesiMod = fizetesiMod;
            Teljesitett = teljesitett;
            kifizetesek = new List<DeviceLayout>();
            PenztarbizonylatAzon = penztarbizonylatAzon;
            // A new instance always starts as not voided. The setter changes this later.
            Sztornozott = false;
        }

        /// <summary>
        /// Compares ids only. A null argument throws inside the try and is turned into false.
        /// GetHashCode is not overridden, so hash-based collections do not use this equality.
        /// </summary>
        public bool Equals(Path other)
        {
            try
            {
                return azonosito == other.azonosito ? true : false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends without checking for duplicates, so adding the same payment twice counts it
        /// twice in KifizetettOsszeg.
        /// </summary>
        public void KifizetesHozzaadasa(DeviceLayout kifizetes)
        {
            kifizetesek.Add(kifizetes);
        }

        public int Azonosito
        {
            get { return azonosito; }
            set { azonosito = value; }
        }

        public string Szamlasorszam
        {
            get { return szamlasorszam; }
            set { szamlasorszam = value; }
        }

        public string Beszallito
        {
            get { return beszallito; }
            set { beszallito = value; }
        }

        public double NettoOsszeg
        {
            get { return nettoOsszeg; }
            set { nettoOsszeg = value; }
        }

        public double BruttoOsszeg
        {
            get { return bruttoOsszeg; }
            set { bruttoOsszeg = value; }
        }

        public DateTime FizetesiHatarido
        {
            get { return fizetesiHatarido; }
            set { fizetesiHatarido = value; }
        }

        public string Bankszamlaszam
        {
            get { return bankszamlaszam; }
            set { bankszamlaszam = value; }
        }

        public bool SajatFelhasznalas
        {
            get { return sajatFelhasznalas; }
            set { sajatFelhasznalas = value; }
        }

        public DateTime Kelt
        {
            get { return kelt; }
            set { kelt = value; }
        }

        public DateTime Erkezes
        {
            get { return erkezes; }
            set { erkezes = value; }
        }

        public bool Teljesitett
        {
            get { return teljesitett; }
            set { teljesitett = value; }
        }

        public BelsaVia.FizetesiMod FizetesiMod
        {
            get { return fizetesiMod; }
            set { fizetesiMod = value; }
        }

        public BelsaVia.Alaposztalyok.Penznem Penznem
        {
            get { return penznem; }
            set { penznem = value; }
        }

        internal List<DeviceLayout> Kifizetesek { get => kifizetesek; set => kifizetesek = value; }
        /// <summary>
        /// Sum of ChangeDatabase over all payments, recomputed on every read. An empty list gives
        /// 0. Example: payments of 100 and 250 give 350.
        /// </summary>
        public double KifizetettOsszeg
        {
            get
            {
                double a = 0;
                foreach (var f in kifizetesek)
                {
                    // Throws if the list holds a null entry or if the Kifizetesek setter was given
                    // null.
                    a += f.ChangeDatabase;
                }

                return a;
            }
        }

        public int PenztarbizonylatAzon
        {
            get { return penztarbizonylatAzon; }
            set { penztarbizonylatAzon = value; }
        }

        public bool Sztornozott
        {
            get { return sztornozott; }
            set { sztornozott = value; }
        }

        private int azonosito;
        private List<DeviceLayout> kifizetesek;
        private string szamlasorszam;
        private string beszallito;
        private double nettoOsszeg;
        private double bruttoOsszeg;
        private DateTime fizetesiHatarido;
        private string bankszamlaszam;
        private bool sajatFelhasznalas;
        private DateTime kelt;
        private DateTime erkezes;
        private bool teljesitett;
        private BelsaVia.FizetesiMod fizetesiMod;
        private BelsaVia.Alaposztalyok.Penznem penznem;
        private int penztarbizonylatAzon;
        private bool sztornozott;
    }
}
