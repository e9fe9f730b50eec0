/*
 * Records an Osszeg passed from an Atado to an Atvevo Felhasznalo for one UzletAdatok, together
 * with a note.
 */
using System;

namespace BelsaVia.Alaposztalyok
{
    public class Folozesibizonylat
    {
        public int Azonosito { get; set; }
        public bool Beerkezett { get; set; }
        public Felhasznalo Atado { get; set; }
        public Felhasznalo Atvevo { get; set; }
        public UzletAdatok Uzlet { get; private set; }
        public decimal Osszeg { get; set; }
        public string Megjegyzes { get; set; }
        public DateTime Datum { get; set; }
        /// <summary>
        /// Azonosito is 0 when azon is omitted. The constructor sets neither Datum nor Beerkezett,
        /// so they start at DateTime.MinValue and false.
        /// </summary>
        public Folozesibizonylat( UzletAdatok uzlet,Felhasznalo atado, Felhasznalo atvevo, decimal osszeg, string megjegyzes, int azon=0)
        {
            this.Uzlet = uzlet;
            this.Atado = atado;
            this.Atvevo = atvevo;
            this.Osszeg = osszeg;
            this.Megjegyzes = megjegyzes;
            Azonosito = azon;
        }
        
    }
}
