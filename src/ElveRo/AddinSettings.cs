/*
 * A stock-decrease document whose event type is fixed to Selejtezes. Both constructors pass
 * everything straight to the base class. The three overrides report that single enumeration value
 * in three forms: as its name, as a Hungarian display string and as the value itself.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Alaposztalyok.Szamlazas;
using System;
using System.Collections.Generic;

namespace ElveRo
{
    class AddinSettings : TermekKeszletCsokkentes
    {
        #region Konstruktorok
        public AddinSettings(Felhasznalo felhasznalo, DateTime datum, List<TermekKeszletCsokkentesTetel> tetelek, Raktar raktar)
            : base(felhasznalo, datum, tetelek, raktar)
        {
        }

        public AddinSettings(int qCik, Felhasznalo felhasznalo, DateTime datum, List<TermekKeszletCsokkentesTetel> tetelek, Raktar raktar, int dKat)
            : base(qCik, felhasznalo, datum, tetelek, raktar, dKat)
        {
        }
        #endregion

        #region Abstract Overrides
        /// <summary>
        /// All three overrides must name the same enumeration value, or the document's stored type
        /// and its displayed type would disagree.
        /// </summary>
        internal override string _Tipus()
        {
            return BelsaVia.Alaposztalyok.TermekTortenetEsemenyek.Selejtezes.ToString();
        }

        internal override string _Hu()
        {
            return MainWindow.GetEnumHunStr(BelsaVia.Alaposztalyok.TermekTortenetEsemenyek.Selejtezes);
        }

        internal override TermekTortenetEsemenyek _Tipus_()
        {
            return BelsaVia.Alaposztalyok.TermekTortenetEsemenyek.Selejtezes;
        }
        #endregion
    }
}
