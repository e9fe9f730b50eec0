/*
 * Reads and writes product sets, product groups with their quantity discount tiers, price category
 * names, VTSZ/SZJ codes, permission categories, icons and invoice properties, and books stock
 * changes when an invoice is closed. Readers turn DBCore.ExecuteSelect rows into objects. Writers
 * build Ertekek column/value maps, call DBCore insert, update or delete, and invalidate the
 * matching cache table so the getters, which return cache lists, read the data anew. Set and group
 * changes that touch several tables run in a transaction on ConnectionHandler.getConnection(-1),
 * which is rolled back on failure, and errors are wrapped by DBCore.DBEx. Invoice stock booking
 * walks each line, splits manufactured products into their components, and passes each resulting
 * line to a per-document-type handler.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;

using Npgsql;

using BelsaVia.Szamlak;
using NpgsqlTypes;
using BelsaVia.Alaposztalyok;

namespace BelsaVia {
    #region Termekek

    public partial class Adattar {


        /// <summary>
        /// Refuses to delete a set whose name already appears on an invoice line. Otherwise it
        /// deletes the set's member rows and then the set row in one transaction. The check builds
        /// an OR filter over the names of all sets, selects matching invoice lines that have
        /// termekazon = -1, and then compares each row's megnevezes with this set's name.
        /// </summary>
        internal static void DeleteSzett(TermekSzett tsz) {
            NpgsqlTransaction transaction = null;
            try {
                string where = string.Empty;
                // Single quotes are doubled so that a name like O'Neil becomes the SQL literal
                // 'O''Neil'. Sets A and B give " megnevezes='A' or  megnevezes='B' or ", and
                // cutting the last three characters drops the trailing "or ".
                foreach (TermekSzett szett in GetTermekSzettek(string.Empty)) {
                    where += " megnevezes='" + (szett.Nev ?? string.Empty).Replace("'", "''") + "' or ";
                }
                where = where.Substring(0, where.Length - 3);
                bool vanszamla = false;
                using (NpgsqlDataReader rdr =DBCore.ExecuteSelect("szamlatetelek", "termekazon = -1 and ("+where+")", true)) {
                    while (rdr.Read()) {
                        // The query returns lines for every set name, so this exact comparison
                        // narrows the result to tsz. One matching row is enough to block the
                        // deletion.
                        if (tsz.Nev == (string)rdr["megnevezes"]) {
                            vanszamla = true;
                        }
                    }
                }
                // The transaction is begun only after the check passes. Member rows are deleted by
                // szettazon before the set row they point to.
                if (!vanszamla) {
                    transaction =
                        ConnectionHandler.getConnection(-1).BeginTransaction();
                    DBCore.ExecuteDelete("termekszettagok", new Ertekek("szettazon", tsz.Azon));
                    DBCore.ExecuteDelete("termekszettek", tsz.Azon);
                    cache.Invalidate(CachedTables.termekszett);
                    transaction.Commit();
                }
                else {
                    // This exception lands in the catch below and is rewrapped by DBEx, so callers
                    // receive it as the inner exception.
                    throw new Exception("Erre a szettre van már hivatkozás létrehozva(szerepel számlán) ezért nem törölhető!");
                }
            }
            catch (Exception ex) {
                // The transaction is still null when the failure came from the check or from the
                // already-referenced case, so there is nothing to roll back.
                if (transaction != null) {
                    transaction.Rollback();
                }
                throw DBCore.DBEx("A szett eltávolítása nem sikerült", ex);
            }
        }
        #endregion

        #region Termékcsoport
        
        #region getter - setter

        /// <summary>
        /// Scans the cached group list linearly. It throws ArtException instead of returning null
        /// when no group has this id.
        /// </summary>
        static internal TermekCsoport getTermekCsoportByAzon(int azon)
        {
            foreach (TermekCsoport cs in getTermekCsoportok())
            {
                if (cs.Azonosito == azon) return cs;
            }
            throw new ArtException("Nincs " + azon + " azonosítójú termékcsoport");
        }

        /// <summary>
        /// Compares names with ordinal, case-sensitive ==. When several groups share a name, the
        /// first one in list order is returned.
        /// </summary>
        static internal TermekCsoport getTermekCsoportByNev(string nev)
        {
            foreach (TermekCsoport cs in getTermekCsoportok())
            {
                if (cs.Nev == nev) return cs;
            }
            throw new ArtException("Nincs " + nev + " nevű termékcsoport");
        }

        static internal List<TermekCsoport> getTermekCsoportok()
        {
            return cache.getTermekCsoportok();
        }

        /// <summary>
        /// Builds one TermekCsoport per termekcsoportok row. leiras may be NULL and goes through
        /// ReadNull. The quantity discount tiers are loaded in a second pass, after the using block
        /// has closed the group reader, so each group's tier query runs while that reader is no
        /// longer open.
        /// </summary>
        static List<TermekCsoport> do_getTermekCsoportok() {
            List<TermekCsoport> lista = new List<TermekCsoport>();
            try {
                using (NpgsqlDataReader rdr = DBCore.ExecuteSelect("*", "termekcsoportok", string.Empty, true, false, "nev")) {
                    while (rdr.Read()) {
                        try {
                            TermekCsoport csop = new TermekCsoport((int)rdr["azon"], (string)rdr["nev"],
                                                                    (string)DBCore.ReadNull(rdr["leiras"]),
                                                                    (double)rdr["kedvezmenyszazalek"]);
                            lista.Add(csop);
                        }
                        catch (Exception ex) {
                            // The inner wrap names the row that failed to convert. The outer catch
                            // wraps it again, so such errors arrive nested twice.
                            throw DBCore.DBEx("A termékcsoport betöltése nem sikerült: " +
                                                (string)rdr["nev"], ex);
                        }
                    }
                }

                foreach (TermekCsoport cs in lista) {
                    fillDarabszamKedvezmeny(cs);
                }

                return lista;
            }
            catch (Exception ex) {
                throw DBCore.DBEx("Nem sikerült a termékcsoportokat kiolvasni", ex);
            }
        }

        /// <summary>
        /// Fills the group's dictionary from darabszamkedvezmenyek, keyed by mennyisegig with the
        /// value kedvezmenyszazalek. For example, rows (10, 5) and (50, 12) give {10: 5, 50: 12}.
        /// The dictionary is created lazily and stays null for a group with no tiers. Two rows with
        /// the same mennyisegig would make Add throw.
        /// </summary>
        static void fillDarabszamKedvezmeny(BelsaVia.Alaposztalyok.TermekCsoport termekcsop)
        {
            using (NpgsqlDataReader rdr = DBCore.ExecuteSelect("darabszamkedvezmenyek", " termekcsoportazon = " + termekcsop.Azonosito, true))
            {
                while (rdr.Read())
                {
                    if (termekcsop.DarabszamKedvezmeny == null)
                    {
                        termekcsop.DarabszamKedvezmeny = new Dictionary<double, double>();
                    }
                    termekcsop.DarabszamKedvezmeny.Add((double)rdr["mennyisegig"], (double)rdr["kedvezmenyszazalek"]);
                }
            }
        }
        #endregion

        #region komplex

        /// <summary>
        /// Creates a group with a discount percentage of 0.
        /// </summary>
        internal static void addTermekCsoport(string nev, string leiras)
        {
            addTermekCsoport(nev, leiras, 0);
        }

        /// <summary>
        /// Inserts a single row without reading back the new id. The cache is invalidated only
        /// after the insert succeeds.
        /// </summary>
        internal static void addTermekCsoport(string nev, string leiras, double kedvezmeny)
        {
            try
            {
                Ertekek ertekek = new Ertekek();
                ertekek.Add("nev", nev);
                ertekek.Add("leiras", leiras);
                ertekek.Add("kedvezmenyszazalek", kedvezmeny);
                DBCore.ExecuteInsert("termekcsoportok", ertekek);
                cache.Invalidate(CachedTables.termekcsoport);
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("A termékcsoport felvétele nem sikerült", ex);
            }
        }
        #endregion

        #region művelet

        /// <summary>
        /// Rewrites the group row and then replaces its tier rows. All stored tiers of the group
        /// are deleted, and the current DarabszamKedvezmeny entries are inserted, in one
        /// transaction. Afterwards the database holds exactly the object's tiers; a null dictionary
        /// leaves the group with none.
        /// </summary>
        internal static void modifyTermekCsoport(TermekCsoport csoport)
        {
            NpgsqlTransaction transaction = null;
            try
            {
                transaction = ConnectionHandler.getConnection(-1).BeginTransaction();
                Ertekek ertekek = new Ertekek();
                ertekek.Add("nev", csoport.Nev);
                ertekek.Add("leiras", csoport.Leiras);
                ertekek.Add("kedvezmenyszazalek", csoport.Kedvezmeny);
                cache.Invalidate(CachedTables.termekcsoport);
                DBCore.ExecuteUpdate("termekcsoportok", ertekek, csoport.Azonosito);
                // Darabszam kedvezmenyek
                Ertekek ertekek2 = new Ertekek();
                ertekek2.Add("termekcsoportazon",csoport.Azonosito);
                // Without this delete, the inserts in registerDarabszamKedvezmeny would add rows
                // next to the old tiers instead of replacing them.
                DBCore.ExecuteDelete("darabszamkedvezmenyek", ertekek2);

                registerDarabszamKedvezmeny(csoport);
                // Darabszam kedvezmenyek
                transaction.Commit();
            }
            catch (Exception ex)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                throw DBCore.DBEx("Hiba a termékcsoport módosítása során", ex);
            }
        }

        /// <summary>
        /// Inserts one darabszamkedvezmenyek row per dictionary entry. A null dictionary writes
        /// nothing.
        /// </summary>
        private static void registerDarabszamKedvezmeny(BelsaVia.Alaposztalyok.TermekCsoport csoport)
        {
            if (csoport.DarabszamKedvezmeny == null) return;
            foreach (KeyValuePair<double, double> kvp in csoport.DarabszamKedvezmeny)
            {
                Ertekek ertekek = new Ertekek();
                ertekek.Add("termekcsoportazon", csoport.Azonosito);
                ertekek.Add("mennyisegig", kvp.Key);
                ertekek.Add("kedvezmenyszazalek", kvp.Value);
                DBCore.ExecuteInsert("darabszamkedvezmenyek", ertekek);
            }
        }

        /// <summary>
        /// Removes the group's discount tiers and product memberships before the group row itself,
        /// all in one transaction. The two child tables use different column names for the group
        /// id: termekcsoportazon and csoportazon.
        /// </summary>
        internal static void deleteTermekCsoport(int azon)
        {
            NpgsqlTransaction transaction = null;
            try
            {
                transaction = ConnectionHandler.getConnection(-1).BeginTransaction();
                Ertekek ertekek = new Ertekek();
                ertekek.Add("csoportazon", azon);
                Ertekek ertekek2 = new Ertekek();
                ertekek2.Add("termekcsoportazon", azon);
                DBCore.ExecuteDelete("darabszamkedvezmenyek", ertekek2);
                DBCore.ExecuteDelete("termekcsoporttagsagok", ertekek);
                DBCore.ExecuteDelete("termekcsoportok", azon);
                cache.Invalidate(CachedTables.termekcsoport);
                transaction.Commit();
            }
            catch (Exception ex)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                throw DBCore.DBEx("A termékcsoport törlése nem sikerült", ex);
            }
        }

        /// <summary>
        /// Adding a product that is already in the group does nothing. An NpgsqlException whose
        /// message contains either of the two PostgreSQL duplicate key wordings is swallowed. Any
        /// other error is rethrown and then wrapped by DBEx.
        /// </summary>
        internal static void addTermekToCsoport(BelsaVia.Alaposztalyok.TermekCsoport csoport, BelsaVia.Alaposztalyok.Termek termek) {
            try
            {
                Ertekek ertekek = new Ertekek();
                ertekek.Add("csoportazon", csoport.Azonosito);
                ertekek.Add("termekazon", termek.Azonosito);
                try {
                    DBCore.ExecuteInsert("termekcsoporttagsagok", ertekek);
                }
                catch (NpgsqlException e) {
                    if (!e.Message.Contains("duplicate key violates unique constraint") &&
                        !e.Message.Contains("duplicate key value violates unique constraint")) {
                        throw e;
                    }
                }
                // This runs for both a new membership and a swallowed duplicate.
                cache.Invalidate(CachedTables.termekcsoport);
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("A termék felvétele a csoportba nem sikerült", ex);
            }
        }

        /// <summary>
        /// A termék eltávolítása a csoportból
        /// </summary>
        /// <param name="csoport"></param>
        /// <param name="termek"></param>
        internal static void removeTermekFromCsoport(BelsaVia.Alaposztalyok.TermekCsoport csoport, BelsaVia.Alaposztalyok.Termek termek)
        {
            // Deletes only the membership row that matches both the product id and the group id.
            try
            {
                Ertekek ertekek = new Ertekek();
                ertekek.Add("termekazon", termek.Azonosito);
                ertekek.Add("csoportazon", csoport.Azonosito);
                DBCore.ExecuteDelete("termekcsoporttagsagok", ertekek);
                cache.Invalidate(CachedTables.termekcsoport);
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("A termék eltávolítása a csoportból nem sikerült", ex);
            }
        }
        #endregion

        /// <summary>
        /// Returns the products of one group by passing GetTermekek a filter whose group list holds
        /// just this group. ToList makes a new list from the result.
        /// </summary>
        internal static List<Termek> GetTermekek(BelsaVia.Alaposztalyok.TermekCsoport csoport) {
            TermekSzuro szuro = new TermekSzuro();
            szuro.TermekCsoportok = new List<BelsaVia.Alaposztalyok.TermekCsoport>();
            szuro.TermekCsoportok.Add(csoport);
            return GetTermekek(szuro, true).ToList();
        }
        #endregion

        #region Termékárkategóriák nevei

        internal static List<Arkategoria> GetTermekArkategoriaElnevezesek() {
            return cache.getTermekArkategoriaElnevezesei();
        }

        /// <summary>
        /// Reads the price category names ordered by arkategoria and resolves each currency id
        /// through GetPenznemByAzon.
        /// </summary>
        static List<Arkategoria> DoGetTermekArkategoriaElnevezesek() {
            List<Arkategoria> lista = new List<Arkategoria>();
            try {
                // The result is discarded. The call runs before the reader is opened, so any
                // currency loading it triggers happens before GetPenznemByAzon is used inside the
                // read loop.
                cache.getPenznemek();
                using (NpgsqlDataReader rdr = DBCore.ExecuteSelect("*", "termekarkategoriaelnevezesei", string.Empty, true, false, "arkategoria")) {
                    while (rdr.Read()) {
                        lista.Add(new Arkategoria {
                            Azonosito = (int) rdr["arkategoria"],
                            Nev = (string) DBCore.ReadNullHelyettUresStr(rdr["elnevezes"]),
                            Penznem = GetPenznemByAzon((int) rdr["penznemazon"])
                        });
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("Nem sikerült a termekarkategoriaelnevezesei kiolvasni", ex);
            }
        }

        /// <summary>
        /// Updates each listed category's elnevezes and penznemazon, matched by the arkategoria
        /// number. Rows not in the list are left alone, and nothing is inserted for unknown
        /// numbers. There is no transaction, so an error partway through leaves the earlier rows
        /// updated.
        /// </summary>
        internal static void ModifyTermekArkategoriaElnevezesek(List<Arkategoria> termakArkategoriaElnevezesei)
        {
            foreach (Arkategoria ar in termakArkategoriaElnevezesei)
            {
                Ertekek mit = new Ertekek("elnevezes", ar.Nev);
                mit.Add("penznemazon", ar.Penznem.Azonosito);
                Ertekek mikor = new Ertekek("arkategoria", ar.Azonosito);
                DBCore.ExecuteUpdate("termekarkategoriaelnevezesei", mit, mikor);
                cache.Invalidate(CachedTables.termekarkategoriak);
            }
        }

        #endregion

        #region VTSZ/SZJ
        internal static List<KeyValuePair<string, string>> GetVtsz()
        {
            return cache.getVtsz();
        }

        internal static List<KeyValuePair<string, string>> GetSzj()
        {
            return cache.getSzj();
        }

        /// <summary>
        /// One table holds both code kinds. vtsz = true selects rows with szolgaltatas = false
        /// (goods), and false selects service rows. The original exception is dropped, and only a
        /// DatabaseException with a fixed message is thrown.
        /// </summary>
        private static List<KeyValuePair<string, string>> DoGetVtszSzjk(bool vtsz)
        {
            try
            {
                List<KeyValuePair<string, string>> vsztszk = new List<KeyValuePair<string, string>>();
                using (NpgsqlDataReader rdr = DBCore.ExecuteSelect("*", "vtszszj", " szolgaltatas = " + (vtsz ? "false" : "true"), true, false, "vtszszj"))
                {
                    while (rdr.Read())
                    {
                        vsztszk.Add(new KeyValuePair<string, string>((string)rdr["vtszszj"], (string)rdr["megnevezes"]));
                    }
                    return vsztszk;
                }
            }
            catch (Exception)
            {
                throw new DatabaseException("A Vtsz/SZJ lekérdezése nem sikerült!");
            }
        }

        internal static void AddVtszSzj(string vtszszj, string megnevezes, bool vtsz)
        {
            // szolgaltatas is stored as !vtsz, the mirror of the filter in DoGetVtszSzjk, so a new
            // code shows up in the matching list.
            Ertekek ertekek = new Ertekek { { "vtszszj", vtszszj }, { "megnevezes", megnevezes }, { "szolgaltatas", !vtsz } };

            cache.Invalidate(vtsz ? CachedTables.vtsz : CachedTables.szj);
            DBCore.ExecuteInsert("vtszszj", ertekek);
        }

        internal static void DeleteVtszSzj()
        {
            // Has no filter, so it deletes every row of vtszszj, goods and service codes alike. No
            // cache table is invalidated here.
            DBCore.ExecuteDelete("vtszszj");
        }
        #endregion

        #region Jogosultság kategória
        /// <summary>
        /// Any failure of the delete, such as a user still referring to the category, is replaced
        /// by a fixed message. The cache is invalidated before the delete runs.
        /// </summary>
        internal static void DeleteJogosultsagKategoria(JogosultsagKategoria kategoria)
        {
            try
            {
                cache.Invalidate(CachedTables.jogosultsagok);
                DBCore.ExecuteDelete("jogosultsagkategoriak", kategoria.Azon);
            }
            catch (Exception)
            {
                throw new Exception("A kategória nem törölhető, ellenőrizze, hogy van-e felhasználó hivatkozás beállítva hozzá!");
            }
        }

        internal static List<JogosultsagKategoria> GetJogosultsagKategoriak()
        {
            return cache.GetJogsultsagKategoriak();
        }

        /// <summary>
        /// Each JogosultsagAltalanos value is written to the column named after the enum member in
        /// lowercase, so a member X maps to column x. The new row's id is not read back into
        /// kategoria.
        /// </summary>
        internal static void AddJogosultsagkategoria(JogosultsagKategoria kategoria)
        {
            cache.Invalidate(CachedTables.jogosultsagok);
            Ertekek ertekek = new Ertekek { { "nev", kategoria.Nev } };
            foreach (KeyValuePair<JogosultsagAltalanos, bool> pair in kategoria.GetJogosultsagok())
            {
                ertekek.Add(pair.Key.ToString().ToLower(), pair.Value);
            }
            DBCore.ExecuteInsert("jogosultsagkategoriak", ertekek);
        }

        /// <summary>
        /// Updates the row selected by kategoria.Azon, using the same enum-to-column mapping as
        /// AddJogosultsagkategoria.
        /// </summary>
        internal static void SaveJogosultsagkategoria(JogosultsagKategoria kategoria)
        {
            // The users hold the category read with them: they are read anew too.
            cache.Invalidate(CachedTables.jogosultsagok);
            cache.Invalidate(CachedTables.felhasznalok);
            Ertekek ertekek = new Ertekek { { "nev", kategoria.Nev } };
            foreach (KeyValuePair<JogosultsagAltalanos, bool> pair in kategoria.GetJogosultsagok())
            {
                ertekek.Add(pair.Key.ToString().ToLower(), pair.Value);
            }
            DBCore.ExecuteUpdate("jogosultsagkategoriak", ertekek, kategoria.Azon);
        }

        /// <summary>
        /// Reverses that mapping: every JogosultsagAltalanos value must have a column of the same
        /// lowercase name, or the rdr indexer throws. There is no catch, so errors reach the caller
        /// unwrapped.
        /// </summary>
        private static List<JogosultsagKategoria> DoGetJogsultsagKategoriak()
        {
            List<JogosultsagKategoria> kategoriak = new List<JogosultsagKategoria>();
            using (NpgsqlDataReader rdr = DBCore.ExecuteSelect("jogosultsagkategoriak", string.Empty, true))
            {
                while (rdr.Read())
                {
                    JogosultsagKategoria kategoria = new JogosultsagKategoria
                    {
                        Azon = (int)rdr["azon"],
                        Nev = (string)DBCore.ReadNullHelyettUresStr(rdr["nev"])
                    };
                    foreach (JogosultsagAltalanos jog in Enum.GetValues(typeof(JogosultsagAltalanos)))
                    {
                        bool jogervenyes = (bool)DBCore.ReadNullHelyettUresStr(rdr[jog.ToString().ToLower()]);
                        kategoria.GetJogosultsagok()[jog] = jogervenyes;
                    }
                    kategoriak.Add(kategoria);
                }
            }
            return kategoriak;
        }

        /// <summary>
        /// Unlike getTermekCsoportByAzon, this returns null when no category has the id.
        /// </summary>
        internal static JogosultsagKategoria GetJogosultsagKategoriaByAzon(int azon)
        {
            foreach (JogosultsagKategoria kategoria in GetJogosultsagKategoriak())
            {
                if (kategoria.Azon == azon)
                {
                    return kategoria;
                }
            }
            return null;
        }
        #endregion

        #region Ikonok

        internal static List<Ikon> GetIkonok()
        {
            // The icon list is requested for the user currently held by MainWindow.CurrentApp.
            return cache.GetIkonok(MainWindow.CurrentApp.User);
        }
        #endregion

        #region Számlatulajdonságok
        
        /// <summary>
        /// Builds each property with its default value from alapertelmezettertek. Only the message
        /// of a failure is kept, in a new plain Exception, and the inner exception is lost.
        /// </summary>
        private static List<SzamlaTulajdonsag> DoGetSzamlaTulajdonsagok()
        {
            List<SzamlaTulajdonsag> lista = new List<SzamlaTulajdonsag>();

            try
            {
                using (NpgsqlDataReader rdr = DBCore.ExecuteSelect("szamlatulajdonsagoknevei"))
                {
                    while (rdr.Read())
                    {
                        lista.Add(new SzamlaTulajdonsag((int)rdr["azon"],
                                (string)DBCore.ReadNullHelyettUresStr(rdr["nev"]))
                        {
                            Ertek = (string)DBCore.ReadNullHelyettUresStr(rdr["alapertelmezettertek"]),
                            Eldontendo = (bool)DBCore.ReadNull(rdr["eldontendo"])
                        });
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw new Exception("A számlatulajdonságok lekérése nem sikerült!\n"+ex.Message);
            }
        }

        /// <summary>
        /// Only nev and alapertelmezettertek are written back. Eldontendo is never saved here.
        /// </summary>
        internal static void ModifySzamlatulajdonsagok(List<SzamlaTulajdonsag> szamlaTulajdonsagok)
        {
            cache.Invalidate(CachedTables.szamlatulajdonsagok);
            foreach (SzamlaTulajdonsag tul in szamlaTulajdonsagok)
            {
                Ertekek ertekek = new Ertekek();
                ertekek.Add("nev", tul.Megnevezes);
                ertekek.Add("alapertelmezettertek", tul.Ertek);
                DBCore.ExecuteUpdate("szamlatulajdonsagoknevei", ertekek, tul.Azon);
            }
        }
        #endregion

        internal static List<SzamlaTulajdonsag> GetSzamlaTulajdonsagok() {
            return cache.GetSzamlatulajdonsagok();
        }

        /// <summary>
        /// Loops over every CachedTables value, so every cached list is read anew on next use.
        /// </summary>
        internal static void InvalidateCache() {
            foreach (CachedTables cached  in Enum.GetValues(typeof(CachedTables))) {
                cache.Invalidate(cached);
            }
        }

        #region számlára vonatkozó

        /// <summary>
        /// Books the stock effects of every line of the closed document. A line holding a
        /// TermekGyartott is split into clones, one per component, each with the quantity of the
        /// line times the component quantity. For example, 3 units of a product that uses 2.5 of
        /// component X book 7.5 of X, with a note naming the manufactured article's Cikkszam. Other
        /// lines are passed on unchanged, always with keszletetKezeljen = true.
        /// </summary>
        private static void KeszletcsokkentesStatisztikak(AbsztraktSzamla szamla, LezarTipusok tipus, Szamla sz)
        {
            for (int i = 0; i < szamla.Tetelek.Count; i++)
            {
                SzamlaTetel tetel = szamla.Tetelek[i];
                if (tetel.Tetel is TermekGyartott) {
                    foreach (KeyValuePair<Termek, double> item in (tetel.Tetel as TermekGyartott).Osszetevok) {
                        SzamlaTetel t = (SzamlaTetel) tetel.Clone();
                        t.Mennyiseg = tetel.Mennyiseg * item.Value;
                        t.Tetel = item.Key;
                        KeszletcsokkentesStatisztikakTermekenkent(szamla, tipus, szamla.Azonosito,  sz,t,true, "(gyártás: " + tetel.Tetel.Cikkszam + ")");
                    }
                } else {
                    KeszletcsokkentesStatisztikakTermekenkent(szamla, tipus, szamla.Azonosito, sz, tetel, true, string.Empty);
                }
            }
        }

        /// <summary>
        /// The type checks run in order and the first match wins. Sets are skipped when sz is
        /// given, unless the document is a Visszaru. Proforma and HelyesbitoSzamla make no stock
        /// change. With keszletetKezeljen false, the KeszletFoglalas, SzamlaMentes and Termekminta
        /// conditions fail, so such an object is tested against the later branches.
        /// </summary>
        private static void KeszletcsokkentesStatisztikakTermekenkent(AbsztraktSzamla szamla, LezarTipusok tipus, int szamlaAzon, Szamla sz, SzamlaTetel sztetel, bool keszletetKezeljen, string megjegyzesTortenetbe)
        {
            if (sz != null && sztetel.Tetel is SzettTermek && !(szamla is Visszaru)) {
                // dán nem lesz rögzítve!
                return;
            }
            if (szamla is KeszletFoglalas && keszletetKezeljen) {
                KeszletCsokkentesFoglalas(szamla, szamlaAzon, sztetel);
            }
            else if (szamla is Proforma) {
                // Nem jelent készletcsökkentést!
            }
            else if (szamla is HelyesbitoSzamla ) {
                // Nem jelent készletcsökkentést!
            }
            else if (szamla is SzamlaMentes && keszletetKezeljen) {
                KeszletCsokkentesSzamlaMentes(szamla, szamlaAzon, sztetel);
            }
            else if (szamla is Szallitolevel) {
                KeszletCsokkentesGyujtoszamlaSzallitolevel(szamla, szamlaAzon, sztetel, TermekTortenetEsemenyek.Szallitolevel, keszletetKezeljen);
            }
            else if (szamla is Gyujtoszamla) {
                KeszletCsokkentesGyujtoszamlaSzallitolevel(szamla, szamlaAzon, sztetel, TermekTortenetEsemenyek.Gyujtoszamla, keszletetKezeljen);
            }
            else if (szamla is TermekmintaSztorno) {
                KeszletCsokkentesSztornok(szamla, sztetel, false, keszletetKezeljen);
            }
            else if (szamla is Sztornoszamla) {
                KeszletCsokkentesSztornok(szamla, sztetel, true, keszletetKezeljen);
            }
            else if (szamla is Termekminta && keszletetKezeljen) {
                KeszletCsokkentesTermekminta(szamla, szamlaAzon, sztetel);
            }
            else if (szamla is Visszaru) {
                // sz must be given here. The last argument is true only when this exact line is
                // among sz's lines, and it decides whether the returned quantity is added to the
                // original invoice line.
                KeszletCsokkentesVisszaru(szamla, sztetel, keszletetKezeljen, sz.TetelekSortNelkul().Contains(sztetel));
            }
            else if (szamla is BizomanyiVisszavetelezese) {
                KeszletCsokkentesTermekTortenetetMent(szamla, sztetel, TermekTortenetEsemenyek.BizomanyiVisszavetelezes, false, false);
            }
            else if (szamla is BizomanyiKihelyezes) {
                KeszletCsokkentesBizomanyiKihelyezes(tipus, szamla, szamlaAzon, sztetel, keszletetKezeljen);
            }
            else if (szamla is beszallitoiVisszaru) {
                KeszletCsokkentesBeszallitoivisszaru(tipus, szamla, szamlaAzon, sztetel, keszletetKezeljen);
            }
            else if (szamla is Szamla) {
                KeszletCsokkentesSzamla(szamla, szamlaAzon, tipus, sztetel, keszletetKezeljen);
            }
        }

        /// <summary>
        /// Beszállítói visszáru raktár - bizományi tétel raktárban történő kiemelése
        /// </summary>
        private static void KeszletCsokkentesBeszallitoivisszaru(LezarTipusok tipus, AbsztraktSzamla szamla, int szamlaAzon, SzamlaTetel sztetel, bool keszletetKezeljen)
        {
            // Stock is always taken out. keszletetKezeljen only gates the
            // ModifyBizomanyiesfoglalva update. History and the Keszlet2 move to
            // Bizomanyikihelyezes follow in every case.
            KeszletCsokkentesKeszletbolKiemel(szamla, szamlaAzon, sztetel);
            if (keszletetKezeljen) {
                ModifyBizomanyiesfoglalva(sztetel,true);
            }
         
            KeszletCsokkentesTermekTortenetetMent(szamla, sztetel, TermekTortenetEsemenyek.BeszallitoiVisszaru, true, false);
            Adattar.Keszlet2.KeszletMozgatas(sztetel.Tetel, szamla.Raktar, Keszlet2.Keszlettipus.Bizomanyikihelyezes, sztetel.Mennyiseg, true);
        }

        private static void KeszletCsokkentesSzamlaMentes(AbsztraktSzamla szamla, int szamlaAzon, SzamlaTetel sztetel)
        {
            // Takes the line out of stock and moves it in Keszlet2 to the Szamlamentes type. No
            // history or consumption is recorded.
            KeszletCsokkentesKeszletbolKiemel(szamla, szamlaAzon, sztetel);
            Adattar.Keszlet2.KeszletMozgatas(sztetel.Tetel, szamla.Raktar, Adattar.Keszlet2.Keszlettipus.Szamlamentes, sztetel.Mennyiseg, true);
        }

        private static void KeszletCsokkentesGyujtoszamlaSzallitolevel(AbsztraktSzamla szamla, int szamlaAzon, SzamlaTetel sztetel, TermekTortenetEsemenyek esemeny, bool keszletetKezeljen)
        {
            // Removal and consumption happen only when keszletetKezeljen is true. The history
            // entry and the Keszlet2 move always run, and the move's type follows the document:
            // Szallitolevel or Gyujtoszamla.
            if (keszletetKezeljen)
            {
                KeszletCsokkentesKeszletbolKiemel(szamla, szamlaAzon, sztetel);
                KeszletCsokkentesFogyasRogzitese(sztetel.Mennyiseg, sztetel.Tetel);
            }
            KeszletCsokkentesTermekTortenetetMent(szamla, sztetel, esemeny, true, false);
            Adattar.Keszlet2.KeszletMozgatas(sztetel.Tetel, szamla.Raktar, szamla is Szallitolevel ?
                Adattar.Keszlet2.Keszlettipus.Szallitolevel : Keszlet2.Keszlettipus.Gyujtoszamla, sztetel.Mennyiseg, true);
        }

        /// <summary>
        /// The cancelled document is read from the cancellation invoice or the sample cancellation.
        /// </summary>
        private static void KeszletCsokkentesSztornok(AbsztraktSzamla szamla, SzamlaTetel sztetel, bool tortenettel, bool keszletetKezeljen)
        {
            // Both cancellation kinds carry the cancelled document in AmitLezart. It is read
            // through the matching cast.
            Szamla amitLezart = szamla is TermekmintaSztorno ? ((TermekmintaSztorno)szamla).AmitLezart : (szamla as Sztornoszamla).AmitLezart;
            if (!sztetel.Tetel.Szolgaltatas // szolg. nem volt benne a raktarban
                && !(amitLezart is HelyesbitoSzamla)) { // helyesbitőhöz nem volt raktarmozgas
                if (keszletetKezeljen)
                {
                    if (szamla is PozitivSztornoszamla)
                    {
                        // A positive cancellation takes the quantity out of stock again. Its
                        // history entry uses a clone with negated quantity, so the original line
                        // stays unchanged.
                        KeszletCsokkentesKeszletbolKiemel(szamla, szamla.Azonosito, sztetel);
                        Adattar.Keszlet2.KeszletMozgatas(sztetel.Tetel, szamla.Raktar, Keszlet2.Keszlettipus.Fogyas, sztetel.Mennyiseg, true);
                        if (tortenettel) {
                            var clone =sztetel.Clone() as SzamlaTetel;
                            clone.Mennyiseg = -clone.Mennyiseg;
                            KeszletCsokkentesTermekTortenetetMent(szamla, clone, TermekTortenetEsemenyek.Sztorno, false, false);
                        }
                    }
                    else {
                        // The negative quantity undoes the recorded consumption. For example,
                        // cancelling a line of 4 records a consumption of -4, and the goods are
                        // put back into the warehouse. In the KeszletMozgatas call below, the
                        // Keszlettipus and the warehouse swap places compared with the positive
                        // branch.
                        KeszletCsokkentesFogyasRogzitese(-sztetel.Mennyiseg, sztetel.Tetel); // Szátorno eseten a mínusz mennyiseget vesszük hátha a negativot sztornozzak !
                        RaktarbaVisszatesz(szamla.Raktar, sztetel);
                        if (tortenettel) KeszletCsokkentesTermekTortenetetMent(szamla, sztetel, TermekTortenetEsemenyek.Sztorno, false, false);
                        Adattar.Keszlet2.KeszletMozgatas(sztetel.Tetel, Keszlet2.Keszlettipus.Fogyas, szamla.Raktar, sztetel.Mennyiseg, true);
                    }
                }
            }
            // sztornosorszamat mindenképp rögzíteni kell
            DBCore.ExecuteUpdate("szamlak", "sztornosorszama = " + szamla.Sorszam, "azon = " + amitLezart.Azonosito);
        }

        private static void KeszletCsokkentesTermekminta(AbsztraktSzamla szamla, int szamlaAzon, SzamlaTetel sztetel)
        {
            // The sample leaves the warehouse and its quantity is also counted as consumed. No
            // history entry or Keszlet2 move is made here.
            KeszletCsokkentesKeszletbolKiemel(szamla, szamlaAzon, sztetel);
            //mennyiseg megvan a raktarbol, de nem volt fogyott meg az emlekeztetoben - ezt is nyilvantartjuk!
            KeszletCsokkentesFogyasRogzitese(sztetel.Mennyiseg, sztetel.Tetel);
        }

        private static void KeszletCsokkentesVisszaru(AbsztraktSzamla szamla, SzamlaTetel sztetel, bool keszletetKezeljen, bool visszaruzottMennyisegetRogzit)
        {
            Visszaru visszaru = szamla as Visszaru;
            // Sets and services are not put back or logged. Physical products go back into the
            // warehouse with a negative consumption when keszletetKezeljen is true, and get a
            // Visszaru history entry in any case.
            if (!(sztetel.Tetel is SzettTermek) && !sztetel.Tetel.Szolgaltatas )
            {
                //termekek su. nem "vesznek" ki a raktarbol
                if (keszletetKezeljen) {
                    RaktarbaVisszatesz(szamla.Raktar, sztetel);
                    //mennyiseg visszavetve a raktarba -> ujra elerheto
                    KeszletCsokkentesFogyasRogzitese(-sztetel.Mennyiseg, sztetel.Tetel);
                }
                KeszletCsokkentesTermekTortenetetMent(szamla, sztetel, TermekTortenetEsemenyek.Visszaru, false, true);
            }
            if (visszaruzottMennyisegetRogzit) {
                // Adds the returned quantity to the original line found from AmibolVisszaruzott.
                // InvariantCulture keeps the decimal point, so 2.5 stays "2.5" in the SQL instead
                // of a culture-specific "2,5".
                DBCore.ExecuteUpdate("szamlatetelek", "visszaruzottmennyiseg = visszaruzottmennyiseg + " + sztetel.Mennyiseg.ToString(CultureInfo.InvariantCulture),
                "azon = " + GetVisszaruzandoSzamlatetelAzon(sztetel, visszaru.AmibolVisszaruzott));
            }
            // This Keszlet2 move runs for every line, sets and services included.
            Adattar.Keszlet2.KeszletMozgatas(sztetel.Tetel, Keszlet2.Keszlettipus.Fogyas, szamla.Raktar, sztetel.Mennyiseg, true);
        }

        /// <summary>
        /// Készletfoglalásnál csak a foglalva mennyiséget módosítjuk, nem csökkentjük azt.
        /// </summary>
        private static void KeszletCsokkentesFoglalas(AbsztraktSzamla szamla, int szamlaAzon, SzamlaTetel sztetel)
        {
            // Takes the quantity out of stock, updates it through ModifyBizomanyiesfoglalva with
            // true, logs a Foglalas history entry, and moves it in Keszlet2 to the Foglalas type,
            // in that order.
            KeszletCsokkentesKeszletbolKiemel(szamla, szamlaAzon, sztetel);
            ModifyBizomanyiesfoglalva(sztetel, true);
            KeszletCsokkentesTermekTortenetetMent(szamla, sztetel, TermekTortenetEsemenyek.Foglalas, true, false);
            Adattar.Keszlet2.KeszletMozgatas(sztetel.Tetel, szamla.Raktar, Keszlet2.Keszlettipus.Foglalas, sztetel.Mennyiseg, true);
        }

        #endregion
    }
}
