/*
 * Loads the stored printed image of an invoice and records stock intake, product creation and
 * serial numbers through the `DBCore` helpers. `GetNyomtatottSzamla` switches to the connection
 * for the invoice's closing period. It rebuilds the invoice from the `nyomtatottszamlak`,
 * `nyomtatottszamlatetelek` and `nyomtatottosszegzesek` rows, then switches back. The
 * `TermekBevetelezes` overloads all lead into one method: it may save an incoming invoice,
 * registers one `beszerzestorzs` header, then processes each `Beszerzes` line against pending
 * orders, stock and serial numbers. Where a method takes `belsohivas`, true means the caller
 * controls the transaction, so no `BeginTransaction`, `Commit` or `Rollback` happens there.
 * `TermeketFelvesz` reserves a product id from a sequence before inserting, and that id may also
 * become the item number.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BelsaVia
{
    public partial class Adattar
    {

        /// <summary>
        /// Builds the invoice from the snapshot tables written at print time, not from current
        /// product or partner data; only the shipping-visibility flag comes from the live `szamla`.
        /// Any failure other than a missing image is wrapped by `DBCore.DBEx`.
        /// </summary>
        internal static NyomtatottSzamla GetNyomtatottSzamla(Szamla szamla)
        {
            try
            {
                // Every query below runs against the connection chosen for `szamla.Zaras`; the
                // `finally` block switches back on every exit path, thrown exceptions included.
                DBCore.ConnectionHandler.ChangeConnectionToZart(szamla.Zaras);
                SzamlaNyelv nyelv = new SzamlaNyelv();
                NyomtatottSzamla result = null;
                // An id of 0 selects the language by `szamla.Nyelv.NyelvNeve`. A null name becomes
                // an empty string, and each single quote is doubled so the literal stays valid,
                // e.g. `O'x` becomes `O''x`.
                if (szamla.Azonosito == 0)
                {
                    using (NpgsqlDataReader dr = DBCore.ExecuteSelect("szamlanyelvek", " nyelvneve = '" + (szamla.Nyelv.NyelvNeve ?? string.Empty).Replace("'", "''") + "'", true))
                    {
                        if (!dr.Read())
                        {
                            throw new DatabaseException("A szamlanyelv nem olavsható ki név alapján!");
                        }
                        nyelv = CreateSzamlanyelvFromDr(dr);
                    }
                }
                else
                {
                    // For a saved invoice, the subquery takes the language name stored with its
                    // printed row, so a reprint keeps the language it was first printed in.
                    using (NpgsqlDataReader dr = DBCore.ExecuteSelect("szamlanyelvek", " nyelvneve = (SELECT nyelv FROM nyomtatottszamlak WHERE szamlaazon='" + szamla.Azonosito + "')", true))
                    {
                        if (!dr.Read())
                        {
                            throw new DatabaseException("A szamlanyelv nem olavsható ki számla azonosító alapján: " + szamla.Azonosito);
                        }
                        nyelv = CreateSzamlanyelvFromDr(dr);
                    }
                }
                // A missing header row raises `SzamlaKepNemTalalhatoException`. The first `catch`
                // rethrows it unchanged, so callers can tell a missing image from other database
                // errors.
                using (NpgsqlDataReader dr = DBCore.ExecuteSelect("nyomtatottszamlak", " szamlaazon = " + szamla.Azonosito, true))
                {
                    if (!dr.Read())
                    {
                        throw new SzamlaKepNemTalalhatoException(szamla.Azonosito);
                    }
                    // These issuer columns are cast straight to string, so each must be non-NULL;
                    // a DBNull value makes the cast throw `InvalidCastException`. The three
                    // contact fields go through `ReadNullHelyettUresStr` instead.
                    SzamlaKiallito kiallito = new SzamlaKiallito((string)dr["kiallitonev"], (string)dr["kiallitoorszag"], (string)dr["kiallitoirszam"],
                            (string)dr["kiallitovaros"], (string)dr["kiallitoutcahazszam"], (string)dr["kiallitokozteruletjellege"], (string)dr["kiallitohazszam"],
                            (string)dr["kiallitoepulet"],
                            (string)dr["kiallitoemelet"],
                            (string)dr["kiallitoajto"],
                            (string)dr["kiallitoadoszam"],
                            (string)dr["kiallitoszamlavezeto"],
                            (string)dr["kiallitoszamlaszam"],
                            (string)dr["kiallitoadoszameu"])
                    {
                        Emailcim = (string)DBCore.ReadNullHelyettUresStr(dr["email"]),
                        Telefonszam = (string)DBCore.ReadNullHelyettUresStr(dr["telefon"]),
                        Weblapcim = (string)DBCore.ReadNullHelyettUresStr(dr["weblap"]),
                    };
                    // `alanyiadomentes` counts as true only when it equals "Y" exactly. `afatipus`
                    // must hold a name that `EnumHelper<AdoalanyAFATipus>.ParseEnum` accepts.
                    Vevo vevo = new Vevo((string)dr["vevonev"],
                            (string)dr["vevovaros"], (string)dr["vevoutcahazszam"], (string)dr["vevoirszam"], (string)dr["vevoadoszam"],
                            (string)DBCore.ReadNullHelyettUresStr(dr["szallitasiCegnev"]), (string)DBCore.ReadNullHelyettUresStr(dr["szallitasiNev"]), (string)DBCore.ReadNullHelyettUresStr(dr["szallitasiVaros"]), (string)DBCore.ReadNullHelyettUresStr(dr["szallitasiIrszam"]), (string)DBCore.ReadNullHelyettUresStr(dr["szallitasiUtca"]),
                            (string)dr["alanyiadomentes"] == "Y", EnumHelper<AdoalanyAFATipus>.ParseEnum((string)dr["afatipus"]), (string)dr["vevotelefon"])
                    {
                        // This flag is taken from the caller's live `Vevo`, not from the stored
                        // row.
                        Szallitasiadatmegjelenhet = szamla.Vevo.SzallitasicimMegjelenhet
                    };

                    // The payment method, fulfilment, issue and due dates, and the text and
                    // numeric sequence values are read as stored. A NULL in any of them fails its
                    // cast.
                    SorszamFmTdFhK szk = new SorszamFmTdFhK((string)dr["fizmod"], (DateTime)dr["teljesites"], (DateTime)dr["kelt"],
                            (DateTime)dr["fizhatarido"], (string)dr["sorszam"], (int)dr["sorszamszam"]);
                    Osszegzes osszegzes = new Osszegzes(new List<OsszegzesTetel>(), (double)dr["ossznettoertek"],
                        (double)dr["osszengedmenyertek"], (double)dr["osszengedmenyszazalek"], (double)dr["osszfizetendo"], (double)dr["osszadoalap"], (double)dr["osszafa"], (int)dr["oldalszam"]);
                    // `maspenznemertek` becomes 0 when the column is NULL and is cast to double
                    // otherwise. The print type text is mapped by `GetNyomtatasTipusFromStr`.
                    result = new NyomtatottSzamla((int)dr["szamlakinezet"], kiallito, vevo, szk, new List<MegjelenitettSzamlaTetel>(),
                               osszegzes, (string)DBCore.ReadNull(dr["megjegyzes"]), (string)DBCore.ReadNull(dr["extramegjegyzes"]),
                        (int)dr["tizedesjegyek"], GetPenznemByAzon((int)dr["penznemazon"]), nyelv, (int)dr["nyomtatandoosszpeldany"], GetNyomtatasTipusFromStr((string)dr["nyomtatastipus"]), (string)DBCore.ReadNullHelyettUresStr(dr["maspenznem"]), DBCore.ReadNull(dr["maspenznemertek"]) == null ? 0 : (double)dr["maspenznemertek"]);
                    result.SzamlaVegiMegjegyzesKoversege = (bool)dr["szamlavegimegjegyzeskoversege"];
                    result.SzamlaVegiMegjegyzesNagysaga = (int)dr["szamlavegimegjegyzesnagysaga"];
                    result.SzamlaVegiMegjegyzesSorHossza = (int)dr["szamlavegimegjegyzessorhossza"];
                    // The stored text must be a member name of `SzamlaTetelNyomtatasiTipus`.
                    // `Enum.Parse` is case-sensitive here and throws for anything else, and that
                    // error is then wrapped by `DBEx`.
                    result.SzamlaTetelNyomtatasiTipus = (SzamlaTetelNyomtatasiTipus)Enum.Parse(typeof(SzamlaTetelNyomtatasiTipus), (string)DBCore.ReadNullHelyettUresStr(dr["szamlatetelnyomtatasitipus"]));
                }
                // Lines and the summary breakdown are loaded after the header reader is disposed.
                // They are still read from the closing-period connection, because the `finally`
                // block has not run yet.
                result.Szamlatetelek = GetNyomtatottSzamlaTetelek(szamla.Azonosito);
                result.Osszegzes.OsszegzesLista = GetNyomtatottOsszegzesTetelek(szamla.Azonosito);
                return result;
            }
            catch (SzamlaKepNemTalalhatoException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw DBCore.DBEx("A számla nyomtatási képe nem olvasható ki az adatbázisból", e);
            }
            finally
            {
                DBCore.ConnectionHandler.ChangeConnectionToCurrent();
            }
        }

        /// <summary>
        /// Compares against the lower-cased enum names with an exact match. For example, "a4es"
        /// gives `A4es`, but "A4es", an unknown value or null falls through to `Egyszerusitett`.
        /// </summary>
        private static NyomtatasTipus GetNyomtatasTipusFromStr(string tipus)
        {
            if (tipus == NyomtatasTipus.A4es.ToString().ToLower())
            {
                return NyomtatasTipus.A4es;
            }
            if (tipus == NyomtatasTipus.BlokkNyomtatas.ToString().ToLower())
            {
                return NyomtatasTipus.BlokkNyomtatas;
            }
            return NyomtatasTipus.Egyszerusitett;
        }

        /// <summary>
        /// Reads the printed lines for one invoice in the order the reader returns them, and maps
        /// each row to a `MegjelenitettSzamlaTetel`. No matching rows gives an empty list, not an
        /// exception.
        /// </summary>
        private static List<MegjelenitettSzamlaTetel> GetNyomtatottSzamlaTetelek(int szamlaAzon)
        {
            List<MegjelenitettSzamlaTetel> result = new List<MegjelenitettSzamlaTetel>();
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("nyomtatottszamlatetelek", " szamlaazon = " + szamlaAzon, true))
            {

                while (dr.Read())
                {
                    result.Add(new MegjelenitettSzamlaTetel((int)dr["sorszam"], (string)dr["cikkszam"], (string)dr["megnevezes"], (string)DBCore.ReadNullHelyettUresStr(dr["vtszszj"]),
                    (double)dr["mennyiseg"], (string)dr["mennyegyseg"], (double)dr["nettoegysegar"],
                    (double)dr["nettoeredetilistaar"], (double)dr["kedvezmeny"], (double)dr["nettoertek"], (string)dr["afastr"],
                    (double)dr["afa"], (double)dr["afaertek"], (double)dr["bruttoertek"], (string)dr["megjegyzes"],
                    (double)dr["bruttoegysegar"], (int)dr["szamlatetelazon"], (double)dr["termekdijeredeti"],
                    (double)dr["bruttoeredetilistaar"], (string)DBCore.ReadNullHelyettUresStr(dr["gyarikod"]), (string)DBCore.ReadNullHelyettUresStr(dr["vonalkod"])));
                }
            }
            return result;
        }

        /// <summary>
        /// Each `nyomtatottosszegzesek` row carries a VAT rate with its net, discount, VAT and
        /// gross totals, and becomes one `OsszegzesTetel`. No rows gives an empty list.
        /// </summary>
        private static List<OsszegzesTetel> GetNyomtatottOsszegzesTetelek(int szamlaAzon)
        {
            List<OsszegzesTetel> result = new List<OsszegzesTetel>();
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("nyomtatottosszegzesek", " szamlaazon = " + szamlaAzon, true))
            {
                while (dr.Read())
                {
                    result.Add(new OsszegzesTetel((double)dr["afakulcs"], (double)dr["nettoertek"],
                        (double)dr["engedmeny"], (double)dr["nettoosszesen"],
                        (double)dr["afaosszesen"], (double)dr["bruttoertek"]));
                }
            }
            return result;
        }

        /// <summary>
        /// Finds products with a positive id that are not services and have no `beszerzesek` row.
        /// It books each one into the first warehouse with zero quantity and zero prices, in
        /// forints, as the current user, all under one header. The final call passes `belsohivas`
        /// true, so no transaction is opened for this run.
        /// </summary>
        internal static void TermekNullasBevetelezese()
        {
            using (NpgsqlDataReader dr = DBCore.Query("SELECT azon from termekek WHERE azon not in( select distinct termekazon from beszerzesek ) AND szolgaltatas='N' AND azon>0"))
            {
                // `GetRaktarak(false)[0]` throws `ArgumentOutOfRangeException` when no warehouse
                // is returned. The same lookup is repeated for every line.
                BeszerzesTorzs torzs = new BeszerzesTorzs(MainWindow.CurrentApp.User, DateTime.Now, GetRaktarak(false)[0], Penznem.Forint);
                while (dr.Read())
                {
                    Termek termek = new Termek()
                    {
                        Azonosito = (int)dr["azon"]
                    };

                    Beszerzes besz = new Beszerzes(termek, DateTime.Now, GetRaktarak(false)[0], 0, 0, 0, "Nullás bevételezés", string.Empty, MainWindow.CurrentApp.User, Penznem.Forint);
                    torzs.Add(besz);
                }
                TermekBevetelezes(torzs, true, true);
            }
        }
        /// <summary>
        /// Maps every warehouse from `GetRaktarak(false)` to false. `Dictionary.Add` throws if two
        /// returned warehouses compare equal as keys.
        /// </summary>
        private static Dictionary<Raktar, bool> RaktarKezelesNullazasa()
        {
            Dictionary<Raktar, bool> dict = new Dictionary<Raktar, bool>();
            foreach (Raktar raktar in GetRaktarak(false))
            {
                dict.Add(raktar, false); //raktar, kezelesben
            }
            return dict;
        }
        /// <summary>
        /// Records an inventory correction as a header with no incoming invoice, plus one
        /// `beszerzesek` row per line. Unlike `TermekBevetelezes`, it does not touch pending
        /// orders, stock or serial numbers, and it opens no transaction itself.
        /// </summary>
        internal static void LeltariKorrekciotRogzit(BeszerzesTorzs torzs)
        {
            try
            {
                // -1 is the same "no linked incoming invoice" value that `TermekBevetelezes` uses
                // when `bejovo` is null.
                int bejovoSzamlaAzon = -1;
                torzs.BejovoSzamlaAzon = bejovoSzamlaAzon;
                BeszerzesTorzsetRegisztral(torzs);
                foreach (Beszerzes besz in torzs.Beszerzesek)
                {
                    try
                    {
                        besz.Azonosito = BeszerzestRegisztral(besz, torzs.Azonosito);
                    }
                    catch (Exception e)
                    {
                        throw DBCore.DBEx("A beszerzés regisztrálása sikertelen", e);
                    }

                }
            }
            catch (Exception e)
            {
                throw DBCore.DBEx("A leltári korrekció regisztrálása sikertelen", e);
            }
        }

        /// <summary>
        /// Intake without an incoming invoice. It runs in its own transaction, and negative
        /// quantities are rejected.
        /// </summary>
        internal static void TermekBevetelezes(BeszerzesTorzs torzs)
        {
            TermekBevetelezes(torzs, null, false);
        }

        /// <summary>
        /// Intake without an incoming invoice, letting the caller choose transaction ownership and
        /// whether negative quantities are rejected.
        /// </summary>
        internal static void TermekBevetelezes(BeszerzesTorzs torzs, bool belsohivas, bool negativKeszletetFigyel = true)
        {
            TermekBevetelezes(torzs, null, belsohivas, negativKeszletetFigyel);
        }


        /// <summary>
        /// With `belsohivas` false, the invoice, the header and every line commit or roll back
        /// together. A failing line is wrapped by `DBEx` twice: once per line and once for the
        /// whole intake.
        /// </summary>
        internal static void TermekBevetelezes(BeszerzesTorzs torzs, SzamlaBejovo bejovo, bool belsohivas, bool negativKeszletetFigyel = true)
        {
            NpgsqlTransaction tr = null;
            try
            {
                if (!belsohivas)
                {
                    tr = ConnectionHandler.getConnection().BeginTransaction();
                }
                int bejovoSzamlaAzon = -1;
                if (bejovo != null)
                {
                    // `SaveBejovoSzamla` returns the new invoice id through `out`, so the header
                    // is linked to it. Without an invoice, the header keeps -1.
                    Adattar.SaveBejovoSzamla(bejovo, out bejovoSzamlaAzon, true);
                }
                torzs.BejovoSzamlaAzon = bejovoSzamlaAzon;
                // The header is written before any line, because each line is stored with
                // `torzs.Azonosito`, which is set there.
                BeszerzesTorzsetRegisztral(torzs);
                foreach (Beszerzes besz in torzs.Beszerzesek)
                {
                    try
                    {
                        TermekBevetelezese(besz, torzs.Azonosito, negativKeszletetFigyel);
                    }
                    catch (Exception e)
                    {
                        throw DBCore.DBEx("A Bevételezés sikertelen", e);
                    }

                }
                if (!belsohivas)
                {
                    // Reached only after every line succeeded. The first failing line skips this
                    // and goes to the rollback below.
                    tr.Commit();
                }
            }
            catch (Exception e)
            {
                if (!belsohivas && tr != null)
                {
                    // `tr` stays null if `BeginTransaction` itself failed, so rollback is only
                    // attempted on a transaction that was opened.
                    tr.Rollback();
                }
                throw DBCore.DBEx("A beszerzés regisztrálása sikertelen", e);
            }
        }



        /// <summary>
        /// Handles one intake line: checks the quantity, offsets pending orders or creates the
        /// product, registers the purchase, updates stock and stores serial numbers. Zero quantity
        /// passes the negative check.
        /// </summary>
        private static void TermekBevetelezese(Beszerzes beszerzes, int torzsAzon, bool negativKeszletetFigyel = true)
        {
            if (negativKeszletetFigyel && beszerzes.Mennyiseg < 0)
            {
                throw new ArtException("Negatív készletet nem lehet bevételezni!");
            }
            // A positive id means an existing product. Otherwise the product is created first,
            // inside the caller's transaction.
            if (beszerzes.Termek.Azonosito > 0)
            {
                double rendelesAlatt = beszerzes.Termek.RendelesAlatt;

                double mennyiseg = beszerzes.Mennyiseg;
                // When the product has quantity on order, a `rendelestetelek` row with no order id
                // is inserted. It holds the negated smaller of received and ordered, e.g. 10
                // received with 4 on order inserts -4, and 3 received inserts -3.
                if (rendelesAlatt > 0)
                {
                    Ertekek ret = new Ertekek();
                    ret.Add("rendelesazon", null);
                    ret.Add("mennyiseg", -Math.Min(mennyiseg, rendelesAlatt));
                    ret.Add("termekazon", beszerzes.Termek.Azonosito);
                    ret.Add("cikkszam", null);
                    ret.Add("nev", null);
                    ret.Add("gyarikod", null);
                    ret.Add("mennyisegiegysegazon", null);
                    DBCore.ExecuteInsert("rendelestetelek", ret);
                }

            }
            else
            {
                // The id returned here is not stored. `BeszerzestRegisztral` looks up the id by
                // item number when `Cikkszam` is non-null.
                TermeketFelvesz(beszerzes.Termek, true);
            }

            // The purchase id must be set before `GyariszamMentese`, because every serial-number
            // row references it.
            beszerzes.Azonosito = BeszerzestRegisztral(beszerzes, torzsAzon);
            RaktarKeszletetFrissit(beszerzes);
            GyariszamMentese(beszerzes);
        }
        /// <summary>
        /// Spreads the received quantity over the product's `negativkeszletek` rows, each holding a
        /// negative quantity, until nothing is left. For example, receiving 5 against rows -3 and
        /// -4 writes 3, then 2. Rows with a negative `szamlatetelazon` are skipped and consume
        /// nothing.
        /// </summary>
        private static void StatisztikatNegativEladasbolHelyreallit(Beszerzes beszerzes)
        {
            double visszatolt = beszerzes.Mennyiseg;
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("negativkeszletek", $"termekazon={beszerzes.Termek.Azonosito} ", true))
            {
                while (dr.Read() && visszatolt > 0)
                {
                    double visszairando = (double)dr["mennyiseg"] * -1;
                    int szamlatetelazon = (int)dr["szamlatetelazon"];
                    if (visszatolt < visszairando)
                    {
                        visszairando = visszatolt;
                    }
                    if (szamlatetelazon >= 0)
                    {
                        StatisztikaAlapotBeszur(szamlatetelazon, beszerzes.Azonosito, visszairando, false);
                        visszatolt -= visszairando;
                    }
                }
            }
        }
        /// <summary>
        /// Inserts one `gyariszamok` row per serial number, and a null list does nothing. The first
        /// failing insert is replaced by a message naming that serial. Rows already inserted remain
        /// unless the surrounding transaction rolls back.
        /// </summary>
        private static void GyariszamMentese(Beszerzes beszerzes)
        {
            if (beszerzes.Gyariszamok != null)
            {
                foreach (string s in beszerzes.Gyariszamok)
                {
                    try
                    {
                        Ertekek ert = new Ertekek();
                        ert.Add("beszerzesazon", beszerzes.Azonosito);
                        ert.Add("gyariszam", s);
                        DBCore.ExecuteInsert("gyariszamok", ert);
                    }
                    catch (Exception)
                    {
                        throw new Exception("A " + s + " gyári szám regisztrálása nem sikerült! Lehetséges, hogy már szerepel az adatbázisban ez a gyáriszám!");
                    }
                }
            }
        }

        /// <summary>
        /// Removes the purchase's stored serial numbers and writes the current list, inside a
        /// transaction opened here. Any failure rolls back and rethrows, and a null list commits
        /// without changes.
        /// </summary>
        internal static void GyariSzamokatModosit(Beszerzes beszerzes)
        {
            NpgsqlTransaction tr = null;
            tr = ConnectionHandler.getConnection().BeginTransaction();
            try
            {
                if (beszerzes.Gyariszamok != null)
                {
                    foreach (string s in beszerzes.Gyariszamok)
                    {
                        try
                        {
                            DBCore.ExecuteDelete("gyariszamok", new Ertekek("beszerzesazon", beszerzes.Azonosito));
                            GyariszamMentese(beszerzes);
                        }
                        catch (Exception)
                        {
                            throw new Exception("A " + s + " gyári szám regisztrálása nem sikerült! Lehetséges, hogy már szerepel az adatbázisban ez a gyáriszám!");
                        }
                    }
                }
                tr.Commit();
            }
            catch (Exception e)
            {
                tr.Rollback();
                throw e;
            }
        }




        /// <summary>
        /// Returns the serial numbers stored for one purchase, or an empty list if none exist. Any
        /// error is replaced by a generic message without the original exception attached.
        /// </summary>
        private static List<string> GetGyariSzamok(Beszerzes besz)
        {
            try
            {
                List<string> gyariSzamok = new List<string>();
                using (NpgsqlDataReader dr = DBCore.ExecuteSelect("*", "gyariszamok", " beszerzesazon =" + besz.Azonosito.ToString(), true, false))
                {
                    while (dr.Read())
                    {
                        gyariSzamok.Add((string)dr["gyariszam"]);
                    }
                }
                return gyariSzamok;
            }
            catch (Exception)
            {
                throw new Exception("A gyári számok lekérdezése nem sikerült!");
            }
        }

        /// <summary>
        /// Creates the product row, then one `termekgyartott` row per component with its quantity,
        /// all in one transaction. The inner call passes `belsohivas` true so it does not open a
        /// second transaction. A failure appends the original message to the thrown text.
        /// </summary>
        internal static void TermeketFelvesz(TermekGyartott termek)
        {
            NpgsqlTransaction tr = null;
            try
            {
                tr = ConnectionHandler.getConnection().BeginTransaction();
                int termekAzon = TermeketFelvesz(termek, true);

                foreach (KeyValuePair<Termek, double> kvp in termek.Osszetevok)
                {
                    Ertekek ert = new Ertekek();
                    ert.Add("termekazon", termekAzon);
                    ert.Add("osszetevoazon", kvp.Key.Azonosito);
                    ert.Add("mennyiseg", kvp.Value);
                    DBCore.ExecuteInsert("termekgyartott", ert);
                }
                tr.Commit();
            }
            catch (Exception ex)
            {
                if (tr != null)
                {
                    tr.Rollback();
                }
                throw new Exception("Gyártott termék létrehozása sikertelen!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Services are handed to `AddSzolgaltatas` before any transaction or sequence use. For
        /// other products, the id is taken from `termekek_azon_seq` first so it can also serve as
        /// item number and discount category id.
        /// </summary>
        internal static int TermeketFelvesz(Termek termek, bool belsohivas = false)
        {
            NpgsqlTransaction tr = null;
            try
            {
                if (termek is Szolgaltatas)
                {
                    return AddSzolgaltatas((Szolgaltatas)termek);
                }
                if (!belsohivas)
                {
                    tr = ConnectionHandler.getConnection().BeginTransaction();
                }
                bool autoCikkszamGeneralas = false;
                int nextTermekAzon = DBCore.Scalar("SELECT nextval('termekek_azon_seq')");
                // An empty item number is replaced by the new id, e.g. id 1234 gives "1234", and
                // the prefix counters below are then left alone. A null item number is not equal
                // to `string.Empty` and is kept.
                if (termek.Cikkszam == string.Empty)
                {
                    termek.Cikkszam = nextTermekAzon + "";
                    autoCikkszamGeneralas = true;

                }
                // A category id of "-1" gets the new product id as its own id and is saved before
                // the product row, which references it.
                if (termek.KedvezmenyKategoria.Azonosito == "-1")
                {
                    termek.KedvezmenyKategoria.Azonosito = nextTermekAzon + "";
                    SaveKedvezmenyKategoria(termek.KedvezmenyKategoria);
                }
                Ertekek ertekek = new Ertekek();
                ertekek.Add("azon", nextTermekAzon);
                ertekek.Add("cikkszam", termek.Cikkszam);
                // An empty factory code is stored as NULL, so empty codes never occupy a value in
                // that column.
                ertekek.Add("gyarikod", string.Empty.Equals(termek.GyariKod) ? null : termek.GyariKod);
                ertekek.Add("garancia", termek.Garancia);
                ertekek.Add("megnevezes", termek.Megnevezes);
                ertekek.Add("fenykep", termek.Fenykep);
                ertekek.Add("fenykep2", termek.Fenykep2);
                ertekek.Add("listaar", termek.Listaar.Kerekitetlen);
                ertekek.Add("termekdij", termek.Termekdij);
                ertekek.Add("tajekoztatoar1", termek.InternetesAr);
                ertekek.Add("akciosar", termek.AkciosAr);
                ertekek.Add("kedvezmenykategoriaazon", termek.KedvezmenyKategoria.Azonosito);
                ertekek.Add("afabesorolasazon", termek.AfaBesorolas.Azonosito);
                ertekek.Add("vonalkod", termek.Vonalkod);
                ertekek.Add("akcios", termek.Akcios);
                ertekek.Add("nettoarrogzitett", termek.NettoArARogzitett);
                ertekek.Add("vtszszj", termek.Vtszszj);
                ertekek.Add("minkeszlet", termek.MinKeszlet);
                ertekek.Add("maxkeszlet", termek.MaxKeszlet);
                // This check runs after the sequence value is taken and a category may already be
                // saved. When this method owns the transaction, the catch rolls those writes back.
                if (termek.MennyisegiEgyseg == null)
                {
                    throw new Exception("A termékhez mennyiségi egység megadása kötelező!");
                }
                ertekek.Add("mennyisegiegysegazon", termek.MennyisegiEgyseg.Azonosito);
                ertekek.Add("webaruhazbamehet", termek.WebaruhazbaMehet);
                ertekek.Add("gyartott", (termek is TermekGyartott));

                // Custom properties go to columns `e1`, `e2` and so on by position, e.g. three
                // values fill `e1` to `e3`.
                for (int i = 0; i < termek.EgyeniTulajdonsagok.Length; i++)
                {
                    ertekek.Add("e" + (i + 1), termek.EgyeniTulajdonsagok[i]);
                }


                DBCore.ExecuteInsert("termekek", ertekek);

                // A `keszlet_bnx` row is added only if none exists yet for this id.
                if (DBCore.Scalar("SELECT COUNT(*) FROM keszlet_bnx WHERE termekazon=" + nextTermekAzon) == 0)
                {
                    DBCore.ExecuteInsert("keszlet_bnx", new Ertekek("termekazon", nextTermekAzon));
                }
                // For a typed item number, each prefix must be strictly shorter than the number
                // and start it. The rest must parse as an integer at least equal to the stored
                // counter. For example, prefix "AB" at 10 with "AB15" saves 16, while "AB7", "ABx"
                // or plain "AB" change nothing. A later matching prefix overwrites an earlier one.
                if (!autoCikkszamGeneralas)
                {
                    BindingList<CikkszamElotag> cikkSzam = getCikkszamSorszamok();
                    int legnagyobbSorszam = 0;
                    string legnagyobbSorszamElotag = "";
                    foreach (CikkszamElotag sorszam in cikkSzam)
                    {
                        string termekCikkszam = ertekek["cikkszam"] + "";
                        if (termekCikkszam.Length <= sorszam.Elotag.Length)
                        {
                            continue;
                        }
                        if (sorszam.Elotag != termekCikkszam.Substring(0, sorszam.Elotag.Length))
                        {
                            continue;
                        }
                        string szamokString = termekCikkszam.Substring(sorszam.Elotag.Length, termekCikkszam.Length - sorszam.Elotag.Length);
                        try
                        {
                            int beirtSorszam = System.Convert.ToInt32(szamokString);
                            if (sorszam.Sorszam <= beirtSorszam)
                            {
                                legnagyobbSorszam = beirtSorszam + 1;
                                legnagyobbSorszamElotag = sorszam.Elotag;
                            }
                        }
                        catch (Exception) { continue; }

                    }
                    if (legnagyobbSorszam != 0)
                    {
                        saveCikkszam(legnagyobbSorszamElotag, legnagyobbSorszam);
                    }
                }

                if (!belsohivas)
                {
                    tr.Commit();
                }
                return nextTermekAzon;
            }
            catch (Exception e)
            {
                if (tr != null && !belsohivas)
                {
                    tr.Rollback();
                }
                throw DBCore.DBEx("A termék nem vehető fel\n", e);
            }
        }


        private static void BeszerzesTorzsetRegisztral(BeszerzesTorzs torzs, bool szamlabol = false)
        {
            // The header id comes from the sequence before the insert. `sorszam` is not part of
            // the insert and is read back afterwards; if no row is found, `torzs.Sorszam` keeps
            // its previous value.
            torzs.Azonosito = DBCore.Scalar("SELECT nextval('beszerzestorzs_azon_seq')");
            Ertekek ert = new Ertekek();
            ert.Add("azon", torzs.Azonosito);
            ert.Add("datum", torzs.Datum);
            ert.Add("raktarazon", torzs.Raktar.Azonosito);
            ert.Add("bizonylatszam", torzs.BizonylatSzam);
            ert.Add("beszallito", torzs.Beszallito);
            ert.Add("felhasznaloazon", torzs.Felhasznalo.Azonosito);
            ert.Add("aminerkezett", torzs.AminErkezettABeszerzes);
            ert.Add("szamlabolbeszerzes", szamlabol);
            ert.Add("penznemazon", torzs.Penznem.Azonosito);
            ert.Add("penznemarfolyam", torzs.Penznem.Arfolyam);
            ert.Add("bejovoszamlaazon", torzs.BejovoSzamlaAzon);
            DBCore.ExecuteInsert("beszerzestorzs", ert);

            using (NpgsqlDataReader sorszamDr = DBCore.ExecuteSelect("sorszam", "beszerzestorzs", "azon = " + torzs.Azonosito, true))
            {
                if (sorszamDr.Read())
                {
                    torzs.Sorszam = (int)sorszamDr["sorszam"];
                }
            }
        }
        /// <summary>
        /// Inserts one `beszerzesek` row and a matching `Bevetelezes` history entry, and returns
        /// the row id from `termekarpeldany_azon_seq`. A non-null item number overwrites
        /// `Termek.Azonosito` with the id found for that number.
        /// </summary>
        private static int BeszerzestRegisztral(Beszerzes beszerzes, int torzsazon)
        {
            if (beszerzes.Termek.Cikkszam != null)
            {
                beszerzes.Termek.Azonosito = GetTermekAzonByCikkszam(beszerzes.Termek.Cikkszam);
            }
            int beszerzesNextAzon = DBCore.Scalar("SELECT nextval('termekarpeldany_azon_seq')");
            Ertekek ertekek = new Ertekek();
            ertekek.Add("azon", beszerzesNextAzon);
            ertekek.Add("termekazon", beszerzes.Termek.Azonosito);
            // A product without `Listaar` is stored with list price 0.
            ertekek.Add("listaar", (beszerzes.Termek.Listaar != null ? beszerzes.Termek.Listaar.Kerekitetlen : 0));
            ertekek.Add("termekdij", beszerzes.Termek.Termekdij);
            ertekek.Add("valutasar", beszerzes.ValutasAr);
            ertekek.Add("tenylegesbeszar", beszerzes.TenylegesBeszAr);
            ertekek.Add("mennyiseg", beszerzes.Mennyiseg);
            ertekek.Add("beszerzestorzsazon", torzsazon);


            DBCore.ExecuteInsert("beszerzesek", ertekek);
            // The history entry is timed with `DateTime.Now` rather than `torzs.Datum`, and it
            // uses the line's own user, voucher number and warehouse.
            TermekTortenet tortTermek = new TermekTortenet(-1, beszerzes.Termek, TermekTortenetEsemenyek.Bevetelezes, DateTime.Now, beszerzes.Mennyiseg, beszerzes.Felhasznalo, null, beszerzes.BizonylatSzam, beszerzes.Raktar);
            saveTermekTortenet(tortTermek);


            return beszerzesNextAzon;
        }
    }
}
