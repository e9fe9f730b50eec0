/*
 * Saves and reads Penztarbizonylat records with their Tetelek lines in PostgreSQL through Npgsql,
 * and saves and queries TermekKeszletCsokkentes stock reductions. savePenztaribizonylat checks the
 * desk balance for payouts, takes ids from sequences, inserts the header and each line, and shifts
 * the desk's aktualisosszeg by the signed total. It opens and commits a transaction only when it
 * is not called from inside another save. Receipt queries build a WHERE string and pass it to
 * getPenztarbizonylat, which folds joined rows into receipts. Cached lookups are loaded before a
 * reader opens, because a connection allows only one command at a time.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Linq;

namespace BelsaVia
{
    public partial class Adattar
    {
        /// <summary>
        /// Returns the receipt's Sorszam, and gives the new row id through azon. With belsohivas
        /// true the caller owns the transaction, and this method neither begins, commits nor rolls
        /// back. With sorszammal true the Sorszam already on the receipt is stored unchanged.
        /// Without it, a new one is drawn.
        /// </summary>
        internal static int savePenztaribizonylat(Alaposztalyok.Penztarbizonylat bizonylat, bool belsohivas, bool sorszammal, out int azon)
        {
            // Kept null until a transaction is begun, so the catch block can tell whether there is
            // anything to roll back.
            NpgsqlTransaction transaction = null;
            try
            {
                if (!belsohivas)
                {
                    transaction = ConnectionHandler.getConnection(-1).BeginTransaction();
                }

                // Only payouts (Befizetes false) are checked. If the desk holds 5000 and the
                // voucher totals 6000, it throws before anything is written. An equal amount
                // passes.
                if (!bizonylat.Befizetes)
                {
                    Alaposztalyok.Penztar penztar = getPenztarByAzon(bizonylat.Penztar.Azonosito);
                    if (penztar.AktualisOsszeg < bizonylat.TeljesOsszeg)
                    {
                        throw new Exception("Nincs ennyi pénz a pénztárban, nem hozható létre a bizonylat!");
                    }
                }

                // The id is taken before the insert so that every line item can point back to it.
                // PostgreSQL sequence values are not returned on rollback, so a failed save still
                // uses up a number.
                azon = DBCore.Scalar("SELECT nextval('penztaribizonylat_azon_seq')");

                if (!sorszammal)
                {
                    // The serial number depends on both the desk and the direction (in or out). It
                    // is fetched inside the same transaction as the insert.
                    bizonylat.Sorszam = Adattar.getSorszamLockkal(bizonylat.Penztar, bizonylat.Befizetes);
                }

                Ertekek ertekek = new Ertekek();
                ertekek.Add("azon", azon);
                ertekek.Add("befizetes", bizonylat.Befizetes);
                ertekek.Add("befizeto", bizonylat.Befizeto);
                ertekek.Add("befizetoazonosito", bizonylat.Befizetoazonosito);
                ertekek.Add("datum", bizonylat.Datum);
                ertekek.Add("kiallito", bizonylat.Kiallito);
                ertekek.Add("penztarazon", bizonylat.Penztar.Azonosito);
                ertekek.Add("teljesosszeg", bizonylat.TeljesOsszeg);
                ertekek.Add("sorszam", bizonylat.Sorszam);

                // Only the PenztarbizonylatKiadasi subtype sets the sajatfelhasznalas column.
                // Other receipts leave it out of the insert.
                if (bizonylat is Alaposztalyok.PenztarbizonylatKiadasi)
                {
                    ertekek.Add("sajatfelhasznalas", (bizonylat as Alaposztalyok.PenztarbizonylatKiadasi).Sajatfelhasznalas);
                }

                DBCore.ExecuteInsert("penztaribizonylatok", ertekek);

                // Each line gets its own sequence id and is linked to the header through
                // penztaribizonylatazon.
                foreach (Alaposztalyok.PenztarbizonylatTetel item in bizonylat.Tetelek)
                {
                    int tetelAzon = DBCore.Scalar("SELECT nextval('penztaribizonylattetel_azon_seq')");

                    Ertekek ertekek2 = new Ertekek();
                    ertekek2.Add("azon", tetelAzon);
                    ertekek2.Add("hivatkozas", item.Hivatkozas);
                    ertekek2.Add("jogcim", item.Jogcim);
                    ertekek2.Add("osszeg", item.Osszeg);
                    ertekek2.Add("szoveg", item.Szoveg);
                    ertekek2.Add("penztaribizonylatazon", azon);

                    DBCore.ExecuteInsert("penztaribizonylattetelek", ertekek2);
                }

                // The balance change is computed in SQL from the signed total. For a payout of
                // 1250.5 the text may format as "-1250,5" in a comma culture, and the Replace
                // turns it into "-1250.5" so that SQL reads it as a number.
                DBCore.ExecuteUpdate("penztarak", "aktualisosszeg=aktualisosszeg + " + ((bizonylat.Befizetes ? 1 : -1) * bizonylat.TeljesOsszeg).ToString().Replace(',', '.'), "azon=" + bizonylat.Penztar.Azonosito);

                // An inner call (belsohivas) leaves the commit to the caller that began the
                // transaction.
                if (!belsohivas)
                {
                    transaction.Commit();
                }

                // The desk cache is cleared because aktualisosszeg changed. This also happens on
                // inner calls whose outer transaction has not yet committed.
                cache.Invalidate(CachedTables.penztarak);

                return bizonylat.Sorszam;
            }
            catch (Exception ex)
            {
                // Only a transaction begun here is rolled back. For inner calls the rethrown
                // exception lets the caller roll back its own.
                if (!belsohivas && transaction != null)
                {
                    transaction.Rollback();
                }

                // The wrapper is a plain Exception carrying only the inner message, not a
                // DatabaseException.
                throw new Exception("A bizonylat mentése nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Calls the database function getsorszampenztarbizonylat with the desk id and direction.
        /// bool.ToString gives "True" or "False", and PostgreSQL accepts either case as a boolean
        /// literal. Returns -1 if the function yields no row.
        /// </summary>
        private static int getSorszamLockkal(Alaposztalyok.Penztar penztar, bool befizetes)
        {
            using (NpgsqlDataReader dr = DBCore.Query("SELECT getsorszampenztarbizonylat('" + penztar.Azonosito + "'::int, '" + befizetes.ToString() + "'::boolean)"))
            {
                if (dr.Read())
                {
                    // The result column carries the function's name because the SELECT gives it no
                    // alias.
                    return (int)dr["getsorszampenztarbizonylat"];
                }
            }

            return -1;
        }

        /// <summary>
        /// Builds, for each user, a map from Penznem to the Penztar assigned for that currency. The
        /// Penztar value is null when no desk is linked.
        /// </summary>
        internal static Dictionary<Felhasznalo, Dictionary<Alaposztalyok.Penznem, Alaposztalyok.Penztar>> getFelhasznaloPenznemhezPenztar()
        {
            try
            {
                Dictionary<Felhasznalo, Dictionary<Alaposztalyok.Penznem, Alaposztalyok.Penztar>> retval = new Dictionary<Felhasznalo, Dictionary<Alaposztalyok.Penznem, Alaposztalyok.Penztar>>();
                // Each row reads its desk's currency and its user's category and warehouse: they are
                // read first, as after one is added their cache is empty, and reading it inside the
                // open reader below fails (a command already in progress).
                GetPenznemek(); GetJogosultsagKategoriak(); GetRaktarak(false);
                // Left joins keep every mapping row even when the joined desk, currency or user
                // row is missing. The aliases fazon, pazon and ptazon separate the three tables'
                // azon columns.
                using (NpgsqlDataReader dr = DBCore.ExecuteSelect("*, felhasznalok.azon as fazon,penznemek.azon as pazon, penztarak.azon as ptazon", "felhasznalopenznemhezpenztar left join penznemek on penznemek.azon = felhasznalopenznemhezpenztar.penznemazon left join felhasznalok on felhasznalok.azon=felhasznalopenznemhezpenztar.felhasznaloazon left join penztarak on penztarak.azon = penztarazon", string.Empty, true, false, "fazon"))
                {
                    List<Felhasznalo> felhasznalok = new List<Felhasznalo>();

                    while (dr.Read())
                    {
                        Alaposztalyok.Penztar penztar;
                        // A missing desk id and the value -1 are both treated as no desk.
                        if (DBCore.ReadNull(dr["ptazon"]) != null && (int)DBCore.ReadNull(dr["ptazon"]) != -1)
                        {
                            penztar = fillPenztarData(dr, true);
                        }
                        else
                        {
                            penztar = null;
                        }

                        Alaposztalyok.Penznem penznem = FillPenznemData(dr, true);
                        Felhasznalo user = fillUserData(dr, true);

                        // Grouping relies on Felhasznalo equality, because fillUserData builds a
                        // new object for every row.
                        if (!retval.ContainsKey(user))
                        {
                            retval.Add(user, new Dictionary<Alaposztalyok.Penznem, Alaposztalyok.Penztar>());
                        }

                        // Dictionary.Add throws if the same user gets the same Penznem twice. The
                        // catch below turns that into a DatabaseException.
                        retval[user].Add(penznem, penztar);
                    }
                }
                return retval;
            }
            catch (Exception ex)
            {
                throw new DatabaseException("Az adatok lekérése nem sikerült!\n" + ex.Message);
            }
        }

        internal static List<Alaposztalyok.Penztarbizonylat> getPenztarBizonylatok(DateTime dtmTol, DateTime dtmIg, Alaposztalyok.Penztar penztar)
        {
            // Empty strings switch every text filter off.
            return getPenztarBizonylatok(dtmTol, dtmIg, penztar, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        internal static List<Alaposztalyok.Penztarbizonylat> getPenztarBizonylatok(DateTime dtmTol, DateTime dtmIg, Alaposztalyok.Penztar penztar, string befizeto, string hivatkozas, string jogcim, string szoveg, string bizonylatTipusa)
        {
            // -1 switches the sajatfelhasznalas filter off.
            return getPenztarBizonylatok(dtmTol, dtmIg, penztar, befizeto, hivatkozas, jogcim, szoveg, bizonylatTipusa, -1);
        }

        internal static List<Alaposztalyok.Penztarbizonylat> getPenztarBizonylatok(DateTime dtmTol, DateTime dtmIg, Alaposztalyok.Penztar penztar, string befizeto, string hivatkozas, string jogcim, string szoveg, string bizonylatTipusa, int sajatfelhasznalas)
        {
            try
            {
                string where = buildWhereStrForGetPenztarBizonylatok(dtmTol, dtmIg, penztar, befizeto, hivatkozas, jogcim, szoveg, bizonylatTipusa, sajatfelhasznalas);
                return getPenztarbizonylat(where);
            }
            catch (Exception ex)
            {
                throw new DatabaseException("A pénztárbizonylatok lekérése nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Looks up one receipt by id. With no matching row, indexing [0] throws
        /// ArgumentOutOfRangeException, which comes back wrapped as a DatabaseException.
        /// </summary>
        internal static Alaposztalyok.Penztarbizonylat getPenztarBizonylatok(int azon)
        {
            try
            {
                string where = " penztaribizonylatok.azon = " + azon;

                return getPenztarbizonylat(where)[0];
            }
            catch (Exception ex)
            {
                throw new DatabaseException("A pénztárbizonylatok lekérése nem sikerült!\n" + ex.Message);
            }
        }

        internal static Alaposztalyok.Penztarbizonylat getPenztarBizonylatByPbtetel(Alaposztalyok.PenztarbizonylatTetel pbt)
        {
            try
            {
                // The voucher is read after this reader is closed: a second command inside an open
                // reader fails (a command already in progress).
                int bizonylatAzon;
                // Reads the line item row only to get its parent receipt id.
                using (NpgsqlDataReader dr = DBCore.ExecuteSelect("penztaribizonylattetelek", "azon=" + pbt.Azon, false))
                {
                    // A line id with no row raises an error, which the catch block wraps.
                    if (!dr.Read())
                        throw new Exception("Nincs ilyen bizonylat!");
                    bizonylatAzon = (int)dr["penztaribizonylatazon"];
                }
                return getPenztarBizonylatok(bizonylatAzon);
            }
            catch (Exception ex)
            {
                throw new DatabaseException("A pénztárbizonylatok lekérése nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// The join gives one row per line item, so rows are folded into receipts by id. Any read
        /// error is passed on to the caller.
        /// </summary>
        private static List<Alaposztalyok.Penztarbizonylat> getPenztarbizonylat(string where)
        {
            List<Alaposztalyok.Penztarbizonylat> retval = new List<Alaposztalyok.Penztarbizonylat>();
            // The cash desks are read first: after a saved voucher their cache is empty, and
            // reading them inside the open reader below fails (a command already in progress).
            GetPenztarak();
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("*, penztaribizonylattetelek.azon as pbtazon,penztaribizonylatok.azon as pazon ", "penztaribizonylatok left join penztaribizonylattetelek on penztaribizonylatok.azon = penztaribizonylattetelek.penztaribizonylatazon", where, true, false))
            {
                int index = 0;
                try
                {
                    while (dr.Read())
                    {
                        index++;
                        Alaposztalyok.Penztarbizonylat pb = fillPenztarBizonylat(dr);
                        // Rows for one receipt need not be adjacent, so the list is searched each
                        // time. For receipt 7 with items 1 and 2, the first row adds receipt 7
                        // with item 1. The second row finds index 0 and appends item 2, and the
                        // receipt object built from that second row is dropped.
                        int ii = getIndexOfPenztarbizonylat(retval, pb);
                        if (ii != -1)
                        {
                            retval[ii].Tetelek.Add(fillPenztarBizonylattetel(dr));
                        }
                        else
                        {
                            // A receipt with no line items still comes back from the left join
                            // with null item columns, so no line item is read from that row.
                            if (DBCore.ReadNull(dr["pbtazon"]) != null)
                            {
                                pb.Tetelek.Add(fillPenztarBizonylattetel(dr));
                            }
                            retval.Add(pb);
                        }
                    }
                }
                catch (Exception) { throw; }
            }
            return retval;
        }

        private static string buildWhereStrForGetPenztarBizonylatok(DateTime dtmTol, DateTime dtmIg, Alaposztalyok.Penztar penztar, string befizeto, string hivatkozas, string jogcim, string szoveg, string bizonylatTipusa, int sajatfelhasznalas)
        {
            // The lower bound uses only the date part of dtmTol. The upper bound uses dtmIg's full
            // ToString, time included. Both texts follow the current culture's format.
            string retval = "datum >= '" + dtmTol.ToShortDateString() + "' and datum <='" + dtmIg.ToString() + "' ";
            // A desk named "Összes" stands for all desks, so no desk filter is added.
            if (!(penztar.Nev == "Összes"))
            {
                retval += " and penztarazon=" + penztar.Azonosito;
            }
            // Each text filter is added only when it is not empty. A null value is not treated as
            // empty and reaches likeMintaLiteral.
            if (befizeto != string.Empty)
            {
                retval += " and befizeto LIKE " + likeMintaLiteral(befizeto) + " ";
            }
            if (hivatkozas != string.Empty)
            {
                retval += " and hivatkozas LIKE " + likeMintaLiteral(hivatkozas) + " ";
            }
            if (jogcim != string.Empty)
            {
                retval += " and jogcim LIKE " + likeMintaLiteral(jogcim) + " ";
            }
            if (szoveg != string.Empty)
            {
                retval += " and szoveg LIKE " + likeMintaLiteral(szoveg) + " ";
            }

            // "Befizetés" selects receipts with befizetes true. Any other value except "Összes" or
            // empty selects befizetes false.
            if (bizonylatTipusa != "Összes" && bizonylatTipusa != string.Empty)
            {
                retval += " and befizetes=" + (bizonylatTipusa == "Befizetés" ? "true " : "false ");
            }

            if (sajatfelhasznalas != -1)
            {
                // Convert.ToBoolean maps 0 to False and any other number to True, written into the
                // SQL as that text.
                retval += " and sajatfelhasznalas=" + Convert.ToBoolean(sajatfelhasznalas) + " ";
            }
            return retval;
        }

        /// <summary>
        /// Builds a PostgreSQL escape-string literal for a substring match. Backslashes are doubled
        /// for E'' syntax and quotes are doubled. For example, a'b\c becomes E'%a''b\\c%'. Any % or
        /// _ in the text still acts as a LIKE wildcard.
        /// </summary>
        private static string likeMintaLiteral(string szoveg)
        {
            return "E'%" + szoveg.Replace("\\", "\\\\").Replace("'", "''") + "%'";
        }

        /// <summary>
        /// Matches receipts by Azon and returns the first index found, or -1 if none matches.
        /// </summary>
        private static int getIndexOfPenztarbizonylat(List<Alaposztalyok.Penztarbizonylat> retval, Alaposztalyok.Penztarbizonylat pb)
        {
            for (int i = 0; i < retval.Count; i++)
            {
                if (retval[i].Azon == pb.Azon)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Builds a receipt from the current row. Payouts become PenztarbizonylatKiadasi and
        /// receipts with befizetes true become the base type. The desk is resolved from penztarazon
        /// on every row.
        /// </summary>
        private static Alaposztalyok.Penztarbizonylat fillPenztarBizonylat(NpgsqlDataReader dr)
        {
            Alaposztalyok.Penztarbizonylat penztarbizonylat;
            bool befizetes = (bool)DBCore.ReadNull(dr["befizetes"]);

            if (!befizetes)
            {
                bool spf = false;
                // A NULL sajatfelhasznalas is read as false.
                if (DBCore.ReadNull(dr["sajatfelhasznalas"]) != null)
                {
                    spf = (bool)dr["sajatfelhasznalas"];
                }
                penztarbizonylat = new Alaposztalyok.PenztarbizonylatKiadasi(
                (int)dr["pazon"],
                getPenztarByAzon((int)dr["penztarazon"]),
                (int)DBCore.ReadNull(dr["sorszam"]),
                (string)DBCore.ReadNullHelyettUresStr(dr["kiallito"]),
                (string)DBCore.ReadNullHelyettUresStr(dr["befizeto"]),
                (string)DBCore.ReadNullHelyettUresStr(dr["befizetoazonosito"]),
                (DateTime)DBCore.ReadNull(dr["datum"]),
                (double)DBCore.ReadNull(dr["teljesosszeg"]),
                new List<Alaposztalyok.PenztarbizonylatTetel>(),
                spf
                );
            }
            else
            {
                penztarbizonylat = new Alaposztalyok.Penztarbizonylat(
                    (int)dr["pazon"],
                    befizetes,
                    getPenztarByAzon((int)dr["penztarazon"]),
                    (int)DBCore.ReadNull(dr["sorszam"]),
                    (string)DBCore.ReadNullHelyettUresStr(dr["kiallito"]),
                    (string)DBCore.ReadNullHelyettUresStr(dr["befizeto"]),
                    (string)DBCore.ReadNullHelyettUresStr(dr["befizetoazonosito"]),
                    (DateTime)DBCore.ReadNull(dr["datum"]),
                    (double)DBCore.ReadNull(dr["teljesosszeg"]),
                    new List<Alaposztalyok.PenztarbizonylatTetel>()
                    );
            }

            return penztarbizonylat;
        }

        private static Alaposztalyok.PenztarbizonylatTetel fillPenztarBizonylattetel(NpgsqlDataReader dr2)
        {
            // pbtazon is the line item's own id. The plain azon column would be ambiguous, because
            // both joined tables have one.
            int azon = (int)dr2["pbtazon"];
            double osszeg = (double)dr2["osszeg"];

            return new Alaposztalyok.PenztarbizonylatTetel(
                azon,
                (string)DBCore.ReadNullHelyettUresStr(dr2["jogcim"]),
                (string)DBCore.ReadNullHelyettUresStr(dr2["hivatkozas"]),
                (string)DBCore.ReadNullHelyettUresStr(dr2["szoveg"]),
                osszeg
                );
        }

        internal static BindingList<string> getBefizetok()
        {
            // These four lists supply distinct values from one column each, for picking in the
            // user interface.
            return new BindingList<string>(getPenztarSzovegek("befizeto", "penztaribizonylatok"));
        }

        internal static BindingList<string> getSzovegek()
        {
            return new BindingList<string>(getPenztarSzovegek("szoveg", "penztaribizonylattetelek"));
        }

        internal static BindingList<string> getPenztarHivatkozasok()
        {
            return new BindingList<string>(getPenztarSzovegek("hivatkozas", "penztaribizonylattetelek"));
        }

        internal static BindingList<string> getPenztarJogcimek()
        {
            return new BindingList<string>(getPenztarSzovegek("jogcim", "penztaribizonylattetelek"));
        }

        /// <summary>
        /// The list always starts with an empty entry. NULL values read as "" and merge into that
        /// entry, and duplicates are skipped with Contains. After Sort the empty entry comes first,
        /// and the rest follow the current culture's string order.
        /// </summary>
        private static List<string> getPenztarSzovegek(string oszlop, string tabla)
        {
            List<string> retval = new List<string>();
            retval.Add("");
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect(oszlop, tabla, "", true))
            {
                while (dr.Read())
                {
                    string szoveg = (string)DBCore.ReadNullHelyettUresStr(dr[oszlop]);

                    if (!retval.Contains(szoveg))
                    {
                        retval.Add(szoveg);
                    }
                }
            }
            retval.Sort();
            return retval;
        }

        internal static Alaposztalyok.TermekKeszletCsokkentes SaveTermekKeszletCsokkentes(Alaposztalyok.SajatFelhasznalas sajatFelhasznalas)
        {
            // Each typed overload forwards to the base-typed save, which tells the subtypes apart
            // with is checks.
            return SaveTermekKeszletCsokkentes(sajatFelhasznalas as Alaposztalyok.TermekKeszletCsokkentes);
        }

        internal static Alaposztalyok.TermekKeszletCsokkentes SaveTermekKeszletCsokkentes(Alaposztalyok.Selejtezes selejtezes)
        {
            return SaveTermekKeszletCsokkentes(selejtezes as Alaposztalyok.TermekKeszletCsokkentes);
        }

        internal static Alaposztalyok.TermekKeszletCsokkentes SaveTermekKeszletCsokkentes(Alaposztalyok.SzallitoiVisszaru selejtezes)
        {
            return SaveTermekKeszletCsokkentes(selejtezes as Alaposztalyok.TermekKeszletCsokkentes);
        }

        /// <summary>
        /// Always runs in its own transaction. It inserts the header and then, for each item, the
        /// item row, a history entry, the stock removal and the stored average purchase price. Any
        /// failure rolls everything back.
        /// </summary>
        internal static Alaposztalyok.TermekKeszletCsokkentes SaveTermekKeszletCsokkentes(Alaposztalyok.TermekKeszletCsokkentes termekKeszletCsokkentes)
        {
            NpgsqlTransaction transaction = null;
            try
            {
                transaction = ConnectionHandler.getConnection(-1).BeginTransaction();

                int azon = DBCore.Scalar("SELECT nextval('selejtezes_azon_seq')");
                // A subtype not matched below keeps -1 as its serial number.
                int sorszam = -1;

                if (termekKeszletCsokkentes is Alaposztalyok.Selejtezes)
                {
                    // Each subtype draws its serial number from its own series, named by the
                    // string passed here.
                    sorszam = getSorszamLockkalAzonnal("selejtezes", azon);
                }
                else if (termekKeszletCsokkentes is Alaposztalyok.SzallitoiVisszaru)
                {
                    sorszam = getSorszamLockkalAzonnal("szallitoivisszaru", azon);
                }
                else if (termekKeszletCsokkentes is Alaposztalyok.SajatFelhasznalas)
                {
                    sorszam = getSorszamLockkalAzonnal("sajatfelhasznalas", azon);
                }

                Ertekek values = new Ertekek();
                values.Add("datum", termekKeszletCsokkentes.Datum);
                values.Add("felhasznaloazon", termekKeszletCsokkentes.Felhasznalo.Azonosito);
                values.Add("azon", azon);
                values.Add("raktarazon", termekKeszletCsokkentes.Raktar.Azonosito);
                values.Add("sorszam", sorszam);
                // tipus is stored in lowercase, which is what the lower(tipus) filter in the
                // queries compares against.
                values.Add("tipus", termekKeszletCsokkentes.TipusNev().ToLower());

                // partnerazon is written only for a SzallitoiVisszaru that has an Atvevo.
                if(termekKeszletCsokkentes is Alaposztalyok.SzallitoiVisszaru && (termekKeszletCsokkentes as Alaposztalyok.SzallitoiVisszaru).Atvevo != null)
                {
                    values.Add("partnerazon", (termekKeszletCsokkentes as Alaposztalyok.SzallitoiVisszaru).Atvevo.Azonosito);
                }
                DBCore.ExecuteInsert("selejtezesek", values);
                foreach (Alaposztalyok.TermekKeszletCsokkentesTetel tetelDarab in termekKeszletCsokkentes.Tetelek)
                {
                    int tetelAzon = DBCore.Scalar("SELECT nextval('selejtezestetelek_azon_seq')");
                    // The new id is written onto the caller's item object before commit. After a
                    // rollback the object still holds it.
                    tetelDarab.Azon = tetelAzon;

                    Ertekek itemValues = new Ertekek();
                    itemValues.Add("azon", tetelDarab.Azon);
                    itemValues.Add("megjegyzes", tetelDarab.Megjegyzes);
                    itemValues.Add("mennyiseg", tetelDarab.Mennyiseg);
                    itemValues.Add("termekazon", tetelDarab.Termek.Azonosito);
                    itemValues.Add("selejtezesazon", azon);
                    DBCore.ExecuteInsert("selejtezestetelek", itemValues);

                    // The history entry records a negative quantity, the current time and the
                    // logged-in user. Its note is the serial number followed by the item's
                    // Megjegyzes.
                    Alaposztalyok.TermekTortenet ett = new Alaposztalyok.TermekTortenet(-1, tetelDarab.Termek,
                        termekKeszletCsokkentes.TermekTortenetEsemeny(),
                        DateTime.Now,
                        -tetelDarab.Mennyiseg, MainWindow.CurrentApp.User, null, sorszam + " " + tetelDarab.Megjegyzes, termekKeszletCsokkentes.Raktar, null);
                    saveTermekTortenet(ett);

                    // The purchase price is a quantity-weighted average over the stock rows
                    // removed. If rows of 3 and 2 units average 100 and 110, then szum is 520, and
                    // 520 divided by 5 gives 104. A zero Mennyiseg gives NaN or infinity, because
                    // this is double division.
                    var kszSorok = keszletbolKiemel(termekKeszletCsokkentes.Raktar, tetelDarab.Termek, tetelDarab.Mennyiseg, termekKeszletCsokkentes.TipusMegjelenitendo(), -1);
                    double szum = 0;
                    foreach (var kszSor in kszSorok)
                    {
                        szum += kszSor.Mennyiseg * GetBeszerzesiAtlagAr(kszSor.Termekazon);
                    }
                    tetelDarab.BeszerzesiAtlagAr = (szum / tetelDarab.Mennyiseg);
                    // The average is saved onto the item row after the row has been inserted.
                    DBCore.ExecuteUpdate("selejtezestetelek", new Ertekek("beszerzesiatlagar", tetelDarab.BeszerzesiAtlagAr), tetelDarab.Azon);

                    // The stock type passed here follows the object's subtype through
                    // GetKeszletTipusaFromObjektumTipus.
                    Adattar.Keszlet2.KeszletMozgatas(tetelDarab.Termek, termekKeszletCsokkentes.Raktar, GetKeszletTipusaFromObjektumTipus(termekKeszletCsokkentes), tetelDarab.Mennyiseg, true);
                }

                transaction.Commit();
                // Sorszam is set on the object only after a successful commit.
                termekKeszletCsokkentes.Sorszam = sorszam;

                return termekKeszletCsokkentes;
            }
            catch (Exception)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                // Unlike the other methods, the inner error's message is not passed on.
                throw new DatabaseException("A selejtezések mentése nem sikerült!");
            }
        }

        /// <summary>
        /// Any object that is neither SzallitoiVisszaru nor SajatFelhasznalas maps to Selejtezes.
        /// </summary>
        private static Keszlet2.Keszlettipus GetKeszletTipusaFromObjektumTipus(Alaposztalyok.TermekKeszletCsokkentes csokkentes)
        {
            if (csokkentes is Alaposztalyok.SzallitoiVisszaru)
            {
                return Keszlet2.Keszlettipus.Szallitoivisszaru;
            }
            else if (csokkentes is Alaposztalyok.SajatFelhasznalas)
            {
                return Keszlet2.Keszlettipus.Sajatfelhasznalas;
            }
            else return Keszlet2.Keszlettipus.Selejtezes;
        }

        /// <summary>
        /// Queries only the Selejtezes type and rebuilds each result as a Selejtezes object with
        /// the same fields.
        /// </summary>
        internal static List<Alaposztalyok.Selejtezes> GetSelejtezesek(DateTime datetimeTol, DateTime datetimeIg, Felhasznalo selectedFelhasznalo, Alaposztalyok.Raktar selectedRaktar, Alaposztalyok.Termek selectedTermek)
        {
            List<Alaposztalyok.Selejtezes> retval = new List<Alaposztalyok.Selejtezes>();
            List<Alaposztalyok.TermekKeszletCsokkentes> list = GetTermekKeszletCsokkentesek(datetimeTol, datetimeIg, selectedFelhasznalo, selectedRaktar, selectedTermek, Alaposztalyok.TermekTortenetEsemenyek.Selejtezes);

            foreach (var item in list)
            {
                retval.Add(new Alaposztalyok.Selejtezes(item.Azon, item.Felhasznalo, item.Datum, item.Tetelek, item.Raktar, item.Sorszam));
            }

            return retval;
        }

        internal static List<Alaposztalyok.TermekKeszletCsokkentes> GetTermekKeszletCsokkentesek(DateTime datetimeTol, DateTime datetimeIg, Felhasznalo selectedFelhasznalo, Alaposztalyok.Raktar selectedRaktar, Alaposztalyok.Termek selectedTermek)
        {
            // Without an explicit connection, these overloads use
            // ConnectionHandler.getConnection(-1).
            return GetTermekKeszletCsokkentesek(ConnectionHandler.getConnection(-1), datetimeTol, datetimeIg, selectedFelhasznalo, selectedRaktar, selectedTermek);
        }

        internal static List<Alaposztalyok.TermekKeszletCsokkentes> GetTermekKeszletCsokkentesek(NpgsqlConnection connection, DateTime datetimeTol, DateTime datetimeIg, Felhasznalo selectedFelhasznalo, Alaposztalyok.Raktar selectedRaktar, Alaposztalyok.Termek selectedTermek)
        {
            return GetTermekKeszletCsokkentesek(connection, datetimeTol, datetimeIg, selectedFelhasznalo, selectedRaktar, selectedTermek, Alaposztalyok.TermekTortenetEsemenyek.Osszes);
        }

        internal static List<Alaposztalyok.TermekKeszletCsokkentes> GetTermekKeszletCsokkentesek(DateTime datetimeTol, DateTime datetimeIg, Felhasznalo selectedFelhasznalo, Alaposztalyok.Raktar selectedRaktar, Alaposztalyok.Termek selectedTermek, Alaposztalyok.TermekTortenetEsemenyek esemeny)
        {
            return GetTermekKeszletCsokkentesek(ConnectionHandler.getConnection(-1), datetimeTol, datetimeIg, selectedFelhasznalo, selectedRaktar, selectedTermek, esemeny);

        }

        internal static List<Alaposztalyok.TermekKeszletCsokkentes> GetTermekKeszletCsokkentesek(NpgsqlConnection connection, DateTime datetimeTol, DateTime datetimeIg, Felhasznalo selectedFelhasznalo, Alaposztalyok.Raktar selectedRaktar, Alaposztalyok.Termek selectedTermek, Alaposztalyok.TermekTortenetEsemenyek esemeny)
        {
            // Osszes adds no type filter. Any other event compares its lowercased enum name with
            // tipus.
            return GetTermekKeszletCsokkentesek(connection, datetimeTol, datetimeIg, selectedFelhasznalo, selectedRaktar, selectedTermek, esemeny == Alaposztalyok.TermekTortenetEsemenyek.Osszes ? string.Empty : " and lower(tipus) = '" + esemeny.ToString().ToLower() + "' ");
        }

        private static List<Alaposztalyok.TermekKeszletCsokkentes> GetTermekKeszletCsokkentesek(DateTime datetimeTol, DateTime datetimeIg, Felhasznalo selectedFelhasznalo, Alaposztalyok.Raktar selectedRaktar, Alaposztalyok.Termek selectedTermek, string selejtezesreVonatkozoWhere)
        {
            return GetTermekKeszletCsokkentesek(ConnectionHandler.getConnection(-1), datetimeTol, datetimeIg, selectedFelhasznalo, selectedRaktar, selectedTermek, selejtezesreVonatkozoWhere);
        }

        private static List<Alaposztalyok.TermekKeszletCsokkentes> GetTermekKeszletCsokkentesek(NpgsqlConnection connection, DateTime datetimeTol, DateTime datetimeIg, Felhasznalo selectedFelhasznalo, Alaposztalyok.Raktar selectedRaktar, Alaposztalyok.Termek selectedTermek, string selejtezesreVonatkozoWhere)
        {
            try
            {
                // The upper bound is exclusive and moved one day later, so the whole last day is
                // included. For DateTime.MaxValue the day is not added, because AddDays(1) would
                // throw ArgumentOutOfRangeException.
                string where = " datum >='" + datetimeTol.ToShortDateString() + "' and datum <'" + (datetimeIg == DateTime.MaxValue ? datetimeIg : datetimeIg.AddDays(1)).ToShortDateString() + "' ";

                where += " " + selejtezesreVonatkozoWhere;

                if (selectedFelhasznalo != null)
                {
                    where += " and felhasznaloazon=" + selectedFelhasznalo.Azonosito;
                }

                // Raktar.OsszesRaktar stands for all warehouses, so no warehouse filter is added.
                if (selectedRaktar != null && selectedRaktar != Alaposztalyok.Raktar.OsszesRaktar)
                {
                    where += " and raktarazon=" + selectedRaktar.Azonosito;
                }

                if (selectedTermek != null)
                {
                    where += " and termekazon=" + selectedTermek.Azonosito;
                }

                // The matching ids are fetched first, then the full records for those ids, both on
                // the same connection.
                List<int> azonList = KeszletCsokkentesekAzonListatLeker(connection, where);

                return KeszletCsokkentesekeketLeker(connection, azonList);
            }
            catch (Exception ex)
            {
                throw new DatabaseException("A selejtezések lekérdezése nem sikerült!\n" + ex.Message);
            }
        }

    }
}
