using System;
using System.Collections;
using System.Collections.Generic;
using BelsaVia.Szamlak;

namespace BelsaVia.Szamlak
{
    /// <summary>
    /// Sorts invoice lines so that service lines come before non-service lines, and within each
    /// group by ascending line number, as the printed invoice and the receipts list them.
    /// </summary>
    class SzamlaTetelComparer : IComparer<SzamlaTetel>, IComparer
    {
        public SzamlaTetelComparer() { }

        /// <summary>
        /// Both Compare overloads pass their arguments swapped, so the two overloads sort in the
        /// same direction.
        /// </summary>
        public int Compare(SzamlaTetel szt2, SzamlaTetel szt1)
        {
            return Osszehasonlit(szt1, szt2);
        }

        private static int Osszehasonlit(object elso, object masodik)
        {
            // A null first argument returns -1 even when both are null.
            if (elso == null)
                return -1;
            if (masodik == null)
                return 1;

            if (!(elso is SzamlaTetel szt))
                return -1;
            if (!(masodik is SzamlaTetel szt2))
                return 1;

            if (szt.Tetel.Szolgaltatas)
                if (!szt2.Tetel.Szolgaltatas)
                    return 1;
            if (szt2.Tetel.Szolgaltatas)
                if (!szt.Tetel.Szolgaltatas)
                    return -1;

            int t1sor = szt.Sorszam;
            // Equal line numbers compare as equal.
            int kulonbseg = t1sor.CompareTo(szt2.Sorszam);
            if (kulonbseg > 0)
                return -1;
            if (kulonbseg < 0)
                return 1;
            return 0;
        }

        public int Compare(object x, object y)
        {
            return Osszehasonlit(y, x);
        }
    }
}
