/*
 * Reads and writes product data in PostgreSQL through Npgsql: prefixes for generated article
 * numbers, removing a product with its dependent rows, and transfers between warehouses. Every
 * command comes from TermekParancs on the shared connection. Reading a transfer happens in two
 * steps: the rows are first copied out of the data reader, and objects are built only after the
 * reader is closed, because building runs further lookups. The list query collects transfer
 * numbers the same way, then loads each transfer one by one. Recording a found quantity also
 * recomputes that product's in-transit amount in keszlet_bnx.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Npgsql;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia
{
    /// <summary>
    /// Termékek, cikkszámelőtagok és raktárközi mozgatások adatai.
    /// </summary>
    public partial class Adattar
    {
        /// <summary>
        /// The command is not disposed here; every caller wraps it in using.
        /// </summary>
        private static NpgsqlCommand TermekParancs(string sql, params NpgsqlParameter[] parameterek)
        {
            NpgsqlCommand cmd = ConnectionHandler.getConnection().CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddRange(parameterek);
            return cmd;
        }

        #region Cikkszámelőtagok

        /// <summary>
        /// Az összes cikkszámelőtag, előtag szerint rendezve.
        /// </summary>
        internal static BindingList<CikkszamElotag> getCikkszamSorszamok()
        {
            // Empty when the table has no rows; on error the list is not returned, the exception
            // is rethrown wrapped.
            BindingList<CikkszamElotag> elotagok = new BindingList<CikkszamElotag>();
            try
            {
                using (NpgsqlCommand cmd = TermekParancs("SELECT elotag, megnevezes, hossz, sorszam FROM cikkszamelotagok ORDER BY elotag"))
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // A null name becomes an empty string; hossz and sorszam are cast straight
                        // to int, so those columns must hold non-null integers.
                        elotagok.Add(new CikkszamElotag((string)dr["elotag"], DBCore.ReadNullHelyettUresStr(dr["megnevezes"]) + "", (int)dr["hossz"], (int)dr["sorszam"]));
                    }
                }
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("A cikkszámelőtagok lekérése nem sikerült", ex);
            }
            return elotagok;
        }

        /// <summary>
        /// Új előtag; az első kiadható sorszám 1.
        /// </summary>
        internal static void addCikkszamSorszamElotag(string elotag, string megnevezes, int hossz)
        {
            try
            {
                using (NpgsqlCommand cmd = TermekParancs("INSERT INTO cikkszamelotagok (elotag, megnevezes, hossz, sorszam) VALUES (@elotag, @megnevezes, @hossz, 1)",
                    new NpgsqlParameter("elotag", elotag), new NpgsqlParameter("megnevezes", megnevezes), new NpgsqlParameter("hossz", hossz)))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("A cikkszámelőtag felvétele nem sikerült", ex);
            }
        }

        /// <summary>
        /// Az előtag következő kiadható sorszámát állítja be.
        /// </summary>
        internal static void saveCikkszam(string elotag, int sorszam)
        {
            // No wrapping here: database errors reach the caller as they are, and an unknown
            // prefix updates nothing without an error.
            using (NpgsqlCommand cmd = TermekParancs("UPDATE cikkszamelotagok SET sorszam = @sorszam WHERE elotag = @elotag",
                new NpgsqlParameter("sorszam", sorszam), new NpgsqlParameter("elotag", elotag)))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Matches on the prefix text only; an unknown prefix deletes nothing and raises no error.
        /// </summary>
        internal static void deleteCikkszam(CikkszamElotag elotag)
        {
            using (NpgsqlCommand cmd = TermekParancs("DELETE FROM cikkszamelotagok WHERE elotag = @elotag", new NpgsqlParameter("elotag", elotag.Elotag)))
            {
                cmd.ExecuteNonQuery();
            }
        }

        #endregion

        #region Termék törlése

        /// <summary>
        /// Törli a terméket a csak hozzá tartozó sorokkal együtt. Ha bizonylat, beszerzés vagy
        /// mozgatás hivatkozik rá, az adatbázis elutasítja, és semmi sem törlődik.
        /// </summary>
        internal static void DeleteTermek(int termekAzon)
        {
            // One transaction covers all six deletes, so a failure at any step, such as a
            // still-referenced termekek row, undoes the earlier ones.
            NpgsqlTransaction tr = ConnectionHandler.getConnection().BeginTransaction();
            try
            {
                // Dependent tables come first and termekek last, so the product row is removed
                // only after its own rows.
                foreach (string sql in new[]
                {
                    "DELETE FROM termekgyartott WHERE termekazon = @azon",
                    "DELETE FROM termekek_keszlet_minmax WHERE termekazon = @azon",
                    "DELETE FROM termekcsoporttagsagok WHERE termekazon = @azon",
                    "DELETE FROM termekhelyek WHERE termekazon = @azon",
                    "DELETE FROM keszlet_bnx WHERE termekazon = @azon",
                    "DELETE FROM termekek WHERE azon = @azon"
                })
                {
                    // A fresh parameter object is bound for each command, always with the same id.
                    using (NpgsqlCommand cmd = TermekParancs(sql, new NpgsqlParameter("azon", termekAzon)))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                tr.Commit();
            }
            catch (Exception ex)
            {
                tr.Rollback();
                throw DBCore.DBEx("A termék nem törölhető", ex);
            }
        }

        #endregion

        #region Raktárközi mozgatás

        /// <summary>
        /// Egy mozgatás (mozgatási sorszám szerint) minden tételével.
        /// </summary>
        internal static RaktarkoziMozgatas GetMozgatasRaktarakKozott(int mozgatasAzon)
        {
            RaktarkoziMozgatas mozgatas = null;
            // Rows are buffered as raw value arrays so that the reader can be closed before the
            // lookups below.
            List<object[]> sorok = new List<object[]>();
            using (NpgsqlCommand cmd = TermekParancs("SELECT azon, mikor, termekazon, mennyiseg, raktarazon_honnan, raktarazon_hova, ki, megjegyzes, ellenorizendo, megtalalt " +
                "FROM mozgatasraktarakkozott WHERE mozgatas_azon = @mozgatasazon ORDER BY azon", new NpgsqlParameter("mozgatasazon", mozgatasAzon)))
            using (NpgsqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    object[] sor = new object[dr.FieldCount];
                    dr.GetValues(sor);
                    sorok.Add(sor);
                }
            }
            // An unknown number raises ArtException instead of returning null.
            if (sorok.Count == 0)
            {
                throw new ArtException("Nincs " + mozgatasAzon + " sorszámú raktárközi mozgatás!");
            }
            // A termékek és a felhasználó lekérése saját lekérdezés, ezért csak az olvasó lezárása után.
            bool mindMegerkezett = true;
            foreach (object[] sor in sorok)
            {
                // The header (user, source and target warehouse, time) comes from the first row in
                // azon order; later rows' header columns are not read.
                if (mozgatas == null)
                {
                    // Indexes follow the SELECT column order: 1 mikor, 4 source, 5 target, 6 user;
                    // a non-date mikor gives DateTime.MinValue.
                    mozgatas = new RaktarkoziMozgatas(getFelhasznaloByUserName(sor[6] as string), GetRaktarByAzon(Convert.ToInt32(sor[4])),
                        GetRaktarByAzon(Convert.ToInt32(sor[5])), sor[1] is DateTime ? (DateTime)sor[1] : DateTime.MinValue);
                    mozgatas.Azon = mozgatasAzon;
                }
                RaktarkoziMozgatasTetel tetel = new RaktarkoziMozgatasTetel(GetTermekByAzon(Convert.ToInt32(sor[2])), Convert.ToDouble(sor[3]), sor[7] as string);
                tetel.RaktarkoziMozgatasTetelAzon = Convert.ToInt32(sor[0]);
                // Only a true boolean counts; null is treated as false.
                tetel.Ellenorizendo = sor[8] is bool && (bool)sor[8];
                // A null found quantity counts as 0.
                tetel.Megtalalt = sor[9] is DBNull ? 0 : Convert.ToDouble(sor[9]);
                // E.g. 5 sent and 3 found marks the transfer as not arrived; a single short item
                // is enough, whatever its check flag.
                if (tetel.Megtalalt < tetel.Mennyiseg)
                {
                    mindMegerkezett = false;
                }
                mozgatas.addTetel(tetel);
            }
            mozgatas.Megerkezett = mindMegerkezett;
            return mozgatas;
        }

        /// <summary>
        /// A [tol, ig] napok közötti mozgatások minden tételükkel. Szűrők: a mozgató felhasználó
        /// (null: mindenki), a termékszűrő (üres szűrő: minden termék; egyébként a mozgatásnak van
        /// ilyen terméke), csak a még nem teljesen megérkezett (ellenőrizendő, hiányos) mozgatások,
        /// és a fogadó (hova) raktár (0 azonosítójú vagy null raktár: az összes).
        /// </summary>
        internal static List<RaktarkoziMozgatas> GetMozgatasRaktarakKozott(DateTime tol, DateTime ig, Felhasznalo felhasznalo, TermekSzuro termekSzuro,
            bool csakTeljesitetlen, Raktar hova)
        {
            // The end day gets one day added and is compared with <, so the whole end day is
            // included, up to but not including midnight after it.
            List<NpgsqlParameter> parameterek = new List<NpgsqlParameter>
            {
                new NpgsqlParameter("tol", tol.Date),
                new NpgsqlParameter("ig", ig.Date.AddDays(1))
            };
            // Rows without a transfer number are left out.
            string where = "mozgatas_azon IS NOT NULL AND mikor >= @tol AND mikor < @ig";
            if (felhasznalo != null)
            {
                where += " AND ki = @ki";
                parameterek.Add(new NpgsqlParameter("ki", felhasznalo.Username));
            }
            // The filters act on single rows; a transfer is listed if any of its rows matches, and
            // is then loaded with all its items.
            if (termekSzuro != null && !termekSzuro.isEmpty())
            {
                where += " AND termekazon = ANY(@termekek)";
                // The ids go in as one array parameter for ANY.
                parameterek.Add(new NpgsqlParameter("termekek", termekSzuro.getTermekekAzonositoi(true).ToArray()));
            }
            // Keeps only transfers with at least one row still awaiting check and short of the
            // sent quantity.
            if (csakTeljesitetlen)
            {
                where += " AND ellenorizendo AND COALESCE(megtalalt, 0) < mennyiseg";
            }
            // A warehouse id of 0 or less, like a null warehouse, means no target filter.
            if (hova != null && hova.Azonosito > 0)
            {
                where += " AND raktarazon_hova = @hova";
                parameterek.Add(new NpgsqlParameter("hova", hova.Azonosito));
            }

            List<int> mozgatasAzonok = new List<int>();
            // The WHERE text holds only fixed fragments with values in parameters; the newest
            // transfer by its earliest row comes first, ties broken by the larger number.
            using (NpgsqlCommand cmd = TermekParancs("SELECT mozgatas_azon FROM mozgatasraktarakkozott WHERE " + where +
                " GROUP BY mozgatas_azon ORDER BY MIN(mikor) DESC, mozgatas_azon DESC", parameterek.ToArray()))
            using (NpgsqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    mozgatasAzonok.Add(Convert.ToInt32(dr[0]));
                }
            }
            // A mozgatások felépítése saját lekérdezés, ezért csak az olvasó lezárása után.
            List<RaktarkoziMozgatas> mozgatasok = new List<RaktarkoziMozgatas>();
            // Each transfer is loaded with its own queries, one set per number found.
            foreach (int mozgatasAzon in mozgatasAzonok)
            {
                mozgatasok.Add(GetMozgatasRaktarakKozott(mozgatasAzon));
            }
            return mozgatasok;
        }

        /// <summary>
        /// A fogadó raktárban megszámolt mennyiséget rögzíti a mozgatás tételénél (a tétel azonosítója
        /// a mozgatási sor azonosítója), majd újraszámolja a mozgatás alatt álló mennyiségeket.
        /// </summary>
        internal static void setMegtalaltMennyisegRaktarkoziMozgatasnak(SzamlaTetel szt, double megtalalt, Raktar hova)
        {
            // The row must belong to the receiving warehouse; the checker is the current user and
            // the time comes from the database server.
            using (NpgsqlCommand cmd = TermekParancs("UPDATE mozgatasraktarakkozott SET megtalalt = @megtalalt, ellenorizte = @ellenorizte, ellenorzesdatuma = current_timestamp " +
                "WHERE azon = @azon AND raktarazon_hova = @hova",
                new NpgsqlParameter("megtalalt", megtalalt), new NpgsqlParameter("ellenorizte", MainWindow.CurrentApp.User.Azonosito),
                new NpgsqlParameter("azon", szt.Azonosito), new NpgsqlParameter("hova", hova.Azonosito)))
            {
                // Zero rows means an unknown item or another warehouse's transfer; the exception
                // then also skips the in-transit recount.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    throw new ArtException("A tétel nem ehhez a raktárhoz tartozó mozgatásból való!");
                }
            }
            // In transit equals the sum of sent minus found over the product's rows still flagged
            // for checking, or 0 if there are none; e.g. 10 sent/4 found and 2 sent/2 found give
            // 6. A row with null found yields null, which SUM skips.
            using (NpgsqlCommand cmd = TermekParancs("UPDATE keszlet_bnx SET mozgatasalatt = COALESCE((SELECT SUM(mennyiseg - megtalalt) FROM mozgatasraktarakkozott m " +
                "WHERE m.ellenorizendo AND m.termekazon = keszlet_bnx.termekazon), 0) WHERE termekazon = @termekazon",
                new NpgsqlParameter("termekazon", szt.Tetel.Azonosito)))
            {
                cmd.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
