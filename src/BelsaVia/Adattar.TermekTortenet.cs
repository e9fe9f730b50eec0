/*
 * Records product history rows and reads them back, fetches currency exchange rates from the MNB
 * web service, loads the shared static cache with retries, maintains the VAT key table, and
 * exposes shop data. The history query merges four row sources into one column shape and can be
 * limited by product, warehouse, event and date, optionally against a closed-period connection
 * that is switched back afterwards. Rate fetching is asynchronous: each request completes in a
 * handler that parses the XML, stores the rate and notifies the form through the static friss
 * delegate. Reads of VAT keys and shop data go through the static cache, and every VAT write
 * invalidates it.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using BelsaVia.Alaposztalyok;

namespace BelsaVia
{
    public partial class Adattar
    {
        #region termektortenet
        /// <summary>
        /// Termék történet mentése
        /// </summary>
        /// <param name="tt">A történet objektum, amit lementünk</param>
        internal static void saveTermekTortenet(Alaposztalyok.TermekTortenet tt)
        {
            try
            {
                // Only the columns whose related object is set are added, so a missing partner,
                // reference or warehouse leaves that column out of the insert instead of failing
                // on a null member.
                Ertekek ert = new Ertekek();
                ert.Add("esemeny", tt.Esemeny.ToString());
                // The date is written as culture-dependent short date and short time text, so the
                // seconds of Datum are not kept in the stored value.
                ert.Add("datum", tt.Datum.ToShortDateString() + " " + tt.Datum.ToShortTimeString());
                ert.Add("mennyiseg", tt.Mennyiseg);
                ert.Add("felhasznaloazon", tt.Felhasznalo.Azonosito);
                ert.Add("termekazon", tt.Termek.Azonosito);
                if (tt.Partner != null) ert.Add("partnerazon", tt.Partner.Azonosito);
                if (tt.Hivatkozas != null) ert.Add("hivatkozas", tt.Hivatkozas);
                if (tt.Raktar != null) ert.Add("raktarazon", tt.Raktar.Azonosito);
                if (tt.Raktar2 != null) ert.Add("raktarazon2", tt.Raktar2.Azonosito);
                DBCore.ExecuteInsert("termektortenet", ert);
            }
            catch (Exception ex)
            {
                // Any failure, including a null Felhasznalo or Termek, is rethrown as
                // DatabaseException carrying only the original message text.
                throw new DatabaseException("A történet mentése nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Termék történet lekérése
        /// </summary>
        /// <param name="t">A termék, aminek a történetét kérjük (ha null, akkor az összes termék)</param>
        /// <param name="r">Ha nem null, akkor a történet adatai úgy módosulnak, hogy csak az adott raktárból kivett vagy oda belépő adatként jelennek meg</param>
        /// <returns>Termék történet listája</returns>
        internal static List<Alaposztalyok.TermekTortenet> getTermekTortenete(Alaposztalyok.Termek t, Alaposztalyok.Raktar r = null, Alaposztalyok.Zaras zaras = null)
        {
            // The fixed 1990 to 2200 range stands in for no date limit at all.
            return getTermekTortenete(t, new DateTime(1990, 1, 1), new DateTime(2200, 1, 1), r, zaras);
        }

        /// <summary>
        /// Termék történet lekérése
        /// </summary>
        /// <param name="t">A termék, aminek a történetét kérjük (ha null, akkor az összes termék)</param>
        /// <param name="tol">Lekérdezés kezdodatuma</param>
        /// <param name="ig">Lekérdezés végdatuma</param>
        /// <param name="r">Ha nem null, akkor a történet adatai úgy módosulnak, hogy csak az adott raktárból kivett vagy oda belépő adatként jelennek meg</param>
        /// <returns>Termék történet listája</returns>
        internal static List<Alaposztalyok.TermekTortenet> getTermekTortenete(Alaposztalyok.Termek t, DateTime tol, DateTime ig, Alaposztalyok.Raktar r = null, Alaposztalyok.Zaras zaras = null)
        {
            // Osszes is the value that the main overload treats as no event filter.
            return getTermekTortenete(t, tol, ig, r, Alaposztalyok.TermekTortenetEsemenyek.Osszes, zaras);
        }

        /// <summary>
        /// Termék történet lekérése
        /// </summary>
        /// <param name="t">A termék, aminek a történetét kérjük (ha null, akkor az összes termék)</param>
        /// <param name="tol">Lekérdezés kezdodatuma</param>
        /// <param name="ig">Lekérdezés végdatuma</param>
        /// <param name="r">Ha nem null, akkor a történet adatai úgy módosulnak, hogy csak az adott raktárból kivett vagy oda belépő adatként jelennek meg</param>
        /// <param name="esemeny">Csak ezzel az esemennyel visszatérnő termékek</param>
        /// <returns>Termék történet listája</returns>
        internal static List<Alaposztalyok.TermekTortenet> getTermekTortenete(Alaposztalyok.Termek t, DateTime tol, DateTime ig, Alaposztalyok.Raktar r, Alaposztalyok.TermekTortenetEsemenyek esemeny, Alaposztalyok.Zaras zaras = null)
        {
            // The upper bound is the day after ig at midnight and is compared with <=, and the
            // time of day is dropped from both bounds, so all of day ig is included; for ig on the
            // 10th the bound is the 11th 00:00, which itself also matches.
            string toStr = ig.AddDays(1).ToString("yyyy-MM-dd"), fromStr = tol.ToString("yyyy-MM-dd");
            // Each row reads its user and warehouses: they are read first, as after a user or a
            // warehouse is added their cache is empty, and reading it inside the open reader below
            // fails (a command already in progress).
            GetRaktarak(false); GetFelhasznalok();
            // A closing with a positive Azon switches queries to that closed period's connection;
            // the finally block switches back whenever zaras is not null.
            if (zaras != null && zaras.Azon > 0)
            {
                DBCore.ConnectionHandler.ChangeConnectionToZart(zaras);
            }
            try
            {
                List<Alaposztalyok.TermekTortenet> ret = new List<Alaposztalyok.TermekTortenet>();
                string raktarWhere = "", termekWhere = "", esemenyWhere = "";
                // The warehouse filter is used inside the first branch and again on the outer
                // query, where it matches the raktarazon each branch chose, so for a move only the
                // leg leaving or entering that warehouse survives.
                if (r != null)
                    raktarWhere = " AND raktarazon=" + r.Azonosito.ToString();
                if (t != null)
                    termekWhere = " AND termekazon=" + t.Azonosito.ToString();
                // The event filter compares against the enum name, the same text
                // saveTermekTortenet stores.
                if (esemeny != Alaposztalyok.TermekTortenetEsemenyek.Osszes)
                    esemenyWhere = " AND esemeny='" + esemeny.ToString() + "' ";

                // Ordinary history rows exclude moves and receipts, which come from their own
                // tables instead: receipts from non-deleted purchases, and each move twice, once
                // with negated quantity from the source warehouse and once positive into the
                // target, with the other warehouse in raktarazon2. A receipt reference reads for
                // example 'Bizonylatszám: nincs (7)' when the document number is null or empty and
                // sorszam is 7. UNION drops identical rows, and the outer query applies the event
                // and warehouse filters and sorts newest first.
                string sql = @"SELECT * FROM ( SELECT 
  esemeny,
  datum,
  partnerazon,
  partnerek.nev as partnernev,
  mennyiseg,
  raktarazon,
  hivatkozas,
  felhasznaloazon, 
  termekek.azon as termekazon,
  termekek.megnevezes as termeknev,
  termekek.cikkszam as cikkszam,
  raktarazon2,
  null as ellenorizte,
  null as megtalalt
FROM termektortenet
LEFT JOIN termekek ON termekek.azon=termektortenet.termekazon
LEFT JOIN felhasznalok ON felhasznalok.azon=termektortenet.felhasznaloazon
LEFT JOIN partnerek ON partnerek.azon=partnerazon
WHERE termektortenet.datum>= '" + fromStr + @"' AND termektortenet.datum<='" + toStr + @"' " + termekWhere + raktarWhere + esemenyWhere + @"  AND esemeny NOT IN ('MozgatasRaktarakKozott','Bevetelezes')

UNION

SELECT
  'Bevetelezes' as esemeny,
  datum as datum,
  null as partnerazon,
  null as partnernev,
  mennyiseg,
  raktarazon as raktarazon,
  ('Bizonylatszám: ' || COALESCE(NULLIF(bizonylatszam, ''), 'nincs') || ' (' || sorszam || ')' )  as hivatkozas,
  felhasznalok.azon as felhasznaloazon,
  termekek.azon as termekazon,
  termekek.megnevezes as termeknev,
  termekek.cikkszam as cikkszam,
  null as raktarazon2,
  0, -- Ellenőrizte
  0  -- Megtalált

FROM beszerzestorzs
LEFT JOIN beszerzesek ON beszerzesek.beszerzestorzsazon=beszerzestorzs.azon
LEFT JOIN termekek ON termekek.azon=termekazon
LEFT JOIN felhasznalok ON felhasznalok.azon=felhasznaloazon
WHERE datum>= '" + fromStr + @"' AND datum<='" + toStr + @"' " + termekWhere + @" AND beszerzesek.torolt=false


UNION

SELECT
  'MozgatasRaktarakKozott' as esemeny,
  mikor as datum,
  null as partnerazon,
  null as partnernev,
  -mennyiseg,
  raktarazon_honnan as raktarazon,
  megjegyzes as hivatkozas,
  felhasznalok.azon as felhasznaloazon,
  termekek.azon as termekazon,
  termekek.megnevezes as termeknev,
  termekek.cikkszam as cikkszam,
  raktarazon_hova as raktarazon2,
  ellenorizte,
  megtalalt

FROM mozgatasraktarakkozott
LEFT JOIN termekek ON termekek.azon=termekazon
LEFT JOIN felhasznalok ON felhasznalok.username=ki
WHERE mikor>= '" + fromStr + @"' AND mikor<='" + toStr + @"' " + termekWhere + @"

UNION

SELECT
  'MozgatasRaktarakKozott' as esemeny,
  mikor as datum,
  null as partnerazon,
  null as partnernev,
  mennyiseg,
  raktarazon_hova as raktarazon,
  trim( from concat(megjegyzes, CASE WHEN  ellenorizte>0 THEN ' Megtalált:' || megtalalt || ' (' ||(SELECT username FROM felhasznalok WHERE azon=ellenorizte)||') ' ELSE '' END) ) as hivatkozas,
  felhasznalok.azon as felhasznaloazon,
  termekek.azon as termekazon,
  termekek.megnevezes as termeknev,
  termekek.cikkszam as cikkszam,
  raktarazon_honnan as raktarazon2,
  ellenorizte,
  megtalalt

FROM mozgatasraktarakkozott
LEFT JOIN termekek ON termekek.azon=termekazon
LEFT JOIN felhasznalok ON felhasznalok.username=ki
WHERE mikor>= '" + fromStr + @"' AND mikor<='" + toStr + @"' " + termekWhere + @"  ) as FOO WHERE  true " + esemenyWhere + raktarWhere + " ORDER BY datum DESC ";

                // The reader stays open for the whole loop, which is why users and warehouses were
                // loaded before the query.
                using (NpgsqlDataReader reader = DBCore.Query(sql))
                {
                    while (reader.Read())
                    {
                        // A null felhasznaloazon leaves the user of that row empty.
                        Felhasznalo fe = null;
                        if (reader["felhasznaloazon"] != DBNull.Value)
                            fe = getFelhasznaloByAzon((int)reader["felhasznaloazon"]);

                        Partner pa = null;
                        if (reader["partnerazon"] != DBNull.Value)
                        {
                            // The partner carries only its name; the other fields are blank or
                            // zero because the query returns nothing else about it.
                            pa = new Partner(reader["partnernev"].ToString(), "", "", "", 0);
                        }

                        Raktar ra = null;
                        Raktar ra2 = null;

                        // Warehouses are looked up from the cache filled earlier, by id for the
                        // main and the second warehouse.
                        if (reader["raktarazon"] != DBNull.Value)
                            ra = GetRaktarByAzon((int)reader["raktarazon"]);

                        if (reader["raktarazon2"] != DBNull.Value)
                            ra2 = GetRaktarByAzon((int)reader["raktarazon2"]);

                        // With a given product every row shares that Termek; otherwise a minimal
                        // Termek is built from item number and name with an empty unit. An event
                        // text not matching an enum name, or a null one read as an empty string,
                        // makes Enum.Parse throw and fails the whole call.
                        TermekTortenet tt = new TermekTortenet(0, t ?? new Termek(
                            reader["cikkszam"].ToString(), reader["termeknev"].ToString(),
                            "", new MennyisegiEgyseg("")),
                            (TermekTortenetEsemenyek)Enum.Parse(typeof(TermekTortenetEsemenyek), (string)DBCore.ReadNullHelyettUresStr(reader["esemeny"])), (DateTime)reader["datum"], (double)reader["mennyiseg"], fe, pa,
                            (string)DBCore.ReadNullHelyettUresStr(reader["hivatkozas"]), ra, ra2);


                        ret.Add(tt);
                    }
                    // Returning inside the using closes the reader first, and the finally block
                    // then restores the connection.
                    return ret;
                }
            }
            catch (Exception ex)
            {
                // Any error, whether from the query, a cast or parsing, is rethrown as
                // DatabaseException with the original message appended.
                throw new DatabaseException("A termékek lekérése közben hiba lépett fel!\n" + ex.Message);
            }
            finally
            {
                // The check is only for null, so a closing with Azon of zero or less still
                // triggers a switch back to the current connection.
                if (zaras != null)
                {
                    DBCore.ConnectionHandler.ChangeConnectionToCurrent();
                }
            }
        }
        #endregion

        #region valuta es valutaArfolyamok
        /// <summary>
        /// Lekéri a valuták árfolyamát az elmúlt napokra vonatkoztatva.
        /// </summary>
        /// <param name="frissa">A delegate referencia, ami a form útján a visszatérési adatokkal frissíti a form adatait</param>
        internal static void getValutaarfolyamok(BelsaVia.Ablakok.Beallitas.Torzs.penznemekKezelese.frissit frissa)
        {
            try
            {
                // The delegate is kept in a static field read by the completion handler, so a
                // later call replaces the form that gets notified.
                friss = frissa;
                hu.mnb.www.MNBArfolyamService proxy = new hu.mnb.www.MNBArfolyamService();
                proxy.GetExchangeRatesCompleted += new hu.mnb.www.GetExchangeRatesCompletedEventHandler(proxy_GetExchangeRatesCompleted);
                // The requested window runs from five days ago up to today.
                int timeOffset = -5;
                foreach (Alaposztalyok.Penznem p in GetPenznemek())
                {
                    // Both dates are built as yyyy-MM-dd by padding month and day to two digits,
                    // independent of the current culture.
                    string date1 = DateTime.Now.AddDays(timeOffset).Year.ToString() + "-" + DateTime.Now.AddDays(timeOffset).Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.AddDays(timeOffset).Day.ToString().PadLeft(2, '0');
                    string date2 = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.Day.ToString().PadLeft(2, '0');
                    // One asynchronous request per currency; the currency object travels as user
                    // state so the completion handler knows which one the result belongs to.
                    proxy.GetExchangeRatesAsync(date1, date2, p.Jel, p);
                }
            }
            catch (Exception ex)
            {
                // Only errors raised while starting the requests arrive here; failures of the
                // calls themselves surface in the completion handler.
                MainWindow.HibaUzenet("Az aktuális valuta árfolyamok letöltése sikertelen!" + ex.Message);
            }
        }

        /// <summary>
        /// Any error from reading the result or processing it is discarded, so a failed currency
        /// simply keeps its old rate and the form is not notified.
        /// </summary>
        private static void proxy_GetExchangeRatesCompleted(object sender, hu.mnb.www.GetExchangeRatesCompletedEventArgs e)
        {
            try
            {
                calculateArfolyamFromString(e.Result, e);
            }
            catch { }
        }


        /// <summary>
        /// A függvény a statikus aktualisArfolyamok adattagba elmenti a szövegből kinyert pénznem árfolyamokat. A pénznem csak másolat.
        /// </summary>
        /// <param name="gettedString">A paraméter a lekért árfolyam xml formátumból a csomópontok törzsszövege.</param>
        /// <param name="e">A lekérés eredménye, amelynek állapotában a frissítendő pénznem van</param>
        private static void calculateArfolyamFromString(string gettedString, hu.mnb.www.GetExchangeRatesCompletedEventArgs e)
        {
            try
            {
                Alaposztalyok.Penznem pennzfrissit = (Alaposztalyok.Penznem)((Alaposztalyok.Penznem)e.UserState).Clone();

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(gettedString);
                // The rate is taken from the first child of the root element that has children,
                // using its last child's text, and the loop stops there, so only one rate is
                // stored per currency.
                System.Xml.XmlNode xmlNode = doc.FirstChild;
                System.Xml.XmlNodeList xmlNodeList = xmlNode.ChildNodes;
                foreach (System.Xml.XmlNode xn in xmlNodeList)
                {
                    if (xn.HasChildNodes)
                    {
                        // The dot is turned into a comma before a culture-sensitive conversion, so
                        // parsing relies on a culture whose decimal separator is a comma; "385.12"
                        // becomes "385,12".
                        pennzfrissit.Arfolyam = Convert.ToDouble(xn.LastChild.InnerText.Replace('.', ','));
                        break;
                    }
                }
                // The copy is appended to the in-memory rate list, saved through ModifyPenznem,
                // and only then is the form refresh delegate invoked.
                aktualisArfolyamok.Add(pennzfrissit);
                ModifyPenznem(pennzfrissit);
                if (friss != null)
                    friss.Invoke();
            }
            catch (Exception)
            {

            }
        }
        #endregion

        private static void doLoadCache()
        {
            // A new Cache replaces the previous one, then each getter is called in turn to fill
            // it; any failure propagates to LoadCache.
            cache = new Cache();

            cache.getAfakulcsok();
            cache.getEgyeniTermekTulajdonsagok();
            cache.GetUzletekAdatai();
            cache.getRaktarak();
            cache.GetJogsultsagKategoriak();
            cache.getFelhasznalok();
            cache.getPartnerCsoportok(false);
            cache.getPenznemek();
            cache.getPenztarak();
            cache.GetFizetesiModok();
            cache.getTermekArkategoriaElnevezesei();
            cache.getMennyisegiEgysegek();
            cache.getSzamlaNyelvek();
            cache.getKedvezmenyKategoriak();
            cache.getTermekCsoportok();
            cache.GetSzamlatulajdonsagok();
            cache.getMunkalapTulajdonsag();
        }

        internal static void LoadCache()
        {
            // Up to five attempts: after each failure the connections are dropped and reopened,
            // then the thread sleeps 2, 4, 6 and 8 seconds, and the fifth failure throws, so waits
            // add up to 20 seconds.
            int maxRetries = 5;
            int retries = 0;

            while (true)
            {
                try
                {
                    doLoadCache();
                    break;
                }
                catch (NpgsqlException nex)
                {
                    // Database errors end with a generic message and the NpgsqlException as inner
                    // exception.
                    retries++;
                    if (retries >= maxRetries)
                    {
                        throw new Exception($"Az adatbázis kapcsolat helyreállítása meghaladta a próbálkozások maximális számát", nex);
                    }
                    // If dropping or reopening the connection throws here, that exception leaves
                    // the loop directly with no further retry.
                    ConnectionHandler.kapcoslatokEldobasa();
                    ConnectionHandler.getConnection(-1).Close();
                    ConnectionHandler.getConnection(-1).Open();
                    System.Threading.Thread.Sleep(retries * 2000);
                }
                catch (Exception ex)
                {
                    // Other errors are retried in the same way but keep their message in the final
                    // exception.
                    retries++;
                    if (retries >= maxRetries)
                    {
                        throw new Exception("A cache újratöltése nem sikerült: " + ex.Message, ex);
                    }
                    ConnectionHandler.kapcoslatokEldobasa();
                    ConnectionHandler.getConnection(-1).Close();
                    ConnectionHandler.getConnection(-1).Open();
                    System.Threading.Thread.Sleep(retries * 2000);
                }
            }
        }

        private static Dictionary<int, UzletAdatok> DoGetUzletAdatok(bool titkositottAdatokkal)
        {
            // Passes true as the second argument of the two-parameter overload.
            return DoGetUzletAdatok(titkositottAdatokkal, true);
        }

        private static Dictionary<int, string> DoGetUzletnevek()
        {
            Dictionary<int, string> uzletnevek = new Dictionary<int, string>();

            // Shop ids map to names ordered by name; assigning through the indexer means a
            // repeated id keeps the last name read.
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("azon, uzletnev", "cegadatok", "", true, false, "uzletnev"))
            {
                while (reader.Read())
                {
                    uzletnevek[((int)reader["azon"])] = reader["uzletnev"].ToString();
                }
            }
            return uzletnevek;
        }
        #region Afakulcsok
        /// <summary>
        /// Megkeresi a megadottal megegyező értékű áfakulcsot
        /// </summary>
        /// <param name="val">Afa mértéke</param>
        /// <returns>A megadott mértékű áfakulcsot</returns>
        internal static Alaposztalyok.Afakulcs GetAfaKulcsByErtek(double val)
        {
            // Exact double equality is used, so 27 finds a key stored as 27.0 but a computed value
            // such as 26.9999 finds nothing.
            foreach (var item in GetAfaKulcsok())
            {
                if (item.Mertek == val)
                {
                    return item;
                }
            }
            // No match raises ArtException instead of returning null.
            throw new ArtException("Nincs áfakulcs " + val.ToString() + "% értékkel");
        }


        /// <summary>
        /// Lekéri az összes áfakulcsot az adatbázisból
        /// </summary>
        /// <returns>Áfakulcsok listája</returns>
        internal static List<Alaposztalyok.Afakulcs> GetAfaKulcsok()
        {
            // Served from the cache, which reloads only after invalidation.
            return cache.getAfakulcsok();
        }


        /// <summary>
        /// Lekéri az összes áfakulcsot az adatbázisból
        /// </summary>
        /// <returns>Áfakulcsok listája</returns>
        private static List<Alaposztalyok.Afakulcs> DoGetAfaKulcsok()
        {
            List<Alaposztalyok.Afakulcs> lista = new List<Alaposztalyok.Afakulcs>();
            try
            {
                // Reads every row of afabesorolasok and builds one Afakulcs per row.
                using (NpgsqlDataReader reader = DBCore.ExecuteSelect("afabesorolasok", string.Empty, true))
                {
                    while (reader.Read())
                    {
                        lista.Add(new Alaposztalyok.Afakulcs((int)reader["azon"], (string)reader["nev"],
                            (double)reader["mertek"], (int)reader["sorszam"]));
                    }
                }
                // Ordering follows Afakulcs's own comparison.
                lista.Sort();
                return lista;
            }
            catch (Exception e)
            {
                throw DBCore.DBEx("Az áfakulcsok kiolvasása nem sikerült" + e.Message, e);
            }
        }

        /// <summary>
        /// Áfakulcs módosítása az adatbázisban
        /// </summary>
        /// <param name="afakulcs">A nagyon beleillő áfakulcs</param>
        internal static void ModifyAfakulcs(Alaposztalyok.Afakulcs afakulcs)
        {
            try
            {
                Ertekek ert = new Ertekek();
                ert.Add("nev", afakulcs.Nev);
                ert.Add("mertek", afakulcs.Mertek);
                ert.Add("sorszam", afakulcs.Sorszam);
                // The cache is invalidated before the update, so even when the update fails the
                // next read reloads from the database.
                cache.Invalidate(CachedTables.afakulcs);
                DBCore.ExecuteUpdate("afabesorolasok", ert, afakulcs.Azonosito);
            }
            catch (Exception e)
            {
                throw DBCore.DBEx("Hiba az áfakulcs módosítása során", e);
            }
        }

        /// <summary>
        /// Áfakulcs törlése az adatbázisból
        /// </summary>
        /// <param name="azon">A töroltté alakítandó áfakulcs azonosítója</param>
        internal static void DeleteAfakulcs(int azon)
        {
            try
            {
                cache.Invalidate(CachedTables.afakulcs);
                // Invalidated first here as well, so a failed delete still leads to a reload on
                // the next read.
                DBCore.ExecuteDelete("afabesorolasok", azon);
            }
            catch (Exception e)
            {
                throw DBCore.DBEx("Az áfakulcs törlése nem sikerült", e);
            }
        }

        /// <summary>
        /// Új áfakulcs felvétele az adatbázisba
        /// </summary>
        /// <param name="nev">Áfakulcs neve</param>
        /// <param name="mertek">Áfakulcs mértéke szám formában, százalék nélkül</param>
        internal static void AddAfakulcs(string nev, double mertek)
        {
            try
            {
                // The new key gets the next sorting number after the current maximum, or 1 when
                // the table is empty and max returns NULL; with a maximum of 3 the new key gets 4.
                int n = 1;
                using (NpgsqlDataReader reader = DBCore.Query("select max(sorszam) from afabesorolasok;"))
                {
                    // The unaliased aggregate column is named max in PostgreSQL, which is why the
                    // reader is indexed by that name.
                    if (reader.Read() && reader["max"] != DBNull.Value)
                    {
                        n = (int)reader["max"] + 1;
                    }
                }
                Ertekek ert = new Ertekek();
                ert.Add("nev", nev);
                ert.Add("mertek", mertek);
                ert.Add("sorszam", n);
                cache.Invalidate(CachedTables.afakulcs);
                DBCore.ExecuteInsert("afabesorolasok", ert);
            }
            catch (Exception e)
            {
                throw DBCore.DBEx("Az áfakulcs felvétele nem sikerült", e);
            }
        }

        /// <summary>
        /// Linear search of the cached keys by id; an unknown id throws ArtException.
        /// </summary>
        internal static Alaposztalyok.Afakulcs GetAfaKulcsByAzon(int azon)
        {
            foreach (var item in GetAfaKulcsok())
            {
                if (item.Azonosito == azon)
                {
                    return item;
                }
            }
            throw new ArtException("Nem létezik " + azon.ToString() + " azonosítójú áfakulcs");
        }

        internal static Alaposztalyok.Afakulcs GetAfaKulcsByNev(string nev)
        {
            foreach (var item in GetAfaKulcsok())
            {
                // The name must match exactly, case included.
                if (item.Nev == nev)
                {
                    return item;
                }
            }
            throw new ArtException("Nem létezik " + nev + " áfakulcs");
        }
        #endregion


        #region uzletadatok
        /// <summary>
        /// Az összes üzlet adatai lazyLoadolt property-ként
        /// </summary>
        internal static Dictionary<int, UzletAdatok> UzletekAdatai
        {
            // Each read goes to the cache, which loads the shop data on first use.
            get { return cache.GetUzletekAdatai(); }
        }

        /// <summary>
        /// Az aktuálisan bejelentkezett üzlet adata lazyLoadolt property-ként
        /// </summary>
        internal static UzletAdatok UzletAdatok
        {
            get
            {
                // Returns the cached data of the shop currently logged in.
                return cache.GetUzletAdatok();
            }
        }

        internal static Dictionary<int, string> uzletnevek
        {
            get
            {
                // Id to shop name map, taken from the cache like the other shop data.
                return cache.GetUzletnevek();
            }
        }
        #endregion
    }
}
