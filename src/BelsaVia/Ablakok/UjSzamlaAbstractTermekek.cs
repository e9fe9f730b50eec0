/*
 * Collects the line items of a new invoice-type document and then closes it: saving it, printing
 * it and optionally emailing a PDF. The constructor stores the header values and wires the product
 * search grid and the item grid. It also hooks the bound item list's ListChanged event to
 * recompute totals, so every add, remove or reset refreshes the summary boxes. Derived forms
 * implement BtnLezarClick, which the close button routes through a flag that suppresses the close
 * confirmation. The static members build a Szamla from raw values and run the save-and-print path,
 * choosing the storage call by document origin (saved draft, consignment, web order, reservations
 * or plain invoice).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Ablakok.EgyebMuveletek;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok
{
    /// <summary>
    /// Minden új bizonylat második lépése: a tételek összeállítása (termékkeresés, mennyiség,
    /// kedvezmények, megjegyzések), majd a lezárás fizetéssel, mentéssel és nyomtatással.
    /// A fejléc lépés (UjSzamlaAbstractSzamla) az OK ágat a hívóra hagyja, ezért a bizonylatírás
    /// ennek az ablaknak a bezárásakor ér véget.
    /// </summary>
    internal partial class UjSzamlaAbstractTermekek : Form
    {
        protected Partner partner;
        protected DateTime kelt;
        protected DateTime TeljHat;
        protected DateTime fizHat;
        protected FizetesiMod fizetesModja;
        protected Penznem penznem;
        /// <summary>
        /// Fixed for the window's lifetime; it selects the default copy count in SetPeldanyszamok
        /// and is passed to the header-change dialog.
        /// </summary>
        protected readonly Szamlatipus SzamlaType;
        protected string elozoSzamlaSorszama;
        protected SzamlaNyelv nyelv;
        protected UzletAdatok _uzletAdatok;
        /// <summary>
        /// A raktár, amelyből a bizonylat tételei kikerülnek.
        /// </summary>
        protected Raktar _raktar;
        protected string extraMegjegyzes = "";
        /// <summary>
        /// Reservation items that the finished document consumes; derived forms fill it and pass it
        /// with eldobandoFoglalasok to BtnLezarSzamlaElkeszitese, where either list being non-empty
        /// routes saving through foglalasLezarFelold.
        /// </summary>
        protected List<SzamlaTetel> felhasznalandoFoglalasok = new List<SzamlaTetel>();
        protected List<SzamlaTetel> eldobandoFoglalasok = new List<SzamlaTetel>();
        /// <summary>
        /// Bound to dgwSzamla; its ListChanged handler keeps the totals boxes in step with every
        /// change to the list.
        /// </summary>
        protected BindingList<SzamlaTetel> lstSzamlaTetelek = new BindingList<SzamlaTetel>();
        /// <summary>
        /// Starts from the empty property set and is replaced as a whole only when the properties
        /// dialog returns OK.
        /// </summary>
        protected List<SzamlaTulajdonsag> _egyeniSzamlaTulajdonsagok = SzamlaTulajdonsag.GetEmptySzamlaTulajdonsagok();
        /// <summary>
        /// UserClosing marad, amíg a felhasználó zárja be az ablakot; sikeres lezárás után a
        /// leszármazottak None-ra állítják, így a bezáráskor nincs rákérdezés.
        /// </summary>
        protected CloseReason closereason = CloseReason.UserClosing;
        /// <summary>
        /// Owns the product filter panel placed in pnTop and the termekDgw grid it fills; it stays
        /// null if its construction throws.
        /// </summary>
        private TermekSzuroFront _termekSzuroFront;

        /// <summary>
        /// Parameterless constructor that only builds the controls; none of the header fields or
        /// event wiring are set up.
        /// </summary>
        public UjSzamlaAbstractTermekek()
        {
            InitializeComponent();
        }

        public UjSzamlaAbstractTermekek(Partner partnerI, DateTime keltI, DateTime teljHatI, DateTime fizHatI, FizetesiMod fizModI, Penznem penznemI,
                                        Szamlatipus szamlaTypeI, string elozoSzamlaSorszamaI, SzamlaNyelv nyelvI, UzletAdatok uzletAdatokI, Raktar raktarI)
        {
            InitializeComponent();

            partner = partnerI;
            kelt = keltI;
            TeljHat = teljHatI;
            fizHat = fizHatI;
            fizetesModja = fizModI;
            // Null arguments fall back to defaults: forint for currency, the stored shop data, and
            // the current app's warehouse, so later code can dereference these three.
            penznem = penznemI ?? Penznem.Forint;
            SzamlaType = szamlaTypeI;
            elozoSzamlaSorszama = elozoSzamlaSorszamaI;
            nyelv = nyelvI;
            _uzletAdatok = uzletAdatokI ?? Adattar.UzletAdatok;
            _raktar = raktarI ?? MainWindow.CurrentApp.Raktar;

            // A fejléc lépés OK-val adta tovább a bizonylatírást; ennek az ablaknak a bezárása
            // (lezárás vagy mégse) fejezi be.
            FormClosing += UjSzamlaAbstractTermekekFormClosing;
            // Runs after every close, whether the document was finished or abandoned, so the app's
            // document-writing state is always released.
            FormClosed += (sender, args) => MainWindow.CurrentApp.BizonylatIrastBefejez();

            try
            {
                // The filter panel fills the part of pnTop to the right of the search group box
                // and shares termekDgw; automatic loading follows the user setting.
                _termekSzuroFront = new TermekSzuroFront(pnTop, new System.Drawing.Point(termekekKereseseGp1.Width, 0),
                                                         new System.Drawing.Size(pnTop.Width - termekekKereseseGp1.Width, pnTop.Height), false, false, termekDgw,
                                                         MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekekAutomatikusBetoltodese, true, true, false, termekekKereseseGp1);
                // Fires when a search yields exactly one product, which lets barcode scans add
                // items without clicking.
                _termekSzuroFront.onSingleItemFoundEvent += TermekSzuroFrontOnSingleItemFound;
                termekDgw.Dock = DockStyle.Fill;
                termekDgw.BringToFront();
                // Double-clicking a product row behaves like the add button.
                termekDgw.CellDoubleClick += (sender, args) => BtnFelveszClick(sender, args);
            }
            catch (Exception ex)
            {
                // A failure here only shows a message; the item grid, totals and close handling
                // below are still set up, so the form stays usable without product search.
                MainWindow.HibaUzenet("A termékek betöltése nem sikerült!\n" + ex.Message);
            }

            // The grid is prepared against the same list instance that hozzaad, delete and the
            // totals method work on, so no separate sync step is needed.
            dgwSzamla.ElokeszitSzamlaKesziteshez(lstSzamlaTetelek);
            dgwSzamla.CellDoubleClick += DgwSzamlaCellDoubleClick;
            lstSzamlaTetelek.ListChanged += (sender, args) => OsszegekFrissitese();

            btnSzLezar.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
            // The whole-document discount starts at zero percent, which makes the totals
            // multiplier 1.
            txbSzKedvezmenyTeljesSzamlara.Text = "0";

            // Alapállapot: a nyomtatási és szolgáltatás csoportot a leszármazott kapcsolja be.
            btnNyomtatasiElonezet.Visible = false;
            btnTetelmegjegyzes.Visible = false;
            _btnTulajdonsagok.Visible = false;
            ckbForditottAfa.Visible = false;
            RbSzamlatetelSzamlaNyomtatas.Visible = false;
            RbSzamlatetelSzamlaNyomtatas2.Visible = false;
            // The first print-type option is preselected even while hidden, so a selection exists
            // if a derived form shows the pair later.
            RbSzamlatetelSzamlaNyomtatas.Checked = true;
            szolgaltatasokGroupBoxVisible(false);
            nyomtatasiPeldanyszamGroupBoxVisible(false);
            // The copy count follows the document type's configured default, when the shop data
            // has one.
            SetPeldanyszamok(szamlaTypeI);

            // Without a partner the window keeps its designer title.
            Text = partner != null ? partner.Partnernev : Text;
            OsszegekFrissitese();
        }

        #region a leszármazottaknak

        /// <summary>
        /// Tételt ad a listához.
        /// </summary>
        /// <param name="szamlaTetel">a hozzáadandó tétel</param>
        /// <param name="keszletetNemEllenoriz">foglalásból, mentésből érkező tételnél nincs készletellenőrzés</param>
        /// <param name="osszevonasNelkul">igaz esetén az azonos tételek nem vonódnak össze</param>
        /// <param name="kijelol">igaz esetén az új sor lesz kijelölve</param>
        protected void hozzaad(SzamlaTetel szamlaTetel, bool keszletetNemEllenoriz, bool osszevonasNelkul, bool kijelol)
        {
            // A null item is ignored silently, so callers may pass the result of a dialog that
            // returned nothing.
            if (szamlaTetel == null)
                return;
            // Stock is checked only for non-service items with positive quantity when a warehouse
            // is set; negative quantities (returns) and items from reservations or saved drafts
            // skip it.
            if (!keszletetNemEllenoriz && !(szamlaTetel.Tetel is Szolgaltatas) && szamlaTetel.Mennyiseg > 0 && _raktar != null)
            {
                // Quantities already on the list for the same product are added to the new one.
                // Example: stock 5, list holds 3, adding 4 gives 7, which exceeds 5, so the user
                // must confirm.
                double marListan = lstSzamlaTetelek.Where(t => t.Tetel.Equals(szamlaTetel.Tetel)).Sum(t => t.Mennyiseg);
                if (szamlaTetel.Tetel.GetKeszlet(_raktar) < marListan + szamlaTetel.Mennyiseg)
                {
                    if (!MainWindow.Biztosan("A termékből (" + szamlaTetel.Tetel.Megnevezes + ") nincs ennyi készleten! Biztosan hozzáadja?"))
                        return;
                }
            }
            // An item carrying a different currency is converted to the document's currency before
            // it joins the list, so the totals add values in one currency.
            if (szamlaTetel.Penznem != null && !szamlaTetel.Penznem.Equals(penznem))
                szamlaTetel.SetPenznem(penznem);
            // Merging with an existing identical line happens only when the caller allows it and
            // the shop setting SzamlatetelekOsszevonasa is on.
            SzamlaTetel.AddSztToList(lstSzamlaTetelek, szamlaTetel, !osszevonasNelkul && _uzletAdatok.SzamlatetelekOsszevonasa);
            dgwSzamla.Refresh();
            OsszegekFrissitese();
            // The last grid row is selected; when the item was merged into an earlier line, that
            // earlier line is not the one highlighted.
            if (kijelol && dgwSzamla.Rows.Count > 0)
            {
                dgwSzamla.ClearSelection();
                dgwSzamla.Rows[dgwSzamla.Rows.Count - 1].Selected = true;
            }
        }

        /// <summary>
        /// Egy másik bizonylat tételeit veszi át a bizonylat pénznemére átszámolva.
        /// </summary>
        protected void TeteleketPenznemAlapjanHozzaad(Penznem penznemI, IEnumerable<SzamlaTetel> tetelek)
        {
            // Defaults to not merging, so each taken-over item keeps its own line.
            TeteleketPenznemAlapjanHozzaad(penznemI, tetelek, false);
        }

        protected void TeteleketPenznemAlapjanHozzaad(Penznem penznemI, IEnumerable<SzamlaTetel> tetelek, bool osszevon)
        {
            if (tetelek == null)
                return;
            foreach (SzamlaTetel tetel in tetelek)
            {
                // Each item is first converted to penznemI; hozzaad then converts it again to the
                // window's currency if the two differ.
                if (tetel.Penznem == null || !tetel.Penznem.Equals(penznemI))
                    tetel.SetPenznem(penznemI);
                // Stock checking is skipped because these items come from an existing document.
                hozzaad(tetel, true, !osszevon, false);
            }
        }

        protected void SetPeldanyszamok(Szamlatipus tipus)
        {
            if (_uzletAdatok != null && _uzletAdatok.Peldanyszamok != null && _uzletAdatok.Peldanyszamok.ContainsKey(tipus))
            {
                // The configured default is clamped into the spinner's range, so a default of 5
                // with a maximum of 3 shows 3 instead of throwing.
                int peldany = _uzletAdatok.Peldanyszamok[tipus].Alapertelmezettpeldanyszam;
                nudPeldanyszam.Value = Math.Max(nudPeldanyszam.Minimum, Math.Min(nudPeldanyszam.Maximum, peldany));
            }
        }

        /// <summary>
        /// Hides or shows the print-data group together with the copy spinner and its label.
        /// </summary>
        protected void nyomtatasiPeldanyszamGroupBoxVisible(bool lathato)
        {
            _gpNyomtatasiAdatok.Visible = lathato;
            nudPeldanyszam.Visible = lathato;
            lbPeldanyszam.Visible = lathato;
        }

        protected void szolgaltatasokGroupBoxVisible(bool lathato)
        {
            gpSzolgaltatasok.Visible = lathato;
        }

        protected SzamlaTetel GetSelectedSzamlaTetel()
        {
            // A negative row id means nothing is selected, and the method returns null; every
            // caller must check for that.
            int rowid = MainWindow.GetSelectedRowId(dgwSzamla);
            if (rowid < 0)
                return null;
            return (SzamlaTetel)dgwSzamla.Rows[rowid].DataBoundItem;
        }

        /// <summary>
        /// Empty in this class; derived forms build and save their own document type here. It is
        /// only reached through BtnSzLezarClick, which sets the flag that prevents the close
        /// prompt.
        /// </summary>
        protected virtual void BtnLezarClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty hook for derived forms that offer a print preview; the base button handler
        /// forwards to it.
        /// </summary>
        protected virtual void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
        }

        #endregion

        #region statikus segédek (Adattar, ElolegSzamla is hívja)

        /// <summary>
        /// Felépíti a számlát az ablak adataiból.
        /// </summary>
        /// <param name="vegleges">hamis esetén (mentéshez) a számla kiegyenlítettsége nem kerül beállításra</param>
        internal static Szamla szamlaFelepiteseAdatokbol(ICollection<SzamlaTetel> tetelek, double kedvezmeny, Partner partner, DateTime kelt, DateTime teljHat, DateTime fizHat,
                                                         FizetesiMod fizetesModja, Penznem penznem, string extraMegjegyzes, SzamlaNyelv nyelv, bool forditottAfa, bool vegleges,
                                                         SzamlaTetelNyomtatasiTipus szamlatetelNyomtatasiTipus, List<SzamlaTulajdonsag> egyeniSzamlaTulajdonsagok, UzletAdatok uzletAdatok,
                                                         Raktar raktar, bool uzletbenMarad = false, bool kiegyenlitett = false, string masPenznem = null)
        {
            // The item collection is copied into a new list, so later changes to the window's
            // binding list do not alter the built invoice.
            Szamla szamla = new Szamla(MainWindow.CurrentApp.User, partner, tetelek.ToList(), kedvezmeny, kelt, teljHat, fizHat, fizetesModja, penznem, extraMegjegyzes,
                                       nyelv, forditottAfa, masPenznem, uzletAdatok, raktar)
            {
                SzamlatetelNyotmatasiTipus = szamlatetelNyomtatasiTipus,
                UzletbenVanMeg = uzletbenMarad
            };
            // Custom properties replace the invoice's defaults only when at least one was given.
            if (egyeniSzamlaTulajdonsagok != null && egyeniSzamlaTulajdonsagok.Count > 0)
                szamla.Tulajdonsagok = egyeniSzamlaTulajdonsagok;
            // Készpénzes és kártyás fizetésnél a végleges számla azonnal kiegyenlített.
            if (vegleges)
                szamla.Kiegyenlitett = kiegyenlitett || fizetesModja == FizetesiMod.Keszpenz || fizetesModja == FizetesiMod.Bankkartya;
            return szamla;
        }

        internal static AbsztraktSzamla BtnLezarSzamlaElkeszitese(Szamla szamla, SzamlaMentes mentettSzamla, int peldanyszam, List<SzamlaTetel> eldobandoFoglalasok,
                                                                  List<SzamlaTetel> felhasznalandoFoglalasok, Timer timer, Adattar.LezarTipusok tipus)
        {
            // Egyetlen hívója (Adattar.SzamlamenteseketEgyesit) saját tranzakcióban hív: belsohivas = true.
            return BtnLezarSzamlaElkeszitese(szamla, mentettSzamla, peldanyszam, eldobandoFoglalasok, felhasznalandoFoglalasok, timer, tipus, null, null, null, null, false, true,
                                             false, false, NyomtatasTipus.A4es, null, false, null, null, false);
        }

        /// <summary>
        /// Plain invoice closing with print and PDF options; no consignment lists, web order or
        /// partner are passed, and belsohivas is false so saving runs its own transaction.
        /// </summary>
        internal static AbsztraktSzamla BtnLezarSzamlaElkeszitese(Szamla szamla, SzamlaMentes mentettSzamla, int peldanyszam, List<SzamlaTetel> eldobandoFoglalasok,
                                                                  List<SzamlaTetel> felhasznalandoFoglalasok, Timer timer, bool raktarjegyNyomtatasa, Adattar.LezarTipusok tipus,
                                                                  NyomtatasTipus nyomtatasTipus, bool pdf, List<AbsztraktSzamla> elolegSzamlak, bool pdfKuldes)
        {
            return BtnLezarSzamlaElkeszitese(szamla, mentettSzamla, peldanyszam, eldobandoFoglalasok, felhasznalandoFoglalasok, timer, tipus, null, null, null, null,
                                             raktarjegyNyomtatasa, false, false, false, nyomtatasTipus, null, pdf, elolegSzamlak, null, pdfKuldes);
        }

        /// <summary>
        /// Webáruházi rendelésből készült számla: a rendelés a számlával együtt zárul.
        /// </summary>
        internal static AbsztraktSzamla BtnLezarSzamlaElkeszitese(Szamla szamla, int peldanyszam, WebaruhazRendeles rendeles, NyomtatasTipus nyomtatasTipus,
                                                                  bool raktarjegyNyomtatasa, bool pdf, List<AbsztraktSzamla> elolegSzamlak)
        {
            // No saved draft, reservation lists or timer are passed, so the full method takes the
            // web-order branch and stores the order with the invoice.
            return BtnLezarSzamlaElkeszitese(szamla, null, peldanyszam, null, null, null, Adattar.LezarTipusok.szamla, null, null, null, null, raktarjegyNyomtatasa, false,
                                             false, false, nyomtatasTipus, rendeles, pdf, elolegSzamlak, null, false);
        }

        /// <summary>
        /// Gyűjtőszámlák, szállítólevelek lezárása egy számlával.
        /// </summary>
        internal static AbsztraktSzamla BtnLezarSzamlaElkeszitese(Szamla szamla, int peldanyszam, List<Gyujtoszamla> gyujtoszamlak, bool raktarjegyNyomtatasa, bool pdf)
        {
            // Saving bypasses the full closing method: the collective closing call stores the
            // invoice, and the returned id and number are copied onto it before printing.
            SzamlaReturnVals vals = Adattar.GyujtoszamlaNagyLezar(gyujtoszamlak, szamla);
            szamla.Azonosito = vals.Azon;
            szamla.Sorszam = vals.Sorszam;
            // Always prints on A4 and never emails the PDF.
            SzamlatNyomtat(szamla, peldanyszam, raktarjegyNyomtatasa, NyomtatasTipus.A4es, pdf, false);
            return szamla;
        }

        /// <summary>
        /// Árajánlatból készült számla: az árajánlatot a számla zárja le.
        /// </summary>
        internal static AbsztraktSzamla BtnLezarSzamlaElkeszitese(Szamla szamla, Arajanlat arajanlat, int peldanyszam, bool raktarjegyNyomtatasa, bool pdf)
        {
            // The invoice is saved and printed first; the quotation is marked closed only after
            // that succeeds, since an exception earlier skips the marking.
            AbsztraktSzamla kesz = BtnLezarSzamlaElkeszitese(szamla, null, peldanyszam, null, null, null, Adattar.LezarTipusok.szamla, null, null, null, null,
                                                              raktarjegyNyomtatasa, false, false, false, NyomtatasTipus.A4es, null, pdf, null, null, false);
            Adattar.arajanlatLezarva(arajanlat, szamla);
            return kesz;
        }

        /// <summary>
        /// Proformából készült számla: a proformát a számla zárja le.
        /// </summary>
        internal static AbsztraktSzamla BtnLezarSzamlaElkeszitese(Szamla szamla, Proforma proforma, int peldanyszam, bool raktarjegyNyomtatasa, bool pdf)
        {
            AbsztraktSzamla kesz = BtnLezarSzamlaElkeszitese(szamla, null, peldanyszam, null, null, null, Adattar.LezarTipusok.szamla, null, null, null, null,
                                                              raktarjegyNyomtatasa, false, false, false, NyomtatasTipus.A4es, null, pdf, null, null, false);
            // Same order as for quotations: save and print, then mark the pro forma closed by this
            // invoice.
            Adattar.proformaLezarva(proforma, szamla);
            return kesz;
        }

        /// <summary>
        /// Munkalapból készült számla: a munkalapot a számla zárja le.
        /// </summary>
        internal static AbsztraktSzamla BtnLezarSzamlaElkeszitese(Szamla szamla, Munkalap munkalap, int peldanyszam, bool raktarjegyNyomtatasa, bool pdf)
        {
            AbsztraktSzamla kesz = BtnLezarSzamlaElkeszitese(szamla, null, peldanyszam, null, null, null, Adattar.LezarTipusok.szamla, null, null, null, null,
                                                              raktarjegyNyomtatasa, false, false, false, NyomtatasTipus.A4es, null, pdf, null, null, false);
            // The work sheet is closed through the same storage call used for quotations, after
            // the invoice is saved and printed.
            Adattar.arajanlatLezarva(munkalap, szamla);
            return kesz;
        }

        /// <summary>
        /// A számla lezárása: mentés az adatbázisba (foglalásokkal, számlamentéssel, előlegekkel,
        /// bizományi elszámolással vagy rendeléssel együtt), majd nyomtatás.
        /// </summary>
        /// <param name="tipus">szamlaMentes esetén a számla mentésként kerül tárolásra, nyomtatás nélkül</param>
        /// <param name="bizbanMarad">bizományi elszámolásnál a bizományban maradó tételek</param>
        /// <param name="visszarak">bizományi elszámolásnál a raktárba visszakerülő tételek</param>
        /// <param name="szamlaz">bizományi elszámolásnál a számlázott tételek</param>
        /// <param name="belsohivas">igaz, ha a hívó már tranzakcióban van</param>
        internal static AbsztraktSzamla BtnLezarSzamlaElkeszitese(Szamla szamla, SzamlaMentes mentettSzamla, int peldanyszam, List<SzamlaTetel> eldobandoFoglalasok,
                                                                  List<SzamlaTetel> felhasznalandoFoglalasok, Timer timer, Adattar.LezarTipusok tipus,
                                                                  List<SzamlaTetel> bizbanMarad, List<SzamlaTetel> visszarak, List<SzamlaTetel> szamlaz,
                                                                  List<BizomanyiKihelyezes> bizomanyiKihelyezesek, bool raktarjegyNyomtatasa, bool belsohivas,
                                                                  bool visszahelyezesrolNyomtat, bool raktarbaHelyezesrolNyomtat, NyomtatasTipus nyomtatasTipus,
                                                                  WebaruhazRendeles rendeles, bool pdf, List<AbsztraktSzamla> elolegSzamlak = null, Partner bizomanyiPartner = null,
                                                                  bool pdfKuldes = false)
        {
            // A foglalások zárolási ideje mentés közben nem járhat le.
            if (timer != null)
                timer.Stop();

            // Draft saving stores a converted draft object and returns it at once: no printing, no
            // reservation handling, and the original Szamla gets no id.
            if (tipus == Adattar.LezarTipusok.szamlaMentes)
            {
                SzamlaMentes mentes = szamla.SzamlabolSzamlaMentestKeszit();
                SzamlaReturnVals mentesVals = Adattar.AddSzamla(mentes, null, belsohivas);
                mentes.Azonosito = mentesVals.Azon;
                mentes.Sorszam = mentesVals.Sorszam;
                return mentes;
            }

            // Set before any branch, so the consignment print helper also sees the chosen print
            // type.
            szamla.NyomtatasTipus = nyomtatasTipus;

            // Consignment settlement stores the sale, the items returned to the warehouse and
            // those staying on consignment in one call; the partner falls back to the invoice's
            // buyer and a missing keep-list to an empty one.
            if (tipus == Adattar.LezarTipusok.bizomanyibolSzamla)
            {
                BizomanyiKihelyezes kihelyezes;
                BizomanyiVisszavetelezese bizVissza = Adattar.szamlaNelkulBizomanyitEsVisszahelyezestNyomatat(bizomanyiPartner ?? szamla.Vevo, bizbanMarad ?? new List<SzamlaTetel>(),
                                                                                                              szamla.Kelt, szamla.ExtraMegjegyzes, szamla, visszarak, szamlaz,
                                                                                                              szamla.Raktar, bizomanyiKihelyezesek, visszahelyezesrolNyomtat,
                                                                                                              raktarbaHelyezesrolNyomtat, out kihelyezes);
                // Return and placement slips print one copy each, only if requested and only when
                // the call produced them; an empty placement is not printed.
                if (visszahelyezesrolNyomtat && bizVissza != null)
                    Nyomtato.SzamlatNyomtat(bizVissza, 1, true, true);
                if (raktarbaHelyezesrolNyomtat && kihelyezes != null && kihelyezes.Tetelek.Count > 0)
                    Nyomtato.SzamlatNyomtat(kihelyezes, 1, true, true);
            }
            else if (rendeles != null)
            {
                // A web order goes with the invoice and advance invoices to AddSzamla, which
                // returns the new id and number.
                SzamlaReturnVals vals = Adattar.AddSzamla(szamla, rendeles, elolegSzamlak);
                szamla.Azonosito = vals.Azon;
                szamla.Sorszam = vals.Sorszam;
            }
            else if ((felhasznalandoFoglalasok != null && felhasznalandoFoglalasok.Count > 0) || (eldobandoFoglalasok != null && eldobandoFoglalasok.Count > 0))
            {
                // A foglalások feloldása és a számla mentése egy tranzakcióban történik.
                Adattar.foglalasLezarFelold(szamla, mentettSzamla, felhasznalandoFoglalasok ?? new List<SzamlaTetel>(), eldobandoFoglalasok ?? new List<SzamlaTetel>());
                // Each advance invoice gets this invoice's id in its szamlaamilezarta column,
                // recording which invoice settled it.
                if (elolegSzamlak != null)
                {
                    foreach (AbsztraktSzamla elsz in elolegSzamlak)
                        DBCore.ExecuteUpdate("szamlak", new Ertekek("szamlaamilezarta", szamla.Azonosito), elsz.Azonosito);
                }
            }
            else
            {
                // Ordinary path: belsohivas tells AddSzamla whether a surrounding transaction
                // already exists.
                SzamlaReturnVals vals = Adattar.AddSzamla(szamla, mentettSzamla, belsohivas, elolegSzamlak);
                szamla.Azonosito = vals.Azon;
                szamla.Sorszam = vals.Sorszam;
            }

            // All branches except draft saving end here, so printing only starts after the
            // database work has succeeded.
            SzamlatNyomtat(szamla, peldanyszam, raktarjegyNyomtatasa, nyomtatasTipus, pdf, pdfKuldes);
            return szamla;
        }

        /// <summary>
        /// A lezárt számla nyomtatása. A számla ekkor már el van mentve, ezért a nyomtatási hiba
        /// csak üzenet, nem szakítja meg a lezárást.
        /// </summary>
        private static void SzamlatNyomtat(Szamla szamla, int peldanyszam, bool raktarjegyNyomtatasa, NyomtatasTipus nyomtatasTipus, bool pdf, bool pdfKuldes)
        {
            // Set again because the gyűjtőszámla overload reaches this method without the main
            // method's assignment.
            szamla.NyomtatasTipus = nyomtatasTipus;
            try
            {
                // A copy count of zero skips printing but still allows the stock slip and the PDF
                // email below.
                if (peldanyszam > 0)
                    Nyomtato.SzamlatNyomtat(szamla, peldanyszam, true, false, true, pdf);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A bizonylat elkészült, de a nyomtatás nem sikerült, a bizonylat adatainál próbálja újra!\n" + ex.Message);
            }
            // Stock slip printing is outside the try, so its exception goes to the caller even
            // though the invoice is already saved.
            if (raktarjegyNyomtatasa)
                Nyomtato.RaktarjegyNyomtatasa(szamla);
            if (pdfKuldes)
            {
                try
                {
                    // The email is sent only when the buyer exists and has a non-blank address;
                    // otherwise the user is told that nothing was sent.
                    if (szamla.Vevo != null && !string.IsNullOrEmpty(szamla.Vevo.Email) && szamla.Vevo.Email.Trim() != "")
                        PDFnyomtatas.PDFkuldeseugyfelnekAzonnal(szamla);
                    else
                        MainWindow.HibaUzenet("A partnernek nincs e-mail címe, a PDF nem került elküldésre!");
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("A PDF küldése nem sikerült!\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Készpénzes bizonylatnál megnyitja a pénztári befizetést (pénztárbizonylat) a végösszeggel.
        /// </summary>
        internal static void SzamlahozPenztarKezelese(AbsztraktSzamla szamla)
        {
            // Only Szamla objects paid in cash open the cash-desk dialog; other document types and
            // payment methods return without doing anything.
            Szamla sz = szamla as Szamla;
            if (sz == null || sz.FizetesiMod != FizetesiMod.Keszpenz)
                return;
            SzamlaLezarasa lezarasa = new SzamlaLezarasa(sz, true);
            lezarasa.ShowDialog();
        }

        #endregion

        #region ablak eseményei

        private void OsszegekFrissitese()
        {
            // Sums the lines' net, VAT and gross totals, then applies the whole-document discount
            // as a multiplier.
            double netto = lstSzamlaTetelek.Sum(t => t.NettoErtekOsszesen);
            double afa = lstSzamlaTetelek.Sum(t => t.AfaErtekOsszesen);
            double brutto = lstSzamlaTetelek.Sum(t => t.BruttoErtekOsszesen);
            double kedvezmeny;
            // Unparsable discount text counts as zero percent.
            if (!double.TryParse(txbSzKedvezmenyTeljesSzamlara.Text, out kedvezmeny))
                kedvezmeny = 0;
            // Example: gross 10000 with a 10 percent discount gives multiplier 0.9 and 9000,
            // rounded to the currency's decimal places (0 when the currency is null).
            double szorzo = (100 - kedvezmeny) / 100;
            int tizedes = penznem != null ? penznem.Tizedesjegy : 0;
            txbSzNettoOsszeg.Text = Math.Round(netto * szorzo, tizedes).ToString();
            txbSzAfaOsszeg.Text = Math.Round(afa * szorzo, tizedes).ToString();
            txbSzBruttoOsszeg.Text = Math.Round(brutto * szorzo, tizedes).ToString();
            lblTetelekSzama.Text = lstSzamlaTetelek.Count + " tétel";
        }

        private void TermekSzuroFrontOnSingleItemFound()
        {
            // The search text is cleared so the next barcode scan starts in an empty box.
            termekekKereseseGp1.txbSzabadSzavasKereso.Text = "";
            // With a barcode reader enabled the found product is added at once with quantity 1;
            // otherwise focus moves to the quantity box for manual entry.
            if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.VonalkodLeolvaso)
            {
                txbMennyiseg.Text = "1";
                BtnFelveszClick(this, EventArgs.Empty);
            }
            else
            {
                txbMennyiseg.Select();
            }
        }

        /// <summary>
        /// A keresőben kijelölt terméket veszi fel a megadott mennyiséggel és tételkedvezménnyel.
        /// </summary>
        protected virtual void BtnFelveszClick(object sender, EventArgs e)
        {
            try
            {
                Termek termek = termekDgw.GetKijeloltTermek();
                if (termek == null)
                {
                    MainWindow.HibaUzenet("Válasszon ki egy terméket!");
                    return;
                }
                // Negative quantities pass the filter (returns or corrections); only zero is
                // rejected.
                double mennyiseg = Convert.ToDouble(MainWindow.JustDoublePositiveAndNegative(txbMennyiseg.Text));
                if (mennyiseg == 0)
                {
                    MainWindow.HibaUzenet("A mennyiség nem lehet nulla!");
                    return;
                }
                // An empty discount box means no item discount; the filter keeps only positive
                // numeric text.
                double kedvezmeny = txbTetelKedvezmeny.Text == "" ? 0 : Convert.ToDouble(MainWindow.JustDoublePositive(txbTetelKedvezmeny.Text));
                SzamlaTetel tetel = new SzamlaTetel(termek, mennyiseg, penznem);
                // The discount percentage is set only when non-zero, leaving the item's own
                // default otherwise.
                if (kedvezmeny != 0)
                    tetel.KedvezmenySzazalek = kedvezmeny;
                // Items entered by hand go through the stock check, may merge with identical lines
                // and are selected in the grid.
                hozzaad(tetel, false, false, true);
                // Quantity and discount are reset and focus returns to the search box, ready for
                // the next product.
                txbMennyiseg.Text = "1";
                txbTetelKedvezmeny.Text = "0";
                termekekKereseseGp1.txbSzabadSzavasKereso.Select();
            }
            catch (Exception ex)
            {
                // Conversion errors from odd input land here as a message; no item is added.
                MainWindow.HibaUzenet("A tétel felvétele nem sikerült!\n" + ex.Message);
            }
        }

        private void DgwSzamlaCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SzamlaTetel tetel = GetSelectedSzamlaTetel();
            if (tetel == null)
                return;
            // The quantity dialog edits the selected item in place; without a warehouse it
            // receives 0 as the available stock.
            ujSzamlaSzamlaTermekekMennyisegModositasa modositas = new ujSzamlaSzamlaTermekekMennyisegModositasa(penznem, tetel, true, _raktar != null ? tetel.Tetel.GetKeszlet(_raktar) : 0);
            modositas.ShowDialog();
            // The grid and totals are refreshed explicitly because editing an item's properties
            // does not change the list itself.
            dgwSzamla.Refresh();
            OsszegekFrissitese();
        }

        private void BtnDgwTorolClick(object sender, EventArgs e)
        {
            SzamlaTetel tetel = GetSelectedSzamlaTetel();
            if (tetel == null)
            {
                MainWindow.HibaUzenet("Válasszon ki érvényes számlatételt!");
                return;
            }
            // Removing the item triggers ListChanged, which recomputes the totals.
            lstSzamlaTetelek.Remove(tetel);
            // A sorszámok a lista sorrendjét követik.
            int i = 1;
            // Example: deleting the second of three lines renumbers the remaining two to 1 and 2.
            foreach (SzamlaTetel t in lstSzamlaTetelek)
                t.Sorszam = i++;
            dgwSzamla.Refresh();
        }

        /// <summary>
        /// Szöveg hozzáfűzése a számla megjegyzéséhez (a számla felépítése előtt kell hívni).
        /// </summary>
        protected void addSzamlaMegjegyzes(string megjegyzes)
        {
            // Text is appended as given, with no separator, so callers must supply their own
            // spacing or line breaks.
            extraMegjegyzes += megjegyzes;
        }

        private void BtnMegjegyzesClick(object sender, EventArgs e)
        {
            ujSzamlaExtraMegjegyzesek megjegyzesek = new ujSzamlaExtraMegjegyzesek();
            // Text from the notes dialog is appended to earlier notes, not replacing them.
            if (megjegyzesek.ShowDialog() == DialogResult.OK)
                extraMegjegyzes += megjegyzesek.actExtraMegjegyzes;
        }

        private void BtnTetelmegjegyzesClick(object sender, EventArgs e)
        {
            // The note dialog opens only when there is at least one item.
            if (lstSzamlaTetelek.Count == 0)
                return;
            // The dialog receives the live list, so its changes show after the grid refresh.
            SzamlatetelhezMegjegyzestHozzaad tetelMegjegyzes = new SzamlatetelhezMegjegyzestHozzaad(lstSzamlaTetelek, false);
            tetelMegjegyzes.ShowDialog();
            dgwSzamla.Refresh();
        }

        private void BtnTulajdonsagokClick(object sender, EventArgs e)
        {
            SzamlaEgyeniTulajdonsagok tulajdonsagok = new SzamlaEgyeniTulajdonsagok(_egyeniSzamlaTulajdonsagok);
            // Cancelling the dialog keeps the previous properties.
            if (tulajdonsagok.ShowDialog() == DialogResult.OK)
                _egyeniSzamlaTulajdonsagok = tulajdonsagok.GetTulajdonsagok();
        }

        /// <summary>
        /// A fejléc adatai (partner, fizetési mód, dátumok, pénznem, üzlet) módosíthatók.
        /// </summary>
        private void BtnFizModChangeAlapClick(object sender, EventArgs e)
        {
            // The dialog receives every header value plus the document type and warehouse; nothing
            // changes unless it returns OK.
            ujSzamlaAbstractTermekekFizModChange valtas = new ujSzamlaAbstractTermekekFizModChange(partner, _uzletAdatok, fizHat, kelt, TeljHat, fizetesModja, penznem, SzamlaType, _raktar);
            if (valtas.ShowDialog() != DialogResult.OK)
                return;
            // Partner, due date, issue and completion dates, payment method and shop data are all
            // taken over together.
            partner = valtas.Partner;
            fizHat = valtas.FizetesiHatarido;
            kelt = valtas.Kelt;
            TeljHat = valtas.Teljesites;
            fizetesModja = valtas.FizetesiMod;
            _uzletAdatok = valtas.Uzletadatok;
            // A different currency converts every existing line, so the list stays in a single
            // currency as hozzaad expects.
            if (valtas.Penznem != null && !valtas.Penznem.Equals(penznem))
            {
                penznem = valtas.Penznem;
                foreach (SzamlaTetel tetel in lstSzamlaTetelek)
                    tetel.SetPenznem(penznem);
                dgwSzamla.Refresh();
            }
            // Totals are recomputed even when the currency did not change, since the new currency
            // may round to a different number of decimals.
            OsszegekFrissitese();
        }

        /// <summary>
        /// A kijelölt tétel ÁFA-ját nulla kulcsra állítja.
        /// </summary>
        private void BtnAfatartalomNullazasaClick(object sender, EventArgs e)
        {
            SzamlaTetel tetel = GetSelectedSzamlaTetel();
            if (tetel == null)
            {
                MainWindow.HibaUzenet("Válasszon ki érvényes számlatételt!");
                return;
            }
            // The first stored zero-rate VAT key is used; when none exists, a locally built
            // zero-rate key is assigned instead.
            Afakulcs nulla = Adattar.GetAfaKulcsok().FirstOrDefault(a => a.Mertek == 0) ?? new Afakulcs(-1, "nulla", 0, 1);
            // Only the selected line changes; the grid and totals are refreshed by hand because
            // ListChanged does not fire for property edits.
            tetel.Afa = nulla;
            dgwSzamla.Refresh();
            OsszegekFrissitese();
        }

        /// <summary>
        /// Tételek beolvasása szövegfájlból (adatgyűjtő): soronként azonosító (vonalkód, cikkszám)
        /// és mennyiség, pontosvesszővel vagy tabulátorral elválasztva.
        /// </summary>
        private void BtnTetelekBeolvasasaClick(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            List<string> hibasak = new List<string>();
            // The whole file is read at once; blank lines are skipped.
            foreach (string sor in File.ReadAllLines(ofd.FileName))
            {
                if (sor.Trim() == "")
                    continue;
                // Example: "5991234567890;3" gives identifier 5991234567890 and quantity 3; a line
                // holding only an identifier gets quantity 1.
                string[] reszek = sor.Split(';', '\t');
                double mennyiseg = 1;
                // A failed TryParse leaves the quantity at 0, so it is set back to 1.
                if (reszek.Length > 1 && !double.TryParse(reszek[1].Trim(), out mennyiseg))
                    mennyiseg = 1;
                Termek termek = null;
                // Lookup exceptions are swallowed and treated like a missing product, so one bad
                // line does not stop the import.
                try
                {
                    termek = Adattar.GetTermekByInputString(reszek[0].Trim());
                }
                catch (Exception)
                {
                }
                if (termek == null)
                {
                    // Identifiers that are not found are collected and reported together in one
                    // message after the loop.
                    hibasak.Add(reszek[0]);
                    continue;
                }
                // Imported lines go through the stock check, so a short item can open a
                // confirmation for each line.
                hozzaad(new SzamlaTetel(termek, mennyiseg, penznem), false, false, false);
            }
            if (hibasak.Count > 0)
                MainWindow.HibaUzenet("Nem található termék:\n" + string.Join("\n", hibasak));
        }

        private void BtnSzolgaltatasFelveteleClick(object sender, EventArgs e)
        {
            ujSzamlaSzolgaltatasFelvetele szolgaltatasFelvetele = new ujSzamlaSzolgaltatasFelvetele();
            // A service is added with quantity 1, without stock checking, without merging, and is
            // selected.
            if (szolgaltatasFelvetele.ShowDialog() == DialogResult.OK && szolgaltatasFelvetele.ujSzolgaltatas != null)
                hozzaad(new SzamlaTetel(szolgaltatasFelvetele.ujSzolgaltatas, 1, penznem), true, true, true);
        }

        private void TxbSzKedvezmenyTeljesSzamlaraTextChanged(object sender, EventArgs e)
        {
            // Assigning the filtered text raises TextChanged again only when it differs, so the
            // recursion stops once the value settles; an empty box becomes "0".
            txbSzKedvezmenyTeljesSzamlara.Text = MainWindow.JustDoublePositive(txbSzKedvezmenyTeljesSzamlara.Text);
            if (txbSzKedvezmenyTeljesSzamlara.Text == "")
                txbSzKedvezmenyTeljesSzamlara.Text = "0";
            OsszegekFrissitese();
        }

        private void BtnSzLezarClick(object sender, EventArgs e)
        {
            // A lezárás közben hívott Close a mentett bizonylat ablakát zárja: nincs rákérdezés.
            _lezarasFolyamatban = true;
            try
            {
                // Derived closing logic runs with the flag set, so a Close call inside it skips
                // the lost-items prompt.
                BtnLezarClick(sender, e);
            }
            finally
            {
                // The flag is reset in finally, so a failed closing does not leave later user
                // closes unprompted.
                _lezarasFolyamatban = false;
            }
        }

        /// <summary>
        /// True only while BtnLezarClick runs from the close button.
        /// </summary>
        private bool _lezarasFolyamatban;

        private void BtnNyomtatasiElonezetAlapClick(object sender, EventArgs e)
        {
            BtnNyomtatasiElonezetClick(sender, e);
        }

        private void BtnMegseClick(object sender, EventArgs e)
        {
            // Closing from the cancel button still goes through the FormClosing confirmation
            // below.
            Close();
        }

        /// <summary>
        /// Tételekkel teli ablak felhasználói bezárásakor megerősítést kér.
        /// </summary>
        private void UjSzamlaAbstractTermekekFormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only if no derived form cleared closereason, no closing is
            // running, the user started the close, and there is at least one item.
            if (closereason == CloseReason.UserClosing && !_lezarasFolyamatban && e.CloseReason == CloseReason.UserClosing && lstSzamlaTetelek.Count > 0)
            {
                // Declining cancels the close, so the FormClosed handler that ends document
                // writing does not run.
                if (!MainWindow.Biztosan("Biztosan bezárja a bizonylatot? A felvett tételek elvesznek."))
                    e.Cancel = true;
            }
        }

        #endregion
    }
}
