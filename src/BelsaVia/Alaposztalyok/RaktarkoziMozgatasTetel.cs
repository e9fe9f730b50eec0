using System;
using System.ComponentModel;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Raktárközi mozgatás egy tétele. Ellenőrizendő tételnél a megtalált mennyiséget a fogadó
    /// raktárban kell rögzíteni; különben a megtalált a mozgatott mennyiség.
    /// </summary>
    public class RaktarkoziMozgatasTetel
    {
        public RaktarkoziMozgatasTetel(Termek termek, double mennyiseg, string megjegyzes)
        {
            RaktarkoziMozgatasTetelAzon = -1;
            Termek = termek;
            Mennyiseg = mennyiseg;
            Megjegyzes = megjegyzes;
        }

        [Browsable(false)]
        public int RaktarkoziMozgatasTetelAzon { get; set; }

        public Termek Termek { get; set; }
        public double Mennyiseg { get; set; }
        public double Megtalalt { get; set; }
        public string Megjegyzes { get; set; }
        public bool Ellenorizendo { get; set; }
    }
}
