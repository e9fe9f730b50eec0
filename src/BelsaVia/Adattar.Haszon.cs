/*
 * Builds profit reports from invoice lines in PostgreSQL, and lists unpaid invoices and product
 * transfer requests. getHaszon picks a purchase-price view and a grouping, then runs one SQL query
 * that turns each invoice line into net value, gross value and cost. It sums these per warehouse,
 * business, partner, day or month, or keeps one row per line, and loads the result into a
 * DataTable. getKiegyenlitetlenSzamlak maps open invoices to objects, replacing nulls with
 * defaults. The getAtkeresLista overloads all end in one filtered query, and each row goes through
 * fillTermekAtkeresFromDR and the cached warehouse and unit lookups, so those caches are filled
 * before the reader opens.
 */
using BelsaVia.Alaposztalyok;
using Ionic.Zlib;
using Microsoft.Win32;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Windows.Forms;
using System.Net.Http;
using System.ServiceModel;
using Newtonsoft.Json;
using System.Web.Services.Protocols;
using Path = System.IO.Path;
using System.Xml.Serialization;
using MSXML2;
using Microsoft.SqlServer.Server;
using System.Security.Policy;
using PdfiumViewer;
using System.Net.Mail;

using HtmlAgilityPack;
using OfferItForm;
using BelsaVia.Nyomtatas;
using static BelsaVia.Adattar;
using EPPlus.Core.Extensions;
using DinkToPdf;
using DinkToPdf.Contracts;

namespace BelsaVia
{
    public partial class Adattar
    {
        #region Haszon, haszonszámítások

        /// <summary>
        /// Returns a profit table for invoices dated from kezdo to zaro inclusive, shaped by
        /// haszonCsoportositasModja; an empty partner list means all buyers, and a null raktar or
        /// kiallito means no filter on that field. The branch matching the grouping returns its own
        /// table; a grouping with no branch gets an empty table with no columns.
        /// </summary>
        internal static System.Data.DataTable getHaszon(DateTime kezdo, DateTime zaro, haszonCsoportositas haszonCsoportositasModja, List<Partner> partnerek, Raktar raktar = null, UzletAdatok kiallito = null, string q = "", haszonBeszarAlapja beszarTipus = haszonBeszarAlapja.sulyzottBeszar)
        {
            // The SQL compares kelt < zarodatum, so moving the end one day forward keeps the whole
            // closing day: a closing day D becomes the bound D+1 and every invoice dated D still
            // matches.
            zaro = zaro.AddDays(1);
            // With a custom pattern the '-' separators are literal characters, so the text does
            // not depend on the current culture's date separator.
            string zarodatum = zaro.ToString("yyyy-MM-dd");
            string kezdodatum = kezdo.ToString("yyyy-MM-dd");
            // Only the day/month branch reads this: while true the SQL date format gets a ".DD"
            // part, so rows group per day; it is set to false for monthly grouping.
            bool honaponkent = true;

            string parszures = "";
            // Any grouping value not listed in the switch below keeps this view; the chosen view
            // supplies the beszar column, used as the per-unit purchase price of each product.
            string view = "v_utolsobeszar";

            switch (beszarTipus)
            {
                case haszonBeszarAlapja.sulyzottBeszar:
                    view = "v_atlagbeszar";
                    break;
                case haszonBeszarAlapja.utolsoBeszar:
                    view = "v_utolsobeszar";
                    break;
                case haszonBeszarAlapja.aktBeszar:
                    view = "v_aktualisbeszar";
                    break;
            }

            // Joins the partner ids with commas for the SQL IN list: ids 5 and 9 give "5,9" after
            // the trailing comma is removed below. An empty list leaves the string empty, and the
            // IN clause is then left out of the query.
            foreach (Partner item in partnerek)
            {
                parszures += item.Azonosito + ",";
            }
            if (parszures.Length > 0)
            {
                parszures = parszures.Substring(0, parszures.Length - 1);
            }

            // dt is placed in a DataSet whose EnforceConstraints is false before Load, so keys or
            // non-null rules inferred from the reader's schema do not raise a ConstraintException
            // while the rows are loaded.
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();

            try
            {
                #region Raktarakra

                // Groups by warehouse, adds the warehouse name from raktarak and orders by that
                // table's sorrend column.
                if (haszonCsoportositasModja == haszonCsoportositas.raktarakSzerint)
                {
                    Varakoztatas.start();

                    // Each branch shares this query shape. Returns, storno invoices and their
                    // block-sale variants flip the sign of the quantity, and correction invoices
                    // count as zero. That signed quantity times the purchase price gives the cost,
                    // with a price of 1 where the view has no row for the product. A zero net unit
                    // price is derived from gross/(1+VAT/100), and a zero gross one from
                    // net×(1+VAT/100). Both values are then multiplied by the raw quantity and
                    // penznemertek and rounded. haszonszazalek = (net / (net − profit) − 1) × 100:
                    // net 1200 with profit 200 gives 1200/1000 → 20.00. A zero divisor is turned
                    // into 1 by adding the boolean cast. Lines whose product has NOHASZON in e12
                    // are dropped, and so are lines with no product row or a null e12, because NOT
                    // LIKE on NULL is not true.
                    using (NpgsqlDataReader dr = DBCore.Query(
                @"
                SELECT nev as raktar, adattabla.*, round(  (cast(ossznettoar/ ((ossznettoar-nettohaszon) + 1*((ossznettoar-nettohaszon)=0)::integer) as numeric)-1)*100,2) as haszonszazalek FROM (
                SELECT raktarazon, SUM(nettoar) as ossznettoar, SUM(bruttoar) as osszbrutto, SUM(ROUND( nettoar-darabszorsulyzottatlagar )) as nettohaszon FROM
                (SELECT raktarazon,
       
	CASE WHEN tipus IN ('visszaru','sztornoszamla','szamlatomboseladassztorno','szamlatomboseladasvisszaru')  THEN mennyiseg*-1 WHEN tipus='helyesbitoszamla' OR tipus='helyesbitosztorno' THEN 0 ELSE mennyiseg END,

       CASE WHEN t1.sulyzottatlagar IS NULL THEN 1 ELSE t1.sulyzottatlagar END * CASE WHEN tipus IN ('visszaru','sztornoszamla','szamlatomboseladassztorno','szamlatomboseladasvisszaru')  THEN mennyiseg*-1 WHEN tipus='helyesbitoszamla' OR tipus='helyesbitosztorno' THEN 0 ELSE mennyiseg END as darabszorsulyzottatlagar, 
       
        ROUND(CASE WHEN szamlatetelek.nettoegysegar = 0 THEN szamlatetelek.bruttoegysegar/(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.nettoegysegar END *szamlatetelek.mennyiseg*penznemertek) as nettoar,

        ROUND(CASE WHEN szamlatetelek.bruttoegysegar = 0 THEN szamlatetelek.nettoegysegar*(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.bruttoegysegar END *szamlatetelek.mennyiseg*penznemertek) as bruttoar 

FROM szamlak, szamlatetelek 

LEFT JOIN 
( SELECT termekazon, beszar as sulyzottatlagar FROM " + view + @" ) as t1 ON t1.termekazon = szamlatetelek.termekazon

                LEFT JOIN termekek ON termekek.azon=szamlatetelek.termekazon

                WHERE szamlak.azon=szamlatetelek.szamlaazon AND szamlak.kelt>='" + kezdodatum + "' AND szamlak.kelt<'" + zarodatum + @"' AND tipus IN ('szamla','sztornoszamla','helyesbitoszamla','helyesbitosztorno','pozitivsztornoszamla','visszaru','szamlatomboseladas','szamlatomboseladassztorno','szamlatomboseladasvisszaru','elolegszamla') AND termekek.e12 NOT LIKE '%NOHASZON%'
                " + (partnerek.Count > 0 ? "AND szamlak.vevoazon IN (" + parszures + ")" : "") + (kiallito != null ? (" AND szamlak.uzletazon=" + kiallito.azon.ToString() + " ") : "") + (raktar != null ? (" AND szamlak.raktarazon=" + raktar.Azonosito.ToString() + " ") : "") + @"

                ) as foo
                GROUP BY raktarazon
                ) as adattabla
                LEFT join raktarak ON raktarazon=raktarak.azon
                ORDER BY sorrend"
                ))
                    {
                        Varakoztatas.end();
                        ds.Tables.Add(dt);
                        // Has to be set before dt.Load, which is what it guards.
                        ds.EnforceConstraints = false;
                        dt.Load(dr);

                        return dt;
                    }
                }
                #endregion

                #region Üzletekre

                // Same query grouped by the issuing business (uzletazon), with its name taken from
                // cegadatok as kiallito and sorted by that name.
                if (haszonCsoportositasModja == haszonCsoportositas.uzletSzerint)
                {
                    Varakoztatas.start();

                    using (NpgsqlDataReader dr = DBCore.Query(
                @"
                SELECT uzletnev as kiallito, adattabla.*, round(  (cast(ossznettoar/  ((ossznettoar-nettohaszon) + 1*((ossznettoar-nettohaszon)=0)::integer) as numeric)-1)*100,2) as haszonszazalek FROM (
                SELECT uzletazon, SUM(nettoar) as ossznettoar, SUM(bruttoar) as osszbrutto, SUM(ROUND( nettoar-darabszorsulyzottatlagar )) as nettohaszon FROM
                (SELECT uzletazon,
       
	CASE WHEN tipus IN ('visszaru','sztornoszamla','szamlatomboseladassztorno','szamlatomboseladasvisszaru')  THEN mennyiseg*-1 WHEN tipus='helyesbitoszamla' OR tipus='helyesbitosztorno' THEN 0 ELSE mennyiseg END,

       CASE WHEN t1.sulyzottatlagar IS NULL THEN 1 ELSE t1.sulyzottatlagar END * CASE WHEN tipus IN ('visszaru','sztornoszamla','szamlatomboseladassztorno','szamlatomboseladasvisszaru')  THEN mennyiseg*-1 WHEN tipus='helyesbitoszamla' OR tipus='helyesbitosztorno' THEN 0 ELSE mennyiseg END as darabszorsulyzottatlagar, 
       
        ROUND(CASE WHEN szamlatetelek.nettoegysegar = 0 THEN szamlatetelek.bruttoegysegar/(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.nettoegysegar END *szamlatetelek.mennyiseg*penznemertek) as nettoar,

        ROUND(CASE WHEN szamlatetelek.bruttoegysegar = 0 THEN szamlatetelek.nettoegysegar*(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.bruttoegysegar END *szamlatetelek.mennyiseg*penznemertek) as bruttoar 

FROM szamlak, szamlatetelek 

LEFT JOIN 
( SELECT termekazon, beszar as sulyzottatlagar FROM " + view + @" ) as t1 ON t1.termekazon = szamlatetelek.termekazon

                LEFT JOIN termekek ON termekek.azon=szamlatetelek.termekazon

                WHERE szamlak.azon=szamlatetelek.szamlaazon AND szamlak.kelt>='" + kezdodatum + "' AND szamlak.kelt<'" + zarodatum + @"' AND tipus IN ('szamla','sztornoszamla','helyesbitoszamla','helyesbitosztorno','pozitivsztornoszamla','visszaru','szamlatomboseladas','szamlatomboseladassztorno','szamlatomboseladasvisszaru','elolegszamla') AND termekek.e12 NOT LIKE '%NOHASZON%'
                 " + (partnerek.Count > 0 ? "AND szamlak.vevoazon IN (" + parszures + ")" : "") + (kiallito != null ? (" AND szamlak.uzletazon=" + kiallito.azon.ToString() + " ") : "") + (raktar != null ? (" AND szamlak.raktarazon=" + raktar.Azonosito.ToString() + " ") : "") + @"

                ) as foo
                GROUP BY uzletazon
                ) as adattabla
                LEFT join cegadatok ON uzletazon=cegadatok.azon
                ORDER BY kiallito ASC"
                ))
                    {
                        Varakoztatas.end();
                        ds.Tables.Add(dt);
                        ds.EnforceConstraints = false;
                        dt.Load(dr);

                        return dt;
                    }
                }
                #endregion

                #region Partnerekre

                // Same query grouped by buyer (vevoazon), with the partner name joined from
                // partnerek and sorted by name.
                if (haszonCsoportositasModja == haszonCsoportositas.partnerekSzerint)
                {
                    Varakoztatas.start();

                    using (NpgsqlDataReader dr = DBCore.Query(
                @"
                SELECT nev, adattabla.*, round(  (cast(ossznettoar/  ((ossznettoar-nettohaszon) + 1*((ossznettoar-nettohaszon)=0)::integer)  as numeric)-1)*100,2) as haszonszazalek FROM (
                SELECT vevoazon, SUM(nettoar) as ossznettoar, SUM(bruttoar) as osszbrutto, SUM(ROUND( nettoar-darabszorsulyzottatlagar )) as nettohaszon FROM
                (SELECT vevoazon,
       
	CASE WHEN tipus IN ('visszaru','sztornoszamla','szamlatomboseladassztorno','szamlatomboseladasvisszaru')  THEN mennyiseg*-1 WHEN tipus='helyesbitoszamla' OR tipus='helyesbitosztorno' THEN 0 ELSE mennyiseg END,

       CASE WHEN t1.sulyzottatlagar IS NULL THEN 1 ELSE t1.sulyzottatlagar END * CASE WHEN tipus IN ('visszaru','sztornoszamla','szamlatomboseladassztorno','szamlatomboseladasvisszaru')  THEN mennyiseg*-1 WHEN tipus='helyesbitoszamla' OR tipus='helyesbitosztorno' THEN 0 ELSE mennyiseg END as darabszorsulyzottatlagar, 
       
        ROUND(CASE WHEN szamlatetelek.nettoegysegar = 0 THEN szamlatetelek.bruttoegysegar/(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.nettoegysegar END *szamlatetelek.mennyiseg*penznemertek) as nettoar,

        ROUND(CASE WHEN szamlatetelek.bruttoegysegar = 0 THEN szamlatetelek.nettoegysegar*(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.bruttoegysegar END *szamlatetelek.mennyiseg*penznemertek) as bruttoar 

FROM szamlak, szamlatetelek 

LEFT JOIN 
( SELECT termekazon, beszar as sulyzottatlagar FROM " + view + @" ) as t1 ON t1.termekazon = szamlatetelek.termekazon

                LEFT JOIN termekek ON termekek.azon=szamlatetelek.termekazon

                WHERE szamlak.azon=szamlatetelek.szamlaazon AND szamlak.kelt>='" + kezdodatum + "' AND szamlak.kelt<'" + zarodatum + @"' AND tipus IN ('szamla','sztornoszamla','helyesbitoszamla','helyesbitosztorno','pozitivsztornoszamla','visszaru','szamlatomboseladas','szamlatomboseladassztorno','szamlatomboseladasvisszaru','elolegszamla')  AND termekek.e12 NOT LIKE '%NOHASZON%'
                " + (partnerek.Count > 0 ? "AND szamlak.vevoazon IN (" + parszures + ")" : "") + (kiallito != null ? (" AND szamlak.uzletazon=" + kiallito.azon.ToString() + " ") : "") + (raktar != null ? (" AND szamlak.raktarazon=" + raktar.Azonosito.ToString() + " ") : "") + @"

                ) as foo
                GROUP BY vevoazon
                ) as adattabla
                LEFT join partnerek ON vevoazon=partnerek.azon
                ORDER BY nev"
                ))
                    {
                        Varakoztatas.end();
                        ds.Tables.Add(dt);
                        ds.EnforceConstraints = false;
                        dt.Load(dr);

                        return dt;
                    }
                }
                #endregion

                #region Napokra és hónapokra
                // Day and month grouping share one query; only the to_char pattern differs, so
                // kelt holds formatted text and not a date.
                if (haszonCsoportositasModja == haszonCsoportositas.honapSzerint || haszonCsoportositasModja == haszonCsoportositas.napSzerint)
                {
                    // Monthly grouping drops the day part of the pattern, so every invoice in the
                    // same month ends up in one group.
                    if (haszonCsoportositasModja == haszonCsoportositas.honapSzerint)
                    {
                        honaponkent = false;
                    }

                    Varakoztatas.start();

                    // Because the pattern is year first and zero-padded, ORDER BY kelt on the text
                    // sorts in time order, for example 2023.12 before 2024.01.
                    using (NpgsqlDataReader dr = DBCore.Query(
                @"
                SELECT adattabla.*, round(  (cast(ossznettoar/  ((ossznettoar-nettohaszon) + 1*((ossznettoar-nettohaszon)=0)::integer)  as numeric)-1)*100,2) as haszonszazalek FROM (
                SELECT kelt, SUM(nettoar) as ossznettoar, SUM(bruttoar) as osszbrutto, SUM(ROUND( nettoar-darabszorsulyzottatlagar )) as nettohaszon FROM
                (SELECT to_char(kelt::date, 'YYYY.MM" + (honaponkent ? ".DD" : "") + @"') as kelt,
       
	CASE WHEN tipus IN ('visszaru','sztornoszamla','szamlatomboseladassztorno','szamlatomboseladasvisszaru')  THEN mennyiseg*-1 WHEN tipus='helyesbitoszamla' OR tipus='helyesbitosztorno' THEN 0 ELSE mennyiseg END,

       CASE WHEN t1.sulyzottatlagar IS NULL THEN 1 ELSE t1.sulyzottatlagar END * CASE WHEN tipus IN ('visszaru','sztornoszamla','szamlatomboseladassztorno','szamlatomboseladasvisszaru')  THEN mennyiseg*-1 WHEN tipus='helyesbitoszamla' OR tipus='helyesbitosztorno' THEN 0 ELSE mennyiseg END as darabszorsulyzottatlagar, 
       
        ROUND(CASE WHEN szamlatetelek.nettoegysegar = 0 THEN szamlatetelek.bruttoegysegar/(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.nettoegysegar END *szamlatetelek.mennyiseg*penznemertek) as nettoar,

        ROUND(CASE WHEN szamlatetelek.bruttoegysegar = 0 THEN szamlatetelek.nettoegysegar*(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.bruttoegysegar END *szamlatetelek.mennyiseg*penznemertek) as bruttoar 

FROM szamlak, szamlatetelek 

LEFT JOIN 
( SELECT termekazon, beszar as sulyzottatlagar FROM " + view + @" ) as t1 ON t1.termekazon = szamlatetelek.termekazon

                LEFT JOIN termekek ON termekek.azon=szamlatetelek.termekazon


                WHERE szamlak.azon=szamlatetelek.szamlaazon AND szamlak.kelt>='" + kezdodatum + "' AND szamlak.kelt<'" + zarodatum + @"' AND tipus IN ('szamla','sztornoszamla','helyesbitoszamla','helyesbitosztorno','pozitivsztornoszamla','visszaru','szamlatomboseladas','szamlatomboseladassztorno','szamlatomboseladasvisszaru','elolegszamla') AND termekek.e12 NOT LIKE '%NOHASZON%'
                " + (partnerek.Count > 0 ? "AND szamlak.vevoazon IN (" + parszures + ")" : "") + (kiallito != null ? (" AND szamlak.uzletazon=" + kiallito.azon.ToString() + " ") : "") + (raktar != null ? (" AND szamlak.raktarazon=" + raktar.Azonosito.ToString() + " ") : "") + @"
                ) as foo
                GROUP BY kelt
                ) as adattabla
                
                ORDER BY kelt"
                ))
                    {
                        Varakoztatas.end();
                        ds.Tables.Add(dt);
                        ds.EnforceConstraints = false;
                        dt.Load(dr);

                        return dt;
                    }
                }
                #endregion

                #region Nincs semmire

                // No grouping: one row per invoice line, with its own profit and percentage.
                if (haszonCsoportositasModja == haszonCsoportositas.nincsSemmiSzerint)
                {
                    Varakoztatas.start();

                    // Unlike the grouped branches, this one selects invoice number, date, type,
                    // product name and unit purchase price. The percentage uses the line's
                    // nettoar, the rows get the partner name and the newest come first.
                    using (NpgsqlDataReader dr = DBCore.Query(
                @"
                SELECT nev, adattabla.*, round(  (cast(nettoar/ ((nettoar-nettohaszon) + 1*((nettoar-nettohaszon)=0)::integer)  as numeric)-1)*100,2) as haszonszazalek FROM (
                SELECT  vevoazon, sorszam, kelt, tipus, megnevezes, nettoar, bruttoar, mennyiseg, sulyzottatlagbeszerzesiarnetto, ROUND( nettoar-darabszorsulyzottatlagar ) as nettohaszon  FROM
                (SELECT vevoazon, szamlaazon, tipus, kelt, szamlak.sorszam, termekek.megnevezes, sulyzottatlagar as sulyzottatlagbeszerzesiarnetto,
       
	CASE WHEN tipus IN ('visszaru','sztornoszamla','szamlatomboseladassztorno','szamlatomboseladasvisszaru')  THEN mennyiseg*-1 WHEN tipus='helyesbitoszamla' OR tipus='helyesbitosztorno' THEN 0 ELSE mennyiseg END,

       CASE WHEN t1.sulyzottatlagar IS NULL THEN 1 ELSE t1.sulyzottatlagar END * CASE WHEN tipus IN ('visszaru','sztornoszamla','szamlatomboseladassztorno','szamlatomboseladasvisszaru')  THEN mennyiseg*-1 WHEN tipus='helyesbitoszamla' OR tipus='helyesbitosztorno' THEN 0 ELSE mennyiseg END as darabszorsulyzottatlagar, 
       
        ROUND(CASE WHEN szamlatetelek.nettoegysegar = 0 THEN szamlatetelek.bruttoegysegar/(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.nettoegysegar END *szamlatetelek.mennyiseg*penznemertek) as nettoar,

        ROUND(CASE WHEN szamlatetelek.bruttoegysegar = 0 THEN szamlatetelek.nettoegysegar*(1+(szamlatetelek.afaszazalek/100)) ELSE szamlatetelek.bruttoegysegar END *szamlatetelek.mennyiseg*penznemertek) as bruttoar 

FROM szamlak, szamlatetelek 

LEFT JOIN 
( SELECT termekazon, beszar as sulyzottatlagar FROM " + view + @" ) as t1 ON t1.termekazon = szamlatetelek.termekazon

                LEFT JOIN termekek ON termekek.azon=szamlatetelek.termekazon

                WHERE szamlak.azon=szamlatetelek.szamlaazon AND szamlak.kelt>='" + kezdodatum + "' AND szamlak.kelt<'" + zarodatum + @"' AND tipus IN ('szamla','sztornoszamla','helyesbitoszamla','helyesbitosztorno','pozitivsztornoszamla','visszaru','szamlatomboseladas','szamlatomboseladassztorno','szamlatomboseladasvisszaru','elolegszamla') AND termekek.e12 NOT LIKE '%NOHASZON%'
                " + (partnerek.Count > 0 ? "AND szamlak.vevoazon IN (" + parszures + ")" : "") + (kiallito != null ? (" AND szamlak.uzletazon=" + kiallito.azon.ToString() + " ") : "") + (raktar != null ? (" AND szamlak.raktarazon=" + raktar.Azonosito.ToString() + " ") : "") + @"

                ) as foo
                
                ) as adattabla
                LEFT join partnerek ON vevoazon=partnerek.azon
                ORDER BY kelt DESC"
                ))
                    {
                        Varakoztatas.end();
                        ds.Tables.Add(dt);
                        ds.EnforceConstraints = false;
                        dt.Load(dr);

                        return dt;
                    }
                }
                #endregion
            }
            finally
            {
                // Runs whether a branch returns or the query or Load throws, so each
                // Varakoztatas.start above is followed by an end even on failure.
                Varakoztatas.end();
            }
            // Reached only when the grouping value matches none of the branches.
            return new System.Data.DataTable();


        }
        #endregion
        #region Kiegyenlítetlen számlák
        /// <summary>
        /// Kiegyenlítetlen számlák lekérdezése
        /// </summary>
        public static List<KiegyenlitetlenSzamla> getKiegyenlitetlenSzamlak()
        {
            List<KiegyenlitetlenSzamla> lista = new List<KiegyenlitetlenSzamla>();
            // Printed invoices still marked kiegyenlitett='N' and paid by transfer, online, card
            // or cash on delivery. The webshop order is a LEFT JOIN, so invoices without an order
            // still appear, with a null rendelesazon. Newest first.
            string sql = @"SELECT szamlak.azon, rendelesek.azon as rendelesazon, nyomtatottszamlak.sorszam, szamlak.teljesosszeg, nyomtatottszamlak.vevonev, partnerek.email, nyomtatottszamlak.kelt,nyomtatottszamlak.fizmod FROM nyomtatottszamlak
                  LEFT JOIN szamlak ON szamlak.azon= nyomtatottszamlak.szamlaazon
                  LEFT JOIN partnerek ON partnerek.azon = szamlak.vevoazon
                  LEFT JOIN webaruhaz.rendelesek as rendelesek ON rendelesek.szamlaazon = szamlak.azon
                  WHERE kiegyenlitett='N' AND (fizmod='Atutalas' OR fizmod='Online' OR fizmod='Bankkartya' OR fizmod='Utanvet')
                  ORDER BY nyomtatottszamlak.kelt DESC";

            using (NpgsqlDataReader dr = DBCore.Query(sql))
            {
                while (dr.Read())
                {
                    // Every column may be null through the left joins; a null becomes 0, an empty
                    // string or DateTime.MinValue instead of throwing in Convert.
                    KiegyenlitetlenSzamla ksz = new KiegyenlitetlenSzamla()
                    {
                        Azon = dr["azon"] != DBNull.Value ? Convert.ToInt32(dr["azon"]) : 0,
                        Sorszam = dr["sorszam"] != DBNull.Value ? dr["sorszam"].ToString() : string.Empty,
                        TeljesOsszeg = dr["teljesosszeg"] != DBNull.Value ? Convert.ToDecimal(dr["teljesosszeg"]) : 0,
                        VevoNev = dr["vevonev"] != DBNull.Value ? dr["vevonev"].ToString() : string.Empty,
                        Email = dr["email"] != DBNull.Value ? dr["email"].ToString() : string.Empty,
                        Kelt = dr["kelt"] != DBNull.Value ? Convert.ToDateTime(dr["kelt"]) : DateTime.MinValue,
                        Fizmod = dr["fizmod"] != DBNull.Value ? dr["fizmod"].ToString() : string.Empty,
                        Rendelesazon = dr["rendelesazon"] != DBNull.Value ? dr["rendelesazon"].ToString() : string.Empty,
                    };
                    lista.Add(ksz);
                }
            }

            return lista;
        }
        #endregion
        #region Termék átkér lista
        /// <summary>
        /// Requests leaving warehouse r with any destination, over a twenty-year window centred on
        /// today.
        /// </summary>
        public static List<TermekAtkeres> getAtkeresLista(Raktar r, TermekAtkeresStatusz statusz)
        {
            return getAtkeresLista(r, null, statusz);
        }
        public static List<TermekAtkeres> getAtkeresLista(Raktar honnan, Raktar hova, TermekAtkeresStatusz statusz)
        {
            // No date window is given, so the range runs ten years back and ten years forward from
            // today.
            return getAtkeresLista(honnan, hova, DateTime.Today.AddYears(-10), DateTime.Today.AddYears(10), statusz);
        }

        public static List<TermekAtkeres> getAtkeresLista(Raktar hova, int rendelesazon)
        {
            // Requests bound for hova whose note mentions the order id, from any source and in any
            // status.
            return getAtkeresLista(null, hova, DateTime.Today.AddYears(-10), DateTime.Today.AddYears(10), TermekAtkeresStatusz.mindegy, rendelesazon);
        }

        /// <summary>
        /// Builds the WHERE clause from four pieces, reads each row into a TermekAtkeres with its
        /// product and stock data, and returns them ordered by request id. A source or destination
        /// that is null or has Azonosito −1 means no filter on that side.
        /// </summary>
        public static List<TermekAtkeres> getAtkeresLista(Raktar honnan, Raktar hova, DateTime tol, DateTime ig, TermekAtkeresStatusz statusz, int rendelesazon=0)
        {
            List<TermekAtkeres> l = new List<TermekAtkeres>();
            String where1, where2,where3;
            String where4 = "";
            
            // The "1=1" placeholders keep the clause valid, so every later piece can start with "
            // AND " whether or not an earlier filter was set.
            if (honnan == null || honnan.Azonosito == -1)
                where1 = "1=1 ";
            else
                where1 = " honnan=" + honnan.Azonosito.ToString() + " ";

            if (hova == null || hova.Azonosito == -1)
                where2 = " AND 1=1 ";
            else
                where2 = " AND hova=" + hova.Azonosito.ToString() + " ";

            // This matches the id anywhere in the note text, so rendelesazon 12 also matches a
            // note that contains 123; 0 turns the filter off.
            if (rendelesazon == 0)
                where3 = " AND 1=1 ";
            else
                where3 = " AND megjegyzes LIKE '%" + rendelesazon.ToString() + "%' ";

            // The status is stored as the enum member's name, which is why ToString is compared
            // here and fillTermekAtkeresFromDR parses it back by name.
            if (statusz == TermekAtkeresStatusz.mindegy)
                where4 = " AND 1=1 ";
            else
                where4 = " AND termek_atkeres.statusz='" + statusz.ToString() + "' ";

            // Each row reads its warehouses and its product (unit, product properties): they are read
            // first, as after one is added their cache is empty, and reading it inside the open
            // reader below fails (a command already in progress).
            GetRaktarak(false); GetMennyisegiEgysegek(); getEgyeniTermektulajdonsagok();
            // datum < ig+1 day keeps the whole last day. ToShortDateString writes the date in the
            // current culture's short pattern, so the database has to accept that format. SELECT *
            // over the joins repeats names such as azon, and the reads by name below expect
            // termek_atkeres's columns, which come first.
            using (NpgsqlDataReader rs = DBCore.ExecuteSelect("*", @"termek_atkeres 
                                            LEFT JOIN termekek ON termekek.azon=termek_atkeres.termekazon
																LEFT JOIN keszlet_bnx ON keszlet_bnx.termekazon=termek_atkeres.termekazon", " (" + where1 + where2 + where3 + where4 + ")" + " " + " AND datum>='" +
                tol.ToShortDateString() + "' AND datum<'" + ig.AddDays(1).ToShortDateString() + "'", 99999999, "termek_atkeres.azon"))
            {
                // Each row is read inside try, and the first row that fails ends the whole read.
                while (rs.Read())
                {
                    TermekAtkeres tak = null;
                    try
                    {
                        tak = fillTermekAtkeresFromDR(rs);

                        // The unit comes from the cache filled before the reader opened, and the
                        // product id is copied from the request row.
                        tak.Termek = new Termek(rs["cikkszam"].ToString(), rs["megnevezes"].ToString(), rs["gyarikod"].ToString(), GetMennyisegiEgysegByAzon((int)rs["mennyisegiegysegazon"])) { Azonosito = (int)rs["termekazon"] };
                        // Fills the product's stock fields from the same row, which also carries
                        // the joined keszlet_bnx columns.
                        FillKeszletData(tak.Termek, rs);
                    }
                    catch (Exception hiba)
                    {
                        // Shows the error and returns only the rows read before the failing one;
                        // the failing row is not added.
                        MainWindow.HibaUzenet("Hiba történt egy tétel beolvasása során! A lista nem teljes." + hiba.Message);
                        return l;
                    }

                    l.Add(tak);
                }
            }
            return l;
        }

        /// <summary>
        /// Reads one request with its product, without stock data. When no row matches, the blank
        /// object created first is returned rather than null; null is returned only when reading
        /// the row fails.
        /// </summary>
        public static TermekAtkeres getAtkeres(int azon)
        {
            TermekAtkeres tak = new TermekAtkeres();

            using (NpgsqlDataReader rs = DBCore.ExecuteSelect("*", @"termek_atkeres 
                                            LEFT JOIN termekek ON termekek.azon=termek_atkeres.termekazon",
                                            "termek_atkeres.azon=" + azon.ToString(), 99999999, "termek_atkeres.azon"))
            {
                while (rs.Read())
                {
                    try
                    {
                        // If the query returned several rows, each would overwrite tak and the
                        // last one read would be returned.
                        tak = fillTermekAtkeresFromDR(rs);

                        tak.Termek = new Termek(rs["cikkszam"].ToString(), rs["megnevezes"].ToString(), rs["gyarikod"].ToString(), GetMennyisegiEgysegByAzon((int)rs["mennyisegiegysegazon"])) { Azonosito = (int)rs["termekazon"] };
                    }
                    catch (Exception hiba)
                    {
                        MainWindow.HibaUzenet("Hiba történt egy tétel beolvasása során! A lista nem teljes." + hiba.Message);
                        // Shows the error and returns null instead of a partly filled request.
                        return null;
                    }
                }
            }

            return tak;
        }

        /// <summary>
        /// Maps the request columns of the current reader row. The (int) and (decimal) casts unbox
        /// exactly, so a null or other-typed column throws, and the callers catch that and stop
        /// reading.
        /// </summary>
        private static TermekAtkeres fillTermekAtkeresFromDR(NpgsqlDataReader dr)
        {
            TermekAtkeres r = new TermekAtkeres();

            r.Azon = (int)dr["azon"];
            r.Felhasznaloazon = (int)dr["felhasznalo"];
            r.Termekazon = (int)dr["termekazon"];
            // Source and destination come from the warehouse cache by id, which is why
            // getAtkeresLista calls GetRaktarak before opening its reader.
            r.Honnan = GetRaktarByAzon((int)dr["honnan"]);
            r.Hova = GetRaktarByAzon((int)dr["hova"]);
            r.Mennyiseg = (decimal)dr["mennyiseg"];
            r.Megjegyzes = dr["megjegyzes"].ToString();
            r.Datum = DBCore.getDate(dr["datum"]);
            try
            {
                string statusz = dr["statusz"].ToString();
                // Parsing ignores case. A status text that names no member throws, and the empty
                // catch then leaves Statusz at its default value while the rest of the request
                // stays filled.
                r.Statusz = (TermekAtkeresStatusz)Enum.Parse(typeof(TermekAtkeresStatusz), statusz, true);
            }
            catch { }

            return r;
        }

        /// <summary>
        /// Deletes a single termek_atkeres row by its id through DBCore.ExecuteDelete.
        /// </summary>
        internal static void deleteTermekAtkeres(int azon)
        {
            DBCore.ExecuteDelete("termek_atkeres", azon);
        }
        #endregion
    }
}
