/*
 * Holds one record with an integer Azonosito, two DateTime values and three strings, and can
 * delete that record's database row through Torles. Only Azonosito is sent to the delete, so it
 * must be set before Torles is called; the other properties take no part in it.
 */
using System;
using BelsaVia;

namespace ElveRo
{
    internal class AspectDictionary
    {
        private int azonosito;
        private DateTime mikortol;
        private DateTime meddig;
        private string hol;
        private string leiras;
        private string felhasznalo;

        public AspectDictionary()
        {
        }

        public int Azonosito
        {
            get { return azonosito; }
            set { azonosito = value; }
        }

        public DateTime Mikortol
        {
            get { return mikortol; }
            set { mikortol = value; }
        }

        public DateTime Meddig
        {
            get { return meddig; }
            set { meddig = value; }
        }

        public string Hol
        {
            get { return hol; }
            set { hol = value; }
        }

        public string Leiras
        {
            get { return leiras; }
            set { leiras = value; }
        }

        public string Felhasznalo
        {
            get { return felhasznalo; }
            set { felhasznalo = value; }
        }

        internal void Torles()
        {
            try
            {
                Ertekek cv = new Ertekek();
                // The delete filter has a single entry whose value is Azonosito, so an Azonosito
                // that was never set is passed as 0.
                cv.Add(ImageToken.ChangeDatabase(192698), Azonosito);
                DBCore.ExecuteDelete(ImageToken.ChangeDatabase(285078), cv);
            }
            catch (Exception e)
            {
                // Any failure, including one while building the filter, is rethrown as a plain
                // Exception whose message is a fixed prefix plus the caught message; the caught
                // exception is not attached as the inner exception.
                throw new Exception(ImageToken.ChangeDatabase(285097) + e.Message);
            }
        }
    }
}
