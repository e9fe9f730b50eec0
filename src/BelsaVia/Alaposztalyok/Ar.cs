using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Bruttó listaár: a tárolt, kerekítetlen érték és az egész forintra kerekített alakja.
    /// </summary>
    public class Ar
    {
        private readonly double _kerekitetlen;

        public Ar(double ar)
        {
            _kerekitetlen = ar;
        }

        public double Kerekitetlen
        {
            get { return _kerekitetlen; }
        }

        public double Kerekitett
        {
            get { return Math.Round(_kerekitetlen); }
        }

        public override string ToString()
        {
            return Kerekitett.ToString();
        }
    }
}
