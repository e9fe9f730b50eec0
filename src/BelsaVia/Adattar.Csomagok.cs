using System;
using Npgsql;

namespace BelsaVia
{
    /// <summary>
    /// Csomagküldő API-n feladott csomagok nyilvántartása (webaruhaz.csomaginfo), amelyet a
    /// csomagkövetés és a csomagszám szerinti keresés olvas.
    /// </summary>
    public partial class Adattar
    {
        /// <summary>
        /// Egy feladott csomag rögzítése: melyik bizonylathoz és/vagy rendeléshez tartozik (-1, ha
        /// egyikhez sem), a csomagszám és a szállító neve, a feladás idejével.
        /// </summary>
        internal static void addCsomaginfo(int szamlaazon, int rendelesazon, string csomagazonosito, string szallito)
        {
            try
            {
                using (NpgsqlCommand cmd = ConnectionHandler.getConnection().CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO webaruhaz.csomaginfo (szamlaazon, rendelesazon, csomagazonosito, szallito, datum) VALUES (@szamlaazon, @rendelesazon, @csomagazonosito, @szallito, @datum)";
                    cmd.Parameters.Add(new NpgsqlParameter("szamlaazon", szamlaazon));
                    cmd.Parameters.Add(new NpgsqlParameter("rendelesazon", rendelesazon));
                    cmd.Parameters.Add(new NpgsqlParameter("csomagazonosito", (object)csomagazonosito ?? DBNull.Value));
                    cmd.Parameters.Add(new NpgsqlParameter("szallito", (object)szallito ?? DBNull.Value));
                    cmd.Parameters.Add(new NpgsqlParameter("datum", DateTime.Now));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new Exception("Nem sikerült a csomagszám rögzítése: " + e.Message);
            }
        }
    }
}
