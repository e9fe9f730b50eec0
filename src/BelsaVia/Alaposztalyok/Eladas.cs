/*
 * Accumulates one product's sales. The constructor and each later add call sum the quantity into
 * Siker, the converted net into APN and the converted gross into SikerN. The two price properties
 * divide those sums by the quantity.
 */
using BelsaVia.Alaposztalyok;
using System;

namespace BelsaVia.Alaposztalyok
{
    class Eladas
    {
        private double _mennyiseg;
        private double _brutto;
        private double _netto;
        private Termek _termek;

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

        public double KezdetiArres
        {
            // Average gross per unit, rounded to 2 decimals. For example, SikerN 2540 over Siker 2
            // gives 1270. With Siker 0 the double division yields infinity or NaN.
            get { return Math.Round((_brutto / _mennyiseg), 2); }
        }

        public double Siker
        {
            get { return _mennyiseg; }
            internal set{_mennyiseg = value;}
        }

        public double VegEladar
        {
            // Same averaging applied to the net sum APN.
            get { return Math.Round(_netto / _mennyiseg, 2); }
        }

        public double APN
        {
            get { return _netto; }
            internal set { _netto = value; }
        }

        public double SikerN
        {
            get { return _brutto; }
            internal set { _brutto = value; }
        }

        public Termek Termek
        {
            get { return _termek; }
            internal set { _termek = value; }
        }       
    }
}
