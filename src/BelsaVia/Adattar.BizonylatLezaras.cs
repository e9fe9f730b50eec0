/*
 * Closes and settles documents inside database transactions: collective invoices and delivery
 * notes are closed by a new invoice, consignment placements are split into a remaining placement,
 * a return document and an invoice, and invoices are reversed. Each of these operations opens a
 * transaction, saves the new document through AddSzamla, then marks the handled szamlak rows by
 * writing the new id into szamlaamilezarta, and commits. Any exception rolls back and is rethrown
 * wrapped by DBCore.DBEx. Reversal switches DBCore between the current and a closed-period
 * connection and always switches back. The same partial class also stores user icons and books
 * inventory differences as correction purchases.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using Npgsql;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok;
using BelsaVia.Szamlak;
using Ionic.Zip;

namespace BelsaVia
{
    /// <summary>
    /// Az objektumok és adatb tábláik. Igazából csak alaposztályok. Komolyabb műveletek kommunikálnak a Core-ral.
    /// </summary>
    public partial class Adattar
    {
        /// <summary>
        /// Shorthand for the overload below when only the type column changes besides the closing
        /// link; SzallitolevelekKezeleseSzamla uses it for the delivery note.
        /// </summary>
        private static void InvalidateAll(List<int> szamlaAzonok, int ujAzon, string ujTipus)
        {
            InvalidateAll(szamlaAzonok, ujAzon, new Ertekek("tipus", ujTipus));
        }

        /// <summary>
        /// Updates each listed szamlak row with updVals plus szamlaamilezarta, which is ujAzon, or
        /// null when ujAzon is -1, so -1 clears the link instead of storing -1. One updVals object
        /// is filled and reused for every row, so the key is replaced once it exists; a caller may
        /// also pass it already set. The caller's object keeps szamlaamilezarta afterwards. An
        /// empty id list runs no update and leaves updVals untouched.
        /// </summary>
        private static void InvalidateAll(List<int> szamlaAzonok, int ujAzon, Ertekek updVals)
        {
            foreach (int i in szamlaAzonok)
            {
                if (updVals.ContainsKey("szamlaamilezarta"))
                {
                    if (ujAzon == -1)
                    {
                        updVals["szamlaamilezarta"] = null;
                    }
                    else
                    {
                        updVals["szamlaamilezarta"] = ujAzon;
                    }
                }
                else
                {
                    if (ujAzon == -1)
                    {
                        updVals.Add("szamlaamilezarta", null);
                    }
                    else
                    {
                        updVals.Add("szamlaamilezarta", ujAzon);
                    }
                }
                DBCore.ExecuteUpdate("szamlak", updVals, i);
            }
        }

        /// <summary>
        /// Builds a stock reservation holding only products with a positive remaining quantity,
        /// each priced from the product itself, with user, buyer, date and warehouse copied from
        /// minta. Example: {A: 2, B: 0, C: -1} gives one line for A, while {B: 0} gives null
        /// instead of an empty reservation.
        /// </summary>
        private static KeszletFoglalas CreateKeszletFoglalasFromMaradek(Szamla minta, Dictionary<Termek, double> miLegyenBenne)
        {
            List<SzamlaTetel> tetelek = new List<SzamlaTetel>();
            bool belerakott = false;
            foreach (var item in miLegyenBenne)
            {
                if (item.Value > 0)
                {
                    SzamlaTetel sztWoAr = minta.CreateSzamlaTetel(item.Key, item.Key.AfaBesorolas, item.Value);
                    sztWoAr.SetArFrom(item.Key);
                    tetelek.Add(sztWoAr);
                    belerakott = true;
                }
            }
            if (belerakott)
            {
                return new KeszletFoglalas(minta.Felhasznalo, minta.Vevo, tetelek, 0, minta.Kelt, string.Empty, UzletAdatok, minta.Raktar);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Closes every collective invoice or delivery note in lista with the invoice lezaras in
        /// one transaction. First every non-service line goes back to lezaras.Raktar, then lezaras
        /// is saved, then each document is checked and linked to it. The document kind is decided
        /// by lista[0] alone, so the list is expected to hold one kind; an empty list fails at
        /// lista[0] and ends in the rollback path. Returns the new invoice's id and serial number.
        /// </summary>
        internal static SzamlaReturnVals GyujtoszamlaNagyLezar(List<Gyujtoszamla> lista, Szamla lezaras)
        {
            NpgsqlTransaction jelenlegiTranzakcio = null;
            try
            {
                jelenlegiTranzakcio = ConnectionHandler.getConnection(-1).BeginTransaction();
                foreach (Gyujtoszamla os in lista)
                {
                    foreach (SzamlaTetel szt in os.Tetelek)
                    {
                        if (!szt.Tetel.Szolgaltatas)
                        {
                            RaktarbaVisszatesz(lezaras.Raktar, szt);
                        }
                    }
                }
                LezarTipusok lt = (lista[0] is Szallitolevel) ? LezarTipusok.szallitolevel_kezelt : LezarTipusok.gyujtoszamla_kezelt;
                lezaras.Azonosito = AddSzamla(lezaras, true, lt).Azon;
                foreach (Gyujtoszamla os in lista)
                {
                    // A document counts as already closed only when both the stored link id is
                    // non-zero and the linked invoice is loaded. This check runs after stock was
                    // returned and lezaras was saved, so a hit throws into the catch, where the
                    // transaction is rolled back.
                    if (os.AmiLezartaAzonosito != 0 && os.SzamlaAmiLezarta != null)
                    {
                        throw new ArtException("Ezt a gyűjtőszámlát már lezárták!");
                    }
                    // The settlement date of each closed document is the closing invoice's date,
                    // not the current time.
                    Ertekek updVals = new Ertekek("szamlaamilezarta", lezaras.Azonosito);
                    updVals.Add("kiegyenlitesdatuma", lezaras.Kelt);
                    // A delivery note gets the handled type chosen above; a collective invoice
                    // keeps its own type, szamlaamilezarta marks it closed.
                    if (lt == LezarTipusok.szallitolevel_kezelt)
                        updVals.Add("tipus", lt.ToString());
                    DBCore.ExecuteUpdate("szamlak", updVals, os.Azonosito);
                }
                jelenlegiTranzakcio.Commit();
                return new SzamlaReturnVals(lezaras.Azonosito, lezaras.Sorszam);
            }
            catch (Exception e)
            {
                // The null check covers a failure in BeginTransaction itself, when there is
                // nothing to roll back.
                if (jelenlegiTranzakcio != null) { jelenlegiTranzakcio.Rollback(); }
                throw DBCore.DBEx("A gyűjtőszámlák lezárása sikertelen", e);
            }
        }
        
        /// <summary>
        /// Végrehajtja a bizományi számla elszámolását
        /// </summary>
        /// <param name="szamla">Ha null, akkor nincs számlázandó tétel, szám minimum egy darab szükséges bizbanMarad vagy számlázandó tételből</param>
        /// <param name="bizomanyiKihelyezes">Ha null, akkor nincs bizbanMaradó tétel, egy darab szükséges bizbanMarad vagy számlázandóból</param>
        /// <param name="bizbanMarad">Ha null itt nincs bizbanMarad tétel</param>
        /// <param name="visszarak">Ha null vagy count 0, akkor nincs visszarakandó tétel.</param>
        /// <param name="szamlaz">Ha null vagy count 0, akkor nincs számlázandó tétel</param>
        /// <param name="raktar">A raktár ahova bizanmyiból visszarakunk</param>
        /// <param name="kezelendoKihelyezesek">Az elszámolandó bizományi kihelyezések</param>
        /// <param name="bizVissza">A sikeres bizomány visszavételezés</param>
        internal static void BizomanyiElszamolas(Szamla szamla, BizomanyiKihelyezes bizomanyiKihelyezes, List<SzamlaTetel> bizbanMarad, List<SzamlaTetel> visszarak, List<SzamlaTetel> szamlaz, Raktar raktar, List<BizomanyiKihelyezes> kezelendoKihelyezesek, ref BizomanyiVisszavetelezese bizVissza)
        {
            // Both checks run before the transaction opens and outside the try, so these
            // ArtExceptions reach the caller unwrapped.
            if (szamlaz != null && szamlaz.Count > 0 && szamla == null)
            {
                throw new ArtException("Számlázásra kerülő tételek lettek kiválasztva, de nincs megadva számla");
            }

            if (bizbanMarad != null && bizbanMarad.Count > 0 && bizomanyiKihelyezes == null)
            {
                throw new ArtException("Bizományi kihelyezésben maradó tételek lettek kiválasztva,de nincs megadva a kihelyezés");
            }

            NpgsqlTransaction jelenlegiTranzakcio = null;
            try
            {
                jelenlegiTranzakcio = ConnectionHandler.getConnection(-1).BeginTransaction();
                // The quantities of the placements being settled must be fully split among
                // staying, returned and invoiced lines. Example: placements hold 10 of A; staying
                // 3, returned 2 and invoiced 5 leave 0 and pass, but invoicing only 4 leaves 1 and
                // throws 'Nincs elszámolva'. A line whose product is on no placement makes the
                // dictionary indexer throw KeyNotFoundException, which also ends in the rollback.
                Dictionary<Termek, double> osszesitett = OsszesitettMennyisegek(kezelendoKihelyezesek);
                if (bizbanMarad != null) { foreach (SzamlaTetel szt in bizbanMarad) { osszesitett[szt.Tetel] -= szt.Mennyiseg; } }
                if (visszarak != null) { foreach (SzamlaTetel szt in visszarak) { osszesitett[szt.Tetel] -= szt.Mennyiseg; } }
                if (szamlaz != null) { foreach (SzamlaTetel szt in szamlaz) { osszesitett[szt.Tetel] -= szt.Mennyiseg; } }
                foreach (KeyValuePair<Termek, double> kvp in osszesitett)
                {
                    if (kvp.Value != 0) { throw new ArtException("Nincs elszámolva: " + kvp.Key?.ToString()); }
                }

                // Returns goods to raktar and saves the return document only when bizVissza is not
                // null.
                BizomanyiKihKezRaktarbaVisszarak(visszarak, raktar, kezelendoKihelyezesek, bizVissza);

                // A new remaining placement is saved only when it has lines. Its lines are cloned
                // before the history calls and AddSzamla, so eredetiTetelek keeps their state from
                // before saving.
                if (bizomanyiKihelyezes != null && bizomanyiKihelyezes.Tetelek.Count > 0)
                {
                    List<SzamlaTetel> eredetiTetelek = new List<SzamlaTetel>();
                    foreach (SzamlaTetel t in bizomanyiKihelyezes.Tetelek)
                    {
                        eredetiTetelek.Add((SzamlaTetel)t.Clone());
                    }
                    foreach (SzamlaTetel item in bizbanMarad)
                    {
                        KeszletCsokkentesTermekTortenetetMent(bizomanyiKihelyezes, item, TermekTortenetEsemenyek.BizomanyiVisszavetelezes, false, true);
                    }
                    // The id is set to -1 before AddSzamla, as is done for szamla below. The
                    // returned id then replaces it, and that id is what InvalidateAll writes as
                    // the closing link.
                    bizomanyiKihelyezes.Azonosito = -1;
                    bizomanyiKihelyezes.Azonosito = Adattar.AddSzamla(bizomanyiKihelyezes, true, LezarTipusok.bizomanyibanMarad, true).Azon;
                    BizomanyiKezSzamlatetelekStatisztikaitKezel(eredetiTetelek, bizomanyiKihelyezes.Tetelek);
                }
                // Every settled placement is marked as a deleted placement, settled now, and
                // linked to the new remaining placement. When no placement object was given the
                // link is -1, which InvalidateAll stores as null.
                Ertekek updVals = new Ertekek("tipus", "bizomanyikihelyezes_torolt");
                updVals.Add("kiegyenlitesdatuma", DateTime.Now);
                InvalidateAll(AzonLista(kezelendoKihelyezesek), bizomanyiKihelyezes == null ? -1 : bizomanyiKihelyezes.Azonosito, updVals);
                // Each line of every settled placement then gets ModifyBizomanyiesfoglalva(szt,
                // false) and a consignment-type stock move of its full quantity in
                // MainWindow.CurrentApp.Raktar.
                foreach (BizomanyiKihelyezes bizsz in kezelendoKihelyezesek)
                {
                    foreach (SzamlaTetel szt in bizsz.Tetelek)
                    {
                        ModifyBizomanyiesfoglalva(szt, false);
                        Keszlet2.KeszletMozgatas(szt.Tetel, Keszlet2.Keszlettipus.Bizomanyikihelyezes, MainWindow.CurrentApp.Raktar, szt.Mennyiseg, true);
                    }
                }
                // The invoice is saved only after the old placements are closed, and its lines'
                // history uses the same event as the remaining placement's lines.
                if (szamla != null)
                {
                    szamla.Azonosito = -1;
                    foreach (SzamlaTetel szt in szamlaz)
                    {
                        KeszletCsokkentesTermekTortenetetMent(szamla, szt, TermekTortenetEsemenyek.BizomanyiVisszavetelezes, false, true);
                    }
                    // The goods left the warehouse with the placement: the invoice is saved through
                    // the consignment overload (int), which does not take them out again.
                    szamla.Azonosito = Adattar.AddSzamla(szamla, true, (int)LezarTipusok.bizomanyibolSzamla).Azon;
                    BizomanyiKezSzamlatetelekStatisztikaitKezel(szamlaz, szamla.Tetelek);
                }
                jelenlegiTranzakcio.Commit();
            }
            catch (Exception e)
            {
                if (jelenlegiTranzakcio != null) { jelenlegiTranzakcio.Rollback(); }
                throw DBCore.DBEx("Bizományi elszámolás sikertelen", e);
            }
        }

        private static void BizomanyiKezSzamlatetelekStatisztikaitKezel(List<SzamlaTetel> eredetiTetelek, List<SzamlaTetel> ujTetelek)
        {
        }

        /// <summary>
        /// Returns the first line in tetelek that equals szt when identifiers are ignored. With no
        /// match, including an empty list, it throws a plain Exception rather than an ArtException.
        /// </summary>
        private static SzamlaTetel GetEredetiSzamlaTetelAzon(SzamlaTetel szt, List<SzamlaTetel> tetelek)
        {
            foreach (SzamlaTetel tSzt in tetelek)
            {
                if (SzamlaTetel.SzamlatetelekAzonosokaAzonositoNelkul(szt, tSzt))
                {
                    return tSzt;
                }
            }
            throw new Exception("Nincs az új számlatételnek (" + szt.Tetel?.ToString() + ") megfelelő tétel!");
        }

        /// <summary>
        /// Végrehajtja a raktárba visszarakást és a visszavételezés mentését, ha bizVissza nem null.
        /// </summary>
        /// <param name="visszarak">A visszarakandó tételek</param>
        /// <param name="raktar">Ahova vissza kell rakni</param>
        /// <param name="kezelendoKihelyezesek">Amiből levonni kell</param>
        /// <param name="bizVissza">Visszaküldés esetén, minden más esetben null.</param>
        internal static void BizomanyiKihKezRaktarbaVisszarak(List<SzamlaTetel> visszarak, Raktar raktar, List<BizomanyiKihelyezes> kezelendoKihelyezesek, BizomanyiVisszavetelezese bizVissza)
        {
            // Nothing happens when bizVissza is null, even if visszarak has lines. Otherwise each
            // line goes back to raktar before the return document is saved, and the new id and
            // serial number are copied onto the same object so the caller sees them.
            if (bizVissza != null)
            {
                foreach (SzamlaTetel szt in visszarak)
                {
                    RaktarbaVisszatesz(raktar, szt);
                }
                SzamlaReturnVals visszatVals = AddSzamla(bizVissza);
                bizVissza.Azonosito = visszatVals.Azon;
                bizVissza.Sorszam = visszatVals.Sorszam;
            }
        }
        /// <summary>
        /// A számlatétel mennyiségét a statisztikákban szereplő mennyiségek összegére állítja
        /// </summary>
        /// <param name="szt"></param>
        internal static void SzamlateteleketStatisztikabanSzereploMennyisegrehoz(ref SzamlaTetel szt)
        {
            // Sums the mennyiseg column of every statistics row for this line's id and overwrites
            // szt.Mennyiseg with the total; with no rows the quantity becomes 0. The unboxing cast
            // needs the column to come back as a double, and any other numeric type throws
            // InvalidCastException.
            double ret = 0;
            using (NpgsqlDataReader dolgozo = DBCore.ExecuteSelect("statisztikak", "szamlatetelazon = " + szt.Azonosito, true))
            {
                while (dolgozo.Read())
                {
                    ret += (double)dolgozo["mennyiseg"];
                }
            }
            szt.Mennyiseg = ret;
        }
        internal static Szamla SzallitolevelekKezeleseSzamla(Szamla szamla, List<SzamlaTetel> felhasznalandoSzamlahoz, List<SzamlaTetel> eldobandok, Szallitolevel felhasznaltSzallitolevel)
        {
            NpgsqlTransaction tranz = null;

            try
            {
                tranz = ConnectionHandler.getConnection(-1).BeginTransaction();
                // Both dropped and invoiced lines go back into szamla.Raktar with a history entry
                // before the invoice is saved as szallitolevelbolSzamla. This undoes the delivery
                // note's stock decrease for every line, whichever list it is in.
                if (eldobandok != null)
                {
                    foreach (SzamlaTetel szt in eldobandok)
                    {
                        RaktarbaVisszatesz(szamla.Raktar, szt);
                        KeszletCsokkentesTermekTortenetetMent(szamla, szt, TermekTortenetEsemenyek.SzallitolevelbolVisszahelyezes, false, true);
                    }
                }
                foreach (SzamlaTetel szt in felhasznalandoSzamlahoz)
                {
                    RaktarbaVisszatesz(szamla.Raktar, szt);
                    KeszletCsokkentesTermekTortenetetMent(szamla, szt, TermekTortenetEsemenyek.SzallitolevelbolVisszahelyezes, false, true);
                }
                szamla.Azonosito = AddSzamla(szamla, null, true, LezarTipusok.szallitolevelbolSzamla, null, true).Azon;
                // The delivery note is put in a one-element list so InvalidateAll can mark it
                // handled and link it to the new invoice; its settlement date then becomes the
                // invoice date.
                List<int> szallak = new List<int>();
                szallak.Add(felhasznaltSzallitolevel.Azonosito);
                InvalidateAll(szallak, szamla.Azonosito, "szallitolevel_kezelt");
                DBCore.ExecuteUpdate("szamlak", new Ertekek("kiegyenlitesdatuma", szamla.Kelt), felhasznaltSzallitolevel.Azonosito);
                tranz.Commit();
                return szamla;
            }
            catch (Exception e)
            {
                if (tranz != null) { tranz.Rollback(); }
                throw DBCore.DBEx("A számla elkészítése a foglalásokkal együtt nem sikerült", e);
            }
        }

        /// <summary>
        /// Reverses stornozando by saving storno, in up to two databases: the current one and, when
        /// the invoice belongs to an earlier closing (Zaras with Azon above 0), that closed
        /// period's database. A transaction is opened on each connection used, and DBCore is
        /// switched between them with ChangeConnectionToZart and ChangeConnectionToCurrent. The
        /// finally block switches back on every exit. Returns the numbers from saving storno in the
        /// current database.
        /// </summary>
        internal static SzamlaReturnVals Sztornoz(Szamla stornozando, AbsztraktSzamla storno)
        {
            Zaras azamilezarta = stornozando.Zaras;
            bool korabbiLezarasVan = (azamilezarta != null && azamilezarta.Azon > 0);
            SzamlaReturnVals ret;
            NpgsqlTransaction tranzakcioAdatbevitelMiattJelenlegiZart = null, tranzakcioAdatbevitelMiattElozoZart = null;
            bool visszaruzott = false;
            try
            {
                // This check runs before any transaction exists, so the exception is only wrapped,
                // with nothing to roll back.
                if (stornozando.UzletbenVanMeg)
                {
                    throw new Exception("Először adja ki az üzletből az árut, utána sztornózza a számlát!");
                }
                if (korabbiLezarasVan)
                {//ha van korabbiZaras, akkor a korabbi zaras contextusaban az adatbevitel miatt, ennek itt ido elott lezarasi lehetőség miatt kulon szalon kell lennie
                    tranzakcioAdatbevitelMiattElozoZart = DBCore.ConnectionHandler.GetConnection(azamilezarta).BeginTransaction();
                }
                tranzakcioAdatbevitelMiattJelenlegiZart = ConnectionHandler.getConnection(-1).BeginTransaction();
                DBCore.ConnectionHandler.ChangeConnectionToZart(azamilezarta);
                // A non-zero szamlaamilezarta means the invoice was already handled. A storno
                // invoice is linked to itself by the update below, so a value equal to the
                // invoice's own id marks a storno invoice, and any other positive value means an
                // earlier reversal. The read runs on the connection chosen by
                // ChangeConnectionToZart just above.
                int korabbiVoltStornozva = DBCore.Scalar("SELECT szamlaamilezarta FROM szamlak WHERE azon = " + stornozando.Azonosito);
                if (korabbiVoltStornozva > 0)
                {
                    if (korabbiVoltStornozva == stornozando.Azonosito) { throw new ArtException("Ez egy sztornószámla, nem sztornózható"); }
                    else { throw new ArtException("Ezt a számlát már sztornózták, vagy ez egy sztornószámla!"); }
                }
                // For a return document, the returned quantity on the matching source invoice
                // lines is reduced by each returned line. If any line has no match, the exception
                // rolls back the whole reversal.
                if (stornozando is Visszaru)
                {
                    visszaruzott = true;
                    Visszaru vr = stornozando as Visszaru;
                    Szamla amit = vr.AmibolVisszaruzott;
                    foreach (SzamlaTetel sort in stornozando.Tetelek)
                    {
                        bool talalhato = false;
                        foreach (SzamlaTetel orsz in amit.Tetelek)
                        {
                            // Matching ignores identifiers, so each returned line is found on the
                            // source invoice by content; only the first matching source line has
                            // its returned quantity reduced.
                            if (SzamlaTetel.SzamlatetelekAzonosokaAzonositoNelkul(sort, orsz, false, true))
                            {
                                talalhato = true;
                                // InvariantCulture keeps a '.' decimal separator in the SQL text
                                // whatever the machine's culture is, e.g. 2.5 rather than 2,5.
                                DBCore.ExecuteUpdate("szamlatetelek", "visszaruzottmennyiseg=visszaruzottmennyiseg-" + sort.Mennyiseg.ToString(System.Globalization.CultureInfo.InvariantCulture), "azon=" + orsz.Azonosito);
                                break;
                            }
                        }
                        if (!talalhato)
                        {
                            throw new Exception("Nem sikerült minden tételt a visszárun sztornózni, ezért nem került sztornózásra a számla!");
                        }
                    }
                }

                // The storno is saved in the current database. The overload depends on its runtime
                // type, and a Sztornoszamla is also told whether the reversed document was a
                // return.
                DBCore.ConnectionHandler.ChangeConnectionToCurrent();
                if (storno is TermekmintaSztorno)
                {
                    ret = AddSzamla(storno as TermekmintaSztorno, true);
                }
                else
                {
                    ret = AddSzamla(storno as Sztornoszamla, true, visszaruzott);
                }
                storno.Sorszam = ret.Sorszam;
                storno.Azonosito = ret.Azon;
                // This self-link is what the check above reads as 'this is a storno invoice'.
                DBCore.ExecuteUpdate("szamlak", new Ertekek("szamlaamilezarta", storno.Azonosito), storno.Azonosito);
                kiegyenlitve(storno.Azonosito, storno.Kelt, true);
                // Back on the closed-period connection, the reversed invoice is linked to the
                // storno and settled on the storno's date. With an earlier closing, its
                // elozoszamlazarasazonja is also set to -1.
                DBCore.ConnectionHandler.ChangeConnectionToZart(azamilezarta);
                DBCore.ExecuteUpdate("szamlak", new Ertekek("szamlaamilezarta", storno.Azonosito), stornozando.Azonosito);
                kiegyenlitve(stornozando.Azonosito, storno.Kelt, true);
                if (korabbiLezarasVan) { DBCore.ExecuteUpdate("szamlak", new Ertekek("elozoszamlazarasazonja", -1), stornozando.Azonosito); }
                DBCore.ConnectionHandler.ChangeConnectionToCurrent();
                // With an earlier closing the storno is saved a second time inside the closed
                // period, so it exists in both databases. The result of that call is not used; ret
                // keeps the current database's numbers.
                if (korabbiLezarasVan)
                {
                    DBCore.ConnectionHandler.ChangeConnectionToZart(azamilezarta);
                    if (storno is TermekmintaSztorno)
                    {
                        AddSzamla(storno as TermekmintaSztorno, true);
                    }
                    else
                    {
                        AddSzamla(storno as Sztornoszamla, true, visszaruzott);
                    }
                    DBCore.ConnectionHandler.ChangeConnectionToCurrent();
                }
                // The current transaction commits first, then the closed-period one.
                tranzakcioAdatbevitelMiattJelenlegiZart.Commit();
                if (tranzakcioAdatbevitelMiattElozoZart != null) { tranzakcioAdatbevitelMiattElozoZart.Commit(); }
                return ret;
            }
            catch (Exception e)
            {
                // Each transaction that was opened is rolled back; the finally block still
                // restores the current connection afterwards.
                if (tranzakcioAdatbevitelMiattJelenlegiZart != null) { tranzakcioAdatbevitelMiattJelenlegiZart.Rollback(); }
                if (tranzakcioAdatbevitelMiattElozoZart != null) { tranzakcioAdatbevitelMiattElozoZart.Rollback(); }
                throw DBCore.DBEx("A számla sztornózása nem sikerült", e);
            }
            finally
            {
                DBCore.ConnectionHandler.ChangeConnectionToCurrent();
            }
        }

        /// <summary>
        /// Collects the ids in enumeration order, keeping duplicates; an empty input gives an empty
        /// list.
        /// </summary>
        private static List<int> AzonLista(IEnumerable<KeszletFoglalas> lista)
        {
            List<int> osszesAzonositoja = new List<int>();
            foreach (KeszletFoglalas kfoglal in lista)
            {
                osszesAzonositoja.Add(kfoglal.Azonosito);
            }
            return osszesAzonositoja;
        }

        /// <summary>
        /// Same as the overload above but for consignment placements; BizomanyiElszamolas feeds its
        /// result to InvalidateAll.
        /// </summary>
        private static List<int> AzonLista(IEnumerable<BizomanyiKihelyezes> lista)
        {
            List<int> osszesAzonositoja = new List<int>();
            foreach (BizomanyiKihelyezes kfoglal in lista)
            {
                osszesAzonositoja.Add(kfoglal.Azonosito);
            }
            return osszesAzonositoja;
        }
        /// <summary>
        /// Sums line quantities per product over all placements. Example: placement 1 with A:4 and
        /// placement 2 with A:6 and B:2 give A:10 and B:2; an empty list gives an empty dictionary.
        /// Products are grouped by Termek's own equality as dictionary keys.
        /// </summary>
        private static Dictionary<Termek, double> OsszesitettMennyisegek(IEnumerable<BizomanyiKihelyezes> lista)
        {
            Dictionary<Termek, double> osszesitett = new Dictionary<Termek, double>();
            foreach (BizomanyiKihelyezes kfoglal in lista)
            {
                foreach (SzamlaTetel szt in kfoglal.Tetelek)
                {
                    if (osszesitett.ContainsKey(szt.Tetel))
                    {
                        osszesitett[szt.Tetel] += szt.Mennyiseg;
                    }
                    else
                    {
                        osszesitett.Add(szt.Tetel, szt.Mennyiseg);
                    }
                }
            }
            return osszesitett;
        }
        /// <summary>
        /// Builds a new remaining placement from bizbanMarad for partner, using kelt as both of its
        /// dates. Only when visszarak has lines does it also build a return document. It then runs
        /// BizomanyiElszamolas with both and returns the saved return document, or null when
        /// nothing was returned.
        /// </summary>
        internal static BizomanyiVisszavetelezese szamlaNelkulBizomanyitEsVisszahelyezestNyomatat(Partner partner, List<SzamlaTetel> bizbanMarad, DateTime kelt, string extraMegjegyzes, Szamla szamla, List<SzamlaTetel> visszarak, List<SzamlaTetel> szamlaz, Raktar raktar, List<BizomanyiKihelyezes> bizomanyiKihelyezesek, bool visszahelyezesrolNyomtat, bool raktarbaHelyezesrolNyomtat, out BizomanyiKihelyezes kihelyezes)
        {
            try
            {
                kihelyezes = new BizomanyiKihelyezes(MainWindow.CurrentApp.User, partner, bizbanMarad, 0, kelt, kelt, extraMegjegyzes, Adattar.UzletAdatok, raktar);
                BizomanyiVisszavetelezese bizVissza = null;
                // The returned lines become one entry per product in the dictionary, so the return
                // document gets one line per product, priced from the product. The original
                // visszarak list still goes to BizomanyiElszamolas for the balance check.
                Dictionary<Termek, double> visszaDict = Ablakok.ujSzamla.segedfvBizKihez.szamlateteleketDicsreAlakit(visszarak);
                if (visszarak != null && visszarak.Count > 0)
                {
                    List<SzamlaTetel> bizVisszaTet = new List<SzamlaTetel>();
                    foreach (KeyValuePair<Termek, double> kvp in visszaDict)
                    {
                        SzamlaTetel szt = new SzamlaTetel(kvp.Key, kvp.Value);
                        szt.SetArFrom(kvp.Key);
                        bizVisszaTet.Add(szt);
                    }
                    bizVissza = new BizomanyiVisszavetelezese(MainWindow.CurrentApp.User, partner, bizVisszaTet, kelt, raktar, Adattar.UzletAdatok);
                }
                Adattar.BizomanyiElszamolas(szamla, kihelyezes, bizbanMarad, visszarak, szamlaz, raktar, bizomanyiKihelyezesek, ref bizVissza);
                return bizVissza;
            }
            catch (Exception e)
            {
                // A bare throw rethrows with the original stack trace, e.g. the DBEx wrapper that
                // BizomanyiElszamolas throws.
                throw;
            }
        }
        /// <summary>
        /// Inserts the icon as the current user's row, whatever ikon.FelhasznaloAzon holds, then
        /// invalidates the cached ikonok table.
        /// </summary>
        internal static void AddIkon(Ikon ikon)
        {
            Ertekek updVals = new Ertekek()
            {
                { "fvnev", ikon.Fvnev }, { "ikonpath", ikon.IkonPath }, { "megnevezes", ikon.Megnevezes }, { "pozicio", ikon.Pozicio }, { "felhasznaloazon", MainWindow.CurrentApp.User.Azonosito }
            };
            DBCore.ExecuteInsert("ikonok", updVals);
            cache.Invalidate(CachedTables.ikonok);
        }

        /// <summary>
        /// An icon owned by another user, such as one from DoGetIkonok's fallback list, is inserted
        /// as a new row for the current user, leaving the owner's row unchanged. Otherwise the row
        /// is matched by function name and owner.
        /// </summary>
        internal static void ModifyIkon(Ikon ikon)
        {
            //only users ikon can be modified
            if (ikon.FelhasznaloAzon != MainWindow.CurrentApp.User.Azonosito)
            {
                AddIkon(ikon);
                return;
            }
            Ertekek where = new Ertekek() { { "fvnev", ikon.Fvnev }, { "felhasznaloazon", ikon.FelhasznaloAzon } };
            Ertekek updVals = new Ertekek() { { "ikonpath", ikon.IkonPath }, { "megnevezes", ikon.Megnevezes }, { "pozicio", ikon.Pozicio } };
            DBCore.ExecuteUpdate("ikonok", updVals, where);
            cache.Invalidate(CachedTables.ikonok);
        }

        /// <summary>
        /// Loads the user's icons. A user with none gets user 1's icons through one recursive call,
        /// which stops there because user 1 never recurses. Fallback icons keep felhasznaloazon 1,
        /// so a later ModifyIkon saves a copy for the user. The result is sorted by Ikon's own
        /// ordering.
        /// </summary>
        internal static List<Ikon> DoGetIkonok(Felhasznalo felhasznalo)
        {
            List<Ikon> ikonok = new List<Ikon>();
            using (NpgsqlDataReader reader = DBCore.ExecuteSelect("*", CachedTables.ikonok + "", "felhasznaloazon=" + felhasznalo.Azonosito + "", true, false))
            {
                while (reader.Read())
                {
                    Ikon ikon = new Ikon((string)reader["fvnev"], (string)reader["ikonpath"], (string)reader["megnevezes"], (int)reader["pozicio"]);
                    ikon.FelhasznaloAzon = (int)reader["felhasznaloazon"];
                    ikonok.Add(ikon);
                }
            }
            if (ikonok.Count < 1 && felhasznalo.Azonosito != 1)
            {
                return DoGetIkonok(getFelhasznaloByAzon(1));
            }
            else
            {
                ikonok.Sort();
                return ikonok;
            }
        }
        /// <summary>
        /// Books inventory differences given as product, then warehouse id, then difference. Each
        /// non-zero difference becomes a correction purchase with zero prices, unless the product
        /// has a last purchase whose currency and actual prices are copied. The pending
        /// leltarikorrekcio row for that product and warehouse is deleted before the booking.
        /// </summary>
        internal static void Kiegyenlites(Dictionary<Termek, Dictionary<int, double>> kulonbseg)
        {
            try
            {
                foreach (var termekkulonbseg in kulonbseg)
                {
                    foreach (KeyValuePair<int, double> elteres in termekkulonbseg.Value)
                    {
                        if (elteres.Value != 0)
                        {
                            Beszerzes bes = new Beszerzes(termekkulonbseg.Key, DateTime.Now, GetRaktarByAzon(elteres.Key), 0, 0, 0, "Leltári korrekció", string.Empty, MainWindow.CurrentApp.User, Penznem.Forint);
                            BeszerzesTorzs bst = new BeszerzesTorzs(MainWindow.CurrentApp.User, DateTime.Now, GetRaktarByAzon(elteres.Key), Penznem.Forint, bes)
                            { BizonylatSzam = "Leltári korrekció" };
                            Beszerzes lastBeszerzes = GetLastBeszerzes(termekkulonbseg.Key);
                            if (lastBeszerzes != null)
                            {
                                bes.ValutasAr = lastBeszerzes.ValutasAr;
                                bes.TenylegesBeszAr = lastBeszerzes.TenylegesBeszAr;
                            }
                            bes.Mennyiseg = elteres.Value;
                            Ertekek where = new Ertekek();
                            where.Add("termekazon", termekkulonbseg.Key.Azonosito);
                            where.Add("raktarazon", elteres.Key);
                            DBCore.ExecuteDelete("leltarikorrekcio", where);
                            // A negative difference, e.g. -2, first moves 2 units with the
                            // correction stock type, then TermekBevetelezes records the purchase
                            // with quantity -2. A positive difference goes only through
                            // TermekBevetelezes.
                            if (elteres.Value < 0)
                            {
                                Keszlet2.KeszletMozgatas(termekkulonbseg.Key, GetRaktarByAzon(elteres.Key), Keszlet2.Keszlettipus.Leltarikorrekcio, -elteres.Value, true);
                            }
                            TermekBevetelezes(bst, true, false);
                        }
                    }
                    // The product is marked counted after all its warehouses are processed, even
                    // when every difference was zero.
                    Ertekek updVals = new Ertekek();
                    updVals.Add("utolsoleltar", DateTime.Now);
                    updVals.Add("leltarozando", false);
                    DBCore.ExecuteUpdate("termekek", updVals, termekkulonbseg.Key.Azonosito);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same booking with the nesting reversed: warehouse id, then product, then difference.
        /// Each warehouse gets one purchase header holding all its non-zero corrections, each at
        /// the last purchase's actual price. The pending leltarikorrekcio row is deleted for every
        /// product, zero or not, but only products with a non-zero difference are marked counted.
        /// </summary>
        internal static void Kiegyenlites(Dictionary<int, Dictionary<Termek, double>> kulonbsegek)
        {
            try
            {
                foreach (KeyValuePair<int, Dictionary<Termek, double>> kvp in kulonbsegek)
                {
                    Raktar r = GetRaktarByAzon(kvp.Key);
                    BeszerzesTorzs bt = new BeszerzesTorzs(MainWindow.CurrentApp.User, DateTime.Now, r, Penznem.Forint) { BizonylatSzam = "Leltári korrekció" };
                    List<Beszerzes> bszLista = new List<Beszerzes>();
                    foreach (KeyValuePair<Termek, double> termekkulonbseg in kvp.Value)
                    {
                        Termek t = termekkulonbseg.Key;
                        double mennyiseg = termekkulonbseg.Value;
                        Ertekek where = new Ertekek();
                        where.Add("termekazon", t.Azonosito);
                        where.Add("raktarazon", r.Azonosito);
                        DBCore.ExecuteDelete("leltarikorrekcio", where);
                        if (termekkulonbseg.Value != 0)
                        {
                            Beszerzes bes = new Beszerzes(t, DateTime.Now, r, 0, 0, 0, "Leltári korrekció", string.Empty, MainWindow.CurrentApp.User, Penznem.Forint);
                            bes.TenylegesBeszAr = getUtolsoBeszerzes(t).TenylegesBeszAr;
                            bes.Mennyiseg = termekkulonbseg.Value;
                            Ertekek updvals = new Ertekek();
                            updvals.Add("utolsoleltar", DateTime.Now);
                            updvals.Add("leltarozando", false);
                            DBCore.ExecuteUpdate("termekek", updvals, t.Azonosito);
                            bszLista.Add(bes);
                        }
                    }
                    // LeltariKorrekciotRogzit runs for every warehouse, with an empty list when
                    // all its differences were zero.
                    bt.Beszerzesek = bszLista;
                    LeltariKorrekciotRogzit(bt);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Milyen lezárásból készül a mentett bizonylat: ettől függ a készletkezelés és a
        /// lezárt előzmények megjelölése.
        /// </summary>
        internal enum LezarTipusok
        {
            szamla,
            szamlaMentes,
            bizomanyibanMarad,
            /// <summary>
            /// This member is passed to AddSzamla cast to int, selecting the consignment overload
            /// with the value 3 from declaration order, so reordering the members changes that
            /// number.
            /// </summary>
            bizomanyibolSzamla,
            gyujtoszamlabolSzamla,
            gyujtoszamla_kezelt,
            szallitolevelbolSzamla,
            /// <summary>
            /// Member names end up as stored text: GyujtoszamlaNagyLezar writes
            /// szallitolevel_kezelt.ToString() into the tipus column, and
            /// SzallitolevelekKezeleseSzamla passes the same text as a literal, so renaming changes
            /// stored data.
            /// </summary>
            szallitolevel_kezelt
        }
    }
}
