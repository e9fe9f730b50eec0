/*
 * Writes one row into the intrastattipusok table through a parameterized Npgsql INSERT on the
 * connection from ConnectionHandler.getConnection. Nothing here reads or updates rows.
 */
using System;
using Npgsql;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Intrastat típusok (név, megjegyzés) az intrastattipusok táblában.
    /// </summary>
    internal static class IntrastatTipusok
    {
        /// <summary>
        /// Új Intrastat típus felvétele.
        /// </summary>
        internal static void addIntrastatTipusok(string nev, string megjegyzes)
        {
            try
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO intrastattipusok (nev, megjegyzes) VALUES (@nev, @megjegyzes)", ConnectionHandler.getConnection()))
                {
                    cmd.Parameters.AddWithValue("nev", nev);
                    cmd.Parameters.AddWithValue("megjegyzes", megjegyzes);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a constraint violation or a lost connection, is handed with
                // a Hungarian message to DBCore.DBEx, and whatever that returns is thrown.
                throw DBCore.DBEx("Az Intrastat típus felvétele nem sikerült", ex);
            }
        }
    }
}
