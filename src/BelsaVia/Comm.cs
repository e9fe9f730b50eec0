using System;
using System.Collections.Generic;
using BelsaVia.Alaposztalyok;
using Npgsql;

namespace BelsaVia
{
    /// <summary>
    /// A felhasználók közötti belső üzenetküldés (Ablakok.EgyebMuveletek.Chat): az üzenetek az
    /// uzenetek táblában vannak; online az a felhasználó, akinek a programja a felhasznalok
    /// utoljaraonline oszlopába az utolsó két percben beírta magát (Jelenlet).
    /// </summary>
    internal static class Comm
    {
        /// <summary>
        /// A bejelentkezett felhasználó jelenléte: a főablak megnyitásakor és a háttérlekérdezés
        /// (Adatlekeresek) minden ütemében.
        /// </summary>
        internal static void Jelenlet(Felhasznalo felhasznalo)
        {
            using (NpgsqlCommand cmd = new NpgsqlCommand("UPDATE felhasznalok SET utoljaraonline = localtimestamp WHERE azon = @azon", ConnectionHandler.getConnection()))
            {
                cmd.Parameters.AddWithValue("azon", felhasznalo.Azonosito);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A többi felhasználó, és hogy online-e.
        /// </summary>
        internal static List<CommUserData> getUserData()
        {
            Jelenlet(MainWindow.CurrentApp.User);
            List<int> online = new List<int>();
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT azon FROM felhasznalok WHERE utoljaraonline >= localtimestamp - interval '2 minutes'", ConnectionHandler.getConnection()))
            using (NpgsqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                    online.Add((int)dr["azon"]);
            }
            List<CommUserData> l = new List<CommUserData>();
            foreach (Felhasznalo f in Adattar.GetFelhasznalok())
            {
                if (f.Azonosito != MainWindow.CurrentApp.User.Azonosito)
                    l.Add(new CommUserData { User = f, Online = online.Contains(f.Azonosito) });
            }
            return l;
        }

        /// <summary>
        /// A partner a megadott időpont után küldött üzenetei időrendben; sajatIs esetén a
        /// felhasználó neki küldöttei is (a beszélgetés előzménye).
        /// </summary>
        internal static List<Uzenet> getMessages(Felhasznalo felhasznalo, Felhasznalo partner, DateTime tol, bool sajatIs)
        {
            List<Uzenet> l = new List<Uzenet>();
            List<object[]> sorok = new List<object[]>();
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM uzenetek WHERE datum > @tol AND ((kitol = @partner AND kinek = @en) OR (@sajat AND kitol = @en AND kinek = @partner)) ORDER BY datum, azon", ConnectionHandler.getConnection()))
            {
                cmd.Parameters.AddWithValue("tol", tol);
                cmd.Parameters.AddWithValue("partner", partner.Azonosito);
                cmd.Parameters.AddWithValue("en", felhasznalo.Azonosito);
                cmd.Parameters.AddWithValue("sajat", sajatIs);
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        sorok.Add(new object[] { dr["azon"], dr["kitol"], dr["kinek"], dr["uzenet"], dr["datum"] });
                }
            }
            // A küldők a lista olvasója után: a felhasználók gyorsítótára maga is lekérdezhet.
            foreach (object[] s in sorok)
                l.Add(new Uzenet((int)s[0], (int)s[1], (int)s[2], (string)s[3]) { datum = (DateTime)s[4] });
            return l;
        }

        /// <summary>
        /// Üzenet a bejelentkezett felhasználótól a címzettnek. A csoportos jelzőt a chat egyetlen
        /// hívása false-ra állítja, és más hívó nincs: nem változtat semmin.
        /// </summary>
        internal static void UzenetKuldes(Felhasznalo kinek, string szoveg, bool csoportos)
        {
            using (NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO uzenetek (kitol, kinek, uzenet, datum) VALUES (@kitol, @kinek, @uzenet, @datum)", ConnectionHandler.getConnection()))
            {
                cmd.Parameters.AddWithValue("kitol", MainWindow.CurrentApp.User.Azonosito);
                cmd.Parameters.AddWithValue("kinek", kinek.Azonosito);
                cmd.Parameters.AddWithValue("uzenet", szoveg);
                cmd.Parameters.AddWithValue("datum", DateTime.Now);
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Egy felhasználó a belső üzenetküldés listájában.
    /// </summary>
    internal class CommUserData
    {
        public Felhasznalo User { get; set; }
        public bool Online { get; set; }
    }
}
