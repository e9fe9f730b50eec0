/*
 * Loads invoices from the PostgreSQL database, either as a flat DataTable for list views or as
 * typed invoice objects built from reader rows. GetSzamlak first turns a serial-number search into
 * invoice ids stored on the filter. BuildWhereStrForGetSzamlak then turns the filter into WHERE
 * text, and GetSzamlaForLimit runs that text once to collect the matching distinct invoice ids.
 * The main SELECT is then restricted to those ids. A filter carrying a closing switches the shared
 * connection to that closed database, and a finally block switches it back. CreateSzamlaFromDr
 * picks a per-type builder from the row's tipus column, and DoFinalizeAbsztraktSzamlaCreation
 * completes the object.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using System.Windows.Forms;
using Zen.Barcode;
namespace BelsaVia
{
    public partial class Adattar
    {
        /// <summary>
        /// Returns one row per invoice and joined partner group for the filter, newest serial
        /// number first. The filter is read and also changed, because its SzamlaAzonok may be
        /// replaced by the serial-number search.
        /// </summary>
        internal static DataTable GetSzamlak(SzamlaSzuro szuro, bool noLimit)
        {
            var result = new DataTable();
            // The connection switches to the closed database only when the closing has a positive
            // id. The finally block switches back whenever Zaras is set at all.
            if (szuro.Zaras != null && szuro.Zaras.Azon > 0)
            {
                DBCore.ConnectionHandler.ChangeConnectionToZart(szuro.Zaras);
            }

            try
            {

                // This must run before the WHERE text is built, because it overwrites
                // szuro.SzamlaAzonok, and BuildWhereStrForGetSzamlak then turns those ids into an
                // OR chain on szamlak.azon.
                if (!string.IsNullOrEmpty(szuro.Gyariszam))
                {
                    GyariszamokhozSzamlaAzonokatKigyujt(szuro);
                }

                List<Partner> partnerek = null;
                if (szuro.Partnercsoport != null)
                {
                    // The group's partners become an OR chain on vevoazon in the WHERE text.
                    partnerek = getPartnerek(szuro.Partnercsoport);
                }

                List<AbsztraktSzamla> szamlak = new List<AbsztraktSzamla>();
                // The filter is applied only in the id pre-query, so columns that exist only
                // there, such as the szt alias, can be used in it; the main query below filters by
                // id alone.
                string limitStr = GetSzamlaForLimit(noLimit, BuildWhereStrForGetSzamlak(szuro, false, null, partnerek));
                // When no invoice matches, the IN clause is empty text, and " FALSE " keeps the
                // SQL valid while returning no rows.
                if (limitStr == string.Empty) limitStr = " FALSE ";
                // The joins on partnercsoporttagok and partnercsoportok are LEFT joins, so an
                // invoice whose customer belongs to several groups appears once per group, and one
                // with no group gets null group columns.
                using (NpgsqlDataReader res = DBCore.Query(@" SELECT 
																szamlak.azon, 
																nyomtatottszamlak.szamlaazon, 
																nyomtatottszamlak.vevonev,
                                                                (nyomtatottszamlak.vevoirszam || ' ' || nyomtatottszamlak.vevovaros || ', ' ||nyomtatottszamlak.vevoutcahazszam) as vevocim,
																szamlak.kelt, 
																szamlak.vevoazon, 
																szamlak.felhasznaloazon, 
																szamlak.penznemazon, 
																szamlak.teljesosszeg, 
																szamlak.raktarazon, 
																szamlak.teljesitesdatuma, 
																szamlak.fizetesihatarido, 
																szamlak.sorszam, 
																szamlak.tipus, 
																szamlak.szamlaamilezarta, 
																szamlak.kiegyenlitesdatuma, 
																szamlak.teljesnettoosszeg, 
																szamlak.fizetesimodazon, 
																szamlak.uzletbenvanmeg, 
																szamlak.elozoszamlazarasazonja, 
																szamlak.extramegjegyzes, 
																szamlak.blokknyomtatas, 
																partnercsoportok.azon,
																partnercsoportok.nev
																FROM szamlak
  
																LEFT JOIN nyomtatottszamlak ON nyomtatottszamlak.szamlaazon = szamlak.azon
																LEFT JOIN public.partnercsoporttagok ON partnercsoporttagok.partnerazon = szamlak.vevoazon
																LEFT JOIN public.partnercsoportok ON partnercsoportok.azon = partnercsoporttagok.partnercsoportazon
																
																WHERE (elozoszamlazarasazonja >= 0 OR szamlaamilezarta is not null) AND " + limitStr + @"

																ORDER BY szamlak.sorszam DESC"))
                { result.Load(res); }

                return result;
            }
            catch (Exception ex)
            {
                // Any failure, including one from the id pre-query or the serial-number search, is
                // rethrown through DBCore.DBEx with this message.
                throw DBCore.DBEx("A számlák olvasása sikertelen", ex);
            }
            finally
            {
                if (szuro.Zaras != null)
                {
                    DBCore.ConnectionHandler.ChangeConnectionToCurrent();
                }
            }
        }

        /// <summary>
        /// Collects the distinct invoice ids that match whereQuery and returns them as an IN
        /// condition. For example, ids 12 and 7 give " szamlak.azon IN ( '12','7' ) ". No match
        /// gives an empty string. noLimit is passed unchanged to ExecuteSelect.
        /// </summary>
        private static string GetSzamlaForLimit(bool noLimit, string whereQuery)
        {

            string res = "";
            // The join with szamlatetelek as szt is needed because filter clauses may test line
            // columns such as termekazon or szt.feltoltottgaranciae. Because of that join,
            // distinct is used to keep one id per invoice.
            using (NpgsqlDataReader rdr = DBCore.ExecuteSelect("distinct szamlak.azon", "szamlak left join szamlatetelek as szt on szamlak.azon=szt.szamlaazon ", whereQuery, noLimit, false, "azon desc"))
            {
                while (rdr.Read())
                {
                    res += "'" + rdr["azon"]?.ToString() + "',";
                }
            }
            // A non-empty list always ends with a comma, which the Substring removes before the
            // list is wrapped in IN ( ).
            if (res.Length > 1)
                res = " szamlak.azon IN ( " + res.Substring(0, res.Length - 1) + " ) ";
            return res;
        }

        /// <summary>
        /// Finds every invoice that has a line whose gyariszamok contains the search text as a
        /// substring. It stores their ids on the filter and replaces any ids already there. An
        /// invoice with no matching line leaves the list empty, and the filter then puts no id
        /// restriction on the query.
        /// </summary>
        private static void GyariszamokhozSzamlaAzonokatKigyujt(SzamlaSzuro szuro)
        {
            var list = new List<int>();
            // Single quotes in the search text are doubled so that the text stays inside the SQL
            // literal.
            using (NpgsqlDataReader res = DBCore.ExecuteSelect("sz.azon", "szamlak as sz left join szamlatetelek on sz.azon=szamlatetelek.szamlaazon", "gyariszamok like '%" + szuro.Gyariszam.Replace("'", "''") + "%' ", true))
                while (res.Read())
                {
                    int azon = (int)res["azon"];
                    // The join returns one row per matching line, so an invoice with several
                    // matching lines would otherwise be added more than once.
                    if (list.Contains(azon)) continue;

                    list.Add(azon);
                }
            szuro.SzamlaAzonok = list;
        }

        /// <summary>
        /// Reads every invoice line of the chosen products whose invoice date falls in the given
        /// range, from tol up to and including ig. Each line is paired with the invoice's partner.
        /// The line's currency is also written into the caller's sztPenznem dictionary under the
        /// same key.
        /// </summary>
        internal static Dictionary<SzamlaTetel, Partner> GetPartnerStatisztikai(List<int> termekek, DateTime tol, DateTime ig, bool termekmintaIs, Dictionary<SzamlaTetel, Penznem> sztPenznem)
        {
            var res = new Dictionary<SzamlaTetel, Partner>();
            // Each row reads its currency, a new invoice (the invoice properties), unit and VAT rate:
            // they are read first, as after one is added their cache is empty, and reading it inside
            // the open reader below fails (a command already in progress).
            GetPenznemek(); GetSzamlaTulajdonsagok(); GetMennyisegiEgysegek(); GetAfaKulcsok();
            try
            {
                var whereStr = string.Empty;
                // The type condition has its first four characters dropped so that it can open the
                // WHERE text. The product condition is appended right after it unchanged.
                var tipusKigyStr = TipusKigyujteseCsakSzamlakWhereSzamara(false);

                var termekKigyStr = TermekAzonositokKigyujteseSzamlakWhereSzamara(termekek);

                whereStr += tipusKigyStr.Substring(4);
                whereStr += termekKigyStr;


                // The upper bound is made inclusive by comparing with the next day: a date D gives
                // kelt < D+1. DateTime.MaxValue is used as it is, because AddDays on it would
                // throw. Both bounds are formatted by ToShortDateString, so they follow the
                // current culture's date format.
                whereStr += " AND kelt < \'" + (ig == DateTime.MaxValue ? ig.ToShortDateString() : ig.AddDays(1).ToShortDateString()) + "\'";
                whereStr += " AND kelt >= " + "\'" + tol.ToShortDateString() + "\'";

                using (NpgsqlDataReader rdr = DBCore.ExecuteSelect(
                        @"*, partnerek.azon as pazon, szt.azon as sztazon, szt.megnevezes as sztmegnevezes, wkeszletekall.raktarazon as kr, wkeszletekall.osszesen as ko, termekek.azon as tazon, termekek.megnevezes as tmegnevezes, termekek.cikkszam as tcikkszam, termekek.vtszszj as tvtszszj, termekek.gyarikod as tgyarikod "


                        , "szamlatetelek as szt left join szamlak on szt.szamlaazon = szamlak.azon left join partnerek on szamlak.vevoazon=partnerek.azon left join termekek on szt.termekazon = termekek.azon left join nyomtatottszamlatetelek on nyomtatottszamlatetelek.szamlatetelazon = szt.azon left join kedvezmenykategoriak on  kedvezmenykategoriak.azon = termekek.kedvezmenykategoriaazon left join wkeszletekall on termekek.azon = wkeszletekall.termekazon "

                        , whereStr, true, false))
                {
                    while (rdr.Read())
                    {
                        var penznem = GetPenznemByAzon((int)DBCore.ReadNull(rdr["penznemazon"]));
                        // Each line gets a fresh invoice object that carries only its currency. No
                        // invoice is shared between the lines of the same invoice.
                        var szamlaTetel = CreateSzamlaTetelFromDr(rdr, new Szamla { Penznem = penznem }, true, true, true, penznem);

                        res.Add(szamlaTetel, fillPartnerData(rdr, true, false, false));
                        sztPenznem.Add(szamlaTetel, penznem);
                    }
                }
            }
            catch (Exception ex) { throw new DatabaseException("A partner statisztikáinak lekérése nem sikerült!\n" + ex.Message); }

            return res;
        }

        /// <summary>
        /// Builds the WHERE text from the filter. Every clause is added with a leading " AND", and
        /// the first " AND" is cut off at the end. Each list filter becomes a parenthesised OR
        /// chain whose first " OR" is removed. For example, AmiketLezartakEzek [3, 5] gives " AND (
        /// szamlaamilezarta = 3 OR szamlaamilezarta = 5) ". termekazonositok is used only when
        /// statisztika is true.
        /// </summary>
        internal static string BuildWhereStrForGetSzamlak(SzamlaSzuro szuro, bool statisztika, List<int> termekazonositok, List<Partner> partnerek)
        {
            string res = string.Empty;
            if (szuro.AmiketLezartakEzek != null)
            {
                // A null list and an empty list both add no condition.
                if (szuro.AmiketLezartakEzek.Count > 0)
                {
                    var str = "";
                    foreach (int azonosito in szuro.AmiketLezartakEzek)
                    {
                        str += " OR szamlaamilezarta = " + azonosito.ToString();
                    }
                    str = str.Substring(" OR".Length); //elso "OR" kidobasa
                    res += " AND (" + str + ") ";
                }
            }

            // A negative Sorszam turns the exact serial-number test off; zero is still searched
            // for.
            if (szuro.Sorszam >= 0)
            {
                res += " AND szamlak.sorszam = " + szuro.Sorszam.ToString();
            }
            // These two flags are separate tests, so setting both makes the filter match nothing.
            if (szuro.CsakKiegyenlitetlen) { res += " AND kiegyenlitett = 'N' "; }
            if (szuro.CsakKiegyenlitett) { res += " AND kiegyenlitett = 'Y' "; }
            if (szuro.UzletbenMaradt) { res += " AND uzletbenvanmeg = 'Y' "; }
            if (szuro.CsakLezaratlan) { res += " AND szamlaamilezarta IS NULL "; }
            if (szuro.CsakGarancialevelNelkuli) { res += " AND garancialevelmegvolt = 'N' "; }
            // Overdue means the deadline is before today, the deadline is set, and the invoice is
            // still unpaid.
            if (szuro.CsakLejartHatarideju) { res += " AND fizetesihatarido IS NOT NULL AND fizetesihatarido < \'" + DateTime.Now.ToShortDateString() + "\' AND kiegyenlitett =\'N\' "; }

            // A zero value turns off each of these three numeric filters. Both serial-number
            // bounds are inclusive.
            if (szuro.UzletAzonosito != 0) { res += " AND uzletazon = " + szuro.UzletAzonosito.ToString(); }
            if (szuro.SorszamNagyobbMint != 0) { res += " AND szamlak.sorszam >= " + szuro.SorszamNagyobbMint.ToString(); }
            if (szuro.SorszamKisebbMint != 0) { res += " AND szamlak.sorszam <= " + szuro.SorszamKisebbMint.ToString(); }
            if (szuro.FizetesiMod != FizetesiMod.Osszes) { res += " AND fizetesimodazon = \'" + GetFizetesiModAzon(szuro.FizetesiMod).ToString() + "\'"; }
            // The Ig bound is exclusive and the Tol bound inclusive. Kelt dates are tested only
            // when KeltetFigyeljen is set and the bound is not left at its MaxValue or MinValue
            // default.
            if (szuro.KeltetFigyeljen && szuro.KeltIg != DateTime.MaxValue) { res += " AND szamlak.kelt < \'" + szuro.KeltIg.ToShortDateString() + "\'"; }
            if (szuro.KeltetFigyeljen && szuro.KeltTol != DateTime.MinValue) { res += " AND szamlak.kelt >= " + "\'" + szuro.KeltTol.ToShortDateString() + "\'"; }

            if (szuro.KiegyenlitesDatumatFigyeljen && szuro.KiegyDatumaIg != DateTime.MaxValue) { res += " AND kiegyenlitesdatuma < \'" + szuro.KiegyDatumaIg.ToShortDateString() + "\'"; }
            if (szuro.KiegyenlitesDatumatFigyeljen && szuro.KiegyDatumaTol != DateTime.MinValue) { res += " AND kiegyenlitesdatuma >= " + "\'" + szuro.KiegyDatumaTol.ToShortDateString() + "\'"; }

            if (szuro.TeljesitesDatumaIg != DateTime.MaxValue) { res += " AND teljesitesdatuma < \'" + szuro.TeljesitesDatumaIg.ToShortDateString() + "\'"; }
            if (szuro.TeljesitesDatumaTol != DateTime.MinValue) { res += " AND teljesitesdatuma >= " + "\'" + szuro.TeljesitesDatumaTol.ToShortDateString() + "\'"; }

            if (szuro.FizetesDatumaIg != DateTime.MaxValue) { res += " AND fizetesihatarido < \'" + szuro.FizetesDatumaIg.ToShortDateString() + "\'"; }
            if (szuro.FizetesDatumaTol != DateTime.MinValue) { res += " AND fizetesihatarido >= " + "\'" + szuro.FizetesDatumaTol.ToShortDateString() + "\'"; }

            // double.MaxValue and double.MinValue act as "no bound" markers. Any other value
            // becomes an inclusive bound on teljesosszeg.
            if (szuro.MaxOsszeg != double.MaxValue) { res += " AND teljesosszeg <= " + szuro.MaxOsszeg.ToString(); }
            if (szuro.MinOsszeg != double.MinValue) { res += " AND teljesosszeg >= " + szuro.MinOsszeg.ToString(); }
            if (szuro.Raktar != null) { res += " AND szamlak.raktarazon = " + szuro.Raktar.Azonosito.ToString(); }
            if (szuro.Penznem != null) { res += " AND szamlak.penznemazon = " + szuro.Penznem.Azonosito.ToString(); }
            // The szt alias exists only in the join used by GetSzamlaForLimit, so this clause
            // works only because the WHERE text is run there.
            if (szuro.CsakAmitnemToltottekFelGaranciara) { res += " AND szt.feltoltottgaranciae = false "; }

            // An invoice counts as made for export when at least one of its lines has a zero VAT
            // rate.
            if (szuro.CsakExportraKeszult) { res += " AND szamlak.azon IN (SELECT szamlaazon FROM szamlatetelek WHERE afaszazalek=0) "; }

            if (szuro.ElozoSzamlaAzon != null && szuro.ElozoSzamlaAzon.Count > 0)
            {
                var str = string.Empty;
                foreach (var azon in szuro.ElozoSzamlaAzon)
                {
                    str += " OR elozoszamlaazon = " + azon.ToString();
                }

                if (str.Length > 1) res += " AND ( " + str.Substring(" OR".Length) + " ) ";
            }


            if (partnerek != null && partnerek.Count > 0)
            {
                var str = string.Empty;
                foreach (Partner part in partnerek)
                {
                    str += " OR vevoazon = '" + part.Azonosito.ToString() + "'";
                }

                if (str.Length > 1) res += " AND ( " + str.Substring(" OR".Length) + " ) ";
            }


            // When CsakLezaratlan is set, the deleted and handled types are left out of the list.
            // If every listed type is left out, no type condition is added at all.
            if (szuro.Tipusok != null && szuro.Tipusok.Count > 0)
            {
                var str = string.Empty;
                foreach (var tipus in szuro.Tipusok)
                {
                    if (szuro.CsakLezaratlan && (tipus == Szamlatipus.bizomanyikihelyezes_torolt
                                                || tipus == Szamlatipus.gyujtoszamla_torolt
                                                || tipus == Szamlatipus.szallitolevel_kezelt))
                    {
                        continue;
                    }
                    str += " OR tipus = '" + tipus.ToString() + "'";

                }

                if (str.Length > 1) res += " AND ( " + str.Substring(" OR".Length) + " ) ";
            }
            else
            {
                // With no type list, only ordinary sales types are returned, including returns,
                // advance and corrective invoices.
                res += " AND (tipus = 'szamlatomboseladas' ";
                res += " OR tipus = 'helyesbitoszamla' ";
                res += " OR tipus = 'visszaru'";
                res += " OR tipus = 'elolegszamla'";
                res += " OR tipus = 'szamla' )";
                res += " AND tipus != 'gyujtoszamla_torolt' ";
            }

            // szuro.Termekek is read without a null check, so the filter must always carry a list.
            // The loop leaves a trailing "OR " that the Substring removes. For example, products 4
            // and 9 give " AND ( termekazon =4 OR  termekazon =9 ) ".
            if (szuro.Termekek.Count > 0)
            {
                var str = " AND (";
                foreach (Termek term in szuro.Termekek)
                {
                    str += " termekazon =" + term.Azonosito.ToString() + " OR ";
                }
                str = str.Substring(0, str.Length - 3) + ") ";
                res += str;
            }
            // A non-null but empty warehouse list adds no condition, just like a null one.
            if (szuro.Raktarak != null)
            {
                var str = string.Empty;
                foreach (Raktar rak in szuro.Raktarak)
                {
                    str += " OR szamlak.raktarazon = " + rak.Azonosito.ToString();
                }

                if (str.Length > 1) res += " AND ( " + str.Substring(" OR".Length) + " ) ";
            }
            if (szuro.Vevo != null) { res += " AND vevoazon = " + szuro.Vevo.Azonosito.ToString(); }
            if (szuro.Felhasznalo != null) { res += " AND felhasznaloazon = " + szuro.Felhasznalo.Azonosito.ToString(); }
            if (szuro.SzamlaKeressukMiketZartLe != null) { res += " AND szamlaamilezarta = " + szuro.SzamlaKeressukMiketZartLe.Azonosito.ToString(); }


            // These are also the ids filled in by the serial-number search in GetSzamlak.
            if (szuro.SzamlaAzonok != null && szuro.SzamlaAzonok.Count > 0)
            {
                var str = string.Empty;
                foreach (var szamlaAzon in szuro.SzamlaAzonok)
                {
                    str += " OR szamlak.azon = " + szamlaAzon.ToString();
                }

                if (str.Length > 1) res += " AND ( " + str.Substring(" OR".Length) + " ) ";
            }


            if (statisztika)
            {
                string termekKigyStr = TermekAzonositokKigyujteseSzamlakWhereSzamara(termekazonositok);
                res += termekKigyStr;
            }


            // The result begins with a space once the first " AND" is removed. An empty result is
            // possible only when every clause was skipped.
            if (res != string.Empty)
                return res.Substring(" AND".Length);
            return res;
        }


        #region szamlakepzes adatbazisbol

        /// <summary>
        /// Picks the concrete invoice builder from the row's tipus text, and an unknown type throws
        /// ArtException. belsohivas is used only by the reservation types, and zaras only by
        /// advance invoices. szsorszam goes to the corrective builder and to the final step.
        /// Several type texts share a builder; for example, both storno variants go to
        /// DoCreateSztornoszamla, which chooses the subclass itself.
        /// </summary>
        private static AbsztraktSzamla CreateSzamlaFromDr(NpgsqlDataReader dr, bool belsohivas, bool szsorszam, bool elozmenyekkel, Zaras zaras = null)
        {
            AbsztraktSzamla szamla;
            switch (dr["tipus"].ToString())
            {
                case "elolegszamla": szamla = DoCreateElolegSzamla(dr, zaras); break;

                case "szamla": szamla = DoCreateSzamla(dr, null); break;

                case "gyujtoszamla": szamla = DoCreateGyujtoSzamla(dr); break;
                case "gyujtoszamla_torolt": szamla = DoCreateGyujtoSzamlaTorolt(dr); break;

                case "szallitolevel": szamla = DoCreateSzallitolevel(dr); break;
                case "szallitolevel_kezelt": szamla = DoCreateSzallitolevelKezelt(dr); break;

                case "proforma": szamla = DoCreateProforma(dr); break;

                case "arajanlat": szamla = DoCreateArajanlat(dr); break;

                case "foglalas": szamla = DoCreateFoglalas(dr, belsohivas); break;
                case "foglalas_torolve": szamla = DoCreateFoglalas(dr, belsohivas); break;

                case "bizomanyikihelyezes": szamla = DoCreateBizomanyi(dr, false); break;
                case "gyartoigarancia": szamla = DoCreateGyartoiGarancia(dr); break;
                case "bizomanyivisszahelyezes": szamla = DoCreateBizomanyiVisszahelyezes(dr); break;

                case "bizomanyikihelyezes_torolt": szamla = DoCreateBizomanyi(dr, true); break;

                case "visszaru": szamla = DoCreateVisszaru(dr); break;


                case "termekminta": szamla = DoCreateTermekminta(dr); break;
                case "szamlatomboseladas": szamla = DoCreateszamlatomboseladas(dr); break;
                case "termekminta_sztorno": szamla = DoCreateTermekmintaSztorno(dr); break;
                case "pozitivsztornoszamla": szamla = DoCreateSztornoszamla(dr); break;
                case "sztornoszamla": szamla = DoCreateSztornoszamla(dr); break;
                case "szamlamentes": szamla = DoCreateSzamlaMentes(dr); break;
                case "helyesbitoszamla": szamla = DoCreateHelyesbitoSzamla(dr, szsorszam); break;
                case "helyesbitosztorno": szamla = DoCreateSztornoszamla(dr); break;
                case "szamlatomboseladassztorno": szamla = DoCreateSztornoszamla(dr); break;
                case "szamlatomboseladasvisszaru": szamla = DoCreateVisszaru(dr); break;

                default: throw new ArtException("Ismeretlen számlatípus: " + dr["tipus"]?.ToString());
            }

            return DoFinalizeAbsztraktSzamlaCreation(dr, szamla, szsorszam);
        }

        /// <summary>
        /// Fills the common invoice fields into a new ElolegSzamla and runs the final step with
        /// szsorszam fixed to true. The print type and the closing are set on the object after that
        /// step.
        /// </summary>
        private static AbsztraktSzamla DoCreateElolegSzamla(NpgsqlDataReader dr, Zaras zaras = null)
        {
            var szamla = DoCreateSzamla(dr, new ElolegSzamla());
            AbsztraktSzamla szamla1 = DoFinalizeAbsztraktSzamlaCreation(dr, szamla, true);
            szamla1.blokknyomtatas = GetNyomtatasTipusFromStr((string)dr["nyomtatastipus"]) == NyomtatasTipus.BlokkNyomtatas;
            if (zaras != null)
                szamla1.Zaras = zaras;
            return szamla1;
        }

        /// <summary>
        /// Builds a plain invoice first and then derives the corrective invoice from it together
        /// with the previous invoice id. elozoszamlaazon is cast directly, so the column must not
        /// be null for this type.
        /// </summary>
        private static AbsztraktSzamla DoCreateHelyesbitoSzamla(NpgsqlDataReader dr, bool szsorszam)
        {
            var szamla = DoCreateSzamla(dr, null);
            AbsztraktSzamla szamla1 = DoFinalizeAbsztraktSzamlaCreation(dr, szamla, szsorszam);

            int szamlaAzon = (int)dr["elozoszamlaazon"];
            return HelyesbitoSzamla.HelyesbitoSzamlatKeszitSzamlabol(szamla1 as Szamla, szamlaAzon);
        }

        private static AbsztraktSzamla DoCreateSzamlaMentes(NpgsqlDataReader dr)
        {
            return DoCreateSzamla(dr, new SzamlaMentes());
        }


        /// <summary>
        /// For a deleted collective invoice, kiegyenlitesdatuma holds the deletion date, and a
        /// missing date throws. The deleting user comes from felhasznaloazon_akitorolte.
        /// </summary>
        private static AbsztraktSzamla DoCreateGyujtoSzamlaTorolt(NpgsqlDataReader dr)
        {
            GyujtoszamlaTorolt torolt = new GyujtoszamlaTorolt
            {
                BlokkNyomtatas = GetNyomtatasTipusFromStr((string)dr["nyomtatastipus"]) == NyomtatasTipus.BlokkNyomtatas
            };
            // A closing invoice that is not there is stored as a null reference. One that is there
            // is stored only by its id.
            if (DBCore.ReadNull(dr["szamlaamilezarta"]) == null) { torolt.SzamlaAmiLezarta = null; }
            else { torolt.AmiLezartaAzonosito = (int)dr["szamlaamilezarta"]; }

            if (DBCore.ReadNull(dr["kiegyenlitesdatuma"]) == null) { throw new ArtException("A törlés dátuma nincs beállítva!"); }
            torolt.TorlesDatuma = (DateTime)dr["kiegyenlitesdatuma"];
            torolt.AkiTorolte = getFelhasznaloByAzon((int)dr["felhasznaloazon_akitorolte"]);

            return torolt;
        }


        private static Gyujtoszamla DoCreateGyujtoSzamla(NpgsqlDataReader dr)
        {
            return DoCreateGyujtoSzamla(dr, new Gyujtoszamla());
        }

        /// <summary>
        /// Fills only the print type, the copy count and the closing reference into the given
        /// instance. The single-argument overload passes a new Gyujtoszamla.
        /// </summary>
        private static Gyujtoszamla DoCreateGyujtoSzamla(NpgsqlDataReader dr, Gyujtoszamla szamla)
        {
            szamla.BlokkNyomtatas = GetNyomtatasTipusFromStr((string)dr["nyomtatastipus"]) == NyomtatasTipus.BlokkNyomtatas;
            szamla.Peldanyszam = (int)dr["osszpeldanyszam"];
            if (DBCore.ReadNull(dr["szamlaamilezarta"]) == null) { szamla.SzamlaAmiLezarta = null; }
            else { szamla.AmiLezartaAzonosito = (int)dr["szamlaamilezarta"]; }

            return szamla;
        }

        private static AbsztraktSzamla DoCreateTermekmintaSztorno(NpgsqlDataReader dr)
        {
            return DoCreateSzamla(dr, new TermekmintaSztorno());
        }

        /// <summary>
        /// The subclass follows the tipus text. For example, "helyesbitosztorno" gives
        /// HelyesbitoSztorno, and any type not listed here, such as "sztornoszamla", gives a plain
        /// Sztornoszamla.
        /// </summary>
        private static AbsztraktSzamla DoCreateSztornoszamla(NpgsqlDataReader dr)
        {
            Sztornoszamla szamla = (string)dr["tipus"] == "helyesbitosztorno"
                                    ? new HelyesbitoSztorno()
                                    : (string)dr["tipus"] == "szamlatomboseladassztorno"
                                    ? new SzamlatombosEladasSztorno()
                                    : (string)dr["tipus"] == "pozitivsztornoszamla"
                                    ? new PozitivSztornoszamla()
                                    : new Sztornoszamla();

            szamla.NyomtatasTipus = GetNyomtatasTipusFromStr((string)dr["nyomtatastipus"]);

            szamla.Sorszam = (int)DBCore.ReadNull(dr["sorszam"]);
            szamla.FizetesiMod = GetFizetesiModByAzon((int)DBCore.ReadNull(dr["fizetesimodazon"]));
            // Storno rows must have both the completion date and the payment deadline, otherwise
            // an ArtException stops the build. The settlement date is optional.
            if (DBCore.ReadNull(dr["teljesitesdatuma"]) == null) { throw new ArtException("A teljesítés dátuma nincs beállítva!"); }
            szamla.TeljesitesDatuma = (DateTime)dr["teljesitesdatuma"];
            if (DBCore.ReadNull(dr["fizetesihatarido"]) == null) { throw new ArtException("A fizetés határideje nincs beállítva!"); }
            szamla.FizetesiHatarido = (DateTime)dr["fizetesihatarido"];
            szamla.GarancialevelMegvolt = ((string)dr["garancialevelmegvolt"] == "Y");
            szamla.Forditottafa = (bool)(dr["forditottafa"]);
            szamla.Peldanyszam = (int)dr["osszpeldanyszam"];

            if (DBCore.ReadNull(dr["kiegyenlitesdatuma"]) != null) { szamla.KiegyenlitesDatuma = (DateTime)dr["kiegyenlitesdatuma"]; }

            if (DBCore.ReadNull(dr["kiegyenlitesdatuma"]) != null) { szamla.KiegyenlitesDatuma = (DateTime)dr["kiegyenlitesdatuma"]; }
            // The previous invoice's closed database is loaded only when its id is present and not
            // zero.
            if (DBCore.ReadNull(dr["elozoszamlazarasazonja"]) != null && (int)dr["elozoszamlazarasazonja"] != 0) { szamla.ElozoSzamlaAdatbazisa = GetZarasok2ByAzon((int)dr["elozoszamlazarasazonja"]); }
            return szamla;
        }


        /// <summary>
        /// "visszaru" gives a Visszaru, and any other type sent here, such as
        /// "szamlatomboseladasvisszaru", gives SzamlatombosEladasVisszaru. A return must name the
        /// invoice it came from.
        /// </summary>
        private static Visszaru DoCreateVisszaru(NpgsqlDataReader dr)
        {
            Visszaru szamla = dr["tipus"].ToString() == "visszaru"
                ? new Visszaru()
                : new SzamlatombosEladasVisszaru();


            if (DBCore.ReadNull(dr["elozoszamlaazon"]) == null)
                throw new ArtException("A viszáru számlának nincs megelőző számlája!");

            int azon = (int)dr["elozoszamlaazon"];
            szamla.AmibolVisszaruzottAzon = azon;


            // DoCreateSzamla fills the remaining invoice fields into this same instance, so the
            // cast back to Visszaru holds.
            return (Visszaru)DoCreateSzamla(dr, szamla);
        }

        #endregion



    }

}
