/*
 * Database helpers in one part of the Adattar class, built on DBCore with SQL assembled as strings
 * for a PostgreSQL database. They cover consignment placements and consignment-warehouse totals,
 * label templates, parcel tracking rows, user-stored statistics queries, cash handover vouchers
 * and a stock-distribution table. Voucher printing passes the voucher to the page handler through
 * the static _folozesibizonylat field. Where a method needs a second query, it runs it before or
 * after the reader is open, never inside it. The runStatisztika overloads return an open reader,
 * which the caller must dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using Ionic.Zip;
using Npgsql;
using System.IO;
using Newtonsoft.Json.Linq;
using BelsaVia.Alaposztalyok;
using BelsaVia.Segedosztalyok;
using BelsaVia.Nyomtatas;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using BelsaVia.Ablakok.BizomanyiKihelyezesek.BIZK_UJ;
using BelsaVia.Szamlak;

namespace BelsaVia
{
    public partial class Adattar
    {

        const string BELSAVIA_EXE = "\\ElveRo.exe";

        /// <summary>
        /// Set by FolozesNyomtatasa just before printing and read by pd_PrintFolozesPage, because
        /// the PrintPage event handler has no other way to receive the voucher.
        /// </summary>
        private static Folozesibizonylat _folozesibizonylat;

        public static bool CheckValidationCode(string code, DateTime idozites)
        {
            return true;
        }

        const string CEGADAT_CODE = "CEGADAT_CODE_PLACEHOLDER";

        private static TextBox respConsole;
        private static NpgsqlConnection connectionToNewDb;


        internal static BelsaVia.Ablakok.Beallitas.Torzs.penznemekKezelese.frissit friss;

        /// <summary>
        /// Builds one row per line of the customer's consignment invoices, that is szamlak rows
        /// with tipus 'bizomanyikihelyezes'. Placements retyped by BizomanyiKihelyezestTorol no
        /// longer match, so they drop out.
        /// </summary>
        internal static DataTable GetBizomanyiKihelyezes(int vevoazon)
        {
            DataTable dt = new DataTable();
            DataColumn c = new DataColumn("szamlaazon");
            DataColumn c1 = new DataColumn("szamlatetelazon");
            DataColumn c2 = new DataColumn("cikkszam");
            DataColumn c3 = new DataColumn("mennyiseg", typeof(double));
            DataColumn c4 = new DataColumn("megnevezes");
            DataColumn c5 = new DataColumn("brutto");
            DataColumn c6 = new DataColumn("brutto_osszesen");
            DataColumn c7 = new DataColumn("kiszallitasra_kerul", typeof(double));
            DataColumn c8 = new DataColumn("bizomanyiban_marad", typeof(double));
            DataColumn c9 = new DataColumn("raktarba_visszarak", typeof(double));
            DataColumn c10 = new DataColumn("raktarazon");
            DataColumn c11 = new DataColumn("raktar_neve");
            // The columns are added in this order, not in declaration order, so megnevezes comes
            // before mennyiseg in the table's column sequence.
            dt.Columns.Add(c); dt.Columns.Add(c1); dt.Columns.Add(c2); dt.Columns.Add(c4); dt.Columns.Add(c3); dt.Columns.Add(c5); dt.Columns.Add(c6); dt.Columns.Add(c7); dt.Columns.Add(c8); dt.Columns.Add(c9); dt.Columns.Add(c10);dt.Columns.Add(c11); 


            string query = "select sz.azon as szamlaazon,szt.azon as szamlatetelazon,cikkszam,t.megnevezes,szt.bruttoeredetiar,sz.raktarazon,r.nev,szt.mennyiseg,t.nettoarrogzitett,szt.nettoegysegar from szamlatetelek szt left join termekek t on t.azon = szt.termekazon left join szamlak sz on sz.azon = szt.szamlaazon left join raktarak r on r.azon = sz.raktarazon where szamlaazon in ( select azon from szamlak where vevoazon = " + vevoazon.ToString() + " and tipus ='bizomanyikihelyezes')";

            

            using (NpgsqlDataReader rdr = DBCore.Query(query))
            {
                while (rdr.Read())
                {
                    DataRow nr = dt.NewRow();
                    nr["szamlaazon"] = rdr["szamlaazon"];
                    nr["szamlatetelazon"] = rdr["szamlatetelazon"];
                    nr["cikkszam"] = rdr["cikkszam"];
                    nr["megnevezes"] = rdr["megnevezes"];
                    nr["mennyiseg"] = rdr["mennyiseg"];
                    nr["raktarazon"] = rdr["raktarazon"];
                    // Each line starts with its whole quantity still in consignment and nothing
                    // yet to ship or return. A line with mennyiseg 5 starts as 0 / 5 / 0.
                    nr["kiszallitasra_kerul"] = 0;
                    nr["bizomanyiban_marad"] = rdr["mennyiseg"];
                    nr["raktarba_visszarak"] = 0;
                    nr["raktar_neve"] = rdr["nev"];
                    
                    dt.Rows.Add(nr);
                }
            }


            return dt;
        }

        /// <summary>
        /// Deletes nothing. It sets the invoice's tipus to 'bizomanyikihelyezes_torolt', which
        /// hides it from GetBizomanyiKihelyezes. Failures are shown to the user, not rethrown.
        /// </summary>
        internal static void BizomanyiKihelyezestTorol(BizomanyiKihelyezes biz)
        {
            try
            {
                // The reader is closed at once: an open one blocks every later command on the connection.
                using (DBCore.Query("UPDATE szamlak SET tipus='bizomanyikihelyezes_torolt' WHERE azon=" + biz.Azonosito.ToString())) { }
            }
            catch (Exception e)
            {
                MainWindow.HibaUzenet("A bizományi kihelyezés törlése nem sikerült: " + e.Message);
            }
        }

        /// <summary>
        /// Totals stock per consignment warehouse that has a partner other than 0. MAX picks one
        /// partner id when several rows of a warehouse carry one.
        /// </summary>
        internal static List<BizomanyiRaktarListaITEM> getBizomanyiRaktarLista()
        {
            string query = " SELECT raktarazon, MAX(bizomanyipartnerazon) as bizomanyipartnerazon, COUNT(*) as ossztermek, SUM(keszlet) as osszdarab, ROUND(SUM(listaar*keszlet)) as osszertek FROM (\r\n\t                          %%%RAKTARAK%%%\r\n                          ) as keszletek\r\n                          LEFT JOIN raktarak ON raktarak.azon = keszletek.raktarazon\r\n                          LEFT JOIN termekek ON termekek.azon=keszletek.termekazon\r\n                          WHERE bizomanyis=true AND bizomanyipartnerazon != 0\r\n                          GROUP BY(raktarazon)\r\n                          ORDER BY raktarazon";
            var raktarak = Adattar.GetRaktarak(new RaktarSzuro());
            // Each warehouse has its own r<id> column in keszlet_bnx, so the stock is turned into
            // (termekazon, keszlet, raktarazon) rows by one subquery per warehouse, all joined by
            // UNION. Zero stock is skipped.
            string rows = "";
            foreach (Raktar raktar in raktarak)
            {
                rows += " (SELECT termekazon, r" + raktar.Azonosito.ToString() + " as keszlet, " + raktar.Azonosito.ToString() + " as raktarazon FROM keszlet_bnx as keszlet WHERE r" + raktar.Azonosito.ToString() + "<>0) UNION ";
            }

            List<BizomanyiRaktarListaITEM> items = new List<BizomanyiRaktarListaITEM>();
            // The loop leaves a trailing " UNION ", and cutting 6 characters keeps the final
            // space. For warehouses 1 and 3 the result is "(…r1…) UNION (…r3…) ". With no
            // warehouses, Substring gets a negative length and throws.
            query = query.Replace("%%%RAKTARAK%%%", rows.Substring(0, rows.Length - 6));
            // Holds each item's partner id until the reader is closed. It is keyed by the item
            // objects themselves.
            Dictionary<BizomanyiRaktarListaITEM, int> partnerAzonok = new Dictionary<BizomanyiRaktarListaITEM, int>();
            using (NpgsqlDataReader rdr = DBCore.Query(query))
            {
                while (rdr.Read())
                {
                    BizomanyiRaktarListaITEM item = new BizomanyiRaktarListaITEM();
                    item.Raktar = GetRaktarByAzon((int)rdr["raktarazon"]);
                    partnerAzonok.Add(item, (int)rdr["bizomanyipartnerazon"]);
                    item.Osszdarab = double.Parse(rdr["osszdarab"].ToString());
                    item.Osszertek = double.Parse(rdr["osszertek"].ToString());
                    items.Add(item);
                }
            }
            // The partner is read with its own query, so only after the reader is closed.
            foreach (BizomanyiRaktarListaITEM item in items)
            {
                item.Partner = getPartnerByAzonosito(partnerAzonok[item]);
            }
            return items;
        }

        /// <summary>
        /// Wraps every product that GetTermekekGyartottNelkul returns for warehouse r, with an
        /// empty filter and false flag, in a BizomanyiTermek tied to the same warehouse.
        /// </summary>
        internal static List<BizomanyiTermek> getBizomanyiRaktarTermekek(Raktar r)
        {
            List<BizomanyiTermek> ok = new List<BizomanyiTermek>();
            List<Termek> termekek = Adattar.GetTermekekGyartottNelkul(new TermekSzuro(), false, r );
            foreach (Termek termek in termekek)
            {
                BizomanyiTermek it = new BizomanyiTermek(termek,r);
                ok.Add(it);
            }
            return ok;
        }

        internal static List<CimkeSablon> getCimkeSablonok()
        {
            List<CimkeSablon> cimkesablonok = new List<CimkeSablon>();

            // Reads every template row. Only the three egyeni columns pass through
            // ReadNullHelyettUresStr; every other column is cast directly, so a NULL there throws
            // InvalidCastException.
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("cimkesablonok", false))
            {
                while (reader.Read())
                {
                    CimkeSablon c = new CimkeSablon();
                    c.azon = (int)reader["azon"];
                    c.balalso = (int)reader["balalso"];
                    c.balfelso = (int)reader["balfelso"];
                    c.betumeret = (int)reader["betumeret"];
                    c.egyeni1 = DBCore.ReadNullHelyettUresStr(reader["egyeni1"]).ToString();
                    c.egyeni2 = DBCore.ReadNullHelyettUresStr(reader["egyeni2"]).ToString();
                    c.egyeni3 = DBCore.ReadNullHelyettUresStr(reader["egyeni3"]).ToString();
                    c.jobbalso = (int)reader["jobbalso"];
                    c.jobbfelso = (int)reader["jobbfelso"];
                    c.kozepalso = (int)reader["kozepalso"];
                    c.kozepfelso = (int)reader["kozepfelso"];
                    c.kozepso = (int)reader["kozepso"];
                    // A direct double cast requires a double precision column; a numeric column
                    // would come back as decimal and fail here.
                    c.magassag = (double)reader["magassag"];
                    c.margo = (int)reader["margo"];
                    c.oldalbalmargo = (int)reader["oldalbalmargo"];
                    c.oldalfelsomargo = (int)reader["oldalfelsomargo"];
                    c.oszlopok = (int)reader["oszlopok"];
                    c.sorok = (int)reader["sorok"];
                    c.szelesseg = (double)reader["szelesseg"];
                    c.keret = (bool)reader["keret"];
                    c.fekvo = (bool)reader["fekvo"];
                    c.sablonnev = (string)reader["sablonnev"];
                    cimkesablonok.Add(c);
                }
            }

            return cimkesablonok;
        }

        /// <summary>
        /// Saves by template name: an existing row with the same sablonnev is updated, otherwise a
        /// new row is inserted. Saving under an existing name therefore overwrites that template.
        /// </summary>
        internal static void saveSablon(CimkeSablon c)
        {
            Ertekek e = new Ertekek();
            
            e.Add("balalso", c.balalso);
            e.Add("balfelso", c.balfelso);
            e.Add("betumeret", c.betumeret);
            e.Add("egyeni1", c.egyeni1);
            e.Add("egyeni2", c.egyeni2);
            e.Add("egyeni3", c.egyeni3);
            e.Add("jobbalso", c.jobbalso);
            e.Add("jobbfelso", c.jobbfelso);
            e.Add("kozepalso", c.kozepalso);
            e.Add("kozepfelso", c.kozepfelso);
            e.Add("kozepso", c.kozepso);
            e.Add("magassag", c.magassag);
            e.Add("margo", c.margo);
            e.Add("oldalbalmargo", c.oldalbalmargo);
            e.Add("oldalfelsomargo", c.oldalfelsomargo);
            e.Add("oszlopok", c.oszlopok);
            e.Add("sorok", c.sorok);
            e.Add("szelesseg", c.szelesseg);
            e.Add("keret", c.keret);
            e.Add("fekvo", c.fekvo);
            e.Add("sablonnev", c.sablonnev);

            int azon = 0;
            // Any lookup failure, such as no matching row, is swallowed and leaves azon at 0,
            // which sends the save down the insert branch.
            try
            {
                azon = DBCore.Scalar("SELECT azon FROM cimkesablonok WHERE sablonnev='" + DBCore.Secure(c.sablonnev) + "'");
            }
            catch (Exception)
            {
                
            }
            
            try
            {
                if (azon != 0)
                {
                    DBCore.ExecuteUpdate("cimkesablonok", e, new Ertekek("azon", azon));
                }
                else
                {
                    DBCore.ExecuteInsert("cimkesablonok", e);
                }
                
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A sablon mentése nem sikerült: " + ex.Message);
                // Returns early so the success message appears only after a completed insert or
                // update.
                return;
            }
            MainWindow.Informacio("A művelet befejeződött", "A sablon el lett mentve az adatbázisba!");
            
        }
        /// <summary>
        /// Returns rows matching either id. Both default to -1, so a caller can pass just one of
        /// them. Rows are ordered by date, then by parcel number.
        /// </summary>
        public static List<Csomagadat> getCsomagkovetesAdatok(int rendelesazon = -1, int szamlaazon = -1)
        {
            List<Csomagadat> ak = new List<Csomagadat>();
            using (NpgsqlDataReader rdr = DBCore.Query("SELECT * FROM webaruhaz.csomaginfo WHERE szamlaazon=" + szamlaazon.ToString() + " OR rendelesazon=" + rendelesazon.ToString() + " ORDER BY datum ASC, csomagazonosito"))
            {
                while (rdr.Read())
                {
                    Csomagadat ca = new Csomagadat()
                    {
                        Csomagszam = rdr["csomagazonosito"].ToString(),
                        Datum = (DateTime)rdr["datum"],
                        Esemeny = (rdr["esemeny"]?.ToString() + " " + rdr["esemeny2"]?.ToString() + " " + rdr["esemeny3"]?.ToString() + " " + rdr["esemeny4"]?.ToString()).Trim(),
                        Rendelesazonosito = (int)rdr["rendelesazon"],
                        Szamlaazonosito = (int)rdr["szamlaazon"],
                        Szallito = rdr["szallito"].ToString()
                        
                    };

                    ak.Add(ca);
                }
            }
            return ak;
        }

        /// <summary>
        /// Finds the invoice id stored with the parcel number and loads that invoice. Any failure,
        /// including no matching parcel, is rethrown as a new Exception that carries only the
        /// original message.
        /// </summary>
        public static AbsztraktSzamla getSzalaFromCsomagszam(string csomagszam)
        {
            AbsztraktSzamla szamla = new Szamla();
            try
            {
                int sazon = DBCore.Scalar("SELECT szamlaazon FROM webaruhaz.csomaginfo WHERE csomagazonosito = '" + DBCore.Secure(csomagszam) + "'");
                szamla = Adattar.GetSzamlaByAzon(sazon);
            }
            catch (Exception e)
            {
                throw new Exception("Nem sikerült a csomagszám lekérdezése: " + e.Message);
            }
            return szamla;
        }

        public static void setCsomagszamToRendeles(int rendeles, string csomagszam)
        {
            try
            {
                // The error is rethrown with a Hungarian prefix, so callers see a single message
                // and no inner exception.
                DBCore.ExecuteUpdate("webaruhaz.csomaginfo", new Ertekek("csomagazonosito", csomagszam), rendeles);
            }
            catch (Exception e)
            {
                throw new Exception("Nem sikerült a csomagszám rögzítése: " + e.Message);
            }
        }
        /// <summary>
        /// Stores the SQL text of a file as a named statistic in statistikak_egyedi.
        /// </summary>
        public static void addStatisztika(string filename)
        {
            try
            {
                // Decoding is asked for only when the file name lacks "_decoded".
                string tartalom = DBCore.DecodeSQLFile(filename, !filename.Contains("_decoded"));
                // The name is the file name without extension or "_decoded", in lower case, passed
                // through FirstCharToUpper. For "Havi_Forgalom_decoded.sql" the text before that
                // last call is "havi_forgalom".
                string nev = Path.GetFileNameWithoutExtension(filename).Replace("_decoded", "").ToLower().FirstCharToUpper();

                Ertekek e = new Ertekek();
                e.Add("nev", nev);
                e.Add("tartalom", tartalom);
                DBCore.ExecuteInsert("statisztikak_egyedi", e);
            }
            catch (Exception e)
            {
                throw new Exception("A statisztika rögzítése nem sikerült: " + Environment.NewLine + e.Message);
            }
            
        }

        /// <summary>
        /// Maps each stored statistic's azon to its name. A repeated azon would make Add throw, and
        /// that error comes out wrapped like any query failure.
        /// </summary>
        public static Dictionary<int,string> getStatisztikak()
        {
            Dictionary<int, string> statisztikak = new Dictionary<int, string>();
            try
            {
                using (NpgsqlDataReader reader = DBCore.ExecuteSelect("statisztikak_egyedi"))
                {
                    while (reader.Read())
                    {
                        statisztikak.Add((int)reader["azon"], reader["nev"].ToString());
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("A statisztikák lekérdezése nem sikerült: " + Environment.NewLine + e.Message);
            }
            return statisztikak;
        }

        /// <summary>
        /// Returns an empty string when no row has this azon.
        /// </summary>
        internal static string getStatisztikaSQL(int azon)
        {
            string tartalom = "";
            using (NpgsqlDataReader reader = DBCore.Query(string.Format("SELECT * FROM statisztikak_egyedi WHERE azon='{0}'",azon)))
            {
                if (reader.Read())
                {
                    tartalom = reader["tartalom"].ToString();
                    
                }
            }
            return tartalom;
        }

        /// <summary>
        /// Fills the placeholders before running the query. Dates are written as yyyy-MM-dd and the
        /// free text goes through DBCore.Secure. Placeholders missing from the text are left as
        /// they are.
        /// </summary>
        internal static NpgsqlDataReader runStatisztika(string tartalom, DateTime kezdo, DateTime zaro, string q)
        {
            NpgsqlDataReader reader = null;
            tartalom = tartalom.Replace("{KEZDODATUM}", kezdo.ToString("yyyy-MM-dd"));
            tartalom = tartalom.Replace("{ZARODATUM}", zaro.ToString("yyyy-MM-dd"));
            tartalom = tartalom.Replace("{SZABADSZAVAS}", DBCore.Secure(q));
            reader = DBCore.Query(tartalom);
            return reader;
        }

        /// <summary>
        /// Looks up the stored SQL by azon and throws when no row matches.
        /// </summary>
        internal static NpgsqlDataReader runStatisztika(int azon, DateTime kezdo, DateTime zaro, string q)
        {
            using (NpgsqlDataReader reader = DBCore.Query("SELECT * FROM statisztikak_egyedi WHERE azon='" + azon.ToString() + "'"))
            {
                if (reader.Read())
                {
                    return runStatisztika(reader["tartalom"].ToString(), kezdo, zaro, q);
                }
                else
                {
                    throw new Exception("A statisztika futtatása nem sikerült!");
                }
            }

        }
        #region Statisztikak
        /// <summary>
        /// Runs over the widest range with no free text, so {KEZDODATUM} becomes 0001-01-01 and
        /// {ZARODATUM} becomes 9999-12-31.
        /// </summary>
        public static NpgsqlDataReader runStatisztika(int azon)
        {
            return runStatisztika(azon, DateTime.MinValue, DateTime.MaxValue, "");
        }
        #endregion Statisztikak

        /// <summary>
        /// Prints the voucher on the printer set as the user's BlokkNyomtato. The field is assigned
        /// before Print because Print raises PrintPage, and that handler reads it.
        /// </summary>
        internal static void FolozesNyomtatasa(Folozesibizonylat bizonylat)
        {
            _folozesibizonylat = bizonylat;
            PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintFolozesPage);
            pd.Print();
        }

        /// <summary>
        /// Lays out one page by a row counter: each element is drawn at sor * lh, and sor++ both
        /// uses the current row and advances it. HasMorePages is never set, so the voucher is a
        /// single page.
        /// </summary>
        private static void pd_PrintFolozesPage(object sender, PrintPageEventArgs e)
        {
            Point pos = new Point(0 + 5, 0 + 5);
            int lh = BlokkNyomtatoStatic.LineHeight;
            int sor = 0;

            BlokkNyomtatoStatic.SorelvalasztoVonalatNyomtat(e, sor++ * lh);


            e.Graphics.DrawString("FÖLÖZÉSI BIZONYLAT", FormazasiBeallitasok.Bold16, Brushes.Black, new PointF(e.PageBounds.Width / 2 /* X */  , sor++ * lh), FormazasiBeallitasok.CenterAlign);
            sor++;
            BlokkNyomtatoStatic.SorelvalasztoVonalatNyomtat(e, sor++ * lh);

            e.Graphics.DrawString(_folozesibizonylat.Uzlet.uzletnev, FormazasiBeallitasok.Bold14, Brushes.Black, new PointF(e.PageBounds.Width / 2 /* X */  , sor++ * lh), FormazasiBeallitasok.CenterAlign);
            sor++;

            BlokkNyomtatoStatic.szovegNyomtatasa("Sorszám:  " + _folozesibizonylat.Azonosito.ToString(), e, sor++, FormazasiBeallitasok.LeftAlign);
            BlokkNyomtatoStatic.szovegNyomtatasa("Átadó:    " + _folozesibizonylat.Atado.TeljesNev.ToString(), e, sor++, FormazasiBeallitasok.LeftAlign);
            BlokkNyomtatoStatic.szovegNyomtatasa("Átvevő:   " + _folozesibizonylat.Atvevo.TeljesNev.ToString(), e, sor++, FormazasiBeallitasok.LeftAlign);

            BlokkNyomtatoStatic.szovegNyomtatasa("Dátum:    " + _folozesibizonylat.Datum.ToShortDateString() + " " + _folozesibizonylat.Datum.ToShortTimeString(), e, sor++, FormazasiBeallitasok.LeftAlign);
            // After the four header lines, sor has moved past them, so sor - 4 is the row of
            // "Sorszám". In the trace, sor is 10 here, which puts the barcode at x 140, y 6*lh+5,
            // beside those four lines.
            Barcode.PrintBarcode("FLZS" + _folozesibizonylat.Azonosito.ToString(), Szamlatipus.szamla, 140, (sor - 4) * lh + 5, e, 135, 25);

            // pos.X is 5, so these separators sit 5 pixels below the row start.
            BlokkNyomtatoStatic.SorelvalasztoVonalatNyomtat(e, pos.X + sor++ * lh);
            // The comment block, with its own separator, is printed only when Megjegyzes is not an
            // empty string.
            if (_folozesibizonylat.Megjegyzes != "")
            {
                e.Graphics.DrawString(_folozesibizonylat.Megjegyzes, FormazasiBeallitasok.Bold10, Brushes.Black, new PointF(e.PageBounds.Width / 2 /* X */  , sor++ * lh + 5), FormazasiBeallitasok.CenterAlign);
                BlokkNyomtatoStatic.SorelvalasztoVonalatNyomtat(e, pos.X + sor++ * lh);
            }

            e.Graphics.DrawString(_folozesibizonylat.Osszeg.ToString() + " Ft", FormazasiBeallitasok.Bold30, Brushes.Black, new PointF(e.PageBounds.Width / 2 /* X */  , sor++ * lh + 5), FormazasiBeallitasok.CenterAlign);

            sor++;
            sor++;
            BlokkNyomtatoStatic.SorelvalasztoVonalatNyomtat(e, pos.X + sor++ * lh);
            // The blank rows leave room above the handing-over person's signature line. The
            // receiver's signature follows after three more rows.
            sor += 5;
            e.Graphics.DrawString("______________________", FormazasiBeallitasok.Normal13, Brushes.Black, new PointF(e.PageBounds.Width / 2 /* X */  , sor++ * lh), FormazasiBeallitasok.CenterAlign);
            sor++;
            e.Graphics.DrawString(_folozesibizonylat.Atado.TeljesNev.ToString() + " (Átadó)", FormazasiBeallitasok.Normal10, Brushes.Black, new PointF(e.PageBounds.Width / 2 /* X */  , sor++ * lh), FormazasiBeallitasok.CenterAlign);

            sor += 3;

            e.Graphics.DrawString("______________________", FormazasiBeallitasok.Normal13, Brushes.Black, new PointF(e.PageBounds.Width / 2 /* X */  , sor++ * lh), FormazasiBeallitasok.CenterAlign);
            sor++;
            e.Graphics.DrawString(_folozesibizonylat.Atvevo.TeljesNev.ToString() + " (Átvevő)", FormazasiBeallitasok.Normal10, Brushes.Black, new PointF(e.PageBounds.Width / 2 /* X */  , sor++ * lh), FormazasiBeallitasok.CenterAlign);
            
        }

        /// <summary>
        /// Inserts the voucher and returns its new id. LASTVAL gives the value last drawn from a
        /// sequence in the current session, so the insert and this query must run on the same
        /// session, with no other sequence use between them.
        /// </summary>
        internal static int Folozestrogzit(Folozesibizonylat f)
        {
            Ertekek e = new Ertekek();
            e.Add("atado", f.Atado.Azonosito);
            e.Add("atvevo", f.Atvevo.Azonosito);
            e.Add("uzletazon", f.Uzlet.azon);
            e.Add("osszeg", f.Osszeg);
            e.Add("megjegyzes", f.Megjegyzes);
            e.Add("datum", f.Datum);
            e.Add("beerkezett", f.Beerkezett);
            DBCore.ExecuteInsert("folozesek", e);
            return DBCore.Scalar("SELECT LASTVAL()");
        }

        /// <summary>
        /// Marks the voucher as received by setting beerkezett to true on the row with this azon.
        /// </summary>
        internal static void folozesAtvetele(int folozesazon)
        {
            Ertekek w = new Ertekek("beerkezett", true);
            Ertekek c = new Ertekek("azon", folozesazon);
            DBCore.ExecuteUpdate("folozesek", w, c);
        }

        internal static List<Folozesibizonylat> getFolozesek()
        {
            List<Folozesibizonylat> f = new List<Folozesibizonylat>();
            // The users are read first: after a user is saved their cache is empty, and reading
            // them inside the open reader below fails (a command already in progress).
            GetFelhasznalok();
            // Sorting beerkezett ascending lists vouchers not yet received first, and within each
            // group the newest come first.
            using (NpgsqlDataReader reader = DBCore.Query("SELECT folozesek.*,f1.teljesnev,f2.teljesnev, cegadatok.uzletnev FROM folozesek\r\nLEFT JOIN felhasznalok as f1 ON f1.azon=atado\r\nLEFT JOIN felhasznalok as f2 ON f2.azon=atvevo\r\nLEFT JOIN cegadatok ON cegadatok.azon=uzletazon ORDER BY beerkezett ASC, datum DESC"))
            {
                while (reader.Read())
                {
                    // The shop comes from UzletekAdatai and the two users from
                    // getFelhasznaloByAzon. The joined teljesnev columns are not read, and the
                    // amount is parsed from its text form as a decimal.
                    Folozesibizonylat bz = new Folozesibizonylat(UzletekAdatai[(int)reader["uzletazon"]], getFelhasznaloByAzon((int)reader["atado"]), getFelhasznaloByAzon((int)reader["atvevo"]), decimal.Parse(reader["osszeg"].ToString()), reader["megjegyzes"].ToString(), (int)reader["azon"])
                    {
                        Datum = DBCore.getDate(reader["datum"]),
                        Beerkezett = (bool)reader["beerkezett"]
                        
                    };
                    f.Add(bz);
                }
            }
            return f;
        }

        /// <summary>
        /// Uses the extreme dates as the "no date filter" marker that the full overload checks for,
        /// with an empty bizonylatszam.
        /// </summary>
        internal static DataTable getKeszletszetosztas(Raktar raktar , bool webre, bool alacsony, List<Raktar> selectedRaktarak)
        {
            return getKeszletszetosztas(raktar, DateTime.MinValue, DateTime.MaxValue, "", webre, alacsony, selectedRaktarak);
        }

        /// <summary>
        /// Returns the products that have positive stock in raktar, with min/max data, open
        /// web-order quantities and, when a date range is given, the received quantity. One empty
        /// r&lt;id&gt;athelyezes column is added per other warehouse.
        /// </summary>
        internal static DataTable getKeszletszetosztas(Raktar raktar, DateTime kezdo, DateTime zaro, string bizonylatszam, bool csakwebremehet, bool _boolAlacsonykeszlet, List<Raktar> selectedRaktarak)
        {
            DataTable dt = new DataTable();
            string where = "";
            string bszkjoin = "";
            string bszkmennyiseg = "";
            string webremehet = csakwebremehet ? "true" : "false";
            string alacsonykeszlet = " true";

            // The date filters apply when either bound differs from the marker values set by the
            // short overload.
            if (kezdo != DateTime.MinValue || zaro != DateTime.MaxValue)
            {
                where = "AND termekek.azon IN ( SELECT termekazon FROM beszerzestorzs LEFT JOIN beszerzesek ON beszerzesek.beszerzestorzsazon=beszerzestorzs.azon WHERE raktarazon=" + raktar.Azonosito.ToString() + " AND datum>='" + kezdo.ToShortDateString() + "' AND datum<='" + zaro.AddDays(1).ToShortDateString() + "' AND bizonylatszam LIKE'%" + DBCore.Secure(bizonylatszam) + "%' AND mennyiseg>0 )";

                // Sums all positive receipts in the range into bevetelezve, without the
                // bizonylatszam filter, so it can be larger than what the matching vouchers alone
                // hold.
                bszkjoin = "LEFT JOIN (SELECT termekazon as tazon2, SUM(mennyiseg) as mennyiseg FROM beszerzestorzs LEFT JOIN beszerzesek ON beszerzesek.beszerzestorzsazon=beszerzestorzs.azon WHERE raktarazon=" + raktar.Azonosito.ToString() + " AND datum>='" + kezdo.ToShortDateString() + "' AND datum<='" + zaro.AddDays(1).ToShortDateString() + "' AND mennyiseg>0 GROUP BY termekazon) AS BSZEK ON BSZEK.tazon2=termekek.azon";
                bszkmennyiseg = "bszek.mennyiseg as bevetelezve,";
            }

            // When low-stock filtering is off, the expression is " true" and the WHERE clause
            // reduces to "true = true".
            if (_boolAlacsonykeszlet)
            {
                alacsonykeszlet = " ( ";
                foreach (Raktar r in selectedRaktarak)
                {
                    if (!r.Rejtett && !r.Virtualis)
                    {
                        // A warehouse flags a product when its stock, with negatives counted as 0,
                        // is at or below rmin and a min or max is set at all. For warehouses 2 and
                        // 5 the terms are OR'ed, so either one is enough.
                        alacsonykeszlet += " ((GREATEST(r" + r.Azonosito.ToString() + ",0 )<=rmin" + r.Azonosito.ToString() + ") AND rmin" + r.Azonosito.ToString() + "+rmax" + r.Azonosito.ToString() + " > 0 ) OR ";
                    }
                }
                // Removes the trailing "OR " that the loop leaves after the last term.
                alacsonykeszlet = alacsonykeszlet.Substring(0, alacsonykeszlet.Length - 3);
                alacsonykeszlet += " )";
            }
            // The termekek join carries the condition r<id> > 0, and the WHERE clause tests
            // termekek columns, so products with no positive stock here get NULLs and drop out.
            // r<id>maradek starts as a copy of the source stock.
            using (NpgsqlDataReader reader = DBCore.Query("SELECT termekek.azon as azon, cikkszam,gyarikod,vonalkod, szetosztasiegyseg, " + bszkmennyiseg + " megnevezes,keszlet.*, mm.*,keszlet.r" + raktar.Azonosito.ToString() + " AS r" + raktar.Azonosito.ToString() + "maradek, web.mennyiseg as Megrendeles, " + alacsonykeszlet + " as alacsonykeszlet\r\n                                           FROM keszlet_bnx AS keszlet "
                + "\r\n                                           LEFT JOIN termekek ON keszlet.termekazon=termekek.azon AND r" + raktar.Azonosito.ToString() + ">0"
                + "\r\n                                           \r\n                                           LEFT JOIN termekek_keszlet_minmax as mm ON keszlet.termekazon=mm.termekazon"
                + "\r\n                                           LEFT JOIN (SELECT termekazon,SUM(mennyiseg) as mennyiseg FROM webaruhaz.rendelesek as t1,webaruhaz.rendelestetelek as t2 WHERE raktarazon=" + raktar.Azonosito.ToString() + " AND t1.azon=t2.rendelesazon AND statusz NOT IN ('szamlazva','torolve' ) GROUP BY termekazon) as web ON web.termekazon=termekek.azon"
                + "\r\n                                           " + bszkjoin + "\r\n                                           WHERE rejtett='false' AND szolgaltatas='N' AND webaruhazbamehet='" + webremehet + "'"
                + "\r\n\r\n                                           AND " + alacsonykeszlet + " = true\r\n\r\n                                           " + where +
                "\r\n\r\n                                           ORDER BY cikkszam ASC;"))
            {
                dt.Load(reader);
            }

            // Transfer columns are text columns left empty for the caller to fill. The source
            // warehouse is skipped, since stock cannot be moved to itself.
            List<Raktar> raktarak = Adattar.GetRaktarak(false);
            foreach (Raktar item in raktarak)
            {
                if (item.Azonosito != raktar.Azonosito)
                {
                    DataColumn c = new DataColumn("r" + item.Azonosito.ToString() + "athelyezes");
                    dt.Columns.Add(c);
                }
            }

            return dt;
        }
    }
}
