/*
 * A Penztarbizonylat whose Befizetes is always false, with an extra Sajatfelhasznalas flag. The
 * first constructor chains to the second with the flag false. The third passes an id and a Sorszam
 * through to the base.
 */
using System;
using System.Collections.Generic;


namespace BelsaVia.Alaposztalyok
{
    internal class PenztarbizonylatKiadasi : Penztarbizonylat
    {
        public PenztarbizonylatKiadasi(Penztar penztar, string kiallito, string befizeto, string befizetoAzonosito,
            DateTime datum, double teljesOsszeg, List<PenztarbizonylatTetel> tetelek) :
                this(penztar, kiallito, befizeto, befizetoAzonosito, datum, teljesOsszeg, tetelek, false)
        {
        }

        /// <summary>
        /// Passes false as the base befizetes argument. The base constructor's print-type lookup
        /// and date defaulting apply here as well.
        /// </summary>
        public PenztarbizonylatKiadasi(Penztar penztar, string kiallito, string befizeto, string befizetoAzonosito,
            DateTime datum, double teljesOsszeg, List<PenztarbizonylatTetel> tetelek, bool sajatfelhasznalas)
            : base(false, penztar, kiallito, befizeto, befizetoAzonosito, datum, teljesOsszeg, tetelek)
        {
            Sajatfelhasznalas = sajatfelhasznalas;
        }

        public PenztarbizonylatKiadasi(int azon, Penztar penztar, int sorszam, string kiallito, string befizeto, string befizetoAzonosito,
            DateTime datum, double teljesOsszeg, List<PenztarbizonylatTetel> tetelek, bool sajatfelhasznalas)
            : base(azon, false, penztar, sorszam, kiallito, befizeto, befizetoAzonosito, datum, teljesOsszeg, tetelek)
        {
            Sajatfelhasznalas = sajatfelhasznalas;
        }

        public bool Sajatfelhasznalas
        {
            get;
            set;
        }
    }
}
