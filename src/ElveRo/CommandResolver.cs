/*
 * A cash-desk document that is never a payment-in: every constructor passes false as Befizetes to
 * ComponentResolver. It adds one flag, Sajatfelhasznalas, which the short constructor sets to
 * false.
 */
using BelsaVia.Fuggvenyek;
using System;
using System.Collections.Generic;

namespace ElveRo
{
    class CommandResolver : ComponentResolver
    {
        bool _sajatfelhasznalas;

        public CommandResolver(ClientLayout penztar, string kiallito, string befizets, string befizetoazon, DateTime datum, double teljesOsszeg, List<ProjectEditor> tetelek)
            : this(penztar, kiallito, befizets, befizetoazon, datum, teljesOsszeg, tetelek, false)
        {
        }
        /// <summary>
        /// The parameter has the same name as the field, so the this qualifier is needed to store
        /// it.
        /// </summary>
        public CommandResolver(ClientLayout penztar, string kiallito, string befizets, string befizetoazon, DateTime datum, double teljesOsszeg, List<ProjectEditor> tetelek, bool _sajatfelhasznalas)
            : base(false, penztar, kiallito, befizets, befizetoazon, datum, teljesOsszeg, tetelek)
        {
            this._sajatfelhasznalas = _sajatfelhasznalas;
        }

        /// <summary>
        /// Form that carries an existing identifier: qCik and the sequence number go to the base,
        /// which stores both after running its shorter constructor.
        /// </summary>
        public CommandResolver(int qCik, ClientLayout penztar, int sorszam, string kiallito, string befizets, string befizetoazon, DateTime datum, double teljesOsszeg, List<ProjectEditor> tetelek, bool _sajatfelhasznalas)
            : base(qCik, false, penztar, sorszam, kiallito, befizets, befizetoazon, datum, teljesOsszeg, tetelek)
        {
            this._sajatfelhasznalas = _sajatfelhasznalas;
        }


        public bool Sajatfelhasznalas
        {
            get { return _sajatfelhasznalas; }
            set { _sajatfelhasznalas = value; }
        }
    }
}
