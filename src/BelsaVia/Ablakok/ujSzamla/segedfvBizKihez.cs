/*
 * Adds up invoice line quantities per product, so that lines with the same Termek become one
 * dictionary entry.
 */
using System.Collections.Generic;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class segedfvBizKihez
    {
        public segedfvBizKihez()
        {

        }
        /// <summary>
        /// A null list gives an empty dictionary. Two lines for one product with 2 and 3 give a
        /// single entry of 5.
        /// </summary>
        internal static Dictionary<Termek, double> szamlateteleketDicsreAlakit(List<SzamlaTetel> termekek)
        {
            Dictionary<Termek, double> mennyisegek = new Dictionary<Termek, double>();
            if (termekek == null)
            {
                return mennyisegek;
            }
            foreach (SzamlaTetel szamlaTetel in termekek)
            {
                // The first line seen for a product starts its total at 0, so the += below always
                // finds the key.
                if (!mennyisegek.ContainsKey(szamlaTetel.Tetel))
                {
                    mennyisegek.Add(szamlaTetel.Tetel, 0);
                }
                mennyisegek[szamlaTetel.Tetel] += szamlaTetel.Mennyiseg;
            }
            return mennyisegek;
        }
    }
}
