/*
 * Describes a cash desk by its text, currency and exchange rate. Identity rests on the identifier
 * alone: both Equals overloads and GetHashCode use only Azonosito, so two desks with different
 * text or currency still compare equal.
 */
using BelsaVia.Alaposztalyok;
using System;

namespace ElveRo
{
    class ClientLayout : IEquatable<ClientLayout>
    {
        readonly double _arfolyam;
        private string _szöveg;
        private Penznem _netto;
        private int _id;

        public ClientLayout(string szöveg, Penznem penznem)
        {
            _szöveg = szöveg;
            _netto = penznem;
            _arfolyam = 0;
        }

        /// <summary>
        /// Chains to the short constructor, then sets the identifier and overwrites the zero rate
        /// that constructor left.
        /// </summary>
        public ClientLayout(int id, string szöveg, Penznem penznem, double arfolyam)
            : this(szöveg, penznem)
        {
            Azonosito = id;
            this._arfolyam = arfolyam;
        }

        
        #region Properties

        public int Azonosito
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Szöveg
        {
            get { return _szöveg; }
            set { _szöveg = value; }
        }

        public Penznem Netto
        {
            get { return _netto; }
            set { _netto = value; }
        }

        public string TeljesSzöveg
        {
            get { return _szöveg + Language._BRAC1_ + _netto.Jel + Language._BRAC2_; }
        }

        public double Valut
        {
            get { return _arfolyam; }
        }

        /// <summary>
        /// Builds a fresh instance on every read, with identifier -1 and rate 0, so compare it with
        /// Equals rather than by reference.
        /// </summary>
        public static ClientLayout LeküldhetőForint
        {
            get { return new ClientLayout(-1, Language._LEKULDHETO_FORINT, Penznem.Forint, 0); }
            
        }

        #endregion

        
        public bool Equals(ClientLayout penzt2)
        {
            try
            {
                return AzonositoEgyezik(penzt2);
            }
            catch
            {
                return false;
            }
        }

        #region Override

        public override string ToString()
        {
            return _szöveg + Language._INDENTED1FORINT_ + _netto.Jel + Language._BRAC2_;
        }

        /// <summary>
        /// A null argument passes the cast and then throws when its identifier is read, and a
        /// foreign type fails the cast; the catch turns both cases into false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                ClientLayout ptmp = (ClientLayout)obj;
                return AzonositoEgyezik(ptmp);
            }
            catch
            {
                return false;
            }
        }

        bool AzonositoEgyezik(ClientLayout v)
        {
            if (v.Azonosito == _id)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the identifier itself, which matches Equals. If Azonosito changes after the
        /// object has been put in a hash set or used as a dictionary key, the object stays filed
        /// under its old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return _id;
        }

        #endregion
    }
}
