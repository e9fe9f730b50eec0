using System;

namespace BelsaVia
{
    /// <summary>
    /// A számla nyomtatott képe (nyomtatottszamlak) nem található az adatbázisban.
    /// </summary>
    public class SzamlaKepNemTalalhatoException : Exception
    {
        public int SzamlaAzon { get; }

        public SzamlaKepNemTalalhatoException(int szamlaAzon) : base("A számla nyomtatási képe nem található: " + szamlaAzon)
        {
            SzamlaAzon = szamlaAzon;
        }
    }
}
