using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Ablakok.ujSzamla;

namespace ElveRo
{
    /// <summary>
    /// Most controls are protected, and EditForm, QuoteNode, UpdateMenuItem and ChangeDatabase are
    /// virtual, so a derived dialog can replace the partner, reset, payment and OK steps while
    /// keeping this wiring.
    /// </summary>
    internal class ComponentInfo : Form
    {
        /// <summary>
        /// Set once in the typed constructor. It decides whether transfer is offered or
        /// preselected, whether the product sample locks apply, and which checks the OK handler
        /// runs.
        /// </summary>
        internal readonly Szamlatipus invoiceType;
        /// <summary>
        /// Replaced, not appended, by the lists the item dialog returns after a reservation
        /// takeover.
        /// </summary>
        internal List<SzamlaTetel> orderItems = new List<SzamlaTetel>();
        /// <summary>
        /// Filled from the discount type dialog. Only entries the user ticked are added.
        /// </summary>
        internal readonly List<DiskSettings> selectedDiscountTypes = new List<DiskSettings>();
        /// <summary>
        /// Replaced together with orderItems from the same item dialog.
        /// </summary>
        internal List<SzamlaTetel> otherOrderItems = new List<SzamlaTetel>();
        /// <summary>
        /// Filled from the same discount type dialog, but from its second dictionary.
        /// </summary>
        internal readonly List<DiskSettings> selectedExtraDiscountTypes = new List<DiskSettings>();
        /// <summary>
        /// Copied from the invoice number box on every text change, so it always matches the box's
        /// last edit.
        /// </summary>
        internal string invoiceNumber;

        /// <summary>
        /// Maps each filter check box to the column expression the partner grid filters on, in the
        /// same way as textBoxFilters.
        /// </summary>
        private readonly Dictionary<CheckBox, string> checkBoxFilters;
        /// <summary>
        /// Loaded once in the constructor. The currency combo and the symbol lookup read this same
        /// list, so the Penznem objects edited through the exchange rate box are the ones shown in
        /// the combo.
        /// </summary>
        private readonly List<Penznem> currencies;
        private readonly Dictionary<TextBox, string> textBoxFilters;
        private readonly Timer closeTimer;

        /// <summary>
        /// The three date fields are seeded from the pickers in the constructor and then updated by
        /// each picker's ValueChanged handler.
        /// </summary>
        internal DateTime dueDate;
        internal FizetesiMod paymentMethod;
        internal DateTime issueDate;
        internal string[] extraTexts = new string[4];
        internal SzamlaNyelv invoiceLanguage;
        internal string note = "";
        internal Partner partner;
        /// <summary>
        /// Wraps the partner grid, exposed as r_. Row selection, the search and the refresh after a
        /// price change all go through it.
        /// </summary>
        protected readonly BitmapStack partnerGrid;
        internal Penznem currency;
        /// <summary>
        /// Copied from the item dialog's akd after a reservation takeover.
        /// </summary>
        internal int orderSelection;
        internal DateTime fulfillmentDate;
        /// <summary>
        /// Stays null until the advance invoice dialog returns OK.
        /// </summary>
        internal List<AbsztraktSzamla> selectedAdvanceInvoices;

        /// <summary>
        /// Shared between the turnover query, the invoices button and the invoice item viewer.
        /// Whichever of the first two ran last decides which invoices the item viewer shows.
        /// </summary>
        private List<AbsztraktSzamla> partnerInvoices;

        private IContainer components;
        private Label partnerNameLabel;
        private Label nameSearchLabel;
        private TextBox nameSearchTextBox;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn zipColumn;
        private DataGridViewTextBoxColumn cityColumn;
        private DataGridViewTextBoxColumn streetColumn;
        private DataGridViewTextBoxColumn column6;
        private DataGridViewTextBoxColumn column7;
        private DataGridViewTextBoxColumn column8;
        private DataGridViewTextBoxColumn column9;
        private DataGridViewTextBoxColumn column10;
        private DataGridViewTextBoxColumn column11;
        private Label streetLabel;
        private Label zipLabel;
        private Label cityLabel;
        private TextBox streetTextBox;
        private TextBox cityTextBox;
        private TextBox zipTextBox;
        protected Button okButton;
        protected DateTimePicker issueDatePicker;
        protected ComboBox paymentMethodComboBox;
        protected DateTimePicker dueDatePicker;
        protected DateTimePicker fulfillmentDatePicker;
        protected TextBox paymentDaysTextBox;
        protected ComboBox currencyComboBox;
        protected TextBox partnerNameTextBox;
        protected Button selectPartnerButton;
        protected Button resetButton;
        protected GroupBox partnerGroupBox;
        protected GroupBox invoiceDataGroupBox;
        protected Button cancelButton;
        protected Button newPartnerButton;
        protected Label dueDateLabel;
        protected Label daysLabel;
        protected Label currencyLabel;
        protected Label paymentMethodLabel;
        protected Label fulfillmentDateLabel;
        protected Label invoiceNumberLabel;
        private Label warningLabel;
        private Button partnerPricesButton;
        protected Label languageLabel;
        protected ComboBox languageComboBox;
        private Label partnerGroupLabel;
        private ComboBox partnerGroupComboBox;
        private Panel gridPanel;
        private Panel searchPanel;
        private Panel topPanel;
        protected CheckBox discountCheckBox;
        protected TextBox invoiceNumberTextBox;
        protected TextBox exchangeRateTextBox;
        protected Button searchButton;
        private Label discountInfoLabel;
        private Button discountInfoButton;
        protected Panel bottomPanel;
        private Button invoiceItemsButton;
        private Button invoicesButton;
        protected Label turnoverLabel;
        protected Label turnoverCaptionLabel;
        protected Label issueDateLabel;
        private Label shopLabel;
        /// <summary>
        /// Bound in the typed constructor to a list shown by Nev with Azonosito as value, and
        /// preselected to the main window's AlapUzlet.
        /// </summary>
        public ComboBox aqh;
        private Label warehouseLabel;
        /// <summary>
        /// Bound in the typed constructor to the filtered warehouse list, with the main window's
        /// Raktar preselected.
        /// </summary>
        public ComboBox aqi;

        /// <summary>
        /// Only builds the controls. No lookup data is loaded and partnerGrid and currencies stay
        /// null, so the handlers that use them need the typed constructor.
        /// </summary>
        public ComponentInfo()
        {
            InitializeComponent();
        }
        
        public ComponentInfo(Szamlatipus type)
        {
            try
            {
                // When eye() returns false, the dialog closes itself as soon as it is shown, with
                // DialogResult.Ignore. The Closing handler is attached in every case, and any
                // exception here is swallowed so the form still gets built.
                if (!BelsaVia.MainWindow.ChangeDatabase.eye())
                    Shown += NavigateMethod;
                Closing += DetachResource;
            }
            catch
            { }
            InitializeComponent();
            
            // Wrapping the list in a BindingSource lets the combo read display and value members
            // from its items.
            aqh.DataSource = new BindingSource(Adattar.ChangeDatabase, null);
            aqh.DisplayMember = "Nev";
            aqh.ValueMember = "Azonosito";
            // If the default shop is not found, FindString gives -1 and no shop is selected.
            aqh.SelectedIndex = aqh.FindString(BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase.AlapUzlet.ToString());

            RaktarSzuro raktarSzuro = new RaktarSzuro();
            raktarSzuro.Bizomanyisat = type != Szamlatipus.szamla; //Ha eladás bizományi raktárak nem szerepeljenek
            // Virtual warehouses are left out for every document type.
            raktarSzuro.Virtualisat = false;
            aqi.DataSource = new BindingSource(Adattar.ChangeDatabase(raktarSzuro), null);
            // FindString returns -1 when the default warehouse is not in the filtered list, and
            // the first warehouse is then used. Calling it a second time gives the same index.
            aqi.SelectedIndex = aqi.FindString(BelsaVia.MainWindow.ChangeDatabase.Raktar.ToString()) == -1 ? 0 : aqi.FindString(BelsaVia.MainWindow.ChangeDatabase.Raktar.ToString());

            try
            {
                invoiceType = type;
                // The default group goes in first, so index 0 selected below always means no group
                // restriction.
                partnerGroupComboBox.Items.Add("Alapértelmezés");
                foreach (PartnerCsoport csoport in Adattar.eql())
                {
                    partnerGroupComboBox.Items.Add(csoport.Nev);
                }
                partnerGroupComboBox.SelectedIndex = 0;
                // Built in this order because the grid constructor below reads both dictionaries.
                textBoxFilters = new Dictionary<TextBox, string>();
                textBoxFilters.Add(nameSearchTextBox, "Kedveg.Nev;");
                textBoxFilters.Add(zipTextBox, "Kedveg.Irszam;");
                textBoxFilters.Add(cityTextBox, "Kedveg.Varos;");
                textBoxFilters.Add(streetTextBox, "Kedveg.Utca;");
                checkBoxFilters = new Dictionary<CheckBox, string>();
                checkBoxFilters.Add(discountCheckBox, "Kedvtet.Szazalele;");
                // The partner grid reads its filter columns from these dictionaries. Each text box
                // and check box is mapped to the column expression it filters, so every new search
                // field needs an entry here.
                partnerGrid = new BitmapStack(this, new Point(9, 72), new Size(846, 209), textBoxFilters, checkBoxFilters, partnerGroupComboBox, warningLabel, null, false, false);
                // Added to the group box here and reparented into gridPanel further down, where it
                // is docked to fill the panel.
                partnerGroupBox.Controls.Add(partnerGrid.r_);
                // Hidden, so a row is picked by double-click or Enter on the grid.
                selectPartnerButton.Visible = false;
                currencies = Adattar.eqm();
                // Fills the currency combo from the list kept in the currencies field.
                BitmapEventArgs.ChangeDatabase<Penznem>(currencyComboBox, currencies);
                List<SzamlaNyelv> languages = Adattar.eqn();
                // A document cannot be built without an invoice language. Close() only queues the
                // close, so the rest of the constructor still runs.
                if (languages.Count <= 0)
                {
                    BelsaVia.MainWindow.eya("Nincsen rögzített számla nyelv!");
                    Close();
                }
                BitmapEventArgs.ChangeDatabase<SzamlaNyelv>(languageComboBox, languages);
                // The ValueChanged handlers only fire on a change, so the fields must be seeded
                // from the pickers' initial values here.
                issueDate = issueDatePicker.Value;
                fulfillmentDate = fulfillmentDatePicker.Value;
                dueDate = dueDatePicker.Value;
                partnerGrid.r_.Parent = gridPanel;
                partnerGrid.r_.Dock = DockStyle.Fill;
                // Binds to the DataGridViewCellEventArgs overload, which runs the same selection
                // as the select button.
                partnerGrid.r_.CellDoubleClick += PrintNetwork;
                partnerGrid.r_.TabIndex = 2;
                // Binds to the KeyEventArgs overload, which acts only on Enter.
                partnerGrid.r_.KeyDown += PrintNetwork;
                // The list starts without bank transfer. Transfer is added later only for a
                // partner allowed to pay that way, and QuoteNode removes it again.
                PrintNetwork(paymentMethodComboBox, false);
                // The invoice number box is hidden in this dialog, but CheckVector and the return
                // check still read its text.
                invoiceNumberLabel.Visible = false;
                invoiceNumberTextBox.Visible = false;
                dueDatePicker.Enabled = false;
                Text = "Új partner rendelése";
                // The new partner button depends on the PartnerFelvetele permission. QuoteNode,
                // called below, sets it enabled again regardless.
                newPartnerButton.Enabled = OutlineSerializer.ChangeDatabase(JogosultsagAltalanos.PartnerFelvetele);
                nameSearchTextBox.Select();
                // Puts the dialog into search mode: search fields are enabled and the invoice
                // fields are locked until a partner is chosen.
                QuoteNode(this, null);
            }
            catch
            {}
        }

        internal string InvoiceNumberText
        {
            get { return invoiceNumberTextBox.Text; }
        }

        /// <summary>
        /// Shows or hides the turnover caption, the value and both invoice buttons as one group.
        /// </summary>
        internal void PrintNetwork(bool visible)
        {
            invoicesButton.Visible = visible;
            turnoverCaptionLabel.Visible = visible;
            turnoverLabel.Visible = visible;
            invoiceItemsButton.Visible = visible;
        }

        /// <summary>
        /// Takes the first partner returned by a default partner filter and confirms the dialog
        /// with cash payment. For a sales invoice the order and advance takeover runs first. An
        /// empty result throws inside the try, and the dialog then stays open.
        /// </summary>
        private void PrintNetwork(object sender, EventArgs e)
        {
            try
            {
                partner = Adattar.ChangeDatabase(new PartnerSzuro(), false)[0];
                // EditForm may preselect transfer for the partner. Setting cash on the next line
                // overrides that choice.
                EditForm(partner);
                paymentMethodComboBox.SelectedItem = FizetesiMod.Keszpenz;
                if (invoiceType == Szamlatipus.szamla)
                    PublishWindow();
                closeTimer.Stop();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            { }
        }

        /// <summary>
        /// Runs the same selection as the select button, from the grid's current row.
        /// </summary>
        private void PrintNetwork(Partner selectedPartner)
        {
            PublishWindow(this, new EventArgs());
        }

        /// <summary>
        /// Enter on the partner grid selects the current row and moves focus to the payment method.
        /// </summary>
        private void PrintNetwork(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                PublishWindow(this, new EventArgs());
                paymentMethodComboBox.Select();
            }
        }

        /// <summary>
        /// Fills the combo with every payment method except Nincs. Transfer is left out unless
        /// withTransfer is true. The first method listed is then selected, so the enum must keep at
        /// least one other value.
        /// </summary>
        internal static void PrintNetwork(ComboBox comboBox, bool withTransfer)
        {
            // Enum.GetValues lists the values in ascending numeric order, so the combo follows the
            // enum's numeric order.
            foreach (FizetesiMod fizetesiMod in Enum.GetValues(typeof(FizetesiMod)))
            {
                if (fizetesiMod == FizetesiMod.Nincs)
                    continue;
                if (fizetesiMod == FizetesiMod.Atutalas && withTransfer == false)
                    continue;
                comboBox.Items.Add(fizetesiMod);
            }
            // Raises SelectedIndexChanged, so UpdateMenuItem runs for the first listed method.
            comboBox.SelectedIndex = 0;
        }

        private void PrintNetwork(object sender, DataGridViewCellEventArgs e)
        {
            PublishWindow(this, new EventArgs());
        }

        /// <summary>
        /// Cancel button handler. The Cancel result makes the Closing handler notify the main
        /// window.
        /// </summary>
        private void DetachResource(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void PublishWindow(object sender, EventArgs e)
        {
            // Both buttons are disabled even when no row is selected. Only QuoteNode enables them
            // again.
            newPartnerButton.Enabled = false;
            partnerPricesButton.Enabled = false;
            Partner selectedPartner = PrintNetwork();
            if (selectedPartner != null)
                EditForm(selectedPartner);
        }

        /// <summary>
        /// Returns null when no grid row is selected. A hit is also stored in the partner field as
        /// a side effect.
        /// </summary>
        private Partner PrintNetwork()
        {
            // MainWindow.ChangeDatabase returns the selected row index, and -1 when there is none.
            int selectedRowIndex = BelsaVia.MainWindow.ChangeDatabase(partnerGrid.r_);
            if (selectedRowIndex != -1)
                return partner = (Partner)partnerGrid.r_.Rows[selectedRowIndex].DataBoundItem;
            return null;
        }

        /// <summary>
        /// Switches the form from partner search to invoice data. The order matters: the controls
        /// are unlocked first, then currency and payment method are set from the partner, then the
        /// overdue check and the turnover refresh run.
        /// </summary>
        protected virtual void EditForm(Partner selectedPartner)
        {
            partner = selectedPartner;
            // Runs before transfer is added, so the due date lock here follows the method already
            // selected, for example cash from the reset. Selecting transfer later fires
            // UpdateMenuItem, which unlocks the due date and loads the partner's transfer days.
            DetachResource();
            // The price category list is read again on every partner selection.
            List<Arkategoria> arkul = Adattar.eqr();
            // Arkategoria is a 1-based index into the price category list, and 0 or less means
            // forint. For example, Arkategoria 2 uses the currency symbol of arkul[1].
            currencyComboBox.SelectedIndex = currencyComboBox.FindStringExact(selectedPartner.Arkategoria <= 0 ? "Ft" : arkul[selectedPartner.Arkategoria - 1].Penznem.Jel);
            partnerNameTextBox.Text = selectedPartner.Partnernev;
            // Product samples never get bank transfer. For szamlatomboseladas the option is added
            // but not preselected.
            if (selectedPartner.AtutalassalFizethet && invoiceType != Szamlatipus.termekminta)
            {
                // Appended after the base methods, which keeps index 0 for QuoteNode.
                paymentMethodComboBox.Items.Add(FizetesiMod.Atutalas);
                if (invoiceType != Szamlatipus.szamlatomboseladas)
                {
                    paymentMethodComboBox.SelectedItem = FizetesiMod.Atutalas;
                }
            }
            // The grid stays locked so the selection cannot change until QuoteNode resets the
            // dialog.
            partnerGrid.r_.Enabled = false;
            fulfillmentDatePicker.Select();
            WarnIfOverdueInvoices();
            DetachResource(selectedPartner);
        }

        /// <summary>
        /// If evf throws, the turnover shown stays 0. The trailing " -" is part of the displayed
        /// text.
        /// </summary>
        private void DetachResource(Partner selectedPartner)
        {
            // Shown as 0 when the query fails.
            int alap = 0;
            try
            {
                alap = Adattar.evf(selectedPartner);
            }
            catch
            {
            }
            // LineInvoker.EditForm gives the format string for the forint's number of decimals.
            turnoverLabel.Text = string.Format(LineInvoker.EditForm(Penznem.Forint.Tizedesjegy), alap) + " -";
            invoicesButton.Enabled = true;
            invoiceItemsButton.Enabled = true;
        }

        /// <summary>
        /// Adds up the TeljesOsszeg of the customer's cash documents of the listed types, issued
        /// from the first day of the current month. For example, invoices of 12000 and 3500 issued
        /// this month show 15500. The fetched list is kept for the invoice item viewer.
        /// </summary>
        private void PublishWindow(Partner customer)
        {
            // Only the listed document types count toward the monthly cash turnover.
            SzamlaSzuro szamlaSzuro = new SzamlaSzuro();
            szamlaSzuro.Tipusok = new List<Szamlatipus>();
            szamlaSzuro.Tipusok.Add(Szamlatipus.szamla);
            szamlaSzuro.Tipusok.Add(Szamlatipus.helyesbitoszamla);
            szamlaSzuro.Tipusok.Add(Szamlatipus.sztornoszamla);
            szamlaSzuro.Tipusok.Add(Szamlatipus.visszaru);
            szamlaSzuro.Tipusok.Add(Szamlatipus.gyujtoszamla);
            szamlaSzuro.Tipusok.Add(Szamlatipus.pozitivsztornoszamla);
            szamlaSzuro.FizetesiMod = FizetesiMod.Keszpenz;
            szamlaSzuro.Vevo = customer;
            // Uses local time. On 17 May, for example, the filter starts at 1 May 00:00.
            szamlaSzuro.KeltTol = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // The fetched list replaces partnerInvoices, so the item viewer then shows these
            // invoices.
            partnerInvoices = szamlaSzuro.getSzamlakTargyho(true);
            double total = 0d;
            partnerInvoices.ForEach(delegate (AbsztraktSzamla szamla) { total += szamla.TeljesOsszeg; });
            turnoverLabel.Text = string.Format(LineInvoker.EditForm(Penznem.Forint.Tizedesjegy), total);
            invoicesButton.Enabled = true;
            invoiceItemsButton.Enabled = true;
        }
        
        /// <summary>
        /// Only shows a warning. The partner stays selected either way.
        /// </summary>
        private void WarnIfOverdueInvoices()
        {
            // The check uses the partner stored in the field, so EditForm must set partner before
            // calling this.
            if (Adattar.vanLejartSzamlaja(partner.Azonosito))
            {
                BelsaVia.MainWindow.eya("Figyelmeztetés: a partner rendelkezik lejárt esedékességű számlával!");
            }
        }

        /// <summary>
        /// Locks the search fields and unlocks the invoice fields. The due date stays fixed for
        /// cash and card only while the payment combo is visible; a hidden combo always leaves the
        /// due date editable.
        /// </summary>
        private void DetachResource()
        {
            paymentDaysTextBox.Enabled = true;
            // The issue date stays locked in both modes. Only Ctrl+Shift+K unlocks it.
            issueDatePicker.Enabled = false;
            fulfillmentDatePicker.Enabled = true;
            selectPartnerButton.Enabled = false;
            cityTextBox.Enabled = false;
            nameSearchTextBox.Enabled = false;
            streetTextBox.Enabled = false;
            zipTextBox.Enabled = false;
            paymentMethodComboBox.Enabled = true;
            currencyComboBox.Enabled = true;
            okButton.Enabled = true;
            languageComboBox.Enabled = true;
            searchButton.Enabled = false;
            partnerGroupComboBox.Enabled = false;
            // Reads the method already selected. When the partner's transfer is chosen later,
            // UpdateMenuItem recomputes the due date lock.
            FizetesiMod selectedMethod = (FizetesiMod)paymentMethodComboBox.SelectedItem;
            if ((selectedMethod == FizetesiMod.Keszpenz || selectedMethod == FizetesiMod.Bankkartya)
                    && paymentMethodComboBox.Visible)
            {
                dueDatePicker.Enabled = false;
            }
            else
                dueDatePicker.Enabled = true;
            // Product samples keep the fulfillment date, payment days and payment method fixed.
            if (invoiceType == Szamlatipus.termekminta)
            {
                fulfillmentDatePicker.Enabled = false;
                paymentDaysTextBox.Enabled = false;
                paymentMethodComboBox.Enabled = false;
            }
            // Focus goes to OK, so Enter confirms once the fields are complete.
            okButton.Focus();
        }

        /// <summary>
        /// Resets the dialog for a new partner search. Index 0 is selected before transfer is
        /// removed. Transfer is always appended after the base methods, so index 0 is never the
        /// removed item.
        /// </summary>
        virtual protected void QuoteNode(object sender, EventArgs e)
        {
            // Clears the shown name but not the partner field, so UpdateMenuItem still sees the
            // previous partner until a new one is chosen.
            partnerNameTextBox.Text = "";
            paymentDaysTextBox.Enabled = false;
            dueDatePicker.Enabled = false;
            issueDatePicker.Enabled = false;
            fulfillmentDatePicker.Enabled = false;
            okButton.Enabled = false;
            selectPartnerButton.Enabled = true;
            cityTextBox.Enabled = true;
            nameSearchTextBox.Enabled = true;
            streetTextBox.Enabled = true;
            zipTextBox.Enabled = true;
            cityTextBox.Text = "";
            nameSearchTextBox.Text = "";
            streetTextBox.Text = "";
            zipTextBox.Text = "";
            paymentMethodComboBox.Enabled = false;
            currencyComboBox.Enabled = false;
            newPartnerButton.Enabled = true;  
            partnerPricesButton.Enabled = true; 
            okButton.Enabled = false;
            partnerGrid.r_.Enabled = true;
            languageComboBox.Enabled = false;
            searchButton.Enabled = true;
            partnerGroupComboBox.Enabled = true;
            exchangeRateTextBox.Enabled = false;
            // Raises UpdateMenuItem. With cash or card at index 0 and the combo visible, the days
            // become "0", which through PrintClient resets the due date to the issue date.
            paymentMethodComboBox.SelectedIndex = 0;
            // Removing transfer here lets the next partner add it again without ending up with two
            // entries.
            if (paymentMethodComboBox.Items.Contains(FizetesiMod.Atutalas))
                paymentMethodComboBox.Items.Remove(FizetesiMod.Atutalas);
            if (IsInputComplete() && partnerNameTextBox.Text != "")
                okButton.Enabled = true;
            else
                okButton.Enabled = false;
            // Resets the turnover to 0 in the forint format.
            turnoverLabel.Text = string.Format(LineInvoker.EditForm(Penznem.Forint.Tizedesjegy), 0);
            invoicesButton.Enabled = false;
            invoiceItemsButton.Enabled = false;
        }
        
        /// <summary>
        /// The chosen discount types are appended only when the dialog returns OK. Nothing clears
        /// the lists here, so repeated calls add up.
        /// </summary>
        private void PrintNetwork(List<AbsztraktSzamla> invoices)
        {
            // The dialog gets the current partner and the documents offered for takeover.
            DeviceEditor kedvTipusfrm = new DeviceEditor(partner, invoices);
            DialogResult drfk = kedvTipusfrm.ShowDialog();
            if (kedvTipusfrm.DialogResult == DialogResult.OK)
            {
                // bev maps each discount type to whether it was ticked. Only ticked ones are kept.
                foreach (KeyValuePair<DiskSettings, bool> v in kedvTipusfrm.bev)
                {
                    if (v.Value == true)
                    {
                        selectedDiscountTypes.Add(v.Key);
                    }
                }
                foreach (KeyValuePair<DiskSettings, bool> v in kedvTipusfrm.variablePosition)
                {
                    if (v.Value == true)
                    {
                        selectedExtraDiscountTypes.Add(v.Key);
                    }
                }
            }
        }

        /// <summary>
        /// The item lists and orderSelection are read back whatever button closed the item dialog.
        /// </summary>
        private void PrintNetwork(List<DeviceResolver> reservations)
        {
            // Opens the item dialog for the reservations of the current partner.
            EmulatorLayout szamlaTetelek = new EmulatorLayout(reservations, partner, false);
            DialogResult dr = szamlaTetelek.ShowDialog();
            //Ezt használjuk fel a formról visszajövő tételcsoportokhoz 
            orderItems = szamlaTetelek.ajy;
            otherOrderItems = szamlaTetelek.ajz;
            orderSelection = szamlaTetelek.akd;
        }

        /// <summary>
        /// Returns the customer's reservations (foglalas) in the current default warehouse only.
        /// Each document is cast through object, so a document of another type would throw
        /// InvalidCastException.
        /// </summary>
        internal static List<DeviceResolver> GetReservations(Partner customer)
        {
            SzamlaSzuro szamlaSzuro = new SzamlaSzuro(); szamlaSzuro.Vevo = customer;
            szamlaSzuro.Tipusok = new List<Szamlatipus>(new Szamlatipus[] { Szamlatipus.foglalas });
            szamlaSzuro.Raktarak = new List<Raktar>(new Raktar[] { BelsaVia.MainWindow.ChangeDatabase.Raktar });
            // getSzamlak(true) returns the matching documents, here only foglalas documents of the
            // one warehouse.
            List<AbsztraktSzamla> lista_sz = szamlaSzuro.getSzamlak(true);
            List<DeviceResolver> lista_int = new List<DeviceResolver>();
            foreach (AbsztraktSzamla szamla in lista_sz)
            {
                // The cast goes through object because AbsztraktSzamla and DeviceResolver are not
                // converted directly here.
                lista_int.Add((DeviceResolver)(object)szamla);
            }
            return lista_int;
        }

        /// <summary>
        /// A null clu means no partner was created, and the form stays unchanged. Otherwise the new
        /// partner is applied and the invoice fields are unlocked.
        /// </summary>
        private void BatchBuildMemory(object sender, EventArgs e)
        {
            // The new partner dialog starts with the name typed in the search box.
            DeviceHelper partnerFelvitel = new DeviceHelper();
            partnerFelvitel.cnw.Text = nameSearchTextBox.Text;
            DialogResult drs = partnerFelvitel.ShowDialog();
            if (partnerFelvitel.clu != null)
            {
                partner = partnerFelvitel.clu;
                if (partner.AtutalassalFizethet)
                {
                    // Added but not selected, unlike in EditForm.
                    paymentMethodComboBox.Items.Add(FizetesiMod.Atutalas);
                }
                nameSearchTextBox.Text = partnerNameTextBox.Text = partner.Partnernev;
                cityTextBox.Text = partner.Irszam.ToString();
                zipTextBox.Text = partner.Varos;
                streetTextBox.Text = partner.Utca;
                // Only the search-to-invoice switch runs here. Currency, overdue warning and
                // turnover are not set as they are in EditForm.
                DetachResource();
            }
        }

        /// <summary>
        /// Does nothing when no grid row is selected. Afterwards the grid is refreshed so price
        /// changes show up.
        /// </summary>
        private void CheckPage(object sender, EventArgs e)
        {
            // -1 from MainWindow.ChangeDatabase means no selected row.
            int index = BelsaVia.MainWindow.ChangeDatabase(partnerGrid.r_);
            if (index > -1)
            {
                MethodQueue partnerArakDolgok =
                    new MethodQueue((DialogSerializer)null, (Partner)partnerGrid.r_.Rows[index].DataBoundItem, partnerGrid.r_.getPartnerek());
                DialogResult dr = partnerArakDolgok.ShowDialog();
                partnerGrid.ChangeDatabase(false);
            }
        }
    
        private void SelectIcon(object sender, EventArgs e)
        {
            // Runs the partner search with the current filter fields. The Enter key in the name
            // box does the same.
            partnerGrid.EditForm(true);
        }

        private void ProcessDirectory(object sender, EventArgs e)
        {
            // Opens Solution as an MDI child, passing the partner field, which is null until a
            // partner is chosen.
            Form frm = BelsaVia.MainWindow.ChangeDatabase.MDIShow(typeof(Solution), new object[] { partner });
        }

        /// <summary>
        /// Runs when the exchange rate box is validated. An empty result restores the currency's
        /// stored rate. The text is parsed with the current culture's decimal separator, and the
        /// rate is written back onto the shared Penznem object.
        /// </summary>
        private void PrintNetwork(object sender, CancelEventArgs e)
        {
            // The text is first passed through MainWindow.EditForm and the result written back to
            // the box.
            exchangeRateTextBox.Text = BelsaVia.MainWindow.EditForm(exchangeRateTextBox.Text);
            if (string.IsNullOrEmpty(exchangeRateTextBox.Text))
            {
                exchangeRateTextBox.Text = currency.Arfolyam.ToString();
            }
            // With a comma as decimal separator, for example, "385,5" becomes 385.5.
            currency.Arfolyam = Convert.ToDouble(exchangeRateTextBox.Text);
        }

        /// <summary>
        /// The days come from the partner only when it may pay by transfer. Otherwise the current
        /// payment settings are left as they are.
        /// </summary>
        protected void BatchBuildMemory(Partner selectedPartner)
        {
            // Transfer days are applied only for a partner allowed to pay by transfer.
            if (selectedPartner.AtutalassalFizethet)
            {
                paymentMethodComboBox.SelectedItem = FizetesiMod.Atutalas;
                paymentDaysTextBox.Text = selectedPartner.AtutalasiNapszam.ToString();
            }
        }

        /// <summary>
        /// Keeps fulfillmentDate equal to the picker after every change.
        /// </summary>
        private void ExtractForm(object sender, EventArgs e)
        {
            fulfillmentDate = fulfillmentDatePicker.Value;
        }

        /// <summary>
        /// Keeps issueDate equal to the picker after every change.
        /// </summary>
        private void SearchCondition(object sender, EventArgs e)
        {
            issueDate = issueDatePicker.Value;
        }

        /// <summary>
        /// Keeps dueDate equal to the picker, including changes made by PrintClient.
        /// </summary>
        private void RebuildDevice(object sender, EventArgs e)
        {
            dueDate = dueDatePicker.Value;
        }

        /// <summary>
        /// For this box, OK needs both an invoice number and a partner name. No other checks apply
        /// here.
        /// </summary>
        private void CheckVector(object sender, EventArgs e)
        { 
            invoiceNumber = invoiceNumberTextBox.Text;
            if (invoiceNumberTextBox.Text != "" && partnerNameTextBox.Text != "")
                okButton.Enabled = true;
            else
                okButton.Enabled = false;
        }

        /// <summary>
        /// The input counts as complete once a payment method and a currency are chosen. A return
        /// (visszaru) also needs an invoice number.
        /// </summary>
        private bool IsInputComplete()
        { 
            // A DropDownList combo with nothing selected has empty text, so this also checks that
            // a selection exists.
            if (paymentMethodComboBox.Text != "" && currencyComboBox.Text != "")
            {
                if (invoiceType == Szamlatipus.visszaru && invoiceNumberTextBox.Text == "")
                    return false;
                else
                    return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The due date is the issue date plus the payment days, and an empty box counts as 0. For
        /// example, issued on the 10th with 30 days gives the 9th or 10th of the next month,
        /// depending on month length. MaxLength 4 keeps the days at 9999 or less.
        /// </summary>
        protected void PrintClient(object sender, EventArgs e)
        {
            // MainWindow.exx rewrites the text. If that changes it, TextChanged fires and this
            // handler runs again on the rewritten text.
            paymentDaysTextBox.Text = BelsaVia.MainWindow.exx(paymentDaysTextBox.Text);
            int av;

            if (paymentDaysTextBox.Text == "")
                av = 0;
            else
                av = System.Convert.ToInt32(BelsaVia.MainWindow.exx(paymentDaysTextBox.Text));
            // The time of day of the issue picker is kept, and only whole days are added.
            DateTime ds = issueDatePicker.Value;
            ds = ds.AddDays(av);
            // Set through text in the current culture's format. The picker's ValueChanged then
            // updates dueDate through RebuildDevice.
            dueDatePicker.Text = Convert.ToString(ds);
            if (IsInputComplete())
                okButton.Enabled = true;
            else
                okButton.Enabled = false;
        }

        /// <summary>
        /// Cash and card force 0 payment days while the combo is visible. Transfer takes the
        /// partner's transfer days, or 0 when no partner is chosen yet.
        /// </summary>
        virtual protected void UpdateMenuItem(object sender, EventArgs e)
        {
            // Stores the chosen method in the paymentMethod field before the due date and days
            // rules below read it.
            paymentMethod = (FizetesiMod)paymentMethodComboBox.SelectedItem;
            okButton.Enabled = IsInputComplete();
            if ((paymentMethod == FizetesiMod.Keszpenz || paymentMethod == FizetesiMod.Bankkartya) && paymentMethodComboBox.Visible)
            {
                dueDatePicker.Enabled = false;
                // Writing "0" raises PrintClient, which sets the due date to the issue date.
                paymentDaysTextBox.Text = "0";
            }
            else
                dueDatePicker.Enabled = true;
            if (paymentMethod == FizetesiMod.Atutalas)
            {
                if (partner != null)
                    paymentDaysTextBox.Text = partner.AtutalasiNapszam.ToString();
                else
                    paymentDaysTextBox.Text = "0";
            }
        }

        ///////////Valuta
        protected Penznem PrintNetwork(string symbol)
        {
            // Returns null when no loaded currency has this symbol.
            return currencies.Find(delegate (Penznem jel) { return jel.Jel == symbol; });
        }

        /// <summary>
        /// The exchange rate can only be edited for currencies other than forint.
        /// </summary>
        private void UnregisterToolbox(object sender, EventArgs e)
        {
            // Looks up the currency by the combo text, which is the currency symbol.
            currency = PrintNetwork(currencyComboBox.Text);
            // Shows the stored rate of the chosen currency. An edit of the box writes back to the
            // same object when the box is validated.
            exchangeRateTextBox.Text = currency.Arfolyam.ToString();
            exchangeRateTextBox.Enabled = !currency.IsForint;

            if (IsInputComplete())
                okButton.Enabled = true;
            else
                okButton.Enabled = false;
        }

        private void SelectBitmap(object sender, EventArgs e)
        {
            // Keeps invoiceLanguage equal to the combo's selected SzamlaNyelv.
            invoiceLanguage = (SzamlaNyelv)languageComboBox.SelectedItem;
        }

        /// <summary>
        /// The OK handler. For a sales invoice whose customer name contains "pénztári" and has no
        /// tax number, the user is asked to confirm first. After that, orders and advance invoices
        /// are offered for takeover. A return needs a numeric invoice number. Exceptions are shown
        /// as messages and keep the dialog open.
        /// </summary>
        internal virtual void ChangeDatabase(object sender, EventArgs e)
        {
            try
            {
                if (invoiceType == Szamlatipus.szamla)
                {
                    // Lowercased with the current culture, so "PÉNZTÁRI VEVŐ", for example, also
                    // matches.
                    if (partner.Partnernev.ToLower().Contains("pénztári"))
                    {
                        if (partner.Adoszam == "")
                        {
                            // MainWindow.ChangeDatabase asks a yes or no question and returns true
                            // to continue.
                            if (!BelsaVia.MainWindow.ChangeDatabase("Figyelem! Nem adott meg adószámot a vevőhöz, amely szükséges lehet a számlához! Folytatja a számla elkészítését?"))
                                return;
                        }
                    }
                    // A false result means a takeover query failed, and OK is not set.
                    if (!PublishWindow())
                        return;
                }
                else if (invoiceType == Szamlatipus.visszaru)
                {
                    // For a return, for example, "-12" passes while "12a" and "3000000000" are
                    // rejected.
                    if (!ValidateReturnInvoiceNumber())
                        return;
                }
                // Other document types reach this line without further checks.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                BelsaVia.MainWindow.eya(exception.Message);
            }
        }

        /// <summary>
        /// The number must be non-empty and must parse as an int. This means an optional sign is
        /// allowed, and values above int.MaxValue are rejected.
        /// </summary>
        private bool ValidateReturnInvoiceNumber()
        {
            if (invoiceNumberTextBox.Text == string.Empty)
            {
                BelsaVia.MainWindow.eya("A vissárúnál meg kell adni a számlát! Vagy adjon meg már korábban visszárúzott tételeket!");
                return false;
            }
            try
            {
                int.Parse(invoiceNumberTextBox.Text);
            }
            catch
            {
                BelsaVia.MainWindow.eya("Nem megfelelő a számlasorszám! Csak számjeleket tartalmazhat!!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the customer's szamlamentes documents and reservations, then offers them for
        /// takeover. If either query fails, the dialog closes and false is returned. When both
        /// kinds exist, the user picks which kind to use. Advance invoice selection always follows
        /// on success.
        /// </summary>
        protected bool PublishWindow()
        {
            // Left null when the reservation query fails, which the checks below allow for.
            List<DeviceResolver> decantList = null;
            List<AbsztraktSzamla> manualList = new List<AbsztraktSzamla>();
            try
            {
                SzamlaSzuro szuro = new SzamlaSzuro();
                szuro.Vevo = partner;
                szuro.Tipusok = new List<Szamlatipus>();
                szuro.Tipusok.Add(Szamlatipus.szamlamentes);
                szuro.Raktarak = new List<Raktar>(new Raktar[] { BelsaVia.MainWindow.ChangeDatabase.Raktar });
                // szamlamentes documents of the current partner in the default warehouse only.
                manualList = Adattar.ChangeDatabase(szuro, true);
            }
            catch (Exception)
            {
                BelsaVia.MainWindow.eya("Nem sikerült lekérdezni a lezáratlan számlákat!");
                Close();
                return false;
            }
            try
            {
                decantList = GetReservations(partner);
                // Adattar.EditForm(partner) runs in the same try, so its failure also closes the
                // dialog.
                Adattar.EditForm(partner);
            }
            catch (Exception)
            {
                Close();
                return false;
            }

            //ha van lezáratlan számla
            if (manualList.Count > 0)
            {
                //ha van lezáratlan rendelés
                if (decantList != null && decantList.Count > 0)
                {
                    //válassza ki a felhasználó melyiket használja fel
                    PluginDesigner copyOptions =
                        new PluginDesigner();
                    // Only previousAddress is read from the dialog, not its result.
                    copyOptions.ShowDialog();
                    // previousAddress set means the reservations were chosen. Otherwise the open
                    // documents are used.
                    if (copyOptions.previousAddress) //ha a rendeléseket akarja kiválasztani
                        PrintNetwork(decantList);
                    else    //ha a lezáratlan számlákat
                        PrintNetwork(manualList);
                }
                else    //ha csak lezáratlan számla van
                    PrintNetwork(manualList);
            }
            else
            {
                if (decantList != null && decantList.Count > 0)    //ha csak lezáratlan rendelésekből akarunk számlát készíteni
                    PrintNetwork(decantList);
            }
            // Runs after any takeover choice, and also when neither list has entries.
            SelectAdvanceInvoices();
            return true;
        }
        

        /// <summary>
        /// Only advance invoices that are both open and settled can be used. If there are none, the
        /// user is warned about any open but unsettled ones, and selectedAdvanceInvoices stays
        /// unchanged.
        /// </summary>
        protected void SelectAdvanceInvoices()
        {
            //ha elő szeretni venni egy előleges számlát
            SzamlaSzuro szamlaszuroelo = new SzamlaSzuro();
            szamlaszuroelo.Vevo = partner;
            // The first query asks for open advance invoices that are already settled.
            szamlaszuroelo.CsakLezaratlan = true;
            szamlaszuroelo.Tipusok = new List<Szamlatipus>() { Szamlatipus.elolegszamla };
            szamlaszuroelo.CsakKiegyenlitett = true;
            List<AbsztraktSzamla> szamlal = Adattar.ChangeDatabase(szamlaszuroelo, true);

            if (szamlal.Count < 1)
            {
                szamlaszuroelo = new SzamlaSzuro();
                szamlaszuroelo.Vevo = partner;
                szamlaszuroelo.CsakLezaratlan = true;
                szamlaszuroelo.Tipusok = new List<Szamlatipus>() { Szamlatipus.elolegszamla };
                // The second query runs only to decide on the warning and asks for open but
                // unsettled ones.
                szamlaszuroelo.CsakKiegyenlitetlen = true;
                List<AbsztraktSzamla> szamlak = Adattar.ChangeDatabase(szamlaszuroelo, true);
                if (szamlak.Count > 0)
                    BelsaVia.MainWindow.eyb("Figyelmeztetés: a vevőhöz van lezáratlan de még nem kiegyenlített előleges számla! Csak a kiegyenlített előlegszámlák használhatók fel!");
                return;
            }
            else
            {
                // The dialog gets the usable advance invoices and returns the chosen ones in
                // KivalasztottElolegek.
                ElolegFelhasznalasa ef = new ElolegFelhasznalasa(szamlal);
                DialogResult dr = ef.ShowDialog();
                // The selection is only taken when the dialog returns OK.
                if (ef.DialogResult == DialogResult.OK)
                {
                    selectedAdvanceInvoices = ef.KivalasztottElolegek;
                }
            }

        }

        /// <summary>
        /// Needs a selected grid row. Without one nothing is shown.
        /// </summary>
        private void TestPage(object sender, EventArgs e)
        {
            Partner selectedPartner = PrintNetwork();
            if (selectedPartner != null)
                BelsaVia.MainWindow.UpdateMenuItem("Partner kedvezménye: " + selectedPartner.CimetKonkatenal());
        }

        /// <summary>
        /// Loads every invoice of the current partner and replaces the list used by the item
        /// viewer.
        /// </summary>
        private void JoinCommand(object sender, EventArgs e)
        { 
            SzamlaSzuro szuro = new SzamlaSzuro();
            szuro.Vevo = partner;
            // Only the customer is set on the filter, so the list holds all of the partner's
            // documents it returns, and it replaces the monthly turnover list for the item viewer.
            partnerInvoices = szuro.ChangeDatabase();
        
            SzamlakListazasa szamlak = new SzamlakListazasa(partnerInvoices);
            DialogResult dr = szamlak.ShowDialog();
        }

        /// <summary>
        /// Works only after an invoice list has been loaded, either by the turnover query or by the
        /// invoices button. Before that it does nothing.
        /// </summary>
        private void FreeVector(object sender, EventArgs e)
        {
            if (partnerInvoices == null)
                return;
            List<SzamlaTetel> items = new List<SzamlaTetel>();
            // Collects the items of every listed invoice into one list, in invoice order.
            partnerInvoices.ForEach(delegate (AbsztraktSzamla szamla) { items.AddRange(szamla.Tetelek); });
            // ToList passes the viewer a new list with the same items.
            SzamlaTetelek szamlaTetelek = new SzamlaTetelek(items.ToList());
            DialogResult dr = szamlaTetelek.ShowDialog();
        }

        /// <summary>
        /// Enter in the name box runs the same search as the search button.
        /// </summary>
        private void DetachResource(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                partnerGrid.EditForm(true);
            }
        }

        /// <summary>
        /// Ctrl+Shift+K unlocks the issue and due date pickers. KeyPreview is on, so the form sees
        /// the key before the focused control does.
        /// </summary>
        private void PublishWindow(object sender, KeyEventArgs e)
        {
            // Modifiers must equal exactly Ctrl+Shift, so Ctrl+Shift+Alt+K does not unlock.
            if (e.KeyCode == Keys.K && e.Modifiers == (Keys.Shift | Keys.Control))
            {
                issueDatePicker.Enabled = true;
                dueDatePicker.Enabled = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// components holds the container-owned parts and is disposed together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their layout and attaches the handlers: OK to ChangeDatabase,
        /// the payment combo to UpdateMenuItem, the days box to PrintClient, the currency combo to
        /// UnregisterToolbox, exchange rate validation to PrintNetwork, the pickers to the date
        /// fields, and the form's KeyDown to the Ctrl+Shift+K unlock.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ComponentInfo));
            okButton = new Button();
            invoiceDataGroupBox = new GroupBox();
            shopLabel = new Label();
            aqh = new ComboBox();
            exchangeRateTextBox = new TextBox();
            languageComboBox = new ComboBox();
            partnerNameLabel = new Label();
            languageLabel = new Label();
            dueDateLabel = new Label();
            issueDatePicker = new DateTimePicker();
            daysLabel = new Label();
            issueDateLabel = new Label();
            paymentMethodComboBox = new ComboBox();
            dueDatePicker = new DateTimePicker();
            fulfillmentDatePicker = new DateTimePicker();
            currencyLabel = new Label();
            paymentDaysTextBox = new TextBox();
            currencyComboBox = new ComboBox();
            fulfillmentDateLabel = new Label();
            partnerNameTextBox = new TextBox();
            paymentMethodLabel = new Label();
            partnerGroupBox = new GroupBox();
            gridPanel = new Panel();
            searchPanel = new Panel();
            searchButton = new Button();
            discountCheckBox = new CheckBox();
            partnerGroupLabel = new Label();
            partnerGroupComboBox = new ComboBox();
            partnerPricesButton = new Button();
            warningLabel = new Label();
            newPartnerButton = new Button();
            nameSearchLabel = new Label();
            nameSearchTextBox = new TextBox();
            streetLabel = new Label();
            zipLabel = new Label();
            cityLabel = new Label();
            streetTextBox = new TextBox();
            cityTextBox = new TextBox();
            zipTextBox = new TextBox();
            selectPartnerButton = new Button();
            cancelButton = new Button();
            resetButton = new Button();
            invoiceNumberLabel = new Label();
            invoiceNumberTextBox = new TextBox();
            bottomPanel = new Panel();
            invoiceItemsButton = new Button();
            invoicesButton = new Button();
            turnoverLabel = new Label();
            turnoverCaptionLabel = new Label();
            discountInfoLabel = new Label();
            discountInfoButton = new Button();
            topPanel = new Panel();
            nameColumn = new DataGridViewTextBoxColumn();
            column2 = new DataGridViewTextBoxColumn();
            zipColumn = new DataGridViewTextBoxColumn();
            cityColumn = new DataGridViewTextBoxColumn();
            streetColumn = new DataGridViewTextBoxColumn();
            column6 = new DataGridViewTextBoxColumn();
            column7 = new DataGridViewTextBoxColumn();
            column8 = new DataGridViewTextBoxColumn();
            column9 = new DataGridViewTextBoxColumn();
            column10 = new DataGridViewTextBoxColumn();
            column11 = new DataGridViewTextBoxColumn();
            warehouseLabel = new Label();
            aqi = new ComboBox();
            invoiceDataGroupBox.SuspendLayout();
            partnerGroupBox.SuspendLayout();
            searchPanel.SuspendLayout();
            bottomPanel.SuspendLayout();
            topPanel.SuspendLayout();
            SuspendLayout();
            // 
            // okButton
            // 
            okButton.BackColor = Color.DarkSeaGreen;
            okButton.Enabled = false;
            okButton.Location = new Point(699, 192);
            okButton.Name = "okButton";
            okButton.Size = new Size(108, 45);
            okButton.TabIndex = 16;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = false;
            okButton.Click += ChangeDatabase;
            // 
            // invoiceDataGroupBox
            // 
            invoiceDataGroupBox.Controls.Add(warehouseLabel);
            invoiceDataGroupBox.Controls.Add(aqi);
            invoiceDataGroupBox.Controls.Add(shopLabel);
            invoiceDataGroupBox.Controls.Add(aqh);
            invoiceDataGroupBox.Controls.Add(exchangeRateTextBox);
            invoiceDataGroupBox.Controls.Add(languageComboBox);
            invoiceDataGroupBox.Controls.Add(partnerNameLabel);
            invoiceDataGroupBox.Controls.Add(languageLabel);
            invoiceDataGroupBox.Controls.Add(dueDateLabel);
            invoiceDataGroupBox.Controls.Add(issueDatePicker);
            invoiceDataGroupBox.Controls.Add(daysLabel);
            invoiceDataGroupBox.Controls.Add(issueDateLabel);
            invoiceDataGroupBox.Controls.Add(paymentMethodComboBox);
            invoiceDataGroupBox.Controls.Add(dueDatePicker);
            invoiceDataGroupBox.Controls.Add(fulfillmentDatePicker);
            invoiceDataGroupBox.Controls.Add(currencyLabel);
            invoiceDataGroupBox.Controls.Add(paymentDaysTextBox);
            invoiceDataGroupBox.Controls.Add(currencyComboBox);
            invoiceDataGroupBox.Controls.Add(fulfillmentDateLabel);
            invoiceDataGroupBox.Controls.Add(partnerNameTextBox);
            invoiceDataGroupBox.Controls.Add(paymentMethodLabel);
            invoiceDataGroupBox.Location = new Point(10, 3);
            invoiceDataGroupBox.Name = "invoiceDataGroupBox";
            invoiceDataGroupBox.Size = new Size(269, 291);
            invoiceDataGroupBox.TabIndex = 15;
            invoiceDataGroupBox.TabStop = false;
            invoiceDataGroupBox.Text = "Számla adatai";
            // 
            // shopLabel
            // 
            shopLabel.AutoSize = true;
            shopLabel.Location = new Point(6, 21);
            shopLabel.Name = "shopLabel";
            shopLabel.Size = new Size(31, 13);
            shopLabel.TabIndex = 88;
            shopLabel.Text = "Üzlet";
            // 
            // aqh
            // 
            aqh.DropDownStyle = ComboBoxStyle.DropDownList;
            aqh.FormattingEnabled = true;
            aqh.Location = new Point(97, 16);
            aqh.Name = "aqh";
            aqh.Size = new Size(154, 21);
            aqh.TabIndex = 87;
            // 
            // exchangeRateTextBox
            // 
            exchangeRateTextBox.Enabled = false;
            exchangeRateTextBox.Location = new Point(182, 227);
            exchangeRateTextBox.MaxLength = 8;
            exchangeRateTextBox.Name = "exchangeRateTextBox";
            exchangeRateTextBox.Size = new Size(69, 20);
            exchangeRateTextBox.TabIndex = 60;
            exchangeRateTextBox.Validating += PrintNetwork;
            // 
            // languageComboBox
            // 
            languageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            languageComboBox.Enabled = false;
            languageComboBox.FormattingEnabled = true;
            languageComboBox.Location = new Point(97, 254);
            languageComboBox.Name = "languageComboBox";
            languageComboBox.Size = new Size(154, 21);
            languageComboBox.TabIndex = 14;
            languageComboBox.Visible = false;
            languageComboBox.SelectedIndexChanged += SelectBitmap;
            // 
            // partnerNameLabel
            // 
            partnerNameLabel.AutoSize = true;
            partnerNameLabel.Location = new Point(6, 72);
            partnerNameLabel.Name = "partnerNameLabel";
            partnerNameLabel.Size = new Size(41, 13);
            partnerNameLabel.TabIndex = 52;
            partnerNameLabel.Text = "Vevő";
            // 
            // languageLabel
            // 
            languageLabel.AutoSize = true;
            languageLabel.Enabled = false;
            languageLabel.Location = new Point(6, 257);
            languageLabel.Name = "languageLabel";
            languageLabel.Size = new Size(75, 13);
            languageLabel.TabIndex = 59;
            languageLabel.Text = "Számla nyelve";
            languageLabel.Visible = false;
            // 
            // dueDateLabel
            // 
            dueDateLabel.AutoSize = true;
            dueDateLabel.Location = new Point(6, 151);
            dueDateLabel.Name = "dueDateLabel";
            dueDateLabel.Size = new Size(83, 13);
            dueDateLabel.TabIndex = 6;
            dueDateLabel.Text = "Fizetési határidő";
            // 
            // issueDatePicker
            // 
            issueDatePicker.Enabled = false;
            issueDatePicker.Location = new Point(97, 121);
            issueDatePicker.Name = "issueDatePicker";
            issueDatePicker.Size = new Size(154, 20);
            issueDatePicker.TabIndex = 9;
            issueDatePicker.ValueChanged += SearchCondition;
            // 
            // daysLabel
            // 
            daysLabel.AutoSize = true;
            daysLabel.Enabled = false;
            daysLabel.Location = new Point(162, 176);
            daysLabel.Name = "daysLabel";
            daysLabel.Size = new Size(25, 13);
            daysLabel.TabIndex = 13;
            daysLabel.Text = "nap";
            // 
            // issueDateLabel
            // 
            issueDateLabel.AutoSize = true;
            issueDateLabel.Location = new Point(6, 125);
            issueDateLabel.Name = "issueDateLabel";
            issueDateLabel.Size = new Size(25, 13);
            issueDateLabel.TabIndex = 4;
            issueDateLabel.Text = "Kelt";
            // 
            // paymentMethodComboBox
            // 
            paymentMethodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            paymentMethodComboBox.Enabled = false;
            paymentMethodComboBox.FormattingEnabled = true;
            paymentMethodComboBox.Location = new Point(97, 200);
            paymentMethodComboBox.Name = "paymentMethodComboBox";
            paymentMethodComboBox.Size = new Size(154, 21);
            paymentMethodComboBox.TabIndex = 12;
            paymentMethodComboBox.SelectedIndexChanged += UpdateMenuItem;
            // 
            // dueDatePicker
            // 
            dueDatePicker.Enabled = false;
            dueDatePicker.Location = new Point(97, 147);
            dueDatePicker.Name = "dueDatePicker";
            dueDatePicker.Size = new Size(154, 20);
            dueDatePicker.TabIndex = 10;
            dueDatePicker.ValueChanged += RebuildDevice;
            // 
            // fulfillmentDatePicker
            // 
            fulfillmentDatePicker.Enabled = false;
            fulfillmentDatePicker.Location = new Point(97, 95);
            fulfillmentDatePicker.Name = "fulfillmentDatePicker";
            fulfillmentDatePicker.Size = new Size(154, 20);
            fulfillmentDatePicker.TabIndex = 8;
            fulfillmentDatePicker.ValueChanged += ExtractForm;
            // 
            // currencyLabel
            // 
            currencyLabel.AutoSize = true;
            currencyLabel.Location = new Point(6, 231);
            currencyLabel.Name = "currencyLabel";
            currencyLabel.Size = new Size(51, 13);
            currencyLabel.TabIndex = 9;
            currencyLabel.Text = "Pénznem";
            // 
            // paymentDaysTextBox
            // 
            paymentDaysTextBox.Enabled = false;
            paymentDaysTextBox.Location = new Point(97, 173);
            paymentDaysTextBox.MaxLength = 4;
            paymentDaysTextBox.Name = "paymentDaysTextBox";
            paymentDaysTextBox.Size = new Size(59, 20);
            paymentDaysTextBox.TabIndex = 11;
            paymentDaysTextBox.TextChanged += PrintClient;
            // 
            // currencyComboBox
            // 
            currencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            currencyComboBox.Enabled = false;
            currencyComboBox.FormattingEnabled = true;
            currencyComboBox.Location = new Point(97, 227);
            currencyComboBox.Name = "currencyComboBox";
            currencyComboBox.Size = new Size(79, 21);
            currencyComboBox.TabIndex = 13;
            currencyComboBox.SelectedIndexChanged += UnregisterToolbox;
            // 
            // fulfillmentDateLabel
            // 
            fulfillmentDateLabel.AutoSize = true;
            fulfillmentDateLabel.Location = new Point(6, 99);
            fulfillmentDateLabel.Name = "fulfillmentDateLabel";
            fulfillmentDateLabel.Size = new Size(53, 13);
            fulfillmentDateLabel.TabIndex = 2;
            fulfillmentDateLabel.Text = "Teljesítés";
            // 
            // partnerNameTextBox
            // 
            partnerNameTextBox.Enabled = false;
            partnerNameTextBox.Location = new Point(97, 69);
            partnerNameTextBox.Name = "partnerNameTextBox";
            partnerNameTextBox.Size = new Size(154, 20);
            partnerNameTextBox.TabIndex = 7;
            // 
            // paymentMethodLabel
            // 
            paymentMethodLabel.AutoSize = true;
            paymentMethodLabel.Location = new Point(6, 204);
            paymentMethodLabel.Name = "paymentMethodLabel";
            paymentMethodLabel.Size = new Size(65, 13);
            paymentMethodLabel.TabIndex = 8;
            paymentMethodLabel.Text = "Fizetési mód";
            // 
            // partnerGroupBox
            // 
            partnerGroupBox.Controls.Add(gridPanel);
            partnerGroupBox.Controls.Add(searchPanel);
            partnerGroupBox.Dock = DockStyle.Fill;
            partnerGroupBox.Location = new Point(0, 0);
            partnerGroupBox.Name = "partnerGroupBox";
            partnerGroupBox.Size = new Size(969, 293);
            partnerGroupBox.TabIndex = 53;
            partnerGroupBox.TabStop = false;
            partnerGroupBox.Text = "Partnerek";
            // 
            // gridPanel
            // 
            gridPanel.Dock = DockStyle.Fill;
            gridPanel.Location = new Point(3, 80);
            gridPanel.Name = "gridPanel";
            gridPanel.Size = new Size(963, 210);
            gridPanel.TabIndex = 148;
            // 
            // searchPanel
            // 
            searchPanel.Controls.Add(searchButton);
            searchPanel.Controls.Add(discountCheckBox);
            searchPanel.Controls.Add(partnerGroupLabel);
            searchPanel.Controls.Add(partnerGroupComboBox);
            searchPanel.Controls.Add(partnerPricesButton);
            searchPanel.Controls.Add(warningLabel);
            searchPanel.Controls.Add(newPartnerButton);
            searchPanel.Controls.Add(nameSearchLabel);
            searchPanel.Controls.Add(nameSearchTextBox);
            searchPanel.Controls.Add(streetLabel);
            searchPanel.Controls.Add(zipLabel);
            searchPanel.Controls.Add(cityLabel);
            searchPanel.Controls.Add(streetTextBox);
            searchPanel.Controls.Add(cityTextBox);
            searchPanel.Controls.Add(zipTextBox);
            searchPanel.Dock = DockStyle.Top;
            searchPanel.Location = new Point(3, 16);
            searchPanel.Name = "searchPanel";
            searchPanel.Size = new Size(963, 64);
            searchPanel.TabIndex = 147;
            // 
            // searchButton
            // 
            searchButton.BackColor = Color.DarkSeaGreen;
            searchButton.Location = new Point(620, 7);
            searchButton.Name = "searchButton";
            searchButton.Size = new Size(86, 48);
            searchButton.TabIndex = 146;
            searchButton.TabStop = false;
            searchButton.Text = "Keresés";
            searchButton.UseVisualStyleBackColor = false;
            searchButton.Click += SelectIcon;
            // 
            // discountCheckBox
            // 
            discountCheckBox.AutoSize = true;
            discountCheckBox.Location = new Point(412, 36);
            discountCheckBox.Name = "discountCheckBox";
            discountCheckBox.Size = new Size(120, 17);
            discountCheckBox.TabIndex = 147;
            discountCheckBox.Text = "Kedvezményesek";
            discountCheckBox.UseVisualStyleBackColor = true;
            discountCheckBox.Visible = false;
            // 
            // partnerGroupLabel
            // 
            partnerGroupLabel.AutoSize = true;
            partnerGroupLabel.Location = new Point(409, 11);
            partnerGroupLabel.Name = "partnerGroupLabel";
            partnerGroupLabel.Size = new Size(88, 13);
            partnerGroupLabel.TabIndex = 145;
            partnerGroupLabel.Text = "Partner csoport";
            // 
            // partnerGroupComboBox
            // 
            partnerGroupComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            partnerGroupComboBox.FormattingEnabled = true;
            partnerGroupComboBox.Location = new Point(497, 8);
            partnerGroupComboBox.Name = "partnerGroupComboBox";
            partnerGroupComboBox.Size = new Size(117, 21);
            partnerGroupComboBox.TabIndex = 144;
            partnerGroupComboBox.TabStop = false;
            // 
            // partnerPricesButton
            // 
            partnerPricesButton.Location = new Point(712, 31);
            partnerPricesButton.Name = "partnerPricesButton";
            partnerPricesButton.Size = new Size(119, 23);
            partnerPricesButton.TabIndex = 105;
            partnerPricesButton.TabStop = false;
            partnerPricesButton.Text = "Partner árak";
            partnerPricesButton.UseVisualStyleBackColor = true;
            partnerPricesButton.Click += CheckPage;
            // 
            // warningLabel
            // 
            warningLabel.AutoSize = true;
            warningLabel.ForeColor = Color.Red;
            warningLabel.Location = new Point(529, 37);
            warningLabel.Name = "warningLabel";
            warningLabel.Size = new Size(88, 13);
            warningLabel.TabIndex = 104;
            warningLabel.Text = "Figyelem!";
            warningLabel.Visible = false;
            // 
            // newPartnerButton
            // 
            newPartnerButton.Location = new Point(712, 6);
            newPartnerButton.Name = "newPartnerButton";
            newPartnerButton.Size = new Size(188, 23);
            newPartnerButton.TabIndex = 59;
            newPartnerButton.TabStop = false;
            newPartnerButton.Text = "Új partner felvétele";
            newPartnerButton.UseVisualStyleBackColor = true;
            newPartnerButton.Click += BatchBuildMemory;
            // 
            // nameSearchLabel
            // 
            nameSearchLabel.AutoSize = true;
            nameSearchLabel.Location = new Point(6, 11);
            nameSearchLabel.Name = "nameSearchLabel";
            nameSearchLabel.Size = new Size(68, 13);
            nameSearchLabel.TabIndex = 2;
            nameSearchLabel.Text = "Név";
            // 
            // nameSearchTextBox
            // 
            nameSearchTextBox.AcceptsReturn = true;
            nameSearchTextBox.Location = new Point(80, 8);
            nameSearchTextBox.Name = "nameSearchTextBox";
            nameSearchTextBox.Size = new Size(116, 20);
            nameSearchTextBox.TabIndex = 1;
            nameSearchTextBox.KeyDown += DetachResource;
            // 
            // streetLabel
            // 
            streetLabel.AutoSize = true;
            streetLabel.Location = new Point(202, 37);
            streetLabel.Name = "streetLabel";
            streetLabel.Size = new Size(77, 13);
            streetLabel.TabIndex = 22;
            streetLabel.Text = "Utca";
            // 
            // zipLabel
            // 
            zipLabel.AutoSize = true;
            zipLabel.Location = new Point(6, 37);
            zipLabel.Name = "zipLabel";
            zipLabel.Size = new Size(34, 13);
            zipLabel.TabIndex = 20;
            zipLabel.Text = "Irsz.";
            // 
            // cityLabel
            // 
            cityLabel.AutoSize = true;
            cityLabel.Location = new Point(202, 11);
            cityLabel.Name = "cityLabel";
            cityLabel.Size = new Size(67, 13);
            cityLabel.TabIndex = 19;
            cityLabel.Text = "Város";
            // 
            // streetTextBox
            // 
            streetTextBox.Location = new Point(285, 34);
            streetTextBox.Name = "streetTextBox";
            streetTextBox.Size = new Size(116, 20);
            streetTextBox.TabIndex = 4;
            streetTextBox.TabStop = false;
            // 
            // cityTextBox
            // 
            cityTextBox.Location = new Point(285, 8);
            cityTextBox.Name = "cityTextBox";
            cityTextBox.Size = new Size(116, 20);
            cityTextBox.TabIndex = 3;
            cityTextBox.TabStop = false;
            // 
            // zipTextBox
            // 
            zipTextBox.Location = new Point(80, 34);
            zipTextBox.Name = "zipTextBox";
            zipTextBox.Size = new Size(116, 20);
            zipTextBox.TabIndex = 3;
            zipTextBox.TabStop = false;
            // 
            // selectPartnerButton
            // 
            selectPartnerButton.Location = new Point(546, 14);
            selectPartnerButton.Name = "selectPartnerButton";
            selectPartnerButton.Size = new Size(120, 39);
            selectPartnerButton.TabIndex = 6;
            selectPartnerButton.Text = "Kiválaszt";
            selectPartnerButton.UseVisualStyleBackColor = true;
            selectPartnerButton.Click += PublishWindow;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(813, 192);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 45);
            cancelButton.TabIndex = 17;
            cancelButton.Text = "Mégse";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += DetachResource;
            // 
            // resetButton
            // 
            resetButton.Location = new Point(546, 59);
            resetButton.Name = "resetButton";
            resetButton.Size = new Size(120, 23);
            resetButton.TabIndex = 18;
            resetButton.Text = "Új keresés";
            resetButton.UseVisualStyleBackColor = true;
            resetButton.Click += QuoteNode;
            // 
            // invoiceNumberLabel
            // 
            invoiceNumberLabel.AutoSize = true;
            invoiceNumberLabel.Location = new Point(725, 46);
            invoiceNumberLabel.Name = "invoiceNumberLabel";
            invoiceNumberLabel.Size = new Size(130, 13);
            invoiceNumberLabel.TabIndex = 58;
            invoiceNumberLabel.Text = "Számla sorszáma";
            // 
            // invoiceNumberTextBox
            // 
            invoiceNumberTextBox.Location = new Point(728, 62);
            invoiceNumberTextBox.Name = "invoiceNumberTextBox";
            invoiceNumberTextBox.Size = new Size(148, 20);
            invoiceNumberTextBox.TabIndex = 8;
            invoiceNumberTextBox.TextChanged += CheckVector;
            // 
            // bottomPanel
            // 
            bottomPanel.Controls.Add(invoiceItemsButton);
            bottomPanel.Controls.Add(invoicesButton);
            bottomPanel.Controls.Add(turnoverLabel);
            bottomPanel.Controls.Add(turnoverCaptionLabel);
            bottomPanel.Controls.Add(discountInfoLabel);
            bottomPanel.Controls.Add(discountInfoButton);
            bottomPanel.Controls.Add(selectPartnerButton);
            bottomPanel.Controls.Add(resetButton);
            bottomPanel.Controls.Add(cancelButton);
            bottomPanel.Controls.Add(invoiceNumberLabel);
            bottomPanel.Controls.Add(okButton);
            bottomPanel.Controls.Add(invoiceDataGroupBox);
            bottomPanel.Controls.Add(invoiceNumberTextBox);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new Point(0, 293);
            bottomPanel.Name = "bottomPanel";
            bottomPanel.Size = new Size(969, 306);
            bottomPanel.TabIndex = 59;
            // 
            // invoiceItemsButton
            // 
            invoiceItemsButton.Location = new Point(413, 73);
            invoiceItemsButton.Name = "invoiceItemsButton";
            invoiceItemsButton.Size = new Size(122, 23);
            invoiceItemsButton.TabIndex = 403;
            invoiceItemsButton.Text = "Számlatételek";
            invoiceItemsButton.UseVisualStyleBackColor = true;
            invoiceItemsButton.Click += FreeVector;
            // 
            // invoicesButton
            // 
            invoicesButton.Location = new Point(285, 73);
            invoicesButton.Name = "invoicesButton";
            invoicesButton.Size = new Size(122, 23);
            invoicesButton.TabIndex = 402;
            invoicesButton.Text = "Számlák";
            invoicesButton.UseVisualStyleBackColor = true;
            invoicesButton.Click += JoinCommand;
            // 
            // turnoverLabel
            // 
            turnoverLabel.AutoSize = true;
            turnoverLabel.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            turnoverLabel.Location = new Point(282, 49);
            turnoverLabel.Name = "turnoverLabel";
            turnoverLabel.Size = new Size(36, 17);
            turnoverLabel.TabIndex = 401;
            turnoverLabel.Text = "0 Ft";
            // 
            // turnoverCaptionLabel
            // 
            turnoverCaptionLabel.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            turnoverCaptionLabel.Location = new Point(280, 14);
            turnoverCaptionLabel.Margin = new Padding(2, 0, 2, 0);
            turnoverCaptionLabel.Name = "turnoverCaptionLabel";
            turnoverCaptionLabel.Size = new Size(255, 35);
            turnoverCaptionLabel.TabIndex = 400;
            turnoverCaptionLabel.Text = "Havi készpénzes forgalom";
            // 
            // discountInfoLabel
            // 
            discountInfoLabel.AutoSize = true;
            discountInfoLabel.Location = new Point(286, 175);
            discountInfoLabel.Name = "discountInfoLabel";
            discountInfoLabel.Size = new Size(41, 13);
            discountInfoLabel.TabIndex = 399;
            discountInfoLabel.Text = "Kedvezmény";
            // 
            // discountInfoButton
            // 
            discountInfoButton.BackgroundImage = (Image)resources.GetObject("discountInfoButton.BackgroundImage");
            discountInfoButton.Location = new Point(283, 120);
            discountInfoButton.Name = "discountInfoButton";
            discountInfoButton.Size = new Size(49, 52);
            discountInfoButton.TabIndex = 398;
            discountInfoButton.UseVisualStyleBackColor = true;
            discountInfoButton.Click += TestPage;
            // 
            // topPanel
            // 
            topPanel.Controls.Add(partnerGroupBox);
            topPanel.Dock = DockStyle.Fill;
            topPanel.Location = new Point(0, 0);
            topPanel.Name = "topPanel";
            topPanel.Size = new Size(969, 293);
            topPanel.TabIndex = 60;
            // 
            // nameColumn
            // 
            nameColumn.HeaderText = "Név";
            nameColumn.Name = "nameColumn";
            nameColumn.ReadOnly = true;
            nameColumn.Width = 50;
            // 
            // column2
            // 
            column2.HeaderText = "Kód";
            column2.Name = "column2";
            column2.ReadOnly = true;
            column2.Width = 50;
            // 
            // zipColumn
            // 
            zipColumn.HeaderText = "Irsz.";
            zipColumn.Name = "zipColumn";
            zipColumn.ReadOnly = true;
            zipColumn.Width = 40;
            // 
            // cityColumn
            // 
            cityColumn.HeaderText = "Város";
            cityColumn.Name = "cityColumn";
            cityColumn.ReadOnly = true;
            cityColumn.Width = 80;
            // 
            // streetColumn
            // 
            streetColumn.HeaderText = "Utca";
            streetColumn.Name = "streetColumn";
            streetColumn.ReadOnly = true;
            streetColumn.Width = 50;
            // 
            // column6
            // 
            column6.HeaderText = "Telefon";
            column6.Name = "column6";
            column6.ReadOnly = true;
            column6.Width = 80;
            // 
            // column7
            // 
            column7.HeaderText = "Adószám";
            column7.Name = "column7";
            column7.ReadOnly = true;
            column7.Width = 80;
            // 
            // column8
            // 
            column8.HeaderText = "Csoport";
            column8.Name = "column8";
            column8.ReadOnly = true;
            column8.Width = 70;
            // 
            // column9
            // 
            column9.HeaderText = "Kapcsolattartó";
            column9.Name = "column9";
            column9.ReadOnly = true;
            column9.Width = 80;
            // 
            // column10
            // 
            column10.HeaderText = "%";
            column10.Name = "column10";
            column10.ReadOnly = true;
            column10.Width = 30;
            // 
            // column11
            // 
            column11.HeaderText = "Megjegyzés";
            column11.Name = "column11";
            column11.ReadOnly = true;
            column11.Width = 80;
            // 
            // warehouseLabel
            // 
            warehouseLabel.AutoSize = true;
            warehouseLabel.Location = new Point(6, 47);
            warehouseLabel.Name = "warehouseLabel";
            warehouseLabel.Size = new Size(39, 13);
            warehouseLabel.TabIndex = 90;
            warehouseLabel.Text = "Raktár";
            // 
            // aqi
            // 
            aqi.DropDownStyle = ComboBoxStyle.DropDownList;
            aqi.FormattingEnabled = true;
            aqi.Location = new Point(97, 42);
            aqi.Name = "aqi";
            aqi.Size = new Size(154, 21);
            aqi.TabIndex = 89;
            // 
            // ComponentInfo
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(969, 599);
            Controls.Add(topPanel);
            Controls.Add(bottomPanel);
            KeyPreview = true;
            Name = "ComponentInfo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Partner kiválasztása";
            KeyDown += PublishWindow;
            invoiceDataGroupBox.ResumeLayout(false);
            invoiceDataGroupBox.PerformLayout();
            partnerGroupBox.ResumeLayout(false);
            searchPanel.ResumeLayout(false);
            searchPanel.PerformLayout();
            bottomPanel.ResumeLayout(false);
            bottomPanel.PerformLayout();
            topPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Ignore is used here instead of Cancel so that the Closing handler can tell this
        /// automatic close apart from a user cancel.
        /// </summary>
        private void NavigateMethod(object sender, EventArgs e)
        {
            // Shown fires after the form is first displayed, so the dialog appears briefly before
            // it closes.
            DialogResult = DialogResult.Ignore;
            Close();
        }

        /// <summary>
        /// Runs on every close. Only results other than OK and Ignore call PublishWindow on the
        /// main window, so a normal confirm and the automatic close on Shown both skip it.
        /// </summary>
        private void DetachResource(object sender, CancelEventArgs e)
        {
            if (DialogResult != DialogResult.OK && DialogResult != DialogResult.Ignore)
            {
                // Runs, for example, after the cancel button or the close box, which both leave
                // DialogResult at Cancel.
                BelsaVia.MainWindow.ChangeDatabase.PublishWindow();
            }
        }
    }
}
