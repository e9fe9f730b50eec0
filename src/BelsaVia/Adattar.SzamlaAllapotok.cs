/*
 * Reads and updates invoice-type documents and related rows in PostgreSQL through DBCore, as part
 * of the partial Adattar class. It totals item quantities still on documents of a given type,
 * either per customer for one product or per product for one customer. It locks and unlocks a
 * customer's reservations and records printing, settlement, soft deletion and closing of
 * documents. It saves serial numbers and warranty periods, builds id-based WHERE fragments for
 * filtered queries, and stores a snapshot of a printed invoice with its items and VAT summary
 * rows. Public entry points wrap any failure through DBCore.DBEx with a Hungarian message, and
 * several group their updates in a transaction begun on the connection from
 * ConnectionHandler.getConnection().
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BelsaVia.Szamlak;
using BelsaVia.Nyomtatas;
using BelsaVia.Alaposztalyok;

namespace BelsaVia
{
    public partial class Adattar
    {
        #region Számlák
        /// <summary>
        /// Returns, per customer, how much of a product sits on documents of the given type,
        /// counting the product both directly and as a component of products made from it. The
        /// direct sum comes from one grouped query; then every termekgyartott row that lists this
        /// product as a component is resolved recursively, and that product's per-customer totals
        /// are multiplied by the component quantity and merged in. Example: partner P has 1 of A
        /// directly and 3 of B, where B contains 2 of A, so P gets 1 + 3*2 = 7.
        /// </summary>
        internal static Dictionary<Partner, double> getBizonylatonLevoKeszlet(Termek termek, Szamlatipus tipus)
        {
            try
            {
                Dictionary<Partner, double> Eredmeny = new Dictionary<Partner, double>();
                // The type is concatenated into the text, while {0} is left for string.Format to
                // fill with the product id. For collective invoices and delivery notes, only
                // documents with no closing invoice (szamlaamilezarta still null) are counted, so
                // closed ones drop out.
                string sqlMinta = " select sz.vevoazon, sum(szt.mennyiseg) from szamlak sz, szamlatetelek szt where sz.azon = szt.szamlaazon AND sz.tipus = '" + tipus.ToString() + "'  and szt.termekazon = {0} " + (tipus == Szamlatipus.gyujtoszamla || tipus == Szamlatipus.szallitolevel ? " and szamlaamilezarta is null " : "") + "  group by sz.vevoazon";
                string sql = string.Format(sqlMinta, termek.Azonosito);
                using (NpgsqlDataReader rdr_grp = DBCore.Query(sql))
                {
                    while (rdr_grp.Read())
                    {
                        // GROUP BY vevoazon yields one row per customer, so each key is added once
                        // here. The cast requires the sum to be read back as a double.
                        Eredmeny.Add(getPartnerByAzonosito((int)rdr_grp[0]), (double)rdr_grp[1]);
                    }
                }

                // Rows whose osszetevoazon equals this product describe products that contain it
                // as a component; mennyiseg is how many units of this product one unit of that
                // product contains.
                using (NpgsqlDataReader rdr = DBCore.ExecuteSelect("mennyiseg,termekazon", "termekgyartott", "osszetevoazon = " + termek.Azonosito, true))
                {
                    Dictionary<Termek, double> Osszetevok = new Dictionary<Termek, double>();
                    while (rdr.Read())
                    {
                        Termek osszetevo = GetTermekByAzon((int)rdr["termekazon"]);
                        double mennyiseg = (double)rdr["mennyiseg"];

                        // Recursive call on the containing product with the same document type. It
                        // ends when no termekgyartott row lists the current product as a
                        // component.
                        var hovategysegetszamol = getBizonylatonLevoKeszlet(osszetevo, tipus);

                        // Merges the recursive totals, scaled by the component quantity. Customers
                        // already present are added to, and new ones are inserted.
                        foreach (var item in hovategysegetszamol)
                        {
                            if (Eredmeny.ContainsKey(item.Key))
                            {
                                Eredmeny[item.Key] += item.Value * mennyiseg;

                            }
                            else
                            {
                                Eredmeny.Add(item.Key, item.Value * mennyiseg);
                            }
                        }


                    }
                }
                return Eredmeny;
            }
            catch (Exception ex)
            {
                // Any failure in this call or in a nested recursive call is wrapped here, so an
                // inner error may arrive wrapped at several levels. The null check on termek keeps
                // the message itself from failing.
                throw DBCore.DBEx("A " + tipus.ToString() + "-{e,o}n lévő készlet nem kérhető le ehhez a termékez: " + (termek == null ? null : termek.ToString()), ex);
            }
        }

        /// <summary>
        /// Returns, for one customer, the total quantity per product on documents of the given type
        /// whose kiegyenlitesdatuma is still null. Once kiegyenlitve sets that date, a document's
        /// items leave this total.
        /// </summary>
        internal static Dictionary<Termek, double> getBizonylatonLevoKeszlet(Partner partner, Szamlatipus tipus)
        {
            try
            {
                Dictionary<Termek, double> Eredmeny = new Dictionary<Termek, double>();
                Dictionary<int, double> termekek = new Dictionary<int, double>();

                // The subquery selects the customer's matching document ids, and the outer query
                // sums item quantities per product over those documents.
                using (NpgsqlDataReader rdr_grp = DBCore.Query(string.Format("select termekazon as termekazon, sum(mennyiseg) as mennyiseg from szamlatetelek "
                    + " where szamlaazon IN ( select azon from szamlak where (tipus = '" + tipus.ToString() + "') " +
                    " and vevoazon = {0} "
                    + " and kiegyenlitesdatuma is null"
                    + ") group by termekazon", partner.Azonosito)))
                {
                    while (rdr_grp.Read())
                    {
                        int termekazon = (int)rdr_grp["termekazon"];
                        double mennyiseg = (double)rdr_grp["mennyiseg"];
                        termekek.Add(termekazon, mennyiseg);
                    }
                }
                // Product ids are turned into Termek objects only after the reader is disposed, so
                // GetTermekByAzon runs with no reader open on this query.
                foreach (KeyValuePair<int, double> keyValue in termekek)
                {
                    Eredmeny.Add(GetTermekByAzon(keyValue.Key), keyValue.Value);
                }
                return Eredmeny;
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("Bizományi készlet nem kérhető le ehhez a partnerhez: " + partner.Azonosito.ToString(), ex);
            }
        }

        /// <summary>
        /// Feloldja egy parnerhez tartozó foglalások zárolását
        /// </summary>
        /// <param name="p"></param>
        internal static void foglalasZarolastFelold(Partner p)
        {
            try
            {

                // Only a positive partner id triggers the update; with 0 or a negative id nothing
                // is written and no error is raised.
                if (p.Azonosito > 0)
                {
                    // Clears lockedfoglalas on every szamlak row of this customer, whatever the
                    // document type.
                    DBCore.ExecuteUpdate("szamlak", new Ertekek("lockedfoglalas", null), new Ertekek("vevoazon", p.Azonosito));
                }
            }
            catch (Exception Ex)
            {
                throw DBCore.DBEx("A zárolás feloldása sikertelen", Ex);
            }
        }

        /// <summary>
        /// zárolja egy partner összes foglalását adott ideig
        /// </summary>
        /// <param name="p"></param>
        internal static void foglalasokatZarol(Partner p)
        {
            // The lock length comes from the user settings, and the end time is computed once so
            // every row gets the same value.
            int zarolasIdoPercben = MainWindow.CurrentApp.FelhasznaloiBeallitasok.ZarolasIdoPercben;
            DateTime zarolasVege = DateTime.Now.AddMinutes(zarolasIdoPercben);
            try
            {
                // Looks for any row of the customer whose lock end is still in the future. The
                // current time goes in as text from DateTime.ToString(), so the database has to
                // parse the local format of that string.
                using (NpgsqlDataReader rdr = DBCore.ExecuteSelect("szamlak", "vevoazon = " + p.Azonosito.ToString()
                    + " AND  lockedfoglalas is not null AND lockedfoglalas > '" + DateTime.Now.ToString() + "'", true))
                {
                    if (rdr.HasRows)
                    {
                        // Thrown inside the try, so the caller receives it wrapped by DBEx with
                        // the general locking message.
                        throw new DatabaseException("A partner foglalásai már zárolva vannak!");
                    }
                }
                // Writes the same lock end time to all of the customer's szamlak rows.
                DBCore.ExecuteUpdate("szamlak", new Ertekek("lockedfoglalas", zarolasVege), new Ertekek("vevoazon", p.Azonosito));
            }
            catch (Exception Ex)
            {
                throw DBCore.DBEx("A foglalások zárolása sikertelen", Ex);
            }
        }

        /// <summary>
        /// Az adattárban rögzíti, hány eredeti példányban nyomtatták ki eddig a számlát
        /// </summary>
        /// <param name="szamla"></param>
        internal static void nyomtatva(AbsztraktSzamla szamla)
        {
            try
            {
                // Stores the count already held in EddigKinyomtatvaEredeti. The caller must update
                // that value on the object before calling, because it is not incremented here.
                DBCore.ExecuteUpdate("szamlak", new Ertekek("eddignyomtatvadarab", szamla.EddigKinyomtatvaEredeti), szamla.Azonosito);
            }
            catch (Exception Ex)
            {
                throw DBCore.DBEx("A számla kinyomtatását az adattárban nem sikerült regisztrálni", Ex);
            }
        }
        /// <summary>
        /// Marks the invoice as settled inside a transaction of its own.
        /// </summary>
        internal static void kiegyenlitve(int szamlaAzon, DateTime kiegyenlitesDatuma)
        {
            kiegyenlitve(szamlaAzon, kiegyenlitesDatuma, false);
        }

        /// <summary>
        /// When belsohivas is true, the caller already owns a transaction. No transaction is begun,
        /// committed or rolled back here, and both updates join the caller's work.
        /// </summary>
        internal static void kiegyenlitve(int szamlaAzon, DateTime kiegyenlitesDatuma, bool belsohivas)
        {
            NpgsqlTransaction tr = null;
            try
            {
                if (!belsohivas) tr = ConnectionHandler.getConnection().BeginTransaction();
                // Two separate updates, one for the settled flag and one for the date, kept
                // together by the transaction in the non-internal case.
                DBCore.ExecuteUpdate("szamlak", new Ertekek("kiegyenlitett", "Y"), szamlaAzon);
                DBCore.ExecuteUpdate("szamlak", new Ertekek("kiegyenlitesdatuma", kiegyenlitesDatuma), szamlaAzon);
                if (!belsohivas) tr.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back only the transaction begun in this call. An internal call leaves the
                // caller's transaction to the caller, and the error is rethrown wrapped either
                // way.
                if (!belsohivas) tr.Rollback();
                throw DBCore.DBEx("A számla új állapotát az adattárban nem sikerült regisztrálni", ex);
            }
        }

        /// <summary>
        /// Törli a bizonylatot, mely abban áll, hogy a típusát átírjuk
        /// eredeti_típus_torolve típusra
        /// </summary>
        /// <param name="bizonylat"></param>
        internal static void bizonylatTorlese(AbsztraktSzamla bizonylat)
        {
            // Soft deletion: a document of type X becomes type X_torolve, so queries that filter
            // on tipus = 'X' stop finding it while the row and its items stay in place.
            NpgsqlTransaction tr = null;
            try
            {
                tr = ConnectionHandler.getConnection().BeginTransaction();
                DBCore.ExecuteUpdate("szamlak", new Ertekek("tipus", bizonylat.Tipus.ToString() + "_torolve"), bizonylat.Azonosito);
                tr.Commit();
            }
            catch (Exception ex)
            {
                tr.Rollback();
                throw DBCore.DBEx("A bizonylatot nem sikerült törölni", ex);
            }
        }



        /// <summary>
        /// Records which invoice closed the proforma. For gyujtoszamla and szallitolevel, a set
        /// szamlaamilezarta is what removes a document from the per-product totals above.
        /// </summary>
        internal static void proformaLezarva(Proforma proforma, Szamla amiLezarta)
        {
            try {
                DBCore.ExecuteUpdate("szamlak", new Ertekek("szamlaamilezarta", amiLezarta.Azonosito), proforma.Azonosito);
            } catch ( Exception Ex) {
                throw DBCore.DBEx("A proforma lezárását az adattárban nem sikerült regisztrálni", Ex);
            }
        }
        /// <summary>
        /// Same closing record for a price quote, written to the same szamlaamilezarta column of
        /// szamlak.
        /// </summary>
        internal static void arajanlatLezarva(Arajanlat arajanlat, Szamla amiLezarta)
        {
            try
            {
                DBCore.ExecuteUpdate("szamlak", new Ertekek("szamlaamilezarta", amiLezarta.Azonosito), arajanlat.Azonosito);
            }
            catch (Exception Ex)
            {
                throw DBCore.DBEx("A proforma lezárását az adattárban nem sikerült regisztrálni", Ex);
            }
        }
        /// <summary>
        /// This overload takes a worksheet and writes to munkalapok instead: the closed flag, the
        /// closing invoice id and its full serial number. These are three separate updates with no
        /// transaction of their own.
        /// </summary>
        internal static void arajanlatLezarva(Munkalap munkalap, Szamla amilezarta)
        {
            try
            {
                DBCore.ExecuteUpdate("munkalapok", new Ertekek("lezart", true), munkalap.Azonosito);
                DBCore.ExecuteUpdate("munkalapok", new Ertekek("szamlaazon", amilezarta.Azonosito), munkalap.Azonosito);
                DBCore.ExecuteUpdate("munkalapok", new Ertekek("szamlasorszam", amilezarta.SorszamTeljes), munkalap.Azonosito);
            }
            catch (Exception Ex)
            {
                throw DBCore.DBEx("A proforma lezárását az adattárban nem sikerült regisztrálni", Ex);
            }
        }
        #endregion

        #region Garanciaidőhöz szükséges módosítások
        /// <summary>
        /// In one transaction, stores each item's serial numbers and warranty period, then flags
        /// the invoice as having its warranty letter. A failure at any step rolls back every update
        /// made in the call.
        /// </summary>
        internal static void saveGyariszamok(Szamla szamla)
        {
            NpgsqlTransaction tr = null;
            try
            {
                tr = ConnectionHandler.getConnection().BeginTransaction();
                foreach (SzamlaTetel kitetel in szamla.Tetelek)
                {
                    //az értespapírhoz szér kell garanciaidot is alakítani!
                    Ertekek ertekek = new Ertekek();
                    // list2string gives null for a null or empty list, so an item without serial
                    // numbers gets null rather than an empty string.
                    ertekek.Add("gyariszamok", list2string(kitetel.GyariSzamokList));
                    // An empty or null warranty text is stored as "0".
                    ertekek.Add("garanciaidotartam", string.IsNullOrEmpty(kitetel.Tetel.Garancia) ? "0" : kitetel.Tetel.Garancia);
                    DBCore.ExecuteUpdate("szamlatetelek", ertekek, kitetel.Azonosito);
                }

                //garancia megvolt
                DBCore.ExecuteUpdate("szamlak", new Ertekek("garancialevelmegvolt", "Y"), szamla.Azonosito);
                tr.Commit();
            }
            catch (Exception ex)
            {
                tr.Rollback();
                throw DBCore.DBEx("A gyári számok mentése sikertelen", ex);
            }
        }

        /// <summary>
        /// Joins the strings with the literal marker __SEPARATOR__ between them. Example:
        /// ["A1","B2"] gives "A1__SEPARATOR__B2", and a single item comes back unchanged. It
        /// returns null for a null or empty list.
        /// </summary>
        internal static string list2string(List<String> list)
        {
            if (list == null || list.Count < 1)
            {
                return null;
            }

            string SEPARATOR = "__SEPARATOR__";
            StringBuilder sb = new StringBuilder();
            foreach (String item in list)
            {
                sb.Append(item);
                sb.Append(SEPARATOR);
            }
            // Every item is followed by the marker, so cutting the last marker's length off the
            // end leaves it only between items.
            return sb.ToString().Substring(0, sb.Length - SEPARATOR.Length);
        }
        #endregion

        #region Szűrő lekérdezési metódusok


        /// <summary>
        /// Összeszedi egy string láncba a termékazonokat
        /// A pl, sor végéről levágja a , vesszőt
        /// </summary>
        /// <param name="termekAzonok"></param>
        /// <returns></returns>
        private static string createWhereForTermekezaonok(List<int> termekAzonok)
        {
            // Example: [3,7] builds "3,7," and returns "(3,7)". An empty list returns "()",
            // because concatenating null adds nothing.
            string Result = string.Empty;
            foreach (int azon in termekAzonok) 
            {
                Result += azon + ",";
            }
            return "(" + (Result == string.Empty ?  null : Result.Substring(0, Result.Length - 1)) + ")";
        }

        /// <summary>
        /// Reads the items of the order with id p as product-to-quantity pairs. Items with no
        /// termekazon get a new Termek filled from the row's own cikkszam, nev, gyarikod and
        /// optional unit; the rest are loaded by id.
        /// </summary>
        private static Dictionary<Termek, double> getRendelesTetelek(int p)
        {
            Dictionary<Termek, double> Result = new Dictionary<Termek, double>();
            using (NpgsqlDataReader rdr = DBCore.ExecuteSelect("rendelestetelek", "rendelesazon = " + p.ToString(), true))
            {
                while (rdr.Read())
                {
                    Termek termek = null;
                    double mennyiseg = (double)rdr["mennyiseg"];
                    if (DBCore.ReadNull(rdr["termekazon"]) == null) {
                        termek = new Termek();
                        termek.Cikkszam = (string) DBCore.ReadNull(rdr["cikkszam"]);
                        termek.Megnevezes = (string)DBCore.ReadNull(rdr["nev"]);
                        termek.GyariKod = (string)DBCore.ReadNull(rdr["gyarikod"]);
                        // The unit is looked up only when the row has one, so ad-hoc products may
                        // have no MennyisegiEgyseg.
                        if (DBCore.ReadNull(rdr["mennyisegiegysegazon"]) != null)
                        {
                            termek.MennyisegiEgyseg = GetMennyisegiEgysegByAzon((int)rdr["mennyisegiegysegazon"]);
                        }
                            
                        
                    }
                    else
                    {
                        termek = GetTermekByAzon((int)rdr["termekazon"]);
                    }
                    // Dictionary.Add throws if the same Termek key comes up twice.
                    Result.Add(
                        termek,
                        mennyiseg
                        );
                    
                }
            }
            return Result;
        }

        /// <summary>
        /// Turns the product filter into a WHERE string and fetches every matching termekek id,
        /// passing teljesLista as true.
        /// </summary>
        private static List<int> GetTermekAzonokFromTermekSzuro(TermekSzuro szuro)
        {
            //szűrés
            string where = BuildWhereStrForGetTermekek(szuro);
            return GetAzonok(ConnectionHandler.getConnection(), where, "termekek", true);


        }


        /// <summary>
        /// Összeállít egy where stringget megadott tábla azonosítókra
        /// </summary>
        /// <param name="table"></param>
        /// <param name="teljesLista"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        private static string azonokSzerinitLimitesWhere(string table, string @where, bool teljesLista = false)
        {
            // Same as the overload below, using the connection returned by
            // ConnectionHandler.getConnection().
            return azonokSzerinitLimitesWhere(ConnectionHandler.getConnection(), table, where, teljesLista);
        }

        /// <summary>
        /// Összeállít egy where stringget megadott tábla azonosítókra
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="table"></param>
        /// <param name="teljesLista"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        private static string azonokSzerinitLimitesWhere(NpgsqlConnection connection, string table, string @where, bool teljesLista = false)
        {
            // With no condition and a row limit of SOROK_LIMIT_NINCS or no settings available, an empty
            // string is returned, so no id filter is applied at all.
            if (String.IsNullOrEmpty(where))
            {
                // Settings count as absent when either the app or its user settings are null.
                if (MainWindow.CurrentApp == null || MainWindow.CurrentApp.FelhasznaloiBeallitasok == null || 
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit == FelhasznaloiBeallitasok.SOROK_LIMIT_NINCS)
                {
                    return String.Empty;
                }
              
            }
            // When a condition is given, or a row limit is set, the matching ids are read first.
            // The condition is then replaced by an explicit id list, and teljesLista is passed on
            // to DBCore.ExecuteSelect.
            List<int> azonok = GetAzonok(connection, where, table, teljesLista);
            where = BuildWhereStringForAzonok(azonok, table);
            return where;
        }

        /// <summary>
        /// Runs one select of the azon column on the given table and connection, returning the ids
        /// in the order the reader yields them.
        /// </summary>
        private static List<int> GetAzonok(NpgsqlConnection connection, string where, string table, bool teljesLista)
        {
            List<int> azonok = new List<int>();
            using (NpgsqlDataReader rdr = DBCore.ExecuteSelect("azon", table, where, teljesLista, true, String.Empty, connection))
            {
                while (rdr.Read())
                {
                    azonok.Add((int)rdr["azon"]);
                }
            }

            return azonok;
        }

        /// <summary>
        /// Example: ids [5,9] with table "termekek" give "termekek.azon IN ( 5,9)". The table
        /// prefix is included so the fragment can be used where the column name needs qualifying.
        /// </summary>
        private static string BuildWhereStringForAzonok(List<int> azonok, string table)
        {
            if (azonok.Count <= 0)
            {
                // An empty id list yields the always-false condition, so the outer query returns
                // no rows instead of containing an empty IN list.
                return " false ";
            }

            string where = "";
            where += table +".azon IN ( ";
            foreach (int azon in azonok)
            {
                where += azon + ",";
            }
            // Drops the trailing comma that follows the last id.
            return where.Substring(0, where.Length - 1) + ")";
        }

        #endregion

        #region Nyomtatás - adatbázisba írás
        /// <summary>
        /// Stores the printed image of an invoice: one header row in nyomtatottszamlak, then one
        /// row per displayed item, then one row per VAT summary line, all keyed by szamlaazon.
        /// There is no transaction here, and any failure is wrapped with the print-image message.
        /// </summary>
        internal static void SaveNyomtatottSzamla(Szamla szamla)
        {
            try
            {
                NyomtatottSzamla prnsz = szamla.NyomtatottSzamla;
                Ertekek ertekek = new Ertekek();

                ertekek.Add("szamlaazon", szamla.Azonosito);

                //címsor részletei
                ertekek.Add("fizmod", prnsz.Cimsor.FizetesiMod);
                ertekek.Add("fizhatarido", prnsz.Cimsor.FizHat);
                ertekek.Add("kelt", prnsz.Cimsor.Kelt);
                ertekek.Add("sorszam", prnsz.Cimsor.Sorszam);
                ertekek.Add("teljesites", prnsz.Cimsor.Teljesites);
                ertekek.Add("sorszamszam", prnsz.Cimsor.SorszamSzam);

                //megjegyzés
                ertekek.Add("megjegyzes", prnsz.Megjegyzes);
                ertekek.Add("extramegjegyzes", prnsz.ExtraMegjegyzes);

                //összesítő
                ertekek.Add("osszadoalap", prnsz.Osszegzes.AdoalapOsszesen);
                ertekek.Add("osszafa", prnsz.Osszegzes.AfaOsszesen);
                ertekek.Add("osszengedmenyertek", prnsz.Osszegzes.EngedmenyErtekOsszesen);
                ertekek.Add("osszengedmenyszazalek", prnsz.Osszegzes.EngedmenySzazalekSzamlara);
                ertekek.Add("osszfizetendo", prnsz.Osszegzes.Fizetendo);
                ertekek.Add("ossznettoertek", prnsz.Osszegzes.NettoErtekOsszesen);
                ertekek.Add("oldalszam", prnsz.Osszegzes.Oldalszam);

                //számla kiállító
                ertekek.Add("kiallitoadoszam", prnsz.SzamlaKiallito.Adoszam);
                ertekek.Add("kiallitoadoszameu", prnsz.SzamlaKiallito.AdoszamEU);
                ertekek.Add("kiallitoirszam", prnsz.SzamlaKiallito.Irszam);
                ertekek.Add("kiallitonev", prnsz.SzamlaKiallito.Nev);
                ertekek.Add("kiallitoszamlaszam", prnsz.SzamlaKiallito.Szamlaszam);
                ertekek.Add("kiallitoszamlavezeto", prnsz.SzamlaKiallito.Szamlavezeto);
                // Per its own comment, the public-space name column holds the street with the
                // house number.
                ertekek.Add("kiallitoutcahazszam", prnsz.SzamlaKiallito.Kozteruletneve); //UTCA + SZÁM
                ertekek.Add("kiallitokozteruletjellege", prnsz.SzamlaKiallito.Kozteruletjellege);
                ertekek.Add("kiallitohazszam", prnsz.SzamlaKiallito.Hazszam);
                ertekek.Add("kiallitoepulet", prnsz.SzamlaKiallito.Epulet);
                ertekek.Add("kiallitoemelet", prnsz.SzamlaKiallito.Emelet);
                ertekek.Add("kiallitoajto", prnsz.SzamlaKiallito.Ajto);
                ertekek.Add("kiallitoorszag", prnsz.SzamlaKiallito.Orszag);
                ertekek.Add("kiallitovaros", prnsz.SzamlaKiallito.Varos);
                ertekek.Add("email", prnsz.SzamlaKiallito.Emailcim);
                ertekek.Add("telefon", prnsz.SzamlaKiallito.Telefonszam);
                ertekek.Add("weblap", prnsz.SzamlaKiallito.Weblapcim);

                //Számla kinézete
                ertekek.Add("szamlakinezet", prnsz.Szamlakinezet);

                //vevő
                ertekek.Add("vevoirszam", prnsz.Vevo.Irszam);
                ertekek.Add("vevonev", prnsz.Vevo.Nev);
                ertekek.Add("vevoutcahazszam", prnsz.Vevo.UtcaHazszam);
                ertekek.Add("vevovaros", prnsz.Vevo.Varos);
                ertekek.Add("vevoadoszam", prnsz.Vevo.Adoszam);
                // The boolean is stored as the character 'Y' or 'N'.
                ertekek.Add("alanyiadomentes", prnsz.Vevo.alanyiAdoMentes ? 'Y' : 'N');
                ertekek.Add("vevotelefon", prnsz.Vevo.telefon);
                // The enum is stored by its name.
                ertekek.Add("afatipus", prnsz.Vevo.AdoalanyTipus.ToString());

                //szállítás
                ertekek.Add("szallitasiCegnev", prnsz.Vevo.SzallitasiCegnev);
                ertekek.Add("szallitasiNev", prnsz.Vevo.SzallitasiNev);
                ertekek.Add("szallitasiVaros", prnsz.Vevo.SzallitasiVaros);
                ertekek.Add("szallitasiIrszam", prnsz.Vevo.SzallitasiIszam);
                ertekek.Add("szallitasiUtca", prnsz.Vevo.SzallitasiUtca);

                ertekek.Add("penznemazon", prnsz.Penznem.Azonosito);
                ertekek.Add("tizedesjegyek", prnsz.Tizedesjegyek);

                ertekek.Add("nyelv", prnsz.Nyelv.NyelvNeve);

                //nyomtitási beállítások
                ertekek.Add("nyomtatandoosszpeldany", prnsz.NyomtatandoOsszPeldany);
                // The print type is stored as its enum name in lower case, while the item print
                // type on the next line keeps its original casing.
                ertekek.Add("nyomtatastipus", prnsz.NyomtatasTipus.ToString().ToLower());
                ertekek.Add("szamlatetelnyomtatasitipus", prnsz.SzamlaTetelNyomtatasiTipus.ToString());
                ertekek.Add("szamlavegimegjegyzeskoversege", prnsz.SzamlaVegiMegjegyzesKoversege);
                ertekek.Add("szamlavegimegjegyzesnagysaga", prnsz.SzamlaVegiMegjegyzesNagysaga);
                ertekek.Add("szamlavegimegjegyzessorhossza", prnsz.SzamlaVegiMegjegyzesSorHossza);
                // The alternate currency and its value come from the invoice itself, not from the
                // print snapshot.
                ertekek.Add("maspenznem", szamla.maspenznem);
                ertekek.Add("maspenznemertek", szamla.maspenznemErtek);

                // The header row is inserted first, before the item and summary rows that
                // reference the invoice.
                DBCore.ExecuteInsert("nyomtatottszamlak", ertekek);
                AddMegjelenitettSzamlaTetelek(szamla.Azonosito, prnsz);
                AddMegjelenitettSzamlaOsszegzesek(szamla.Azonosito, prnsz);
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("A számla nyomtatási képe nem menthető az adatbázisba", ex);
            }
        }

        /// <summary>
        /// Writes one nyomtatottosszegzesek row per summary entry, each with a separate insert.
        /// </summary>
        private static void AddMegjelenitettSzamlaOsszegzesek(int szamlaAzon, NyomtatottSzamla prnsz)
        {
            foreach (OsszegzesTetel tetel in prnsz.Osszegzes.OsszegzesLista)
            {
                Ertekek ertekek = new Ertekek();
                ertekek.Add("szamlaazon", szamlaAzon);
                ertekek.Add("afakulcs", tetel.Afakulcs);
                ertekek.Add("nettoertek", tetel.NettoErtek);
                ertekek.Add("engedmeny", tetel.Engedmeny);
                ertekek.Add("nettoosszesen", tetel.NettoOsszesen);
                ertekek.Add("afaosszesen", tetel.AfaOsszesen);
                ertekek.Add("bruttoertek", tetel.BruttoErtek);
                DBCore.ExecuteInsert("nyomtatottosszegzesek", ertekek);
            }
        }

        /// <summary>
        /// Builds all item rows first and passes the whole list to the list overload of
        /// DBCore.ExecuteInsert.
        /// </summary>
        private static void AddMegjelenitettSzamlaTetelek(int szamlaAzon, NyomtatottSzamla prnsz)
        {
            List<Ertekek> tombErtekek = new List<Ertekek>();

            foreach (MegjelenitettSzamlaTetel tetel in prnsz.Szamlatetelek)
            {
                Ertekek ertekek = new Ertekek();

                ertekek.Add("szamlaazon", szamlaAzon);
                ertekek.Add("afa", tetel.Afa);
                ertekek.Add("afastr", tetel.Afastr);
                ertekek.Add("afaertek", tetel.AfaErtek);
                ertekek.Add("bruttoertek", tetel.BruttoErtek);
                ertekek.Add("cikkszam", tetel.Cikkszam);
                ertekek.Add("megjegyzes", tetel.Megjegyzes);
                ertekek.Add("megnevezes", tetel.Megnevezes);
                ertekek.Add("mennyegyseg", tetel.MennyEgyseg);
                ertekek.Add("mennyiseg", tetel.Mennyiseg);
                ertekek.Add("nettoegysegar", tetel.NettoEgysegar);
                ertekek.Add("bruttoegysegar", tetel.BruttoEgysegar);
                ertekek.Add("nettoertek", tetel.NettoErtek);
                ertekek.Add("sorszam", tetel.Sorszam);
                ertekek.Add("vtszszj", tetel.Vtszszj);
                // An infinite discount, positive or negative, is stored as int.MinValue instead of
                // the infinite value.
                ertekek.Add("kedvezmeny", double.IsInfinity(tetel.Kedvezmeny) ? int.MinValue : tetel.Kedvezmeny);
                ertekek.Add("szamlatetelazon", tetel.SzamlatetelAzon);
                ertekek.Add("nettoeredetilistaar", tetel.NettoEredetiAr);
                ertekek.Add("termekdijeredeti", tetel.TermekdijEredeti);
                ertekek.Add("bruttoeredetilistaar", tetel.BruttoEredetiListaar);
                ertekek.Add("gyarikod", tetel.GyariKod);
                ertekek.Add("vonalkod", tetel.Vonalkod);

                tombErtekek.Add(ertekek);
            }
            DBCore.ExecuteInsert("nyomtatottszamlatetelek", tombErtekek);
        }
        #endregion
    }
}
