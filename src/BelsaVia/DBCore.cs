/*
 * Wraps PostgreSQL access through Npgsql in static helpers that run SQL text on connections opened
 * from the Beallitasok settings. AdatbazisCsatlakozas opens a connection, stores it under a thread
 * id in ConnectionHandler._connections and replaces the shared ConnectionHandler instance, which
 * Query, Order and Scalar then use. Those three run the command under one shared lock, and each
 * retries once when the error message mentions a connection. The insert, update, delete and select
 * helpers build statement text from Ertekek key/value pairs, turning each value into SQL literal
 * text through PsqlRepresentation and Secure. The script helpers run one SQL text on the main
 * connection and then on each connection returned by Maintenance.GetZarasokConnections.
 */
using BelsaVia.Alaposztalyok;
using Newtonsoft.Json;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;


namespace BelsaVia
{
    public class DBCore
    {
        /// <summary>
        /// Incremented on every call of the two-argument Query, before the null check, and without
        /// the lock; Order and Scalar leave it unchanged.
        /// </summary>
        public static int NumberOfCalls = 0;
        private static ConnectionHandler _connectionHandler;
        /// <summary>
        /// Serializes command execution in Query, Order and Scalar across threads. Query returns
        /// its reader from inside the lock, so the lock is released before any rows are read.
        /// </summary>
        private static readonly object _lock = new object();
        public const string STRING_LIST_SEPARATOR = "__SEPARATOR__";
        /// <summary>
        /// Key passed to Titkosit.decodeUseful when decoding SQL script text in DecodeSQLFile and
        /// AdatbazisFrissitesSzovegbol.
        /// </summary>
        private const string SqlFilesKey = "SQL_FILES_KEY_PLACEHOLDER";
        private static Maintenance _maintenance = null;

        /// <summary>
        /// Creates the Maintenance instance on first read and returns the same field afterwards;
        /// ConnectMaintenance fills the same field.
        /// </summary>
        public static Maintenance Maintenance
        {
            get
            {
                if (_maintenance == null)
                {
                    _maintenance = new Maintenance();
                }
                return _maintenance;
            }
        }
        /// <summary>
        /// Caches the server version text; an empty value means it has not been fetched yet, so
        /// only the first getVersion call queries the server.
        /// </summary>
        private static string DBV = "";
        /// <summary>
        /// Keeps the text before the first space of the server_version value, because Secure passes
        /// it to System.Version, which accepts only the dotted numeric part. Throws ArtException
        /// when the query returns no row.
        /// </summary>
        public static string getVersion()
        {
            if (DBV != "") return DBV;
            using (NpgsqlDataReader dr = Query("SHOW SERVER_VERSION"))
            {
                if (dr.Read())
                    return DBV = dr["server_version"].ToString().Split(' ')[0];
                else
                    throw new ArtException("Ismeretlen adatbázis verzió");
            }
        }

        public static ConnectionHandler ConnectionHandler => _connectionHandler;
        public static NpgsqlConnection ConnectionForCodeValidation { get; set; } = null;

        /// <summary>
        /// Detects a column by reading it through the indexer, which throws for an unknown name.
        /// Any exception, not only an unknown column, yields false.
        /// </summary>
        public static bool ContainsDataReaderColumn(NpgsqlDataReader dr, string column)
        {
            try
            {
                object o = dr[column];
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replacing CRLF with two spaces keeps the length unchanged, so Math.Min(what.Length, 128)
        /// stays a valid Substring bound. Once LOG grows past 4096 characters it is cut back to its
        /// first 4096, so only the oldest entries are kept.
        /// </summary>
        internal static void LogAttempt(string what)
        {
            string log2 = "PID: " + ConnectionHandler.translateConnectionID(-1) + " SQL:" + (what.Replace("\r\n", "  ")).Substring(0, Math.Min(what.Length, 128));
            ConnectionHandler.LOG += log2 + Environment.NewLine;
            if (ConnectionHandler.LOG.Length > 4096)
                ConnectionHandler.LOG = ConnectionHandler.LOG.Substring(0, 4096);
        }
        /// <summary>
        /// A threadID of -1 means the current managed thread. A call with no arguments binds to the
        /// parameterless overload below, while DBEx calls this one with -1. Assigning through the
        /// dictionary indexer replaces any entry already stored for that id.
        /// </summary>
        public static void AdatbazisCsatlakozas(int threadID = -1)
        {
            Beallitasok bs = Beallitasok.GetInstance();
            if (bs == null)
            {
                throw new NullReferenceException("Beállítások null!");
            }
            if (threadID == -1)
            {
                threadID = Thread.CurrentThread.ManagedThreadId;
            }
            ConnectionHandler._connections[threadID] = AdatbazisCsatlakozas(bs);
            ConnectMaintenance();
            _connectionHandler = new ConnectionHandler();
        }

        /// <summary>
        /// Same as the overload above, but it always registers the connection under the current
        /// managed thread's id.
        /// </summary>
        public static void AdatbazisCsatlakozas()
        {
            Beallitasok bs = Beallitasok.GetInstance();
            if (bs == null)
            {
                throw new NullReferenceException("Beállítások null!");
            }
            int threadID = Thread.CurrentThread.ManagedThreadId;


            ConnectionHandler._connections[threadID] = AdatbazisCsatlakozas(bs);
            ConnectMaintenance();
            _connectionHandler = new ConnectionHandler();
        }

        /// <summary>
        /// Creates Maintenance only when none exists, so repeated connects reuse the same instance.
        /// </summary>
        public static void ConnectMaintenance()
        {
            if (_maintenance == null)
            {
                _maintenance = new Maintenance();
            }
        }

        /// <summary>
        /// Any failure while building the string or opening the connection becomes a
        /// DatabaseException whose text includes the original message.
        /// </summary>
        public static NpgsqlConnection AdatbazisCsatlakozas(Beallitasok dbset)
        {
            try
            {

                string connectionString = GetConnectionString(dbset);
                NpgsqlConnection con = new NpgsqlConnection(connectionString);
                con.Open();
                return con;
            }
            catch (Exception e)
            {
                throw new DatabaseException("Nem sikerült csatlakozni az adatbázishoz\n" + e.Message);
            }
        }
        /// <summary>
        /// Builds the Npgsql connection string from the settings fields, with the Database part
        /// formed by D followed by E. Timeout=10 limits connection establishment to ten seconds. A
        /// null settings object throws before any field is read.
        /// </summary>
        public static string GetConnectionString(Beallitasok dbset)
        {
            if (dbset == null)
            {
                throw new Exception("Beállítások betöltése sikertelen!");
            }
            string S = dbset.S.Replace(";", ";");
            int P1 = dbset.P1;
            var U = dbset.U.Replace(";", ";");
            string P2 = dbset.P2.Replace(";", ";");
            String D = dbset.D.Replace(";", ";") + dbset.E;
            return string.Format("Server={0};Port={1};User Id={2};Password={3};Database={4};Timeout=10", S, P1, U, P2, D);
        }

        /// <summary>
        /// Works on a clone so the shared settings instance is not changed. Clearing E makes the
        /// Database part exactly dbName. The opened connection is not registered in
        /// ConnectionHandler, so the caller owns it and must close it.
        /// </summary>
        public static NpgsqlConnection Connect(string dbName)
        {
            Beallitasok DatabaseSettings = (Beallitasok)Beallitasok.GetInstance().Clone();
            DatabaseSettings.E = string.Empty;
            DatabaseSettings.D = dbName;

            string strConn = GetConnectionString(DatabaseSettings);
            NpgsqlConnection conn = new NpgsqlConnection(strConn);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Disposes the handler first and then Maintenance. Every exception is swallowed, so a
        /// failure in the first Dispose also skips the second.
        /// </summary>
        public static void AdatbazisBezar()
        {
            try
            {
                _connectionHandler.Dispose();
                _maintenance.Dispose();
 
            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// A plain prefix test on the server setting: "localhost...", "192.168..." and "127.0..."
        /// count as local, and any other text does not.
        /// </summary>
        public static bool HelyiKapcsolat()
        {
            string serverIP = Beallitasok.GetInstance().S;
            return (serverIP.StartsWith("localhost") || serverIP.StartsWith("192.168") || serverIP.StartsWith("127.0")) ? true : false;
        }

        /// <summary>
        /// Uses the connection returned by ConnectionHandler.getConnection.
        /// </summary>
        public static NpgsqlDataReader Query(string comm)
        {
            return Query(comm, ConnectionHandler.getConnection());
        }
        /// <summary>
        /// The returned reader stays open on the connection, so the caller must dispose it, as the
        /// using blocks in this class do. A null connection throws before anything is logged.
        /// </summary>
        public static NpgsqlDataReader Query(string comm,NpgsqlConnection connection)
        {
            NumberOfCalls++;

            if (connection == null)
            {
                throw new Exception("Adatbázis kapcsolat null!");
            }
            LogAttempt(comm);
            try
            {
                lock (_lock)
                {
                    // While the connection is Closed or Broken, it is closed and reopened up to
                    // ten times, with a three-second pause after each failed open, so it can wait
                    // about 30 seconds. After ten tries the command is created whatever the state
                    // is.
                    int counter = 0;
                    while ((connection.State == ConnectionState.Closed || connection.State == ConnectionState.Broken) && counter++ < 10)
                    {
                        try
                        {
                            connection.Close();
                            connection.Open();
                        }
                        catch (Exception e)
                        {
                            Thread.Sleep(3000);
                        }
                    }
                    NpgsqlCommand commands = connection.CreateCommand();
                    commands.CommandText = comm;
                    // A CommandTimeout of 0 lets the command run without a time limit.
                    commands.CommandTimeout = 0;
                    return commands.ExecuteReader();
                }
            }
            catch (Exception e)
            {

                // The fragment "onnection" matches both "Connection" and "connection". The retry
                // reopens the connection and runs the command once more outside the lock with the
                // default timeout. Other errors are rethrown.
                if (e.Message.Contains("onnection"))
                {
                    connection.Close();
                    connection.Open();
                    NpgsqlCommand commands = connection.CreateCommand();
                    commands.CommandText = comm;
                    return commands.ExecuteReader();
                }
                else
                {
                    throw e;
                }
            }
        }



        /// <summary>
        /// Runs a non-query command and returns the affected row count as reported by
        /// ExecuteNonQuery. timeOut is in seconds.
        /// </summary>
        public static int Order(string comm, int timeOut = 30)
        {

            LogAttempt(comm);
            NpgsqlCommand commands = ConnectionHandler.getConnection().CreateCommand();
            commands.CommandTimeout = timeOut;
            commands.CommandText = comm;

            try
            {
                lock (_lock)
                {
                    return commands.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // On a connection-related message it reopens the ConnectionHandler connection and
                // retries once with a new command using the default timeout and no lock. Other
                // errors are rethrown unchanged.
                if (e.Message.Contains("onnection"))
                {
                    ConnectionHandler.getConnection().Close();
                    ConnectionHandler.getConnection().Open();
                    NpgsqlCommand commands2 = ConnectionHandler.getConnection().CreateCommand();
                    commands2.CommandText = comm;
                    return commands2.ExecuteNonQuery();
                }
                else
                {
                    throw;
                }
            }


        }
        public static int Scalar(string comm)
        {
            return Scalar(comm, null);
        }
        /// <summary>
        /// A null connection means the ConnectionHandler connection. The command timeout is 60
        /// seconds.
        /// </summary>
        public static int Scalar(string comm, NpgsqlConnection connection)
        {
            if (connection==null)
            {
                connection = ConnectionHandler.getConnection();
            }
            NpgsqlCommand cm = connection.CreateCommand();
            cm.CommandTimeout = 60;
            cm.CommandText = comm;


            object x;

            try
            {
                lock (_lock)
                {
                    x = cm.ExecuteScalar();
                }
            }
            catch (Exception e)
            {
                // On a connection-related message it reopens the ConnectionHandler connection and
                // executes the original command cm again.
                if (e.Message.Contains("onnection"))
                {
                    ConnectionHandler.getConnection().Close();
                    ConnectionHandler.getConnection().Open();
                    NpgsqlCommand commands2 = connection.CreateCommand();
                    commands2.CommandText = comm;
                    x = cm.ExecuteScalar();
                }
                else
                {
                    throw;
                }
            }
            // A null result means the query returned no rows, and this throws. A NULL value in the
            // first column arrives as DBNull and gives 0. For example, max over an empty table
            // gives 0, while a query that returns no rows throws.
            if (x == null)
            {
                throw new ArtException("Ilyen elem nem létezik, hiba: Adattar.scalar");
            }
            Type t = x.GetType();
            if (t.Name == "Int32")
            {
                return (int)x;
            }

            if (t.Name == "Int64")
            {
                return (int)(Int64)x;
            }

            if (t.Name == "Double")
            {
                return (int)(Double)x;
            }

            // Math.Round with no mode rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
            if (t.Name == "Decimal")
            {
                return (int)Math.Round((decimal)x, 0);
            }

            if (t.Name == "Boolean")
            {
                return (bool)x ? 1 : 0;
            }

            if (t.Name == "DBNull")
            {
                return 0;
            }
            throw new ArtException("Ismeretlen visszatérési típus: Adattar.scalar");
        }

        /// <summary>
        /// Chooses the literal form from the runtime type name. Types not listed, such as Int64 or
        /// Single, throw ArtException. A null reference gives the unquoted keyword NULL.
        /// </summary>
        public static string PsqlRepresentation(object x)
        {
            if (x == null)
            {
                return "NULL";
            }
            string ret;
            string type = x.GetType().Name;
            switch (type)
            {
                case "String":
                    // Strings are escaped with Secure and then single-quoted. The exact text
                    // current_timestamp is left unquoted, so PostgreSQL evaluates it instead of
                    // storing the word.
                    ret = Secure(x.ToString()) == "current_timestamp" ? Secure(x.ToString()) : "'" + Secure(x.ToString()) + "'";
                    break;
                case "Int32":
                    ret = x.ToString();
                    break;
                case "Decimal":
                    // ToString follows the current culture. A culture that writes 3,5 gets it
                    // turned into 3.5, which SQL needs.
                    ret = x.ToString().Replace(',', '.');
                    break;

                case "Double":
                    // NaN has no numeric SQL literal, so it is rejected before formatting.
                    if (Double.IsNaN((double)x))
                    {
                        throw new DatabaseException("Az ábrázolni kívánt érték nem szám.");
                    }

                    ret = x.ToString().Replace(',', '.');
                    break;
                case "Boolean":
                    // Booleans are stored as the one-character texts Y and N, which ReadNull
                    // callers must compare against.
                    ret = ((bool)x) ? "'Y'" : "'N'";
                    break;
                case "Char":
                    ret = "'" + x.ToString().ToUpper() + "'";
                    break;
                case "DateTime":
                    // The text depends on the current culture's date format, and the server must
                    // be able to parse it.
                    ret = "'" + x?.ToString() + "'";
                    break;
                case "DBNull":
                    ret = "null";
                    break;
                case "Byte[]":
                    // Byte arrays are stored as text in GetStrFromByte form, which GetByteaFromStr
                    // reads back.
                    ret = "'" + GetStrFromByte((byte[])x) + "'";
                    break;
                case "Version":
                    ret = "'" + x?.ToString() + "'";
                    break;
                default:
                    throw new ArtException(string.Format("Ismeretlen adatformátum ({0})! PSQL reprezentáció nem készíthető.", type));
            }

            return ret;
        }

        /// <summary>
        /// Writes each byte in decimal followed by '@', so {1, 255} gives "1@255@", with a trailing
        /// separator.
        /// </summary>
        private static string GetStrFromByte(Byte[] p)
        {
            string ret = "";
            foreach (Byte item in p)
            {
                ret = ret + Convert.ToString(item) + "@";
            }
            return ret;
        }

        /// <summary>
        /// Reverses GetStrFromByte: splitting "1@255@" gives "1", "255" and a trailing empty piece,
        /// which is skipped, so the result is {1, 255}. A non-numeric piece or a value above 255
        /// makes Convert.ToByte throw.
        /// </summary>
        public static Byte[] GetByteaFromStr(string str)
        {
            string[] strs = str.Split('@');
            List<Byte> bytes = new List<Byte>();
            foreach (string item in strs)
            {
                if (item != string.Empty && item != "@")
                {
                    bytes.Add(Convert.ToByte(item));

                }


            }
            byte[] ret = new byte[bytes.Count];
            bytes.CopyTo(ret);
            return ret;
        }

        /// <summary>
        /// DBNull or empty text falls back to parsing alternative, passed as an object to the
        /// overload below. A null x throws at GetType.
        /// </summary>
        public static DateTime getDate(object x, string alternative)
        {
            if (x.GetType().Name == "DBNull" || x.ToString() == "")
            {
                return getDate(alternative);
            }
            else
            {
                return getDate(x);
            }
        }

        /// <summary>
        /// DBNull gives the current local time rather than a failure. Otherwise dashes become dots
        /// before DateTime.Parse with the current culture, so dash-separated dates are read in
        /// dot-separated form.
        /// </summary>
        public static DateTime getDate(object x)
        {
            if (x.GetType().Name == "DBNull")
            {
                return DateTime.Now;
            }

            return DateTime.Parse((x.ToString()).Replace('-', '.'));
        }

        /// <summary>
        /// Null and empty strings are returned unchanged. The first call may query the server
        /// through getVersion. From 9.3.0 on, only single quotes are doubled, so it's becomes
        /// it''s. Older servers also get backslashes doubled and semicolons escaped.
        /// </summary>
        public static string Secure(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            if (new Version(getVersion()).CompareTo(new Version("9.3.0")) >= 0)
            {
                return str.Replace("'", "''");
            }
            return str.Replace("'", "''").Replace(@"\", @"\\").Replace(";", @"\;");
        }


        /// <summary>
        /// Classifies an error by words in its message. Delete-constraint violations throw a plain
        /// Exception, with a fixed note when the message mentions keszlet. Duplicate-key errors
        /// throw UniqueDuplicateException. Connection errors trigger a reconnect whose failure is
        /// ignored. Every case that does not throw returns a DatabaseException for the caller to
        /// throw.
        /// </summary>
        public static ArtException DBEx(string msg, Exception ex)
        {
            if (ex.Message.Contains("constraint") && ex.Message.Contains("violates") && ex.Message.Contains("delete"))
            {
                if (ex.Message.Contains("keszlet"))
                {
                    msg += "Készlet van hozzárendelve! ";
                }
                else
                {
                    msg += ex.Message;
                }
                throw new Exception(msg);
            }
            else if (ex.Message.Contains("duplicate") && ex.Message.Contains("unique")) //duplicate key value violates unique constraint
            {
                throw new UniqueDuplicateException("A tétel nem vehető fel, mert már szerepel az adatbázisban.\n" + ex.Message);
            }
            else if (ex.Message.Contains("kapcsolat") || ex.Message.Contains("connection"))
            {
                try
                {
                    AdatbazisCsatlakozas(-1);
                }
                catch (Exception)
                {


                }

            }
            return new DatabaseException(msg + "\n" + ex.Message);
        }

        /// <summary>
        /// Maps DBNull to null and passes every other value through. A null argument throws at
        /// GetType.
        /// </summary>
        public static object ReadNull(object x)
        {
            if (x.GetType().Name == "DBNull")
            {
                return null;
            }

            return x;
        }

        /// <summary>
        /// Like ReadNull, but DBNull becomes an empty string.
        /// </summary>
        public static object ReadNullHelyettUresStr(object x)
        {
            if (x.GetType().Name == "DBNull")
            {
                return "";
            }

            return x;
        }


        /// <summary>
        /// With csakegyAJo set, any row count other than exactly one, whether 0 or 2, throws.
        /// Otherwise the count is ignored.
        /// </summary>
        public static void CheckedOrder(string comm, bool csakegyAJo = false)
        {
            int result = Order(comm, timeOut: 30);
            if (csakegyAJo && result != 1)
            {
                throw new ArtException("A művelet nem került végrehajtásra.");
            }
        }

        /// <summary>
        /// Selects azon with exact-match conditions. Scalar throws when no row matches. When
        /// several rows match, the first one returned wins.
        /// </summary>
        public static int GetAzon(string tablanev, Ertekek ertekek)
        {
            string comm = "SELECT azon FROM {0} WHERE {1} ";
            return Scalar(string.Format(comm, tablanev, BuildWhereString(ertekek, true)));
        }

        /// <summary>
        /// Insert failures surface from Order. The row count is not checked.
        /// </summary>
        public static void ExecuteInsert(string tablanev, Ertekek ertekek)
        {
            string query = GetQuery(ertekek, tablanev);
            CheckedOrder(query);
        }
        /// <summary>
        /// An empty list returns without running a query. Column names come from the first item
        /// only, and every item's values are written in its own enumeration order. Each item must
        /// therefore hold the same keys in the same order and at least one pair. Two items {a:1,
        /// b:"x"} and {a:2, b:"y"} give INSERT INTO t ( a, b ) VALUES  (1, 'x'),(2, 'y' ).
        /// </summary>
        public static void ExecuteInsert(string tablanev, List<Ertekek> ertekek)
        {
            if (ertekek.Count <= 0)
            {
                return;
            }

      


            string query = "INSERT INTO {0} ( {1} ) VALUES  {2}  ";
            string oszlopok = string.Empty;
            string[] ertekString = new string[ertekek.Count];
          

            foreach (var pair in ertekek[0])
            {
                if (pair.Key == null || pair.Key.Length < 1)
                {
                    throw new ArtException("Nem megfelelő oszlopnév.");
                }

                oszlopok += pair.Key + ", ";
            }

            for (int i = 0; i < ertekek.Count; i++)
            {
                Ertekek item = ertekek[i];
                
                foreach (var pair in item)
                {
                    if (pair.Key == null || pair.Key.Length < 1)
                    {
                        throw new ArtException("Nem megfelelő oszlopnév.");
                    }

                    string psqlreps = PsqlRepresentation(pair.Value);

                    ertekString[i] += psqlreps + ", ";
                }
                // Strips the trailing ", " left by the loop.
                ertekString[i] = ertekString[i].Substring(0, ertekString[i].Length - 2);
            }

            var vertekek = string.Join("),(", ertekString);
            string vertekStr = "(" + vertekek + " ) ";
            query = string.Format(query, tablanev, oszlopok.Substring(0, oszlopok.Length - 2), vertekStr);
            CheckedOrder(query);
        }

        /// <summary>
        /// Builds a one-row INSERT. An empty Ertekek leaves both lists empty, and the Substring by
        /// length minus 2 then throws ArgumentOutOfRangeException.
        /// </summary>
        private static string GetQuery(Ertekek ertekek, string tablanev)
        {
            string query = "INSERT INTO {0} ( {1} ) VALUES ( {2} ) ";
            string oszlopok = string.Empty, ertekek2 = string.Empty;

            foreach (var pair in ertekek)
            {
                if (pair.Key == null || pair.Key.Length < 1)
                {
                    throw new ArtException("Nem megfelelő oszlopnév.");
                }


                string psqlreps = PsqlRepresentation(pair.Value);


                oszlopok += pair.Key + ", ";
                ertekek2 += psqlreps + ", ";
            }

            return string.Format(query, tablanev, oszlopok.Substring(0, oszlopok.Length - 2), ertekek2.Substring(0, ertekek2.Length - 2));
        }

        public static int ExecuteUpdate(string tablanev, Ertekek frissit, Ertekek hol)
        {
            return ExecuteUpdate(tablanev, frissit, hol, false);
        }
        /// <summary>
        /// Each pair becomes "col = literal", with a null value written as NULL by
        /// PsqlRepresentation. The WHERE part is built in exact-match mode, and the affected row
        /// count from Order is returned.
        /// </summary>
        public static int ExecuteUpdate(string tablanev, Ertekek frissit, Ertekek hol, bool widthNull)
        {
            string comm = "UPDATE {0} SET {1} WHERE {2}";
            string ertekek = string.Empty;


            foreach (var pair in frissit)
            {
                if (pair.Key == null || pair.Key.Length < 1)
                {
                    throw new ArtException("Nem megfelelő oszlopnév.");
                }
                string psqlreps = PsqlRepresentation(pair.Value);

                if (!widthNull || psqlreps != null)
                {
                    ertekek += string.Format(" {0} = {1}, ", pair.Key, psqlreps);
                }
                else
                {
                    ertekek = ertekek + " " + pair.Key + "= null, ";

                }


            }

            return Order(string.Format(comm, tablanev, ertekek.Substring(0, ertekek.Length - 2), BuildWhereString(hol, true)));
        }
        /// <summary>
        /// An azon of -1 drops the WHERE clause, so every row of the table is updated. Otherwise
        /// azon is compared as a quoted literal. The row count is not checked.
        /// </summary>
        public static void ExecuteUpdate(string tablanev, Ertekek frissit, int azon)
        {
            string WhereString = "WHERE azon = '{2}'";
            string query = "UPDATE {0} SET {1} " + (azon == -1 ? string.Empty : WhereString);
            string ertekek = GetSqlModifyFromErtekek(frissit);

            CheckedOrder(string.Format(query, tablanev, ertekek, azon));
        }
        /// <summary>
        /// Same as the overload above but matches on id, unquoted. -1 again updates every row.
        /// </summary>
        public static void ExecuteUpdate2(string tablanev, Ertekek frissit, int azon)
        {
            string WhereString = "WHERE id = {2}";
            string query = "UPDATE {0} SET {1} " + (azon == -1 ? string.Empty : WhereString);
            string ertekek = GetSqlModifyFromErtekek(frissit);

            CheckedOrder(string.Format(query, tablanev, ertekek, azon));
        }

        /// <summary>
        /// {nev:"a", db:3} gives " nev = 'a',  db = 3": each pair adds " col = value, ", and the
        /// final two characters are removed. An empty collection throws at that Substring.
        /// </summary>
        public static string GetSqlModifyFromErtekek(Ertekek frissit)
        {
            string ertekek = string.Empty;

            foreach (var pair in frissit)
            {
                if (string.IsNullOrEmpty(pair.Key))
                {
                    throw new ArtException("Nem megfelelő oszlopnév.");
                }

                string psqlreps = PsqlRepresentation(pair.Value);

                ertekek += string.Format(" {0} = {1}, ", pair.Key, psqlreps);
            }

            return ertekek.Substring(0, ertekek.Length - 2);
        }

        /// <summary>
        /// Both strings are placed into the statement exactly as given.
        /// </summary>
        public static int ExecuteUpdate(string tablanev, string ertekek, string hol)
        {
            return Order(string.Format("UPDATE {0} SET {1} WHERE {2}", tablanev, ertekek, hol));
        }

        /// <summary>
        /// Deletes the rows matching every pair exactly. The affected count is discarded.
        /// </summary>
        public static void ExecuteDelete(string tablanev, Ertekek melyiket)
        {
            Order(string.Format("DELETE FROM {0} WHERE {1}", tablanev, BuildWhereString(melyiket, true)));
        }


        /// <summary>
        /// Each item becomes a parenthesized AND group, and groups are joined with OR. [{a:1},
        /// {a:2}] gives (a = 1  ) OR (a = 2  ). The first Substring removes the group's last "AND
        /// ", and the final one removes the trailing " OR ". An empty list throws at the final
        /// Substring.
        /// </summary>
        public static void ExecuteDelete(string tablanev, List<Ertekek> melyikeket)
        {
            string hol = "";
            for (int i = 0; i < melyikeket.Count; i++)
            {
                Ertekek melyik = melyikeket[i];
                hol = hol + "(";

                foreach (var pair in melyik)
                {
                    if (pair.Key == null || pair.Key.Length < 1)
                    {
                        throw new ArtException("Nem megfelelő oszlopnév.");
                    }
                    string psqlreps = PsqlRepresentation(pair.Value);

                    hol = hol + pair.Key + " = " + psqlreps + " AND ";
                }
                hol = hol.Substring(0, hol.Length - 4) + " ) OR ";
            }
            hol = hol.Substring(0, hol.Length - 4);
            Order(string.Format("DELETE FROM {0} WHERE {1}", tablanev, hol));
        }

        /// <summary>
        /// The row count is not checked, so deleting a missing azon succeeds silently.
        /// </summary>
        public static void ExecuteDelete(string tablanev, int azon)
        {
            CheckedOrder(string.Format("DELETE FROM {0} WHERE azon = {1}", tablanev, azon));
        }

        /// <summary>
        /// PostgreSQL's TRUNCATE ... CASCADE also empties every table whose foreign keys reference
        /// this one.
        /// </summary>
        public static void ExecuteDelete(string tablanev)
        {
            Order(string.Format("TRUNCATE {0} CASCADE", tablanev));
        }

        /// <summary>
        /// Goes through the overload chain with no filter, the row limit and ORDER BY azon.
        /// </summary>
        public static NpgsqlDataReader ExecuteSelect(string tablanev)
        {
            return ExecuteSelect(tablanev, null, false);
        }

        /// <summary>
        /// Always applies the row limit. The " 1=1" filter matches every row.
        /// </summary>
        public static NpgsqlDataReader ExecuteSelect(string tablanev, bool orderby)
        {
            return ExecuteSelect("*", tablanev, " 1=1", false, orderby);
        }
        public static NpgsqlDataReader ExecuteSelect(string tablanev, string whereStr, bool noLimit)
        {
            return ExecuteSelect(" * ", tablanev, whereStr, noLimit);
        }

        public static NpgsqlDataReader ExecuteSelect(string mit, string tablanev, string whereStr, bool noLimit)
        {
            return ExecuteSelect(mit, tablanev, whereStr, noLimit, true);
        }
        public static NpgsqlDataReader ExecuteSelect(string mit, string tablanev, string whereStr, bool noLimit, bool orderby)
        {
            return ExecuteSelect(mit, tablanev, whereStr, noLimit, orderby, null);
        }
        public static NpgsqlDataReader ExecuteSelect(string mit, string tablanev, string whereStr, bool noLimit, bool orderby, string orderCol)
        {
            return ExecuteSelect(mit, tablanev, whereStr, noLimit, orderby, orderCol, ConnectionHandler.getConnection());
        }

        /// <summary>
        /// The placeholders are {0} table, {1} WHERE clause, {2} limit, {3} ordering and {4} column
        /// list. The limit comes from the user's AdatbazisSorLimit when the app and its settings
        /// exist, and 100 otherwise. With orderby, rows are sorted by azon, except in tables
        /// starting with "w" or "nyomtatott" or named extraszamlamegjegyzesek. Without orderby,
        /// orderCol is used when given.
        /// </summary>
        public static NpgsqlDataReader ExecuteSelect(string mit, string tablanev, string whereStr, bool noLimit, bool orderby, string orderCol, NpgsqlConnection connection)
        {
            string comm = "SELECT {4} FROM {0} {1} {3}";
            if (!noLimit)
                comm = comm + " LIMIT {2}";

            int limit = MainWindow.CurrentApp != null && MainWindow.CurrentApp.FelhasznaloiBeallitasok != null ? MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit : 100;


            return Query(string.Format(comm, tablanev, string.IsNullOrEmpty(whereStr) ? string.Empty : " WHERE " + whereStr, limit, orderby ? (tablanev.StartsWith("w") || tablanev.StartsWith("nyomtatott") || tablanev.Equals("extraszamlamegjegyzesek") ? string.Empty : " ORDER BY azon ") : (string.IsNullOrEmpty(orderCol) ? string.Empty : " ORDER BY " + orderCol), mit),connection);
        }

        /// <summary>
        /// Puts ORDER BY before LIMIT. Limit defaults to 9999999 rows, and the query runs on the
        /// ConnectionHandler connection through the single-argument Query.
        /// </summary>
        public static NpgsqlDataReader ExecuteSelect(string mit, string tablanev, string whereStr, int Limit = 9999999, string orderCol = "")
        {
            string comm = "SELECT {0} FROM {1} {2} {4} LIMIT {3}";

            return Query(string.Format(comm, mit, tablanev, string.IsNullOrEmpty(whereStr) ? string.Empty : " WHERE " + whereStr, Limit, string.IsNullOrEmpty(orderCol) ? string.Empty : (" ORDER BY " + orderCol), ConnectionHandler.getConnection()));
        }
        public static NpgsqlDataReader ExecuteSelect2(string command)
        {
            return Query(command, ConnectionHandler.getConnection());
        }
        /// <summary>
        /// Turns every space into replaceWith, so BuildWhereString can match words that have any
        /// text between them.
        /// </summary>
        private static string LikeFormat(string str, string replaceWith)
        {
            return str.Replace(" ", replaceWith);
        }

        /// <summary>
        /// In exact mode, null becomes "IS NULL" and other values "= literal". In pattern mode,
        /// null and empty values are skipped, and {nev:"kis ház"} gives lower(nev) LIKE '%' ||
        /// lower('kis%ház') || '%'. The trailing "AND " is cut off. A result with no conditions
        /// returns an empty string, since any single condition is at least ten characters long.
        /// </summary>
        public static string BuildWhereString(Ertekek ahol, bool pontosEgyezesKell)
        {
            string hol = string.Empty;

            foreach (var pair in ahol)
            {
                if (string.IsNullOrEmpty(pair.Key))
                {
                    throw new ArtException("Nem megfelelő oszlopnév.");
                }
                if (pontosEgyezesKell)
                {
                    if (pair.Value == null)
                    {
                        hol = hol + pair.Key + " IS NULL AND ";
                        continue;
                    }
                    string psqlreps2 = PsqlRepresentation(pair.Value);
                    hol += string.Format(" {0} = {1} AND ", pair.Key, psqlreps2);
                }
                else if (pair.Value != null)
                {
                    string szoveg = LikeFormat(pair.Value.ToString(), "%");
                    if (szoveg.Length >= 1)
                        hol += string.Format(" lower({0}) LIKE '%' || lower('{1}') || '%' AND ", pair.Key, Secure(szoveg.ToLower()));
                }
            }
            return (hol.Length >= 10) ? hol.Substring(0, hol.Length - 4) : string.Empty;
        }

        /// <summary>
        /// Checks only that a connection object exists, not that it is open.
        /// </summary>
        internal static bool VanKapcsolat()
        {
            if (ConnectionHandler.getConnection() != null)
            {
                return true;
            }
            return false;
        }

        public static List<string> AdatbazisFrissites(string fileName)
        {
            return AdatbazisFrissites(fileName, true);
        }
        /// <summary>
        /// Decodes the text with SqlFilesKey and runs it on the main connection. An error there
        /// propagates before any other database is touched. Disposing the reader at once leaves
        /// only the side effects of the script. A failure on one of the other connections is caught
        /// and does not stop the rest.
        /// </summary>
        public static void AdatbazisFrissitesSzovegbol(string sql)
        {
            string sor = Titkosit.decodeUseful(sql, SqlFilesKey);
            using (NpgsqlDataReader testredr = DBCore.Query(sor))
            {
            }
            //mindezt futtasssuk le a munkantartó táblákban lévő rekordokhoz tartozó adatbázisokban is (bár csak használat esetén változnak, use, insert kevéssé valószínű, de mégis)
            List<string> notDone = new List<string>();
            List<NpgsqlConnection> conns = Maintenance.GetZarasokConnections();
            foreach (var conn in conns)
            {
                try
                {
                    using (NpgsqlDataReader testredr = DBCore.Query(sor, conn))
                    {
                    }
                    conn.Close();
                }
                catch (Exception e)
                {

                    notDone.Add(conn.Database);

                }
            }

        }
        /// <summary>
        /// Returns the database names where the script failed. Connections where it succeeded are
        /// closed after the run.
        /// </summary>
        public static List<string> AdatbazisFrissites(string fileName, bool titkositva)
        {
            string sor = DecodeSQLFile(fileName, titkositva);

            using (NpgsqlDataReader testredr = DBCore.Query(sor))
            {
            }
            //mindezt futtasssuk le a munkantartó táblákban lévő rekordokhoz tartozó adatbázisokban is (bár csak használat esetén változnak, use, insert kevéssé valószínű, de mégis)
            List<string> notDone = new List<string>();
            List<NpgsqlConnection> conns = Maintenance.GetZarasokConnections();
            foreach (var conn in conns)
            {
                try
                {
                    using (NpgsqlDataReader testredr = DBCore.Query(sor, conn))
                    {
                    }
                    conn.Close();
                }
                catch (Exception e)
                {

                    notDone.Add(conn.Database);

                }
            }
            return notDone;
        }

        /// <summary>
        /// Reads the whole file as one SQL text and decodes it with SqlFilesKey when titkositva is
        /// set.
        /// </summary>
        public static string DecodeSQLFile(string fileName, bool titkositva)
        {
            StreamReader sr2 = new StreamReader(fileName);
            string sor = sr2.ReadToEnd();
            if (titkositva)
            {
                sor = Titkosit.decodeUseful(sor, SqlFilesKey);
            }
            return sor;
        }

        /// <summary>
        /// Reads the first row of database_info; the row limit still applies, and no ORDER BY is
        /// added. The cast requires an integer version column. A table with no rows gives 0.
        /// </summary>
        public static int getDBVersion()
        {
            using (NpgsqlDataReader dr = ExecuteSelect("database_info", false))
            {
                if (dr.Read())
                {
                    return (int)dr["version"];
                }
            }
            return 0;
        }

        /// <summary>
        /// Only a version of 210 or higher counts as fresh. Any exception, such as a missing table,
        /// counts as not fresh.
        /// </summary>
        public static bool IsDatabaseFresh()
        {

            try
            {
                if (DBCore.getDBVersion() >= 210)
                {
                    return true;
                }
            }
            catch { }
            return false;

        }



        /// <summary>
        /// The user name is lowercased and written as a double-quoted identifier with inner double
        /// quotes doubled. The password goes into an E'' escape string, so backslashes and single
        /// quotes are doubled: a'b\c becomes E'a''b\\c'. The returned count is ignored.
        /// </summary>
        public static void AdatbazisJelszotModosit(string user, string pwd)
        {
            string safeUser = "\"" + (user ?? string.Empty).ToLowerInvariant().Replace("\"", "\"\"") + "\"";
            string safePwd = (pwd ?? string.Empty).Replace(@"\", @"\\").Replace("'", "''");
            int x = DBCore.Order("ALTER USER " + safeUser + " WITH PASSWORD E'" + safePwd + "';");
        }
    }
}
