using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// A felhasználók közötti belső üzenet (uzenetek tábla, Ablakok.EgyebMuveletek.Chat).
    /// </summary>
    public class Uzenet
    {
        /// <summary>
        /// Az azonosítót (a frissen küldött, még be nem olvasott üzenetnél -1) és a címzettet a
        /// beszélgetés már tudja; az üzenet a küldőt és a szöveget tartja meg.
        /// </summary>
        public Uzenet(int azonosito, int kitol, int kinek, string szoveg)
        {
            Kitol = Adattar.getFelhasznaloByAzon(kitol);
            Szoveg = szoveg;
        }

        public Felhasznalo Kitol { get; }
        public string Szoveg { get; }

        /// <summary>
        /// A küldés ideje (a küldő gépének órája szerint).
        /// </summary>
        public DateTime datum;
    }
}
