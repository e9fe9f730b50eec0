using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Termékszett: a tagtermékek a szettbeli mennyiségükkel; fix áras szettnél a szett ára Fixar,
    /// egyébként a tagok árából KedvezmenySzazalek % kedvezmény jár.
    /// </summary>
    public class TermekSzett
    {
        public TermekSzett(string nev, Dictionary<Termek, double> termekek, bool fixaras, double fixar, double kedvezmenySzazalek)
        {
            Azon = -1;
            Nev = nev;
            Termekek = termekek ?? new Dictionary<Termek, double>();
            Fixaras = fixaras;
            Fixar = fixar;
            KedvezmenySzazalek = kedvezmenySzazalek;
        }

        public int Azon { get; set; }
        public string Nev { get; set; }
        public Dictionary<Termek, double> Termekek { get; set; }
        public bool Fixaras { get; set; }
        public double Fixar { get; set; }
        public double KedvezmenySzazalek { get; set; }
        public bool Aktiv { get; set; }

        public override string ToString()
        {
            return Nev;
        }
    }
}
