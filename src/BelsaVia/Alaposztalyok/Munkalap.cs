/*
 * Holds a record with an id, Sorszam, Partner, two dates, a Lezart flag, a map of custom values
 * keyed by MunkalapTulajdonsag, a map of products to quantities, and a linked Szamlasorszam and
 * Szamlaazon. Both maps start empty rather than null. Instances sort by Azonosito, highest first.
 */
using System;
using System.Collections.Generic;
using BelsaVia.Properties;
using BelsaVia.Nyomtatas;


namespace BelsaVia.Alaposztalyok
{
    public class Munkalap : IComparable<Munkalap>
    {
        public int Azonosito { get; set; }
        public int Sorszam { get; set; }
        public Partner Partner { get; set; }

        private Dictionary<MunkalapTulajdonsag, string> _egyeniTulajdonsagok = new Dictionary<MunkalapTulajdonsag, string>();

        /// <summary>
        /// MunkalapTulajdonsag has no Equals or GetHashCode override, so a lookup must use the same
        /// instance that was stored as the key.
        /// </summary>
        internal Dictionary<MunkalapTulajdonsag, string> EgyeniTulajdonsagok
        {
            get { return _egyeniTulajdonsagok; }
            set { _egyeniTulajdonsagok = value; }
        }
        public DateTime FeljegyzesDatuma { get; set; }
        public DateTime MunkavegzesDatuma { get; set; }
        public bool Lezart { get; set; }

        Dictionary<Termek, double> _tetelek = new Dictionary<Termek, double>();

        internal Dictionary<Termek, double> Tetelek
        {
            get { return _tetelek; }
            set { _tetelek = value; }
        }

        public string Szamlasorszam { get; set; }
        public int Szamlaazon { get; set; }

        /// <summary>
        /// The negation reverses the order: ids 4, 9 and 6 sort as 9, 6, 4.
        /// </summary>
        public int CompareTo(Munkalap other)
        {
            return -Azonosito.CompareTo(other.Azonosito);
        }
    }
}
