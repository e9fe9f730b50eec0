/*
 * Represents a currency with an id, symbol, name, exchange rate and decimal count, and converts
 * amounts between it and forint. Equality and hash code use only Azonosito, so instances with
 * different symbols or rates but the same id are equal.
 */
using System;

namespace BelsaVia.Alaposztalyok
{
    public class Penznem : IEquatable<Penznem>, ICloneable
    {
        /// <summary>
        /// Sets id 0 and 0 decimals, so every currency created this way equals every other one
        /// created this way.
        /// </summary>
        public Penznem(string jele, string neve, double arfolyama)
            : this(0, jele, neve, arfolyama, 0)
        {

        }

        public Penznem(int id, string jele, string neve, double arfolyama, int tizedesjegy)
        {
            this.Azonosito = id;
            this.Jel = jele;
            this.Nev = neve;
            this.Arfolyam = arfolyama;
            this.Tizedesjegy = tizedesjegy;
        }

        public bool Equals(Penznem penz2)
        {
            // A null argument throws inside the comparison and is caught, so the result is false.
            try
            { return OsszehasonlitKettot(penz2); }
            catch { return false; }
        }
        /// <summary>
        /// A penznem-ben megadott összeget forintra váltja (mint forintrolPenznemre = false).
        /// </summary>
        public static double PenztAtvalt(double ar, Penznem penznem)
        {
            return PenztAtvalt(ar, penznem, false);
        }

        /// <summary>
        /// Without the flag the amount is multiplied by the rate, so 10 at rate 400 gives 4000;
        /// with it the amount is divided, so 4000 gives 10. Only the to-forint direction returns
        /// early for forint itself. A zero rate in the reverse direction yields infinity rather
        /// than an exception, since the arithmetic is on doubles.
        /// </summary>
        public static double PenztAtvalt(double ar, Penznem penznem, bool forintrolPenznemre)
        {
            if (penznem.IsForint && !forintrolPenznemre)
                return ar;
            else
            {
                if (!forintrolPenznemre)
                    return ar * penznem.Arfolyam;
                else
                    return (ar * (1 / penznem.Arfolyam));
            }
        }

        public override string ToString()
        {
            return _jel;
        }

        #region Override
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj is DBNull)
                    return false;

                // Any object that is not a Penznem makes the cast throw, and the catch turns that
                // into false.
                Penznem penz2 = (Penznem)obj;
                return OsszehasonlitKettot(penz2);
            }
            catch { return false; }
        }
        private bool OsszehasonlitKettot(Penznem penz2)
        {
            return (penz2.Azonosito == this.Azonosito);
        }

        public override int GetHashCode()
        {
            // Uses the same single field as equality, so equal instances always get equal hash
            // codes.
            return this.Azonosito;
        }

        public object Clone()
        {
            // The copy is independent: changing its properties does not affect the original.
            return new Penznem(this.Azonosito, this.Jel, this.Nev, this.Arfolyam, this.Tizedesjegy);
        }
        #endregion

        #region Properties

        public int Tizedesjegy { get; set; }
        public int Azonosito { get; set; }
        string _jel, _nev;
        public string Jel { get { return _jel; } set { _jel = value; } }
        public string Nev { get { return _nev; } set { _nev = value; } }
        public double Arfolyam { get; set; }



        public bool IsForint
        {
            get
            {
                // Case-insensitive check of either the symbol or the name against "huf" or "ft".
                if (Jel.ToLower() == "huf" || Jel.ToLower() == "ft" || _nev.ToLower() == "huf" || _nev.ToLower() == "ft")
                    return true;

                return false;
            }
        }
        public static Penznem Forint
        {
            // Read from Adattar on every access; the result is not checked against IsForint here.
            get { return Adattar.getDefaultPenznem(); }
        }
        #endregion
    }
}
