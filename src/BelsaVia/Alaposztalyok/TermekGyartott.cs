using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Gyártott termék: egy termék adatai és az összetevői (termék -> mennyiség egy darabhoz).
    /// </summary>
    public class TermekGyartott : Termek
    {
        public TermekGyartott(Termek t)
            : base(t)
        {
            Osszetevok = new Dictionary<Termek, double>();
        }

        public Dictionary<Termek, double> Osszetevok { get; set; }
    }
}
