using System;
using System.Collections.Generic;
using System.Linq;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Termékszett: a tagtermékek a szettbeli mennyiségükkel; fix áras szettnél a szett ára Fixar,
    /// egyébként a tagok árából KedvezmenySzazalek % kedvezmény jár.
    /// </summary>
    public class TermekSzett : IComparable<TermekSzett>
    {
        /// <summary>
        /// ertek: a kiválasztott mód értéke (a hívók így adják): fix áras szettnél a szett ára,
        /// különben a kedvezmény százaléka.
        /// </summary>
        public TermekSzett(string nev, Dictionary<Termek, double> termekek, bool fixaras, double ertek, double kedvezmenySzazalek)
        {
            Azon = -1;
            Nev = nev;
            Termekek = termekek ?? new Dictionary<Termek, double>();
            Fixaras = fixaras;
            Fixar = fixaras ? ertek : 0;
            KedvezmenySzazalek = fixaras ? kedvezmenySzazalek : ertek;
        }

        public int Azon { get; set; }
        public string Nev { get; set; }
        public Dictionary<Termek, double> Termekek { get; set; }
        public bool Fixaras { get; set; }
        public double Fixar { get; set; }
        public double KedvezmenySzazalek { get; set; }
        public bool Aktiv { get; set; }

        /// <summary>
        /// A tagtermékek megnevezése a szettbeli mennyiségükkel (a szettek keresésének oszlopa).
        /// </summary>
        public string TermekekMegnevezeseiMennyiseggelString
        {
            get { return string.Join(", ", Termekek.Select(t => t.Key.Megnevezes + " (" + t.Value + ")")); }
        }

        public override string ToString()
        {
            return Nev;
        }

        /// <summary>
        /// Azonosító szerinti sorrend (a számla kedvezményszabályai a szetteket rendezve próbálják).
        /// </summary>
        public int CompareTo(TermekSzett other)
        {
            return Azon.CompareTo(other.Azon);
        }
    }
}
