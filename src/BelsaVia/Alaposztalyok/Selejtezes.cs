/*
 * A TermekKeszletCsokkentes subtype whose two constructors only forward to the base. Its three
 * overrides all derive from TermekTortenetEsemenyek.Selejtezes: the member name, its description
 * via MainWindow.GetDescription, and the value itself.
 */
using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    class Selejtezes : TermekKeszletCsokkentes
    {
        public Selejtezes(Felhasznalo felhasznalo, DateTime datum, List<TermekKeszletCsokkentesTetel> selejtezestetelek, Raktar raktar)
            : base(felhasznalo, datum, selejtezestetelek, raktar)
        {
        }

        public Selejtezes(int azon, Felhasznalo felhasznalo, DateTime datum, List<TermekKeszletCsokkentesTetel> selejtezestetelek, Raktar raktar, int sorszam)
            : base(azon, felhasznalo, datum, selejtezestetelek, raktar, sorszam)
        {
        }

        /// <summary>
        /// Returns the enum member name as an identifier, separate from the display text that
        /// TipusMegjelenitendo returns.
        /// </summary>
        internal override string TipusNev()
        {
            return TermekTortenetEsemenyek.Selejtezes.ToString();
        }

        internal override string TipusMegjelenitendo()
        {
            return MainWindow.GetDescription(TermekTortenetEsemenyek.Selejtezes);
        }

        internal override TermekTortenetEsemenyek TermekTortenetEsemeny()
        {
            return TermekTortenetEsemenyek.Selejtezes;
        }
    }
}
