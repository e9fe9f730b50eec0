/*
 * Edits the company, invoice, print, NAV Online, Sprinter and SMS settings of a shop through a
 * tabbed Windows Forms dialog. The shop combo's selection handler feeds a stored record to
 * ChangeDatabase, which keeps it in the shop field and fills the controls from it. The three image
 * pickers load a file into their picture boxes and leave its path in a field that Save reads
 * later, so a pick must happen before Save for a new image to be passed on. Save copies the
 * controls into the shop object, then calls Adattar.ChangeDatabase and Beallitasok.FajlbaMent
 * between FormResolver.ChangeDatabase and FormResolver.QuoteNode.
 */
namespace ElveRo
{
    using BelsaVia;
    using BelsaVia.Alaposztalyok;
    using BelsaVia.NAV;
    using BelsaVia.Properties;
    using BelsaVia.Segedosztalyok;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Settings window that edits one shop's record at a time. The shop chosen in cmbShops is
    /// loaded into the controls, and Save writes the controls back into that same record.
    /// </summary>
    internal class OptionsHelper : Form
    {
        /// <summary>
        /// Filled once in the constructor and read only by ShowPreview, which indexes it directly.
        /// It therefore needs an entry for every index the invoice format combo can report.
        /// </summary>
        private readonly Bitmap[] previewImages;
        /// <summary>
        /// The record being edited. The constructor, ChangeDatabase and BtnRefresh_Click replace
        /// it, and Save writes every control into whichever object it holds at that moment. After a
        /// refresh, that is the refreshed record rather than the one loaded from the shop list.
        /// </summary>
        private UzletAdatok shop;
        /// <summary>
        /// Set by the logo picker to the image it loaded, and reset to null when picking fails.
        /// Save requires it to be non-null and disposes it before handing the logo path on.
        /// </summary>
        private Image logoImage;
        private Image backgroundImage;
        private Image closingImage;
        private int previewIndex;
        /// <summary>
        /// Path chosen with the logo picker. It is null until the picker is used, empty after a
        /// cancelled or failed pick, and a full path after a successful one. Save passes it on only
        /// in the last case.
        /// </summary>
        private string logoFileName;
        /// <summary>
        /// Holds the same three states as logoFileName, but for the background picker.
        /// </summary>
        private string backgroundFileName;
        /// <summary>
        /// Holds the same three states as logoFileName, but for the closing image picker.
        /// </summary>
        private string closingImageFileName;
        private IContainer components;
        private Button btnCancel;
        private Label lblInvoiceNotes;
        private Button btnSave;
        private Label lblFirstInvoiceNumber;
        private TextBox txtInvoicePrefix;
        private TextBox txtInvoiceNotes;
        private TextBox txtCompanyName;
        private Label lblCompanyHeader;
        private Label lblCompanyName;
        private TextBox txtPostalCode;
        private TextBox txtStreetName;
        private TextBox txtCity;
        private TextBox txtBankAccount;
        private TextBox txtBankName;
        private TextBox txtTaxNumber;
        private Label lblCityPostalCode;
        private Label lblAddress1;
        private Label lblAddress2;
        private Label lblTaxNumber;
        private Label lblBankName;
        private Label lblBankAccount;
        private PictureBox boxPrintPreview;
        private Label lblLastInvoiceNumber;
        private Button btnRefresh;
        private Label lblEuTaxNumber;
        private TextBox txtEuTaxNumber;
        private TextBox txtLogoFile;
        private Button btnBrowseLogo;
        /// <summary>
        /// Besides gating the logo path in Save, its state is passed to Adattar.ChangeDatabase as
        /// the first of the three keep flags.
        /// </summary>
        private CheckBox chkKeepLogo;
        private Label lblForeignAccount;
        private TextBox txtForeignAccount;
        private GroupBox grpLogo;
        private PictureBox boxLogo;
        private Label lblReceiptNote;
        private TextBox txtReceiptNote;
        private NumericUpDown numFooterFontSize;
        private Label lblFooterFontSize;
        private NumericUpDown numFooterLineLength;
        private Label lblFooterLineLength;
        private CheckBox chkFooterBold;
        private Label lblWebsite;
        private TextBox txtWebsite;
        private Label lblPhone;
        private Label lblEmail;
        private TextBox txtPhone;
        private TextBox txtEmail;
        private CheckBox chkMergeItems;
        private ComboBox cmbOtherCurrency;
        private Label lblOtherCurrency;
        /// <summary>
        /// Lists the shops. Its items are read back as KeyValuePair&lt;int, string&gt;, and the Key
        /// is the shop id. That id is used both to look up the stored record and as the saved
        /// record's azon.
        /// </summary>
        private ComboBox cmbShops;
        private Button btnEmailTest;
        private Label lblStreetType;
        private TextBox txtStreetType;
        private Label lblHouseNumber;
        private TextBox txtHouseNumber;
        private Label lblBuilding;
        private TextBox txtBuilding;
        private Label lblCountry;
        private TextBox txtCountry;
        private Label lblFloor;
        private TextBox txtFloor;
        private Label lblDoor;
        private TextBox txtDoor;
        private Label lblTaxNumberHint;
        /// <summary>
        /// Holds four fixed entries from InitializeComponent. Any NyomtatasTipus value other than
        /// the three named cases loads as the fourth entry, index 3.
        /// </summary>
        private ComboBox cmbPrintType;
        /// <summary>
        /// Holds two fixed entries. Its SelectedIndexChanged handler drives the print sample, so
        /// selection changes made by ChangeDatabase also update boxPrintPreview.
        /// </summary>
        private ComboBox cmbInvoiceFormat;
        private Label lblPrintType;
        private Label lblInvoiceFormat;
        private CheckBox chkSkipCopyInfo;
        private GroupBox grpBackground;
        private PictureBox boxBackground;
        private CheckBox chkKeepBackground;
        private Button btnBrowseBackground;
        private TextBox txtBackgroundFile;
        private PictureBox boxLogoPreview;
        /// <summary>
        /// After the constructor runs, this box is boxPrintPreview's parent, so the print sample is
        /// drawn over the background image shown here.
        /// </summary>
        private PictureBox boxPagePreview;
        private TextBox txtClosingImageFile;
        private Button btnBrowseClosingImage;
        private CheckBox chkKeepClosingImage;
        private GroupBox grpClosingImage;
        private PictureBox boxClosingImage;
        private TextBox txtNavExchangeKey;
        private Button btnNavTest;
        private TextBox txtNavPassword;
        private Label lblNavExchangeKey;
        private Label lblNavPassword;
        private TextBox txtNavSignKey;
        private TextBox txtNavLogin;
        private Label lblNavSignKey;
        private Label lblNavLogin;
        private TabControl tabControl;
        private TabPage tabBasicData;
        private TabPage tabNavOnline;
        private TextBox txtNavTaxNumber;
        private Label lblNavTaxNumber;
        private TabPage tabSettings;
        private TabPage tabCashRegister;
        /// <summary>
        /// Written by both the loader and TxtInvoicePrefix_TextChanged. Whichever writes last
        /// decides whether the ImageToken text appears in front of the sample.
        /// </summary>
        private Label lblInvoiceNumberSample;
        private Label lblTestEnvironmentNote;
        private Label lblTestEnvironment;
        private Label lblProduction;
        private Label lblLogin;
        private LinkLabel lnkTestQuery;
        private LinkLabel lnkInvoiceService;
        private Label lblDataSubmission;
        private LinkLabel lnkNavInfo;
        private Label lblNavHelp;
        private Label lblNavHint;
        private Label lblQuery;
        private LinkLabel lnkTestInvoiceService;
        private TabPage tabSprinter;
        private GroupBox grpSprinter;
        private TextBox txtSprinterUrl;
        private TextBox txtSprinterBarcodePrefix;
        private Label lblSprinterUrl;
        private Label lblSprinterBarcodePrefix;
        private TextBox txtSprinterToken;
        private Label lblSprinterToken;
        private TextBox txtSprinterId;
        private Label lblSprinterId;
        private TextBox txtSprinterCompanyName;
        private Label lblSprinterCompanyName;
        private TextBox txtSprinterPostalCode;
        private TextBox txtSprinterCity;
        private TextBox txtSprinterStreet;
        private Label lblSprinterPostalCode;
        private Label lblSprinterCityStreet;
        private Label lblSprinterHouseNumber;
        private TextBox txtSprinterHouseNumber;
        private TextBox txtSprinterCompanyName2;
        private Label lblSprinterCompanyName2;
        private Label lblSprinterPhone;
        private TextBox txtSprinterPhone;
        private TabPage tabSms;
        private TextBox txtSmsPassword;
        private Label lblSmsPassword;
        private TextBox txtSmsUser;
        private Label lblSmsUser;
        private TextBox txtSmsHost;
        private Label lblSmsHost;

        /// <summary>
        /// Builds the controls, binds the shop list, layers the print sample over the page preview,
        /// and picks the starting shop record.
        /// </summary>
        public OptionsHelper()
        {
            // Must run first, because every line below uses controls that InitializeComponent
            // creates.
            InitializeComponent();
            Beallitasok empty = BelsaVia.Beallitasok.GetInstance();
            // The index here is the invoice format combo's index. Entry 2 is null, so that index
            // clears the print sample instead of showing an image.
            previewImages = new Bitmap[] { Resources.szamla_keretes, Resources.szamla_csikos, null };
            cmbShops.DataSource = new BindingSource(Adattar.ChangeDatabase, null);
            // Each item shows its Azonosito member and reports its Key as the combo value.
            cmbShops.DisplayMember = "Azonosito";
            cmbShops.ValueMember = "Key";
            // Reparenting the print sample onto the page preview lets its transparent background
            // show the page image underneath. The location is then relative to the new parent, so
            // 0,0 places it at the page's top-left corner.
            boxPrintPreview.Parent = boxPagePreview;
            boxPrintPreview.Location = new System.Drawing.Point(0, 0);
            // When the lookup fails with DomainTable, the exception itself carries a record to use
            // instead. The form still opens, after showing the message.
            try
            {
                shop = Adattar.ChangeDatabase;
            }
            catch (BelsaVia.Adattar.DomainTable domainTable)
            {
                BelsaVia.MainWindow.eya(domainTable.Message);
                shop = domainTable.ChangeDatabase;
            }
        }

        /// <summary>
        /// Copies every field of shopData into the controls. It runs again each time another shop
        /// is selected, so it must set every control a previous shop could have changed.
        /// </summary>
        public void ChangeDatabase(UzletAdatok shopData)
        {
            // Save writes into this object, so from here on every edit targets the newly loaded
            // record.
            shop = shopData;
            // Reset here until ShowPreview records a new index.
            previewIndex = -1;
            // The prefix can only be edited while the invoice counter for this shop still returns
            // 1. Shop 1 uses the bare key and other shops append their id, e.g. shop 3 uses
            // "szamlasorszamelotag3".
            txtInvoicePrefix.Enabled = (shopData.azon == 1 ? Adattar.getNextSorszam("szamlasorszamelotag") == 1 : Adattar.getNextSorszam(string.Concat("szamlasorszamelotag", shopData.azon)) == 1);
            // SzamlaFormatum 1 selects Classic, and every other value except 3 selects the second
            // entry. Value 3 leaves whatever was selected before. Save stores SelectedIndex + 1,
            // so Classic round-trips as 1 and the second entry as 2.
            switch (shopData.SzamlaFormatum)
            {
                case 1:
                    {
                        cmbInvoiceFormat.SelectedIndex = 0;
                        break;
                    }
                case 3:
                    {
                        break;
                    }
                default:
                    {
                        cmbInvoiceFormat.SelectedIndex = 1;
                        break;
                    }
            }
            // The combo position must follow the NyomtatasTipus order, because Save casts
            // SelectedIndex straight back to the enum. Reordering either the items or the enum
            // changes what gets saved.
            switch (shopData.nyomtatasTipus)
            {
                case NyomtatasTipus.A4es:
                    {
                        cmbPrintType.SelectedIndex = 0;
                        break;
                    }
                case NyomtatasTipus.BlokkNyomtatas:
                    {
                        cmbPrintType.SelectedIndex = 1;
                        break;
                    }
                case NyomtatasTipus.Egyszerusitett:
                    {
                        cmbPrintType.SelectedIndex = 2;
                        break;
                    }
                default:
                    {
                        cmbPrintType.SelectedIndex = 3;
                        break;
                    }
            }
            txtInvoiceNotes.Text = shopData.SzamlaMegjegyzes;
            // If the new prefix differs from the box's current text, this assignment raises
            // TextChanged. That handler fills the sample label with its ImageToken text in front,
            // and the lines below then overwrite the label without it.
            txtInvoicePrefix.Text = shopData.SzamlaSorszamElotag;
            Label sampleLabel = lblInvoiceNumberSample;
            string szamlaSorszamElotag = shopData.SzamlaSorszamElotag;
            int year = DateTime.Now.Year;
            // The sample shows the prefix with "yyyy" replaced by the current year and the running
            // number masked. For example, "SZ-yyyy/" becomes "SZ-2024/xxxxxx" when the year is
            // 2024.
            sampleLabel.Text = string.Concat(szamlaSorszamElotag.Replace("yyyy", year.ToString()), "xxxxxx");
            // The same tax number fills the basic data box and the disabled NAV box.
            // BtnRefresh_Click updates only the first, so the NAV test keeps using the value
            // loaded here.
            txtTaxNumber.Text = shopData.CegAdoszam;
            txtNavTaxNumber.Text = shopData.CegAdoszam;
            txtCompanyName.Text = shopData.CegNev;
            txtPostalCode.Text = shopData.CegIrszamEredeti;
            txtBankAccount.Text = shopData.CegSzamlaszam;
            txtForeignAccount.Text = shopData.CegSzamlaszamValutas;
            txtBankName.Text = shopData.CegSzamlavezeto;
            txtStreetName.Text = shopData.CegKozteruletneve;
            txtStreetType.Text = shopData.CegKozteruletjellege;
            txtHouseNumber.Text = shopData.CegHazszam;
            txtBuilding.Text = shopData.CegEpulet;
            txtFloor.Text = shopData.CegEmelet;
            txtDoor.Text = shopData.CegAjto;
            txtCountry.Text = shopData.CegOrszag;
            txtCity.Text = shopData.CegVaros;
            txtEuTaxNumber.Text = shopData.CegAdoszamEU;
            txtReceiptNote.Text = shopData.BlokkMegjegyzes;
            // Setting NumericUpDown.Value outside its Minimum and Maximum throws
            // ArgumentOutOfRangeException. The line length control allows up to 1000, and the font
            // size control keeps the default range.
            numFooterFontSize.Value = shopData.SzamlaVegiMegjegyzesNagysaga;
            chkFooterBold.Checked = shopData.SzamlaVegiMegjegyzesKoversege;
            numFooterLineLength.Value = shopData.SzamlaVegiMegjegyzesSorHossza;
            txtEmail.Text = shopData.Email;
            txtPhone.Text = shopData.Telefon;
            txtWebsite.Text = shopData.Weblap;
            chkMergeItems.Checked = shopData.SzamlatetelekOsszevonasa;
            chkSkipCopyInfo.Checked = shopData.peldanyinfoelhagyasa;
            // Fetched before any currency entry is added. The loop further down walks this list to
            // add the non-forint entries.
            List<Penznem> penznems = Adattar.eqm();
            txtSmsHost.Text = shopData.smsHost;
            txtSmsUser.Text = shopData.smsUser;
            txtSmsPassword.Text = shopData.smsPass;
            // The forint entry has a null value. Saving with it selected stores MasPenznemaSzamlan
            // as null, meaning no second currency.
            int num = cmbOtherCurrency.Items.Add(new ComboboxItem(null, "Forint (eredeti)"));
            // Setting Text to an entry's display text selects that entry. So the forint entry
            // stays selected unless the loop below finds the stored currency.
            cmbOtherCurrency.Text = "Forint (eredeti)";
            txtNavLogin.Text = shopData.NAVOSZLogin;
            txtNavPassword.Text = shopData.NAVOSZPassword;
            txtNavSignKey.Text = shopData.NAVOSZXMLSignkey;
            txtNavExchangeKey.Text = shopData.NAVOSZXMLExchangekey;
            txtSprinterId.Text = shopData.SPRINTERazonosito;
            txtSprinterCompanyName.Text = shopData.SPRINTERcegnev;
            txtSprinterCompanyName2.Text = shopData.SPRINTERcegnev2;
            txtSprinterHouseNumber.Text = shopData.SPRINTERhazszam;
            txtSprinterPhone.Text = shopData.SPRINTERtelefon;
            txtSprinterPostalCode.Text = shopData.SPRINTERirszam;
            txtSprinterUrl.Text = shopData.SPRINTERURL;
            txtSprinterStreet.Text = shopData.SPRINTERutca;
            txtSprinterCity.Text = shopData.SPRINTERvaros;
            txtSprinterBarcodePrefix.Text = shopData.SPRINTERvonalkodprefix;
            txtSprinterToken.Text = shopData.SPRINTERtoken;
            // Forint is already the first entry, so it is skipped here. Each other currency is
            // added, and the one matching the stored id becomes the selected entry.
            foreach (Penznem penznem in penznems)
            {
                if (penznem.IsForint)
                {
                    continue;
                }
                int num1 = cmbOtherCurrency.Items.Add(new ComboboxItem(penznem.Azonosito, penznem.Nev));
                int? masPenznemaSzamlan = shopData.MasPenznemaSzamlan;
                int azonosito = penznem.Azonosito;
                // This is true only when MasPenznemaSzamlan has a value equal to this currency's
                // id. A null stored value never matches, so the forint entry stays selected.
                if ((masPenznemaSzamlan.GetValueOrDefault() != azonosito ? false : masPenznemaSzamlan.HasValue))
                {
                    // Selection is by display name, so if two currencies share a name, the earlier
                    // added entry with that text is the one selected.
                    cmbOtherCurrency.Text = penznem.Nev;
                }
            }
            // The logo path box shows a value from the main window's user settings, not from
            // shopData, so it reads the same for every shop.
            txtLogoFile.Text = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.Logo;
            // The logo group and the settings-page preview show the same Image object. The
            // background pair below also shares a single image.
            boxLogo.Image = shopData.Logo;
            boxLogoPreview.Image = shopData.Logo;
            boxBackground.Image = shopData.Hatter;
            boxPagePreview.Image = shopData.Hatter;
            boxClosingImage.Image = shopData.PenztargepesEladasZarokep;
            txtCompanyName.Select();
            // Balloon tips appear after half a second and stay up for 15 seconds. This tip is
            // attached only to the foreign account box.
            ToolTip toolTip = new ToolTip()
            {
                ToolTipTitle = "Tipp!",
                UseAnimation = true,
                UseFading = true,
                IsBalloon = true,
                AutoPopDelay = 15000,
                InitialDelay = 500,
                ReshowDelay = 500
            };
            toolTip.SetToolTip(txtForeignAccount, "Nem kötelező kitölteni,\r\ncsak akkor szükséges,\r\nha a számlaszámhoz járulékosan\r\nhozzá tartozik egy kamatjegyzéknek valamilyen jelzése!\r\n(pl.: Ha a számlák alja tartalmazza: „A számlaszám jelöl kamatjegyzéket is”,\r\nakkor ki kell töltenie és nem szabad enter-t nyomni\r\nés nem szabad automatás módon kitöltenie)\r\nNem lehet több sort kitölteni!");
        }

        /// <summary>
        /// Closes the form without touching the shop record, because controls are copied into it
        /// only by Save. Any edits made since the last load are dropped.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies every control into the shop record and saves it. Failures while saving the images
        /// or the settings file are reported, but the success message at the end still appears.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // If exw returns false, nothing is written.
            if (!BelsaVia.MainWindow.exw())
            {
                // The guard runs before anything is copied, so a false result leaves the shop
                // record exactly as loaded.
                return;
            }
            // The invoice number prefix is limited to 11 characters.
            if (txtInvoicePrefix.Text.Length > 11)
            {
                // The warning text is looked up with ImageToken.ChangeDatabase. Returning here
                // skips the FormResolver pair and every write.
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(457069));
                return;
            }
            // FormResolver.ChangeDatabase is paired with QuoteNode in the finally block below, so
            // the pair always ends even when saving throws.
            FormResolver.ChangeDatabase();
            try
            {
                shop.SzamlaFormatum = cmbInvoiceFormat.SelectedIndex + 1;
                shop.SzamlaMegjegyzes = txtInvoiceNotes.Text;
                shop.SzamlaSorszamElotag = txtInvoicePrefix.Text;
                shop.CegAdoszam = txtTaxNumber.Text;
                shop.CegNev = txtCompanyName.Text;
                shop.CegIrszamEredeti = txtPostalCode.Text;
                shop.CegSzamlaszam = txtBankAccount.Text;
                shop.CegSzamlaszamValutas = txtForeignAccount.Text;
                shop.CegSzamlavezeto = txtBankName.Text;
                shop.CegUtca = txtStreetName.Text;
                shop.CegKozteruletjellege = txtStreetType.Text;
                shop.CegHazszam = txtHouseNumber.Text;
                shop.CegEpulet = txtBuilding.Text;
                shop.CegEmelet = txtFloor.Text;
                shop.CegAjto = txtDoor.Text;
                shop.CegOrszag = txtCountry.Text;
                shop.CegVaros = txtCity.Text;
                shop.CegAdoszamEU = txtEuTaxNumber.Text;
                shop.BlokkMegjegyzes = txtReceiptNote.Text;
                // NumericUpDown.Value is a decimal. With the default of zero decimal places it
                // holds whole numbers, so the conversion keeps the value shown.
                shop.SzamlaVegiMegjegyzesNagysaga = Convert.ToInt32(numFooterFontSize.Value);
                shop.SzamlaVegiMegjegyzesKoversege = chkFooterBold.Checked;
                shop.SzamlaVegiMegjegyzesSorHossza = Convert.ToInt32(numFooterLineLength.Value);
                shop.Email = txtEmail.Text;
                shop.Telefon = txtPhone.Text;
                shop.Weblap = txtWebsite.Text;
                shop.SzamlatetelekOsszevonasa = chkMergeItems.Checked;
                // The selected item's Value is a currency id, or null for forint.
                shop.MasPenznemaSzamlan = (int?)((ComboboxItem)cmbOtherCurrency.SelectedItem).Value;
                shop.peldanyinfoelhagyasa = chkSkipCopyInfo.Checked;
                shop.NAVOSZLogin = txtNavLogin.Text;
                shop.NAVOSZPassword = txtNavPassword.Text;
                shop.NAVOSZXMLExchangekey = txtNavExchangeKey.Text;
                shop.NAVOSZXMLSignkey = txtNavSignKey.Text;
                shop.SPRINTERazonosito = txtSprinterId.Text;
                shop.SPRINTERcegnev = txtSprinterCompanyName.Text;
                shop.SPRINTERcegnev2 = txtSprinterCompanyName2.Text;
                shop.SPRINTERhazszam = txtSprinterHouseNumber.Text;
                shop.SPRINTERtelefon = txtSprinterPhone.Text;
                shop.SPRINTERirszam = txtSprinterPostalCode.Text;
                shop.SPRINTERURL = txtSprinterUrl.Text;
                shop.SPRINTERutca = txtSprinterStreet.Text;
                shop.SPRINTERvaros = txtSprinterCity.Text;
                shop.SPRINTERvonalkodprefix = txtSprinterBarcodePrefix.Text;
                shop.SPRINTERtoken = txtSprinterToken.Text;
                shop.smsHost = txtSmsHost.Text;
                shop.smsUser = txtSmsUser.Text;
                shop.smsPass = txtSmsPassword.Text;
                // The record's id is taken from the selected shop's key. This keeps the record
                // tied to the shop chosen in the combo.
                shop.azon = ((KeyValuePair<int, string>)cmbShops.SelectedItem).Key;
                shop.nyomtatasTipus = (NyomtatasTipus)cmbPrintType.SelectedIndex;
                // Everything up to and including the database save runs inside this inner try. A
                // DatabaseException from any of these steps lands in the catch below, and the
                // settings file save after it still runs.
                try
                {
                    // A new logo is handed over only when the keep box is checked and a file was
                    // actually picked. The loaded image is disposed first, so the file is no
                    // longer held open when the save step uses the path.
                    if (chkKeepLogo.Checked && logoImage != null && logoFileName != null)
                    {
                        if (logoFileName != string.Empty)
                        {
                            logoImage.Dispose();
                            shop.TempLogoFileName = logoFileName;
                        }
                    }
                    // This runs only when the keep box is checked, an image is shown, and the file
                    // name is non-empty. A failed browse sets the name to empty, so a failed pick
                    // is skipped here.
                    if ((!chkKeepBackground.Checked || boxBackground.Image == null || backgroundFileName == null) ? false : backgroundFileName != string.Empty)
                    {
                        if (backgroundImage != null)
                        {
                            backgroundImage.Dispose();
                        }
                        shop.TempHatterFileName = backgroundFileName;
                    }
                    // For example, a cancelled pick leaves closingImageFileName empty, so this
                    // branch is skipped even while the box still shows an earlier image.
                    if ((!chkKeepClosingImage.Checked || boxClosingImage.Image == null || closingImageFileName == null) ? false : closingImageFileName != string.Empty)
                    {
                        shop.TempPenztargepesEladasZarokep = closingImageFileName;
                    }
                    // The three keep flags are passed as well, so the save step knows which images
                    // it should copy.
                    Adattar.ChangeDatabase(shop, chkKeepLogo.Checked, chkKeepBackground.Checked, chkKeepClosingImage.Checked);
                }
                catch (DatabaseException databaseException)
                {
                    // This catches only DatabaseException. Other exceptions go through the finally
                    // block and skip the settings file save.
                    BelsaVia.MainWindow.eya(string.Concat("Biztonsági másolat készítésnél hiba történt: ", databaseException.Message));
                }
                // Runs after the database step whether or not that step raised a
                // DatabaseException.
                try
                {
                    // A false result is turned into an exception so that both a false return and a
                    // throw reach the same error message.
                    if (!Beallitasok.FajlbaMent())
                    {
                        throw new Exception();
                    }
                }
                catch
                {
                    BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(457275));
                }
            }
            finally
            {
                // Runs on every exit from the outer try, including exceptions that the inner
                // catches let through.
                FormResolver.QuoteNode();
            }
            // Reached only when no exception escaped the outer try. The early returns above skip
            // it, but the errors reported inside do not.
            BelsaVia.MainWindow.eyb(ImageToken.ChangeDatabase(457352));
        }

        private void EmptyHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the sample picture for an invoice format index and remembers that index. The index
        /// must be within 0 to 2.
        /// </summary>
        private void ShowPreview(int index)
        {
            boxPrintPreview.Image = previewImages[index];
            previewIndex = index;
        }

        /// <summary>
        /// Reloads the company data through UzletAdatok.exn and replaces the record being edited.
        /// Only the name and tax number boxes are refreshed; the other fields keep their current
        /// values.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // exn supplies a whole new record. If it throws, none of the assignments below
                // run, and the current record and boxes stay unchanged.
                UzletAdatok uzletAdatok = UzletAdatok.exn();
                txtCompanyName.Text = uzletAdatok.CegNev;
                txtTaxNumber.Text = uzletAdatok.CegAdoszam;
                // The refreshed record replaces the loaded one, so Save writes into it. Its azon
                // is still taken from the shop combo when Save runs.
                shop = uzletAdatok;
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(string.Concat(ImageToken.ChangeDatabase(457443), ex.Message));
            }
        }

        /// <summary>
        /// Lets the user pick a logo, load it, and preview it. Cancelling the dialog throws on
        /// purpose, so the catch block shows a message and clears the selection, just as it does
        /// for an unreadable file.
        /// </summary>
        private void BtnBrowseLogo_Click(object sender, EventArgs e)
        {
            try
            {
                // Limits the dialog to common image types and a single existing file.
                OpenFileDialog openFileDialog = new OpenFileDialog()
                {
                    Filter = "Kép állományok (*.jpg;*.jpeg;*.gif;*.png;*.bmp)|*.jpg;*.jpeg;*.gif;*.png;*.bmp",
                    CheckFileExists = true,
                    AddExtension = true,
                    CheckPathExists = true,
                    FilterIndex = 0,
                    Multiselect = false,
                    ReadOnlyChecked = true,
                    SupportMultiDottedExtensions = true,
                    ValidateNames = true,
                    Title = "Kép betöltése"
                };
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    throw new Exception();
                }
                string fileName = openFileDialog.FileName;
                // The path is shown before the image loads. If Image.FromFile throws, the catch
                // clears the box again.
                txtLogoFile.Text = fileName;
                // Image.FromFile keeps the file locked until the image is disposed. Save disposes
                // it before passing the path on.
                logoImage = Image.FromFile(fileName);
                logoFileName = fileName;
                boxLogo.Image = logoImage;
                boxLogoPreview.Image = logoImage;
            }
            catch (Exception exception)
            {
                BelsaVia.MainWindow.eya(string.Concat(ImageToken.ChangeDatabase(457602), exception.Message));
                txtLogoFile.Text = string.Empty;
                // A null image together with an empty name makes Save skip the logo, since Save
                // needs a non-null image and a non-empty name.
                logoImage = null;
                logoFileName = string.Empty;
            }
        }

        /// <summary>
        /// Works like the logo picker, but the image goes only into the picture boxes. On failure
        /// the file name becomes empty, so Save skips the background.
        /// </summary>
        private void BtnBrowseBackground_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog()
                {
                    Filter = "Kép állományok (*.jpg;*.jpeg;*.gif;*.png;*.bmp;*.tiff)|*.jpg;*.jpeg;*.gif;*.png;*.bmp;*.tiff",
                    CheckFileExists = true,
                    AddExtension = true,
                    CheckPathExists = true,
                    FilterIndex = 0,
                    Multiselect = false,
                    ReadOnlyChecked = true,
                    SupportMultiDottedExtensions = true,
                    ValidateNames = true,
                    Title = "Kép betöltése"
                };
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    throw new Exception();
                }
                string fileName = openFileDialog.FileName;
                txtBackgroundFile.Text = fileName;
                // The name is stored before the image loads. If Image.FromFile then throws on an
                // unreadable file, the catch resets the name to empty, so Save never gets a path
                // whose image failed to load.
                backgroundFileName = fileName;
                boxBackground.Image = Image.FromFile(fileName);
                // The page preview shares the image, so the print sample overlay sits on the new
                // background at once.
                boxPagePreview.Image = boxBackground.Image;
            }
            catch (Exception exception)
            {
                BelsaVia.MainWindow.eya(string.Concat(ImageToken.ChangeDatabase(457602), exception.Message));
                txtBackgroundFile.Text = string.Empty;
                backgroundImage = null;
                backgroundFileName = string.Empty;
            }
        }

        /// <summary>
        /// Setting Text inside this handler raises TextChanged again. On that second pass only one
        /// break remains, so the count is 1 and the handler stops.
        /// </summary>
        private void TxtForeignAccount_TextChanged(object sender, EventArgs e)
        {
            // This allows at most one line break. Once a second break appears, the last
            // Environment.NewLine worth of characters is cut off. For example, "a\r\nb\r\n"
            // becomes "a\r\nb".
            if (Regex.Matches(txtForeignAccount.Text, Environment.NewLine).Count > 1)
            {
                txtForeignAccount.Text = txtForeignAccount.Text.Substring(0, txtForeignAccount.Text.Length - Environment.NewLine.Length);
            }
        }

        /// <summary>
        /// Switching shops reloads every control from that shop's stored record. Unsaved edits to
        /// the previous shop are lost.
        /// </summary>
        private void CmbShops_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeDatabase(Adattar.ChangeDatabase[((KeyValuePair<int, string>)cmbShops.SelectedItem).Key]);
        }

        /// <summary>
        /// Asks for an email address and sends a code to it through Adattar.ewn. Nothing is sent if
        /// the dialog is not confirmed with OK.
        /// </summary>
        private void BtnEmailTest_Click(object sender, EventArgs e)
        {
            BelsaVia.InputDialogBox serverInfo = new BelsaVia.InputDialogBox("Email getter", ImageToken.ChangeDatabase(457820), false);
            DialogResult dialogResult = serverInfo.ShowDialog();
            if (serverInfo.DialogResult == DialogResult.OK)
            {
                UzletAdatok currentShop = Adattar.ChangeDatabase;
                // The typed address goes to Adattar.ewn unchanged, and the confirmation below
                // repeats the same text.
                Adattar.ewn(serverInfo.textBox1.Text);
                BelsaVia.MainWindow.eyd("Email getter", string.Concat("Az email érvénytelenítési kód sikeresen elküldve a(z) ", serverInfo.textBox1.Text, " címre!"));
            }
        }

        /// <summary>
        /// The preview follows the invoice format combo. Its index also indexes previewImages.
        /// </summary>
        private void CmbInvoiceFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // sender is the invoice format combo, the only control wired to this handler in
            // InitializeComponent.
            ShowPreview(((ComboBox)sender).SelectedIndex);
        }

        /// <summary>
        /// Works like the background picker. Cancelling also counts as a failure and clears the
        /// chosen file name.
        /// </summary>
        private void BtnBrowseClosingImage_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog()
                {
                    Filter = "Kép állományok (*.jpg;*.jpeg;*.gif;*.png;*.bmp;*.tiff)|*.jpg;*.jpeg;*.gif;*.png;*.bmp;*.tiff",
                    CheckFileExists = true,
                    AddExtension = true,
                    CheckPathExists = true,
                    FilterIndex = 0,
                    Multiselect = false,
                    ReadOnlyChecked = true,
                    SupportMultiDottedExtensions = true,
                    ValidateNames = true,
                    Title = "Pénztárgépes eladás zárás képének betöltése"
                };
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    throw new Exception();
                }
                string fileName = openFileDialog.FileName;
                txtClosingImageFile.Text = fileName;
                closingImageFileName = fileName;
                // The closing image is kept only in its picture box; no field holds this Image.
                boxClosingImage.Image = Image.FromFile(fileName);
            }
            catch (Exception exception)
            {
                // This message is a fixed text, unlike the other two pickers, which fetch theirs
                // through ImageToken.
                BelsaVia.MainWindow.eya(string.Concat("Hiba a kép betöltése során: ", exception.Message));
                txtClosingImageFile.Text = string.Empty;
                closingImageFileName = string.Empty;
            }
        }

        /// <summary>
        /// Tests the NAV credentials exactly as typed, before saving. Only the first 8 characters
        /// of the tax number are passed, so a tax number shorter than 8 characters is reported as
        /// an unsuccessful setup.
        /// </summary>
        private void BtnNavTest_Click(object sender, EventArgs e)
        {
            // Checking the length first keeps Substring(0, 8) from throwing
            // ArgumentOutOfRangeException on a short tax number.
            if (txtNavTaxNumber.Text.Length < 8)
            {
                // The short-number case reports through HibaUzenet, while a failed connection
                // below uses eya, both with the same text.
                BelsaVia.MainWindow.HibaUzenet("A NAV Online interfész beállítása nem volt sikeres!");
                return;
            }
            // The credentials come straight from the boxes, not from the shop record, so unsaved
            // edits are what gets tested. For example, "12345678-1-23" is passed as "12345678".
            if (new NAVOnlineExport(txtNavLogin.Text, txtNavPassword.Text, txtNavSignKey.Text, txtNavExchangeKey.Text, txtNavTaxNumber.Text.Substring(0, 8)).ConnectionTest())
            {
                BelsaVia.MainWindow.eyb(string.Concat("A NAV Online interfészhez sikeresen csatlakozott!", Environment.NewLine, "Megadott adatokat mentse el, hogy innentől is működjön a kapcsolat!"));
                return;
            }
            BelsaVia.MainWindow.eya("A NAV Online interfész beállítása nem volt sikeres!");
        }

        /// <summary>
        /// Rebuilds the invoice number sample whenever the prefix box changes, using the same year
        /// replacement as the loader.
        /// </summary>
        private void TxtInvoicePrefix_TextChanged(object sender, EventArgs e)
        {
            Label sampleLabel = lblInvoiceNumberSample;
            string szamlaSorszamElotag = txtInvoicePrefix.Text;
            int year = DateTime.Now.Year;
            // Unlike the loader, this prepends text from ImageToken.ChangeDatabase. For example,
            // the prefix "A-yyyy-" in 2024 gives that text followed by "A-2024-xxxxxx".
            sampleLabel.Text = string.Concat(ImageToken.ChangeDatabase(458611), szamlaSorszamElotag.Replace("yyyy", year.ToString()), "xxxxxx");
        }

        /// <summary>
        /// Opens the link label's own text with the shell, so the displayed text must be a full
        /// address.
        /// </summary>
        private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel link = (LinkLabel)sender;
            // Process.Start with an address string hands it to the shell, which opens it with the
            // default handler for that kind of address.
            Process.Start(link.Text);
        }

        /// <summary>
        /// Releases the designer components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on the disposing branch. base.Dispose runs
            // in both cases, so the form and its controls are released.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, then wires the handlers for save, cancel, refresh,
        /// the three pickers, the email and NAV tests, the shop and invoice format combos, both
        /// text change handlers and all four links. It also fixes the item order of the print type
        /// and invoice format combos and raises the footer line length maximum to 1000. The
        /// skip-copy-info box starts checked. The cancel button becomes the form's CancelButton, so
        /// Escape closes the dialog. TransparencyKey is set to the system control color.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsHelper));
            btnCancel = new Button();
            lblInvoiceNotes = new Label();
            boxPrintPreview = new PictureBox();
            btnSave = new Button();
            lblFirstInvoiceNumber = new Label();
            txtInvoicePrefix = new TextBox();
            txtInvoiceNotes = new TextBox();
            txtCompanyName = new TextBox();
            lblCompanyHeader = new Label();
            lblCompanyName = new Label();
            txtPostalCode = new TextBox();
            txtStreetName = new TextBox();
            txtCity = new TextBox();
            txtBankAccount = new TextBox();
            txtBankName = new TextBox();
            txtTaxNumber = new TextBox();
            lblCityPostalCode = new Label();
            lblAddress1 = new Label();
            lblAddress2 = new Label();
            lblTaxNumber = new Label();
            lblBankName = new Label();
            lblBankAccount = new Label();
            lblLastInvoiceNumber = new Label();
            btnRefresh = new Button();
            lblEuTaxNumber = new Label();
            txtEuTaxNumber = new TextBox();
            txtLogoFile = new TextBox();
            btnBrowseLogo = new Button();
            chkKeepLogo = new CheckBox();
            lblForeignAccount = new Label();
            txtForeignAccount = new TextBox();
            grpLogo = new GroupBox();
            boxLogo = new PictureBox();
            lblReceiptNote = new Label();
            txtReceiptNote = new TextBox();
            numFooterFontSize = new NumericUpDown();
            lblFooterFontSize = new Label();
            numFooterLineLength = new NumericUpDown();
            lblFooterLineLength = new Label();
            chkFooterBold = new CheckBox();
            lblWebsite = new Label();
            txtWebsite = new TextBox();
            lblPhone = new Label();
            lblEmail = new Label();
            txtPhone = new TextBox();
            txtEmail = new TextBox();
            chkMergeItems = new CheckBox();
            cmbOtherCurrency = new ComboBox();
            lblOtherCurrency = new Label();
            cmbShops = new ComboBox();
            btnEmailTest = new Button();
            lblStreetType = new Label();
            txtStreetType = new TextBox();
            lblHouseNumber = new Label();
            txtHouseNumber = new TextBox();
            lblBuilding = new Label();
            txtBuilding = new TextBox();
            lblCountry = new Label();
            txtCountry = new TextBox();
            lblFloor = new Label();
            txtFloor = new TextBox();
            lblDoor = new Label();
            txtDoor = new TextBox();
            lblTaxNumberHint = new Label();
            cmbPrintType = new ComboBox();
            cmbInvoiceFormat = new ComboBox();
            lblPrintType = new Label();
            lblInvoiceFormat = new Label();
            chkSkipCopyInfo = new CheckBox();
            grpBackground = new GroupBox();
            boxBackground = new PictureBox();
            chkKeepBackground = new CheckBox();
            btnBrowseBackground = new Button();
            txtBackgroundFile = new TextBox();
            boxLogoPreview = new PictureBox();
            boxPagePreview = new PictureBox();
            txtClosingImageFile = new TextBox();
            btnBrowseClosingImage = new Button();
            chkKeepClosingImage = new CheckBox();
            grpClosingImage = new GroupBox();
            boxClosingImage = new PictureBox();
            txtNavExchangeKey = new TextBox();
            btnNavTest = new Button();
            txtNavPassword = new TextBox();
            lblNavExchangeKey = new Label();
            lblNavPassword = new Label();
            txtNavSignKey = new TextBox();
            txtNavLogin = new TextBox();
            lblNavSignKey = new Label();
            lblNavLogin = new Label();
            tabControl = new TabControl();
            tabBasicData = new TabPage();
            lblInvoiceNumberSample = new Label();
            tabNavOnline = new TabPage();
            lblNavHint = new Label();
            lblTestEnvironmentNote = new Label();
            lblTestEnvironment = new Label();
            lblProduction = new Label();
            lblLogin = new Label();
            lnkTestQuery = new LinkLabel();
            lnkInvoiceService = new LinkLabel();
            lblQuery = new Label();
            lblDataSubmission = new Label();
            lnkTestInvoiceService = new LinkLabel();
            lnkNavInfo = new LinkLabel();
            lblNavHelp = new Label();
            txtNavTaxNumber = new TextBox();
            lblNavTaxNumber = new Label();
            tabSettings = new TabPage();
            tabCashRegister = new TabPage();
            tabSprinter = new TabPage();
            grpSprinter = new GroupBox();
            txtSprinterCompanyName2 = new TextBox();
            lblSprinterCompanyName2 = new Label();
            txtSprinterCompanyName = new TextBox();
            lblSprinterCompanyName = new Label();
            txtSprinterPostalCode = new TextBox();
            txtSprinterCity = new TextBox();
            txtSprinterStreet = new TextBox();
            lblSprinterPostalCode = new Label();
            lblSprinterCityStreet = new Label();
            lblSprinterPhone = new Label();
            lblSprinterHouseNumber = new Label();
            txtSprinterPhone = new TextBox();
            txtSprinterHouseNumber = new TextBox();
            txtSprinterUrl = new TextBox();
            txtSprinterBarcodePrefix = new TextBox();
            lblSprinterUrl = new Label();
            lblSprinterBarcodePrefix = new Label();
            txtSprinterToken = new TextBox();
            lblSprinterToken = new Label();
            txtSprinterId = new TextBox();
            lblSprinterId = new Label();
            tabSms = new TabPage();
            txtSmsPassword = new TextBox();
            lblSmsPassword = new Label();
            txtSmsUser = new TextBox();
            lblSmsUser = new Label();
            txtSmsHost = new TextBox();
            lblSmsHost = new Label();
            ((ISupportInitialize)boxPrintPreview).BeginInit();
            grpLogo.SuspendLayout();
            ((ISupportInitialize)boxLogo).BeginInit();
            ((ISupportInitialize)numFooterFontSize).BeginInit();
            ((ISupportInitialize)numFooterLineLength).BeginInit();
            grpBackground.SuspendLayout();
            ((ISupportInitialize)boxBackground).BeginInit();
            ((ISupportInitialize)boxLogoPreview).BeginInit();
            ((ISupportInitialize)boxPagePreview).BeginInit();
            grpClosingImage.SuspendLayout();
            ((ISupportInitialize)boxClosingImage).BeginInit();
            tabControl.SuspendLayout();
            tabBasicData.SuspendLayout();
            tabNavOnline.SuspendLayout();
            tabSettings.SuspendLayout();
            tabCashRegister.SuspendLayout();
            tabSprinter.SuspendLayout();
            grpSprinter.SuspendLayout();
            tabSms.SuspendLayout();
            SuspendLayout();
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(584, 486);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(101, 36);
            btnCancel.TabIndex = 24;
            btnCancel.Text = "Mégsem";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(BtnCancel_Click);
            lblInvoiceNotes.AutoSize = true;
            lblInvoiceNotes.Location = new System.Drawing.Point(6, 295);
            lblInvoiceNotes.Name = "label19";
            lblInvoiceNotes.Size = new Size(119, 13);
            lblInvoiceNotes.TabIndex = 23;
            lblInvoiceNotes.Text = "Számla megjegyzések:";
            boxPrintPreview.BackColor = Color.Transparent;
            boxPrintPreview.Image = Resources.szamla_keretes;
            boxPrintPreview.Location = new System.Drawing.Point(40, 108);
            boxPrintPreview.Name = "boxNyomtatasPelda";
            boxPrintPreview.Size = new Size(149, 185);
            boxPrintPreview.SizeMode = PictureBoxSizeMode.Zoom;
            boxPrintPreview.TabIndex = 40;
            boxPrintPreview.TabStop = false;
            btnSave.BackColor = Color.DarkSeaGreen;
            btnSave.Location = new System.Drawing.Point(691, 486);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(101, 36);
            btnSave.TabIndex = 23;
            btnSave.Text = "Mentés";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new EventHandler(BtnSave_Click);
            lblFirstInvoiceNumber.AutoSize = true;
            lblFirstInvoiceNumber.Location = new System.Drawing.Point(6, 361);
            lblFirstInvoiceNumber.Name = "label20";
            lblFirstInvoiceNumber.Size = new Size(111, 13);
            lblFirstInvoiceNumber.TabIndex = 20;
            lblFirstInvoiceNumber.Text = "Első számlasorszám:";
            txtInvoicePrefix.Location = new System.Drawing.Point(134, 358);
            txtInvoicePrefix.Name = "txtElso";
            txtInvoicePrefix.Size = new Size(113, 20);
            txtInvoicePrefix.TabIndex = 8;
            txtInvoicePrefix.TextChanged += new EventHandler(TxtInvoicePrefix_TextChanged);
            txtInvoiceNotes.Font = new System.Drawing.Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            txtInvoiceNotes.Location = new System.Drawing.Point(9, 311);
            txtInvoiceNotes.Multiline = true;
            txtInvoiceNotes.Name = "txtMegjegyzes";
            txtInvoiceNotes.Size = new Size(764, 99);
            txtInvoiceNotes.TabIndex = 18;
            txtCompanyName.Enabled = false;
            txtCompanyName.Location = new System.Drawing.Point(88, 34);
            txtCompanyName.Name = "txtCegnev";
            txtCompanyName.Size = new Size(255, 20);
            txtCompanyName.TabIndex = 1;
            lblCompanyHeader.AutoSize = true;
            lblCompanyHeader.Location = new System.Drawing.Point(6, 13);
            lblCompanyHeader.Name = "label2";
            lblCompanyHeader.Size = new Size(139, 13);
            lblCompanyHeader.TabIndex = 26;
            lblCompanyHeader.Text = "Cégadatok és számlafej:";
            lblCompanyName.AutoSize = true;
            lblCompanyName.Location = new System.Drawing.Point(6, 37);
            lblCompanyName.Name = "label1";
            lblCompanyName.Size = new Size(53, 13);
            lblCompanyName.TabIndex = 27;
            lblCompanyName.Text = "Cég név:";
            txtPostalCode.Location = new System.Drawing.Point(88, 97);
            txtPostalCode.Name = "txtIRSZ";
            txtPostalCode.Size = new Size(61, 20);
            txtPostalCode.TabIndex = 2;
            txtStreetName.Location = new System.Drawing.Point(88, 118);
            txtStreetName.Name = "txtKozNev";
            txtStreetName.Size = new Size(101, 20);
            txtStreetName.TabIndex = 4;
            txtCity.Location = new System.Drawing.Point(195, 97);
            txtCity.Name = "txtVaros";
            txtCity.Size = new Size(148, 20);
            txtCity.TabIndex = 3;
            txtBankAccount.Location = new System.Drawing.Point(134, 301);
            txtBankAccount.Name = "txtSzamlaszam";
            txtBankAccount.Size = new Size(334, 20);
            txtBankAccount.TabIndex = 7;
            txtBankName.Location = new System.Drawing.Point(134, 280);
            txtBankName.Name = "txtSzamlavezeto";
            txtBankName.Size = new Size(209, 20);
            txtBankName.TabIndex = 6;
            txtTaxNumber.Enabled = false;
            txtTaxNumber.Location = new System.Drawing.Point(88, 55);
            txtTaxNumber.Name = "txtCegado";
            txtTaxNumber.Size = new Size(255, 20);
            txtTaxNumber.TabIndex = 5;
            lblCityPostalCode.AutoSize = true;
            lblCityPostalCode.Location = new System.Drawing.Point(6, 100);
            lblCityPostalCode.Name = "label3";
            lblCityPostalCode.Size = new Size(67, 13);
            lblCityPostalCode.TabIndex = 34;
            lblCityPostalCode.Text = "Város, IRSZ:";
            lblAddress1.AutoSize = true;
            lblAddress1.Location = new System.Drawing.Point(155, 100);
            lblAddress1.Name = "label4";
            lblAddress1.Size = new Size(34, 13);
            lblAddress1.TabIndex = 35;
            lblAddress1.Text = "Cím 1:";
            lblAddress2.AutoSize = true;
            lblAddress2.Location = new System.Drawing.Point(6, 121);
            lblAddress2.Name = "label5";
            lblAddress2.Size = new Size(81, 13);
            lblAddress2.TabIndex = 36;
            lblAddress2.Text = "Cím 2 kcs. név:";
            lblTaxNumber.AutoSize = true;
            lblTaxNumber.Location = new System.Drawing.Point(6, 58);
            lblTaxNumber.Name = "label6";
            lblTaxNumber.Size = new Size(50, 13);
            lblTaxNumber.TabIndex = 37;
            lblTaxNumber.Text = "Cég adó:";
            lblBankName.AutoSize = true;
            lblBankName.Location = new System.Drawing.Point(6, 283);
            lblBankName.Name = "label7";
            lblBankName.Size = new Size(73, 13);
            lblBankName.TabIndex = 38;
            lblBankName.Text = "Számlavezető:";
            lblBankAccount.AutoSize = true;
            lblBankAccount.Location = new System.Drawing.Point(6, 304);
            lblBankAccount.Name = "label8";
            lblBankAccount.Size = new Size(65, 13);
            lblBankAccount.TabIndex = 39;
            lblBankAccount.Text = "Számlaszám:";
            lblLastInvoiceNumber.AutoSize = true;
            lblLastInvoiceNumber.Location = new System.Drawing.Point(251, 361);
            lblLastInvoiceNumber.Name = "label9";
            lblLastInvoiceNumber.Size = new Size(109, 13);
            lblLastInvoiceNumber.TabIndex = 40;
            lblLastInvoiceNumber.Text = "Utolsó számlasorszám:";
            btnRefresh.Location = new System.Drawing.Point(151, 8);
            btnRefresh.Name = "btnFrissit";
            btnRefresh.Size = new Size(116, 23);
            btnRefresh.TabIndex = 54;
            btnRefresh.Text = "Cég adatok frissítése";
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += new EventHandler(BtnRefresh_Click);
            lblEuTaxNumber.AutoSize = true;
            lblEuTaxNumber.Location = new System.Drawing.Point(6, 199);
            lblEuTaxNumber.Name = "label10";
            lblEuTaxNumber.Size = new Size(75, 13);
            lblEuTaxNumber.TabIndex = 56;
            lblEuTaxNumber.Text = "Logó futószöveg:";
            txtEuTaxNumber.Location = new System.Drawing.Point(134, 196);
            txtEuTaxNumber.Name = "txtLogoFuto";
            txtEuTaxNumber.Size = new Size(209, 20);
            txtEuTaxNumber.TabIndex = 55;
            txtLogoFile.Enabled = false;
            txtLogoFile.Location = new System.Drawing.Point(201, 168);
            txtLogoFile.Name = "txtLogo";
            txtLogoFile.Size = new Size(122, 20);
            txtLogoFile.TabIndex = 57;
            btnBrowseLogo.Location = new System.Drawing.Point(323, 167);
            btnBrowseLogo.Name = "btnLogo";
            btnBrowseLogo.Size = new Size(60, 22);
            btnBrowseLogo.TabIndex = 58;
            btnBrowseLogo.Text = "Tallóz";
            btnBrowseLogo.UseVisualStyleBackColor = true;
            btnBrowseLogo.Click += new EventHandler(BtnBrowseLogo_Click);
            chkKeepLogo.AutoSize = true;
            chkKeepLogo.Location = new System.Drawing.Point(201, 194);
            chkKeepLogo.Name = "chkLogoMegorzes";
            chkKeepLogo.Size = new Size(156, 17);
            chkKeepLogo.TabIndex = 63;
            chkKeepLogo.Text = "Logó biztonsági másolata.";
            chkKeepLogo.UseVisualStyleBackColor = true;
            lblForeignAccount.AutoSize = true;
            lblForeignAccount.Location = new System.Drawing.Point(6, 325);
            lblForeignAccount.Name = "label11";
            lblForeignAccount.Size = new Size(108, 13);
            lblForeignAccount.TabIndex = 65;
            lblForeignAccount.Text = "Kamatjegyzik jelölése:";
            txtForeignAccount.Location = new System.Drawing.Point(134, 322);
            txtForeignAccount.Multiline = true;
            txtForeignAccount.Name = "txtSzamlaszamJel";
            txtForeignAccount.Size = new Size(334, 35);
            txtForeignAccount.TabIndex = 64;
            txtForeignAccount.TextChanged += new EventHandler(TxtForeignAccount_TextChanged);
            grpLogo.Controls.Add(boxLogo);
            grpLogo.Location = new System.Drawing.Point(201, 13);
            grpLogo.Name = "grLogo";
            grpLogo.Size = new Size(181, 155);
            grpLogo.TabIndex = 67;
            grpLogo.TabStop = false;
            grpLogo.Text = "Üzlet logó";
            boxLogo.Location = new System.Drawing.Point(15, 19);
            boxLogo.Name = "boxLogo";
            boxLogo.Size = new Size(150, 120);
            boxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            boxLogo.TabIndex = 0;
            boxLogo.TabStop = false;
            lblReceiptNote.AutoSize = true;
            lblReceiptNote.Location = new System.Drawing.Point(6, 13);
            lblReceiptNote.Name = "label1";
            lblReceiptNote.Size = new Size(200, 13);
            lblReceiptNote.TabIndex = 68;
            lblReceiptNote.Text = "Blokk szövege, megjegyzés (max 30 karakter):";
            txtReceiptNote.Font = new System.Drawing.Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            txtReceiptNote.Location = new System.Drawing.Point(9, 31);
            txtReceiptNote.Multiline = true;
            txtReceiptNote.Name = "txtBlokkszoveg";
            txtReceiptNote.Size = new Size(224, 197);
            txtReceiptNote.TabIndex = 69;
            numFooterFontSize.Location = new System.Drawing.Point(720, 244);
            numFooterFontSize.Name = "numInfoBelMeret";
            numFooterFontSize.Size = new Size(53, 20);
            numFooterFontSize.TabIndex = 73;
            lblFooterFontSize.AutoSize = true;
            lblFooterFontSize.Location = new System.Drawing.Point(541, 246);
            lblFooterFontSize.Name = "label12";
            lblFooterFontSize.Size = new Size(175, 13);
            lblFooterFontSize.TabIndex = 72;
            lblFooterFontSize.Text = "Számlák alján megjelenő betűméret:";
            numFooterLineLength.Location = new System.Drawing.Point(720, 265);
            numFooterLineLength.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numFooterLineLength.Name = "numInfoBelSor";
            numFooterLineLength.Size = new Size(53, 20);
            numFooterLineLength.TabIndex = 75;
            lblFooterLineLength.AutoSize = true;
            lblFooterLineLength.Location = new System.Drawing.Point(518, 267);
            lblFooterLineLength.Name = "label13";
            lblFooterLineLength.Size = new Size(198, 13);
            lblFooterLineLength.TabIndex = 74;
            lblFooterLineLength.Text = "Számlák alján megjelenő karakter:soremelés:";
            chkFooterBold.AutoSize = true;
            chkFooterBold.Location = new System.Drawing.Point(201, 286);
            chkFooterBold.Name = "chkInfoSor";
            chkFooterBold.Size = new Size(179, 17);
            chkFooterBold.TabIndex = 76;
            chkFooterBold.Text = "Számlák alján megjelenő infó sor:";
            chkFooterBold.UseVisualStyleBackColor = true;
            lblWebsite.AutoSize = true;
            lblWebsite.Location = new System.Drawing.Point(6, 262);
            lblWebsite.Name = "label14";
            lblWebsite.Size = new Size(44, 13);
            lblWebsite.TabIndex = 82;
            lblWebsite.Text = "Website:";
            txtWebsite.Location = new System.Drawing.Point(134, 259);
            txtWebsite.Name = "txtWebsite";
            txtWebsite.Size = new Size(209, 20);
            txtWebsite.TabIndex = 81;
            lblPhone.AutoSize = true;
            lblPhone.Location = new System.Drawing.Point(6, 241);
            lblPhone.Name = "label15";
            lblPhone.Size = new Size(43, 13);
            lblPhone.TabIndex = 80;
            lblPhone.Text = "Tel.sz:";
            lblEmail.AutoSize = true;
            lblEmail.Location = new System.Drawing.Point(6, 220);
            lblEmail.Name = "label16";
            lblEmail.Size = new Size(35, 13);
            lblEmail.TabIndex = 79;
            lblEmail.Text = "E-mail:";
            txtPhone.Location = new System.Drawing.Point(134, 238);
            txtPhone.Name = "txtTelefon";
            txtPhone.Size = new Size(209, 20);
            txtPhone.TabIndex = 78;
            txtEmail.Location = new System.Drawing.Point(134, 217);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new Size(209, 20);
            txtEmail.TabIndex = 77;
            chkMergeItems.AutoSize = true;
            chkMergeItems.Location = new System.Drawing.Point(201, 250);
            chkMergeItems.Name = "chkTetelOsszevonas";
            chkMergeItems.Size = new Size(257, 17);
            chkMergeItems.TabIndex = 83;
            chkMergeItems.Text = "Számlákon megjelenő azonos tételek összesítése.";
            chkMergeItems.UseVisualStyleBackColor = true;
            cmbOtherCurrency.FormattingEnabled = true;
            cmbOtherCurrency.Location = new System.Drawing.Point(720, 286);
            cmbOtherCurrency.Name = "cmbMasDeviza";
            cmbOtherCurrency.Size = new Size(53, 21);
            cmbOtherCurrency.TabIndex = 84;
            lblOtherCurrency.AutoSize = true;
            lblOtherCurrency.Location = new System.Drawing.Point(422, 289);
            lblOtherCurrency.Name = "label17";
            lblOtherCurrency.Size = new Size(294, 13);
            lblOtherCurrency.TabIndex = 85;
            lblOtherCurrency.Text = "Számlák alján megjelenő más pénznem csak ez lehet:";
            cmbShops.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbShops.FormattingEnabled = true;
            cmbShops.Location = new System.Drawing.Point(15, 12);
            cmbShops.Name = "cmbUzletek";
            cmbShops.Size = new Size(258, 21);
            cmbShops.TabIndex = 86;
            cmbShops.SelectedIndexChanged += new EventHandler(CmbShops_SelectedIndexChanged);
            btnEmailTest.Location = new System.Drawing.Point(285, 11);
            btnEmailTest.Name = "btnEmailQuery";
            btnEmailTest.Size = new Size(177, 23);
            btnEmailTest.TabIndex = 87;
            btnEmailTest.Text = "Lekérdező mail cím  tesztelése";
            btnEmailTest.UseVisualStyleBackColor = true;
            btnEmailTest.Click += new EventHandler(BtnEmailTest_Click);
            lblStreetType.AutoSize = true;
            lblStreetType.Location = new System.Drawing.Point(199, 121);
            lblStreetType.Name = "label21";
            lblStreetType.Size = new Size(87, 13);
            lblStreetType.TabIndex = 89;
            lblStreetType.Text = "Közterület jellege:";
            txtStreetType.Location = new System.Drawing.Point(286, 118);
            txtStreetType.Name = "txtKozJel";
            txtStreetType.Size = new Size(57, 20);
            txtStreetType.TabIndex = 88;
            lblHouseNumber.AutoSize = true;
            lblHouseNumber.Location = new System.Drawing.Point(6, 142);
            lblHouseNumber.Name = "label22";
            lblHouseNumber.Size = new Size(50, 13);
            lblHouseNumber.TabIndex = 91;
            lblHouseNumber.Text = "Házszám:";
            txtHouseNumber.Location = new System.Drawing.Point(57, 139);
            txtHouseNumber.Name = "txtHazszam";
            txtHouseNumber.Size = new Size(41, 20);
            txtHouseNumber.TabIndex = 90;
            lblBuilding.AutoSize = true;
            lblBuilding.Location = new System.Drawing.Point(101, 142);
            lblBuilding.Name = "label23";
            lblBuilding.Size = new Size(37, 13);
            lblBuilding.TabIndex = 93;
            lblBuilding.Text = "Épület:";
            txtBuilding.Location = new System.Drawing.Point(139, 139);
            txtBuilding.Name = "txtEpulet";
            txtBuilding.Size = new Size(41, 20);
            txtBuilding.TabIndex = 92;
            lblCountry.AutoSize = true;
            lblCountry.Location = new System.Drawing.Point(6, 79);
            lblCountry.Name = "label24";
            lblCountry.Size = new Size(40, 13);
            lblCountry.TabIndex = 95;
            lblCountry.Text = "Ország:";
            txtCountry.Location = new System.Drawing.Point(88, 76);
            txtCountry.Name = "txtOrszag";
            txtCountry.Size = new Size(255, 20);
            txtCountry.TabIndex = 94;
            lblFloor.AutoSize = true;
            lblFloor.Location = new System.Drawing.Point(182, 142);
            lblFloor.Name = "label25";
            lblFloor.Size = new Size(39, 13);
            lblFloor.TabIndex = 97;
            lblFloor.Text = "Emelet:";
            txtFloor.Location = new System.Drawing.Point(222, 139);
            txtFloor.Name = "txtEmelet";
            txtFloor.Size = new Size(41, 20);
            txtFloor.TabIndex = 96;
            lblDoor.AutoSize = true;
            lblDoor.Location = new System.Drawing.Point(271, 142);
            lblDoor.Name = "label26";
            lblDoor.Size = new Size(25, 13);
            lblDoor.TabIndex = 99;
            lblDoor.Text = "Ajtó:";
            txtDoor.Location = new System.Drawing.Point(302, 139);
            txtDoor.Name = "txtAjto";
            txtDoor.Size = new Size(41, 20);
            txtDoor.TabIndex = 98;
            lblTaxNumberHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblTaxNumberHint.Location = new System.Drawing.Point(349, 129);
            lblTaxNumberHint.Name = "label18";
            lblTaxNumberHint.Size = new Size(351, 31);
            lblTaxNumberHint.TabIndex = 100;
            lblTaxNumberHint.Text = "OTP esetén a közösségi adószám: HU12345678, a saját adószám: 9999999-44-333333";
            cmbPrintType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPrintType.FormattingEnabled = true;
            cmbPrintType.Items.AddRange(new object[] { "A4-es hagyományos", "Blokk nyomtatás", "Egyszerűsített számla", "3-as fejléces A4-es" });
            cmbPrintType.Location = new System.Drawing.Point(10, 29);
            cmbPrintType.Name = "comboBox1";
            cmbPrintType.Size = new Size(179, 21);
            cmbPrintType.TabIndex = 101;
            cmbInvoiceFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbInvoiceFormat.FormattingEnabled = true;
            cmbInvoiceFormat.Items.AddRange(new object[] { "Classic", "New School" });
            cmbInvoiceFormat.Location = new System.Drawing.Point(10, 71);
            cmbInvoiceFormat.Name = "comboBox2";
            cmbInvoiceFormat.Size = new Size(179, 21);
            cmbInvoiceFormat.TabIndex = 102;
            cmbInvoiceFormat.SelectedIndexChanged += new EventHandler(CmbInvoiceFormat_SelectedIndexChanged);
            lblPrintType.AutoSize = true;
            lblPrintType.Location = new System.Drawing.Point(6, 13);
            lblPrintType.Name = "label27";
            lblPrintType.Size = new Size(84, 13);
            lblPrintType.TabIndex = 103;
            lblPrintType.Text = "Számlatípusa:";
            lblInvoiceFormat.AutoSize = true;
            lblInvoiceFormat.Location = new System.Drawing.Point(6, 55);
            lblInvoiceFormat.Name = "label28";
            lblInvoiceFormat.Size = new Size(161, 13);
            lblInvoiceFormat.TabIndex = 104;
            lblInvoiceFormat.Text = "Bank és számlák méretezési módja:";
            chkSkipCopyInfo.AutoSize = true;
            chkSkipCopyInfo.Checked = true;
            chkSkipCopyInfo.CheckState = CheckState.Checked;
            chkSkipCopyInfo.Location = new System.Drawing.Point(201, 268);
            chkSkipCopyInfo.Name = "chkInfoBelElhagyas";
            chkSkipCopyInfo.Size = new Size(247, 17);
            chkSkipCopyInfo.TabIndex = 105;
            chkSkipCopyInfo.Text = "Számlák alján az infó sor elhagyása példányozásnál.";
            chkSkipCopyInfo.UseVisualStyleBackColor = true;
            grpBackground.Controls.Add(boxBackground);
            grpBackground.Location = new System.Drawing.Point(393, 13);
            grpBackground.Name = "grBackground";
            grpBackground.Size = new Size(181, 155);
            grpBackground.TabIndex = 109;
            grpBackground.TabStop = false;
            grpBackground.Text = "Nyomtatvány háttérképe";
            boxBackground.Location = new System.Drawing.Point(15, 19);
            boxBackground.Name = "boxSablon";
            boxBackground.Size = new Size(150, 120);
            boxBackground.SizeMode = PictureBoxSizeMode.Zoom;
            boxBackground.TabIndex = 0;
            boxBackground.TabStop = false;
            chkKeepBackground.AutoSize = true;
            chkKeepBackground.Location = new System.Drawing.Point(393, 194);
            chkKeepBackground.Name = "chkHatterMegorzes";
            chkKeepBackground.Size = new Size(173, 17);
            chkKeepBackground.TabIndex = 108;
            chkKeepBackground.Text = "Háttérkép biztonsági másolata.";
            chkKeepBackground.UseVisualStyleBackColor = true;
            btnBrowseBackground.Location = new System.Drawing.Point(515, 167);
            btnBrowseBackground.Name = "btnSablon";
            btnBrowseBackground.Size = new Size(60, 22);
            btnBrowseBackground.TabIndex = 107;
            btnBrowseBackground.Text = "Tallóz";
            btnBrowseBackground.UseVisualStyleBackColor = true;
            btnBrowseBackground.Click += new EventHandler(BtnBrowseBackground_Click);
            txtBackgroundFile.Enabled = false;
            txtBackgroundFile.Location = new System.Drawing.Point(393, 168);
            txtBackgroundFile.Name = "txtSablon";
            txtBackgroundFile.Size = new Size(122, 20);
            txtBackgroundFile.TabIndex = 106;
            boxLogoPreview.BackColor = Color.White;
            boxLogoPreview.Location = new System.Drawing.Point(66, 106);
            boxLogoPreview.Name = "boxLogoVizsgalat";
            boxLogoPreview.Size = new Size(26, 21);
            boxLogoPreview.SizeMode = PictureBoxSizeMode.Zoom;
            boxLogoPreview.TabIndex = 110;
            boxLogoPreview.TabStop = false;
            boxPagePreview.BackColor = Color.White;
            boxPagePreview.Location = new System.Drawing.Point(25, 95);
            boxPagePreview.Name = "boxVizsgalatA4";
            boxPagePreview.Size = new Size(149, 185);
            boxPagePreview.SizeMode = PictureBoxSizeMode.Zoom;
            boxPagePreview.TabIndex = 111;
            boxPagePreview.TabStop = false;
            txtClosingImageFile.Enabled = false;
            txtClosingImageFile.Location = new System.Drawing.Point(239, 168);
            txtClosingImageFile.Name = "txtZarokepFile";
            txtClosingImageFile.Size = new Size(203, 20);
            txtClosingImageFile.TabIndex = 106;
            btnBrowseClosingImage.Location = new System.Drawing.Point(442, 167);
            btnBrowseClosingImage.Name = "btnZarokep";
            btnBrowseClosingImage.Size = new Size(60, 22);
            btnBrowseClosingImage.TabIndex = 107;
            btnBrowseClosingImage.Text = "Tallóz";
            btnBrowseClosingImage.UseVisualStyleBackColor = true;
            btnBrowseClosingImage.Click += new EventHandler(BtnBrowseClosingImage_Click);
            chkKeepClosingImage.AutoSize = true;
            chkKeepClosingImage.Location = new System.Drawing.Point(239, 194);
            chkKeepClosingImage.Name = "chkZarokepMegorzes";
            chkKeepClosingImage.Size = new Size(151, 17);
            chkKeepClosingImage.TabIndex = 108;
            chkKeepClosingImage.Text = "Záróképernyő másolata.";
            chkKeepClosingImage.UseVisualStyleBackColor = true;
            grpClosingImage.Controls.Add(boxClosingImage);
            grpClosingImage.Location = new System.Drawing.Point(239, 13);
            grpClosingImage.Name = "grZarokep";
            grpClosingImage.Size = new Size(262, 155);
            grpClosingImage.TabIndex = 109;
            grpClosingImage.TabStop = false;
            grpClosingImage.Text = "Pénztárgépes eladás vagy retail bolt áruházi eladás zárás képe";
            boxClosingImage.Location = new System.Drawing.Point(15, 19);
            boxClosingImage.Name = "boxZarokep";
            boxClosingImage.Size = new Size(230, 120);
            boxClosingImage.SizeMode = PictureBoxSizeMode.Zoom;
            boxClosingImage.TabIndex = 0;
            boxClosingImage.TabStop = false;
            txtNavExchangeKey.Location = new System.Drawing.Point(98, 73);
            txtNavExchangeKey.Name = "txtNavOszXchangeKey";
            txtNavExchangeKey.Size = new Size(245, 20);
            txtNavExchangeKey.TabIndex = 4;
            btnNavTest.Location = new System.Drawing.Point(241, 120);
            btnNavTest.Name = "btnNavOsz";
            btnNavTest.Size = new Size(102, 43);
            btnNavTest.TabIndex = 5;
            btnNavTest.Text = "Lekérdezés ellenőrzése";
            btnNavTest.UseVisualStyleBackColor = true;
            btnNavTest.Click += new EventHandler(BtnNavTest_Click);
            txtNavPassword.Location = new System.Drawing.Point(98, 31);
            txtNavPassword.Name = "txtNavOszPass";
            txtNavPassword.Size = new Size(179, 20);
            txtNavPassword.TabIndex = 2;
            lblNavExchangeKey.AutoSize = true;
            lblNavExchangeKey.Location = new System.Drawing.Point(6, 76);
            lblNavExchangeKey.Name = "label34";
            lblNavExchangeKey.Size = new Size(83, 13);
            lblNavExchangeKey.TabIndex = 0;
            lblNavExchangeKey.Text = "Cserekulcs (XML):";
            lblNavPassword.AutoSize = true;
            lblNavPassword.Location = new System.Drawing.Point(6, 34);
            lblNavPassword.Name = "label32";
            lblNavPassword.Size = new Size(36, 13);
            lblNavPassword.TabIndex = 0;
            lblNavPassword.Text = "Jelszó:";
            txtNavSignKey.Location = new System.Drawing.Point(98, 52);
            txtNavSignKey.Name = "txtNavOszSignKey";
            txtNavSignKey.Size = new Size(245, 20);
            txtNavSignKey.TabIndex = 3;
            txtNavLogin.Location = new System.Drawing.Point(98, 10);
            txtNavLogin.Name = "txtNavOszLogin";
            txtNavLogin.Size = new Size(179, 20);
            txtNavLogin.TabIndex = 1;
            lblNavSignKey.AutoSize = true;
            lblNavSignKey.Location = new System.Drawing.Point(6, 55);
            lblNavSignKey.Name = "label33";
            lblNavSignKey.Size = new Size(84, 13);
            lblNavSignKey.TabIndex = 0;
            lblNavSignKey.Text = "Aláíráskulcs (XML):";
            lblNavLogin.AutoSize = true;
            lblNavLogin.Location = new System.Drawing.Point(6, 13);
            lblNavLogin.Name = "label31";
            lblNavLogin.Size = new Size(81, 13);
            lblNavLogin.TabIndex = 0;
            lblNavLogin.Text = "Technikai felhasználó:";
            tabControl.Controls.Add(tabBasicData);
            tabControl.Controls.Add(tabNavOnline);
            tabControl.Controls.Add(tabSettings);
            tabControl.Controls.Add(tabCashRegister);
            tabControl.Controls.Add(tabSprinter);
            tabControl.Controls.Add(tabSms);
            tabControl.Location = new System.Drawing.Point(15, 40);
            tabControl.Name = "tabControl1";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(788, 440);
            tabControl.TabIndex = 113;
            tabBasicData.Controls.Add(lblCompanyHeader);
            tabBasicData.Controls.Add(txtInvoicePrefix);
            tabBasicData.Controls.Add(lblFirstInvoiceNumber);
            tabBasicData.Controls.Add(txtCompanyName);
            tabBasicData.Controls.Add(lblCompanyName);
            tabBasicData.Controls.Add(txtPostalCode);
            tabBasicData.Controls.Add(txtCity);
            tabBasicData.Controls.Add(txtStreetName);
            tabBasicData.Controls.Add(txtTaxNumber);
            tabBasicData.Controls.Add(txtBankName);
            tabBasicData.Controls.Add(txtBankAccount);
            tabBasicData.Controls.Add(lblCityPostalCode);
            tabBasicData.Controls.Add(lblAddress1);
            tabBasicData.Controls.Add(lblAddress2);
            tabBasicData.Controls.Add(lblTaxNumber);
            tabBasicData.Controls.Add(lblBankName);
            tabBasicData.Controls.Add(lblBankAccount);
            tabBasicData.Controls.Add(lblInvoiceNumberSample);
            tabBasicData.Controls.Add(lblLastInvoiceNumber);
            tabBasicData.Controls.Add(lblTaxNumberHint);
            tabBasicData.Controls.Add(btnRefresh);
            tabBasicData.Controls.Add(lblDoor);
            tabBasicData.Controls.Add(txtEuTaxNumber);
            tabBasicData.Controls.Add(txtDoor);
            tabBasicData.Controls.Add(lblEuTaxNumber);
            tabBasicData.Controls.Add(lblFloor);
            tabBasicData.Controls.Add(txtForeignAccount);
            tabBasicData.Controls.Add(txtFloor);
            tabBasicData.Controls.Add(lblForeignAccount);
            tabBasicData.Controls.Add(lblCountry);
            tabBasicData.Controls.Add(txtEmail);
            tabBasicData.Controls.Add(txtCountry);
            tabBasicData.Controls.Add(txtPhone);
            tabBasicData.Controls.Add(lblBuilding);
            tabBasicData.Controls.Add(lblEmail);
            tabBasicData.Controls.Add(txtBuilding);
            tabBasicData.Controls.Add(lblPhone);
            tabBasicData.Controls.Add(lblHouseNumber);
            tabBasicData.Controls.Add(txtWebsite);
            tabBasicData.Controls.Add(txtHouseNumber);
            tabBasicData.Controls.Add(lblWebsite);
            tabBasicData.Controls.Add(lblStreetType);
            tabBasicData.Controls.Add(txtStreetType);
            tabBasicData.Location = new System.Drawing.Point(4, 22);
            tabBasicData.Name = "tabPage2";
            tabBasicData.Padding = new Padding(3);
            tabBasicData.Size = new Size(780, 414);
            tabBasicData.TabIndex = 0;
            tabBasicData.Text = "Alapadatok";
            tabBasicData.UseVisualStyleBackColor = true;
            lblInvoiceNumberSample.AutoSize = true;
            lblInvoiceNumberSample.Location = new System.Drawing.Point(131, 384);
            lblInvoiceNumberSample.Name = "label37";
            lblInvoiceNumberSample.Size = new Size(109, 13);
            lblInvoiceNumberSample.TabIndex = 40;
            lblInvoiceNumberSample.Text = "Utolsó számlasorszám:";
            tabNavOnline.Controls.Add(lblNavHint);
            tabNavOnline.Controls.Add(lblTestEnvironmentNote);
            tabNavOnline.Controls.Add(lblTestEnvironment);
            tabNavOnline.Controls.Add(lblProduction);
            tabNavOnline.Controls.Add(lblLogin);
            tabNavOnline.Controls.Add(lnkTestQuery);
            tabNavOnline.Controls.Add(lnkInvoiceService);
            tabNavOnline.Controls.Add(lblQuery);
            tabNavOnline.Controls.Add(lblDataSubmission);
            tabNavOnline.Controls.Add(lnkTestInvoiceService);
            tabNavOnline.Controls.Add(lnkNavInfo);
            tabNavOnline.Controls.Add(lblNavHelp);
            tabNavOnline.Controls.Add(txtNavTaxNumber);
            tabNavOnline.Controls.Add(lblNavTaxNumber);
            tabNavOnline.Controls.Add(txtNavExchangeKey);
            tabNavOnline.Controls.Add(lblNavLogin);
            tabNavOnline.Controls.Add(btnNavTest);
            tabNavOnline.Controls.Add(lblNavSignKey);
            tabNavOnline.Controls.Add(txtNavPassword);
            tabNavOnline.Controls.Add(txtNavLogin);
            tabNavOnline.Controls.Add(lblNavExchangeKey);
            tabNavOnline.Controls.Add(txtNavSignKey);
            tabNavOnline.Controls.Add(lblNavPassword);
            tabNavOnline.Location = new System.Drawing.Point(4, 22);
            tabNavOnline.Name = "tabPage3";
            tabNavOnline.Padding = new Padding(3);
            tabNavOnline.Size = new Size(780, 414);
            tabNavOnline.TabIndex = 1;
            tabNavOnline.Text = "NAV Online";
            tabNavOnline.UseVisualStyleBackColor = true;
            lblNavHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblNavHint.Location = new System.Drawing.Point(46, 298);
            lblNavHint.Name = "label30";
            lblNavHint.Size = new Size(691, 76);
            lblNavHint.TabIndex = 44;
            lblNavHint.Text = "A csatlakozáshoz segítség az adóhivatal saját oldalán keresendő, melynek scriptes hivatkozása kettő:";
            lblNavHint.TextAlign = ContentAlignment.MiddleCenter;
            lblTestEnvironmentNote.AutoSize = true;
            lblTestEnvironmentNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblTestEnvironmentNote.Location = new System.Drawing.Point(443, 229);
            lblTestEnvironmentNote.Name = "label44";
            lblTestEnvironmentNote.Size = new Size(74, 31);
            lblTestEnvironmentNote.TabIndex = 44;
            lblTestEnvironmentNote.Text = ": \"Tesztkörnyezet\"";
            lblTestEnvironment.AutoSize = true;
            lblTestEnvironment.Location = new System.Drawing.Point(359, 240);
            lblTestEnvironment.Name = "label43";
            lblTestEnvironment.Size = new Size(78, 13);
            lblTestEnvironment.TabIndex = 43;
            lblTestEnvironment.Text = "Tesztkörnyezet:";
            lblProduction.AutoSize = true;
            lblProduction.Location = new System.Drawing.Point(360, 176);
            lblProduction.Name = "label42";
            lblProduction.Size = new Size(32, 13);
            lblProduction.TabIndex = 42;
            lblProduction.Text = "Éles:";
            lblLogin.AutoSize = true;
            lblLogin.Location = new System.Drawing.Point(359, 155);
            lblLogin.Name = "label41";
            lblLogin.Size = new Size(49, 13);
            lblLogin.TabIndex = 42;
            lblLogin.Text = "Loginrend:";
            lnkTestQuery.AutoSize = true;
            lnkTestQuery.Location = new System.Drawing.Point(433, 175);
            lnkTestQuery.Name = "linkLabel3";
            lnkTestQuery.Size = new Size(274, 13);
            lnkTestQuery.TabIndex = 41;
            lnkTestQuery.TabStop = true;
            lnkTestQuery.Text = "https://test.navonline.nav.gov.hu/swagger-ui.html#/ops-queryTaxpayer-controller";
            lnkTestQuery.LinkClicked += new LinkLabelLinkClickedEventHandler(Link_LinkClicked);
            lnkInvoiceService.AutoSize = true;
            lnkInvoiceService.Location = new System.Drawing.Point(433, 154);
            lnkInvoiceService.Name = "linkLabel2";
            lnkInvoiceService.Size = new Size(304, 13);
            lnkInvoiceService.TabIndex = 41;
            lnkInvoiceService.TabStop = true;
            lnkInvoiceService.Text = "https://onlineszamla.nav.gov.hu/api/invoiceService?wsdl=invoiceService.wsdl";
            lnkInvoiceService.LinkClicked += new LinkLabelLinkClickedEventHandler(Link_LinkClicked);
            lblQuery.AutoSize = true;
            lblQuery.Location = new System.Drawing.Point(359, 197);
            lblQuery.Name = "label39";
            lblQuery.Size = new Size(68, 13);
            lblQuery.TabIndex = 42;
            lblQuery.Text = ": Lekérdezés:";
            lblDataSubmission.AutoSize = true;
            lblDataSubmission.Location = new System.Drawing.Point(359, 135);
            lblDataSubmission.Name = "label38";
            lblDataSubmission.Size = new Size(65, 13);
            lblDataSubmission.TabIndex = 42;
            lblDataSubmission.Text = ": Adatbeküldés:";
            lnkTestInvoiceService.AutoSize = true;
            lnkTestInvoiceService.Location = new System.Drawing.Point(433, 196);
            lnkTestInvoiceService.Name = "linkLabel4";
            lnkTestInvoiceService.Size = new Size(274, 13);
            lnkTestInvoiceService.TabIndex = 41;
            lnkTestInvoiceService.TabStop = true;
            lnkTestInvoiceService.Text = "https://test.onlineszamla.nav.gov.hu/api/invoiceService?wsdl";
            lnkTestInvoiceService.LinkClicked += new LinkLabelLinkClickedEventHandler(Link_LinkClicked);
            lnkNavInfo.AutoSize = true;
            lnkNavInfo.Location = new System.Drawing.Point(433, 134);
            lnkNavInfo.Name = "linkLabel1";
            lnkNavInfo.Size = new Size(165, 13);
            lnkNavInfo.TabIndex = 41;
            lnkNavInfo.TabStop = true;
            lnkNavInfo.Text = "http://www.nav.gov.hu/nav/nyomtat/adatszolg";
            lnkNavInfo.LinkClicked += new LinkLabelLinkClickedEventHandler(Link_LinkClicked);
            lblNavHelp.Location = new System.Drawing.Point(356, 13);
            lblNavHelp.Name = "label35";
            lblNavHelp.Size = new Size(407, 113);
            lblNavHelp.TabIndex = 40;
            lblNavHelp.Text = resources.GetString("label35.Text");
            txtNavTaxNumber.Enabled = false;
            txtNavTaxNumber.Location = new System.Drawing.Point(98, 94);
            txtNavTaxNumber.Name = "txtCegAdoszam";
            txtNavTaxNumber.Size = new Size(245, 20);
            txtNavTaxNumber.TabIndex = 38;
            txtNavTaxNumber.TabStop = false;
            lblNavTaxNumber.AutoSize = true;
            lblNavTaxNumber.Location = new System.Drawing.Point(6, 97);
            lblNavTaxNumber.Name = "label36";
            lblNavTaxNumber.Size = new Size(50, 13);
            lblNavTaxNumber.TabIndex = 39;
            lblNavTaxNumber.Text = "Cég adó:";
            tabSettings.Controls.Add(lblPrintType);
            tabSettings.Controls.Add(boxLogoPreview);
            tabSettings.Controls.Add(cmbPrintType);
            tabSettings.Controls.Add(grpBackground);
            tabSettings.Controls.Add(boxPrintPreview);
            tabSettings.Controls.Add(chkKeepBackground);
            tabSettings.Controls.Add(cmbInvoiceFormat);
            tabSettings.Controls.Add(boxPagePreview);
            tabSettings.Controls.Add(btnBrowseBackground);
            tabSettings.Controls.Add(lblInvoiceFormat);
            tabSettings.Controls.Add(txtBackgroundFile);
            tabSettings.Controls.Add(lblInvoiceNotes);
            tabSettings.Controls.Add(txtInvoiceNotes);
            tabSettings.Controls.Add(chkSkipCopyInfo);
            tabSettings.Controls.Add(chkFooterBold);
            tabSettings.Controls.Add(lblFooterFontSize);
            tabSettings.Controls.Add(grpLogo);
            tabSettings.Controls.Add(chkKeepLogo);
            tabSettings.Controls.Add(lblOtherCurrency);
            tabSettings.Controls.Add(btnBrowseLogo);
            tabSettings.Controls.Add(numFooterFontSize);
            tabSettings.Controls.Add(txtLogoFile);
            tabSettings.Controls.Add(cmbOtherCurrency);
            tabSettings.Controls.Add(lblFooterLineLength);
            tabSettings.Controls.Add(chkMergeItems);
            tabSettings.Controls.Add(numFooterLineLength);
            tabSettings.Location = new System.Drawing.Point(4, 22);
            tabSettings.Name = "tabPage4";
            tabSettings.Padding = new Padding(3);
            tabSettings.Size = new Size(780, 414);
            tabSettings.TabIndex = 2;
            tabSettings.Text = "Beállítások";
            tabSettings.UseVisualStyleBackColor = true;
            tabCashRegister.Controls.Add(grpClosingImage);
            tabCashRegister.Controls.Add(btnBrowseClosingImage);
            tabCashRegister.Controls.Add(txtClosingImageFile);
            tabCashRegister.Controls.Add(chkKeepClosingImage);
            tabCashRegister.Controls.Add(lblReceiptNote);
            tabCashRegister.Controls.Add(txtReceiptNote);
            tabCashRegister.Location = new System.Drawing.Point(4, 22);
            tabCashRegister.Name = "tabPage5";
            tabCashRegister.Size = new Size(780, 414);
            tabCashRegister.TabIndex = 3;
            tabCashRegister.Text = "Pénztárgép, retail és utalvány";
            tabCashRegister.UseVisualStyleBackColor = true;
            tabSprinter.Controls.Add(grpSprinter);
            tabSprinter.Location = new System.Drawing.Point(4, 22);
            tabSprinter.Name = "tabPage6";
            tabSprinter.Size = new Size(780, 414);
            tabSprinter.TabIndex = 4;
            tabSprinter.Text = "Sprinter";
            tabSprinter.UseVisualStyleBackColor = true;
            grpSprinter.Controls.Add(txtSprinterCompanyName2);
            grpSprinter.Controls.Add(lblSprinterCompanyName2);
            grpSprinter.Controls.Add(txtSprinterCompanyName);
            grpSprinter.Controls.Add(lblSprinterCompanyName);
            grpSprinter.Controls.Add(txtSprinterPostalCode);
            grpSprinter.Controls.Add(txtSprinterCity);
            grpSprinter.Controls.Add(txtSprinterStreet);
            grpSprinter.Controls.Add(lblSprinterPostalCode);
            grpSprinter.Controls.Add(lblSprinterCityStreet);
            grpSprinter.Controls.Add(lblSprinterPhone);
            grpSprinter.Controls.Add(lblSprinterHouseNumber);
            grpSprinter.Controls.Add(txtSprinterPhone);
            grpSprinter.Controls.Add(txtSprinterHouseNumber);
            grpSprinter.Controls.Add(txtSprinterUrl);
            grpSprinter.Controls.Add(txtSprinterBarcodePrefix);
            grpSprinter.Controls.Add(lblSprinterUrl);
            grpSprinter.Controls.Add(lblSprinterBarcodePrefix);
            grpSprinter.Controls.Add(txtSprinterToken);
            grpSprinter.Controls.Add(lblSprinterToken);
            grpSprinter.Controls.Add(txtSprinterId);
            grpSprinter.Controls.Add(lblSprinterId);
            grpSprinter.Location = new System.Drawing.Point(15, 15);
            grpSprinter.Name = "groupBox3";
            grpSprinter.Size = new Size(725, 139);
            grpSprinter.TabIndex = 0;
            grpSprinter.TabStop = false;
            grpSprinter.Text = "Cég adatai";
            txtSprinterCompanyName2.Location = new System.Drawing.Point(465, 63);
            txtSprinterCompanyName2.Name = "textBox4";
            txtSprinterCompanyName2.Size = new Size(240, 20);
            txtSprinterCompanyName2.TabIndex = 90;
            lblSprinterCompanyName2.AutoSize = true;
            lblSprinterCompanyName2.Location = new System.Drawing.Point(407, 66);
            lblSprinterCompanyName2.Name = "label13";
            lblSprinterCompanyName2.Size = new Size(53, 13);
            lblSprinterCompanyName2.TabIndex = 94;
            lblSprinterCompanyName2.Text = "Cég név:";
            txtSprinterCompanyName.Location = new System.Drawing.Point(112, 63);
            txtSprinterCompanyName.Name = "textBox3";
            txtSprinterCompanyName.Size = new Size(255, 20);
            txtSprinterCompanyName.TabIndex = 90;
            lblSprinterCompanyName.AutoSize = true;
            lblSprinterCompanyName.Location = new System.Drawing.Point(15, 66);
            lblSprinterCompanyName.Name = "label6";
            lblSprinterCompanyName.Size = new Size(53, 13);
            lblSprinterCompanyName.TabIndex = 94;
            lblSprinterCompanyName.Text = "Cég név:";
            txtSprinterPostalCode.Location = new System.Drawing.Point(112, 84);
            txtSprinterPostalCode.Name = "textBox7";
            txtSprinterPostalCode.Size = new Size(61, 20);
            txtSprinterPostalCode.TabIndex = 91;
            txtSprinterCity.Location = new System.Drawing.Point(179, 84);
            txtSprinterCity.Name = "textBox8";
            txtSprinterCity.Size = new Size(119, 20);
            txtSprinterCity.TabIndex = 92;
            txtSprinterStreet.Location = new System.Drawing.Point(366, 84);
            txtSprinterStreet.Name = "textBox9";
            txtSprinterStreet.Size = new Size(101, 20);
            txtSprinterStreet.TabIndex = 93;
            lblSprinterPostalCode.AutoSize = true;
            lblSprinterPostalCode.Location = new System.Drawing.Point(15, 87);
            lblSprinterPostalCode.Name = "label9";
            lblSprinterPostalCode.Size = new Size(69, 13);
            lblSprinterPostalCode.TabIndex = 95;
            lblSprinterPostalCode.Text = "Irányítószám:";
            lblSprinterCityStreet.AutoSize = true;
            lblSprinterCityStreet.Location = new System.Drawing.Point(311, 87);
            lblSprinterCityStreet.Name = "label10";
            lblSprinterCityStreet.Size = new Size(54, 13);
            lblSprinterCityStreet.TabIndex = 96;
            lblSprinterCityStreet.Text = "Város, Utca:";
            lblSprinterPhone.AutoSize = true;
            lblSprinterPhone.Location = new System.Drawing.Point(580, 87);
            lblSprinterPhone.Name = "label11";
            lblSprinterPhone.Size = new Size(43, 13);
            lblSprinterPhone.TabIndex = 98;
            lblSprinterPhone.Text = "Hszám.:";
            lblSprinterHouseNumber.AutoSize = true;
            lblSprinterHouseNumber.Location = new System.Drawing.Point(468, 87);
            lblSprinterHouseNumber.Name = "label12";
            lblSprinterHouseNumber.Size = new Size(50, 13);
            lblSprinterHouseNumber.TabIndex = 98;
            lblSprinterHouseNumber.Text = "Telefonsz.:";
            txtSprinterPhone.Location = new System.Drawing.Point(625, 84);
            txtSprinterPhone.Name = "textBox14";
            txtSprinterPhone.Size = new Size(80, 20);
            txtSprinterPhone.TabIndex = 97;
            txtSprinterHouseNumber.Location = new System.Drawing.Point(518, 84);
            txtSprinterHouseNumber.Name = "textBox10";
            txtSprinterHouseNumber.Size = new Size(57, 20);
            txtSprinterHouseNumber.TabIndex = 97;
            txtSprinterUrl.Location = new System.Drawing.Point(112, 105);
            txtSprinterUrl.Name = "textBox6";
            txtSprinterUrl.Size = new Size(593, 20);
            txtSprinterUrl.TabIndex = 8;
            txtSprinterUrl.Text = "https://webshop.belsavia.hu/UgyfelszolgalatiSzoftverFeltoltes.php";
            txtSprinterBarcodePrefix.Location = new System.Drawing.Point(112, 42);
            txtSprinterBarcodePrefix.Name = "textBox5";
            txtSprinterBarcodePrefix.Size = new Size(186, 20);
            txtSprinterBarcodePrefix.TabIndex = 9;
            lblSprinterUrl.AutoSize = true;
            lblSprinterUrl.Location = new System.Drawing.Point(15, 108);
            lblSprinterUrl.Name = "label6";
            lblSprinterUrl.Size = new Size(89, 13);
            lblSprinterUrl.TabIndex = 6;
            lblSprinterUrl.Text = "Weboldal címe:";
            lblSprinterBarcodePrefix.AutoSize = true;
            lblSprinterBarcodePrefix.Location = new System.Drawing.Point(15, 45);
            lblSprinterBarcodePrefix.Name = "label5";
            lblSprinterBarcodePrefix.Size = new Size(80, 13);
            lblSprinterBarcodePrefix.TabIndex = 7;
            lblSprinterBarcodePrefix.Text = "URL prefix ID:";
            txtSprinterToken.Location = new System.Drawing.Point(591, 21);
            txtSprinterToken.Name = "textBox2";
            txtSprinterToken.Size = new Size(114, 20);
            txtSprinterToken.TabIndex = 5;
            lblSprinterToken.AutoSize = true;
            lblSprinterToken.Location = new System.Drawing.Point(546, 24);
            lblSprinterToken.Name = "label4";
            lblSprinterToken.Size = new Size(44, 13);
            lblSprinterToken.TabIndex = 4;
            lblSprinterToken.Text = "Token:";
            txtSprinterId.Location = new System.Drawing.Point(112, 21);
            txtSprinterId.Name = "textBox1";
            txtSprinterId.Size = new Size(186, 20);
            txtSprinterId.TabIndex = 5;
            lblSprinterId.AutoSize = true;
            lblSprinterId.Location = new System.Drawing.Point(15, 24);
            lblSprinterId.Name = "label3";
            lblSprinterId.Size = new Size(91, 13);
            lblSprinterId.TabIndex = 4;
            lblSprinterId.Text = "Nyilvános azonosító:";
            tabSms.Controls.Add(txtSmsPassword);
            tabSms.Controls.Add(lblSmsPassword);
            tabSms.Controls.Add(txtSmsUser);
            tabSms.Controls.Add(lblSmsUser);
            tabSms.Controls.Add(txtSmsHost);
            tabSms.Controls.Add(lblSmsHost);
            tabSms.Location = new System.Drawing.Point(4, 22);
            tabSms.Name = "tabPage1";
            tabSms.Padding = new Padding(3);
            tabSms.Size = new Size(780, 414);
            tabSms.TabIndex = 5;
            tabSms.Text = "*SMS Imló";
            tabSms.UseVisualStyleBackColor = true;
            txtSmsPassword.Location = new System.Drawing.Point(123, 63);
            txtSmsPassword.Name = "textBox13";
            txtSmsPassword.Size = new Size(186, 20);
            txtSmsPassword.TabIndex = 99;
            lblSmsPassword.AutoSize = true;
            lblSmsPassword.Location = new System.Drawing.Point(22, 66);
            lblSmsPassword.Name = "label7";
            lblSmsPassword.Size = new Size(39, 13);
            lblSmsPassword.TabIndex = 100;
            lblSmsPassword.Text = "Jelszó:";
            txtSmsUser.Location = new System.Drawing.Point(123, 42);
            txtSmsUser.Name = "textBox12";
            txtSmsUser.Size = new Size(186, 20);
            txtSmsUser.TabIndex = 98;
            lblSmsUser.AutoSize = true;
            lblSmsUser.Location = new System.Drawing.Point(22, 45);
            lblSmsUser.Name = "label8";
            lblSmsUser.Size = new Size(89, 13);
            lblSmsUser.TabIndex = 97;
            lblSmsUser.Text = "Felhasználónév:";
            txtSmsHost.Location = new System.Drawing.Point(123, 21);
            txtSmsHost.Name = "textBox11";
            txtSmsHost.Size = new Size(186, 20);
            txtSmsHost.TabIndex = 96;
            lblSmsHost.AutoSize = true;
            lblSmsHost.Location = new System.Drawing.Point(22, 24);
            lblSmsHost.Name = "label7";
            lblSmsHost.Size = new Size(100, 13);
            lblSmsHost.TabIndex = 95;
            lblSmsHost.Text = "SMS szolgáltató API:";
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(1275, 743);
            Controls.Add(tabControl);
            Controls.Add(btnEmailTest);
            Controls.Add(cmbShops);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Name = "Betoltes";
            Text = "Számlaadatok, Beállítások, Fejlécek";
            TransparencyKey = SystemColors.Control;
            ((ISupportInitialize)boxPrintPreview).EndInit();
            grpLogo.ResumeLayout(false);
            ((ISupportInitialize)boxLogo).EndInit();
            ((ISupportInitialize)numFooterFontSize).EndInit();
            ((ISupportInitialize)numFooterLineLength).EndInit();
            grpBackground.ResumeLayout(false);
            ((ISupportInitialize)boxBackground).EndInit();
            ((ISupportInitialize)boxLogoPreview).EndInit();
            ((ISupportInitialize)boxPagePreview).EndInit();
            grpClosingImage.ResumeLayout(false);
            ((ISupportInitialize)boxClosingImage).EndInit();
            tabControl.ResumeLayout(false);
            tabBasicData.ResumeLayout(false);
            tabBasicData.PerformLayout();
            tabNavOnline.ResumeLayout(false);
            tabNavOnline.PerformLayout();
            tabSettings.ResumeLayout(false);
            tabSettings.PerformLayout();
            tabCashRegister.ResumeLayout(false);
            tabCashRegister.PerformLayout();
            tabSprinter.ResumeLayout(false);
            grpSprinter.ResumeLayout(false);
            grpSprinter.PerformLayout();
            tabSms.ResumeLayout(false);
            tabSms.PerformLayout();
            ResumeLayout(false);
        }
    }
}
