namespace BelsaVia
{
    /// <summary>
    /// Az adatbázis verziójához és állapotához tartozó beállítások.
    /// </summary>
    internal static class VerzioBeallitasok
    {
        /// <summary>
        /// Igaz, ha a program zárt (évzárással lezárt) adatbázishoz kapcsolódik: ilyenkor a
        /// beállítások "zaras" értéke (Beallitasok.E) nem üres.
        /// </summary>
        internal static bool IsZartAdatbazis
        {
            get { return !string.IsNullOrEmpty(Beallitasok.GetInstance().E); }
        }
    }
}
