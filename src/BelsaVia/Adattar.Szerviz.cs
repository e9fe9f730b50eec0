/*
 * Reads and writes the invoice, statistics, service-sheet and product data of the shared Adattar
 * class against PostgreSQL through Npgsql. Most queries are built as SQL strings: number filters
 * are written straight into the text, and text values pass through SqlSzoveg, which turns them
 * into escaped E'' literals. The write paths that span several statements open a transaction on
 * the shared connection from ConnectionHandler, commit it at the end, and roll it back on any
 * exception. The sales statistics can switch that shared connection to a closed period's database
 * and switch it back in a finally block. Readers that need further lookups per row either warm
 * caches first or collect ids and run the lookups after the reader is disposed, because a second
 * command cannot run while a reader is open on the same connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Npgsql;
using Ionic.Zip;
using BelsaVia.Ablakok;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Newtonsoft.Json.Linq;
using EDIUBL.EDIDocument403;
using EDIUBL.EDIDocument21;
using EDIUBL.EDIM41;
using FastColoredTextBoxNS;
using Zen.Barcode;
using DataMatrix.net;
using CoreOrderEntities;
using System.Data;

namespace BelsaVia
{
    public partial class Adattar
    {
        /// <summary>
        /// Merges several saved invoice drafts into one new draft. Each draft is deleted, a new
        /// invoice is built from the given lines with the first draft's customer, and it is saved
        /// again through the close routine with LezarTipusok.szamlaMentes. All of this runs in one
        /// transaction, so on success the returned draft replaces the originals. Any failure rolls
        /// back and surfaces as an exception with a fixed message. This includes an empty list,
        /// which fails at index 0. The caught exception is not attached to the new one.
        /// </summary>
        internal static SzamlaMentes SzamlamenteseketEgyesit(List<SzamlaMentes> szamlamentesek, BindingList<SzamlaTetel> szamlatetelek, DateTime teljhat, DateTime fizhat, FizetesiMod fizmod, Penznem penznem, SzamlaNyelv nyelv, Raktar raktar, bool forditottafa)
        {
            NpgsqlTransaction tranzakcio = null;
            try
            {
                tranzakcio = ConnectionHandler.getConnection().BeginTransaction();
                foreach (SzamlaMentes szm in szamlamentesek)
                {
                    // The drafts are deleted before the new one is built, inside this transaction
                    // (belsohivas). A failure further down relies on the rollback to bring them back.
                    DeleteSzamlaMentes(szm, true);
                }

                // The issue date is the current time; the completion and payment dates, the
                // payment method, the currency, the language, the warehouse and the reverse-charge
                // flag come from the caller, and the customer comes from the first draft only.
                var szla = UjSzamlaAbstractTermekek.szamlaFelepiteseAdatokbol(szamlatetelek, 0, szamlamentesek[0].Vevo, DateTime.Now, teljhat, fizhat, fizmod, penznem, string.Empty, nyelv, forditottafa, true, SzamlaTetelNyomtatasiTipus.szamla, SzamlaTulajdonsag.GetEmptySzamlaTulajdonsagok(), UzletAdatok, raktar, false, false, null);

                // Passing LezarTipusok.szamlaMentes makes the close routine store the result as a
                // saved draft, so its return value is cast to SzamlaMentes.
                SzamlaMentes mentettSzamla = (SzamlaMentes)UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(szla, null, 0, null, null, null, LezarTipusok.szamlaMentes);
                tranzakcio.Commit();
                return mentettSzamla;
            }
            catch (Exception ex)
            {
                // tranzakcio is still null only when BeginTransaction itself threw, so there is
                // nothing to roll back.
                if (tranzakcio != null) tranzakcio.Rollback();
                throw new Exception("A mentett számlák egyesítése nem sikerült!");
            }
        }

        /// <summary>
        /// Clears the uzletbenvanmeg flag on the invoice's row in szamlak, matched by the invoice's
        /// Azonosito. It is a single update with no transaction.
        /// </summary>
        public static void UzletbolSzamlarKiad(AbsztraktSzamla szamla)
        {
            DBCore.ExecuteUpdate("szamlak", new Ertekek("uzletbenvanmeg", false), szamla.Azonosito);
        }

        /// <summary>
        /// Sums the gross value bought by each customer within the date range. The range covers
        /// kelt from tol up to but not including the day after ig, so the whole of ig counts. A
        /// termekcsoport or termekazon of 0 means no filter on that dimension. When a line has no
        /// gross unit price, it is derived from the net price: net 1000 at 27% VAT gives
        /// 1000*(1+27/100) = 1270. That unit price is then multiplied by the quantity and by
        /// penznemertek, summed and rounded.
        /// </summary>
        public static Dictionary<Partner, double> GetPartnerBruttoVasarlasiStatisztikaja(DateTime tol, DateTime ig, int termekcsoport = 0, int termekazon = 0)
        {
            // Keyed by the Partner object built from each row. The inner query groups by partner
            // id, so each partner id yields one row.
            Dictionary<Partner, double> arr = new Dictionary<Partner, double>();
            // szamlatetelek stands last in the FROM list, so that the product-group join can refer
            // to it. The aggregate is computed in an inner query grouped by partner id only. The outer
            // query then joins partnerek again to get every partner column for fillPartnerData and
            // sorts by the total.
            using (NpgsqlDataReader dr = DBCore.Query(@"
            ---POSTGRE 8.3 HACK
            SELECT * FROM (
            SELECT round(sum( CASE WHEN szamlatetelek.bruttoegysegar = 0 THEN szamlatetelek.nettoegysegar*(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.bruttoegysegar END *szamlatetelek.mennyiseg*penznemertek)) as osszertek, partnerek.azon
            --, partnerek.* 
            FROM szamlak, partnerek, szamlatetelek   " +
            (termekcsoport != 0 ? " INNER JOIN termekcsoporttagsagok ON termekcsoporttagsagok.termekazon=szamlatetelek.termekazon \r\n              AND termekcsoporttagsagok.csoportazon=" + termekcsoport.ToString() : "") + " WHERE szamlatetelek.szamlaazon=szamlak.azon AND szamlak.vevoazon = partnerek.azon " +
            (termekazon != 0 ? "  AND szamlatetelek.termekazon=" + termekazon.ToString() : "") + " AND kelt >= '" + tol.ToShortDateString() + "' AND kelt < '" + ig.AddDays(1).ToShortDateString() + @"' AND
	            (tipus = 'szamla' OR tipus = 'helyesbitoszamla' OR tipus = 'sztornoszamla' OR tipus = 'visszaru' OR tipus = 'elolegszamla' OR tipus = 'szamlatomboseladas' ) 
            GROUP BY partnerek.azon

            --- ORDER BY osszertek DESC;            
            ---POSTGRE 8.3 HACK
            ) as ertektabla LEFT JOIN partnerek ON ertektabla.azon = partnerek.azon ORDER BY osszertek DESC "))

            {
                while (dr.Read())
                {
                    // The outer LEFT JOIN brings every partnerek column into the row, which
                    // fillPartnerData needs; the false arguments are passed through as they stand.
                    Partner p = fillPartnerData(dr, false, false);
                    arr.Add(p, (double)dr["osszertek"]);
                }
            }
            return arr;
        }

        /// <summary>
        /// Shorthand for the full overload with partnerkat -1, which means no price-category
        /// filter.
        /// </summary>
        public static DataTable GetTermekEladasiStatisztikaja(DateTime tol, DateTime ig, int termekcsoport, int partnercsoport)
        {
            return GetTermekEladasiStatisztikaja(tol, ig, termekcsoport, partnercsoport, -1);
        }

        /// <summary>
        /// Fills in the remaining filters as "none": partner 0, warehouse 0, no collective
        /// invoices, no closed period, and an empty product filter whose Rejtett is left at its
        /// default.
        /// </summary>
        public static DataTable GetTermekEladasiStatisztikaja(DateTime tol, DateTime ig, int termekcsoport, int partnercsoport, int partnerkat)
        {
            return GetTermekEladasiStatisztikaja(tol, ig, termekcsoport, partnercsoport, partnerkat, 0, 0, false, new TermekSzuro { Cikkszam = "", GyariKod = "", Szabadszavas = "", Szolgaltatas = false }, null);
        }

        /// <summary>
        /// Builds a per-product sales table over the date range, sorted by quantity sold, highest
        /// first. In osszdarab, visszaru and sztornoszamla lines count negative, and
        /// helyesbitoszamla and helyesbitosztorno lines count zero; the product fee follows the
        /// same rule. All lines still enter the gross and net sums. bruttoatlagar is bruttoosszar
        /// divided by osszdarab, and 0 when osszdarab is 0. Stock comes from keszlet_bnx. The
        /// purchase price is the quantity-weighted average from beszerzesek: buying 2 at 100 and 3
        /// at 200 gives s1 = 800 and m1 = 5, so 160. Each non-zero or non-empty argument adds one
        /// AND condition.
        /// </summary>
        public static DataTable GetTermekEladasiStatisztikaja(DateTime tol, DateTime ig, int termekcsoport, int partnercsoport, int partnerkat, int partnerazon, int raktarazon, bool gyujtoszamlakkal, TermekSzuro termekszuro, Zaras zaras)
        {
            List<object> tempParams = new List<object>();
            DataTable dt = new DataTable();
            // A closed period with a positive Azon makes the whole query run against that period's
            // database; the finally block below restores the current connection.
            if (zaras != null && zaras.Azon > 0) DBCore.ConnectionHandler.ChangeConnectionToZart(zaras);
            try
            {
                // The free-text filter turns spaces into %, so "red pen" becomes %red%pen% and
                // matches, ignoring case, any name or custom property e1..e12 with "red" somewhere
                // before "pen".
                using (NpgsqlDataReader dr = DBCore.Query(@"
            SELECT osszdarab, megnevezes, bruttoosszar, nettoosszar, CASE WHEN osszdarab=0 THEN 0 ELSE ROUND(bruttoosszar/osszdarab) END as bruttoatlagar, listaar, termekek.akciosar, osszestermekdij, termekek.fogyas, termekek.suly, osszkeszlet, sulyzottatlagar as beszerzesiarnetto, cikkszam, gyarikod, vonalkod FROM (
            SELECT 
                   SUM( CASE WHEN tipus='visszaru' OR tipus='sztornoszamla' THEN mennyiseg*-1 WHEN tipus='helyesbitoszamla' OR tipus='helyesbitosztorno' THEN 0 ELSE mennyiseg END ) as osszdarab,
                   ROUND(sum( CASE WHEN szamlatetelek.bruttoegysegar = 0 THEN szamlatetelek.nettoegysegar*(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.bruttoegysegar END  *szamlatetelek.mennyiseg*penznemertek)) as bruttoosszar, 
                   ROUND(sum( CASE WHEN szamlatetelek.nettoegysegar = 0 THEN szamlatetelek.bruttoegysegar/(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.nettoegysegar END *szamlatetelek.mennyiseg*penznemertek)) as nettoosszar, 

                    SUM( CASE WHEN tipus='visszaru' OR tipus='sztornoszamla' THEN termekek.termekdij*-1 WHEN tipus='helyesbitoszamla' OR tipus='helyesbitosztorno' THEN 0 ELSE termekek.termekdij END    ) as osszestermekdij,
                  
                   szamlatetelek.termekazon

            FROM szamlak , szamlatetelek, termekek, partnerek  " + (termekcsoport != 0 ? "  , termekcsoporttagsagok  " : "") + (partnercsoport != 0 ? ", partnercsoporttagok" : "") + " WHERE szamlatetelek.szamlaazon=szamlak.azon AND szamlatetelek.termekazon=termekek.azon " +
(partnercsoport != 0 ? " AND partnercsoporttagok.partnerazon=szamlak.vevoazon AND partnercsoporttagok.partnercsoportazon=" + partnercsoport.ToString() : "") +
(partnerazon != 0 ? " AND szamlak.vevoazon=" + partnerazon.ToString() : "") +
(termekcsoport != 0 ? " AND termekcsoporttagsagok.termekazon=szamlatetelek.termekazon  AND termekcsoporttagsagok.csoportazon=" + termekcsoport.ToString() : "") +
(termekszuro.Cikkszam != "" ? " AND termekek.cikkszam=" + SqlSzoveg(termekszuro.Cikkszam) : "") +
(termekszuro.GyariKod != "" ? " AND termekek.gyarikod=" + SqlSzoveg(termekszuro.GyariKod) : "") +
(termekszuro.Szolgaltatas ? " AND termekek.szolgaltatas='Y' " : "") + (!termekszuro.Rejtett ? " AND termekek.rejtett=false " : "") +
(termekszuro.Szabadszavas != "" ? " AND (upper(termekek.megnevezes) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
              OR UPPER(e1) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
              OR UPPER(e2) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
              OR UPPER(e3) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
              OR UPPER(e4) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
              OR UPPER(e5) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
              OR UPPER(e6) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
              OR UPPER(e7) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
              OR UPPER(e8) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
              OR UPPER(e9) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
              OR UPPER(e10) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
              OR UPPER(e11) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
              OR UPPER(e12) LIKE upper(" + SqlSzoveg("%" + termekszuro.Szabadszavas.Replace(' ', '%') + "%") + @")
                            
              )" : "") +
(raktarazon != 0 ? " AND szamlak.raktarazon=" + raktarazon.ToString() : "") +
@" AND partnerek.azon=szamlak.vevoazon " +
(partnerkat != -1 ? "AND partnerek.arkategoria=" + partnerkat.ToString() : "") +
@"  AND kelt >= '" + tol.ToShortDateString() + "' AND kelt < '" + ig.AddDays(1).ToShortDateString() + @"' AND
                (tipus = 'szamla' OR tipus = 'helyesbitoszamla' OR tipus='helyesbitosztorno' OR tipus = 'sztornoszamla' OR tipus = 'visszaru' OR tipus = 'elolegszamla' OR tipus = 'szamlatomboseladas'" + (gyujtoszamlakkal ? " OR tipus = 'gyujtoszamla' " : "") + @" ) 
            GROUP BY szamlatetelek.termekazon

            ) as ertektabla 
            LEFT JOIN termekek ON ertektabla.termekazon = termekek.azon 
            LEFT JOIN (SELECT termekazon, osszkeszlet FROM keszlet_bnx) as keszlet ON keszlet.termekazon=termekek.azon

            LEFT JOIN (SELECT termekazon, ROUND( ( CASE WHEN m1=0 THEN s1 ELSE s1/m1 END   )::numeric ,2) as sulyzottatlagar FROM (
SELECT MAX(termekazon) as termekazon, SUM(mennyiseg*tenylegesbeszar) as s1, SUM(mennyiseg) as m1  FROM beszerzesek GROUP BY termekazon ) as tt ) as t1 ON t1.termekazon = termekek.azon

            ORDER BY osszdarab DESC "))
                {
                    // DataTable.Load reads the whole result and takes its columns from the query,
                    // so callers address them by the SELECT aliases such as osszdarab or
                    // beszerzesiarnetto.
                    dt.Load(dr);
                }
                return dt;
            }
            finally
            {
                // This runs for any non-null zaras, including one with Azon 0 that never switched
                // the connection.
                if (zaras != null) DBCore.ConnectionHandler.ChangeConnectionToCurrent();
            }
        }

        /// <summary>
        /// Makes an escaped PostgreSQL string literal from text: backslashes are doubled for the
        /// E'' syntax and single quotes are doubled. For example, a'b\c becomes E'a''b\\c'. null is
        /// treated as the empty string.
        /// </summary>
        private static string SqlSzoveg(string szoveg)
        {
            return "E'" + (szoveg ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        /// <summary>
        /// True when the partner has at least one unpaid invoice (kiegyenlitett = 'N') whose
        /// payment deadline is set and falls before today. The COUNT result is compared as text
        /// with "0".
        /// </summary>
        public static bool vanLejartSzamlaja(int PartnerID)
        {
            return DBCore.Scalar("SELECT COUNT(*) FROM szamlak WHERE vevoazon = " + PartnerID.ToString() + " AND fizetesihatarido IS NOT NULL AND fizetesihatarido < '" + DateTime.Now.ToShortDateString() + "' AND kiegyenlitett ='N' ").ToString() != "0";
        }

        /// <summary>
        /// Inserts a new service sheet in a transaction and returns the number taken from
        /// getSorszamLockkal("szerviz"). That number is separate from the row's azon, which comes
        /// from the szerviz_azon_seq sequence. On failure the transaction is rolled back and a
        /// wrapped DB exception is thrown, so -1 is never returned to a caller.
        /// </summary>
        internal static int saveSzerviz(BelsaVia.Alaposztalyok.Szerviz szerviz)
        {
            int returnval = -1;
            NpgsqlTransaction t = null;

            try
            {
                t = ConnectionHandler.getConnection().BeginTransaction();
                // The sheet number is drawn inside the transaction, so a rollback also covers
                // whatever getSorszamLockkal changed on this connection.
                returnval = getSorszamLockkal("szerviz");
                Ertekek e = new Ertekek();

                // The primary key is fetched from the sequence in advance rather than left to a
                // column default; sequence values are not returned by a rollback.
                e.Add("azon", DBCore.Scalar("SELECT nextval('szerviz_azon_seq')"));
                e.Add("partnerazon", szerviz.Partner.Azonosito);
                e.Add("atvetelideje", szerviz.AtvetelIdeje);
                e.Add("varhatoatadasideje", szerviz.VarhatoAtadasIdeje);
                e.Add("megnevezes", szerviz.Megnevezes);
                e.Add("termekcikkszam", szerviz.Cikkszam);
                e.Add("gyariszam", szerviz.Gyariszam);
                e.Add("garancias", szerviz.Garancias);
                e.Add("haromnapostermek", szerviz.Haromnapostermek);
                e.Add("hibaleirasa", szerviz.HibaLeirasa);
                e.Add("felhasznaloazon", szerviz.Felhasznalo.Azonosito);
                // Both invoice links are stored as given; fillSzervizData reads them back as 0
                // when the columns are empty.
                e.Add("szamlaazon", szerviz.Szamlaazon);
                e.Add("szamlatetelazon", szerviz.SzamlaTetelazon);

                DBCore.ExecuteInsert("szerviz", e);
                
                t.Commit();
            }
            catch (Exception ex)
            {
                if (t != null)
                    t.Rollback();
                throw DBCore.DBEx("A szervizt nem sikerült felvenni az adatbázisba.", ex);
            }

            return returnval;
        }

        /// <summary>
        /// Builds a WHERE text that identifies a sheet by acceptance time, serial number, name and
        /// expected handover time. The two times are written with DateTime.ToString, so their
        /// format follows the current culture.
        /// </summary>
        private static string doWhereForSzerviz(BelsaVia.Alaposztalyok.Szerviz szerviz)
        {
            string where = string.Empty;
            where += "atvetelideje='" + szerviz.AtvetelIdeje.ToString() + "'";
            where += " and gyariszam=" + SqlSzoveg(szerviz.Gyariszam);
            where += " and megnevezes=" + SqlSzoveg(szerviz.Megnevezes);
            where += " and varhatoatadasideje='" + szerviz.VarhatoAtadasIdeje.ToString() + "'";         
            return where;
        }

        /// <summary>
        /// Lists service sheets for the filters and attaches a full Partner to each. The upper date
        /// bound becomes ig plus one day, compared with &lt;= in the query. A partner, a non-empty
        /// invoice number and a munkalapszam of 0 or more each narrow the result, and a negative
        /// munkalapszam means any sheet. Any error is rethrown as a DatabaseException carrying only
        /// the message.
        /// </summary>
        internal static List<Szerviz> getSzervizList(Partner kivalasztottPartner, DateTime tol, DateTime ig, string szamlaSorszama, bool lerendezve, bool nincslerendezve, int munkalapszam)
        {            
            try
            {
                List<Szerviz> returnData = new List<Szerviz>();
                
                // The user rows (fillUserData) look up the permission categories and the warehouses:
                // they are read first, as after a change their cache is empty, and reading it inside
                // the open reader below fails (a command already in progress).
                GetJogosultsagKategoriak();
                GetRaktarak(false);
                using (NpgsqlDataReader dr = DBCore.Query(buildQueryStrForGetSzerviz(kivalasztottPartner, tol, ig.AddDays(1), szamlaSorszama, lerendezve, nincslerendezve, munkalapszam)))
                {                    

                    while (dr.Read())
                    {
                        Szerviz szel = fillSzervizData(dr);
                        // With a partner filter every row belongs to that partner, so the given
                        // object is used; otherwise only the id is kept for the lookup after the
                        // reader is closed.
                        if (kivalasztottPartner != null)
                            szel.Partner = kivalasztottPartner;
                        else
                            szel.Partnezazon=(int)dr["partnerazon"];

                        returnData.Add(szel);
                    }
                }

                // getPartnerByAzonosito runs its own query, so it must wait until the reader above
                // is disposed.
                foreach (Szerviz sz in returnData)
                {
                    sz.Partner = getPartnerByAzonosito(sz.Partnezazon);
                }

                return returnData;
            }
            catch (Exception ex)
            {
                throw new DatabaseException("A szervizek kiválasztása nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Loads the invoice named by Szamlaazon into the same Szerviz instance and returns that
        /// instance.
        /// </summary>
        internal static Szerviz fillSzamlaData(Szerviz sz)
        {
            Szerviz retval = sz;

            retval.Szamla = GetSzamlaByAzon(retval.Szamlaazon);

            return retval;
        }

        /// <summary>
        /// Maps one row of buildQueryStrForGetSzerviz's query to a Szerviz. The Partner holds only
        /// the id and name, and the name is "Ismeretlen Partner" when the row has no partnernev
        /// column. The user fields come from the joined felhasznalok columns through fillUserData.
        /// </summary>
        private static Szerviz fillSzervizData(NpgsqlDataReader dr)
        {
            Partner p = new Partner()
            {
                Azonosito = (int)dr["partnerazon"],
                Partnernev = !dr.HasField("partnernev") ? "Ismeretlen Partner" : dr["partnernev"].ToString(),
            };

            int szamlaazon = 0;
            int szamlatetelazon = 0;


            // szamlaazon and szamlatetelazon come from LEFT JOINs and are empty for sheets not
            // tied to an invoice; the failing cast is swallowed and the value stays 0.
            try
            {
                szamlaazon = (int)dr["szamlaazon"];
            }
            catch { }

            try
            {
                szamlatetelazon = (int)dr["szamlatetelazon"];
            }
            catch { }

            return new Szerviz((int)DBCore.ReadNull(dr["azon"]),
                p,
                (DateTime)DBCore.ReadNull(dr["atvetelideje"]),
                (DateTime)DBCore.ReadNull(dr["varhatoatadasideje"]),
                (string)DBCore.ReadNullHelyettUresStr(dr["megnevezes"]),
                (string)DBCore.ReadNullHelyettUresStr(dr["termekcikkszam"]),
                (string)DBCore.ReadNullHelyettUresStr(dr["gyariszam"]),
                (bool)dr["garancias"],
                (bool)dr["haromnapostermek"],
                (string)DBCore.ReadNullHelyettUresStr(dr["hibaleirasa"]),
                fillUserData(dr, true), (bool)dr["lerendezve"],
                (string)DBCore.ReadNullHelyettUresStr(dr["szervizfeljegyzesek"]),
                (bool)DBCore.ReadNull(dr["garanciashiba"]),
                (bool)DBCore.ReadNull(dr["termekjavitva"]),
                (bool)DBCore.ReadNull(dr["termekcserelve"]),
                (bool)DBCore.ReadNull(dr["nemjavithato"]),
                (double)DBCore.ReadNull(dr["javitasidij"]))
                { Szamlaazon = szamlaazon , SzamlaTetelazon = szamlatetelazon};
        }

        /// <summary>
        /// Builds the sheet query. szerviz is LEFT JOINed to the invoice, printed invoice, invoice
        /// line, user and partner. The aliases such as szazon, pazon, sztazon and fazon tell apart
        /// the columns that share a name across those tables. Each condition is appended with a
        /// leading " and ", and the first one is cut off at the end.
        /// </summary>
        private static string buildQueryStrForGetSzerviz(Partner kivalasztottPartner, DateTime tol, DateTime ig, string szamlaSorszama, bool lerendezve, bool nincslerendezve, int munkalapszam)
        {
            string query = @"SELECT *, nyomtatottszamlak.maspenznem, nyomtatottszamlak.maspenznemertek, szamlak.sorszam as szsorszam, szamlak.azon as szazon, szamlak.kedvezmeny as szkedvezmeny, partnerek.azon as pazon, partnerek.telefon as ptelefon, szamlatetelek.azon as sztazon, felhasznalok.azon as fazon " +
                @"FROM szerviz left join szamlak on szamlak.azon = szerviz.szamlaazon left join nyomtatottszamlak on nyomtatottszamlak.szamlaazon = szerviz.szamlaazon left join szamlatetelek on szamlatetelek.azon = szamlatetelazon left join felhasznalok on felhasznalok.azon = szerviz.felhasznaloazon left join partnerek on partnerek.azon = partnerazon ";
            query += " WHERE ";
            string filter = string.Empty;
            // van konkrét sorszám megadva?
            if (szamlaSorszama != null && szamlaSorszama != string.Empty)
            {
                filter += " and szamlak.sorszam = " + SqlSzoveg(szamlaSorszama);
            }
            filter += " and atvetelideje >= '" + tol.ToString() + "'";
            filter += " and atvetelideje <= '" + ig.ToString() + "'";
            if (munkalapszam >= 0)
            {
                filter += " and szerviz.azon = " + munkalapszam.ToString() + " ";
            }
            // The settled filter applies only when exactly one of the two boxes is set; both or
            // neither list every sheet. The bool prints as True or False, which PostgreSQL reads
            // as a boolean.
            if (lerendezve ^ nincslerendezve)
                filter += " and lerendezve=" + lerendezve.ToString();

            // The sheet's own partner: a sheet issued to a partner has no invoice (and one issued
            // from an invoice line takes the invoice's customer).
            if (kivalasztottPartner != null)
            {
                filter += " and szerviz.partnerazon =" + kivalasztottPartner.Azonosito.ToString();
            }
            // The date conditions are always present, so the filter is longer than 4 characters
            // and cutting 4 turns " and atvetelideje..." into " atvetelideje...".
            return query + filter.Substring(((filter.Length > 4 ) ? 4 : 0));
        }

        /// <summary>
        /// Saves the outcome of a service sheet by its azon: the fault and repair flags, the fee,
        /// the notes and the fault text. It also always sets lerendezve to true, so saving through
        /// this method marks the sheet settled. It uses no transaction; errors are wrapped with
        /// DBCore.DBEx.
        /// </summary>
        internal static void modifySzerviz(BelsaVia.Alaposztalyok.Szerviz szerviz)
        {
            try
            {
               Ertekek e = new Ertekek();

                e.Add("garanciashiba", szerviz.GaranciasHibaVolt);
                e.Add("javitasidij", szerviz.JavitasiDij);
                e.Add("nemjavithato", szerviz.NemJavithatoVolt);
                e.Add("szervizfeljegyzesek", szerviz.Szervizfeljegyzesek);
                e.Add("termekcserelve", szerviz.TermekCserelveVolt);
                e.Add("termekjavitva", szerviz.TermekJavitvaVolt);
                e.Add("hibaleirasa", szerviz.HibaLeirasa);

                e.Add("lerendezve", true);

                DBCore.ExecuteUpdate("szerviz", e, new Ertekek("azon", szerviz.Azon));
                
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("A szervizt nem sikerült felvenni az adatbázisba.", ex);
            }
        }

        /// <summary>
        /// Azok a gyártott termékek, amelyeknek a megadott termék az összetevője (termekgyartott
        /// tábla), összetevőikkel együtt.
        /// </summary>
        internal static List<TermekGyartott> GetGyartottTermekEbbol(Termek osszetevo)
        {
            // The ids are collected first and the reader is closed before GetTermekByAzon runs its
            // own queries per id; ids whose product is not a TermekGyartott are skipped.
            List<int> azonok = new List<int>();
            try
            {
                // This lookup uses a bound parameter rather than text built into the SQL.
                using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT DISTINCT termekazon FROM termekgyartott WHERE osszetevoazon = @azon", ConnectionHandler.getConnection()))
                {
                    cmd.Parameters.Add(new NpgsqlParameter("azon", osszetevo.Azonosito));
                    using (NpgsqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            azonok.Add((int)dr["termekazon"]);
                        }
                    }
                }
                List<TermekGyartott> gyartottak = new List<TermekGyartott>();
                foreach (int azon in azonok)
                {
                    TermekGyartott tg = GetTermekByAzon(azon) as TermekGyartott;
                    if (tg != null) gyartottak.Add(tg);
                }
                return gyartottak;
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("A gyártott termékek lekérése nem sikerült", ex);
            }
        }

        /// <summary>
        /// Szolgáltatás felépítése egy termekek-sorból. tPrefixszel esetén a "t" előtagú (joinolt
        /// termék) oszlopokat olvassa. Készlet nincs, így készletadat sem.
        /// </summary>
        private static Termek FillSzolgaltatasData(NpgsqlDataReader dr, bool tPrefixszel)
        {
            // Any true tPrefixszel reads the t-prefixed columns of a joined product, for example
            // tcikkszam instead of cikkszam.
            string prefix = tPrefixszel ? "t" : string.Empty;

            KedvezmenyKategoria kat = new KedvezmenyKategoria(
                (string)dr[prefix + "kedvezmenykategoriaazon"],
                (bool)dr[prefix + "egyeni"],
                (double)dr[prefix + "kat1"],
                (double)dr[prefix + "kat2"],
                (double)dr[prefix + "kat3"],
                (double)dr[prefix + "kat4"],
                (double)dr[prefix + "kat5"],
                (double)dr[prefix + "kat6"],
                (double)dr[prefix + "kat7"],
                (double)dr[prefix + "kat8"],
                (double)dr[prefix + "kat9"],
                (double)dr[prefix + "kat10"]);

            Szolgaltatas sz = new Szolgaltatas(
                (string)DBCore.ReadNullHelyettUresStr(dr[prefix + "vonalkod"]),
                (string)dr[prefix + "cikkszam"],
                (string)dr[prefix + "megnevezes"],
                (double)dr[prefix + "listaar"],
                (double)dr[prefix + "termekdij"],
                GetAfaKulcsByAzon((int)dr[prefix + "afabesorolasazon"]),
                kat,
                GetMennyisegiEgysegByAzon((int)DBCore.ReadNull(dr[prefix + "mennyisegiegysegazon"])),
                (string)DBCore.ReadNullHelyettUresStr(dr[prefix + "vtszszj"]));

            sz.Azonosito = (int)dr[prefix + "azon"];
            sz.ValtozoErteku = (bool)dr[prefix + "valtozoertekuszolgaltatas"];
            sz.Garancia = (string)DBCore.ReadNullHelyettUresStr(dr[prefix + "garancia"]);
            sz.WebaruhazbaMehet = (bool)dr[prefix + "webaruhazbamehet"];
            sz.Rejtett = (bool)dr[prefix + "rejtett"];

            // A custom property column that is missing from the row, or is null, becomes an empty
            // string, so every slot up to getTermektulajdonsagokSzama is filled.
            for (int i = 1; i <= Termek.getTermektulajdonsagokSzama(); i++)
            {
                sz.EgyeniTulajdonsagok[i - 1] = dr.HasField(prefix + "e" + i.ToString())
                    ? ((string)DBCore.ReadNull(dr[prefix + "e" + i.ToString()]) ?? String.Empty)
                    : String.Empty;
            }
            return sz;
        }

        /// <summary>
        /// Builds a Termek from a reader row. A service row is handed to FillSzolgaltatasData. A
        /// product row fills the price, category, unit, promotion, inventory, weight and unit
        /// sizes, the status and the min/max watch. With keszletIs it also fills stock. A gyartott
        /// row becomes a TermekGyartott with its components unless fillGyartottTermekOneByOne is
        /// false. Every column after the service check is read with the prefix, which lets the same
        /// code read a product joined under other column names.
        /// </summary>
        private static Termek FillTermekData(NpgsqlDataReader dr, bool keszletIs, string prefix = null, bool fillGyartottTermekOneByOne = true)
        {
            prefix = prefix ?? string.Empty;

            // szolgáltatás
            if ((string)dr["szolgaltatas"] == "Y")
            {
                // The service check reads the unprefixed szolgaltatas column. Any non-empty prefix
                // then makes FillSzolgaltatasData read t-prefixed columns, whatever the prefix is.
                return FillSzolgaltatasData(dr, !string.IsNullOrEmpty(prefix));


            }

            int azon = (int)dr[prefix + "azon"];

            KedvezmenyKategoria kat = new KedvezmenyKategoria(
                (string)dr[prefix + "kedvezmenykategoriaazon"],
                (bool)dr[prefix + "egyeni"],
                (double)dr[prefix + "kat1"],
                (double)dr[prefix + "kat2"],
                (double)dr[prefix + "kat3"],
                (double)dr[prefix + "kat4"],
                (double)dr[prefix + "kat5"],
                (double)dr[prefix + "kat6"],
                (double)dr[prefix + "kat7"],
                (double)dr[prefix + "kat8"],
                (double)dr[prefix + "kat9"],
                (double)dr[prefix + "kat10"])
            { Egyeni = (bool)dr[prefix + "egyeni"] };

            Termek t = new Termek((string)dr[prefix + "cikkszam"],
                (string)dr[prefix + "megnevezes"],
                (double)dr[prefix + "listaar"],
                kat,
                GetAfaKulcsByAzon((int)dr[prefix + "afabesorolasazon"]));

            // szettbenszerepel is read only when the query selected it; otherwise the property
            // keeps its default.
            if (dr.HasField(prefix + "szettbenszerepel"))
                t.SzettbenSzerepel = (bool)dr[prefix + "szettbenszerepel"];

            t.Azonosito = azon;
            t.Garancia = (string)DBCore.ReadNullHelyettUresStr(dr[prefix + "garancia"]);
            t.Fenykep = (string)DBCore.ReadNullHelyettUresStr(dr[prefix + "fenykep"]);
            t.Fenykep2 = (string)DBCore.ReadNullHelyettUresStr(dr[prefix + "fenykep2"]);
            t.GyariKod = (string)DBCore.ReadNullHelyettUresStr(dr[prefix + "gyarikod"]);
            t.InternetesAr = (double)DBCore.ReadNull(dr[prefix + "tajekoztatoar1"]);
            t.AkciosAr = (double)DBCore.ReadNull(dr[prefix + "akciosar"]);
            t.Termekdij = (double)dr[prefix + "termekdij"];
            t.NettoArARogzitett = (bool)dr[prefix + "nettoarrogzitett"];
            t.Vonalkod = (string)DBCore.ReadNullHelyettUresStr(dr[prefix + "vonalkod"]);
            t.Vtszszj = (string)DBCore.ReadNullHelyettUresStr(dr[prefix + "vtszszj"]);
            t.Akcios = ((string)dr[prefix + "akcios"] == "Y");
            t.MennyisegiEgyseg = (GetMennyisegiEgysegByAzon((int)DBCore.ReadNull(dr[prefix + "mennyisegiegysegazon"])));
            t.Szolgaltatas = (string)dr[prefix + "szolgaltatas"] == "Y";
            t.WebaruhazbaMehet = (bool)dr[prefix + "webaruhazbamehet"];
            t.Rejtett = (bool)dr[prefix + "rejtett"];
            t.Fogyas = (double)dr[prefix + "fogyas"];
            t.leltarozando = (bool)dr[prefix + "leltarozando"];
            // The fallback string is passed to getDate together with the column text.
            t.utolsoleltar = DBCore.getDate(dr[prefix + "utolsoleltar"].ToString(), "2000.01.01 00:00:00");
            // The four size values are parsed from the column's text form into decimal.
            t.Suly = decimal.Parse(dr[prefix + "suly"].ToString());
            t.EladasiEgyseg = decimal.Parse(dr[prefix + "eladasiegyseg"].ToString());
            t.SzetosztasiEgyseg = decimal.Parse(dr[prefix + "szetosztasiegyseg"].ToString());
            t.RendelesiEgyseg = decimal.Parse(dr[prefix + "rendelesiegyseg"].ToString());

            t.AkcioKezdete = DBCore.getDate(dr[prefix + "akciokezdete"]);
            t.AkcioVege = DBCore.getDate(dr[prefix + "akciovege"]);

            // The status text is matched to TermekStatusz ignoring case. An unknown value or an
            // unreadable column leaves Statusz as the constructor set it.
            try
            {
                if (dr.HasField(prefix + "termekstatusz"))
                {
                    string strstatusz = dr[prefix + "termekstatusz"].ToString();
                    t.Statusz = (TermekStatusz)Enum.Parse(typeof(TermekStatusz), strstatusz, true);
                }
            }
            catch (Exception)
            {
            }

            // A null limit turns the watch off and leaves MinKeszlet or MaxKeszlet untouched; any
            // set value, 0 included, turns it on.
            t.WatchMin = DBCore.ReadNull(dr[prefix + "minkeszlet"]) != null;
            if (t.WatchMin)
                t.MinKeszlet = (double)dr[prefix + "minkeszlet"];
            t.WatchMax = DBCore.ReadNull(dr[prefix + "maxkeszlet"]) != null;
            if (t.WatchMax)
                t.MaxKeszlet = (double)dr[prefix + "maxkeszlet"];

            // Egyéni Tulajdonságok
            for (int i = 1; i <= Termek.getTermektulajdonsagokSzama(); i++)
            {
                if (dr.HasField(prefix + "e" + i.ToString()))
                {
                    t.EgyeniTulajdonsagok[i - 1] =
                        (string)DBCore.ReadNull(dr[prefix + "e" + i.ToString()]);

                    if (t.EgyeniTulajdonsagok[i - 1] == null)
                        t.EgyeniTulajdonsagok[i - 1] = String.Empty;
                }
                else
                {
                    t.EgyeniTulajdonsagok[i - 1] = String.Empty;
                }
            }
            // -- Egyéni Tulajdonságok

            if (keszletIs)
            {
                // Only with keszletIs must the row carry the stock columns that FillKeszletData
                // and FillMinMaxKeszlet read.
                FillKeszletData(t, dr);
                FillMinMaxKeszlet(t, dr);
            }

            // With fillGyartottTermekOneByOne set to false, a manufactured product is returned as
            // a plain Termek without the extra component query. With it set to true, the
            // components are loaded through GetTermekGyartottOsszetevoi.
            if ((bool)dr[prefix + "gyartott"] && fillGyartottTermekOneByOne)
            {
                TermekGyartott tg = new TermekGyartott(t);
                tg.Osszetevok = GetTermekGyartottOsszetevoi(t);

                return tg;
            }

            return t;
        }
    
    }
}
