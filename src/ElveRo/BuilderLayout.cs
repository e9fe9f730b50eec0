/*
 * Comparer over Szamla for sorting by the Kelt date.
 */
using System;
using System.Collections.Generic;

using BelsaVia.Szamlak;

namespace ElveRo
{
    /// <summary>
    /// Orders invoices newest first by Kelt. Equal dates return 0.
    /// </summary>
    class BuilderLayout : IComparer<Szamla>
    {
        public BuilderLayout() { }

        public int Compare(Szamla sz1, Szamla sz2)
        {
            if (sz1 == null)
            {
                if (sz2 == null)
                    return 0;
            }
            // A null sz2 returns 1 and a null sz1 falls through to -1, so nulls sort first.
            if (sz2 == null)
                return 1;
            if (sz1 == null)
                return -1;

            DateTime t1 = sz1.Kelt;
            // The operands are swapped, so a later Kelt on sz1 gives -1 and sorts first.
            return sz2.Kelt.CompareTo(t1);
        }
    }
}
