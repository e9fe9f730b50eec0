/*
 * Reads and writes the shop's users, their warehouse and store rights, closing dates, stock
 * shortages and partners, and empties whole groups of tables on request. User changes run in a
 * transaction on the shared connection from ConnectionHandler and mark the cached user table dirty
 * before committing, so the next GetFelhasznalok reload sees them; all user lookups filter that
 * cache rather than querying. The bulk deletions all end in DeleteTables, which truncates a list
 * of tables in one statement after a confirmation. Some deletions chain others first: discount
 * rules empty the products, and partners empty the invoices, each step asking its own
 * confirmation. Partner insertion validates, checks for a near duplicate, takes an id from a
 * sequence and only then adds the contacts.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Zen.Barcode;
using System.IO;
using System.Collections;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia;
using System.Windows.Forms;
using Npgsql;
using GLSSDK.Tests;
using System.Linq;
using BelsaVia.Ablakok;
using Ionic.Zip;
using System.Security.Cryptography;
using DinkToPdf;
using System.Net.Http;

namespace BelsaVia
{
    public partial class Adattar
    {
        /// <summary>
        /// Builds one HianyzoTermek per reader row of products that are not services, not
        /// manufactured and not hidden, ordered by cikkszam. The shortage is the product's maximum
        /// for the given warehouse minus its stock there, e.g. max 50 and stock 12 give 38. The
        /// last-purchase subquery keeps only the highest beszerzesek id per product and joins on
        /// the min/max row's product id, so a product with no min/max row gets no last supplier or
        /// price.
        /// </summary>
        internal static List<HianyzoTermek> GetMinMaxListaRaktarra(Raktar raktar)
        {
            List<HianyzoTermek> l = new List<HianyzoTermek>();
            try
            {
                // Paired with Varakoztatas.end in the finally block, so the wait indicator is
                // cleared even when the query throws.
                Varakoztatas.start();
                // Each row reads its product's warehouses, VAT rate, unit and product properties: they
                // are read first, as after one is added their cache is empty, and reading it inside the
                // open reader below fails (the row was kept as an empty product).
                GetRaktarak(false); GetAfaKulcsok(); GetMennyisegiEgysegek(); getEgyeniTermektulajdonsagok();
                using (NpgsqlDataReader dataReader = DBCore.ExecuteSelect("*"
                    , @"termekek 
                                                              LEFT JOIN termekek_keszlet_minmax as mm ON mm.termekazon=termekek.azon 
                                                              LEFT JOIN keszlet_bnx k ON k.termekazon=termekek.azon
                                                              LEFT JOIN kedvezmenykategoriak as kk on kk.azon = termekek.kedvezmenykategoriaazon 
                                                              LEFT JOIN (SELECT bk.azon, termekazon, tenylegesbeszar, beszallito,datum FROM beszerzestorzs as bt 
	                                                                       LEFT JOIN beszerzesek bk ON bk.beszerzestorzsazon=bt.azon				      
                                                                         WHERE NOT bt.torolt AND bk.azon IN (SELECT MAX(azon) bszazon FROM beszerzesek GROUP BY termekazon) ) utolsobeszerzes ON utolsobeszerzes.termekazon=mm.termekazon", "szolgaltatas<>'Y' AND NOT gyartott AND NOT rejtett", orderCol: "cikkszam"))
                {
                   // The reader stays open for the whole loop, which is why the lookups the rows
                   // depend on are loaded before ExecuteSelect.
                   while (dataReader.Read())
                   {
                        Termek t = new Termek();
                        // ht is created before the try so that a row whose filling throws still
                        // has a wrapper to add below.
                        HianyzoTermek ht = new HianyzoTermek(t);
                        try
                        {
                            t = FillTermekData(dataReader, true);

                            ht = new HianyzoTermek(t);

                            // If this lookup or the conversion throws, the catch keeps the ht
                            // built just above, with no shortage, supplier or price set.
                            ht.HianyzoMennyiseg = t.minMaxKeszletek[raktar].max - (decimal)t.Keszletek[raktar];
                            ht.UtolsoBeszallito = DBCore.ReadNullHelyettUresStr(dataReader["beszallito"]).ToString();
                            // The steps run in order, so a failing parse here leaves ht with the
                            // shortage and last supplier already set but no last price;
                            // decimal.Parse uses the current culture.
                            ht.UtolsoBeszar = decimal.Parse(DBCore.ReadNullHelyettUresStr(dataReader["tenylegesbeszar"]).ToString());
                        }
                        catch (Exception ex)
                        {
                                          
                        }
                        // Added whether or not the row was read fully, so the list has one entry
                        // per reader row up to any query error.
                        l.Add(ht);
                   }
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user and the rows collected so far are still returned
                // instead of an exception.
                MainWindow.HibaUzenet("A lista lekérdezése nem sikerült: " + ex.Message);
            }
            finally
            {
                Varakoztatas.end();
            }
            return l;
        }

        internal static void setAdatokFromList(List<BelsaVia.Ablakok.EgyebMuveletek.AdatgyujtoSor> lista, Raktar raktar)
        {
            KeszletKorrekcioLeltarAlapjan();
            foreach(Ablakok.EgyebMuveletek.AdatgyujtoSor ad in lista)
            {
                                                                                                                                     
                int azon = DBCore.Scalar("SELECT termekazon FROM leltarikorrekcio WHERE termekazon=" + ad.Termek.Azonosito.ToString() + " AND raktarazon=" + raktar.Azonosito.ToString());
               
            }

            return;

        }
        /// <summary>
        /// Runs create_lelar_type() before GetLeltar, which returns rows of that type, so the order
        /// of the two calls matters. The reader is returned open and the caller must read and
        /// dispose it.
        /// </summary>
        internal static NpgsqlDataReader getLeltarFromDB(bool rejtett=false)
        {
            DBCore.Order("select * from create_lelar_type();", 30);

            // By default only rows with rejtett false are returned; passing true returns every
            // row, hidden ones included.
            if(!rejtett)
                return DBCore.Query("select * from GetLeltar(NULL,1) WHERE rejtett='false';");
            return DBCore.Query("select * from GetLeltar(NULL,1);");

        }

        /// <summary>
        /// Linear search returning the first purchase with the given id, or null when none matches.
        /// </summary>
        private static Beszerzes BeszerzestAzonositoAlapjanKeres(List<Beszerzes> beszerzesek, int bazon)
        {
            foreach(Beszerzes b in beszerzesek)
            {
                if(b.Azonosito==bazon)
                {
                    return b;
                }
            }
            return null;
        }

        /// <summary>
        /// Issues one query per statistics row to find the type of the invoice its item belongs to,
        /// mapped through GetSzamlatipusByDbName. Rows whose item is not found are left out, and a
        /// key already in the dictionary keeps its first type.
        /// </summary>
        private static Dictionary<StatisztikaSor, Szamlatipus> GetStatisztikaSorokSzamlatipussal()
        {
            Dictionary<StatisztikaSor, Szamlatipus> d = new Dictionary<StatisztikaSor, Szamlatipus>();
            IEnumerable<StatisztikaSor> keys = GetStatisztikak();

            foreach(StatisztikaSor k in keys)
            {
                using (NpgsqlDataReader dataReader = DBCore.ExecuteSelect("tipus", "szamlatetelek left join szamlak on szamlak.azon = szamlatetelek.szamlaazon", "szamlatetelek.azon = " + k.Szamlatetelazon.ToString(), true, false))
                {
                    if(dataReader.Read())
                    {
                        if(!d.ContainsKey(k))
                        {
                            d.Add(k, GetSzamlatipusByDbName((string)dataReader["tipus"]));
                        }
                    }
                }
            }
            return d;
        }

        /// <summary>
        /// Merges closing dates from the database and from the local file into one ascending list.
        /// A database failure is swallowed, so the file alone is used then. Dates from the file
        /// already present are skipped, e.g. database {A, B} and file {B, C} give {A, B, C};
        /// duplicates within the database list are not removed.
        /// </summary>
        internal static List<DateTime> getZarasok()
        {
            List<DateTime> l = new List<DateTime>();
            try{ l=getZarasokFromDb();}
            catch(Exception ex)
            {

            }
            List<DateTime> l2 = getZarasokFromFile();

            foreach(DateTime dt in l2)
            {
                if(!l.Contains(dt))
                {
                    l.Add(dt);
                }
            }
            // Needed because file dates are appended after the already sorted database dates.
            l.Sort();
            return l;

        }

        /// <summary>
        /// The file sits in the program's startup folder, named after setting S with its dots
        /// removed plus ".dat". Each line is parsed as one date with Convert.ToDateTime, so the
        /// current culture decides the format. On any error the dates read so far are returned
        /// unsorted.
        /// </summary>
        private static List<DateTime> getZarasokFromFile()
        {
            List<DateTime> l = new List<DateTime>();
            try
            {
                string path = Application.StartupPath + "\\" + Beallitasok.GetInstance().S.Replace(".", "")+".dat";
                if(File.Exists(path))
                {
                    FileStream fs = File.OpenRead(path);
                    StreamReader sr = new StreamReader(fs);
                    string row;
                    // Reading stops at the first empty line or the end of the file; lines after a
                    // blank line are ignored.
                    while ((row = sr.ReadLine()) != "" && row != null)
                    {
                        l.Add(Convert.ToDateTime(row));
                    }
                    sr.Close();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                return l;
            }
            l.Sort();
            return l;
        }

        /// <summary>
        /// Any failure is replaced by one exception with a fixed message, which getZarasok catches
        /// and ignores.
        /// </summary>
        private static List<DateTime> getZarasokFromDb()
        {
            try
            {
                List<DateTime> l = new List<DateTime>();

                using (NpgsqlDataReader dataReader = DBCore.ExecuteSelect("*", "zarasok", null))
                {
                    while (dataReader.Read())
                    {
                        l.Add((DateTime)dataReader["datum"]);
                    }
                }
                l.Sort();
                return l;
            }
            catch(Exception ex)
            {
                throw new Exception("A zárások adatbázisból lekérése nem sikerült!");
            }
        }

        /// <summary>
        /// The filter selects only the given invoice type, ignores the issue date and keeps only
        /// invoices that are not closed.
        /// </summary>
        public static List<AbsztraktSzamla> SzamlaTipusbolSzamlakatLeker(Szamlatipus szTipus)
        {
            SzamlaSzuro szn = new SzamlaSzuro();
            szn.Tipusok = new List<Szamlatipus>();
            szn.Tipusok.Add(szTipus);
            szn.KeltetFigyeljen = false;
            szn.CsakLezaratlan = true;
            List<AbsztraktSzamla> l;
            
            l = GetSzamlak_OLD(szn, true);
           
            return l;
        }

        /// <summary>
        /// Restarts the cash receipt id sequence and sets every counter in penztarsorszamok and
        /// sorszamok back to 1.
        /// </summary>
        private static void szamlaSorszamokNullazasa()
        {
            DBCore.Order("ALTER SEQUENCE penztaribizonylat_azon_seq RESTART with 1;", 30);
            DBCore.Order("UPDATE penztarsorszamok SET sorszam = 1;", 30);
            DBCore.Order("UPDATE sorszamok SET sorszam = 1;", 30);
        }

        /// <summary>
        /// Returns the sale right for each warehouse of the given user. Every warehouse from
        /// GetRaktarak starts at false, and each raktarjogok row then sets its warehouse to true
        /// only when elad is "Y". For example, warehouses 1, 2, 3 with rows (2,"Y") and (3,"N")
        /// give 1 false, 2 true, 3 false. A row for a warehouse not in that list is added as a new
        /// key.
        /// </summary>
        internal static Dictionary<Raktar, bool> getRaktarJogok(int userId)
        {
            Dictionary<Raktar,bool> d = new Dictionary<Raktar,bool>();
            foreach(Raktar r in GetRaktarak(false)) //minden raktárhoz alapértelmezetten nincs jogosultság
            {
                d.Add(r, false);
            }
            using (NpgsqlDataReader dataReader = DBCore.ExecuteSelect("raktarjogok", " felhasznaloazon = " + userId.ToString(), true))
            {
                while(dataReader.Read())
                {
                    if(d.ContainsKey( GetRaktarByAzon((int)dataReader["raktarazon"])))
                    {
                        d[GetRaktarByAzon((int)dataReader["raktarazon"])] = ((string)dataReader["elad"]=="Y");                       
                    }
                    else
                    {
                        d.Add(GetRaktarByAzon((int)dataReader["raktarazon"]), ((string)dataReader["elad"] == "Y"));
                    }
                }
            }
            return d;
        }

        /// <summary>
        /// Unlike getRaktarJogok, only stores that have a uzletjogok row appear, each true when
        /// elad is "Y". The store object comes from UzletekAdatai by uzletazon, and a second row
        /// for the same store makes Dictionary.Add throw.
        /// </summary>
        internal static Dictionary<UzletAdatok, bool> getUzletJogok(int userId)
        {
            Dictionary<UzletAdatok, bool> d = new Dictionary<UzletAdatok, bool>();
            using (NpgsqlDataReader dataReader = DBCore.ExecuteSelect("uzletjogok", " felhasznaloazon = " + userId.ToString(), true))
            {
                while (dataReader.Read())
                {
                    d.Add(UzletekAdatai[(int)dataReader["uzletazon"]], ((string)dataReader["elad"] == "Y"));
                }
            }
            return d;
        }

        /// <summary>
        /// Maps one user row to a Felhasznalo; an empty password column becomes an empty string.
        /// fazon picks which column holds the user id: fazon when true, azon otherwise, so the same
        /// mapper serves queries with either column.
        /// </summary>
        internal static Felhasznalo fillUserData(NpgsqlDataReader dataReader, bool fazon)
        {
            string jelszo = ((string)DBCore.ReadNullHelyettUresStr(dataReader["password"]));
            Felhasznalo felhasznalo = new Felhasznalo((string)dataReader["username"], (string)dataReader["teljesnev"], jelszo,
                GetJogosultsagKategoriaByAzon((int)dataReader["jogosultsagkategoriaazon"]), null,(int)dataReader["maxkedvezmeny"],(bool)dataReader["rejtett"],(bool)dataReader["arkategoriatmodosithat"]);
            
            // A NULL last-online time is replaced by a fixed early placeholder, so callers never
            // get a missing value.
            if(dataReader["utoljaraonline"].GetType().Name=="DBNull")
            {
                felhasznalo.UtoljaraOnline = DateTime.Parse("2000.01.01 00:00");
            }
            else
            {
                felhasznalo.UtoljaraOnline = DBCore.getDate(dataReader["utoljaraonline"]);
            }
            if (dataReader["utolsoraktar"].GetType().Name == "DBNull")
            {
                // A NULL last warehouse becomes a placeholder warehouse with id -1 instead of
                // null.
                felhasznalo.UtolsoRaktar = new Raktar(-1, "Ismeretlen");
            }
            else
            {
                felhasznalo.UtolsoRaktar = GetRaktarByAzon((int)dataReader["utolsoraktar"]);
            }
            
            // An empty or NULL alapuzlet leaves AlapUzlet unset.
            if(DBCore.ReadNullHelyettUresStr(dataReader["alapuzlet"]) !="")
            {
                felhasznalo.AlapUzlet = UzletekAdatai[(int)dataReader["alapuzlet"]];
            }

            if(fazon)
            {
                felhasznalo.Azonosito = (int)dataReader["fazon"];
            }
            else
            {
                felhasznalo.Azonosito = (int)dataReader["azon"];
            }
            
            return felhasznalo;
        }
        
        /// <summary>
        /// Inserts the user, then one felhasznalopenznemhezpenztar row per currency and one
        /// raktarjogok row per entry of RaktarJogok, all in one transaction. The new id is read
        /// back by GetAzon using the inserted values. AlapUzlet and JogosultsagKategoria must be
        /// set, since their ids are read. Any failure rolls back and is rethrown wrapped by
        /// DBCore.DBEx.
        /// </summary>
        internal static void addNewUser(Felhasznalo felhasznalo)
        {
            NpgsqlTransaction transaction = null;
            try
            {
                transaction = ConnectionHandler.getConnection().BeginTransaction();
                Ertekek ertekek = new Ertekek();
                ertekek.Add("username", felhasznalo.Username);
                ertekek.Add("password", felhasznalo.Jelszo);
                ertekek.Add("teljesnev", felhasznalo.TeljesNev);
                ertekek.Add("maxkedvezmeny", felhasznalo.MaximumKedvezmeny);
                ertekek.Add("alapuzlet", felhasznalo.AlapUzlet.azon);
                ertekek.Add("jogosultsagkategoriaazon", felhasznalo.JogosultsagKategoria.Azon);
                DBCore.ExecuteInsert("felhasznalok", ertekek);
                int felhasznaloazon = DBCore.GetAzon("felhasznalok", ertekek);

                Ertekek penznemenkent = new Ertekek();
                penznemenkent.Add("felhasznaloazon", felhasznaloazon);
                // The key is added once with null so the loop can overwrite it by indexer, reusing
                // one Ertekek for every insert.
                penznemenkent.Add("penznemazon", null);
                foreach (Penznem p in GetPenznemek())
                {
                    penznemenkent["penznemazon"] = p.Azonosito;
                    DBCore.ExecuteInsert("felhasznalopenznemhezpenztar", penznemenkent);
                }

                Ertekek jogok = new Ertekek();
                jogok.Add("felhasznaloazon", felhasznaloazon);
                jogok.Add("raktarazon", null);
                jogok.Add("elad", null);

                foreach (KeyValuePair<Raktar, bool> p in felhasznalo.RaktarJogok)
                {
                    jogok["raktarazon"] = p.Key.Azonosito;
                    jogok["elad"] = p.Value;
                    DBCore.ExecuteInsert("raktarjogok", jogok);

                }

                // The cache is marked dirty before the commit, so the next user read reloads from
                // the table.
                cache.setClean(CachedTables.felhasznalok, false);
                transaction.Commit();
            }
            catch (Exception ex)
            {
                if(transaction!=null)
                    transaction.Rollback();
                throw DBCore.DBEx("A felhasználó felvétele nem sikerült", ex);
            }
        }

        /// <summary>
        /// Deletes the user's warehouse rights before the user row, in one transaction that is
        /// rolled back on any failure.
        /// </summary>
        internal static void removeUser(Felhasznalo user)
        {
            NpgsqlTransaction t = null;
            try
            {
                t = ConnectionHandler.getConnection().BeginTransaction();
                DBCore.ExecuteDelete("raktarjogok", new Ertekek("felhasznaloazon", user.Azonosito));
                DBCore.ExecuteDelete("felhasznalok", user.Azonosito);
                cache.setClean(CachedTables.felhasznalok, false);
                t.Commit();
            }
            catch(Exception ex)
            {
                if(t!=null)
                    t.Rollback();
                throw DBCore.DBEx("A felhasználó eltávolítása sikertelen", ex);
            }
        }

        /// <summary>
        /// Updates the user row and then each warehouse right, matched by user id and warehouse id,
        /// in one transaction. The password column is only written when passwordModificationToo is
        /// true, so an unchanged password is not overwritten.
        /// </summary>
        internal static void modifyUser(Felhasznalo felhasznalo, bool passwordModificationToo)
        {
            NpgsqlTransaction transaction = null;
            try
            {
                transaction = ConnectionHandler.getConnection().BeginTransaction();
                Ertekek felhasznaloertekek = new Ertekek();
                felhasznaloertekek.Add("username", felhasznalo.Username);
                if (passwordModificationToo)
                {
                    felhasznaloertekek.Add("password", felhasznalo.Jelszo);
                }
                felhasznaloertekek.Add("teljesnev", felhasznalo.TeljesNev);
                felhasznaloertekek.Add("maxkedvezmeny", felhasznalo.MaximumKedvezmeny);
                felhasznaloertekek.Add("rejtett", felhasznalo.rejtett);
                felhasznaloertekek.Add("arkategoriatmodosithat", felhasznalo.ArkatModosithat);
                felhasznaloertekek.Add("alapuzlet", felhasznalo.AlapUzlet.azon);
                felhasznaloertekek.Add("jogosultsagkategoriaazon", felhasznalo.JogosultsagKategoria.Azon);
                DBCore.ExecuteUpdate("felhasznalok", felhasznaloertekek, felhasznalo.Azonosito);
                Ertekek jogok = new Ertekek();
                Ertekek where = new Ertekek();
                where.Add("felhasznaloazon", felhasznalo.Azonosito);
                where.Add("raktarazon", null);
                jogok.Add("elad", null);
                foreach (KeyValuePair<Raktar, bool> p in felhasznalo.RaktarJogok)
                {
                    where["raktarazon"] = p.Key.Azonosito;
                    jogok["elad"] = p.Value;
                    DBCore.ExecuteUpdate("raktarjogok", jogok, where);
                }
                cache.setClean(CachedTables.felhasznalok, false);
                transaction.Commit();
            }
            catch (Exception ex)
            {
                if(transaction!=null)
                    transaction.Rollback();
                throw DBCore.DBEx("A felhasználó adatainak módosítása nem sikerült", ex);
            }
        }

        /// <summary>
        /// Returns the first cached user with this username, or null when there is none.
        /// </summary>
        internal static Felhasznalo getFelhasznaloByUserName(string username)
        {
            List<Felhasznalo> fs = GetFelhasznalok(username, int.MinValue);
            if(fs.Count<1)
            {
                return null;
            }
            return fs[0];
        }

        /// <summary>
        /// Unlike the username lookup, a missing id throws instead of returning null.
        /// </summary>
        internal static Felhasznalo getFelhasznaloByAzon(int azon)
        {
            List<Felhasznalo> fs = GetFelhasznalok(null, azon);
            if(fs.Count<1)
            {
                throw new Exception("Nincs ilyen felhasználó!");
            }
            return fs[0];
        }

        /// <summary>
        /// Passing null and int.MinValue together means no filter, so every cached user is
        /// returned.
        /// </summary>
        internal static List<Felhasznalo> GetFelhasznalok()
        {
            return GetFelhasznalok(null, int.MinValue);;
        }

        /// <summary>
        /// Filters the cached users: a user matches when its Username equals the name, when both
        /// name and id are unset (all users), or when its id equals the given id. Because the name
        /// is compared even when null, an id lookup also returns users whose Username is null.
        /// Cache errors are rethrown wrapped, with their message appended.
        /// </summary>
        private static List<Felhasznalo> GetFelhasznalok(string felhasznalonev, int azonosito)
        {
            try
            {
                List<Felhasznalo> l = cache.getFelhasznalok();
                List<Felhasznalo> felh = new List<Felhasznalo>();
                foreach(Felhasznalo f in l)
                {
                    if(f.Username == felhasznalonev || (felhasznalonev==null && azonosito==int.MinValue) || f.Azonosito==azonosito)
                    {
                        felh.Add(f);
                    }
                }

                return felh;
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("Nem sikerült kiolvasni a felhasználókat\n" + ex.Message, ex);
            }
        }
        
        #region Adatok törlése

        /// <summary>
        /// Asks once here, then DeleteAllTermekek asks again with its own table list before the
        /// discount tables are truncated with a third confirmation. Declining any step stops the
        /// chain and returns false.
        /// </summary>
        public static bool DeleteAllKedvezmenySzabalyok()
        {
            if (!MainWindow.Biztosan("A kedvezménykategóriák törlésével a termékek is törlődnek, biztosan folytatja?"))
            {
                return false;
            }
            if(DeleteAllTermekek()){

                List<string> l = new List<string>();
                l.Add("kedvezmenykategoriak");
                l.Add("darabszamkedvezmenyek");
                return DeleteTables(l, "kedvezmenyszabalyok torlese", true);
            }
            return false;
        }

        /// <summary>
        /// The invoices are emptied first through DeleteAllSzamlak, which asks its own
        /// confirmation, and only then the partner tables. Declining the first question shows a
        /// message and returns false.
        /// </summary>
        public static bool DeleteAllPartnerek()
        {
            if (MainWindow.Biztosan("A partnerek törlésével a számlák is törlődnek, biztosan folytatja?"))
            {
                if (DeleteAllSzamlak())
                {
                    List<string> l = new List<string>();
                    l.Add("termektortenet");
                    l.Add("rendelestetelek");
                    l.Add("rendelesekgyartotol");
                    l.Add("partnercsoporttagok");
                    l.Add("partnerek");
                    return DeleteTables(l, "partnerek törlése", true);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                MainWindow.Sikerult("Nem töröltük a partnereket!");
                return false;
            }

        }

        /// <summary>
        /// Returns true only when the user confirms and the statistics table is truncated.
        /// </summary>
        public static bool DeleteStatisztikak()
        {
            List<string> l = new List<string>();
            l.Add("statisztikak");

            if (DeleteTables(l, "statisztikák törlése", true))
            {

                return true;
            }
            return false;
        }


        /// <summary>
        /// All listed tables go into one TRUNCATE statement, so their order in the list does not
        /// matter.
        /// </summary>
        public static bool DeleteAllSzamlak()
        {
            List<string> l = new List<string>();
            l.Add("kiszallitasok");
            l.Add("kiszallitastetelek");
            l.Add("selejtezestetelek");
            l.Add("selejtezesek");
            l.Add("szamlakbejovoreszletfizetesek");
            l.Add("szamlakbejovo");
            l.Add("helyesbitettszamlatetelek");
            l.Add("munkalaplaptulajdonsagok");
            l.Add("munkalaptetelek");
            l.Add("munkalapok");
            l.Add("szerviz");
            l.Add("nyomtatottosszegzesek");
            l.Add("nyomtatottszamlak");
            l.Add("nyomtatottszamlatetelek");
            l.Add("statisztikak");
            l.Add("szamlatetelek");
            l.Add("reszletfizetesek");
            l.Add("szamlak");
            
            if(DeleteTables(l, "számlák törlése", true))
            {
                
                return true;
            }
            return false;


        }

        /// <summary>
        /// Empties the products together with every table listed alongside them, in one statement
        /// after confirmation.
        /// </summary>
        public static bool DeleteAllTermekek()
        {
            List<string> l = new List<string>();
            l.Add("kiszallitastetelek");
            l.Add("kiszallitasok");
            l.Add("termekgyartott");
            l.Add("gyariszamok");
            l.Add("termektortenet");
            l.Add("selejtezestetelek");
            l.Add("termekszettagok");
            l.Add("termekszettek");
            l.Add("mozgatasraktarakkozott");
            l.Add("termekcsoporttagsagok");
            l.Add("raktarkeszletek");
            l.Add("beszerzestorzs");
            l.Add("beszerzesek");
            l.Add("negativkeszletek");
            l.Add("termekek");

            return DeleteTables(l, "termékek törlése", true);
        }

        /// <summary>
        /// kerdessel is passed on, so callers can empty the cash receipts without a prompt. Only
        /// after a successful truncation is the current amount of every cash desk set to 0.
        /// </summary>
        public static bool DeleteAllPenztarbizonylatok(bool kerdessel = true)
        {
            List<string> l = new List<string>();
            l.Add("penztaribizonylattetelek");
            l.Add("penztaribizonylatok");

            bool torolve = DeleteTables(l, "Péntárbizonylatok törlése", kerdessel);
            if (torolve)
            {
                DBCore.ExecuteUpdate("penztarak", "aktualisosszeg = 0", "1=1");
            }
            return torolve;
        }

        /// <summary>
        /// Truncates the stock tables after a confirmation, then books every product into the first
        /// warehouse with zero quantity and zero price as a single purchase. A user named "admin"
        /// and a currency named "HUF" must exist, since their ids are read. Returns true even when
        /// no warehouse exists or the booking insert fails; both cases only show an error message.
        /// </summary>
        public static bool DeleteAllTermekeMennyisegiNullazasa()
        {

            List<string> tables = new List<string>();
            tables.Add("negativkeszletek");
            tables.Add("statisztikak");
            tables.Add("raktarkeszletek");
            tables.Add("beszerzestorzs");
            tables.Add("gyariszamok");
            tables.Add("beszerzesek");
            tables.Add("keszlet2");
            tables.Add("leltarikorrekcio");
            tables.Add("termektortenet");

            if (DeleteTables(tables, "termékmennyiségek nullázása"))
            {

                List<Raktar> raktarak = GetRaktarak(false);
                if (raktarak.Count == 0)
                {
                    MainWindow.HibaUzenet("Nem lesznek bevételezve a termékek, mert nincs raktár felvéve.");
                    return true;
                }
                
                DateTime now = DateTime.Now;
                // The date parts are joined without zero padding, so single-digit months and days
                // stay one digit.
                string datum = now.Year.ToString()+"-"+now.Month.ToString()+"-"+now.Day.ToString();
                
                //termék bevételezése

                int beszazon = DBCore.Scalar("SELECT nextval('beszerzestorzs_azon_seq');");

                // The header id is taken from the sequence first so the purchase lines below can
                // reference it.
                DBCore.Query("insert into beszerzestorzs(azon, bizonylatszam, aminerkezett,raktarazon,felhasznaloazon, beszallito, szamlabolbeszerzes, torolt, datum, penznemazon, penznemarfolyam) values(" + beszazon.ToString() + ", 'feltöltés', '', " + raktarak[0].Azonosito.ToString() + ", " + Adattar.getFelhasznaloByUserName("admin").Azonosito.ToString() + ", '', false, false, '" + datum +"'," + GetPenznemByName("HUF").Azonosito.ToString()+ ", 1);");
                DBCore.Query("UPDATE termekek SET fogyas = 0;");
                DBCore.Query("UPDATE termekek SET bizomanyiesfoglalva = 0;");

                // One purchase line per product, copying listaar and termekdij and setting both
                // price and quantity to zero.
                String Query = "insert into beszerzesek (beszerzestorzsazon, termekazon,valutasar,listaar,termekdij,tenylegesbeszar,mennyiseg)" +
                    "(SELECT " + beszazon.ToString() + ", azon, 0,listaar,termekdij,0.0,0.0 from termekek);";
                NpgsqlCommand command = ConnectionHandler.getConnection().CreateCommand();
                command.CommandText = Query;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("A termékeket nem sikerült bevételezni!\n" + ex.Message);
                }

                return true;

            }

            return false;
        }

        /// <summary>
        /// Empties the manufacturer orders and their items in one truncation after confirmation.
        /// </summary>
        public static bool DeleteAllRendelesGyartotol()
        {
            List<string> l = new List<string>();
            l.Add("rendelestetelek");
            l.Add("rendelesekgyartotol");
        
            return DeleteTables(l, "Rendelés gyártótól nullázása", true);
        }

        /// <summary>
        /// Sets every numbering counter back to 1 except the one of type mozgatasraktarakkozott.
        /// </summary>
        public static void SorszamokKezdoertekreAllitasa()
        {

            DBCore.Query("UPDATE sorszamok SET sorszam = 1 WHERE tipus != 'mozgatasraktarakkozott';");
        }

        /// <summary>
        /// Empties the log table after confirmation.
        /// </summary>
        public static bool DeleteAllLog()
        {

            List<string> l = new List<string>();
            l.Add("log");
            return DeleteTables(l, "Log törlése", true);
        }


        /// <summary>
        /// Lists the tables in a confirmation message, skipping the prompt when kerdessel is false,
        /// and truncates them all in one statement. The trailing ", " is cut off, e.g. ["a", "b"]
        /// gives "TRUNCATE a, b". At least one table must be passed. The success message is only
        /// shown when kerdessel is true, while the not-executed message follows a declined prompt.
        /// </summary>
        private static bool DeleteTables(IEnumerable<string> tables, string muvelet, bool kerdessel = true)
        {
            string TablaNevek = "A "+muvelet+"-val/vel az alábbi táblák fognak törlődni:\n";
            foreach (string s in tables)
            {
                TablaNevek += s + ", ";
            }
            TablaNevek += "\nbiztosan folytatja?";
            if (!kerdessel || MainWindow.Biztosan(TablaNevek))
            {

                string Query = "TRUNCATE ";

                foreach (string s in tables)
                {
                    Query += s + ", ";
                }

                Query = Query.Substring(0, Query.Length - 2);
                DBCore.Order(Query, 30);

                if (kerdessel){MainWindow.Sikerult("A " + muvelet + "-et végrehajtottuk!");}
                return true;
            }
            
            MainWindow.Sikerult("A " + muvelet + "-et nem hajtottuk végre!");
            return false;
        }
        #endregion

        /// <summary>
        /// The validity and duplicate checks throw ArtException before the try, so those exceptions
        /// are not wrapped. The id is taken from partnerazonosito_seq and set on the partner before
        /// its contacts are added; any failure from the sequence onward is wrapped by DBCore.DBEx.
        /// </summary>
        internal static void partnertFelvesz(Partner partner)
        {
            if (!partner.adattarbanErvenyes())
            {
                throw new ArtException("A partner nem regisztrálható, mert nincs minden kötelező adata kitöltve");
            }
            if (MarLetezikHasonlo(partner))
            {
                throw new ArtException("Már létezik ilyen partner az adatbázisban");
            }
            try
            {
                int partnerAzon = DBCore.Scalar("SELECT nextval('partnerazonosito_seq')");

                Ertekek ertekek = ErtekekFromPartnerData(partner, partnerAzon);

                DBCore.ExecuteInsert("partnerek", ertekek);

                partner.Azonosito = partnerAzon;

                if (partner.Kapcsolattartok != null)
                {

                    foreach (KeyValuePair<int, Kapcsolattarto> kvp in partner.Kapcsolattartok)
                    {
                        addKapcsolattarto(kvp.Value);
                    }

                }

            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("A partner felvétele az adatbázisba sikertelen", ex);
            }
        }

        /// <summary>
        /// Builds the column values of a partner row with the given id. The internet password is
        /// only included when it is not empty, and an empty or null partner code and a null
        /// transfer-day count are stored as NULL.
        /// </summary>
        private static Ertekek ErtekekFromPartnerData(Partner partner, int partnerAzon)
        {
            Ertekek ertekek = new Ertekek();
            ertekek.Add("azon", partnerAzon);
            ertekek.Add("nev", partner.Partnernev);
            ertekek.Add("varos", partner.Varos);
            ertekek.Add("iranyitoszam", partner.Irszam);
            ertekek.Add("utca", partner.Utca);
            ertekek.Add("adoszam", partner.Adoszam);
            ertekek.Add("email", partner.Email);
            ertekek.Add("weboldal", partner.Weboldal);
            ertekek.Add("internetesfelhasznalonev", partner.InternetesFelhasznalonev);
            if (partner.InternetesJelszo != "")
            {
                ertekek.Add("internetesjelszo", partner.InternetesJelszo);
            }
            ertekek.Add("arkategoria", partner.Arkategoria);
            ertekek.Add("megjegyzes", partner.Megjegyzes);
            ertekek.Add("orszag", partner.Orszag);
            ertekek.Add("telefon", partner.Telefon);
            ertekek.Add("kapcsolattarto", "bla");
            ertekek.Add("partnerazonosito", (partner.Partnerazonosito == null || partner.Partnerazonosito.Length < 1)? null :  partner.Partnerazonosito);
            ertekek.Add("gyarto", partner.Gyarto);
            ertekek.Add("bizomanyi", partner.Bizomanyi);
            ertekek.Add("cimlistaban", partner.CimlistabanSzerepel);
            ertekek.Add("atutalassal", partner.AtutalassalFizethet);
            ertekek.Add("akciosarakrajogosult", partner.Akciosarakrajogosult);
            ertekek.Add("alanyiadomentes", partner.alanyiAdoMentes);
            ertekek.Add("adoalanyafatipus", partner.AFAtipus.ToString());
            ertekek.Add("megye", partner.Megye);
            ertekek.Add("mobil", partner.Mobil);
            ertekek.Add("fax", partner.Fax);
            ertekek.Add("szallitasicim_cegnev", partner.SzallitasicimCegnev);
            ertekek.Add("szallitasicim_irszam", partner.SzallitasicimIrszam);
            ertekek.Add("szallitasicim_nev", partner.SzallitasicimNev);
            ertekek.Add("szallitasicim_utcahazszam", partner.SzallitasicimUtca);
            ertekek.Add("szallitasicim_varos", partner.SzallitasicimVaros);
            ertekek.Add("levelezesicim_cegnev", partner.LevelezesicimCegnev);
            ertekek.Add("levelezesicim_irszam", partner.LevelezesicimIrszam);
            ertekek.Add("levelezesicim_nev", partner.LevelezesicimNev);
            ertekek.Add("levelezesicim_utcahazszam", partner.LevelezesicimUtca);
            ertekek.Add("levelezesicim_varos", partner.LevelezesicimVaros);
            ertekek.Add("keszpenzeskedvezmeny", partner.KeszpenzesKedvezmenyKategoria);
            ertekek.Add("bankszamlaszam", partner.Bankszamlaszam);
            ertekek.Add("szallitasicimmegjelenhet", partner.SzallitasicimMegjelenhet);
            ertekek.Add("atutalasinapszam", partner.AtutalasiNapszam!=null? (object)partner.AtutalasiNapszam: null);
            return ertekek;
        }

        /// <summary>
        /// Counts partners matching name, city, postal code, street, tax number and email together.
        /// Any query failure is treated as no existing partner, so the insert goes ahead.
        /// </summary>
        internal static bool MarLetezikHasonlo(Partner partner)
        {
            Ertekek ertekek = new Ertekek();
            ertekek.Add("nev", partner.Partnernev);
            ertekek.Add("varos", partner.Varos);
            ertekek.Add("iranyitoszam", partner.Irszam);
            ertekek.Add("utca", partner.Utca);
            ertekek.Add("adoszam", partner.Adoszam);
            ertekek.Add("email", partner.Email);

            String Query = "SELECT COUNT(*) FROM partnerek WHERE " + DBCore.BuildWhereString(ertekek, true);

            try
            {
                if (DBCore.Scalar(Query) > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }

        }
        /// <summary>
        /// A null filter is replaced by a new PartnerSzuro before calling the two-argument overload
        /// with false.
        /// </summary>
        internal static List<Partner> getPartnerek(
            PartnerSzuro szuro = null)
        {
            if (szuro == null)
            {
                szuro = new PartnerSzuro();
            }

            return getPartnerek(szuro, false);
            
        }


    }
}
