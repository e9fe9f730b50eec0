/*
 * Performs the year-end close: it checks the preconditions, creates the new close database and
 * passes it a fresh backup of the live one, then reshapes the live database so that only opening
 * balances remain. Zaras2 drives every step. The helpers fill a dictionary with one receipt header
 * per warehouse. Inventory rows and consignment quantities are merged into it, and
 * ZarasbaBevetelez writes it back only after the old receipts and stock rows are deleted. Cash
 * balances and consignment documents are read before the delete phase and re-inserted after it, so
 * this order of calls must be kept. Progress text goes to respC's console.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.AdatbazisMuveletek;
using BelsaVia.Szamlak;
using Newtonsoft.Json;
using Npgsql;
using NpgsqlTypes;

using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Policy;
using static BelsaVia.DBCore;

namespace BelsaVia
{
    public partial class Adattar
    {
        /// <summary>
        /// Appended to the extra remark of each consignment document that ZarasbaBizomanyitFelvesz
        /// re-inserts, marking it as carried over by the close.
        /// </summary>
        internal const string ZARAS_SORAN_ATEMELT = "Zárás során átemelt";
        /// <summary>
        /// Returns -1 when the precondition check fails, after the check has shown its own message,
        /// and 0 when the close completes. Any exception after that point is rethrown, not turned
        /// into a return value.
        /// </summary>
        public static int Zaras2(Zaras zaras, bool partnerekkel, bool termekekkel, evvegiZaras respC, string fileLocation = null)
        {
            if (!ZarasElofelteteletEllenoriz(zaras))
            {
                return -1;
            }

            // Declared outside the try so the catch block can roll it back. It stays null if
            // GetNextZarasAzon or CreateDatabase throws, which is why the rollback uses the
            // null-conditional call.
            NpgsqlTransaction npgsqlTransaction = null;
            try
            {
                respC.AddMessageToConsole("Leltár készítése...");

                // This azon is written into InsertZaras and into the elozoszamlazarasazonja and
                // zarasazon updates near the end, so it must be set before any of them.
                zaras.Azon = DBCore.Maintenance.GetNextZarasAzon();

                DBCore.Maintenance.CreateDatabase(zaras.GetAdatbazisNev(), null);
                    npgsqlTransaction = ConnectionHandler.getConnection().BeginTransaction();

                    respC.AddMessageToConsole(" KÉSZ \r\nAdatbázis mentése...");

                    // The base folder is the application startup folder when fileLocation is null
                    // or empty. For example, fileLocation "D:\mentes" and a zaras whose text is
                    // "Zaras1" give "D:\mentes\Zaras1.backup".
                    string backupFileName = (string.IsNullOrEmpty(fileLocation)? Application.StartupPath : fileLocation) + "\\" + zaras?.ToString() + ".backup";
                    // If the backup fails, the exception lands in the catch block, which rolls
                    // back and drops the database just created for this close.
                    if (!AdatbazisMentes(backupFileName))
                    {
                        throw new Exception("Az adatbázis mentése nem sikerült, a folyamat nem folytatható");
                    }
                    // This restore happens before any delete below, so the close database receives
                    // the data as it stood before the close.
                    AdatbazisHelyreallitas(backupFileName, zaras.GetAdatbazisNev());

                    //Rejtett termékek felszámolása
                    DBCore.Order("DELETE FROM termekgyartott WHERE termekazon IN (SELECT azon FROM termekek WHERE rejtett='true') ", 30);
                    // Each dependent table is cleared of rows for hidden products before termekek
                    // itself is deleted at the end of this block, so those references do not block
                    // that final delete.
                    DBCore.Order("DELETE FROM termekek_keszlet_minmax WHERE termekazon IN (SELECT azon FROM termekek WHERE rejtett='true') ", 30);
                    DBCore.Order("DELETE FROM keszlet_bnx WHERE termekazon IN (SELECT azon FROM termekek WHERE rejtett='true') ", 30);
                    DBCore.Order("DELETE FROM webaruhaz.keszlet_modositasok WHERE termekazon IN (SELECT azon FROM termekek WHERE rejtett='true') ", 30);
                    DBCore.Order("DELETE FROM termekcsoporttagsagok WHERE termekazon IN (SELECT azon FROM termekek WHERE rejtett='true') ", 30);
                    DBCore.Order("DELETE FROM raktarkeszletek WHERE termekazon IN (SELECT azon FROM termekek WHERE rejtett='true') ", 30);
                    DBCore.Order("ALTER TABLE statisztikak DROP CONSTRAINT IF EXISTS statisztika_beszerzes_fk;", 30); // Azért kell, hogy később ne okozzon ez ütközést
                    // EXISTS cast to int yields 1 or 0, so the constraint is dropped only when the
                    // keszlet2 table is present in the public schema. The same pattern guards
                    // negativkeszletek below.
                    if (DBCore.Scalar("SELECT EXISTS(\r\n" +
                                  "                                  SELECT 1\r\n" +
                                  "                                  FROM information_schema.tables \r\n" +
                                  "                                  WHERE \r\n" +
                                  "                                    table_schema = 'public' AND \r\n" +
                                  "                                    table_name = 'keszlet2'\r\n" +
                                  "                              )::int;") > 0)
                    {
                        DBCore.Order("ALTER TABLE keszlet2 DROP CONSTRAINT IF EXISTS fk_keszlet2_termekek;", 30);
                    }

                    if (DBCore.Scalar("SELECT EXISTS(\r\n" +
                                  "                                  SELECT 1\r\n" +
                                  "                                  FROM information_schema.tables \r\n" +
                                  "                                  WHERE \r\n" +
                                  "                                    table_schema = 'public' AND \r\n" +
                                  "                                    table_name = 'negativkeszletek'\r\n" +
                                  "                              )::int;") > 0)
                    {
                        DBCore.Order("ALTER TABLE negativkeszletek DROP CONSTRAINT IF EXISTS negativkeszlet_termek_fk;", 30);
                    }

                    // From here on, most product foreign keys are dropped and re-added with ON
                    // UPDATE CASCADE ON DELETE CASCADE. Deleting hidden products at the end of the
                    // block then also removes their rows in those tables. The termekgyartott
                    // constraints are only dropped.
                    DBCore.Order("ALTER TABLE selejtezestetelek DROP CONSTRAINT IF EXISTS selejtezestetelektermekek;", 30); // adatintegritás miatt
                    DBCore.Order("ALTER TABLE selejtezestetelek\n  ADD CONSTRAINT selejtezestetelektermekek FOREIGN KEY (termekazon)\n      REFERENCES termekek (azon) MATCH SIMPLE\n      ON UPDATE CASCADE ON DELETE CASCADE;", 30);

                    DBCore.Order("ALTER TABLE partnertermekkedvezmeny DROP CONSTRAINT IF EXISTS termek;\nALTER TABLE partnertermekkedvezmeny\n  ADD CONSTRAINT termek FOREIGN KEY (termekazon)\n      REFERENCES termekek (azon) MATCH SIMPLE\n      ON UPDATE CASCADE ON DELETE CASCADE;", 30);

                    DBCore.Order("ALTER TABLE termektortenet DROP CONSTRAINT IF EXISTS termek_fk;\n\nALTER TABLE termektortenet\n  ADD CONSTRAINT termek_fk FOREIGN KEY (termekazon)\n      REFERENCES termekek (azon) MATCH SIMPLE\n      ON UPDATE CASCADE ON DELETE CASCADE;", 30);
                    DBCore.Order("ALTER TABLE termekgyartott DROP CONSTRAINT IF EXISTS gyartott_termek;", 30);
                    DBCore.Order("ALTER TABLE webaruhaz.keszlet_modositasok DROP CONSTRAINT IF EXISTS fk_termekek;\n\nALTER TABLE webaruhaz.keszlet_modositasok\n  ADD CONSTRAINT fk_termekek FOREIGN KEY (termekazon)\n      REFERENCES termekek (azon) MATCH SIMPLE\n      ON UPDATE CASCADE ON DELETE CASCADE;", 30);
                    DBCore.Order("ALTER TABLE termekgyartott DROP CONSTRAINT IF EXISTS gyartott_osszetevo;", 30);
                    DBCore.Order("ALTER TABLE webaruhaz.rendelestetelek DROP CONSTRAINT IF EXISTS temekek_fk;\n\nALTER TABLE webaruhaz.rendelestetelek\n  ADD CONSTRAINT temekek_fk FOREIGN KEY (termekazon)\n      REFERENCES termekek (azon) MATCH SIMPLE\n      ON UPDATE CASCADE ON DELETE CASCADE;", 30);
                    DBCore.Order("ALTER TABLE leltarikorrekcio DROP CONSTRAINT IF EXISTS termek;\n\nALTER TABLE leltarikorrekcio\n  ADD CONSTRAINT termek FOREIGN KEY (termekazon)\n      REFERENCES termekek (azon) MATCH SIMPLE\n      ON UPDATE CASCADE ON DELETE CASCADE;", 30);
                    DBCore.Order("ALTER TABLE kiszallitastetelek DROP CONSTRAINT IF EXISTS termekek;\n\nALTER TABLE kiszallitastetelek\n  ADD CONSTRAINT termekek FOREIGN KEY (termekazon)\n      REFERENCES termekek (azon) MATCH SIMPLE\n      ON UPDATE CASCADE ON DELETE CASCADE;", 30);
                    DBCore.Order("ALTER TABLE termek_atkeres DROP CONSTRAINT \"FK_termekatkeresek_termekazon\"; ALTER TABLE termek_atkeres ADD CONSTRAINT \"FK_termekatkeresek_termekazon\" FOREIGN KEY (termekazon) REFERENCES termekek (azon) MATCH SIMPLE ON UPDATE CASCADE ON DELETE CASCADE;", 30);
                    DBCore.Order("ALTER TABLE mozgatasraktarakkozott DROP CONSTRAINT mozgatasraktarkozott_termek_fk;", 30);
                    DBCore.Order("ALTER TABLE mozgatasraktarakkozott\n  ADD CONSTRAINT mozgatasraktarkozott_termek_fk FOREIGN KEY (termekazon)\n      REFERENCES termekek (azon) MATCH SIMPLE\n      ON UPDATE CASCADE ON DELETE CASCADE;", 30);
                    // Hidden products' receipt lines go last before the products themselves, after
                    // all the constraint changes above.
                    DBCore.Order("DELETE FROM beszerzesek WHERE termekazon IN (SELECT azon FROM termekek WHERE rejtett='true') ", 30);
                    DBCore.Order("DELETE FROM termekek WHERE rejtett='true'", 0);

                    // Read now, before DeleteAllPenztarbizonylatok runs, so each register's
                    // AktualisOsszeg is the balance carried into the opening voucher.
                    List<Penztar> _penztarak = GetPenztarak();

                    // Shared accumulator: CreateBeszerzesForZaras and
                    // AddBizonylatMennyisegToRaktarBeszerzes add to it, and ZarasbaBevetelez
                    // stores it. It holds one receipt header per warehouse key.
                    Dictionary<Raktar, BeszerzesTorzs> raktarBeszerzes = new Dictionary<Raktar, BeszerzesTorzs>();
                    // Warehouses are fetched without the current user's rights filter, so stock in
                    // every warehouse is carried over.
                    List<Raktar> raktarak = GetRaktarak(csakHaJogaVanHozza: false, virtualisatis: true);
                    // Each row is expected to have azon, sum_atlagosbeszerzesiar and one double
                    // column per warehouse named "r" plus its id, for example "r3" for warehouse
                    // 3.
                    using (var reader = getLeltarFromDB())
                    {
                        respC.AddMessageToConsole(" KÉSZ \r\nBevételezendő termékek rögzítése...");
                        int count = 0;
                        Varakoztatas.start();
                        while (reader.Read())
                        {
                            int termekId = 0;
                            // Rows whose azon is not an integer are skipped and do not advance the
                            // progress counter.
                            if (int.TryParse(reader["azon"].ToString(), out termekId))
                            {
                                Termek termek = new Termek() { Azonosito = termekId };
                                // The first test uses the value before the increment, so dots
                                // print at rows 1, 101, 201 and so on. The second test uses the
                                // incremented value, so the count message prints at rows 1000,
                                // 2000 and so on.
                                if (count++ % 100 == 0)
                                    respC.AddMessageToConsole("."); 

                                if (count % 1000 == 0)
                                    respC.AddMessageToConsole("\r\n  " + count.ToString() + " termék már fel lett dolgozva...");

                                foreach (Raktar r in raktarak)
                                {
                                    // Only non-zero quantities create a receipt line, negative
                                    // ones included. Negatives are clamped to 0 later in
                                    // ZarasbaBevetelez. The same average purchase price of the row
                                    // is used for every warehouse.
                                    if ((double)reader["r" + r.Azonosito.ToString()] != 0)
                                    {
                                        CreateBeszerzesForZaras(termek, r, 
                                            (double)reader["sum_atlagosbeszerzesiar"], (double)reader["r" + r.Azonosito.ToString()], raktarBeszerzes);
                                    }
                                }
                            }
                        }
                    }
                    Varakoztatas.end();

                    // Consignment documents must be read here, while szamlak and statisztikak
                    // still exist. Their quantities are merged into raktarBeszerzes, and the
                    // documents are kept for re-insertion after the delete phase.
                    List<AbsztraktSzamla> bizomanyik = ZarasiBeszerzesBizomanyikatAd(raktarBeszerzes);

                    respC.AddMessageToConsole(" KÉSZ \r\nÚj adatbázis létrehozása...");
                    // Item tables are cleared before their header tables, for example
                    // selejtezestetelek before selejtezesek and beszerzesek before beszerzestorzs.
                    DBCore.ExecuteDelete("gyariszamok");
                    DBCore.ExecuteDelete("raktarkeszletek");
                    DBCore.ExecuteDelete("negativkeszletek");
                    DBCore.ExecuteDelete("selejtezestetelek");
                    DBCore.ExecuteDelete("selejtezesek");
                    DBCore.ExecuteDelete("mozgatasraktarakkozott");
                    DBCore.ExecuteDelete("statisztikak");
                    DBCore.ExecuteDelete("beszerzesek");
                    DBCore.ExecuteDelete("beszerzestorzs");
                    DBCore.ExecuteDelete("leltarikorrekcio");

                    Varakoztatas.start();
                    respC.AddMessageToConsole(" KÉSZ \r\nTermékek bevételezése...");
                    // Runs after beszerzesek and beszerzestorzs are emptied, so the receipts
                    // written here are the only purchase history left after the close.
                    ZarasbaBevetelez(raktarBeszerzes);
                    Varakoztatas.end();

                    // Invoice and work-sheet data are deleted only after the consignment documents
                    // were read and their quantities booked above.
                    DBCore.ExecuteDelete("nyomtatottosszegzesek");
                    DBCore.ExecuteDelete("nyomtatottszamlatetelek");
                    DBCore.ExecuteDelete("nyomtatottszamlak");
                    DBCore.ExecuteDelete("szerviz");
                    DBCore.ExecuteDelete("helyesbitettszamlatetelek");
                    DBCore.ExecuteDelete("szamlatetelek");
                    DBCore.ExecuteDelete("reszletfizetesek");
                    DBCore.ExecuteDelete("munkalaplaptulajdonsagok");
                    DBCore.ExecuteDelete("munkalaptetelek");
                    DBCore.ExecuteDelete("munkalapok");
                    DBCore.ExecuteDelete("szamlak");
                    DBCore.ExecuteDelete("termektortenet");
                    // Resets each product's fogyas value to zero for the new period.
                    DBCore.Order("UPDATE termekek SET fogyas=0", 0);
                    DeleteAllPenztarbizonylatok(false);

                    respC.AddMessageToConsole(" KÉSZ \r\nEgyéb műveletek...");
                    // Sequence counters are reset before the opening vouchers and consignment
                    // documents are saved, and those objects also get Sorszam 0.
                    szamlaSorszamokNullazasa();

                    // Must follow DeleteAllPenztarbizonylatok. The balances come from the list
                    // read before that deletion.
                    ZarasbaPenztariNyitotFelvesz(_penztarak);

                    ZarasbaBizomanyitFelvesz(bizomanyik);
                    // The stock table (keszlet_bnx) is rebuilt from what is left: the opening receipts.
                    KeszletKorrekcioLeltarAlapjan();

                // Records the close itself, with the azon assigned at the start.
                DBCore.Maintenance.InsertZaras(zaras);

                    // For each connection returned here, invoices still marked -1 get this close's
                    // azon. A failure on one connection is swallowed so the rest are still
                    // processed, and the finally block closes the connection either way.
                    foreach (NpgsqlConnection zarasConn in DBCore.Maintenance.GetZarasokConnections())
                    {
                        try
                        {
                            using (Query("UPDATE szamlak SET elozoszamlazarasazonja=" + zaras.Azon + " "+ "WHERE elozoszamlazarasazonja = -1;", zarasConn))
                            { }
                        }
                        catch { }
                        finally
                        {
                            zarasConn.Close();
                        }
                    }

                // Web orders that already have an invoice but no close id are assigned to this
                // close.
                DBCore.Order("UPDATE webaruhaz.rendelesek SET zarasazon = " + zaras.Azon + " WHERE szamlaazon is not null AND zarasazon is null;", 30);

                // The transaction begun on the shared connection is committed only after every
                // step above succeeded.
                npgsqlTransaction.Commit();
            }
            catch (Exception ex)
            {
                Varakoztatas.end();
                npgsqlTransaction?.Rollback();
                // The close database is dropped unless the message contains both "database" and
                // "already exists", compared in lowercase. A message like "database \"x\" already
                // exists" therefore keeps the existing database, which this run did not create.
                if (!ex.Message.ToLower().Contains("database") || !ex.Message.ToLower().Contains("already exists"))
                {
                    DBCore.Maintenance.DeleteDatabase(zaras.GetAdatbazisNev());
                }
                throw ex;
            }
            finally
            {
                Varakoztatas.end();
            }

            // Printed only on success, because every failure rethrows before this line.
            respC.AddMessageToConsole(" KÉSZ \r\n\r\nA zárás befejeződött, a programot újra kell indítani.");
            return 0;
        }

        /// <summary>
        /// For each cash register, saves one voucher with a single item whose amount is the
        /// register's AktualisOsszeg, as the opening cash balance after the close.
        /// </summary>
        internal static void ZarasbaPenztariNyitotFelvesz(List<Penztar> penztarak)
        {
            foreach (Penztar p in penztarak)
            {
                List<PenztarbizonylatTetel> tetelek = new List<PenztarbizonylatTetel>();
                tetelek.Add(new PenztarbizonylatTetel("nyitó pénzkészlet", "nyitó pénzkészlet", "zárás utáni nyitó pénzkészlet", p.AktualisOsszeg));
                Penztarbizonylat p_ = new Penztarbizonylat(true, p, "Zárás", "BelsaVia", 
                    string.Empty, DateTime.Now, p.AktualisOsszeg, tetelek);
                p_.Sorszam = 0;
                savePenztaribizonylat(p_, true, true);
            }
        }

        /// <summary>
        /// Re-inserts each consignment document after szamlak was emptied. The marker text is
        /// appended directly, so a remark "abc" becomes "abcZárás során átemelt". Azonosito -1 and
        /// Sorszam 0 are set before AddSzamla, and the cast throws InvalidCastException for any
        /// element that is not a BizomanyiKihelyezes.
        /// </summary>
        internal static void ZarasbaBizomanyitFelvesz(List<AbsztraktSzamla> bizomanyik)
        {
            foreach (AbsztraktSzamla s in bizomanyik)
            {
                s.ExtraMegjegyzes += ZARAS_SORAN_ATEMELT;
                s.Azonosito = -1;
                s.Sorszam = 0;
                AddSzamla((BizomanyiKihelyezes)s, true, LezarTipusok.szamla, true);
            }
        }

        /// <summary>
        /// Negative quantities are clamped to 0 in place in the caller's dictionary, so a line of
        /// -2.5 is received as 0. Then each warehouse's header is stored through TermekBevetelezes.
        /// </summary>
        internal static void ZarasbaBevetelez(Dictionary<Raktar, BeszerzesTorzs> raktarBeszerzes)
        {            
            foreach (KeyValuePair<Raktar, BeszerzesTorzs> kvp in raktarBeszerzes)
            {
                foreach (Beszerzes bt in kvp.Value.Beszerzesek)
                {
                    if (bt.Mennyiseg < 0) bt.Mennyiseg = 0;
                }
                TermekBevetelezes(kvp.Value, true, true);
            }
        }

        /// <summary>
        /// Fetches the consignment documents, maps each item to its statistic rows, turns those
        /// rows into receipt lines and merges them into raktarBeszerzes. It returns the documents
        /// for later re-insertion.
        /// </summary>
        internal static List<AbsztraktSzamla> ZarasiBeszerzesBizomanyikatAd(Dictionary<Raktar, BeszerzesTorzs> raktarBeszerzes)
        {
            List<AbsztraktSzamla> bizomanyik = SzamlaTipusbolSzamlakatLeker(Szamlatipus.bizomanyikihelyezes);

            Dictionary<SzamlaTetel, List<RaktarKeszletSor>> bizomanyiRaktarkeszletek = GetSzamlatetelRaktarkeszletSorai(bizomanyik);
            
            List<BeszerzesTorzs> beszerzesBizomanyi = BeszerzesekkeAlakit(bizomanyiRaktarkeszletek);

            AddBizonylatMennyisegToRaktarBeszerzes(raktarBeszerzes, beszerzesBizomanyi);
            return bizomanyik;
        }

        /// <summary>
        /// The same price is passed for both price arguments, with the current user or admin and
        /// forint currency. The warehouse header is created on first use, so two products in one
        /// warehouse share one header holding two lines.
        /// </summary>
        internal static void CreateBeszerzesForZaras(Termek termek, Raktar raktar, double beszerzesiAr, 
            double mennyiseg, Dictionary<Raktar, BeszerzesTorzs> raktarBeszerzes)
        {
            Felhasznalo felhasznalo = MainWindow.UserOrAdmin;
            Beszerzes b = new Beszerzes(termek, DateTime.Now, raktar, beszerzesiAr, beszerzesiAr,
                mennyiseg, "zárási készlet", string.Empty, felhasznalo, Penznem.Forint);

            
            if (!raktarBeszerzes.ContainsKey(raktar))
                raktarBeszerzes.Add(raktar, new BeszerzesTorzs(felhasznalo, DateTime.Now, raktar, Penznem.Forint));
            
            raktarBeszerzes[raktar].Beszerzesek.Add(b);
        }

        /// <summary>
        /// The close name must be non-empty and must not equal any existing close name, compared as
        /// exact, case-sensitive strings. Each failure shows its own message and returns false.
        /// </summary>
        private static bool ZarasElofelteteletEllenoriz(Zaras zaras)
        {
            if (string.IsNullOrEmpty(zaras.Megnevezes))
            {
                MainWindow.HibaUzenet("Adjon nevet a zárásnak!");
                return false;
            }

            List<Zaras> zarasok = DBCore.Maintenance.GetZarasok2();
            if (zarasok.Any(z => z.Megnevezes == zaras.Megnevezes))
            {
                MainWindow.HibaUzenet("Már van ilyen nevű zárás!");
                return false;
            }

            try
            {
                CheckBizonylatokLezartak(Szamlatipus.szallitolevel);
                CheckBizonylatokLezartak(Szamlatipus.gyujtoszamla);
                CheckBizonylatokLezartak(Szamlatipus.szamlamentes);
                CheckBizonylatokLezartak(Szamlatipus.foglalas);
            }
            catch (Exception) { }

            return true;
        }

        /// <summary>
        /// Prints three totals for the consignment conversion: quantities on the documents, on the
        /// allocated stock rows and on the resulting receipts. Matching totals show that no
        /// quantity was lost between the stages.
        /// </summary>
        private static void DebugBizonylatBeszerzes(List<AbsztraktSzamla> bizomanyik, Dictionary<SzamlaTetel, List<RaktarKeszletSor>> bizomanyiRaktarkeszletek, List<BeszerzesTorzs> beszerzesBizomanyi)
        {
            double sumBIbizonylat = 0;
            Console.WriteLine("\\nBizonylaton:");
            foreach (AbsztraktSzamla s in bizomanyik)
            {
                foreach (SzamlaTetel st in s.Tetelek)
                {
                    Console.WriteLine(s.Azonosito + ": " + s.Raktar?.ToString() + " mennyiség: " + st.Mennyiseg);
                    sumBIbizonylat += st.Mennyiseg;
                }
            }
            Console.WriteLine("Összes bizonylaton: " + sumBIbizonylat);

            double sumBIraktar = 0;
            Console.WriteLine("\\nRaktárkészletsor:");
            foreach (var item in bizomanyiRaktarkeszletek)
            {
                foreach (RaktarKeszletSor rks in item.Value)
                {
                    Console.WriteLine(rks.Azon + ": " + rks.Raktarazon + " mennyiség: " + rks.Mennyiseg);
                    sumBIraktar += rks.Mennyiseg;
                }
            }
            Console.WriteLine("Összes raktárkészlet: " + sumBIraktar);

            double beszbizomanyi = 0;
            Console.WriteLine("\\nBeszerzések:");
            foreach (BeszerzesTorzs bt in beszerzesBizomanyi)
            {
                foreach (Beszerzes tetel in bt.Beszerzesek)
                {
                    Console.WriteLine(bt.Azonosito + ": " + bt.Raktar?.ToString() + " mennyiség: " + tetel.Mennyiseg);
                    beszbizomanyi += tetel.Mennyiseg;
                }
            }
            Console.WriteLine("Összes beszerzés: " + beszbizomanyi);
        }       

        /// <summary>
        /// Throws when any document of the given type is returned, listing their full sequence
        /// numbers one per line.
        /// </summary>
        private static void CheckBizonylatokLezartak(Szamlatipus tipus)
        {
            List<AbsztraktSzamla> lista = SzamlaTipusbolSzamlakatLeker(tipus);
            String azonok = "";
            lista.ForEach(s => azonok += s.SorszamTeljes + "\n");
            if (lista.Count > 0)
                throw new Exception("Zárás kezeletlen " + tipus + " nem lehetséges! Zárja le a következőket: \n" + azonok);
        }

        /// <summary>
        /// Merges by the line's own warehouse and product id, not by the header's warehouse. If 5
        /// of product 7 are already booked in a warehouse and a consignment adds 2, the existing
        /// line becomes 7. Otherwise the incoming line object itself is appended. A missing
        /// warehouse gets a header copied from bt's user, date, warehouse and currency.
        /// </summary>
        private static void AddBizonylatMennyisegToRaktarBeszerzes(Dictionary<Raktar, BeszerzesTorzs> raktarBeszerzes, List<BeszerzesTorzs> beszerzesSzamlamentes)
        {
            foreach (BeszerzesTorzs bt in beszerzesSzamlamentes)
            {
                foreach (Beszerzes beszerzes in bt.Beszerzesek)
                {
                    if (!raktarBeszerzes.ContainsKey(beszerzes.Raktar))
                    {
                        BeszerzesTorzs nbt = new BeszerzesTorzs(bt.Felhasznalo, bt.Datum, bt.Raktar, bt.Penznem);
                        raktarBeszerzes.Add(beszerzes.Raktar, nbt);
                    }

                    if (raktarBeszerzes[beszerzes.Raktar].Beszerzesek.Any(b => b.Termek.Azonosito == beszerzes.Termek.Azonosito))
                        raktarBeszerzes[beszerzes.Raktar].Beszerzesek.First(b => b.Termek.Azonosito == beszerzes.Termek.Azonosito).Mennyiseg += beszerzes.Mennyiseg;
                    else
                        raktarBeszerzes[beszerzes.Raktar].Beszerzesek.Add(beszerzes);
                }
            }
        }

        /// <summary>
        /// Walks the product's stock rows in the warehouse and consumes the linked receipts until
        /// mennyiseg is used up, returning quantity-weighted averages. For mennyiseg 10 with
        /// receipts of 4 at 100 and 8 at 200, it takes 4 then 6, giving (400 + 1200) / 10 = 160. A
        /// 0/0 result is returned as 0.
        /// </summary>
        private static double GetBeszAr(double mennyiseg, Raktar raktar, Termek termek, out double tenyBeszAr)
        {
            double osszesen = 0;
            double tenyleges = 0;
            double elhasznalt = mennyiseg;
            List<RaktarKeszletSor> rakSorok = RaktarkeszletSorokatLeker(raktar, termek);
            foreach (RaktarKeszletSor r in rakSorok)
            {
                Beszerzes b = GetBeszerzesTetelByAzon(r.Beszerzesazon);
                if (b != null)
                {
                    double felhasznalando = (b.Mennyiseg - elhasznalt <= 0 ? b.Mennyiseg : elhasznalt);
                    osszesen += felhasznalando * b.ValutasAr;
                    tenyleges += felhasznalando * b.TenylegesBeszAr;
                    elhasznalt -= felhasznalando;
                }
            }
            double viszonylagos = (double.IsNaN(osszesen / mennyiseg) ? 0 : osszesen / mennyiseg);
            tenyBeszAr = (double.IsNaN(tenyleges / mennyiseg) ? 0 : tenyleges / mennyiseg);
            return viszonylagos;
        }

        /// <summary>
        /// Each stock row becomes its own single-line header. The loaded receipt line has its
        /// quantity and warehouse overwritten with the stock row's values.
        /// </summary>
        private static List<BeszerzesTorzs> BeszerzesekkeAlakit(Dictionary<SzamlaTetel, List<RaktarKeszletSor>> bizonylatonRaktarkeszletek)
        {
            List<BeszerzesTorzs> ret = new List<BeszerzesTorzs>();
            foreach (KeyValuePair<SzamlaTetel, List<RaktarKeszletSor>> item in bizonylatonRaktarkeszletek)
            {
                foreach (RaktarKeszletSor rks in item.Value)
                {
                    Beszerzes b = GetBeszerzesTetelByAzon(rks.Beszerzesazon);

                    b.Mennyiseg = rks.Mennyiseg;
                    b.Raktar = GetRaktarByAzon(rks.Raktarazon);
                    BeszerzesTorzs bt = new BeszerzesTorzs(b.Felhasznalo, b.Datum, GetRaktarByAzon(rks.Raktarazon), b.Penznem, b);
                    ret.Add(bt);
                }
            }
            return ret;
        }

        /// <summary>
        /// Distributes each item's quantity greedily over its statistic rows in read order. An item
        /// of 10 with rows of 6 and 7 gets 6 and then 4, then stops. If the rows total less than
        /// the item, the remainder is left unallocated. Each stock row takes the document's
        /// warehouse, not the statistic row's.
        /// </summary>
        private static Dictionary<SzamlaTetel, List<RaktarKeszletSor>> GetSzamlatetelRaktarkeszletSorai(IEnumerable<AbsztraktSzamla> szamlak)
        {
            Dictionary<SzamlaTetel, List<RaktarKeszletSor>> raktarkeszletSorok = new Dictionary<SzamlaTetel, List<RaktarKeszletSor>>();

            foreach (AbsztraktSzamla s in szamlak)
            {
                foreach (SzamlaTetel st in s.Tetelek)
                {
                    if (!raktarkeszletSorok.ContainsKey(st)) raktarkeszletSorok.Add(st, new List<RaktarKeszletSor>());

                    double mennyiseg = st.Mennyiseg; //ennyit kell még beszállítani
                    using (NpgsqlDataReader reader = ExecuteSelect("statisztikak", $" szamlatetelazon = {st.Azonosito}", true))
                    {
                        while (reader.Read())
                        {
                            double mennyisegBeszallitoBizonylatonDb = (double)reader["mennyiseg"];

                            double csereMennyiseg = Math.Min(mennyiseg, mennyisegBeszallitoBizonylatonDb);
                            mennyiseg -= csereMennyiseg;

                            raktarkeszletSorok[st].Add
                                (new RaktarKeszletSor((int)reader["azon"], st.Tetel.Azonosito, 
                                (int)reader["beszerzesazon"], s.Raktar.Azonosito, 
                                csereMennyiseg));
                            
                            // Stops reading further statistic rows once the item's whole quantity
                            // has been allocated.
                            if (mennyiseg == 0) break;
                        }
                    }
                }
            }

            foreach (KeyValuePair<SzamlaTetel, List<RaktarKeszletSor>> kvp_ in raktarkeszletSorok)
            {
                double sumDb = 0;
                foreach (RaktarKeszletSor rks in kvp_.Value)
                {
                    sumDb += rks.Mennyiseg;
                }
            }

            return raktarkeszletSorok;
        }

        /// <summary>
        /// Enumerable.First throws InvalidOperationException when no close has the given azon.
        /// </summary>
        internal static Zaras GetZarasok2ByAzon(int azon)
        {
            List<Zaras> zarasok = DBCore.Maintenance.GetZarasok2();
            return zarasok.First(z => z.Azon == azon);
        }

    }
}
