/*
 * Window that lists web-shop orders (WebaruhazRendeles) on three tab pages, each with its own
 * grid, and starts follow-up work on the selected order: partner handling, invoice, reservation,
 * proforma, cash-register sale, delivery note, merge, status change and deletion. AdatokBetoltese
 * is the one reload path. The constructor, the warehouse combo, tab changes, the refresh button,
 * the timer and Return in the filter box all call it, and it fills only the grid of the selected
 * tab. It filters by the _cbRaktar selection and the _txtSzovegSzuro text. GetRendeles turns the
 * selected row of the current tab's grid into a full order through Adattar.getRendelesMindennel,
 * and nearly every action starts from it. The first grid keeps the raw status name in a hidden
 * "statusz" column. szinezes, the "statusz2" display column and the status combo all read that
 * column, so any code writing a status there must use the enum member name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Alaposztalyok.Email;
using static BelsaVia.Alaposztalyok.Ikon;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using BelsaVia.Properties;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    /// <summary>
    /// The form keeps no order objects between events. Each action finds the selection again
    /// through the selected tab and reloads the order from Adattar.
    /// </summary>
    class BeerkezoRendelesek : Form
    {
        /// <summary>
        /// Plain pair of two strings set once by the constructor.
        /// </summary>
        class Item
        {
            public string Name;
            public string Value;
            public Item(string name, string value)
            {
                Name = name;
                Value = value;
            }
        }

        private readonly SzamlaDgw _dgwSzamlak;
        private readonly SzamlaSzuro _szuro;
        private readonly System.Threading.Timer _timer;
        /// <summary>
        /// Set in the constructor to the SynchronizationContext current on the thread that creates
        /// the form.
        /// </summary>
        private readonly SynchronizationContext _uiSyncObject;


        /// <summary>
        /// Order matters here. The warehouse combo is filled and given its starting selection
        /// before its SelectedIndexChanged handler is attached, so that selection triggers no
        /// reload. The single initial load is the explicit AdatokBetoltese call, and the column
        /// settings follow it.
        /// </summary>
        public BeerkezoRendelesek()
        {
            InitializeComponent();
            btnTestAdatok.Visible = false;
            _uiSyncObject = SynchronizationContext.Current;

            // cbxStatusz_statusChanged casts SelectedItem to KeyValuePair<Enum, string>, so this
            // list is expected to hold such pairs. Key is the enum value and Value the text shown.
            cbxStatusz.DisplayMember = "Value";
            cbxStatusz.ValueMember = "Key";
            cbxStatusz.DataSource = EnumHelper<rendelesStatusz>.ToList();

            // DoubleBuffered is a protected member of Control, so it can only be set from outside
            // through reflection with NonPublic binding. It cuts flicker while szinezes recolours
            // rows.
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, _dgvRendelesek, new object[] { true });

            RaktarakkalFeltolt();
            // Index 0 stays selected when the app's Raktar object is not found among the items.
            _cbRaktar.SelectedItem = MainWindow.CurrentApp.Raktar;

            try
            {
                // A second SelectionChanged handler next to the designer's
                // _dgvRendelesek_SelectionChanged, and both run on each change. This one enables
                // the action buttons and the other handles the status combo and the merge button.
                _dgvRendelesek.SelectionChanged += DGVRendelesekSelectionChanged;
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
            this._cbRaktar.SelectedIndexChanged += new EventHandler(this._cbRaktar_SelectedIndexChanged);
            // This must run before the column edits below. The "statusz", "penznem" and
            // "bruttoosszeg" columns only exist once the first tab's grid is bound, so indexing
            // them by name any earlier would fail.
            // Mono: the grid's handle is made before binding (its creation rebinds and drops the
            // generated columns while their rows are there, and szinezes throws: no row, no column)
            IntPtr fogantyu = _dgvRendelesek.Handle;
            // The designer leaves tabControl1 at index 0, so this first load takes case 0 and
            // binds _dgvRendelesek.
            AdatokBetoltese();

            // An unbound column in a VirtualMode grid, so its cells get their text from
            // _dgvRendelesek_CellValueNeeded. DisplayIndex 3 shows it as the fourth column.
            _dgvRendelesek.Columns.Add("statusz2", "Státusz");
            _dgvRendelesek.Columns["statusz2"].DisplayIndex = 3;
            // Hidden from view only. szinezes, CellValueNeeded and the status combo still read its
            // value.
            _dgvRendelesek.Columns["statusz"].Visible = false;
            _dgvRendelesek.Columns["penznem"].Width = 25;
            // A custom numeric format where the space is a literal, not a group separator. 12345
            // shows as "12 345", 1234567 as "1234 567" (extra digits go to the leftmost
            // placeholder), and 12345.6 rounds to "12 346".
            _dgvRendelesek.Columns["bruttoosszeg"].DefaultCellStyle.Format = "# ###";
            _dgvRendelesek.Columns["bruttoosszeg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            _dgvRendelesek.Columns["bruttoosszeg"].DefaultCellStyle.Font = new Font(_dgvRendelesek.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Sets every row's background from its "statusz" text, and any status not listed falls
        /// back to white. A row whose statusz cell is null throws at ToString, while DBNull gives
        /// an empty string and a white row.
        /// </summary>
        private void szinezes()
        {
            foreach (DataGridViewRow ro in _dgvRendelesek.Rows) 
            {
                // These are enum member names, matching what cbxStatusz_statusChanged writes back
                // and what _dgvRendelesek_SelectionChanged parses with Enum.Parse.
                switch (ro.Cells["statusz"].Value.ToString()) 
                {
                    case "feldolgozas_alatt":
                        ro.DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 200);
                        break;
                    case "szamlazva":
                    case "szamlazhato":
                    case "futarnak_atadva":
                    case "atveheto":
                        ro.DefaultCellStyle.BackColor = Color.FromArgb(188,222,180);
                        break;
                    case "egyeztetes_szukseges":
                    case "beerkezes_alatt":
                        ro.DefaultCellStyle.BackColor = Color.FromArgb(255, 188, 188);
                        break;
                    case "csomagolhato":
                        ro.DefaultCellStyle.BackColor = Color.FromArgb(204, 204, 255);
                        break;
                    default:
                        ro.DefaultCellStyle.BackColor = Color.White;
                        break;
                }
            }
            // Repaints the invalidated parts of the grid at once instead of waiting for the next
            // paint message.
            _dgvRendelesek.Update();
        }

        /// <summary>
        /// The optional object parameter gives this method the TimerCallback shape, and the body
        /// ignores it. Varakoztatas.end sits in finally, so it runs even when a query or a cast
        /// throws.
        /// </summary>
        private void AdatokBetoltese(object state = null)
        {
            Varakoztatas.start();
            try
            {
            // Only the selected tab's grid is refilled. The other grids keep their old rows until
            // their tab is selected, which calls this method again.
            switch(tabControl1.SelectedIndex)
            {
                case 0:
                    // Requires a selected warehouse, because a null SelectedItem fails the cast.
                    // Index 0 is Raktar.OsszesRaktar, and its own Azonosito is passed here, while
                    // the other tabs pass 0 for that index.
                    // Mono: a new DataSource removes the generated columns (and the settings the
                    // constructor gives them) while the old rows are still there, and the column resize
                    // formats their cells without "statusz"; so a reload refills the bound table, and
                    // only another set of columns ("Készlettel") is bound anew, the old rows going
                    // first, unselected (their removal raises SelectionChanged)
                    _dgvRendelesek.ClearSelection();
                    // _cbxKeszlettel is read only here, and no handler of its own reloads the
                    // grid. Ticking it takes effect at the next reload, and it changes the
                    // result's columns, so that reload takes the rebinding branch.
                    System.Data.DataTable rendelesek = Adattar.GetWebaruhazRendelesek(_txtSzovegSzuro.Text, ((Raktar)_cbRaktar.SelectedItem).Azonosito, false, false, false, _cbxKeszlettel.Checked);
                    // On the first load DataSource is still null, so tabla is null and the else
                    // branch binds the new table.
                    System.Data.DataTable tabla = _dgvRendelesek.DataSource as System.Data.DataTable;
                    tabla?.Clear();
                    // Only the column count is compared. When it matches, the fresh rows are
                    // merged into the emptied bound table, so the generated columns and the
                    // constructor's settings on them stay.
                    if (tabla != null && tabla.Columns.Count == rendelesek.Columns.Count)
                    {
                        tabla.Merge(rendelesek);
                    }
                    else
                    {
                        _dgvRendelesek.DataSource = rendelesek;
                    }
                    break;
                case 1:
                    if(_cbRaktar.SelectedIndex == 0)
                    {
                        _dgwSzamlazottRendelesek.DataSource = Adattar.GetWebaruhazRendelesek(_txtSzovegSzuro.Text, 0, false, false, true, true);
                    }
                    else
                    {
                        _dgwSzamlazottRendelesek.DataSource = Adattar.GetWebaruhazRendelesek(_txtSzovegSzuro.Text, ((Raktar)_cbRaktar.SelectedItem).Azonosito, false, false, true, true);
                    }
                        break;
                case 2:
                    if (_cbRaktar.SelectedIndex == 0)
                    {
                        dgvTorolt.DataSource = Adattar.GetWebaruhazRendelesek(_txtSzovegSzuro.Text, 0, true, true, true, true);
                    }
                    else
                    {
                        dgvTorolt.DataSource = Adattar.GetWebaruhazRendelesek(_txtSzovegSzuro.Text, ((Raktar)_cbRaktar.SelectedItem).Azonosito, true, true, true, true);
                    }
                    break;
            }
            // These run after any successful load on any tab. They reset the new-order counter and
            // timestamp in Adattar and put back the default image on the main window's toolbar
            // button for this form.
            Adattar.UjRendelesDarab = 0;
            Adattar.utolsoRendeles = DateTime.Now;
            MainWindow.GetToolStripButton(IkonNevek.BeerkezoRendelesekTsbClick).Image = Resources.BeerkezoRendelesekTsbClick;
            // Recolours the first tab's grid whatever tab was loaded.
            szinezes();
            }
            finally
            {
                Varakoztatas.end();
            }
        }

        /// <summary>
        /// OsszesRaktar goes in first so index 0 means it. The tab 1 and tab 2 queries test
        /// SelectedIndex == 0 for that case, so the order of items here must stay.
        /// </summary>
        private void RaktarakkalFeltolt()
        {
            _cbRaktar.Items.Add(Raktar.OsszesRaktar);
            _cbRaktar.SelectedIndex = 0;
            foreach (Raktar raktar in Adattar.GetRaktarak(false))
            {
                _cbRaktar.Items.Add(raktar);
            }
        }
        private void EnableFrissites(bool enable)
        {
            btnFrissites.Enabled = enable;
        }

        /// <summary>
        /// When no row is selected GetRendeles returns null, and the buttons keep whatever state
        /// they had. Each selection change costs one full order load.
        /// </summary>
        void DGVRendelesekSelectionChanged(object sender, EventArgs e)
        {
            var webaruhazRendeles = GetRendeles(false);
            if (webaruhazRendeles != null)
            {
                var letezoPartner = webaruhazRendeles.PartnerTipusa == WebaruhazRendeles.PartnerTipus.Letezo;

                this._btnPartnerRogzitese.Enabled = !letezoPartner;
                this._btnSzamlaKeszitese.Enabled = letezoPartner;
                this._btnFoglalasKeszitese.Enabled = letezoPartner;
                // Cash-register sale is offered for any payment mode other than Online and
                // Atutalas, whatever the partner type.
                this._btnPenztargepesEladasKeszitese.Enabled = webaruhazRendeles.FizetesiMod != FizetesiMod.Online && webaruhazRendeles.FizetesiMod != FizetesiMod.Atutalas;
                this._btnProformaKeszitese.Enabled = letezoPartner;

                try
                {
                    // The label shows only for a non-existing partner that has a nonzero
                    // HasonloPartnerId. If Partner is not a WebaruhazPartner the cast throws, the
                    // exception is ignored, and the label keeps its earlier visibility.
                    this._lblLetezoPartner.Visible = !letezoPartner && ((WebaruhazPartner)webaruhazRendeles.Partner).HasonloPartnerId != 0;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Also reached from double clicks on all three grids and from right clicks on the first
        /// grid. The order is loaded once in GetRendeles and again here by its Azon before the
        /// detail form gets it.
        /// </summary>
        void BtnReszletekClick(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage1 || tabControl1.SelectedTab == tabPage3 || tabControl1.SelectedTab == tabPage4)
            {
                WebaruhazRendeles webRendeles = GetRendeles();
                if (webRendeles == null)
                {
                    return;
                }
                MainWindow.CurrentApp.MDIShow(typeof(BeerkezoRendelesReszletek), Adattar.getRendelesMindennel(webRendeles.Azon));
            }
        }

        /// <summary>
        /// Maps tab index 0, 1 and 2 to their grids. Any other index leaves a new, empty grid with
        /// no selected cells, so the result is null.
        /// </summary>
        WebaruhazRendeles GetRendeles(bool hibaval = true)
        {
            DataGridView dgw = new DataGridView();
            switch(tabControl1.SelectedIndex)
            {
                case 0:
                    dgw = _dgvRendelesek;
                    break;
                case 1:
                    dgw = _dgwSzamlazottRendelesek;
                    break;
                case 2:
                    dgw = dgvTorolt;
                    break;
            }
            // All three grids use FullRowSelect, so a selected cell means its row is selected, and
            // SelectedRows[0] exists once this count is above zero.
            if (dgw.SelectedCells.Count <= 0)
            {
                return null;
            }
            // The hidden "azonosito" cell must hold an integer. int.Parse throws on text that is
            // not a number and on an empty cell.
            return Adattar.getRendelesMindennel(int.Parse(dgw.SelectedRows[0].Cells["azonosito"].Value.ToString()));
        }

        /// <summary>
        /// Handles three partner types. Letezo is refused with a message, Fiktiv opens
        /// WebaruhazLetezoPartnerHasznalata, and any other type opens
        /// WebaruhazLetezoPartnerModositasa. Both dialogs are used as partnerFelvetele. The grid
        /// reloads only on DialogResult.OK, and any exception ends as an error message.
        /// </summary>
        void BtnPartnerKezeleseClick(object sender, EventArgs e)
        {
            try
            {
                WebaruhazRendeles webRendeles = GetRendeles();
                if (webRendeles == null)
                {
                    return;
                }

                if (webRendeles.PartnerTipusa == WebaruhazRendeles.PartnerTipus.Letezo)
                {
                    MainWindow.HibaUzenet("Ez már egy létező partner!");
                    return;
                }

                partnerFelvetele regiWindow;
                if (webRendeles.PartnerTipusa == WebaruhazRendeles.PartnerTipus.Fiktiv)
                {
                    regiWindow = new WebaruhazLetezoPartnerHasznalata(webRendeles, (WebaruhazPartner)webRendeles.Partner);
                }
                else
                {
                    regiWindow = new WebaruhazLetezoPartnerModositasa(webRendeles, (WebaruhazPartner)webRendeles.Partner);
                }

                if (regiWindow.ShowDialog() == DialogResult.OK)
                {
                    MainWindow.Sikerult("A partnert sikeresen kezeltük!");
                    AdatokBetoltese();
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Only Atutalas and Online orders are checked. For these an unpaid order needs the user's
        /// confirmation, and declining returns false. Every other payment mode, or a paid order,
        /// returns true with no question.
        /// </summary>
        private bool checkFizetes(WebaruhazRendeles rendeles)
        {
            if (rendeles.FizetesiMod == FizetesiMod.Atutalas || rendeles.FizetesiMod == FizetesiMod.Online)
            {
                if (!rendeles.Fizetve && !MainWindow.Kerdes("A rendelés nincs kifizetve", "A rendelés az adatok alapján még nincs kifizetve, biztosan folytatja a műveletet?"))
                {
                    return false;
                }
            }
            return true;
        }


        void BtnSzamlaKesziteseClick(object sender, EventArgs e)
        {
            WebaruhazRendeles rendeles = GetRendeles();
            // The order is reloaded by Azon, and a null from GetRendeles stays null and is
            // reported below.
            rendeles = rendeles != null ? Adattar.getRendelesMindennel(rendeles.Azon) : null;            if(rendeles == null)
            {
                System.Windows.Forms.MessageBox.Show("Nincs kiválasztva érvényes rendelés");
                return;
            }
            if (!checkFizetes(rendeles))
            {
                return;
            }
            // Control.ModifierKeys reads the keyboard at click time. With Ctrl held, the invoice
            // object is built in code and LEZAR(-1) is called on it without showing a form.
            // Otherwise the invoice form opens in the MDI window.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                ujSzamlaWebaruhazRendelesbolTermekek auto = new ujSzamlaWebaruhazRendelesbolTermekek(rendeles.Partner, DateTime.Now, DateTime.Now, DateTime.Now, rendeles.FizetesiMod, rendeles.penznem, "", rendeles, null, SzamlaNyelv.Magyar, MainWindow.CurrentApp.User.AlapUzlet, MainWindow.CurrentApp.Raktar);
                auto.LEZAR(-1);
            }
            else
            {
                MainWindow.CurrentApp.MDIShow(typeof(ujSzamlaWebaruhazRendelesbolSzamla), rendeles);
            }
        }

        /// <summary>
        /// Unlike the invoice path, a reservation does not go through checkFizetes.
        /// </summary>
        void BtnFoglalasKesziteseClick(object sender, EventArgs e)
        {
            WebaruhazRendeles rendeles = GetRendeles();
            rendeles = rendeles != null ? Adattar.getRendelesMindennel(rendeles.Azon) : null;
            if (rendeles == null)
            {
                System.Windows.Forms.MessageBox.Show("Nincs kiválasztva érvényes rendelés");
                return;
            }
            MainWindow.CurrentApp.MDIShow(typeof(UjSzamlaWebaruhazRendelesbolFoglalas), rendeles);
        }

        /// <summary>
        /// Marks the order deleted only by writing "torolve" to its statusz in
        /// webaruhaz.rendelesek, matched on azon. The row itself is kept. This menu belongs to
        /// _dgwSzamlazottRendelesek, so it is used while tab 1 is selected, and GetRendeles reads
        /// that grid.
        /// </summary>
        void KijelöltMegrendelésTörléseToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (!MainWindow.Biztosan("Biztosan szeretné törölni a kiválasztott rendelést?"))
            {
                return;
            }

            var rendeles = GetRendeles(false);
            if (rendeles == null)
            {
                return;
            }
            DBCore.ExecuteUpdate("webaruhaz.rendelesek", new Ertekek("statusz", "torolve"), new Ertekek("azon", rendeles.Azon));

            AdatokBetoltese();
            // && binds tighter than ||. The method stops when the partner has no email, or when an
            // SMTP server is set and the user declines. With no SMTP server no question is asked,
            // and emailAStatuszrol returns on its own check.
            if(rendeles.Partner.Email == "" || Adattar.UzletAdatok.smtpszerver != "" && !MainWindow.Biztosan("Szeretne e-mailt küldeni a módosításról?"))
            {
                return;
            }
            // Sets only the in-memory status, so the mail's subject and placeholder show the
            // deleted status's description.
            rendeles.statusz = rendelesStatusz.torolve;
            emailAStatuszrol(rendeles);
        }

        void BtnAutomataClick(object sender, EventArgs e)
        {
            AdatokBetoltese();
        }

        static internal void Automatafoglalas2()
        {

        }

        /// <summary>
        /// Builds a reservation from the order's partner, items and Kelt date for the current user,
        /// the first entry of UzletekAdatai and the app's current warehouse, with Peldanyszam 0.
        /// With AutomataFoglalas on, a numeric SzallitasiMod is taken as a warehouse Azonosito. For
        /// example, "3" selects the warehouse with Azonosito 3 and sets ExtraMegjegyzes to "&lt;its
        /// Megjegyzes&gt;;&lt;payment mode name&gt;". A non-numeric value keeps the current
        /// warehouse. Single throws when no warehouse, or more than one, has that id.
        /// </summary>
        static internal KeszletFoglalas CreateFoglalas(BelsaVia.Alaposztalyok.WebaruhazRendeles wr)
        {
            KeszletFoglalas szamla = new KeszletFoglalas(
                MainWindow.CurrentApp.User,
                wr.Partner,
                new List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(wr.Tetelek)),
                0,
                wr.Kelt,
                "",
                Adattar.UzletekAdatai.Values.First(),
                MainWindow.CurrentApp.Raktar
                );
            szamla.Peldanyszam = 0;

            if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutomataFoglalas)
            {
                int id = -1;
                if (int.TryParse(wr.SzallitasiMod, out id))
                {
                    Raktar raktar = Adattar.GetRaktarak(false).Single(r => r.Azonosito == id);
                    szamla.Raktar = raktar;
                    szamla.ExtraMegjegyzes = raktar.Megjegyzes + ";" + wr.FizetesiMod.ToString();
                }
            }
            return szamla;
        }

        /// <summary>
        /// Also the timer's Tick handler, and _btnOSszevon_Click calls it after a merge.
        /// </summary>
        void BtnFrissitesClick(object sender, EventArgs e)
        {
            AdatokBetoltese();
        }

        /// <summary>
        /// Opens the invoice data form only on a right click. A negative GetSelectedRowId result is
        /// treated as no selection.
        /// </summary>
        void DgwSzamlakCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int index = -1;
            if (e.Button == MouseButtons.Right && (index = MainWindow.GetSelectedRowId(_dgwSzamlak)) >= 0)
            {
                MainWindow.CurrentApp.MDIShow(typeof(szamlaAdatai), _dgwSzamlak.Rows[index].DataBoundItem, _dgwSzamlak.getSzamlak());
            }
        }

        /// <summary>
        /// Refused while the first tab page is shown. Otherwise the selected item of _dgwSzamlak is
        /// opened only when its Raktar matches the app's current warehouse. The new ujSzamlaWebnek
        /// form gets the szamla type, the buyer and ExtraMegjegyzes, which CreateFoglalas may have
        /// filled with "note;payment mode". Any exception is shown in a message box.
        /// </summary>
        void BtnFoglalasbolSzamlaClick(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab == this.tabPage1)
            {
                MessageBox.Show("Nincs kiválasztva foglalás!");
                return;
            }
            try
            {
                int index = -1;
                if (MainWindow.GetSelectedRowId(_dgwSzamlak) >= 0)
                {
                    index = MainWindow.GetSelectedRowId(_dgwSzamlak);
                    AbsztraktSzamla szamla = (AbsztraktSzamla)_dgwSzamlak.Rows[index].DataBoundItem;


                    if (szamla.Raktar != MainWindow.CurrentApp.Raktar)
                    {
                        MessageBox.Show("Ön a kijelöt foglalást nem nyithatja meg!");
                        return;
                    }
                    MainWindow.CurrentApp.EgyesitettMenuClickFormCloseddal(typeof(ujSzamlaWebnek), new object[] { Szamlatipus.szamla, szamla.Vevo, szamla.ExtraMegjegyzes });
                }
                else
                {
                    MessageBox.Show("Kérem válasszon ki egy érvényes foglalást!");
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Creates and stores the reservation without opening a form and without reloading the
        /// grid.
        /// </summary>
        void GyorsFoglalásToolStripMenuItemClick(object sender, EventArgs e)
        {
            var rendeles = GetRendeles();
            if (rendeles == null)
            {
                return;
            }
            var szamla = CreateFoglalas(rendeles);
            Adattar.AddSzamla(szamla, rendeles);
        }

        /// <summary>
        /// The button is hidden in the constructor. It creates one test order per partner type and
        /// then reloads. An exception is dropped silently, so orders created before the failure
        /// stay and the reload is skipped.
        /// </summary>
        void BtnTestAdatokClick(object sender, EventArgs e)
        {
            try
            {
                Adattar.CreateTestRendeles(Adattar.WebaruhazPartnerTipus.UjPartnerLetezoEmaillel);
                Adattar.CreateTestRendeles(Adattar.WebaruhazPartnerTipus.UjPartner);
                Adattar.CreateTestRendeles(Adattar.WebaruhazPartnerTipus.LetezoPartner);
                Adattar.CreateTestRendeles(Adattar.WebaruhazPartnerTipus.ModositottPartner);
                AdatokBetoltese();
            }
            catch (Exception)
            {
            }
        }

        private void BeerkezoRendelesek_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attached in the constructor after the combo is filled, so only changes after
        /// construction reload.
        /// </summary>
        private void _cbRaktar_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdatokBetoltese();
        }

        /// <summary>
        /// Typing does not reload. The filter text is applied when Return is pressed in this box,
        /// or at any other reload.
        /// </summary>
        private void _txtSzovegSzuro_TextChanged(object sender, EventArgs e)
        {
        }

        private void _btnProformaKeszitese_Click(object sender, EventArgs e)
        {
            WebaruhazRendeles rendeles = GetRendeles();
            rendeles = rendeles != null ? Adattar.getRendelesMindennel(rendeles.Azon) : null;
            if (rendeles == null)
            {
                System.Windows.Forms.MessageBox.Show("Nincs kiválasztva érvényes rendelés");
                return;
            }
            MainWindow.CurrentApp.MDIShow(typeof(UjSzamlaWebaruhazRendelesbolProforma), rendeles);
        }

        /// <summary>
        /// With one or more selected rows, the status combo shows the first selected row's status,
        /// and Enum.Parse throws if that text is not a rendelesStatusz member name. With two or
        /// more, status editing is disabled, and merging is offered only when all selected orders
        /// share one partnerAzon. For example, partners 5, 5, 7 return at the third row with the
        /// button still disabled. Since 0 is the start value, a row with partnerAzon 0 resets
        /// nothing and matches the next row. Each selected row costs one full order load.
        /// </summary>
        private void _dgvRendelesek_SelectionChanged(object sender, EventArgs e)
        {
            _btnOSszevon.Enabled = false;
            if (_dgvRendelesek.SelectedRows.Count > 0)
            {
                cbxStatusz.SelectedValue = (Enum)Enum.Parse(typeof(rendelesStatusz),_dgvRendelesek.SelectedRows[0].Cells["statusz"].Value.ToString());
                cbxStatusz.Enabled = true;
            }
            if (_dgvRendelesek.SelectedRows.Count > 1)
            {
                cbxStatusz.Enabled = false;
                int partnerAzon = 0;
                foreach (DataGridViewRow sor in _dgvRendelesek.SelectedRows)
                {
                    WebaruhazRendeles rendelese = Adattar.getRendelesMindennel(int.Parse(sor.Cells["azonosito"].Value.ToString()));
                    int rendelesPartnerAzon = rendelese.partnerAzon;
                    if (partnerAzon != 0 && partnerAzon != rendelesPartnerAzon)
                    {
                        return;
                    }
                    partnerAzon = rendelesPartnerAzon;
                }
                _btnOSszevon.Enabled = true;
            }
        }

        /// <summary>
        /// Selected rows with different payment modes need one confirmation: the first mismatch
        /// asks, "yes" stops checking and "no" cancels. For example, Online, Online, Atutalas asks
        /// at the third row. All selected orders are then loaded and merged through Adattar, and
        /// the grids are refreshed.
        /// </summary>
        private void _btnOSszevon_Click(object sender, EventArgs e)
        {
            List<WebaruhazRendeles> rendelesek = new List<WebaruhazRendeles>();
            string fizetesiMod = "";
            foreach (DataGridViewRow sor in _dgvRendelesek.SelectedRows){
                if(fizetesiMod == ""){
                    fizetesiMod = sor.Cells["fizetesimod"].Value.ToString();
                }
                if (sor.Cells["fizetesimod"].Value.ToString() != fizetesiMod)
                {
                    if (!MainWindow.Biztosan("A kiválasztott tételek fizetési módja eltérő. Biztosan össze szeretné őket vonni?"))
                    {
                        return;
                    }
                    break;
                }
            }
            foreach (DataGridViewRow sor in _dgvRendelesek.SelectedRows)
            {
                WebaruhazRendeles rendelese = Adattar.getRendelesMindennel(int.Parse(sor.Cells["azonosito"].Value.ToString()));
                rendelesek.Add(rendelese);
            }
            Adattar.WebaruhazRendelesekOsszevonasa(rendelesek);
            BtnFrissitesClick(sender, e);
        }

        /// <summary>
        /// In VirtualMode the grid asks here for values of unbound cells, and only "statusz2" is
        /// filled. It gets the description of the hidden statusz name in the same row.
        /// </summary>
        private void _dgvRendelesek_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridViewColumn col = _dgvRendelesek.Columns[e.ColumnIndex];
            if (col.Name == "statusz2")
            {
                e.Value = EnumHelper<rendelesStatusz>.GetEnumDescription(_dgvRendelesek.Rows[e.RowIndex].Cells["statusz"].Value.ToString());
            }
        }

        /// <summary>
        /// Sends nothing when the partner has no email or no SMTP server is set. The sender is the
        /// current warehouse's email, or smtpkuldo when that is empty. The body is the stored
        /// status-change template with placeholders filled from the dictionary.
        /// </summary>
        public static void emailAStatuszrol(WebaruhazRendeles rendeles)
        {
            if (rendeles.Partner.Email == "" || Adattar.UzletAdatok.smtpszerver == "")
            {
                return;
            }
            SMTPadatok sMTPadatok = new SMTPadatok(Adattar.UzletAdatok.smtpszerver, Adattar.UzletAdatok.smtpport, Adattar.UzletAdatok.smtphitelesites, Adattar.UzletAdatok.smtpfelhasznaloinev, Adattar.UzletAdatok.smtpjelszo, Adattar.UzletAdatok.smtpssl);
            emailKuldo kuldo = new emailKuldo(sMTPadatok);
            email email = new email();
            email.cimzett = rendeles.Partner.Email;
            email.felado = MainWindow.CurrentApp.Raktar.email != "" ? MainWindow.CurrentApp.Raktar.email : Adattar.UzletAdatok.smtpkuldo;
            // The subject is the order Azon, ". számú rendelése " and the lower-cased status
            // description.
            email.targy = rendeles.Azon + ". számú rendelése " + EnumHelper<rendelesStatusz>.GetEnumDescription(rendeles.statusz.ToString()).ToLower();
            email.uzenet = Adattar.UzletAdatok.sablonwebesrendelesstatusmodosult;
            Dictionary<string, string> d = new Dictionary<string, string>();
            d.Add("rendelesazon", rendeles.Azon.ToString());
            d.Add("partnernev", rendeles.partnerNev);
            d.Add("statusz", EnumHelper<rendelesStatusz>.GetEnumDescription(rendeles.statusz.ToString()));
            // Takes the segment after the first '@' of the sender. A sender with no '@' makes
            // index 1 throw.
            d.Add("kuldodomain", email.felado.Split('@')[1]);
            d.Add("cegnev", Adattar.UzletAdatok.CegNev);
            d.Add("modositotta", MainWindow.CurrentApp.User.TeljesNev);
            // The warehouse name comes from the order, but the note comes from the app's current
            // warehouse.
            d.Add("raktar", rendeles.Raktar.Nev);
            d.Add("raktarmegjegyzes", MainWindow.CurrentApp.Raktar.emailmegjegyzes);
            email.szotar = d;
            kuldo.kuldes(email, true, false);
        }


        /// <summary>
        /// Wired to SelectionChangeCommitted, so it runs only when the user picks a status.
        /// SelectedValue set from code in _dgvRendelesek_SelectionChanged does not trigger it. The
        /// combo is enabled only for a single selected row, so one order changes at a time.
        /// </summary>
        private void cbxStatusz_statusChanged(object sender, EventArgs e)
        {
            DataGridView dgw = new DataGridView();
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    dgw = _dgvRendelesek;
                    break;
                case 1:
                    dgw = _dgwSzamlazottRendelesek;
                    break;
                case 2:
                    dgw = dgvTorolt;
                    break;
            }
                WebaruhazRendeles rendeles = GetRendeles();
                Adattar.ModifyRendelesStatusz(rendeles.Azon, ((KeyValuePair<Enum, string>)cbxStatusz.SelectedItem).Key.ToString());
                // Writes the new enum name into the hidden statusz cell. The row colour and
                // "statusz2" update without a reload, and the next SelectionChanged parses the
                // same name.
                dgw.SelectedRows[0].Cells["statusz"].Value = ((KeyValuePair<Enum, string>)cbxStatusz.SelectedItem).Key.ToString() ;
                szinezes();


            // Same mail rule as deletion: no partner email stops here, a set SMTP server asks
            // first, and no SMTP server goes on to emailAStatuszrol, which then returns.
            if(rendeles.Partner.Email == "" || Adattar.UzletAdatok.smtpszerver != "" && !MainWindow.Biztosan("Szeretne e-mailt küldeni a módosításról?"))
            {
                return;
            }
            // SelectedValue is the pair's Key because ValueMember is "Key".
            rendeles.statusz = (rendelesStatusz)cbxStatusz.SelectedValue;
            emailAStatuszrol(rendeles);
        }

        /// <summary>
        /// CellFormatting fires for each cell as it is formatted for display, and each firing
        /// recolours every row of the grid.
        /// </summary>
        private void _dgvRendelesek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            szinezes();
        }

        /// <summary>
        /// Wired to the tab control's SelectedIndexChanged, so each tab switch reloads the newly
        /// shown tab's grid.
        /// </summary>
        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {
            AdatokBetoltese();
        }

        /// <summary>
        /// Shared by the CellDoubleClick events of all three grids.
        /// </summary>
        private void _dgvRendelesek_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BtnReszletekClick(sender, e);
        }

        private void BeerkezoRendelesek_Load_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Right click on the first grid opens the same details as the Részletek button.
        /// </summary>
        private void _dgvRendelesek_MouseClick(object sender, MouseEventArgs e)
        {
            if(e.Button != MouseButtons.Right) {
                return;
            }
            BtnReszletekClick(sender, e);
        }

        /// <summary>
        /// Only Return reloads, and the other keys are ignored here.
        /// </summary>
        private void _txtSzovegSzuro_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            AdatokBetoltese();
        }

        /// <summary>
        /// Opens an empty form for entering a new order by hand.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            MainWindow.CurrentApp.MDIShow(typeof(ujSzamlaWebaruhazRendelesKeszitese));
        }

        /// <summary>
        /// Shared by the cash-register sale and delivery note buttons, and the button's Tag chooses
        /// the form. Both forms get the partner, payment mode, currency, order, the first entry of
        /// GetSzamlaNyelvek, the user's default business and the order's own warehouse. Dates
        /// differ: the sale uses Now and Today twice, the delivery note uses Now three times.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            WebaruhazRendeles rendelesSzamla = GetRendeles();
            rendelesSzamla = rendelesSzamla != null ? Adattar.getRendelesMindennel(rendelesSzamla.Azon) : null;
            if (rendelesSzamla == null)
            {
                System.Windows.Forms.MessageBox.Show("Nincs kiválasztva érvényes rendelés");
                return;
            }
            if (!checkFizetes(rendelesSzamla))
            {
                return;
            }
            // Tag is typed object, so == compares references. It matches the designer's literal
            // assignments because equal string literals are interned to one instance.
            if (((Button)sender).Tag == "UJPGELADAS")
            {
                Form forma = MainWindow.CurrentApp.MDIShow(typeof(ujSzamlaWebaruhazRendelesbolPenztargepesEladas), 
                                                            rendelesSzamla.Partner, 
                                                            DateTime.Now, 
                                                            DateTime.Today, 
                                                            DateTime.Today, 
                                                            rendelesSzamla.FizetesiMod, 
                                                            rendelesSzamla.penznem, 
                                                            rendelesSzamla, 
                                                            Adattar.GetSzamlaNyelvek()[0], 
                                                            MainWindow.CurrentApp.User.AlapUzlet,
                                                            rendelesSzamla.Raktar);
            }
            else if(((Button)sender).Tag == "UJSZALLITOLEVEL")
            {
                MainWindow.CurrentApp.MDIShow(typeof(UjSzamlaWebaruhazRendelesbolSzallitolevelTermekek),
                                                            rendelesSzamla.Partner,
                                                            DateTime.Now,
                                                            DateTime.Now,
                                                            DateTime.Now,
                                                            rendelesSzamla.FizetesiMod, 
                                                            rendelesSzamla.penznem, 
                                                            null,
                                                            rendelesSzamla, 
                                                            Adattar.GetSzamlaNyelvek()[0], 
                                                            MainWindow.CurrentApp.User.AlapUzlet, 
                                                            rendelesSzamla.Raktar);
            }
            else
            {
                MainWindow.HibaUzenet("Ez a funkció nincs befejezve!");
            }
        }

        /// <summary>
        /// Modifiers must match exactly. Ctrl+P prints each selected order through Nyomtato,
        /// Ctrl+Shift+P prints its item list, and Ctrl+Alt+P does neither. Each selected row costs
        /// one full order load.
        /// </summary>
        private void _dgvRendelesek_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.P && e.Modifiers == Keys.Control)
            {
                for (var i = 0; i < _dgvRendelesek.SelectedRows.Count; i++)
                {
                    var webRendeles  = Adattar.getRendelesMindennel(int.Parse(_dgvRendelesek.SelectedRows[i].Cells["azonosito"].Value.ToString()));
                    Nyomtato.RendelestNyomtat(webRendeles, 1, false);
                }
            }
            if (e.KeyCode == Keys.P && e.Modifiers == (Keys.Control | Keys.Shift))
            {
                for (var i = 0; i < _dgvRendelesek.SelectedRows.Count; i++)
                {
                    var webRendeles = Adattar.getRendelesMindennel(int.Parse(_dgvRendelesek.SelectedRows[i].Cells["azonosito"].Value.ToString()));
                    tetellistaNyomtatasa.printRendeles(webRendeles);
                }
            }
        }

        /// <summary>
        /// Placeholder handling. On entry the exact placeholder text is cleared and the colour set
        /// to black. Leave puts it back in light gray when the box is empty.
        /// </summary>
        private void _txtSzovegSzuro_Enter(object sender, EventArgs e)
        {
            if(((TextBox)sender).Text == "Gyorskereső")
            {
                ((TextBox)sender).Text = "";
                ((TextBox)sender).ForeColor = Color.Black;
            }
        }

        private void _txtSzovegSzuro_Leave(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text == "")
            {
                ((TextBox)sender).Text = "Gyorskereső";
                ((TextBox)sender).ForeColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Opens the autoSzamla form with no order passed.
        /// </summary>
        private void _btnAutoszamla_Click(object sender, EventArgs e)
        {
            MainWindow.CurrentApp.MDIShow(typeof(autoSzamla));
        }

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private DataGridView _dgvRendelesek;
        private Button _btnReszletek;
        private Button _btnPartnerRogzitese;
        private Button _btnSzamlaKeszitese;
        private Label _lblLetezoPartner;
        private Button _btnFoglalasKeszitese;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem kijelöltMegrendelésTörléseToolStripMenuItem;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Button btnFrissites;
        private Button btnAutomata;
        private ToolStripMenuItem gyorsFoglalásToolStripMenuItem;
        private Button btnTestAdatok;
        private ComboBox _cbRaktar;
        private Label label1;
        /// <summary>
        /// Its Tick runs BtnFrissitesClick every 300000 ms (five minutes) while the timer is
        /// enabled.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private TextBox _txtSzovegSzuro;
        private Label label2;
        private Button _btnProformaKeszitese;
        private Button _btnOSszevon;
        private Label label3;
        private ComboBox cbxStatusz;
        private TabPage tabPage3;
        private DataGridView _dgwSzamlazottRendelesek;
        private Button button1;
        private TabPage tabPage4;
        private DataGridView dgvTorolt;
        private Button _btnPenztargepesEladasKeszitese;
        private Button _btnSzallitolevelKeszitese;
        private CheckBox _cbxKeszlettel;
        private CheckBox _cbxOmlesztve;
        private Button _btnAutoszamla;

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu and the timer,
        /// before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. All three grids are read-only, FullRowSelect and
        /// VirtualMode. Only _dgvRendelesek gets the formatting, value, selection, key and mouse
        /// handlers. Only _dgwSzamlazottRendelesek gets the context menu. All three share the
        /// double-click handler. _cbRaktar gets no handler here, because the constructor attaches
        /// it after filling the combo.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this._cbxOmlesztve = new CheckBox();
            this._cbxKeszlettel = new CheckBox();
            this._btnSzallitolevelKeszitese = new Button();
            this._btnPenztargepesEladasKeszitese = new Button();
            this.button1 = new Button();
            this.label3 = new Label();
            this.cbxStatusz = new ComboBox();
            this._btnOSszevon = new Button();
            this._btnProformaKeszitese = new Button();
            this._txtSzovegSzuro = new TextBox();
            this.label2 = new Label();
            this._cbRaktar = new ComboBox();
            this.label1 = new Label();
            this.btnTestAdatok = new Button();
            this.btnFrissites = new Button();
            this.btnAutomata = new Button();
            this._btnFoglalasKeszitese = new Button();
            this._lblLetezoPartner = new Label();
            this._btnSzamlaKeszitese = new Button();
            this._btnPartnerRogzitese = new Button();
            this._btnReszletek = new Button();
            this._dgvRendelesek = new DataGridView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.kijelöltMegrendelésTörléseToolStripMenuItem = new ToolStripMenuItem();
            this.gyorsFoglalásToolStripMenuItem = new ToolStripMenuItem();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage3 = new TabPage();
            this._dgwSzamlazottRendelesek = new DataGridView();
            this.tabPage4 = new TabPage();
            this.dgvTorolt = new DataGridView();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this._btnAutoszamla = new Button();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this._dgvRendelesek)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((ISupportInitialize)(this._dgwSzamlazottRendelesek)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((ISupportInitialize)(this.dgvTorolt)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._cbxOmlesztve);
            this.panel1.Controls.Add(this._cbxKeszlettel);
            this.panel1.Controls.Add(this._btnSzallitolevelKeszitese);
            this.panel1.Controls.Add(this._btnPenztargepesEladasKeszitese);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbxStatusz);
            this.panel1.Controls.Add(this._btnOSszevon);
            this.panel1.Controls.Add(this._btnProformaKeszitese);
            this.panel1.Controls.Add(this._txtSzovegSzuro);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this._cbRaktar);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnTestAdatok);
            this.panel1.Controls.Add(this.btnFrissites);
            this.panel1.Controls.Add(this.btnAutomata);
            this.panel1.Controls.Add(this._btnFoglalasKeszitese);
            this.panel1.Controls.Add(this._lblLetezoPartner);
            this.panel1.Controls.Add(this._btnAutoszamla);
            this.panel1.Controls.Add(this._btnSzamlaKeszitese);
            this.panel1.Controls.Add(this._btnPartnerRogzitese);
            this.panel1.Controls.Add(this._btnReszletek);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1362, 77);
            this.panel1.TabIndex = 0;
            // 
            // _cbxOmlesztve
            // 
            this._cbxOmlesztve.AutoSize = true;
            this._cbxOmlesztve.CheckAlign = ContentAlignment.MiddleRight;
            this._cbxOmlesztve.Location = new Point(627, 47);
            this._cbxOmlesztve.Name = "_cbxOmlesztve";
            this._cbxOmlesztve.Size = new Size(75, 17);
            this._cbxOmlesztve.TabIndex = 21;
            this._cbxOmlesztve.Text = "Ömlesztve";
            this._cbxOmlesztve.UseVisualStyleBackColor = true;
            // 
            // _cbxKeszlettel
            // 
            this._cbxKeszlettel.AutoSize = true;
            this._cbxKeszlettel.CheckAlign = ContentAlignment.MiddleRight;
            this._cbxKeszlettel.Location = new Point(532, 48);
            this._cbxKeszlettel.Name = "_cbxKeszlettel";
            this._cbxKeszlettel.Size = new Size(71, 17);
            this._cbxKeszlettel.TabIndex = 21;
            this._cbxKeszlettel.Text = "Készlettel";
            this._cbxKeszlettel.UseVisualStyleBackColor = true;
            // 
            // _btnSzallitolevelKeszitese
            // 
            this._btnSzallitolevelKeszitese.BackgroundImageLayout = ImageLayout.Center;
            this._btnSzallitolevelKeszitese.Image = Resources.SzallitolevelKesziteseToolStripMenuItemClick;
            this._btnSzallitolevelKeszitese.Location = new Point(994, 9);
            this._btnSzallitolevelKeszitese.Name = "_btnSzallitolevelKeszitese";
            this._btnSzallitolevelKeszitese.Size = new Size(48, 48);
            this._btnSzallitolevelKeszitese.TabIndex = 20;
            this._btnSzallitolevelKeszitese.Tag = "UJSZALLITOLEVEL";
            this._btnSzallitolevelKeszitese.UseVisualStyleBackColor = false;
            this._btnSzallitolevelKeszitese.Click += new EventHandler(this.button2_Click);
            // 
            // _btnPenztargepesEladasKeszitese
            // 
            this._btnPenztargepesEladasKeszitese.BackgroundImageLayout = ImageLayout.Center;
            this._btnPenztargepesEladasKeszitese.Image = Resources.SzamlatombosEladasToolStripMenuItemClick;
            this._btnPenztargepesEladasKeszitese.Location = new Point(943, 9);
            this._btnPenztargepesEladasKeszitese.Name = "_btnPenztargepesEladasKeszitese";
            this._btnPenztargepesEladasKeszitese.Size = new Size(48, 48);
            this._btnPenztargepesEladasKeszitese.TabIndex = 20;
            this._btnPenztargepesEladasKeszitese.Tag = "UJPGELADAS";
            this._btnPenztargepesEladasKeszitese.UseVisualStyleBackColor = false;
            this._btnPenztargepesEladasKeszitese.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = Color.DarkSeaGreen;
            this.button1.Location = new Point(1096, 9);
            this.button1.Name = "button1";
            this.button1.Size = new Size(71, 48);
            this.button1.TabIndex = 19;
            this.button1.Text = "Új rendelés rögzítése";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(538, 18);
            this.label3.Name = "label3";
            this.label3.Size = new Size(45, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Státusz:";
            // 
            // cbxStatusz
            // 
            this.cbxStatusz.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxStatusz.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.cbxStatusz.FormattingEnabled = true;
            this.cbxStatusz.Location = new Point(589, 10);
            this.cbxStatusz.Name = "cbxStatusz";
            this.cbxStatusz.Size = new Size(161, 28);
            this.cbxStatusz.TabIndex = 17;
            this.cbxStatusz.SelectionChangeCommitted += new EventHandler(this.cbxStatusz_statusChanged);
            // 
            // _btnOSszevon
            // 
            this._btnOSszevon.BackColor = Color.Salmon;
            this._btnOSszevon.Enabled = false;
            this._btnOSszevon.Location = new Point(166, 12);
            this._btnOSszevon.Name = "_btnOSszevon";
            this._btnOSszevon.Size = new Size(70, 42);
            this._btnOSszevon.TabIndex = 16;
            this._btnOSszevon.Text = "Összevon";
            this._btnOSszevon.UseVisualStyleBackColor = false;
            this._btnOSszevon.Click += new EventHandler(this._btnOSszevon_Click);
            // 
            // _btnProformaKeszitese
            // 
            this._btnProformaKeszitese.BackColor = Color.Moccasin;
            this._btnProformaKeszitese.Location = new Point(870, 9);
            this._btnProformaKeszitese.Name = "_btnProformaKeszitese";
            this._btnProformaKeszitese.Size = new Size(70, 48);
            this._btnProformaKeszitese.TabIndex = 15;
            this._btnProformaKeszitese.Text = "Proforma készítése";
            this._btnProformaKeszitese.UseVisualStyleBackColor = false;
            this._btnProformaKeszitese.Click += new EventHandler(this._btnProformaKeszitese_Click);
            // 
            // _txtSzovegSzuro
            // 
            this._txtSzovegSzuro.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this._txtSzovegSzuro.ForeColor = Color.LightGray;
            this._txtSzovegSzuro.Location = new Point(365, 45);
            this._txtSzovegSzuro.Name = "_txtSzovegSzuro";
            this._txtSzovegSzuro.Size = new Size(145, 26);
            this._txtSzovegSzuro.TabIndex = 14;
            this._txtSzovegSzuro.Text = "Gyorskereső";
            this._txtSzovegSzuro.TextChanged += new EventHandler(this._txtSzovegSzuro_TextChanged);
            this._txtSzovegSzuro.Enter += new EventHandler(this._txtSzovegSzuro_Enter);
            this._txtSzovegSzuro.Leave += new EventHandler(this._txtSzovegSzuro_Leave);
            this._txtSzovegSzuro.PreviewKeyDown += new PreviewKeyDownEventHandler(this._txtSzovegSzuro_PreviewKeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(316, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0, 13);
            this.label2.TabIndex = 13;
            // 
            // _cbRaktar
            // 
            this._cbRaktar.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cbRaktar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this._cbRaktar.FormattingEnabled = true;
            this._cbRaktar.Location = new Point(365, 10);
            this._cbRaktar.Name = "_cbRaktar";
            this._cbRaktar.Size = new Size(145, 28);
            this._cbRaktar.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(317, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Raktár:";
            // 
            // btnTestAdatok
            // 
            this.btnTestAdatok.BackColor = Color.FromArgb(255, 255, 192);
            this.btnTestAdatok.Location = new Point(1256, 32);
            this.btnTestAdatok.Name = "btnTestAdatok";
            this.btnTestAdatok.Size = new Size(106, 23);
            this.btnTestAdatok.TabIndex = 10;
            this.btnTestAdatok.Text = "Teszt";
            this.btnTestAdatok.UseVisualStyleBackColor = false;
            this.btnTestAdatok.Click += new EventHandler(this.BtnTestAdatokClick);
            // 
            // btnFrissites
            // 
            this.btnFrissites.BackColor = Color.DarkSeaGreen;
            this.btnFrissites.Location = new Point(12, 12);
            this.btnFrissites.Name = "btnFrissites";
            this.btnFrissites.Size = new Size(71, 42);
            this.btnFrissites.TabIndex = 7;
            this.btnFrissites.Text = "Frissítés";
            this.btnFrissites.UseVisualStyleBackColor = false;
            this.btnFrissites.Click += new EventHandler(this.BtnFrissitesClick);
            // 
            // btnAutomata
            // 
            this.btnAutomata.Location = new Point(1256, 10);
            this.btnAutomata.Name = "btnAutomata";
            this.btnAutomata.Size = new Size(106, 23);
            this.btnAutomata.TabIndex = 6;
            this.btnAutomata.Text = "Automata foglalás teszt";
            this.btnAutomata.UseVisualStyleBackColor = true;
            this.btnAutomata.Visible = false;
            this.btnAutomata.Click += new EventHandler(this.BtnAutomataClick);
            // 
            // _btnFoglalasKeszitese
            // 
            this._btnFoglalasKeszitese.BackColor = Color.LightSkyBlue;
            this._btnFoglalasKeszitese.BackgroundImageLayout = ImageLayout.Center;
            this._btnFoglalasKeszitese.Image = Resources.FoglalasToolStripMenuItemClick;
            this._btnFoglalasKeszitese.Location = new Point(1045, 9);
            this._btnFoglalasKeszitese.Name = "_btnFoglalasKeszitese";
            this._btnFoglalasKeszitese.Size = new Size(48, 48);
            this._btnFoglalasKeszitese.TabIndex = 5;
            this._btnFoglalasKeszitese.UseVisualStyleBackColor = false;
            this._btnFoglalasKeszitese.Click += new EventHandler(this.BtnFoglalasKesziteseClick);
            // 
            // _lblLetezoPartner
            // 
            this._lblLetezoPartner.AutoSize = true;
            this._lblLetezoPartner.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this._lblLetezoPartner.ForeColor = Color.DarkRed;
            this._lblLetezoPartner.Location = new Point(137, 57);
            this._lblLetezoPartner.Name = "_lblLetezoPartner";
            this._lblLetezoPartner.Size = new Size(175, 13);
            this._lblLetezoPartner.TabIndex = 4;
            this._lblLetezoPartner.Text = "Már létezik ilyen nevű partner";
            this._lblLetezoPartner.Visible = false;
            // 
            // _btnSzamlaKeszitese
            // 
            this._btnSzamlaKeszitese.BackColor = Color.DarkSeaGreen;
            this._btnSzamlaKeszitese.Location = new Point(797, 9);
            this._btnSzamlaKeszitese.Name = "_btnSzamlaKeszitese";
            this._btnSzamlaKeszitese.Size = new Size(70, 48);
            this._btnSzamlaKeszitese.TabIndex = 3;
            this._btnSzamlaKeszitese.Text = "Számla készítése";
            this._btnSzamlaKeszitese.UseVisualStyleBackColor = false;
            this._btnSzamlaKeszitese.Click += new EventHandler(this.BtnSzamlaKesziteseClick);
            // 
            // _btnPartnerRogzitese
            // 
            this._btnPartnerRogzitese.BackColor = Color.Salmon;
            this._btnPartnerRogzitese.Location = new Point(242, 12);
            this._btnPartnerRogzitese.Name = "_btnPartnerRogzitese";
            this._btnPartnerRogzitese.Size = new Size(70, 42);
            this._btnPartnerRogzitese.TabIndex = 1;
            this._btnPartnerRogzitese.Text = "Partner kezelése";
            this._btnPartnerRogzitese.UseVisualStyleBackColor = false;
            this._btnPartnerRogzitese.Click += new EventHandler(this.BtnPartnerKezeleseClick);
            // 
            // _btnReszletek
            // 
            this._btnReszletek.BackColor = Color.DarkSeaGreen;
            this._btnReszletek.Location = new Point(89, 12);
            this._btnReszletek.Name = "_btnReszletek";
            this._btnReszletek.Size = new Size(71, 42);
            this._btnReszletek.TabIndex = 0;
            this._btnReszletek.Text = "Részletek";
            this._btnReszletek.UseVisualStyleBackColor = false;
            this._btnReszletek.Click += new EventHandler(this.BtnReszletekClick);
            // 
            // _dgvRendelesek
            // 
            this._dgvRendelesek.AllowUserToAddRows = false;
            this._dgvRendelesek.AllowUserToDeleteRows = false;
            this._dgvRendelesek.AllowUserToOrderColumns = true;
            this._dgvRendelesek.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this._dgvRendelesek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvRendelesek.Dock = DockStyle.Fill;
            this._dgvRendelesek.Location = new Point(3, 3);
            this._dgvRendelesek.Name = "_dgvRendelesek";
            this._dgvRendelesek.ReadOnly = true;
            this._dgvRendelesek.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._dgvRendelesek.Size = new Size(1348, 419);
            this._dgvRendelesek.TabIndex = 1;
            this._dgvRendelesek.VirtualMode = true;
            this._dgvRendelesek.CellDoubleClick += new DataGridViewCellEventHandler(this._dgvRendelesek_CellDoubleClick);
            this._dgvRendelesek.CellFormatting += new DataGridViewCellFormattingEventHandler(this._dgvRendelesek_CellFormatting);
            this._dgvRendelesek.CellValueNeeded += new DataGridViewCellValueEventHandler(this._dgvRendelesek_CellValueNeeded);
            this._dgvRendelesek.SelectionChanged += new EventHandler(this._dgvRendelesek_SelectionChanged);
            this._dgvRendelesek.KeyDown += new KeyEventHandler(this._dgvRendelesek_KeyDown);
            this._dgvRendelesek.MouseClick += new MouseEventHandler(this._dgvRendelesek_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.kijelöltMegrendelésTörléseToolStripMenuItem,
            this.gyorsFoglalásToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(220, 48);
            // 
            // kijelöltMegrendelésTörléseToolStripMenuItem
            // 
            this.kijelöltMegrendelésTörléseToolStripMenuItem.Name = "kijelöltMegrendelésTörléseToolStripMenuItem";
            this.kijelöltMegrendelésTörléseToolStripMenuItem.Size = new Size(219, 22);
            this.kijelöltMegrendelésTörléseToolStripMenuItem.Text = "Kijelölt megrendelés törlése";
            this.kijelöltMegrendelésTörléseToolStripMenuItem.Click += new EventHandler(this.KijelöltMegrendelésTörléseToolStripMenuItemClick);
            // 
            // gyorsFoglalásToolStripMenuItem
            // 
            this.gyorsFoglalásToolStripMenuItem.Name = "gyorsFoglalásToolStripMenuItem";
            this.gyorsFoglalásToolStripMenuItem.Size = new Size(219, 22);
            this.gyorsFoglalásToolStripMenuItem.Text = "Gyorsfoglalás";
            this.gyorsFoglalásToolStripMenuItem.Click += new EventHandler(this.GyorsFoglalásToolStripMenuItemClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 77);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1362, 451);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_TabIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this._dgvRendelesek);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(1354, 425);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Feldogozatlan megrendelések";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this._dgwSzamlazottRendelesek);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(1354, 425);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Számlázott megrendelések";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // _dgwSzamlazottRendelesek
            // 
            this._dgwSzamlazottRendelesek.AllowUserToAddRows = false;
            this._dgwSzamlazottRendelesek.AllowUserToDeleteRows = false;
            this._dgwSzamlazottRendelesek.AllowUserToOrderColumns = true;
            this._dgwSzamlazottRendelesek.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this._dgwSzamlazottRendelesek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgwSzamlazottRendelesek.ContextMenuStrip = this.contextMenuStrip1;
            this._dgwSzamlazottRendelesek.Dock = DockStyle.Fill;
            this._dgwSzamlazottRendelesek.Location = new Point(0, 0);
            this._dgwSzamlazottRendelesek.Name = "_dgwSzamlazottRendelesek";
            this._dgwSzamlazottRendelesek.ReadOnly = true;
            this._dgwSzamlazottRendelesek.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._dgwSzamlazottRendelesek.Size = new Size(1354, 425);
            this._dgwSzamlazottRendelesek.TabIndex = 2;
            this._dgwSzamlazottRendelesek.VirtualMode = true;
            this._dgwSzamlazottRendelesek.CellDoubleClick += new DataGridViewCellEventHandler(this._dgvRendelesek_CellDoubleClick);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgvTorolt);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(1354, 425);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Törölt rendelések";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dgvTorolt
            // 
            this.dgvTorolt.AllowUserToAddRows = false;
            this.dgvTorolt.AllowUserToDeleteRows = false;
            this.dgvTorolt.AllowUserToOrderColumns = true;
            this.dgvTorolt.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvTorolt.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTorolt.Dock = DockStyle.Fill;
            this.dgvTorolt.Location = new Point(0, 0);
            this.dgvTorolt.Name = "dgvTorolt";
            this.dgvTorolt.ReadOnly = true;
            this.dgvTorolt.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTorolt.Size = new Size(1354, 425);
            this.dgvTorolt.TabIndex = 2;
            this.dgvTorolt.VirtualMode = true;
            this.dgvTorolt.CellDoubleClick += new DataGridViewCellEventHandler(this._dgvRendelesek_CellDoubleClick);
            // 
            // timer
            // 
            this.timer.Interval = 300000;
            this.timer.Tick += new EventHandler(this.BtnFrissitesClick);
            // 
            // _btnAutoszamla
            // 
            this._btnAutoszamla.BackColor = Color.DarkSeaGreen;
            this._btnAutoszamla.Location = new Point(1173, 10);
            this._btnAutoszamla.Name = "_btnAutoszamla";
            this._btnAutoszamla.Size = new Size(70, 48);
            this._btnAutoszamla.TabIndex = 3;
            this._btnAutoszamla.Text = "AUTO számla";
            this._btnAutoszamla.UseVisualStyleBackColor = false;
            this._btnAutoszamla.Click += new EventHandler(this._btnAutoszamla_Click);
            // 
            // BeerkezoRendelesek
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1362, 528);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Name = "BeerkezoRendelesek";
            this.Text = "Beérkező rendelések";
            this.Load += new EventHandler(this.BeerkezoRendelesek_Load_1);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this._dgvRendelesek)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((ISupportInitialize)(this._dgwSzamlazottRendelesek)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvTorolt)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
