/*
 * A TermekKeszletCsokkentes subtype whose two constructors only forward to the base. Its three
 * overrides all derive from TermekTortenetEsemenyek.SajatFelhasznalas: the member name, its
 * description via MainWindow.GetDescription, and the value itself.
 */
using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    class SajatFelhasznalas : TermekKeszletCsokkentes
    {
        public SajatFelhasznalas(Felhasznalo felhasznalo, DateTime datum, List<TermekKeszletCsokkentesTetel> selejtezestetelek, Raktar raktar)
            : base(felhasznalo, datum, selejtezestetelek, raktar)
        {
        }

        public SajatFelhasznalas(int azon, Felhasznalo felhasznalo, DateTime datum, List<TermekKeszletCsokkentesTetel> selejtezestetelek, Raktar raktar, int sorszam)
            : base(azon, felhasznalo, datum, selejtezestetelek, raktar, sorszam)
        {
        }

        /// <summary>
        /// Enum.ToString gives the member name, not the display text that TipusMegjelenitendo
        /// returns, so renaming the enum member changes this string.
        /// </summary>
        internal override string TipusNev()
        {
            return TermekTortenetEsemenyek.SajatFelhasznalas.ToString();
        }

        internal override string TipusMegjelenitendo()
        {
           return MainWindow.GetDescription(TermekTortenetEsemenyek.SajatFelhasznalas); 
        }

        internal override TermekTortenetEsemenyek TermekTortenetEsemeny()
        {
            return TermekTortenetEsemenyek.SajatFelhasznalas;
        }
    }
}
