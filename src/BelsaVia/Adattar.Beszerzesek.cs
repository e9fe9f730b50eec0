/*
 * Reads, identifies and changes purchase records in PostgreSQL through DBCore: items in
 * beszerzesek, each under a header row in beszerzestorzs. When a purchase arrives, it also updates
 * warehouse stock. RaktarKeszletetFrissit first resolves the item id, then uses the purchase to
 * cover any negative-stock rows for the product in that warehouse, and books only the rest as a
 * new stock row. Every GetBeszerzesek overload ends in one method that builds a WHERE string from
 * its filters and joins items with their header, user, product, discount category and currency.
 * Items from the same header are grouped under one shared header object. Other helpers return the
 * latest purchase price, document number, purchase or sale price for a product, and
 * DeleteBeszerzes and BeszerzestModosit write changes back.
 */
using System.Collections.Generic;
using Npgsql;
using BelsaVia.Alaposztalyok;
using System;
using System.Windows;

namespace BelsaVia
{
    public partial class Adattar
    {
        #region stock

        /// <summary>
        /// Books an arriving purchase into stock. An id below 1 means the item has not been
        /// identified yet, so it is looked up by its field values. GetBeszerzesAzon returns -1 when
        /// nothing matches, and that -1 then goes into the stock row.
        /// </summary>
        private static void RaktarKeszletetFrissit(BelsaVia.Alaposztalyok.Beszerzes beszerzes)
        {
            if (beszerzes.Azonosito < 1)
            {
                beszerzes.Azonosito = GetBeszerzesAzon(beszerzes);
            }

            // A zero quantity still writes a stock row, with quantity 0, and skips the
            // negative-stock handling entirely.
            if (beszerzes.Mennyiseg == 0)
            {
                // Mennyiség = 0
                RaktarbaTeszMindenestol(beszerzes, 0);
                return;
            }

            // Starts from the full purchased quantity; whatever the negative-stock rows absorb is
            // subtracted before booking.
            double ujMennyiseg = beszerzes.Mennyiseg;

            // beszúrás vagy update a raktárkészlet sorba
            // a termeknek ekkor már van érvényes azonosítója
            var negativkeszlet = beszerzes.Termek.GetKeszlet(beszerzes.Raktar);
            // Negative stock means goods left the warehouse before any were booked in, so the
            // purchase settles that first. Example: a purchase of 10 with negative rows of -3 and
            // -4 gets 7 back from CsokkentVagyTorolNegativKeszlet, leaving 3 to book.
            if (negativkeszlet < 0)
            {
                ujMennyiseg -= CsokkentVagyTorolNegativKeszlet(beszerzes);
            }

            // If the negative stock absorbed the whole purchase, no stock row is added.
            if (ujMennyiseg <= 0) return;

            RaktarbaTeszMindenestol(beszerzes, ujMennyiseg);
        }

        /// <summary>
        /// Wraps a single new stock row in a list for raktarbaTesz. The row has id -1, the product
        /// id, the purchase item id, the warehouse id and the given quantity.
        /// </summary>
        private static void RaktarbaTeszMindenestol(BelsaVia.Alaposztalyok.Beszerzes beszerzes, double ujMennyiseg)
        {
            List<RaktarKeszletSor> raktarkeszletsorok = new List<RaktarKeszletSor>();
            raktarkeszletsorok.Add(new RaktarKeszletSor(-1, beszerzes.Termek.Azonosito,
                            beszerzes.Azonosito, beszerzes.Raktar.Azonosito, ujMennyiseg));
            raktarbaTesz(beszerzes.Raktar, raktarkeszletsorok);
        }

        /// <summary>
        /// Negative-stock rows store negative quantities. The loop adds up their absolute values in
        /// read order and compares the running total with the purchased quantity. Rows reached
        /// while the total is below or equal to the purchase are deleted whole. The row where the
        /// total first exceeds it is rewritten with the excess, and in that case the full purchased
        /// quantity is added to the returned amount. The method returns the amount the caller
        /// subtracts from the purchase.
        /// </summary>
        private static double CsokkentVagyTorolNegativKeszlet(Alaposztalyok.Beszerzes beszerzes)
        {
            Ertekek ertekek = new Ertekek();
            ertekek.Add("raktarazon", beszerzes.Raktar.Azonosito);
            ertekek.Add("termekazon", beszerzes.Termek.Azonosito);

            // All rows are collected first so the reader is closed before the delete and update
            // commands run on the connection.
            List<NegativKeszletSor> negativkeszletek = new List<NegativKeszletSor>();
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("negativkeszletek", DBCore.BuildWhereString(ertekek, true), false))
            {
                while (dr.Read())
                {
                    int azon = (int)dr["azon"];
                    double negativkeszlet = (double)dr["mennyiseg"];
                    negativkeszletek.Add(new NegativKeszletSor(azon, negativkeszlet));
                }
            }
            // Running total of negative stock, stored as a positive number; compared with the
            // purchased quantity after each row.
            double eredeTermekMennyiseg = 0;
            List<NegativKeszletSor> torlendoNegativKeszletek = new List<NegativKeszletSor>();
            NegativKeszletSor updateNegativKeszlet = null;
            double termekMennyiseg = 0;
            double csokkentettNegativKeszlet = 0;
            // Example: a purchase of 5 against a single row of -8 gives a total of 8, which is
            // above 5. That row is kept for updating with 8 - 5 = 3, and the loop stops.
            foreach (NegativKeszletSor nks in negativkeszletek)
            {
                eredeTermekMennyiseg -= nks.Mennyiseg;
                // The total is still below the purchase, so this row is fully covered and deleted.
                // The loop continues with the next row.
                if (eredeTermekMennyiseg < beszerzes.Mennyiseg)
                {
                    torlendoNegativKeszletek.Add(nks);
                    csokkentettNegativKeszlet -= nks.Mennyiseg;
                    continue;
                }

                // An exact match covers this row completely and ends the loop with nothing left
                // over.
                if (eredeTermekMennyiseg == beszerzes.Mennyiseg)
                {
                    torlendoNegativKeszletek.Add(nks);
                    csokkentettNegativKeszlet -= nks.Mennyiseg;
                    break;
                }

                if (eredeTermekMennyiseg > beszerzes.Mennyiseg)
                {
                    updateNegativKeszlet = nks;
                    termekMennyiseg = eredeTermekMennyiseg - beszerzes.Mennyiseg;
                    csokkentettNegativKeszlet += beszerzes.Mennyiseg;
                    break;

                }
            }
            // Deletes run only after the reader has closed, one command per covered row.
            foreach (NegativKeszletSor nks in torlendoNegativKeszletek)
            {
                DBCore.ExecuteDelete("negativkeszletek", nks.Azon);
            }
            if (updateNegativKeszlet != null)
            {
                // The remainder is written back negated, so a remainder of 3 becomes -3, in line
                // with how negative stock is stored.
                string updateNegativ = string.Format("UPDATE negativkeszletek SET mennyiseg = {0} WHERE azon = {1} ", DBCore.PsqlRepresentation(termekMennyiseg * -1), updateNegativKeszlet.Azon);
                DBCore.CheckedOrder(updateNegativ, false);
            }

            return csokkentettNegativKeszlet;
        }


        #endregion

        #region Beszerzesek

        /// <summary>
        /// Any exception from the scalar lookup is rethrown through DBCore.DBEx, with a message
        /// that names the requested article number.
        /// </summary>
        private static int GetTermekAzonByCikkszam(string cikkszam)
        {
            string where = String.Format("SELECT azon FROM termekek WHERE cikkszam = '{0}'", DBCore.Secure(cikkszam));

            try
            {
                return DBCore.Scalar(where);
            }
            catch(Exception e)
            {
                throw DBCore.DBEx(String.Format("Nem található a következő termék: {0}", cikkszam), e);
            }
        }

        /// <summary>
        /// Returns the document number of the header with the highest id that has an item for this
        /// product with a nonzero actual price. When a supplier is given, the header's supplier
        /// text must contain the partner's name. Deleted rows are not excluded here. Returns an
        /// empty string when no row is found.
        /// </summary>
        internal static string getUtolsoBeszerzesBizonylatszam(Termek termek, Partner beszallito=null)
        {
	        string bizonylatszam = "";
            using(NpgsqlDataReader dr = DBCore.Query("SELECT bizonylatszam FROM beszerzesek " +
              "LEFT JOIN beszerzestorzs ON beszerzestorzs.azon=beszerzesek.beszerzestorzsazon " +
              "WHERE termekazon=" + termek.Azonosito + " AND tenylegesbeszar <> 0 " +
              (beszallito != null ? " AND beszallito LIKE '%" + DBCore.Secure(beszallito.Partnernev) + "%'" : "") +
              "  ORDER BY beszerzestorzs.azon DESC LIMIT 1"))
            {
                if (dr.Read())
                    return dr["bizonylatszam"].ToString();
            }
	        return "";
        }

        /// <summary>
        /// Picks the newest non-deleted item with a positive actual price, ordered by header date.
        /// With no such row it returns an empty Beszerzes rather than null, so its Termek stays
        /// unset. If the date text does not parse, Datum is DateTime.MinValue.
        /// </summary>
        internal static Beszerzes getUtolsoBeszerzes(Termek termek)
        {
            Beszerzes b = new Beszerzes();
            DateTime datetst = DateTime.MinValue;

            using (NpgsqlDataReader dr = DBCore.Query(
                @"SELECT beszerzesek.tenylegesbeszar, beszerzestorzs.datum
                  FROM beszerzesek
                  JOIN beszerzestorzs ON beszerzesek.beszerzestorzsazon = beszerzestorzs.azon
                  WHERE beszerzesek.termekazon = " + termek.Azonosito + @" AND NOT beszerzesek.torolt AND  beszerzesek.tenylegesbeszar>0
                  ORDER BY beszerzestorzs.datum DESC
                  LIMIT 1; "))
            {
                if (dr.Read())
                {
                    DateTime.TryParse(dr["datum"].ToString(), out datetst);
                    b.Termek = termek;
                    b.TenylegesBeszAr = (double)dr["tenylegesbeszar"];
                    b.Datum = datetst;
                    return b;
                }
            }
            return b;
        }

        /// <summary>
        /// Looks at invoice items of type 'szamla' or 'szamlatomboseladas' for this customer and
        /// product and takes the gross unit price of the one with the latest kelt. With no row it
        /// returns 0, and kelt stays DateTime.MinValue.
        /// </summary>
        internal static double getUtolsoEladasiAr(Termek termek, Partner partner, out DateTime kelt)
        {
            kelt = DateTime.MinValue;

            using (NpgsqlDataReader dr = DBCore.Query(@"SELECT bruttoegysegar,kelt FROM SZAMLAK 
                                                    LEFT JOIN szamlatetelek ON szamlatetelek.szamlaazon=szamlak.azon
                                                    WHERE tipus IN ('szamla','szamlatomboseladas') 
                                                    AND vevoazon=" + partner.Azonosito + " AND termekazon=" + termek.Azonosito + @"
                                                    ORDER BY kelt DESC
                                                    LIMIT 1"))
            {
                if (dr.Read())
                {
                    DateTime.TryParse(dr["kelt"].ToString(), out kelt);
                    return (double)dr["bruttoegysegar"];
                }
            }
            return 0;
        }

        /// <summary>
        /// GetTermekBeszerzesei returns non-deleted items ordered by item id descending, so the
        /// first match is the most recently stored item. Items with an empty document number or the
        /// document number "Leltári korrekció" are skipped. Suppliers are compared by exact
        /// equality, unlike the substring match in getUtolsoBeszerzesBizonylatszam. Returns 0 when
        /// no item qualifies.
        /// </summary>
        internal static double getUtolsoBeszerzesiAr(Termek termek, Partner beszallito = null)
        {
            List<Beszerzes> termekBeszerzesei = GetTermekBeszerzesei(termek);

            double ar = 0;
            foreach (Beszerzes beszerzes in termekBeszerzesei)
            {
                if (beszallito == null || beszerzes.Beszallito == beszallito.Partnernev)
                {
                    if (beszerzes.BizonylatSzam != "" && beszerzes.BizonylatSzam != "Leltári korrekció")
                    {
                        ar = beszerzes.TenylegesBeszAr;
                        break;
                    }
                }
            }

            return ar;
        }

        /// <summary>
        /// Identifies an item in two steps. It first collects the ids of headers with the same date
        /// and warehouse. It then takes the first item under those headers that matches product,
        /// list price, product fee, currency price, actual price and quantity. Returns -1 when none
        /// matches. Any failure becomes an ArtException carrying the original message.
        /// </summary>
        private static int GetBeszerzesAzon(BelsaVia.Alaposztalyok.Beszerzes beszerzes)
        {
            // beazonosít egy beszerzés rekordot
            Ertekek ertekek = new Ertekek();
            ertekek.Add("termekazon", beszerzes.Termek.Azonosito);
            ertekek.Add("listaar", beszerzes.Termek.Listaar.Kerekitetlen);
            ertekek.Add("termekdij", beszerzes.Termek.Termekdij);
            ertekek.Add("valutasar", beszerzes.ValutasAr);
            ertekek.Add("tenylegesbeszar", beszerzes.TenylegesBeszAr);
            ertekek.Add("mennyiseg", beszerzes.Mennyiseg);
            int retval;

            try
            {
                // The date is compared through DateTime.ToString(), so its text follows the
                // current culture's format.
                using (NpgsqlDataReader dr = DBCore.ExecuteSelect("beszerzestorzs",
                    "datum='" + beszerzes.Datum.ToString() + "' AND raktarazon=" + beszerzes.Raktar.Azonosito.ToString(), true))
                {
                    List<int> list = new List<int>();
                    while (dr.Read())
                    {
                        list.Add((int)dr["azon"]);
                    }
                    // With no matching header, azonokBolWheretOsszeallit returns " false ", so the
                    // item query finds nothing and -1 is returned.
                    string where = DBCore.BuildWhereString(ertekek, true) + " AND " + azonokBolWheretOsszeallit(list);
                    using (NpgsqlDataReader dr2 = DBCore.ExecuteSelect("azon", "beszerzesek", where, true))
                    {
                        if (dr2.Read())
                        {
                            retval = (int)dr2["azon"];
                        }
                        else
                        {
                            retval = -1;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ArtException("A keresett beszerzés nem található\n" + e.Message);
            }

            return retval;
        }

        #endregion

        internal static List<Beszerzes> GetBeszerzesek(DateTime mikortol, DateTime meddig, bool torolt)
        {
            return GetBeszerzesek(mikortol, meddig, null, torolt);
        }
        /// <summary>
        /// All non-deleted purchases of one product over the widest date range, ordered newest item
        /// first.
        /// </summary>
        internal static List<Beszerzes> GetTermekBeszerzesei(Termek termek)
        {
            List<int> termekAzonok = new List<int>();
            termekAzonok.Add(termek.Azonosito);
            DateTime min = DateTime.MinValue;
            DateTime max = DateTime.MaxValue;
            return GetBeszerzesek(min, max, termekAzonok, false);
        }

        /// <summary>
        /// Fetches by serial number (sorszam) and, when azon is not -1, by header id, then returns
        /// the header of the first item. Indexing [0] throws if no item matches, and that exception
        /// is raised outside GetBeszerzesek's own wrapping.
        /// </summary>
        internal static BeszerzesTorzs GetBeszerzesTorzs(int sorszam, int azon = -1)
        {
            return GetBeszerzesek(DateTime.MinValue, DateTime.MaxValue, null, false, Raktar.OsszesRaktar, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, azon, sorszam)[0].Torzs;
        }

        internal static List<Beszerzes> GetBeszerzesek(DateTime tol, DateTime ig, List<int> termekAzonok, bool torolt)
        {
            return GetBeszerzesek(tol, ig, termekAzonok, torolt, null);
        }

        internal static List<Beszerzes> GetBeszerzesek(DateTime tol, DateTime ig, List<int> termekAzonok, bool torolt, Raktar raktar)
        {
            return GetBeszerzesek(tol, ig, termekAzonok, torolt, raktar, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        internal static List<Beszerzes> GetBeszerzesek(DateTime tol, DateTime ig, List<int> termekAzonok, bool torolt, Raktar raktar, string beszallito, string minerkezett, string szamlaszam, string gyariszam)
        {
            return GetBeszerzesek(tol, ig, termekAzonok, torolt, raktar, beszallito, minerkezett, szamlaszam, gyariszam, string.Empty);
        }

        /// <summary>
        /// The filter method that every overload calls. Each filter is added only when it is set:
        /// empty strings, a null list, -1 ids, and the null, all-warehouses or "Összes" values all
        /// add nothing. Text filters are substring LIKE matches. Results are ordered by item id
        /// descending. Any failure is rethrown through DBCore.DBEx.
        /// </summary>
        internal static List<Beszerzes> GetBeszerzesek(DateTime tol, DateTime ig, List<int> termekAzonok, bool torolt, Raktar raktar, string beszallito, string minerkezett, string szamlaszam, string gyariszam, string bizonylatszam, int beszerzesAzon = -1, int sorszam = -1, int beszerzesTetelAzon = -1)
        {
            try
            {
                Dictionary<int, BeszerzesTorzs> torzsek = new Dictionary<int, BeszerzesTorzs>();
                // These are item ids whose serial number contains the given text. An empty text,
                // or text that matches nothing, yields an empty list and so no serial-number
                // condition.
                List<int> termekAzonokGyariSzamokhoz = GetGyariszamhozTartozoTermekazonok(gyariszam);
                string gyariszamokHozTartozoAzonok = WhereAzonokForBeszerzesek(termekAzonokGyariSzamokhoz, "beszerzesek.azon");
                List<Beszerzes> beszerzesek = new List<Beszerzes>();
                // The upper bound is moved one day forward so items on the ig day that carry a
                // time part are still included. DateTime.MaxValue is used as it is, because
                // AddDays on it would throw.
                string where = "datum >= '" + tol.ToString("yyyy-MM-dd")
                        + "' AND datum <= '" + (ig == DateTime.MaxValue ? ig.ToString("yyyy-MM-dd") : ig.AddDays(1).ToString("yyyy-MM-dd")) + "'";
                where += " and beszerzesek.torolt = " + torolt.ToString() + " ";
                // Both null and Raktar.OsszesRaktar mean all warehouses.
                if (raktar != null && raktar != Raktar.OsszesRaktar)
                {
                    where += " and raktarazon = " + raktar.Azonosito + " ";
                }

                string whereTermekAzonok = string.Empty;
                if (termekAzonok != null && termekAzonok.Count > 0)
                {
                    whereTermekAzonok = WhereAzonokForBeszerzesek(termekAzonok, "termekazon");
                }

                if (!string.IsNullOrEmpty(whereTermekAzonok))
                {
                    where += " AND (" + whereTermekAzonok + ")";
                }

                if (!string.IsNullOrEmpty(gyariszamokHozTartozoAzonok))
                {
                    where += " AND (" + gyariszamokHozTartozoAzonok + ")";
                }

                if (!string.IsNullOrEmpty(beszallito))
                {
                    where += " AND ( beszallito like '%" + DBCore.Secure(beszallito) + "%')";
                }
                if (!string.IsNullOrEmpty(minerkezett) && minerkezett != "Összes")
                {
                    where += " AND ( aminerkezett like '%" + DBCore.Secure(minerkezett) + "%')";
                }
                if (!string.IsNullOrEmpty(szamlaszam))
                {
                    where += " AND (szamlaszam like '%" + DBCore.Secure(szamlaszam) + "%')";
                }
                // Unlike the -1 checks below, the item id filter applies only to positive values.
                if (beszerzesTetelAzon > 0)
                {
                    where += " AND beszerzesek.azon = " + beszerzesTetelAzon;
                }
                if (!string.IsNullOrEmpty(bizonylatszam))
                {
                    where += " AND bizonylatszam like '%" + DBCore.Secure(bizonylatszam) + "%' ";
                }
                if (sorszam != -1)
                {
                    where += " AND sorszam = " + sorszam;
                }
                if (beszerzesAzon != -1)
                {
                    where += " AND beszerzestorzs.azon = " + beszerzesAzon;
                }
                // Each row reads its user, warehouse, currency and product (VAT rate, unit, product
                // properties): they are read first, as after one is added their cache is empty, and
                // reading it inside the open reader below fails (a command already in progress).
                GetRaktarak(false); GetJogosultsagKategoriak(); GetFelhasznalok(); GetPenznemek();
                GetAfaKulcsok(); GetMennyisegiEgysegek(); getEgyeniTermektulajdonsagok();
                // The aliases separate the azon columns of the joined tables. btetelazon,
                // btorzsazon, pazon and fazon are the names the Fill methods read.
                string mit = @"*, beszerzesek.azon as btetelazon, penznemek.azon as pazon, beszerzestorzs.azon as btorzsazon, felhasznalok.azon as fazon," + GetKedvezmenykategoriaSelect("kedvezmenykategoriak", "t") + ", " + GetTermekSelect("termekek", "t");
                using (NpgsqlDataReader dr = DBCore.ExecuteSelect(
                         mit,
                        "beszerzesek left join beszerzestorzs on beszerzestorzs.azon = beszerzesek.beszerzestorzsazon left join felhasznalok on beszerzestorzs.felhasznaloazon = felhasznalok.azon left join termekek on termekek.azon = beszerzesek.termekazon left join kedvezmenykategoriak on kedvezmenykategoriak.azon = termekek.kedvezmenykategoriaazon left join penznemek on beszerzestorzs.penznemazon = penznemek.azon ", where, true, false, "beszerzesek.azon desc"))
                {
                    // Every item from one header gets the same BeszerzesTorzs instance, built from
                    // the first row seen for that header id. The item is also added to that
                    // header's Beszerzesek list.
                    while (dr.Read())
                    {
                        int id = (int)dr["btorzsazon"];
                        if (!torzsek.ContainsKey(id))
                        {
                            BeszerzesTorzs torzs = FillBeszerzesTorzs(dr);
                            torzsek.Add(torzs.Azonosito, torzs);
                        }

                        Beszerzes besz;
                        besz = FillBeszerzesDataFromDr(dr, true);
                        besz.Torzs = torzsek[id];
                        beszerzesek.Add(besz);
                        torzsek[id].Beszerzesek.Add(besz);
                    }
                }
                // Serial numbers are loaded only after the main reader has closed, for the same
                // reason the caches are filled before it opens.
                foreach (Beszerzes besz in beszerzesek)
                {
                    besz.Gyariszamok = GetGyariSzamok(besz);
                }

                return beszerzesek;
            }
            catch (Exception e)
            {
                throw DBCore.DBEx("A beszerzések listázása sikertelen", e);
            }
        }

        /// <summary>
        /// Builds a header from the current row, using cached user, warehouse and currency lookups.
        /// The currency from GetPenznemByAzon goes through Clone, and the rate stored on the header
        /// row is then set on that object. BejovoSzamlaAzon is set only when the column is not
        /// null.
        /// </summary>
        private static BeszerzesTorzs FillBeszerzesTorzs(NpgsqlDataReader dr)
        {
            BeszerzesTorzs torzs = new BeszerzesTorzs(getFelhasznaloByAzon((int)dr["felhasznaloazon"])
                                  , (DateTime)dr["datum"]
                                  , GetRaktarByAzon((int)dr["raktarazon"])
                                  , (Penznem)GetPenznemByAzon((int)dr["penznemazon"]).Clone())
            {
                Sorszam = (int)dr["sorszam"],
                BizonylatSzam = (string)DBCore.ReadNullHelyettUresStr(dr["bizonylatszam"]),
                Azonosito = (int)dr["btorzsazon"],
                Torolt = (bool)dr["torolt"],
                AminErkezettABeszerzes = (string)DBCore.ReadNullHelyettUresStr(dr["aminerkezett"]),
                Beszallito = (string)DBCore.ReadNullHelyettUresStr(dr["beszallito"]),
                Penznem = { Arfolyam = (double)dr["penznemarfolyam"] }
            };
            if (DBCore.ReadNull(dr["bejovoszamlaazon"]) != null)
            {
                torzs.BejovoSzamlaAzon = (int)dr["bejovoszamlaazon"];
            }
            return torzs;
        }
        /// <summary>
        /// Returns the beszerzesazon value of every serial-number row whose text contains the
        /// argument. An empty string returns an empty list without querying.
        /// </summary>
        private static List<int> GetGyariszamhozTartozoTermekazonok(string gyariszam)
        {
            List<int> retval = new List<int>();
            if (gyariszam == string.Empty)
            {
                return retval;
            }
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("*", "gyariszamok", "gyariszam like '%" + DBCore.Secure(gyariszam ?? string.Empty) + "%'", true, false))
            {
                while (dr.Read())
                {
                    retval.Add((int)dr["beszerzesazon"]);
                }
            }
            return retval;
        }
        /// <summary>
        /// Non-deleted purchases in all warehouses and at any date whose document number contains
        /// the given text.
        /// </summary>
        internal static List<Beszerzes> GetBeszerzesek(string bizonylatSzam)
        {
            return GetBeszerzesek(DateTime.MinValue, DateTime.MaxValue, null, false, Raktar.OsszesRaktar, string.Empty, string.Empty, string.Empty, string.Empty, bizonylatSzam);
        }

        /// <summary>
        /// True if any purchase row exists for the product, whether deleted or not; false when the
        /// reader returns no row.
        /// </summary>
        internal static bool getLetezikBeszerzes(Termek termek)
        {
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("true as letezik", "beszerzesek ", "termekazon='" + termek.Azonosito.ToString() + "'", 9999999, ""))
            {
                if (dr.Read())
                {
                    return (bool)dr["letezik"];
                }
            }
            return false;
        }
        /// <summary>
        /// Takes the item with the highest id for the product, deleted ones included, and loads it
        /// through GetBeszerzesTetelByAzon. Returns null when the product has no purchase.
        /// </summary>
        internal static Beszerzes GetLastBeszerzes(Termek termek)
        {
            int lastID = 0;
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("beszerzesek.azon as bazon ", "beszerzesek ", "termekazon='" + termek.Azonosito.ToString() + "'", true, false, "beszerzesek.azon desc limit 1"))
            {
                if (dr.Read())
                {
                    lastID = (int)dr["bazon"];
                }
            }
            if (lastID <= 0)
            {
                return null;
            }
            return GetBeszerzesTetelByAzon(lastID);
        }       

        /// <summary>
        /// A megadott beszerzéstörzs-azonosítók bármelyikéhez tartozó tételekre szűr; üres
        /// listára semmire sem illeszkedő feltételt ad.
        /// </summary>
        private static string azonokBolWheretOsszeallit(List<int> torzsAzonok)
        {
            if (torzsAzonok == null || torzsAzonok.Count == 0)
            {
                return " false ";
            }
            // Example: ids 3 and 7 give " beszerzestorzsazon IN (3,7) ".
            return " beszerzestorzsazon IN (" + string.Join(",", torzsAzonok) + ") ";
        }

        /// <summary>
        /// Example: ids 3 and 7 with "termekazon" first build " OR termekazon = 3 OR termekazon =
        /// 7". Substring(3) then drops the leading " OR". A null or empty list returns an empty
        /// string, and callers then add no condition.
        /// </summary>
        private static string WhereAzonokForBeszerzesek(List<int> azonok, string oszlopnev)
        {
            if (azonok != null && azonok.Count > 0)
            {
                string retval = string.Empty;
                foreach (int azon in azonok)
                {
                    retval += " OR " + oszlopnev + " = " + azon;
                }
                return retval.Substring(3);
            }
            return string.Empty;
        }
        /// <summary>
        /// Reads one item from a row of the joined query in GetBeszerzesek and relies on its column
        /// aliases. With termekkel set, the product is read from the "t"-prefixed columns, and its
        /// product fee and list price are then set from the termekdij and listaar columns.
        /// </summary>
        private static Beszerzes FillBeszerzesDataFromDr(NpgsqlDataReader dr, bool termekkel)
        {
            Beszerzes beszerzes = new Beszerzes();
            beszerzes.Azonosito = (int)dr["btetelazon"];
            beszerzes.Torzsazon = (int)dr["btorzsazon"];
            beszerzes.Beszallito = (string)DBCore.ReadNullHelyettUresStr(dr["beszallito"]);
            beszerzes.BizonylatSzam = (string)DBCore.ReadNullHelyettUresStr(dr["bizonylatszam"]);
            beszerzes.Datum = (DateTime)dr["datum"];
            beszerzes.ValutasAr = (double)dr["valutasar"];
            beszerzes.Penznem = FillPenznemData(dr, true);
            beszerzes.Mennyiseg = (double)dr["mennyiseg"];
            beszerzes.Raktar = GetRaktarByAzon((int)dr["raktarazon"]);
            beszerzes.TenylegesBeszAr = (double)dr["tenylegesbeszar"];
            if (termekkel)
            {
                beszerzes.Termek = FillTermekData(dr, false, "t", true);
                beszerzes.Termek.Termekdij = (double)dr["termekdij"];
                beszerzes.Termek.Listaar = new Ar((double)dr["listaar"]);
            }
            else
            {
                GetTermekByAzon((int)dr["termekazon"]);
            }
            beszerzes.Torolt = (bool)dr["torolt"];
            beszerzes.AminErkezettABeszerzes = (string)DBCore.ReadNullHelyettUresStr(dr["aminerkezett"]);
            beszerzes.Felhasznalo = fillUserData(dr, true);
            return beszerzes;
        }
        /// <summary>
        /// Soft-deletes a purchase item inside a transaction on connection -1. It removes order
        /// items for the same product with the negated quantity, and marks both the item and its
        /// whole header as deleted. It then adds a stock row with the negated quantity and records
        /// a BevetelezesTorlese product-history event. On any failure it rolls back if a
        /// transaction was started and throws a DatabaseException.
        /// </summary>
        internal static void DeleteBeszerzes(BelsaVia.Alaposztalyok.Beszerzes besz)
        {
            NpgsqlTransaction trans = null;

            try
            {
                trans = ConnectionHandler.getConnection(-1).BeginTransaction();

                RaktarKeszletSor rtsor = CheckTorolhetoRaktarkeszletsorForBeszerzesTorlese(besz);
                Ertekek ertekek = new Ertekek();
                ertekek.Add("termekazon", besz.Termek.Azonosito);
                ertekek.Add("mennyiseg", (-besz.Mennyiseg));
                DBCore.ExecuteDelete("rendelestetelek", ertekek);
                DBCore.ExecuteUpdate("beszerzesek", new Ertekek("torolt", true), new Ertekek("azon", besz.Azonosito));
                DBCore.ExecuteUpdate("beszerzestorzs", new Ertekek("torolt", true), besz.Torzsazon);
                BeszurVagyNovel(besz.Raktar, new Adattar.RaktarKeszletSor(0, besz.Termek.Azonosito, besz.Azonosito, besz.Raktar.Azonosito, besz.Mennyiseg * -1));
                BelsaVia.Alaposztalyok.TermekTortenet tt = new BelsaVia.Alaposztalyok.TermekTortenet(-1, besz.Termek, TermekTortenetEsemenyek.BevetelezesTorlese, DateTime.Now, (-besz.Mennyiseg), MainWindow.CurrentApp.User, null, besz.BizonylatSzam + " " + besz.Azonosito.ToString(), besz.Raktar, null);
                saveTermekTortenet(tt);
                trans.Commit();
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw new DatabaseException("A beszerzés nem törölhető!\n" + ex.Message);
            }
        }
        /// <summary>
        /// Returns the stock row for this purchase item only while its quantity still equals the
        /// purchased quantity; otherwise null.
        /// </summary>
        private static RaktarKeszletSor CheckTorolhetoRaktarkeszletsorForBeszerzesTorlese(Beszerzes besz)
        {
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("raktarkeszletek", " beszerzesazon = " + besz.Azonosito.ToString() + " and mennyiseg = " + besz.Mennyiseg.ToString(), true))
            {
                if (dr.Read())
                {
                    return FillRaktarKeszletSor(dr);
                }
            }
            return null;
        }
        /// <summary>
        /// Maps a raktarkeszletek row to a RaktarKeszletSor in constructor order: id, product,
        /// purchase item, warehouse, quantity.
        /// </summary>
        private static RaktarKeszletSor FillRaktarKeszletSor(NpgsqlDataReader dr)
        {
            return new RaktarKeszletSor((int)dr["azon"], (int)dr["termekazon"], (int)dr["beszerzesazon"], (int)dr["raktarazon"], (double)dr["mennyiseg"]);
        }

        /// <summary>
        /// Applies edited values purchase by purchase, and a null dictionary counts as no changes.
        /// Supplier and document number are written to the header by Torzsazon. Actual price, and
        /// the hivatalosBeszArok value as valutasar, are written to the item by Azonosito. Only
        /// fields with an entry are written, and a table with no changed fields gets no update. No
        /// transaction is opened here.
        /// </summary>
        internal static void BeszerzestModosit(List<Beszerzes> osszesBeszerzes, Dictionary<Beszerzes, string> bizonylatszamok, Dictionary<Beszerzes, double> tenylegesBeszArok, Dictionary<Beszerzes, double> hivatalosBeszArok, Dictionary<Beszerzes, string> beszallitok)
        {
            if (bizonylatszamok == null)
            {
                bizonylatszamok = new Dictionary<Beszerzes, string>();
            }
            if (tenylegesBeszArok == null)
            {
                tenylegesBeszArok = new Dictionary<Beszerzes, double>();
            }
            if (hivatalosBeszArok == null)
            {
                hivatalosBeszArok = new Dictionary<Beszerzes, double>();
            }
            if (beszallitok == null)
            {
                beszallitok = new Dictionary<Beszerzes, string>();
            }

            foreach (BelsaVia.Alaposztalyok.Beszerzes besz in osszesBeszerzes)
            {
                Ertekek torzsErtekek = new Ertekek();
                if (beszallitok.ContainsKey(besz))
                {
                    torzsErtekek.Add("beszallito", beszallitok[besz]);
                }
                if (bizonylatszamok.ContainsKey(besz))
                {
                    torzsErtekek.Add("bizonylatszam", bizonylatszamok[besz]);
                }
                if (torzsErtekek.Count > 0)
                {
                    // Items sharing a header each send their own header update, so with several
                    // items the last one processed determines the stored values.
                    DBCore.ExecuteUpdate("beszerzestorzs", torzsErtekek, besz.Torzsazon);
                }

                Ertekek itemErtekek = new Ertekek();
                if (tenylegesBeszArok.ContainsKey(besz))
                {
                    itemErtekek.Add("tenylegesbeszar", tenylegesBeszArok[besz]);
                }
                if (hivatalosBeszArok.ContainsKey(besz))
                {
                    itemErtekek.Add("valutasar", hivatalosBeszArok[besz]);
                }
                if (itemErtekek.Count > 0)
                {
                    DBCore.ExecuteUpdate("beszerzesek", itemErtekek, besz.Azonosito);
                }
            }
        }

    }
}
