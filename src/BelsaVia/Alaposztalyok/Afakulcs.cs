/*
 * Holds a percentage rate with an id, a name and an ordering number, and converts amounts up by
 * that rate and back. NettobolBruttotSzamol multiplies by (100 + rate) / 100, and
 * BruttobolNettotSzamol divides that factor back out. The two Afa helpers return the difference
 * between an amount and its converted counterpart. Instances sort by Sorszam, not by rate.
 */
using System;



namespace BelsaVia.Alaposztalyok
{
    public class Afakulcs : IComparable<Afakulcs>, ICloneable
    {
        double _mertek;

        /// <summary>
        /// Copies the four scalar values into a new instance, so later changes to the clone leave
        /// the original untouched.
        /// </summary>
        public object Clone()
        {
            return new Afakulcs(Azonosito, Nev, Mertek, Sorszam);
        }

        public Afakulcs(int id, string neve, double merteke, int sorszam)
        {
            Azonosito = id;
            Nev = neve;
            _mertek = merteke;
            Sorszam = sorszam;
        }

        public string Nev { get; internal set; }
        public int Azonosito { get; internal set; }
        public int Sorszam { get; internal set; }
        public double Mertek
        {
            get { return _mertek; }
            internal set { _mertek = value; }
        }

        /// <summary>
        /// Reverses NettobolBruttotSzamol. At rate 27: 127 * 100 / (27 + 100) = 100.
        /// </summary>
        internal double BruttobolNettotSzamol(double ertek)
        {
            return ertek * 100 / (_mertek + 100);
        }

        internal double NettobolBruttotSzamol(double ertek)
        {
            return ertek * (100 + Mertek) / 100;
        }

        /// <summary>
        /// At rate 27 with 100 in: 127 - 100 = 27.
        /// </summary>
        internal double AfatSzamol(double nettoErtek)
        {
            return (NettobolBruttotSzamol(nettoErtek) - nettoErtek);
        }

        /// <summary>
        /// At rate 27 with 127 in: 127 - 100 = 27, so it mirrors AfatSzamol from the other side.
        /// </summary>
        internal double AfatSzamolVisszafele(double bruttoErtek)
        {
            return (bruttoErtek - BruttobolNettotSzamol(bruttoErtek));
        }

        public int CompareTo(Afakulcs other)
        {
            return Sorszam.CompareTo(other.Sorszam);
        }

        public override string ToString()
        {
            return _mertek.ToString()+ " %";
        }
    }
}
