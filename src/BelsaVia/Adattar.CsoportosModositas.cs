/*
 * Runs bulk maintenance on the data store: it imports purchase changes from a tab-separated file,
 * applies one change to many products or partners with single UPDATE statements, rounds list
 * prices, computes a weighted average purchase price, and turns a customer's stock reservations
 * into an invoice. Most product updates follow one pattern. The selected products become a WHERE
 * clause, and an empty clause is replaced by the always-true " 4=4", so the statement then covers
 * every row of termekek. The enum value picks the SET text, and an unhandled value other than the
 * enum's default throws ArtException. Multi-step changes open a transaction on
 * ConnectionHandler.getConnection(-1), commit at the end, and roll back on any exception before
 * rethrowing it. Releasing reservations goes through FoglalastFelold, which returns each reserved
 * line to stock and then marks the reservations deleted; the remaining quantities are summed per
 * product and re-reserved as one new reservation.
 */
namespace BelsaVia
{
using System;
using Npgsql;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Collections;
using BelsaVia;

    public partial class Adattar
    {
        /// <summary>
        /// Reads the file row by row and parses five columns: purchase id (required), official
        /// price, actual price, document number and supplier. It collects the values per purchase
        /// and hands everything to BeszerzestModosit in one call after the loop. Example: the row
        /// "57\t1200\t\tB-1\t" gives purchase 57 an official price of 1200 and document number B-1,
        /// and records no actual price and no supplier.
        /// </summary>
        internal static void UpdateTermekekBeszerzesiArai(string fajl)
        {
            string inputfile = fajl;
            TabSepInput inputStream = null;
            // Each map gets an entry only for rows where that field was given, so
            // BeszerzestModosit sees a missing key rather than a zero or an empty string.
            var hivatalosBeszArok = new Dictionary<BelsaVia.Alaposztalyok.Beszerzes, double>();
            var tenylegesBeszArok = new Dictionary<BelsaVia.Alaposztalyok.Beszerzes, double>();
            var bizonylatszamok = new Dictionary<BelsaVia.Alaposztalyok.Beszerzes, string>();
            var beszallitok = new Dictionary<BelsaVia.Alaposztalyok.Beszerzes, string>();
            var osszesBeszerzes = new List<BelsaVia.Alaposztalyok.Beszerzes>();

            try
            {
                inputStream = new TabSepInput(inputfile);
                // This first read is overwritten by the loop's first read, so the file's first
                // line is skipped as a header.
                string[] sor = inputStream.SortOlvas();
                var info = (BelsaVia.Ablakok.AdatbazisMuveletek.ImportExportInformacio)MainWindow.CurrentApp.MDIShow(typeof(BelsaVia.Ablakok.AdatbazisMuveletek.ImportExportInformacio), "Új termékek bevételezése a következő fájlból: " + inputfile);

                int sorokszama = 0;
                int hibas = 0;
                while ((sor = inputStream.SortOlvas()) != null)
                {
                    // The count is taken before the blank-id check, so rows with an empty first
                    // column add to the total in the final message but never to hibas.
                    sorokszama++;

                    // Any exception in a row is caught below, counted in hibas and shown with its
                    // message, and the loop goes on with the next row. This includes
                    // IndexOutOfRangeException from a row with fewer than five columns.
                    try
                    {
                        if (sor[0] == "")
                        {
                            continue;
                        }

                        int azon = 0;
                        try
                        {
                            // int.Parse also throws OverflowException for numbers out of int
                            // range; that exception is not rewrapped and reaches the row catch
                            // with its own message.
                            azon = int.Parse(sor[0]);
                        }
                        catch (FormatException)
                        {
                            throw new FormatException("Azonosito nem szám!");
                        }

                        double hivatalosBeszerzesiar = 0;
                        if (sor[1] != string.Empty)
                        {
                            try
                            {
                                // double.Parse uses the current culture, so the decimal separator
                                // in the file must match the machine's setting.
                                hivatalosBeszerzesiar = double.Parse(sor[1]);
                            }
                            catch (FormatException)
                            {
                                throw new FormatException("Hivatalos beszerzési ár nem szám: " + azon.ToString());
                            }
                        }
                        double tenyleges = 0;
                        if (sor[2] != string.Empty)
                        {
                            try
                            {
                                tenyleges = double.Parse(sor[2]);
                            }
                            catch (FormatException)
                            {
                                throw new FormatException("Tenyleges beszerzési ár nem szám: " + azon.ToString());
                            }
                        }

                        string bizonylatszam = string.Empty;
                        if (sor[3] != string.Empty)
                        {
                            try
                            {
                                bizonylatszam = sor[3];
                            }
                            catch (Exception)
                            {
                                throw new FormatException("Bizonylatszam nem jó: " + azon.ToString());
                            }
                        }

                        string beszallito = string.Empty;
                        if (sor[4] != string.Empty)
                        {
                            try
                            {
                                beszallito = sor[4];
                            }
                            catch (Exception)
                            {
                                throw new FormatException("Beszallito nem jó: " + azon.ToString());
                            }
                        }

                        BelsaVia.Alaposztalyok.Beszerzes bes = GetBeszerzesTetelByAzon(azon);
                        // When the ID matches no purchase, bes is null and bes.Azonosito below
                        // throws. The row is then counted as faulty, but null has already been
                        // added to osszesBeszerzes.
                        osszesBeszerzes.Add(bes);
                        // A price of 0 is never recorded, whether the cell was empty or held 0, so
                        // this import cannot set a price to zero.
                        if (hivatalosBeszerzesiar != 0)
                        {
                            hivatalosBeszArok.Add(bes, hivatalosBeszerzesiar);
                        }
                        if (tenyleges != 0)
                        {
                            tenylegesBeszArok.Add(bes, tenyleges);
                        }
                        if (bizonylatszam != string.Empty)
                        {
                            bizonylatszamok.Add(bes, bizonylatszam);
                        }
                        if (beszallito != string.Empty)
                        {
                            beszallitok.Add(bes, beszallito);
                        }

                        // The success message is written only when every step above succeeded for
                        // this row.
                        info.info("Beszerzés:", bes.Azonosito.ToString(), "A beszerzés módosításának megadása szintaktikailag helyes volt.");

                    }
                    catch (Exception ex)
                    {
                        hibas++;
                        info.info("Beszerzés: ", "", ex.Message);
                    }
                }

                // Runs once after the whole file, with whatever was collected, even when every row
                // failed.
                BeszerzestModosit(osszesBeszerzes, bizonylatszamok, tenylegesBeszArok, hivatalosBeszArok, beszallitok);
                info.rendez();
                MainWindow.Sikerult(string.Format("Összesen {0} beszerzés módosítása lett megkísérelve.\nEbből nem kerültek módosításra (hibásak): {1}", sorokszama, hibas));
            }
            catch (System.IO.IOException ex)
            {
                // Only IOException is converted; other exceptions outside the row loop propagate
                // unchanged.
                throw new ArtException(ex.Message);
            }
            finally
            {
                // Errors from Close are swallowed so they cannot replace the result or an
                // exception already leaving the try block.
                if (inputStream != null)
                {
                    try
                    {
                        inputStream.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Finds one purchase by id through the general GetBeszerzesek search. It passes the widest
        /// filters: the full date range, all warehouses, empty text filters and -1 for two further
        /// arguments. It returns the first match, or null when there is none, so callers must
        /// handle null.
        /// </summary>
        internal static BelsaVia.Alaposztalyok.Beszerzes GetBeszerzesTetelByAzon(int azonosito)
        {
            List<BelsaVia.Alaposztalyok.Beszerzes> lista = GetBeszerzesek(DateTime.MinValue, DateTime.MaxValue, null, false, BelsaVia.Alaposztalyok.Raktar.OsszesRaktar, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, -1, -1, azonosito);
            if (lista.Count > 0)
            {
                return lista[0];
            }
            else
            {
                return null;
            }
        }

        internal static double GetBeszerzesiAtlagAr(BelsaVia.Alaposztalyok.Termek termek)
        {
            return GetBeszerzesiAtlagAr(termek.Azonosito);
        }

        /// <summary>
        /// Computes the quantity-weighted average actual purchase price over all purchases of the
        /// product, as sum(tenylegesbeszar*mennyiseg)/sum(mennyiseg). Example: 2 units at 100 and 3
        /// units at 200 give 800/5 = 160.
        /// </summary>
        internal static double GetBeszerzesiAtlagAr(int termekazon)
        {
            try
            {
                using (NpgsqlDataReader beszar = DBCore.ExecuteSelect("sum(tenylegesbeszar*mennyiseg) as beszar,sum(mennyiseg) as mennyiseg", "beszerzesek", "termekazon = " + termekazon, true, false))
                {
                    if (beszar.Read())
                    {
                        // When the total quantity is zero, the division is skipped and the summed
                        // value is returned unchanged, 0 included.
                        if ((double)beszar["mennyiseg"] == 0)
                        {
                            return (double)beszar["beszar"] != 0 ? (double)beszar["beszar"] : 0;
                        }
                        return (double)beszar["beszar"] / (double)beszar["mennyiseg"];
                    }
                }
            }
            catch
            {
                // With no matching rows both sums are NULL, and casting DBNull to double throws
                // InvalidCastException, which is caught here; the result is then 0. Any query
                // error also yields 0.
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Only the first matching header id is taken, and the full header is then loaded by
        /// GetBeszerzesTorzs. An invoice with no linked purchase throws.
        /// </summary>
        internal static BelsaVia.Alaposztalyok.BeszerzesTorzs GetBeszerzesByBejovoSzamlaAzon(int szamlaazon)
        {
            int azon = -1;
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("azon", "beszerzestorzs", "bejovoszamlaazon=" + szamlaazon, true))
            {
                if (reader.Read())
                {
                    azon = (int)reader["azon"];
                }
            }
            // The receipt is read after the reader is closed: read inside it, its query failed (a
            // command already in progress).
            if (azon != -1) return GetBeszerzesTorzs(-1, azon);
            throw new Exception("Nincs ehhez tartozó beszerzés!");
        }

        /// <summary>
        /// Sets a yes/no property on the selected products: akcios stores 'Y' or 'N' text, while
        /// the other three properties are written as SQL booleans.
        /// </summary>
        internal static void csopMod(BelsaVia.termekTulajdonsagokModositasai mod, List<BelsaVia.Alaposztalyok.Termek> termekek)
        {
            string wherestr = BuildWhereStrForGetTermekek(termekek);
            if (wherestr == string.Empty)
            {
                // " 4=4" is always true, so an empty selection makes the UPDATE change every
                // product. The other product updates in this file replace an empty selection the
                // same way.
                wherestr = " 4=4";
            }

            switch (mod)
            {
                case termekTulajdonsagokModositasai.neLegyenAkcios:
                    DBCore.ExecuteUpdate("termekek", "akcios = 'N'", wherestr);
                    break;
                case termekTulajdonsagokModositasai.legyenAkcios:
                    DBCore.ExecuteUpdate("termekek", "akcios = 'Y'", wherestr);
                    break;
                case termekTulajdonsagokModositasai.webaruhazbamenjen:
                    DBCore.ExecuteUpdate("termekek", "webaruhazbamehet = true", wherestr);
                    break;
                case termekTulajdonsagokModositasai.webaruhazbanemenjen:
                    DBCore.ExecuteUpdate("termekek", "webaruhazbamehet = false", wherestr);
                    break;
                case termekTulajdonsagokModositasai.Leltarozando:
                    DBCore.ExecuteUpdate("termekek", "leltarozando = true", wherestr);
                    break;
                case termekTulajdonsagokModositasai.NemLeltarozando:
                    DBCore.ExecuteUpdate("termekek", "leltarozando = false", wherestr);
                    break;
                default:
                    // The enum's default value is accepted as "no change" and does nothing; any
                    // other value not handled above throws.
                    if (mod != default(termekTulajdonsagokModositasai))
                    {
                        throw new ArtException("Nem módosítható a termék argumentum nélkül így: " + mod.ToString());
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets one price column to 0 for the selected products. Only columns that
        /// convertToAttribute maps are allowed; any other property throws before the update runs.
        /// </summary>
        internal static void csopMod(BelsaVia.termekTulajdonsagokModositasai mod, List<BelsaVia.Alaposztalyok.Termek> termekek, termekTulajdonsagok termekTulajdonsag)
        {
            string wherestr = BuildWhereStrForGetTermekek(termekek);
            if (wherestr == string.Empty)
            {
                wherestr = " 4=4";
            }

            if (mod == termekTulajdonsagokModositasai.nullazas)
            {
                string attrib = convertToAttribute(termekTulajdonsag);
                if (attrib == null)
                {
                    throw new ArtException("Nem nullázható, mert nem ár: " + termekTulajdonsag.ToString());
                }

                DBCore.ExecuteUpdate("termekek", attrib + " = 0", wherestr);
            }
            else if (mod != default(termekTulajdonsagokModositasai))
            {
                throw new ArtException("Nem módosítható a termék argumentum nélkül így: " + mod.ToString());
            }
        }

        /// <summary>
        /// Scales a price column by a percentage in SQL. Example: p = 10 multiplies by 1.1 for an
        /// increase and by 0.9 for a decrease; p = 100 with a decrease multiplies by 0 and sets the
        /// column to 0.
        /// </summary>
        internal static void csopMod(BelsaVia.termekTulajdonsagokModositasai mod, List<BelsaVia.Alaposztalyok.Termek> termekek, termekTulajdonsagok termekTulajdonsag, double p)
        {
            string wherestr = BuildWhereStrForGetTermekek(termekek);
            if (wherestr == string.Empty)
            {
                wherestr = " 4=4";
            }

            string attrib = convertToAttribute(termekTulajdonsag);
            if (attrib == null)
            {
                throw new ArtException("Nem módosítható: " + termekTulajdonsag.ToString());
            }

            string usql = null;
            switch (mod)
            {
                case termekTulajdonsagokModositasai.szazalekosNoveles:
                    // The factor is formatted with the current culture, which may write a decimal
                    // comma, for example "1,1"; replacing the comma with a dot keeps the SQL
                    // numeric literal valid. The column is cast to double precision before the
                    // multiplication.
                    usql = string.Format("{0} = {0}::double precision * {1}", attrib, (1 + (p / 100.0)).ToString().Replace(',', '.'));
                    break;
                case termekTulajdonsagokModositasai.szazalekosCsokkentes:
                    usql = string.Format("{0} = {0}::double precision * {1}", attrib, (1 - (p / 100.0)).ToString().Replace(',', '.'));
                    break;
                default:
                    if (mod != default(termekTulajdonsagokModositasai))
                    {
                        throw new ArtException("Nem módosítható a termék argumentum nélkül így: " + mod.ToString());
                    }
                    break;
            }

            DBCore.ExecuteUpdate("termekek", usql, wherestr);
        }

        /// <summary>
        /// Recomputes each product's list price with GetKerekitettListaar, stores it in Listaar and
        /// saves it with ModifyTermek, all inside one transaction. The modification value chooses
        /// the rounding.
        /// </summary>
        internal static void KereketisBruttoListaarOtosre(List<BelsaVia.Alaposztalyok.Termek> termekek, termekTulajdonsagokModositasai modositas)
        {
            NpgsqlTransaction tran = null;
            try
            {
                tran = ConnectionHandler.getConnection(-1).BeginTransaction();
                foreach (BelsaVia.Alaposztalyok.Termek t in termekek)
                {
                    double ujErtek = GetKerekitettListaar(t, modositas);
                    t.Listaar = new BelsaVia.Alaposztalyok.Ar(ujErtek);
                    ModifyTermek(t);
                }
                tran.Commit();
            }
            catch (Exception)
            {
                if (tran != null)
                {
                    tran.Rollback();
                }
                throw;
            }
        }

        /// <summary>
        /// Returns a gross list price. The net modes round NettoListaar (to fives, to a whole
        /// number or to tens) and convert the result to gross with the product's VAT key. The gross
        /// mode rounds the unrounded gross list price directly and returns it without a VAT step.
        /// Any other mode leaves kerekitve at 0, so the result is NettobolBruttotSzamol(0).
        /// </summary>
        static double GetKerekitettListaar(BelsaVia.Alaposztalyok.Termek termek, termekTulajdonsagokModositasai termekTulajdonsag)
        {
            double val = termek.NettoListaar;
            BelsaVia.Alaposztalyok.Afakulcs afa = termek.AfaBesorolas;
            double kerekitve = 0;

            switch (termekTulajdonsag)
            {
                case termekTulajdonsagokModositasai.NettoListaarKerekitesOtosre:
                    kerekitve = BelsaVia.Szamlak.AbsztraktSzamla.OtosreKerekit(val);
                    break;
                case termekTulajdonsagokModositasai.BruttoListaarKerekitesOtosre:
                    return BelsaVia.Szamlak.AbsztraktSzamla.OtosreKerekit(termek.Listaar.Kerekitetlen);
                case termekTulajdonsagokModositasai.NettoListaarKerekitesEgeszre:
                    // Math.Round without a mode rounds halves to even: 12.5 becomes 12, while 13.5
                    // becomes 14.
                    kerekitve = Math.Round(val, 0);
                    break;
                case termekTulajdonsagokModositasai.NettoListaarKerekitesTizesre:
                    kerekitve = KerekitesTizesre(val);
                    break;
            }

            return afa.NettobolBruttotSzamol(kerekitve);
        }

        /// <summary>
        /// Rounds to the nearest multiple of ten by rounding i/10. Example: 1234 gives 123.4, then
        /// 123, then 1230. Halves go to even, so 125 becomes 120 and 135 becomes 140.
        /// </summary>
        public static double KerekitesTizesre(double i)
        {
            return (int)Math.Round(i / 10.0) * 10;
        }

        internal static void ArkepzesAlapjatModosit(List<BelsaVia.Alaposztalyok.Termek> termekek, bool netto)
        {
            string wherestr = BuildWhereStrForGetTermekek(termekek);
            if (wherestr == string.Empty)
            {
                wherestr = " 4=4";
            }

            // The bool is concatenated as True or False, which PostgreSQL accepts as boolean
            // literals; LathatosagModosit below relies on the same behaviour.
            DBCore.ExecuteUpdate("termekek", "nettoarrogzitett=" + netto, wherestr);
        }

        internal static void LathatosagModosit(List<BelsaVia.Alaposztalyok.Termek> termekek, bool rejtett)
        {
            string wherestr = BuildWhereStrForGetTermekek(termekek);
            if (wherestr == string.Empty)
            {
                wherestr = " 4=4";
            }

            DBCore.ExecuteUpdate("termekek", "rejtett=" + rejtett, wherestr);
        }

        /// <summary>
        /// Changes a column chosen by the enum's name on the selected products.
        /// convertToCustomAttribute allows every property and renames only fenykep1, so the attrib
        /// == null check never fires for this overload.
        /// </summary>
        internal static void csopMod(termekTulajdonsagokModositasai mod, List<BelsaVia.Alaposztalyok.Termek> termekek, termekTulajdonsagok termekTulajdonsag, string ujErtek)
        {
            string wherestr = BuildWhereStrForGetTermekek(termekek);
            if (wherestr == string.Empty)
            {
                wherestr = " 4=4";
            }

            string attrib = convertToCustomAttribute(termekTulajdonsag);
            if (attrib == null)
            {
                throw new ArtException("Nem módosítható terméktulajdonság: " + termekTulajdonsag.ToString());
            }

            switch (mod)
            {
                case termekTulajdonsagokModositasai.tartalomMegvaltoztatasa:
                    // Single quotes are doubled so the value stays one SQL string literal, and a
                    // null value is stored as an empty string.
                    DBCore.ExecuteUpdate("termekek", string.Format("{0} = '{1}'", attrib, (ujErtek ?? string.Empty).Replace("'", "''")), wherestr);
                    break;

                // Both rounding modes run the same statement, with the digit count taken from
                // ujErtek. PostgreSQL round(numeric, n) with a negative n rounds to the left of
                // the decimal point, so n = -1 turns 1234.5 into 1230. The source column is the
                // enum's own name while the target is attrib; the two differ only for fenykep1.
                case termekTulajdonsagokModositasai.kerekitesEgeszre:
                case termekTulajdonsagokModositasai.kerekitesTizre:
                    int jegyek;
                    int.TryParse(ujErtek, out jegyek);
                    // When ujErtek does not parse, jegyek stays 0, so the value is rounded to
                    // whole numbers.
                    // The reader is closed at once: an open one blocks every later command on the connection.
                    using (DBCore.Query("UPDATE termekek SET " + attrib + " = (SELECT round(CAST(" + termekTulajdonsag.ToString() + " AS NUMERIC), " + jegyek + ") FROM termekek as t2 WHERE t2.azon = termekek.azon) WHERE " + wherestr + ";")) { }
                    break;

                default:
                    if (mod != default(termekTulajdonsagokModositasai))
                    {
                        throw new ArtException("Nem módosítható a termék argumentum nélkül így: " + mod.ToString());
                    }
                    break;
            }
        }

        /// <summary>
        /// Changes the VAT key while keeping the net price. listaar is first divided by the old
        /// rate factor, then the key is changed, then listaar is multiplied by the new rate factor.
        /// Example: 1270 at 27 becomes 1000, and with a new rate of 5 becomes 1050. Each subquery
        /// reads afabesorolasazon at the moment its statement runs, so the three statements must
        /// stay in this order.
        /// </summary>
        internal static void csopMod(termekTulajdonsagokModositasai mod, List<BelsaVia.Alaposztalyok.Termek> termekek, BelsaVia.Alaposztalyok.Afakulcs afakulcs)
        {
            string wherestr = BuildWhereStrForGetTermekek(termekek);
            if (wherestr == string.Empty)
            {
                wherestr = " 4=4";
            }

            if (mod == termekTulajdonsagokModositasai.afatartalomMegvaltoztatasa)
            {
                DBCore.ExecuteUpdate("termekek", "listaar = (listaar/((100 + (SELECT mertek from afabesorolasok where azon = termekek.afabesorolasazon))/100))", wherestr);
                DBCore.ExecuteUpdate("termekek", "afabesorolasazon = " + afakulcs.Azonosito, wherestr);
                DBCore.ExecuteUpdate("termekek", "listaar = (listaar*((100 + (SELECT mertek from afabesorolasok where azon = termekek.afabesorolasazon))/100))", wherestr);
            }
            else if (mod != default(termekTulajdonsagokModositasai))
            {
                throw new ArtException("Nem módosítható a termék argumentum nélkül így: " + mod.ToString());
            }
        }

        /// <summary>
        /// With a null category, each product's kedvezmenykategoriaazon is set to that product's
        /// own azon. Otherwise every selected product gets the chosen category's id, written as a
        /// quoted literal.
        /// </summary>
        internal static void csopMod(BelsaVia.termekTulajdonsagokModositasai mod, List<BelsaVia.Alaposztalyok.Termek> termekek, BelsaVia.Alaposztalyok.KedvezmenyKategoria kedvKat)
        {
            string wherestr = BuildWhereStrForGetTermekek(termekek);
            if (wherestr == string.Empty)
            {
                wherestr = " 4=4";
            }

            if (mod == termekTulajdonsagokModositasai.kedvezmenykategoriaModositasa)
            {
                if (kedvKat == null)
                {
                    DBCore.ExecuteUpdate("termekek", "kedvezmenykategoriaazon = termekek.azon", wherestr);
                }
                else
                {
                    DBCore.ExecuteUpdate("termekek", "kedvezmenykategoriaazon = '" + kedvKat.Azonosito + "'", wherestr);
                }
            }
            else if (mod != default(termekTulajdonsagokModositasai))
            {
                throw new ArtException("Nem módosítható a termék argumentum nélkül így: " + mod.ToString());
            }
        }

        /// <summary>
        /// Writes flag changes and an optional price category to the selected partners in one
        /// UPDATE, then adds the partners to or removes them from the chosen groups. Everything
        /// runs in one transaction, and any error rolls it back and is rethrown wrapped by
        /// DBCore.DBEx.
        /// </summary>
        internal static void modifyPartnerCsoportosan(List<BelsaVia.Alaposztalyok.Partner> list, List<partnerCsoportosModositasai> muveletek, bool hozzaadjaAMuveletet, List<BelsaVia.Alaposztalyok.PartnerCsoport> kivalasztottPartnercsoportok, bool hozzaadjaACsoporthoz, int arkategoria)
        {
            NpgsqlTransaction tran = null;
            try
            {
                tran = ConnectionHandler.getConnection(-1).BeginTransaction();

                string wherestr = BuildWhereStrForGetPartnerek(list);
                if (wherestr == string.Empty)
                {
                    wherestr = " 4=4";
                }

                System.Text.StringBuilder SetText = partnerCsoportosModositasahozMuveletekKezelese(muveletek, hozzaadjaAMuveletet);

                // An arkategoria outside 0..KATEGORIAK_SZAMA, both ends included, leaves the
                // category unchanged; callers use -1 for that.
                if (arkategoria >= 0 && arkategoria <= BelsaVia.Alaposztalyok.KedvezmenyKategoria.KATEGORIAK_SZAMA)
                {
                    SetText.Append(", arkategoria = " + arkategoria);
                }

                if ((muveletek != null && muveletek.Count != 0) || (arkategoria >= 0 && arkategoria <= BelsaVia.Alaposztalyok.KedvezmenyKategoria.KATEGORIAK_SZAMA))
                {
                    // Every SET part starts with ", ", so dropping the first character removes the
                    // leading comma. Example: [legyenGyarto] with hozzaadjaAMuveletet true and
                    // arkategoria 2 builds ", gyarto = 'Y' , arkategoria = 2", which is sent as "
                    // gyarto = 'Y' , arkategoria = 2". The guard above ensures at least one part
                    // exists.
                    string tmp = SetText.ToString().Substring(1);
                    DBCore.ExecuteUpdate("partnerek", tmp, wherestr);
                }

                partnerCsoportosModositasahozCsoportokKezelese(list, kivalasztottPartnercsoportok, hozzaadjaACsoporthoz);

                tran.Commit();

            }
            catch (Exception ex)
            {
                if (tran != null)
                {
                    tran.Rollback();
                }
                throw DBCore.DBEx("A partnerek csoportos módosítása sikertelen", ex);
            }
        }

        /// <summary>
        /// For every chosen group and every partner, the partner is added when adding and not yet a
        /// member, and removed when removing and a member; other combinations are skipped. Errors
        /// starting with "ERROR: 23505", PostgreSQL's unique-violation code, are ignored; other
        /// errors are rethrown. The partner-group cache is invalidated once after the loops, and
        /// only when groups were given.
        /// </summary>
        private static void partnerCsoportosModositasahozCsoportokKezelese(List<BelsaVia.Alaposztalyok.Partner> list, List<BelsaVia.Alaposztalyok.PartnerCsoport> kivalasztottPartnercsoportok, bool hozzaadjaACsoporthoz)
        {
            if (kivalasztottPartnercsoportok != null && kivalasztottPartnercsoportok.Count > 0)
            {
                foreach (BelsaVia.Alaposztalyok.PartnerCsoport cs in kivalasztottPartnercsoportok)
                {
                    foreach (BelsaVia.Alaposztalyok.Partner p in list)
                    {
                        try
                        {
                            if (hozzaadjaACsoporthoz && !cs.Tagja(p))
                            {
                                AddPartnerToCsoport(p.Azonosito, cs);
                            }
                            else if (!hozzaadjaACsoporthoz && cs.Tagja(p))
                            {
                                removePartnerFromCsoport(p, cs);
                            }
                        }
                        catch (Exception ex)
                        {
                            if (!ex.Message.StartsWith("ERROR: 23505"))
                            {
                                throw ex;
                            }
                        }
                    }
                }
                cache.Invalidate(CachedTables.partnercsoport);
            }
        }

        /// <summary>
        /// Builds the SET fragments for partner flags: each chosen operation writes 'Y' when
        /// hozzaadjaAMuveletet is true and 'N' otherwise. A null list gives an empty builder, and
        /// an unknown operation throws ArtException.
        /// </summary>
        private static System.Text.StringBuilder partnerCsoportosModositasahozMuveletekKezelese(List<partnerCsoportosModositasai> muveletek, bool hozzaadjaAMuveletet)
        {
            char kovetkezik = hozzaadjaAMuveletet ? 'Y' : 'N';
            System.Text.StringBuilder SetText = new System.Text.StringBuilder();

            if (muveletek != null)
            {
                foreach (partnerCsoportosModositasai muv in muveletek)
                {
                    switch (muv)
                    {
                        case partnerCsoportosModositasai.legyenBizomanyi:
                            SetText.Append(", bizomanyi = '" + kovetkezik + "' ");
                            break;
                        case partnerCsoportosModositasai.legyenAtutalassalFizethet:
                            SetText.Append(", atutalassal = '" + kovetkezik + "' ");
                            break;
                        case partnerCsoportosModositasai.legyenCimlistabanszerepel:
                            SetText.Append(", cimlistaban = '" + kovetkezik + "' ");
                            break;
                        case partnerCsoportosModositasai.legyenGyarto:
                            SetText.Append(", gyarto = '" + kovetkezik + "' ");
                            break;
                        case partnerCsoportosModositasai.akciosArakraJogosult:
                            SetText.Append(", akciosarakrajogosult = '" + kovetkezik + "' ");
                            break;
                        default:
                            throw new ArtException("Ismeretlen csoportos módosítás partnerre: " + muv.ToString());
                    }
                }
            }

            return SetText;
        }

        /// <summary>
        /// Maps a property to the numeric column used for zeroing and percentage changes. Four
        /// named price columns are mapped, and any enum name that starts with "e" and has fewer
        /// than four characters is used as it is. Anything else returns null, which callers turn
        /// into ArtException.
        /// </summary>
        private static string convertToAttribute(termekTulajdonsagok tul)
        {
            switch (tul)
            {
                case termekTulajdonsagok.listaar:
                    return "listaar";
                case termekTulajdonsagok.termekdij:
                    return "termekdij";
                case termekTulajdonsagok.tajekoztatoar1:
                    return "tajekoztatoar1";
                case termekTulajdonsagok.akciosar:
                    return "akciosar";
                default:
                    string s = tul.ToString();
                    if (s.StartsWith("e") && s.Length < 4)
                    {
                        return s;
                    }
                    return null;
            }
        }

        private static string convertToCustomAttribute(termekTulajdonsagok tul)
        {
            if (tul == termekTulajdonsagok.fenykep1)
            {
                return "fenykep";
            }
            return tul.ToString();
        }

        /// <summary>
        /// Unlike the product selections, a null or empty partner list throws
        /// ArgumentNullException, so partner updates never fall back to every row. Example: ids 3
        /// and 8 build " OR azon = 3 OR azon = 8", and Substring(3) drops the first " OR", leaving
        /// " azon = 3 OR azon = 8".
        /// </summary>
        private static string BuildWhereStrForGetPartnerek(List<BelsaVia.Alaposztalyok.Partner> list)
        {
            if (list == null || list.Count < 1)
            {
                throw new ArgumentNullException("partnerlista");
            }

            System.Text.StringBuilder wherestr = new System.Text.StringBuilder();

            foreach (BelsaVia.Alaposztalyok.Partner p in list)
            {
                wherestr.Append(" OR azon = " + p.Azonosito);
            }

            return wherestr.ToString().Substring(3);
        }

        /// <summary>
        /// Turns the customer's reservations in the invoice's warehouse into an invoice in one
        /// transaction. The partner's reservation lock is lifted and all those reservations are
        /// released back to stock. The used lines are checked against what remains after
        /// discarding, the invoice is saved with its new id and serial number, and any remainder is
        /// re-reserved.
        /// </summary>
        internal static BelsaVia.Szamlak.Szamla foglalasLezarFelold(BelsaVia.Szamlak.Szamla szamla, BelsaVia.Szamlak.SzamlaMentes mentettSzamla, List<BelsaVia.Szamlak.SzamlaTetel> felhasznalandoFoglalasok, List<BelsaVia.Szamlak.SzamlaTetel> eldobandoFoglalasok)
        {
            NpgsqlTransaction tran = null;
            try
            {
                tran = ConnectionHandler.getConnection(-1).BeginTransaction();

                foglalasZarolastFelold(szamla.Vevo);
                List<BelsaVia.Szamlak.KeszletFoglalas> foglalasok = foglalasokOfPartnerInRaktar(szamla.Vevo, szamla.Raktar);

                Dictionary<BelsaVia.Alaposztalyok.Termek, double> visszatartando;
                // The reserved quantities are summed per product and the discarded lines are
                // subtracted; discarding a product that was not reserved throws
                // KeyNotFoundException.
                visszatartando = FoglalasokbolMennyisegetLevon(eldobandoFoglalasok, foglalasok);
                FoglalastFelold(foglalasok);

                foreach (BelsaVia.Szamlak.SzamlaTetel szt in felhasznalandoFoglalasok)
                {
                    // Each used line must fit into what is left. Example: with 10 units reserved,
                    // 3 discarded and 5 used, 2 units are left for re-reserving; using 8 instead
                    // throws, because only 7 are available.
                    if (!visszatartando.ContainsKey(szt.Tetel) || visszatartando[szt.Tetel] < szt.Mennyiseg)
                    {
                        throw new Exception("Ennyi foglalt tétel nincsen! Valaki már lehet, hogy kezelte ezt a foglalást!");
                    }
                    visszatartando[szt.Tetel] = visszatartando[szt.Tetel] - szt.Mennyiseg;
                }

                SzamlaReturnVals rval = AddSzamla(szamla, mentettSzamla, true);
                szamla.Azonosito = rval.Azon;
                szamla.Sorszam = rval.Sorszam;

                // Whatever remains is re-reserved as one new reservation. wmid stays -1 when
                // CreateKeszletFoglalasFromMaradek returns null.
                BelsaVia.Szamlak.KeszletFoglalas keszletFoglalasVisszaKmaradek = CreateKeszletFoglalasFromMaradek(szamla, visszatartando);
                int wmid = -1;
                if (keszletFoglalasVisszaKmaradek != null)
                {
                    wmid = AddSzamla(keszletFoglalasVisszaKmaradek, true).Azon;
                }

                //A törlendő foglalások felcímkezése
                InvalidateAll(AzonLista(foglalasok), wmid, "foglalas_torolve");

                tran.Commit();
                return szamla;
            }
            catch (Exception ex)
            {
                if (tran != null)
                {
                    tran.Rollback();
                }
                throw DBCore.DBEx("A számla elkészítése a foglalásokkal együtt nem sikerült", ex);
            }
        }

        /// <summary>
        /// Starts from the per-product totals and subtracts each discarded line; a null discard
        /// list leaves the totals unchanged.
        /// </summary>
        private static Dictionary<BelsaVia.Alaposztalyok.Termek, double> FoglalasokbolMennyisegetLevon(IEnumerable<BelsaVia.Szamlak.SzamlaTetel> eldobandoFoglalasok, List<BelsaVia.Szamlak.KeszletFoglalas> foglalasok)
        {
            Dictionary<BelsaVia.Alaposztalyok.Termek, double> visszatartando = OsszesitettMennyisegek(foglalasok);

            if (eldobandoFoglalasok != null)
            {
                foreach (BelsaVia.Szamlak.SzamlaTetel szt in eldobandoFoglalasok)
                {
                    if (visszatartando != null)
                    {
                        visszatartando[szt.Tetel] -= szt.Mennyiseg;
                    }
                }
            }
            return visszatartando;
        }

        /// <summary>
        /// Releases all given reservations and re-reserves the remainder after discarding. The new
        /// reservation uses the first reservation's customer and currency, the current user and the
        /// current warehouse, and the remainder map is returned. An empty discard list returns an
        /// empty map and releases nothing; otherwise foglalasok must hold at least one reservation,
        /// because element 0 is read.
        /// </summary>
        internal static Dictionary<BelsaVia.Alaposztalyok.Termek, double> foglalastFelold(List<BelsaVia.Szamlak.SzamlaTetel> eldobandoFoglalasok, List<BelsaVia.Szamlak.KeszletFoglalas> foglalasok)
        {
            if (eldobandoFoglalasok.Count < 1)
            {
                return new Dictionary<BelsaVia.Alaposztalyok.Termek, double>();
            }

            FoglalastFelold(foglalasok);

            Dictionary<BelsaVia.Alaposztalyok.Termek, double> visszatartando = FoglalasokbolMennyisegetLevon(eldobandoFoglalasok, foglalasok);

            BelsaVia.Szamlak.Szamla minta = new BelsaVia.Szamlak.Szamla(MainWindow.CurrentApp.User, foglalasok[0].Vevo, new List<BelsaVia.Szamlak.SzamlaTetel>(), 0, DateTime.Now, DateTime.Now, DateTime.Now, FizetesiMod.Keszpenz, foglalasok[0].Penznem, string.Empty, null, false, UzletAdatok, MainWindow.CurrentApp.Raktar);

            BelsaVia.Szamlak.KeszletFoglalas keszletFoglalasVisszaKmaradek = CreateKeszletFoglalasFromMaradek(minta, visszatartando);
            int wmid = -1;
            if (keszletFoglalasVisszaKmaradek != null)
            {
                wmid = AddSzamla(keszletFoglalasVisszaKmaradek, true).Azon;
            }

            return visszatartando;
        }

        /// <summary>
        /// Each line of every reservation is reversed through FoglalasSzamlateteltFelold with a
        /// null map. All the reservations are then marked with tipus foglalas_torolve and the
        /// current time in kiegyenlitesdatuma.
        /// </summary>
        private static void FoglalastFelold(IEnumerable<BelsaVia.Szamlak.KeszletFoglalas> foglalasok)
        {
            foreach (BelsaVia.Szamlak.KeszletFoglalas vt in foglalasok)
            {
                foreach (BelsaVia.Szamlak.SzamlaTetel szt2 in vt.Tetelek)
                {
                    FoglalasSzamlateteltFelold(null, szt2, vt.Raktar);
                }
            }

            Ertekek edit = new Ertekek
            {
                { "tipus", "foglalas_torolve" },
                { "kiegyenlitesdatuma", DateTime.Now }
            };

            InvalidateAll(AzonLista(foglalasok), 0, edit);
        }

        /// <summary>
        /// Reverses one reserved line. It subtracts from retval when one is given (FoglalastFelold
        /// passes null), puts the stock back in the warehouse of the line's invoice, clears the
        /// reserved flag, saves a FoglalastFelold history entry and books a stock move for the
        /// Foglalas stock type in raktar.
        /// </summary>
        private static void FoglalasSzamlateteltFelold(Dictionary<BelsaVia.Alaposztalyok.Termek, double> retval, BelsaVia.Szamlak.SzamlaTetel szt, BelsaVia.Alaposztalyok.Raktar raktar)
        {
            if (retval != null)
            {
                retval[szt.Tetel] -= szt.Mennyiseg;
            }

            RaktarbaVisszatesz(szt);

            ModifyBizomanyiesfoglalva(szt, false);

            KeszletCsokkentesTermekTortenetetMent(GetBizonylatBySzamlaTetel(szt.Azonosito), szt, BelsaVia.Alaposztalyok.TermekTortenetEsemenyek.FoglalastFelold);
            Keszlet2.KeszletMozgatas(szt.Tetel, Keszlet2.Keszlettipus.Foglalas, raktar, szt.Mennyiseg, true);
        }

        /// <summary>
        /// Loads all reservations of one customer in one warehouse through a GetSzamlak_OLD filter.
        /// Each result is cast to KeszletFoglalas, which throws InvalidCastException for any other
        /// type.
        /// </summary>
        private static List<BelsaVia.Szamlak.KeszletFoglalas> foglalasokOfPartnerInRaktar(BelsaVia.Alaposztalyok.Partner kicsoda, BelsaVia.Alaposztalyok.Raktar hol)
        {
            BelsaVia.Alaposztalyok.SzamlaSzuro szuro = new BelsaVia.Alaposztalyok.SzamlaSzuro();
            szuro.Vevo = kicsoda;
            szuro.Raktarak = new List<BelsaVia.Alaposztalyok.Raktar>();
            szuro.Raktarak.Add(hol);
            szuro.Tipusok = new List<Szamlatipus>();
            szuro.Tipusok.Add(Szamlatipus.foglalas);

            List<BelsaVia.Szamlak.AbsztraktSzamla> foglalasok = GetSzamlak_OLD(szuro, true);
            List<BelsaVia.Szamlak.KeszletFoglalas> lista = new List<BelsaVia.Szamlak.KeszletFoglalas>();

            foreach (BelsaVia.Szamlak.AbsztraktSzamla foglalas in foglalasok)
            {
                lista.Add((BelsaVia.Szamlak.KeszletFoglalas)foglalas);
            }

            return lista;
        }

        /// <summary>
        /// Sums Mennyiseg per Tetel key over every line of every reservation, so lines with the
        /// same key accumulate into one total.
        /// </summary>
        private static Dictionary<BelsaVia.Alaposztalyok.Termek, double> OsszesitettMennyisegek(IEnumerable<BelsaVia.Szamlak.KeszletFoglalas> lista)
        {
            Dictionary<BelsaVia.Alaposztalyok.Termek, double> visszatartando = new Dictionary<BelsaVia.Alaposztalyok.Termek, double>();
            foreach (BelsaVia.Szamlak.KeszletFoglalas vt in lista)
            {
                foreach (BelsaVia.Szamlak.SzamlaTetel szt in vt.Tetelek)
                {
                    if (visszatartando.ContainsKey(szt.Tetel))
                    {
                        visszatartando[szt.Tetel] += szt.Mennyiseg;
                    }
                    else
                    {
                        visszatartando.Add(szt.Tetel, szt.Mennyiseg);
                    }
                }
            }
            return visszatartando;
        }

        /// <summary>
        /// Finds the warehouse of the invoice that holds the line by joining szamlak to
        /// szamlatetelek on the line id, and throws if no row is found. The restock runs after the
        /// using block has closed the reader.
        /// </summary>
        private static void RaktarbaVisszatesz(BelsaVia.Szamlak.SzamlaTetel szt)
        {
            BelsaVia.Alaposztalyok.Raktar raktar;
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("raktarazon", "szamlak left join szamlatetelek on szamlak.azon = szamlatetelek.szamlaazon", "szamlatetelek.azon=" + szt.Azonosito, true, false))
            {
                if (reader.Read())
                {
                    raktar = GetRaktarByAzon((int)reader["raktarazon"]);
                }
                else
                {
                    throw new Exception("Ezt a számlatételt nem lehet raktárba visszatenni: " + szt.Azonosito);
                }
            }
            RaktarbaVisszatesz(raktar, szt);
        }

        /// <summary>
        /// Services are skipped, and other items are added as a stock row through BeszurVagyNovel.
        /// A manufactured item is expanded into its components recursively, each component's
        /// quantity being the line quantity times the amount per unit; for example, 3 kits that
        /// each hold 2 of X return 6 of X. Cloning the line keeps the original unchanged.
        /// </summary>
        private static void RaktarbaVisszatesz(BelsaVia.Alaposztalyok.Raktar hova, BelsaVia.Szamlak.SzamlaTetel szt)
        {
            if (szt.Tetel is BelsaVia.Alaposztalyok.Szolgaltatas)
            {
                return;
            }
            else if (szt.Tetel is BelsaVia.Alaposztalyok.TermekGyartott)
            {
                foreach (KeyValuePair<BelsaVia.Alaposztalyok.Termek, double> kv in (((BelsaVia.Alaposztalyok.TermekGyartott)szt.Tetel).Osszetevok))
                {
                    BelsaVia.Szamlak.SzamlaTetel szt2 = (BelsaVia.Szamlak.SzamlaTetel)szt.Clone();
                    szt2.Mennyiseg = szt.Mennyiseg * kv.Value;
                    szt2.Tetel = kv.Key;
                    RaktarbaVisszatesz(hova, szt2);
                }
            }
            else
            {
                RaktarKeszletSor rks = new RaktarKeszletSor(0, szt.Tetel.Azonosito, 0, hova.Azonosito, szt.Mennyiseg);
                BeszurVagyNovel(hova, rks);
            }
        }
    }
}
