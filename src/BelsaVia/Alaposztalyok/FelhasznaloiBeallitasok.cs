/*
 * Holds one user's preferences, from startup behaviour and printer names to grid column layouts,
 * with defaults set in the constructor. The constructor builds every lookup table from the enum
 * values, so later code can index them by key without checking first. The Modify and Save methods
 * run from the grid screens: they copy the current column widths, and optionally the display
 * order, from a DataGridView into these tables. They then pass the whole object to Adattar so it
 * can be stored. Values the constructor does not set keep their CLR defaults: false for the
 * notification flags, null for LastLogin and the label and package printer names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using BelsaVia.Controls;
using BelsaVia.Ablakok.Beallitas;

namespace BelsaVia.Alaposztalyok
{
    public class FelhasznaloiBeallitasok
    {
        internal const int SOROK_LIMIT_NINCS = 10000000;

        /// <summary>
        /// Backing field for AutomataFoglalas; no other code in this class reads or writes it.
        /// </summary>
        private bool _automatafoglalas;

        /// <summary>
        /// Bejelentkezett felhasznalo
        /// </summary>
        public Felhasznalo Felhasznalo { get; set; }

        /// <summary>
        /// inicializálja az új felhasználói beállítást, alapbeállítás értéket ad neki
        /// </summary>
        public FelhasznaloiBeallitasok(Felhasznalo felhasznalo)
        {
            // Every value below is only a starting default; later code overwrites the settings
            // through the internal or public setters.
            Felhasznalo = felhasznalo;
            AutoFilterAfterXChar = 3;
            AutomatikusInditaskoriValutaarfolyamFrissites = false;
            AutomatikusInditaskoriBelsaViaFrissitesEllenorzese = true;
            VonalkodLeolvaso = false;
            // Starts at 100 rows; nothing in this class checks or clamps it.
            AdatbazisSorLimit = 100;
            // The folder, image path, logo and four printer names start as empty strings rather
            // than null. The label and package printers are not set here and stay null.
            EgyebMappa = string.Empty;
            TeljesKepernyo = true;
            GaranciajegyAutomatikusanNyomtatja = true;
            GarancialevelNyomtato = string.Empty;
            BlokkNyomtato = string.Empty;
            KepekUtvonala = string.Empty;
            Logo = string.Empty;
            SzamlaNyomtato = string.Empty;
            PDFNyomtato = string.Empty;
            TermekdijjalSzamoljonSzamlaKeszitesekor = true;
            // Products sort first by cikkszam and then by megnevezes, which is used when the
            // primary keys are equal.
            TermekekElsodlegesSorbarendezese = TermekOszlopok.cikkszam;
            TermekekMasodlagosSorbarendezese = TermekOszlopok.megnevezes;
            // Sixty minutes, going by the property comment that says the value is in minutes.
            ZarolasIdoPercben = 60;
            SzamlaNyomtatasa = NyomtatasTipus.A4es;
            
            // One entry per Szamlatipus except Semmi, all false. Indexing with any other type
            // therefore finds a key, while indexing with Semmi throws KeyNotFoundException.
            RaktarjegyetSzamlatipusokhozNyomtat = new Dictionary<Szamlatipus, bool>();
            foreach (Szamlatipus tipus in Enum.GetValues(typeof(Szamlatipus)))
            {
                if (tipus != Szamlatipus.Semmi)
                {
                    RaktarjegyetSzamlatipusokhozNyomtat.Add(tipus, false);
                }
            }

            // Built the same way as the stock slip table: every type except Semmi, defaulting to
            // false. The two tables are separate instances, so changing one does not affect the
            // other.
            BlokkotSzamlatipusokhozNyomtat = new Dictionary<Szamlatipus, bool>();
            foreach (Szamlatipus tipus in Enum.GetValues(typeof(Szamlatipus)))
            {
                if (tipus != Szamlatipus.Semmi)
                {
                    BlokkotSzamlatipusokhozNyomtat.Add(tipus, false);
                }
            }
            // These three calls fill independent dictionaries and can run in any order. They must
            // run before any Modify or Save method, because those methods index the tables
            // directly.
            TermekOszlopBeallitasok();
            SzamlatetelTulajdonsagokBellitasa();
            PartnerOszlopSzelessegBeallitasa();
        }

        /// <summary>
        /// Automatikusan betöltődjenek-e a partnerek számlái a partnerkarton megnyitásakor
        /// </summary>
        public bool PartnerSzamlainakAutomatikusBetoltese { get; set; }

        /// <summary>
        /// Static and fixed at 1000, so every user gets the same value and it cannot be set.
        /// </summary>
        public static int GepelesiSebesseg => 1000;

        public bool AutomataFoglalas { get => _automatafoglalas; set => _automatafoglalas = value; }

        /// <summary>
        /// Computed on each read and has no setter. It is true when at least one of the four
        /// per-event notification flags is on, and false only when all four are off.
        /// </summary>
        public bool Felugroertesites => Felugroertesitesatkeresrol || Felugroertesitesbevetelezesrol || Felugroertesitesmozgatasrol || Felugroertesitesrendelesrol;

        public bool Felugroertesitesrendelesrol { get; set; }

        public bool Felugroertesitesbevetelezesrol { get; set; }

        public bool Felugroertesitesmozgatasrol { get; set; }

        public bool Felugroertesitesatkeresrol { get; set; }

        public Color LezargombSzine { get; set; }

        public bool tizezerfelettjotallas { get; set; }

        /// <summary>
        /// bevételezés során automatikus nyomtatás legyen?
        /// </summary>
        public bool BevetelezesAutomatikusNyomtatasa { get; set; }

        /// <summary>
        /// Automatikusan betöltődjenek -e a termékek a program elindítása során
        /// </summary>
        public bool TermekekAutomatikusBetoltodese { get; set; }

        /// <summary>
        /// The constructor sets this to A4es; any other NyomtatasTipus value comes from later
        /// assignment.
        /// </summary>
        public NyomtatasTipus SzamlaNyomtatasa { get; set; }



        /// <summary>
        /// Automatikusan végezze-e el az BelsaVia frissítését, illetve kérdezzen rá
        /// </summary>
        public bool AutomatikusInditaskoriBelsaViaFrissitesEllenorzese { get; set; }

        /// <summary>
        /// Nyomtatálu a garanciajegyet?
        /// </summary>
        public bool GaranciajegyAutomatikusanNyomtatja { get; internal set; }

        /// <summary>
        /// Termékdíjjal számoljon-e a számla készítésekor?
        /// </summary>
        public bool TermekdijjalSzamoljonSzamlaKeszitesekor { get; internal set; }

        /// <summary>
        /// valutaárfolyam frissítése amikor belép
        /// </summary>
        public bool AutomatikusInditaskoriValutaarfolyamFrissites { get; internal set; }

        /// <summary>
        /// Egyéb fájlok könyvtára
        /// </summary>
        public string EgyebMappa { get; internal set; }

        /// <summary>
        /// The constructor gives this 100, well below SOROK_LIMIT_NINCS.
        /// </summary>
        public int AdatbazisSorLimit { get; internal set; }

        /// <summary>
        /// utóljára mikor volt bejelentkezve a felhasználó
        /// </summary>
        public string LastLogin { get; internal set; }

        /// <summary>
        /// Számla/Garancialevél/Blokk/Pdf nyomtatók
        /// </summary>
        public string SzamlaNyomtato { get; internal set; }
        public string GarancialevelNyomtato { get; internal set; }
        public string BlokkNyomtato { get; internal set; }
        public string PDFNyomtato { get; internal set; }
        /// <summary>
        /// The constructor never assigns this or csomagNyomtato, so both stay null until something
        /// sets them.
        /// </summary>
        public string cimkeNyomtato { get; internal set; }
        public string csomagNyomtato { get; internal set; }

        /// <summary>
        /// ennyi karakter után dobja le a filter mezõt a termékoldalon
        /// </summary>
        public int AutoFilterAfterXChar { get; set; }

        /// <summary>
        /// nyitáskor alapbeállítás szerint teljes képernyõre nagyítsa-e ki az ablakot?
        /// </summary>
        public bool TeljesKepernyo { get; internal set; }

        /// <summary>
        /// a szoftver használhat-e vonalkod leolvasó eszközt?
        /// </summary>
        public bool VonalkodLeolvaso { get; internal set; }

        /// <summary>
        /// Zárolás feloldása a zárolástól számított hány perc elteltével
        /// </summary>
        public int ZarolasIdoPercben { get; internal set; }

        /// <summary>
        /// Primary and secondary product sort columns; the constructor defaults them to cikkszam
        /// and megnevezes.
        /// </summary>
        public TermekOszlopok TermekekElsodlegesSorbarendezese { get; internal set; }

        public TermekOszlopok TermekekMasodlagosSorbarendezese { get; internal set; }

        /// <summary>
        /// Hol tároljuk a képeket a gépen
        /// </summary>
        public string KepekUtvonala { get; set; }

        public string Logo { get; internal set; }


        /// <summary>
        /// az összes Szamlatipus bool összerendelése, hogy raktarjegyet nyomtasson-e a szamlatipushoz
        /// </summary>
        public Dictionary<Szamlatipus, bool> RaktarjegyetSzamlatipusokhozNyomtat { get; internal set; }

        /// <summary>
        /// az összes Szamlatipus bool összerendelése, hogy blokkot nyomtasson-e a Szamlatipushoz
        /// </summary>
        public Dictionary<Szamlatipus, bool> BlokkotSzamlatipusokhozNyomtat { get; internal set; }

        /// <summary>
        /// a termékoszlopok sorrendje
        /// </summary>
        public Dictionary<TermekOszlopok, int> TermekOszlopSorrend { get; internal set; }
        /// <summary>
        /// Keyed by every TermekOszlopok value except those whose name contains kategoriasArNetto,
        /// which are left out when the table is built.
        /// </summary>
        public Dictionary<TermekOszlopok, int> TermekOszlopSzelesseg { get; internal set; }

        /// <summary>
        /// A value of -1 here marks a property with no display position, both in the defaults and
        /// when a grid lacks that column.
        /// </summary>
        public Dictionary<szamlatetelTulajdonsagok, int> SzamlatetelTulajdonsagokSorrend { get; internal set; }
        public Dictionary<szamlatetelTulajdonsagok, int> SzamlatetelTulajdonsagokSzelesseg { get; internal set; }
        /// <summary>
        /// Holds a key for every PartnerDGWOszlopok value, including Null, so lookups by any enum
        /// value succeed.
        /// </summary>
        public Dictionary<PartnerDGWOszlopok, int> PartnerOszlopSzelesseg { get; internal set; }

        /// <summary>
        /// Adds every enum value at width 100 first, so members not named below still get a key.
        /// The indexer assignments then overwrite the listed ones; several simply restate 100.
        /// </summary>
        private void PartnerOszlopSzelessegBeallitasa()
        {
            PartnerOszlopSzelesseg = new Dictionary<PartnerDGWOszlopok, int>();
            foreach (PartnerDGWOszlopok tipus in Enum.GetValues(typeof(PartnerDGWOszlopok)))
            {
                PartnerOszlopSzelesseg.Add(tipus, 100);
            }
            // Example: Azonosito ends at 59 and Partnernev at 203, while a member absent from this
            // list, if the enum has one, keeps 100.
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Azonosito] = 59;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Partnernev] = 203;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Irszam] = 53;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Varos] = 128;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Utca] = 163;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.PartnerCsoportok] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Megye] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Arkategoria] = 33;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Telefon] = 115;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Mobil] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Fax] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Adoszam] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Email] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Kapcsolattarto] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Partnerazonosito] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Gyarto] = 45;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Bizomanyi] = 45;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.CimlistabanSzerepel] = 45;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.AtutalassalFizethet] = 45;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Akciosarakrajogosult] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.SzallitasicimCegnev] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.SzallitasicimNev] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.SzallitasicimVaros] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.SzallitasicimIrszam] = 58;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.SzallitasicimUtca] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.LevelezesicimCegnev] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.LevelezesicimNev] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.LevelezesicimVaros] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.LevelezesicimIrszam] = 58;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.LevelezesicimUtca] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.InternetesFelhasznalonev] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.InternetesJelszo] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.KapcsolattartokNevei] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Kapcsolattartok] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Vevo] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Megjegyzes] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Orszag] = 100;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.KapcsolattartokTelefonszamai] = 154;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.KapcsolattartokEmailCimei] = 139;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.AtutalasiNapszam] = 48;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.UtolsoModositas] = 80;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.UtolsoSzamlairas] = 80;
            PartnerOszlopSzelesseg[PartnerDGWOszlopok.Null] = 100;

        }

        /// <summary>
        /// Both tables get every enum value first: order -1, meaning not shown, and width 100. The
        /// steps below then assign positions and specific widths.
        /// </summary>
        private void SzamlatetelTulajdonsagokBellitasa()
        {
            SzamlatetelTulajdonsagokSorrend = new Dictionary<szamlatetelTulajdonsagok, int>();
            SzamlatetelTulajdonsagokSzelesseg = new Dictionary<szamlatetelTulajdonsagok, int>();
            foreach (szamlatetelTulajdonsagok tipus in Enum.GetValues(typeof(szamlatetelTulajdonsagok)))
            {
                SzamlatetelTulajdonsagokSorrend.Add(tipus, -1);
                SzamlatetelTulajdonsagokSzelesseg.Add(tipus, 100);
            }
            // The counter hands out consecutive positions: cikkszam gets 0, megnevezes 1, up to
            // listaar 11. The last line uses i without ++, so the twelve shown properties cover
            // exactly 0 to 11.
            var i = 0;
            SzamlatetelTulajdonsagokSorrend[szamlatetelTulajdonsagok.cikkszam] = i++;
            SzamlatetelTulajdonsagokSorrend[szamlatetelTulajdonsagok.megnevezes] = i++;
            SzamlatetelTulajdonsagokSorrend[szamlatetelTulajdonsagok.mennyiseg] = i++;
            SzamlatetelTulajdonsagokSorrend[szamlatetelTulajdonsagok.mennyisegiegyseg] = i++;
            SzamlatetelTulajdonsagokSorrend[szamlatetelTulajdonsagok.nettoar] = i++;
            SzamlatetelTulajdonsagokSorrend[szamlatetelTulajdonsagok.nettoertekosszesen] = i++;
            SzamlatetelTulajdonsagokSorrend[szamlatetelTulajdonsagok.afaszazalek] = i++;
            SzamlatetelTulajdonsagokSorrend[szamlatetelTulajdonsagok.afaertekosszesen] = i++;
            SzamlatetelTulajdonsagokSorrend[szamlatetelTulajdonsagok.bruttoertekosszesen] = i++;
            SzamlatetelTulajdonsagokSorrend[szamlatetelTulajdonsagok.penznem] = i++;
            SzamlatetelTulajdonsagokSorrend[szamlatetelTulajdonsagok.afabesorolas] = i++;
            SzamlatetelTulajdonsagokSorrend[szamlatetelTulajdonsagok.listaar] = i;




            // Only width values change from here on. Properties not given a position above, such
            // as vonalkod or the e1 to e12 entries, keep order -1 whatever width they get.
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.mennyiseg] = 60;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.nettoar] = 79;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.nettoertekosszesen] = 83;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.afaszazalek] = 50;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.afaertekosszesen] = 83;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.kedvezmenyesar] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.bruttoertekosszesen] = 87;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.vonalkod] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.cikkszam] = 86;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.gyarikod] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.garancia] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.megnevezes] = 293;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.mennyisegiegyseg] = 63;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.fenykep] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.fenykep2] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.listaar] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.termekdij] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.internetesAr] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.akciosar] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.akcios] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.kedvezmenykategoria] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.afabesorolas] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.vtszszj] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.minkeszlet] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.maxkeszlet] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.nettoeredetiar] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.penznem] = 86;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.e1] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.e2] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.e3] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.e4] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.e5] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.e6] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.e7] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.e8] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.e9] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.e10] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.e11] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.e12] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.kedvezmenyszazalek] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.termekdijrakedvezmeny] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.gyariszamok] = 100;
            SzamlatetelTulajdonsagokSzelesseg[szamlatetelTulajdonsagok.webaruhazbamehet] = 100;
        }

        /// <summary>
        /// Widths are built before the order table is filled, and the order table must exist before
        /// KezdetiSorrendetBeallit calls Add on it.
        /// </summary>
        private void TermekOszlopBeallitasok()
        {
            TermekOszlopSorrend = new Dictionary<TermekOszlopok, int>();
            TermekOszlopSzelesseg = new Dictionary<TermekOszlopok, int>();
            foreach (TermekOszlopok tipus in Enum.GetValues(typeof(TermekOszlopok)))
            {
                // Any member whose name contains kategoriasArNetto gets no width key. Reading its
                // width through the indexer would throw KeyNotFoundException.
                if (!tipus.ToString().Contains("kategoriasArNetto"))
                {
                    TermekOszlopSzelesseg.Add(tipus, 100);
                    // Repeats the value just added, so the entry is still 100 after this line.
                    TermekOszlopSzelesseg[tipus] = 100;
                }
            }

            // Fills the default column order. The width overrides that follow use the indexer on
            // keys the loop already created.
            KezdetiSorrendetBeallit();
            TermekOszlopSzelesseg[TermekOszlopok.cikkszam] = 83;
            TermekOszlopSzelesseg[TermekOszlopok.megnevezes] = 299;
            TermekOszlopSzelesseg[TermekOszlopok.osszeskeszlet] = 43;
            TermekOszlopSzelesseg[TermekOszlopok.aktualisraktar] = 43;
            TermekOszlopSzelesseg[TermekOszlopok.mennyisegiegyseg] = 42;
            TermekOszlopSzelesseg[TermekOszlopok.listaar] = 70;
            TermekOszlopSzelesseg[TermekOszlopok.akcios] = 35;
            TermekOszlopSzelesseg[TermekOszlopok.akciosar] = 52;
            TermekOszlopSzelesseg[TermekOszlopok.kategoriasArBrutto1] = 74;
            TermekOszlopSzelesseg[TermekOszlopok.kategoriasArBrutto2] = 69;
            TermekOszlopSzelesseg[TermekOszlopok.rendelesAlatt] = 58;
            TermekOszlopSzelesseg[TermekOszlopok.fogyas] = 46;
            TermekOszlopSzelesseg[TermekOszlopok.termekdij] = 54;
            TermekOszlopSzelesseg[TermekOszlopok.afabesorolas] = 47;
            TermekOszlopSzelesseg[TermekOszlopok.minkeszlet] = 60;
            TermekOszlopSzelesseg[TermekOszlopok.maxkeszlet] = 62;
            TermekOszlopSzelesseg[TermekOszlopok.garancia] = 55;
            TermekOszlopSzelesseg[TermekOszlopok.termekcsoport] = 100;
            TermekOszlopSzelesseg[TermekOszlopok.kedvezmenykategoria] = 100;
            TermekOszlopSzelesseg[TermekOszlopok.vtszszj] = 100;
        }

        /// <summary>
        /// Adds twenty columns at positions 0 to 19: cikkszam 0, megnevezes 1, through vtszszj 19.
        /// The last line does not increment. Add throws on a duplicate key, so each column may
        /// appear only once, and only these twenty columns get an order entry.
        /// </summary>
        private void KezdetiSorrendetBeallit()
        {
            var pozicio = 0;
            TermekOszlopSorrend.Add(TermekOszlopok.cikkszam, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.megnevezes, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.osszeskeszlet, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.aktualisraktar, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.mennyisegiegyseg, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.listaar, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.akcios, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.akciosar, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.kategoriasArBrutto1, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.kategoriasArBrutto2, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.rendelesAlatt, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.fogyas, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.termekdij, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.afabesorolas, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.minkeszlet, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.maxkeszlet, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.garancia, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.termekcsoport, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.kedvezmenykategoria, pozicio++);
            TermekOszlopSorrend.Add(TermekOszlopok.vtszszj, pozicio);
        }

        /// <summary>
        /// Walks only the columns that have an order entry and takes each one's current grid width.
        /// A width of 0, whether the column is missing or truly zero wide, leaves the stored value
        /// unchanged.
        /// </summary>
        internal void ModifyTermekDgwOszlopSzelesseg(TermekDgw dgw)
        {
            foreach(var pair in TermekOszlopSorrend)
            {
                TermekOszlopok kulcs = pair.Key;
                var sz = 0;
                // The current stock column can appear under grid names that
                // TermekDgw.IsRaktarOszlopNev recognises rather than under the enum name. The scan
                // keeps the width of the last such column whose width differs from the stored one.
                // Example: stored 43 and stock columns at 43 and 60 give 60; if both are 43, sz
                // stays 0 and 43 is kept.
                if(kulcs == TermekOszlopok.aktualisraktar)
                {
                    for(int i=0; i < dgw.Columns.Count; i++)
                    {
                        if(TermekDgw.IsRaktarOszlopNev(dgw.Columns[i].Name) && dgw.Columns[i].Width != TermekOszlopSzelesseg[kulcs])
                        {
                            sz = dgw.Columns[i].Width;
                        }
                    }
                }
                else if (dgw.Columns.Contains(kulcs.ToString()))
                {
                    sz = dgw.Columns[kulcs.ToString()].Width;
                }

                if (sz != 0)
                {
                    TermekOszlopSzelesseg[kulcs] = sz;
                }
            }

            // Runs after the loop and takes the width of the grid column named
            // OsszesKeszletFormazhato. This replaces whatever the loop stored for osszeskeszlet.
            TermekOszlopSzelesseg[TermekOszlopok.osszeskeszlet] = dgw.Columns["OsszesKeszletFormazhato"].Width;
            // Saves only after every width has been updated, so the stored object holds the final
            // values.
            Adattar.SaveFelhasznaloiBeallitasok(this);
        }

        /// <summary>
        /// Only enum values that SzamlaTetelDgw.ColNames maps to a column name are touched; the
        /// rest keep their order and width. When sorrenddel is false, only widths are copied and
        /// the stored order stays as it was.
        /// </summary>
        internal void ModifySzamlatetelDgwOszlopBeallitasok(DataGridView dgw, bool sorrenddel)
        {
            foreach(szamlatetelTulajdonsagok tipus in Enum.GetValues(typeof(szamlatetelTulajdonsagok)))
            {
                if (SzamlaTetelDgw.ColNames.ContainsKey(tipus))
                {
                    // For a mapped property present in the grid, the order comes from
                    // DisplayIndex, the on-screen position rather than the collection index. The
                    // width is always copied.
                    if (dgw.Columns.Contains(SzamlaTetelDgw.ColNames[tipus]))
                    {
                        if (sorrenddel)
                        {
                            SzamlatetelTulajdonsagokSorrend[tipus] = dgw.Columns[SzamlaTetelDgw.ColNames[tipus]].DisplayIndex;
                        }

                        SzamlatetelTulajdonsagokSzelesseg[tipus] = dgw.Columns[SzamlaTetelDgw.ColNames[tipus]].Width;
                    }
                    else if (sorrenddel)
                    {
                        SzamlatetelTulajdonsagokSorrend[tipus] = -1;
                    }
                }
            }

            Adattar.SaveBeallitasokSzamlatetelTulajdonsag(this);
        }

        /// <summary>
        /// Builds two new tables from every grid column, parsing each column name as a
        /// TermekOszlopok member. The new tables then replace the stored ones wholesale. Columns
        /// not present in the grid therefore lose their width entries, and their order entries too
        /// when sorrenddel is true.
        /// </summary>
        internal void SaveTermekDgwOszlopTulajdonsagok(DataGridView dgw, bool sorrenddel)
        {
            try
            {
                Dictionary<TermekOszlopok, int> ujSorrend = new Dictionary<TermekOszlopok, int>();
                Dictionary<TermekOszlopok, int> ujSzelesseg = new Dictionary<TermekOszlopok, int>();
                foreach (DataGridViewColumn column in dgw.Columns)
                {
                    TermekOszlopok kulcs;
                    // Enum.Parse throws ArgumentException for a name that is not a member, and the
                    // Add calls throw on a repeated key. Either way control jumps to the catch
                    // before any assignment, so the stored tables stay as they were and nothing is
                    // saved.
                    kulcs = (TermekOszlopok)Enum.Parse(typeof(TermekOszlopok), column.Name);
                    ujSorrend.Add(kulcs, column.DisplayIndex);
                    ujSzelesseg.Add(kulcs, column.Width);
                }

                // With sorrenddel false, the freshly read order is discarded and the old order
                // table stays, while the widths are still replaced.
                if (sorrenddel)
                {
                    TermekOszlopSorrend = ujSorrend;
                }

                TermekOszlopSzelesseg = ujSzelesseg;

                // Reached only when every column parsed, so the save sees both tables in a
                // consistent state.
                Adattar.SaveBeallitasokTermekOszlopok(this);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Handles one column at a time. A name that PartnerDgw.GetPartnerOszlopValueByName maps to
        /// Null stores nothing and skips the save; any other name overwrites that column's width
        /// and saves the whole settings object on each call.
        /// </summary>
        internal void ModifyPartnerDgwOszlopSzelesseg(DataGridViewColumn column)
        {
            PartnerDGWOszlopok valasztottkulcs = PartnerDgw.GetPartnerOszlopValueByName(column.Name);
            if (valasztottkulcs != PartnerDGWOszlopok.Null)
            {
                PartnerOszlopSzelesseg[valasztottkulcs] = column.Width;
                Adattar.SaveFelhasznaloiBeallitasok(this);
            }
        }
    }
}
