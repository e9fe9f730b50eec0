using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Készletcsökkentő bizonylat egy tétele: termék, mennyiség, megjegyzés.
    /// </summary>
    public class TermekKeszletCsokkentesTetel
    {
        public TermekKeszletCsokkentesTetel(Termek termek, double mennyiseg, string megjegyzes)
        {
            // -1 marks an item that has not been saved yet.
            Azon = -1;
            Termek = termek;
            Mennyiseg = mennyiseg;
            Megjegyzes = megjegyzes;
        }

        public int Azon { get; set; }
        public Termek Termek { get; set; }
        public double Mennyiseg { get; set; }
        public string Megjegyzes { get; set; }
        /// <summary>
        /// The constructor does not set this, so it is 0 until assigned.
        /// </summary>
        public double BeszerzesiAtlagAr { get; set; }
    }
}
