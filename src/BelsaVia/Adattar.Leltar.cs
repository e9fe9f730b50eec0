/*
 * Static data-access helpers of Adattar that run PostgreSQL commands through DBCore, mostly as SQL
 * text built by string concatenation. They cover the client version registry, inventory lists and
 * stock-correction counts, invoices listed for NAV online reporting, cash acceptance points and
 * warranty lists. Result readers are mapped row by row into DataTables, settings dictionaries or
 * domain objects. The keszlet_bnx stock table is shared state: KeszletKorrekcioLeltarAlapjan
 * rebuilds it, and the correction and error counts join against it. In kliensverziok the isdefault
 * flag marks the current client version.
 */
using BelsaVia.Ablakok.Beallitas;
using BelsaVia.Ablakok.Munkalapok;
using System;
using System.Web.Services;
using System.Data;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelsaVia.Ablakok;
using BelsaVia.Alaposztalyok;
using BelsaVia.Segedosztalyok;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Zen.Barcode;
using System.Net;
using System.Drawing.Imaging;
using System.IO;
using Npgsql;
using BelsaVia.Alaposztalyok.NAV;
using BelsaVia.Interfaces;
using Ionic.Zip;
using GLS.MyGLS.APIServiceData;

namespace BelsaVia
{
    public partial class Adattar
    {

        #region PRIVATE FUNCTIONS
        /// <summary>
        /// Replaces both dictionaries with new ones, then fills them from the caller's open reader,
        /// which is not disposed here. Each row adds one property's position and its width under
        /// the same enum key.
        /// </summary>
        private static void FillSzamlatetelBeallitasok(FelhasznaloiBeallitasok beallitasok, NpgsqlDataReader dr)
        {
            beallitasok.SzamlatetelTulajdonsagokSorrend = new Dictionary<szamlatetelTulajdonsagok, int>();
            beallitasok.SzamlatetelTulajdonsagokSzelesseg = new Dictionary<szamlatetelTulajdonsagok, int>();
            while (dr.Read())
            {
                // Enum.Parse throws on a name that is not a szamlatetelTulajdonsagok member.
                // Dictionary.Add throws if two rows name the same property, so the reader must
                // return each property at most once.
                beallitasok.SzamlatetelTulajdonsagokSorrend.Add((BelsaVia.Ablakok.Beallitas.szamlatetelTulajdonsagok)Enum.Parse(typeof(szamlatetelTulajdonsagok), (string)dr["szamlateteltulajdonsag"]),
                    (int)dr["sorrend"]);
                beallitasok.SzamlatetelTulajdonsagokSzelesseg.Add((BelsaVia.Ablakok.Beallitas.szamlatetelTulajdonsagok)Enum.Parse(typeof(szamlatetelTulajdonsagok), (string)dr["szamlateteltulajdonsag"]),
                    (int)dr["szelesseg"]);
            }
        }
        /// <summary>
        /// Loads partner grid column widths from the reader, then gives every enum column that has
        /// no stored row a width of 100. A duplicate or unknown column name throws, as in
        /// FillSzamlatetelBeallitasok.
        /// </summary>
        static void FillPartnerBeallitasok(FelhasznaloiBeallitasok beallitasok, NpgsqlDataReader dr)
        {
            beallitasok.PartnerOszlopSzelesseg = new Dictionary<PartnerDGWOszlopok, int>();
            while (dr.Read())
            {
                beallitasok.PartnerOszlopSzelesseg.Add((PartnerDGWOszlopok)Enum.Parse(typeof(PartnerDGWOszlopok), (string)dr["partneroszlop"]),
                    (int)dr["szelesseg"]);
            }
            // Runs after the stored widths are read, so a saved width is never replaced. Only the
            // columns that are missing get the default.
            foreach (PartnerDGWOszlopok item in Enum.GetValues(typeof(PartnerDGWOszlopok)))
            {
                if (!beallitasok.PartnerOszlopSzelesseg.ContainsKey(item))
                {
                    beallitasok.PartnerOszlopSzelesseg.Add(item, 100);
                }
            }
        }
        /// <summary>
        /// Despite its name, this always leaves an empty directory. An existing folder is deleted
        /// with all its contents and then created again.
        /// </summary>
        private static void CreateTempDirIfNotExists(string TempDir)
        {
            if (Directory.Exists(TempDir))
            {
                Directory.Delete(TempDir, recursive: true);
            }
            Directory.CreateDirectory(TempDir);
        }
        #endregion

        //Programfrissítések
        public static BelsaviaVersionInfo getUpdate(string URL)
        {
            BelsaviaVersionInfo urlist;
            try
            {
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                // Adds a slash only when the base lacks one, so both "base/upd" and "base/upd/"
                // resolve to "base/upd/verzio.xml". The downloaded text is decoded as UTF-8.
                string xml = client.DownloadString(URL + (URL.EndsWith("/") ? string.Empty : "/" ) + "verzio.xml");
                urlist = BelsaVia.Segedosztalyok.XMLSerializeObject.DeSerializeObject<BelsaviaVersionInfo>(xml);
            }
            catch (Exception e)
            {
                // Any download or deserialization failure becomes a plain Exception with a
                // Hungarian prefix. Only the original message is carried over, not the original
                // exception object.
                throw new Exception("Hiba történt a verzió ellenőrzése során: " + e.Message);
            }
            return urlist;
        }
        /// <summary>
        /// Verziók karbantartása
        /// </summary>
        private static void UpdateVerziok(Version verzio)
        {
            try
            {
                Version DefaultVerzio;
                IEnumerable<Version> verziok = GetVerziok(out DefaultVerzio);
                // Registers the version only when there is no default yet or it is newer than the
                // current one. With default 1.2.0, passing 1.3.0 inserts it and makes it the
                // default, while passing 1.2.0 or 1.1.0 changes nothing.
                if (DefaultVerzio==null || verzio > DefaultVerzio)
                {
                    InsertVersion(verzio);
                    SetDefaultVersion(verzio);
                }
            }
            catch(Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }
        /// <summary>
        /// Makes the given version the only row flagged isdefault. Errors from either statement are
        /// caught and dropped, so callers go on whether or not the flag moved.
        /// </summary>
        private static void SetDefaultVersion(Version version)
        {
            try
            {
                // Clearing every flag first keeps at most one row flagged. If the version has no
                // row, the second update matches nothing and no default remains.
                DBCore.Order("update kliensverziok set isdefault = false;");
                DBCore.Order("update kliensverziok set isdefault = true where verzio = '" + version + "';");
            }
            catch (Exception)
            {

            }
        }
        private static void InsertVersion(Version version)
        {
            DBCore.ExecuteInsert("kliensverziok", new Ertekek("verzio", version));
        }
        /// <summary>
        /// Reads every row of kliensverziok into Version objects and returns the flagged one
        /// through the out parameter, or null if none is flagged. A stored string that Version
        /// cannot parse throws.
        /// </summary>
        internal static IEnumerable<Version> GetVerziok(out Version defaultVerzio)
        {
            defaultVerzio = null;
            List<Version> verziok = new List<Version>();
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("*", "kliensverziok", string.Empty, true, false))
            {
                while (dr.Read())
                {
                    Version v = new Version((string)dr["verzio"]);
                    // If several rows are flagged, the one read last wins.
                    if ((bool)dr["isdefault"])
                    {
                        defaultVerzio = v;
                    }
                    verziok.Add(v);
                }
            }
            return verziok;
        }
        internal static Version GetDefaultVersion()
        {
            Version DefaultVersion;
            GetVerziok(out DefaultVersion);
            return DefaultVersion;
        }
        /// <summary>
        /// Contains compares Version values, so an equal version that is already stored is not
        /// inserted again.
        /// </summary>
        public static void SaveDefaultVerzio(Version version)
        {
            Version defaultVerzio;
            IEnumerable<Version> vers = GetVerziok(out defaultVerzio);
            if (!vers.Contains(version))
            {
                InsertVersion(version);
            }
            // Runs even after InsertVersion, so an older version that is saved explicitly still
            // becomes the default.
            if (version != defaultVerzio)
            {
                SetDefaultVersion(version);
            }
        }
        /// <summary>
        /// Builds the inventory snapshot for a given day. It has fixed product and sum columns plus
        /// one stock column per warehouse returned by GetRaktarak(false), and osszesen holds the
        /// sum of those stock columns. Passing termek narrows the result to that one product.
        /// </summary>
        internal static DataTable GetLeltar1(DateTime leltariNap, int rendezes, Termek termek = null)
        {
            DataTable dt = new DataTable();
            DataColumn azon = new DataColumn("azon");
            DataColumn cikkszam = new DataColumn("cikkszam");
            DataColumn megnevezes = new DataColumn("megnevezes");
            DataColumn osszesen = new DataColumn("osszesen");
            DataColumn sum_szallitolevel1 = new DataColumn("sum_szallitolevel1");
            DataColumn sum_gyujtoszamla1 = new DataColumn("sum_gyujtoszamla1");
            DataColumn sum_foglalas1 = new DataColumn("sum_foglalas1");
            DataColumn sum_bizomanyikihelyezes1 = new DataColumn("sum_bizomanyikihelyezes1");
            DataColumn sum_keszletcsokkentesek1 = new DataColumn("sum_keszletcsokkentesek1");
            DataColumn sum_atlagosbeszerzesiar = new DataColumn("sum_atlagosbeszerzesiar");
            dt.Columns.Add(azon);
            dt.Columns.Add(cikkszam);
            dt.Columns.Add(megnevezes);
            dt.Columns.Add(sum_szallitolevel1);
            dt.Columns.Add(sum_gyujtoszamla1);
            dt.Columns.Add(sum_foglalas1);
            dt.Columns.Add(sum_bizomanyikihelyezes1);
            dt.Columns.Add(sum_keszletcsokkentesek1);
            dt.Columns.Add(osszesen);
            dt.Columns.Add(sum_atlagosbeszerzesiar);
            List<Raktar> raktarak = GetRaktarak(false);
            foreach (Raktar r in raktarak)
            {
                // Column names follow the result set of GetLeltar, so warehouse 3 becomes column
                // "r3" and is copied from reader field "r3".
                DataColumn c = new DataColumn("r" + r.Azonosito);
                dt.Columns.Add(c);
            }
            // Both overloads run create_lelar_type before querying GetLeltar.
            DBCore.Order("select * from create_lelar_type();");
            string osszeset_feltetel= "" ;
            if(termek!=null)
            {
                osszeset_feltetel =" AND azon='"+termek.Azonosito+"' " ;
            }
            // The day is sent as DateTime.ToString() text in the current culture, and rendezes is
            // passed through as the ordering argument. Rows with rejtett true are left out.
            using (NpgsqlDataReader dr = DBCore.Query("select * from GetLeltar('" + leltariNap.ToString() + "'," + rendezes.ToString() + ") WHERE rejtett='false' "+osszeset_feltetel+";"))
            {
                while (dr.Read())
                {
                    DataRow row = dt.NewRow();
                    row["azon"] = dr["azon"];
                    row["cikkszam"] = dr["cikkszam"];
                    row["megnevezes"] = dr["megnevezes"];
                    row["sum_szallitolevel1"] = dr["sum_szallitolevel1"];
                    row["sum_gyujtoszamla1"] = dr["sum_gyujtoszamla1"];
                    row["sum_foglalas1"] = dr["sum_foglalas1"];
                    row["sum_bizomanyikihelyezes1"] = dr["sum_bizomanyikihelyezes1"];
                    row["sum_keszletcsokkentesek1"] = dr["sum_keszletcsokkentesek1"];
                    row["sum_atlagosbeszerzesiar"] = dr["sum_atlagosbeszerzesiar"];
                    double osszkeszlet = 0;
                    foreach (Raktar r in raktarak)
                    {
                        row["r" + r.Azonosito] = dr["r" + r.Azonosito];
                        osszkeszlet = osszkeszlet + Convert.ToDouble(dr["r" + r.Azonosito]);
                    }
                    dt.Rows.Add(row);
                    // Setting the value after Rows.Add still works, because the row object is now
                    // part of the table.
                    row["osszesen"] = osszkeszlet;
                }
            }
            return dt;
        }
        /// <summary>
        /// Builds the inventory-taking grid for current stock. Each warehouse gets three columns:
        /// current stock, the recorded correction (_kulonbseg) and the stock after the correction
        /// (_ujkeszlet). The filters narrow the grid to products marked for inventory, or to
        /// products that already have a correction row.
        /// </summary>
        internal static DataTable GetLeltar1(int rendezes, bool csakleltarozandokat = false, bool csakanemureseket = false)
        {
            DataTable dt = new DataTable();
            // The bool check column is never filled here, so every row starts with DBNull there.
            DataColumn check = new DataColumn("check"); check.DataType = typeof(bool);
            DataColumn azon = new DataColumn("azon");
            DataColumn cikkszam = new DataColumn("cikkszam");
            DataColumn gyarikod = new DataColumn("gyarikod");
            DataColumn vmkod = new DataColumn("vonalkod");
            DataColumn utolsoLeltar = new DataColumn("utolsoleltar");
            DataColumn megnevezes = new DataColumn("megnevezes");
            DataColumn osszesen = new DataColumn("osszesen");
            DataColumn sum_szallitolevel1 = new DataColumn("sum_szallitolevel1");
            DataColumn sum_gyujtoszamla1 = new DataColumn("sum_gyujtoszamla1");
            DataColumn sum_foglalas1 = new DataColumn("sum_foglalas1");
            DataColumn sum_bizomanyikihelyezes1 = new DataColumn("sum_bizomanyikihelyezes1");
            DataColumn sum_keszletcsokkentesek1 = new DataColumn("sum_keszletcsokkentesek1");
            dt.Columns.Add(check);
            dt.Columns.Add(azon);
            dt.Columns.Add(cikkszam);
            dt.Columns.Add(gyarikod);
            dt.Columns.Add(vmkod);
            dt.Columns.Add(megnevezes);
            dt.Columns.Add(utolsoLeltar);
            dt.Columns.Add(sum_szallitolevel1);
            dt.Columns.Add(sum_gyujtoszamla1);
            dt.Columns.Add(sum_foglalas1);
            dt.Columns.Add(sum_bizomanyikihelyezes1);
            dt.Columns.Add(sum_keszletcsokkentesek1);
            dt.Columns.Add(osszesen);
            List<Raktar> raktarak = GetRaktarak(false);
            foreach (Raktar r in raktarak)
            {
                DataColumn c = new DataColumn("r" + r.Azonosito);
                DataColumn newval = new DataColumn("r" + r.Azonosito + "_ujkeszlet");
                DataColumn diff = new DataColumn("r" + r.Azonosito + "_kulonbseg");
                dt.Columns.Add(c);
                dt.Columns.Add(newval);
                dt.Columns.Add(diff);
            }
            DBCore.Order("select * from create_lelar_type();");
            string selectFields = "",join="";
            // GetRaktarak is called a second time for the SQL. It must return the same warehouses
            // as the column loop above, or the reader lookups below fail.
            foreach (Raktar r in Adattar.GetRaktarak(false))
            {
                // For warehouse 2 this adds "rt2.kulonbseg as r2_kulonbseg,
                // rt2.kulonbseg+leltar.r2 as r2_ujkeszlet,". Each warehouse gets its own aliased
                // join.
                selectFields = selectFields + " rt" + r.Azonosito + ".kulonbseg as r" + r.Azonosito + "_kulonbseg, rt" + r.Azonosito + ".kulonbseg+leltar.r" + r.Azonosito + " as r" + r.Azonosito + "_ujkeszlet," + Environment.NewLine;
                // It is a LEFT JOIN, so a product with no correction in that warehouse still
                // appears, with NULL difference and NULL new stock.
                join = join + " LEFT JOIN leltarikorrekcio as rt" + r.Azonosito + " on rt" + r.Azonosito + ".termekazon=azon AND rt" + r.Azonosito + ".raktarazon=" + r.Azonosito + Environment.NewLine;
            }
            // Substring drops the trailing "," plus the newline (one or two characters) added after
            // each warehouse. It assumes at least one non-virtual warehouse; with none,
            // selectFields is empty and Substring throws.
            string query = "select leltar.*, " + selectFields.Substring(0, selectFields.Length - 1 - Environment.NewLine.Length) + " FROM GetLeltar(NULL," + rendezes.ToString() + ") as leltar "+join+" WHERE rejtett='false' "+ (csakleltarozandokat ? " AND leltarozando=true" : "") + (csakanemureseket ? " AND azon IN (SELECT DISTINCT termekazon FROM leltarikorrekcio)" : "");
            // With both flags false, every non-hidden product is returned.
            using (NpgsqlDataReader dr = DBCore.Query(query))
            {
                while (dr.Read())
                {
                    DataRow row = dt.NewRow();
                    row["azon"] = dr["azon"];
                    row["cikkszam"] = dr["cikkszam"];
                    row["gyarikod"] = dr["gyarikod"];
                    row["vonalkod"] = dr["vonalkod"];
                    row["megnevezes"] = dr["megnevezes"];
                    row["utolsoleltar"] = dr["utolsoleltar"];
                    row["sum_szallitolevel1"] = dr["sum_szallitolevel1"];
                    row["sum_gyujtoszamla1"] = dr["sum_gyujtoszamla1"];
                    row["sum_foglalas1"] = dr["sum_foglalas1"];
                    row["sum_bizomanyikihelyezes1"] = dr["sum_bizomanyikihelyezes1"];
                    row["sum_keszletcsokkentesek1"] = dr["sum_keszletcsokkentesek1"];
                    double osszkeszlet = 0;
                    foreach (Raktar r in raktarak)
                    {
                        row["r" + r.Azonosito] = dr["r" + r.Azonosito];
                        row["r" + r.Azonosito + "_ujkeszlet"] = dr["r" + r.Azonosito + "_ujkeszlet"];
                        row["r" + r.Azonosito + "_kulonbseg"] = dr["r" + r.Azonosito + "_kulonbseg"];
                        osszkeszlet = osszkeszlet + Convert.ToDouble(dr["r" + r.Azonosito]);
                    }
                    dt.Rows.Add(row);
                    row["osszesen"] = osszkeszlet;
                }
            }
            return dt;
        }
        /// <summary>
        /// Without a warehouse, returns how many products are marked leltarozando. With one,
        /// returns how many of them still have no correction row in that warehouse.
        /// </summary>
        internal static int getLeltarozandoCount(Raktar r = null)
        {
            if (r == null)
            {
                return DBCore.Scalar("SELECT COUNT(*) FROM termekek WHERE leltarozando");
            }
            // For example, 40 marked products with 15 corrections in warehouse 2 gives 25 still to
            // count.
            return DBCore.Scalar("SELECT (SELECT COUNT(*) FROM termekek WHERE leltarozando)-(SELECT COUNT(*) FROM leltarikorrekcio WHERE raktarazon="+r.Azonosito+" AND termekazon in ( SELECT azon from termekek where leltarozando))");
        }
        /// <summary>
        /// Counts marked products in warehouse r whose current stock plus recorded correction would
        /// go below zero.
        /// </summary>
        internal static int getLeltarozandoHibas(Raktar r)
        {
            // With stock r2=4 and kulonbseg=-6 the result is -2, so the product is counted. A
            // product missing from keszlet_bnx gives NULL and is not counted.
            return DBCore.Scalar(@"SELECT COUNT(*) FROM (SELECT kulonbseg+r"+r.Azonosito+@" as darab FROM leltarikorrekcio 
                                      LEFT JOIN keszlet_bnx ON keszlet_bnx.termekazon=leltarikorrekcio.termekazon WHERE raktarazon="+r.Azonosito+@" AND leltarikorrekcio.termekazon in ( SELECT azon from termekek where leltarozando )) as foo WHERE foo.darab<0");
        }
        internal static void KeszletKorrekcioLeltarAlapjan()
        {
            // The statements run in one call, in order: empty keszlet_bnx, refill it with
            // updateKeszletTabla, then set mozgatasalatt. The using only disposes the returned
            // reader.
            using (DBCore.Query(
    " TRUNCATE TABLE keszlet_bnx; " +
    "SELECT updateKeszletTabla(); " +
                      "UPDATE keszlet_bnx SET mozgatasalatt=ma.sum FROM" +
                      " (SELECT termekazon, SUM(mennyiseg-megtalalt) FROM mozgatasraktarakkozott WHERE ellenorizendo GROUP BY termekazon) as ma WHERE keszlet_bnx.termekazon=ma.termekazon;"))
            {
            }
        }
        /// <summary>
        /// Counts products whose current stock in keszlet_bnx differs from the GetLeltar figure in
        /// at least one warehouse, virtual warehouses included.
        /// </summary>
        internal static int KeszletKorrekcioMennyisegetLekerdez()
        {
            string selectfields = "";
            List<Raktar> RaktarFilter = Adattar.GetRaktarak(false, false);//itt most a virtualis raktarak is kellenek
            foreach (Raktar r in RaktarFilter)
            {
                // For warehouses 1 and 2 this builds "keszlet.r1-leltar.r1 <> 0 OR
                // keszlet.r2-leltar.r2 <> 0 OR ". Cutting three characters below removes the final
                // "OR ".
                selectfields = selectfields + "keszlet.r" + r.Azonosito + "-leltar.r" + r.Azonosito + " <> 0 OR ";
            }
            // The 60-second statement timeout is set before the count is sent.
            DBCore.Order("set statement_timeout = '60 s'");

            // ertek is true when no warehouse differs, and only rows with ertek false are counted.
            // A missing keszlet_bnx row makes every difference NULL, so that product is not
            // counted. With no warehouses, Substring gets a negative length and throws.
            return DBCore.Scalar("SELECT COUNT(*) FROM (" + "\n" +
"SELECT " + "\n" +
"\t(" + "\n" + "\n" + "\n" +
		selectfields.Substring(0, selectfields.Length - 3) + "\n" +
		"\t" + "\n" +
		"\t) = false as ertek" + "\n" + "\n" +
"  FROM GetLeltar(null,1) as leltar\n" +
"LEFT JOIN keszlet_bnx as keszlet ON keszlet.termekazon=leltar.azon\n" +
") as t1 WHERE ertek = false");
        }


        /// <summary>
        /// Writes per-warehouse stock into the product's keszlet_bnx row, with osszkeszlet as their
        /// total. Both skip virtual warehouses, so {r1:5, r3:2, virtual r2:3} stores r1=5, r3=2 and
        /// osszkeszlet=7.
        /// </summary>
        internal static void UpdateKeszletinfo(Termek termek,Dictionary<Raktar,double> keszletek)
        {
            Ertekek w = new Ertekek();
            double osszkeszlet = 0;
            foreach(KeyValuePair<Raktar,double> kp in keszletek)
            {
                if(kp.Key.Virtualis==false)
                {
                    w.Add("r"+kp.Key.Azonosito,kp.Value);
                    osszkeszlet += kp.Value;
                }
            }
            w.Add("osszkeszlet", osszkeszlet);

            DBCore.ExecuteUpdate("keszlet_bnx", w, new Ertekek("termekazon",termek.Azonosito));
        }

        #region ONLINESZÁMLA
        /// <summary>
        /// Lists printed invoices of the listed types whose date falls within the inclusive range,
        /// newest serial number first. Passing a null uzlet lists every shop.
        /// </summary>
        internal static List<BelsaVia.Alaposztalyok.NAV.OnlineSzamlaDgvRow> getSzamlakForNAV(UzletAdatok uzlet, DateTime kezdodatum, DateTime zarodatum)
        {
            List<BelsaVia.Alaposztalyok.NAV.OnlineSzamlaDgvRow> szamlak = new List<Alaposztalyok.NAV.OnlineSzamlaDgvRow>();
            // The condition carries its own trailing AND, so the null case leaves the date filter
            // directly after the first AND.
            string uzletcond = uzlet == null ? "" : "uzletazon='" + uzlet.azon + "' AND ";
            try
            {
                using (NpgsqlDataReader dr = DBCore.Query("SELECT *, szamlak.azon as szazon, nysz.sorszam as sorszamteljes, nysz.kelt as szamlakelt, nysz.vevoadoszam as adoszam " +
                    "FROM szamlak LEFT JOIN nyomtatottszamlak as nysz ON szamlak.azon=nysz.szamlaazon WHERE tipus IN ('szamla','sztornoszamla','helyesbitoszamla','helyesbitosztorno','pozitivsztornoszamla','visszaru','elolegszamla') " +
                    "AND " + uzletcond + " nysz.kelt>='" + kezdodatum.ToShortDateString() + "' " +
                    "AND nysz.kelt<='" + zarodatum.ToShortDateString() + "'  ORDER BY nysz.sorszam DESC"))
                {
                    while (dr.Read())
                    {
                        decimal adofizetendo = 0;
                        // If osszafa cannot be parsed, AFA stays 0 instead of throwing.
                        decimal.TryParse(dr["osszafa"].ToString(), out adofizetendo);
                        BelsaVia.Alaposztalyok.NAV.OnlineSzamlaDgvRow sor = new Alaposztalyok.NAV.OnlineSzamlaDgvRow();
                        sor.Sorszam = dr["sorszamteljes"].ToString();
                        // VAT is rounded to the invoice's own decimal count, so 1234.567 with
                        // tizedesjegyek 0 becomes 1235.
                        sor.AFA = Math.Round(adofizetendo, int.Parse(dr["tizedesjegyek"].ToString()));
                        sor.Kelt = DBCore.getDate(dr["kelt"]);
                        sor.Vevo = dr["vevonev"].ToString();
                        sor.Adoszam = dr["adoszam"].ToString();
                        sor.Uzletazon = (int)dr["uzletazon"];
                        sor.Szamlaazon = (int)dr["szazon"];
                        sor.Vegosszeg = decimal.Parse(dr["osszfizetendo"].ToString());
                        sor.NAVStatus = dr["navstatus"].ToString();
                        sor.NAVTransactionID = dr["navtransactionid"].ToString();
                        sor.NAVResponse = dr["navresponse"].ToString();
                        szamlak.Add(sor);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure shows a message and returns the rows read before it, possibly an empty
                // list, instead of throwing.
                MainWindow.HibaUzenet("Nem sikerült a számlák lekérdezése: " + ex.Message);
            }
            return szamlak;
        }
        #endregion

        #region PENZATVETELI HELY int

        /// <summary>
        /// Reads every cash acceptance point with its address fields. The raktarak column holds a
        /// comma-separated list of warehouse ids, which are resolved through GetRaktarByAzon.
        /// </summary>
        internal static List<PenzatveteliHely> getPenzatveteliHelyekFromDB()
        {
            List<PenzatveteliHely> lista = new List<PenzatveteliHely>();
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("penzatvetelihelyek", false))
            {
                while (dr.Read())
                {
                    PenzatveteliHely ph = new PenzatveteliHely();
                    ph.uzletnev = dr["uzletnev"].ToString();
                    ph.irszam = int.Parse(dr["irszam"].ToString());
                    ph.varos = dr["varos"].ToString();
                    ph.utca = dr["utca"].ToString();
                    ph.utcajelleg = dr["utcajelleg"].ToString();
                    ph.szam = dr["szam"].ToString();
                    ph.epulet = dr["epulet"].ToString();
                    ph.lepcsohaz = dr["lepcsohaz"].ToString();
                    ph.emelet = dr["emelet"].ToString();
                    ph.ajto = dr["ajto"].ToString();
                    // An empty column splits into one empty string.
                    string[] razonositok = dr["raktarak"].ToString().Split(',');
                    for(int i=0; i<razonositok.Length; i++)
                    {
                        try
                        {
                            // Each entry that fails, through parsing or lookup, is skipped alone,
                            // so "1,4,x" yields warehouses 1 and 4 and an empty list yields none.
                            // irszam is parsed outside this try, so a bad value there throws.
                            ph.raktarak.Add(GetRaktarByAzon(int.Parse(razonositok[i])));
                        }
                        catch (Exception)
                        {
                            
                        }
                        
                    }
                    lista.Add(ph);
                }
            }
            return lista;
        }
        internal static void addPenzatveteliHely(string uzletnev, int irszam, string varos, string utca, string utcajelleg, string szam, string epulet, string lepcsohaz, string emelet, string ajto, string raktarak)
        {
            Ertekek er = new Ertekek();
            er.Add("uzletnev", uzletnev);
            er.Add("irszam", irszam);
            er.Add("varos", varos);
            er.Add("utca", utca);
            er.Add("utcajelleg", utcajelleg);
            er.Add("szam", szam);
            er.Add("epulet", epulet);
            er.Add("lepcsohaz", lepcsohaz);
            er.Add("emelet", emelet);
            er.Add("ajto", ajto);
            // TrimEnd removes every trailing comma, so "1,4,," is stored as "1,4", the form read
            // back by getPenzatveteliHelyekFromDB.
            if (raktarak.EndsWith(",")) raktarak=raktarak.TrimEnd(',');
            er.Add("raktarak", raktarak);
            DBCore.ExecuteInsert("penzatvetelihelyek", er);
        }
        #endregion
        /// <summary>
        /// Saves a warranty list header and all its items inside one transaction. It returns the
        /// same object with Sorszam and each item's Azon filled in. Any failure rolls back and
        /// raises DatabaseException.
        /// </summary>
        internal static GyartoiGarancia SaveGaranciaLista(GyartoiGarancia gari)
        {
            NpgsqlTransaction t=null;
            try
            {
                t = ConnectionHandler.getConnection(-1).BeginTransaction();
                // The header id is taken from the sequence first, because each item row needs it
                // as garancialistaazon. PostgreSQL does not return sequence values on rollback, so
                // a failed save leaves a gap.
                int newazon = DBCore.Scalar("SELECT nextval('garancialista_azon_seq')");
                // The serial is written to the passed object at once. It stays there even if the
                // save is later rolled back, as do the item ids set below.
                gari.Sorszam = getGariSorszamLockkal();

                Ertekek listam = new Ertekek();
                listam.Add("datum", gari.Datum);
                listam.Add("felhasznaloazon", gari.Felhasznalo.Azonosito);
                listam.Add("azon", newazon);
                listam.Add("raktarazon", gari.Raktar.Azonosito);
                listam.Add("sorszam", gari.Sorszam);
                listam.Add("tipus", gari.TipusNev().ToLower());
                listam.Add("partnerazon", gari.Atvevo.Azonosito);
                DBCore.ExecuteInsert("garancialista", listam);
                 foreach (TermekKeszletCsokkentesTetel t2 in gari.Tetelek)
                {
                    int newtetelazon = DBCore.Scalar("SELECT nextval('garancialistatetelek_azon_seq')");
                    t2.Azon = newtetelazon;
                    Ertekek o = new Ertekek();
                    o.Add("azon", t2.Azon);
                    o.Add("megjegyzes", t2.Megjegyzes);
                    o.Add("mennyiseg", t2.Mennyiseg);
                    o.Add("termekazon", t2.Termek.Azonosito);
                    o.Add("garancialistaazon", newazon);
                    DBCore.ExecuteInsert("garancialistatetelek", o);
                }
                t.Commit();
                return gari;
            }
            catch (Exception ex)
            {
                if (t!=null)
                {
                    // t is still null only when BeginTransaction itself failed, and then there is
                    // nothing to roll back.
                    t.Rollback();
                }
                throw new DatabaseException("A beszállítói lista mentése nem sikerült:" + ex.Message);

            }
        }
    }
}
