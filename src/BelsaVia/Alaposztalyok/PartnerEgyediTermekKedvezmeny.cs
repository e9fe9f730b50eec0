/*
 * Pairs a Partner and a Termek with a number Ar and a flag Szazalek. Provides a lookup of the
 * entry for a given product.
 */
using System.Collections.Generic;
using System.Linq;

namespace BelsaVia.Alaposztalyok
{
    internal class PartnerEgyediTermekKedvezmeny
    {
        public Partner Partner { get; set; }

        public Termek Termek { get; set; }

        public bool Szazalek { get; set; }

        public double Ar { get; set; }

        /// <summary>
        /// Matches on Termek.Azonosito only and never checks Partner, so the sequence passed in
        /// decides whose entries are searched. Returns null when nothing matches.
        /// </summary>
        public static PartnerEgyediTermekKedvezmeny GetKedvezmeny(IEnumerable<PartnerEgyediTermekKedvezmeny> kedvezmenyek,
            Termek termek)
        {
            return kedvezmenyek.FirstOrDefault(kedvezmeny => kedvezmeny.Termek.Azonosito == termek.Azonosito);
        }
    }
}
