/*
 * Represents a warehouse identified by a fixed numeric id, together with a filter of which
 * warehouse kinds to list. Equality and the hash code use only the id, while CompareTo orders by
 * Sorrend, so sort position and identity are independent. OsszesRaktar is a shared
 * pseudo-warehouse named for all warehouses. BizomanyiPartner loads its partner lazily through
 * Adattar.
 */
using BelsaVia.Szamlak;
using System;

namespace BelsaVia.Alaposztalyok
{
    public class Raktar : IComparable<Raktar>
    {
        private readonly int azon;
        private string nev;

        public int _bizomanyiPartnerAzon;
        private Partner _bizomanyiPartner;
        private static Raktar osszesRaktar;

        public Raktar(int id, string name) : this(id, name, string.Empty) { }
        public Raktar(int id, string name, string megj)
        {
            azon = id;
            nev = name;
            Megjegyzes = megj;
            Sorrend = 0;
        }

        public int Azonosito { get { return azon; } }
        public bool Virtualis { get; internal set; }
        public bool Rejtett { get; internal set; }

        /// <summary>
        /// Returns a new empty Partner unless the warehouse is Bizomanyis and has a nonzero partner
        /// id; otherwise the first read loads the partner and later reads reuse the cached object.
        /// </summary>
        public Partner BizomanyiPartner
        {
            get
            {
                if (!Bizomanyis || _bizomanyiPartnerAzon == 0)
                    return new Partner();
                if (_bizomanyiPartner != null)
                    return _bizomanyiPartner;
                return _bizomanyiPartner = Adattar.getPartnerByAzonosito(_bizomanyiPartnerAzon);
            }
            set
            {
                // Setting stores the object and its id together, so the getter's cache and id stay
                // in step.
                _bizomanyiPartner = value;
                _bizomanyiPartnerAzon = value.Azonosito;
            }
        }

        public bool Bizomanyis { get; internal set; }
        public string Nev
        {
            get
            {
                return nev;
            }
            set
            {
                nev = value;
            }
        }
        public string Megjegyzes { get; set; }
        public string email { get; set; }
        public string emailmegjegyzes { get; set; }
        public int Sorrend { get; set; }

        /// <summary>
        /// Created on the first access, and the same instance is returned afterwards.
        /// </summary>
        public static Raktar OsszesRaktar
        {
            get
            {
                if (osszesRaktar == null)
                    osszesRaktar = new Raktar(-2, "Összes raktár");
                return osszesRaktar;
            }
        }

        /// <summary>
        /// Orders by Sorrend only, so two different warehouses with equal Sorrend compare as 0.
        /// </summary>
        public int CompareTo(Raktar other)
        {
            return this.Sorrend.CompareTo(other.Sorrend);
        }

        public override string ToString()
        {
            return nev;
        }
        /// <summary>
        /// A non-Raktar argument makes the cast throw, which is caught and reported as not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj is DBNull)
                {
                    return false;
                }
                return ((Raktar)obj).azon == this.azon;
            }
            catch (Exception)
            {

                return false;
            }

        }
        /// <summary>
        /// Uses the id alone, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return azon;
        }
    }

    /// <summary>
    /// Only Virtualisat starts true; the other flags default to false.
    /// </summary>
    public class RaktarSzuro
    {
        public bool Rejtettet;
        public bool Virtualisat = true;
        public bool Bizomanyisat;
        public bool csakHaJogaVanHozza;
    }
}
