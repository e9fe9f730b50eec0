/*
 * Supplier invoice held in memory with its amounts, dates, payment method and the instalments paid
 * against it. Identity rests only on the id, which is what Equals compares. Payments are appended
 * through reszletfizetestFeljegyez and totalled on demand by EddigiTorlesztesek. The settled flag,
 * the cash voucher id and the reversed flag are plain values that the caller sets.
 */
using System;
using System.Collections.Generic;

namespace BelsaVia.Szamlak
{
    class SzamlaBejovo : IEquatable<SzamlaBejovo>
    {
        /// <summary>
        /// New supplier invoice, not saved yet: it has no id and no cash voucher (-1). A cash
        /// invoice is paid at once through the cash voucher saved with it, so it starts settled.
        /// </summary>
        public SzamlaBejovo(string szamlasorszam, string beszallito, double nettoOsszeg, double bruttoOsszeg, DateTime fizetesiHatarido, string bankszamlaszam, bool sajatFelhasznalas, DateTime kelt, DateTime erkezes, BelsaVia.Alaposztalyok.Penznem penznem, BelsaVia.FizetesiMod fizetesiMod)
            : this(0, szamlasorszam, beszallito, nettoOsszeg, bruttoOsszeg, fizetesiHatarido, bankszamlaszam, sajatFelhasznalas, kelt, erkezes, penznem, fizetesiMod, fizetesiMod == BelsaVia.FizetesiMod.Keszpenz, -1)
        {
        }

        /// <summary>
        /// Full constructor for invoices that are already stored. The payment list always starts
        /// empty, so stored instalments have to be added afterwards or set through
        /// Reszletfizetesek. Sztornozott always starts false, whatever the stored state.
        /// </summary>
        public SzamlaBejovo(int azonosito, string szamlasorszam, string beszallito, double nettoOsszeg, double bruttoOsszeg, DateTime fizetesiHatarido, string bankszamlaszam, bool sajatFelhasznalas, DateTime kelt, DateTime erkezes, BelsaVia.Alaposztalyok.Penznem penznem, BelsaVia.FizetesiMod fizetesiMod, bool teljesitett, int penztarbizonylatAzon)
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
            // Changing the payment method later does not change Teljesitett, which the short
            // constructor derived from it only once.
            FizetesiMod = fizetesiMod;
            Teljesitett = teljesitett;
            kifizetesek = new List<ReszletfizetesSzamlaBejovo>();
            PenztarbizonylatAzon = penztarbizonylatAzon;
            Sztornozott = false;
        }

        public bool Equals(SzamlaBejovo other)
        {
            try
            {
                // Only the id is compared, so two unsaved invoices that both have id 0 are equal
                // whatever their other data. A null other throws inside the try, is caught, and
                // gives false.
                return azonosito == other.azonosito ? true : false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends without checking for duplicates, so adding the same payment twice counts it
        /// twice in EddigiTorlesztesek.
        /// </summary>
        public void reszletfizetestFeljegyez(ReszletfizetesSzamlaBejovo kifizetes)
        {
            kifizetesek.Add(kifizetes);
        }

        /// <summary>
        /// The id is 0 until the invoice is saved, as set by the short constructor; changing it
        /// changes the results of Equals.
        /// </summary>
        public int Azon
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

        /// <summary>
        /// This flag is not derived from the payments: EddigiTorlesztesek reaching BruttoOsszeg
        /// leaves it unchanged until someone sets it.
        /// </summary>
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

        /// <summary>
        /// The setter replaces the whole list, so a list obtained earlier and added to afterwards
        /// no longer affects EddigiTorlesztesek.
        /// </summary>
        internal List<ReszletfizetesSzamlaBejovo> Reszletfizetesek { get => kifizetesek; set => kifizetesek = value; }
        /// <summary>
        /// Sum of Osszeg over all payments, recomputed on every read. An empty list gives
        /// 0. Example: payments of 100 and 250 give 350.
        /// </summary>
        public double EddigiTorlesztesek
        {
            get
            {
                // The sum is kept as a double, so fractional amounts may carry rounding error in
                // the last digits.
                double a = 0;
                foreach (var f in kifizetesek)
                {
                    // Throws if the list holds a null entry or if the Reszletfizetesek setter was given
                    // null.
                    a += f.Osszeg;
                }

                return a;
            }
        }

        /// <summary>
        /// Stays -1 when the short constructor is used; the full constructor takes whatever value
        /// is passed.
        /// </summary>
        public int PenztarbizonylatAzon
        {
            get { return penztarbizonylatAzon; }
            set { penztarbizonylatAzon = value; }
        }

        /// <summary>
        /// Neither constructor sets this from input, so a reversal has to be recorded here
        /// explicitly.
        /// </summary>
        public bool Sztornozott
        {
            get { return sztornozott; }
            set { sztornozott = value; }
        }

        private int azonosito;
        /// <summary>
        /// Created in the constructor, so it is non-null unless the Reszletfizetesek setter is
        /// given null.
        /// </summary>
        private List<ReszletfizetesSzamlaBejovo> kifizetesek;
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
