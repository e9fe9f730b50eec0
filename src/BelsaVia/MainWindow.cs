/*
 * Builds the main MDI window from two static tables and hosts the shared helpers that the other
 * screens call through CurrentApp or as static methods. The constructor loads the user's settings
 * and creates the controls. It then builds the menu from Menupontok and the toolbar from the
 * stored icons, wiring each item to a handler found by name. After that it greys out items by
 * right, and it defers startup work to the Shown event. A single in-progress flag lets only one
 * document be written at a time. The remaining static methods format input, convert enums and show
 * message boxes for the other screens.
 */
using BelsaVia.Ablakok.EgyebMuveletek;
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BelsaVia
{
    /// <summary>
    /// A program fő MDI ablaka: menü, ikonsor, gyorskereső, és a felületek közös segédfüggvényei.
    /// A menüpontok és az ikonok a kezelőfüggvény nevével kapcsolódnak (Ikon.IkonNevek); amelyik
    /// kezelő nincs meg, annak a menüpontja nem jelenik meg.
    /// </summary>
    public partial class MainWindow : Form
    {
        /// <summary>
        /// A menü: főmenü, felirat, kezelőfüggvény neve.
        /// </summary>
        private static readonly string[,] Menupontok =
        {
            { "Számlázás", "Számla készítése", "SzamlaKesziteseToolStripMenuItem2Click" },
            { "Számlázás", "Árajánlat készítése", "ArajanlatToolStripMenuItemClick" },
            { "Számlázás", "Árajánlatból számla", "ArajanlatbolSzamlatNyomtatToolStripMenuItemClick" },
            { "Számlázás", "Proforma számla készítése", "ProformaToolStripMenuItemClick" },
            { "Számlázás", "Proformából számla készítése", "ProformabolSzamlatNyomtatToolStripMenuItemClick" },
            { "Számlázás", "Foglalás", "FoglalasToolStripMenuItemClick" },
            { "Számlázás", "Foglalás törlése", "FoglalasTorleseToolStripMenuItemClick" },
            { "Számlázás", "Gyűjtőszámla készítése", "GyujtoszamlaKesziteseToolStripMenuItem1Click" },
            { "Számlázás", "Gyűjtőszámla lezárása", "GyujtoszamlaLezarasaToolStripMenuItemClick" },
            { "Számlázás", "Gyűjtőszámla törlése", "GyujtoszamlaTorleseToolStripMenuItemClick" },
            { "Számlázás", "Csoportos számla", "CsoportosSzamlaToolStripMenuItemClick" },
            { "Számlázás", "Szállítólevél készítése", "SzallitolevelKesziteseToolStripMenuItemClick" },
            { "Számlázás", "Szállítólevél kezelése", "SzallitolevelKezeleseToolStripMenuItem1Click" },
            { "Számlázás", "Szállítólevél törlése", "SzallitolevelTorleseToolStripMenuItemClick" },
            { "Számlázás", "Sztornó számla készítése", "SztornoszamlaKesziteseToolStripMenuItemClick" },
            { "Számlázás", "Helyesbítő számla", "HelyesbitoSzamlaToolStripMenuItemClick" },
            { "Számlázás", "Számlatömbön eladott tétel rögzítése", "SzamlatombosEladasToolStripMenuItemClick" },
            { "Számlázás", "Termékminta", "TermekmintaToolStripMenuItemClick" },
            { "Számlázás", "Bizonylatok keresése", "BizonylatokKereseseToolStripMenuItemClick" },
            { "Számlázás", "Bizonylatok kiegyenlítése", "bizonylatokKiegyenlítéseToolStripMenuItem_Click" },
            { "Számlázás", "Fizetési felszólítás", "FizetesiFelszolitasToolStripMenuItemClick" },
            { "Számlázás", "Beérkező rendelések", "BeerkezoRendelesekTsbClick" },
            { "Számlázás", "Árajánlat visszaigazolása", "ArajanlatVisszaigazolasaToolStripMenuItemClick" },
            { "Számlázás", "Kezelt szállítólevelek keresése", "KezeltSzallitolevelekKereseseToolStripMenuItemClick" },
            { "Számlázás", "Szállítólevelek összegzése", "SzallitolevelekOsszegzeseToolStripMenuItemClick" },
            { "Számlázás", "Számla újranyomtatása", "SzamlaUjranyomtatasaToolStripMenuItemClick" },
            { "Számlázás", "Számlák mentéseinek keresése", "SzamlakMenteseinekKereseseToolStripMenuItemClick" },
            { "Számlázás", "Pénztárgépes eladásból számla", "PenztargepesEladasbolSzamlaToolStripMenuItemClick" },
            { "Számlázás", "Pénztárgépes eladás sztornó", "PenztargepesEladasSztornoToolStripMenuItemClick" },
            { "Számlázás", "Termékminták keresése", "TermekmintakKereseseToolStripMenuItemClick" },
            { "Számlázás", "RMA készítése", "RmaKesziteseToolStripMenuItemClick" },
            { "Számlázás", "Új ütemezett számla", "UtemezettSzamlaToolStripMenuItemClick" },
            { "Raktár", "Termék keresése", "TermekekKereseseToolStripMenuItemClick" },
            { "Raktár", "Új cikk létrehozása", "CikkLetrehozasaToolStripMenuItem1Click" },
            { "Raktár", "Szolgáltatás létrehozása", "SzolgaltatasLetrehozasaClick" },
            { "Raktár", "Gyártott termék létrehozása", "GyartottTermekLetrehozasaClick" },
            { "Raktár", "Létező termék bevételezése", "LetezoTermekBevetelezeseClick" },
            { "Raktár", "Bejövő számla rögzítése", "BejovoSzamlaToolStripMenuItemClick" },
            { "Raktár", "Termék kiadása", "TermekKiadasaToolStripMenuItemClick" },
            { "Raktár", "Termék rendelése", "TermekRendeleseToolStripMenuItemClick" },
            { "Raktár", "Raktárközi mozgatás", "MozgatasRaktarakKozottTsbClick" },
            { "Raktár", "Készletszétosztás", "KeszletszetosztasMenuItemClick" },
            { "Raktár", "Termék selejtezése", "TermekekSelejtezeseToolStripMenuItemClick" },
            { "Raktár", "Termék saját felhasználása", "TermekSajatFelhasznalasraToolStripMenuItemClick" },
            { "Raktár", "Szállítói viszáru készítése", "SzallitoiVisszaruToolStripMenuItem1Click" },
            { "Raktár", "Leltár", "LeltarToolStripMenuItemClick" },
            { "Raktár", "Termékcímke nyomtatás", "termékcímkeNyomtatásToolStripMenuItem_Click" },
            { "Raktár", "Akciós címke készítése", "akciósCímkeKészítéseToolStripMenuItem_Click" },
            { "Raktár", "Címkeszerkesztő", "cémkeSzerkesztőToolStripMenuItem_Click" },
            { "Raktár", "Bizományi kihelyezés készítése", "BizomanyiKihelyezesKesziteseTsbClick" },
            { "Raktár", "Bizományi kihelyezés kezelése", "BizomanyiKihelyezesKezeleseTsbClick" },
            { "Raktár", "Bizományi kihelyezés raktárba", "bizományiKihelyezésRaktárbaToolStripMenuItem_Click" },
            { "Raktár", "Bizományi visszavétel raktárból", "bizományiVisszavételRaktárbólToolStripMenuItem_Click" },
            { "Raktár", "Bizományi partnerből raktárba", "bizományiPartnerbőlRaktárToolStripMenuItem_Click" },
            { "Raktár", "Garanciális lista nyomtatása", "garlistaNyomtatásaToolStripMenuItem_Click" },
            { "Raktár", "Garanciális lista újranyomtatása", "garlistaÚjranyomtatásaToolStripMenuItem_Click" },
            { "Raktár", "Bevételezések keresése", "BevetelezesekKereseseToolStripMenuItemClick" },
            { "Raktár", "Bejövő számla adatai", "BejovoSzamlaAdataiToolStripMenuItemClick" },
            { "Raktár", "Bejövő számlák keresése", "BejovoSzamlakKereseseToolStripMenuItemClick" },
            { "Raktár", "Bevételezési költségleosztás", "BevetelezesiKoltsegleosztasToolStripMenuItemClick" },
            { "Raktár", "Selejtezések keresése", "SelejtezesekKereseseToolStripMenuItemClick" },
            { "Raktár", "Saját felhasználások keresése", "SajatFelhasznalasokKereseseToolStripMenuItemClick" },
            { "Raktár", "Szállítói viszáruk keresése", "SzallitoiVisszaruKereseseToolStripMenuItemClick" },
            { "Raktár", "Raktártörténet", "RaktartortenetToolStripMenuItemClick" },
            { "Raktár", "Leltári korrekció", "LeltariKorrekcioToolStripMenuItemClick" },
            { "Raktár", "Termék készlet leltár", "TermekKeszletLeltarToolStripMenuItemClick" },
            { "Raktár", "Termék készlet ellenőrzés", "TermekKeszletEllenorzesToolStripMenuItemClick" },
            { "Raktár", "Raktárankénti MinMax készlet", "MinMaxKeszletToolStripMenuItemClick" },
            { "Raktár", "Csoportok kezelése", "TermekCsoportokKezeleseToolStripMenuItemClick" },
            { "Raktár", "Termékek csoporthoz rendelése", "TermekekCsoporthozRendeleseToolStripMenuItemClick" },
            { "Raktár", "Termékek csoportos módosítása", "TermekekCsoportosModositasaToolStripMenuItemClick" },
            { "Raktár", "Termékek csoportos törlése", "TermekekCsoportosTorleseToolStripMenuItemClick" },
            { "Raktár", "Termékek összevont módosítása", "OsszevontModositasToolStripMenuItemClick" },
            { "Raktár", "Kedvezmények kezelése", "KedvezmenyekKezeleseToolStripMenuItemClick" },
            { "Raktár", "Egyedi partnerkedvezményt létrehoz", "PartnerKedvezmenyToolStripMenuItemClick" },
            { "Raktár", "Termékszettek keresése", "TermekSzettekKereseseToolStripMenuItemClick" },
            { "Raktár", "Cikkszám előtagok", "CikkszamElotagokToolStripMenuItemClick" },
            { "Raktár", "Raktárhely kezelő", "RaktarhelykezeloToolStripMenuItemClick" },
            { "Raktár", "Bizományi raktár lista", "BizomanyiRaktarListaToolStripMenuItemClick" },
            { "Partnerek", "Partnerek keresése", "PartnerekKereseseTsbClick" },
            { "Partnerek", "Új partner felvétele", "UjPartnerFelveteleTsbClick" },
            { "Partnerek", "Levelezési címlista készítése", "LevelezesiCimlistaKesziteseToolStripMenuItem1Click" },
            { "Partnerek", "Partner vásárlási statisztikája", "PartnerekVasarlasainakRangsorolasaToolStripMenuItemClick" },
            { "Pénztár", "Bevételi pénztárbizonylat", "TsbPenztariBefizetesClick1" },
            { "Pénztár", "Kiadási pénztárbizonylat", "TsbPenztariKifizetesClick" },
            { "Pénztár", "Pénztárbizonylatok megtekintése", "PenztarjelentesMegtekinteseToolStripMenuItemClick" },
            { "Pénztár", "Időszaki pénztárjelentés", "IdoszakiPenztarJelentesToolStripMenuItemClick" },
            { "Pénztár", "Címletlista készítése", "CimletezoToolStripMenuItemClick" },
            { "Pénztár", "Adóügyi bizonylat lista", "adóügyiBizonylatListaToolStripMenuItem_Click" },
            { "Pénztár", "Pénztárak kezelése", "PenztarakKezeleseToolStripMenuItemClick" },
            { "Pénztár", "Fölözés", "FolozesToolStripMenuItemClick" },
            { "Szerviz", "Szervízlap kiállítása", "SzervizlapKiallitasaToolStripMenuItemClick" },
            { "Szerviz", "Szervizlap kezelése", "SzervizKezeleseToolStripMenuItem1Click" },
            { "Szerviz", "Munkalap készítése", "MunkalapKesziteseToolStripMenuItemClick" },
            { "Szerviz", "Munkalap szerkesztése", "MunkalapModositasaToolStripMenuItemClick" },
            { "Szerviz", "Munkalap lezárása", "MunkalapLezarasaToolStripMenuItemClick" },
            { "Szerviz", "Munkalap törlése", "MunkalapTorleseToolStripMenuItemClick" },
            { "Kiszállítás", "Kiszállítás készítése", "KiszallitasKesziteseTspCick" },
            { "Kiszállítás", "Kiszállítások keresése", "KiszallitasKereseseTspClick" },
            { "Kiszállítás", "Csomagküldő API", "csomagküldőAPIToolStripMenuItem_Click" },
            { "Kiszállítás", "Csomagküldő export", "CsomagkuldoExportToolStripMenuItemClick" },
            { "Listák", "Haszon számítása", "HaszonSzamitasaToolStripMenuItemClick" },
            { "Listák", "Termék eladási adatai", "TermekEladasiAdataiToolStripMenuItemClick" },
            { "Listák", "Egyedi kimutatások", "egyediKimutatásokToolStripMenuItem_Click" },
            { "Listák", "Könyvelői export számlánként", "KonyveloiExportSzamlankentToolStripMenuItemClick" },
            { "Listák", "Könyvelői export számlatételenként", "KonyveloiExportSzamlatetelenkentToolStripMenuItemClick" },
            { "Listák", "Export könyvelő program számára", "ExportKonyveloProgramSzamaraToolStripMenuItemClick" },
            { "Listák", "RLB export", "RLBExportToolStripMenuItemClick" },
            { "Listák", "Adóhatósági ellenőrzési adatszolgáltatás", "AdohatosagiEllenorzesiAdatszolgaltatasToolStripMenuItemClick" },
            { "Listák", "NAV Online számlaexport", "nAVOnlineSzámlaexportToolStripMenuItem_Click" },
            { "Adatbázis", "Adatbázis mentés", "AdatbazisMentesToolStripMenuItemClick" },
            { "Adatbázis", "Adatbázis helyreállítása", "AdatbazisHelyreallitasToolStripMenuItemClick" },
            { "Adatbázis", "Évvégi zárás", "EvvegiZarasToolStripMenuItemClick" },
            { "Adatbázis", "Adatok exportálása", "AdatokExportalasaToolStripMenuItemClick" },
            { "Adatbázis", "Adatok importálása", "AdatokImportalasaToolStripMenuItemClick" },
            { "Adatbázis", "Frissítés URL-ből", "frissítésURLbőlToolStripMenuItem_Click" },
            { "Adatbázis", "Adatbázis információk", "adatbázisInformációkToolStripMenuItem_Click" },
            { "Adatbázis", "Frissítés fájlból", "FrissitesFajlbolToolStripMenuItemClick" },
            { "Beállítások", "Rendszerbeállítások", "RendszerbeallitasokToolStripMenuItemClick" },
            { "Beállítások", "Felhasználók", "FelhasznalokToolStripMenuItemClick" },
            { "Beállítások", "Jogosultsági kategória felvétele", "JogosultsagKategoriaFelveteleToolStripMenuItemClick" },
            { "Beállítások", "Jogosultsági kategóriák módosítása", "JogosultsagKategoriaModositasaToolStripMenuItemClick" },
            { "Beállítások", "Raktárak", "RaktarakToolStripMenuItemClick" },
            { "Beállítások", "Pénznemek, árfolyamok", "PenznemekToolStripMenuItemClick" },
            { "Beállítások", "Mennyiségi egységek", "MennyisegiEgysegekToolStripMenuItemClick" },
            { "Beállítások", "Intrastat típusok", "IntrastatTipusokToolStripMenuItemClick" },
            { "Beállítások", "Ikonok sorrendje", "IkonokSorrendjeToolStripMenuItemClick" },
            { "Beállítások", "Könyvelői export beállításai", "KonyveloiExportBeallitasokToolStripMenuItemClick" },
            { "Beállítások", "Garancia beállítások", "GaranciaBeallitasokToolStripMenuItemClick" },
            { "Beállítások", "Fizetési felszólítás szövegei", "FizetesiFelszolitasSzovegeiToolStripMenuItemClick" },
            { "Beállítások", "Munkalap beállítások", "MunkalapBeallitasokToolStripMenuItemClick" },
            { "Beállítások", "Számlatétel nyomtatási beállításai", "SzamlatetelNyomtatasiBeallitasokToolStripMenuItemClick" },
            { "Beállítások", "Számla tulajdonságok", "SzamlaTulajdonsagokToolStripMenuItemClick" },
            { "Beállítások", "Egyedi terméktulajdonságok", "EgyediTermektulajdonsagokToolStripMenuItemClick" },
            { "Beállítások", "Termék oszlopok", "TermekOszlopokToolStripMenuItemClick" },
            { "Beállítások", "Számlanyelv felvétele", "SzamlaNyelvFelveteleToolStripMenuItemClick" },
            { "Beállítások", "Számlanyelv módosítása", "SzamlaNyelvModositasaToolStripMenuItemClick" },
            { "Beállítások", "Nyomtatási beállítások", "NyomtatasiBeallitasokuttonClick" },
            { "Beállítások", "Megjelenítési beállítások", "TsbMegjelenitesiLimitekClick" },
            { "Beállítások", "Vonalkód olvasó ki és bekapcsolása", "TsbVonalkodClick" },
            { "Beállítások", "Fényképeket tartalmazó mappa", "FenykepekToolStripMenuItemClick" },
            { "Beállítások", "Közös használatú mappa", "EgyebMappaMegnyitasa" },
            { "Fájl", "Felhasználóváltás", "FelhasznalovaltasTsbClick" },
            { "Fájl", "Átjelentkezés másik raktárba", "AtjelentkezesTsbClick" },
            { "Fájl", "Üzenetek", "ChatToolStripMenuItemClick" },
            { "Súgó", "Súgó", "HelpButtonClick" },
        };

        /// <summary>
        /// A jogosultsághoz kötött menüpontok és ikonok (kezelőfüggvény neve, jog): akinek nincs
        /// meg a joga, annak a pont és az ikon nem választható, mint a felületek gombjai.
        /// </summary>
        private static readonly Dictionary<string, JogosultsagAltalanos> MenupontJogok = new Dictionary<string, JogosultsagAltalanos>
        {
            { "UjPartnerFelveteleTsbClick", JogosultsagAltalanos.PartnerFelvetele },
            { "bizonylatokKiegyenlítéseToolStripMenuItem_Click", JogosultsagAltalanos.Kiegyenlithet },
            { "AdatokImportalasaToolStripMenuItemClick", JogosultsagAltalanos.AdatokImportalasa },
            { "JogosultsagKategoriaFelveteleToolStripMenuItemClick", JogosultsagAltalanos.FelhasznaloiJogosultsagok },
            { "JogosultsagKategoriaModositasaToolStripMenuItemClick", JogosultsagAltalanos.FelhasznaloiJogosultsagok },
            { "SzolgaltatasLetrehozasaClick", JogosultsagAltalanos.SzolgaltatasLetrehozasa },
            { "GyartottTermekLetrehozasaClick", JogosultsagAltalanos.GyartottTermekLetrehozasa },
        };

        /// <summary>
        /// Owns the refresh timer, so components created with it are tied to this container.
        /// </summary>
        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStrip toolStrip;
        /// <summary>
        /// Quick search box, placed on the menu strip rather than the toolbar and aligned to the
        /// right of the main menus.
        /// </summary>
        private ToolStripTextBox _gyorskereso;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusFelhasznalo;
        /// <summary>
        /// Ticks every 10 minutes once enabled; its Tick handler is attached by name in
        /// InitializeComponent.
        /// </summary>
        private Timer RefreshCache;
        private BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Set by IsBizonylatIrasEngedelyezett when it grants writing and cleared only by
        /// BizonylatIrastBefejez; while it is true, every further request is refused.
        /// </summary>
        private bool _bizonylatIrasFolyamatban;
        /// <summary>
        /// Set only by CloseWithoutQuestion, so that MainWindow_FormClosing lets that close through
        /// without the confirmation box.
        /// </summary>
        private bool _kerdesNelkulZar;

        /// <summary>
        /// Assigned as the very first step of the constructor, so code run during construction
        /// (UserOrAdmin, the static helpers) already sees this instance.
        /// </summary>
        public static MainWindow CurrentApp { get; private set; }

        /// <summary>
        /// A termék fényképeit mutató, a termékek között megosztott ablak (null, amíg nem nyitották meg).
        /// </summary>
        internal static Ablakok.Termekek.termekFenykepei TermekFenykepeiAblak;

        /// <summary>
        /// A legutóbb ellenőrzött regisztrációs kód állapota; adatbázis-visszaállítás után -1.
        /// </summary>
        public static int RegCodePrev = -1;

        /// <summary>
        /// Fixed for the window's lifetime; JogokAlkalmazasa checks rights against it.
        /// </summary>
        public Felhasznalo User { get; private set; }

        /// <summary>
        /// May be null; the title and status bar then leave out the warehouse name.
        /// </summary>
        public Raktar Raktar { get; private set; }

        /// <summary>
        /// Filled by FelhasznaloiBeallitasokBetoltese before any control exists, because the
        /// constructor reads TeljesKepernyo and MainWindow_Shown reads the startup flags from it.
        /// </summary>
        public FelhasznaloiBeallitasok FelhasznaloiBeallitasok { get; set; }

        /// <summary>
        /// Switched on by the constructor for every new main window.
        /// </summary>
        public bool RegCodeChekingIsOn { get; set; }

        /// <summary>
        /// A bejelentkezett felhasználó, főablak nélkül (indítás, zárás) az adminisztrátor.
        /// </summary>
        public static Felhasznalo UserOrAdmin
        {
            // Falls back to the user with identifier 1 whenever there is no main window yet or it
            // has no user, so callers never have to handle a missing CurrentApp themselves.
            get { return CurrentApp != null && CurrentApp.User != null ? CurrentApp.User : Adattar.getFelhasznaloByAzon(1); }
        }

        /// <summary>
        /// The order matters here. Settings must load before InitializeComponent, and the menu and
        /// toolbar must exist before JogokAlkalmazasa can disable their items. Startup tasks that
        /// show messages or go to the network are left to the Shown event.
        /// </summary>
        public MainWindow(Felhasznalo user, Raktar raktar)
        {
            CurrentApp = this;
            User = user;
            Raktar = raktar;
            // Runs before InitializeComponent, so a user who has no stored settings gets defaults
            // saved right away.
            FelhasznaloiBeallitasokBetoltese(user);
            RegCodeChekingIsOn = true;
            InitializeComponent();
            MenuFelepitese();
            IkonsorFelepitese();
            JogokAlkalmazasa();
            // Example: for user "Kiss Anna" with no warehouse the title becomes "BelsaVia - Kiss
            // Anna". With a warehouse, " - " and its name are appended.
            Text = "BelsaVia - " + user.TeljesNev + (raktar != null ? " - " + raktar.Nev : "");
            statusFelhasznalo.Text = user.TeljesNev + (raktar != null ? " | " + raktar.Nev : "");
            if (FelhasznaloiBeallitasok.TeljesKepernyo)
                WindowState = FormWindowState.Maximized;
            // Subscribed last, so the handler only runs after the window is fully built and has
            // been shown.
            Shown += MainWindow_Shown;
        }

        /// <summary>
        /// A felhasználó beállításai; akinek még nincs, az az alapbeállításokat kapja, és ezek mentődnek.
        /// </summary>
        private void FelhasznaloiBeallitasokBetoltese(Felhasznalo user)
        {
            // A null result means the user has no settings yet; the defaults created below are
            // saved straight away so later loads find a record.
            FelhasznaloiBeallitasok = Adattar.GetFelhasznaloiBeallitasok(user);
            if (FelhasznaloiBeallitasok == null)
            {
                FelhasznaloiBeallitasok = new FelhasznaloiBeallitasok(user);
                Adattar.SaveFelhasznaloiBeallitasok(FelhasznaloiBeallitasok);
            }
        }

        /// <summary>
        /// Creates the controls in code. Every event except FormClosing is attached through
        /// Kapcsol, so a handler name with no matching method is skipped without any error.
        /// RefreshCache.Interval is 10 × 60 × 1000 = 600000 ms, which is ten minutes. KeyPreview
        /// lets MainWindow_KeyDown see keys before the focused child control does. The quick search
        /// box is added to the menu strip here, before MenuFelepitese inserts the main menus in
        /// front of it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            menuStrip = new MenuStrip();
            toolStrip = new ToolStrip();
            _gyorskereso = new ToolStripTextBox();
            statusStrip = new StatusStrip();
            statusFelhasznalo = new ToolStripStatusLabel();
            RefreshCache = new Timer(components);
            backgroundWorker1 = new BackgroundWorker();
            SuspendLayout();
            menuStrip.Name = "menuStrip";
            toolStrip.Name = "toolStrip";
            toolStrip.ImageScalingSize = new Size(32, 32);
            _gyorskereso.Name = "_gyorskereso";
            _gyorskereso.Text = "Gyorskereső";
            _gyorskereso.ForeColor = Color.LightGray;
            _gyorskereso.Alignment = ToolStripItemAlignment.Right;
            menuStrip.Items.Add(_gyorskereso);
            statusStrip.Items.Add(statusFelhasznalo);
            RefreshCache.Interval = 10 * 60 * 1000;
            Kapcsol(_gyorskereso, "Enter", "toolStripTextBox1_Enter");
            Kapcsol(_gyorskereso, "Leave", "_gyorskereso_Leave");
            Kapcsol(_gyorskereso, "KeyDown", "_gyorskereso_KeyDown");
            Kapcsol(RefreshCache, "Tick", "RefreshCache_Tick");
            Kapcsol(backgroundWorker1, "DoWork", "backgroundWorker1_DoWork");
            Kapcsol(this, "KeyDown", "MainWindow_KeyDown");
            RefreshCache.Enabled = true;
            ClientSize = new Size(1024, 700);
            Controls.Add(toolStrip);
            Controls.Add(menuStrip);
            Controls.Add(statusStrip);
            IsMdiContainer = true;
            KeyPreview = true;
            MainMenuStrip = menuStrip;
            Name = "MainWindow";
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += MainWindow_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Egy esemény és a név szerinti kezelőfüggvény összekapcsolása. Ha a kezelő nincs meg,
        /// false a válasz és nem kapcsol semmit.
        /// </summary>
        private bool Kapcsol(object forras, string esemeny, string kezeloNev)
        {
            // Searches public and non-public instance methods of the runtime type by name. Handler
            // names must therefore be unique, because an overloaded name makes GetMethod throw
            // AmbiguousMatchException.
            MethodInfo kezelo = GetType().GetMethod(kezeloNev, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // Only public events are found by this overload. An unknown event name gives null and
            // the method returns false.
            EventInfo ei = forras.GetType().GetEvent(esemeny);
            if (kezelo == null || ei == null)
                return false;
            // CreateDelegate binds the method to this instance. It throws if the method's
            // parameters do not fit the event's delegate type, so a handler with the right name
            // but the wrong signature fails here rather than being skipped.
            ei.AddEventHandler(forras, Delegate.CreateDelegate(ei.EventHandlerType, this, kezelo));
            return true;
        }

        /// <summary>
        /// Walks Menupontok row by row: column 0 is the main menu, column 1 the caption, column 2
        /// the handler name. Each item's Name is set to the handler name, which is how
        /// JogokAlkalmazasa finds it again.
        /// </summary>
        private void MenuFelepitese()
        {
            Dictionary<string, ToolStripMenuItem> fomenuk = new Dictionary<string, ToolStripMenuItem>();
            for (int i = 0; i < Menupontok.GetLength(0); i++)
            {
                ToolStripMenuItem pont = new ToolStripMenuItem(Menupontok[i, 1]) { Name = Menupontok[i, 2] };
                // A row whose handler cannot be wired is dropped. Because the main menu is only
                // created for the first row that does wire, a main menu whose rows all fail never
                // appears.
                if (!Kapcsol(pont, "Click", Menupontok[i, 2]))
                    continue;
                if (!fomenuk.ContainsKey(Menupontok[i, 0]))
                {
                    fomenuk.Add(Menupontok[i, 0], new ToolStripMenuItem(Menupontok[i, 0]));
                    // Inserting at Count − 1 puts each new main menu after the ones already
                    // created, so main menus keep the order of their first wired row in the table.
                    // They all stay in front of the quick search box that InitializeComponent
                    // already added.
                    menuStrip.Items.Insert(fomenuk.Count - 1, fomenuk[Menupontok[i, 0]]);
                }
                fomenuk[Menupontok[i, 0]].DropDownItems.Add(pont);
            }
            ToolStripMenuItem fajl;
            // Fájl may be missing if none of its rows could be wired. In that case an empty Fájl
            // menu is put first, so Kilépés is always reachable.
            if (!fomenuk.TryGetValue("Fájl", out fajl))
            {
                fajl = new ToolStripMenuItem("Fájl");
                menuStrip.Items.Insert(0, fajl);
            }
            // Always the last item under Fájl. Its name is not a key of MenupontJogok, so no right
            // ever disables it.
            fajl.DropDownItems.Add(new ToolStripMenuItem("Kilépés", null, (s, e) => Close()) { Name = "kilepesToolStripMenuItem" });
        }

        /// <summary>
        /// A felhasználó ikonjai (Adattar.GetIkonok) pozíció szerint; a -1-es pozíciójúak csak a
        /// menüben vannak.
        /// </summary>
        private void IkonsorFelepitese()
        {
            // Cleared first, so calling this again rebuilds the toolbar instead of duplicating it.
            // The new buttons start enabled, and rights are applied only by JogokAlkalmazasa.
            toolStrip.Items.Clear();
            List<Ikon> ikonok = Adattar.GetIkonok();
            // Akinek (és az 1-es felhasználónak) még nincs ikonja, az az alapkészletet kapja.
            if (ikonok.Count == 0)
            {
                Segedosztalyok.Ikonok.SaveAllIkon();
                ikonok = Adattar.GetIkonok();
            }
            // Relies on Ikon's own comparison for order; the toolbar shows the buttons in exactly
            // this sorted order.
            ikonok.Sort();
            foreach (Ikon ikon in ikonok)
            {
                if (ikon.Pozicio == -1)
                    continue;
                // The image comes from the resources under the handler name. If no such resource
                // exists, the button gets a null image and shows nothing, because DisplayStyle is
                // image only.
                ToolStripButton gomb = new ToolStripButton(ikon.Megnevezes, GetImageFromResource(ikon.Fvnev))
                {
                    Name = ikon.Fvnev,
                    DisplayStyle = ToolStripItemDisplayStyle.Image,
                    ToolTipText = ikon.Megnevezes
                };
                // As with menu items, an icon whose handler is missing is not added. The toolbar
                // button's Name is also the handler name, which is what GetToolStripButton and
                // JogokAlkalmazasa look it up by.
                if (Kapcsol(gomb, "Click", ikon.Fvnev))
                    toolStrip.Items.Add(gomb);
            }
        }

        /// <summary>
        /// A bejelentkezett felhasználó jogai szerint engedi vagy tiltja a menüpontokat és az ikonokat.
        /// </summary>
        private void JogokAlkalmazasa()
        {
            // Covers the first-level items under each main menu plus all toolbar items. The quick
            // search box is not a ToolStripMenuItem, so OfType leaves it out.
            IEnumerable<ToolStripItem> elemek = menuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Concat(toolStrip.Items.Cast<ToolStripItem>());
            foreach (ToolStripItem elem in elemek)
                if (MenupontJogok.ContainsKey(elem.Name))
                    elem.Enabled = JogosultsagKezelo.HasRight(User, MenupontJogok[elem.Name]);
        }

        private void MainWindow_Shown(object sender, EventArgs e)
        {
            // All four startup steps share one try block. If the update check throws, the
            // exchange-rate refresh, Comm.Jelenlet and Adatlekeresek.START are all skipped, and
            // only the exception's message is shown.
            try
            {
                if (FelhasznaloiBeallitasok.AutomatikusInditaskoriBelsaViaFrissitesEllenorzese)
                    UpdateBelsaVia.UpdateBelsaViaProgram(false);
                if (FelhasznaloiBeallitasok.AutomatikusInditaskoriValutaarfolyamFrissites)
                    Adattar.getValutaarfolyamok(null);
                Comm.Jelenlet(User);
                Adatlekeresek.START();
            }
            catch (Exception ex)
            {
                HibaUzenet(ex.Message);
            }
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question is asked only when the user closes the window and CloseWithoutQuestion
            // was not used. Closes with any other CloseReason go through without asking, and
            // answering No cancels the close.
            if (!_kerdesNelkulZar && e.CloseReason == CloseReason.UserClosing && !Biztosan("Biztosan kilép a programból?"))
                e.Cancel = true;
        }

        /// <summary>
        /// Kilépés kérdés nélkül (pl. frissítés indításakor).
        /// </summary>
        public void CloseWithoutQuestion()
        {
            // The flag is set before Close so that the FormClosing handler, which runs inside
            // Close, already sees it.
            _kerdesNelkulZar = true;
            Close();
        }

        #region Ablakok megnyitása

        /// <summary>
        /// A típus konstruktorát a megadott paraméterekkel hívja, és az ablakot a főablak
        /// gyermekeként nyitja meg.
        /// </summary>
        public Form MDIShow(Type t, params object[] args)
        {
            // Picks the constructor that matches args by their runtime types; no match, or a
            // constructor that throws, surfaces as an exception here. The cast requires t to be a
            // Form type.
            Form form = (Form)Activator.CreateInstance(t, args);
            // A form that disposed itself in its constructor is handed back without being parented
            // or shown, so callers must not assume the window is open.
            if (form.IsDisposed)
                return form;
            form.MdiParent = this;
            form.Show();
            form.Activate();
            return form;
        }

        /// <summary>
        /// Modális megnyitás a főablak fölött.
        /// </summary>
        public void NewShowdialog(Form form)
        {
            // CenterParent only works together with an owner, which is why ShowDialog is given
            // this window.
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog(this);
        }

        /// <summary>
        /// Megnyitja az ablakot, és ha azt OK-val zárják, frissíti a főablak ikonsorát és gyorsítótárát.
        /// </summary>
        public void EgyesitettMenuClickFormCloseddal(Type t, object[] args)
        {
            Form form = MDIShow(t, args);
            // The handler reads DialogResult only after the child has closed. Any other result
            // leaves the cache untouched, and nothing else is refreshed here.
            form.FormClosed += (s, e) =>
            {
                if (form.DialogResult == DialogResult.OK)
                    Adattar.LoadCache();
            };
        }

        /// <summary>
        /// Az ablakkezelő törlés gombja: bezárja a küldő ablakot.
        /// </summary>
        public void AblakKezeloDeleteButton(object sender, EventArgs e)
        {
            // The sender must itself be the form; any other sender is ignored rather than cast.
            Form form = sender as Form;
            if (form != null)
                form.Close();
        }

        #endregion

        #region Bizonylatírás

        /// <summary>
        /// Egyszerre egy bizonylat írható; zárt (évzárás utáni) adatbázisba nem.
        /// </summary>
        public bool IsBizonylatIrasEngedelyezett()
        {
            // Any non-empty value of Beallitasok' E refuses writing before the flag is looked at,
            // so this refusal never changes _bizonylatIrasFolyamatban.
            if (!string.IsNullOrEmpty(Beallitasok.GetInstance().E))
            {
                HibaUzenet("Zárt adatbázisba bizonylatot készíteni nem lehet!");
                return false;
            }
            if (_bizonylatIrasFolyamatban)
            {
                HibaUzenet("Egy másik bizonylat készítése folyamatban van, előbb azt fejezze be!");
                return false;
            }
            // Works as a try-acquire: every true result must be paired with a
            // BizonylatIrastBefejez call. Otherwise every later document is refused for as long as
            // this window lives.
            _bizonylatIrasFolyamatban = true;
            return true;
        }

        public void BizonylatIrastBefejez()
        {
            // Clears the flag whether or not it was set, so calling it twice does no harm.
            _bizonylatIrasFolyamatban = false;
        }

        /// <summary>
        /// Van-e beállított és telepített nyomtató; ha nincs, hibaüzenet és false.
        /// </summary>
        public bool NyomtatotEllenoriz(string nyomtato)
        {
            // An empty argument falls back to the user's invoice printer setting.
            if (string.IsNullOrEmpty(nyomtato))
                nyomtato = FelhasznaloiBeallitasok.SzamlaNyomtato;
            foreach (string telepitett in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                // With no printer configured at all, the first installed printer is enough to
                // return true. Names are compared exactly: a setting "HP1" matches only an
                // installed printer called "HP1".
                if (string.IsNullOrEmpty(nyomtato) || telepitett == nyomtato)
                    return true;
            }
            // Also reached when no printer is installed, because the loop then never runs. The
            // message names the printer only if one was configured.
            HibaUzenet("Nincs elérhető nyomtató" + (string.IsNullOrEmpty(nyomtato) ? "!" : ": " + nyomtato));
            return false;
        }

        #endregion

        #region Felület segédfüggvények

        /// <summary>
        /// Meant as a click handler; the sender must be a TextBox or the cast throws.
        /// </summary>
        public void TxbClickSelect(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        public void SetTxbsEmpty(List<TextBox> txbs)
        {
            foreach (TextBox txb in txbs)
                txb.Text = string.Empty;
        }

        /// <summary>
        /// Az egyéni terméktulajdonságok feliratai; a nem használt mezők elrejtve.
        /// </summary>
        public void SetEgyeniTulajdonsagokGUI(TextBox[] txbs, Label[] lbls)
        {
            // Properties are mapped by position: property i goes to txbs[i] and lbls[i]. lbls must
            // be at least as long as txbs, while null entries in either array are skipped.
            List<EgyeniTermekTulajdonsag> tulajdonsagok = Adattar.getEgyeniTermektulajdonsagok();
            for (int i = 0; i < txbs.Length; i++)
            {
                // Example: with 3 properties and 5 boxes, boxes 0–2 show with the property names,
                // and boxes 3–4 and their labels are hidden with empty text.
                bool van = i < tulajdonsagok.Count;
                if (lbls[i] != null)
                {
                    lbls[i].Visible = van;
                    lbls[i].Text = van ? tulajdonsagok[i].Nev : string.Empty;
                }
                if (txbs[i] != null)
                    txbs[i].Visible = van;
            }
        }

        public static ToolStripButton GetToolStripButton(Ikon.IkonNevek nev)
        {
            // The lookup is by name, which is the enum name and equals the handler name given to
            // the button. It requires CurrentApp to be set.
            ToolStripButton gomb = CurrentApp.toolStrip.Items[nev.ToString()] as ToolStripButton;
            // If the icon is not on the toolbar (position −1 or unwired handler), a new, detached
            // button is returned. Callers can then set properties on it without a null check,
            // although the change shows nowhere.
            return gomb ?? new ToolStripButton(nev.ToString());
        }

        public static Image GetImageFromResource(string nev)
        {
            // Returns null when the resource is missing or is not an Image.
            return Properties.Resources.ResourceManager.GetObject(nev, Properties.Resources.Culture) as Image;
        }

        /// <summary>
        /// Returns a row index, not a value from the row. The first selected row is preferred, then
        /// the row of the current cell, and −1 when there is neither.
        /// </summary>
        public static int GetSelectedRowId(DataGridView dgv)
        {
            if (dgv.SelectedRows.Count > 0)
                return dgv.SelectedRows[0].Index;
            if (dgv.CurrentCell != null)
                return dgv.CurrentCell.RowIndex;
            return -1;
        }

        public static void ListaExportalasa(string nev, DataGridView dgv)
        {
            try
            {
                // A null file name is taken as a cancelled save dialog, and nothing is exported.
                string fajl = ImportExport.GetSaveFileName(nev + ".xlsx");
                if (fajl != null)
                    ImportExport.ExportDGVToExcel(dgv, fajl);
            }
            catch (Exception ex)
            {
                // Export errors, including file-access failures, are shown rather than thrown, so
                // callers never see them.
                HibaUzenet("Az exportálás nem sikerült!\n" + ex.Message);
            }
        }

        public static string GetDescription(Enum ertek)
        {
            // GetField returns null for a value that is not a named member, such as an undefined
            // number cast to the enum. ToString is then returned as it is.
            FieldInfo fi = ertek.GetType().GetField(ertek.ToString());
            if (fi != null)
            {
                // inherit is false, so only an attribute placed directly on the field is used;
                // with several attributes the first one wins.
                DescriptionAttribute[] attr = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attr.Length > 0)
                    return attr[0].Description;
            }
            return ertek.ToString();
        }

        /// <summary>
        /// Matching uses GetDescription, so a member without a DescriptionAttribute is matched by
        /// its name. The first member in GetValues order wins, and the result comes back boxed.
        /// </summary>
        public static object GetEnumFromDescription(Type tipus, string leiras)
        {
            foreach (Enum ertek in Enum.GetValues(tipus))
            {
                if (GetDescription(ertek) == leiras)
                    return ertek;
            }
            // No match is an error, not a default value; callers must catch ArgumentException when
            // the text may be unknown.
            throw new ArgumentException("Ismeretlen érték: " + leiras);
        }

        public static string JustNumber(string s)
        {
            // Keeps every char.IsDigit character, which also covers other Unicode decimal digits.
            // Example: "06-30 123" → "0630123". A null argument throws.
            return new string(s.Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Csak számjegyek és egy tizedesjel (vessző; a pont vesszővé alakul) maradnak.
        /// </summary>
        public static string JustDoublePositive(string s)
        {
            string eredmeny = string.Empty;
            // Points are turned into commas before filtering, so both separators count. Only the
            // first comma survives. Example: "1.234,5" → "1,234,5" → "1,2345".
            foreach (char c in s.Replace('.', ','))
            {
                // A minus sign is always dropped here: "-3.5" gives "3,5". Handling the sign is
                // left to JustDoublePositiveAndNegative.
                if (char.IsDigit(c) || (c == ',' && !eredmeny.Contains(",")))
                    eredmeny += c;
            }
            return eredmeny;
        }

        public static string JustDoublePositiveAndNegative(string s)
        {
            string eredmeny = JustDoublePositive(s);
            // The sign is kept only if the first non-space character is '-'. Example: " -3.5" →
            // "-3,5", while "3-5" → "35". Input "-" alone gives "-".
            return s.TrimStart().StartsWith("-") ? "-" + eredmeny : eredmeny;
        }

        /// <summary>
        /// SQL LIKE minta reguláris kifejezéssé: a szóközök helyére a joker kerül.
        /// </summary>
        public static string LikeFormat(string s, string joker)
        {
            // Regex.Escape also escapes spaces as "\ ", so the first Replace swaps those and the
            // second catches any space left over. Every other character, a dot included, stays
            // literal. Example: "ab c" with joker ".*" → "ab.*c".
            return Regex.Escape(s).Replace("\\ ", joker).Replace(" ", joker);
        }

        public static void OpenLink(string url)
        {
            try
            {
                // The URL or path is handed to Process.Start; any failure is reported in a message
                // box and not thrown.
                Process.Start(url);
            }
            catch (Exception ex)
            {
                HibaUzenet("A hivatkozás nem nyitható meg: " + url + "\n" + ex.Message);
            }
        }

        public static void PlaySound(Sound hang)
        {
            try
            {
                // Only Sound.error plays anything, and other values do nothing. SoundPlayer.Play
                // returns without waiting for the sound to finish.
                if (hang == Sound.error)
                    new SoundPlayer(Properties.Resources.error).Play();
            }
            catch
            {
            }
        }

        public static void showToast(string cim, string uzenet, int masodperc, Color szin, Image kep)
        {
            // The toast slides in upward; the title, text, duration in seconds and image are
            // passed through unchanged.
            ToastNotifications.Notification toast = new ToastNotifications.Notification(cim, uzenet, masodperc,
                ToastNotifications.FormAnimator.AnimationMethod.Slide, ToastNotifications.FormAnimator.AnimationDirection.Up, kep);
            // The background colour is set before Show, so the toast appears in that colour from
            // the start.
            toast.BackColor = szin;
            toast.Show();
        }

        #endregion

        #region Üzenetek

        public static void HibaUzenet(string uzenet)
        {
            // Static, so screens and background helpers can report errors even before CurrentApp
            // exists. The box has no owner window.
            MessageBox.Show(uzenet, "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Sikerult(string uzenet)
        {
            MessageBox.Show(uzenet, "Sikerült", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Informacio(string cim, string uzenet)
        {
            MessageBox.Show(uzenet, cim, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool Biztosan()
        {
            // The parameterless form asks a general confirmation question and gives the same
            // Yes-only result as the overload below.
            return Biztosan("Biztosan végrehajtja a műveletet?");
        }

        public static bool Biztosan(string uzenet)
        {
            // Only Yes counts as consent; closing the box also returns false.
            return MessageBox.Show(uzenet, "Megerősítés", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Kérdés hivatkozással és saját gombfeliratokkal (Ablakok.UpdateElerheto).
        /// </summary>
        public static bool Biztosan(string uzenet, string link, string linkSzoveg, string igen, string nem)
        {
            // The dialog is disposed as soon as it has been answered. Only a Yes result returns
            // true, whatever captions the two buttons were given.
            using (Ablakok.UpdateElerheto ablak = new Ablakok.UpdateElerheto(uzenet, link, linkSzoveg, igen, nem))
                return ablak.ShowDialog() == DialogResult.Yes;
        }

        public static bool Kerdes(string cim, string uzenet)
        {
            // Same as Biztosan(string), but the caller chooses the title.
            return MessageBox.Show(uzenet, cim, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        #endregion
    }
}
