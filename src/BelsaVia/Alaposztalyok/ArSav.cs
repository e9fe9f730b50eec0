/*
 * A numeric band with lower bound Tol and upper bound Ig. Bands sort by Tol only; Ig plays no part
 * in ordering.
 */
using System;

namespace BelsaVia.Alaposztalyok
{
    class ArSav : IComparable<ArSav>
    {
        private double tol;

        public double Tol
        {
            get { return tol; }
            set { tol = value; }
        }
        public double Ig { get; set; }

        public int CompareTo(ArSav obj)
        {
            return tol.CompareTo(obj.tol);
        }
    }
}
