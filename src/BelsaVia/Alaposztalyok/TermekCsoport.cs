using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Termékcsoport: név, leírás, csoportkedvezmény (%) és a darabszám szerinti kedvezmények
    /// (mennyiségig -> kedvezményszázalék; null, ha nincs ilyen).
    /// </summary>
    public class TermekCsoport
    {
        /// <summary>
        /// A szűrőben a csoportnév szóközei helyén álló jel; a TermekSzuroFront ugyanezt a jelet
        /// cseréli vissza szóközre.
        /// </summary>
        public const string TODS_AND_JAYS_OWN_SEPARATOR = "SAM'S_AND_ROB'S_OWN_SEPARATOR";

        public TermekCsoport(int azonosito, string nev, string leiras, double kedvezmeny)
        {
            Azonosito = azonosito;
            Nev = nev;
            Leiras = leiras;
            Kedvezmeny = kedvezmeny;
        }

        public int Azonosito { get; set; }
        public string Nev { get; set; }
        public string Leiras { get; set; }
        public double Kedvezmeny { get; set; }
        public Dictionary<double, double> DarabszamKedvezmeny { get; set; }

        public override string ToString()
        {
            return Nev;
        }
    }
}
