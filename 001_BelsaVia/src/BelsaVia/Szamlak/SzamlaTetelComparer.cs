using System;
using System.Collections;
using System.Collections.Generic;
using BelsaVia.Szamlak;

namespace BelsaVia.Szamlak
{
    /// <summary>
    /// Sorts invoice lines so that non-service lines come before service lines, and within each
    /// group by descending line number.
    /// </summary>
    class SzamlaTetelComparer : IComparer<SzamlaTetel>, IComparer
    {
        public SzamlaTetelComparer() { }

        /// <summary>
        /// The arguments are swapped here, but the other Compare overload does not swap them, so
        /// the two overloads sort in opposite directions.
        /// </summary>
        public int Compare(SzamlaTetel szt2, SzamlaTetel szt1)
        {
            return Osszehasonlit(szt1, szt2);
        }

        private static int Osszehasonlit(object elso, object masodik)
        {
            // A null first argument returns -1 even when both are null, so this comparer never
            // returns 0.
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
            // Equal line numbers return 1 in both directions, which breaks the comparer contract.
            // Sorting lines with duplicate numbers can give an unstable order.
            if (t1sor.CompareTo(szt2.Sorszam) == 1)
                return -1;
            return 1;
        }

        public int Compare(object x, object y)
        {
            return Osszehasonlit(x, y);
        }
    }
}
