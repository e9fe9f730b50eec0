/*
 * Holds Azon, Nev, Telefonszam, Emailcim, Partner, Beosztas and Egyeb as a mutable value type,
 * ordered by Azon with the highest first.
 */
using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Because this is a struct, every assignment or read from a list yields a copy. Setting a
    /// property on an element read from a List&lt;Kapcsolattarto&gt; changes only that copy; write
    /// it back to store the change.
    /// </summary>
    struct Kapcsolattarto : IComparable<Kapcsolattarto>
    {
        int azon;
        string beosztas;
        string egyeb;
        string emailcim;
        string nev;
        Partner partner;
        string telefonszam;

        public Kapcsolattarto(int azon, string nev, string telefonszam, string emailcim, Partner partner, string beosztas, string egyeb)
        {
            this.azon = azon;
            this.nev = nev;
            this.telefonszam = telefonszam;
            this.emailcim = emailcim;
            this.partner = partner;
            this.beosztas = beosztas;
            this.egyeb = egyeb;
        }

        public int Azon
        {
            get
            {
                return azon;
            }
            set
            {
                azon = value;
            }
        }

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

        public string Telefonszam
        {
            get
            {
                return telefonszam;
            }
            set
            {
                telefonszam = value;
            }
        }

        public string Emailcim
        {
            get
            {
                return emailcim;
            }
            set
            {
                emailcim = value;
            }
        }

        public Partner Partner
        {
            get
            {
                return partner;
            }
            set
            {
                partner = value;
            }
        }

        public string Beosztas
        {
            get
            {
                return beosztas;
            }
            set
            {
                beosztas = value;
            }
        }

        public string Egyeb
        {
            get
            {
                return egyeb;
            }
            set
            {
                egyeb = value;
            }
        }

        /// <summary>
        /// Compares the other identifier to this one, which reverses the usual order. With this
        /// Azon 3 and other Azon 5 the result is positive, so sorting places 5 before 3 and gives
        /// descending identifiers.
        /// </summary>
        public int CompareTo(Kapcsolattarto other)
        {
            return other.azon.CompareTo(azon);
        }
    }
}
