/*
 * Looks up a per-year amount, either from one flat list or from a list chosen by ArSav band. Year
 * 0 always yields 0. Year n reads index n - 1, so a list of three values covers years 1 to 3.
 */
using System.Collections.Generic;


namespace BelsaVia.Alaposztalyok
{
    class Garancia
    {
        Dictionary<ArSav, List<double>> savosAr;

        internal Dictionary<ArSav, List<double>> SavosAr
        {
            get { return savosAr; }
            set { savosAr = value; }
        }

        List<double> szazalekosAr;

        internal List<double> SzazalekosAr
        {
            get { return szazalekosAr; }
            set { szazalekosAr = value; }
        }

        internal double GetSzazalekosGaranciasAr(int ev)
        {
            if (ev == 0)
                return 0;
            return szazalekosAr[ev - 1];
        }

        /// <summary>
        /// ArSav does not override Equals or GetHashCode, so sav must be the same instance that was
        /// used as the dictionary key.
        /// </summary>
        internal double GetArsavosGarancia(ArSav sav, int ev)
        {
            if (ev == 0)
                return 0;
            return savosAr[sav][ev - 1];
        }

        /// <summary>
        /// Uses the first band with Tol &lt;= value &lt; Ig. With bands 0–1000 and 1000–5000, a
        /// value of 1000 falls in the second band. If no band matches, the result is 0. For
        /// overlapping bands, dictionary enumeration order decides which one wins.
        /// </summary>
        internal double GetArsavosGarancia(double termekErtek, int ev)
        { 
            if (ev == 0)
                return 0;
            foreach (KeyValuePair<ArSav, List<double>> pair in savosAr)
            {
                if (pair.Key.Tol <= termekErtek && pair.Key.Ig > termekErtek)
                {
                    return GetArsavosGarancia(pair.Key, ev);
                }
            }
            return 0;
        }
    }
}
