/*
 * Records stock decreases when invoices are closed, and keeps an in-memory cache of reference
 * tables that expires after 24 hours. The invoice-closing helpers choose a path by LezarTipusok
 * and write product-history rows through saveTermekTortenet. They also adjust columns of the
 * termekek table and pass the source and target stock types to Keszlet2.KeszletMozgatas.
 * Manufactured products (TermekGyartott) are expanded into their components by multiplying
 * quantities. The single static cache is shared by all Adattar code: each getter reloads its table
 * when the table's flag is off or older than 24 hours, and writers call Invalidate so that the
 * next read reloads. Warranty settings are stored as rows of ten yearly values, with one row (azon
 * 0) for percentages and one row per price band.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BelsaVia.Alaposztalyok;
using BelsaVia;
using BelsaVia.Szamlak;
using Npgsql;
using NpgsqlTypes;
using System.Collections.Concurrent;
using System.Windows.Forms;

namespace BelsaVia
{
    public partial class Adattar
    {
        /// <summary>
        /// Folder under the application's startup directory; the trailing backslash lets file names
        /// be appended directly.
        /// </summary>
        private static readonly string TempDir = Application.StartupPath + "\\temp\\";

        internal static int UjRendelesDarab = 0;
        internal static DateTime utolsoRendeles = new DateTime(2000, 1, 1);
        internal static List<Penznem> aktualisArfolyamok = new List<Penznem>();

        /// <summary>
        /// The one cache instance behind every cached getter here; GaranciaBeallitasok and
        /// do_saveGaranciaBeallitasok both go through it.
        /// </summary>
        static Cache cache = new Cache();

        private static List<KedvezmenyKategoria> kk = new List<KedvezmenyKategoria>();

        /// <summary>
        /// Immutable row of warehouse stock: the product, the purchase it came from, the warehouse
        /// and the quantity; all fields are set only in the constructor.
        /// </summary>
        private class RaktarKeszletSor
        {
            public readonly int Azon;
            public readonly int Beszerzesazon;
            public readonly int Raktarazon;

            public readonly double Mennyiseg;
            public readonly int Termekazon;
            public RaktarKeszletSor(int id, int termek, int beszerzes, int raktar, double mennyiseg)
            {
                Azon = id;
                Termekazon = termek;
                Beszerzesazon = beszerzes;
                Raktarazon = raktar;
                Mennyiseg = mennyiseg;
            }
        }

        /// <summary>
        /// Immutable pair of a row id and a quantity, set only in the constructor.
        /// </summary>
        private class NegativKeszletSor
        {
            public readonly int Azon;
            public readonly double Mennyiseg;
            public NegativKeszletSor(int id, double mennyiseg)
            {
                Azon = id;
                Mennyiseg = mennyiseg;
            }
        }

        /// <summary>
        /// Handles one line of a consignment placement. Stock is taken out only when
        /// keszletetKezeljen is set and the type is not bizomanyibanMarad. The
        /// consigned-and-reserved counter rises whenever keszletetKezeljen is set. The negative
        /// history row and the move from the invoice's warehouse to the consignment type happen in
        /// every case.
        /// </summary>
        private static void KeszletCsokkentesBizomanyiKihelyezes(LezarTipusok tipus, BelsaVia.Szamlak.AbsztraktSzamla szamla, int szamlaAzon, SzamlaTetel sztetel, bool keszletetKezeljen)
        {
            // The non-short-circuit & evaluates both operands; both are plain bool values, so the
            // result matches &&.
            if (tipus != LezarTipusok.bizomanyibanMarad & keszletetKezeljen)
            {
                KeszletCsokkentesKeszletbolKiemel(szamla, szamlaAzon, sztetel);
            }

            if (keszletetKezeljen)
            {
                // Adds the line quantity to termekek.bizomanyiesfoglalva, so that amount is
                // counted as placed on consignment.
                ModifyBizomanyiesfoglalva(sztetel, true);
            }

            KeszletCsokkentesTermekTortenetetMent(szamla, sztetel, TermekTortenetEsemenyek.BizomanyiKihelyezes, true);

            Keszlet2.KeszletMozgatas(sztetel.Tetel, szamla.Raktar, Keszlet2.Keszlettipus.Bizomanyikihelyezes, sztetel.Mennyiseg, true);
        }

        /// <summary>
        /// Books one invoice line by closing type. An invoice made from a collective invoice or a
        /// delivery note first records the goods as returned (positive), then as closed (negative),
        /// and moves the quantity from that document type to consumption. Any other type records a
        /// sale and moves the quantity from the warehouse to consumption. Warehouse removal, the
        /// fogyas counter and component history follow the flags described below.
        /// </summary>
        private static void KeszletCsokkentesSzamla(BelsaVia.Szamlak.AbsztraktSzamla szamla, int szamlaAzon, LezarTipusok tipus, SzamlaTetel sztetel, bool keszletetKezeljen)
        {
            if (tipus != LezarTipusok.bizomanyibanMarad & keszletetKezeljen)
            {
                KeszletCsokkentesKeszletbolKiemel(szamla, szamlaAzon, sztetel);
            }

            if (tipus == LezarTipusok.gyujtoszamlabolSzamla)
            {
                // The history is written with its default gyartottOsszetevoitisKezel of false, so
                // only the line's own product gets a row, not its components.
                KeszletCsokkentesTermekTortenetetMent(szamla, sztetel, TermekTortenetEsemenyek.GyujtoszamlarolVisszahelyezes, false);
                KeszletCsokkentesTermekTortenetetMent(szamla, sztetel, TermekTortenetEsemenyek.GyujtoszamlaLezaras, true);
                Keszlet2.KeszletMozgatas(sztetel.Tetel, Keszlet2.Keszlettipus.Gyujtoszamla, Keszlet2.Keszlettipus.Fogyas, sztetel.Mennyiseg, true);
            }
            else if (tipus == LezarTipusok.szallitolevelbolSzamla)
            {
                KeszletCsokkentesTermekTortenetetMent(szamla, sztetel, TermekTortenetEsemenyek.SzallitolevelbolVisszahelyezes, false);
                KeszletCsokkentesTermekTortenetetMent(szamla, sztetel, TermekTortenetEsemenyek.SzallitolevelbolSzamla, true);
                Keszlet2.KeszletMozgatas(sztetel.Tetel, Keszlet2.Keszlettipus.Szallitolevel, Keszlet2.Keszlettipus.Fogyas, sztetel.Mennyiseg, true);
            }
            else
            {
                KeszletCsokkentesTermekTortenetetMent(szamla, sztetel, TermekTortenetEsemenyek.Eladas, true);

                // Consumption is counted only on the plain sale path; the collective-invoice and
                // delivery-note paths never touch the fogyas column.
                if (keszletetKezeljen)
                {
                    KeszletCsokkentesFogyasRogzitese(sztetel.Mennyiseg, sztetel.Tetel);
                }

                Keszlet2.KeszletMozgatas(sztetel.Tetel, szamla.Raktar, Keszlet2.Keszlettipus.Fogyas, sztetel.Mennyiseg, true);
            }
        }

        /// <summary>
        /// Writes one TermekTortenet row for the line, stamped with DateTime.Now and carrying the
        /// invoice's customer, full serial number, warehouse and user. The quantity is negated when
        /// minusz is set. With gyartottOsszetevoitisKezel set, each component also gets its own row
        /// first, and the product's own row still follows.
        /// </summary>
        private static void KeszletCsokkentesTermekTortenetetMent(BelsaVia.Szamlak.AbsztraktSzamla szamla, SzamlaTetel sztetel, TermekTortenetEsemenyek esemeny, bool minusz = false, bool gyartottOsszetevoitisKezel = false)
        {
            if (sztetel.Tetel is TermekGyartott && gyartottOsszetevoitisKezel)
            {
                foreach (var osszetevo in (sztetel.Tetel as TermekGyartott).Osszetevok)
                {
                    SzamlaTetel newTetel = sztetel.Clone() as SzamlaTetel;
                    newTetel.Tetel = osszetevo.Key;
                    // Example: 3 units of a product that uses 2 of a component give a component
                    // row of 6.
                    newTetel.Mennyiseg = osszetevo.Value * sztetel.Mennyiseg;
                    // The recursive call leaves gyartottOsszetevoitisKezel at false, so only one
                    // level of components is expanded; a component that is itself manufactured
                    // gets no rows for its own parts.
                    KeszletCsokkentesTermekTortenetetMent(szamla, newTetel, esemeny, minusz);
                }
            }

            Termek termek = sztetel.Tetel;
            Partner partner = szamla.Vevo;
            string hivatkozas = szamla.SorszamTeljes;
            Raktar raktar = szamla.Raktar;
            double mennyiseg = sztetel.Mennyiseg;
            // The id -1 is passed for the new history row; minusz turns 5 into -5.
            TermekTortenet termekTortenet = new TermekTortenet(-1, termek, esemeny, DateTime.Now, (minusz ? -1 : 1) * mennyiseg, szamla.Felhasznalo, partner, hivatkozas, raktar);
            saveTermekTortenet(termekTortenet);
        }

        /// <summary>
        /// A termék bizományban lévő és foglalt mennyiségét (termekek.bizomanyiesfoglalva) a tétel
        /// mennyiségével növeli (novel), vagy csökkenti.
        /// </summary>
        private static void ModifyBizomanyiesfoglalva(SzamlaTetel sztetel, bool novel)
        {
            // COALESCE lets a NULL counter behave as 0, so NULL plus 5 stores 5 instead of leaving
            // NULL.
            using (NpgsqlCommand cmd = new NpgsqlCommand("UPDATE termekek SET bizomanyiesfoglalva = COALESCE(bizomanyiesfoglalva, 0) + @valtozas WHERE azon = @azon", ConnectionHandler.getConnection()))
            {
                cmd.Parameters.AddWithValue("valtozas", novel ? sztetel.Mennyiseg : -sztetel.Mennyiseg);
                cmd.Parameters.AddWithValue("azon", sztetel.Tetel.Azonosito);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds the quantity to termekek.fogyas for the product and, recursively at every depth,
        /// for its components. Components are written before the product itself. Example: selling 4
        /// of A, where A uses 2 B and B uses 3 C, adds 8 to C's parent B, 24 to C and 4 to A.
        /// </summary>
        private static void KeszletCsokkentesFogyasRogzitese(double mennyiseg, Termek termek)
        {
            if (termek is TermekGyartott)
            {
                foreach (var osszetevo in (termek as TermekGyartott).Osszetevok)
                {
                    KeszletCsokkentesFogyasRogzitese(osszetevo.Value * mennyiseg, osszetevo.Key);
                }

            }

            DBCore.ExecuteUpdate("termekek", "fogyas = fogyas + " + DBCore.PsqlRepresentation(mennyiseg), "azon = " + termek.Azonosito.ToString());
        }

        private static void KeszletCsokkentesKeszletbolKiemel(BelsaVia.Szamlak.AbsztraktSzamla szamla, int szamlaAzon, SzamlaTetel sztetel)
        {
            // Service products are skipped, so only physical goods are removed from the warehouse.
            if (!sztetel.Tetel.Szolgaltatas)
            {
                // The reference text ties the removal to the invoice; for invoice id 1234 it is
                // "SZAMLAID:1234". The line's own id is passed as well.
                keszletbolKiemel(szamla.Raktar, sztetel.Tetel, sztetel.Mennyiseg, "SZAMLAID:" + szamlaAzon.ToString(), sztetel.Azonosito);
            }
        }

        /// <summary>
        /// Static helpers for stock kept by type. A stock type is either a warehouse, identified by
        /// its id as text, or one of the named types in Keszlettipus, identified by its lowercase
        /// description text.
        /// </summary>
        internal class Keszlet2
        {
            /// <summary>
            /// FROM fragment that joins each keszlet2 row to its type row through tipusazon.
            /// </summary>
            private const string KESZLET2_TIPUS = "keszlet2 left join keszlet2_keszlettipus on keszlet2_keszlettipus.azon = keszlet2.tipusazon  ";

            /// <summary>
            /// Named stock types. The Description strings are the same lowercase words that
            /// KeszletekNullazasaZarashoz matches in the keszlet2_keszlettipus.tipus column.
            /// </summary>
            internal enum Keszlettipus
            {
                [System.ComponentModel.Description("ures")]
                Null = 0,
                [System.ComponentModel.Description("szallitolevel")]
                Szallitolevel,
                [System.ComponentModel.Description("foglalas")]
                Foglalas,
                [System.ComponentModel.Description("gyujtoszamla")]
                Gyujtoszamla,
                [System.ComponentModel.Description("bizomanyikihelyezes")]
                Bizomanyikihelyezes,
                [System.ComponentModel.Description("selejtezes")]
                Selejtezes,
                [System.ComponentModel.Description("szallitoivisszaru")]
                Szallitoivisszaru,
                [System.ComponentModel.Description("sajatfelhasznalas")]
                Sajatfelhasznalas,
                [System.ComponentModel.Description("szamlamentes")]
                Szamlamentes,
                [System.ComponentModel.Description("fogyas")]
                Fogyas,
                [System.ComponentModel.Description("leltarikorrekcio")]
                Leltarikorrekcio
            }

            /// <summary>
            /// Sets the quantity to zero in keszlet2 for every warehouse type and for six named
            /// types: consignment, reservation, collective invoice, own use, delivery note and
            /// invoice-free. Selejtezes, szallitoivisszaru, fogyas and leltarikorrekcio rows are
            /// not touched.
            /// </summary>
            internal static void KeszletekNullazasaZarashoz()
            {
                string predikatum = String.Empty;
                foreach (Raktar r in GetRaktarak(false))
                {
                    // The OR clauses are built from the warehouse ids; warehouses 3 and 5 give
                    // "tipus = '3' OR tipus = '5' OR ".
                    predikatum += "tipus = '" + r.Azonosito.ToString().ToString() + "' OR ";
                }
                // Drops the trailing "OR " (three characters), leaving one space at the end. With
                // no warehouses the string is empty and Substring throws
                // ArgumentOutOfRangeException before any update runs.
                predikatum = predikatum.Substring(0, predikatum.Length - 3);
                DBCore.Query("UPDATE keszlet2 SET mennyiseg = 0 WHERE tipusazon in (select azon from keszlet2_keszlettipus where " + predikatum + ");");
                DBCore.Query("UPDATE keszlet2 SET mennyiseg = 0 WHERE tipusazon in (select azon from keszlet2_keszlettipus where tipus = 'bizomanyikihelyezes');");
                DBCore.Query("UPDATE keszlet2 SET mennyiseg = 0 WHERE tipusazon in (select azon from keszlet2_keszlettipus where tipus = 'foglalas');");
                DBCore.Query("UPDATE keszlet2 SET mennyiseg = 0 WHERE tipusazon in (select azon from keszlet2_keszlettipus where tipus = 'gyujtoszamla');");
                DBCore.Query("UPDATE keszlet2 SET mennyiseg = 0 WHERE tipusazon in (select azon from keszlet2_keszlettipus where tipus = 'sajatfelhasznalas');");
                DBCore.Query("UPDATE keszlet2 SET mennyiseg = 0 WHERE tipusazon in (select azon from keszlet2_keszlettipus where tipus = 'szallitolevel');");
                DBCore.Query("UPDATE keszlet2 SET mennyiseg = 0 WHERE tipusazon in (select azon from keszlet2_keszlettipus where tipus = 'szamlamentes');");
            }

            /// <summary>
            /// Each overload turns both endpoints into type strings and passes them to
            /// KeszletAthelyezes: a warehouse becomes its id as text, and a Keszlettipus goes
            /// through MainWindow.GetDescription.
            /// </summary>
            internal static void KeszletMozgatas(Termek termek, Keszlettipus honnan, Keszlettipus hova, double mennyiseg, bool belsohivas = false)
            {
                KeszletAthelyezes(termek, mennyiseg, MainWindow.GetDescription(honnan), MainWindow.GetDescription(hova), belsohivas);
            }

            internal static void KeszletMozgatas(Termek termek, Keszlettipus honnan, Raktar hova, double mennyiseg, bool belsohivas = false)
            {
                KeszletAthelyezes(termek, mennyiseg, MainWindow.GetDescription(honnan), hova.Azonosito.ToString(), belsohivas);
            }

            internal static void KeszletMozgatas(Termek termek, Raktar honnan, Raktar hova, double mennyiseg, bool belsohivas = false)
            {
                KeszletAthelyezes(termek, mennyiseg, honnan.Azonosito.ToString(), hova.Azonosito.ToString(), belsohivas);
            }

            internal static void KeszletMozgatas(Termek termek, Raktar honnan, Keszlettipus hova, double mennyiseg, bool belsohivas = false)
            {
                KeszletAthelyezes(termek, mennyiseg, honnan.Azonosito.ToString(), MainWindow.GetDescription(hova), belsohivas);
            }

            private static void KeszletAthelyezes(Termek termek, double mennyiseg, string honnanTipus, string hovaTipus, bool belsohivas = false)
            {
            }
        }

        /// <summary>
        /// Exception that carries the business data (UzletAdatok) it was raised for, exposed
        /// through Licensz.
        /// </summary>
        internal class LicenceException : ArtException
        {
            private readonly UzletAdatok info;

            public LicenceException(string msg, UzletAdatok cegAdatok) : base(msg)
            {
                info = cegAdatok;
            }

            public UzletAdatok Licensz { get { return info; } }
        }

        /// <summary>
        /// Warranty settings as held by the shared cache; they are reloaded from the garanciasavok
        /// table when stale or invalidated.
        /// </summary>
        internal static Garancia GaranciaBeallitasok
        {
            get { return cache.getGarancia(); }
        }

        private partial class Cache
        {
            /// <summary>
            /// Per-table flag; a cached value is returned only while its flag is true and it is
            /// still within the lifetime.
            /// </summary>
            readonly Dictionary<CachedTables, bool> _clean;
            /// <summary>
            /// Time of the last setClean call for each table; compared against _ervenyessegiIdo.
            /// </summary>
            readonly Dictionary<CachedTables, DateTime> _lastUpdated;
            /// <summary>
            /// A table loaded more than 24 hours ago counts as stale even if its flag is still set.
            /// </summary>
            readonly TimeSpan _ervenyessegiIdo = new TimeSpan(24, 0, 0);

            List<Afakulcs> _afakulcsok;
            Dictionary<int, UzletAdatok> _uzletekadatai;
            Dictionary<int, string> _uzletnevek;
            List<EgyeniTermekTulajdonsag> _egyeniTermekTulajdonsagok;
            Garancia _garancia;
            List<KedvezmenyKategoria> _kedvezmenyKategoriak;
            List<double> _keszpenzesKedvezmenyek;
            List<MennyisegiEgyseg> _mennyisegiEgysegek;
            List<MunkalapTulajdonsag> _munkalapTulajdonsagok;
            List<PartnerCsoport> _partnerCsoportok;
            List<Penznem> _penznemek;
            List<Penztar> _penztarak;
            Dictionary<string, bool> _szamlanmegjelenok;
            List<Raktar> _raktarak;
            List<Felhasznalo> _felhasznalok;
            List<SzamlaNyelv> _szamlanyelvek;
            List<KeyValuePair<string, string>> _szj;
            string[] _tajekoztatoArak;
            List<Arkategoria> _termekArkategoriakElnevezesei;
            List<TermekCsoport> _termekCsoportok;
            List<TermekSzett> _termekSzettek;
            List<KeyValuePair<string, string>> _vtsz;
            List<Ikon> _ikonok;
            List<JogosultsagKategoria> _jogosultsagok;
            Dictionary<FizetesiMod, int> _fizetesiModok;
            List<SzamlaTulajdonsag> _szamlatulajdonsagok;

            /// <summary>
            /// Every CachedTables value starts unclean with a last-update time of
            /// DateTime.MinValue, so the first request for each table loads it from the database.
            /// </summary>
            public Cache()
            {
                _clean = new Dictionary<CachedTables, bool>();
                _lastUpdated = new Dictionary<CachedTables, DateTime>();
                foreach (CachedTables table in Enum.GetValues(typeof(CachedTables)))
                {
                    _clean.Add(table, false);
                    _lastUpdated.Add(table, DateTime.MinValue);
                }
            }

            private bool isClean(CachedTables table)
            {

                // Example: a table marked clean at 08:00 is served from memory until 08:00 the
                // next day; from then on the next getter call reloads it.
                return _clean[table] ? (DateTime.Now.Subtract(_lastUpdated[table]) < _ervenyessegiIdo) : false;

            }
            /// <summary>
            /// The timestamp is refreshed even when clean is false; the flag alone then decides.
            /// </summary>
            internal void setClean(CachedTables table, bool clean)
            {
                _clean[table] = clean;
                _lastUpdated[table] = DateTime.Now;
            }

            /// <summary>
            /// Clears only the flag and leaves the timestamp as it is; the next getter for that
            /// table reloads it.
            /// </summary>
            public void Invalidate(CachedTables tip)
            {
                _clean[tip] = false;
            }

            public UzletAdatok GetUzletAdatok()
            {
                // The parameterless form always reads the business with key 1.
                return GetUzletAdatok(1);
            }
            public Dictionary<int, UzletAdatok> GetUzletekAdatai()
            {

                if (isClean(CachedTables.uzletekadatai)) return _uzletekadatai;
                _uzletekadatai = DoGetUzletAdatok(true);
                setClean(CachedTables.uzletekadatai, true);
                return _uzletekadatai;

            }
            /// <summary>
            /// The dictionary indexer throws KeyNotFoundException when azon is not among the loaded
            /// businesses, whether the data came from memory or from a fresh load.
            /// </summary>
            public UzletAdatok GetUzletAdatok(int azon)
            {
                if (isClean(CachedTables.uzletekadatai)) return _uzletekadatai[azon];
                _uzletekadatai = DoGetUzletAdatok(true);
                setClean(CachedTables.uzletekadatai, true);
                return _uzletekadatai[azon];
            }

            public Dictionary<int, string> GetUzletnevek()
            {

                if (isClean(CachedTables.uzletnevek)) return _uzletnevek;
                _uzletnevek = DoGetUzletnevek();
                setClean(CachedTables.uzletnevek, true);
                return _uzletnevek;

            }

            public List<Penznem> getPenznemek()
            {

                if (isClean(CachedTables.penznem)) return _penznemek;
                _penznemek = DoGetPenznemek();
                setClean(CachedTables.penznem, true);
                return _penznemek;

            }

            public List<Raktar> getRaktarak()
            {

                if (isClean(CachedTables.raktar)) return _raktarak;
                _raktarak = do_getRaktarak();
                setClean(CachedTables.raktar, true);
                return _raktarak;

            }

            public List<Felhasznalo> getFelhasznalok()
            {
                if (isClean(CachedTables.felhasznalok)) return _felhasznalok;
                _felhasznalok = do_getFelhasznalok();
                setClean(CachedTables.felhasznalok, true);
                return _felhasznalok;

            }

            public List<Afakulcs> getAfakulcsok()
            {
                if (isClean(CachedTables.afakulcs)) return _afakulcsok;
                _afakulcsok = DoGetAfaKulcsok();
                setClean(CachedTables.afakulcs, true);
                return _afakulcsok;

            }
            public List<KedvezmenyKategoria> getKedvezmenyKategoriak()
            {
                if (isClean(CachedTables.kedvezmenykategoria)) return _kedvezmenyKategoriak;
                _kedvezmenyKategoriak = do_getKedvezmenyKategoriak();
                setClean(CachedTables.kedvezmenykategoria, true);
                return _kedvezmenyKategoriak;
            }
            public List<double> getKeszpenzesKedvezmenyek()
            {
                if (isClean(CachedTables.keszpenzeskedvezmenyek)) return _keszpenzesKedvezmenyek;
                _keszpenzesKedvezmenyek = do_getKeszpenzesKedvezmenyek();
                setClean(CachedTables.keszpenzeskedvezmenyek, true);
                return _keszpenzesKedvezmenyek;
            }
            public List<EgyeniTermekTulajdonsag> getEgyeniTermekTulajdonsagok()
            {
                if (isClean(CachedTables.egyenitermektulajdonsagok)) return _egyeniTermekTulajdonsagok;
                _egyeniTermekTulajdonsagok = do_getEgyeniTermektulajdonsagok();
                setClean(CachedTables.egyenitermektulajdonsagok, true);
                return _egyeniTermekTulajdonsagok;

            }
            public List<TermekCsoport> getTermekCsoportok()
            {
                if (isClean(CachedTables.termekcsoport)) return _termekCsoportok;
                _termekCsoportok = do_getTermekCsoportok();
                setClean(CachedTables.termekcsoport, true);
                return _termekCsoportok;
            }

            /// <summary>
            /// Name-only form with no product filter.
            /// </summary>
            public List<TermekSzett> getTermekSzettek(string neve)
            {
                return getTermekSzettek(neve, null);
            }

            /// <summary>
            /// Only the full set list is cached; the filter runs again on every call, so different
            /// arguments never affect each other.
            /// </summary>
            public List<TermekSzett> getTermekSzettek(string neve, List<Termek> termekek)
            {
                if (isClean(CachedTables.termekszett)) return getMatchingTermekSzettek(_termekSzettek, neve, termekek);
                _termekSzettek = DoGetTermekSzettek();
                setClean(CachedTables.termekszett, true);
                return getMatchingTermekSzettek(_termekSzettek, neve, termekek);

            }

            /// <summary>
            /// Copies the list, then removes sets that fail a filter. A non-empty name removes sets
            /// whose name does not contain it, and this test is case-sensitive. A non-empty product
            /// list keeps only sets that contain at least one of the given products. A null or
            /// empty argument disables its filter. The copy holds the same set objects as the
            /// cache.
            /// </summary>
            private List<TermekSzett> getMatchingTermekSzettek(List<TermekSzett> szettek, string neve, List<Termek> termekek)
            {
                List<TermekSzett> result = new List<TermekSzett>();
                result.AddRange(szettek.GetRange(0, szettek.Count));

                foreach (TermekSzett ts in szettek)
                {
                    // A set that fails both tests is removed twice; the second Remove finds
                    // nothing and changes nothing.
                    if (neve != null && neve != string.Empty && !ts.Nev.Contains(neve))
                    {
                        result.Remove(ts);
                    }

                    if (termekek != null && termekek.Count > 0)
                    {
                        bool match = true;

                        foreach (Termek t in termekek)
                        {
                            if ((new List<Termek>(ts.Termekek.Keys).Contains(t)))
                            {
                                // match stays true only when none of the given products is a key
                                // in the set's product dictionary; that case drops the set.
                                match = false;
                            }
                        }

                        if (match)
                        {
                            result.Remove(ts);
                        }
                    }
                }
                return result;
            }

            public List<MennyisegiEgyseg> getMennyisegiEgysegek()
            {

                if (isClean(CachedTables.mennyisegiegyseg)) return _mennyisegiEgysegek;
                _mennyisegiEgysegek = DoGetMennyisegiEgysegek();
                setClean(CachedTables.mennyisegiegyseg, true);
                return _mennyisegiEgysegek;

            }

            /// <summary>
            /// With forced set, the reload happens even when the cached list is still valid.
            /// </summary>
            public List<PartnerCsoport> getPartnerCsoportok(bool forced = false)
            {

                if (!forced && isClean(CachedTables.partnercsoport)) return _partnerCsoportok;
                _partnerCsoportok = do_getPartnerCsoportok();
                setClean(CachedTables.partnercsoport, true);
                return _partnerCsoportok;

            }

            public List<Penztar> getPenztarak()
            {

                if (isClean(CachedTables.penztarak)) return _penztarak;
                _penztarak = do_getPenztarak();
                setClean(CachedTables.penztarak, true);
                return _penztarak;

            }

            public Dictionary<string, bool> getSzamlanmegjelenok()
            {

                if (isClean(CachedTables.szamlanmegjelenok)) return _szamlanmegjelenok;
                _szamlanmegjelenok = do_getSzamlanmegjelenok();
                setClean(CachedTables.szamlanmegjelenok, true);
                return _szamlanmegjelenok;

            }
            public List<SzamlaNyelv> getSzamlaNyelvek()
            {
                if (isClean(CachedTables.szamlanyelvek)) return _szamlanyelvek;
                _szamlanyelvek = DoGetSzamlaNyelvek();
                setClean(CachedTables.szamlanyelvek, true);
                return _szamlanyelvek;
            }
            public List<Arkategoria> getTermekArkategoriaElnevezesei()
            {
                if (isClean(CachedTables.termekarkategoriak)) return _termekArkategoriakElnevezesei;
                _termekArkategoriakElnevezesei = DoGetTermekArkategoriaElnevezesek();
                setClean(CachedTables.termekarkategoriak, true);
                return _termekArkategoriakElnevezesei;
            }
            public List<KeyValuePair<string, string>> getVtsz()
            {
                if (isClean(CachedTables.vtsz)) return _vtsz;
                // The vtsz and szj lists come from the same loader; true selects vtsz and false
                // selects szj, each under its own cache flag.
                _vtsz = DoGetVtszSzjk(true);
                setClean(CachedTables.vtsz, true);
                return _vtsz;
            }
            public List<KeyValuePair<string, string>> getSzj()
            {
                if (isClean(CachedTables.szj)) return _szj;
                _szj = DoGetVtszSzjk(false);
                setClean(CachedTables.szj, true);
                return _szj;

            }

            public Garancia getGarancia()
            {
                if (isClean(CachedTables.garancia)) return _garancia;
                _garancia = do_getGaranciaBeallitasok();
                setClean(CachedTables.garancia, true);
                return _garancia;
            }

            public List<MunkalapTulajdonsag> getMunkalapTulajdonsag()
            {
                if (isClean(CachedTables.munkalaptulajdonsag)) return _munkalapTulajdonsagok;
                _munkalapTulajdonsagok = DoGetMunkalapTulajdonsag();
                setClean(CachedTables.munkalaptulajdonsag, true);
                return _munkalapTulajdonsagok;
            }

            public List<JogosultsagKategoria> GetJogsultsagKategoriak()
            {
                if (isClean(CachedTables.jogosultsagok)) return _jogosultsagok;
                _jogosultsagok = DoGetJogsultsagKategoriak();
                setClean(CachedTables.jogosultsagok, true);
                return _jogosultsagok;
            }

            /// <summary>
            /// A fizetési módok táblája nincs a CachedTables között, ezért első használatkor
            /// egyszer töltődik be.
            /// </summary>
            public Dictionary<FizetesiMod, int> GetFizetesiModok()
            {
                // Neither isClean nor Invalidate applies here; the dictionary stays loaded for the
                // life of the cache object.
                if (_fizetesiModok != null) return _fizetesiModok;
                _fizetesiModok = DoGetFizetesiModok();
                return _fizetesiModok;
            }

            public List<SzamlaTulajdonsag> GetSzamlatulajdonsagok()
            {
                if (isClean(CachedTables.szamlatulajdonsagok)) return _szamlatulajdonsagok;
                _szamlatulajdonsagok = DoGetSzamlaTulajdonsagok();
                setClean(CachedTables.szamlatulajdonsagok, true);
                return _szamlatulajdonsagok;
            }

            /// <summary>
            /// Id of the user whose icons are in _ikonok; it starts at 0, but the icon table also
            /// starts unclean, so the first call still loads.
            /// </summary>
            int _ikonokFelhasznaloAzon;

            /// <summary>
            /// Az ikonok a legutóbb kért felhasználóé; másik felhasználónál újratöltődnek.
            /// </summary>
            public List<Ikon> GetIkonok(Felhasznalo felhasznalo)
            {
                // Both conditions must hold: a valid table and the same user as last time.
                // Switching users reloads and overwrites the single cached list.
                if (isClean(CachedTables.ikonok) && _ikonokFelhasznaloAzon == felhasznalo.Azonosito) return _ikonok;
                _ikonok = DoGetIkonok(felhasznalo);
                _ikonokFelhasznaloAzon = felhasznalo.Azonosito;
                setClean(CachedTables.ikonok, true);
                return _ikonok;
            }
        }

        /// <summary>
        /// Builds the warranty settings from every garanciasavok row. The row with azon 0 supplies
        /// the percentage values; every other row becomes a price band (arsavtol to arsavig) mapped
        /// to its ten yearly values. Any failure is rethrown as a plain Exception that keeps only
        /// the original message.
        /// </summary>
        private static Garancia do_getGaranciaBeallitasok()
        {
            try
            {
                Garancia g = new Garancia();
                g.SavosAr = new Dictionary<ArSav, List<double>> { };
                using (NpgsqlDataReader dr = DBCore.ExecuteSelect("garanciasavok"))
                {
                    while (dr.Read())
                    {
                        if ((int)dr["azon"] == 0)
                        {
                            g.SzazalekosAr = getGarancialisEvErtekek(dr);
                        }
                        else
                        {
                            // The unboxing casts need the columns to come back as double values;
                            // another column type throws InvalidCastException, which the catch
                            // below wraps.
                            ArSav as_ = new ArSav() { Tol = (double)dr["arsavtol"], Ig = (double)dr["arsavig"] };
                            g.SavosAr.Add(as_, getGarancialisEvErtekek(dr));
                        }
                    }
                }
                return g;
            }
            catch (Exception e)
            {
                throw new System.Exception("A garanciális beállítások lekérdezése sikertelen!\n" + e.Message);
            }
        }

        /// <summary>
        /// Reads ev1 to ev10 of the current row in order, so list index 0 holds year 1.
        /// </summary>
        private static List<double> getGarancialisEvErtekek(NpgsqlDataReader dr)
        {
            List<double> l = new List<double> { };
            for (int i = 1; i <= 10; i++)
            {
                l.Add((double)dr["ev" + i.ToString()]);
            }
            return l;
        }

        /// <summary>
        /// Replaces all warranty rows inside a transaction on the connection returned for -1. It
        /// first deletes every row, then writes the percentage row with azon 0 and a 0 to 0 band.
        /// After that it writes one row per price band, with no azon supplied. On any error the
        /// transaction is rolled back if it was started, and the error is rethrown with a Hungarian
        /// message.
        /// </summary>
        internal static void do_saveGaranciaBeallitasok(Garancia g)
        {
            NpgsqlTransaction tranzakcio = null;
            try
            {
                tranzakcio = ConnectionHandler.getConnection(-1).BeginTransaction();
                DBCore.ExecuteDelete("garanciasavok");

                Ertekek ertekek = new Ertekek();
                ertekek.Add("azon", 0);
                ertekek.Add("arsavtol", 0);
                ertekek.Add("arsavig", 0);
                for (int i = 0; i < 10; i++)
                {
                    // Years are numbered 1 to 10 here, so loop index i maps to column ev(i+1).
                    ertekek.Add("ev" + (i + 1).ToString(), g.GetSzazalekosGaranciasAr(i + 1));
                }
                DBCore.ExecuteInsert("garanciasavok", ertekek);

                foreach (ArSav sav in g.SavosAr.Keys)
                {
                    Ertekek vals = new Ertekek();
                    vals.Add("arsavtol", sav.Tol);
                    vals.Add("arsavig", sav.Ig);
                    ertekeketMenteshezGarancialisAdatokkalFeltolt(g, sav, vals);
                    DBCore.ExecuteInsert("garanciasavok", vals);
                }
                // The cache flag is cleared before Commit, so the next GaranciaBeallitasok read
                // reloads from the table instead of serving the previous settings.
                cache.Invalidate(CachedTables.garancia);
                tranzakcio.Commit();
            }
            catch (Exception e)
            {
                if (tranzakcio != null)
                {
                    tranzakcio.Rollback();
                }
                throw new Exception("A garanciális beállítások mentése sikertelen!\n" + e.Message);
            }
        }

        /// <summary>
        /// Adds ev1 to ev10 for one band to vals, taking each yearly value from GetArsavosGarancia
        /// for that band and year.
        /// </summary>
        private static void ertekeketMenteshezGarancialisAdatokkalFeltolt(Garancia g, ArSav sav, Ertekek vals)
        {
            for (int i = 0; i < 10; i++)
            {
                vals.Add("ev" + (i + 1).ToString(), g.GetArsavosGarancia(sav, i + 1));
            }
        }

        /// <summary>
        /// Reads the same ten ev columns in the same order as getGarancialisEvErtekek and returns
        /// them as a new list.
        /// </summary>
        private static List<double> getErtekekForGarancia(NpgsqlDataReader dr)
        {
            List<double> ertekek = new List<double> { };
            for (int i = 0; i < 10; i++)
            {
                ertekek.Add((double)dr["ev" + (i + 1).ToString()]);
            }
            return ertekek;
        }
    }
}
