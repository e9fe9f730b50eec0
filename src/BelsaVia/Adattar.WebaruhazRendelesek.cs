/*
 * Reads and writes warehouse-side tables through DBCore: product transfer requests, product
 * storage locations, URL sync definitions and web shop orders. Most write methods fill an Ertekek
 * map of column names to values and pass it to DBCore's insert, update or delete, with the row
 * picked by its azon. Reads open a data reader in a using block and map each row to an object as
 * it is read. Transfer request notes work as a running log: status and quantity changes append the
 * current user's full name and the date and time to the stored text. The web shop readers rely on
 * the shared fields UjRendelesDarab and utolsoRendeles and on cached lookups of warehouses,
 * payment modes, currencies and invoice properties.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Newtonsoft.Json;
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using static BelsaVia.Adattar;
using static System.Resources.ResXFileRef;

namespace BelsaVia
{
    public partial class Adattar
    {

#region termekAtkeres

        /// <summary>
        /// A quantity of zero or less is not stored. Instead the request is marked teljesitett
        /// through updateTermekAtkeresStatusz. For example, 0 closes the request, while 3 stores 3
        /// and adds a note line.
        /// </summary>
        internal static void updateTermekAtkeresMennyiseg(int azon, decimal mennyiseg)
        {
            if (mennyiseg <= 0)
            {
                updateTermekAtkeresStatusz(azon, TermekAtkeresStatusz.teljesitett);
            }
            else
            {
                TermekAtkeres atkeres = getAtkeres(azon);
                Ertekek ertekek = new Ertekek();
                ertekek.Add("mennyiseg", mennyiseg);
                // The old note is kept and a new line is added after it, e.g. "Új mennyiség 3: "
                // followed by the user's full name and the short date and time. The note therefore
                // grows with every change, and a null Megjegyzes concatenates as empty.
                ertekek.Add("megjegyzes", atkeres.Megjegyzes + System.Environment.NewLine + "Új mennyiség " + mennyiseg + ": " + MainWindow.CurrentApp.User.TeljesNev + " " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
                DBCore.ExecuteUpdate("termek_atkeres", ertekek, azon);
            }
        }

        internal static void updateTermekAtkeresMegjegyzes(int azon, String megjegyzes)
        {
            Ertekek ertekek = new Ertekek();
            ertekek.Add("megjegyzes", megjegyzes);
            DBCore.ExecuteUpdate("termek_atkeres", ertekek, azon);
        }

        /// <summary>
        /// Stores the status by its enum name. Only for teljesitett and torolt does it also append
        /// who made the change and when; any other status changes just the status column.
        /// </summary>
        internal static void updateTermekAtkeresStatusz(int azon, TermekAtkeresStatusz statusz)
        {
            Ertekek ertekek = new Ertekek();
            ertekek.Add("statusz", statusz.ToString());

            // The current note is read straight from the table so the appended text follows it.
            // When no row matches, it stays empty and only the appended part is written.
            string megjegyzes = "";
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("megjegyzes", "termek_atkeres", "azon=" + azon, 9999999, ""))
            {
                if (dr.Read())
                {
                    megjegyzes = DBCore.ReadNullHelyettUresStr(dr["megjegyzes"]).ToString();
                }
            }

            // Unlike the quantity log, these entries are joined to the old note with a space, not
            // a new line.
            if (statusz == TermekAtkeresStatusz.teljesitett)
            {
                ertekek.Add("megjegyzes", megjegyzes + " Teljesítette: " + MainWindow.CurrentApp.User.TeljesNev + " " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
            }
            if (statusz == TermekAtkeresStatusz.torolt)
            {
                ertekek.Add("megjegyzes", megjegyzes + " Törölte: " + MainWindow.CurrentApp.User.TeljesNev + " " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
            }

            DBCore.ExecuteUpdate("termek_atkeres", ertekek, azon);
        }

        /// <summary>
        /// Inserts a new request row. Hova, Honnan and Felhasznalo are stored as their Azonosito
        /// values and the status as its enum name, matching how the update methods write it.
        /// </summary>
        internal static void AddtermekAtkeres(TermekAtkeres atkeres)
        {
            Ertekek ertekek = new Ertekek();
            ertekek.Add("termekazon", atkeres.Termekazon);
            ertekek.Add("hova", atkeres.Hova.Azonosito);
            ertekek.Add("honnan", atkeres.Honnan.Azonosito);
            ertekek.Add("mennyiseg", atkeres.Mennyiseg);
            ertekek.Add("megjegyzes", atkeres.Megjegyzes);
            ertekek.Add("felhasznalo", atkeres.Felhasznalo.Azonosito);
            ertekek.Add("datum", atkeres.Datum);
            ertekek.Add("statusz", Enum.GetName(typeof(TermekAtkeresStatusz), atkeres.Statusz));

            // A failed insert is shown to the user as an error message and not rethrown, so
            // callers get no exception and cannot tell whether the row was written.
            try
            {
                DBCore.ExecuteInsert("termek_atkeres", ertekek);
            }
            catch (Exception e)
            {
                MainWindow.HibaUzenet("Az átkérés rögzítése nem sikerült: " + e.Message);
            }
        }

        /// <summary>
        /// Maps the current reader row to a Termekhely. Convert.ToInt32 throws on a NULL id column,
        /// and both callers rewrap that exception with their own message.
        /// </summary>
        private static Termekhely FillTermekhelyData(NpgsqlDataReader dr)
        {
            return new Termekhely()
            {
                Azon = Convert.ToInt32(dr["azon"]),
                RaktarAzon = Convert.ToInt32(dr["raktarazon"]),
                HelyUtvonal = dr["helyutvonal"].ToString(),
                TermekAzon = Convert.ToInt32(dr["termekazon"])
            };
        }

        /// <summary>
        /// With no warehouse id, every location row is returned; with one, only that warehouse's
        /// rows. An empty table gives an empty list, never null.
        /// </summary>
        public static List<Termekhely> TermekhelyekListaja(int? raktarAzon = null)
        {
            List<Termekhely> termekhelyek = new List<Termekhely>();
            string query = "SELECT * FROM termekhelyek";

            if (raktarAzon != null)
            {
                query += " WHERE raktarazon = " + raktarAzon;
            }

            using (NpgsqlDataReader dr = DBCore.Query(query))
            {
                while (dr.Read())
                {
                    try
                    {
                        termekhelyek.Add(FillTermekhelyData(dr));
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Hiba a termékhely adatok olvasásakor: " + e.Message);
                    }
                }
            }

            return termekhelyek;
        }

        /// <summary>
        /// Returns the location from the first row found for the product, or null when the product
        /// has none. Further rows for the same product are not read.
        /// </summary>
        public static Termekhely TermekhelyLekerese(int termekAzon)
        {
            Termekhely termekHely = null;

            string query = String.Format("SELECT * FROM termekhelyek WHERE termekazon = {0}", termekAzon);

            using (NpgsqlDataReader dr = DBCore.Query(query))
            {
                if (dr.Read())
                {
                    try
                    {
                        termekHely = FillTermekhelyData(dr);
                        return termekHely;
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Hiba a termékhely adatok olvasásakor: " + e.Message);
                    }
                }
            }

            return termekHely;
        }

        /// <summary>
        /// Insert and update pass the same three columns. The update targets the row with
        /// termekHely.Azon, and the delete below matches rows by the azon value in its map.
        /// </summary>
        public static void InsertTermekHely(Termekhely termekHely)
        {
            Ertekek ertekek = new Ertekek();
            ertekek.Add("raktarazon", termekHely.RaktarAzon);
            ertekek.Add("helyutvonal", termekHely.HelyUtvonal);
            ertekek.Add("termekazon", termekHely.TermekAzon);

            DBCore.ExecuteInsert("termekhelyek", ertekek);
        }

        public static void DeleteTermekHely(int termekHelyAzon)
        {
            Ertekek ertekek = new Ertekek();
            ertekek.Add("azon", termekHelyAzon);

            DBCore.ExecuteDelete("termekhelyek", ertekek);
        }

        public static void UpdateTermekHely(Termekhely termekHely)
        {
            Ertekek ertekek = new Ertekek();
            ertekek.Add("raktarazon", termekHely.RaktarAzon);
            ertekek.Add("helyutvonal", termekHely.HelyUtvonal);
            ertekek.Add("termekazon", termekHely.TermekAzon);

            DBCore.ExecuteUpdate("termekhelyek", ertekek, termekHely.Azon);
        }
        #endregion

        #region URLSync
        /// <summary>
        /// Loads every urlsync row into a BindingList. Each column is checked for NULL first: a
        /// NULL azon becomes 0, NULL text becomes null, and a NULL utolso_futtatas stays null, so a
        /// definition that never ran has no last-run time.
        /// </summary>
        internal static BindingList<UrlSync> GetURLsyncs()
        {
            BindingList<UrlSync> syncList = new BindingList<UrlSync>();
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("urlsync"))
            {
                while (dr.Read())
                {
                    UrlSync u = new UrlSync()
                    {
                        Azon = dr.IsDBNull(dr.GetOrdinal("azon")) ? 0 : dr.GetInt32(dr.GetOrdinal("azon")),
                        Megnevezes = dr.IsDBNull(dr.GetOrdinal("megnevezes")) ? null : dr.GetString(dr.GetOrdinal("megnevezes")),
                        Url = dr.IsDBNull(dr.GetOrdinal("url")) ? null : dr.GetString(dr.GetOrdinal("url")),
                        Tabla = dr.IsDBNull(dr.GetOrdinal("tabla")) ? null : dr.GetString(dr.GetOrdinal("tabla")),
                        Mappings = dr.IsDBNull(dr.GetOrdinal("mappings")) ? null : dr.GetString(dr.GetOrdinal("mappings")),
                        UtolsoFuttatas = dr.IsDBNull(dr.GetOrdinal("utolso_futtatas")) ? (DateTime?)null : dr.GetDateTime(dr.GetOrdinal("utolso_futtatas")),
                    };
                    syncList.Add(u);
                }
            }
            return syncList;
        }
        /// <summary>
        /// Writes the four editable columns of the definition chosen by u.Azon. The last-run time
        /// is left untouched here; only updURLsyncTime sets it.
        /// </summary>
        internal static void updURLsync(UrlSync u)
        {
            Ertekek ertekek = new Ertekek();
            ertekek.Add("megnevezes", u.Megnevezes);
            ertekek.Add("url", u.Url);
            ertekek.Add("tabla", u.Tabla);
            ertekek.Add("mappings", u.Mappings);
            DBCore.ExecuteUpdate("urlsync", ertekek, u.Azon);
        }

        internal static void updURLsyncTime(DateTime date, int azon)
        {
            Ertekek ertekek = new Ertekek();
            // The time is written as text with second precision, so fractions of a second are
            // dropped.
            ertekek.Add("utolso_futtatas", date.ToString("yyyy-MM-dd HH:mm:ss"));
            DBCore.ExecuteUpdate("urlsync", ertekek, azon);
        }
        
        /// <summary>
        /// No azon or utolso_futtatas is passed, so the id is left to the database and the new
        /// definition starts without a last-run time from this call.
        /// </summary>
        internal static void insURLsync(UrlSync u)
        {
            Ertekek ertekek = new Ertekek();
            ertekek.Add("megnevezes", u.Megnevezes);
            ertekek.Add("url", u.Url);
            ertekek.Add("tabla", u.Tabla);
            ertekek.Add("mappings", u.Mappings);
            DBCore.ExecuteInsert("urlsync", ertekek);
        }

        /// <summary>
        /// Removes the definition whose azon matches.
        /// </summary>
        internal static void delURLsync(int azon)
        {
            DBCore.ExecuteDelete("urlsync", azon);
        }
        #endregion





        /// <summary>
        /// Visszaadja a webáruházból érkezettt rendelések számát
        /// </summary>
        internal static int VanUjWebaruhazRendeles(Raktar raktar = null)
        {

            // A positive count from an earlier call is returned without querying again; only a
            // stored count of zero leads to a new query.
            if (UjRendelesDarab > 0)
                return UjRendelesDarab;

            string raktarFeltetele = "";

            try
            {
                // With a warehouse given, only its orders are counted; with null, orders from all
                // warehouses are counted.
                if (raktar != null)
                    raktarFeltetele = " AND raktarazon=" + raktar.Azonosito;

                // Counts orders that have no invoice, are not deleted and are dated at or after
                // utolsoRendeles, and also fetches the latest such date.
                using (NpgsqlDataReader dr = DBCore.Query(
                    "SELECT COUNT(*) as darab, MAX(datum) as datum FROM webaruhaz.rendelesek WHERE szamlaazon is null AND statusz <> 'torolve' " + 
                    "AND datum>='" + utolsoRendeles.ToString("yyyy-MM-dd HH:mm:ss") + "' " + raktarFeltetele))
                    if (dr.Read())
                    {
                        UjRendelesDarab = int.Parse(dr["darab"].ToString());
                        // The window moves forward to the newest counted order for the next query.
                        // When nothing matches, COUNT gives 0 but MAX(datum) is NULL, so this cast
                        // throws. The catch then returns 0, with UjRendelesDarab already set to 0
                        // and utolsoRendeles unchanged.
                        utolsoRendeles = (DateTime)dr["datum"];
                        return UjRendelesDarab;
                    }
            }
            catch (Exception)
            {
                // Any query or read failure reports zero new orders instead of passing the error
                // on.
                return 0;
            }
            

            return 0;
        }

        /// <summary>
        /// Visszaadja a webáruházból érkezett rendelések tételeit számlaitemek formájában
        /// </summary>
        internal static List<SzamlaTetel> getRendelesTetelekasSzamlaList(int azon)
        {
            // Reads the webaruhaz.rendelestelelek rows whose azon equals the argument and turns
            // each one into an invoice item priced in forints.
            List<SzamlaTetel> tetelek = new List<SzamlaTetel>();


             using (NpgsqlDataReader dr = DBCore.ExecuteSelect("*",
                    "webaruhaz.rendelestelelek","rendelestelelek.azon="+azon, true))
            {
                while (dr.Read())
                {

                    // Starts as null and is set from the row below.
                    SzamlaTetel t=null;

                    try
                    {
                        // Each row's product is looked up by termekazon. The mennyiseg and ar
                        // columns must come back as double, because the unboxing casts accept no
                        // other type.
                        t = new SzamlaTetel(GetTermekByAzon((int)(dr["termekazon"])), (double)dr["mennyiseg"], Penznem.Forint)
                        {
                            Azonosito = (int)dr["tetelazon"]
                        };
                        // The stored ar value is applied as the item's gross price after
                        // construction.
                        t.SetBruttoAr((double)dr["ar"]);


                    }
                    catch (Exception e)
                    {
                        throw new Exception("Hiba a rendelés tételeinek olvasásakor: " + e.Message);
                    }



                    // When reading a row fails, the exception above stops the load, so no null
                    // entry is added to the list.
                    tetelek.Add(t);
                }
            }
            return tetelek;
        }


        /// <summary>
        /// Webáruházban lévő létező Rendelés lekérése minden tulajdonságával, beleértve a webaruházbeli rendelés tételeit is
        /// </summary>
        internal static WebaruhazRendeles getRendelesMindennel(Int32 rendelesAzon)
        {

            // Stays null when no row matches rendelesAzon, and is returned that way.
            WebaruhazRendeles webShopRendeles = null;

            try
            {
                //leszámolási egység lekérdezése
                cache.getPenznemek();
                // The order (its constructor) reads the invoice properties and the rows the warehouses
                // and payment modes: read first, as after a change (or, the payment modes, in a new
                // session) their cache is empty, and reading it inside the open reader below fails
                // (a command already in progress).
                GetSzamlaTulajdonsagok(); GetRaktarak(false); GetFizetesiModok();

                // The join yields one row per order item, or a single row with NULL item columns
                // for an order without items. The partner subquery p1 unions two sources.
                // webaruhaz.partnerek rows get partnerhelye false, with emailletezik true when
                // some v_partnerek row has the same non-empty email. v_partnerek rows get both
                // flags true.
                using (NpgsqlDataReader dr = DBCore.ExecuteSelect("*, rendeles.azon as rendelesbizonylatazon, p1.nev as partnernev",
                    "webaruhaz.rendelesek as rendeles " +
                    @"left outer join webaruhaz.rendelestetelek as tetel on rendeles.azon = tetel.rendelesazon
                                   left join public.termekek as termekek on termekek.azon = tetel.termekazon
                                   LEFT JOIN ( (SELECT azon, regipartnerazon, nev, false as partnerhelye, case when (SELECT true FROM webaruhaz.v_partnerek WHERE webaruhaz.v_partnerek.email = webaruhaz.partnerek.email AND email != '' and email IS NOT NULL LIMIT 1) then true else false end as emailletezik FROM webaruhaz.partnerek) UNION ALL (SELECT azon, 0, nev, true as partnerhelye, true as emailletezik FROM webaruhaz.v_partnerek) ) as p1 ON p1.azon=rendeles.partnerazon
",
                    " rendeles.azon ='" + rendelesAzon + "'", true))
                    {


                    // Every row repeats the order's own columns, so the fields below are
                    // reassigned once per item with the same values, and the last row's values
                    // stand.
                    while (dr.Read())
                    {
                        int rendelesAzonosito = (int)dr["rendelesbizonylatazon"];
                        FizetesiMod fizetesiMod = GetFizetesiModByAzon((int)dr["fizetesimodazon"]);

                        // The order object is built from the first row only, with tulajdonsag0
                        // passed as its second argument.
                        if (webShopRendeles == null)
                            webShopRendeles = new WebaruhazRendeles(rendelesAzonosito, (string)DBCore.ReadNullHelyettUresStr(dr["tulajdonsag0"]),
                                        (DateTime)dr["datum"], fizetesiMod, (int)dr["partnerazon"],
                                        dr["partnernev"].ToString(), (string)DBCore.ReadNullHelyettUresStr(dr["megjegyzes"]),
                                        (rendelesStatusz)(Enum.Parse(typeof(rendelesStatusz), dr["statusz"].ToString())));

                        // A NULL szamlaazon reads as an empty string, so TryParse fails and the
                        // order gets 0, meaning no invoice.
                        int szamlaazon = 0;
                        Int32.TryParse(DBCore.ReadNullHelyettUresStr(dr["szamlaazon"]).ToString(), out szamlaazon);
                        webShopRendeles.Szamlaazon = szamlaazon;
                        webShopRendeles.FizetesiModAzon = (int)dr["fizetesimodazon"];
                        webShopRendeles.Info = dr["info"].ToString();
                        webShopRendeles.SzallitasiMod = dr["szallitasimod"].ToString();
                        webShopRendeles.Fizetve = (bool)dr["fizetve"];
                        webShopRendeles.penznem = GetPenznemByAzon(int.Parse(dr["penznemazon"].ToString()));

                        WebaruhazRendeles.PartnerTipus partnerTipus = WebaruhazRendeles.PartnerTipus.Letezo;


                        for (int i = 0; i < SzamlaTulajdonsag.SzamlaTulajdonsagokSzama; i++)
                        {
                            SzamlaTulajdonsag szamlaTulajdonsag = webShopRendeles.Tulajdonsagok.Where(s => s.Azon == i).FirstOrDefault();
                            szamlaTulajdonsag.Ertek = dr["tulajdonsag" + i].ToString();
                        }

                        try
                        {
                            // When partnerhelye is true, the default Letezo stands. A partnerek
                            // row whose email also exists in v_partnerek becomes Modositott; one
                            // without such an email becomes Fiktiv.
                            if ((bool)dr["partnerhelye"])
                            { webShopRendeles.PartnerTipusa = WebaruhazRendeles.PartnerTipus.Letezo; }
                            else if ((bool)dr["emailletezik"])
                            { partnerTipus = WebaruhazRendeles.PartnerTipus.Modositott; }
                            else
                            { partnerTipus = WebaruhazRendeles.PartnerTipus.Fiktiv; }
                        }
                        catch
                        {
                            // Reached when no p1 row matched partnerazon: the partner columns are
                            // then NULL and the bool casts throw.
                            partnerTipus = WebaruhazRendeles.PartnerTipus.Fiktiv;
                            // DBNull.ToString() gives an empty string, so an unmatched partner
                            // arrives here with an empty name. It is replaced by id -10 and a
                            // placeholder name.
                            if (webShopRendeles.partnerNev == "")
                            {
                                webShopRendeles.partnerAzon = -10;
                                webShopRendeles.partnerNev = "HIÁNZYÓ VEVŐ";
                            }
                        }

                        // Applied after the branches, so the local value is what remains; in the
                        // first branch it is still the default Letezo.
                        webShopRendeles.PartnerTipusa = partnerTipus;

                        try
                        {

                            // Single throws when no warehouse, or more than one, has the order's
                            // raktarazon. The order is then still returned, marked Hibas with a
                            // reason, rather than failing the whole load.
                            webShopRendeles.Raktar = GetRaktarak(false).Single(r => r.Azonosito == Convert.ToInt32(dr["raktarazon"]));

                        }
                        catch
                        {
                            webShopRendeles.Hibas = true;
                            webShopRendeles.HibaOka = "Rendelés raktárok nem lehetett hozzá lekérdezni";
                        }



                    }
                }

            }
            catch (Exception e)
            {
                // Any other failure, such as a failed cast or enum parse, is rethrown with a
                // general message plus the original text. The original exception is not attached
                // as the inner exception.
                throw new Exception("Webáruházból rendelések lekérése sikertelen!\n" + e.Message);
            }

            return webShopRendeles;
        }


        /// <summary>
        /// Both overloads hand off to the six-argument overload with warehouse 0 and fixed flags;
        /// this one also passes an empty text filter.
        /// </summary>
        internal static System.Data.DataTable GetWebaruhazRendelesek(bool toroltetis = false)
        {
            return GetWebaruhazRendelesek("", 0, false, false, false, true);
        }


        internal static DataTable GetWebaruhazRendelesek(string szovegSzuro, bool toroltetis = false)
        {
            return GetWebaruhazRendelesek(szovegSzuro, 0, false, false, false, true);
        }


        /// <summary>
        /// Lists one warehouse's orders created strictly after kelt with the given status
        /// (feldolgozas_alatt by default), newest first, each with its gross total.
        /// </summary>
        internal static List<WebaruhazRendeles> getWebaruhazRendelesekEgyszerusitett(Raktar raktar, DateTime kelt, rendelesStatusz statusz = rendelesStatusz.feldolgozas_alatt)
        {
            List<WebaruhazRendeles> rendelesek = new List<WebaruhazRendeles>();

            // These conditions are appended to " true", which is why each one starts with AND. The
            // status is compared by its enum name.
            string raktarfeltetel = " AND raktarazon=" + raktar.Azonosito + " AND datum>'" + kelt.ToString("yyyy-MM-dd HH:mm:ss") + "' AND statusz='" + statusz + "'";

            // Subquery k2 computes, for each open order (not deleted, not invoiced, not handed to
            // the courier), the sum of quantity times price and a keszleten flag. The flag is true
            // only when every item fits: stock in the order's warehouse, minus the quantities of
            // that product in lower-numbered open orders, is at least the item's quantity, or the
            // product is a service. For example, stock 5 with 3 reserved earlier leaves 2, so an
            // item of 2 fits and an item of 3 does not. A product with no positive stock row has
            // NULL stock, which makes the comparison false unless it is a service.
            try
            {


                // eredeti webshop rendelések 

                using (NpgsqlDataReader dr = DBCore.ExecuteSelect("*, p1.azon as partnerazon,\r\n" +
                                     "p1.nev as nev,\r\n" +
                                     "osszeg as bruttoosszeg\r\n",
                    @"webaruhaz.rendelesek LEFT JOIN ( (SELECT azon, nev FROM webaruhaz.partnerek) UNION ALL (SELECT azon, nev FROM webaruhaz.v_partnerek) ) as p1 ON p1.azon=webaruhaz.rendelesek.partnerazon
LEFT JOIN raktarak ON raktarak.azon=rendelesek.raktarazon
LEFT JOIN fizetesimod ON fizetesimod.azon=rendelesek.fizetesimodazon

LEFT JOIN ( 


    ---EZ KÉRDEZI LE A TERMÉKEK ELÉRHETŐSÉGÉT, PLUSZ HOZZÁFŰZI AZ ELŐZŐ, MÉG KI NEM SZÁMLÁZOTT TERMÉKEK HOZZÁFÉRHETŐSÉGÉT
    SELECT r5.azon ,
    SUM( rendelestetelek.mennyiseg*rendelestetelek.ar) as osszeg,

	
    BOOL_AND( CASE WHEN keszlet-(SELECT coalesce(SUM(rtek.mennyiseg),0) FROM webaruhaz.rendelestetelek as rtek, webaruhaz.rendelesek as r2 WHERE rtek.rendelesazon=r2.azon AND r2.statusz <> 'torolve'  AND r2.szamlaazon IS NULL AND r2.statusz<>'futarnak_atadva' AND rtek.termekazon=webaruhaz.rendelestetelek.termekazon AND r2.azon<r5.azon )>=rendelestetelek.mennyiseg  OR (/*keszlet IS NULL AND*/ termekek.szolgaltatas='Y' ) THEN true ELSE false END ) as keszleten
    
    					
    FROM  webaruhaz.rendelesek as r5
    LEFT JOIN webaruhaz.rendelestetelek ON webaruhaz.rendelestetelek.rendelesazon=r5.azon
    LEFT JOIN (SELECT * FROM transpkeszlet() WHERE keszlet > 0) as k1 ON k1.termekazon=rendelestetelek.termekazon AND k1.raktarazon=r5.raktarazon AND keszlet>0
    --LEFT JOIN (SELECT CONCAT(r,r5.raktarazon)::numeric as keszlet, termekazon FROM keszlet_bnx ) as k1 ON k1.termekazon=rendelestetelek.termekazon

    LEFT JOIN termekek ON webaruhaz.rendelestetelek.termekazon=termekek.azon
    WHERE  true  AND statusz <> 'torolve'  AND szamlaazon IS NULL AND statusz<>'futarnak_atadva' 
    GROUP BY r5.azon
    --ORDER BY datum DESC --Régi postgren nem megy, de szeirntem felesleges is
    --- ITTA VÉGE



) as k2 ON k2.azon=webaruhaz.rendelesek.azon",
                    " true " + raktarfeltetel, false,
                    false,
                    "datum DESC"))
                {
                    while (dr.Read())
                    {

                        // Here the second argument is szallitasimod. The payment mode comes from
                        // Enum.Parse on the numeric fizetesimodazon text, and DBCore.getDate
                        // converts the date.
                        WebaruhazRendeles rendeles = new WebaruhazRendeles(
                            (int)dr["azon"],
                            dr["szallitasimod"].ToString(),
                            DBCore.getDate(dr["datum"]),
                            (FizetesiMod)Enum.Parse(typeof(FizetesiMod), dr["fizetesimodazon"].ToString()),
                            (int)dr["partnerazon"],
                            dr["nev"].ToString(),
                            dr["megjegyzes"].ToString(),
                            (rendelesStatusz)Enum.Parse(typeof(rendelesStatusz), dr["statusz"].ToString()));

                        // bruttoosszeg is k2's osszeg. An order not in k2, such as an invoiced
                        // one, has NULL here; its empty text fails decimal.Parse, and the catch
                        // below rethrows with its own message.
                        rendeles.Bruttoosszes = decimal.Parse( dr["bruttoosszeg"].ToString());

                        rendelesek.Add(rendeles);
                    }
                }


            }
            catch (Exception e)
            {
                throw new Exception("Hiba történt a rendelések lekérdezése során: " + e.Message);
            }

            // An empty list is returned when nothing matches.
            return rendelesek;
        }
    }
}
