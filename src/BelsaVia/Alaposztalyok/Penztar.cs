/*
 * Holds a name, a Penznem and a read-only current amount, identified by Azonosito. Equality and
 * hashing use only Azonosito, so two instances with the same id but different names are equal and
 * collapse into one in sets and dictionaries. NincsKivalasztva builds a new placeholder with id -1
 * on every read.
 */
using System;


namespace BelsaVia.Alaposztalyok
{
    class Penztar : IEquatable<Penztar>
    {
        string _nev;
        Penznem _penznem;
        /// <summary>
        /// Set only in the constructors. The two-argument constructor leaves it at 0, and the
        /// four-argument one overwrites it after chaining.
        /// </summary>
        readonly double _aktualisOsszeg;
        public Penztar(string nev, Penznem penznem)
        {
            _nev = nev;
            _penznem = penznem;
            _aktualisOsszeg = 0;
        }
        public Penztar(int azon, string nev, Penznem penznem, double aktualisOsszeg)
            : this(nev, penznem)
        {
            Azonosito = azon;
            _aktualisOsszeg = aktualisOsszeg;
        }

        /// <summary>
        /// A null argument throws inside OsszehasonlitKettot, and the catch turns that into false.
        /// </summary>
        public bool Equals(Penztar penzt2)
        {
            try
            {
                return OsszehasonlitKettot(penzt2);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads _penznem.Jel, so Penznem must not be null. NevPenznem uses the same format without
        /// the space.
        /// </summary>
        public override string ToString()
        {
            return _nev + " {" + _penznem.Jel + "}";
        }

        /// <summary>
        /// A null obj or one of another type throws in the cast or the comparison, which results in
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                Penztar penzt2 = ((Penztar)obj);
                return OsszehasonlitKettot(penzt2);
            }
            catch
            {
                return false;
            }
        }

        private bool OsszehasonlitKettot(Penztar penzt2)
        {
            if (penzt2.Azonosito == Azonosito)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Matches Equals. Changing Azonosito while the instance is a hash-set member or dictionary
        /// key makes it unreachable by lookup.
        /// </summary>
        public override int GetHashCode()
        {
            return Azonosito;
        }

        public int Azonosito { get; set; }

        public string Nev { get { return _nev; } set { _nev = value; } }

        public string NevPenznem { get { return _nev + "{" + _penznem.Jel + "}"; } }

        public Penznem Penznem
        {
            get { return _penznem; }
            set { _penznem = value; }
        }

        public double AktualisOsszeg { get { return _aktualisOsszeg; } }

        public static Penztar NincsKivalasztva { get { return new Penztar(-1, "Nincs kiválasztva", Penznem.Forint, 0); } }
    }
}
