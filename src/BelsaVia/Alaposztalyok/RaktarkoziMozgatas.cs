using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Raktárak közötti mozgatás: honnan, hova, ki, mikor, és a mozgatott tételek.
    /// </summary>
    public class RaktarkoziMozgatas
    {
        public RaktarkoziMozgatas(Felhasznalo felhasznalo, Raktar honnan, Raktar hova, DateTime datum)
        {
            Azon = -1;
            Felhasznalo = felhasznalo;
            Honnan = honnan;
            Hova = hova;
            Datum = datum;
            Tetelek = new List<RaktarkoziMozgatasTetel>();
        }

        public int Azon { get; set; }
        public DateTime Datum { get; set; }
        public Raktar Honnan { get; set; }
        public Raktar Hova { get; set; }
        public Felhasznalo Felhasznalo { get; set; }

        /// <summary>
        /// Minden tétele megérkezett (a megtalált mennyiség egyezik a mozgatottal).
        /// </summary>
        public bool Megerkezett { get; set; }

        [Browsable(false)]
        public List<RaktarkoziMozgatasTetel> Tetelek { get; set; }

        public int Tetelszam
        {
            get { return Tetelek.Count; }
        }

        public void addTetel(RaktarkoziMozgatasTetel tetel)
        {
            Tetelek.Add(tetel);
        }
    }
}
