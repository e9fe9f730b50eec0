/*
 * Loads and saves Munkalap records with their item lines and property values, partner-specific
 * product prices, the NAVBeallitasok settings, RendelesGyartotol_OLD orders with their lines, and
 * a HianyzoTermek list of products at or below their warehouse minimum. Queries are built as SQL
 * text and run through DBCore, and each returned reader is read row by row into objects. Joined
 * queries return one row per child record, so the loaders group rows by the parent id. Multi-table
 * writes begin a transaction on ConnectionHandler's connection, replace a parent's child rows by
 * deleting and reinserting them, and roll back and rethrow on failure.
 */
using System;
using System.Collections.Generic;
using BelsaVia.Alaposztalyok;
using Npgsql;

namespace BelsaVia
{
    public partial class Adattar
    {
        #region munkalap




        /// <summary>
        /// Runs two queries. GetWhereWithAzonok first collects the ids of matching sheets and turns
        /// them into an OR list, then one joined query loads those sheets with all their properties
        /// and item lines. The join yields one row per property and item pair of a sheet, so a
        /// sheet with 2 properties and 3 items arrives in 6 rows. These rows are folded into one
        /// Munkalap, and repeated properties and items are skipped. Returns an empty list when no
        /// sheet matches, otherwise the list sorted by Munkalap's own comparison.
        /// </summary>
        internal static List<Munkalap> GetMunkalapok(Partner partner, DateTime feljegyzesDatumaTol, DateTime feljegyzesDatumaIg, DateTime munkavegzesDatumaTol, DateTime munkavegzesDatumaIg, bool csakLezartak, string tulajdonsag)
        {
            List<Munkalap> retval = new List<Munkalap>();
            string whereWithAzonok = GetWhereWithAzonok(partner, feljegyzesDatumaTol, feljegyzesDatumaIg, munkavegzesDatumaTol, munkavegzesDatumaIg, csakLezartak, tulajdonsag);
            // An empty string means no sheet id matched the filters, so there is nothing to load.
            if (string.IsNullOrEmpty(whereWithAzonok))
            {
                return retval;
            }
            // The three joined tables each have an azon column, so each gets its own alias; the
            // trailing * supplies all other columns under their plain names.
            string fields = " munkalapok.azon as mazon, munkalaplaptulajdonsagok.azon as tulazon, munkalaptetelek.azon as tazon, partnerek.nev as pnev, *";
            // Left joins keep a sheet that has no properties or no items; their columns then read
            // as DBNull, which the checks below skip.
            string tables = " munkalapok left join munkalaplaptulajdonsagok on munkalapok.azon = munkalaplaptulajdonsagok.munkalapazon left join munkalaptetelek on munkalaptetelek.munkalapazon = munkalapok.azon\r\n\t\t\t\t\t\t\t   LEFT JOIN partnerek ON partnerek.azon=partnerazon";
            // The sheet properties are read first: after one was added or saved their cache is empty,
            // and reading them inside the open reader below fails (a command already in progress).
            GetMunkalapTulajdonsag();
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect(fields, tables, whereWithAzonok, noLimit: true, orderby: false))
            {
                while (reader.Read())
                {
                    // The sheet is looked up among all sheets built so far, not just the one from
                    // the previous row, so its rows need not arrive together.
                    int azon = (int)reader["mazon"];
                    Munkalap munkalap = GetMunkalapFromList(retval, azon);
                    if (munkalap == null)
                    {
                        // Header fields are read once, from the first row seen for each sheet;
                        // later rows only add properties and items.
                        munkalap = new Munkalap();
                        munkalap.FeljegyzesDatuma = (DateTime)reader["feljegyzesdatuma"];
                        munkalap.MunkavegzesDatuma = (DateTime)reader["munkavegzesdatuma"];
                        munkalap.Lezart = (bool)reader["lezart"];
                        munkalap.Partner = new Partner
                        {
                            Partnernev = reader["pnev"].ToString(),
                            Azonosito = (int)reader["partnerazon"]
                        };
                        munkalap.Azonosito = (int)reader["azon"];
                        munkalap.Sorszam = (int)reader["sorszam"];
                        // Szamlaazon is set only when the column is not NULL; otherwise it keeps
                        // the value a new Munkalap starts with.
                        if (reader["szamlaazon"] != DBNull.Value)
                        {
                            munkalap.Szamlaazon = (int)reader["szamlaazon"];
                        }
                        munkalap.Szamlasorszam = (string)DBCore.ReadNullHelyettUresStr(reader["szamlasorszam"]);
                        retval.Add(munkalap);
                    }
                    // The same property repeats once per item line of the sheet, so only its first
                    // occurrence is added, with the content from that row.
                    if (reader["tulajdonsagazon"] != DBNull.Value)
                    {
                        int tulajdonsagAzon = (int)reader["tulajdonsagazon"];
                        if (!MunkalapTartalmazzaATulajdonsagot(munkalap, tulajdonsagAzon))
                        {
                            // Resolved through GetMunkalapTulajdonsag, whose cache was filled
                            // before the reader was opened.
                            MunkalapTulajdonsag munkalapTulajdonsag = GetMunkalapTulajdonsag(tulajdonsagAzon);
                            munkalap.EgyeniTulajdonsagok.Add(munkalapTulajdonsag, DBCore.ReadNullHelyettUresStr(reader["tartalom"]).ToString());
                        }
                    }
                    // Each item repeats once per property row; only the first occurrence of each
                    // product id is kept. The Termek carries just its id, not a fully loaded
                    // product.
                    if (reader["termekazon"] != DBNull.Value)
                    {
                        int termekazon = (int)reader["termekazon"];
                        if (!MunkalapTartalmazzaTermeket(munkalap, termekazon))
                        {
                            Termek termek = new Termek
                            {
                                Azonosito = termekazon
                            };
                            munkalap.Tetelek.Add(termek, (double)reader["mennyiseg"]);
                        }
                    }
                }
            }
            retval.Sort();
            return retval;
        }

        /// <summary>
        /// Linear scan of the sheet's lines comparing product ids, used to drop the repeats
        /// produced by the join.
        /// </summary>
        private static bool MunkalapTartalmazzaTermeket(Munkalap munkalap, int termekazon)
        {
            foreach (KeyValuePair<Termek, double> tetel in munkalap.Tetelek)
            {
                if (tetel.Key.Azonosito == termekazon)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same check for property ids; keys are matched by Azonosito, not by object identity.
        /// </summary>
        private static bool MunkalapTartalmazzaATulajdonsagot(Munkalap munkalap, int tulajdonsagAzon)
        {
            foreach (KeyValuePair<MunkalapTulajdonsag, string> egyeniTulajdonsag in munkalap.EgyeniTulajdonsagok)
            {
                if (egyeniTulajdonsag.Key.Azonosito == tulajdonsagAzon)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Scans the whole list and returns the last sheet with this id, or null if there is none.
        /// It runs once per reader row, so the cost grows with the number of sheets times the
        /// number of rows.
        /// </summary>
        private static Munkalap GetMunkalapFromList(IEnumerable<Munkalap> retval, int azon)
        {
            Munkalap result = null;
            foreach (Munkalap item in retval)
            {
                if (item.Azonosito == azon)
                {
                    result = item;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the filter as SQL text, runs it to fetch the matching sheet ids and returns a
        /// condition such as ' munkalapok.azon = 5 OR  munkalapok.azon = 9 ', or an empty string
        /// when nothing matches. Filtering on ids first lets the main query return every property
        /// and item of a sheet, even when only one of its properties matched the free text.
        /// </summary>
        private static string GetWhereWithAzonok(Partner partner, DateTime feljegyzesDatumaTol, DateTime feljegyzesDatumaIg, DateTime munkavegzesDatumaTol, DateTime munkavegzesDatumaIg, bool csakLezartak, string tulajdonsag)
        {
            // Each end date is moved one day forward and compared with <, so a row at any time on
            // the Ig day is included. Dates are written with ToShortDateString, so the text
            // follows the current culture's short date pattern. The lezart condition is added only
            // when csakLezartak is true, and the partner condition only when partner is not null.
            string whereWithAzonok = " feljegyzesdatuma >= '" + feljegyzesDatumaTol.ToShortDateString() + "' AND feljegyzesdatuma < '" + feljegyzesDatumaIg.AddDays(1.0).ToShortDateString() + "' AND " + " munkavegzesdatuma >= '" + munkavegzesDatumaTol.ToShortDateString() + "' AND munkavegzesdatuma < '" + munkavegzesDatumaIg.AddDays(1.0).ToShortDateString() + "' " + (csakLezartak ? " AND lezart = true " : string.Empty) + ((partner == null) ? string.Empty : (" AND partnerazon=" + partner.Azonosito)) + BuildSzabadSzavasForMunkalap(tulajdonsag);
            string result = string.Empty;
            // The property table is joined only when free text is given, because only that
            // condition refers to its columns. A sheet with several matching properties yields its
            // id more than once, which only repeats a term in the OR list.
            using (NpgsqlDataReader npgsqlDataReader = DBCore.ExecuteSelect("munkalapok.azon", " munkalapok" + ((!string.IsNullOrEmpty(tulajdonsag)) ? " left join munkalaplaptulajdonsagok on munkalapok.azon =  munkalaplaptulajdonsagok.munkalapazon " : string.Empty), whereWithAzonok, noLimit: false, orderby: false))
            {
                while (npgsqlDataReader.Read())
                {
                    string str = " munkalapok.azon = " + ((int)npgsqlDataReader["azon"]).ToString() + " OR ";
                    result += str;
                }
            }
            // Removes the trailing 'OR ' (3 characters) and keeps the space before it. With no
            // rows the string is empty, and Length < 4 gives Substring(0, 0).
            result = result.Substring(0, (result.Length < 4) ? 0 : (result.Length - 3));
            return result;
        }

        /// <summary>
        /// Turns the free text into an OR of LIKE conditions on the property content, one per
        /// space-separated word, so a sheet matches if any word appears. For example, 'a b' gives '
        /// AND ( ... like '%a%' OR ... like '%b%')'. Single quotes are doubled so that a word
        /// cannot end the SQL literal. Two spaces in a row produce an empty word and a '%%'
        /// pattern.
        /// </summary>
        private static string BuildSzabadSzavasForMunkalap(string tulajdonsag)
        {
            if (string.IsNullOrEmpty(tulajdonsag))
            {
                return string.Empty;
            }
            string str = " AND (";
            string[] szavak = tulajdonsag.Split(' ');
            foreach (string szo in szavak)
            {
                str = str + " munkalaplaptulajdonsagok.tartalom like '%" + szo.Replace("'", "''") + "%' OR";
            }

            // Cuts the last ' OR' (3 characters) before the parenthesis is closed.
            str = str.Substring(0, str.Length - 3);
            return str + ")";
        }

        /// <summary>
        /// Saves an existing sheet in one transaction. It updates the header row by id, then
        /// deletes all of the sheet's item and property rows and inserts them again from the
        /// object, so lines removed in memory also leave the database. On any failure it rolls back
        /// and throws a new Exception that carries only the original message.
        /// </summary>
        internal static void ModifyMunkalap(Munkalap munkalap)
        {
            NpgsqlTransaction trans = null;
            try
            {
                trans = ConnectionHandler.getConnection().BeginTransaction();
                Ertekek ertekek = new Ertekek();
                ertekek.Add("lezart", munkalap.Lezart);
                ertekek.Add("feljegyzesdatuma", munkalap.FeljegyzesDatuma);
                ertekek.Add("munkavegzesdatuma", munkalap.MunkavegzesDatuma);
                ertekek.Add("partnerazon", munkalap.Partner.Azonosito);
                // Only lezart, the two dates and the partner are written; sorszam and the szamla
                // columns keep their stored values.
                DBCore.ExecuteUpdate("munkalapok", ertekek, munkalap.Azonosito);
                DBCore.ExecuteDelete("munkalaptetelek", new Ertekek("munkalapazon", munkalap.Azonosito));
                DBCore.ExecuteDelete("munkalaplaptulajdonsagok", new Ertekek("munkalapazon", munkalap.Azonosito));
                // Reinsertion must come after the deletes; in the other order the new rows would
                // be deleted too.
                AddTetelekToMunkalap(munkalap, munkalap.Azonosito);
                AddEgyeniTulajdonsagokToMunkalap(munkalap, munkalap.Azonosito);
                trans.Commit();
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw new Exception("A munkalap mentése nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Sheets with Lezart set are refused before any database work. Otherwise the item and
        /// property rows are deleted before the sheet row, all in one transaction, so no child rows
        /// remain for a removed sheet.
        /// </summary>
        internal static void DeleteMunkalap(Munkalap munkalap)
        {
            if (munkalap.Lezart)
            {
                throw new Exception("Ezt a munkalapot már lezárták, nem lehet törölni!");
            }
            NpgsqlTransaction trans = null;
            try
            {
                trans = ConnectionHandler.getConnection().BeginTransaction();
                DBCore.ExecuteDelete("munkalaptetelek", new Ertekek("munkalapazon", munkalap.Azonosito));
                DBCore.ExecuteDelete("munkalaplaptulajdonsagok", new Ertekek("munkalapazon", munkalap.Azonosito));
                DBCore.ExecuteDelete("munkalapok", new Ertekek("azon", munkalap.Azonosito));
                trans.Commit();
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw new Exception("A munkalap mentése nem sikerült!\n" + ex.Message);
            }
        }

        #endregion munkalap




        #region kedvezmeny
        /// <summary>
        /// Overwrites the navszigoruexport settings columns with the values collected by
        /// GetNAVBeallitasokVals.
        /// </summary>
        internal static void SaveNAVBeallitasok(NAVBeallitasok beallitasok)
        {
            Ertekek ertekek = GetNAVBeallitasokVals(beallitasok);
            DBCore.ExecuteUpdate("navszigoruexport", ertekek, -1);
        }

        /// <summary>
        /// Maps each property to its column. GetNAVBeallitasok reads the same columns back, so a
        /// new setting needs an entry in both methods.
        /// </summary>
        private static Ertekek GetNAVBeallitasokVals(NAVBeallitasok beallitasok)
        {
            Ertekek ertekek = new Ertekek();
            ertekek.Add("adatszolgaltatoadoszam", beallitasok.AdatszolgaltatoAdoszam);
            ertekek.Add("adatszolgaltatoemelet", beallitasok.AdatszolgaltatoEmeletAjto);
            ertekek.Add("adatszolgaltatohazszam", beallitasok.AdatszolgaltatoHazszam);
            ertekek.Add("adatszolgaltatoiranyitoszam", beallitasok.AdatszolgaltatoIrszam);
            ertekek.Add("adatszolgaltatonev", beallitasok.AdatszolgaltatoNev);
            ertekek.Add("adatszolgaltatoutca", beallitasok.AdatszolgaltatoUtca);
            ertekek.Add("adatszolgaltatovaros", beallitasok.AdatszolgaltatoVaros);
            ertekek.Add("ugyintezoneve", beallitasok.UgyintezoNev);
            ertekek.Add("ugyintezotelefonszama", beallitasok.UgyintezoTelszam);
            return ertekek;
        }

        /// <summary>
        /// Reads only the first row of navszigoruexport; when there is no row, it returns a
        /// NAVBeallitasok with default values. Each column passes through
        /// DBCore.ReadNullHelyettUresStr before the string cast.
        /// </summary>
        internal static Alaposztalyok.NAVBeallitasok GetNAVBeallitasok()
        {
            Alaposztalyok.NAVBeallitasok nAVBeallitasok = new Alaposztalyok.NAVBeallitasok();
            using (NpgsqlDataReader npgsqlDataReader = DBCore.ExecuteSelect("navszigoruexport", false))
            {
                if (npgsqlDataReader.Read())
                {
                    nAVBeallitasok.AdatszolgaltatoAdoszam = (string)DBCore.ReadNullHelyettUresStr(npgsqlDataReader["adatszolgaltatoadoszam"]);
                    nAVBeallitasok.AdatszolgaltatoEmeletAjto = (string)DBCore.ReadNullHelyettUresStr(npgsqlDataReader["adatszolgaltatoemelet"]);
                    nAVBeallitasok.AdatszolgaltatoHazszam = (string)DBCore.ReadNullHelyettUresStr(npgsqlDataReader["adatszolgaltatohazszam"]);
                    nAVBeallitasok.AdatszolgaltatoIrszam = (string)DBCore.ReadNullHelyettUresStr(npgsqlDataReader["adatszolgaltatoiranyitoszam"]);
                    nAVBeallitasok.AdatszolgaltatoNev = (string)DBCore.ReadNullHelyettUresStr(npgsqlDataReader["adatszolgaltatonev"]);
                    nAVBeallitasok.AdatszolgaltatoUtca = (string)DBCore.ReadNullHelyettUresStr(npgsqlDataReader["adatszolgaltatoutca"]);
                    nAVBeallitasok.AdatszolgaltatoVaros = (string)DBCore.ReadNullHelyettUresStr(npgsqlDataReader["adatszolgaltatovaros"]);
                    nAVBeallitasok.UgyintezoNev = (string)DBCore.ReadNullHelyettUresStr(npgsqlDataReader["ugyintezoneve"]);
                    nAVBeallitasok.UgyintezoTelszam = (string)DBCore.ReadNullHelyettUresStr(npgsqlDataReader["ugyintezotelefonszama"]);
                }
            }
            return nAVBeallitasok;
        }

        /// <summary>
        /// Replaces a partner's price list in one transaction. It first deletes every row for
        /// partner, then writes each item. If a row for the item's product and partner already
        /// exists, only its ar is updated; otherwise a full row including szazalek is inserted. For
        /// example, two entries for product 7 insert the first and then overwrite its ar with the
        /// second. On failure it rolls back and rethrows the original exception.
        /// </summary>
        internal static void SaveKedvezmeny(Partner partner, List<PartnerEgyediTermekKedvezmeny> kedvezmenyek)
        {
            // The transaction is begun outside the try, so a failure to begin it is not handled by
            // the catch below.
            NpgsqlTransaction trans = ConnectionHandler.getConnection().BeginTransaction();
            try
            {
                Ertekek whereVals = new Ertekek
                {
                    { "partnerazon",partner.Azonosito}
                };
                // The delete uses the partner parameter, while the existence check and the inserts
                // use item.Partner.
                DBCore.ExecuteDelete("partnertermekkedvezmeny", whereVals);

                foreach (PartnerEgyediTermekKedvezmeny item in kedvezmenyek)
                {
                    // The reader is closed before the update runs, and by the using block before the
                    // insert runs. An Npgsql connection allows only one open reader at a time.
                    using (NpgsqlDataReader npgsqlDataReader = DBCore.ExecuteSelect("*", "partnertermekkedvezmeny", "termekazon=" + item.Termek.Azonosito + " and partnerazon=" + item.Partner.Azonosito, noLimit: false, orderby: false))
                    {
                        if (npgsqlDataReader.Read())
                        {
                            npgsqlDataReader.Close();
                            Ertekek whereVals2 = new Ertekek
                            {
                                { "termekazon",item.Termek.Azonosito },
                                { "partnerazon",item.Partner.Azonosito }
                            };
                            // szazalek is not changed on this path.
                            DBCore.ExecuteUpdate("partnertermekkedvezmeny", new Ertekek("ar", item.Ar), whereVals2);
                            continue;
                        }
                    }
                    Ertekek storeVals = new Ertekek
                    {
                        { "termekazon",item.Termek.Azonosito},
                        { "partnerazon",item.Partner.Azonosito},
                        { "ar",item.Ar},
                        { "szazalek",item.Szazalek}
                    };
                    DBCore.ExecuteInsert("partnertermekkedvezmeny", storeVals);
                }
                trans.Commit();
            }
            catch (Exception)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw;
            }
        }

        /// <summary>
        /// Inserts each item in one transaction without deleting or checking existing rows first.
        /// Any failure rolls back all of them and rethrows.
        /// </summary>
        internal static void SaveKedvezmeny(List<PartnerEgyediTermekKedvezmeny> kedvezmenyek)
        {
            NpgsqlTransaction trans = ConnectionHandler.getConnection().BeginTransaction();
            try
            {
                foreach (PartnerEgyediTermekKedvezmeny item in kedvezmenyek)
                {
                    Ertekek storeVals = new Ertekek
                    {
                        { "termekazon",item.Termek.Azonosito },
                        { "partnerazon",item.Partner.Azonosito },
                        { "ar",item.Ar },
                        { "szazalek",item.Szazalek }
                    };
                    DBCore.ExecuteInsert("partnertermekkedvezmeny", storeVals);
                }
                trans.Commit();
            }
            catch (Exception)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw;
            }
        }

        /// <summary>
        /// Loads the partner's product prices. While the reader is open, each product is built with
        /// only its cikkszam. After the reader is disposed, each is replaced through
        /// GetTermekByCikkszam, so that lookup's queries never run during the read. Every item gets
        /// the passed partner object.
        /// </summary>
        internal static List<PartnerEgyediTermekKedvezmeny> GetPartnerTermekKedvezmeny(Partner partner)
        {
            List<PartnerEgyediTermekKedvezmeny> list = new List<PartnerEgyediTermekKedvezmeny>();
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("*", "partnertermekkedvezmeny left join termekek on termekek.azon = termekazon left join kedvezmenykategoriak on kedvezmenykategoriak.azon = termekek.kedvezmenykategoriaazon", " partnerazon=" + partner.Azonosito, noLimit: true, orderby: false))
            {
                while (reader.Read())
                {
                    Termek termek = new Termek
                    {
                        Cikkszam = reader["cikkszam"].ToString()
                    };
                    list.Add(new PartnerEgyediTermekKedvezmeny
                    {
                        Termek = termek,
                        Ar = (double)reader["ar"],
                        Partner = partner,
                        Szazalek = (bool)reader["szazalek"]
                    });
                }
            }
            foreach (PartnerEgyediTermekKedvezmeny item in list)
            {
                item.Termek = GetTermekByCikkszam(item.Termek.Cikkszam);
            }
            return list;
        }

        #endregion kedvezmeny

        #region RendelesGyartotol
        /// <summary>
        /// Deletes an order's lines and then the order row in one transaction. On failure it rolls
        /// back and throws a new Exception with the original message appended.
        /// </summary>
        internal static void DeleteRendelesGyartotol(RendelesGyartotol_OLD rendelesGyartotol)
        {
            NpgsqlTransaction trans = null;
            try
            {
                trans = ConnectionHandler.getConnection().BeginTransaction();
                DBCore.ExecuteDelete("rendelestetelek", new Ertekek("rendelesazon", rendelesGyartotol.Azonosito));
                DBCore.ExecuteDelete("rendelesekgyartotol", new Ertekek("azon", rendelesGyartotol.Azonosito));
                trans.Commit();
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw new Exception("A rendelés törlése nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// An Azonosito of -1 marks an order that is not stored yet; it is inserted and then
        /// receives its new id. Any other value updates the stored order.
        /// </summary>
        internal static void saveRendelesGyartotol(RendelesGyartotol_OLD rendeles)
        {
            if (rendeles.Azonosito == -1)
            {
                addRendelesGyartotol(rendeles);
            }
            else
            {
                updateRendelesGyartotol(rendeles);
            }
        }

        /// <summary>
        /// Updates datum and felhasznaloazon only, so partner and payment mode keep their stored
        /// values. The lines are deleted and written again through insertRendelesTetelek, which
        /// also saves a TermekTortenet for each catalogue product. Each save therefore adds history
        /// entries for every such line. Failures roll back and are wrapped by DBCore.DBEx.
        /// </summary>
        private static void updateRendelesGyartotol(RendelesGyartotol_OLD rendeles)
        {
            NpgsqlTransaction trans = null;
            try
            {
                trans = ConnectionHandler.getConnection().BeginTransaction();
                Ertekek ertekek = new Ertekek();
                ertekek.Add("datum", rendeles.Datum);
                ertekek.Add("felhasznaloazon", rendeles.Felhasznalo.Azonosito);
                Ertekek whereVals = new Ertekek();
                whereVals.Add("azon", rendeles.Azonosito);
                DBCore.ExecuteUpdate("rendelesekgyartotol", ertekek, whereVals);
                Ertekek ertekek2 = new Ertekek();
                ertekek2.Add("rendelesazon", rendeles.Azonosito);
                DBCore.ExecuteDelete("rendelestetelek", ertekek2);
                insertRendelesTetelek(rendeles.Azonosito, rendeles.Termekek);
                trans.Commit();
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw DBCore.DBEx("A rendelést nem sikerült felvenni az adatbázisba.", ex);
            }
        }

        private static void addRendelesGyartotol(RendelesGyartotol_OLD rendeles)
        {
            NpgsqlTransaction trans = null;
            try
            {
                trans = ConnectionHandler.getConnection().BeginTransaction();
                // The id is taken from the sequence before the insert, so the same number can be
                // used for both the order row and its lines. PostgreSQL does not roll back
                // sequence values, so a failed save leaves a gap in the numbering. The object
                // gets the new id only once the transaction is committed.
                int azon = DBCore.Scalar("SELECT nextval('rendeles_azonosito_seq') ");
                Ertekek ertekek = new Ertekek();
                ertekek.Add("partnerazon", rendeles.Partner.Azonosito);
                ertekek.Add("datum", rendeles.Datum);
                // Stored as a bool: true only for FizetesiMod.Atutalas.
                ertekek.Add("atutalassal", rendeles.FizetesiMod == FizetesiMod.Atutalas);
                ertekek.Add("felhasznaloazon", rendeles.Felhasznalo.Azonosito);
                ertekek.Add("azon", azon);
                DBCore.ExecuteInsert("rendelesekgyartotol", ertekek);
                insertRendelesTetelek(azon, rendeles.Termekek);
                trans.Commit();
                rendeles.Azonosito = azon;
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw DBCore.DBEx("A rendelést nem sikerült felvenni az adatbázisba.", ex);
            }
        }

        /// <summary>
        /// Inserts one rendelestetelek row per dictionary entry, inside the caller's transaction. A
        /// Termek with Azonosito -1 has its cikkszam, nev, gyarikod and unit stored on the line,
        /// with termekazon left NULL. A stored product is referenced by id only, with those columns
        /// NULL. For such a product, a RendelesGyartotol history entry with the quantity and
        /// MainWindow.CurrentApp.User is also saved.
        /// </summary>
        private static void insertRendelesTetelek(int rendelesAzon, Dictionary<Termek, double> miket)
        {
            foreach (KeyValuePair<Termek, double> item in miket)
            {
                Ertekek ertekek = new Ertekek();
                ertekek.Add("rendelesazon", rendelesAzon);
                ertekek.Add("mennyiseg", item.Value);
                if (item.Key.Azonosito == -1)
                {
                    ertekek.Add("termekazon", null);
                    ertekek.Add("cikkszam", item.Key.Cikkszam);
                    ertekek.Add("nev", item.Key.Megnevezes);
                    ertekek.Add("gyarikod", item.Key.GyariKod);
                    ertekek.Add("mennyisegiegysegazon", item.Key.MennyisegiEgyseg.Azonosito);
                }
                else
                {
                    ertekek.Add("termekazon", item.Key.Azonosito);
                    ertekek.Add("cikkszam", null);
                    ertekek.Add("nev", null);
                    ertekek.Add("gyarikod", null);
                    ertekek.Add("mennyisegiegysegazon", null);
                    TermekTortenet termekTortenet = new TermekTortenet(-1, item.Key, TermekTortenetEsemenyek.RendelesGyartotol, DateTime.Now, item.Value, MainWindow.CurrentApp.User, null, rendelesAzon.ToString(), null, null);
                    saveTermekTortenet(termekTortenet);
                }
                DBCore.ExecuteInsert("rendelestetelek", ertekek);
            }
        }

        /// <summary>
        /// Loads one order by id with no date, product or partner limits; the list is empty when
        /// the id is not found.
        /// </summary>
        internal static List<RendelesGyartotol_OLD> getRendelesGyartotol(int azon)
        {
            return getRendelesGyartotol(DateTime.MinValue, DateTime.MaxValue, null, azon, null);
        }

        /// <summary>
        /// Reads order lines joined to their order headers, newest order id first. Lines are
        /// grouped by rendelesazon into one RendelesGyartotol_OLD per order, and the list keeps
        /// orders in the order they were first seen. When termekAzonok is given, only matching
        /// lines are read, so the returned orders hold just those lines.
        /// </summary>
        internal static List<RendelesGyartotol_OLD> getRendelesGyartotol(DateTime tol, DateTime ig, List<int> termekAzonok, int rendelesazon, Partner szallito)
        {
            try
            {
                List<RendelesGyartotol_OLD> list = new List<RendelesGyartotol_OLD>();
                string termekWhere = string.Empty;
                if (termekAzonok != null)
                {
                    termekWhere = createWhereForTermekezaonok(termekAzonok);
                }
                // tol is moved a day back and ig a day forward, and both are compared strictly, so
                // the tol and ig dates themselves fall inside the range. DateTime.MinValue and
                // MaxValue are left as they are, because AddDays on them would throw
                // ArgumentOutOfRangeException.
                string where = "datum > '" + ((tol == DateTime.MinValue) ? tol : tol.AddDays(-1.0)).ToShortDateString() + "' AND datum < '" + ((ig == DateTime.MaxValue) ? ig : ig.AddDays(1.0)).ToShortDateString() + "' ";
                if (rendelesazon != -1)
                {
                    where = where + " AND rendelesazon = " + rendelesazon;
                }
                if (szallito != null)
                {
                    where = where + " AND partnerazon = " + szallito.Azonosito;
                }
                if (!string.IsNullOrEmpty(termekWhere))
                {
                    where = where + " AND (" + termekWhere + ")";
                }
                using (NpgsqlDataReader npgsqlDataReader = DBCore.ExecuteSelect("*", "rendelestetelek left join rendelesekgyartotol on rendelestetelek.rendelesazon = rendelesekgyartotol.azon", where, noLimit: true, orderby: false, "rendelesekgyartotol.azon desc"))
                {
                    Dictionary<int, RendelesGyartotol_OLD> rendelesek = new Dictionary<int, RendelesGyartotol_OLD>();
                    while (npgsqlDataReader.Read())
                    {
                        int azon = (int)npgsqlDataReader["rendelesazon"];
                        if (!rendelesek.ContainsKey(azon))
                        {
                            // Header fields come from the first line row of each order.
                            // atutalassal is read as a string, and any value other than 'N' gives
                            // Atutalas.
                            RendelesGyartotol_OLD rendeles = new RendelesGyartotol_OLD(azon, getPartnerByAzonosito((int)npgsqlDataReader["partnerazon"]), new Dictionary<Termek, double>(), (DateTime)npgsqlDataReader["datum"], ((string)npgsqlDataReader["atutalassal"] != "N") ? FizetesiMod.Atutalas : FizetesiMod.Keszpenz, getFelhasznaloByAzon((int)npgsqlDataReader["felhasznaloazon"]));
                            list.Add(rendeles);
                            rendelesek.Add(azon, rendeles);
                        }
                        Termek termek;
                        // A line with NULL termekazon holds a product outside the catalogue,
                        // rebuilt from the columns stored on the line; otherwise the product is
                        // loaded by id.
                        if (DBCore.ReadNull(npgsqlDataReader["termekazon"]) != null)
                        {
                            termek = GetTermekByAzon((int)npgsqlDataReader["termekazon"]);
                        }
                        else
                        {
                            termek = new Termek((string)npgsqlDataReader["cikkszam"], (string)npgsqlDataReader["nev"], (string)npgsqlDataReader["gyarikod"], GetMennyisegiEgysegByAzon((int)npgsqlDataReader["mennyisegiegysegazon"]));
                        }
                        double mennyiseg = (double)npgsqlDataReader["mennyiseg"];
                        rendelesek[azon].Termekek.Add(termek, mennyiseg);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("A rendelések listázása sikertelen", ex);
            }
        }
        #endregion RendelesGyartotol

        /// <summary>
        /// Lists products whose stock in the given warehouse is at or below its minimum and whose
        /// maximum is not 0. Services, gyartott and rejtett products are excluded, and the result
        /// is ordered by cikkszam. Each entry carries the quantity needed to reach the maximum,
        /// plus the supplier and price of the product's latest purchase. Errors are shown through
        /// MainWindow.HibaUzenet instead of being thrown. Varakoztatas.end sits in finally, so it
        /// follows start on every path.
        /// </summary>
        internal static List<HianyzoTermek> GetHianyzoTermekek(Raktar raktar, string szabadszavas = "")
        {
            List<HianyzoTermek> list = new List<HianyzoTermek>();
            try
            {
                Varakoztatas.start();
                // Doubles single quotes so the text stays inside the SQL literals below.
                if (szabadszavas != null) szabadszavas = szabadszavas.Replace("'", "''");
                // Stock, minimum and maximum are per-warehouse columns named by the warehouse id:
                // for id 3 the condition becomes k.r3 <= mm.rmin3 AND mm.rmax3 <> 0. The subquery
                // keeps, for each product, the purchase with the highest azon, and only when its
                // header is not torolt. In the free text, spaces become %, so 'a b' matches
                // megnevezes or any of e1 to e12 that contains a followed later by b, ignoring
                // case.
                using (NpgsqlDataReader npgsqlDataReader = DBCore.ExecuteSelect("*", @"termekek_keszlet_minmax as mm 
                                                              LEFT JOIN termekek ON mm.termekazon=termekek.azon 
                                                              LEFT JOIN keszlet_bnx k ON k.termekazon=termekek.azon
                                                              LEFT JOIN kedvezmenykategoriak as kk on kk.azon = termekek.kedvezmenykategoriaazon 
                                                              LEFT JOIN (SELECT bk.azon, termekazon, tenylegesbeszar, beszallito,datum FROM beszerzestorzs as bt 
	                                                                       LEFT JOIN beszerzesek bk ON bk.beszerzestorzsazon=bt.azon				      
                                                                         WHERE NOT bt.torolt AND bk.azon IN (SELECT MAX(azon) bszazon FROM beszerzesek GROUP BY termekazon) ) utolsobeszerzes ON utolsobeszerzes.termekazon=mm.termekazon",
                    "k.r" + raktar.Azonosito + " <= mm.rmin" + raktar.Azonosito + @" AND
                                                        mm.rmax" + raktar.Azonosito + @" <> 0 AND
                                                        szolgaltatas<>'Y' AND NOT gyartott AND NOT rejtett 
                                                       " + ((szabadszavas != "") ? (" AND (upper(termekek.megnevezes) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                                                        OR UPPER(e1) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                                                        OR UPPER(e2) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                                                        OR UPPER(e3) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                                                        OR UPPER(e4) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                                                        OR UPPER(e5) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                                                        OR UPPER(e6) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                                                        OR UPPER(e7) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                                                        OR UPPER(e8) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                                                        OR UPPER(e9) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                                                        OR UPPER(e10) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                                                        OR UPPER(e11) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                                                        OR UPPER(e12) LIKE upper('%" + szabadszavas.Replace(' ', '%') + @"%')
                            
                                                        )") : ""), noLimit: true, orderby: false, "cikkszam"))
                {
                    while (npgsqlDataReader.Read())
                    {
                        Termek termek = FillTermekData(npgsqlDataReader, true, null, true);
                        HianyzoTermek hianyzoTermek = new HianyzoTermek(termek);
                        decimal keszlet = (decimal)termek.Keszletek[raktar];
                        // The missing quantity is the maximum minus current stock: a maximum of 20
                        // and a stock of 4 give 16.
                        hianyzoTermek.HianyzoMennyiseg = termek.minMaxKeszletek[raktar].max - keszlet;
                        hianyzoTermek.UtolsoBeszallito = npgsqlDataReader["beszallito"].ToString();
                        decimal utolsoBeszar;
                        // A NULL or unparsable value leaves utolsoBeszar at 0, because TryParse
                        // sets it to 0 on failure. Parsing follows the current culture.
                        decimal.TryParse(npgsqlDataReader["tenylegesbeszar"].ToString(), out utolsoBeszar);
                        hianyzoTermek.UtolsoBeszar = utolsoBeszar;
                        list.Add(hianyzoTermek);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The list may already hold entries read before the failure, and those are
                // returned.
                MainWindow.HibaUzenet("A lista lekérdezése nem sikerült: " + ex.Message);
                return list;
            }
            finally
            {
                Varakoztatas.end();
            }
        }
    }
}
