using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BelsaVia.Alaposztalyok;
using Npgsql;

namespace BelsaVia
{
    /// <summary>
    /// Szálanként egy adatbázis kapcsolat. A kapcsolat egy lezárt év adatbázisára átkapcsolható
    /// (ChangeConnectionToZart), majd visszakapcsolható (ChangeConnectionToCurrent).
    /// </summary>
    public class ConnectionHandler : IDisposable
    {
        /// <summary>
        /// Az utolsó SQL utasítások naplója (DBCore.LogAttempt tölti, legfeljebb 4096 karakter).
        /// </summary>
        public static string LOG = string.Empty;

        internal static Dictionary<int, NpgsqlConnection> _connections = new Dictionary<int, NpgsqlConnection>();
        internal static Dictionary<int, DateTime> _lastusingConnection = new Dictionary<int, DateTime>();

        /// <summary>
        /// Átkapcsoláskor a szál eredeti (aktuális évi) kapcsolata.
        /// </summary>
        private static readonly Dictionary<int, NpgsqlConnection> _eredetiKapcsolatok = new Dictionary<int, NpgsqlConnection>();
        private static readonly object _zar = new object();

        /// <summary>
        /// -1 helyett a hívó szál azonosítója.
        /// </summary>
        public static int translateConnectionID(int connectionID)
        {
            return connectionID == -1 ? Thread.CurrentThread.ManagedThreadId : connectionID;
        }

        public static NpgsqlConnection getConnection()
        {
            return getConnection(-1);
        }

        /// <summary>
        /// A szál kapcsolata; ha még nincs, a beállítások szerint létrehozza.
        /// </summary>
        public static NpgsqlConnection getConnection(int connectionID)
        {
            int id = translateConnectionID(connectionID);
            lock (_zar)
            {
                NpgsqlConnection conn;
                if (!_connections.TryGetValue(id, out conn) || conn == null)
                {
                    conn = DBCore.AdatbazisCsatlakozas(Beallitasok.GetInstance());
                    _connections[id] = conn;
                }
                _lastusingConnection[id] = DateTime.Now;
                return conn;
            }
        }

        /// <summary>
        /// Kapcsolat a zárás adatbázisához (a szál kapcsolatát nem cseréli); a hívó zárja le.
        /// </summary>
        public NpgsqlConnection GetConnection(Zaras zaras)
        {
            return DBCore.Connect(zaras.GetAdatbazisNev());
        }

        /// <summary>
        /// Minden kapcsolat lezárása és eldobása; a következő getConnection újakat nyit.
        /// </summary>
        public static void kapcoslatokEldobasa()
        {
            lock (_zar)
            {
                foreach (NpgsqlConnection conn in _connections.Values.Concat(_eredetiKapcsolatok.Values))
                {
                    try
                    {
                        conn?.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                _connections.Clear();
                _eredetiKapcsolatok.Clear();
                _lastusingConnection.Clear();
            }
        }

        /// <summary>
        /// A hívó szál kapcsolatát a zárás adatbázisára cseréli. Az aktuális időszak (nincs zárás,
        /// vagy Zaras.Default) az aktuális kapcsolaton marad.
        /// </summary>
        public void ChangeConnectionToZart(Zaras zaras)
        {
            if (zaras == null || zaras.Azon <= 0)
                return;
            int id = translateConnectionID(-1);
            NpgsqlConnection zart = DBCore.Connect(zaras.GetAdatbazisNev());
            lock (_zar)
            {
                NpgsqlConnection jelenlegi;
                _connections.TryGetValue(id, out jelenlegi);
                if (!_eredetiKapcsolatok.ContainsKey(id))
                {
                    _eredetiKapcsolatok[id] = jelenlegi;
                }
                else
                {
                    jelenlegi?.Close();
                }
                _connections[id] = zart;
                _lastusingConnection[id] = DateTime.Now;
            }
        }

        /// <summary>
        /// Visszaállítja a hívó szál aktuális évi kapcsolatát (ha át volt kapcsolva).
        /// </summary>
        public void ChangeConnectionToCurrent()
        {
            int id = translateConnectionID(-1);
            lock (_zar)
            {
                NpgsqlConnection eredeti;
                if (_eredetiKapcsolatok.TryGetValue(id, out eredeti))
                {
                    NpgsqlConnection zart;
                    if (_connections.TryGetValue(id, out zart))
                    {
                        zart?.Close();
                    }
                    _eredetiKapcsolatok.Remove(id);
                    if (eredeti != null)
                    {
                        _connections[id] = eredeti;
                    }
                    else
                    {
                        _connections.Remove(id);
                    }
                }
            }
        }

        /// <summary>
        /// Van-e nyitott kapcsolat a zárás adatbázisához.
        /// </summary>
        public bool IsZarasConnectionExists(Zaras zaras)
        {
            string nev = zaras.GetAdatbazisNev();
            lock (_zar)
            {
                return _connections.Values.Any(c => c != null && c.Database == nev && c.State != System.Data.ConnectionState.Closed);
            }
        }

        public void Dispose()
        {
            kapcoslatokEldobasa();
        }
    }
}
