/*
 * Runs the first step of creating an invoice: the user filters and picks a partner in the grid,
 * then fills in the header data (shop, warehouse, dates, payment method, currency and rate,
 * language). Control flows from the constructor, which fills the combo boxes and calls
 * BtnClearClick to reach the partner-choosing state, to partnertKivalaszt, which unlocks the
 * header fields, and then to btnTovabb_Click. For a plain invoice, btnTovabb_Click walks through
 * saved invoices, stock reservations and advance invoices before closing with OK. The caller reads
 * the results from the internal fields (Partner, Kelt, FizHat, TeljHat, FizetesModja, Penznem,
 * Nyelv and the keep/discard lists) after the form closes. A Closing handler calls
 * BizonylatIrastBefejez for every result other than OK or Ignore.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok
{
    internal partial class UjSzamlaAbstractSzamla : Form
    {
        /// <summary>
        /// Set once in the typed constructor. It picks the warehouse filter, decides whether
        /// transfer is offered, and chooses what btnTovabb_Click does.
        /// </summary>
        internal readonly Szamlatipus SzamlaType;
        /// <summary>
        /// Filled only by SzamlaMentesekElbiralasa, and only when its dialog returns OK; entries
        /// are appended and never removed in this class.
        /// </summary>
        internal readonly List<SzamlaMentes> EldobandoSzamlaMentesek = new List<SzamlaMentes>();
        internal readonly List<SzamlaMentes> FelhasznalandoSzamlaMentesek = new List<SzamlaMentes>();

        /// <summary>
        /// Mirrors txbSzamlaSorszama on every text change.
        /// </summary>
        internal string ElozoSzamlaSorszama;
        /// <summary>
        /// Kept equal to the due-date picker by its ValueChanged handler and seeded from the picker
        /// in the constructor, because ValueChanged does not fire for the initial value.
        /// </summary>
        internal DateTime FizHat;
        /// <summary>
        /// Written only by the payment-method combo handler.
        /// </summary>
        internal FizetesiMod FizetesModja;
        /// <summary>
        /// Replaced as a whole by FoglalasokElbiralasa with the list the reservation dialog
        /// returns.
        /// </summary>
        internal List<SzamlaTetel> EldobandoFoglalasok = new List<SzamlaTetel>();
        internal DateTime Kelt;
        /// <summary>
        /// Stays null unless the advance-invoice dialog in ElolegFelhasznalasa closes with OK.
        /// </summary>
        internal List<AbsztraktSzamla> KivalasztottElolegek;
        internal string[] Mejgegyzes = new string[4];
        internal string ExtraMegjegyzes = "";
        /// <summary>
        /// Set from the language combo's selected item.
        /// </summary>
        internal SzamlaNyelv Nyelv;
        /// <summary>
        /// Written by GetSelectedPartner, partnertKivalaszt, PartnerFelvetele and t_Tick; most
        /// later steps (overdue check, saved invoices, reservations, advances) read it and do not
        /// check it for null.
        /// </summary>
        internal Partner Partner;
        /// <summary>
        /// Owns the partner grid (DGW) and fills it from the filter controls passed in the
        /// constructor.
        /// </summary>
        protected readonly PartnerSzuroFront PartnerSzuroFront;
        /// <summary>
        /// Null until the currency combo shows a symbol found in _lstPenznemek.
        /// txbPenznemErtek_Validating writes the exchange rate straight into this object.
        /// </summary>
        internal Penznem Penznem;

        /// <summary>
        /// Taken from the reservation dialog in FoglalasokElbiralasa.
        /// </summary>
        internal int Seconds;
        internal List<SzamlaTetel> FelhasznalandoFoglalasok = new List<SzamlaTetel>();
        internal DateTime TeljHat;
        /// <summary>
        /// Maps the check box to the filter key that PartnerSzuroFront uses.
        /// </summary>
        private readonly Dictionary<CheckBox, string> _checkBoxes;
        /// <summary>
        /// Loaded once in the constructor. It feeds the currency combo and the symbol lookup in
        /// getPenznemFromListByNev.
        /// </summary>
        private readonly List<Penznem> _lstPenznemek;
        /// <summary>
        /// Maps each partner filter text box to the filter key that PartnerSzuroFront reads.
        /// </summary>
        private readonly Dictionary<TextBox, string> _textBoxes;
        private readonly Timer _timerForTesting;
        /// <summary>
        /// Set by BtnSzamlakMegtekintéseClick and TargyHoVasarlasoklekerdezese.
        /// BtnTetelekMegtekinteseClick does nothing while it is null.
        /// </summary>
        private List<AbsztraktSzamla> _partnerSzamlai;

        /// <summary>
        /// Builds the controls only. PartnerSzuroFront, the lists and the combo contents are not
        /// set up, so the handlers that reach PartnerSzuroFront need the typed constructor.
        /// </summary>
        public UjSzamlaAbstractSzamla()
        {
            InitializeComponent();
        }

        public UjSzamlaAbstractSzamla(Szamlatipus SzamlaTypeI)
        {
            try
            {
                // When writing documents is not permitted, the form closes itself as soon as it is
                // shown, with Ignore so the caller can tell this apart from a cancel.
                if (!MainWindow.CurrentApp.IsBizonylatIrasEngedelyezett())
                {
                    Shown += (sender, args) =>
                                 {
                                     DialogResult = DialogResult.Ignore;
                                     Close();
                                 };
                }
                // OK and Ignore skip BizonylatIrastBefejez; Cancel from Esc or the Mégse button,
                // and any other result, trigger it.
                Closing += (sender, args) =>
                               {
                                   if (!(DialogResult == DialogResult.OK || DialogResult == DialogResult.Ignore))
                                       MainWindow.CurrentApp.BizonylatIrastBefejez();
                               };
            }
            catch
            {
            }            
      
            InitializeComponent();

            // Shops come from Adattar.uzletnevek through a BindingSource, with Value shown and Key
            // as the value. The default is found by prefix match on the user's AlapUzlet text;
            // when nothing matches, FindString gives -1 and the combo has no selection.
            cbxUzletKivalasztasa.DataSource = new BindingSource(Adattar.uzletnevek, null);
            cbxUzletKivalasztasa.DisplayMember = "Value";
            cbxUzletKivalasztasa.ValueMember = "Key";
            cbxUzletKivalasztasa.SelectedIndex = cbxUzletKivalasztasa.FindString(MainWindow.CurrentApp.User.AlapUzlet.ToString());

            RaktarSzuro raktarSzuro = new RaktarSzuro();
            // Consignment warehouses are listed for every invoice type except szamla; virtual
            // warehouses are always left out.
            raktarSzuro.Bizomanyisat = SzamlaTypeI != Szamlatipus.szamla;
            raktarSzuro.Virtualisat = false;
            _cbxRaktar.DataSource = new BindingSource(Adattar.GetRaktarak(raktarSzuro), null);
            // Selects the app's current warehouse by prefix match, or the first entry (index 0)
            // when it is not in the list.
            _cbxRaktar.SelectedIndex = _cbxRaktar.FindString(MainWindow.CurrentApp.Raktar.ToString()) == -1 ? 0 : _cbxRaktar.FindString(MainWindow.CurrentApp.Raktar.ToString());
            try
            {
                SzamlaType = SzamlaTypeI;
                // Index 0 means all groups; the group names follow in the order Adattar returns
                // them.
                cbPartnerCsoportok.Items.Add("Összes");
                foreach (PartnerCsoport cs in Adattar.getPartnerCsoportok())
                {
                    cbPartnerCsoportok.Items.Add(cs.Nev);
                }
                cbPartnerCsoportok.SelectedIndex = 0;
                _textBoxes = new Dictionary<TextBox, string>
                             {
                                 {txbPartnerNev, "partnerNev"},
                                 {txbPartnerVaros, "varos"},
                                 {txbPartnerIrszam, "irszam"},
                                 {txbPartnerUtcaHazszam, "utcaHazszam"}
                             };
                _checkBoxes = new Dictionary<CheckBox, string>
                             {
                                 {ckbBizKih, "bizomanyi"},
                             };

                // The position and size given here are overridden at 966, where the grid is moved
                // into panelDgw and docked to fill it.
                PartnerSzuroFront = new PartnerSzuroFront(this, new System.Drawing.Point(9, 72), new System.Drawing.Size(846, 209), _textBoxes, _checkBoxes, cbPartnerCsoportok, lblTulcsordulas, null, false, false);

                gpPartnerekSzurese.Controls.Add(PartnerSzuroFront.DGW);
                btnKijeloltekHasznalata.Visible = false;

                // The same list instance backs both the combo and getPenznemFromListByNev, so the
                // rates edited later are the ones in this list.
                _lstPenznemek = Adattar.GetPenznemek();
                cbxSzamlaPenznem.Fill(_lstPenznemek);

                List<SzamlaNyelv> nyelvek = Adattar.GetSzamlaNyelvek();


                // With no invoice language configured, an error is shown and the form closes once
                // shown; the rest of the constructor still runs.
                if (nyelvek.Count <= 0)
                {
                    MainWindow.HibaUzenet("Nincs beallitva számlanyelv!");
                    Shown += (sender, args) => Close();
                }

                cbSzamlaNyelve.Fill(nyelvek);
                // Seeds the date fields because the ValueChanged handlers keep them in sync only
                // after a change.
                Kelt = dtpSzamlaKelt.Value;
                TeljHat = dtpSzamlaTeljesites.Value;
                FizHat = dtpSzamlaFizetesiHatarido.Value;
                PartnerSzuroFront.DGW.Parent = panelDgw;
                PartnerSzuroFront.DGW.Dock = DockStyle.Fill;
                // A double click and the Enter key in the grid both lead to
                // btnKijeloltekHasznalata_Click.
                PartnerSzuroFront.DGW.CellDoubleClick += DGW_CellDoubleClick;
                PartnerSzuroFront.DGW.TabIndex = 2;
                PartnerSzuroFront.DGW.KeyDown += DGW_KeyDown;

                // Transfer is left out here. partnertKivalaszt or PartnerFelvetele add it per
                // partner, and BtnClearClick removes it again.
                fizetesiModotFeltoltAtutalasNelkul(cbxSzamlaFizetesiMod, false);
                lblSzamlaSorszama.Visible = false;
                txbSzamlaSorszama.Visible = false;

                dtpSzamlaFizetesiHatarido.Enabled = false;
                Text = "SZÁMLA";

                btnUjPartnerFelvetele.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.PartnerFelvetele);

                txbPartnerNev.Select();
                // Puts the form into its partner-choosing state; this also sets the payment combo
                // to its first item.
                BtnClearClick(this, null);
            }
            catch (Exception exception)
            {
                // Any failure during setup is reported, and the form closes as soon as it is
                // shown.
                MainWindow.HibaUzenet(exception.Message);
                Shown += (sender, args) => Close();
            }
        }

        internal string SorszamFromTextBox
        {
            get { return txbSzamlaSorszama.Text; }
        }

        /// <summary>
        /// Ez itt csak azért hack-es, mert az FRM-ben nem működött a megfelelő beállítás.
        /// </summary>
        /// <param name="visible">láthatósági állapot</param>
        internal void SetPartnerEddigiVasarlasaiVisible(bool visible)
        {
            _btnSzamlakMegtekintése.Visible = visible;

            _lblEddigiOsszesVasarlas.Visible = visible;
            _lblEddigiOsszesVasarlasErtek.Visible = visible;

            _btnTetelekMegtekintese.Visible = visible;
        }

        /// <summary>
        /// Picks the first partner from an unfiltered query, forces cash payment, runs the
        /// plain-invoice continue step and closes with OK. Any exception, including an empty
        /// partner list, is swallowed and the form stays open.
        /// </summary>
        private void t_Tick(object sender, EventArgs e)
        {
            try
            {
                Partner = Adattar.getPartnerek(new PartnerSzuro(), false)[0];

                partnertKivalaszt(Partner);

                cbxSzamlaFizetesiMod.SelectedItem = FizetesiMod.Keszpenz;

                if (SzamlaType == Szamlatipus.szamla)
                    szamlakeszitesbolTovabblep();

                _timerForTesting.Stop();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ignores p and acts on the grid's current selection.
        /// </summary>
        private void teszteleshezKivalasztEsTovabbLep(Partner p)
        {
            btnKijeloltekHasznalata_Click(this, new EventArgs());
        }

        private void DGW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // After picking the partner with Enter, focus moves to the payment combo so the
                // header can be filled in from the keyboard.
                btnKijeloltekHasznalata_Click(this, new EventArgs());
                cbxSzamlaFizetesiMod.Select();
            }
        }

        /// <summary>
        /// Appends every FizetesiMod value except Osszes, and Atutalas only when atutalassal is
        /// true, in enum order, then selects the first one. Items are not cleared first, so a
        /// second call adds duplicates.
        /// </summary>
        internal static void fizetesiModotFeltoltAtutalasNelkul(ComboBox fizeteisMod, bool atutalassal)
        {
            foreach (FizetesiMod fm in Enum.GetValues(typeof(FizetesiMod)))
            {
                if (fm != FizetesiMod.Osszes)
                {
                    if (fm != FizetesiMod.Atutalas || atutalassal)
                        fizeteisMod.Items.Add(fm);
                }
            }
            fizeteisMod.SelectedIndex = 0;
        }

        private void DGW_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnKijeloltekHasznalata_Click(this, new EventArgs());
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The new-partner and edit buttons are disabled before the lookup, so they stay disabled
        /// even when no row is selected, until BtnClearClick enables them again.
        /// </summary>
        private void btnKijeloltekHasznalata_Click(object sender, EventArgs e)
        {
            btnUjPartnerFelvetele.Enabled = false;
            btnPartnerSzerkesztese.Enabled = false;
            Partner partner = GetSelectedPartner();
            if (partner != null)
                partnertKivalaszt(partner);
        }

        /// <summary>
        /// GetSelectedRowId returns -1 when no row is selected. Otherwise the row's bound Partner
        /// is also stored in the Partner field.
        /// </summary>
        private Partner GetSelectedPartner()
        {
            int selectedPId = MainWindow.GetSelectedRowId(PartnerSzuroFront.DGW);
            if (selectedPId != -1)
            {
                Partner = (Partner)(PartnerSzuroFront.DGW.Rows[selectedPId].DataBoundItem);
                return Partner;
            }
            return null;
        }

        protected virtual void partnertKivalaszt(Partner partner)
        {
            Partner = partner;
            // Runs first, so the due-date picker is enabled from the payment method shown before
            // this partner's transfer option is added.
            PartnerKivalasztasbolTovabblep();
            List<Arkategoria> arkategoriak = Adattar.GetTermekArkategoriaElnevezesek();
            // A positive price category n picks the currency of the (n-1)th category name, so
            // Arkategoria 2 uses the second entry's symbol; 0 or less means HUF. If the symbol is
            // not in the combo, FindStringExact gives -1, the combo is left empty, Penznem becomes
            // null and the continue button is disabled.
            cbxSzamlaPenznem.SelectedIndex = cbxSzamlaPenznem.FindStringExact(partner.Arkategoria > 0 ? arkategoriak[partner.Arkategoria - 1].Penznem.Jel : "HUF");
            txbSzamlaPartner.Text = partner.Partnernev;
            // Product samples never get transfer. For szamlatomboseladas, transfer is added but
            // not preselected. Otherwise selecting it runs
            // cbxSzamlaFizetesiMod_SelectedIndexChanged, which fills the day count from the
            // partner's AtutalasiNapszam.
            if (partner.AtutalassalFizethet && SzamlaType != Szamlatipus.termekminta)
            {
                cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Atutalas);
                if (SzamlaType != Szamlatipus.szamlatomboseladas)
                    cbxSzamlaFizetesiMod.SelectedItem = FizetesiMod.Atutalas;
            }

            // Locks the grid so the chosen partner cannot change until Alaphelyzet resets the
            // form.
            PartnerSzuroFront.DGW.Enabled = false;
            dtpSzamlaTeljesites.Select();
            lejartSzamlakJelzese();
            EddigiVasarlasoklekerdezese(partner);
        }

        /// <summary>
        /// 24.8.6. verzió ez 
        /// partner tárgyhavi vásárlásainak lekérdezése
        /// </summary>
        /// <param name="partner">aktuális vevő</param>
        private void EddigiVasarlasoklekerdezese(Partner partner)
        {
            // Stays 0 when the query throws, so an error shows as "0 Ft" and not as a message.
            int eddigiVasarlasokOsszege = 0;

            try
            {
                eddigiVasarlasokOsszege = Adattar.getPartnerTargyhoVasarlasokOsszege(partner);
            }
            catch
            {
            }

            // Formats with forint decimal places and appends " Ft". The amount is an int, so
            // fractional sums are not shown.
            _lblEddigiOsszesVasarlasErtek.Text = string.Format(FormazasiBeallitasok.GetPenzformat(Penznem.Forint.Tizedesjegy),
                eddigiVasarlasokOsszege) + " Ft";
            _btnSzamlakMegtekintése.Enabled = true;
            _btnTetelekMegtekintese.Enabled = true;
        }

        /// <summary>
        /// metódus ami először lekérdezi az aktuális vevő készpéznemes számláit megadott dátumtól
        /// majd kilistázza azokat és végösszeget számolja a megjelenítéshez         
        /// </summary>
        /// <param name="partner">akutális vevő</param>
        private void TargyHoVasarlasoklekerdezese(Partner partner)
        {
            //aktuális vevő teljesítési számlái lekérdezése          
            SzamlaSzuro szlSzuro = new SzamlaSzuro
            {
                Tipusok = new List<Szamlatipus>
                    {
                        Szamlatipus.szamla,
                        Szamlatipus.helyesbitoszamla,
                        Szamlatipus.sztornoszamla,
                        Szamlatipus.visszaru,
                        Szamlatipus.gyujtoszamla,
                        Szamlatipus.pozitivsztornoszamla
                    },
                FizetesiMod = FizetesiMod.Keszpenz,
                Vevo = partner,
                KeltTol = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)
            };

            _partnerSzamlai = szlSzuro.getSzamlakTargyho(true);

            double osszErtek = 0;
            _partnerSzamlai.ForEach(sz => osszErtek += sz.TeljesOsszeg);

            _lblEddigiOsszesVasarlasErtek.Text = string.Format(FormazasiBeallitasok.GetPenzformat(Penznem.Forint.Tizedesjegy), osszErtek);
            _btnSzamlakMegtekintése.Enabled = true;
            _btnTetelekMegtekintese.Enabled = true;
        }

        private void lejartSzamlakJelzese()
        {
            // Only warns; the selection and the continue step go ahead either way.
            if (Adattar.vanLejartSzamlaja(Partner.Azonosito))
            {
                MainWindow.HibaUzenet("A partnernek lejárt ki nem fizetett számlája van a nyilvántartásban!");
            }
        }

        /// <summary>
        /// Switches the form from choosing a partner to editing the header; BtnClearClick reverses
        /// these settings.
        /// </summary>
        private void PartnerKivalasztasbolTovabblep()
        {
            txbSzamlaNap.Enabled = true;
            dtpSzamlaKelt.Enabled = false;
            dtpSzamlaTeljesites.Enabled = true;
            btnKijeloltekHasznalata.Enabled = false;
            txbPartnerIrszam.Enabled = false;
            txbPartnerNev.Enabled = false;
            txbPartnerUtcaHazszam.Enabled = false;
            txbPartnerVaros.Enabled = false;
            cbxSzamlaFizetesiMod.Enabled = true;
            cbxSzamlaPenznem.Enabled = true;
            btnTovabb.Enabled = true;
            cbSzamlaNyelve.Enabled = true;
            btnKereses.Enabled = false;
            cbPartnerCsoportok.Enabled = false;
            FizetesiMod modja = (FizetesiMod)cbxSzamlaFizetesiMod.SelectedItem;
            // Cash and card need no due date, but only while the payment combo is visible; every
            // other method leaves the due-date picker editable.
            if ((modja == FizetesiMod.Keszpenz || modja == FizetesiMod.Bankkartya) && cbxSzamlaFizetesiMod.Visible)
            {
                dtpSzamlaFizetesiHatarido.Enabled = false;
            }
            else
            {
                dtpSzamlaFizetesiHatarido.Enabled = true;
            }
            // Product samples keep their completion date, day count and payment method fixed.
            if (SzamlaType == Szamlatipus.termekminta)
            {
                dtpSzamlaTeljesites.Enabled = false;
                txbSzamlaNap.Enabled = false;
                cbxSzamlaFizetesiMod.Enabled = false;
            }
            btnTovabb.Focus();
        }

        /// <summary>
        /// Restores the partner-choosing state. Kelt, TeljHat and FizHat keep their current values.
        /// </summary>
        protected virtual void BtnClearClick(object sender, EventArgs e)
        {
            txbSzamlaPartner.Text = "";
            txbSzamlaNap.Enabled = false;
            dtpSzamlaFizetesiHatarido.Enabled = false;
            dtpSzamlaKelt.Enabled = false;
            dtpSzamlaTeljesites.Enabled = false;
            btnTovabb.Enabled = false;
            btnKijeloltekHasznalata.Enabled = true;
            txbPartnerIrszam.Enabled = true;
            txbPartnerNev.Enabled = true;
            txbPartnerUtcaHazszam.Enabled = true;
            txbPartnerVaros.Enabled = true;
            txbPartnerIrszam.Text = "";
            txbPartnerNev.Text = "";
            txbPartnerUtcaHazszam.Text = "";
            txbPartnerVaros.Text = "";
            cbxSzamlaFizetesiMod.Enabled = false;
            cbxSzamlaPenznem.Enabled = false;
            btnUjPartnerFelvetele.Enabled = true;
            btnPartnerSzerkesztese.Enabled = true;
            btnTovabb.Enabled = false;
            PartnerSzuroFront.DGW.Enabled = true;
            cbSzamlaNyelve.Enabled = false;
            btnKereses.Enabled = true;
            cbPartnerCsoportok.Enabled = true;
            txbPenznemErtek.Enabled = false;
            // Resetting to index 0 raises the payment handler, which may also rewrite
            // txbSzamlaNap.
            cbxSzamlaFizetesiMod.SelectedIndex = 0;
            // Removes the transfer item so the next partner gets it only if that partner may pay
            // by transfer.
            if (cbxSzamlaFizetesiMod.Items.Contains(FizetesiMod.Atutalas))
                cbxSzamlaFizetesiMod.Items.Remove(FizetesiMod.Atutalas);
            // txbSzamlaPartner was cleared at the start of this method, so this branch always
            // disables the continue button.
            if (isReady() && txbSzamlaPartner.Text != "")
            {
                btnTovabb.Enabled = true;
            }
            else
            {
                btnTovabb.Enabled = false;
            }

            _lblEddigiOsszesVasarlasErtek.Text = string.Format(FormazasiBeallitasok.GetPenzformat(Penznem.Forint.Tizedesjegy), 0);
            _btnSzamlakMegtekintése.Enabled = false;
            _btnTetelekMegtekintese.Enabled = false;
        }

        /// <summary>
        /// Only entries marked true in the dialog's dictionaries are kept. A result other than OK
        /// adds nothing, and the lists are appended to, not replaced.
        /// </summary>
        private void SzamlaMentesekElbiralasa(List<AbsztraktSzamla> szamlamentesek)
        {
            szamlaMenteseketElbiral sme = new szamlaMenteseketElbiral(Partner, szamlamentesek);
            sme.ShowDialog();
            if (sme.DialogResult == DialogResult.OK)
            {
                foreach (KeyValuePair<SzamlaMentes, bool> szamlaMentes in sme.eldobandok.Where(szamlaMentes => szamlaMentes.Value))
                    EldobandoSzamlaMentesek.Add(szamlaMentes.Key);
                foreach (KeyValuePair<SzamlaMentes, bool> szamlaMentes in sme.felhasznalandok.Where(szamlaMentes => szamlaMentes.Value))
                    FelhasznalandoSzamlaMentesek.Add(szamlaMentes.Key);
            }
        }

        /// <summary>
        /// Takes the dialog's lists and seconds whatever its DialogResult is.
        /// </summary>
        private void FoglalasokElbiralasa(List<KeszletFoglalas> foglalasok)
        {
            ujSzamlaFoglalasokElbiralasa f = new ujSzamlaFoglalasokElbiralasa(foglalasok, Partner);
            f.ShowDialog();
            EldobandoFoglalasok = f.eldobandok;
            FelhasznalandoFoglalasok = f.felhasznalandok;
            Seconds = f.seconds;
        }

        /// <summary>
        /// Returns the partner's reservation-type invoices in the app's current warehouse. Each
        /// item is cast to KeszletFoglalas, so any other AbsztraktSzamla subtype in the result
        /// raises InvalidCastException.
        /// </summary>
        internal static List<KeszletFoglalas> PartnerFoglalasai(Partner partner)
        {
            SzamlaSzuro szuro = new SzamlaSzuro
            {
                Vevo = partner,
                Tipusok = new List<Szamlatipus>
                    {
                        Szamlatipus.foglalas
                    },
                Raktarak = new List<Raktar>()
            };
            szuro.Raktarak.Add(MainWindow.CurrentApp.Raktar);
            List<AbsztraktSzamla> szamlak = szuro.getSzamlak(true);
            List<KeszletFoglalas> foglalasok = new List<KeszletFoglalas>();
            foreach (AbsztraktSzamla foglalas in szamlak)
            {
                foglalasok.Add((KeszletFoglalas)foglalas);
            }
            return foglalasok;
        }

        /// <summary>
        /// The new-partner dialog starts with the typed name. On success, the filter boxes show the
        /// new partner and the form moves to header editing without calling partnertKivalaszt, so
        /// the currency, overdue warning and purchase total are not updated. Transfer is added but
        /// not selected.
        /// </summary>
        private void PartnerFelvetele(object sender, EventArgs e)
        {
            partnerFelvetele pf = new partnerFelvetele();
            pf.txbPartnerNeve.Text = txbPartnerNev.Text;
            pf.ShowDialog();
            if (pf.KrealtPartner != null)
            {
                Partner = pf.KrealtPartner;
                if (Partner.AtutalassalFizethet)
                    cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Atutalas);
                txbPartnerNev.Text = txbSzamlaPartner.Text = Partner.Partnernev;
                txbPartnerIrszam.Text = Partner.Irszam.ToString();
                txbPartnerVaros.Text = Partner.Varos;
                txbPartnerUtcaHazszam.Text = Partner.Utca;
                PartnerKivalasztasbolTovabblep();
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Opens the edit window for the grid's selected row, then refreshes the grid, which
            // may change the rows and their order.
            int r = MainWindow.GetSelectedRowId(PartnerSzuroFront.DGW);
            if (r > -1)
            {
                partnerAdatai pa = new partnerAdatai(null, (Partner)PartnerSzuroFront.DGW.Rows[r].DataBoundItem, PartnerSzuroFront.DGW.getPartnerek());
                pa.ShowDialog();
                PartnerSzuroFront.updateDgw(false);
            }
        }

        private void btnPartnerekKeresese(object sender, EventArgs e)
        {
            PartnerSzuroFront.autoSetSzuroData(true);
        }

        private void btnPartnerSzamlainakMegtekintese_Click(object sender, EventArgs e)
        {
            MainWindow.CurrentApp.MDIShow(typeof (Keresesek.kivalasztottPartnerSzamlai), Partner);
        }

        private void txbPenznemErtek_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The text is cleaned to a positive number, and empty input falls back to the current
            // rate. The result is written into the shared Penznem object. This box is enabled only
            // when a non-forint Penznem is selected, so Penznem is set here.
            txbPenznemErtek.Text = MainWindow.JustDoublePositive(txbPenznemErtek.Text);
            if (String.IsNullOrEmpty(txbPenznemErtek.Text))
                txbPenznemErtek.Text = Penznem.Arfolyam.ToString();
            Penznem.Arfolyam = Convert.ToDouble(txbPenznemErtek.Text);
        }

        /// <summary>
        /// Selects transfer and fills the day count from the partner's AtutalasiNapszam; for
        /// partners who may not pay by transfer it does nothing.
        /// </summary>
        protected void setPartnerAtutalasos(Partner p)
        {
            if (p.AtutalassalFizethet)
            {
                cbxSzamlaFizetesiMod.SelectedItem = FizetesiMod.Atutalas;
                txbSzamlaNap.Text = p.AtutalasiNapszam.ToString();
            }
        }

        private void dtpSzamlaTeljesites_ValueChanged(object sender, EventArgs e)
        {
            TeljHat = dtpSzamlaTeljesites.Value;
        }

        private void dtpSzamlaKelt_ValueChanged(object sender, EventArgs e)
        {
            Kelt = dtpSzamlaKelt.Value;
        }

        private void dtpSzamlaFizetesiHatarido_ValueChanged(object sender, EventArgs e)
        {
            FizHat = dtpSzamlaFizetesiHatarido.Value;
        }

        private void txbSzamlaSorszama_TextChanged(object sender, EventArgs e)
        {
            ElozoSzamlaSorszama = txbSzamlaSorszama.Text;
            // The continue button needs both a sequence number and a chosen partner.
            if (txbSzamlaSorszama.Text != "" && txbSzamlaPartner.Text != "")
                btnTovabb.Enabled = true;
            else
            {
                btnTovabb.Enabled = false;
            }
        }

        /// <summary>
        /// Ready means a payment method and a currency are shown. A return (visszaru) also needs a
        /// non-empty sequence number, for example an empty number with cash and HUF still gives
        /// false.
        /// </summary>
        private bool isReady()
        {
            if ((cbxSzamlaFizetesiMod.Text != "") && (cbxSzamlaPenznem.Text != ""))
            {
                if (SzamlaType == Szamlatipus.visszaru)
                    if (txbSzamlaSorszama.Text == "")
                    {
                        return false;
                    }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The due date is the issue date plus the typed number of days. For example, "8" gives
        /// Kelt + 8 days, and empty text counts as 0, giving Kelt itself. MaxLength 4 caps the
        /// offset at 9999 days. The picker's Value is set (Mono's Text setter takes only the
        /// picker's own display format), and its ValueChanged then updates FizHat.
        /// </summary>
        protected void txbSzamlaNap_TextChanged(object sender, EventArgs e)
        {
            txbSzamlaNap.Text = MainWindow.JustNumber(txbSzamlaNap.Text);
            int days;
            if (txbSzamlaNap.Text == "")
                days = 0;
            else
            {
                days = Convert.ToInt32(MainWindow.JustNumber(txbSzamlaNap.Text));
            }
            DateTime fhatarido = dtpSzamlaKelt.Value;
            fhatarido = fhatarido.AddDays(days);
            dtpSzamlaFizetesiHatarido.Value = fhatarido;
            if (isReady())
            {
                btnTovabb.Enabled = true;
            }
            else
            {
                btnTovabb.Enabled = false;
            }
        }

        /// <summary>
        /// Cash and card (with the combo visible) set the day count to "0". That runs
        /// txbSzamlaNap_TextChanged, which makes the due date equal Kelt. Transfer uses the
        /// partner's AtutalasiNapszam, or "0" with no partner. Other methods leave the day count as
        /// it is.
        /// </summary>
        protected virtual void cbxSzamlaFizetesiMod_SelectedIndexChanged(object sender, EventArgs e)
        {
            FizetesModja = (FizetesiMod)cbxSzamlaFizetesiMod.SelectedItem;
            btnTovabb.Enabled = isReady();
            if ((FizetesModja == FizetesiMod.Keszpenz || FizetesModja == FizetesiMod.Bankkartya) && cbxSzamlaFizetesiMod.Visible)
            {
                dtpSzamlaFizetesiHatarido.Enabled = false;
                txbSzamlaNap.Text = "0";
            }
            else
            {
                dtpSzamlaFizetesiHatarido.Enabled = true;
                if (FizetesModja == FizetesiMod.Atutalas)
                {
                    if (Partner != null)
                        txbSzamlaNap.Text = Partner.AtutalasiNapszam.ToString();
                    else { txbSzamlaNap.Text = "0"; }
                }
            }
        }

        /// <summary>
        /// Matches on the currency symbol (Jel). It returns null when there is no match.
        /// </summary>
        protected Penznem getPenznemFromListByNev(string nev)
        {
            return _lstPenznemek.Find(penz => penz.Jel == nev);
        }

        private void cbxSzamlaPenznem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no matching currency, the rate box is locked and the continue button is
            // disabled until a valid selection.
            Penznem = getPenznemFromListByNev(cbxSzamlaPenznem.Text);
            if (Penznem == null)
            {
                txbPenznemErtek.Enabled = false;
                btnTovabb.Enabled = false;
                return;
            }
            // Shows the stored rate. Only non-forint currencies allow editing it.
            txbPenznemErtek.Text = Penznem.Arfolyam.ToString();
            txbPenznemErtek.Enabled = !Penznem.IsForint;
            if (isReady())
            {
                btnTovabb.Enabled = true;
            }
            else
            {
                btnTovabb.Enabled = false;
            }
        }

        private void CbSzamlaNyelveSelectedIndexChanged(object sender, EventArgs e)
        {
            Nyelv = (SzamlaNyelv)cbSzamlaNyelve.SelectedItem;
        }

        /// <summary>
        /// A plain invoice (szamla) asks for confirmation when the partner name contains "kisker"
        /// in any case and the tax number is empty, then runs the saved-invoice, reservation and
        /// advance steps. A return needs a numeric sequence number. Every other type closes with OK
        /// straight away. An exception, such as a null Partner, is reported and the form stays
        /// open.
        /// </summary>
        internal virtual void btnTovabb_Click(object sender, EventArgs e)
        {
            try
            {
                if (SzamlaType == Szamlatipus.szamla)
                {
                    if ((Partner.Partnernev.ToLower()). Contains("kisker") && Partner.Adoszam == "")
                    {
                        if (!MainWindow.Biztosan("Számlát nem szabad névtelenül kiállítani. Biztosan folytatja?")) 
                        return;
                    }                        
                       
                    
                    szamlakeszitesbolTovabblep();
                }
                else
                     if (SzamlaType == Szamlatipus.visszaru)
                {
                    if (!visszaruKeszitesbolTovabblep())
                        return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                MainWindow.HibaUzenet(exception.Message);
            }
        }

        /// <summary>
        /// Checks only that the text parses as Int32, so "123" passes and "12a" or a number beyond
        /// Int32 range fails; it does not check that the invoice exists.
        /// </summary>
        private bool visszaruKeszitesbolTovabblep()
        {
            if (txbSzamlaSorszama.Text == string.Empty)
            {
                MainWindow.HibaUzenet("A számla sorszáma nem lehet üres!");
                return false;
            }
            try
            {
                Int32.Parse(txbSzamlaSorszama.Text);
            }
            catch
            {
                MainWindow.HibaUzenet("A számla sorszámának létező sorszámot kell megadni!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// A failed saved-invoice query is reported and treated as none, and a failed reservation
        /// query leaves foglalasok null. When both exist, the user chooses which kind to handle,
        /// and only that kind is judged. The advance-invoice step then always runs.
        /// </summary>
        protected bool szamlakeszitesbolTovabblep()
        {
            List<KeszletFoglalas> foglalasok = null;
            List<AbsztraktSzamla> szamlaMentesek = new List<AbsztraktSzamla>();
            try
            {
                SzamlaSzuro szuro = new SzamlaSzuro
                {
                    Vevo = Partner,
                    Tipusok = new List<Szamlatipus>
                    {
                        Szamlatipus.szamlamentes
                    },
                    Raktarak = new List<Raktar>()
                };
                szuro.Raktarak.Add(MainWindow.CurrentApp.Raktar);
                szamlaMentesek = Adattar.GetSzamlak_OLD(szuro, false);
            }
            catch (Exception)
            {
                MainWindow.HibaUzenet("A számlamentések lekérdezése sikertelen!");
            }

            try
            {
                try
                {
                    foglalasok = PartnerFoglalasai(Partner);
                }
                catch (Exception exception)
                {
                    MainWindow.HibaUzenet("A partnerhez tartozó foglalások lekérdezése nem sikerült: " + exception.Message);
                }
            }
            catch (Exception)
            {
                MainWindow.HibaUzenet(
                    "Ennek a vásárlónak aktív foglalásai vannak, melyeket egy másik kasszánál éppen feldolgoznak.\n" +
                    "Lehetõség nyílik a foglalások kezelésére, amint a másik helyen a vásárlóhoz tartozó panelt bezárták,\n" +
                    "de legkésõbb " + MainWindow.CurrentApp.FelhasznaloiBeallitasok.ZarolasIdoPercben +
                    " perc múlva.");

                // Closing from here leaves DialogResult unset, so the Closing handler calls
                // BizonylatIrastBefejez.
                Close();
                return false;
            }
            if ((szamlaMentesek.Count > 0) && (foglalasok != null && foglalasok.Count > 0))
            {
                foglalasokVszamlamentesek fvmn = new foglalasokVszamlamentesek();
                fvmn.ShowDialog();
                if (fvmn.FoglalastKezelMentettSzamlaHelyett)
                {
                    FoglalasokElbiralasa(foglalasok);
                }
                else
                {
                    SzamlaMentesekElbiralasa(szamlaMentesek);
                }
            }
            else if (szamlaMentesek.Count > 0)
            {
                SzamlaMentesekElbiralasa(szamlaMentesek);
            }
            else if (foglalasok != null && foglalasok.Count > 0)
            {
                FoglalasokElbiralasa(foglalasok);
            }
            ElolegFelhasznalasa();

            return true;
        }

        /// <summary>
        /// Megvizsgálja hogy a vevőnek van e előlegszámlája, és ha van akkor megnyitja az ablakot (ElolegFelhasznalas.cs) amikor a felhasználó dönthet 
        /// hogy melyeket szeretné felhasználni a végszámlánál (3-nál több szervezetnél érhető el)
        /// </summary>
        protected void ElolegFelhasznalasa()
        {
            // First looks for open, settled advance invoices. Only when there are none does it
            // look for open unsettled ones, and then only to show a notice. The selection dialog
            // opens only for settled ones.
            SzamlaSzuro szuro = new SzamlaSzuro
            {
                Vevo = Partner,
                CsakLezaratlan = true,
                Tipusok = new List<Szamlatipus>(),
                CsakKiegyenlitett = true
            };

            szuro.Tipusok.Add(Szamlatipus.elolegszamla);

            List<AbsztraktSzamla> listaElolegek = Adattar.GetSzamlak_OLD(szuro, false);
            if (listaElolegek.Count < 1)
            {
                SzamlaSzuro szuro2 = new SzamlaSzuro
                {
                    Vevo = Partner,
                    CsakLezaratlan = true,
                    Tipusok = new List<Szamlatipus>(),
                    CsakKiegyenlitetlen = true
                };
                szuro2.Tipusok.Add(Szamlatipus.elolegszamla);

                List<AbsztraktSzamla> listaElolegek2 = Adattar.GetSzamlak_OLD(szuro2, false);
                if (listaElolegek2.Count > 0)
                    MainWindow.Sikerult("A partnernek kiegyenlítetlen előleg számlája van!");
                return;
            }

            ElolegFelhasznalasa ef = new ElolegFelhasznalasa(listaElolegek);
            ef.ShowDialog();
            if (ef.DialogResult == DialogResult.OK)
            {
                KivalasztottElolegek = ef.KivalasztottElolegek;
            }
        }

        /// <summary>
        /// Uses the grid's selected row, not the Partner field, and opens a map search for that
        /// row's address.
        /// </summary>
        private void BtnTerkepClick(object sender, EventArgs e)
        {
            Partner partner = GetSelectedPartner();
            if (partner != null)
            {
                MainWindow.OpenLink("https://maps.google.com?q=" + partner.CimetKonkatenal());
            }
        }

        /// <summary>
        /// Lists all of the partner's invoices with no type or date filter and keeps them for the
        /// items button.
        /// </summary>
        private void BtnSzamlakMegtekintéseClick(object sender, EventArgs e)
        {
            SzamlaSzuro ss = new SzamlaSzuro();
            ss.Vevo = Partner;
            _partnerSzamlai = ss.getSzamlak();

            SzamlakListazasa sz = new SzamlakListazasa(_partnerSzamlai);
            sz.ShowDialog();

        }

        /// <summary>
        /// Collects the lines of every stored invoice into one list for the viewer.
        /// </summary>
        private void BtnTetelekMegtekinteseClick(object sender, EventArgs e)
        {
            if (_partnerSzamlai == null)
                return;
            List<SzamlaTetel> tetelek = new List<SzamlaTetel>();
            _partnerSzamlai.ForEach(sz => tetelek.AddRange(sz.Tetelek));

            SzamlaTetelek st = new SzamlaTetelek(tetelek.ToList());
            st.ShowDialog();
        }

        /// <summary>
        /// Enter in the name box runs the partner search; the other filter boxes have no such
        /// handler.
        /// </summary>
        private void txbPartnerNev_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                PartnerSzuroFront.autoSetSzuroData(true);
            }
        }

        private void UjSzamlaAbstractSzamla_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+K unlocks the issue date and due date pickers. The form's KeyPreview lets
            // it see the key before the focused control does.
            if (e.KeyCode == Keys.K && e.Modifiers == (Keys.Shift | Keys.Control))
            {
                dtpSzamlaKelt.Enabled = true;
                dtpSzamlaFizetesiHatarido.Enabled = true;
                e.Handled = true;
            }
        }
    }
}
