/*
 * Orders Beszerzes items by Datum from earliest to latest and puts null entries after all non-null
 * ones. The parameters are named in reverse, so beszerzes2 is the first argument and beszerzes1
 * the second.
 */
using System.Collections.Generic;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Keresesek 
{
    // BEVETELEZÉSEK KERESÉSÉRE SZOLGÁLÓ ABLAK DÁTUM SZERINTI RENDEZÉS COMPARATORA
    class BevetelezesComparer: IComparer<Beszerzes>
    {
        public int Compare(Beszerzes beszerzes2, Beszerzes beszerzes1)
        {
            if (beszerzes1 == null && beszerzes2 == null)
            {
                return 0;
            }
            if (beszerzes1 == null)
            {
                return -1;
            }
            if (beszerzes2 == null)
            {
                return 1;
            }

            if (beszerzes1.Datum.CompareTo(beszerzes2.Datum) == 0)
            {
                return 0;
            }
            // DateTime.CompareTo returns 1 when the second argument's date is later, so -1 places
            // the first argument before it. For example, the 1st of a month sorts before the 5th.
            if (beszerzes1.Datum.CompareTo(beszerzes2.Datum) == 1)
            {
                return -1;
            }
            return 1;
        }
    }
}
