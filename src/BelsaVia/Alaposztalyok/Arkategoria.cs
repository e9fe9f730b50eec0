/*
 * Plain data holder whose ToString yields Nev, so any text conversion of a category shows only its
 * name.
 */
using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Árkategória: sorszáma (1-10), elnevezése és pénzneme.
    /// </summary>
    public class Arkategoria
    {
        public int Azonosito { get; set; }
        public string Nev { get; set; }
        public Penznem Penznem { get; set; }

        public override string ToString()
        {
            return Nev;
        }
    }
}
