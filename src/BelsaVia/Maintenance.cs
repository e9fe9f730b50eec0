/*
 * Keeps one lazily opened Npgsql connection to the belsavia_main database and runs the class's SQL
 * through it. The Kapcsolat property creates or reopens that connection, and Parancs builds a
 * parameterized command on it that the calling method disposes. Year-close records in zarasok are
 * read, numbered, inserted and wiped here, and GetZarasokConnections turns the stored records into
 * open connections to the databases their Zaras objects name. Database creation and dropping, the
 * banned date row and the trial start date use the same connection. Dispose closes the connection
 * and clears the field, so a later call connects again from scratch.
 */
using System;
using System.Collections.Generic;
using BelsaVia.Alaposztalyok;
using Npgsql;

namespace BelsaVia
{
    /// <summary>
    /// A karbantartó adatbázis (belsavia_main) kezelése: évzárások nyilvántartása (zarasok),
    /// adatbázisok létrehozása és törlése, a tiltás (tiltas) és a próbaidő kezdete (probaido).
    /// </summary>
    public class Maintenance : IDisposable
    {
        /// <summary>
        /// Name of the database Kapcsolat connects to.
        /// </summary>
        public const string KARBANTARTO_ADATBAZIS = "belsavia_main";

        /// <summary>
        /// Null before first use and after Dispose; every command built by Parancs on this instance
        /// shares it.
        /// </summary>
        private NpgsqlConnection _connection;

        private NpgsqlConnection Kapcsolat
        {
            get
            {
                // The first access connects through DBCore.Connect; later accesses reuse the same
                // object.
                if (_connection == null)
                {
                    _connection = DBCore.Connect(KARBANTARTO_ADATBAZIS);
                }
                else if (_connection.State != System.Data.ConnectionState.Open)
                {
                    // Any state other than Open, Broken included, leads to Close and then Open on
                    // the same object, so callers always get an open connection back.
                    _connection.Close();
                    _connection.Open();
                }
                return _connection;
            }
        }

        private NpgsqlCommand Parancs(string sql, params NpgsqlParameter[] parameterek)
        {
            // The command is bound to the shared connection; callers dispose the command, never
            // the connection.
            NpgsqlCommand cmd = Kapcsolat.CreateCommand();
            cmd.CommandText = sql;
            // With no parameters the params array is empty and AddRange adds nothing.
            cmd.Parameters.AddRange(parameterek);
            return cmd;
        }

        public List<Zaras> GetZarasok2()
        {
            List<Zaras> zarasok = new List<Zaras>();
            // Rows come back in ascending azon order; the casts need non-null columns, and a NULL
            // megnevezes or datum makes the cast throw InvalidCastException.
            using (NpgsqlCommand cmd = Parancs("SELECT azon, megnevezes, datum FROM zarasok ORDER BY azon"))
            using (NpgsqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    zarasok.Add(new Zaras((int)dr["azon"], (string)dr["megnevezes"], (DateTime)dr["datum"]));
                }
            }
            return zarasok;
        }

        public int GetNextZarasAzon()
        {
            // COALESCE turns the NULL from an empty table into 0, so the first number is 1; with a
            // highest azon of 7 the result is 8.
            using (NpgsqlCommand cmd = Parancs("SELECT COALESCE(MAX(azon), 0) + 1 FROM zarasok"))
            {
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        public void InsertZaras(Zaras zaras)
        {
            // Parameter names match the @ placeholders; the values come straight from the Zaras
            // properties.
            using (NpgsqlCommand cmd = Parancs("INSERT INTO zarasok (azon, megnevezes, datum) VALUES (@azon, @megnevezes, @datum)",
                new NpgsqlParameter("azon", zaras.Azon), new NpgsqlParameter("megnevezes", zaras.Megnevezes), new NpgsqlParameter("datum", zaras.Datum)))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public void DeleteZarasok()
        {
            // Removes every record row; the databases those records name are left as they are.
            using (NpgsqlCommand cmd = Parancs("DELETE FROM zarasok"))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Nyitott kapcsolat minden zárás adatbázisához; a hívó zárja le őket. Az el nem érhető
        /// zárási adatbázis kimarad.
        /// </summary>
        public List<NpgsqlConnection> GetZarasokConnections()
        {
            List<NpgsqlConnection> kapcsolatok = new List<NpgsqlConnection>();
            // GetZarasok2 returns a fully read list, so its reader is closed before any new
            // connection opens; the result follows azon order.
            foreach (Zaras zaras in GetZarasok2())
            {
                try
                {
                    kapcsolatok.Add(DBCore.Connect(zaras.GetAdatbazisNev()));
                }
                catch (Exception)
                {
                }
            }
            return kapcsolatok;
        }

        public bool IsDatabaseExists(string adatbazisNev)
        {
            // Exact, case-sensitive match on the name in the pg_database system catalog, passed as
            // a parameter.
            using (NpgsqlCommand cmd = Parancs("SELECT COUNT(*) FROM pg_database WHERE datname = @nev", new NpgsqlParameter("nev", adatbazisNev)))
            {
                // PostgreSQL COUNT returns bigint, hence the Int64 conversion.
                return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Új adatbázis; sablon megadásakor annak másolataként.
        /// </summary>
        public void CreateDatabase(string adatbazisNev, string sablon)
        {
            // Database names can't be bound as parameters, so both names are quoted through
            // Azonosito; ("uj", "minta") gives CREATE DATABASE "uj" TEMPLATE "minta", and a null
            // or empty template gives a plain CREATE DATABASE "uj".
            string sql = "CREATE DATABASE " + Azonosito(adatbazisNev) + (string.IsNullOrEmpty(sablon) ? string.Empty : " TEMPLATE " + Azonosito(sablon));
            using (NpgsqlCommand cmd = Parancs(sql))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public void DeleteDatabase(string adatbazisNev)
        {
            // a program saját, a készletben (pool) tartott kapcsolatai se tartsák nyitva
            NpgsqlConnection.ClearAllPools();
            // IF EXISTS makes dropping a missing database a no-op instead of an error.
            using (NpgsqlCommand cmd = Parancs("DROP DATABASE IF EXISTS " + Azonosito(adatbazisNev)))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private static string Azonosito(string nev)
        {
            // Wraps the name in double quotes and doubles any inner quote: a"b becomes "a""b".
            // Quoted names keep their case in PostgreSQL, so Ev is not folded to ev.
            return "\"" + nev.Replace("\"", "\"\"") + "\"";
        }

        public void UpdateBannedDate(DateTime datum)
        {
            // Clearing first means this method leaves exactly one row in tiltas.
            RemoveBannedDate();
            using (NpgsqlCommand cmd = Parancs("INSERT INTO tiltas (datum) VALUES (@datum)", new NpgsqlParameter("datum", datum)))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public void RemoveBannedDate()
        {
            using (NpgsqlCommand cmd = Parancs("DELETE FROM tiltas"))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A próbaidő kezdete; DateTime.MaxValue, ha nincs próbaidős telepítés.
        /// </summary>
        public DateTime GetTrialPeriodDate()
        {
            // MIN over an empty table yields NULL, which arrives as DBNull and maps to
            // DateTime.MaxValue.
            using (NpgsqlCommand cmd = Parancs("SELECT MIN(datum) FROM probaido"))
            {
                object o = cmd.ExecuteScalar();
                return o == null || o is DBNull ? DateTime.MaxValue : (DateTime)o;
            }
        }

        public void Dispose()
        {
            // The null-conditional call makes Dispose harmless before first use or when called
            // twice.
            _connection?.Close();
            _connection = null;
        }
    }
}
