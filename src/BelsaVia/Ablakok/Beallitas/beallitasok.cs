/*
 * Settings dialog that loads connection values from the shared Beallitasok instance and
 * preferences, mail and web shop data from the running application, lets the user edit them, and
 * writes them back on OK. The constructor fills every control from those sources and only then
 * sets hasStartedToEdit, so control events raised while filling are not treated as edits. On OK,
 * input is checked first, then connection values go into the settings object, then database-side
 * data are saved, and the settings file is written last. A failure at any step returns early and
 * leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok.Email;

using BelsaViaUpdate;

namespace BelsaVia.Ablakok.Beallitas
{
    /// <summary>
    /// Settings dialog: database connection and selected closing, per-user preferences, web shop
    /// database password, and outgoing mail settings shared through Adattar.UzletAdatok.
    /// </summary>
    internal class beallitasok : Form
    {
        /// <summary>
        /// Stays false until the constructor has filled every field, so that filling txbServer does
        /// not count as a user edit.
        /// </summary>
        private readonly bool hasStartedToEdit;

        /// <summary>
        /// Set once in the constructor. It decides whether the preferences tab is removed, whether
        /// the notice is shown, whether OK asks for confirmation, and whether the restart message
        /// appears after saving.
        /// </summary>
        private readonly bool onlyDBSettings;

        /// <summary>
        /// Shared instance returned by Beallitasok.GetInstance. The constructor reads D, S, E, P1,
        /// P2 and U from it, and btnOK_Click writes them back before Beallitasok.FajlbaMent
        /// persists it.
        /// </summary>
        private readonly Beallitasok settings;

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose finds it null and only calls the base
        /// Dispose.
        /// </summary>
        private IContainer components;

        private Button btnMegse;
        private Button btnOK;
        private TabControl tabok;
        private TabPage tabPage1;
        private Label label1;
        private TextBox txbServer;
        private Label lblPassword;
        private TextBox txbPort;
        private Label lblUser;
        private TextBox txbDatabase;
        private Label lblDatabaseName;
        private TextBox txbUser;
        private Label label2;
        private MaskedTextBox txbPass;
        private TabPage tabPage3;
        private CheckBox cbxFullScreen;
        private Label labNoDB;
        private Label label15;
        private TextBox txbKepekUtvonala;
        private Button btnEgyebMappaKivalsztasa;
        private Label lblEgyebMappa;
        private TextBox txbEgyebMappa;
        private Label lblYear;
        private ComboBox cbZarasok;
        private CheckBox ckbAutomaticStartupRefresh;
        private Button btnFrissites;
        private TabPage _webaruhaz;
        private TextBox _txbWebaruhazJelszoMegint;
        private Label label4;
        private TextBox _txbWebaruhazJelszo;
        private Label label3;
        private TextBox _txbKliensVerzio;
        private Label _lblKliensVerzio;
        private CheckBox _ckbPartnerSzamlainakAutomatikusBetoltese;
        private CheckBox _ckbAutomataFoglalas;
        private CheckBox ckb10egari;
        private TabPage smtptab;
        private Button btnSMTPteszt;
        private TextBox txtFelado;
        private Label label9;
        private TextBox txtsmtpJelszo;
        private Label label7;
        private TextBox txtsmtpFelhasznaloinev;
        private Label label8;
        private CheckBox cbxHitelesites;
        private TextBox txtPort;
        private Label label6;
        private TextBox txtSzerver;
        private Label label5;
        private TabPage tabPage2;
        private CheckBox _cbxVevoTelefon;

        /// <summary>
        /// Full mode: every tab is kept and OK asks for confirmation when an application is
        /// running.
        /// </summary>
        public beallitasok()
            : this(false)
        {
        }

        /// <summary>
        /// With onlyDBSettings the second tab is removed, the unreachable-server notice is shown,
        /// and OK asks for no confirmation.
        /// </summary>
        public beallitasok(bool onlyDBSettings)
        {
            InitializeComponent();

            // These controls stay hidden but are still filled from the settings and written back
            // on OK, so their stored values pass through the dialog unchanged. Only the server and
            // port boxes are visible.
            this.txbDatabase.Visible = (false);
            this.txbPass.Visible = (false);
            this.txbUser.Visible = (false);
            this.lblDatabaseName.Visible = (false);
            this.lblYear.Visible = (false);
            this.lblPassword.Visible = (false);
            this.lblUser.Visible = (false);

            // Each entry is iterated as a DateTime and added after the placeholder, so a date's
            // combo index is its list position plus one.
            var zarasok = Adattar.getZarasok();
            foreach (DateTime datum in zarasok)
            {
                this.cbZarasok.Items.Add(datum);
            }

            // Index 0 is the "Nincs kiválasztva" item added by the designer, because the closing
            // dates are appended after it.
            this.cbZarasok.SelectedIndex = (0);

            this.onlyDBSettings = onlyDBSettings;

            if (onlyDBSettings)
            {
                // TabPages[1] is tabPage3 ("Egyéb beállítások") only because of the order the tabs
                // are added in InitializeComponent.
                this.tabok.TabPages.Remove(tabok.TabPages[1]);
                this.labNoDB.Visible = true;
            }

            // Connection values are read here, after the closing list is built, so the saved
            // closing can be looked up among its items.
            this.settings = Beallitasok.GetInstance();
            this.txbDatabase.Text = this.settings.D;
            this.txbServer.Text = this.settings.S;
            // The stored closing skips its first character and joins characters 1–4, 5–6 and 7–8
            // with dots, e.g. "xYYYYMMDD" becomes "YYYY.MM.DD". Empty or shorter than 5 characters
            // means no closing was chosen.
            string valasztottDatum = ((this.settings.E == string.Empty) || (this.settings.E.Length < 5))
                                         ? string.Empty
                                         : this.settings.E.Substring(1, 4) + "." + this.settings.E.Substring(5, 2) + "."
                                           + this.settings.E.Substring(7, 2);
            // Convert.ToDateTime parses the dotted text with the current culture, e.g.
            // "2020.12.31" gives 31 December 2020 at midnight.
            DateTime lastselectedZaras = valasztottDatum != string.Empty
                                             ? Convert.ToDateTime(valasztottDatum)
                                             : DateTime.MinValue;
            if (lastselectedZaras != DateTime.MinValue)
            {
                // The combo holds boxed DateTime items, so the saved date is matched by DateTime
                // equality, including the time of day.
                this.cbZarasok.SelectedItem = lastselectedZaras;
            }

            this.txbPass.Text = this.settings.P2;
            // P1 is an int that is shown as text here and parsed back with int.Parse on OK.
            this.txbPort.Text = this.settings.P1.ToString();
            this.txbUser.Text = this.settings.U;
            // Without a running app the preference, web shop and SMTP controls keep their designer
            // defaults. AdatbazisbaBeallitasokMentese skips them too, so they are never written
            // back.
            if (MainWindow.CurrentApp != null)
            {
                // When the user lacks the right, the web shop tab is disabled. Its password boxes
                // stay empty, so OK neither compares nor changes that password.
                _webaruhaz.Enabled = JogosultsagKezelo.HasRight(MainWindow.CurrentApp.User, JogosultsagAltalanos.WebaruhazBeallitasok);
                // Shown as text and turned back into a Version on OK.
                _txbKliensVerzio.Text = Adattar.GetDefaultVersion().ToString();
                this.txbKepekUtvonala.Text = MainWindow.CurrentApp.FelhasznaloiBeallitasok.KepekUtvonala;
                this.txbEgyebMappa.Text = MainWindow.CurrentApp.FelhasznaloiBeallitasok.EgyebMappa;
                this.cbxFullScreen.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.TeljesKepernyo;
                this.ckbAutomaticStartupRefresh.Checked =
                    MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutomatikusInditaskoriBelsaViaFrissitesEllenorzese;
                this._ckbPartnerSzamlainakAutomatikusBetoltese.Checked =
                    MainWindow.CurrentApp.FelhasznaloiBeallitasok.PartnerSzamlainakAutomatikusBetoltese;
                this._ckbAutomataFoglalas.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutomataFoglalas;

                // The SMTP values come from the shared Adattar.UzletAdatok object, and
                // AdatbazisbaBeallitasokMentese writes them back into that same object.
                txtSzerver.Text = Adattar.UzletAdatok.smtpszerver;
                txtPort.Text = Adattar.UzletAdatok.smtpport.ToString();
                txtFelado.Text = Adattar.UzletAdatok.smtpkuldo;
                cbxHitelesites.Checked = Adattar.UzletAdatok.smtphitelesites;
                txtsmtpFelhasznaloinev.Text = Adattar.UzletAdatok.smtpfelhasznaloinev;
                txtsmtpJelszo.Text = Adattar.UzletAdatok.smtpjelszo;

                // Called directly because setting Checked to its current value raises no
                // CheckedChanged. Without it the SMTP user and password boxes could disagree with
                // the checkbox.
                checkBox1_CheckedChanged(null, null);
                ckb10egari.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.tizezerfelettjotallas;
                this._cbxVevoTelefon.Checked = Adattar.UzletAdatok.vevoTelefonASzamlan;
            }

            // Must stay the last step; see txbServer_TextChanged.
            this.hasStartedToEdit = true;
        }


        private void btnMegse_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks run before anything is assigned, in this order: web shop passwords, confirmation,
        /// then port. Any of them can return without changing a setting.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty first box means the web shop password is left unchanged, so the two boxes
            // are compared only when it has text.
            if (!string.IsNullOrEmpty(this._txbWebaruhazJelszo.Text)
                && _txbWebaruhazJelszo.Text != _txbWebaruhazJelszoMegint.Text)
            {
                MainWindow.HibaUzenet("Nem egyezik a két webáruház jelszó!");
                return;
            }

            // Confirmation is asked only in full mode with a running application. Answering no
            // leaves every setting and the file untouched.
            if (MainWindow.CurrentApp != null && (this.onlyDBSettings == false) && !(MainWindow.Biztosan()))
            {
                return;
            }

            // Checked before anything is assigned, so a port above 65535 leaves the settings
            // untouched.
            int port;
            if (!int.TryParse(this.txbPort.Text, out port) || port > 65535)
            {
                MessageBox.Show("A portszám nem megfelelő!", "Hibás beállítás", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // These go into the shared settings object before the database save. If that save
            // throws, they stay changed in memory, but FajlbaMent is not called.
            this.settings.D = this.txbDatabase.Text;
            string valasztottDatum = string.Empty;
            // Only the placeholder item's text contains "Nincs"; a selected date item is unboxed
            // as DateTime.
            if (!(this.cbZarasok.SelectedItem.ToString().Contains("Nincs")))
            {
                valasztottDatum = ((DateTime)this.cbZarasok.SelectedItem).ToShortDateString();
            }

            this.settings.E = valasztottDatum;
            this.settings.S = this.txbServer.Text;
            this.settings.P2 = this.txbPass.Text;
            // Uses the same text that int.TryParse accepted above, so this parse does not throw.
            this.settings.P1 = int.Parse(txbPort.Text);
            this.settings.U = this.txbUser.Text;
            // Steps run in order: preferences, web shop password, then client version. The first
            // exception stops the rest and keeps the dialog's data unsaved to file.
            try
            {
                // Database-side saves come before the file write. If one throws, FajlbaMent is
                // skipped.
                this.AdatbazisbaBeallitasokMentese();

                var webaruhazJelszo = _txbWebaruhazJelszo.Text;
                if (!string.IsNullOrEmpty(webaruhazJelszo))
                {
                    // Reached only when the first box has text, which the check at the top has
                    // already compared with the second box.
                    DBCore.AdatbazisJelszotModosit("webaruhaz", webaruhazJelszo);
                }

                if (MainWindow.CurrentApp != null)
                {
                    // new Version throws on malformed text, which the catch below reports.
                    Adattar.SaveDefaultVerzio(new Version(_txbKliensVerzio.Text));
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A beállítások mentése nem sikerült!\n" + ex.Message);
                return;
            }

            // The file is written only after every database step has finished without an
            // exception.
            if (!Beallitasok.FajlbaMent())
            {
                MainWindow.HibaUzenet("Nem sikerült elmenteni a beállításokat!");
                return;
            }

            // In connection-only mode the new values are saved but the program keeps its current
            // connection until restart.
            if (this.onlyDBSettings)
            {
                MessageBox.Show("A program újraindítása után már ezekkel a kapcsolatbeállításokkal dolgozhat.");
            }

            this.Close();
        }

        /// <summary>
        /// User preferences are saved before the business data. A non-numeric SMTP port throws
        /// after the preferences are already stored.
        /// </summary>
        private void AdatbazisbaBeallitasokMentese()
        {
            // With no running application nothing is written here, yet btnOK_Click still saves the
            // connection settings to the file.
            if (MainWindow.CurrentApp != null)
            {
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.KepekUtvonala = this.txbKepekUtvonala.Text;
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.EgyebMappa = this.txbEgyebMappa.Text;
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.TeljesKepernyo = this.cbxFullScreen.Checked;
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutomatikusInditaskoriBelsaViaFrissitesEllenorzese =
                    this.ckbAutomaticStartupRefresh.Checked;
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.PartnerSzamlainakAutomatikusBetoltese =
                    this._ckbPartnerSzamlainakAutomatikusBetoltese.Checked;
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutomataFoglalas = this._ckbAutomataFoglalas.Checked;
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.tizezerfelettjotallas = this.ckb10egari.Checked;
                
                // If int.Parse on the SMTP port throws after this call, vevoTelefonASzamlan and
                // smtpszerver have already been changed in the shared object, but SaveUzletAdatok
                // is not reached.
                Adattar.SaveFelhasznaloiBeallitasok(MainWindow.CurrentApp.FelhasznaloiBeallitasok);
                
                Adattar.UzletAdatok.vevoTelefonASzamlan = _cbxVevoTelefon.Checked;
                Adattar.UzletAdatok.smtpszerver = txtSzerver.Text;
                Adattar.UzletAdatok.smtpport = int.Parse(txtPort.Text);
                Adattar.UzletAdatok.smtpkuldo = txtFelado.Text;
                Adattar.UzletAdatok.smtphitelesites = cbxHitelesites.Checked;
                Adattar.UzletAdatok.smtpfelhasznaloinev = txtsmtpFelhasznaloinev.Text;
                Adattar.UzletAdatok.smtpjelszo = txtsmtpJelszo.Text;
                Adattar.SaveUzletAdatok(Adattar.UzletAdatok);
            }
        }


        /// <summary>
        /// Lets a caller open the dialog on the preferences tab, which is tabPage3.
        /// </summary>
        public void SelectEgyebBeallitasokTab()
        {
            tabok.SelectedTab = tabPage3;
        }

        /// <summary>
        /// This handler is wired in InitializeComponent, so it also runs when the constructor fills
        /// the box. Its text is replaced with what MainWindow.JustNumber returns for it.
        /// </summary>
        private void txbPort_TextChanged(object sender, EventArgs e)
        {
            if (MainWindow.CurrentApp != null)
            {
                this.txbPort.Text = MainWindow.JustNumber(txbPort.Text);
            }
        }

        private void btnKivalaszt_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txbKepekUtvonala.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Wired to btnEgyebMappaKivalsztasa. Because txbEgyebMappa is disabled, this folder picker
        /// is the only way to change that path. Cancelling the picker leaves the text as it was.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txbEgyebMappa.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// The closing list was read when the dialog opened. After a server change it may not
        /// belong to the new server, so the selection is reset to the placeholder and locked.
        /// </summary>
        private void txbServer_TextChanged(object sender, EventArgs e)
        {
            // Once disabled, the combo stays locked for the life of the dialog, so OK then stores
            // an empty closing.
            if (this.hasStartedToEdit)
            {
                this.cbZarasok.SelectedIndex = 0;
                this.cbZarasok.Enabled = false;
            }
        }

        private void btnFrissites_Click(object sender, EventArgs e)
        {
            UpdateBelsaVia.UpdateBelsaViaProgram(true);
        }


        /// <summary>
        /// The boxes are disabled, not cleared, so their values are still saved when authentication
        /// is off. The constructor also calls this directly to sync them.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            txtsmtpFelhasznaloinev.Enabled = cbxHitelesites.Checked;
            txtsmtpJelszo.Enabled = cbxHitelesites.Checked;
        }

        /// <summary>
        /// Sends to the sender address itself, using the values in the boxes rather than the saved
        /// ones.
        /// </summary>
        private void btnSMTPteszt_Click_1(object sender, EventArgs e)
        {
            BelsaVia.Alaposztalyok.Email.SMTPadatok adatcsomag = new BelsaVia.Alaposztalyok.Email.SMTPadatok();
            adatcsomag.szerver = txtSzerver.Text;
            int port;
            // Unlike the save path, a non-numeric port is reported here instead of throwing.
            if (!int.TryParse(txtPort.Text, out port))
            {
                MessageBox.Show("A portszám nem megfelelő!", "Hibás beállítás", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            adatcsomag.port = port;
            adatcsomag.hitelesiteskell = cbxHitelesites.Checked;
            adatcsomag.felhasznaloinev = txtsmtpFelhasznaloinev.Text;
            adatcsomag.jelszo = txtsmtpJelszo.Text;

            BelsaVia.Alaposztalyok.Email.emailKuldo kuldo = new emailKuldo(adatcsomag);
            BelsaVia.Alaposztalyok.Email.email level = new email();
            // Sender and recipient are the same address, so the test mail arrives in the sender's
            // own mailbox.
            level.cimzett = txtFelado.Text;
            level.felado = txtFelado.Text;
            level.targy = "BelsaVia Teszt üzenet " + DateTime.Now.ToString();
            level.uzenet = "Ezt az üzenetet az BelsaVia Számlázóból küldték teszt jelleggel. Ha el tudja olvasni, sikeres volt az SMTP beállítás!";

            kuldo.kuldes(level, true, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Tabs are added in the order Adatbázis, Egyéb beállítások, Webáruház, SMTP levelező,
        /// PickPack adatok. The constructor's TabPages[1] removal depends on this order. The
        /// PickPack tab has no controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMegse = new Button();
            this.btnOK = new Button();
            this.tabok = new TabControl();
            this.tabPage1 = new TabPage();
            this.cbZarasok = new ComboBox();
            this.lblYear = new Label();
            this.label1 = new Label();
            this.txbServer = new TextBox();
            this.lblPassword = new Label();
            this.txbPort = new TextBox();
            this.lblUser = new Label();
            this.txbDatabase = new TextBox();
            this.lblDatabaseName = new Label();
            this.txbUser = new TextBox();
            this.label2 = new Label();
            this.txbPass = new MaskedTextBox();
            this.tabPage3 = new TabPage();
            this._cbxVevoTelefon = new CheckBox();
            this.ckb10egari = new CheckBox();
            this._ckbAutomataFoglalas = new CheckBox();
            this._ckbPartnerSzamlainakAutomatikusBetoltese = new CheckBox();
            this._txbKliensVerzio = new TextBox();
            this._lblKliensVerzio = new Label();
            this.btnFrissites = new Button();
            this.ckbAutomaticStartupRefresh = new CheckBox();
            this.btnEgyebMappaKivalsztasa = new Button();
            this.lblEgyebMappa = new Label();
            this.txbEgyebMappa = new TextBox();
            this.label15 = new Label();
            this.txbKepekUtvonala = new TextBox();
            this.cbxFullScreen = new CheckBox();
            this._webaruhaz = new TabPage();
            this._txbWebaruhazJelszoMegint = new TextBox();
            this.label4 = new Label();
            this._txbWebaruhazJelszo = new TextBox();
            this.label3 = new Label();
            this.smtptab = new TabPage();
            this.btnSMTPteszt = new Button();
            this.txtFelado = new TextBox();
            this.label9 = new Label();
            this.txtsmtpJelszo = new TextBox();
            this.label7 = new Label();
            this.txtsmtpFelhasznaloinev = new TextBox();
            this.label8 = new Label();
            this.cbxHitelesites = new CheckBox();
            this.txtPort = new TextBox();
            this.label6 = new Label();
            this.txtSzerver = new TextBox();
            this.label5 = new Label();
            this.tabPage2 = new TabPage();
            this.labNoDB = new Label();
            this.tabok.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this._webaruhaz.SuspendLayout();
            this.smtptab.SuspendLayout();
            this.SuspendLayout();

            this.btnMegse.DialogResult = DialogResult.Cancel;
            this.btnMegse.Location = new Point(840, 420);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new Size(75, 23);
            this.btnMegse.TabIndex = 5;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            this.btnMegse.Click += new EventHandler(this.btnMegse_Click);

            this.btnOK.DialogResult = DialogResult.Cancel;
            this.btnOK.Location = new Point(759, 420);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.tabok.Controls.Add(this.tabPage1);
            this.tabok.Controls.Add(this.tabPage3);
            this.tabok.Controls.Add(this._webaruhaz);
            this.tabok.Controls.Add(this.smtptab);
            this.tabok.Controls.Add(this.tabPage2);
            this.tabok.Location = new Point(12, 12);
            this.tabok.Name = "tabok";
            this.tabok.SelectedIndex = 0;
            this.tabok.Size = new Size(920, 402);
            this.tabok.TabIndex = 3;

            this.tabPage1.Controls.Add(this.cbZarasok);
            this.tabPage1.Controls.Add(this.lblYear);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txbServer);
            this.tabPage1.Controls.Add(this.lblPassword);
            this.tabPage1.Controls.Add(this.txbPort);
            this.tabPage1.Controls.Add(this.lblUser);
            this.tabPage1.Controls.Add(this.txbDatabase);
            this.tabPage1.Controls.Add(this.lblDatabaseName);
            this.tabPage1.Controls.Add(this.txbUser);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txbPass);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(912, 376);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Adatbázis";
            this.tabPage1.UseVisualStyleBackColor = true;

            this.cbZarasok.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbZarasok.FormattingEnabled = true;
            this.cbZarasok.Items.AddRange(new object[] { "Nincs kiválasztva" });
            this.cbZarasok.Location = new Point(130, 97);
            this.cbZarasok.Name = "cbZarasok";
            this.cbZarasok.Size = new Size(175, 21);
            this.cbZarasok.TabIndex = 11;

            this.lblYear.AutoSize = true;
            this.lblYear.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.lblYear.Location = new Point(24, 100);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new Size(34, 13);
            this.lblYear.TabIndex = 10;
            this.lblYear.Text = "Zárás";

            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new Point(24, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Szerver";

            this.txbServer.Location = new Point(130, 19);
            this.txbServer.Name = "txbServer";
            this.txbServer.Size = new Size(175, 20);
            this.txbServer.TabIndex = 5;
            this.txbServer.TextChanged += new EventHandler(this.txbServer_TextChanged);

            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.lblPassword.Location = new Point(24, 152);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(36, 13);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Jelszó";

            this.txbPort.Location = new Point(130, 45);
            this.txbPort.Name = "txbPort";
            this.txbPort.Size = new Size(61, 20);
            this.txbPort.TabIndex = 6;
            this.txbPort.TextChanged += new EventHandler(this.txbPort_TextChanged);

            this.lblUser.AutoSize = true;
            this.lblUser.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.lblUser.Location = new Point(24, 126);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(63, 13);
            this.lblUser.TabIndex = 3;
            this.lblUser.Text = "Felhasználó";

            this.txbDatabase.Location = new Point(130, 71);
            this.txbDatabase.Name = "txbDatabase";
            this.txbDatabase.Size = new Size(175, 20);
            this.txbDatabase.TabIndex = 7;

            this.lblDatabaseName.AutoSize = true;
            this.lblDatabaseName.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.lblDatabaseName.Location = new Point(24, 74);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new Size(71, 13);
            this.lblDatabaseName.TabIndex = 2;
            this.lblDatabaseName.Text = "Adatbázisnév";

            this.txbUser.Location = new Point(130, 123);
            this.txbUser.Name = "txbUser";
            this.txbUser.Size = new Size(175, 20);
            this.txbUser.TabIndex = 9;

            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new Point(24, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(26, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Port";

            this.txbPass.Location = new Point(130, 149);
            this.txbPass.Name = "txbPass";
            this.txbPass.Size = new Size(175, 20);
            this.txbPass.TabIndex = 10;
            this.txbPass.UseSystemPasswordChar = true;

            this.tabPage3.Controls.Add(this._cbxVevoTelefon);
            this.tabPage3.Controls.Add(this.ckb10egari);
            this.tabPage3.Controls.Add(this._ckbAutomataFoglalas);
            this.tabPage3.Controls.Add(this._ckbPartnerSzamlainakAutomatikusBetoltese);
            this.tabPage3.Controls.Add(this._txbKliensVerzio);
            this.tabPage3.Controls.Add(this._lblKliensVerzio);
            this.tabPage3.Controls.Add(this.btnFrissites);
            this.tabPage3.Controls.Add(this.ckbAutomaticStartupRefresh);
            this.tabPage3.Controls.Add(this.btnEgyebMappaKivalsztasa);
            this.tabPage3.Controls.Add(this.lblEgyebMappa);
            this.tabPage3.Controls.Add(this.txbEgyebMappa);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.txbKepekUtvonala);
            this.tabPage3.Controls.Add(this.cbxFullScreen);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(912, 376);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Egyéb beállítások";
            this.tabPage3.UseVisualStyleBackColor = true;

            this._cbxVevoTelefon.AutoSize = true;
            this._cbxVevoTelefon.Location = new Point(25, 238);
            this._cbxVevoTelefon.Name = "_cbxVevoTelefon";
            this._cbxVevoTelefon.Size = new Size(253, 17);
            this._cbxVevoTelefon.TabIndex = 21;
            this._cbxVevoTelefon.Text = "Vevő telefonszámának rányomtatása a számlára";
            this._cbxVevoTelefon.UseVisualStyleBackColor = true;

            this.ckb10egari.AutoSize = true;
            this.ckb10egari.Location = new Point(25, 215);
            this.ckb10egari.Name = "ckb10egari";
            this.ckb10egari.Size = new Size(358, 17);
            this.ckb10egari.TabIndex = 20;
            this.ckb10egari.Text = "10000 Ft feletti termékek eladásakor jótállási jegyre való figyelmeztetés";
            this.ckb10egari.UseVisualStyleBackColor = true;

            this._ckbAutomataFoglalas.AutoSize = true;
            this._ckbAutomataFoglalas.Location = new Point(25, 192);
            this._ckbAutomataFoglalas.Name = "_ckbAutomataFoglalas";
            this._ckbAutomataFoglalas.Size = new Size(110, 17);
            this._ckbAutomataFoglalas.TabIndex = 19;
            this._ckbAutomataFoglalas.Text = "Automata foglalás";
            this._ckbAutomataFoglalas.UseVisualStyleBackColor = true;

            this._ckbPartnerSzamlainakAutomatikusBetoltese.AutoSize = true;
            this._ckbPartnerSzamlainakAutomatikusBetoltese.Location = new Point(25, 146);
            this._ckbPartnerSzamlainakAutomatikusBetoltese.Name = "_ckbPartnerSzamlainakAutomatikusBetoltese";
            this._ckbPartnerSzamlainakAutomatikusBetoltese.Size = new Size(267, 17);
            this._ckbPartnerSzamlainakAutomatikusBetoltese.TabIndex = 18;
            this._ckbPartnerSzamlainakAutomatikusBetoltese.Text = "1,5M Ft Kp-s számla összegének figyelése ( bruttó )";
            this._ckbPartnerSzamlainakAutomatikusBetoltese.UseVisualStyleBackColor = true;

            this._txbKliensVerzio.Location = new Point(190, 339);
            this._txbKliensVerzio.Name = "_txbKliensVerzio";
            this._txbKliensVerzio.Size = new Size(128, 20);
            this._txbKliensVerzio.TabIndex = 17;

            this._lblKliensVerzio.AutoSize = true;
            this._lblKliensVerzio.Location = new Point(22, 342);
            this._lblKliensVerzio.Name = "_lblKliensVerzio";
            this._lblKliensVerzio.Size = new Size(162, 13);
            this._lblKliensVerzio.TabIndex = 16;
            this._lblKliensVerzio.Text = "Használt programok verziószáma";

            this.btnFrissites.DialogResult = DialogResult.Cancel;
            this.btnFrissites.Location = new Point(234, 165);
            this.btnFrissites.Name = "btnFrissites";
            this.btnFrissites.Size = new Size(86, 23);
            this.btnFrissites.TabIndex = 7;
            this.btnFrissites.Text = "Frissítés most";
            this.btnFrissites.UseVisualStyleBackColor = true;
            this.btnFrissites.Click += new EventHandler(this.btnFrissites_Click);

            this.ckbAutomaticStartupRefresh.AutoSize = true;
            this.ckbAutomaticStartupRefresh.Checked = true;
            this.ckbAutomaticStartupRefresh.CheckState = CheckState.Checked;
            this.ckbAutomaticStartupRefresh.Location = new Point(25, 169);
            this.ckbAutomaticStartupRefresh.Name = "ckbAutomaticStartupRefresh";
            this.ckbAutomaticStartupRefresh.Size = new Size(203, 17);
            this.ckbAutomaticStartupRefresh.TabIndex = 15;
            this.ckbAutomaticStartupRefresh.Text = "BelsaVia frissítés automatikus keresése";
            this.ckbAutomaticStartupRefresh.UseVisualStyleBackColor = true;

            this.btnEgyebMappaKivalsztasa.Location = new Point(313, 86);
            this.btnEgyebMappaKivalsztasa.Name = "btnEgyebMappaKivalsztasa";
            this.btnEgyebMappaKivalsztasa.Size = new Size(114, 23);
            this.btnEgyebMappaKivalsztasa.TabIndex = 14;
            this.btnEgyebMappaKivalsztasa.Text = "Mappa kiválasztása";
            this.btnEgyebMappaKivalsztasa.UseVisualStyleBackColor = true;
            this.btnEgyebMappaKivalsztasa.Click += new EventHandler(this.button1_Click);

            this.lblEgyebMappa.AutoSize = true;
            this.lblEgyebMappa.Location = new Point(22, 70);
            this.lblEgyebMappa.Name = "lblEgyebMappa";
            this.lblEgyebMappa.Size = new Size(133, 13);
            this.lblEgyebMappa.TabIndex = 13;
            this.lblEgyebMappa.Text = "Egyéb mappa kiválasztása";

            this.txbEgyebMappa.Enabled = false;
            this.txbEgyebMappa.Location = new Point(25, 88);
            this.txbEgyebMappa.Name = "txbEgyebMappa";
            this.txbEgyebMappa.Size = new Size(282, 20);
            this.txbEgyebMappa.TabIndex = 12;

            this.label15.AutoSize = true;
            this.label15.Location = new Point(22, 20);
            this.label15.Name = "label15";
            this.label15.Size = new Size(136, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "A termékek képeinek helye";

            this.txbKepekUtvonala.Location = new Point(25, 36);
            this.txbKepekUtvonala.Name = "txbKepekUtvonala";
            this.txbKepekUtvonala.Size = new Size(402, 20);
            this.txbKepekUtvonala.TabIndex = 9;

            this.cbxFullScreen.AutoSize = true;
            this.cbxFullScreen.Location = new Point(25, 125);
            this.cbxFullScreen.Name = "cbxFullScreen";
            this.cbxFullScreen.Size = new Size(241, 17);
            this.cbxFullScreen.TabIndex = 6;
            this.cbxFullScreen.Text = "Ablakok megnyitása teljes képernyős módban";
            this.cbxFullScreen.UseVisualStyleBackColor = true;

            this._webaruhaz.Controls.Add(this._txbWebaruhazJelszoMegint);
            this._webaruhaz.Controls.Add(this.label4);
            this._webaruhaz.Controls.Add(this._txbWebaruhazJelszo);
            this._webaruhaz.Controls.Add(this.label3);
            this._webaruhaz.Location = new Point(4, 22);
            this._webaruhaz.Name = "_webaruhaz";
            this._webaruhaz.Padding = new Padding(3);
            this._webaruhaz.Size = new Size(912, 376);
            this._webaruhaz.TabIndex = 3;
            this._webaruhaz.Text = "Webáruház";
            this._webaruhaz.UseVisualStyleBackColor = true;

            this._txbWebaruhazJelszoMegint.Location = new Point(169, 54);
            this._txbWebaruhazJelszoMegint.Name = "_txbWebaruhazJelszoMegint";
            this._txbWebaruhazJelszoMegint.PasswordChar = '*';
            this._txbWebaruhazJelszoMegint.Size = new Size(115, 20);
            this._txbWebaruhazJelszoMegint.TabIndex = 3;

            this.label4.AutoSize = true;
            this.label4.Location = new Point(22, 57);
            this.label4.Name = "label4";
            this.label4.Size = new Size(141, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Adatbázis jelszó mégegyszer";

            this._txbWebaruhazJelszo.Location = new Point(169, 28);
            this._txbWebaruhazJelszo.Name = "_txbWebaruhazJelszo";
            this._txbWebaruhazJelszo.PasswordChar = '*';
            this._txbWebaruhazJelszo.Size = new Size(115, 20);
            this._txbWebaruhazJelszo.TabIndex = 1;

            this.label3.AutoSize = true;
            this.label3.Location = new Point(81, 31);
            this.label3.Name = "label3";
            this.label3.Size = new Size(82, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Adatbázis jelszó";

            this.smtptab.Controls.Add(this.btnSMTPteszt);
            this.smtptab.Controls.Add(this.txtFelado);
            this.smtptab.Controls.Add(this.label9);
            this.smtptab.Controls.Add(this.txtsmtpJelszo);
            this.smtptab.Controls.Add(this.label7);
            this.smtptab.Controls.Add(this.txtsmtpFelhasznaloinev);
            this.smtptab.Controls.Add(this.label8);
            this.smtptab.Controls.Add(this.cbxHitelesites);
            this.smtptab.Controls.Add(this.txtPort);
            this.smtptab.Controls.Add(this.label6);
            this.smtptab.Controls.Add(this.txtSzerver);
            this.smtptab.Controls.Add(this.label5);
            this.smtptab.Location = new Point(4, 22);
            this.smtptab.Name = "smtptab";
            this.smtptab.Padding = new Padding(3);
            this.smtptab.Size = new Size(912, 376);
            this.smtptab.TabIndex = 4;
            this.smtptab.Text = "SMTP levelező";
            this.smtptab.UseVisualStyleBackColor = true;

            this.btnSMTPteszt.Location = new Point(147, 215);
            this.btnSMTPteszt.Name = "btnSMTPteszt";
            this.btnSMTPteszt.Size = new Size(160, 23);
            this.btnSMTPteszt.TabIndex = 7;
            this.btnSMTPteszt.Text = "Beállítások tesztelése";
            this.btnSMTPteszt.UseVisualStyleBackColor = true;
            this.btnSMTPteszt.Click += new EventHandler(this.btnSMTPteszt_Click_1);

            this.txtFelado.Location = new Point(147, 80);
            this.txtFelado.Name = "txtFelado";
            this.txtFelado.Size = new Size(160, 20);
            this.txtFelado.TabIndex = 3;

            this.label9.AutoSize = true;
            this.label9.Location = new Point(50, 83);
            this.label9.Name = "label9";
            this.label9.Size = new Size(91, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Küldő e-mail címe";

            this.txtsmtpJelszo.Location = new Point(147, 180);
            this.txtsmtpJelszo.Name = "txtsmtpJelszo";
            this.txtsmtpJelszo.Size = new Size(160, 20);
            this.txtsmtpJelszo.TabIndex = 6;

            this.label7.AutoSize = true;
            this.label7.Location = new Point(105, 183);
            this.label7.Name = "label7";
            this.label7.Size = new Size(36, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Jelszó";

            this.txtsmtpFelhasznaloinev.Location = new Point(147, 154);
            this.txtsmtpFelhasznaloinev.Name = "txtsmtpFelhasznaloinev";
            this.txtsmtpFelhasznaloinev.Size = new Size(160, 20);
            this.txtsmtpFelhasznaloinev.TabIndex = 5;

            this.label8.AutoSize = true;
            this.label8.Location = new Point(55, 157);
            this.label8.Name = "label8";
            this.label8.Size = new Size(86, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Felhasználói név";

            this.cbxHitelesites.AutoSize = true;
            this.cbxHitelesites.Location = new Point(147, 131);
            this.cbxHitelesites.Name = "cbxHitelesites";
            this.cbxHitelesites.Size = new Size(160, 17);
            this.cbxHitelesites.TabIndex = 4;
            this.cbxHitelesites.Text = "A szerver hitelesítést igényel";
            this.cbxHitelesites.UseVisualStyleBackColor = true;
            this.cbxHitelesites.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);

            this.txtPort.Location = new Point(147, 53);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new Size(66, 20);
            this.txtPort.TabIndex = 2;

            this.label6.AutoSize = true;
            this.label6.Location = new Point(83, 56);
            this.label6.Name = "label6";
            this.label6.Size = new Size(58, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "SMTP port";

            this.txtSzerver.Location = new Point(147, 27);
            this.txtSzerver.Name = "txtSzerver";
            this.txtSzerver.Size = new Size(199, 20);
            this.txtSzerver.TabIndex = 1;

            this.label5.AutoSize = true;
            this.label5.Location = new Point(67, 30);
            this.label5.Name = "label5";
            this.label5.Size = new Size(74, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "SMTP szerver";

            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(912, 376);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = "PickPack adatok";
            this.tabPage2.UseVisualStyleBackColor = true;

            this.labNoDB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.labNoDB.ForeColor = Color.Red;
            this.labNoDB.Location = new Point(13, 420);
            this.labNoDB.Name = "labNoDB";
            this.labNoDB.Size = new Size(479, 40);
            this.labNoDB.TabIndex = 6;
            this.labNoDB.Text = "Az adatbázisszerver pillanatnyilag nem elérhető, vagy nem a megadott címen fut. \r\nKérem, adja meg a szerver címét!";
            this.labNoDB.Visible = false;

            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new Size(939, 469);
            this.Controls.Add(this.labNoDB);
            this.Controls.Add(this.btnMegse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabok);
            this.Name = "beallitasok";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Rendszerbeállítások";
            this.tabok.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this._webaruhaz.ResumeLayout(false);
            this._webaruhaz.PerformLayout();
            this.smtptab.ResumeLayout(false);
            this.smtptab.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
