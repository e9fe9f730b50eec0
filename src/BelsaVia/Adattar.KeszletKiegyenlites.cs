/*
 * Persists inventory corrections and related records through DBCore on one shared Npgsql
 * connection. Per-product, per-warehouse differences in leltarikorrekcio are written, adjusted,
 * read and cleared by the save, add, set, remove and get methods. Kiegyenlites turns lists of such
 * differences into stock movements, receipts and trimmed raktarkeszletek rows. Deliveries are
 * saved with their items, listed with an automatic-completion pass that writes back through
 * ModifyKiszallitas, and summed per product for a document id. The remaining methods store
 * accountant-export column positions, cached worksheet properties, and worksheets with their items
 * and custom properties, while the transactional methods commit at the end and roll back before
 * rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace BelsaVia
{
    public partial class Adattar
    {
        /// <summary>
        /// Applies every non-zero difference, keyed by product and then warehouse id, as a stock
        /// correction in one transaction. A positive difference is booked as a receipt. A negative
        /// one moves stock out, books a receipt, and then removes the same quantity from the
        /// warehouse's stock rows, newest first.
        /// </summary>
        internal static void Kiegyenlites(List<Dictionary<Alaposztalyok.Termek, Dictionary<int, double>>> listKulonbseg)
        {
            // The transaction is begun outside the try, so a failure to begin it propagates
            // without a rollback attempt.
            NpgsqlTransaction tran = ConnectionHandler.getConnection().BeginTransaction();
            try
            {
                // ExecuteDelete gets only the table name here and runs before any correction is
                // applied. It is inside the transaction, so a later failure undoes it too.
                DBCore.ExecuteDelete("leltarikorrekcio");
                foreach (Dictionary<Alaposztalyok.Termek, Dictionary<int, double>> kulonbseg in listKulonbseg)
                {
                    foreach (KeyValuePair<Alaposztalyok.Termek, Dictionary<int, double>> termekkulonbseg in kulonbseg)
                    {
                        foreach (KeyValuePair<int, double> elteres in termekkulonbseg.Value)
                        {
                            // A zero difference needs no booking and is skipped entirely.
                            if (elteres.Value != 0)
                            {
                                // The purchase line and its header both carry the marker text and
                                // the current user. Prices stay as passed to the constructor
                                // unless an earlier purchase of the product is found below.
                                Alaposztalyok.Beszerzes b = new Alaposztalyok.Beszerzes(termekkulonbseg.Key, DateTime.Now, GetRaktarByAzon(elteres.Key), 0, 0, 0, "Leltári korrekció", string.Empty, MainWindow.CurrentApp.User, Alaposztalyok.Penznem.Forint);
                                Alaposztalyok.BeszerzesTorzs bt = new Alaposztalyok.BeszerzesTorzs(MainWindow.CurrentApp.User, DateTime.Now, GetRaktarByAzon(elteres.Key), Alaposztalyok.Penznem.Forint, b);
                                bt.BizonylatSzam = "Leltári korrekció";
                                // When the product has an earlier purchase, its foreign-currency
                                // and actual purchase prices are copied, so the correction is
                                // valued at the last known price.
                                Alaposztalyok.Beszerzes lastBeszerzes = GetLastBeszerzes(termekkulonbseg.Key);
                                if (lastBeszerzes != null)
                                {
                                    b.ValutasAr = lastBeszerzes.ValutasAr;
                                    b.TenylegesBeszAr = lastBeszerzes.TenylegesBeszAr;
                                }
                                // The signed difference is stored as the quantity, so for a
                                // shortage the receipt carries a negative amount.
                                b.Mennyiseg = elteres.Value;
                                if (elteres.Value < 0)
                                {
                                    // A shortage is moved out of stock as a positive quantity
                                    // under the inventory-correction movement type.
                                    Keszlet2.KeszletMozgatas(termekkulonbseg.Key, GetRaktarByAzon(elteres.Key), Keszlet2.Keszlettipus.Leltarikorrekcio, -elteres.Value, true);
                                }
                                if (elteres.Value < 0)
                                {
                                    // For a shortage the receipt is booked with the third flag
                                    // false, unlike the surplus branch below, which passes true.
                                    TermekBevetelezes(bt, true, false);
                                    if (elteres.Value < 0)
                                    {
                                        // The warehouse's stock rows for the product are loaded
                                        // once, and the loop then consumes them from this
                                        // in-memory list.
                                        List<RaktarKeszletSor> sorok = RaktarkeszletSorokatLeker(GetRaktarByAzon(elteres.Key), termekkulonbseg.Key);
                                        // maradek is the quantity still to remove. For example,
                                        // with a difference of -5 and rows holding 3 (newest) and
                                        // 4: the first row is deleted and maradek becomes 2. The
                                        // second row is updated to 4-2=2, maradek becomes -2, and
                                        // the loop ends.
                                        double maradek = -elteres.Value;
                                        while (maradek > 0)
                                        {
                                            RaktarKeszletSor sor = GetLastRaktarkeszletSorFromList(sorok);
                                            // Running out of rows before maradek reaches zero
                                            // throws, which rolls the whole correction back.
                                            if (sor == null)
                                            {
                                                throw new Exception("Ekkora mennyiséget a "+termekkulonbseg.Key+" termékből levenni nem tudunk!");
                                            }
                                            // A row larger than the remainder is reduced in place.
                                            // Otherwise it is used up entirely and deleted.
                                            if (sor.Mennyiseg > maradek)
                                            {
                                                DBCore.ExecuteUpdate("raktarkeszletek", new Ertekek("mennyiseg", sor.Mennyiseg - maradek), sor.Azon);
                                            }
                                            else
                                            {
                                                DBCore.ExecuteDelete("raktarkeszletek", sor.Azon);
                                            }
                                            // The row is dropped from the list so the next lookup
                                            // returns the next newest row.
                                            sorok.Remove(sor);
                                            maradek -= sor.Mennyiseg;
                                        }
                                    }
                                }
                                else
                                {
                                    // A surplus is booked as a receipt of the positive quantity.
                                    TermekBevetelezes(bt, true, true);
                                }
                            }
                        }
                    }
                }
                tran.Commit();
            }
            catch (Exception)
            {
                // Any failure undoes every correction applied so far, and the original exception
                // is rethrown unchanged.
                if (tran != null) tran.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Returns the row with the highest Azon, treated as the newest, or null for an empty list.
        /// For Azon values 3, 7 and 5 it returns the row with 7.
        /// </summary>
        private static RaktarKeszletSor GetLastRaktarkeszletSorFromList(List<RaktarKeszletSor> sorok)
        {
            if (sorok.Count < 1)
            {
                return null;
            }
            RaktarKeszletSor l = sorok[0];
            foreach (RaktarKeszletSor sor in sorok)
            {
                if (l.Azon < sor.Azon)
                {
                    l = sor;
                }
            }
            return l;
        }

        /// <summary>
        /// Writes one leltarikorrekcio row per product and warehouse id in one transaction, after
        /// ExecuteDelete on the table name.
        /// </summary>
        internal static void SaveKeszletKiegyenlitesek(Dictionary<int, Dictionary<Alaposztalyok.Termek, double>> kulonbseg)
        {
            NpgsqlTransaction tran = ConnectionHandler.getConnection().BeginTransaction();
            try
            {
                DBCore.ExecuteDelete("leltarikorrekcio");
                foreach (KeyValuePair<int, Dictionary<Alaposztalyok.Termek, double>> raktarlista in kulonbseg)
                {
                    foreach (KeyValuePair<Alaposztalyok.Termek, double> termekrol in raktarlista.Value)
                    {
                        // Each row stores the product id, the warehouse id and the signed
                        // difference.
                        Ertekek ertek = new Ertekek()
                        {
                            {"termekazon", termekrol.Key.Azonosito},
                            {"raktarazon", raktarlista.Key},
                            {"kulonbseg", termekrol.Value}
                        };
                        DBCore.ExecuteInsert("leltarikorrekcio", ertek);
                    }
                }
                // Committing only after every insert means a failed insert leaves the table as it
                // was before the call.
                tran.Commit();
            }
            catch (Exception)
            {
                if (tran != null) tran.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Replaces the stored differences only for the product and warehouse pairs it is given,
        /// leaving other rows alone. Every pair across all dictionaries is written in one
        /// transaction.
        /// </summary>
        internal static void SaveKeszletKiegyenlitesek(List<Dictionary<int, Dictionary<Alaposztalyok.Termek, double>>> lisKulonbseg)
        {
            NpgsqlTransaction tran = ConnectionHandler.getConnection().BeginTransaction();
            List<Ertekek> toAdd = new List<Ertekek>();
            List<Ertekek> torlesek = new List<Ertekek>();
            try
            {
                // The waiting indicator is started before any database work and stopped in
                // finally, on success and on failure alike.
                Alaposztalyok.Varakoztatas.start();
                foreach (Dictionary<int, Dictionary<Alaposztalyok.Termek, double>> kulonbseg in lisKulonbseg)
                {
                    foreach (KeyValuePair<int, Dictionary<Alaposztalyok.Termek, double>> raktarlista in kulonbseg)
                    {
                        foreach (KeyValuePair<Alaposztalyok.Termek, double> termekrol in raktarlista.Value)
                        {
                            if (raktarlista.Value != null)
                            {
                                // The existing row for this exact warehouse and product is deleted
                                // before the insert, so a pair ends up with a single row holding
                                // the new difference.
                                DBCore.Order("DELETE FROM leltarikorrekcio WHERE (raktarazon=" + raktarlista.Key + " AND termekazon=" + termekrol.Key.Azonosito + ") ", 30);
                                torlesek.Add(new Ertekek()
                                {
                                    { "termekazon", termekrol.Key.Azonosito },
                                    { "raktarazon", raktarlista.Key}
                                });
                                Ertekek ertekek = new Ertekek()
                                {
                                    {"termekazon", termekrol.Key.Azonosito},
                                    {"raktarazon", raktarlista.Key},
                                    {"kulonbseg", termekrol.Value}
                                };
                                toAdd.Add(ertekek);
                                // A pair that occurs in several dictionaries of the list is
                                // deleted and reinserted each time, so the last occurrence wins.
                                DBCore.ExecuteInsert("leltarikorrekcio", ertekek);
                            }
                        }
                    }
                }
                tran.Commit();
            }
            catch (Exception)
            {
                if (tran != null) tran.Rollback();
                throw;
            }
            finally
            {
                Alaposztalyok.Varakoztatas.end();
            }
        }

        /// <summary>
        /// Deletes the stored difference for one product in one warehouse. A failure is rethrown as
        /// a new exception whose message carries only the original message.
        /// </summary>
        internal static void RemoveKeszletKiegyenlites(Alaposztalyok.Termek t, Alaposztalyok.Raktar raktar)
        {
            try
            {
                DBCore.Order("DELETE FROM leltarikorrekcio WHERE raktarazon=" + raktar.Azonosito + " AND termekazon=" + t.Azonosito + " ", 30);
            }
            catch (Exception ex)
            {
                throw new Exception("A leltári érték eltávolítása nem sikerült: " + ex.Message);
            }
        }

        /// <summary>
        /// Adds mennyiseg to an existing stored difference. When no row exists, a new row stores
        /// mennyiseg minus the product's current stock in that warehouse.
        /// </summary>
        internal static void addKeszletKiegyenlites(double mennyiseg, Alaposztalyok.Termek t, Alaposztalyok.Raktar raktar)
        {
            try
            {
                // InvariantCulture keeps the decimal point in the SQL text whatever the UI culture
                // is. A result of zero or less is taken to mean that no row was updated.
                if (DBCore.Order("UPDATE leltarikorrekcio SET kulonbseg=kulonbseg+" + mennyiseg.ToString(CultureInfo.InvariantCulture) + " WHERE termekazon=" + t.Azonosito + " AND raktarazon=" + raktar.Azonosito, 30) <= 0)
                {
                    Ertekek ertekek = new Ertekek()
                    {
                        {"termekazon", t.Azonosito},
                        {"raktarazon", raktar.Azonosito},
                        {"kulonbseg",mennyiseg-t.Keszletek[raktar]}
                    };
                    DBCore.ExecuteInsert("leltarikorrekcio", ertekek);
                }
                    
            }
            catch (Exception ex)
            {
                throw new Exception("A leltári érték rögzítése nem msikerült: " + ex.Message);
            }
        }

        /// <summary>
        /// Replaces the stored difference for one product and warehouse with mennyiseg minus the
        /// current stock. For example, a count of 8 against a stock of 10 stores -2.
        /// </summary>
        internal static void setKeszletKiegyenlites(double mennyiseg, Alaposztalyok.Termek t, Alaposztalyok.Raktar raktar)
        {
            try
            {
                // The values are built before the delete, so a missing warehouse key in Keszletek
                // fails before anything is removed.
                Ertekek ertekek = new Ertekek()
                    {
                        {"termekazon", t.Azonosito},
                        {"raktarazon", raktar.Azonosito},
                        {"kulonbseg",mennyiseg-t.Keszletek[raktar]}
                    };
                // The delete and the insert run without their own transaction. If the insert
                // fails, the old row stays removed.
                RemoveKeszletKiegyenlites(t, raktar);
                DBCore.ExecuteInsert("leltarikorrekcio", ertekek);

            }
            catch (Exception ex)
            {
                throw new Exception("A leltári érték rögzítése nem msikerült: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the stored difference for one product and warehouse.
        /// </summary>
        internal static double getKeszletKiegyenlites(Alaposztalyok.Termek t, Alaposztalyok.Raktar raktar)
        {
            try
            {
                using (NpgsqlDataReader reader = DBCore.Query("SELECT kulonbseg FROM leltarikorrekcio WHERE raktarazon=" + raktar.Azonosito + " AND termekazon=" + t.Azonosito + " "))
                {
                    if (reader.Read())
                    {
                        // The column is unboxed directly as a double, so its database type must
                        // map to double.
                        return (double)reader["kulonbseg"];
                    }
                    else
                    {
                        // A missing row reads as zero difference.
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("A leltári érték érték kiolvasása nem msikerült: " + ex.Message);
            }
        }

        /// <summary>
        /// Loads all stored differences grouped by product, with warehouse id to difference inside.
        /// The join to products and discount categories supplies what FillTermekData needs to build
        /// each product.
        /// </summary>
        internal static Dictionary<Alaposztalyok.Termek, Dictionary<int, double>> GetKeszletKiegyenlitesek()
        {
            Dictionary<Alaposztalyok.Termek, Dictionary<int, double>> retVal = new Dictionary<Alaposztalyok.Termek, Dictionary<int, double>>();
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("*, kedvezmenykategoriak.azon as kedvazon", "leltarikorrekcio left join termekek on termekek.azon = termekazon left join kedvezmenykategoriak on termekek.kedvezmenykategoriaazon = kedvezmenykategoriak.azon", string.Empty, true, false))
            {
                while (reader.Read())
                {
                    // The product object is used as the key, so rows that resolve to equal
                    // products share one inner dictionary.
                    var termek = FillTermekData(reader, false, null, true);
                    if (!retVal.ContainsKey(termek))
                    {
                        retVal.Add(termek,new Dictionary<int, double>());
                    }
                    // A second row for the same product and warehouse makes Dictionary.Add throw.
                    retVal[termek].Add((int)reader["raktarazon"], (double)reader["kulonbseg"]);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Inserts a delivery header and all its items in one transaction.
        /// </summary>
        internal static void SaveKiszallitas(Alaposztalyok.Kiszallitas kiszallitas)
        {
            NpgsqlTransaction tran = null;
            try
            {
                tran = ConnectionHandler.getConnection().BeginTransaction();
                // The id is drawn from the sequence first so the item rows can reference it. It is
                // also written back to the object.
                int azon = DBCore.Scalar("SELECT nextval('kiszallitas_azon_seq')");
                kiszallitas.Azon = azon;
                Ertekek e = new Ertekek()
                {
                    {"azon", azon},
                    {"automatikusteljesites", kiszallitas.AutomatikusTeljesites},
                    { "partnerazon",kiszallitas.Partner.Azonosito},
                    {"datum",kiszallitas.Datum},
                    { "felhasznaloazon", kiszallitas.Felhasznalo.Azonosito},
                    {"kelt",kiszallitas.Kelt},
                    {"leiras", kiszallitas.Leiras},
                    { "raktarazon", kiszallitas.Raktar.Azonosito},
                    {"teljesitve",kiszallitas.Teljesitve},
                    {"biz_azon",kiszallitas.BizAzon}
                };
                DBCore.ExecuteInsert("kiszallitasok", e);
                // Each item row links the product id and quantity to the new delivery id.
                foreach (var tetel in kiszallitas.Tetelek)
                {
                    Ertekek et = new Ertekek()
                    {
                        {"kiszallitasazon", azon},
                        {"termekazon", tetel.Key.Azonosito},
                        {"mennyiseg", tetel.Value}
                    };
                    DBCore.ExecuteInsert("kiszallitastetelek", et);
                }
                tran.Commit();
            }
            catch (Exception)
            {
                // On failure nothing is kept, but the id already assigned to kiszallitas.Azon
                // remains set.
                if (tran != null) tran.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Updates a delivery header by its Azon. It does not touch the item rows.
        /// </summary>
        internal static void ModifyKiszallitas(Alaposztalyok.Kiszallitas kiszallitas)
        {
            try
            {
                // A delivery marked complete without a completion date gets the current time.
                if (kiszallitas.Teljesitve && kiszallitas.TeljesitesDatuma == DateTime.MinValue)
                {
                    kiszallitas.TeljesitesDatuma = DateTime.Now;
                }
                Ertekek e = new Ertekek()
                {
                    {"automatikusteljesites", kiszallitas.AutomatikusTeljesites},
                    { "partnerazon",kiszallitas.Partner.Azonosito},
                    {"datum",kiszallitas.Datum},
                    { "felhasznaloazon", kiszallitas.Felhasznalo.Azonosito},
                    {"kelt",kiszallitas.Kelt},
                    {"leiras", kiszallitas.Leiras},
                    { "raktarazon", kiszallitas.Raktar.Azonosito},
                    {"teljesitve",kiszallitas.Teljesitve},
                };
                // The completion column is written only when a date is set. A MinValue date leaves
                // the stored teljesites value as it is.
                if (kiszallitas.TeljesitesDatuma != DateTime.MinValue)
                {
                    e.Add("teljesites", kiszallitas.TeljesitesDatuma);
                }
                DBCore.ExecuteUpdate("kiszallitasok", e, kiszallitas.Azon);
            }
            catch (Exception ex)
            {
                // Errors are rethrown as a new exception whose message carries the original text
                // after a fixed prefix.
                throw new Exception("Adatbázis hiba!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Lists deliveries in a date window with the given completion state, optionally filtered
        /// by warehouse and user. The query joins items to headers, so each returned row is one
        /// item, and items are regrouped under their delivery.
        /// </summary>
        internal static List<Alaposztalyok.Kiszallitas> GetKiszallitasok(DateTime keltTol, DateTime keltIg, DateTime datumTol, DateTime datumIg, bool teljesites, Alaposztalyok.Raktar raktar, Felhasznalo felhasznalo)
        {
            List<Alaposztalyok.Kiszallitas> retval = new List<Alaposztalyok.Kiszallitas>();
            // keltTol is moved back one day unless it is MinValue, because AddDays(-1) on MinValue
            // would throw. The dates and flag are formatted into the SQL text with their default
            // string forms.
            string where = string.Empty;
            where += " kelt>='" + (keltTol == DateTime.MinValue ? keltTol : keltTol.AddDays(-1)) + "'";
            where += " AND kelt<'" + (keltIg) + "'";
            where += " AND datum>='" + datumTol + "'";
            where += " AND datum<'" + datumIg + "'";
            where += " AND teljesitve=" + teljesites;
            // The all-warehouses and all-users sentinels are compared by reference and skip their
            // filter.
            if (raktar != Alaposztalyok.Raktar.OsszesRaktar)
            {
                where += " AND raktarazon=" + raktar.Azonosito;
            }
            if (felhasznalo != Felhasznalo.Osszes)
            {
                where += " AND felhasznaloazon=" + felhasznalo.Azonosito;
            }
            // Rows come back newest kelt first, so deliveries appear in the list in that order.
            using (NpgsqlDataReader olvaso = DBCore.ExecuteSelect("kiszallitasok.azon as kazon,*", "kiszallitastetelek left join kiszallitasok on kiszallitasok.azon = kiszallitastetelek.kiszallitasazon", where, true, false, "kelt desc"))
            {
                // The rows are read in first: the partner, product and update calls below use the
                // same connection, which runs one command at a time.
                System.Data.DataTable sorok = new System.Data.DataTable();
                sorok.Load(olvaso);
                foreach (System.Data.DataRow reader in sorok.Rows)
                {
                    // A new delivery object is built for every item row. The partner, user and
                    // warehouse lookups run once per row.
                    Alaposztalyok.Kiszallitas k = new Alaposztalyok.Kiszallitas(getFelhasznaloByAzon((int)reader["felhasznaloazon"]),
                        GetRaktarByAzon((int)reader["raktarazon"]), (DateTime)reader["kelt"],
                        getPartnerByAzonosito((int)reader["partnerazon"]))
                    {
                        AutomatikusTeljesites = (bool)reader["automatikusteljesites"],
                        Leiras = (string)DBCore.ReadNullHelyettUresStr(reader["leiras"]),
                        Datum = (DateTime)reader["datum"],
                        Teljesitve = (bool)reader["teljesitve"],
                        TeljesitesDatuma = DBCore.ReadNull(reader["teljesites"]) == null ? DateTime.MinValue : (DateTime)reader["teljesites"],
                        BizAzon = Convert.ToInt32(DBCore.ReadNull(reader["biz_azon"])),
                        Azon = (int)reader["kazon"]
                    };
                    // An automatic-completion delivery that is still open is completed once its
                    // date has passed. The completion date is its own scheduled date, and the
                    // change is saved immediately.
                    if (k.AutomatikusTeljesites && !k.Teljesitve)
                    {
                        // The test is true when the day-of-year is earlier than today's, or when
                        // the year is earlier. The year check below excludes a later year whose
                        // day-of-year happens to be smaller.
                        if (k.Datum.DayOfYear < DateTime.Now.DayOfYear || k.Datum.Year < DateTime.Now.Year)
                        {
                            if (k.Datum.Year <= DateTime.Now.Year)
                            {
                                k.Teljesitve = true;
                                k.TeljesitesDatuma = k.Datum;
                                ModifyKiszallitas(k);
                            }
                        }
                    }
                    // A delivery completed by the step above no longer matches a request for open
                    // ones, so it is dropped from this result.
                    if (teljesites == k.Teljesitve)
                    {
                        // Whether a duplicate is recognised depends on how Kiszallitas compares,
                        // while the lookup below always matches by Azon.
                        if (!retval.Contains(k))
                        {
                            retval.Add(k);
                        }

                        Alaposztalyok.Termek t = GetTermekByAzon((int)reader["termekazon"]);
                        var k2 = GetKiszallitasFromList(retval, k.Azon);

                        // The item is added to the list entry found by Azon, so later rows of the
                        // same delivery collect under the first object added.
                        k2.Tetelek.Add(t, (double)reader["mennyiseg"]);
                    }

                }
            }
            return retval;
        }

        /// <summary>
        /// Linear search by Azon. Returns the first match or null.
        /// </summary>
        private static Alaposztalyok.Kiszallitas GetKiszallitasFromList(IEnumerable<Alaposztalyok.Kiszallitas> kiszallitasok,
            int azon)
        {
            foreach (var kiszallitas in kiszallitasok)
            {
                if (kiszallitas.Azon == azon)
                {
                    return kiszallitas;
                }
            }
            return null;
        }

        /// <summary>
        /// Sums delivered quantities per product id across every delivery with the given document
        /// id. Any failure returns null instead of throwing.
        /// </summary>
        internal static Dictionary<int, double> GetKiszallitott(string biz_id)
        {
            try
            {
                Dictionary<int, double> retVal = new Dictionary<int, double>();
                List<int> kiszallitasokAzon = new List<int>();
                // Single quotes are doubled so the id stays inside the SQL string literal.
                // The readers are closed after use: an open one blocks every later query on the
                // connection.
                using (NpgsqlDataReader reader = DBCore.Query("select azon from kiszallitasok where biz_azon='" + biz_id.Replace("'", "''") + "';"))
                while (reader.Read())
                {
                    // The delivery ids are collected first, and the item queries run only after
                    // this reader is closed.
                    kiszallitasokAzon.Add(int.Parse(reader["azon"].ToString()));
                }
                foreach (var azon in kiszallitasokAzon)
                {
                    using (NpgsqlDataReader reader2 = DBCore.Query("select * from kiszallitastetelek where kiszallitasazon=" + azon))
                    while (reader2.Read())
                    {
                        // Quantities of the same product in several deliveries are added together.
                        // For example, 2 and 3 give 5.
                        if (retVal.ContainsKey((int)reader2["termekazon"]))
                        {
                            retVal[(int)reader2["termekazon"]] = retVal[(int)reader2["termekazon"]] + (double)reader2["mennyiseg"];
                        }
                        else
                        {
                            retVal.Add((int)reader2["termekazon"], (double)reader2["mennyiseg"]);
                        }
                    }
                }
                return retVal;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the accountant-export column settings and orders them by the type's own
        /// comparison.
        /// </summary>
        internal static List<Alaposztalyok.KonyveloiExport> GetKonyveloiExportBeallitasok()
        {
            List<Alaposztalyok.KonyveloiExport> beallitasok = new List<Alaposztalyok.KonyveloiExport>();
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("konyveloexport", false))
            {
                while (reader.Read())
                {
                    Alaposztalyok.KonyveloiExport export = new Alaposztalyok.KonyveloiExport()
                    {
                        Pozicio = (int) reader["pozicio"],
                        Tulajdonsag = Alaposztalyok.KonyveloiExport.GetKonyveloiExportOszlop((string) reader["oszlopnev"])
                    };
                    beallitasok.Add(export);
                }
            }
            beallitasok.Sort();
            return beallitasok;
        }

        /// <summary>
        /// Writes each column's position, one update per column, passing the column name as the
        /// second value set. Any failure is rethrown with a fixed prefix.
        /// </summary>
        internal static void SaveKonyveloiExportBeallitasok(List<Alaposztalyok.KonyveloiExport> konyveloiOszlopok)
        {
            try
            {
                foreach (var oszlop in konyveloiOszlopok)
                {
                    DBCore.ExecuteUpdate("konyveloexport", new Ertekek("pozicio", oszlop.Pozicio),
                        new Ertekek("oszlopnev", oszlop.Tulajdonsag.ToString()));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Adatbázis hiba miatt a könyvelői export mentése sikertelen!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Reads every worksheet property row straight from the database, including those flagged
        /// as deleted.
        /// </summary>
        private static List<Alaposztalyok.MunkalapTulajdonsag> DoGetMunkalapTulajdonsag()
        {
            List<Alaposztalyok.MunkalapTulajdonsag> ret = new List<Alaposztalyok.MunkalapTulajdonsag>();
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("munkalaptulajdonsagok"))
            {
                while (reader.Read())
                {
                    Alaposztalyok.MunkalapTulajdonsag tulajdonsag = new Alaposztalyok.MunkalapTulajdonsag()
                    {
                        Azonosito = (int) reader["azon"],
                        MegjelenikNyomtatason = (bool) reader["nyomtatas"],
                        Megnevezes = (string) reader["megnevezes"],
                        Torolt = (bool) reader["torolt"],
                    };
                    ret.Add(tulajdonsag);
                }
            }
            return ret;
        }

        /// <summary>
        /// Served from the cache. The modifying methods below invalidate it, so the next read
        /// reloads.
        /// </summary>
        internal static List<Alaposztalyok.MunkalapTulajdonsag> GetMunkalapTulajdonsag()
        {
            return cache.getMunkalapTulajdonsag();
        }

        /// <summary>
        /// Linear search over the cached list. Returns null when no property has the id.
        /// </summary>
        internal static Alaposztalyok.MunkalapTulajdonsag GetMunkalapTulajdonsag(int azon)
        {
            foreach (Alaposztalyok.MunkalapTulajdonsag tulajdonsag in GetMunkalapTulajdonsag())
            {
                if (tulajdonsag.Azonosito == azon)
                {
                    return tulajdonsag;
                }
            }
            return null;
        }

        /// <summary>
        /// Only the print flag and the name are updated. The deleted flag is left as it is.
        /// </summary>
        internal static void ModifyMunkalapTulajdonsag(Alaposztalyok.MunkalapTulajdonsag tulajdonsag)
        {
            Ertekek erteklista = new Ertekek();
            erteklista.Add("nyomtatas",tulajdonsag.MegjelenikNyomtatason);
            erteklista.Add("megnevezes", tulajdonsag.Megnevezes);
            DBCore.ExecuteUpdate("munkalaptulajdonsagok",erteklista,tulajdonsag.Azonosito);
            cache.Invalidate(CachedTables.munkalaptulajdonsag);
        }

        internal static void AddMunkalapTulajdonsag(Alaposztalyok.MunkalapTulajdonsag tulajdonsag)
        {
            Ertekek erteklista = new Ertekek();
            erteklista.Add("nyomtatas", tulajdonsag.MegjelenikNyomtatason);
            erteklista.Add("megnevezes", tulajdonsag.Megnevezes);
            DBCore.ExecuteInsert("munkalaptulajdonsagok", erteklista);
            cache.Invalidate(CachedTables.munkalaptulajdonsag);
        }

        /// <summary>
        /// Deletion only sets the torolt flag, so the row stays and is still returned by the cached
        /// list.
        /// </summary>
        internal static void DeleteMunkalapTulajdonsag(Alaposztalyok.MunkalapTulajdonsag tulajdonsag)
        {
            DBCore.ExecuteUpdate("munkalaptulajdonsagok",new Ertekek("torolt",true),tulajdonsag.Azonosito);
            cache.Invalidate(CachedTables.munkalaptulajdonsag);
        }

        /// <summary>
        /// Saves a new worksheet with its items and custom properties in one transaction.
        /// </summary>
        internal static void SaveMunkalap(Alaposztalyok.Munkalap munkalap)
        {
            NpgsqlTransaction tran = null;
            try
            {
                tran = ConnectionHandler.getConnection().BeginTransaction();
                // The id comes from the sequence before the insert so the item and property rows
                // can reference it.
                int azon = DBCore.Scalar("SELECT nextval('munkalapok_azon_seq')");
                // The serial number is taken inside the same transaction as the insert.
                munkalap.Sorszam = getSorszamLockkal("munkalap");
                munkalap.Azonosito = azon;
                Ertekek e = new Ertekek();
                e.Add("lezart", munkalap.Lezart);
                e.Add("feljegyzesdatuma", munkalap.FeljegyzesDatuma);
                e.Add("munkavegzesdatuma", munkalap.MunkavegzesDatuma);
                e.Add("partnerazon", munkalap.Partner.Azonosito);
                e.Add("sorszam", munkalap.Sorszam);
                e.Add("azon", azon);
                DBCore.ExecuteInsert("munkalapok", e);
                AddTetelekToMunkalap(munkalap, azon);
                AddEgyeniTulajdonsagokToMunkalap(munkalap, azon);
                tran.Commit();
            }
            catch (Exception ex)
            {
                if (tran != null) tran.Rollback();
                // After a rollback the object still holds the serial number and id assigned above.
                // The error is rethrown with a fixed prefix.
                throw new Exception("A munkalap mentése nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts one row per custom property, holding the property id and its text, linked to the
        /// worksheet id.
        /// </summary>
        private static void AddEgyeniTulajdonsagokToMunkalap(Alaposztalyok.Munkalap munkalap, int azon)
        {
            foreach (var pair in munkalap.EgyeniTulajdonsagok)
            {
                Ertekek e = new Ertekek();
                e.Add("tulajdonsagazon", pair.Key.Azonosito);
                e.Add("tartalom", pair.Value);
                e.Add("munkalapazon", azon);
                DBCore.ExecuteInsert("munkalaplaptulajdonsagok", e);
            }
        }

        /// <summary>
        /// Inserts one row per item, holding the product id and quantity, linked to the worksheet
        /// id.
        /// </summary>
        private static void AddTetelekToMunkalap(Alaposztalyok.Munkalap munkalap, int azon)
        {
            foreach (var tetel in munkalap.Tetelek)
            {
                Ertekek e = new Ertekek();
                e.Add("termekazon", tetel.Key.Azonosito);
                e.Add("mennyiseg", tetel.Value);
                e.Add("munkalapazon", azon);
                DBCore.ExecuteInsert("munkalaptetelek", e);
            }
        }

        /// <summary>
        /// Replaces the worksheet's partner with the full record and rebuilds its items from the
        /// database. It returns the same object.
        /// </summary>
        internal static Alaposztalyok.Munkalap fillMunkalapPartnerrekTermekekkel(Alaposztalyok.Munkalap m)
        {
            m.Partner = getPartnerByAzonosito(m.Partner.Azonosito);

            // Items are first read as product id to quantity, and the products are resolved only
            // after the reader is closed. A repeated product id makes Dictionary.Add throw.
            Dictionary<int, double> tetelekByoAzon=new Dictionary<int, double>();
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("*", "munkalaptetelek", "munkalapazon=" + m.Azonosito, true))
            {
                while (reader.Read())
                {
                    tetelekByoAzon.Add((int)reader["termekazon"],(double)reader["mennyiseg"]);
                }
            }
            // Any items already on the object are discarded and replaced by the stored ones.
            m.Tetelek=new Dictionary<Alaposztalyok.Termek, double>();
            foreach (var pair in tetelekByoAzon)
            {
                m.Tetelek.Add(GetTermekByAzon(pair.Key),pair.Value);
            }
            return m;
        }
    }
}
