using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Egy évzárás (lezárt időszak). A lezárt adatok a zárás saját adatbázisában maradnak
    /// (GetAdatbazisNev); a zárások listáját a karbantartó adatbázis zarasok táblája tartja
    /// (DBCore.Maintenance).
    /// </summary>
    public class Zaras
    {
        /// <summary>
        /// Az aktuális (le nem zárt) időszak; Azon -1, nincs külön adatbázisa.
        /// </summary>
        public static readonly Zaras Default = new Zaras(-1, "Aktuális időszak", DateTime.MinValue);

        public Zaras(int azon, string megnevezes, DateTime datum)
        {
            Azon = azon;
            Megnevezes = megnevezes;
            Datum = datum;
        }

        public int Azon { get; set; }
        public string Megnevezes { get; set; }
        public DateTime Datum { get; set; }

        /// <summary>
        /// A zárás adatbázisának neve: az alap adatbázisnév és a zárás napja (mint a
        /// Beallitasok.E zárási utótag).
        /// </summary>
        public string GetAdatbazisNev()
        {
            return "belsavia_" + Datum.ToString("yyyyMMdd");
        }

        public override string ToString()
        {
            return Megnevezes;
        }
    }
}
