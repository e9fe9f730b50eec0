using System;
using System.Data;

namespace BelsaVia
{
    public static class DataReaderExtension
    {
        /// <summary>
        /// Igaz, ha az olvasó aktuális eredményében van ilyen nevű oszlop (kis- és nagybetűtől
        /// függetlenül), így a csak némely lekérdezésben meglévő oszlopok olvasása kihagyható.
        /// </summary>
        public static bool HasField(this IDataRecord dr, string mezoNev)
        {
            for (int i = 0; i < dr.FieldCount; i++)
            {
                if (string.Equals(dr.GetName(i), mezoNev, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }
    }
}
