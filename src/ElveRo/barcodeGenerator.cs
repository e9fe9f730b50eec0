/*
 * Builds printable parcel labels and the window that starts label jobs. QueueResolver only carries
 * seven row values. ActionScope copies a parcel and its parcel result into inherited label
 * properties when it is constructed, then draws the sender block, barcode, DataMatrix, package
 * info and recipient box onto a print page in dmtxImageEncoder_beginPrint. AddinList reuses that
 * drawing but swaps the recipient address for a pickup-location name and address, looked up in a
 * list held in a static field. ServerInvoker maps the selected tab and radio buttons to calls on
 * PcitureType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DataMatrix;
using DataMatrix.net;

namespace ElveRo {
    /// <summary>
    /// Plain holder for seven values, with no logic beyond property access.
    /// </summary>
    class QueueResolver {
        /// <summary>
        /// Every parameter has a default (empty string or zero), so new QueueResolver("A1") sets
        /// only Szamlaszam and leaves the rest empty or 0.
        /// </summary>
        public QueueResolver(string _szamlaszam = "", string _vonalkod = "", int _utanvet = 0, string _ugyfel = "", string _jelzes = "", string _azonosito = "", int _csomagszam = 0) {
            Szamlaszam = _szamlaszam;
            Vonalkod = _vonalkod;
            Utanvet = _utanvet;
            Ugyfel = _ugyfel;
            Jelzes = _jelzes;
            Azonosito = _azonosito;
            Csomagszam = _csomagszam;
        }

        /// <summary>
        /// Takes the same seven values in reverse order, with no defaults. Because the first
        /// parameter here is int and the first parameter above is string, a call such as new
        /// QueueResolver(3, ...) resolves to this overload. It writes the backing fields directly,
        /// which matches the property setters because they only assign.
        /// </summary>
        public QueueResolver(int _csomagszam, string _azonosito, string _jelzes, string _ugyfel, int _utanvet, string _vonalkod, string _szamlaszam) {
            csomagszam = _csomagszam;
            azonosito = _azonosito;
            jelzes = _jelzes;
            ugyfel = _ugyfel;
            utanvet = _utanvet;
            vonalkod = _vonalkod;
            szamlaszam = _szamlaszam;
        }

        private string szamlaszam;
        public string Szamlaszam
        {
            get { return szamlaszam; }
            set { szamlaszam = value; }
        }

        private string vonalkod;
        public string Vonalkod
        {
            get { return vonalkod; }
            set { vonalkod = value; }
        }

        private int utanvet;
        public int Utanvet
        {
            get { return utanvet; }
            set { utanvet = value; }
        }

        private string ugyfel;
        public string Ugyfel
        {
            get { return ugyfel; }
            set { ugyfel = value; }
        }

        private string jelzes;
        public string Jelzes
        {
          get { return jelzes; }
          set { jelzes = value; }
        }

        private string azonosito;
        public string Azonosito
        {
            get { return azonosito; }
            set { azonosito = value; }
        }

        private int csomagszam;
        public int Csomagszam
        {
            get { return csomagszam; }
            set { csomagszam = value; }
        }
        
    }

    /// <summary>
    /// Domestic parcel label. The constructor fills members that are not declared in this class,
    /// and the print handler reads them back in fixed page positions.
    /// </summary>
    class ActionScope : FileContext {
        public ActionScope(BelsaVia.PartnerPudoService.Parcel szervizeselem, BelsaVia.PartnerPudoService.ParcelResult csomagkod, LineSerializer cimkedata) {
            Cimkedata = cimkedata;
            // Fixed sender values, set regardless of the parcel. The sender block drawn below
            // reads Cimkedata, not these values.
            SzolgaltatoAdat.Nev = "76";
            SzolgaltatoAdat.IRSZ = "1";
            SzolgaltatoAdat.Telepules = "20";
            SzolgaltatoAdat.Cim = "jbm";
            SzolgaltatoAdat.Hazszam = "1103448785";
            SzolgaltatoAdat.Telefon = "900300305";

            UtanvetOsszeg = szervizeselem.PriceAtDelivery;
            CsomagOsszeg = szervizeselem.PackagePrice;
            // A null description becomes empty, so the drawing step's != "" check skips it.
            TartalomLeiras = szervizeselem.Description != null ? szervizeselem.Description : "";
            Vonalkod = csomagkod.NewBarCode;
            Sulyossag = szervizeselem.PackageWeight;

            // Holds the authorization code, which is printed after "Ügymenet sz.:".
            UtanvetTipus = (szervizeselem.AutorizationCode);
            // The length of this text also sets the width of the frame drawn around it, at 17
            // units per character: "Szolg.jell: 12" has 14 characters, so the frame is 238 wide.
            SzolgaltatasJellemzo = "Szolg.jell: " + csomagkod.DirectionNumber;
            // Stays empty here, and neither class sets it again, so the text box at (245,370)
            // prints blank.
            CimzettAzonosito = "";

            CimzettAdat.Nev = szervizeselem.CustomerName;
            CimzettAdat.IRSZ = szervizeselem.CustomerPostalCode;
            CimzettAdat.Cim = szervizeselem.CustomerAddress;
            CimzettAdat.Hazszam = szervizeselem.CustomerStreetNumber;
            CimzettAdat.Telepules = szervizeselem.CustomerCity;
            CimzettAdat.Telefon = szervizeselem.CustomerPhone;
            CimzettAdat.Email = szervizeselem.CustomerEmail;

            // A count of 1 or less, including 0 or a negative value, becomes 1. For example, 3
            // stays 3 and 0 becomes 1.
            CsomagokSzama = (szervizeselem.ParcelCount>1)?szervizeselem.ParcelCount:1;

            // Transit times 0 through 5 all give the same text. Any other value leaves
            // SzolgaltatasMod untouched by this switch.
            switch (szervizeselem.TransitTime) {
                case 0: SzolgaltatasMod = "BELFÖLDI CSOMAGSZOLGÁLTATÁS"; break;
                case 1: SzolgaltatasMod = "BELFÖLDI CSOMAGSZOLGÁLTATÁS"; break;
                case 2: SzolgaltatasMod = "BELFÖLDI CSOMAGSZOLGÁLTATÁS"; break;
                case 3: SzolgaltatasMod = "BELFÖLDI CSOMAGSZOLGÁLTATÁS"; break;
                case 4: SzolgaltatasMod = "BELFÖLDI CSOMAGSZOLGÁLTATÁS"; break;
                case 5: SzolgaltatasMod = "BELFÖLDI CSOMAGSZOLGÁLTATÁS"; break;
            }
        }

        /// <summary>
        /// Fixed shipping-mode name; AddinList overrides it.
        /// </summary>
        public override string SzallitasiMod
        {
            get { return "BELFÖLDI CSOMAGSZOLGÁLTATÁS"; }
        }
        /// <summary>
        /// Alternate recipient text, printed instead of postal code and street when CimzettRejtett
        /// is true. In this code only AddinList sets it, through the protected setter.
        /// </summary>
        private string cimzettegyebadatok;
        public string CimzettEgyebAdatok
        {
            get { return cimzettegyebadatok; }
            protected set { cimzettegyebadatok = value; }
        }
        /// <summary>
        /// Chooses between the three-line full address and the single alternate-text line in the
        /// recipient box.
        /// </summary>
        private bool cimzettrejtett;
        public bool CimzettRejtett
        {
            get { return cimzettrejtett; }
            protected set { cimzettrejtett = value; }
        }

        /// <summary>
        /// Draws a whole label in fixed coordinates. The left column holds the logo, icons, sender
        /// lines and DataMatrix; the right column, from about x=240, holds the barcode, package
        /// details and recipient frame.
        /// </summary>
        public override void dmtxImageEncoder_beginPrint(PrintPageEventArgs e) {
            ActionScope cimkeadatok = this;

            // Logó kirajzolása
            if (Logo != null) {
                // The logo is optional; without it that area stays blank.
                e.Graphics.DrawImage(Logo, 60, 100, 100, 90);
            }

            e.Graphics.DrawString(cimkeadatok.CimzettAzonosito,
                LineInvoker.IP,
                Brushes.Black,
                new RectangleF(245, 370, 330, 50));

            // Icon strip taken from application resources; a new Bitmap is created on each call.
            e.Graphics.DrawImage(new Bitmap(BelsaVia.Properties.Resources.sprinter_cimke_ikonok), new RectangleF(30, 200, 168, 60));

            // Line y = rows * fontheight with a post-increment, so sender lines land at y 12, 24,
            // 36, 48, 60 and 72.
            int rows = 1;
            int fontheight = 12;

            //Küldő:
            e.Graphics.DrawString("Küldő: " + cimkeadatok.Cimkedata.Nev,
                LineInvoker.I,
                Brushes.Black,
                10,
                rows++ * fontheight);

            e.Graphics.DrawString(cimkeadatok.Cimkedata.Azonosito,
                LineInvoker.I,
                Brushes.Black,
                10,
                rows++ * fontheight);

            e.Graphics.DrawString(cimkeadatok.Cimkedata.IRSZ + " " + cimkeadatok.Cimkedata.Telepules,
                LineInvoker.norb,
                Brushes.Black,
                10,
                rows++ * fontheight);

            e.Graphics.DrawString(cimkeadatok.Cimkedata.Cim + " " + cimkeadatok.Cimkedata.Hazszam,
                LineInvoker.norb,
                Brushes.Black,
                10,
                rows++ * fontheight);

            e.Graphics.DrawString(cimkeadatok.Cimkedata.Telefon,
                LineInvoker.norb,
                Brushes.Black,
                10,
                rows++ * fontheight);

            e.Graphics.DrawString("Szolg.mód: " + cimkeadatok.Cimkedata.SzolgMod,
                LineInvoker.norb,
                Brushes.Black,
                10,
                rows++ * fontheight);
            // Utánvét kirajzolása
            if (parcseg) {
                // parcseg gates both the cash-on-delivery amount and the count/weight/price line.
                // AddinList sets it to false, so pickup labels omit both.
                e.Graphics.DrawString("Utánvétel: " + cimkeadatok.UtanvetOsszeg + "Ft",
                LineInvoker.normal,
                Brushes.Black,
                250,
                160);
            }


            // Vonalkod kirajzolása
            Aspect.VonalkodRajzol(cimkeadatok.Vonalkod,
                                  BelsaVia.Szamlatipus.nullTipus,
                                  260, 15,
                                  e,
                                  300, 40);

            // Human-readable copy of the barcode value, placed under the bars, which start at y 15
            // and are 40 high.
            e.Graphics.DrawString(cimkeadatok.Vonalkod, LineInvoker.info, Brushes.Black, 330, 60);

            // The DataMatrix encodes the same string as the linear barcode. The image is scaled
            // into a 110×110 box whatever its natural size.
            DmtxImageEncoder dmtxIE = new DmtxImageEncoder();
            // A DataMatrix kiralzolása
            e.Graphics.DrawImage(dmtxIE.EncodeImage(cimkeadatok.Vonalkod, 10), new RectangleF(50, 280, 110, 110));

            // Infók Csomagszám, Súly
            if (parcseg) {
                // Renders as count/weight then price, for example "1/2KG 5000Ft".
                e.Graphics.DrawString(
                cimkeadatok.CsomagokSzama.ToString() + "/" +
                cimkeadatok.Sulyossag.ToString() + "KG " +
                cimkeadatok.CsomagOsszeg.ToString() + "Ft",
                LineInvoker.info, Brushes.Black, 250, 80);
            }
            // Service text chosen by the constructor's switch.
            e.Graphics.DrawString(cimkeadatok.SzolgaltatasMod, LineInvoker.info,
                Brushes.Black,
                250,
                100);

            // Prints the authorization code stored in UtanvetTipus.
            e.Graphics.DrawString("Ügymenet sz.: " + cimkeadatok.UtanvetTipus,
                LineInvoker.info,
                Brushes.Black,
                250,
                140);


            // Cimzett kirajzolása

            e.Graphics.DrawRectangle(Pens.Black, 240, 190, cimkeadatok.SzolgaltatasJellemzo.Length * 17, 35);

            // Drawn 10 units inside the frame that starts at (240,190) and is 35 high.
            e.Graphics.DrawString(cimkeadatok.SzolgaltatasJellemzo, LineInvoker.aKarakterek,
                Brushes.Black,
                250,
                195);

            // Recipient frame 330×140 at (240,225). Resetting rows to 17 with a height of 14 puts
            // the first recipient line at y 238, just inside the frame's top edge.
            e.Graphics.DrawRectangle(Pens.Black, 240, 225, 330, 140);
            rows = 17;
            fontheight = 14;

            e.Graphics.DrawString("Címzett: " + cimkeadatok.CimzettAdat.Nev,
                LineInvoker.cimzett,
                Brushes.Black,
                250,
                rows++ * fontheight);

            // For AddinList this is "ÜA: " followed by the destination location id.
            e.Graphics.DrawString(cimkeadatok.CimzettAdat.Azonosito,
                LineInvoker.I,
                Brushes.Black,
                250,
                rows++ * fontheight);

            // Full-address path: three more lines at rows 19, 20 and 21, which are y 266, 280 and
            // 294.
            if (!this.CimzettRejtett) {
                e.Graphics.DrawString(cimkeadatok.CimzettAdat.IRSZ + " " +
                cimkeadatok.CimzettAdat.Telepules,
                LineInvoker.norb,
                Brushes.Black,
                250,
                rows++ * fontheight);

                e.Graphics.DrawString(cimkeadatok.CimzettAdat.Cim + " " +
                cimkeadatok.CimzettAdat.Hazszam,
                LineInvoker.norb,
                Brushes.Black,
                250,
                rows++ * fontheight);

                e.Graphics.DrawString(cimkeadatok.CimzettAdat.Telefon,
                    LineInvoker.norb,
                    Brushes.Black,
                    250,
                    rows++ * fontheight);
            } else {
                // Hidden-address path: a single call. The text can span several lines, because
                // AddinList joins shop name and address with a newline, and the settlement follows
                // its last line while rows still advances by one.
                e.Graphics.DrawString(this.cimzettegyebadatok + " " +
                cimkeadatok.CimzettAdat.Telepules,
                LineInvoker.norb,
                Brushes.Black,
                250,
                rows++ * fontheight);
            }
            // Leaves one empty row before the description.
            rows++;

            // Leírás kiírása

            if (this.TartalomLeiras != "") {
                // Description text is wrapped inside a 300×60 rectangle, and text beyond that
                // rectangle is clipped.
                e.Graphics.DrawString(this.TartalomLeiras,
                LineInvoker.Tot,
                Brushes.Black,
                new RectangleF(250, rows++ * fontheight, 300, 60));
            }
        }

        /// <summary>
        /// The label name is built from the barcode. For example, barcode ABC123 gives "cimke:
        /// [ABC123".
        /// </summary>
        public override string CimkeNev() {
            return "cimke: [" + this.Vonalkod;
        }

    }

    /// <summary>
    /// Pickup-point label that reuses ActionScope's drawing.
    /// </summary>
    class AddinList : ActionScope {
        public AddinList(BelsaVia.PartnerPudoService.Parcel szervizeselem, BelsaVia.PartnerPudoService.ParcelResult csomagkod, LineSerializer cimkedata) : base(szervizeselem,csomagkod,cimkedata) {
            SzolgaltatasJellemzo = "Szolg.jell: " + csomagkod.DirectionNumber;
            // Shown as the recipient identifier line in the recipient box.
            CimzettAdat.Azonosito = "ÜA: " + szervizeselem.DestinationLocationId;
            // Turns off the cash-on-delivery amount and the count/weight/price line.
            parcseg = false;
            // The static list is shared by every instance and is fetched only while empty. If the
            // service returns no locations, the next construction fetches again.
            if (PudoTomb.Count <= 0) PudoTomb = BelsaVia.PartnerPudoService.PudoLocation.GetAllLocations();
            // The first location whose ShopID matches wins. With no match, PudoValtozo keeps the
            // empty object from its initializer.
            foreach (var item in PudoTomb) {
                if (szervizeselem.DestinationLocationId == item.ShopID) {
                    PudoValtozo = item;
                    break;
                }
            }
            // Shop name and address go on separate lines. They print in place of the street
            // address because CimzettRejtett is set to true next.
            CimzettEgyebAdatok = PudoValtozo.ShopName +  Environment.NewLine + PudoValtozo.Address;
            CimzettRejtett = true;
        }
        /// <summary>
        /// Location cache filled on first use and kept for the life of the process.
        /// </summary>
        private static List<BelsaVia.PartnerPudoService.PudoLocation> PudoTomb = new List<BelsaVia.PartnerPudoService.PudoLocation>();
        /// <summary>
        /// The matched pickup location, or an empty instance when nothing matched.
        /// </summary>
        private BelsaVia.PartnerPudoService.PudoLocation PudoValtozo = new BelsaVia.PartnerPudoService.PudoLocation();

        public override string SzallitasiMod {
            get { return "PUDO SZOLGÁLTATÁS"; }
        }
    }

    /// <summary>
    /// Label-generation window. Each action depends on which tab is selected, so tab order matters.
    /// </summary>
    class ServerInvoker : Form {
        private System.ComponentModel.IContainer components;
        private Button generalButton;
        private TextBox fileTextBox;
        private Button openButton;
        private Button selectButton;
        private TabPage xlsPage;
        private RadioButton fileRadioButton;
        private RadioButton selectedRadioButton;
        private TabPage dbPage;
        private TabPage storedPage;
        private RadioButton storeSelectedRadioButton;
        private RadioButton toDbRadioButton;
        private TabControl tabControl1;
        private TabPage generatePage;
        private RadioButton generateSelected;
        private RadioButton generateOpen;
        private TabPage pudoPage;
        private TabPage gridPage;
        private Label broiuscsaladbe;
        private Label label2;
        private Label label3;
        private CheckBox printZPLCheckButton;

        public ServerInvoker()
            : this(false) {
        }
        /// <summary>
        /// With internetkapcs set, the form opens on the stored-import tab with DB upload chosen,
        /// and shows the file picker at once. The tab is set first so that prevButton_Click sees
        /// index 1, not 0.
        /// </summary>
        public ServerInvoker(bool internetkapcs) {
            InitializeComponent();

            if (internetkapcs) {
                this.tabControl1.SelectedIndex = 1;
                this.toDbRadioButton.Checked = true;
                prevButton_Click(this, null);
            }

        }

        /// <summary>
        /// Disables the three action buttons while the stored-import page is shown and enables them
        /// on any other page.
        /// </summary>
        internal void InitButtons(object sender, EventArgs e) {
            bool enabled = tabControl1.SelectedTab != storedPage;
            generalButton.Enabled = enabled;
            selectButton.Enabled = enabled;
            openButton.Enabled = enabled;

        }

        /// <summary>
        /// SelectedIndex follows the order the pages are added to tabControl1 in
        /// InitializeComponent, so reordering those Add calls changes which action each tab runs.
        /// </summary>
        void generalButton_Click(object sender, EventArgs e) {
            switch (tabControl1.SelectedIndex) {
                // generate
                case 0: PcitureType.Generalas(generateOpen.Checked);
                    break;
                // stored
                case 1:
                    // If neither option is checked, an error is shown and nothing runs.
                    if (toDbRadioButton.Checked) {
                        PcitureType.dbToDMTX(EditorType.Masol);
                    } else if (storeSelectedRadioButton.Checked) {
                        PcitureType.dbToDMTX(EditorType.Tarolt);
                    } else {
                        BelsaVia.MainWindow.ShowErrorBox("Válassz minimum 1 opciót!");
                    }
                    break;
                // db
                case 2:
                    PcitureType.dbToDMTX(EditorType.Adatbazis);
                    break;
                // xls
                case 3:
                    PcitureType.dbToDMTX(EditorType.Xls);
                    break;
                // pudo
                case 4:
                    PcitureType.dbToDMTX(EditorType.Pudo);
                    break;
                // gridpage
                case 5:
                    PcitureType.dbToDMTX(EditorType.Grid);
                    break;
            }
        }

        void bezarButton_Click(object sender, EventArgs e) {
            Close();
        }

        void openButton_Click(object sender, EventArgs e) {
            // The text box is disabled for typing, so the path can only come from
            // prevButton_Click; before browsing it is empty and an error box is shown.
            if (fileTextBox.Text == string.Empty) {
                BelsaVia.MainWindow.ShowErrorBox("");
                return;
            }
            try {
                switch (tabControl1.SelectedIndex) {
                    // generate
                    case 0:
                        // On the generate tab, a path with no extension and "Kiválasztandó fájl"
                        // selected goes to pdf_it. Every other path goes to Megnyitas, with the
                        // layout taken from the radio button.
                        FileInfo fileInfo = new FileInfo(fileTextBox.Text);
                        if (fileInfo.Extension == "" && generateOpen.Checked) {
                            PcitureType.pdf_it(fileTextBox.Text);
                            break;
                        }
                        PcitureType.Megnyitas(fileTextBox.Text, generateOpen.Checked ? PcitureType.FormLayout.Kivalasztott : PcitureType.FormLayout.Megnyitott);
                        break;
                    // stored
                    case 1:
                        if (toDbRadioButton.Checked) {
                            PcitureType.DbFeltoltes(fileTextBox.Text);
                        } else if (storeSelectedRadioButton.Checked) {
                            PcitureType.OpenStatus_Filter(fileTextBox.Text, printZPLCheckButton.Checked);
                        } else {
                            BelsaVia.MainWindow.ShowErrorBox("Válassz minimum 1 opciót!");
                        }
                        break;
                    // db
                    case 2:
                        PcitureType.Openiratok(fileTextBox.Text, false);
                        break;
                    // xls
                    case 3:
                        PcitureType.xlsToDMTX(fileTextBox.Text, selectedRadioButton.Checked);
                        break;
                    // pudo
                    case 4:
                        PcitureType.OpenStatus_Filter(fileTextBox.Text);
                        break;
                    // gridpage
                    case 5:
                        PcitureType.Openiratok(fileTextBox.Text);
                        break;
                }
            } catch (BelsaVia.ArtException ex) {
                BelsaVia.MainWindow.ShowErrorBox("Hiba OpenFileDialog nyitasa: " + ex.Message);
            }
        }

        void prevButton_Click(object sender, EventArgs e) {
            // The filter flag is true only on the generate tab. A null result means the dialog
            // gave no file, and the current path is kept.
            string file = PcitureType.getOpenFileDialog_Filter(this.tabControl1.SelectedIndex == 0);
            if (file == null) return;
            this.fileTextBox.Text = file;
        }

        private void printZPLCheckButton_CheckedChanged(object sender, EventArgs e) {
            // A chained assignment copies the radio state into Checked, then the same value into
            // Enabled. The checkbox is therefore both checked and enabled exactly while
            // "Megnyitott fájl" is selected, and both radio buttons trigger this handler.
            this.printZPLCheckButton.Enabled = this.printZPLCheckButton.Checked = this.storeSelectedRadioButton.Checked;
        }

        /// <summary>
        /// Releases designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout. The order of the tabControl1.Controls.Add calls fixes the tab indexes
        /// used by both click handlers, and AcceptButton makes Enter run openButton_Click.
        /// </summary>
        private void InitializeComponent() {
            this.generalButton = new System.Windows.Forms.Button();
            this.fileTextBox = new System.Windows.Forms.TextBox();
            this.openButton = new System.Windows.Forms.Button();
            this.selectButton = new System.Windows.Forms.Button();
            this.xlsPage = new System.Windows.Forms.TabPage();
            this.fileRadioButton = new System.Windows.Forms.RadioButton();
            this.selectedRadioButton = new System.Windows.Forms.RadioButton();
            this.dbPage = new System.Windows.Forms.TabPage();
            this.broiuscsaladbe = new System.Windows.Forms.Label();
            this.storedPage = new System.Windows.Forms.TabPage();
            this.printZPLCheckButton = new System.Windows.Forms.CheckBox();
            this.storeSelectedRadioButton = new System.Windows.Forms.RadioButton();
            this.toDbRadioButton = new System.Windows.Forms.RadioButton();
            this.generatePage = new System.Windows.Forms.TabPage();
            this.generateSelected = new System.Windows.Forms.RadioButton();
            this.generateOpen = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pudoPage = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.gridPage = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.xlsPage.SuspendLayout();
            this.dbPage.SuspendLayout();
            this.storedPage.SuspendLayout();
            this.generatePage.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pudoPage.SuspendLayout();
            this.gridPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // generalButton
            // 
            this.generalButton.Location = new System.Drawing.Point(12, 169);
            this.generalButton.Name = "generalButton";
            this.generalButton.Size = new System.Drawing.Size(108, 35);
            this.generalButton.TabIndex = 4;
            this.generalButton.Text = "Generálás";
            this.generalButton.UseVisualStyleBackColor = true;
            this.generalButton.Click += new System.EventHandler(this.generalButton_Click);
            // 
            // fileTextBox
            // 
            this.fileTextBox.Enabled = false;
            this.fileTextBox.Location = new System.Drawing.Point(126, 129);
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.Size = new System.Drawing.Size(345, 20);
            this.fileTextBox.TabIndex = 151;
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(477, 128);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(75, 35);
            this.openButton.TabIndex = 5;
            this.openButton.Text = "Megnyitás";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // selectButton
            // 
            this.selectButton.Location = new System.Drawing.Point(12, 128);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(108, 35);
            this.selectButton.TabIndex = 3;
            this.selectButton.Text = "Tallózás";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // xlsPage
            // 
            this.xlsPage.Controls.Add(this.fileRadioButton);
            this.xlsPage.Controls.Add(this.selectedRadioButton);
            this.xlsPage.Location = new System.Drawing.Point(4, 22);
            this.xlsPage.Name = "xlsPage";
            this.xlsPage.Padding = new System.Windows.Forms.Padding(3);
            this.xlsPage.Size = new System.Drawing.Size(536, 57);
            this.xlsPage.TabIndex = 3;
            this.xlsPage.Text = "xls-ből";
            this.xlsPage.UseVisualStyleBackColor = true;
            // 
            // fileRadioButton
            // 
            this.fileRadioButton.AutoSize = true;
            this.fileRadioButton.Location = new System.Drawing.Point(6, 29);
            this.fileRadioButton.Name = "fileRadioButton";
            this.fileRadioButton.Size = new System.Drawing.Size(100, 17);
            this.fileRadioButton.TabIndex = 1;
            this.fileRadioButton.Text = "Megnyitott fájl";
            this.fileRadioButton.UseVisualStyleBackColor = true;
            // 
            // selectedRadioButton
            // 
            this.selectedRadioButton.AutoSize = true;
            this.selectedRadioButton.Checked = true;
            this.selectedRadioButton.Location = new System.Drawing.Point(6, 6);
            this.selectedRadioButton.Name = "selectedRadioButton";
            this.selectedRadioButton.Size = new System.Drawing.Size(109, 17);
            this.selectedRadioButton.TabIndex = 0;
            this.selectedRadioButton.TabStop = true;
            this.selectedRadioButton.Text = "Kiválasztott fájl";
            this.selectedRadioButton.UseVisualStyleBackColor = true;
            // 
            // dbPage
            // 
            this.dbPage.Controls.Add(this.broiuscsaladbe);
            this.dbPage.Location = new System.Drawing.Point(4, 22);
            this.dbPage.Name = "dbPage";
            this.dbPage.Padding = new System.Windows.Forms.Padding(3);
            this.dbPage.Size = new System.Drawing.Size(536, 57);
            this.dbPage.TabIndex = 2;
            this.dbPage.Text = "Adatbázisból";
            this.dbPage.UseVisualStyleBackColor = true;
            // 
            // broiuscsaladbe
            // 
            this.broiuscsaladbe.AutoSize = true;
            this.broiuscsaladbe.Location = new System.Drawing.Point(124, 22);
            this.broiuscsaladbe.Name = "broiuscsaladbe";
            this.broiuscsaladbe.Size = new System.Drawing.Size(289, 13);
            this.broiuscsaladbe.TabIndex = 3;
            this.broiuscsaladbe.Text = "Nincs még generált böngészőt nem tud megjeleníteni!";
            // 
            // storedPage
            // 
            this.storedPage.Controls.Add(this.printZPLCheckButton);
            this.storedPage.Controls.Add(this.storeSelectedRadioButton);
            this.storedPage.Controls.Add(this.toDbRadioButton);
            this.storedPage.Location = new System.Drawing.Point(4, 22);
            this.storedPage.Name = "storedPage";
            this.storedPage.Padding = new System.Windows.Forms.Padding(3);
            this.storedPage.Size = new System.Drawing.Size(536, 84);
            this.storedPage.TabIndex = 1;
            this.storedPage.Text = "Kész (xls) importból";
            this.storedPage.UseVisualStyleBackColor = true;
            // 
            // printZPLCheckButton
            // 
            this.printZPLCheckButton.AutoSize = true;
            this.printZPLCheckButton.Enabled = false;
            this.printZPLCheckButton.Location = new System.Drawing.Point(137, 30);
            this.printZPLCheckButton.Name = "printZPLCheckButton";
            this.printZPLCheckButton.Size = new System.Drawing.Size(257, 17);
            this.printZPLCheckButton.TabIndex = 5;
            this.printZPLCheckButton.Text = "zpl kód nyomtatása (\"GENERÁLÁS\" gomb helyett)";
            this.printZPLCheckButton.UseVisualStyleBackColor = true;
            // 
            // storeSelectedRadioButton
            // 
            this.storeSelectedRadioButton.AutoSize = true;
            this.storeSelectedRadioButton.Location = new System.Drawing.Point(6, 29);
            this.storeSelectedRadioButton.Name = "storeSelectedRadioButton";
            this.storeSelectedRadioButton.Size = new System.Drawing.Size(96, 17);
            this.storeSelectedRadioButton.TabIndex = 4;
            this.storeSelectedRadioButton.Text = "Megnyitott fájl";
            this.storeSelectedRadioButton.UseVisualStyleBackColor = true;
            this.storeSelectedRadioButton.CheckedChanged += new System.EventHandler(this.printZPLCheckButton_CheckedChanged);
            // 
            // toDbRadioButton
            // 
            this.toDbRadioButton.AutoSize = true;
            this.toDbRadioButton.Checked = true;
            this.toDbRadioButton.Location = new System.Drawing.Point(6, 6);
            this.toDbRadioButton.Name = "toDbRadioButton";
            this.toDbRadioButton.Size = new System.Drawing.Size(118, 17);
            this.toDbRadioButton.TabIndex = 3;
            this.toDbRadioButton.TabStop = true;
            this.toDbRadioButton.Text = "(TESZT) DB feltöltés";
            this.toDbRadioButton.UseVisualStyleBackColor = true;
            this.toDbRadioButton.CheckedChanged += new System.EventHandler(this.printZPLCheckButton_CheckedChanged);
            // 
            // generatePage
            // 
            this.generatePage.Controls.Add(this.generateSelected);
            this.generatePage.Controls.Add(this.generateOpen);
            this.generatePage.Location = new System.Drawing.Point(4, 22);
            this.generatePage.Name = "generatePage";
            this.generatePage.Padding = new System.Windows.Forms.Padding(3);
            this.generatePage.Size = new System.Drawing.Size(536, 84);
            this.generatePage.TabIndex = 0;
            this.generatePage.Text = "Generálás Datamatrixból";
            this.generatePage.UseVisualStyleBackColor = true;
            // 
            // generateSelected
            // 
            this.generateSelected.AutoSize = true;
            this.generateSelected.Location = new System.Drawing.Point(6, 29);
            this.generateSelected.Name = "generateSelected";
            this.generateSelected.Size = new System.Drawing.Size(147, 17);
            this.generateSelected.TabIndex = 1;
            this.generateSelected.TabStop = true;
            this.generateSelected.Text = "Megnyitott fájl";
            this.generateSelected.UseVisualStyleBackColor = true;
            // 
            // generateOpen
            // 
            this.generateOpen.AutoSize = true;
            this.generateOpen.Checked = true;
            this.generateOpen.Location = new System.Drawing.Point(6, 6);
            this.generateOpen.Name = "generateOpen";
            this.generateOpen.Size = new System.Drawing.Size(148, 17);
            this.generateOpen.TabIndex = 0;
            this.generateOpen.TabStop = true;
            this.generateOpen.Text = "Kiválasztandó fájl";
            this.generateOpen.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.generatePage);
            this.tabControl1.Controls.Add(this.storedPage);
            this.tabControl1.Controls.Add(this.dbPage);
            this.tabControl1.Controls.Add(this.xlsPage);
            this.tabControl1.Controls.Add(this.pudoPage);
            this.tabControl1.Controls.Add(this.gridPage);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(544, 110);
            this.tabControl1.TabIndex = 152;
            // 
            // pudoPage
            // 
            this.pudoPage.Controls.Add(this.label3);
            this.pudoPage.Location = new System.Drawing.Point(4, 22);
            this.pudoPage.Name = "pudoPage";
            this.pudoPage.Padding = new System.Windows.Forms.Padding(3);
            this.pudoPage.Size = new System.Drawing.Size(536, 57);
            this.pudoPage.TabIndex = 4;
            this.pudoPage.Text = "PUDO-ból (timer nélkül)";
            this.pudoPage.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(124, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(289, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Nincs még generált böngészőt nem tud megjeleníteni!";
            // 
            // gridPage
            // 
            this.gridPage.Controls.Add(this.label2);
            this.gridPage.Location = new System.Drawing.Point(4, 22);
            this.gridPage.Name = "gridPage";
            this.gridPage.Padding = new System.Windows.Forms.Padding(3);
            this.gridPage.Size = new System.Drawing.Size(536, 57);
            this.gridPage.TabIndex = 5;
            this.gridPage.Text = "PUDO-ból (gombok nélkül)";
            this.gridPage.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(124, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(289, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Nincs még generált böngészőt nem tud megjeleníteni!";
            // 
            // barcodeGenerator
            // 
            this.AcceptButton = this.openButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 588);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.generalButton);
            this.Controls.Add(this.fileTextBox);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.selectButton);
            this.Name = "barcodeGenerator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Címke generálás";
            this.xlsPage.ResumeLayout(false);
            this.xlsPage.PerformLayout();
            this.dbPage.ResumeLayout(false);
            this.dbPage.PerformLayout();
            this.storedPage.ResumeLayout(false);
            this.storedPage.PerformLayout();
            this.generatePage.ResumeLayout(false);
            this.generatePage.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.pudoPage.ResumeLayout(false);
            this.pudoPage.PerformLayout();
            this.gridPage.ResumeLayout(false);
            this.gridPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
