using System;
using System.Collections.Generic;
using BelsaVia.Nyomtatas;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Készletcsökkentő bizonylat (selejtezés, saját felhasználás, szállítói visszáru) közös része.
    /// A selejtezesek táblában a tipus oszlop a TipusNev() kisbetűs alakja.
    /// </summary>
    public abstract class TermekKeszletCsokkentes
    {
        public TermekKeszletCsokkentes(Felhasznalo felhasznalo, DateTime datum, List<TermekKeszletCsokkentesTetel> tetelek, Raktar raktar)
            : this(-1, felhasznalo, datum, tetelek, raktar, -1)
        {
        }

        public TermekKeszletCsokkentes(int azon, Felhasznalo felhasznalo, DateTime datum, List<TermekKeszletCsokkentesTetel> tetelek, Raktar raktar, int sorszam)
        {
            Azon = azon;
            Felhasznalo = felhasznalo;
            Datum = datum;
            Tetelek = tetelek ?? new List<TermekKeszletCsokkentesTetel>();
            Raktar = raktar;
            Sorszam = sorszam;
        }

        public int Azon { get; set; }
        public Felhasznalo Felhasznalo { get; set; }
        public DateTime Datum { get; set; }
        public List<TermekKeszletCsokkentesTetel> Tetelek { get; set; }
        public Raktar Raktar { get; set; }
        public int Sorszam { get; set; }

        /// <summary>
        /// A nyomtatott fejléc adatai: kelt a bizonylat dátuma, sorszám a bizonylat sorszáma.
        /// </summary>
        internal virtual SorszamFmTdFhK Header
        {
            get
            {
                return new SorszamFmTdFhK(null, DateTime.MinValue, Datum, DateTime.MinValue, Sorszam.ToString(), Sorszam);
            }
        }

        /// <summary>
        /// Az adatbázisban tárolt típusnév.
        /// </summary>
        internal abstract string TipusNev();

        /// <summary>
        /// A felületen megjelenő típusnév.
        /// </summary>
        internal abstract string TipusMegjelenitendo();

        /// <summary>
        /// A termék történetébe írt esemény.
        /// </summary>
        internal abstract TermekTortenetEsemenyek TermekTortenetEsemeny();
    }
}
