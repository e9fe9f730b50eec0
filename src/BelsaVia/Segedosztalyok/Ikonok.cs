/*
 * Holds a fixed table of toolbar and menu icons and stores it through Adattar. Each entry is built
 * from four things: the name of an Ikon.IkonNevek enum member turned into a string, a relative
 * image path under the ikonok folder, a Hungarian caption, and an integer. Nothing reads the table
 * outside SaveAllIkon. The table is filled once, when the class is first used. SaveAllIkon passes
 * every entry, in list order, to Adattar.AddIkon. What happens to duplicates or already stored
 * icons depends on Adattar.AddIkon, not on this class.
 */
using BelsaVia.Alaposztalyok;
using System.Collections.Generic;

namespace BelsaVia.Segedosztalyok
{
    /// <summary>
    /// Static-only helper, so it keeps no per-instance state. The one shared piece of state is the
    /// static icon list, which is built once per application domain. Every call to SaveAllIkon
    /// therefore hands over the same Ikon objects rather than new copies.
    /// </summary>
    internal class Ikonok
    {
        /// <summary>
        /// The first argument comes from calling ToString on an enum member, so renaming a member
        /// in Ikon.IkonNevek also changes the string stored for that icon. The table has 55
        /// entries. The first 33 use -1 as the last argument. The rest use 1 through 20, then 22
        /// and 23, so 21 does not appear. Keep these integers unique if new entries are added among
        /// the numbered ones. One path points to a jpg file and all the others to gif files. The
        /// paths are relative, so how they resolve depends on the code that later loads them.
        /// </summary>
        private static readonly List<Ikon> AlapIkonok = new List<Ikon>
        {
            new Ikon(Ikon.IkonNevek.AdatbazisMentesToolStripMenuItemClick.ToString(), @"ikonok\adatbazismentese.gif", "Adatbázis mentés", -1),
            new Ikon(Ikon.IkonNevek.AdatokExportalasaToolStripMenuItemClick.ToString(), @"ikonok\adatokexportalasa.gif", "Adatok exportálása", -1),
            new Ikon(Ikon.IkonNevek.AdatokImportalasaToolStripMenuItemClick.ToString(), @"ikonok\adatokimportálása.gif", "Adatok importálása", -1),
            new Ikon(Ikon.IkonNevek.ArajanlatToolStripMenuItemClick.ToString(), @"ikonok\arajanlat.gif", "Árajánlat készítése", -1),
            new Ikon(Ikon.IkonNevek.ArajanlatbolSzamlatNyomtatToolStripMenuItemClick.ToString(), @"ikonok\arajanlatbolszamlatkeszit.gif", "Árajánlatból számla", -1),
            new Ikon(Ikon.IkonNevek.CimletezoToolStripMenuItemClick.ToString(), @"ikonok\cimletezo.gif", "Címletlista készítése", -1),
            new Ikon(Ikon.IkonNevek.FenykepekToolStripMenuItemClick.ToString(), @"ikonok\fenykepekmappa.gif", "Fényképeket tartalmazó mappa", -1),
            new Ikon(Ikon.IkonNevek.FizetesiFelszolitasToolStripMenuItemClick.ToString(), @"ikonok\fizetesifelszolitaskeszitese.gif", "Fizetési felszólítás", -1),
            new Ikon(Ikon.IkonNevek.FoglalasToolStripMenuItemClick.ToString(), @"ikonok\foglalas.gif", "Foglalás", -1),
            new Ikon(Ikon.IkonNevek.FoglalasTorleseToolStripMenuItemClick.ToString(), @"ikonok\foglalastorlese.gif", "Foglalás törlése", -1),
            new Ikon(Ikon.IkonNevek.GyujtoszamlaTorleseToolStripMenuItemClick.ToString(), @"ikonok\gyujtoszamlatorlese.gif", "Gyűjtőszámla törlése", -1),
            new Ikon(Ikon.IkonNevek.HaszonSzamitasaToolStripMenuItemClick.ToString(), @"ikonok\haszonszamitasa.gif", "Haszon számítása", -1),
            new Ikon(Ikon.IkonNevek.HelyesbitoSzamlaToolStripMenuItemClick.ToString(), @"ikonok\helyesbitoszamla.gif", "Helyesbítő számla", -1),
            new Ikon(Ikon.IkonNevek.IdoszakiPenztarJelentesToolStripMenuItemClick.ToString(), @"ikonok\idoszakipenztarjelentes.gif", "Időszaki pénztárjelentés", -1),
            new Ikon(Ikon.IkonNevek.LeltarToolStripMenuItemClick.ToString(), @"ikonok\leltar.gif", "Leltár", -1),
            new Ikon(Ikon.IkonNevek.LevelezesiCimlistaKesziteseToolStripMenuItem1Click.ToString(), @"ikonok\levelezesicimlistakeszitese.gif", "Levelezési címlista készítése", -1),
            new Ikon(Ikon.IkonNevek.MunkalapKesziteseToolStripMenuItemClick.ToString(), @"ikonok\munkalapkeszitese.gif", "Munkalap készítése", -1),
            new Ikon(Ikon.IkonNevek.MunkalapLezarasaToolStripMenuItemClick.ToString(), @"ikonok\munkalaplezarasa.gif", "Munkalap lezárása", -1),
            new Ikon(Ikon.IkonNevek.MunkalapModositasaToolStripMenuItemClick.ToString(), @"ikonok\munkalapmodositasa.gif", "Munkalap szerkesztése", -1),
            new Ikon(Ikon.IkonNevek.MunkalapTorleseToolStripMenuItemClick.ToString(), @"ikonok\munkalaptorlese.gif", "Munkalap törlése", -1),
            new Ikon(Ikon.IkonNevek.PartnerekVasarlasainakRangsorolasaToolStripMenuItemClick.ToString(), @"ikonok\partnervasarlasistatisztikai.gif", "Partner vásárlási statisztikája", -1),
            new Ikon(Ikon.IkonNevek.PenztarjelentesMegtekinteseToolStripMenuItemClick.ToString(), @"ikonok\penztarbizonylatokmegtekintese.gif", "Pénztárbizonylatok megtekintése", -1),
            new Ikon(Ikon.IkonNevek.ProformaToolStripMenuItemClick.ToString(), @"ikonok\proforma.gif", "Proforma számla készítése", -1),
            new Ikon(Ikon.IkonNevek.ProformabolSzamlatNyomtatToolStripMenuItemClick.ToString(), @"ikonok\proformaszamlabolszamla.gif", "Proformából számla készítése", -1),
            new Ikon(Ikon.IkonNevek.TermekSajatFelhasznalasraToolStripMenuItemClick.ToString(), @"ikonok\sajatfelhasznalas.gif", "Termék saját felhasználása", -1),
            new Ikon(Ikon.IkonNevek.SzallitoiVisszaruToolStripMenuItem1Click.ToString(), @"ikonok\szallitoiviszaru.gif", "Szállítói viszáru készítése", -1),
            new Ikon(Ikon.IkonNevek.SzallitolevelTorleseToolStripMenuItemClick.ToString(), @"ikonok\szallitoleveltorlese.gif", "Szállítólevél törlése", -1),
            new Ikon(Ikon.IkonNevek.SzamlatombosEladasToolStripMenuItemClick.ToString(), @"ikonok\szamlatomboseladas.gif", "Számlatömbön eladott tétel rögzítése", -1),
            new Ikon(Ikon.IkonNevek.SzervizKezeleseToolStripMenuItem1Click.ToString(), @"ikonok\szervizlapkezelese.gif", "Szervizlap kezelése", -1),
            new Ikon(Ikon.IkonNevek.SztornoszamlaKesziteseToolStripMenuItemClick.ToString(), @"ikonok\sztornoszamlakeszetese.gif", "Sztornó számla készítése", -1),
            new Ikon(Ikon.IkonNevek.TermekEladasiAdataiToolStripMenuItemClick.ToString(), @"ikonok\termekeladasiadatai.gif", "Termék eladási adatai", -1),
            new Ikon(Ikon.IkonNevek.TermekRendeleseToolStripMenuItemClick.ToString(), @"ikonok\termekrendelese.gif", "Termék rendelése", -1),
            new Ikon(Ikon.IkonNevek.TermekekSelejtezeseToolStripMenuItemClick.ToString(), @"ikonok\termekselejtezese.gif", "Termék selejtezése", -1),
            new Ikon(Ikon.IkonNevek.SzamlaKesziteseToolStripMenuItem2Click.ToString(), @"ikonok\ujszamla.gif", "Számla készítése", 1),
            new Ikon(Ikon.IkonNevek.GyujtoszamlaKesziteseToolStripMenuItem1Click.ToString(), @"ikonok\gujtoszamla.gif", "Gyűjtőszámla készítése", 2),
            new Ikon(Ikon.IkonNevek.GyujtoszamlaLezarasaToolStripMenuItemClick.ToString(), @"ikonok\gyujtolezaras.gif", "Gyűjtőszámla lezárása", 3),
            new Ikon(Ikon.IkonNevek.SzallitolevelKesziteseToolStripMenuItemClick.ToString(), @"ikonok\szallitolevel.gif", "Szállítólevél készítése", 4),
            new Ikon(Ikon.IkonNevek.SzallitolevelKezeleseToolStripMenuItem1Click.ToString(), @"ikonok\szallitokezelese.gif", "Szállítólevél kezelése", 5),
            new Ikon(Ikon.IkonNevek.BizonylatokKereseseToolStripMenuItemClick.ToString(), @"ikonok\bizonylatkeresese.gif", "Bizonylatok keresése", 6),
            new Ikon(Ikon.IkonNevek.BejovoSzamlaToolStripMenuItemClick.ToString(), @"ikonok\bejovoszamlakeszitese.gif", "Bejövő számla rögzítése", 7),
            new Ikon(Ikon.IkonNevek.TermekekKereseseToolStripMenuItemClick.ToString(), @"ikonok\termekkereses.gif", "Termék keresése", 8),
            new Ikon(Ikon.IkonNevek.CikkLetrehozasaToolStripMenuItem1Click.ToString(), @"ikonok\cikkletrehozasa.gif", "Új cikk létrehozása", 9),
            new Ikon(Ikon.IkonNevek.LetezoTermekBevetelezeseClick.ToString(), @"ikonok\letezotermekbevetelezese.gif", "Létező termék bevételezése", 10),
            new Ikon(Ikon.IkonNevek.MozgatasRaktarakKozottTsbClick.ToString(), @"ikonok\raktarkozimozgatas.gif", "Raktárközi mozgatás", 11),
            new Ikon(Ikon.IkonNevek.TermekKiadasaToolStripMenuItemClick.ToString(), @"ikonok\termekkiadasa.gif", "Termék kiadása", 12),
            new Ikon(Ikon.IkonNevek.PartnerekKereseseTsbClick.ToString(), @"ikonok\partnerkeresese.gif", "Partnerek keresése", 13),
            new Ikon(Ikon.IkonNevek.UjPartnerFelveteleTsbClick.ToString(), @"ikonok\ujpartnerfelvetele.gif", "Új partner felvétele", 14),
            new Ikon(Ikon.IkonNevek.TsbPenztariBefizetesClick1.ToString(), @"ikonok\bevetelipenztarbizonylat.gif", "Bevételi pénztárbizonylat", 15),
            new Ikon(Ikon.IkonNevek.TsbPenztariKifizetesClick.ToString(), @"ikonok\kiadasipenztarbizonylat.gif", "Kiadási Pénztárbizonylat", 16),
            new Ikon(Ikon.IkonNevek.SzervizlapKiallitasaToolStripMenuItemClick.ToString(), @"ikonok\szervizlapkiallitasa.gif", "Szervízlap kiállítása", 17),
            new Ikon(Ikon.IkonNevek.NyomtatasiBeallitasokuttonClick.ToString(), @"ikonok\nyomtatobeallitasa.gif", "Nyomtatási beállítások", 18),
            new Ikon(Ikon.IkonNevek.TsbMegjelenitesiLimitekClick.ToString(), @"ikonok\megjelenitesilimit.gif", "Megjelenítési beállítások", 19),
            new Ikon(Ikon.IkonNevek.TsbVonalkodClick.ToString(), @"ikonok\olvaso1.jpg", "Vonalkód olvasó ki és bekapcsolása", 20),
            new Ikon(Ikon.IkonNevek.EgyebMappaMegnyitasa.ToString(), @"ikonok\megosztottmappa.gif", "Közös használatú mappa", 22),
            new Ikon(Ikon.IkonNevek.HelpButtonClick.ToString(), @"ikonok\sugo.gif", "Súgó", 23),
        };

        /// <summary>
        /// Walks the static list from first to last and passes each Ikon to Adattar.AddIkon, in the
        /// same order as the initializer above. If AddIkon throws partway through, the icons before
        /// the failing one have already been passed on and the rest are skipped, because the loop
        /// has no error handling. Calling this method again submits all 55 entries once more.
        /// </summary>
        internal static void SaveAllIkon()
        {
            // The foreach keeps the declaration order, so any order-sensitive storage in Adattar
            // sees the -1 entries before the numbered ones.
            foreach (Ikon ikon in AlapIkonok)
            {
                // Hands over the shared instance itself. The list keeps referring to the same
                // object afterwards.
                Adattar.AddIkon(ikon);
            }
        }
    }
}
