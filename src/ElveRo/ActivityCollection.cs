/*
 * Drives an invoice-issuing window on top of AssemblyHelper. The constructor adds the print-mode
 * radios and, for the szamla invoice type only, extra buttons and an OEM checkbox. It preloads
 * lines from saved items and surveys and appends one negative line for any advance invoices. The
 * window can store its lines as a survey (currentSurvey), preview a built invoice, or finalize it,
 * after which queued surveys in pendingSurveys are processed and the window closes. A one-second
 * timer, started only when preloaded items exist, counts elapsedSeconds and closes the window once
 * the configured lock time is reached.
 */
namespace ElveRo
{
    using BelsaVia;
    using BelsaVia.Ablakok.EgyebMuveletek;
    using BelsaVia.Ablakok.ujSzamla;
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Szamlak;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using BelsaVia.Properties;

    /// <summary>
    /// Invoice window whose controls the constructor adds and whose overrides of the base
    /// ChangeDatabase and EditForm handlers finalize or preview the invoice.
    /// </summary>
    internal class ActivityCollection : AssemblyHelper
    {
        protected Button editFrontPageButton;
        internal readonly RadioButton a4PrintRadio;
        internal readonly RadioButton receiptPrintRadio;
        internal readonly RadioButton simplifiedPrintRadio;
        protected readonly List<AbsztraktSzamla> advanceInvoices;
        protected CheckBox oemCheckBox;
        /// <summary>
        /// Surveys queued for ProcessPendingSurveys; the main constructor replaces this list with
        /// firstLog, or an empty list if firstLog is null.
        /// </summary>
        private readonly List<DiskSettings> pendingSurveys = new List<DiskSettings>();
        /// <summary>
        /// Null until a survey is stored or loaded; later saves copy its Sorszam and Azonosito so
        /// they update the same record, and finalizing passes it with the invoice.
        /// </summary>
        private DiskSettings currentSurvey;
        /// <summary>
        /// WinForms timer, ticking once a second while preloaded items exist; it is also handed to
        /// the base UpdateMenuItem calls.
        /// </summary>
        private readonly Timer lockTimer = new Timer();
        protected Button additionalButton;
        /// <summary>
        /// Seconds counted by LockTimerTick toward the lock limit; the main constructor seeds it
        /// from nextUrl.
        /// </summary>
        private int elapsedSeconds;

        public ActivityCollection()
        {
        }

        /// <summary>
        /// Main constructor: the order matters, because the print radios must exist before the
        /// print settings are applied, and advanceInvoices must be set before AddAdvanceDeduction
        /// reads it.
        /// </summary>
        public ActivityCollection(Partner previousAddress, DateTime variablePosition, DateTime valuesCache,
            DateTime parentValues, FizetesiMod activeId, Penznem nameHandle, Szamlatipus activeData,
            string pathHeader, List<SzamlaTetel> optionsHandle, List<SzamlaTetel> filterDisposed, List<DiskSettings> lineToken,
            List<DiskSettings> firstLog, int nextUrl, SzamlaNyelv valuesID, List<AbsztraktSzamla> previousPath,
            UzletAdatok urlSet, Raktar nameMap) : base(previousAddress, variablePosition, valuesCache, parentValues,
            activeId, nameHandle, activeData, pathHeader, valuesID, urlSet, nameMap)
        {
            ast.Visible = true;
            base.UpdateMenuItem(true);
            PrintNetwork(true);
            asa.Visible = false;
            asp.Visible = true;
            asr.Visible = true;
            // The null-coalescing defaults here and below let later code read Count without null
            // checks.
            pendingSurveys = firstLog ?? new List<DiskSettings>();
            elapsedSeconds = nextUrl;
            // Only the local parameter is replaced, so LoadSurveys can call Count on it even when
            // the caller passed null.
            lineToken = lineToken ?? new List<DiskSettings>();
            aqw = optionsHandle ?? new List<SzamlaTetel>();
            aqt = filterDisposed ?? new List<SzamlaTetel>();
            this.a4PrintRadio = new RadioButton
            {
                Location = new Point(5, 13),
                Text = BelsaVia.Properties.Resources.A4es_nyomtatás_,
                Font = new Font("Liberation Sans", 8f)
            };
            asv.Controls.Add(this.a4PrintRadio);
            this.receiptPrintRadio = new RadioButton
            {
                Location = new Point(5, 32),
                Text = BelsaVia.Properties.Resources.Blokk_nyomtatás_,
                Font = new Font("Liberation Sans", 8f)
            };
            asv.Controls.Add(this.receiptPrintRadio);
            this.receiptPrintRadio.BringToFront();

            // The edit, comment and warranty buttons, the simplified radio and the OEM checkbox
            // exist only for this invoice type; for any other type those fields stay null, which
            // is why UpdateSimplifiedPrintAvailability and BuildInvoice check for null.
            if (arh == Szamlatipus.szamla)
            {
                this.editFrontPageButton = new Button
                {
                    Height = 23,
                    Width = 125,
                    Text = BelsaVia.Properties.Resources.Előlap_szerkesztése,
                    Location = new Point(767, 32)
                };
                this.editFrontPageButton.Click += EditFrontPageClick;
                asg.Controls.Add(this.editFrontPageButton);

                var button = new Button
                {
                    Height = 23,
                    Width = 125,
                    Text = BelsaVia.Properties.Resources.Számlatételhez_megjegyzést_be,
                    Location = new Point(767, 82)
                };
                button.Click += AddCommentClick;
                asg.Controls.Add(button);

                var button2 = new Button
                {
                    Height = 23,
                    Width = 125,
                    Text = BelsaVia.Properties.Resources.Garancia___felvitele,
                    Location = new Point(767, 107)
                };
                button2.Click += this.WarrantyClick;
                asg.Controls.Add(button2);

                this.simplifiedPrintRadio = new RadioButton
                {
                    Location = new Point(5, 51),
                    Text = BelsaVia.Properties.Resources.Egyszerusített_nyomtatás_,
                    Font = new Font("Liberation Sans", 8f)
                };
                asv.Controls.Add(this.simplifiedPrintRadio);
                this.simplifiedPrintRadio.BringToFront();
                // Handlers are attached before the Checked values below are set, so
                // PrintTypeChanged already runs while the stored print type is applied. The A4
                // radio needs no handler: moving to or from A4 always changes the receipt or
                // simplified radio.
                this.simplifiedPrintRadio.CheckedChanged += this.PrintTypeChanged;
                this.receiptPrintRadio.CheckedChanged += this.PrintTypeChanged;

                // With Felhdontiel, each radio is checked only if the user setting matches it;
                // otherwise the shop's own print type picks one radio, and any other value leaves
                // all three unchecked.
                if (urlSet.nyomtatasTipus == NyomtatasTipus.Felhdontiel)
                {
                    this.a4PrintRadio.Checked = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtatasa == NyomtatasTipus.A4es;
                    this.receiptPrintRadio.Checked = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtatasa == NyomtatasTipus.BlokkNyomtatas;
                    this.simplifiedPrintRadio.Checked = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtatasa == NyomtatasTipus.Egyszerusitett;
                }
                else
                {
                    switch (urlSet.nyomtatasTipus)
                    {
                        case NyomtatasTipus.A4es:
                            this.a4PrintRadio.Checked = true;
                            break;

                        case NyomtatasTipus.BlokkNyomtatas:
                            this.receiptPrintRadio.Checked = true;
                            break;

                        case NyomtatasTipus.Egyszerusitett:
                            this.simplifiedPrintRadio.Checked = true;
                            break;
                    }
                }

                this.oemCheckBox = new CheckBox
                {
                    Location = new Point(917, 15),
                    AutoSize = true,
                    TextAlign = ContentAlignment.BottomLeft,
                    Text = BelsaVia.Properties.Resources.OEM

                };
                asg.Controls.Add(this.oemCheckBox);
                this.oemCheckBox.BringToFront();

                aqj.Visible = true;
                aqk.Visible = true;
                // Runs after the radios are set, so a simplified choice on a non-cash invoice
                // falls back to A4 straight away.
                this.UpdateSimplifiedPrintAvailability();
                this.LoadSurveys(valuesID, lineToken);
                asu.Visible = true;
            }
            // The lock timer only runs when preloaded items exist. Example: with nextUrl 0 the
            // count starts at 5, and with a 10-minute lock (600 seconds) the window closes after
            // 595 ticks.
            if (aqw.Count > 0)
            {
                this.elapsedSeconds = nextUrl + 5;
                this.AddItems(aqw);
                this.lockTimer.Tick += this.LockTimerTick;
                this.lockTimer.Interval = 1000;
                this.lockTimer.Start();
                // Stops the timer when the form closes, so no tick can call Close on a closed
                // form.
                this.FormClosed += this.StopLockTimer;
            }
            // Must come before AddAdvanceDeduction, which returns early when this field is null or
            // empty.
            this.advanceInvoices = previousPath;
            this.AddAdvanceDeduction(previousPath);
            base.UpdateMenuItem(Szamlatipus.szamla);
            base.Text = BelsaVia.Properties.Resources.Számla___kiállítás_KP_mód;
            this.Disposed += this.FormDisposed;
            // Each click on asq re-checks whether simplified printing is still allowed for the
            // current payment mode.
            asq.Click += this.PaymentModeChanged;
        }

        /// <summary>
        /// Same as the main constructor, but afterwards stores urlSet in aqv; finalizing overwrites
        /// aqv when the lines have a positive total weight.
        /// </summary>
        public ActivityCollection(Partner previousAddress, DateTime variablePosition, DateTime valuesCache, DateTime parentValues,
            FizetesiMod activeId, Penznem nameHandle, Szamlatipus activeData, string pathHeader,
            List<SzamlaTetel> optionsHandle, List<SzamlaTetel> filterDisposed, List<DiskSettings> lineToken,
            List<DiskSettings> firstLog, int nextUrl, SzamlaNyelv valuesID, List<AbsztraktSzamla> previousPath,
            string urlSet, UzletAdatok nameMap, Raktar queryToken) : this(previousAddress, variablePosition,
            valuesCache, parentValues, activeId, nameHandle, activeData, pathHeader, optionsHandle,
            filterDisposed, lineToken, firstLog, nextUrl, valuesID, previousPath, nameMap, queryToken)
        {
            aqv = urlSet;
        }

        /// <summary>
        /// Adds the lines of each survey to the grid, then builds currentSurvey from all of them
        /// and the current invoice fields. With an empty list it returns at once and currentSurvey
        /// stays null.
        /// </summary>
        private void LoadSurveys(SzamlaNyelv language, List<DiskSettings> surveys)
        {
            if (surveys.Count <= 0)
            {
                return;
            }
            using (List<DiskSettings>.Enumerator enumerator = surveys.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    this.AddItems(enumerator.Current.Tetelek);
                }
            }
            currentSurvey = BelsaVia.Adattar.ChangeDatabase(surveys, ara, arj, aqx, aqy, ard, language, BelsaVia.MainWindow.ChangeDatabase.Raktar,
                asp.Checked);
        }

        /// <summary>
        /// Adds one quantity-1 line whose value is minus the total of all advance invoices, in this
        /// invoice's currency ard. It takes its VAT from the first line of the first advance, so
        /// that advance must have at least one line. Example: advances of 1000 and 500 in ard give
        /// a line worth -1500.
        /// </summary>
        private void AddAdvanceDeduction(List<AbsztraktSzamla> advances)
        {
            if (this.advanceInvoices == null)
            {
                return;
            }
            if (this.advanceInvoices.Count <= 0)
            {
                return;
            }
            double num = advances.Sum(j => j.TeljesOsszeg);

            var szamlaTetel = new SzamlaTetel(Termek.EditForm, 1d, ard)
            {
                Afa = advances[0].Tetelek[0].Afa
            };
            double euroertek = 0.0d;

            // Advances in another currency are converted to forint at their own rate, then to
            // this invoice's currency.
            if (advances.Any(j => !j.Penznem.Equals(ard)))
            {
                // Each advance is converted with its own currency, the results are summed and
                // negated, and that amount is then converted into ard.
                euroertek = Penznem.PenztAtvalt(-advances.Sum(j => Penznem.PenztAtvalt(j.TeljesOsszeg, j.Penznem, false)), ard, true);
            }
            else
            {
                euroertek = -num;
            }

            szamlaTetel.eyl(euroertek);
            this.UpdateMenuItem(szamlaTetel, false, false, false);
        }

        private void PrintTypeChanged(object sender, EventArgs e)
        {
            // The aqk option stays enabled only for A4 printing. If it was checked when receipt or
            // simplified printing is chosen, the selection moves to aqj, so no disabled option
            // stays selected.
            var changed = !this.receiptPrintRadio.Checked && !this.simplifiedPrintRadio.Checked;
            aqk.Enabled = changed;
            if (aqk.Checked && !changed)
            {
                aqk.Checked = false;
                aqj.Checked = true;
            }
        }

        private void PaymentModeChanged(object sender, EventArgs e)
        {
            this.UpdateSimplifiedPrintAvailability();
        }

        /// <summary>
        /// Simplified printing is allowed only for cash payment (aqy equal to Keszpenz); a checked
        /// simplified radio falls back to A4 when payment changes. Does nothing when the radio was
        /// never created.
        /// </summary>
        private void UpdateSimplifiedPrintAvailability()
        {
            if (this.simplifiedPrintRadio == null)
            {
                return;
            }
            this.simplifiedPrintRadio.Enabled = aqy == FizetesiMod.Keszpenz;
            if (aqy != FizetesiMod.Keszpenz)
            {
                if (this.simplifiedPrintRadio.Checked)
                {
                    this.simplifiedPrintRadio.Checked = false;
                    this.a4PrintRadio.Checked = true;
                }
            }
        }

        /// <summary>
        /// Lets the user add a note to the selected line. Cancelling gives that line a fresh
        /// StreamCollection in k_. On OK, entries 0 and 1 of its k_.EditForm are copied onto every
        /// line in ara, the selected one included.
        /// </summary>
        private void AddCommentClick(object sender, EventArgs e)
        {
            var menuItem = base.UpdateMenuItem();
            if (menuItem == null)
            {
                MainWindow.eya(BelsaVia.Properties.Resources.Mielőtt_bejegyzést_fűznél_hozzá__válassz_ki_egy_t);
                return;
            }
            var commentDialog = new SzamlatetelhezMegjegyzestHozzaad(new List<SzamlaTetel> { menuItem }, false);
            if (commentDialog.ShowDialog() != DialogResult.OK)
            {
                menuItem.k_ = new StreamCollection();
                return;
            }
            foreach (var szamlaTetel in ara)
            {
                szamlaTetel.k_.EditForm[0] = menuItem.k_.EditForm[0];
                szamlaTetel.k_.EditForm[1] = menuItem.k_.EditForm[1];
            }
        }

        /// <summary>
        /// A negative index from MainWindow.ChangeDatabase means no row is selected. Otherwise the
        /// row's bound SzamlaTetel is edited through the dialog, and its two warranty values change
        /// only on OK. The grid is refreshed either way, and any exception is shown as a message.
        /// </summary>
        private void WarrantyClick(object sender, EventArgs e)
        {
            try
            {
                int data = BelsaVia.MainWindow.ChangeDatabase(this.asj);
                if (data < 0)
                {
                    MainWindow.eya(BelsaVia.Properties.Resources.Mielőtt_garanciához_csatolnál_ki_egy_tételt_);
                    return;
                }
                var menuItem = (SzamlaTetel)this.asj.Rows[data].DataBoundItem;
                var garanciaForm = new EmulatorSerializer();
                garanciaForm.GarancialisEvekSzama = menuItem.GarancialisEvekSzama;
                garanciaForm.SzazalekosGarancia = menuItem.SzazalekosGarancia;
                if (garanciaForm.ShowDialog() == DialogResult.OK)
                {
                    menuItem.GarancialisEvekSzama = garanciaForm.GarancialisEvekSzama;
                    menuItem.SzazalekosGarancia = garanciaForm.SzazalekosGarancia;
                }
                this.asj.Refresh();
            }
            catch (Exception ex)
            {
                MainWindow.eya(BelsaVia.Properties.Resources.Szűrési_hiba__ + ex.Message);
            }
        }

        /// <summary>
        /// After confirmation, the survey is saved first, and only then is the pending queue
        /// processed and cleared.
        /// </summary>
        private void EditFrontPageClick(object sender, EventArgs e)
        {
            if (!BelsaVia.MainWindow.ChangeDatabase(BelsaVia.Properties.Resources.Valóban_szerkeszteni_kívánja_az_előlapot_))
            {
                return;
            }
            this.AddSurveyToInvoice();
            this.ProcessPendingSurveys();
        }

        /// <summary>
        /// Passes each queued survey to Adattar.ChangeDatabase, then empties the queue. If an
        /// exception stops the loop, Clear is skipped, so the whole list, including surveys already
        /// passed on, stays queued.
        /// </summary>
        protected void ProcessPendingSurveys()
        {
            try
            {
                if (this.pendingSurveys == null)
                {
                    return;
                }
                foreach (DiskSettings disk_settings in this.pendingSurveys)
                {
                    BelsaVia.Adattar.ChangeDatabase(disk_settings);
                }
                this.pendingSurveys.Clear();
            }
            catch (Exception)
            {
                MainWindow.eya(BelsaVia.Properties.Resources.Hiba_történt_a_felhasználó_megfordulása_közben_);
            }
        }

        /// <summary>
        /// Saves the current lines as a survey, which requires at least one line. A non-numeric
        /// asl.Text or ass.Value makes Convert throw, which the catch turns into a message.
        /// </summary>
        private void AddSurveyToInvoice()
        {
            if (ara.Count > 0)
            {
                try
                {
                    int customer = Convert.ToInt32(this.ass.Value);
                    double pos_height = Convert.ToDouble(this.asl.Text);
                    if (this.asp.Checked)
                    {
                        // Zero-VAT mode replaces the VAT of every line in place before the invoice
                        // is built.
                        ara = ActivityCollection.SetZeroVat(ara);
                    }
                    // First save: the built invoice goes through the base UpdateMenuItem overload,
                    // the result becomes currentSurvey, and aqw is cleared.
                    if (this.currentSurvey == null)
                    {
                        Szamla szamla = AssemblyHelper.UpdateMenuItem(ara, pos_height, this.arc, this.aqz, this.arj, this.aqx,
                            this.aqy, this.ard, this.aqv, this.arb, this.asp.Checked, false,
                            (aqj.Checked) ? SzamlaTetelNyomtatasiTipus.uzletiAzonosito : SzamlaTetelNyomtatasiTipus.szamla,
                            this.arm, this.aqr, this.aqs, this.oemCheckBox.Checked, false, (string)null);
                        this.currentSurvey = (DiskSettings)(object)AssemblyHelper.UpdateMenuItem(szamla, (DiskSettings)null,
                            customer, this.aqt, this.aqw, this.lockTimer, BelsaVia.Adattar.OptionsOptions.pathHeader,
                            (List<SzamlaTetel>)null, (List<SzamlaTetel>)null, (List<SzamlaTetel>)null,
                            (List<NetworkInvoker>)null, false, false, false, false, NyomtatasTipus.A4es, null,
                            this.asy.Checked, (List<AbsztraktSzamla>)null, (Partner)null);
                        this.aqw.Clear();
                    }
                    else
                    {
                        // Later saves rebuild the record and keep the existing number and
                        // identifier, so CheckPage updates the same survey instead of creating a
                        // new one.
                        DiskSettings szamlaFejlecemMemory = AssemblyHelper.UpdateMenuItem(ara, pos_height, this.arc, this.aqz, this.arj,
                            this.aqx, this.aqy, this.ard, this.aqv, this.arb, this.asp.Checked, false,
                            SzamlaTetelNyomtatasiTipus.szamla, this.arm, this.aqr, this.aqs,
                            this.oemCheckBox.Checked, false, (string)null).EditForm();
                        szamlaFejlecemMemory.Sorszam = this.currentSurvey.Sorszam;
                        szamlaFejlecemMemory.Azonosito = this.currentSurvey.Azonosito;
                        this.currentSurvey = BelsaVia.Adattar.CheckPage(szamlaFejlecemMemory);
                    }
                    FormResolver.QuoteNode();
                    BelsaVia.MainWindow.eyb(BelsaVia.Properties.Resources.Felmérés_sikeresen_hozzáadva_a_számlához);
                }
                catch (Exception)
                {
                    MainWindow.eya(BelsaVia.Properties.Resources.Érvénytelen_karakter_a_garanciális_évek_számánál_);
                }
                return;
            }
            MainWindow.eya(BelsaVia.Properties.Resources.Üres_a_tételek_listája_);
        }

        private void StopLockTimer(object sender, FormClosedEventArgs e)
        {
            if (this.lockTimer == null)
            {
                return;
            }
            this.lockTimer.Stop();
        }

        /// <summary>
        /// Passes arc to Adattar.ChangeDatabase when the form is disposed, provided aqw was set, as
        /// the main constructor always does.
        /// </summary>
        private void FormDisposed(object sender, EventArgs e)
        {
            if (aqw == null)
            {
                return;
            }
            BelsaVia.Adattar.ChangeDatabase(arc);
        }

        /// <summary>
        /// Each line goes to the base UpdateMenuItem with the flags true, true, false, unlike the
        /// advance line, which uses false, false, false.
        /// </summary>
        private void AddItems(IEnumerable<SzamlaTetel> items)
        {
            foreach (var szamlaTetel in items)
            {
                this.UpdateMenuItem(szamlaTetel, true, true, false);
            }
        }

        /// <summary>
        /// Runs once a second; the limit is the configured lock time in minutes times 60. When it
        /// is reached, the timer stops before the message and Close, so no further tick fires.
        /// </summary>
        private void LockTimerTick(object sender, EventArgs e)
        {
            this.elapsedSeconds++;
            if (elapsedSeconds >= MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.ZarolasIdoPercben * 60)
            {
                this.lockTimer.Stop();
                MainWindow.eya(BelsaVia.Properties.Resources.A_rendszer_időkorlátozás_miatt_bezárja_az_ablakot_a);
                this.Close();
            }
        }

        /// <summary>
        /// Finalizes the invoice. It needs at least one line and, when warranty printing (asm) is
        /// checked, a configured warranty printer. Any exception is shown as a message.
        /// </summary>
        protected override void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            try
            {
                if (this.ara.Count > 0)
                {
                    if (this.asm.Checked && string.IsNullOrEmpty(MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.GarancialevelNyomtato))
                    {
                        MainWindow.eya(BelsaVia.Properties.Resources.Garanciális_nyomtatás_bekapcsolva__de_nincs_beállítva_a_nyomtató_);
                    }
                    else
                    {
                        // arw is disabled before the invoice is issued and is not re-enabled in
                        // this method, including after an exception.
                        this.arw.Enabled = false;
                        int num = Convert.ToInt32(this.ass.Value);
                        decimal d = 0M;
                        // Gross weight is the sum of quantity times unit weight. Example: 3 × 0.5
                        // kg plus 1 × 2 kg gives 3.5, so aqv becomes the resource text followed by
                        // 3.5 (in the current culture's format) and " kg". A zero total leaves aqv
                        // unchanged.
                        foreach (SzamlaTetel szamlaTetel in this.ara)
                        {
                            d += (decimal)szamlaTetel.Mennyiseg * szamlaTetel.Tetel.Suly;
                        }
                        if (d > 0M)
                        {
                            this.aqv = BelsaVia.Properties.Resources.Bruttó_tömeg__ + d.ToString() + " kg";
                        }
                        Szamla szamlaFejlecem = this.BuildInvoice();
                        // Passes currentSurvey, so a survey saved earlier is linked to this
                        // invoice, together with the chosen print type and the advance invoices.
                        AbsztraktSzamla result = AssemblyHelper.UpdateMenuItem(szamlaFejlecem, this.currentSurvey, num, this.aqt, this.aqw, this.lockTimer,
                            this.asm.Checked, BelsaVia.Adattar.OptionsOptions.variablePosition, this.GetPrintType(), this.asy.Checked,
                            this.advanceInvoices);
                        this.ProcessPendingSurveys();

                        AssemblyHelper.UpdateMenuItem((AbsztraktSzamla)szamlaFejlecem);
                        // With this user setting on, the first line whose gross value is 10000 or
                        // more opens one JotallasiTetelek dialog for the whole invoice, and the
                        // loop then stops.
                        if (MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.tizezerfelettjotallas)
                        {
                            using (List<SzamlaTetel>.Enumerator enumerator = szamlaFejlecem.Tetelek.GetEnumerator())
                            {
                                while (enumerator.MoveNext())
                                {
                                    if (enumerator.Current.BruttoErtek >= 10000d)
                                    {
                                        var jotallasiTetelek = new JotallasiTetelek(szamlaFejlecem);
                                        jotallasiTetelek.ShowDialog();
                                        break;
                                    }
                                }
                            }
                        }
                        // aqq is set to CloseReason.None before Close is called.
                        this.aqq = CloseReason.None;
                        this.Close();
                    }
                }
                else
                {
                    MainWindow.eya(BelsaVia.Properties.Resources.Üres_a_számlatételek_listája_);
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        /// <summary>
        /// Builds the invoice from the live ara list, which zero-VAT mode changes in place. For
        /// cash payment, arc.KeszpenzesKedvezmenyKategoria is added to the asl value: asl "5" with
        /// category 2 gives 7. When another currency is set for the invoice, its name is passed on.
        /// The OEM flag is false when the checkbox was never created.
        /// </summary>
        protected Szamla BuildInvoice()
        {
            double asset = Convert.ToDouble(this.asl.Text);
            if (this.asp.Checked)
            {
                ara = ActivityCollection.SetZeroVat(ara);
            }
            if (aqy == FizetesiMod.Keszpenz)
            {
                asset += arc.KeszpenzesKedvezmenyKategoria;
            }
            string euroertek = null;
            if (BelsaVia.Adattar.ChangeDatabase.MasPenznemaSzamlan != null)
            {
                Penznem penznem = BelsaVia.Adattar.epa(BelsaVia.Adattar.ChangeDatabase.MasPenznemaSzamlan.Value);
                euroertek = penznem.Nev;
            }
            Szamla result = AssemblyHelper.UpdateMenuItem(this.ara, asset, this.arc, this.aqz, this.arj, this.aqx, this.aqy,
                this.ard, this.aqv, this.arb, this.asp.Checked, true,
                (aqj.Checked) ? SzamlaTetelNyomtatasiTipus.uzletiAzonosito : SzamlaTetelNyomtatasiTipus.szamla,
                this.arm, this.aqr, this.aqs, this.oemCheckBox != null && this.oemCheckBox.Checked, false, euroertek);
            return result;
        }

        /// <summary>
        /// A4 wins, then receipt; every other case, including no radio checked or no simplified
        /// radio, yields Egyszerusitett.
        /// </summary>
        protected NyomtatasTipus GetPrintType()
        {
            NyomtatasTipus result = (this.a4PrintRadio.Checked) ? NyomtatasTipus.A4es :
                (this.receiptPrintRadio.Checked) ? NyomtatasTipus.BlokkNyomtatas : NyomtatasTipus.Egyszerusitett;
            return result;
        }

        /// <summary>
        /// Assigns one shared zero-rate Afakulcs instance to every line. The list is changed in
        /// place, and the same list is returned.
        /// </summary>
        private static BindingList<SzamlaTetel> SetZeroVat(BindingList<SzamlaTetel> fas)
        {
            var afakulcs = new Afakulcs(-1, BelsaVia.Properties.Resources._, 0d, 1);
            foreach (SzamlaTetel szamlaTetel in fas)
            {
                szamlaTetel.Afa = afakulcs;
            }
            return fas;
        }

        /// <summary>
        /// Builds a preview invoice from a clone of ara, so the live lines are not changed. Unlike
        /// BuildInvoice, it applies no zero-VAT replacement and no cash addition, and it always
        /// passes false for OEM. It then sets the chosen print type and passes the invoice to
        /// EmulatorSite.EditForm.
        /// </summary>
        protected override void EditForm(object previousAddress, EventArgs variablePosition)
        {
            try
            {
                string euroertek = null;
                if (BelsaVia.Adattar.ChangeDatabase.MasPenznemaSzamlan != null)
                {
                    Penznem penznem = BelsaVia.Adattar.epa(BelsaVia.Adattar.ChangeDatabase.MasPenznemaSzamlan.Value);
                    euroertek = penznem.Nev;
                }
                Szamla szamla = AssemblyHelper.UpdateMenuItem(SzamlaTetel.CloneSzamlaTetelList(this.ara), Convert.ToDouble(this.asl.Text),
                    this.arc, this.aqz, this.arj, this.aqx, this.aqy, this.ard, this.aqv, this.arb, this.asp.Checked, true,
                    (aqj.Checked) ? SzamlaTetelNyomtatasiTipus.uzletiAzonosito : SzamlaTetelNyomtatasiTipus.szamla, this.arm, this.aqr,
                    this.aqs, false, false, euroertek);
                szamla.NyomtatasTipus = this.GetPrintType();
                EmulatorSite.EditForm(szamla);
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        /// <summary>
        /// Layout is suspended on every container (and BeginInit on ass) before sizes are set, and
        /// resumed after, so the window is laid out once at 1232×605 instead of after each change.
        /// </summary>
        protected void InitializeLayout()
        {
            aru.SuspendLayout();
            asf.SuspendLayout();
            asg.SuspendLayout();
            ash.SuspendLayout();
            asn.SuspendLayout();
            ass.BeginInit();
            asv.SuspendLayout();
            asx.SuspendLayout();
            this.SuspendLayout();
            asf.Size = new Size(1232, 320);
            asg.Size = new Size(1232, 132);
            ash.Size = new Size(1232, 605);
            asn.Size = new Size(1232, 320);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.ClientSize = new Size(1232, 605);
            this.Name = BelsaVia.Properties.Resources.Számla___kiállítás_KP_mód;
            aru.ResumeLayout(false);
            aru.PerformLayout();
            asf.ResumeLayout(false);
            asg.ResumeLayout(false);
            asg.PerformLayout();
            ash.ResumeLayout(false);
            asn.ResumeLayout(false);
            ass.EndInit();
            asv.ResumeLayout(false);
            asv.PerformLayout();
            asx.ResumeLayout(false);
            asx.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
