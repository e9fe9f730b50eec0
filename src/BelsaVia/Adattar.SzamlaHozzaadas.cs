/*
 * Reads stock-reduction records and warranty lists from the database, maps invoice objects to
 * sequence names and stored type strings to enum values, and inserts invoices and web-shop orders.
 * Stock reductions are fetched in two steps: one query finds the matching header ids, and a second
 * query loads their item rows and groups them into one header object per id. Invoice saving runs
 * through a chain of AddSzamla overloads. Each overload adds its own columns to an Ertekek set,
 * and the chain ends in FinalizeSzamlaInsertion. The belsohivas flag tells a method whether the
 * caller already holds the transaction on the shared connection from ConnectionHandler.
 */
using BelsaVia.Alaposztalyok;
using DataMatrix;
using Newtonsoft.Json;
using Npgsql;
using NpgsqlTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace BelsaVia
{
    public partial class Adattar
    {
        #region KeszletCsokkentesek
        /// <summary>
        /// Loads every stock-reduction header named in azonok, together with its items, using one
        /// joined query. For example, [3,7] gives the where text " selejtezesazon =3 or
        /// selejtezesazon =7 ". An id that occurs twice only repeats a term of the OR clause.
        /// </summary>
        private static List<TermekKeszletCsokkentes> KeszletCsokkentesekeketLeker(NpgsqlConnection connection, List<int> azonok)
        {
            List<TermekKeszletCsokkentes> keszletCsokkentesek = new List<TermekKeszletCsokkentes>();
            // An empty id list returns an empty list before any SQL is built, so the where text is
            // never empty.
            if (azonok.Count < 1)
            {
                return new List<TermekKeszletCsokkentes>();
            }
            // Each id adds " selejtezesazon =<id> or ". The Substring below cuts the last three
            // characters, which drops the trailing "or ".
            string where = "";
            foreach (int i in azonok)
            {
                where += " selejtezesazon =" + i.ToString() + " or ";
            }
            where = where.Substring(0, where.Length - 3);
            // Each row reads its user, warehouse and product (VAT rate, unit, product properties):
            // they are read first, as after one is added their cache is empty, and reading it inside
            // the open reader below fails (a command already in progress).
            GetRaktarak(false); GetFelhasznalok(); GetAfaKulcsok(); GetMennyisegiEgysegek(); getEgyeniTermektulajdonsagok();
            // Item rows are joined to their header, product and discount category on the caller's
            // connection. The grouping loop below assumes that rows of one header arrive next to
            // each other, which is why the last argument orders them by selejtezesazon.
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("*," + GetTermekSelect("termekek", "t") + ", " + GetKedvezmenykategoriaSelect("kedvezmenykategoriak", "t"), "selejtezestetelek left join selejtezesek on selejtezesek.azon=selejtezestetelek.selejtezesazon " +
            "left join termekek on selejtezestetelek.termekazon=termekek.azon left join kedvezmenykategoriak on kedvezmenykategoriak.azon = termekek.kedvezmenykategoriaazon ", where, true, false, "  selejtezesazon", connection))
            {

                while (dr.Read())
                {

                    // Every row yields one item, whether it starts a new header or continues the
                    // current one.
                    TermekKeszletCsokkentesTetel kct = FillTermekKeszletCsokkentesTetel(dr);

                    // A new header is created on the first row, or when the row's id differs from
                    // the Azon of the last header added. Sorted rows 5,5,8 therefore give two
                    // headers, with two items and one item.
                    if (keszletCsokkentesek.Count < 1 || (int)dr["selejtezesazon"] != keszletCsokkentesek[keszletCsokkentesek.Count - 1].Azon)
                    {
                        List<TermekKeszletCsokkentesTetel> ct = new List<TermekKeszletCsokkentesTetel>();
                        ct.Add(kct);
                        // The header's columns are read from the same row that supplies its first
                        // item.
                        keszletCsokkentesek.Add(MegfeleloKeszletCsokkentesTipustElkeszit(dr, ct));
                    }
                    else
                    {
                        // A later row with the same id only appends its item to the last header.
                        keszletCsokkentesek[keszletCsokkentesek.Count - 1].Tetelek.Add(kct);
                    }
                }
            }
            // The supplier is read once the reader is closed (read inside it, it failed).
            foreach (SzallitoiVisszaru sv in keszletCsokkentesek.OfType<SzallitoiVisszaru>().Where(sv => sv.Atvevo != null))
                sv.Atvevo = Adattar.getPartnerByAzonosito(sv.Atvevo.Azonosito);
            // Headers come back in the order of the query's ordering argument, and each one holds
            // all of its items.
            return keszletCsokkentesek;

        }
        /// <summary>
        /// Reads one warranty list by azon in two passes. The header row is read first, and its
        /// items are read after the header reader has been disposed. Returns null when no header
        /// row exists.
        /// </summary>
        public static GyartoiGarancia GarancialisListatLeker(int azon)
        {
            GyartoiGarancia gb;
            using (NpgsqlDataReader drlista = DBCore.ExecuteSelect("garancialista", "azon=" + azon.ToString(), true))
            {
                if (drlista.Read())
                {
                    // The header is built with an empty item list, which the second query fills.
                    // Its user, warehouse and partner are resolved through lookups while this
                    // reader is still open.
                    gb = new GyartoiGarancia(getFelhasznaloByAzon((int)drlista["felhasznaloazon"]), DBCore.getDate(drlista["datum"]), new List<TermekKeszletCsokkentesTetel>(), GetRaktarByAzon((int)drlista["raktarazon"]), getPartnerByAzonosito((int)drlista["partnerazon"]), (int)drlista["sorszam"]);
                }
                else
                {
                    // Returning here skips the item query completely, so a missing header never
                    // yields a half-filled object.
                    return null;
                }
            }
            // This query runs on the default connection, because no connection argument is passed.
            // It selects plain * from the item table joined to products, stock and discount
            // categories.
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect(
                "*"
                   , "garancialistatetelek\r\n                                            LEFT JOIN termekek ON termekek.azon=garancialistatetelek.termekazon\r\n                                            LEFT JOIN keszlet_bnx k ON k.termekazon=termekek.azon\r\n                                            LEFT JOIN kedvezmenykategoriak as kk on kk.azon = termekek.kedvezmenykategoriaazon"
                   , "garancialistaazon=" + azon.ToString()
                   , 99999999
                   , ""))
            {
                while (dr.Read())
                {
                    // The empty prefix is used because this query reads product columns without
                    // the prefixed column list that the stock-reduction query adds.
                    TermekKeszletCsokkentesTetel kctt = FillTermekKeszletCsokkentesTetel(dr, "");
                    gb.Tetelek.Add(kctt);

                }
            }
            return gb;
        }
        /// <summary>
        /// Returns the selejtezesazon of every item row that matches where, ordered by datum. A
        /// header with three items appears three times in the list.
        /// </summary>
        private static List<int> KeszletCsokkentesekAzonListatLeker(NpgsqlConnection connection, String where)
        {
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("selejtezesazon", "selejtezestetelek left join selejtezesek on selejtezesek.azon=selejtezestetelek.selejtezesazon ", where, true, false, " datum", connection))
            {
                List<int> azonok = new List<int>();
                while (dr.Read())
                {
                    azonok.Add((int)dr["selejtezesazon"]);
                }
                return azonok;
            }
        }
        /// <summary>
        /// Picks the concrete stock-reduction subclass by comparing the lowercased tipus column
        /// with lowercased enum names. For example, "Selejtezes" becomes "selejtezes", which
        /// matches TermekTortenetEsemenyek.Selejtezes. Any other value returns null.
        /// </summary>
        private static TermekKeszletCsokkentes MegfeleloKeszletCsokkentesTipustElkeszit(NpgsqlDataReader dr2, List<TermekKeszletCsokkentesTetel> stList) {
            string tipus = ((string)dr2["tipus"]).ToLower();
            if (TermekTortenetEsemenyek.SzallitoiVisszaru.ToString().ToLower() == tipus) {
                // The supplier return only gets a Partner that carries its Azonosito, or null when
                // partnerazon is DB null. KeszletCsokkentesekeketLeker replaces it with the full
                // partner after its reader is closed.
                Partner p=null;
                if (dr2["partnerazon"] != DBNull.Value && dr2["partnerazon"] != null) {
                    p = new Partner { Azonosito = (int)dr2["partnerazon"] };
                }
                return new SzallitoiVisszaru((int)dr2["selejtezesazon"], Adattar.getFelhasznaloByAzon((int)dr2["felhasznaloazon"]), (DateTime)dr2["datum"], stList, GetRaktarByAzon((int)dr2["raktarazon"]), (int)dr2["sorszam"], p);
            }
            if (TermekTortenetEsemenyek.Selejtezes.ToString().ToLower() == tipus) {
                return new Selejtezes((int)dr2["selejtezesazon"], Adattar.getFelhasznaloByAzon((int)dr2["felhasznaloazon"]), (DateTime)dr2["datum"], stList, GetRaktarByAzon((int)dr2["raktarazon"]), (int)dr2["sorszam"]);
            }
            if (TermekTortenetEsemenyek.SajatFelhasznalas.ToString().ToLower() == tipus) {
                return new SajatFelhasznalas((int)dr2["selejtezesazon"], Adattar.getFelhasznaloByAzon((int)dr2["felhasznaloazon"]), (DateTime)dr2["datum"], stList, GetRaktarByAzon((int)dr2["raktarazon"]), (int)dr2["sorszam"]);
            }
                return null;
        }


        /// <summary>
        /// Builds one item from the current row. The product comes from FillTermekData with the
        /// given prefix, mennyiseg is read as a double, a null megjegyzes becomes "", and a null
        /// beszerzesiatlagar becomes 0. The default prefix "t" matches the alias passed to
        /// GetTermekSelect in the stock-reduction query.
        /// </summary>
        private static TermekKeszletCsokkentesTetel FillTermekKeszletCsokkentesTetel(NpgsqlDataReader dr2, string prefix = "t") {
            return new TermekKeszletCsokkentesTetel(FillTermekData(dr2, false, prefix), (double)dr2["mennyiseg"], Convert.IsDBNull(dr2["megjegyzes"]) ? "" : (string)dr2["megjegyzes"]) {
                BeszerzesiAtlagAr = (DBCore.ReadNull(dr2["beszerzesiatlagar"]) == null) ? 0 : (double)dr2["beszerzesiatlagar"]
            };
        }
        #endregion

        /// <summary>
        /// Visszaadja a számla típusához tartozó szekvencia query rész nevét
        /// </summary>
        /// <param name="szamla"></param>
        /// <returns></returns>
        internal static String GetSorszamSeqNev(BelsaVia.Szamlak.AbsztraktSzamla szamla) {
            // The checks run top to bottom, and the first matching is test wins. If a type derives
            // from a type listed further down, its earlier line decides the name.
            // BizomanyiVisszavetelezese shares "szamlatomboseladas" with the block-sale types.
            if (szamla is BelsaVia.Szamlak.Arajanlat) return "arajanlat";
            if (szamla is BelsaVia.Szamlak.BizomanyiVisszavetelezese) return "szamlatomboseladas";
            if (szamla is BelsaVia.Szamlak.BizomanyiKihelyezes) return "bizomanyi";
            if (szamla is BelsaVia.Szamlak.TermekmintaSztorno) return "termekminta";
            if (szamla is BelsaVia.Szamlak.Termekminta) return "termekminta";
            if (szamla is BelsaVia.Szamlak.SzamlatombosEladas) return "szamlatomboseladas";
            if (szamla is BelsaVia.Szamlak.SzamlatombosEladasSztorno) return "szamlatomboseladas";
            if (szamla is BelsaVia.Szamlak.SzamlatombosEladasVisszaru) return "szamlatomboseladas";
            if (szamla is BelsaVia.Szamlak.SzamlaMentes) return "szamlamentes";
            if (szamla is BelsaVia.Szamlak.Szallitolevel) return "szallitolevel";
            if (szamla is BelsaVia.Szamlak.Gyujtoszamla) return "gyujtoszamla";
            if (szamla is BelsaVia.Szamlak.KeszletFoglalas) return "foglalas";
            if (szamla is BelsaVia.Szamlak.Proforma) return "proforma";
            if (szamla is BelsaVia.Szamlak.beszallitoiVisszaru) return "gyartoigarancia";
            if (szamla is BelsaVia.Alaposztalyok.GyartoiGaranciaUj) return "gyartoigarancia";
            // Invoice-like kinds use one sequence per shop. Shop azon 1 gets "szamla", and any
            // other shop gets "szamla_" plus its azon, so azon 3 gives "szamla_3". The same rule
            // repeats for the three checks below.
            if (szamla is BelsaVia.Szamlak.Visszaru) {
                if (szamla.Uzletadatok.azon == 1) return "szamla";
                else return "szamla_" + szamla.Uzletadatok.azon.ToString();
            }
            if (szamla is BelsaVia.Szamlak.Sztornoszamla) {
                if (szamla.Uzletadatok.azon == 1) return "szamla";
                else return "szamla_" + szamla.Uzletadatok.azon.ToString();
            }
            if (szamla is BelsaVia.Szamlak.Szamla) {
                if (szamla.Uzletadatok.azon == 1) return "szamla";
                else return "szamla_" + szamla.Uzletadatok.azon.ToString();
            }
            if (szamla is BelsaVia.Szamlak.ElolegSzamla) {
                if (szamla.Uzletadatok.azon == 1) return "szamla";
                else return "szamla_" + szamla.Uzletadatok.azon.ToString();
            }
            // Any type not matched above throws an ArtException whose message carries the runtime
            // type name.
            throw new ArtException("Ismeretlen számlatípus: " + szamla.GetType()?.ToString());

        }

        

        /// <summary>
        /// Converts the tipus string stored in the database into the enum by exact, case-sensitive
        /// comparison. "foglalas_torolve" maps to the same value as "foglalas". A string that
        /// matches none of the checks throws an ArtException.
        /// </summary>
        internal static Szamlatipus GetSzamlatipusByDbName(string tipus) {
            if (tipus == "arajanlat") return Szamlatipus.arajanlat;
            if (tipus == "elolegszamla") return Szamlatipus.elolegszamla;
            if (tipus == "helyesbitosztorno") return Szamlatipus.helyesbitosztorno;
            if (tipus == "bizomanyivisszahelyezes") return Szamlatipus.bizomanyivisszahelyezes;
            if (tipus == "bizomanyikihelyezes_torolt") return Szamlatipus.bizomanyikihelyezes_torolt;
            if (tipus == "bizomanyikihelyezes") return Szamlatipus.bizomanyikihelyezes;
            if (tipus == "termekminta_sztorno") return Szamlatipus.termekminta_sztorno;
            if (tipus == "termekminta") return Szamlatipus.termekminta;
            if (tipus == "szamlatomboseladas") return Szamlatipus.szamlatomboseladas;
            if (tipus == "szamlatomboseladassztorno") return Szamlatipus.szamlatomboseladassztorno;
            if (tipus == "szamlatomboseladasvisszaru") return Szamlatipus.szamlatomboseladasvisszaru;
            if (tipus == "szamlamentes") return Szamlatipus.szamlamentes;
            if (tipus == "gyujtoszamla") return Szamlatipus.gyujtoszamla;
            if (tipus == "gyujtoszamla_torolt") return Szamlatipus.gyujtoszamla_torolt;
            if (tipus == "foglalas") return Szamlatipus.foglalas;
            if (tipus == "foglalas_torolve") return Szamlatipus.foglalas;
            if (tipus == "proforma") return Szamlatipus.proforma;
            if (tipus == "szallitolevel_kezelt") return Szamlatipus.szallitolevel_kezelt;
            if (tipus == "szallitolevel") return Szamlatipus.szallitolevel;
            if (tipus == "visszaru") return Szamlatipus.visszaru;
            if (tipus == "sztornoszamla") return Szamlatipus.sztornoszamla;
            if (tipus == "szamla") return Szamlatipus.szamla;
            if (tipus == "helyesbitoszamla") return Szamlatipus.helyesbitoszamla;
            if (tipus == "pozitivsztornoszamla") return Szamlatipus.pozitivsztornoszamla;

            throw new ArtException("Ismeretlen számlatípus: " + Szamlatipus.nullTipus.ToString());
        }

        #region szamlak hozzáadása
        /// <summary>
        /// The third argument is a bool, so this call resolves to the SzamlaMentes overload with
        /// belsohivas false. That overload opens and commits its own transaction.
        /// </summary>
        internal static SzamlaReturnVals AddSzamla(Szamlak.Szamla szamla) {
            return AddSzamla(szamla, null, false);
        }

        /// <summary>
        /// Saves an invoice and, in the same transaction, closes the web-shop order and the deposit
        /// invoices it settles.
        /// </summary>
        internal static SzamlaReturnVals AddSzamla(Szamlak.Szamla szamla, WebaruhazRendeles rendeles, List<Szamlak.AbsztraktSzamla> elolegSzamlak)
        {
            // A faulty order is refused before any transaction is opened.
            if (rendeles != null && rendeles.Hibas)
            {
                throw new Exception("Hibás rendelésből számla nem készíthető!");
            }
            NpgsqlTransaction trans = null;
            try
            {
                trans = ConnectionHandler.getConnection().BeginTransaction();
                // The inner call gets belsohivas true, so it runs inside this transaction instead
                // of opening its own. Its id and serial number are copied onto the invoice before
                // the order is closed.
                SzamlaReturnVals szamlaVals = Adattar.AddSzamla(szamla, null, true);
                szamla.Azonosito = szamlaVals.Azon;
                szamla.Sorszam = szamlaVals.Sorszam;
                if (rendeles != null)
                    WebaruhazRendelesLezarasa(rendeles, szamla);
                if (elolegSzamlak != null) {
                    foreach (var elsz in elolegSzamlak) {
                        // Each deposit invoice's row gets szamlaamilezarta set to the Azon of the
                        // new invoice.
                        DBCore.ExecuteUpdate("szamlak", new Ertekek(" szamlaamilezarta", szamlaVals.Azon), elsz.Azonosito);
                    }
                }
                trans.Commit();
                return szamlaVals;
            }
            catch (Exception e)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                // After the rollback, Azonosito and Sorszam are reset to -1, so the object does
                // not keep ids of a row that no longer exists. The original message is appended to
                // the new exception.
                szamla.Azonosito = -1;
                szamla.Sorszam = -1;
                throw new Exception("A renedelést nem sikerült lezárni!" + "\n" + e.Message);
            }
        }
        /// <summary>
        /// With belsohivas false, this method owns the transaction, opening and committing it
        /// itself. With belsohivas true, it relies on the caller's transaction and never commits.
        /// It always passes true to the inner overload, so no second transaction is opened there.
        /// </summary>
        internal static SzamlaReturnVals AddSzamla(Szamlak.Szamla szamla, Szamlak.SzamlaMentes mentettSzamla, bool belsohivas, List<Szamlak.AbsztraktSzamla> elolegSzamlak = null, bool levesziAKeszletbol = true) {
            NpgsqlTransaction trans = null;
            try {
                if(!belsohivas)
                trans = ConnectionHandler.getConnection().BeginTransaction();
                // The close type is fixed to LezarTipusok.szamla. The stock flag is passed through
                // by name.
                SzamlaReturnVals szamlaVals = AddSzamla(szamla, mentettSzamla, true, Adattar.LezarTipusok.szamla,levesziAKeszletbol:levesziAKeszletbol);
                if (elolegSzamlak != null) {
                    foreach (var elsz in elolegSzamlak) {
                        DBCore.ExecuteUpdate("szamlak", new Ertekek(" szamlaamilezarta", szamlaVals.Azon), elsz.Azonosito);
                    }
                }
                if (!belsohivas) {
                    trans.Commit();
                }
                return szamlaVals;
            }
            catch (Exception) {
                if (trans != null) {
                    trans.Rollback();
                }
                // The bare throw rethrows the original exception with its stack after the
                // rollback.
                throw;
            }
        }
        /// <summary>
        /// Presets tipus and links the correction storno to the invoice it closes, through its
        /// serial number and id.
        /// </summary>
        private static SzamlaReturnVals AddSzamla(BelsaVia.Szamlak.HelyesbitoSztorno szamla, bool belsohivas) {
            Ertekek vals = new Ertekek();
            vals.Add("tipus", "helyesbitosztorno");
            vals.Add("sztornosorszama", szamla.AmitLezart.Sorszam);
            vals.Add("elozoszamlaazon", szamla.AmitLezart.Azonosito);
            return Adattar.AddSzamla(szamla, null, belsohivas, Adattar.LezarTipusok.szamla, vals);
        }
        /// <summary>
        /// Sets tipus in priority order: a block-sale storno first, then the pozitivsztorno flag,
        /// then a closed HelyesbitoSzamla, and sztornoszamla otherwise. For example, a plain storno
        /// with pozitivsztorno true is stored as "pozitivsztornoszamla".
        /// </summary>
        private static  SzamlaReturnVals AddSzamla(Szamlak.Sztornoszamla szamla, bool belsohivas, bool pozitivsztorno) {
            Ertekek vals = new Ertekek();

            if (szamla is Szamlak.SzamlatombosEladasSztorno) {
                vals.Add("tipus", "szamlatomboseladassztorno");
            }
            else if (pozitivsztorno) {
                vals.Add("tipus", "pozitivsztornoszamla");
            }
            else if (szamla.AmitLezart is BelsaVia.Szamlak.HelyesbitoSzamla) {
                vals.Add("tipus", "helyesbitosztorno");
            }
            else {
                vals.Add("tipus", "sztornoszamla");
            }
            // Every storno records the serial number and id of the invoice it closes.
            vals.Add("sztornosorszama", szamla.AmitLezart.Sorszam);
            vals.Add("elozoszamlaazon", szamla.AmitLezart.Azonosito);
            return Adattar.AddSzamla(szamla, null, belsohivas, Adattar.LezarTipusok.szamla, vals);
        }
        /// <summary>
        /// Its tipus and elozoszamlaazon are added by the general overload below.
        /// </summary>
        private static SzamlaReturnVals AddSzamla(Szamlak.TermekmintaSztorno szamla, bool belsohivas) {
            return Adattar.AddSzamla(szamla, null, belsohivas, Adattar.LezarTipusok.szamla);
        }
        /// <summary>
        /// Same as the general path, but the caller chooses the close type.
        /// </summary>
        internal static SzamlaReturnVals AddSzamla(Szamlak.Szamla szamla, bool belsohivas, Adattar.LezarTipusok tipus) {
            return Adattar.AddSzamla(szamla, null, belsohivas, tipus);

        }

        /// <summary>
        /// Differs from the overload above only in passing LezarTipusok.bizomanyibanMarad instead
        /// of a caller-chosen type.
        /// </summary>
        private static SzamlaReturnVals AddSzamla(Szamlak.Szamla szamla, bool belsohivas, int bizomanyibolSzamla)
        {
            return Adattar.AddSzamla(szamla, null, belsohivas, Adattar.LezarTipusok.bizomanyibanMarad);
        }

        /// <summary>
        /// Hozzáadja adatbázishoz a paraméteként átadott számlát.
        /// </summary>
        /// <param name="szamla">
        /// Hozzáadandó számla
        /// </param>
        /// <param name="mentettSzamla">
        /// Ha szamlamentesből készül akkor a szamlamentes.azonosito
        /// egyébként null
        /// </param>
        private static SzamlaReturnVals AddSzamla(Szamlak.Szamla szamla,
            Szamlak.SzamlaMentes mentettSzamla,
            bool belsohivas,
            Adattar.LezarTipusok tipus,
            Ertekek vals = null,
            bool levesziAKeszletbol = true)
        {
            // Callers that preset columns pass vals. All others start from an empty set.
            if (vals == null)
            {
                vals = new Ertekek();
            }
            // A storno is refused while the invoice it closes still has active correcting
            // invoices. The closed invoice is taken from whichever of the two storno kinds szamla
            // is.
            if (szamla is Szamlak.Sztornoszamla || szamla is Szamlak.TermekmintaSztorno)
            {
                if (IsTartozikhozzaAktivHelyesbito(((szamla as Szamlak.Sztornoszamla)?.AmitLezart ?? (szamla as Szamlak.TermekmintaSztorno).AmitLezart).Azonosito))
                    throw new Exception("Ehhez a számlához még érvényben lévő helyesbítők tartoznak! Először azokat sztornózza!");
            }


            // These type checks override any preset tipus, because they Add their own value. The
            // final branch keeps a tipus already set by a storno overload and falls back to
            // "szamla" otherwise.
            if (szamla is Szamlak.TermekmintaSztorno)
            {
                vals.Add("tipus", "termekminta_sztorno");
                vals.Add("elozoszamlaazon", ((Szamlak.TermekmintaSztorno)szamla).AmitLezart.Azonosito);
            }
            else if (szamla is Szamlak.SzamlaMentes)
            {
                vals.Add("tipus", "szamlamentes");
            }
            else if(szamla is Szamlak.HelyesbitoSzamla)
            {
                vals.Add("tipus", "helyesbitoszamla");
            }else if (szamla is Szamlak.ElolegSzamla) {
                vals.Add("tipus", "elolegszamla");
            }
            else if (!vals.ContainsKey("tipus"))
            {
                vals.Add("tipus", "szamla");
            }
            //Fizetési határidő,Teljesítési date,Kiegyenlített
            vals.Add("uzletbenvanmeg", szamla.UzletbenVanMeg);
            vals.Add("teljesitesdatuma", szamla.TeljesitesDatuma);
            vals.Add("forditottafa", szamla.Forditottafa);
            vals.Add("fizetesihatarido", szamla.FizetesiHatarido);
            // The payment mode is stored as the id returned by GetFizetesiModAzon, not as the enum
            // value.
            vals.Add("fizetesimodazon", Adattar.GetFizetesiModAzon(szamla.FizetesiMod));
            vals.Add("garancialevelmegvolt", szamla.GarancialevelMegvolt);
            // The settlement date is set to the current time only for a settled invoice. Otherwise
            // the column is not given at all.
            if (szamla.Kiegyenlitett)
            {
                vals.Add("kiegyenlitesdatuma", DateTime.Now);
            }
            // The collected values go to FinalizeSzamlaInsertion together with the saved draft,
            // the transaction flag, the close type and the stock flag.
            return FinalizeSzamlaInsertion(szamla, mentettSzamla, vals, belsohivas, tipus, levesziAKeszletbol);
        }

        internal static SzamlaReturnVals AddSzamla(Szamlak.Termekminta termekminta)
        {
            // A product sample stores fewer columns than an invoice: there is no uzletbenvanmeg,
            // forditottafa or settlement date.
            Ertekek vals = new Ertekek() {
                    {"tipus", "termekminta"},
                    {"teljesitesdatuma", termekminta.TeljesitesDatuma},
                    {"fizetesihatarido", termekminta.FizetesiHatarido},
                    {"garancialevelmegvolt", termekminta.GarancialevelMegvolt}
                };
            vals.Add("fizetesimodazon", Adattar.GetFizetesiModAzon(termekminta.FizetesiMod));
            return FinalizeSzamlaInsertion(termekminta, vals);
        }

        internal static SzamlaReturnVals AddSzamla(Szamlak.SzamlatombosEladas szamlatomboseladas)
        {
            // A bank-card block sale is marked as settled on the object before insertion. No
            // settlement-date column is added here.
            if (szamlatomboseladas.FizetesiMod == FizetesiMod.Bankkartya)
            {
                szamlatomboseladas.Kiegyenlitett = true;
            }
            Ertekek vals = new Ertekek();
            vals.Add("tipus", "szamlatomboseladas");
            vals.Add("teljesitesdatuma", szamlatomboseladas.TeljesitesDatuma);
            vals.Add("fizetesihatarido", szamlatomboseladas.FizetesiHatarido);
            vals.Add("fizetesimodazon", Adattar.GetFizetesiModAzon(szamlatomboseladas.FizetesiMod));
            vals.Add("garancialevelmegvolt", szamlatomboseladas.GarancialevelMegvolt);
            return FinalizeSzamlaInsertion(szamlatomboseladas, vals);
        }
        /// <summary>
        /// This chain of overloads supplies the defaults belsoHivas false and levesziAKeszletbol
        /// true.
        /// </summary>
        internal static SzamlaReturnVals AddSzamla(Szamlak.Gyujtoszamla gyujto) {
            return Adattar.AddSzamla(gyujto, false);
        }
        internal static SzamlaReturnVals AddSzamla(Szamlak.Gyujtoszamla gyujto, bool belsoHivas) {
            return Adattar.AddSzamla(gyujto, belsoHivas, true);
        }

        internal static SzamlaReturnVals AddSzamla(Szamlak.Gyujtoszamla gyujto, bool belsoHivas,bool levesziAKeszletbol) {
            Ertekek vals = new Ertekek();
            // The stored tipus is the text of the Tipus value, so it depends on that value's
            // ToString.
            vals.Add("tipus", gyujto.Tipus.ToString());
            // Only a delivery note adds its shipping date.
            if (gyujto is Szamlak.Szallitolevel) {
                vals.Add("szallitasdatuma", ((Szamlak.Szallitolevel)gyujto).SzallitasDatuma);
            }
            return FinalizeSzamlaInsertion(gyujto, vals, belsoHivas,levesziAKeszletbol: levesziAKeszletbol);
        }
        internal static SzamlaReturnVals AddSzamla(Szamlak.Proforma proforma) {
            // A pro forma stores its copy count in osszpeldanyszam.
            Ertekek vals = new Ertekek() {
                    {"tipus", "proforma"},
                    {"osszpeldanyszam", proforma.Peldanyszam}
                };
            vals.Add("fizetesihatarido", proforma.FizetesiHatarido);
            vals.Add("fizetesimodazon", Adattar.GetFizetesiModAzon(proforma.FizetesiMod));
            return FinalizeSzamlaInsertion(proforma, vals);
        }
        internal static SzamlaReturnVals AddSzamla(BelsaVia.Alaposztalyok.GyartoiGaranciaUj rma) {
            Ertekek vals = new Ertekek() { { "tipus", "gyartoigarancia" } };
            // Only tipus is stored, and false is passed for both flags that follow vals.
            return FinalizeSzamlaInsertion(rma, vals, false, false);
        }
        internal static SzamlaReturnVals AddSzamla(Szamlak.Arajanlat arajanlat) {
            Ertekek vals = new Ertekek();
            vals.Add("tipus", "arajanlat");
            // The validity date of a quote is stored in the teljesitesdatuma column.
            vals.Add("teljesitesdatuma", arajanlat.Ervenyes);
            return FinalizeSzamlaInsertion(arajanlat, vals);
        }
        #endregion
        /// <summary>
        /// Lists the distinct shipping modes used in web-shop orders, selecting every row through
        /// the "true" condition.
        /// </summary>
        internal static List<string> getWebesSzallitasimodok()
        {
            List<String> list = new List<String>();
            try
            {
                using (NpgsqlDataReader dr = DBCore.ExecuteSelect("DISTINCT szallitasimod as szm", "webaruhaz.rendelesek", "true", true))
                {
                    while (dr.Read())
                    {
                        string sz = dr["szm"].ToString();
                        // Blank and whitespace-only values are skipped. Kept values are added
                        // untrimmed.
                        if (sz.Trim() != "")
                        {
                            list.Add(sz);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A read error is shown to the user instead of being thrown. The modes collected
                // so far, possibly none, are still returned.
                MainWindow.HibaUzenet("A szállítási módok kiolvasása nem sikerült: " + e.Message);
            }
            return list;

        }
        /// <summary>
        /// Updates a web-shop order in one transaction. The header row is updated by azon, and the
        /// item rows are fully replaced: all stored items are deleted and the current Tetelek are
        /// inserted again.
        /// </summary>
        internal static void ModifyRendeles(WebaruhazRendeles rendeles)
        {
            NpgsqlTransaction trans = null;
            try
            {
                trans = ConnectionHandler.getConnection().BeginTransaction();
                Ertekek vals = new Ertekek();
             
                vals.Add("fizetve", rendeles.Fizetve);
                vals.Add("szallitasimod", rendeles.SzallitasiMod);
                vals.Add("fizetesimodazon", (int)rendeles.FizetesiMod);
                vals.Add("partnerazon", rendeles.partnerAzon);
                vals.Add("info", rendeles.Info);
                DBCore.ExecuteUpdate("webaruhaz.rendelesek", vals, new Ertekek("azon", rendeles.Azon));

                List<Ertekek> ertekeklista = new List<Ertekek>();
                // Deleting before inserting means items removed from Tetelek disappear from the
                // database, and the same product never ends up stored twice.
                DBCore.ExecuteDelete("webaruhaz.rendelestetelek", new Ertekek("rendelesazon", rendeles.Azon));
                foreach (var item in rendeles.Tetelek)
                {
                    vals = new Ertekek();
                    vals.Add("rendelesazon", rendeles.Azon);
                    vals.Add("termekazon", item.Tetel.Azonosito);
                    vals.Add("mennyiseg", item.Mennyiseg);
                    // Each item stores its gross unit price including warranty as ar.
                    vals.Add("ar", item.Ar.BruttoEgysegarGaranciaval);
                    ertekeklista.Add(vals);
                }

                DBCore.ExecuteInsert("webaruhaz.rendelestetelek", ertekeklista);


                if (trans != null)
                {
                    trans.Commit();
                }

            }
            catch (Exception e)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                // The exception is rethrown after the rollback so the caller sees the failure.
                throw e;
            }
        }


        /// <summary>
        /// Inserts a new web-shop order with its items in one transaction, and returns the same
        /// object with Azon filled in.
        /// </summary>
        internal static WebaruhazRendeles AddRendeles(WebaruhazRendeles rendeles)
        {
            WebaruhazRendeles visszater = rendeles;
            NpgsqlTransaction trans = null;
            try
            {
                // An order with no items is returned unchanged, with no transaction and no insert,
                // so its Azon is not set.
                if (rendeles.Tetelek.Count <= 0)
                {
                    return rendeles;
                }
                trans = ConnectionHandler.getConnection().BeginTransaction();
                Ertekek vals = new Ertekek();
                // A new order always starts with status feldolgozas_alatt, unpaid, and a fixed
                // szallitasi_mod of 0. The chosen mode is stored in szallitasimod.
                vals.Add("szallitasi_mod", 0);
                vals.Add("datum", DateTime.Now);
                vals.Add("partnerazon", rendeles.Partner.Azonosito);
                vals.Add("fizetesimodazon", (int)rendeles.FizetesiMod);
                vals.Add("ujvagymodositottpartner", false);
                vals.Add("megjegyzes", rendeles.Megjegyzes);
                vals.Add("statusz", rendelesStatusz.feldolgozas_alatt.ToString());
                vals.Add("raktarazon", rendeles.Raktar.Azonosito);
                vals.Add("szallitasimod", rendeles.SzallitasiMod);
                vals.Add("fizetve", false);
                vals.Add("info", rendeles.Info);
                vals.Add("penznemazon", rendeles.penznem.Azonosito);
                Ertekek tulajdonsagok = new Ertekek();
                // Each property goes into its own numbered column, so two properties fill
                // tulajdonsag0 and tulajdonsag1.
                for (int i = 0; i < rendeles.Tulajdonsagok.Count; i++)
                {
                    vals.Add("tulajdonsag" + i, rendeles.Tulajdonsagok[i].Ertek);
                }
                DBCore.ExecuteInsert("webaruhaz.rendelesek", vals);
                // PostgreSQL currval returns the value that nextval last gave in this session, so
                // it must follow the insert on the same connection. visszater is rendeles itself,
                // so the item rows below read this new Azon.
                visszater.Azon = DBCore.Scalar("SELECT currval('webaruhaz.rendelesazon_seq')");
                List<Ertekek> ertekeklista = new List<Ertekek>();
                foreach (var item in rendeles.Tetelek)
                {
                    vals = new Ertekek();
                    vals.Add("rendelesazon", rendeles.Azon);
                    vals.Add("termekazon", item.Tetel.Azonosito);
                    vals.Add("mennyiseg", item.Mennyiseg);
                    // As in ModifyRendeles, each item's ar is the gross unit price including
                    // warranty.
                    vals.Add("ar", item.Ar.BruttoEgysegarGaranciaval);
                    ertekeklista.Add(vals);
                }

                DBCore.ExecuteInsert("webaruhaz.rendelestetelek", ertekeklista);


                if (trans != null)
                {
                    trans.Commit();
                }
            }
            catch (Exception)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                // After the rollback the original exception is rethrown, and the order's Azon may
                // already hold the value read from the sequence.
                throw;
            }
            return visszater;
        }

        /// <summary>
        /// Delegates to a two-argument overload, passing false for its flag.
        /// </summary>
        internal static SzamlaReturnVals AddSzamla(Szamlak.KeszletFoglalas foglalas) {
            return Adattar.AddSzamla(foglalas,false);
        }
    }
}
