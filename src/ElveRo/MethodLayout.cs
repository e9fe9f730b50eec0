/*
 * Sorts Beszerzes items by Azonosito in descending order because Compare compares y to x: ids 3,
 * 9, 5 sort as 9, 5, 3.
 */
using System;
using System.Collections.Generic;
using BelsaVia.Alaposztalyok;
#pragma warning disable 219

namespace ElveRo
{
    /// <summary>
    /// Beérkező számlák listájának rendezéséhez
    /// </summary>
    class MethodLayout : IComparer<Beszerzes>
    {
        public MethodLayout()
        { }

        public int Compare(Beszerzes x, Beszerzes y)
        {
            return y.Azonosito.CompareTo(x.Azonosito);
        }
    }
}
