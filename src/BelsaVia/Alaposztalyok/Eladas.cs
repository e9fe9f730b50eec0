using BelsaVia.Alaposztalyok;
using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Adds up margin totals for one product; the totals are converted by the given currency before
    /// adding.
    /// </summary>
    class Eladas
    {
        private double _siker;
        private double _n;
        private double _pVegN;
        private Termek _targy;

        public Eladas(Termek termek, double mennyiseg, double netto, double brutto, Penznem penznem)
        {
            Termek = termek;

            // The constructor reuses add, so the first row is summed the same way as later
            // ones.
            add(mennyiseg, netto, brutto, penznem);
        }

        internal void add(double mennyiseg, double netto, double brutto, Penznem penznem)
        {
            // netto goes into APN and brutto into SikerN.
            APN += Penznem.PenztAtvalt(netto, penznem, false);
            SikerN += Penznem.PenztAtvalt(brutto, penznem, false);
            Siker += mennyiseg;
        }

        /// <summary>
        /// Average over the Siker total, rounded to 2 places: 300 over 4 gives 75. A zero total
        /// gives infinity or NaN.
        /// </summary>
        public double KezdetiArres
        {
            get { return Math.Round((_n / _siker), 2); }
        }

        public double Siker
        {
            get { return _siker; }
            internal set{_siker = value;}
        }

        /// <summary>
        /// Same average for APN, rounded to 2 places: 1000 over 4 gives 250.
        /// </summary>
        public double VegEladar
        {
            get { return Math.Round(_pVegN / _siker, 2); }
        }

        public double APN
        {
            get { return _pVegN; }
            internal set { _pVegN = value; }
        }

        public double SikerN
        {
            get { return _n; }
            internal set { _n = value; }
        }

        public Termek Termek
        {
            get { return _targy; }
            internal set { _targy = value; }
        }       
    }
}
