/*
 * A stock-decrease document fixed to the SajatFelhasznalas event. Both constructors only forward
 * to the base class, and the three overrides give that single enumeration value as a name string,
 * as a Hungarian label and as the value itself.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Alaposztalyok.Szamlazas;
using System;
using System.Collections.Generic;

namespace ElveRo
{
    class DeviceList : TermekKeszletCsokkentes
    {
        #region Konstruktorok

        public DeviceList(Felhasznalo felhasznalo, DateTime datum, List<TermekKeszletCsokkentesTetel> tetelek, Raktar raktar)
            : base(felhasznalo, datum, tetelek, raktar)
        {
        }

        public DeviceList(int qCik, Felhasznalo felhasznalo, DateTime datum, List<TermekKeszletCsokkentesTetel> tetelek, Raktar raktar, int dKat)
            : base(qCik, felhasznalo, datum, tetelek, raktar, dKat)
        {
        }

        #endregion

        #region Abstract Overrides

        /// <summary>
        /// Keep all three overrides on the same enumeration value so that the stored type and the
        /// displayed label match.
        /// </summary>
        internal override string _Tipus()
        {
            return BelsaVia.Alaposztalyok.TermekTortenetEsemenyek.SajatFelhasznalas.ToString();
        }

        internal override string _Hu()
        {
            return MainWindow.GetEnumHunStr(BelsaVia.Alaposztalyok.TermekTortenetEsemenyek.SajatFelhasznalas);
        }

        internal override TermekTortenetEsemenyek _Tipus_()
        {
            return BelsaVia.Alaposztalyok.TermekTortenetEsemenyek.SajatFelhasznalas;
        }

        #endregion
    }
}
