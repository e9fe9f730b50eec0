using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Mennyiségi egység (db, kg, m ...). Az azonosító -1, amíg nincs mentve.
    /// </summary>
    public class MennyisegiEgyseg
    {
        public MennyisegiEgyseg(string nev)
            : this(-1, nev)
        {
        }

        public MennyisegiEgyseg(int azonosito, string nev)
        {
            Azonosito = azonosito;
            Nev = nev;
        }

        public int Azonosito { get; set; }
        public string Nev { get; set; }

        /// <summary>
        /// A név: listákban, nyomtatásban így jelenik meg.
        /// </summary>
        public override string ToString()
        {
            return Nev;
        }
    }
}
