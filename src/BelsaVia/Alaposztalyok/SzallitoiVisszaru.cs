/*
 * Specialises the stock-decrease record as a supplier return. Both constructors pass the shared
 * data to TermekKeszletCsokkentes and add only the receiving partner. The three overrides report
 * the SzallitoiVisszaru event as its name, its display text and its enum value.
 */
using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Szállítói visszáru: készletcsökkentés, amelynek tételeit a szállító (átvevő partner) kapja
    /// vissza. Az átvevő lehet null.
    /// </summary>
    public class SzallitoiVisszaru : TermekKeszletCsokkentes
    {
        public SzallitoiVisszaru(Felhasznalo felhasznalo, DateTime datum, List<TermekKeszletCsokkentesTetel> selejtezestetelek, Raktar raktar, Partner atvevo)
            : base(felhasznalo, datum, selejtezestetelek, raktar)
        {
            Atvevo = atvevo;
        }

        /// <summary>
        /// Used for a stored record: azon and sorszam go to the base, while the other constructor
        /// passes neither.
        /// </summary>
        public SzallitoiVisszaru(int azon, Felhasznalo felhasznalo, DateTime datum, List<TermekKeszletCsokkentesTetel> selejtezestetelek, Raktar raktar, int sorszam, Partner atvevo)
            : base(azon, felhasznalo, datum, selejtezestetelek, raktar, sorszam)
        {
            Atvevo = atvevo;
        }

        public Partner Atvevo { get; set; }

        internal override string TipusNev()
        {
            return TermekTortenetEsemenyek.SzallitoiVisszaru.ToString();
        }

        internal override string TipusMegjelenitendo()
        {
            return MainWindow.GetDescription(TermekTortenetEsemenyek.SzallitoiVisszaru);
        }

        internal override TermekTortenetEsemenyek TermekTortenetEsemeny()
        {
            return TermekTortenetEsemenyek.SzallitoiVisszaru;
        }
    }
}
