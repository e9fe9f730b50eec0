/*
 * Loads products from the PostgreSQL database into Termek objects. It builds SQL text from a
 * TermekSzuro filter, turns each row into a Termek with FillTermekData, and then fills in groups,
 * stock and per-warehouse min/max values with follow-up queries. GetTermekek runs two queries,
 * first the non-manufactured products and then the manufactured ones joined with their components,
 * and then loads group memberships for all of them in one batch query. Lookups by code, barcode,
 * name or factory code go through TermekSzuro.getTermekek and pick the match in memory. Min/max
 * stock is stored per product in termekek_keszlet_minmax, with one rmin/rmax column pair per
 * warehouse.
 */
using BelsaVia.Alaposztalyok;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BelsaVia
{
    public partial class Adattar
    {
        /// <summary>
        /// Returns the components of a manufactured product and the quantity of each, one
        /// termekgyartott row per component. Each component is loaded with its own GetTermekByAzon
        /// call, so this costs one extra product query per row. Dictionary.Add throws if two rows
        /// resolve to a key that the dictionary treats as equal.
        /// </summary>
        internal static Dictionary<Termek, double> GetTermekGyartottOsszetevoi(Termek termek)
        {
            var osszetevok = new Dictionary<Termek, double>();
            //get osszetevok
            using (var dr = DBCore.ExecuteSelect("*", "termekgyartott", "termekazon = " + termek.Azonosito, true))
            {
                while (dr.Read())
                {
                    var osszetevo = GetTermekByAzon(((int)dr["osszetevoazon"]));
                    osszetevok.Add(osszetevo, (double)dr["mennyiseg"]);
                }
            }

            return osszetevok;
        }

        /// <summary>
        /// Fills the per-warehouse stock, the in-transit quantity and the consignment/reserved
        /// quantity from a reader positioned on a row that has keszlet_bnx columns. Warehouses are
        /// read from the r{id} columns, such as r3 for the warehouse with id 3.
        /// </summary>
        internal static void FillKeszletData(Termek termek, NpgsqlDataReader dr)
        {
            List<Raktar> raktarak = GetRaktarak();
            foreach (Raktar r in raktarak)
            {
                // A NULL stock column adds no entry for that warehouse, while a value that cannot
                // be parsed is stored as 0. For example, 12.3456 is stored as 12.35.
                if (DBCore.ReadNull(dr["r" + r.Azonosito]) != null)
                {
                    decimal outd;
                    if (decimal.TryParse(dr["r" + r.Azonosito].ToString(), out outd))
                    {
                        termek.AddKeszlet(r, Math.Round((double)outd, 2));
                    }
                    else
                    {
                        termek.AddKeszlet(r, 0);
                    }
                }
            }

            // This is a direct cast, so a NULL mozgatasalatt, as from a product with no
            // keszlet_bnx row, throws here. bizomanyiesfoglalva below is checked for NULL first.
            termek.mozgatasalatt = (double)dr["mozgatasalatt"];

            if (DBCore.ReadNull(dr["bizomanyiesfoglalva"]) == null)
            {
                termek.BizomanyibanEsFoglalva = 0;
            }
            else
            {
                termek.BizomanyibanEsFoglalva = (double)dr["bizomanyiesfoglalva"];
            }
        }

        /// <summary>
        /// Builds a min/max pair for every warehouse from the rmin{id}/rmax{id} columns of the
        /// current row. A missing column, a NULL or an unparsable value leaves that bound at 0.
        /// </summary>
        private static void FillMinMaxKeszlet(Termek termek, NpgsqlDataReader dr)
        {
            var minmaxKeszletek = new Dictionary<Raktar, kMinMax>();

            try
            {
                foreach (var raktar in GetRaktarak())
                {
                    decimal min = 0;
                    decimal max = 0;
                    try
                    {
                        if (dr.HasField("rmin" + raktar.Azonosito))
                            decimal.TryParse(dr["rmin" + raktar.Azonosito].ToString(), out min);
                        if (dr.HasField("rmax" + raktar.Azonosito))
                            decimal.TryParse(dr["rmax" + raktar.Azonosito].ToString(), out max);
                    }
                    catch (Exception) { }
                    minmaxKeszletek.Add(raktar, new kMinMax(min, max));
                }
            }
            catch (Exception exc)
            {
                // Failures outside the per-column reads, such as loading the warehouse list or a
                // duplicate key, are rethrown as DatabaseException with the original message
                // appended.
                throw new DatabaseException("A termék MinMax készleteinek betöltése sikertelen!\n" + exc.Message);
            }

            termek.minMaxKeszletek = minmaxKeszletek;
        }

        internal static void FillCsoportok(Termek termek)
        {
            // Single-product form, using the same batch query path as the list form.
            FillCsoportok(new List<Termek> { termek });
        }

        /// <summary>
        /// Replaces the Csoportok list of every given product with its group memberships, read in
        /// one query. The product ids must be unique in the input, because each row is matched back
        /// with Single, which throws on zero or several matches.
        /// </summary>
        internal static void FillCsoportok(IEnumerable<Termek> termekek)
        {
            // With an empty input there is nothing to query. Without this check, the Remove below
            // would fail on an empty string.
            if (termekek.Any() == false)
            {
                return;
            }

            var termekAzonSQL = string.Empty;

            foreach (Termek t in termekek)
            {
                termekAzonSQL += $"termekazon=" + t.Azonosito + " OR ";
                // The list is reset before querying, so calling this again does not duplicate
                // groups, and products without memberships end with an empty list instead of null.
                t.Csoportok = new List<TermekCsoport>();
            }

            // This drops the trailing "OR ". For ids 5 and 7 the condition becomes "termekazon=5
            // OR termekazon=7 ".
            termekAzonSQL = termekAzonSQL.Remove(termekAzonSQL.Length - 3);

            // The group cache is loaded before the reader opens. This is the same ordering
            // GetTermekekGyartottNelkul uses for its caches.
            cache.getTermekCsoportok();

            using (var dr = DBCore.Query($"SELECT csoportazon, termekazon FROM termekcsoporttagsagok WHERE " + termekAzonSQL))
            {
                while (dr.Read())
                {
                    var termekazon = ((int)dr["termekazon"]);
                    var termek = termekek.Single(t => t.Azonosito == termekazon);

                    termek.Csoportok.Add(getTermekCsoportByAzon(((int)dr["csoportazon"])));
                }
            }
        }

        /// <summary>
        /// Non-manufactured products come first, followed by manufactured ones.
        /// </summary>
        public static List<Termek> GetTermekek(TermekSzuro szuro, bool limit = true)
        {
            // A null filter is replaced by a default one. The limit only shortens the
            // non-manufactured query, and one group query then covers both lists.
            if (szuro == null)
                szuro = new TermekSzuro();

            var termekek = GetTermekekGyartottNelkul(szuro, limit);

            termekek.AddRange(GetGyartottTermekek(szuro, limit));

            FillCsoportok(termekek);

            return termekek;
        }


        /// <summary>
        /// Loads manufactured products with their components. The join gives one row per component,
        /// and rows arrive sorted by cikkszam, so each product's rows follow one another.
        /// </summary>
        private static IEnumerable<Termek> GetGyartottTermekek(TermekSzuro szuro, bool limit)
        {
            var termekek = new List<TermekGyartott>();
            var azon = szuro.Azonosito;

            try
            {
                // The "termekek." prefix qualifies the filter columns, because termekek is joined
                // a second time as tosszetevo and unqualified names would be ambiguous.
                var whereStr = BuildWhereStrForGetTermekek(szuro, "termekek.");

                // Component columns come back under the osszetevo_ prefix (see GetTermekSelect and
                // GetKedvezmenykategoriaSelect), so they do not collide with the product's own
                // columns from SELECT *.
                using (var dr = DBCore.Query("SELECT *, kedvezmenykategoriak.azon as kedvazon, " + GetTermekSelect("tosszetevo", "osszetevo_") + ", " + GetKedvezmenykategoriaSelect("tkedvezmenykategoriak", "osszetevo_") + "," +
                    "(Select count(*)>0 from termekszettagok where termekek.azon = termekszettagok.termekazon ) as szettbenszerepel " +
                    "FROM termekek  " +
                    " left join kedvezmenykategoriak on termekek.kedvezmenykategoriaazon = kedvezmenykategoriak.azon " +
                    " left join keszlet_bnx ON keszlet_bnx.termekazon=termekek.azon  " +
                    " left join termekgyartott on termekek.azon = termekgyartott.termekazon " +
                    " left join termekek as tosszetevo on tosszetevo.azon = termekgyartott.osszetevoazon " +
                    " left join kedvezmenykategoriak as tkedvezmenykategoriak on tosszetevo.kedvezmenykategoriaazon = tkedvezmenykategoriak.azon "
                    + (whereStr == string.Empty ? "" : "WHERE (" + whereStr + " ) ") +
                    " AND termekek.gyartott = true " +
                    " ORDER by termekek.cikkszam "))
                {
                    while (dr.Read())
                    {
                        var termekAzon = (int)dr["azon"];
                        try
                        {
                            // Each row's component is built from its prefixed columns through
                            // FillTermekData.
                            var osszetevo = GetOsszetevo(dr, "osszetevo_");
                            // Only the first row of a product creates it. Later rows only add
                            // their component to the existing entry.
                            if (termekek.All(l => l.Azonosito != termekAzon))
                            {
                                Termek termek = FillTermekData(dr, false, null, false);
                                // With CsakSzett, a product that belongs to no set is not added.
                                // SzettbenSzerepel loads every set on each call.
                                if (!szuro.CsakSzett || SzettbenSzerepel(termek))
                                {
                                    var gyartott = new TermekGyartott(termek);
                                    gyartott.Osszetevok = new Dictionary<Termek, double>();
                                    termekek.Add(gyartott);
                                }
                            }

                            // If the product was filtered out above, Single throws here, and the
                            // catch below drops the row. An exception from any row discards only
                            // that row.
                            termekek.Single(l => l.Azonosito == termekAzon).Osszetevok.Add(osszetevo, (double)dr["mennyiseg"]);
                        }
                        catch (Exception)
                        {
                        }

                    }
                }

                // The list holds TermekGyartott objects, returned as a sequence of Termek.
                return termekek.Cast<Termek>();


            }
            catch (Exception e)
            {
                throw DBCore.DBEx("A termékek szűrése nem sikerült", e);
            }
        }

        private static Termek GetOsszetevo(NpgsqlDataReader dr, string osszetevoPrefix)
        {
            return FillTermekData(dr, false, osszetevoPrefix, true);
        }

        /// <summary>
        /// Loads non-manufactured products. When keszletenitt is given, it keeps only those with
        /// positive stock in that warehouse, via its r{id} column in keszlet_bnx.
        /// </summary>
        private static List<Termek> GetTermekekGyartottNelkul(TermekSzuro szuro, bool limit, Raktar keszletenitt = null)
        {
            // Each product (FillTermekData) reads its VAT rate, unit, product properties and (its stock)
            // the warehouses, and so do the manufactured ones read after these: they are read first, as
            // after one is added or saved their cache is empty, and reading it inside an open reader fails.
            GetAfaKulcsok(); GetMennyisegiEgysegek(); getEgyeniTermektulajdonsagok(); GetRaktarak();
            var termekek = new List<Termek>();
            Dictionary<int, Termek> cacheFeltolt = new Dictionary<int, Termek>();
            try
            {
                // The row limit comes from the user settings, or is 100 when no application or
                // settings object is available.
                var sorlimit = MainWindow.CurrentApp != null && MainWindow.CurrentApp.FelhasznaloiBeallitasok != null ? MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit : 100;

                var whereStr = BuildWhereStrForGetTermekek(szuro, "") + " AND gyartott = false " + (keszletenitt != null ? "AND keszlet_bnx.r" + keszletenitt.Azonosito + ">0" : "");
                // keszlet_bnx and termekek_keszlet_minmax are left-joined, so FillTermekData can
                // read stock and min/max columns from the same row.
                var joinStr = " left join kedvezmenykategoriak on termekek.kedvezmenykategoriaazon = kedvezmenykategoriak.azon " +
                    " left join keszlet_bnx ON keszlet_bnx.termekazon=termekek.azon" +
                                                             " left join termekek_keszlet_minmax ON termekek_keszlet_minmax.termekazon=termekek.azon";
                using (var dr = DBCore.Query("SELECT *, kedvezmenykategoriak.azon as kedvazon," +
                                       "(Select count(*)>0 from termekszettagok where termekek.azon = termekszettagok.termekazon ) as szettbenszerepel " +

                                      "FROM termekek " + joinStr + (whereStr == string.Empty ? "" : " WHERE ( " + whereStr + " ) ") +
                                      " AND gyartott = false " +
                                      " ORDER by termekek.cikkszam" + (limit ? " LIMIT " + sorlimit : "")))
                {
                    while (dr.Read())
                    {
                        try
                        {
                            var termekAzon = (int)dr["azon"];
                            Termek termek = null;

                            // The CsakSzett check uses the szettbenszerepel column computed in the
                            // query, so no extra set query runs per row.
                            if (szuro.CsakSzett && (bool)dr["szettbenszerepel"] == false)
                                continue;

                            termek = FillTermekData(dr, true);

                            termekek.Add(termek);
                        }
                        catch (Exception)
                        {
                            // Any failure while building one product aborts the whole load. The
                            // exception carries that product's cikkszam as its message, and the
                            // outer catch wraps it with DBCore.DBEx.
                            throw new Exception(dr["cikkszam"].ToString());
                        }
                    }
                }


                return termekek;
            }
            catch (Exception e)
            {
                throw DBCore.DBEx("A termékek szűrése nem sikerült", e);
            }
        }
        /// <summary>
        /// Builds a select list that aliases each listed product column of tableName with the
        /// prefix. This list decides which component fields GetOsszetevo can read back.
        /// </summary>
        private static string GetTermekSelect(string tableName, string prefix)
        {
            var columns = new List<string>();
            columns.Add("azon");
            columns.Add("cikkszam");
            columns.Add("gyarikod");
            columns.Add("garancia");
            columns.Add("megnevezes");
            columns.Add("fenykep");
            columns.Add("listaar");
            columns.Add("termekdij");
            columns.Add("tajekoztatoar1");
            columns.Add("akciosar");
            columns.Add("kedvezmenykategoriaazon");
            columns.Add("afabesorolasazon");
            columns.Add("fenykep2");
            columns.Add("vonalkod");
            columns.Add("e1");
            columns.Add("e2");
            columns.Add("e3");
            columns.Add("e4");
            columns.Add("e5");
            columns.Add("e6");
            columns.Add("e7");
            columns.Add("e8");
            columns.Add("e9");
            columns.Add("e10");
            columns.Add("e11");
            columns.Add("e12");
            columns.Add("akcios");
            columns.Add("minkeszlet");
            columns.Add("maxkeszlet");
            columns.Add("vtszszj");
            columns.Add("mennyisegiegysegazon");
            columns.Add("szolgaltatas");
            columns.Add("fogyas");
            columns.Add("bizomanyiesfoglalva");
            columns.Add("valtozoertekuszolgaltatas");
            columns.Add("webaruhazbamehet");
            columns.Add("gyartott");
            columns.Add("nettoarrogzitett");
            columns.Add("rejtett");
            columns.Add("suly");
            columns.Add("akciokezdete");
            columns.Add("akciovege");
            columns.Add("leltarozando");
            columns.Add("utolsoleltar");
            columns.Add("eladasiegyseg");
            columns.Add("rendelesiegyseg");
            columns.Add("szetosztasiegyseg");

            var str = PrefixSelectAs(tableName, prefix, columns);
            // PrefixSelectAs ends every entry with ", ", and this trims the last one. For
            // tableName "t" and prefix "p_", the list ends with "t.szetosztasiegyseg as
            // p_szetosztasiegyseg".
            return str.Remove(str.Length - 2);
        }

        /// <summary>
        /// Builds the prefixed select list for the discount category columns, kat1 to kat10 and
        /// egyeni.
        /// </summary>
        private static string GetKedvezmenykategoriaSelect(string tableName, string prefix)
        {
            List<string> columns = new List<string>();
            columns.Add("kat1");
            columns.Add("kat2");
            columns.Add("kat3");
            columns.Add("kat4");
            columns.Add("kat5");
            columns.Add("kat6");
            columns.Add("kat7");
            columns.Add("kat8");
            columns.Add("kat9");
            columns.Add("kat10");
            columns.Add("egyeni");
            var str = PrefixSelectAs(tableName, prefix, columns);
            // The trailing ", " from PrefixSelectAs is kept here, because the category id is
            // appended as one more column. It is aliased as kedvezmenykategoriaazon, so the string
            // ends without a comma.
            str += tableName + ".azon as " + prefix + "kedvezmenykategoriaazon ";
            return str;
        }

        /// <summary>
        /// Each column becomes "table.column as prefixcolumn, ". For ("t", "p_", ["azon"]) the
        /// result is "t.azon as p_azon, ". Callers remove or extend the trailing separator.
        /// </summary>
        private static string PrefixSelectAs(string tableName, string prefix, IEnumerable<string> columns)
        {
            var str = string.Empty;
            foreach (string s in columns)
            {
                str += tableName + "." + s + " as " + prefix + s + ", ";
            }

            return str;
        }

        /// <summary>
        /// Returns only the ids of products that match the filter, from termekek joined with
        /// keszlet_bnx, so the stock-based filter parts still work. Without nolimit, the limit is
        /// read directly from the user settings, which must be present here.
        /// </summary>
        internal static List<int> GetTermekekAzonositoi(TermekSzuro termekSzuro, bool nolimit)
        {
            List<int> azonositok = new List<int>();

            try
            {
                string strWhere = BuildWhereStrForGetTermekek(termekSzuro);

                using (var dr = DBCore.Query("SELECT termekek.azon FROM termekek left join keszlet_bnx ON keszlet_bnx.termekazon=termekek.azon WHERE " + strWhere +
                                             (nolimit ? "" : " LIMIT " + MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit)))
                {
                    int azon = 0;
                    while (dr.Read())
                    {
                        azon = (int)dr["azon"];
                        azonositok.Add(azon);
                    }
                }

                return azonositok;
            }
            catch (Exception e)
            {
                throw DBCore.DBEx("A termékek szűrése nem sikerült", e);
            }
        }

        /// <summary>
        /// Returns a min/max pair for every warehouse from the product's termekek_keszlet_minmax
        /// row. If the row is missing, reading its columns fails, and every warehouse gets 0/0.
        /// </summary>
        internal static Dictionary<Raktar, kMinMax> GetTermekKeszletei(Termek termek)
        {
            var keszletek = new Dictionary<Raktar, kMinMax>();

            try
            {
                using (var dr = DBCore.ExecuteSelect("*", "termekek_keszlet_minmax", "termekazon=" + termek.Azonosito))
                {

                    try
                    {
                        // A failed Read is ignored. The column reads below then throw and are
                        // caught per warehouse.
                        dr.Read();
                    }
                    catch (Exception)
                    {
                    }

                    foreach (Raktar r in GetRaktarak())
                    {
                        decimal min = 0;
                        decimal max = 0;
                        try
                        {
                            // Values are parsed from their text form, so a NULL, which gives an
                            // empty string, leaves the bound at 0.
                            decimal.TryParse(dr["rmin" + r.Azonosito].ToString(), out min);
                            decimal.TryParse(dr["rmax" + r.Azonosito].ToString(), out max);
                        }
                        catch (Exception) { }
                        keszletek.Add(r, new kMinMax(min, max));
                    }
                }

            }
            catch (Exception exc)
            {
                throw new DatabaseException("A termék készleteinek betöltése sikertelen!\n" + exc.Message);
            }
            return keszletek;
        }


        internal static decimal getTermekKeszlete(int RaktarID, int termekID)
        {
            decimal Keszlet = 0;
            // The numeric column is read as it is (DBCore.Scalar would round it to an int). A
            // missing stock row or a NULL value throws.
            using (var dr = DBCore.Query("SELECT r" + RaktarID + " FROM keszlet_bnx WHERE termekazon=" + termekID))
            {
                dr.Read();
                // dr[0] is the single selected r{RaktarID} column.
                Keszlet = (decimal)dr[0];
            }
            return Keszlet;
        }

        /// <summary>
        /// Writes the product's min/max for each warehouse returned by GetRaktarak(false) as
        /// rmin{id}/rmax{id} columns. minMaxKeszletek must contain every one of those warehouses,
        /// or the indexer throws and the error is rethrown as DatabaseException.
        /// </summary>
        internal static void saveTermekKeszletei(Termek termek)
        {
            try
            {
                var ert = new Ertekek();
                ert.Add("termekazon", termek.Azonosito);
                foreach (Raktar raktar in GetRaktarak(false))
                {
                    ert.Add("rmin" + raktar.Azonosito, termek.minMaxKeszletek[raktar].min);
                    ert.Add("rmax" + raktar.Azonosito, termek.minMaxKeszletek[raktar].max);
                }
                // Insert and update are chosen by a separate existence check, because the table
                // holds at most one row per product as written here.
                if (!isKeszletMinMaxExists(termek.Azonosito))
                {
                    DBCore.ExecuteInsert("termekek_keszlet_minmax", ert);
                }
                else DBCore.ExecuteUpdate("termekek_keszlet_minmax", ert, new Ertekek("termekazon", termek.Azonosito));
            }
            catch (Exception exc)
            {
                throw new DatabaseException("A termék készleteinek betöltése sikertelen!\n" + exc.Message);
            }
        }

        /// <summary>
        /// The EXISTS query always returns exactly one boolean row, so Read and the cast do not
        /// depend on a matching row.
        /// </summary>
        private static bool isKeszletMinMaxExists(int p)
        {
            using (var dr = DBCore.Query("select exists(select 1 from termekek_keszlet_minmax where termekazon=" + p + ") as letezik"))
            {
                dr.Read();
                return (bool)dr["letezik"];
            }
        }

        /// <summary>
        /// Loads every product row with no filter, including hidden and deleted ones, and no row
        /// limit.
        /// </summary>
        internal static List<Termek> GetAllTermek()
        {
            var termekek = new List<Termek>();
            try
            {
                // FillTermekData reads the discount category columns too.
                using (var dr = DBCore.ExecuteSelect("termekek.*, egyeni, kat1, kat2, kat3, kat4, kat5, kat6, kat7, kat8, kat9, kat10",
                    "termekek left join kedvezmenykategoriak on termekek.kedvezmenykategoriaazon = kedvezmenykategoriak.azon", "1=1", true))
                {
                    while (dr.Read())
                    {
                        termekek.Add(FillTermekData(dr, false));
                    }
                }
            }
            catch (Exception e)
            {
                throw DBCore.DBEx("A termékek listázása nem sikerült", e);
            }

            return termekek;
        }

        /// <summary>
        /// Resolves free input such as a scanned code to a product. The input is trimmed and
        /// uppercased, and an empty input returns null.
        /// </summary>
        internal static Termek GetTermekByInputString(string input)
        {
            Termek termek = null;

            input = input.Trim();
            if (input == "") return null;

            int azonosito = -1;
            // An exact match is checked on cikkszam, vonalkod or gyarikod. For comma-separated
            // code lists, it also matches a whole entry at the start, middle or end, so for "123"
            // the list "9,123" matches but "9,1234" does not. Only the first matching row is used,
            // and hidden products are excluded.
            using (var dr = DBCore.Query(string.Format("SELECT azon FROM termekek WHERE rejtett='false' AND (upper(cikkszam)='{0}' OR upper(vonalkod)='{0}' " +
                                    " OR ',' || upper(vonalkod) || ',' LIKE '%,{1},%' OR upper(gyarikod)='{0}' " +
                                    " OR ',' || upper(gyarikod) || ',' LIKE '%,{1},%') ",
                    DBCore.Secure(input.ToString().ToUpper()), DBCore.Secure(input.ToString().ToUpper()))))
            {
                if (dr.Read())
                {
                    azonosito = (int)dr["azon"];
                }
            }

            // Only a positive id counts as found. Otherwise the result is null.
            if (azonosito > 0) return GetTermekByAzon(azonosito);
            return termek;
        }

        /// <summary>
        /// Looks a product up by id through the filter, with Rejtett set so hidden products are
        /// included. FirstOrDefault gives null when nothing matches.
        /// </summary>
        public static Termek GetTermekByAzon(int azon)
        {
            var szuro = new TermekSzuro();
            szuro.Azonosito = azon;
            szuro.Rejtett = true;
            return szuro.getTermekek().FirstOrDefault();
        }

        internal static bool isTermekExistByCikkszam(string s)
        {
            // A null code is searched as the empty string. The query returns 1 when a row exists.
            return (1 == DBCore.Scalar("SELECT 1 FROM termekek WHERE cikkszam = '" + DBCore.Secure(s ?? string.Empty) + "' LIMIT 1"));
        }

        /// <summary>
        /// With pontosEgyezes, the filter results are scanned for a code equal after trimming both
        /// sides, and an exception is thrown when there is no such code. Otherwise the first filter
        /// result is returned. Hidden products are included in both cases.
        /// </summary>
        internal static Termek GetTermekByCikkszam(string cikkszam, bool pontosEgyezes)
        {
            if (!pontosEgyezes)
            {
                return GetTermekByCikkszam(cikkszam);
            }
            else
            {
                if (string.IsNullOrEmpty(cikkszam))
                {
                    throw new ArtException("Ez nem egy termék cikkszám");
                }

                var szuro = new TermekSzuro();
                szuro.Rejtett = true;
                szuro.Cikkszam = cikkszam;

                var termekek = szuro.getTermekek();

                foreach (var termek in termekek)
                {
                    if (termek.Cikkszam.Trim() == cikkszam.Trim())
                    {
                        return termek;
                    }
                }

                throw new ArtException("Nem található ilyen cikkszámú termék: " + cikkszam);
            }
        }

        /// <summary>
        /// Returns the first product from a cikkszam filter that includes hidden products. It
        /// throws ArtException on a null or empty code or when nothing is found.
        /// </summary>
        internal static Termek GetTermekByCikkszam(string cikkszam)
        {
            if (string.IsNullOrEmpty(cikkszam))
            {
                throw new ArtException("Ez nem egy termék cikkszám");
            }

            var szuro = new TermekSzuro();
            szuro.Rejtett = true;
            szuro.Cikkszam = cikkszam;

            var termekek = szuro.getTermekek();

            if (termekek.Count == 0)
            {
                throw new ArtException("Nem található ilyen cikkszámú termék: " + cikkszam);
            }

            return termekek[0];
        }

        /// <summary>
        /// The filter results are scanned for an exactly equal barcode, which is case-sensitive and
        /// not trimmed. Rejtett is not set here, so the filter's default decides whether hidden
        /// products are included.
        /// </summary>
        internal static Termek GetTermekByVonalkod(string vonalkod)
        {
            if (string.IsNullOrEmpty(vonalkod))
            {
                throw new ArtException("Ez nem egy termék vonalkód");
            }

            var szuro = new TermekSzuro();
            szuro.Vonalkod = vonalkod;

            var termekek = szuro.getTermekek();

            foreach (var termek in termekek)
            {
                if (termek.Vonalkod == vonalkod)
                {
                    return termek;
                }
            }

            throw new ArtException("Nem található ilyen vonalkódú termék: " + vonalkod);
        }

        /// <summary>
        /// Same pattern by name: the filter results are scanned for an exactly equal Megnevezes,
        /// and ArtException is thrown when none equals it.
        /// </summary>
        internal static Termek GetTermekbyMegnevezes(string megnevezes)
        {
            if (string.IsNullOrEmpty(megnevezes))
            {
                throw new ArtException("Ez nem egy termék megnevezése");
            }

            var szuro = new TermekSzuro();
            szuro.Megnevezes = megnevezes;

            var termekek = szuro.getTermekek();

            foreach (var termek in termekek)
            {
                if (termek.Megnevezes == megnevezes)
                {
                    return termek;
                }
            }

            throw new ArtException("Nem található ilyen megnevzésű termék: " + megnevezes);
        }

        /// <summary>
        /// Same pattern by factory code: it compares GyariKod exactly and throws when no product
        /// equals it.
        /// </summary>
        internal static Termek GetTermekbyGyarikod(string gyarikod)
        {
            if (string.IsNullOrEmpty(gyarikod))
            {
                throw new ArtException("Ez nem egy termék megnevezése");
            }

            var szuro = new TermekSzuro();
            szuro.GyariKod = gyarikod;

            var termekek = szuro.getTermekek();

            foreach (var termek in termekek)
            {
                if (termek.GyariKod == gyarikod)
                {
                    return termek;
                }
            }

            throw new ArtException("Nem található ilyen gyári kódú termék: " + gyarikod);
        }

        /// <summary>
        /// Loads every set and keeps those with a member whose id equals this product's. The break
        /// adds each set at most once, even if the product appears in it more than once.
        /// </summary>
        internal static List<TermekSzett> GetSzettekAmibenSzerepel(Termek termek)
        {
            var lista = new List<TermekSzett>();

            foreach (var szett in GetTermekSzettek(string.Empty))
            {
                foreach (var itm in szett.Termekek)
                {
                    if (itm.Key.Azonosito == termek.Azonosito)
                    {
                        lista.Add(szett);
                        break;
                    }
                }
            }

            return lista;
        }

        /// <summary>
        /// Joins product ids into an OR condition. For ids 1 and 2, " azon=1 or  azon=2 or " loses
        /// its last 4 characters, " or ". An empty list gives an empty string.
        /// </summary>
        private static string BuildWhereStrForGetTermekek(List<Termek> termekek)
        {
            string whereStr = string.Empty;
            StringBuilder termekekWhereStr = new StringBuilder();
            foreach (var termek in termekek)
            {
                termekekWhereStr.Append(" azon=" + termek.Azonosito + " or ");
            }

            whereStr = termekekWhereStr.ToString();
            if (whereStr.Length > 4)
                whereStr = whereStr.Substring(0, whereStr.Length - 4);

            return whereStr;
        }

        /// <summary>
        /// Szabadszavas keresés feltétele: a megnevezésben vagy valamelyik egyéni
        /// terméktulajdonságban (e1, e2, ...) előfordul a szöveg, a szóközök helyén bármi állhat.
        /// Üres szövegnél nincs feltétel.
        /// </summary>
        private static string BuildSzabadszavas(string szabadszavas, string prefix)
        {
            // For "piros alma" the pattern is built from "%piros%alma%". The result starts with "
            // AND " so it can be appended to the other filter parts.
            if (string.IsNullOrEmpty(szabadszavas)) return string.Empty;
            string minta = SqlSzoveg("%" + szabadszavas.Replace(' ', '%') + "%");
            string feltetel = " AND ( upper(" + prefix + "megnevezes) LIKE upper(" + minta + ")";
            // One LIKE is added per custom product property, e1 up to the configured count.
            for (int i = 1; i <= Termek.getTermektulajdonsagokSzama(); i++)
            {
                feltetel += " OR upper(" + prefix + "e" + i + ") LIKE upper(" + minta + ")";
            }
            return feltetel + " ) ";
        }

        /// <summary>
        /// Igaz, ha a termék legalább egy termékszett tagja.
        /// </summary>
        internal static bool SzettbenSzerepel(Termek termek)
        {
            // This loads all sets on every call, through GetSzettekAmibenSzerepel.
            return GetSzettekAmibenSzerepel(termek).Count > 0;
        }

        /// <summary>
        /// Builds the WHERE body from the filter. Every part starts with " AND " so the parts can
        /// be concatenated. The prefix is applied to most column names, but the warehouse and group
        /// subqueries always use termekek.azon.
        /// </summary>
        private static string BuildWhereStrForGetTermekek(TermekSzuro szuro, string prefix ="")
        {

            // The Egyeni array maps position i to column e{i+1}, so its length must equal the
            // configured property count.
            if (szuro.Egyeni.Length != Termek.getTermektulajdonsagokSzama())
            {
                throw new ArtException("Paraméter hiba, az egyéni terméktulajdonságok száma nem egyezik!");
            }

            string strWhere = string.Empty;
            string strAkcios = string.Empty;
            string strSzabadszavas = string.Empty;
            string strRaktarak = string.Empty;
            string strCsoportok = string.Empty;
            string strFogyasztasiEgyseg = string.Empty;

            if (szuro.Akcios)
            {
                strAkcios = strAkcios + " AND ( " + prefix + "akcios = 'Y' ) ";
            }

            var ertekek = new Ertekek();
            ertekek.Add(prefix + "vonalkod", szuro.Vonalkod);
            ertekek.Add(prefix + "cikkszam", szuro.Cikkszam);
            ertekek.Add(prefix + "gyarikod", szuro.GyariKod);
            ertekek.Add(prefix + "garancia", szuro.Garancia);
            ertekek.Add(prefix + "megnevezes", szuro.Megnevezes);
            ertekek.Add(prefix + "fenykep", szuro.Fenykep);
            ertekek.Add(prefix + "fenykep2", szuro.Fenykep2);

            for (int i = 0; i < szuro.Egyeni.Length; i++)
            {
                ertekek.Add(prefix + "e" + (i + 1), szuro.Egyeni[i]);
            }

            // Field filters for the codes, name, photos and custom properties are turned into a
            // condition by DBCore.BuildWhereString.
            strWhere = DBCore.BuildWhereString(ertekek, false);
            strSzabadszavas = BuildSzabadszavas(szuro.Szabadszavas, prefix);

            if (szuro.Raktarak != null)
            {
                foreach (Raktar raktar in szuro.Raktarak)
                {
                    // Each selected warehouse adds a " OR (subquery) > 0" term, so a product in
                    // stock in any of them matches.
                    strRaktarak += string.Format(" OR ( SELECT r" + raktar.Azonosito + " FROM keszlet_bnx wk  WHERE wk.termekazon = termekek.azon ) > 0 ");
                }

                if (strRaktarak.Length > 3)
                {
                    // Substring(3) removes the leading " OR". For warehouses 1 and 2, the part
                    // becomes " AND ( ( SELECT r1 ... ) > 0 OR ( SELECT r2 ... ) > 0 ) ".
                    strRaktarak = " AND (" + strRaktarak.Substring(3) + ") ";
                }
            }

            if (szuro.TermekCsoportok != null)
            {
                foreach (TermekCsoport csoport in szuro.TermekCsoportok)
                {
                    // Groups are joined with AND, so a product must belong to every selected
                    // group.
                    strCsoportok += string.Format(" AND EXISTS ( SELECT azon FROM termekcsoporttagsagok WHERE  csoportazon = {0} AND termekazon = termekek.azon ) ", csoport.Azonosito);
                }
            }

            var strWhereFull = strWhere + strAkcios + strSzabadszavas + strRaktarak + strCsoportok + strFogyasztasiEgyseg;

            // A non-negative id, or ELOLEG_AZONOSITO (-11), pins the query to a single product and skips
            // the gyartott/szolgaltatas filters below. Other negative ids fall through to the type
            // filters.
            if (szuro.Azonosito >= 0 || szuro.Azonosito == Termek.ELOLEG_AZONOSITO)
            {
                strWhereFull = strWhereFull + " AND termekek.azon = " + szuro.Azonosito;
            }
            else if (!szuro.Termekek)
            {
                // With Termekek off, the two flags form one condition. For Gyartott and
                // Szolgaltatas both true, it is "(gyartott = True OR szolgaltatas = 'Y')".
                // Otherwise the parts are joined with AND, such as "(gyartott = False AND
                // szolgaltatas = 'N')".
                string pontos = (szuro.Gyartott && szuro.Szolgaltatas ? " OR " : " AND ");
                // gyartott is compared with C#'s "True"/"False" text, which PostgreSQL reads as a
                // boolean literal, while szolgaltatas is compared with 'Y'/'N' text.
                strWhereFull = strWhereFull + " AND (" + prefix + "gyartott = " + szuro.Gyartott + pontos + " " + prefix + "szolgaltatas = " + BoolToString(szuro.Szolgaltatas) + ") ";
            }
            else if (!szuro.Gyartott)
            {
                strWhereFull = strWhereFull + " AND " + prefix + "gyartott = false";
            }
            else if (!szuro.Szolgaltatas)
            {
                strWhereFull = strWhereFull + " AND " + prefix + "szolgaltatas = 'N'";
            }
            // The Maximum, Minimum and stock filters compare against keszlet_bnx.osszkeszlet, so
            // the calling query must join keszlet_bnx.
            if (szuro.Maximum)
            {
                strWhereFull = strWhereFull + " AND " + prefix + "maxkeszlet < keszlet_bnx.osszkeszlet ";
            }
            if (szuro.Minimum)
            {
                strWhereFull = strWhereFull + " AND " + prefix + "minkeszlet > keszlet_bnx.osszkeszlet ";
            }
            if (szuro.CsakKeszleten)
            {
                strWhereFull += " AND 0 < keszlet_bnx.osszkeszlet ";
            }
            if (szuro.CsakNegKeszlet)
            {
                strWhereFull += " AND 0 > keszlet_bnx.osszkeszlet ";
            }
            if (!szuro.Rejtett)
            {
                strWhereFull = strWhereFull + " AND ( " + prefix + "rejtett=FALSE) ";
            }

            // Deleted products are excluded in every case, so the result is never empty.
            strWhereFull = strWhereFull + " AND (" + prefix + "torolt=FALSE) ";


            // This strips the leading "AND" and keeps the space, so the caller can place the text
            // directly after WHERE.
            if (strWhereFull.StartsWith(" AND "))
                return strWhereFull.Substring(4);
            return strWhereFull;
        }

        /// <summary>
        /// Converts to the quoted 'Y'/'N' text used by flag columns such as szolgaltatas.
        /// </summary>
        private static string BoolToString(bool ertek)
        {
            if (ertek == true) { return "'Y'"; }
            return "'N'";
        }
    }

}
