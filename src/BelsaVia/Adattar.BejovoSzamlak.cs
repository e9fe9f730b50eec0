/*
 * Keeps invoice data in PostgreSQL through Npgsql: it deletes collective invoices, delivery notes
 * and saved invoices, saves and queries incoming supplier invoices with their instalments and
 * cancellations, and stores print-column settings. Deleting a document reverses its stock effects
 * item by item (warehouse return, sales count, product history, stock movement) before the
 * document row is retyped or removed. Methods that write several rows begin a transaction on
 * ConnectionHandler's connection, commit after the last write and roll back on an exception. Where
 * a belsohivas flag is set, the caller's transaction is used and this code neither commits nor
 * rolls back. One method sends an invoice to the NAV online invoice service and records the
 * returned transaction id.
 */
using Belsavia.NAVInvoiceExport30;
using BelsaVia.Ablakok;
using BelsaVia.Alaposztalyok;
using BelsaVia.NAV;
using BelsaVia.Szamlak;
using DinkToPdf;
using Newtonsoft.Json;
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
using Zen.Barcode;

namespace BelsaVia
{
    public partial class Adattar
    {
        /// <summary>
        /// Reverses every item of a collective invoice in one transaction. For each item it deletes
        /// its statistics rows, returns stock to the invoice's warehouse, books the negated
        /// quantity as consumption, writes a history event and records a stock movement. The
        /// invoice row is then kept but retyped to gyujtoszamla_torolt, with the deleting user and
        /// the current time. On any exception it rolls back and throws a DatabaseException that
        /// carries only the original message.
        /// </summary>
        internal static void GyujtoszamlatTorol(Szamlak.Gyujtoszamla gyujtoszamla)
        {
            NpgsqlTransaction t = null;
            try
            {
                // The transaction starts before the first item is touched, so the reversal of all
                // items and the final status change are committed or rolled back together.
                t = ConnectionHandler.getConnection().BeginTransaction();

                foreach (SzamlaTetel ItSzt in gyujtoszamla.Tetelek)
                {
                    // Statisztika törlése:
                    DBCore.ExecuteDelete("statisztikak", new Ertekek("szamlatetelazon", ItSzt.Azonosito));
                    // Visszatesszük a bizonylatos raktárba A KÉSZÜLT MENNYISÉGEKET sorrendben, amit kivettünk
                    RaktarbaVisszatesz(gyujtoszamla.Raktar, ItSzt);
                    // Beszállítói eladott darabszám csökkentése
                    KeszletCsokkentesFogyasRogzitese(-ItSzt.Mennyiseg, ItSzt.Tetel);
                    // Written after the quantities are reversed, with the GyujtoszamlaTorlese
                    // event so the history shows why stock came back.
                    KeszletCsokkentesTermekTortenetetMent(gyujtoszamla, ItSzt, Alaposztalyok.TermekTortenetEsemenyek.GyujtoszamlaTorlese);
                    // The same call, with the final true argument, is made by the delivery-note
                    // and saved-invoice deletions below when they return stock, each with its own
                    // Keszlettipus.
                    Keszlet2.KeszletMozgatas(ItSzt.Tetel, Keszlet2.Keszlettipus.Gyujtoszamla, gyujtoszamla.Raktar, ItSzt.Mennyiseg, true);
                }

                // The row is not deleted: only tipus, the deleting user and kiegyenlitesdatuma
                // change, so the invoice stays findable under its new type.
                Ertekek value = new Ertekek(new KeyValuePair<string, dynamic>("tipus", "gyujtoszamla_torolt"),
                                            new KeyValuePair<string, dynamic>("felhasznaloazon_akitorolte", MainWindow.CurrentApp.User.Azonosito),
                                            new KeyValuePair<string, dynamic>("kiegyenlitesdatuma", DateTime.Now));
                // The condition is built as an Ertekek pair on azon, unlike the delivery-note
                // update below, which passes the id itself.
                DBCore.ExecuteUpdate("szamlak", value, new Ertekek("azon", gyujtoszamla.Azonosito));
                t.Commit();
            }
            catch (Exception ex)
            {
                t.Rollback();
                // Only the message of the caught exception reaches the caller, after a newline.
                throw new DatabaseException("Hiba a gyűjtőszámla törlése során: \n" + ex.Message);
            }
        }

        /// <summary>
        /// Undoes a delivery note the way a collective invoice is undone, except that statistics
        /// rows are not deleted. The note row is retyped to szallitolevel_kezelt, and both its
        /// payment deadline and settlement date are set to the current time. Errors roll back the
        /// transaction and are rethrown through DBCore.DBEx with the original exception attached.
        /// </summary>
        internal static void SzallitoleveletTorol(Szamlak.Szallitolevel szallitolevel)
        {
            NpgsqlTransaction t = null;
            try
            {
                t = ConnectionHandler.getConnection().BeginTransaction();

                foreach (SzamlaTetel ItSzt in szallitolevel.Tetelek)
                {
                    // Visszatesszük a bizonylatos raktárba A KÉSZÜLT MENNYISÉGEKET sorrendben, amit kivettünk
                    RaktarbaVisszatesz(szallitolevel.Raktar, ItSzt);
                    // Beszállítói eladott darabszám csökkentése
                    KeszletCsokkentesFogyasRogzitese(-ItSzt.Mennyiseg, ItSzt.Tetel);
                    // Logged with the SzallitolevelbolVisszahelyezes event, so history separates
                    // returns from delivery notes from other reversals.
                    KeszletCsokkentesTermekTortenetetMent(szallitolevel, ItSzt, Alaposztalyok.TermekTortenetEsemenyek.SzallitolevelbolVisszahelyezes);
                    Adattar.Keszlet2.KeszletMozgatas(ItSzt.Tetel, Keszlet2.Keszlettipus.Szallitolevel, szallitolevel.Raktar, ItSzt.Mennyiseg, true);
                }

                Ertekek value = new Ertekek(new KeyValuePair<string, dynamic>("fizetesihatarido", DateTime.Now),
                                            new KeyValuePair<string, dynamic>("kiegyenlitesdatuma", DateTime.Now),
                                            new KeyValuePair<string, dynamic>("tipus", "szallitolevel_kezelt"));
                DBCore.ExecuteUpdate("szamlak", value, szallitolevel.Azonosito);

                t.Commit();
            }
            catch (Exception ex)
            {
                // The null check covers a failure in BeginTransaction itself, when there is
                // nothing to roll back.
                if (t != null)
                    t.Rollback();
                throw DBCore.DBEx("A szállítólevél kezelése sikertelen", ex);
            }
        }

        /// <summary>
        /// Requires that a product with no sold stock rows has been received at least once. If the
        /// list is empty and beszerzesek has no row for the product, it throws an ArtException
        /// naming the product. An empty list for a product that was received passes without rows
        /// being processed.
        /// </summary>
        private static void StatisztikaAlapotBeszur(Alaposztalyok.Termek termek, int szamlatetelVagySelejtezesAzon, List<RaktarKeszletSor> eladottTetelek, bool selejtezes)
        {
            //Statisztika alapot rögzít:
            if (eladottTetelek.Count < 1 && !Adattar.TermekbolTortenteBevetelezes(termek))
                throw new ArtException("Ebből a termékből ("+termek+") még soha nem vételeztek be, így számlára sem kerülhet.");

            foreach (RaktarKeszletSor rsz in eladottTetelek)
            {
                // Each stock row is passed on with its own purchase id and quantity, so a sale
                // taken from three purchase lots makes three calls.
                StatisztikaAlapotBeszur(szamlatetelVagySelejtezesAzon, rsz.Beszerzesazon, rsz.Mennyiseg, selejtezes);
            }
        }

        private static void StatisztikaAlapotBeszur(int szamlatetelVagySelejtezesAzon, int beszerzesazon, double mennyiseg, bool selejtezes)
        {
            
        }

        /// <summary>
        /// Counts the purchase rows of the product: zero gives false, and one or more gives true.
        /// </summary>
        internal static bool TermekbolTortenteBevetelezes(Alaposztalyok.Termek termek)
        {
            int darabszam = DBCore.Scalar("SELECT COUNT(1) FROM beszerzesek WHERE termekazon = " + termek.Azonosito.ToString());
            return darabszam < 1 ? false : true;
        }

        /// <summary>
        /// Reads every statistics row with no filter into memory. The casts expect the three
        /// columns to be non-null int, double and int values, and an exception is raised otherwise.
        /// </summary>
        private static IEnumerable<StatisztikaSor> GetStatisztikak()
        {
            List<StatisztikaSor> retval = new List<StatisztikaSor>();
            // The using block disposes the reader even when a cast throws, which frees the
            // connection for the next command.
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("statisztikak"))
            {
                while (reader.Read())
                {
                    StatisztikaSor ss = new StatisztikaSor
                    {
                        Beszerzesazon = (int)reader["beszerzesazon"],
                        Mennyiseg = (double)reader["mennyiseg"],
                        Szamlatetelazon = (int)reader["szamlatetelazon"],
                    };

                    retval.Add(ss);
                }
            }

            return retval;
        }

        /// <summary>
        /// Builds a NAV export client from the business's stored login, password, signing key,
        /// exchange key and tax number. It converts the invoice and sends it as a one-element list.
        /// When a transaction id comes back, the invoice row is marked ELKULDVE and the id is
        /// stored. A toast then tells the user the result. Any error is shown to the user and is
        /// not rethrown.
        /// </summary>
        public static async void sendSzamlaToNAV(Szamlak.Szamla szamla)
        {
            NAVOnlineExport nav = new NAVOnlineExport(szamla.Uzletadatok.NAVOSZLogin, szamla.Uzletadatok.NAVOSZPassword, szamla.Uzletadatok.NAVOSZXMLSignkey, szamla.Uzletadatok.NAVOSZXMLExchangekey, szamla.Uzletadatok.CegAdoszam);
            // Holds a placeholder text until sendSzamlak returns the real transaction id.
            string tid = "nem lett kiosztva";
            try
            {
                List<InvoiceData> szamlak = new List<InvoiceData>() { szamla.ToNAVOnlineSzamla() };
                tid = nav.sendSzamlak(szamlak);             
                if (!string.IsNullOrEmpty(tid))
                {
                    // Single quotes in the id are doubled so it stays inside the SQL literal. The
                    // row is matched with azon IN (id), using the invoice's own id.
                    DBCore.ExecuteUpdate("szamlak", "navstatus='ELKULDVE', navtransactionid='" + tid.Replace("'", "''") + "'", string.Format("azon IN ({0})", szamla.Azonosito));
                }
                
                // In test mode the toast is red and ends with TESZT ÜZEMMÓD; otherwise it is
                // LightSeaGreen with no suffix.
                bool teszt = nav.isTestConnection();

                Color toastSzin = teszt ? Color.Red : Color.LightSeaGreen;
                string toastMsg = "A(z) " + szamla.SorszamTeljes + " sorszámú számlát az Belsavia elküldte a NAV felé. " + ( teszt ? "TESZT ÜZEMMÓD" : "");
                MainWindow.showToast("NAV Online Számlaexport", toastMsg, 15, toastSzin, Properties.Resources.SzamlaKesziteseToolStripMenuItem2Click);
                Timer t = new Timer { Interval = 60000 };
                t.Tick += delegate {
                    t.Stop();
                };
                t.Start();
            }
            catch (Exception Ex)
            {
                // Failures in conversion, sending or the status update end here as a message box,
                // so the caller cannot see them.
                MainWindow.HibaUzenet("Hiba történt a NAV export során: " + Ex.Message);
            }
            finally
            {
                // Runs on both paths, so the waiting indicator is closed whether sending succeeded
                // or failed.
                Varakoztatas.end();
            }
        }

        /// <summary>
        /// Looks for an item with the same Azonosito already on the invoice. If one exists, it
        /// returns that item and leaves the list alone. Otherwise it appends the given item and
        /// returns null, so null means the item was newly added. Only the first match is returned.
        /// </summary>
        private static SzamlaTetel GetSzamlaTeteHaMarVanOlyanEgyebkentHozzaadja(AbsztraktSzamla szamla, SzamlaTetel szt)
        {
            SzamlaTetel elsoSzt = null;
            foreach (SzamlaTetel ItemSzt in szamla.Tetelek)
            {
                if (ItemSzt.Azonosito == szt.Azonosito)
                {
                    elsoSzt = ItemSzt;
                    break;
                }
            }

            if (elsoSzt == null)
            {
                szamla.Tetelek.Add(szt);
            }

            return elsoSzt;
        }

        /// <summary>
        /// Linear search by Azonosito: it returns the position of the first invoice with the same
        /// id, or -1 when none matches.
        /// </summary>
        private static int GetIndexFromRetval(List<AbsztraktSzamla> retval, AbsztraktSzamla asz)
        {
            for (int i = 0; i < retval.Count; i++)
            {
                if (asz.Azonosito == retval[i].Azonosito)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Turns product ids into a filter on the szt alias. For example, [5, 7] gives " AND (
        /// szt.termekazon = 5 OR szt.termekazon = 7 ) ". A null or empty list gives an empty
        /// string, so no product filter is added.
        /// </summary>
        private static string TermekAzonositokKigyujteseSzamlakWhereSzamara(List<int> termekek)
        {
            string retval = String.Empty;
            if (termekek != null && termekek.Count > 0)
            {
                string OrStr = String.Empty;
                foreach (int it in termekek)
                {
                    OrStr += " OR szt.termekazon = " + it;
                }

                if (OrStr.Length > 1)
                {
                    // Substring(3) removes the leading " OR" from the first term, leaving a valid
                    // OR chain.
                    retval += " AND ( " + OrStr.Substring(3) + " ) ";
                }
            }
            return retval;
        }

        /// <summary>
        /// Builds an AND clause that admits normal, return and cancellation invoices, plus
        /// collective invoices when asked. Each type is written into the SQL through its ToString
        /// form.
        /// </summary>
        private static string TipusKigyujteseCsakSzamlakWhereSzamara(bool gyujtoszamlakkal)
        {
            string retval = string.Empty;
            retval += " OR tipus = '" + Szamlatipus.szamla + "'";
            retval += " OR tipus = '" + Szamlatipus.visszaru + "'";
            retval += " OR tipus = '" + Szamlatipus.sztornoszamla + "'";
            if (gyujtoszamlakkal)
            {
                retval += " OR tipus = '" + Szamlatipus.gyujtoszamla + "'";
            }

            if (retval.Length > 1)
            {
                // Cuts the leading " OR" off the first term, the same way as in the product
                // filter.
                retval = " AND ( " + retval.Substring(3) + " ) ";
            }
            return retval;
        }

        /// <summary>
        /// Uses belsohivas = false, so the save runs in its own transaction, and the new id is
        /// discarded.
        /// </summary>
        internal static Penztarbizonylat SaveBejovoSzamla(SzamlaBejovo bejovo)
        {
            return SaveBejovoSzamla(bejovo, out int azon);
        }
        /// <summary>
        /// Saves an incoming invoice and returns the cash voucher made for it, or null. Cash
        /// invoices first get an expense voucher in the user's cash desk for the invoice currency,
        /// and its id is stored with the invoice. Other payment modes store -1 there. With
        /// belsohivas the caller's transaction is used, and t stays null.
        /// </summary>
        internal static Penztarbizonylat SaveBejovoSzamla(SzamlaBejovo bejovo, out int azon, bool belsohivas=false)
        {
            NpgsqlTransaction t = null;
            try
            {
                if (!belsohivas)
                    t = ConnectionHandler.getConnection().BeginTransaction();

                Penztarbizonylat ptb = null;
                int penztarBizonylatAzon = -1;

                //ha készpénzes fizetési mód akkor a pénztárba kiadás ele kell menteni
                if (FizetesiMod.Keszpenz == bejovo.FizetesiMod)
                {
                    Penztar penztar = GetPenztarak(MainWindow.CurrentApp.User, bejovo.Penznem);
                    // The single voucher line keeps the signed gross amount, while the voucher
                    // total below uses Math.Abs, so a gross amount of -5000 gives a total of 5000.
                    PenztarbizonylatTetel ptbT = new PenztarbizonylatTetel("", bejovo.Szamlasorszam, "bejövő számla", bejovo.BruttoOsszeg);
                    List<PenztarbizonylatTetel> tetelek = new List<PenztarbizonylatTetel>()
                    {
                        ptbT
                    };
                    ptb = new PenztarbizonylatKiadasi(penztar, UzletAdatok.CegNev, bejovo.Beszallito, String.Empty, bejovo.Erkezes, Math.Abs(bejovo.BruttoOsszeg), tetelek);
                    // The returned serial number is set on the voucher object, and the out id is
                    // stored below in penztarbizonylatazon, where the cancellation code looks it
                    // up.
                    ptb.Sorszam = savePenztaribizonylat(ptb, true, false, out penztarBizonylatAzon);
                }

                // The id comes from the sequence before the insert so it can be written into the
                // row and handed back through the out parameter.
                azon = DBCore.Scalar("SELECT nextval('szamlakbejovo_seq_azon');");

                Ertekek ertekek = new Ertekek(
                    new KeyValuePair<string, dynamic>("azon", azon),
                    new KeyValuePair<string, dynamic>("szamlasorszam", bejovo.Szamlasorszam),
                    new KeyValuePair<string, dynamic>("szamlaszam", bejovo.Bankszamlaszam),
                    new KeyValuePair<string, dynamic>("beszallito", bejovo.Beszallito),
                    new KeyValuePair<string, dynamic>("nettoosszeg", bejovo.NettoOsszeg),
                    new KeyValuePair<string, dynamic>("bruttoosszeg", bejovo.BruttoOsszeg),
                    new KeyValuePair<string, dynamic>("fizetesihatarido", bejovo.FizetesiHatarido),
                    new KeyValuePair<string, dynamic>("kelt", bejovo.Kelt),
                    new KeyValuePair<string, dynamic>("sajatfelhasznalas", bejovo.SajatFelhasznalas),
                    new KeyValuePair<string, dynamic>("erkezes", bejovo.Erkezes),
                    new KeyValuePair<string, dynamic>("teljesitett", bejovo.Teljesitett),
                    new KeyValuePair<string, dynamic>("penznemazon", bejovo.Penznem.Azonosito),
                    new KeyValuePair<string, dynamic>("penztarbizonylatazon", penztarBizonylatAzon),
                    new KeyValuePair<string, dynamic>("sztornozva", false)
                    );

                // The payment mode is stored by its enum name, and GetSzamlakBejovo reads it back
                // with Enum.Parse, so renaming a FizetesiMod member breaks reading rows that were
                // already stored.
                ertekek.Add("fizetesimod", bejovo.FizetesiMod.ToString());

                DBCore.ExecuteInsert("szamlakbejovo", ertekek);

                if (!belsohivas)
                    t.Commit();

                return ptb;
            }
            catch (Exception Ex)
            {
                // Under belsohivas no transaction was opened here, so rolling back is left to the
                // caller.
                if (t != null)
                    t.Rollback();
                throw new Exception("A számla mentése sikertelen!" + "\n" + Ex.Message);
            }
        }

        /// <summary>
        /// Looks up one incoming invoice by exact serial number across all dates, payment states
        /// and payment modes. Because both usage flags are true, no usage filter is applied. It
        /// returns the invoice only when exactly one matches, and null for no match or several.
        /// </summary>
        internal static Szamlak.SzamlaBejovo GetSzamla(string sorszam)
        {
            List<SzamlaBejovo> retval = GetSzamlakBejovo(sorszam, string.Empty, DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue, DateTime.MaxValue, -1, false, true, true, FizetesiMod.Osszes);
            if (retval.Count == 1) {
                return retval[0]; 
            }
            return null;

        }

        internal static List<Szamlak.SzamlaBejovo> GetSzamlaBejovo(int azon)
        {
            // Null flags add no payment-state, overdue or usage filter, so the id condition plus
            // the open date ranges decide which rows are returned.
            return GetSzamlakBejovo(null, null, DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue, DateTime.MaxValue, -1, null, null, null, FizetesiMod.Osszes, azon);
        }
            
        /// <summary>
        /// Loads incoming invoices matching the filters, together with their instalments. The left
        /// join returns one row per instalment, or a single row with null instalment columns. Each
        /// row builds a SzamlaBejovo, which is added only if the list does not already contain it.
        /// Each instalment is then attached to the listed invoice with the same Azon. Any failure
        /// becomes a DatabaseException with a fixed message.
        /// </summary>
        internal static List<Szamlak.SzamlaBejovo> GetSzamlakBejovo(string sorszam, string beszallito, DateTime tol, DateTime ig, DateTime tolErkezes, DateTime igErkezes, int befizetve, bool? lejartak, bool? sajatfelhasznalas, bool? eladas, FizetesiMod fizmod, int azon = -1)
        {
            try
            {
                List<SzamlaBejovo> retval = new List<SzamlaBejovo>();

                string where = BuildWhereStrForGetBejovoSzamlak(sorszam, beszallito, tol, ig, tolErkezes, igErkezes, befizetve, lejartak, sajatfelhasznalas, eladas, fizmod, azon);
                // Each row reads its currency and its instalments' users: they are read first, as after a
                // currency or user is added their cache is empty, and reading it inside the open reader
                // below fails (a command already in progress).
                GetPenznemek(); GetFelhasznalok();

                // Both joined tables have an azon column, so the invoice and instalment ids are
                // read through the szazon and razon aliases.
                using (NpgsqlDataReader reader = DBCore.ExecuteSelect("*,szamlakbejovo.azon as szazon,szamlakbejovoreszletfizetesek.azon as razon   ", "szamlakbejovo left join szamlakbejovoreszletfizetesek on szamlakbejovoreszletfizetesek.szamlaazon = szamlakbejovo.azon" , where,true, false, "szamlakbejovo.azon"))
                    while (reader.Read())
                    {
                        DateTime fizhataridoTemp = (DateTime)reader["fizetesihatarido"];
                        bool sajatfelhasznTemp = (bool)reader["sajatfelhasznalas"];
                        double nettoOsszeg = Convert.ToDouble(((string)reader["nettoosszeg"]).Replace('.', ','));
                        SzamlaBejovo sb = new SzamlaBejovo((int)reader["szazon"],
                                                           (string)DBCore.ReadNullHelyettUresStr(reader["szamlasorszam"]),
                                                           (string)DBCore.ReadNullHelyettUresStr(reader["beszallito"]),
                                                           nettoOsszeg,
                                                            Convert.ToDouble(((string)reader["bruttoosszeg"]).Replace('.', ',')),
                                                           fizhataridoTemp,
                                                           (string)DBCore.ReadNullHelyettUresStr(reader["szamlaszam"]),
                                                           sajatfelhasznTemp,
                                                           (DateTime)reader["kelt"],
                                                           (DateTime)reader["erkezes"],
                                                           GetPenznemByAzon((int)reader["penznemazon"]),
                                                           (FizetesiMod)Enum.Parse(typeof(FizetesiMod), (string)DBCore.ReadNullHelyettUresStr(reader["fizetesimod"])),
                                                           (bool)reader["teljesitett"],
                                                           (int)reader["penztarbizonylatazon"]
                                                           );

                        // The check stops an invoice with several instalment rows from appearing
                        // once per row.
                        if (!retval.Contains(sb))
                        {
                            retval.Add(sb);
                        }

                        sb.Sztornozott = (bool)reader["sztornozva"];

                        // A null datum marks a row with no instalment, coming from the left join,
                        // so nothing is recorded for it.
                        if (DBCore.ReadNull(reader["datum"]) != null)
                        {
                            DateTime kifizetes = (DateTime)reader["datum"];
                            ReszletfizetestHozzaad(retval, sb, new ReszletfizetesSzamlaBejovo((int)reader["razon"], getFelhasznaloByAzon((int)reader["felhasznaloazon"]), (double)reader["osszeg"], kifizetes));
                        }                       
                    }

                return retval;
            }
            catch (System.Exception)
            {
                throw new DatabaseException("A bejövő számlák lekérése sikertelen!");
            }
        }

        /// <summary>
        /// Records the instalment on every invoice in the list whose Azon equals the given one,
        /// which reaches the stored instance rather than the copy built for the current row.
        /// </summary>
        private static void ReszletfizetestHozzaad(IEnumerable<Szamlak.SzamlaBejovo> retval, SzamlaBejovo szb, ReszletfizetesSzamlaBejovo rfszb)
        {
            foreach (SzamlaBejovo itemBejovo in retval)
            {
                if (itemBejovo.Azon == szb.Azon)
                {
                    itemBejovo.reszletfizetestFeljegyez(rfszb);
                }
            }
        }

        /// <summary>
        /// Each condition ends with " and ", and the four date conditions are always present. An
        /// end day D becomes "&lt; D + 1 day", so the whole end day is included. DateTime.MaxValue
        /// is used as it is, because adding a day to it would overflow. Dates are written with
        /// ToShortDateString, so their text follows the current culture.
        /// </summary>
        private static string BuildWhereStrForGetBejovoSzamlak(string sorszam, string beszallito, DateTime tol, DateTime ig, DateTime tolErkezes, DateTime igErkezes, int befizetve, bool? lejartak, bool? sajatfelhasznalas, bool? eladas, FizetesiMod fizmod, int azon)
        {
            string where = string.Empty;
            if (azon != -1)
            {
                where += " szamlakbejovo.azon = " + azon.ToString() + " and ";
            }
            where += " kelt >= '" + tol.Date.ToShortDateString() + "' and ";
            where += " kelt < '" + (ig == DateTime.MaxValue ? ig : ig.Date.AddDays(1)).ToShortDateString() + "' and ";
            where += " erkezes >= '" + tolErkezes.Date.ToShortDateString() + "' and ";
            where += " erkezes < '" + (igErkezes == DateTime.MaxValue ? igErkezes : igErkezes.Date.AddDays(1)).ToShortDateString() + "' and ";
            // -1 means no payment filter, 1 means settled invoices only, and any other value means
            // unsettled ones. The bool is concatenated as its True or False text.
            if (-1 != befizetve)
                where += " teljesitett = " + (befizetve == 1 ? true : false) + " and "; 
            // Overdue means the due date is today or earlier and the invoice is still unsettled.
            // False or null adds no condition.
            if (lejartak.HasValue && lejartak.Value)
                where += "'" + DateTime.Now.Date.ToString() + "' >= fizetesihatarido and teljesitett=false and ";
            // An exact match on the serial number, with single quotes doubled inside the literal.
            if (!string.IsNullOrEmpty(sorszam))
                where += "szamlasorszam = '" + sorszam.Replace("'", "''") + "' and ";
            // A case-insensitive substring match: both sides are lowercased, and the text is
            // wrapped in % for LIKE.
            if (!string.IsNullOrEmpty(beszallito))
                where += "lower(beszallito) like '%" + beszallito.ToLower().Replace("'", "''") + "%' and ";
            // Osszes means all payment modes; any other mode is compared by its enum name, as it
            // was stored.
            if (fizmod != FizetesiMod.Osszes)
                where += "fizetesimod='" + fizmod.ToString() + "' and ";
            // A usage filter is added only when both flags are set and exactly one is true. (true,
            // false) gives sajatfelhasznalas=true, and (false, true) gives false. Both true, both
            // false or any null gives no filter.
            if (sajatfelhasznalas.HasValue && eladas.HasValue)
                if (sajatfelhasznalas.Value || eladas.Value)
                    if (!((sajatfelhasznalas == true) && (eladas == true)))
                        where += "sajatfelhasznalas=" + (sajatfelhasznalas.Value ? "true" : "false") + " and ";
            // Removes the last four characters, "and ", of the trailing connector. The date
            // conditions guarantee the string is long enough.
            return where.Substring(0, where.Length - 4);
        }

        /// <summary>
        /// Inserts an instalment with the current time and user, then settles the invoice when the
        /// total is reached. For example, earlier payments of 700 plus p = 300.004 on a gross
        /// amount of 1000 give 1000.00 &gt;= 1000.00, so teljesitett is set. Errors become a
        /// DatabaseException with a fixed message.
        /// </summary>
        internal static void ReszletfizetestRegisztralBejovoSzamla(SzamlaBejovo szamla, double p)
        {
            try
            {
                Ertekek ertekek = new Ertekek(new KeyValuePair<string, dynamic>("datum", DateTime.Now),
                                              new KeyValuePair<string, dynamic>("szamlaazon", szamla.Azon),
                                              new KeyValuePair<string, dynamic>("felhasznaloazon", MainWindow.CurrentApp.User.Azonosito),
                                              new KeyValuePair<string, dynamic>("osszeg", p));
                DBCore.ExecuteInsert("szamlakbejovoreszletfizetesek", ertekek);

                // The invoice is marked settled when the earlier payments plus this one reach the
                // gross total. Both sides are rounded to two decimals, and a sum above the total
                // also sets it.
                if (Math.Round(szamla.EddigiTorlesztesek + p, 2) >= Math.Round(szamla.BruttoOsszeg, 2))
                {
                    DBCore.ExecuteUpdate("szamlakbejovo", new Ertekek("teljesitett", true), szamla.Azon);
                }                
            }
            catch (System.Exception)
            {
                throw new DatabaseException("A bejövő sázmla részletfizetésének regisztrálása sikertelen!");
            }
        }

        /// <summary>
        /// Cancels an incoming invoice in one transaction: it sets sztornozva, and if a cash
        /// voucher was recorded at save time, it turns that voucher into its cancellation and saves
        /// it. It returns the voucher so the caller can use it, or null when the invoice had none,
        /// stored as -1. On error it rolls back and rethrows with the original message appended.
        /// </summary>
        internal static Penztarbizonylat BejovotSztornoz(SzamlaBejovo szb)
        {
            NpgsqlTransaction t = null;
            try
            {
                t = ConnectionHandler.getConnection().BeginTransaction();

                DBCore.ExecuteUpdate("szamlakbejovo", new Ertekek("sztornozva", true), new Ertekek("azon",szb.Azon));

                Penztarbizonylat ptb = null;
                if (szb.PenztarbizonylatAzon >= 0)
                {
                    ptb = getPenztarBizonylatok(szb.PenztarbizonylatAzon);
                    // The voucher is loaded and changed in place, then saved, so the stored
                    // cancellation comes from the voucher as it was originally saved.
                    Penztarbizonylat.penztarbizonylatSztornotElkeszit(ptb);
                    savePenztaribizonylat(ptb, true);
                }


                t.Commit();
                return (szb.PenztarbizonylatAzon >= 0) ? ptb : null;
            }
            catch (System.Exception ex)
            {
                if (t != null)
                    t.Rollback();
                throw new System.Exception("A számla sztornózása nem sikerült!" +"\n" + ex.Message);
            }
        }

        /// <summary>
        /// Reads the print-column settings for one document type: property, position, width and
        /// alignment. Sort uses the element type's default comparison, so the order comes from
        /// SzamlatetelNyomtatasiMezo itself.
        /// </summary>
        internal static List<SzamlatetelNyomtatasiMezo> GetSzamlatetelNyomtatasa(SzamlaTetelNyomtatasiTipus tipus)
        {
            List<SzamlatetelNyomtatasiMezo> retval = new List<SzamlatetelNyomtatasiMezo>();
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("*","szamlatetelnyomtatasibeallitasai", " bizonylattipus ='" + tipus.ToString() + "' "))
            while(reader.Read())
            {
                retval.Add(new SzamlatetelNyomtatasiMezo((string)reader["tulajdonsag"], (int)reader["pozicio"], (int)reader["szelesseg"], (int)reader["igazitas"]));
            }

            retval.Sort();

            return retval;
        }

        /// <summary>
        /// Writes each column's position, alignment and width back to the row matched by its
        /// property name and the document type. Each field is written by its own call, with no
        /// transaction around the loop.
        /// </summary>
        internal static void SaveSzamlatetelNyomtatas(List<SzamlatetelNyomtatasiMezo> szamlatetelNyomtatasiTulajdonsagok, SzamlaTetelNyomtatasiTipus tipus)
        {
            foreach (SzamlatetelNyomtatasiMezo item in szamlatetelNyomtatasiTulajdonsagok)
            {
                Ertekek ertekek = new Ertekek(new KeyValuePair<string, dynamic>("pozicio", item.Pozicio), new KeyValuePair<string, dynamic>("igazitas", item.Igazitas), new KeyValuePair<string, dynamic>("szelesseg", item.Szelesseg));
                Ertekek where = new Ertekek(new KeyValuePair<string, dynamic>("tulajdonsag", item.Tulajdonsag), new KeyValuePair<string, dynamic>("bizonylattipus", tipus.ToString()));
                DBCore.ExecuteUpdate("szamlatetelnyomtatasibeallitasai", ertekek, where);
            }
        }

        /// <summary>
        /// Computes the quantity-weighted average purchase price of an invoice item from its
        /// statistics rows, then converts it from net to gross with the item's VAT. For example, 2
        /// units at 100 and 3 at 110 on an item of quantity 5 give (200 + 330) / 5 = 106 net. A
        /// zero item quantity makes the double division give NaN or Infinity.
        /// </summary>
        internal static double GetSzamlaTetelAtlagBeszerzesiAr(SzamlaTetel tetel)
        {
            double retval = 0;
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("*, statisztikak.mennyiseg as smennyiseg", "statisztikak left join beszerzesek on beszerzesek.azon = statisztikak.beszerzesazon", "szamlatetelazon=" + tetel.Azonosito.ToString()))
                while (reader.Read())
                { 
                    retval += (double)reader["smennyiseg"] * (double)reader["tenylegesbeszar"];
                }
            return tetel.Afa.NettobolBruttotSzamol(retval / (double)tetel.Mennyiseg);
        }

        /// <summary>
        /// Replaces a saved invoice in one transaction. It finds the stored saved invoice by serial
        /// number, deletes it (which returns its stock), then rebuilds an invoice from the new data
        /// and closes it as a saved invoice, returning the result. If no stored one matches,
        /// retval[0] throws, everything is rolled back and a generic message is thrown.
        /// </summary>
        internal static SzamlaMentes ModifySzamlaMentes(SzamlaMentes ujSzamlaMentes)
        {
            NpgsqlTransaction t = null;

            try
            {
                t = ConnectionHandler.getConnection().BeginTransaction();

                SzamlaSzuro szuro = new SzamlaSzuro
                {
                    Sorszam = ujSzamlaMentes.Sorszam,
                    Tipusok = new List<Szamlatipus> { Szamlatipus.szamlamentes }
                };

                List<AbsztraktSzamla> retval = Adattar.GetSzamlak_OLD(szuro, false);
                SzamlaMentes regiSzamlaMentes = ((Szamla)retval[0]).SzamlabolSzamlaMentestKeszit();
                // belsohivas = true keeps the delete inside this transaction, so a failure in the
                // rebuild below also restores the old saved invoice.
                DeleteSzamlaMentes(regiSzamlaMentes, true);

                Szamla regiSzamla = UjSzamlaAbstractTermekek.szamlaFelepiteseAdatokbol(
                                                                                        new BindingList<SzamlaTetel>(ujSzamlaMentes.Tetelek),
                                                                                        ujSzamlaMentes.Kedvezmeny,
                                                                                        ujSzamlaMentes.Vevo,
                                                                                        ujSzamlaMentes.Kelt,
                                                                                        ujSzamlaMentes.TeljesitesDatuma,
                                                                                        ujSzamlaMentes.FizetesiHatarido,
                                                                                        ujSzamlaMentes.FizetesiMod,
                                                                                        ujSzamlaMentes.Penznem,
                                                                                        ujSzamlaMentes.ExtraMegjegyzes,
                                                                                        ujSzamlaMentes.Nyelv,
                                                                                        ujSzamlaMentes.Forditottafa,
                                                                                        true,
                                                                                        SzamlaTetelNyomtatasiTipus.szamla,
                                                                                        SzamlaTulajdonsag.GetEmptySzamlaTulajdonsagok(),
                                                                                        Adattar.UzletAdatok,
                                                                                        MainWindow.CurrentApp.Raktar
                                                                                      );


                // Closing with LezarTipusok.szamlaMentes stores the rebuilt invoice, and the
                // result is cast back to SzamlaMentes for the caller.
                ujSzamlaMentes = (SzamlaMentes)UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(regiSzamla, ujSzamlaMentes, 0, null,  null,  null, Adattar.LezarTipusok.szamlaMentes, null, null, null, null, false, true, false, false,  NyomtatasTipus.A4es, null, false ,  null , null
                    );
                t.Commit();
                return ujSzamlaMentes;
            }
            catch (System.Exception)
            {
                if (t != null)
                    t.Rollback();
                throw new Exception("A számla mentése nem sikerült!");
            }
        }


        internal static void DeleteSzamlaMentes(SzamlaMentes szamlaMentes)
        {
            // Uses belsohivas = false, so the delete runs in its own transaction.
            DeleteSzamlaMentes(szamlaMentes, false);
        }
        /// <summary>
        /// Deletes a saved invoice after returning its stock. Services are skipped because they
        /// hold no stock, and every other item goes back to the warehouse with a Szamlamentes stock
        /// movement. With belsohivas the caller's transaction covers the deletion, and rolling back
        /// on error is left to the caller. Every failure is rethrown with a fixed message.
        /// </summary>
        internal static void DeleteSzamlaMentes(SzamlaMentes szamlaMentes, bool belsohivas)
        {
            NpgsqlTransaction t = null;

            try
            {
                if(!belsohivas)
                    t = ConnectionHandler.getConnection().BeginTransaction();

                foreach (SzamlaTetel item in szamlaMentes.Tetelek)
                    if (!(item.Tetel is Szolgaltatas))
                    {
                        RaktarbaVisszatesz(szamlaMentes.Raktar, item);
                        Keszlet2.KeszletMozgatas(item.Tetel, Keszlet2.Keszlettipus.Szamlamentes, szamlaMentes.Raktar, item.Mennyiseg, true);
                    }

                // The row is deleted only after all stock has been returned, so a failure partway
                // through rolls back both together.
                DeleteSzamla(szamlaMentes);
                if(!belsohivas)
                    t.Commit();
            }
            catch (System.Exception)
            {
                if (!belsohivas && t != null)
                    t.Rollback();
                throw new Exception("Nem törölhető a meglévő mentett számla!");
            }
        }
    }
}
