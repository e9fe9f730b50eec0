namespace BelsaVia.Szamlak
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Orders invoices by Kelt, newest first. Nulls sort before non-null invoices. Equal dates
    /// return 0.
    /// </summary>
    class SzamlaComparer : IComparer<Szamla>
    {
        public int Compare(Szamla sz1, Szamla sz2)
        {
            if (sz1 == null && sz2 == null)
                return 0;
            if (sz2 == null)
                return 1;
            if (sz1 == null)
                return -1;
            return sz2.Kelt.CompareTo(sz1.Kelt);
        }
    }   

} //end namespace BelsaVia
