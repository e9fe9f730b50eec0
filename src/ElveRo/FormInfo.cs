/*
 * Lists web-shop orders in three tabbed grids (received, in processing, finished), filters them by
 * a warehouse combo and a search box, and starts follow-up work on the selected order.
 * FormInfo_SelectionChanged is the one reload path: it picks the grid of the active tab, fills it
 * from Adattar.commTolt with tab-specific flags, resets the shared refresh counters and recolours
 * rows. The refresh button, Enter in the search box, a warehouse or tab change, the hidden button,
 * the timer and several actions all end in it. Most buttons start from getSelectedWARendeles,
 * which reloads the selected order by its "azonosito" cell, then open an MDI child through
 * AppMainForm.MDIShow. Status changes and deletions write to the store first and then may email
 * the customer through statuszModositasMailKuldes.
 */
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Ablakok.DokumentumTorzsek;
using BelsaVia.Ablakok.EgyebMuveletek;
using BelsaVia.Ablakok.Kommunikaciok;
using BelsaVia.Alaposztalyok;
using BelsaVia.Alaposztalyok.Email;
using BelsaVia.Properties;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ElveRo
{
    /// <summary>
    /// MDI child form for web orders. Its grids, combos and buttons are built in
    /// InitializeComponent; the methods below hold the behaviour.
    /// </summary>
    internal class FormInfo : Form
    {
        /// <summary>
        /// Compared with Button.Tag in szamlaTipusButton_Click; InitializeComponent puts this value
        /// on makeOrderButton.
        /// </summary>
        private const string SzamlatombosTag = "szamlatombos";
        /// <summary>
        /// Compared with Button.Tag in szamlaTipusButton_Click; InitializeComponent puts this value
        /// on szallitolevelButton.
        /// </summary>
        private const string SzallitolevelTag = "szallitolevel";

        /// <summary>
        /// Cast to DataGridView by webesRendelesek_dgv_CellMouseClick and szamlaFoglalasbol_Click,
        /// which read the DataBoundItem of its selected row.
        /// </summary>
        private readonly GroupLoader tetelGrid;
        private readonly SzamlaSzuro eredeti_dgv;
        private readonly System.Threading.Timer frissitoTimer;
        /// <summary>
        /// Captured in the constructor, so it holds the context of the thread that created the
        /// form.
        /// </summary>
        private readonly SynchronizationContext syncContext;

        public FormInfo()
        {
            
            // Must run first: every control field is null until InitializeComponent creates it.
            this.InitializeComponent();
            // Hides the button that inserts the four test orders;
            // webesRendelesek_lekeres_eloszor_Click can then only run if something shows it again.
            this.webesRendelesek_lekeres_eloszor.Visible = false;

            this.syncContext = SynchronizationContext.Current;

            // statuszComboData_SelectionChangeCommitted casts SelectedItem to KeyValuePair<Enum,
            // string> and SelectedValue to rendelesStatusz, so the items from EnumHelper.ToList
            // must have that shape or those casts throw.
            this.statuszComboData.DisplayMember = "statusz";
            this.statuszComboData.ValueMember = "type";
            this.statuszComboData.DataSource = EnumHelper<rendelesStatusz>.ToList();

            // DoubleBuffered is a non-public property of DataGridView, so reflection is the only
            // way to set it from outside the class; it is turned on only for the received-orders
            // grid.
            var raw = typeof(DataGridView).InvokeMember("DoubleBuffered",
            System.Reflection.BindingFlags.NonPublic |
            System.Reflection.BindingFlags.Instance |
            System.Reflection.BindingFlags.SetProperty,
            null, this.webesRendelesek_dgv, new object[] { true });

            // Puts the "all warehouses" entry at index 0 and then each warehouse.
            // FormInfo_SelectionChanged relies on index 0 meaning "pass warehouse id 0".
            this.editForm();
            // Runs before SelectedIndexChanged is wired below, so choosing the current warehouse
            // here does not start a load of its own.
            this.satusz_cb.SelectedItem = BelsaVia.Beallitasok.Raktar;
            try
            {
                // InitializeComponent already wired webesRendelesek_dgv_StatuszSelectionChanged,
                // so both handlers run on every selection change of this grid.
                this.webesRendelesek_dgv.SelectionChanged += new EventHandler(this.webesRendelesek_dgv_SelectionChanged);

            }
            catch (Exception ex)
            {
                Uzenet.Hiba(ex.Message);
            }
            // Wired only after the combo is filled and preselected, so the setup above does not
            // trigger reloads.
            this.satusz_cb.SelectedIndexChanged += new EventHandler(this.satusz_cb_SelectedIndexChanged);

            // The first load must come before the column tweaks below: "statusz", "torlesflag" and
            // "osszesen" are not created in InitializeComponent, so they exist only once the data
            // source is bound.
            FormInfo_SelectionChanged(null);
            // Sorszam oszlop letrehozasa es elhelyezese
            int index = this.webesRendelesek_dgv.Columns.Add("Sorszam", "Sorsz.");
            // DisplayIndex 3 shows the column fourth from the left. It must be smaller than the
            // column count, so the bound data must supply at least three columns.
            this.webesRendelesek_dgv.Columns["Sorszam"].DisplayIndex = 3;
            // Hidden from view but still read by SetRowColors, CellValueNeeded and both selection
            // handlers, so it must not be removed.
            this.webesRendelesek_dgv.Columns["statusz"].Visible = false;

            //oszlopok beigazítása
            this.webesRendelesek_dgv.Columns["torlesflag"].Width = 25;

            // "C2" formats the total as currency with two decimals in the current culture.
            this.webesRendelesek_dgv.Columns["osszesen"].DefaultCellStyle.Format = "C2";
            this.webesRendelesek_dgv.Columns["osszesen"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Bold is taken from the grid's own font, so size and family follow the grid.
            this.webesRendelesek_dgv.Columns["osszesen"].DefaultCellStyle.Font = new Font(webesRendelesek_dgv.Font, FontStyle.Bold);

        }

        /// <summary>
        /// Colours every row by the status name in its "statusz" cell. Each matched case uses continue to
        /// skip the white reset at the bottom. Any status not listed, including a new one, falls
        /// through to white. The cell must hold a value, because ToString is called on it directly.
        /// </summary>
        private void SetRowColors()
        {
            // SetCellColors calls this from every CellFormatting event of webesRendelesek_dgv, so
            // each formatted cell sets the colour of all rows again.
            foreach (DataGridViewRow row in this.webesRendelesek_dgv.Rows)
            {
                string rendelesStatusz = row.Cells["statusz"].Value.ToString();
                string text = rendelesStatusz;
                switch (text)
                {
                    case "feldolgozas_alatt":
                        row.DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 200);
                        continue;
                    case "szamlazva":
                    case "szamlazhato":
                    case "futarnak_atadva":
                    case "atveheto":
                        row.DefaultCellStyle.BackColor = Color.FromArgb(188, 222, 180);
                        continue;
                    case "egyeztetes_szukseges":
                    case "beerkezes_alatt":
                        row.DefaultCellStyle.BackColor = Color.FromArgb(255, 188, 188);
                        continue;
                    case "csomagolhato":
                        row.DefaultCellStyle.BackColor = Color.FromArgb(204, 204, 255);
                        continue;
                }
                row.DefaultCellStyle.BackColor = Color.White;
            }
            // Update repaints invalidated areas at once instead of waiting for the next paint
            // message.
            this.webesRendelesek_dgv.Update();
        }

        /// <summary>
        /// All callers pass null; the sender is not read.
        /// </summary>
        private void FormInfo_SelectionChanged(object sender = null)
        {
            // Paired with forceDistance in the finally block, so forceDistance runs even when a
            // load throws.
            FormResolver.startDistance();
            try
            {
                // Tab indexes 0, 1 and 2 are received, in processing and finished. Any other index
                // loads nothing but still resets the refresh counters below.
                switch (tabControlAruhazilrendelesek.SelectedIndex)
                {
                    case 0:
                        {
                            // Index 0 is the "all warehouses" entry added first by editForm, and
                            // it maps to warehouse id 0. Flags per tab: received (false, false,
                            // false), in processing (false, false, true), finished (true, true,
                            // true).
                            bool flag2 = satusz_cb.SelectedIndex == 0;
                            if (flag2)
                            {
                                this.webesRendelesek_dgv.DataSource = Adattar.commTolt(this.keresoTextBox.Text, 0, false, false, false);
                            }
                            else
                            {
                                // Every item after index 0 is a Raktar from loadRaktars, so the
                                // cast holds for any index other than 0.
                                this.webesRendelesek_dgv.DataSource = Adattar.commTolt(this.keresoTextBox.Text, ((Raktar)this.satusz_cb.SelectedItem).Azonosito, false, false, false);
                            }
                            break;
                        }
                    case 1:
                        {
                            bool flag3 = this.satusz_cb.SelectedIndex == 0;
                            if (flag3)
                            {
                                this.feldolgozasAlattRendelesek_dgv.DataSource = Adattar.commTolt(this.keresoTextBox.Text, 0, false, false, true);
                            }
                            else
                            {
                                this.feldolgozasAlattRendelesek_dgv.DataSource = Adattar.commTolt(this.keresoTextBox.Text, ((Raktar)this.satusz_cb.SelectedItem).Azonosito, false, false, true);
                            }
                            break;
                        }
                    case 2:
                        {
                            bool flag5 = this.satusz_cb.SelectedIndex == 0;
                            if (flag5)
                            {
                                this.elkeszultRendelesek_dgv.DataSource = Adattar.commTolt(this.keresoTextBox.Text, 0, true, true, true);
                            }
                            else
                            {
                                this.elkeszultRendelesek_dgv.DataSource = Adattar.commTolt(this.keresoTextBox.Text, ((Raktar)this.satusz_cb.SelectedItem).Azonosito, true, true, true);
                            }
                            break;
                        }
                }
                // Resets the shared refresh counter and timestamp and puts the default image back
                // on the main form's notification button, marking the incoming orders as seen.
                Adattar.iRefreshTime = 0;
                Adattar.dtRefresh = DateTime.Now;
                BelsaVia.Beallitasok.AppMainForm.jelzesFrissitesBeerkezoWebesRendelesekTsButton.Image = Resources.BeerkezoRendelesekTsbClick;
                // Colours webesRendelesek_dgv whichever tab was loaded; the other two grids keep
                // their default colours.
                this.SetRowColors();
            }
            finally
            {
                FormResolver.forceDistance();
            }
        }

        /// <summary>
        /// SelectedIndex is set to 0 before the warehouses are added and before
        /// SelectedIndexChanged is wired, so nothing reloads here.
        /// </summary>
        private void editForm()
        {
            int index = this.satusz_cb.Items.Add(Raktar.OsszesRaktar);
            this.satusz_cb.SelectedIndex = 0;
            foreach (Raktar raktar in Adattar.loadRaktars(false))
            {
                int index2 = this.satusz_cb.Items.Add(raktar);
            }
        }

        private void setFrissitesButtonState(bool state)
        {
            this.frissitesButton.Enabled = state;
        }

        /// <summary>
        /// Adjusts the top buttons to the selected order. With no selection the buttons keep their
        /// previous state.
        /// </summary>
        private void webesRendelesek_dgv_SelectionChanged(object sender, EventArgs e)
        {
            WebaruhazRendeles webaruhazRendeles = this.getSelectedWARendeles(false);
            bool flag = webaruhazRendeles == null;
            if (!flag)
            {
                // For a partner that already exists, editing, invoicing, reservation and order
                // editing are enabled and "new partner" is disabled; for any other partner type it
                // is the other way round.
                bool state = webaruhazRendeles.PartnerTipusa == WebaruhazRendeles.PartnerTipus.Letezo;
                this.newPartnerButton.Enabled = !state;
                this.editPartnerButton.Enabled = state;
                this.foglalasButton.Enabled = state;
                // The receipt-pad button is disabled for Online and Atutalas payment, whatever the
                // partner type.
                this.makeOrderButton.Enabled = (webaruhazRendeles.FizetesiMod != FizetesiMod.Online && webaruhazRendeles.FizetesiMod != FizetesiMod.Atutalas);
                this.butOrderEdit.Enabled = state;
                try
                {
                    // Shown only for a partner that does not exist yet and has a similar partner
                    // id other than 0. Any exception while reading the partner is swallowed and
                    // the label keeps its previous visibility.
                    this.lblHasonloPartner.Visible = (!state && webaruhazRendeles.Partner.HasonloPartnerId != 0);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// InitializeComponent wires all three grids to this, so a double-click on any of them
        /// opens the details.
        /// </summary>
        private void webesRendelesek_dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.editForm(sender, e);
        }

        /// <summary>
        /// Also the Click handler of butReszletek and the right-click handler of the received grid.
        /// It opens BeerkezoRendelesReszletek with a second fresh load of the order by its Azon.
        /// </summary>
        private void editForm(object sender, EventArgs e)
        {
            bool flag = this.tabControlAruhazilrendelesek.SelectedTab == this.tabPageBeerkezett || this.tabControlAruhazilrendelesek.SelectedTab == this.tabPageFeldolgozasAlatt || this.tabControlAruhazilrendelesek.SelectedTab == this.tabPageElkeszult;
            if (flag)
            {
                WebaruhazRendeles webaruhazRendeles = this.getSelectedWARendeles(true);
                bool flag2 = webaruhazRendeles == null;
                if (!flag2)
                {
                    Form form = BelsaVia.Beallitasok.AppMainForm.MDIShow(typeof(BeerkezoRendelesReszletek), new object[]
                    {
                        Adattar.loadCommSpecific(webaruhazRendeles.Azon)
                    });
                }
            }
        }

        /// <summary>
        /// Finds the grid of the active tab and loads the order in its first selected row. The flag
        /// does not change the path: the order always comes from Adattar.loadCommSpecific.
        /// </summary>
        private WebaruhazRendeles getSelectedWARendeles(bool reloadFromDb = true)
        {
            // For a tab index outside 0–2 this empty grid stays in use; it has no selected cells,
            // so the result is null.
            DataGridView dataGridView = new DataGridView();
            switch (tabControlAruhazilrendelesek.SelectedIndex)
            {
                case 0:
                    dataGridView = this.webesRendelesek_dgv;
                    break;
                case 1:
                    dataGridView = this.feldolgozasAlattRendelesek_dgv;
                    break;
                case 2:
                    dataGridView = this.elkeszultRendelesek_dgv;
                    break;
            }
            // No selected cell means no order, and callers treat null as "nothing selected".
            bool flag = dataGridView.SelectedCells.Count <= 0;
            WebaruhazRendeles result;
            if (flag)
            {
                result = null;
            }
            else
            {
                int rowIndex = dataGridView.SelectedCells[0].RowIndex;
                DataGridViewRow dataGridViewRow = dataGridView.Rows[rowIndex];
                string s = Convert.ToString(dataGridViewRow.Cells["azonosito"].Value);
                // The id is read from SelectedRows[0]. All three grids use FullRowSelect, so a
                // selected cell means a selected row. An "azonosito" value that is not an integer
                // makes int.Parse throw FormatException.
                WebaruhazRendeles webaruhazRendeles = Adattar.loadCommSpecific(int.Parse(dataGridView.SelectedRows[0].Cells["azonosito"].Value.ToString()));
                result = webaruhazRendeles;
            }
            return result;
        }

        /// <summary>
        /// Click handler of newPartnerButton. It creates a partner from the selected order's data
        /// with a dialog, and shows any exception as an error message.
        /// </summary>
        private void ujPartnerVeetelevalAlapjan(object sender, EventArgs e)
        {
            try
            {
                WebaruhazRendeles webaruhazRendeles = this.getSelectedWARendeles(true);
                bool flag = webaruhazRendeles == null;
                if (!flag)
                {
                    // Orders whose partner type is UresAdatok get an error message and no dialog.
                    bool flag2 = webaruhazRendeles.PartnerTipusa == WebaruhazRendeles.PartnerTipus.UresAdatok;
                    if (!flag2)
                    {
                        Form form;
                        // Fiktiv partners get partnerFormFiktiv; every other type gets
                        // partnerForm. Both receive the order and its partner.
                        if (webaruhazRendeles.PartnerTipusa == WebaruhazRendeles.PartnerTipus.Fiktiv)
                        {
                            form = new partnerFormFiktiv(webaruhazRendeles, webaruhazRendeles.Partner);
                        }
                        else
                        {
                            form = new partnerForm(webaruhazRendeles, webaruhazRendeles.Partner);
                        }
                        // Only an OK result reports the save and reloads the grid; Cancel leaves
                        // the list as it was.
                        bool flag3 = form.ShowDialog() == DialogResult.OK;
                        if (flag3)
                        {
                            Uzenet.Info("Mentve!");
                            this.FormInfo_SelectionChanged(null);
                        }
                    }
                    else
                    {
                        Uzenet.Hiba("A kiválasztott rendelés tételeinek a nevében állnak elérhetők adatok!");
                    }
                }
            }
            catch (Exception ex)
            {
                Uzenet.Hiba(ex.Message);
            }
        }

        private void FormInfo_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends the status-change email for an order. It sends nothing when the partner's email or
        /// the SMTP server setting is an empty string.
        /// </summary>
        public static void statuszModositasMailKuldes(WebaruhazRendeles o)
        {
            bool flag = o.Partner.Email == "" || Adattar.smtpszerver == "";
            if (!flag)
            {
                SMTPadatok sMTPadatok = new SMTPadatok(Adattar.smtpszerver, Adattar.smtpport, Adattar.smtphitelesites, Adattar.smtpfelhasznaloinev, Adattar.smtpjelszo);
                emailKuldo emailKuldo = new emailKuldo(sMTPadatok);
                email email = new email();
                email.cimzett = o.Partner.Email;
                // The sender is the current warehouse's address when it is not empty, otherwise
                // the configured SMTP sender.
                email.felado = (BelsaVia.Beallitasok.Raktar.email != "") ? BelsaVia.Beallitasok.Raktar.email : Adattar.smtpkuldo;
                // The subject is the order id followed by the lower-cased description of its
                // current status, so callers must set o.statusz before calling.
                email.targy = o.Azon.ToString() + " számú weboldali rendelése " + EnumHelper<rendelesStatusz>.GetEnumDescription(o.statusz.ToString()).ToLower();
                // The body is the configured template; the dictionary below supplies the values
                // for its keys.
                email.uzenet = Adattar.sablonwebesrendelesstatusmodosult;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add("sorszam", o.Azon.ToString());
                dictionary.Add("vevo", o.partnerNev);
                dictionary.Add("statusz", EnumHelper<rendelesStatusz>.GetEnumDescription(o.statusz.ToString()));
                // "ceg" is the part after the first '@' of the sender. For name@domain it is
                // "domain"; a sender with no '@' makes index 1 fall outside the array and throws.
                dictionary.Add("ceg", email.felado.Split(new char[]
                {
                    '@'
                })[1]);
                dictionary.Add("cegnev", Adattar.CegNev);
                dictionary.Add("kereskedo", BelsaVia.Beallitasok.Bejelentkezett.TeljesNev);
                dictionary.Add("raktar", o.Raktar.Nev);
                dictionary.Add("Raktármegjegyzés", BelsaVia.Beallitasok.Raktar.emailmegjegyzes);
                email.szotar = dictionary;
                // The send result is not checked, so a failed send is not reported from here.
                bool elkuldve = emailKuldo.kuldes(email, true);
            }
        }

        private void webshopTettekToolStripMenuItemClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Typing does not reload. The search text takes effect when Enter reaches FormInfo_KeyDown
        /// or when another refresh runs.
        /// </summary>
        private void keresoTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A right click anywhere on the received grid opens the details of the selected order, the
        /// same as a double-click.
        /// </summary>
        private void webesRendelesek_dgv_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.editForm(sender, e);
            }
        }

        /// <summary>
        /// Wired to PreviewKeyDown of keresoTextBox, so Enter in the search box applies the search.
        /// </summary>
        private void FormInfo_KeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.FormInfo_SelectionChanged(null);
            }
        }

        /// <summary>
        /// Click handler of menuTreeButton; it opens MenuTree as an MDI child with no arguments.
        /// </summary>
        private void menupontokListaplusziFrissitesekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form form = BelsaVia.Beallitasok.AppMainForm.MDIShow(typeof(MenuTree), new object[0]);
        }

        /// <summary>
        /// Click handler of editPartnerButton ("Számlázás"). The order is loaded a second time by
        /// Azon so the invoice starts from current data.
        /// </summary>
        private void szamlakeszitesClick(object sender, EventArgs e)
        {
            WebaruhazRendeles webaruhazRendeles = this.getSelectedWARendeles(true);
            webaruhazRendeles = webaruhazRendeles == null ? null : Adattar.loadCommSpecific(webaruhazRendeles.Azon);
            bool flag = webaruhazRendeles == null;
            if (flag)
            {
                DialogResult dialogResult = MessageBox.Show("Nincs rendelés betöltve!");
            }
            else
            {
                // Stops when isRendelesStateChanged returns false, that is, when an unpaid prepaid
                // order was not confirmed.
                bool flag2 = !this.isRendelesStateChanged(webaruhazRendeles);
                if (!flag2)
                {
                    // Holding Ctrl skips the partner form: a document header is built for now with
                    // Hungarian language, the user's default business and the current warehouse,
                    // and applyFormData(-1) is called on it directly.
                    bool flag3 = (Control.ModifierKeys & Keys.Control) == Keys.Control;
                    if (flag3)
                    {
                        DokumentTorzsFej dokumentTorzsFej = new DokumentTorzsFej(webaruhazRendeles.Partner, DateTime.Now, DateTime.Now, DateTime.Now, webaruhazRendeles.FizetesiMod, webaruhazRendeles.penznem, "", webaruhazRendeles, null, SzamlaNyelv.Magyar, BelsaVia.Beallitasok.Bejelentkezett.AlapUzlet, BelsaVia.Beallitasok.Raktar);
                        dokumentTorzsFej.applyFormData(-1);
                    }
                    else
                    {
                        // Without Ctrl, mainPartnerForm opens with the order.
                        Form form = BelsaVia.Beallitasok.AppMainForm.MDIShow(typeof(mainPartnerForm), new object[]
                        {
                            webaruhazRendeles
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Loads the selected order again and opens szalittoLevelKeszitese with it, or shows a
        /// message when nothing is selected.
        /// </summary>
        private void fejlecModositasNyomtatScool_(object sender, EventArgs e)
        {
            WebaruhazRendeles webaruhazRendeles = this.getSelectedWARendeles(true);
            webaruhazRendeles = webaruhazRendeles == null ? null : Adattar.loadCommSpecific(webaruhazRendeles.Azon);
            bool flag = webaruhazRendeles == null;
            if (flag)
            {
                DialogResult dialogResult = MessageBox.Show("Nincs rendelés betöltve!");
            }
            else
            {
                Form form = BelsaVia.Beallitasok.AppMainForm.MDIShow(typeof(szalittoLevelKeszitese), new object[]
                {
                    webaruhazRendeles
                });
            }
        }

        /// <summary>
        /// Returns false only when the payment is Atutalas or Online, the order is not marked paid,
        /// and the user declines to continue. For example, Online and unpaid with "No" gives false;
        /// cash payment gives true without a question.
        /// </summary>
        private bool isRendelesStateChanged(WebaruhazRendeles l)
        {
            bool flag = l.FizetesiMod == FizetesiMod.Atutalas || l.FizetesiMod == FizetesiMod.Online;
            if (flag)
            {
                bool flag2 = !l.Fizetve;
                if (flag2)
                {
                    if (!MyControls.Kerdes("A rendelés fizetési módja előre fizetés,\n de nincs rögzítve a számlázó programban, hogy ezt a megrendelést valóban kifizették! \nFolytatja a számlakészítést?", "A Fizetve jelzés hiánya miatt záldtuk a számlakészítést!"))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Deletion marks the order as "torolve" in webesrendelesek by id; the row itself stays in
        /// the table.
        /// </summary>
        private void torlesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The question comes before the selection check, so it is asked even when nothing is
            // selected.
            if (!MyControls.Kerdes("Biztosan törli a kiválasztott rendelést?"))
            {
                return;
            }
            WebaruhazRendeles webaruhazRendeles = this.getSelectedWARendeles(false);
            if (webaruhazRendeles == null)
            {
                return;
            }
            DBCore.ExecuteUpdate("webesrendelesek", new Ertekek("statusz", "torolve"), new Ertekek("id", webaruhazRendeles.Azon));
            // Reloads before the mail question, so the grid is already up to date if the mail step
            // stops.
            this.FormInfo_SelectionChanged(null);
            // && binds tighter than ||. The method returns when the email is empty, or when an
            // SMTP server is set and the user answers No. With no SMTP server the question is
            // skipped and statuszModositasMailKuldes returns early itself.
            if (webaruhazRendeles.Partner.Email == "" || Adattar.smtpszerver != "" && !MyControls.Kerdes("Küld értesítő e-mailt a vevőnek?"))
            {
                return;
            }
            // Sets the in-memory status so the email subject and body describe the deletion.
            webaruhazRendeles.statusz = rendelesStatusz.torolve;
            FormInfo.statuszModositasMailKuldes(webaruhazRendeles);
        }

        /// <summary>
        /// Hidden button "Lekérés"; clicking it from code or the UI only reloads the active tab.
        /// </summary>
        private void rejtettFrissitesButton_Click(object sender, EventArgs e)
        {
            this.FormInfo_SelectionChanged(null);
        }

        internal static void Inicializalas()
        {
        }

        /// <summary>
        /// Builds the reservation form data for an order: its partner, a new list from
        /// SzamlaTetel.CloneSzamlaTetelList of its items, its date, the first type name and the
        /// current warehouse, with zero copies.
        /// </summary>
        internal static AddFormMD createWebesRendelesMD(WebaruhazRendeles w)
        {
            AddFormMD addFormMD = new AddFormMD(BelsaVia.Beallitasok.AppMainForm.CloneForSplit, w.Partner, new List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(w.Tetelek)), 0.0, w.Kelt, "", Adattar.TipusNevek[0], BelsaVia.Beallitasok.Raktar);
            addFormMD.Peldanyszam = 0;
            bool flag = BelsaVia.Beallitasok.FelhasznaloiBeallitasok.AutomataFoglalas;
            if (flag)
            {
                int raktarAzon = -1;
                // With AutomataFoglalas on, a numeric SzallitasiMod is taken as a warehouse id. A
                // value that is not numeric leaves the current warehouse in place.
                bool flag2 = int.TryParse(w.SzallitasiMod, out raktarAzon);
                if (flag2)
                {
                    // Single throws when no warehouse, or more than one, has that id.
                    Raktar raktar = (from x in Adattar.loadRaktars(false)
                                    where x.Azonosito == raktarAzon
                                    select x).Single<Raktar>();
                    addFormMD.Raktar = raktar;
                    // For example, a warehouse note "X" and payment Online give "X!Online".
                    addFormMD.ExtraMegjegyzes = raktar.Megjegyzes + "!" + w.FizetesiMod.ToString();
                }
            }
            return addFormMD;
        }

        /// <summary>
        /// Shared by frissitesButton and the Tick of timerWebaruhazreszletek, whose 300000 ms
        /// interval means a reload every five minutes while the timer runs; osszevonasButton_Click
        /// also ends here.
        /// </summary>
        private void frissites_Click(object sender, EventArgs e)
        {
            this.FormInfo_SelectionChanged(null);
        }

        /// <summary>
        /// On a right click with a selected row in tetelGrid, it opens WebaruhazRendelesTetelek
        /// with that row's bound item and the index of the clicked field.
        /// </summary>
        private void webesRendelesek_dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int num = -1;
            bool flag = e.Button == MouseButtons.Right;
            if (flag)
            {
                if ((num = MyControls.getSelectedDataGridViewRowIndex((DataGridView)this.tetelGrid)) >= 0)
                {
                    Form form = BelsaVia.Beallitasok.AppMainForm.MDIShow(typeof(WebaruhazRendelesTetelek), new object[]
                    {
                        this.tetelGrid.Rows[num].DataBoundItem,
                        this.tetelGrid.getMouseClickedFieldIndex()
                    });
                }
            }
        }

        /// <summary>
        /// Starts an invoice from a selected item in tetelGrid. It is refused on the received tab,
        /// and any exception is shown in a message box.
        /// </summary>
        private void szamlaFoglalasbol_Click(object sender, EventArgs e)
        {
            if (this.tabControlAruhazilrendelesek.SelectedTab == this.tabPageBeerkezett)
            {
                DialogResult dialogResult = MessageBox.Show("A beérkezett rendelésekből nem készíthető számla!");
                return;
            }
            try
            {
                int index = -1;
                if (MyControls.getSelectedDataGridViewRowIndex((DataGridView)this.tetelGrid) >= 0)
                {
                    index = MyControls.getSelectedDataGridViewRowIndex((DataGridView)this.tetelGrid);
                    // The bound item must be an AbsztraktSzamla; any other type makes the cast
                    // throw, and the catch below reports it.
                    AbsztraktSzamla szamla = (AbsztraktSzamla)this.tetelGrid.Rows[index].DataBoundItem;
                    // The cast to object makes this a reference comparison, so a warehouse is
                    // accepted only if it is the same instance as the current one, not just equal
                    // to it.
                    if ((object)szamla.Raktar != (object)BelsaVia.Beallitasok.Raktar)
                    {
                        DialogResult dialogResult = MessageBox.Show("A kiválasztott tétel másik raktárhoz tartozik!");
                        return;
                    }
                    // Opens ActionLoader with the invoice type, the customer and the extra note
                    // copied from the selected item.
                    BelsaVia.Beallitasok.AppMainForm.OpenChildForm(typeof(ActionLoader), new object[]
                    {
                        Szamlatipus.szamla,
                        szamla.Vevo,
                        szamla.ExtraMegjegyzes
                    });
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Nincs kiválasztott sor!");
                }
            }
            catch (Exception ex)
            {
                DialogResult dialogResult = MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shared by foglalasButton and the context menu item. It builds reservation data from the
        /// selected order and saves it through Adattar.saveFoglalas; the returned value is not
        /// used.
        /// </summary>
        private void foglalasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WebaruhazRendeles webaruhazRendeles = this.getSelectedWARendeles(true);
            AddFormMD addFormMD = FormInfo.createWebesRendelesMD(webaruhazRendeles);
            ContextType foglalas = Adattar.saveFoglalas(addFormMD, webaruhazRendeles);
        }

        /// <summary>
        /// Inserts one test order for each of the four partner kinds and reloads. Any exception is
        /// swallowed, so a failure keeps the orders already created and skips the reload.
        /// </summary>
        private void webesRendelesek_lekeres_eloszor_Click(object sender, EventArgs e)
        {
            try
            {
                Adattar.CreateTestRendeles(Adattar.WebaruhazPartnerTipus.UjPartnerLetezoEmaillel);
                Adattar.CreateTestRendeles(Adattar.WebaruhazPartnerTipus.UjPartner);
                Adattar.CreateTestRendeles(Adattar.WebaruhazPartnerTipus.LetezoPartner);
                Adattar.CreateTestRendeles(Adattar.WebaruhazPartnerTipus.ModositottPartner);
                this.FormInfo_SelectionChanged(null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A warehouse change reloads the active tab with the new filter.
        /// </summary>
        private void satusz_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.FormInfo_SelectionChanged(null);
        }

        /// <summary>
        /// Click handler of butOrderEdit. It opens ImageCollection with a fresh load of the order;
        /// the selection handler enables the button only for partners that already exist.
        /// </summary>
        private void butOrderEdit_Click(object sender, EventArgs e)
        {
            WebaruhazRendeles webaruhazRendeles = this.getSelectedWARendeles(true);
            webaruhazRendeles = webaruhazRendeles == null ? null : Adattar.loadCommSpecific(webaruhazRendeles.Azon);
            bool flag = webaruhazRendeles == null;
            if (flag)
            {
                DialogResult dialogResult = MessageBox.Show("Nincs rendelés betöltve!");
            }
            else
            {
                Form form = BelsaVia.Beallitasok.AppMainForm.MDIShow(typeof(ImageCollection), new object[]
                {
                    webaruhazRendeles
                });
            }
        }

        /// <summary>
        /// Syncs the status combo and the merge button with the selection on the received grid.
        /// Merging stays disabled unless all the checks below pass.
        /// </summary>
        private void webesRendelesek_dgv_StatuszSelectionChanged(object sender, EventArgs e)
        {
            this.osszevonasButton.Enabled = false;
            if (this.webesRendelesek_dgv.SelectedRows.Count <= 0)
            {
                return;
            }
            // The hidden "statusz" cell must hold a rendelesStatusz name, otherwise Enum.Parse
            // throws. Setting SelectedValue here does not fire SelectionChangeCommitted, so it
            // does not save.
            this.statuszComboData.SelectedValue = Enum.Parse(typeof(rendelesStatusz), this.webesRendelesek_dgv.SelectedRows[0].Cells["statusz"].Value.ToString());
            this.statuszComboData.Enabled = true;
            if (this.webesRendelesek_dgv.SelectedRows.Count <= 1)
            {
                return;
            }
            // With several rows selected, the status cannot be edited, and merging is allowed only
            // when every order has the same partner id.
            this.statuszComboData.Enabled = false;
            int partnerAzon = 0;
            foreach (DataGridViewRow row in this.webesRendelesek_dgv.SelectedRows)
            {
                // Each selected row is loaded from the store on every selection change, one load
                // per row.
                WebaruhazRendeles webaruhazRendeles = Adattar.loadCommSpecific(int.Parse(row.Cells["azonosito"].Value.ToString()));
                int azon = webaruhazRendeles.partnerAzon;
                // A 0 before the first non-zero id is not compared. Once an id is set, any
                // different id stops the method: ids 5, 5, 7 return at 7 and the button stays
                // disabled.
                if (partnerAzon != 0 && partnerAzon != azon)
                {
                    return;
                }
                partnerAzon = azon;
            }
            this.osszevonasButton.Enabled = true;
        }

        /// <summary>
        /// Click handler of osszevonasButton. It checks partner names, merges the selected orders
        /// through Adattar.osszevonRendelesek and reloads.
        /// </summary>
        private void osszevonasButton_Click(object sender, EventArgs e)
        {
            List<WebaruhazRendeles> rendelesek = new List<WebaruhazRendeles>();
            string partner = "";
            foreach (DataGridViewRow row in this.webesRendelesek_dgv.SelectedRows)
            {
                if (partner == "")
                {
                    partner = row.Cells["partnerNev"].Value.ToString();
                }
                // The first differing name asks once: Yes skips the remaining checks, No cancels
                // the merge.
                if (row.Cells["partnerNev"].Value.ToString() != partner)
                {
                    if (MyControls.Kerdes("A kiválasztott rendelések különböző partnerekhez tartoznak! Folytatja az összevonást?"))
                    {
                        break;
                    }
                    return;
                }
            }
            // Orders are loaded fresh by id in SelectedRows order before they are merged.
            foreach (DataGridViewRow row in this.webesRendelesek_dgv.SelectedRows)
            {
                WebaruhazRendeles webaruhazRendeles = Adattar.loadCommSpecific(int.Parse(row.Cells["azonosito"].Value.ToString()));
                rendelesek.Add(webaruhazRendeles);
            }
            Adattar.osszevonRendelesek(rendelesek);
            this.frissites_Click(sender, e);
        }

        /// <summary>
        /// The grid is in VirtualMode, so unbound cells ask for their values here. Only "Sorszam"
        /// is filled, with the description of the row's status; other columns are left alone.
        /// </summary>
        private void webesRendelesek_dgv_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridViewColumn column = this.webesRendelesek_dgv.Columns[e.ColumnIndex];
            if (column.Name == "Sorszam")
            {
                e.Value = EnumHelper<rendelesStatusz>.GetEnumDescription(this.webesRendelesek_dgv.Rows[e.RowIndex].Cells["statusz"].Value.ToString());
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for changes made by the user, not for the
        /// SelectedValue set in webesRendelesek_dgv_StatuszSelectionChanged, so programmatic
        /// syncing never saves a status.
        /// </summary>
        private void statuszComboData_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Picks the grid of the active tab, in the same way as getSelectedWARendeles, so the
            // new value can be written into its selected row.
            DataGridView dataGridView = new DataGridView();
            switch (this.tabControlAruhazilrendelesek.SelectedIndex)
            {
                case 0:
                    dataGridView = this.webesRendelesek_dgv;
                    break;
                case 1:
                    dataGridView = this.feldolgozasAlattRendelesek_dgv;
                    break;
                case 2:
                    dataGridView = this.elkeszultRendelesek_dgv;
                    break;
            }
            WebaruhazRendeles webaruhazRendeles = this.getSelectedWARendeles(true);
            // Saves the enum name of the chosen item as the order's new status.
            Adattar.statuszModositas(webaruhazRendeles.Azon, ((KeyValuePair<Enum, string>)this.statuszComboData.SelectedItem).Key.ToString());
            // Writes the same name into the grid cell, so SetRowColors can show the new colour
            // without a reload.
            dataGridView.SelectedRows[0].Cells["statusz"].Value = ((KeyValuePair<Enum, string>)this.statuszComboData.SelectedItem).Key.ToString();
            this.SetRowColors();
            // Same test as in torlesToolStripMenuItem_Click: returns when the email is empty, or
            // when an SMTP server is set and the user declines.
            if (webaruhazRendeles.Partner.Email == "" || Adattar.smtpszerver != "" && !MyControls.Kerdes("Küld értesítő e-mailt a vevőnek?"))
            {
                return;
            }
            // The in-memory order gets the new status so the email describes it.
            webaruhazRendeles.statusz = (rendelesStatusz)this.statuszComboData.SelectedValue;
            FormInfo.statuszModositasMailKuldes(webaruhazRendeles);
        }

        /// <summary>
        /// CellFormatting handler of the received grid; it recolours every row each time a cell is
        /// formatted.
        /// </summary>
        private void SetCellColors(object sender, DataGridViewCellFormattingEventArgs e)
        {
            SetRowColors();
        }

        /// <summary>
        /// Switching tabs loads the newly shown tab, since each grid is filled only when its tab is
        /// active.
        /// </summary>
        private void tabControlAruhazilrendelesek_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.FormInfo_SelectionChanged(null);
        }

        /// <summary>
        /// Shared by makeOrderButton and szallitolevelButton; the Tag of the clicked button decides
        /// which document form opens, after the same loading and payment checks as invoicing.
        /// </summary>
        private void szamlaTipusButton_Click(object sender, EventArgs e)
        {
            WebaruhazRendeles webaruhazRendeles = this.getSelectedWARendeles(true);
            webaruhazRendeles = webaruhazRendeles == null ? null : Adattar.loadCommSpecific(webaruhazRendeles.Azon);
            if (webaruhazRendeles == null)
            {
                DialogResult dialogResult = MessageBox.Show("Nincs rendelés betöltve!");
                return;
            }
            if (!this.isRendelesStateChanged(webaruhazRendeles))
            {
                return;
            }
            object tag = ((Button)sender).Tag;
            // string.Equals(object) is true only for a string Tag with the same characters; a null
            // or other Tag falls through to the error message.
            if (SzamlatombosTag.Equals(tag))
            {
                // Ten arguments, with the current time and then today twice; loadNyelvek()[0]
                // throws if no language is loaded.
                Form form = BelsaVia.Beallitasok.AppMainForm.MDIShow(typeof(PackageStack), new object[]
                {
                    webaruhazRendeles.Partner,
                    DateTime.Now,
                    DateTime.Today,
                    DateTime.Today,
                    webaruhazRendeles.FizetesiMod,
                    webaruhazRendeles.penznem,
                    webaruhazRendeles,
                    Adattar.loadNyelvek()[0],
                    BelsaVia.Beallitasok.Bejelentkezett.AlapUzlet,
                    webaruhazRendeles.Raktar
                });
                return;
            }
            if (SzallitolevelTag.Equals(tag))
            {
                // Eleven arguments, with the current time three times and a null before the order.
                Form form = BelsaVia.Beallitasok.AppMainForm.MDIShow(typeof(ProjectService), new object[]
                {
                    webaruhazRendeles.Partner,
                    DateTime.Now,
                    DateTime.Now,
                    DateTime.Now,
                    webaruhazRendeles.FizetesiMod,
                    webaruhazRendeles.penznem,
                    null,
                    webaruhazRendeles,
                    Adattar.loadNyelvek()[0],
                    BelsaVia.Beallitasok.Bejelentkezett.AlapUzlet,
                    webaruhazRendeles.Raktar
                });
                return;
            }
            Uzenet.Hiba("Ismeretlen bizonylattípus!");
        }

        #region EMULATOR
        /// <summary>
        /// Ctrl+P prints each selected order with printTetel(w, 1, false). Ctrl+Shift+P calls
        /// csomagElsoCimke for each. Modifiers must match exactly, so Ctrl+Alt+P does neither.
        /// </summary>
        private void webesRendelesek_dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // CTRL + P ALPARTNER NYOMTATAS
            if (e.KeyCode == Keys.P)
            {
                if (e.Modifiers == Keys.Control)
                {
                    for (int i = 0; i < webesRendelesek_dgv.SelectedRows.Count; i++)
                    {
                        WebaruhazRendeles w = Adattar.loadCommSpecific(int.Parse(webesRendelesek_dgv.SelectedRows[i].Cells["azonosito"].Value.ToString()));
                        EmulatorSite.printTetel(w,
                                         1,
                                         false);
                    }
                }
            }
            if (e.KeyCode == Keys.P)
            {
                if (e.Modifiers == (Keys.Shift | Keys.Control))
                {
                    for (int i = 0; i < webesRendelesek_dgv.SelectedRows.Count; i++)
                    {
                        WebaruhazRendeles w = Adattar.loadCommSpecific(int.Parse(webesRendelesek_dgv.SelectedRows[i].Cells["azonosito"].Value.ToString()));
                        WebshopTemplate.csomagElsoCimke(w);

                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container, which owns the context menu and the timer, before the
        /// base class releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places all controls and wires their events. Every SuspendLayout and
        /// BeginInit at the start is matched by ResumeLayout or EndInit at the end. All three grids
        /// are read-only, full-row-select and VirtualMode, and only the in-processing grid has the
        /// delete/reserve context menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelFelso = new Panel();
            this.szallitolevelButton = new Button();
            this.makeOrderButton = new Button();
            this.menuTreeButton = new Button();
            this.lblStatusz = new Label();
            this.statuszComboData = new ComboBox();
            this.osszevonasButton = new Button();
            this.butOrderEdit = new Button();
            this.keresoTextBox = new TextBox();
            this.lblKereses = new Label();
            this.satusz_cb = new ComboBox();
            this.lblRaktar = new Label();
            this.webesRendelesek_lekeres_eloszor = new Button();
            this.frissitesButton = new Button();
            this.rejtettFrissitesButton = new Button();
            this.foglalasButton = new Button();
            this.lblHasonloPartner = new Label();
            this.editPartnerButton = new Button();
            this.newPartnerButton = new Button();
            this.butReszletek = new Button();
            this.webesRendelesek_dgv = new DataGridView();
            this.contextMenuFeldolgozas = new ContextMenuStrip(this.components);
            this.torlesToolStripMenuItem = new ToolStripMenuItem();
            this.foglalasToolStripMenuItem = new ToolStripMenuItem();
            this.tabControlAruhazilrendelesek = new TabControl();
            this.tabPageBeerkezett = new TabPage();
            this.tabPageFeldolgozasAlatt = new TabPage();
            this.feldolgozasAlattRendelesek_dgv = new DataGridView();
            this.tabPageElkeszult = new TabPage();
            this.elkeszultRendelesek_dgv = new DataGridView();
            this.timerWebaruhazreszletek = new System.Windows.Forms.Timer(this.components);
            this.panelFelso.SuspendLayout();
            ((ISupportInitialize)this.webesRendelesek_dgv).BeginInit();
            this.contextMenuFeldolgozas.SuspendLayout();
            this.tabControlAruhazilrendelesek.SuspendLayout();
            this.tabPageBeerkezett.SuspendLayout();
            this.tabPageFeldolgozasAlatt.SuspendLayout();
            ((ISupportInitialize)this.feldolgozasAlattRendelesek_dgv).BeginInit();
            this.tabPageElkeszult.SuspendLayout();
            ((ISupportInitialize)this.elkeszultRendelesek_dgv).BeginInit();
            this.SuspendLayout();
            // 
            // panelFelso
            // 
            this.panelFelso.Controls.Add(this.szallitolevelButton);
            this.panelFelso.Controls.Add(this.makeOrderButton);
            this.panelFelso.Controls.Add(this.menuTreeButton);
            this.panelFelso.Controls.Add(this.lblStatusz);
            this.panelFelso.Controls.Add(this.statuszComboData);
            this.panelFelso.Controls.Add(this.osszevonasButton);
            this.panelFelso.Controls.Add(this.butOrderEdit);
            this.panelFelso.Controls.Add(this.keresoTextBox);
            this.panelFelso.Controls.Add(this.lblKereses);
            this.panelFelso.Controls.Add(this.satusz_cb);
            this.panelFelso.Controls.Add(this.lblRaktar);
            this.panelFelso.Controls.Add(this.webesRendelesek_lekeres_eloszor);
            this.panelFelso.Controls.Add(this.frissitesButton);
            this.panelFelso.Controls.Add(this.rejtettFrissitesButton);
            this.panelFelso.Controls.Add(this.foglalasButton);
            this.panelFelso.Controls.Add(this.lblHasonloPartner);
            this.panelFelso.Controls.Add(this.editPartnerButton);
            this.panelFelso.Controls.Add(this.newPartnerButton);
            this.panelFelso.Controls.Add(this.butReszletek);
            this.panelFelso.Dock = DockStyle.Top;
            this.panelFelso.Location = new Point(0, 0);
            this.panelFelso.Name = "panelFelso";
            this.panelFelso.Size = new Size(1362, 66);
            this.panelFelso.TabIndex = 0;
            // 
            // szallitolevelButton
            // 
            this.szallitolevelButton.BackgroundImageLayout = ImageLayout.Center;
            this.szallitolevelButton.Image = Resources.SzallitolevelKesziteseToolStripMenuItemClick;
            this.szallitolevelButton.Location = new Point(994, 9);
            this.szallitolevelButton.Name = "szallitolevelButton";
            this.szallitolevelButton.Size = new Size(48, 48);
            this.szallitolevelButton.TabIndex = 20;
            this.szallitolevelButton.Tag = SzallitolevelTag;
            this.szallitolevelButton.UseVisualStyleBackColor = false;
            this.szallitolevelButton.Click += new EventHandler(this.szamlaTipusButton_Click);
            // 
            // makeOrderButton
            // 
            this.makeOrderButton.BackgroundImageLayout = ImageLayout.Center;
            this.makeOrderButton.Image = Resources.SzamlatombosEladasToolStripMenuItemClick;
            this.makeOrderButton.Location = new Point(943, 9);
            this.makeOrderButton.Name = "makeOrderButton";
            this.makeOrderButton.Size = new Size(48, 48);
            this.makeOrderButton.TabIndex = 20;
            this.makeOrderButton.Tag = SzamlatombosTag;
            this.makeOrderButton.UseVisualStyleBackColor = false;
            this.makeOrderButton.Click += new EventHandler(this.szamlaTipusButton_Click);
            // 
            // menuTreeButton
            // 
            this.menuTreeButton.BackColor = Color.DarkSeaGreen;
            this.menuTreeButton.Location = new Point(1096, 9);
            this.menuTreeButton.Name = "menuTreeButton";
            this.menuTreeButton.Size = new Size(71, 48);
            this.menuTreeButton.TabIndex = 19;
            this.menuTreeButton.Text = "Menüpontok";
            this.menuTreeButton.UseVisualStyleBackColor = false;
            this.menuTreeButton.Click += new EventHandler(this.menupontokListaplusziFrissitesekToolStripMenuItem_Click);
            // 
            // lblStatusz
            // 
            this.lblStatusz.AutoSize = true;
            this.lblStatusz.Location = new Point(570, 16);
            this.lblStatusz.Name = "lblStatusz";
            this.lblStatusz.Size = new Size(45, 13);
            this.lblStatusz.TabIndex = 18;
            this.lblStatusz.Text = "Státusz:";
            // 
            // statuszComboData
            // 
            this.statuszComboData.DropDownStyle = ComboBoxStyle.DropDownList;
            this.statuszComboData.FormattingEnabled = true;
            this.statuszComboData.Location = new Point(617, 12);
            this.statuszComboData.Name = "statuszComboData";
            this.statuszComboData.Size = new Size(161, 21);
            this.statuszComboData.TabIndex = 17;
            this.statuszComboData.SelectionChangeCommitted += new EventHandler(this.statuszComboData_SelectionChangeCommitted);
            // 
            // osszevonasButton
            // 
            this.osszevonasButton.BackColor = Color.Salmon;
            this.osszevonasButton.Enabled = false;
            this.osszevonasButton.Location = new Point(166, 12);
            this.osszevonasButton.Name = "osszevonasButton";
            this.osszevonasButton.Size = new Size(70, 42);
            this.osszevonasButton.TabIndex = 16;
            this.osszevonasButton.Text = "Összevonás";
            this.osszevonasButton.UseVisualStyleBackColor = false;
            this.osszevonasButton.Click += new EventHandler(this.osszevonasButton_Click);
            // 
            // butOrderEdit
            // 
            this.butOrderEdit.BackColor = Color.Moccasin;
            this.butOrderEdit.Location = new Point(870, 9);
            this.butOrderEdit.Name = "butOrderEdit";
            this.butOrderEdit.Size = new Size(70, 48);
            this.butOrderEdit.TabIndex = 15;
            this.butOrderEdit.Text = "Szerkesztés";
            this.butOrderEdit.UseVisualStyleBackColor = false;
            this.butOrderEdit.Click += new EventHandler(this.butOrderEdit_Click);
            // 
            // keresoTextBox
            // 
            this.keresoTextBox.Location = new Point(422, 37);
            this.keresoTextBox.Name = "keresoTextBox";
            this.keresoTextBox.Size = new Size(145, 20);
            this.keresoTextBox.TabIndex = 14;
            this.keresoTextBox.TextChanged += new EventHandler(this.keresoTextBox_TextChanged);
            this.keresoTextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(this.FormInfo_KeyDown);
            // 
            // lblKereses
            // 
            this.lblKereses.AutoSize = true;
            this.lblKereses.Location = new Point(376, 41);
            this.lblKereses.Name = "lblKereses";
            this.lblKereses.Size = new Size(42, 13);
            this.lblKereses.TabIndex = 13;
            this.lblKereses.Text = "Keresés:";
            // 
            // satusz_cb
            // 
            this.satusz_cb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.satusz_cb.FormattingEnabled = true;
            this.satusz_cb.Location = new Point(422, 12);
            this.satusz_cb.Name = "satusz_cb";
            this.satusz_cb.Size = new Size(145, 21);
            this.satusz_cb.TabIndex = 12;
            // 
            // lblRaktar
            // 
            this.lblRaktar.AutoSize = true;
            this.lblRaktar.Location = new Point(318, 17);
            this.lblRaktar.Name = "lblRaktar";
            this.lblRaktar.Size = new Size(103, 13);
            this.lblRaktar.TabIndex = 11;
            this.lblRaktar.Text = "Raktár kiválasztása:";
            // 
            // webesRendelesek_lekeres_eloszor
            // 
            this.webesRendelesek_lekeres_eloszor.BackColor = Color.FromArgb(255, 255, 192);
            this.webesRendelesek_lekeres_eloszor.Location = new Point(1233, 32);
            this.webesRendelesek_lekeres_eloszor.Name = "webesRendelesek_lekeres_eloszor";
            this.webesRendelesek_lekeres_eloszor.Size = new Size(106, 23);
            this.webesRendelesek_lekeres_eloszor.TabIndex = 10;
            this.webesRendelesek_lekeres_eloszor.Text = "Teszt rendelések";
            this.webesRendelesek_lekeres_eloszor.UseVisualStyleBackColor = false;
            this.webesRendelesek_lekeres_eloszor.Click += new EventHandler(this.webesRendelesek_lekeres_eloszor_Click);
            // 
            // frissitesButton
            // 
            this.frissitesButton.BackColor = Color.DarkSeaGreen;
            this.frissitesButton.Location = new Point(12, 12);
            this.frissitesButton.Name = "frissitesButton";
            this.frissitesButton.Size = new Size(71, 42);
            this.frissitesButton.TabIndex = 7;
            this.frissitesButton.Text = "Frissítés";
            this.frissitesButton.UseVisualStyleBackColor = false;
            this.frissitesButton.Click += new EventHandler(this.frissites_Click);
            // 
            // rejtettFrissitesButton
            // 
            this.rejtettFrissitesButton.Location = new Point(1233, 10);
            this.rejtettFrissitesButton.Name = "rejtettFrissitesButton";
            this.rejtettFrissitesButton.Size = new Size(106, 23);
            this.rejtettFrissitesButton.TabIndex = 6;
            this.rejtettFrissitesButton.Text = "Lekérés";
            this.rejtettFrissitesButton.UseVisualStyleBackColor = true;
            this.rejtettFrissitesButton.Visible = false;
            this.rejtettFrissitesButton.Click += new EventHandler(this.rejtettFrissitesButton_Click);
            // 
            // foglalasButton
            // 
            this.foglalasButton.BackColor = Color.LightSkyBlue;
            this.foglalasButton.BackgroundImageLayout = ImageLayout.Center;
            this.foglalasButton.Image = Resources.FoglalasToolStripMenuItemClick;
            this.foglalasButton.Location = new Point(1045, 9);
            this.foglalasButton.Name = "foglalasButton";
            this.foglalasButton.Size = new Size(48, 48);
            this.foglalasButton.TabIndex = 5;
            this.foglalasButton.UseVisualStyleBackColor = false;
            this.foglalasButton.Click += new EventHandler(this.foglalasToolStripMenuItem_Click);
            // 
            // lblHasonloPartner
            // 
            this.lblHasonloPartner.AutoSize = true;
            this.lblHasonloPartner.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            this.lblHasonloPartner.ForeColor = Color.DarkRed;
            this.lblHasonloPartner.Location = new Point(603, 41);
            this.lblHasonloPartner.Name = "lblHasonloPartner";
            this.lblHasonloPartner.Size = new Size(175, 13);
            this.lblHasonloPartner.TabIndex = 4;
            this.lblHasonloPartner.Text = "Hasonló partner található!";
            this.lblHasonloPartner.Visible = false;
            // 
            // editPartnerButton
            // 
            this.editPartnerButton.BackColor = Color.DarkSeaGreen;
            this.editPartnerButton.Location = new Point(797, 9);
            this.editPartnerButton.Name = "editPartnerButton";
            this.editPartnerButton.Size = new Size(70, 48);
            this.editPartnerButton.TabIndex = 3;
            this.editPartnerButton.Text = "Számlázás";
            this.editPartnerButton.UseVisualStyleBackColor = false;
            this.editPartnerButton.Click += new EventHandler(this.szamlakeszitesClick);
            // 
            // newPartnerButton
            // 
            this.newPartnerButton.BackColor = Color.Salmon;
            this.newPartnerButton.Location = new Point(242, 12);
            this.newPartnerButton.Name = "newPartnerButton";
            this.newPartnerButton.Size = new Size(70, 42);
            this.newPartnerButton.TabIndex = 1;
            this.newPartnerButton.Text = "Új partner";
            this.newPartnerButton.UseVisualStyleBackColor = false;
            this.newPartnerButton.Click += new EventHandler(this.ujPartnerVeetelevalAlapjan);
            // 
            // butReszletek
            // 
            this.butReszletek.BackColor = Color.DarkSeaGreen;
            this.butReszletek.Location = new Point(89, 12);
            this.butReszletek.Name = "butReszletek";
            this.butReszletek.Size = new Size(71, 42);
            this.butReszletek.TabIndex = 0;
            this.butReszletek.Text = "Részletek";
            this.butReszletek.UseVisualStyleBackColor = false;
            this.butReszletek.Click += new EventHandler(this.editForm);
            // 
            // webesRendelesek_dgv
            // 
            this.webesRendelesek_dgv.AllowUserToAddRows = false;
            this.webesRendelesek_dgv.AllowUserToDeleteRows = false;
            this.webesRendelesek_dgv.AllowUserToOrderColumns = true;
            this.webesRendelesek_dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.webesRendelesek_dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.webesRendelesek_dgv.Dock = DockStyle.Fill;
            this.webesRendelesek_dgv.Location = new Point(3, 3);
            this.webesRendelesek_dgv.Name = "webesRendelesek_dgv";
            this.webesRendelesek_dgv.ReadOnly = true;
            this.webesRendelesek_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.webesRendelesek_dgv.Size = new Size(1348, 430);
            this.webesRendelesek_dgv.TabIndex = 1;
            this.webesRendelesek_dgv.VirtualMode = true;
            this.webesRendelesek_dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.webesRendelesek_dgv_CellDoubleClick);
            this.webesRendelesek_dgv.CellFormatting += new DataGridViewCellFormattingEventHandler(this.SetCellColors);
            this.webesRendelesek_dgv.CellValueNeeded += new DataGridViewCellValueEventHandler(this.webesRendelesek_dgv_CellValueNeeded);
            this.webesRendelesek_dgv.SelectionChanged += new EventHandler(this.webesRendelesek_dgv_StatuszSelectionChanged);
            this.webesRendelesek_dgv.KeyDown += new KeyEventHandler(this.webesRendelesek_dgv_KeyDown);
            this.webesRendelesek_dgv.MouseClick += new MouseEventHandler(this.webesRendelesek_dgv_MouseClick);
            // 
            // contextMenuFeldolgozas
            // 
            this.contextMenuFeldolgozas.Items.AddRange(new ToolStripItem[]
            {
                this.torlesToolStripMenuItem,
                this.foglalasToolStripMenuItem
            });
            this.contextMenuFeldolgozas.Name = "contextMenuFeldolgozas";
            this.contextMenuFeldolgozas.Size = new Size(220, 48);
            // 
            // torlesToolStripMenuItem
            // 
            this.torlesToolStripMenuItem.Name = "torlesToolStripMenuItem";
            this.torlesToolStripMenuItem.Size = new Size(219, 22);
            this.torlesToolStripMenuItem.Text = "Rendelés törlése";
            this.torlesToolStripMenuItem.Click += new EventHandler(this.torlesToolStripMenuItem_Click);
            // 
            // foglalasToolStripMenuItem
            // 
            this.foglalasToolStripMenuItem.Name = "foglalasToolStripMenuItem";
            this.foglalasToolStripMenuItem.Size = new Size(219, 22);
            this.foglalasToolStripMenuItem.Text = "Foglalás készítése";
            this.foglalasToolStripMenuItem.Click += new EventHandler(this.foglalasToolStripMenuItem_Click);
            // 
            // tabControlAruhazilrendelesek
            // 
            this.tabControlAruhazilrendelesek.Controls.Add(this.tabPageBeerkezett);
            this.tabControlAruhazilrendelesek.Controls.Add(this.tabPageFeldolgozasAlatt);
            this.tabControlAruhazilrendelesek.Controls.Add(this.tabPageElkeszult);
            this.tabControlAruhazilrendelesek.Dock = DockStyle.Fill;
            this.tabControlAruhazilrendelesek.Location = new Point(0, 66);
            this.tabControlAruhazilrendelesek.Name = "tabControlAruhazilrendelesek";
            this.tabControlAruhazilrendelesek.SelectedIndex = 0;
            this.tabControlAruhazilrendelesek.Size = new Size(1362, 462);
            this.tabControlAruhazilrendelesek.TabIndex = 2;
            this.tabControlAruhazilrendelesek.SelectedIndexChanged += new EventHandler(this.tabControlAruhazilrendelesek_SelectedIndexChanged);
            // 
            // tabPageBeerkezett
            // 
            this.tabPageBeerkezett.Controls.Add(this.webesRendelesek_dgv);
            this.tabPageBeerkezett.Location = new Point(4, 22);
            this.tabPageBeerkezett.Name = "tabPageBeerkezett";
            this.tabPageBeerkezett.Padding = new Padding(3);
            this.tabPageBeerkezett.Size = new Size(1354, 436);
            this.tabPageBeerkezett.TabIndex = 0;
            this.tabPageBeerkezett.Text = "Beérkezett";
            this.tabPageBeerkezett.UseVisualStyleBackColor = true;
            // 
            // tabPageFeldolgozasAlatt
            // 
            this.tabPageFeldolgozasAlatt.Controls.Add(this.feldolgozasAlattRendelesek_dgv);
            this.tabPageFeldolgozasAlatt.Location = new Point(4, 22);
            this.tabPageFeldolgozasAlatt.Name = "tabPageFeldolgozasAlatt";
            this.tabPageFeldolgozasAlatt.Size = new Size(1354, 436);
            this.tabPageFeldolgozasAlatt.TabIndex = 2;
            this.tabPageFeldolgozasAlatt.Text = "Feldolgozás alatt";
            this.tabPageFeldolgozasAlatt.UseVisualStyleBackColor = true;
            // 
            // feldolgozasAlattRendelesek_dgv
            // 
            this.feldolgozasAlattRendelesek_dgv.AllowUserToAddRows = false;
            this.feldolgozasAlattRendelesek_dgv.AllowUserToDeleteRows = false;
            this.feldolgozasAlattRendelesek_dgv.AllowUserToOrderColumns = true;
            this.feldolgozasAlattRendelesek_dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.feldolgozasAlattRendelesek_dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.feldolgozasAlattRendelesek_dgv.ContextMenuStrip = this.contextMenuFeldolgozas;
            this.feldolgozasAlattRendelesek_dgv.Dock = DockStyle.Fill;
            this.feldolgozasAlattRendelesek_dgv.Location = new Point(0, 0);
            this.feldolgozasAlattRendelesek_dgv.Name = "feldolgozasAlattRendelesek_dgv";
            this.feldolgozasAlattRendelesek_dgv.ReadOnly = true;
            this.feldolgozasAlattRendelesek_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.feldolgozasAlattRendelesek_dgv.Size = new Size(1354, 436);
            this.feldolgozasAlattRendelesek_dgv.TabIndex = 2;
            this.feldolgozasAlattRendelesek_dgv.VirtualMode = true;
            this.feldolgozasAlattRendelesek_dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.webesRendelesek_dgv_CellDoubleClick);
            // 
            // tabPageElkeszult
            // 
            this.tabPageElkeszult.Controls.Add(this.elkeszultRendelesek_dgv);
            this.tabPageElkeszult.Location = new Point(4, 22);
            this.tabPageElkeszult.Name = "tabPageElkeszult";
            this.tabPageElkeszult.Size = new Size(1354, 436);
            this.tabPageElkeszult.TabIndex = 3;
            this.tabPageElkeszult.Text = "Elkészült";
            this.tabPageElkeszult.UseVisualStyleBackColor = true;
            // 
            // elkeszultRendelesek_dgv
            // 
            this.elkeszultRendelesek_dgv.AllowUserToAddRows = false;
            this.elkeszultRendelesek_dgv.AllowUserToDeleteRows = false;
            this.elkeszultRendelesek_dgv.AllowUserToOrderColumns = true;
            this.elkeszultRendelesek_dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.elkeszultRendelesek_dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.elkeszultRendelesek_dgv.Dock = DockStyle.Fill;
            this.elkeszultRendelesek_dgv.Location = new Point(0, 0);
            this.elkeszultRendelesek_dgv.Name = "elkeszultRendelesek_dgv";
            this.elkeszultRendelesek_dgv.ReadOnly = true;
            this.elkeszultRendelesek_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.elkeszultRendelesek_dgv.Size = new Size(1354, 436);
            this.elkeszultRendelesek_dgv.TabIndex = 2;
            this.elkeszultRendelesek_dgv.VirtualMode = true;
            this.elkeszultRendelesek_dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.webesRendelesek_dgv_CellDoubleClick);
            // 
            // timerWebaruhazreszletek
            // 
            this.timerWebaruhazreszletek.Interval = 300000;
            this.timerWebaruhazreszletek.Tick += new EventHandler(this.frissites_Click);
            // 
            // FormInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1362, 528);
            this.Controls.Add(this.tabControlAruhazilrendelesek);
            this.Controls.Add(this.panelFelso);
            this.Name = "FormInfo";
            this.Text = "Webes rendelések";
            this.Load += new EventHandler(this.FormInfo_Load);
            this.panelFelso.ResumeLayout(false);
            this.panelFelso.PerformLayout();
            ((ISupportInitialize)this.webesRendelesek_dgv).EndInit();
            this.contextMenuFeldolgozas.ResumeLayout(false);
            this.tabControlAruhazilrendelesek.ResumeLayout(false);
            this.tabPageBeerkezett.ResumeLayout(false);
            this.tabPageFeldolgozasAlatt.ResumeLayout(false);
            ((ISupportInitialize)this.feldolgozasAlattRendelesek_dgv).EndInit();
            this.tabPageElkeszult.ResumeLayout(false);
            ((ISupportInitialize)this.elkeszultRendelesek_dgv).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Created first in InitializeComponent and disposed in Dispose; the context menu and timer
        /// are registered in it.
        /// </summary>
        private IContainer components;
        private Panel panelFelso;
        private DataGridView webesRendelesek_dgv;
        private Button butReszletek;
        private Button newPartnerButton;
        private Button editPartnerButton;
        private Label lblHasonloPartner;
        private Button foglalasButton;
        private ContextMenuStrip contextMenuFeldolgozas;
        private ToolStripMenuItem torlesToolStripMenuItem;
        private TabControl tabControlAruhazilrendelesek;
        private TabPage tabPageBeerkezett;
        private Button frissitesButton;
        private Button rejtettFrissitesButton;
        private ToolStripMenuItem foglalasToolStripMenuItem;
        private Button webesRendelesek_lekeres_eloszor;
        private ComboBox satusz_cb;
        private Label lblRaktar;
        private System.Windows.Forms.Timer timerWebaruhazreszletek;
        private TextBox keresoTextBox;
        private Label lblKereses;
        private Button butOrderEdit;
        private Button osszevonasButton;
        private Label lblStatusz;
        private ComboBox statuszComboData;
        private TabPage tabPageFeldolgozasAlatt;
        private DataGridView feldolgozasAlattRendelesek_dgv;
        private Button menuTreeButton;
        private TabPage tabPageElkeszult;
        private DataGridView elkeszultRendelesek_dgv;
        private Button makeOrderButton;
        private Button szallitolevelButton;

        /// <summary>
        /// Holds two strings, elso and masodik, set by the constructor; both fields are public and
        /// can be changed afterwards.
        /// </summary>
        private class SzovegPar
        {
            public string elso;
            public string masodik;

            public SzovegPar(string elso, string masodik)
            {
                this.elso = elso;
                this.masodik = masodik;
            }
        }
    }
}
