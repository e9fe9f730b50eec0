using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// A felhasználók közötti belső üzenet (uzenetek tábla, Ablakok.EgyebMuveletek.Chat).
    /// </summary>
    public class Uzenet
    {
        public Uzenet(int azonosito, int kitol, int kinek, string szoveg)
        {
            Azonosito = azonosito;
            Kitol = Adattar.getFelhasznaloByAzon(kitol);
            Kinek = Adattar.getFelhasznaloByAzon(kinek);
            Szoveg = szoveg;
        }

        public int Azonosito { get; }
        public Felhasznalo Kitol { get; }
        public Felhasznalo Kinek { get; }
        public string Szoveg { get; }

        /// <summary>
        /// A küldés ideje (a küldő gépének órája szerint).
        /// </summary>
        public DateTime datum;
    }
}
