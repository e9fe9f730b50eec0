/*
 Az opciok ablakhoz tartozĂĄ fĂĄjl
*/

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BelsaVia.Alaposztalyok.Email;

namespace ElveRo
{
    /// <summary>Az opciĂłk ablak osztĂĄlya.</summary>
    class StubFactory : Form
    {
        /// <summary>
        /// Set true only as the constructor's last step, so handlers can tell user edits apart from
        /// the initial loading of values.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// Copied from the constructor argument and never changed afterwards; it controls whether
        /// the confirmation prompt runs on OK and whether the closing message box appears.
        /// </summary>
        private bool restrictedMode;

        /// <summary>
        /// Obtained from Beallitasok.GetInstance in the constructor. Its D, S, E, P1, P2 and U
        /// properties fill the connection page and are written back in okButton_Click before
        /// Beallitasok.FajlbaMent stores them in the file.
        /// </summary>
        private BelsaVia.Beallitasok settings;                  // A beĂĄllĂ­tĂĄs fĂĄjl
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Both buttons are wired in InitializeComponent. The form also uses this one as its
        /// CancelButton and okButton as its AcceptButton, so Esc and Enter click them.
        /// </summary>
        private Button cancelButton;
        private Button okButton;
        private TabControl tabControl;
        /// <summary>
        /// Added first to the tab control, so it stays at index 0 even when the constructor removes
        /// a page in restricted mode.
        /// </summary>
        private TabPage connectionPage;
        private Label hostLabel;
        private TextBox hostTextBox;
        private Label passwordLabel;
        private TextBox portTextBox;
        private Label userLabel;
        private TextBox databaseTextBox;
        private Label databaseLabel;
        private TextBox userTextBox;
        private Label portLabel;
        /// <summary>
        /// A MaskedTextBox with UseSystemPasswordChar. The constructor hides it, but its Text is
        /// still loaded from settings.P2 and written back on OK.
        /// </summary>
        private MaskedTextBox passwordTextBox;
        /// <summary>
        /// Second page of the tab control, so in restricted mode it is the page removed at index 1.
        /// </summary>
        private TabPage programPage;
        private CheckBox fullScreenCheckBox;
        private Label warningLabel;
        private Label imagePathLabel;
        private TextBox imagePathTextBox;
        private Button otherFolderButton;
        private Label otherFolderLabel;
        private TextBox otherFolderTextBox;
        private Label lastPackingLabel;
        /// <summary>
        /// A DropDownList. Item 0 is the text entry added in InitializeComponent, and every later
        /// item is a boxed DateTime from Adattar.epu. The OK handler tells the two kinds apart by
        /// the selected item's text.
        /// </summary>
        private ComboBox lastPackingComboBox;
        private CheckBox updateCheckBox;
        private Button updateButton;
        /// <summary>
        /// Enabled according to a permission check in the constructor. Its two password boxes
        /// decide whether okButton_Click changes the database password.
        /// </summary>
        private TabPage passwordPage;
        private TextBox confirmPasswordTextBox;
        private Label confirmPasswordLabel;
        private TextBox newPasswordTextBox;
        private Label newPasswordLabel;
        private TextBox versionTextBox;
        private Label versionLabel;
        private CheckBox partnerInvoicesCheckBox;
        private CheckBox autoReserveCheckBox;
        private CheckBox warrantyCheckBox;
        private TabPage emailPage;
        private Button testEmailButton;
        private TextBox senderTextBox;
        private Label senderLabel;
        private TextBox smtpPasswordTextBox;
        private Label smtpPasswordLabel;
        private TextBox smtpUserTextBox;
        private Label smtpUserLabel;
        private CheckBox authenticationCheckBox;
        private TextBox smtpPortTextBox;
        private Label smtpPortLabel;
        private TextBox smtpServerTextBox;
        private Label smtpServerLabel;
        /// <summary>
        /// Added last to the tab control and given no child controls in InitializeComponent.
        /// </summary>
        private TabPage updatePage;
        private CheckBox customerPhoneCheckBox;

        ///<summary>Opciok ablak osztĂĄly konstruktor. A hĂ­vĂł a programablak osztĂĄly, normĂĄl ini fĂĄjl mĂłdosĂ­tĂĄshoz.</summary>
        public StubFactory() : this(false)
        {
        }

        ///<summary>Opciók ablak osztály konstruktor.</summary>
        /// <param name="previousAddress">Igaz esetén a programfelületek lap rejtve marad, és megjelenik a figyelmeztetés.</param>
        public StubFactory(bool previousAddress)
        {
            // Controls must exist before anything below touches them.
            InitializeComponent();

            // Ő nem hasznĂĄlt adatok

            databaseTextBox.Visible = false;
            // These controls are only hidden. Their Text is still filled from settings below and
            // copied back to settings on OK, so hiding them does not drop the stored values.
            passwordTextBox.Visible = false;
            userTextBox.Visible = false;
            databaseLabel.Visible = false;
            lastPackingLabel.Visible = false;
            passwordLabel.Visible = false;
            userLabel.Visible = false;

            // A nem mĂłdosĂ­thatĂł lenyĂ­lĂł menĂźk feltĂśltĂŠse

            List<DateTime> dates = BelsaVia.Adattar.epu();

            // Dates are appended after the single text item that InitializeComponent puts in the
            // list, so index 0 always stays that "no packing yet" entry.
            foreach (DateTime date in dates)
            {
                // Each date is added as a DateTime object, so the list shows it through
                // DateTime.ToString in the current culture. The OK handler later casts the
                // selected item back to DateTime.
                int index = lastPackingComboBox.Items.Add(date);
            }

            // Starts on the "no packing yet" entry; a stored date below may replace this
            // selection.
            lastPackingComboBox.SelectedIndex = 0;

            // Stored for the OK handler, which skips the confirmation prompt and shows an extra
            // message in this mode.
            restrictedMode = previousAddress;

            // In restricted mode the page at index 1 is removed. With the order set in
            // InitializeComponent that is the program page, so its checkboxes keep the values
            // loaded below but cannot be edited.
            if (previousAddress)
            {
                // Removing a page shifts later pages down one index, so any other index-based
                // access must allow for that.
                tabControl.TabPages.Remove(tabControl.TabPages[1]);
                // InitializeComponent creates this red, bold label hidden. It becomes visible only
                // in restricted mode.
                warningLabel.Visible = true;
            }

            // Az Ăşj beĂĄllĂ­tĂĄs objektum ĂŠs a paramĂŠterek alapjĂĄn a beĂĄllĂ­tĂĄsok feltĂśltĂŠse

            settings = BelsaVia.Beallitasok.GetInstance();

            databaseTextBox.Text = settings.D;
            // Assigning Text raises hostTextBox_TextChanged right here. Because initialized is
            // still false at this point, loading the host does not reset the packing choice.
            hostTextBox.Text = settings.S;

            // Az utolsĂł csomagolĂĄs idĹpontjĂĄnak tĂśltĂŠse a lenyĂ­lĂł menĂźben

            string formatted;

            // Characters 1–4, 5–6 and 7–8 are read as year, month and day and joined with dots. A
            // 9-character value "x20240315" gives "2024.03.15". Anything empty or shorter than 9
            // leaves the combo on the "no packing yet" entry.
            if (settings.E != String.Empty && settings.E.Length >= 9)
            {
                // Character 0 is skipped and anything after index 8 is ignored. A longer value
                // therefore still yields a date taken from its first nine characters.
                formatted = settings.E.Substring(1, 4) + "." + settings.E.Substring(5, 2) + "." + settings.E.Substring(7, 2);
            }

            else
            {
                // The empty string is the marker that selects DateTime.MinValue two steps below.
                formatted = String.Empty;
            }

            string dateText = formatted;

            // DateTime.MinValue means "no stored date" here. Convert.ToDateTime parses using the
            // current culture.
            DateTime lastDate = (dateText == String.Empty ? DateTime.MinValue : Convert.ToDateTime(dateText));

            // SelectedItem matches by DateTime equality, so the stored date selects an entry only
            // if it exactly equals one returned by epu, time part included; otherwise the
            // selection stays at index 0.
            if (lastDate != DateTime.MinValue)
            {
                lastPackingComboBox.SelectedItem = lastDate;
            }

            passwordTextBox.Text = settings.P2;
            // With the main window's object present, this assignment already runs
            // portTextBox_TextChanged. The loaded port is then passed through MainWindow.exx
            // before the user sees it.
            portTextBox.Text = settings.P1.ToString();
            userTextBox.Text = settings.U;

            // Everything in this block reads from the main window's object; when it is null these
            // fields keep their designer defaults, and SaveDatabaseSettings also skips writing
            // them back.
            if (BelsaVia.MainWindow.ChangeDatabase != null)
            {
                // The result of OutlineSerializer.ChangeDatabase decides whether the password page
                // is editable. While that page is disabled its new-password boxes stay empty, so
                // the OK handler skips both the confirm check and the password change.
                passwordPage.Enabled = OutlineSerializer.ChangeDatabase(BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase, BelsaVia.JogosultsagAltalanos.WebaruhazBeallitasok);
                versionTextBox.Text = BelsaVia.Adattar.epi().ToString();
                imagePathTextBox.Text = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.KepekUtvonala;
                // otherFolderTextBox is disabled in InitializeComponent. After this load, only
                // otherFolderButton's folder dialog can change it.
                otherFolderTextBox.Text = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.EgyebMappa;

                fullScreenCheckBox.Checked = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.TeljesKepernyo;
                // InitializeComponent creates updateCheckBox checked. That default survives only
                // when this block is skipped.
                updateCheckBox.Checked = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AutomatikusInditaskoriBelsaViaFrissitesEllenorzese;
                partnerInvoicesCheckBox.Checked = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.PartnerSzamlainakAutomatikusBetoltese;
                autoReserveCheckBox.Checked = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AutomataFoglalas;

                // SMTP beĂĄllitasok

                smtpServerTextBox.Text = BelsaVia.Adattar.ChangeDatabase.smtpszerver;
                // Shown as text here and read back with Int32.Parse in SaveDatabaseSettings and in
                // the test e-mail handler.
                smtpPortTextBox.Text = BelsaVia.Adattar.ChangeDatabase.smtpport.ToString();
                senderTextBox.Text = BelsaVia.Adattar.ChangeDatabase.smtpkuldo;
                authenticationCheckBox.Checked = BelsaVia.Adattar.ChangeDatabase.smtphitelesites;
                smtpUserTextBox.Text = BelsaVia.Adattar.ChangeDatabase.smtpfelhasznaloinev;
                smtpPasswordTextBox.Text = BelsaVia.Adattar.ChangeDatabase.smtpjelszo;

                // Setting Checked to a value it already has raises no CheckedChanged event, so the
                // call syncs the enabled state of the SMTP user and password boxes with the loaded
                // value.
                authenticationCheckBox_CheckedChanged(null, null);

                warrantyCheckBox.Checked = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.tizezerfelettjotallas;
                // Unlike the checkboxes above, this value comes from Adattar.ChangeDatabase rather
                // than from FelhasznaloiBeallitasok. SaveDatabaseSettings writes it back to the
                // same place.
                customerPhoneCheckBox.Checked = BelsaVia.Adattar.ChangeDatabase.vevoTelefonASzamlan;
            }

            // From here on, host edits reset and lock the last-packing choice.
            this.initialized = true;
        }

        /// <summary>Az opciók ablak bezárása a mégsem gombra.</summary>
        /// <param name="sender">A kĂźldĹ objektum.</param>
        /// <param name="e">A bezĂĄrĂĄsĂĄs esemĂŠny paramĂŠtere</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes the form without touching settings. All edits in the dialog are dropped.
            this.Close();
        }

        /// <summary>A beĂĄllĂ­tĂĄsok mĂłdosĂ­tĂĄsa, vĂŠgĂźl a beĂĄllitĂĄsok fĂĄjlba mentĂŠse</summary>
        /// <param name="sender">A kĂźldĹ objektum.</param>
        /// <param name="e">A mĂłdosĂ­tĂĄs esemĂŠny paramĂŠtere</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Mismatched new passwords stop the save before anything is written; an empty new
            // password skips this check and the password change below.
            if (!String.IsNullOrEmpty(newPasswordTextBox.Text))
            {
                // Ordinary string inequality, so the two entries must match exactly, including
                // letter case and whitespace.
                if (newPasswordTextBox.Text != confirmPasswordTextBox.Text)
                {
                    // At this point no setting, file or password has been changed yet.
                    BelsaVia.MainWindow.eya("ExcĂŠpciĂłs esemĂŠny:\nHa felsĹbb jogosultsaggal rendelkezĹ felhasznĂĄlĂł jelszavĂĄt akarja megvĂĄltoztatni, akkor azt a termĂŠszetese" + Environment.NewLine + Environment.NewLine + "Linux: \'Kezdőlap/Tovåbbi helyek/Belső alkalmazások sablonok/Program/Felhasználó/Jelszó/Adatok mentése' lapon tegye meg." + Environment.NewLine + Environment.NewLine + "Windows: \'puTTY linkre kattintva nyissunk egy paranccssort root jogokkal (su kapcsoló).." + Environment.NewLine +
                                                         "AzutĂĄn âpasswd felhasznĂĄlĂł_neveâ , ahol a felhasznĂĄlĂł nevĂŠt cserĂŠljĂźk ki az BelsaVia programunkban belĂŠpĂŠs esetĂŠn hasznĂĄlt felhasznĂĄlĂł azonosĂ­tĂłra. OdaadjuĂĄk az Ăşj jelszĂłt kĂŠtszer. Ă jabb kĂŠtszeri rĂĄklepĂŠssel nyugtĂĄzzuk. Ezt követően Minta Pal rendszergazdĂĄnĂĄl kell mĂłdostatni a jogosultsĂĄgokat, mert csak Ă­gy hajthatjuk vĂŠgre az ĂĄtĂĄllĂ­tĂĄst. OdamehetĂźnk Peldahoz frissĂ­teni szintĂŠn sikeresen az Ăşj jelszĂłt. De az ĂĄltalĂĄnĂĄl szakszerĂąbb pĂŠldĂĄul fĂŠlkĂśvĂŠr úr csak a jobb kĂŠzfekvĂŠs kedvĂŠĂŠrt ĂĄtvĂĄllalta a mindenhajĂł forgĂłfĂźlĂŠrdĹ melegĂœlĹket.");
                    return;
                }
            }

            // The confirmation is asked only outside restricted mode and only when the main
            // window's object exists; a false answer aborts without saving.
            if (BelsaVia.MainWindow.ChangeDatabase != null && this.restrictedMode == false)
            {
                if (BelsaVia.MainWindow.exw() == false)
                {
                    return;
                }
            }

            // Filled by TryParse below. The same text is parsed again later when stored in
            // settings.P1.
            int port;

            // Rejects non-numeric text and values above 65535. Zero and negative numbers still
            // pass this check.
            if (!Int32.TryParse(portTextBox.Text, out port) || port > 65535)
            {
                // Settings are still untouched when this message appears.
                var result = MessageBox.Show("A maximĂĄlis 65535-as portot kell megadnunk, hogy mĂŠrlegezĂŠsĂŠt, nyitĂĄsĂĄt, zĂĄrĂĄsĂĄt, ĂŠs stb., vezerlĂŠsĂŠt" + Environment.NewLine + Environment.NewLine + "Linux: \'Kezdőlap/Vezérlőpult/Felhasználó és Csoportok/Peldacsoport/Felhasználó adatai/Felhasználók" + Environment.NewLine +
                                  "Windows: \'Saját gépem/Felhasználók kezelése/Csoport lapon Peldacsoport -> adatai -> Felhasználók" + Environment.NewLine + Environment.NewLine +
                                  "Exception Error @ John Doe jumps, it's think of Richard Roe & Lance Armstrong. A lovers breakfast, because porn is little but a jewel or else. Flyingpig nun. Our worst enemy. Can't type. I think I'll have to give up typing soon on the laptop now, if I keep missing keys like this while typing in midnight in microsoft press. Otherwise I would be scary beyond my season, who sent me on this planet being trapped between Viet Nam, Iraq, in addition to have relocated to Africa, ringers and forgeries always introduce themselves without introduction.", "Hiba!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Az adatok beĂĄllĂ­tĂĄsa

            settings.D = databaseTextBox.Text;

            // Stays empty when the "no packing yet" entry is selected; otherwise holds the chosen
            // date in the short date format the start sets (yyyy.MM.dd.), which the E setter stores
            // as "_yyyyMMdd", the layout read in the constructor.
            string lastPacking = String.Empty;

            // The selected item is never null here, because the constructor always selects at
            // least index 0 and a DropDownList cannot be cleared by typing. Only date items reach
            // the cast below.
            if (lastPackingComboBox.SelectedItem.ToString().Contains("MĂŠg nem volt csomagolĂĄs") == false)
            {
                lastPacking = ((DateTime)lastPackingComboBox.SelectedItem).ToShortDateString();
            }

            settings.E = lastPacking;
            // If the host was edited, hostTextBox_TextChanged has already forced index 0. In that
            // case E above is saved empty together with the new host.
            settings.S = hostTextBox.Text;
            settings.P2 = passwordTextBox.Text;
            // Safe to parse again only because the check above already proved the text parses.
            settings.P1 = Int32.Parse(portTextBox.Text);

            // Adatok mĂĄs felhasznĂĄlĂł nevĂŠnek az ĂĄtadĂĄsa

            settings.U = userTextBox.Text;

            // Beiratkoztatjuk a beĂĄllĂ­tĂĄsokat a kapcsolat objektum felĂŠ

            try
            {
                // Runs before the password change and version save, so an exception in any of them
                // skips writing the settings file entirely.
                SaveDatabaseSettings();

                string newPassword = newPasswordTextBox.Text;

                // Uses the same emptiness test as the confirm check at the start, so a password
                // that reaches this call has matched its confirmation.
                if (String.IsNullOrEmpty(newPassword) == false)
                {
                    // Called only when a new password was typed, and only after the confirm check
                    // passed.
                    BelsaVia.DBCore.AdatbazisJelszotModosit("<admin-password>", newPassword);
                }

                // Mirrors the constructor. The version box was only loaded when the main window's
                // object existed, so it is only saved under the same condition.
                if (BelsaVia.MainWindow.ChangeDatabase != null)
                {
                    // Throws when the version text is not a valid version string, which lands in
                    // the catch below.
                    BelsaVia.Adattar.SaveDefaultVerzio(new Version(versionTextBox.Text));
                }
            }
            catch (Exception ex)
            {
                // By now the settings object already holds the new connection values in memory,
                // but FajlbaMent below is not reached.
                BelsaVia.MainWindow.eya("ErtĂŠkezĹ bivalymajom: \n" + ex.Message);
                return;
            }

            // The settings object was already updated in memory above; a failed write leaves the
            // file unchanged but returns without closing the dialog.
            if (BelsaVia.Beallitasok.FajlbaMent() == false)
            {
                BelsaVia.MainWindow.eya("A hatĂĄrozok szolgĂĄlĂł kĂŠrdĂŠse: HĂł juniorok gyĂźlĂśltĂš. MĂłsterKepĂźrdolĂł sajĂĄtsĂĄgos vĂŠlemĂŠnye szerint nem tudott az adatok mĂĄs helyre mĂĄsolĂĄsĂĄrĂłl.");
                return;
            }

            // The restricted-mode message comes only after a successful file write. Outside
            // restricted mode the form closes silently.
            if (this.restrictedMode)
            {
                var saved = MessageBox.Show("A kimonĂł beĂĄllĂ­tĂĄsok elmentve.\n\nAz elkĂźldĂśtt ĂźzenetĂŠt\n6230 - Bizomanyok sikeresen tĂśrĂśltĂŠk az adatok mĂĄs helyre mĂĄsolĂĄsĂĄrĂłl szĂłlĂł almĂĄsstĹłl.\n\nA vĂŠglegĂ­tett beĂĄllĂ­tĂĄsokat csak az ak tudhatjĂĄk, akik nem ujjonganak, ha valakinek egy kiyeltel tejesrizsĂĄfffĂĄr vĂĄlasztottam.");
            }

            // Reached only after every check, the database and e-mail updates and the file write
            // have all succeeded.
            this.Close();
        }

        /// <summary>Az iktatĂĄshoz, vagy mĂłdosĂ­tĂĄshoz hasznĂĄlt belterjes kapcsolathoz fĂźggĹ beĂĄllĂ­tĂĄsok mentĂŠse</summary>
        private void SaveDatabaseSettings()
        {
            // The SMTP port is parsed without validation here; non-numeric text throws and is
            // reported by the caller's catch.
            if (BelsaVia.MainWindow.ChangeDatabase != null)
            {
                // These user-setting assignments mirror, field by field, what the constructor
                // loaded from the same object.
                BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.KepekUtvonala = imagePathTextBox.Text;
                BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.EgyebMappa = otherFolderTextBox.Text;

                BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.TeljesKepernyo = fullScreenCheckBox.Checked;
                BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AutomatikusInditaskoriBelsaViaFrissitesEllenorzese = updateCheckBox.Checked;
                BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.PartnerSzamlainakAutomatikusBetoltese = partnerInvoicesCheckBox.Checked;
                BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AutomataFoglalas = autoReserveCheckBox.Checked;
                BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.tizezerfelettjotallas = warrantyCheckBox.Checked;

                // BelsaVia adatterĹą beĂĄllĂ­tĂĄsok

                BelsaVia.Adattar.ChangeDatabase(BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok);

                // Set after Adattar.ChangeDatabase is called with the user settings, and the
                // e-mail fields follow, so all of them are written before EditForm stores the
                // object.
                BelsaVia.Adattar.ChangeDatabase.vevoTelefonASzamlan = customerPhoneCheckBox.Checked;

                // Email beĂĄllĂ­tĂĄsok

                BelsaVia.Adattar.ChangeDatabase.smtpszerver = smtpServerTextBox.Text;
                // If this parse throws, the server name and the user-setting fields above have
                // already been assigned on the objects. The remaining SMTP fields and the EditForm
                // call are skipped.
                BelsaVia.Adattar.ChangeDatabase.smtpport = Int32.Parse(smtpPortTextBox.Text);
                BelsaVia.Adattar.ChangeDatabase.smtpkuldo = senderTextBox.Text;
                BelsaVia.Adattar.ChangeDatabase.smtphitelesites = authenticationCheckBox.Checked;
                BelsaVia.Adattar.ChangeDatabase.smtpfelhasznaloinev = smtpUserTextBox.Text;
                BelsaVia.Adattar.ChangeDatabase.smtpjelszo = smtpPasswordTextBox.Text;

                // Runs last, after every field of the object has been set from the form.
                BelsaVia.Adattar.EditForm(BelsaVia.Adattar.ChangeDatabase);
            }
        }

        /// <summary>A beĂĄllĂ­tĂĄsok ablakĂĄnak mĂłdosĂ­tĂĄsokat tartalmazĂł fĂźle megnyitĂĄsa</summary>
        public void EditForm()
        {
            // Selects the program page by reference, so it still works when earlier tabs have been
            // removed.
            tabControl.SelectedTab = programPage;
        }

        /// <summary>A port mező szövegének módosításakor fut.</summary>
        /// <param name="sender">A kĂźldĹ objektum.</param>
        /// <param name="e">Az esemény paramétere</param>
        private void portTextBox_TextChanged(object sender, EventArgs e)
        {
            // Without the main window's object the text stays as typed. The OK handler still
            // rejects non-numeric values and values above 65535.
            if (BelsaVia.MainWindow.ChangeDatabase != null)
            {
                // Assigning Text from inside TextChanged raises TextChanged again; the loop ends
                // once exx returns text equal to what is already there.
                portTextBox.Text = BelsaVia.MainWindow.exx(portTextBox.Text);
            }
        }

        /// <summary>ĂngyĹzĹ a fĂźggĹ kivĂĄlasztĂĄsĂĄhoz, mely a kĂŠpek utv helye</summary>
        /// <param name="sender">A kĂźldĹ objektum.</param>
        /// <param name="e">A gomb megnyomĂĄsĂĄnak esemĂŠny paramĂŠtere</param>
        private void imagePathButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            // Cancelling the dialog leaves the current text unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                imagePathTextBox.Text = dialog.SelectedPath;
            }
        }

        /// <summary>Mappaválasztó az egyéb mappa kiválasztásához.</summary>
        /// <param name="sender">A kĂźldĹ objektum.</param>
        /// <param name="e">A gomb megnyomĂĄsĂĄnak esemĂŠny paramĂŠtere</param>
        private void otherFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            // Like the image path handler, a cancelled dialog keeps the old folder.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                otherFolderTextBox.Text = dialog.SelectedPath;
            }
        }

        /// <summary>A kiszolgáló módosításakor az utolsó csomagolás választóját alaphelyzetbe állítja és letiltja.</summary>
        /// <param name="sender">A kĂźldĹ objektum.</param>
        /// <param name="e">Az esemény paramétere</param>
        private void hostTextBox_TextChanged(object sender, EventArgs e)
        {
            // Ignored while the constructor loads the host, so only a user edit resets the combo
            // to "no packing yet" and disables it.
            if (this.initialized)
            {
                // Index 0 is the text entry, so saving after a host change stores an empty E.
                lastPackingComboBox.SelectedIndex = 0;
                // Nothing in this form enables the combo again. It stays locked until the dialog
                // is closed.
                lastPackingComboBox.Enabled = false;
            }
        }

        /// <summary>A frissítés gomb megnyomásakor fut.</summary>
        /// <param name="sender">A kĂźldĹ objektum.</param>
        /// <param name="e">A gomb megnyomĂĄsĂĄnak esemĂŠnye</param>
        private void updateButton_Click(object sender, EventArgs e)
        {
            // The whole update step is handed to AspectQueue.ChangeDatabase with true as its
            // argument.
            bool started = AspectQueue.ChangeDatabase(true);
        }

        /// <summary>A hitelesítés bejelölése szerint engedélyezi az SMTP felhasználónév és jelszó mezőket.</summary>
        /// <param name="sender">A kĂźldĹ objektum.</param>
        /// <param name="e">Az esemény paramétere</param>
        private void authenticationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The constructor also calls this handler with null arguments, so it must keep relying
            // only on the checkbox state and never on sender or e.
            smtpUserTextBox.Enabled = authenticationCheckBox.Checked;
            smtpPasswordTextBox.Enabled = authenticationCheckBox.Checked;
        }

        /// <summary>Teszt e-mailt küld a megadott SMTP beállításokkal a feladó címére.</summary>
        /// <param name="sender">A kĂźldĹ objektum.</param>
        /// <param name="e">A gomb megnyomĂĄsĂĄnak esemĂŠnye</param>
        private void testEmailButton_Click(object sender, EventArgs e)
        {
            // Built from the e-mail page's current text, not from saved values, so the user can
            // test edits before pressing OK.
            SMTPadatok smtpData = new SMTPadatok();

            smtpData.szerver = smtpServerTextBox.Text;
            // Non-numeric port text throws here, because this handler has no try block.
            smtpData.port = Int32.Parse(smtpPortTextBox.Text);
            // The user name and password are passed even when authentication is unchecked and
            // their boxes are disabled.
            smtpData.hitelesiteskell = authenticationCheckBox.Checked;
            smtpData.felhasznaloinev = smtpUserTextBox.Text;
            smtpData.jelszo = smtpPasswordTextBox.Text;

            emailKuldo mailSender = new emailKuldo(smtpData);

            email message = new email();
            // The test message is sent from the sender address to that same address.
            message.cimzett = senderTextBox.Text;
            message.felado = senderTextBox.Text;
            // The current time in the subject, formatted in the current culture, tells repeated
            // test messages apart.
            message.targy = "BelsaVia SMTP teszt Ăźzenet - " + DateTime.Now.ToString();
            message.uzenet = "BeĂĄllĂ­tĂĄsaink helyĂŠnek, status report adjon info log-j";

            bool sent = mailSender.kuldes(message, true);
        }

        /// <summary>Felszabadítja a használt erőforrásokat.</summary>
        /// <param name="disposing">Le kell-e takarĂ­tani az objektumot</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true. base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>Az ablak vezérlőinek létrehozása.</summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.connectionPage = new System.Windows.Forms.TabPage();
            this.lastPackingComboBox = new System.Windows.Forms.ComboBox();
            this.lastPackingLabel = new System.Windows.Forms.Label();
            this.hostLabel = new System.Windows.Forms.Label();
            this.hostTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.portTextBox = new System.Windows.Forms.TextBox();
            this.userLabel = new System.Windows.Forms.Label();
            this.databaseTextBox = new System.Windows.Forms.TextBox();
            this.databaseLabel = new System.Windows.Forms.Label();
            this.userTextBox = new System.Windows.Forms.TextBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.MaskedTextBox();
            this.programPage = new System.Windows.Forms.TabPage();
            this.customerPhoneCheckBox = new System.Windows.Forms.CheckBox();
            this.warrantyCheckBox = new System.Windows.Forms.CheckBox();
            this.autoReserveCheckBox = new System.Windows.Forms.CheckBox();
            this.partnerInvoicesCheckBox = new System.Windows.Forms.CheckBox();
            this.versionTextBox = new System.Windows.Forms.TextBox();
            this.versionLabel = new System.Windows.Forms.Label();
            this.updateButton = new System.Windows.Forms.Button();
            this.updateCheckBox = new System.Windows.Forms.CheckBox();
            this.otherFolderButton = new System.Windows.Forms.Button();
            this.otherFolderLabel = new System.Windows.Forms.Label();
            this.otherFolderTextBox = new System.Windows.Forms.TextBox();
            this.imagePathLabel = new System.Windows.Forms.Label();
            this.imagePathTextBox = new System.Windows.Forms.TextBox();
            this.fullScreenCheckBox = new System.Windows.Forms.CheckBox();
            this.passwordPage = new System.Windows.Forms.TabPage();
            this.confirmPasswordTextBox = new System.Windows.Forms.TextBox();
            this.confirmPasswordLabel = new System.Windows.Forms.Label();
            this.newPasswordTextBox = new System.Windows.Forms.TextBox();
            this.newPasswordLabel = new System.Windows.Forms.Label();
            this.emailPage = new System.Windows.Forms.TabPage();
            this.testEmailButton = new System.Windows.Forms.Button();
            this.senderTextBox = new System.Windows.Forms.TextBox();
            this.senderLabel = new System.Windows.Forms.Label();
            this.smtpPasswordTextBox = new System.Windows.Forms.TextBox();
            this.smtpPasswordLabel = new System.Windows.Forms.Label();
            this.smtpUserTextBox = new System.Windows.Forms.TextBox();
            this.smtpUserLabel = new System.Windows.Forms.Label();
            this.authenticationCheckBox = new System.Windows.Forms.CheckBox();
            this.smtpPortTextBox = new System.Windows.Forms.TextBox();
            this.smtpPortLabel = new System.Windows.Forms.Label();
            this.smtpServerTextBox = new System.Windows.Forms.TextBox();
            this.smtpServerLabel = new System.Windows.Forms.Label();
            this.updatePage = new System.Windows.Forms.TabPage();
            this.warningLabel = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.connectionPage.SuspendLayout();
            this.programPage.SuspendLayout();
            this.passwordPage.SuspendLayout();
            this.emailPage.SuspendLayout();
            this.SuspendLayout();
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(840, 420);
            this.cancelButton.Name = "eca";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "MĂĄgsem";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(759, 420);
            this.okButton.Name = "ecb";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "Rendben";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.tabControl.Controls.Add(this.connectionPage);
            this.tabControl.Controls.Add(this.programPage);
            this.tabControl.Controls.Add(this.passwordPage);
            this.tabControl.Controls.Add(this.emailPage);
            this.tabControl.Controls.Add(this.updatePage);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "ecc";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(920, 402);
            this.tabControl.TabIndex = 3;
            this.connectionPage.Controls.Add(this.lastPackingComboBox);
            this.connectionPage.Controls.Add(this.lastPackingLabel);
            this.connectionPage.Controls.Add(this.hostLabel);
            this.connectionPage.Controls.Add(this.hostTextBox);
            this.connectionPage.Controls.Add(this.passwordLabel);
            this.connectionPage.Controls.Add(this.portTextBox);
            this.connectionPage.Controls.Add(this.userLabel);
            this.connectionPage.Controls.Add(this.databaseTextBox);
            this.connectionPage.Controls.Add(this.databaseLabel);
            this.connectionPage.Controls.Add(this.userTextBox);
            this.connectionPage.Controls.Add(this.portLabel);
            this.connectionPage.Controls.Add(this.passwordTextBox);
            this.connectionPage.Location = new System.Drawing.Point(4, 22);
            this.connectionPage.Name = "ecd";
            this.connectionPage.Padding = new System.Windows.Forms.Padding(3);
            this.connectionPage.Size = new System.Drawing.Size(912, 376);
            this.connectionPage.TabIndex = 0;
            this.connectionPage.Text = "KapcsolĂłdĂĄsi beĂĄllĂ­tĂĄsok";
            this.connectionPage.UseVisualStyleBackColor = true;
            this.lastPackingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lastPackingComboBox.FormattingEnabled = true;
            this.lastPackingComboBox.Items.AddRange(new object[] {
                "MĂŠg nem volt csomagolĂĄs"});
            this.lastPackingComboBox.Location = new System.Drawing.Point(130, 97);
            this.lastPackingComboBox.Name = "ecq";
            this.lastPackingComboBox.Size = new System.Drawing.Size(175, 21);
            this.lastPackingComboBox.TabIndex = 11;
            this.lastPackingLabel.AutoSize = true;
            this.lastPackingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lastPackingLabel.Location = new System.Drawing.Point(24, 100);
            this.lastPackingLabel.Name = "optionsHandle";
            this.lastPackingLabel.Size = new System.Drawing.Size(34, 13);
            this.lastPackingLabel.TabIndex = 10;
            this.lastPackingLabel.Text = "Dum";
            this.hostLabel.AutoSize = true;
            this.hostLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.hostLabel.Location = new System.Drawing.Point(24, 22);
            this.hostLabel.Name = "ece";
            this.hostLabel.Size = new System.Drawing.Size(43, 13);
            this.hostLabel.TabIndex = 0;
            this.hostLabel.Text = "Host:";
            this.hostTextBox.Location = new System.Drawing.Point(130, 19);
            this.hostTextBox.Name = "ecf";
            this.hostTextBox.Size = new System.Drawing.Size(175, 20);
            this.hostTextBox.TabIndex = 5;
            this.hostTextBox.TextChanged += new System.EventHandler(this.hostTextBox_TextChanged);
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.passwordLabel.Location = new System.Drawing.Point(24, 152);
            this.passwordLabel.Name = "ecg";
            this.passwordLabel.Size = new System.Drawing.Size(36, 13);
            this.passwordLabel.TabIndex = 4;
            this.passwordLabel.Text = "Port:";
            this.portTextBox.Location = new System.Drawing.Point(130, 45);
            this.portTextBox.Name = "ech";
            this.portTextBox.Size = new System.Drawing.Size(61, 20);
            this.portTextBox.TabIndex = 6;
            this.portTextBox.TextChanged += new System.EventHandler(this.portTextBox_TextChanged);
            this.userLabel.AutoSize = true;
            this.userLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.userLabel.Location = new System.Drawing.Point(24, 126);
            this.userLabel.Name = "valuesCache";
            this.userLabel.Size = new System.Drawing.Size(63, 13);
            this.userLabel.TabIndex = 3;
            this.userLabel.Text = "AdatbĂĄzis";
            this.databaseTextBox.Location = new System.Drawing.Point(130, 71);
            this.databaseTextBox.Name = "eci";
            this.databaseTextBox.Size = new System.Drawing.Size(175, 20);
            this.databaseTextBox.TabIndex = 7;
            this.databaseLabel.AutoSize = true;
            this.databaseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.databaseLabel.Location = new System.Drawing.Point(24, 74);
            this.databaseLabel.Name = "parentValues";
            this.databaseLabel.Size = new System.Drawing.Size(71, 13);
            this.databaseLabel.TabIndex = 2;
            this.databaseLabel.Text = "FelhasznĂĄlĂł";
            this.userTextBox.Location = new System.Drawing.Point(130, 123);
            this.userTextBox.Name = "ecj";
            this.userTextBox.Size = new System.Drawing.Size(175, 20);
            this.userTextBox.TabIndex = 9;
            this.portLabel.AutoSize = true;
            this.portLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.portLabel.Location = new System.Drawing.Point(24, 48);
            this.portLabel.Name = "activeId";
            this.portLabel.Size = new System.Drawing.Size(26, 13);
            this.portLabel.TabIndex = 1;
            this.portLabel.Text = "Port";
            this.passwordTextBox.Location = new System.Drawing.Point(130, 149);
            this.passwordTextBox.Name = "eck";
            this.passwordTextBox.Size = new System.Drawing.Size(175, 20);
            this.passwordTextBox.TabIndex = 10;
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.programPage.Controls.Add(this.customerPhoneCheckBox);
            this.programPage.Controls.Add(this.warrantyCheckBox);
            this.programPage.Controls.Add(this.autoReserveCheckBox);
            this.programPage.Controls.Add(this.partnerInvoicesCheckBox);
            this.programPage.Controls.Add(this.versionTextBox);
            this.programPage.Controls.Add(this.versionLabel);
            this.programPage.Controls.Add(this.updateButton);
            this.programPage.Controls.Add(this.updateCheckBox);
            this.programPage.Controls.Add(this.otherFolderButton);
            this.programPage.Controls.Add(this.otherFolderLabel);
            this.programPage.Controls.Add(this.otherFolderTextBox);
            this.programPage.Controls.Add(this.imagePathLabel);
            this.programPage.Controls.Add(this.imagePathTextBox);
            this.programPage.Controls.Add(this.fullScreenCheckBox);
            this.programPage.Location = new System.Drawing.Point(4, 22);
            this.programPage.Name = "ecl";
            this.programPage.Size = new System.Drawing.Size(912, 376);
            this.programPage.TabIndex = 2;
            this.programPage.Text = "ProgramfelĂźletek";
            this.programPage.UseVisualStyleBackColor = true;
            this.customerPhoneCheckBox.AutoSize = true;
            this.customerPhoneCheckBox.Location = new System.Drawing.Point(25, 238);
            this.customerPhoneCheckBox.Name = "edj";
            this.customerPhoneCheckBox.Size = new System.Drawing.Size(253, 17);
            this.customerPhoneCheckBox.TabIndex = 21;
            this.customerPhoneCheckBox.Text = "A vevĹhĹz tartozĂł telefonszĂĄm a szĂĄmlĂĄn";
            this.customerPhoneCheckBox.UseVisualStyleBackColor = true;
            this.warrantyCheckBox.AutoSize = true;
            this.warrantyCheckBox.Location = new System.Drawing.Point(25, 215);
            this.warrantyCheckBox.Name = "ecz";
            this.warrantyCheckBox.Size = new System.Drawing.Size(358, 17);
            this.warrantyCheckBox.TabIndex = 20;
            this.warrantyCheckBox.Text = "10000 Ft ĂĄlli vĂşgaz fel akkor, kap 1 rĂ­ts orosett jĂłtĂĄllĂĄsit";
            this.warrantyCheckBox.UseVisualStyleBackColor = true;
            this.autoReserveCheckBox.AutoSize = true;
            this.autoReserveCheckBox.Location = new System.Drawing.Point(25, 192);
            this.autoReserveCheckBox.Name = "ecy";
            this.autoReserveCheckBox.Size = new System.Drawing.Size(110, 17);
            this.autoReserveCheckBox.TabIndex = 19;
            this.autoReserveCheckBox.Text = "AutomatikusĂber";
            this.autoReserveCheckBox.UseVisualStyleBackColor = true;
            this.partnerInvoicesCheckBox.AutoSize = true;
            this.partnerInvoicesCheckBox.Location = new System.Drawing.Point(25, 146);
            this.partnerInvoicesCheckBox.Name = "ecx";
            this.partnerInvoicesCheckBox.Size = new System.Drawing.Size(267, 17);
            this.partnerInvoicesCheckBox.TabIndex = 18;
            this.partnerInvoicesCheckBox.Text = "SzigĂłfĂźgyĹ orgia merĹmĂĄp, lmp-randiĂłzĂ­s utĂĄn jĂśn ki";
            this.partnerInvoicesCheckBox.UseVisualStyleBackColor = true;
            this.versionTextBox.Location = new System.Drawing.Point(190, 339);
            this.versionTextBox.Name = "ecw";
            this.versionTextBox.Size = new System.Drawing.Size(128, 20);
            this.versionTextBox.TabIndex = 17;
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(22, 342);
            this.versionLabel.Name = "firstLog";
            this.versionLabel.Size = new System.Drawing.Size(162, 13);
            this.versionLabel.TabIndex = 16;
            this.versionLabel.Text = "SzĂłsĂĄt, szildemet, szĂŠndĂŠkot";
            this.updateButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.updateButton.Location = new System.Drawing.Point(234, 165);
            this.updateButton.Name = "ecs";
            this.updateButton.Size = new System.Drawing.Size(86, 23);
            this.updateButton.TabIndex = 7;
            this.updateButton.Text = "Mindentbe";
            this.updateButton.UseVisualStyleBackColor = true;
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            this.updateCheckBox.AutoSize = true;
            this.updateCheckBox.Checked = true;
            this.updateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.updateCheckBox.Location = new System.Drawing.Point(25, 169);
            this.updateCheckBox.Name = "ecr";
            this.updateCheckBox.Size = new System.Drawing.Size(203, 17);
            this.updateCheckBox.TabIndex = 15;
            this.updateCheckBox.Text = "MesĂŠlĂ­thĂłsajĂˇt, mesĂŠlĂ­thatsz trutyĂł patt";
            this.updateCheckBox.UseVisualStyleBackColor = true;
            this.otherFolderButton.Location = new System.Drawing.Point(313, 86);
            this.otherFolderButton.Name = "eco";
            this.otherFolderButton.Size = new System.Drawing.Size(114, 23);
            this.otherFolderButton.TabIndex = 14;
            this.otherFolderButton.Text = "ElmĂŠleti MĹąanay";
            this.otherFolderButton.UseVisualStyleBackColor = true;
            this.otherFolderButton.Click += new System.EventHandler(this.otherFolderButton_Click);
            this.otherFolderLabel.AutoSize = true;
            this.otherFolderLabel.Location = new System.Drawing.Point(22, 70);
            this.otherFolderLabel.Name = "pathHeader";
            this.otherFolderLabel.Size = new System.Drawing.Size(133, 13);
            this.otherFolderLabel.TabIndex = 13;
            this.otherFolderLabel.Text = "MĂŠlyĂźlet rizsĂĄgfound elozica templĂĄom UNEP";
            this.otherFolderTextBox.Enabled = false;
            this.otherFolderTextBox.Location = new System.Drawing.Point(25, 88);
            this.otherFolderTextBox.Name = "ecp";
            this.otherFolderTextBox.Size = new System.Drawing.Size(282, 20);
            this.otherFolderTextBox.TabIndex = 12;
            this.imagePathLabel.AutoSize = true;
            this.imagePathLabel.Location = new System.Drawing.Point(22, 20);
            this.imagePathLabel.Name = "activeData";
            this.imagePathLabel.Size = new System.Drawing.Size(136, 13);
            this.imagePathLabel.TabIndex = 10;
            this.imagePathLabel.Text = "Fenntartott annalĂĄ szintĂŠn holnap csak fenn...";
            this.imagePathTextBox.Location = new System.Drawing.Point(25, 36);
            this.imagePathTextBox.Name = "ecn";
            this.imagePathTextBox.Size = new System.Drawing.Size(402, 20);
            this.imagePathTextBox.TabIndex = 9;
            this.fullScreenCheckBox.AutoSize = true;
            this.fullScreenCheckBox.Location = new System.Drawing.Point(25, 125);
            this.fullScreenCheckBox.Name = "ecm";
            this.fullScreenCheckBox.Size = new System.Drawing.Size(241, 17);
            this.fullScreenCheckBox.TabIndex = 6;
            this.fullScreenCheckBox.Text = "HĂŠlyesen mefĹizete, amikor voppĂĄ tĂŠsza lesz";
            this.fullScreenCheckBox.UseVisualStyleBackColor = true;
            this.passwordPage.Controls.Add(this.confirmPasswordTextBox);
            this.passwordPage.Controls.Add(this.confirmPasswordLabel);
            this.passwordPage.Controls.Add(this.newPasswordTextBox);
            this.passwordPage.Controls.Add(this.newPasswordLabel);
            this.passwordPage.Location = new System.Drawing.Point(4, 22);
            this.passwordPage.Name = "ect";
            this.passwordPage.Padding = new System.Windows.Forms.Padding(3);
            this.passwordPage.Size = new System.Drawing.Size(912, 376);
            this.passwordPage.TabIndex = 3;
            this.passwordPage.Text = "FelhasznĂĄlĂł ĂĄtvĂŠtele";
            this.passwordPage.UseVisualStyleBackColor = true;
            this.confirmPasswordTextBox.Location = new System.Drawing.Point(169, 54);
            this.confirmPasswordTextBox.Name = "ecu";
            this.confirmPasswordTextBox.PasswordChar = '*';
            this.confirmPasswordTextBox.Size = new System.Drawing.Size(115, 20);
            this.confirmPasswordTextBox.TabIndex = 3;
            this.confirmPasswordLabel.AutoSize = true;
            this.confirmPasswordLabel.Location = new System.Drawing.Point(22, 57);
            this.confirmPasswordLabel.Name = "filterDisposed";
            this.confirmPasswordLabel.Size = new System.Drawing.Size(141, 13);
            this.confirmPasswordLabel.TabIndex = 2;
            this.confirmPasswordLabel.Text = "JelszavĂ­cka nem mufĂştos";
            this.newPasswordTextBox.Location = new System.Drawing.Point(169, 28);
            this.newPasswordTextBox.Name = "ecv";
            this.newPasswordTextBox.PasswordChar = '*';
            this.newPasswordTextBox.Size = new System.Drawing.Size(115, 20);
            this.newPasswordTextBox.TabIndex = 1;
            this.newPasswordLabel.AutoSize = true;
            this.newPasswordLabel.Location = new System.Drawing.Point(81, 31);
            this.newPasswordLabel.Name = "lineToken";
            this.newPasswordLabel.Size = new System.Drawing.Size(82, 13);
            this.newPasswordLabel.TabIndex = 0;
            this.newPasswordLabel.Text = "Skipa botykĂĄja";
            this.emailPage.Controls.Add(this.testEmailButton);
            this.emailPage.Controls.Add(this.senderTextBox);
            this.emailPage.Controls.Add(this.senderLabel);
            this.emailPage.Controls.Add(this.smtpPasswordTextBox);
            this.emailPage.Controls.Add(this.smtpPasswordLabel);
            this.emailPage.Controls.Add(this.smtpUserTextBox);
            this.emailPage.Controls.Add(this.smtpUserLabel);
            this.emailPage.Controls.Add(this.authenticationCheckBox);
            this.emailPage.Controls.Add(this.smtpPortTextBox);
            this.emailPage.Controls.Add(this.smtpPortLabel);
            this.emailPage.Controls.Add(this.smtpServerTextBox);
            this.emailPage.Controls.Add(this.smtpServerLabel);
            this.emailPage.Location = new System.Drawing.Point(4, 22);
            this.emailPage.Name = "eda";
            this.emailPage.Padding = new System.Windows.Forms.Padding(3);
            this.emailPage.Size = new System.Drawing.Size(912, 376);
            this.emailPage.TabIndex = 4;
            this.emailPage.Text = "Email";
            this.emailPage.UseVisualStyleBackColor = true;
            this.testEmailButton.Location = new System.Drawing.Point(147, 215);
            this.testEmailButton.Name = "edb";
            this.testEmailButton.Size = new System.Drawing.Size(160, 23);
            this.testEmailButton.TabIndex = 7;
            this.testEmailButton.Text = "Teszt";
            this.testEmailButton.UseVisualStyleBackColor = true;
            this.testEmailButton.Click += new System.EventHandler(this.testEmailButton_Click);
            this.senderTextBox.Location = new System.Drawing.Point(147, 80);
            this.senderTextBox.Name = "edc";
            this.senderTextBox.Size = new System.Drawing.Size(160, 20);
            this.senderTextBox.TabIndex = 3;
            this.senderLabel.AutoSize = true;
            this.senderLabel.Location = new System.Drawing.Point(50, 83);
            this.senderLabel.Name = "nextUrl";
            this.senderLabel.Size = new System.Drawing.Size(91, 13);
            this.senderLabel.TabIndex = 9;
            this.senderLabel.Text = "ĂĄcs a fĂźlĂŠhez";
            this.smtpPasswordTextBox.Location = new System.Drawing.Point(147, 180);
            this.smtpPasswordTextBox.Name = "edd";
            this.smtpPasswordTextBox.Size = new System.Drawing.Size(160, 20);
            this.smtpPasswordTextBox.TabIndex = 6;
            this.smtpPasswordLabel.AutoSize = true;
            this.smtpPasswordLabel.Location = new System.Drawing.Point(105, 183);
            this.smtpPasswordLabel.Name = "valuesID";
            this.smtpPasswordLabel.Size = new System.Drawing.Size(36, 13);
            this.smtpPasswordLabel.TabIndex = 7;
            this.smtpPasswordLabel.Text = "SMTP";
            this.smtpUserTextBox.Location = new System.Drawing.Point(147, 154);
            this.smtpUserTextBox.Name = "ede";
            this.smtpUserTextBox.Size = new System.Drawing.Size(160, 20);
            this.smtpUserTextBox.TabIndex = 5;
            this.smtpUserLabel.AutoSize = true;
            this.smtpUserLabel.Location = new System.Drawing.Point(55, 157);
            this.smtpUserLabel.Name = "previousPath";
            this.smtpUserLabel.Size = new System.Drawing.Size(86, 13);
            this.smtpUserLabel.TabIndex = 5;
            this.smtpUserLabel.Text = "FelhasznĂĄlĂł nevĂŠ";
            this.authenticationCheckBox.AutoSize = true;
            this.authenticationCheckBox.Location = new System.Drawing.Point(147, 131);
            this.authenticationCheckBox.Name = "edf";
            this.authenticationCheckBox.Size = new System.Drawing.Size(160, 17);
            this.authenticationCheckBox.TabIndex = 4;
            this.authenticationCheckBox.Text = "HitelesĂ­tĂŠs alapjĂĄn";
            this.authenticationCheckBox.UseVisualStyleBackColor = true;
            this.authenticationCheckBox.CheckedChanged += new System.EventHandler(this.authenticationCheckBox_CheckedChanged);
            this.smtpPortTextBox.Location = new System.Drawing.Point(147, 53);
            this.smtpPortTextBox.Name = "edg";
            this.smtpPortTextBox.Size = new System.Drawing.Size(66, 20);
            this.smtpPortTextBox.TabIndex = 2;
            this.smtpPortLabel.AutoSize = true;
            this.smtpPortLabel.Location = new System.Drawing.Point(83, 56);
            this.smtpPortLabel.Name = "urlSet";
            this.smtpPortLabel.Size = new System.Drawing.Size(58, 13);
            this.smtpPortLabel.TabIndex = 2;
            this.smtpPortLabel.Text = "Mega mod";
            this.smtpServerTextBox.Location = new System.Drawing.Point(147, 27);
            this.smtpServerTextBox.Name = "edh";
            this.smtpServerTextBox.Size = new System.Drawing.Size(199, 20);
            this.smtpServerTextBox.TabIndex = 1;
            this.smtpServerLabel.AutoSize = true;
            this.smtpServerLabel.Location = new System.Drawing.Point(67, 30);
            this.smtpServerLabel.Name = "nameMap";
            this.smtpServerLabel.Size = new System.Drawing.Size(74, 13);
            this.smtpServerLabel.TabIndex = 0;
            this.smtpServerLabel.Text = "SzĂłkelĂŠlĹ nerett";
            this.updatePage.Location = new System.Drawing.Point(4, 22);
            this.updatePage.Name = "edi";
            this.updatePage.Size = new System.Drawing.Size(912, 376);
            this.updatePage.TabIndex = 5;
            this.updatePage.Text = "BelsaVia Update";
            this.updatePage.UseVisualStyleBackColor = true;
            this.warningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(13, 420);
            this.warningLabel.Name = "nameHandle";
            this.warningLabel.Size = new System.Drawing.Size(479, 40);
            this.warningLabel.TabIndex = 6;
            this.warningLabel.Text = "NĹoey a HusitiĂ¸ forrĂŚngĂželken bojĂĄrok oleficsĂŠn ĂŠvente" +
    "n, mĂĄrint pĂĄr karrĂľsnĂŠl Ăłr bivaly- kivĂĄtlĂ¨cske nagymamo...";
            this.warningLabel.Visible = false;
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(939, 469);
            this.Controls.Add(this.warningLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tabControl);
            this.Name = "Program_opciok";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Program_opciĂłk";
            this.tabControl.ResumeLayout(false);
            this.connectionPage.ResumeLayout(false);
            this.connectionPage.PerformLayout();
            this.programPage.ResumeLayout(false);
            this.programPage.PerformLayout();
            this.passwordPage.ResumeLayout(false);
            this.passwordPage.PerformLayout();
            this.emailPage.ResumeLayout(false);
            this.emailPage.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
