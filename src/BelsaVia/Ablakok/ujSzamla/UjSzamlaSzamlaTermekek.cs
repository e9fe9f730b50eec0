/*
 * Builds the product-entry window for a new invoice on top of the shared abstract product form. It
 * can preload reserved items, saved drafts and advance invoices into the item list. The
 * constructor adds the invoice-only controls, which are the save button, the extra buttons, the
 * print-type radio buttons and the later-delivery box, but only when the invoice type is szamla.
 * The form can save the list as a draft: the first save creates it, and later saves update that
 * same record. It can also finalise the invoice, after which it deletes the drafts marked for
 * discarding. While reserved items are in use, a one-second timer counts how long the reservation
 * lock has been held and closes the window when the user's lock time runs out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Ablakok.EgyebMuveletek;

namespace BelsaVia.Ablakok.ujSzamla
{
    class UjSzamlaSzamlaTermekek : UjSzamlaAbstractTermekek
    {
        /// <summary>
        /// Created only for the szamla invoice type; for other types it stays null, so its click
        /// path cannot be reached.
        /// </summary>
        protected Button SzamlaMentese = null;
        internal readonly RadioButton _rbA4EsNyomtatas = null;
        internal readonly RadioButton _rbBlokkNyomtatas = null;
        internal readonly RadioButton _rbEgyszerusitettNyomtatas = null;
        /// <summary>
        /// Drafts to delete once the invoice is saved or closed. It is cleared after a successful
        /// delete, so a second call does nothing.
        /// </summary>
        readonly List<SzamlaMentes> _eldobandoSzamlamentesek = new List<SzamlaMentes>();
        /// <summary>
        /// The advance invoices whose total is deducted as one negative item; this is passed on
        /// when the invoice is closed.
        /// </summary>
        protected readonly List<AbsztraktSzamla> _elolegSzamlak;
        /// <summary>
        /// Null unless the invoice type is szamla. SzamlatElkeszit guards against that, while the
        /// draft-save path only runs from a button created in the same branch.
        /// </summary>
        protected CheckBox _ckbUzletbenMarad = null;
        /// <summary>
        /// The draft this window writes to. It is set either by merging loaded drafts or by the
        /// first save, and later saves modify it instead of creating a new draft.
        /// </summary>
        SzamlaMentes _mentettSzamla = null;
        protected Button btnEllenorzes;
        /// <summary>
        /// Seconds the reservation lock has been held so far; it starts from the value the caller
        /// passes in.
        /// </summary>
        int _seconds;
        /// <summary>
        /// Set by SzamlaMentesMentese and read right after it, so that drafts are discarded only
        /// after a successful save.
        /// </summary>
        bool _mentesSikerult;

        readonly Timer _timer1 = new Timer();

        public UjSzamlaSzamlaTermekek() : base() { }

        public UjSzamlaSzamlaTermekek(Partner partnerI, DateTime keltI, DateTime teljHatI, DateTime fizHatI, FizetesiMod fizModI, Penznem penznemI,
                                      Szamlatipus szamlaTypeI, string elozoSzamlaSorszamaI, List<SzamlaTetel> felhasznalandoFoglalasokI, List<SzamlaTetel> eldobandoFoglalasokI,
                                      List<SzamlaMentes> felhasznalandoSzamlamentes, List<SzamlaMentes> eldobandoSzamlamentesek, int seconds, SzamlaNyelv nyelv,
                                      List<AbsztraktSzamla> elolegSzamlak, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partnerI, keltI, teljHatI, fizHatI, fizModI, penznemI, szamlaTypeI, elozoSzamlaSorszamaI, nyelv, uzletAdatok, raktar)
        {
            btnNyomtatasiElonezet.Visible = true;
            szolgaltatasokGroupBoxVisible(true);
            nyomtatasiPeldanyszamGroupBoxVisible(true);

            cbxSzNyomtatasArakkal.Visible = false;

            ckbForditottAfa.Visible = true;
            btnTetelmegjegyzes.Visible = true;

            this._seconds = seconds;
            // Every incoming list is replaced by an empty one when null, so the Count checks and
            // foreach loops below need no null tests.
            felhasznalandoSzamlamentes = felhasznalandoSzamlamentes ?? new List<SzamlaMentes>();
            this.felhasznalandoFoglalasok = felhasznalandoFoglalasokI ?? new List<SzamlaTetel>();
            this.eldobandoFoglalasok = eldobandoFoglalasokI ?? new List<SzamlaTetel>();
            this._eldobandoSzamlamentesek = eldobandoSzamlamentesek ?? new List<SzamlaMentes>();

            _rbA4EsNyomtatas = new RadioButton();
            _gpNyomtatasiAdatok.Controls.Add(_rbA4EsNyomtatas);
            _rbA4EsNyomtatas.Location = new Point(5, 13);
            _rbA4EsNyomtatas.Text = @"A4-es nyomtatás";
            _rbA4EsNyomtatas.Font = new Font(@"Microsoft Sans Serif", 8F);

            _rbBlokkNyomtatas = new RadioButton();
            _gpNyomtatasiAdatok.Controls.Add(_rbBlokkNyomtatas);
            _rbBlokkNyomtatas.Location = new Point(5, 32);
            _rbBlokkNyomtatas.Text = @"Blokk nyomtatás";
            _rbBlokkNyomtatas.Font = new Font(@"Microsoft Sans Serif", 8F);
            _rbBlokkNyomtatas.BringToFront();

            // The draft-save, strict-receipt and warranty buttons, the simplified-print option and
            // the later-delivery box exist only for this invoice type.
            if (SzamlaType == Szamlatipus.szamla)
            {
                SzamlaMentese = new Button();
                SzamlaMentese.Height = 23;
                SzamlaMentese.Width = 125;
                SzamlaMentese.Text = @"Számla mentése";
                SzamlaMentese.Location = new Point(767, 32);
                SzamlaMentese.Click += szamlaMentese_Click;
                pnBottom.Controls.Add(SzamlaMentese);

                Button btnSzigoroSzamlaBizonylatKibocsatas = new Button();
                btnSzigoroSzamlaBizonylatKibocsatas.Height = 23;
                btnSzigoroSzamlaBizonylatKibocsatas.Width = 125;
                btnSzigoroSzamlaBizonylatKibocsatas.Text = @"Szigorú sz. biz.";
                btnSzigoroSzamlaBizonylatKibocsatas.Location = new Point(767, 82);
                btnSzigoroSzamlaBizonylatKibocsatas.Click += ButtonSzamlatetelEgyeniMegjegyzesClick;
                pnBottom.Controls.Add(btnSzigoroSzamlaBizonylatKibocsatas);

                Button btnGarancia = new Button();
                btnGarancia.Height = 23;
                btnGarancia.Width = 125;
                btnGarancia.Text = @"Garancia kiterjesztés";
                btnGarancia.Location = new Point(767, 107);
                btnGarancia.Click += GaranciaKiterjesztésClick;
                pnBottom.Controls.Add(btnGarancia);

                _rbEgyszerusitettNyomtatas = new RadioButton();
                _gpNyomtatasiAdatok.Controls.Add(_rbEgyszerusitettNyomtatas);
                _rbEgyszerusitettNyomtatas.Location = new Point(5, 51);
                _rbEgyszerusitettNyomtatas.Text = @"Egyszerűsített nyomtatás";
                _rbEgyszerusitettNyomtatas.Font = new Font(@"Microsoft Sans Serif", 8F);
                _rbEgyszerusitettNyomtatas.BringToFront();
                // Only the blokk and simplified buttons are wired. Checking A4 unchecks one of
                // them within the group, which still raises that button's CheckedChanged event.
                _rbEgyszerusitettNyomtatas.CheckedChanged += SetMasodlagosSzamlakep;
                _rbBlokkNyomtatas.CheckedChanged += SetMasodlagosSzamlakep;

                // With Felhdontiel the user's own setting picks the print radio button. Any other
                // store value is applied directly, and a value not handled in the switch leaves
                // all three unchecked.
                if (uzletAdatok.nyomtatasTipus == NyomtatasTipus.Felhdontiel)
                {
                    _rbA4EsNyomtatas.Checked = (MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtatasa ==
                                                NyomtatasTipus.A4es);
                    _rbBlokkNyomtatas.Checked = (MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtatasa ==
                                                 NyomtatasTipus.BlokkNyomtatas);
                    _rbEgyszerusitettNyomtatas.Checked = (MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtatasa ==
                                                          NyomtatasTipus.Egyszerusitett);
                }
                else
                {
                    switch (uzletAdatok.nyomtatasTipus)
                    {
                        case NyomtatasTipus.A4es:
                            _rbA4EsNyomtatas.Checked = true;
                            break;
                        case NyomtatasTipus.BlokkNyomtatas:
                            _rbBlokkNyomtatas.Checked = true;
                            break;
                        case NyomtatasTipus.Egyszerusitett:
                            _rbEgyszerusitettNyomtatas.Checked = true;
                            break;
                    }
                }

                _ckbUzletbenMarad = new CheckBox();
                pnBottom.Controls.Add(_ckbUzletbenMarad);
                _ckbUzletbenMarad.Location = new Point(917, 15);
                _ckbUzletbenMarad.AutoSize = true;
                _ckbUzletbenMarad.TextAlign = ContentAlignment.BottomLeft;
                _ckbUzletbenMarad.Text = @"Későbbi kiszállítás";
                _ckbUzletbenMarad.BringToFront();

                RbSzamlatetelSzamlaNyomtatas.Visible = true;
                RbSzamlatetelSzamlaNyomtatas2.Visible = true;

                // This runs after the radio buttons are set, so a preselected simplified print is
                // switched back to A4 when the payment method is not cash.
                FizetesiModAlapjanNyomtatastAllit();
                SzamlaMenteseketBetolt(nyelv, felhasznalandoSzamlamentes);
                _btnTulajdonsagok.Visible = true;
            }

            // With reserved items, 5 seconds are added to the elapsed count before the timer
            // starts. For example, 100 passed in becomes 105, and with a 10-minute lock the window
            // closes after 495 further ticks.
            if (felhasznalandoFoglalasok.Count > 0)
            {
                this._seconds = seconds + 5;
                szamlatetelekbolFeltolt(felhasznalandoFoglalasok);
                _timer1.Tick += timer1_Tick;
                _timer1.Interval = 1000;
                _timer1.Start();
                // The timer is stopped on close only when it was started here.
                FormClosed += ujSzamlaSzamlaTermekek_FormClosed;
            }

            // The field must be assigned before ElolegSzamlakatBetolt, because that method tests
            // the field rather than its parameter.
            this._elolegSzamlak = elolegSzamlak;
            ElolegSzamlakatBetolt(elolegSzamlak);

            SetPeldanyszamok(Szamlatipus.szamla);

            Text = @"SZÁMLA";

            this.Disposed += ujSzamlaSzamlaTermekek_Disposed;

            btnFizModChange.Click += BtnFizModChangeClick;
        }

        /// <summary>
        /// Chains to the main constructor and sets the extra note only afterwards, so everything
        /// the main constructor loads is built before the note exists.
        /// </summary>
        public UjSzamlaSzamlaTermekek(Partner partnerI, DateTime keltI, DateTime teljHatI, DateTime fizHatI, FizetesiMod fizModI, Penznem penznemI,
                                      Szamlatipus szamlaTypeI, string elozoSzamlaSorszamaI, List<SzamlaTetel> felhasznalandoFoglalasokI,
                                      List<SzamlaTetel> eldobandoFoglalasokI, List<SzamlaMentes> felhasznalandoSzamlamentes, List<SzamlaMentes> eldobandoSzamlamentesek, int seconds,
                                      SzamlaNyelv nyelv, List<AbsztraktSzamla> elolegSzamlak, string ExtraMegjegyzes, UzletAdatok uzletAdatok, Raktar raktar)
            : this(partnerI, keltI, teljHatI, fizHatI, fizModI, penznemI, szamlaTypeI, elozoSzamlaSorszamaI, felhasznalandoFoglalasokI, eldobandoFoglalasokI, felhasznalandoSzamlamentes,
                   eldobandoSzamlamentesek, seconds, nyelv, elolegSzamlak, uzletAdatok, raktar) { extraMegjegyzes = ExtraMegjegyzes; }

        /// <summary>
        /// Adds the items of each draft to the list, then merges the drafts into one saved draft.
        /// It uses the current dates, payment method and currency for this, so later saves and
        /// closing reuse that draft.
        /// </summary>
        void SzamlaMenteseketBetolt(SzamlaNyelv nyelv, List<SzamlaMentes> felhasznalandoSzamlamentes)
        {
            if (felhasznalandoSzamlamentes.Count <= 0) return;
            foreach (SzamlaMentes item in felhasznalandoSzamlamentes) szamlatetelekbolFeltolt(item.Tetelek);

            _mentettSzamla = Adattar.SzamlamenteseketEgyesit(felhasznalandoSzamlamentes, lstSzamlaTetelek, TeljHat, fizHat, fizetesModja, penznem, nyelv, MainWindow.CurrentApp.Raktar,
                                                             ckbForditottAfa.Checked);
        }

        /// <summary>
        /// Adds a single negative gross item equal to the combined advance total, with its VAT
        /// taken from the first item of the first advance. For example, advances of 10000 and 5000
        /// in the invoice's own currency give one item of -15000.
        /// </summary>
        void ElolegSzamlakatBetolt(List<AbsztraktSzamla> elolegSzamlak)
        {
            if (_elolegSzamlak != null && _elolegSzamlak.Count > 0)
            {
                double elolegSzumma = elolegSzamlak.Sum(absztraktSzamla => absztraktSzamla.TeljesOsszeg);

                SzamlaTetel szamlaTetel = new SzamlaTetel(Termek.Eloleg, 1, penznem)
                    {Afa = elolegSzamlak[0].Tetelek[0].Afa};
                double elolegSzumma2 = 0;
                // Advances in another currency are converted to forint at their own rate, then to
                // this invoice's currency.
                if (elolegSzamlak.Any(absztraktSzamla => !absztraktSzamla.Penznem.Equals(penznem)))
                {
                    elolegSzumma2 = Penznem.PenztAtvalt(-elolegSzamlak.Sum(absztraktSzamla => Penznem.PenztAtvalt(absztraktSzamla.TeljesOsszeg, absztraktSzamla.Penznem, false)), penznem, true);
                }
                else
                {
                    elolegSzumma2 = -elolegSzumma;
                }

                szamlaTetel.SetBruttoAr(elolegSzumma2);
                hozzaad(szamlaTetel, false, false, false);
            }
        }

        /// <summary>
        /// The second item-print layout is allowed only with A4 printing. If it is selected when
        /// blokk or simplified printing becomes active, the selection falls back to the first
        /// layout.
        /// </summary>
        void SetMasodlagosSzamlakep(object sender, EventArgs e)
        {
            bool abraNyomtathato = !_rbBlokkNyomtatas.Checked && !_rbEgyszerusitettNyomtatas.Checked;
            RbSzamlatetelSzamlaNyomtatas2.Enabled = abraNyomtathato;
            if (RbSzamlatetelSzamlaNyomtatas2.Checked && !abraNyomtathato)
            {
                RbSzamlatetelSzamlaNyomtatas2.Checked = false;
                RbSzamlatetelSzamlaNyomtatas.Checked = true;
            }
        }

        void BtnFizModChangeClick(object sender, EventArgs e) { FizetesiModAlapjanNyomtatastAllit(); }

        /// <summary>
        /// Simplified printing is allowed only for cash payment. The null check covers invoice
        /// types where that radio button was never created.
        /// </summary>
        void FizetesiModAlapjanNyomtatastAllit()
        {
            if (_rbEgyszerusitettNyomtatas == null) return;
            _rbEgyszerusitettNyomtatas.Enabled = (fizetesModja == FizetesiMod.Keszpenz);
            if (fizetesModja != FizetesiMod.Keszpenz && _rbEgyszerusitettNyomtatas.Checked)
            {
                _rbEgyszerusitettNyomtatas.Checked = false;
                _rbA4EsNyomtatas.Checked = true;
            }
        }

        /// <summary>
        /// Needs a selected item. On OK, the first two comment entries of that item are copied onto
        /// every item in the list; on cancel, the selected item's comment is reset to an empty one.
        /// </summary>
        void ButtonSzamlatetelEgyeniMegjegyzesClick(object sender, EventArgs e)
        {
            SzamlaTetel item = GetSelectedSzamlaTetel();
            if (item == null)
            {
                MainWindow.HibaUzenet("Válasszon ki érvényesen számlatételt!");
                return;
            }

            SzamlatetelhezMegjegyzestHozzaad egyeniMegjegyzes = new SzamlatetelhezMegjegyzestHozzaad(new List<SzamlaTetel> {item}, false);
            if (egyeniMegjegyzes.ShowDialog() == DialogResult.OK)
            {
                foreach (SzamlaTetel szamlaTetel in lstSzamlaTetelek)
                {
                    szamlaTetel.SzamlatetelMegjegyzes.Megjegyzesek[0] = item.SzamlatetelMegjegyzes.Megjegyzesek[0];
                    szamlaTetel.SzamlatetelMegjegyzes.Megjegyzesek[1] = item.SzamlatetelMegjegyzes.Megjegyzesek[1];
                }
            }
            else
            {
                item.SzamlatetelMegjegyzes = new SzamlatetelMegjegyzes();
            }
        }

        /// <summary>
        /// Prefills the warranty dialog with the selected row's years and percentage and writes
        /// them back only on OK. Any failure, including opening the dialog, is reported instead of
        /// thrown.
        /// </summary>
        void GaranciaKiterjesztésClick(object sender, EventArgs e)
        {
            try
            {
                int rowid = MainWindow.GetSelectedRowId(dgwSzamla);
                if (rowid < 0)
                {
                    MainWindow.HibaUzenet("Először válasszon ki számlatételt, melyhez garancia kiterjesztést rendel!");
                    return;
                }

                // The grid rows are bound to SzamlaTetel objects, so editing this object edits the
                // list item directly.
                SzamlaTetel szamlaTetel = (SzamlaTetel) dgwSzamla.Rows[rowid].DataBoundItem;
                GaranciaKiterjesztes garanciaKiterjesztes = new GaranciaKiterjesztes
                {
                    EvekSzama = szamlaTetel.GarancialisEvekSzama,
                    SzazalekosGarancia = szamlaTetel.SzazalekosGarancia
                };
                if (garanciaKiterjesztes.ShowDialog() == DialogResult.OK)
                {
                    szamlaTetel.GarancialisEvekSzama = garanciaKiterjesztes.EvekSzama;
                    szamlaTetel.SzazalekosGarancia = garanciaKiterjesztes.SzazalekosGarancia;
                }

                // Refreshes even after a cancel; that is harmless, because nothing changed.
                dgwSzamla.Refresh();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A garancia kiterjesztés ablak nem nyitható meg!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation, saves the draft, and discards the marked drafts only if the save
        /// succeeded.
        /// </summary>
        void szamlaMentese_Click(object sender, EventArgs e)
        {
            if (MainWindow.Biztosan("Biztosan menti a bizonylatot?"))
            {
                SzamlaMentesMentese();
                if (_mentesSikerult) szamlaMentesekEldobasa();
            }
        }

        /// <summary>
        /// Deletes each marked draft and then empties the list. If a delete throws, the list is
        /// kept and an error message is shown instead.
        /// </summary>
        protected void szamlaMentesekEldobasa()
        {
            try
            {
                if (_eldobandoSzamlamentesek == null) return;
                foreach (SzamlaMentes szamlaMentes in _eldobandoSzamlamentesek) Adattar.DeleteSzamlaMentes(szamlaMentes);
                _eldobandoSzamlamentesek.Clear();
            }
            catch (Exception)
            {
                MainWindow.HibaUzenet("Az eldobásra jelölt számlamentések eldobásánál hiba lépett fel!");
            }
        }

        /// <summary>
        /// Refuses an empty item list. Otherwise it builds the invoice from the current screen
        /// values and either creates the draft or updates the existing one. A non-numeric discount
        /// text throws inside the try, so the failure message appears and the success flag stays
        /// false.
        /// </summary>
        void SzamlaMentesMentese()
        {
            _mentesSikerult = false;
            if (lstSzamlaTetelek.Count > 0)
            {
                try
                {
                    int peldanyszam = Convert.ToInt32(nudPeldanyszam.Value);
                    double kedvezmeny = Convert.ToDouble(txbSzKedvezmenyTeljesSzamlara.Text);
                    // Reverse VAT changes the items' VAT in place, so the on-screen items keep the
                    // zero rate afterwards.
                    if (ckbForditottAfa.Checked) lstSzamlaTetelek = ForditottAfatAlkalmaz(lstSzamlaTetelek);

                    if (_mentettSzamla == null)
                    {
                        Szamla szamla = szamlaFelepiteseAdatokbol(lstSzamlaTetelek, kedvezmeny, partner, kelt, TeljHat, fizHat, fizetesModja, penznem,
                                                                  extraMegjegyzes, nyelv, ckbForditottAfa.Checked, false,
                                                                  RbSzamlatetelSzamlaNyomtatas.Checked
                                                                      ? SzamlaTetelNyomtatasiTipus.Brutto
                                                                      : SzamlaTetelNyomtatasiTipus.Netto, this._egyeniSzamlaTulajdonsagok, _uzletAdatok,
                                                                  _raktar, _ckbUzletbenMarad.Checked, false, null);
                        _mentettSzamla = (SzamlaMentes) BtnLezarSzamlaElkeszitese(szamla, null, peldanyszam, eldobandoFoglalasok, felhasznalandoFoglalasok, _timer1,
                                                                                  Adattar.LezarTipusok.szamlaMentes, null, null, null, null, false, false, false, false,
                                                                                  NyomtatasTipus.A4es, null, _rbPDFNyomtatas.Checked);
                        // The reservations are now held by the saved draft, so they are cleared to
                        // keep later calls from using them again.
                        felhasznalandoFoglalasok.Clear();
                    }
                    else
                    {
                        SzamlaMentes friss = szamlaFelepiteseAdatokbol(lstSzamlaTetelek, kedvezmeny, partner, kelt, TeljHat, fizHat,
                                                                       fizetesModja, penznem, extraMegjegyzes, nyelv, ckbForditottAfa.Checked, false,
                                                                       SzamlaTetelNyomtatasiTipus.szamla, _egyeniSzamlaTulajdonsagok, _uzletAdatok, _raktar,
                                                                       _ckbUzletbenMarad.Checked, false, null).SzamlabolSzamlaMentestKeszit();
                        // Copying the number and identifier makes ModifySzamlaMentes overwrite the
                        // same stored draft instead of adding a new one.
                        friss.Sorszam = _mentettSzamla.Sorszam;
                        friss.Azonosito = _mentettSzamla.Azonosito;
                        _mentettSzamla = Adattar.ModifySzamlaMentes(friss);
                    }

                    Varakoztatas.end();
                    MainWindow.Sikerult("A számlát elmentettük!");
                    _mentesSikerult = true;
                }
                catch (Exception)
                {
                    MainWindow.HibaUzenet("A számla mentése nem sikerült!");
                }
            }
            else
            {
                MainWindow.HibaUzenet("A számla nem menthető, legalább 1 tételnek szerepelnie kell rajta!");
            }
        }

        void ujSzamlaSzamlaTermekek_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_timer1 != null) _timer1.Stop();
        }

        void ujSzamlaSzamlaTermekek_Disposed(object sender, EventArgs e)
        {
            // Releases the partner's reservation lock when the window is disposed.
            if (felhasznalandoFoglalasok != null) Adattar.foglalasZarolastFelold(partner);
        }

        void szamlatetelekbolFeltolt(IEnumerable<SzamlaTetel> tetelek)
        {
            // Each item goes through the base class's hozzaad, the same path used for items added
            // by hand.
            foreach (SzamlaTetel szamlatetel in tetelek) hozzaad(szamlatetel, true, true, false);
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            _seconds++;
            // The limit is the user's lock time in minutes times 60. The timer is stopped before
            // the modal message, so further ticks cannot stack up while it is shown.
            if (_seconds >= MainWindow.CurrentApp.FelhasznaloiBeallitasok.ZarolasIdoPercben * 60)
            {
                _timer1.Stop();
                MainWindow.HibaUzenet("A foglalások zárolási ideje lejárt!\nAz ablak be fog záródni, indítsa újra a műveltsort!");
                Close();
            }
        }

        /// <summary>
        /// Closes the invoice. It checks for items and a stock-ticket printer, and asks for a tax
        /// number if the partner has none. It then builds and closes the invoice, deletes the
        /// discarded drafts, handles the cash register, and may show the warranty dialog before
        /// closing the window.
        /// </summary>
        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            try
            {
                if (lstSzamlaTetelek.Count > 0)
                {
                    if (ckbRaktarjegyNyomtatasa.Checked && string.IsNullOrEmpty(MainWindow.CurrentApp.FelhasznaloiBeallitasok.GarancialevelNyomtato))
                    {
                        MainWindow.HibaUzenet("Raktárjegy nyomtatása előtt állítsa be a raktárjegy nyomtatót!");
                        return;
                    }

                    // Only a Cancel result aborts. OK with text stores the tax number on the
                    // partner, while OK with empty text, or any other result, continues without
                    // one.
                    if (partner.Adoszam == "")
                    {
                        Adoszambekeres fd = new Adoszambekeres();
                        fd.ShowDialog();
                        if (fd.DialogResult == DialogResult.OK && fd._adoszam.Text != "")
                        {
                            partner.Adoszam = fd._adoszam.Text;
                            Adattar.modifyPartner(partner);
                        }

                        if (fd.DialogResult == DialogResult.Cancel) return;
                    }

                    // The close button is disabled before the long work, so a second click cannot
                    // start a second close.
                    btnSzLezar.Enabled = false;
                    int peldanyszam = Convert.ToInt32(nudPeldanyszam.Value);

                    // Total mass is each item's quantity times its unit weight. For example, 3 ×
                    // 2.5 plus 2 × 1 gives 9.5, written using the current culture's decimal
                    // format. This replaces any existing extra note.
                    decimal tomeg = 0;
                    foreach (var item in lstSzamlaTetelek)
                    {
                        tomeg += (decimal) item.Mennyiseg * item.Tetel.Suly;
                    }
                    if (tomeg > 0)
                    {
                        extraMegjegyzes = "Össztömeg: " + tomeg.ToString() + " kg.";
                    }

                    Szamla szamla = SzamlatElkeszit();

                    // The merged or saved draft is passed along with the reservations, so closing
                    // can use the draft's data and the reservations together.
                    BtnLezarSzamlaElkeszitese(szamla, _mentettSzamla, peldanyszam, eldobandoFoglalasok, felhasznalandoFoglalasok, _timer1, ckbRaktarjegyNyomtatasa.Checked,
                                              Adattar.LezarTipusok.szamla, GetNyomtatasTipus(), _rbPDFNyomtatas.Checked, _elolegSzamlak, _sendPDF.Checked);

                    szamlaMentesekEldobasa();

                    SzamlahozPenztarKezelese(szamla);
                    // Only one warranty dialog is shown for the whole invoice, at the first item
                    // whose gross value is 10000 or more.
                    if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.tizezerfelettjotallas)
                    {
                        foreach (SzamlaTetel tetel in szamla.Tetelek)
                        {
                            if (tetel.BruttoErtek >= 10000d)
                            {
                                JotallasiTetelek jotallasiTetelek = new JotallasiTetelek(szamla);
                                jotallasiTetelek.ShowDialog();
                                break;
                            }
                        }
                    }
                    // Resets the stored close reason before closing, so closing after a successful
                    // finalise is told apart from other closes.
                    closereason = CloseReason.None;
                    Close();
                }
                else
                {
                    MainWindow.HibaUzenet("Üres listával nem lehet lezárni a számlát!");
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Builds the final invoice from the screen. Cash payment adds the partner's cash discount
        /// category to the typed discount, so 5 typed plus 2 gives 7. When the store sets another
        /// currency for invoices, its name is passed along.
        /// </summary>
        protected Szamla SzamlatElkeszit()
        {
            double kedvezmeny = Convert.ToDouble(txbSzKedvezmenyTeljesSzamlara.Text);
            if (ckbForditottAfa.Checked) lstSzamlaTetelek = ForditottAfatAlkalmaz(lstSzamlaTetelek);

            if (fizetesModja == FizetesiMod.Keszpenz) kedvezmeny += partner.KeszpenzesKedvezmenyKategoria;

            string masPenznemNev = null;
            if (Adattar.UzletAdatok.MasPenznemaSzamlan.HasValue)
            {
                Penznem masPenznem = Adattar.GetPenznemByAzon(Adattar.UzletAdatok.MasPenznemaSzamlan.Value);
                masPenznemNev = masPenznem.Nev;
            }

            return szamlaFelepiteseAdatokbol(lstSzamlaTetelek, kedvezmeny, partner, kelt, TeljHat, fizHat, fizetesModja, penznem,
                                                      extraMegjegyzes, nyelv, ckbForditottAfa.Checked, true,
                                                      RbSzamlatetelSzamlaNyomtatas.Checked ? SzamlaTetelNyomtatasiTipus.Brutto : SzamlaTetelNyomtatasiTipus.Netto,
                                                      this._egyeniSzamlaTulajdonsagok, _uzletAdatok, _raktar, _ckbUzletbenMarad != null && _ckbUzletbenMarad.Checked, false, masPenznemNev);
        }

        /// <summary>
        /// Checks A4 first, then blokk, and otherwise returns simplified, including when that radio
        /// button does not exist.
        /// </summary>
        protected NyomtatasTipus GetNyomtatasTipus()
        {
            if (_rbA4EsNyomtatas.Checked)
                return NyomtatasTipus.A4es;
            if (_rbBlokkNyomtatas.Checked)
                return NyomtatasTipus.BlokkNyomtatas;
            return NyomtatasTipus.Egyszerusitett;
        }

        /// <summary>
        /// Gives every item a zero-rate VAT key and returns the same list instance, not a copy.
        /// </summary>
        static BindingList<SzamlaTetel> ForditottAfatAlkalmaz(BindingList<SzamlaTetel> lstSzamlaTetelek)
        {
            Afakulcs afa = new Afakulcs(-1, "nulla", 0, 1);
            foreach (SzamlaTetel szamlaTetel in lstSzamlaTetelek) szamlaTetel.Afa = afa;
            return lstSzamlaTetelek;
        }

        /// <summary>
        /// Builds the preview from a cloned item list, so the preview cannot change the items on
        /// screen. It is not marked for later delivery, and it uses the currently chosen print
        /// type.
        /// </summary>
        protected override void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
            try
            {
                string masPenznemNev = null;
                if (Adattar.UzletAdatok.MasPenznemaSzamlan.HasValue)
                {
                    Penznem masPenznem = Adattar.GetPenznemByAzon(Adattar.UzletAdatok.MasPenznemaSzamlan.Value);
                    masPenznemNev = masPenznem.Nev;
                }

                Szamla szamla = szamlaFelepiteseAdatokbol(SzamlaTetel.CloneSzamlaTetelList(lstSzamlaTetelek), Convert.ToDouble(txbSzKedvezmenyTeljesSzamlara.Text),
                                                          partner, kelt, TeljHat, fizHat, fizetesModja, penznem, extraMegjegyzes, nyelv,
                                                          ckbForditottAfa.Checked, true,
                                                          RbSzamlatetelSzamlaNyomtatas.Checked ? SzamlaTetelNyomtatasiTipus.Brutto : SzamlaTetelNyomtatasiTipus.Netto,
                                                          this._egyeniSzamlaTulajdonsagok, _uzletAdatok, _raktar, false, false, masPenznemNev);
                szamla.NyomtatasTipus = GetNyomtatasTipus();
                Nyomtato.ShowPrintPreviewSzamla(szamla);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Suspends layout on the inherited panels and the form, sets the fixed sizes, then
        /// resumes, so that layout is worked out once after all sizes are in place.
        /// </summary>
        protected void InitializeComponent()
        {
            grpBoxTermekAdatok.SuspendLayout();
            pnTop.SuspendLayout();
            pnBottom.SuspendLayout();
            panel2.SuspendLayout();
            pnFill.SuspendLayout();
            ((ISupportInitialize) nudPeldanyszam).BeginInit();
            _gpNyomtatasiAdatok.SuspendLayout();
            _panelPDFNyomtatas.SuspendLayout();
            this.SuspendLayout();
            pnTop.Size = new Size(1232, 320);
            pnBottom.Size = new Size(1232, 132);
            panel2.Size = new Size(1232, 605);
            pnFill.Size = new Size(1232, 320);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(1232, 605);
            this.Name = "UjSzamlaSzamlaTermekek";
            grpBoxTermekAdatok.ResumeLayout(false);
            grpBoxTermekAdatok.PerformLayout();
            pnTop.ResumeLayout(false);
            pnBottom.ResumeLayout(false);
            pnBottom.PerformLayout();
            panel2.ResumeLayout(false);
            pnFill.ResumeLayout(false);
            ((ISupportInitialize) nudPeldanyszam).EndInit();
            _gpNyomtatasiAdatok.ResumeLayout(false);
            _gpNyomtatasiAdatok.PerformLayout();
            _panelPDFNyomtatas.ResumeLayout(false);
            _panelPDFNyomtatas.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
