/*
 * Builds service-sheet records and supporting dialogs on WinForms. XmlFileDesigner starts with its
 * sheet group disabled. Choosing order data (invoice, item, product and partner) or choosing a
 * partner unlocks the group. Save then packs the fields into a SelectionAttribute, wraps it in a
 * ViewContext when an invoice was chosen, stores it and calls ChangeDatabase once per selected
 * copy. PaneScope adds a virtual-mode serial-number column to the inherited grid and returns the
 * picked invoice item. PackageProvider keeps a set of MenuLayout objects and lists their numbers
 * in aqv. On confirmation it passes them, cast to AbsztraktSzamla and Gyujtoszamla, through a
 * chain of AssemblyHelper.UpdateMenuItem calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
    /// <summary>
    /// Form that collects service-sheet data; its state is filled by the selection dialogs before
    /// Save reads it.
    /// </summary>
    internal class XmlFileDesigner : Form
    {
        #region memberek
        /// <summary>
        /// Set by either the order dialog or the partner dialog, and passed to SelectionAttribute
        /// on save.
        /// </summary>
        private Partner partner;
        /// <summary>
        /// Non-null only after the order path; SaveServiceSheet uses it to choose the ViewContext
        /// wrapper.
        /// </summary>
        private Szamla invoice;
        private SzamlaTetel invoiceItem;
        private Termek product;
        #endregion
        #region felületi elemek

        private IContainer components;
        private Panel mainPanel;
        private TextBox descriptionTextBox;
        private Label descriptionLabel;
        private Label returnDateLabel;
        private Label intakeDateLabel;
        private DateTimePicker returnDatePicker;
        private DateTimePicker intakeDatePicker;
        private CheckBox footerCheckBox;
        private CheckBox standaloneCheckBox;
        private TextBox serialNumberTextBox;
        private Label serialNumberLabel;
        private TextBox warrantyTextBox;
        private Label warrantyLabel;
        private Label daysLabel;
        private TextBox daysTextBox;
        private TextBox statementTextBox;
        private Label statementLabel;
        private Button excelButton;
        private Button saveButton;
        private Button partnerButton;
        private Button orderButton;
        private GroupBox serviceSheetGroupBox;
        private Button productButton;
        private TextBox itemNumberTextBox;
        private Label itemNumberLabel;
        private RadioButton noCopyRadioButton;
        private RadioButton twoCopiesRadioButton;
        private RadioButton oneCopyRadioButton;
        #endregion


        #region constructor

        public XmlFileDesigner()
        {
            InitializeComponent();
            // Pre-fills the statement box from the shared setting that CreateExcel writes back to.
            statementTextBox.Text = BelsaVia.Adattar.ChangeDatabase.SzervizlapAtadoNyilatkozata;
        }
        #endregion
        #region Methods
        #region Eventhandlerek

        /// <summary>
        /// The save button sits in the group box, which is only enabled after a partner or an order
        /// was chosen, so partner is set here in normal use.
        /// </summary>
        private void SaveServiceSheet()
        {
            SelectionAttribute initDB = new SelectionAttribute(partner, intakeDatePicker.Value, returnDatePicker.Value,
            descriptionTextBox.Text, itemNumberTextBox.Text, serialNumberTextBox.Text, standaloneCheckBox.Checked, footerCheckBox.Checked, warrantyTextBox.Text, BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase);

            if (invoice != null)
            {
                // When an order was chosen, the plain record is replaced by a ViewContext built
                // from it that also carries the invoice and its item.
                ViewContext invoiceSheet = ViewContext.ChangeDatabase(initDB);
                invoiceSheet.ChangeDatabase = invoice;
                invoiceSheet.ChangeDatabase = invoiceItem;
                initDB = invoiceSheet;
            }
            // The stored result goes into Azon before the copy loop runs, so each ChangeDatabase()
            // call below sees it.
            initDB.Azon = BelsaVia.Adattar.ChangeDatabase(initDB);
            // GetPrintCount is re-read on every pass; with the second copy option checked the loop
            // body runs twice, with the no-copy option not at all.
            for (int eix = 0; eix < GetPrintCount(); eix++)
            {
                initDB.ChangeDatabase();
            }
            BelsaVia.MainWindow.eyb("Szervizlap összesítő elkészült!");
            Close();
        }

        /// <summary>
        /// Maps the three copy radio buttons to 0, 1 or 2. The one-copy option is checked by the
        /// designer, and if none is checked the result is 0.
        /// </summary>
        private int GetPrintCount()
        {
            if (noCopyRadioButton.Checked)
            {
                return 0;
            }
            else if (oneCopyRadioButton.Checked)
            {
                return 1;
            }
            else if (twoCopiesRadioButton.Checked)
            {
                return 2;
            }
            return 0;
        }
        private void daysTextBox_TextChanged(object sender, EventArgs e)
        {
            // Assigning Text inside its own TextChanged handler raises the event again whenever
            // exx changes the text.
            daysTextBox.Text = BelsaVia.MainWindow.exx(daysTextBox.Text);
            // An empty box counts as 0 days, so the return date becomes the intake date itself.
            int ndaysValue = string.IsNullOrEmpty(daysTextBox.Text) ? 0 : Convert.ToInt32(BelsaVia.MainWindow.exx(daysTextBox.Text));
            var tempDate = intakeDatePicker.Value;
            tempDate = tempDate.AddDays(ndaysValue);
            // For example, 10 in the box with an intake day D sets the return picker to D plus 10
            // days, written through its Text property as a string.
            returnDatePicker.Text = Convert.ToString(tempDate);
        }

        private void excelButton_Click(object sender, System.EventArgs e)
        {
            CreateExcel();
        }

        private void CreateExcel()
        {
            // Saves the edited statement into the shared settings object before that object is
            // handed to EditForm.
            BelsaVia.Adattar.ChangeDatabase.SzervizlapAtadoNyilatkozata = statementTextBox.Text;
            BelsaVia.Adattar.EditForm(BelsaVia.Adattar.ChangeDatabase);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            SaveServiceSheet();
        }

        private void orderButton_Click(object sender, EventArgs e)
        {
            try
            {
                XmlFileAttribute dQueryForm = new XmlFileAttribute();
                DialogResult result = dQueryForm.ShowDialog();
                if (dQueryForm.DialogResult == DialogResult.OK)
                {
                    // On OK the invoice, item, product and partner all come from the dialog, so a
                    // later save carries the order data.
                    invoice = dQueryForm.daa;
                    invoiceItem = dQueryForm.dab;
                    product = dQueryForm.dab.Tetel;
                    partner = dQueryForm.previousAddress;
                    itemNumberTextBox.Text = product.Cikkszam;
                    descriptionTextBox.Text = product.Megnevezes;
                    FillItemData(dQueryForm.dab, product);
                    // Passing false also disables the product button, because the product is
                    // already fixed by the order.
                    EnableServiceSheet(false);
                }
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ex.Message);
            }
        }


        private void partnerButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogSerializer pForm = new DialogSerializer("Partnerek");
                DialogResult result = pForm.ShowDialog();
                if (pForm.DialogResult == DialogResult.OK)
                {
                    Partner xPartner = pForm.fbf();
                    // A null partner after OK shows a message and returns, leaving the sheet group
                    // disabled.
                    if (xPartner == null)
                    {
                        BelsaVia.MainWindow.eya("Nem lett kiválasztva partner");
                        return;
                    }
                    partner = xPartner;
                    // Passing true leaves the product button enabled, since no product was chosen
                    // on this path.
                    EnableServiceSheet(true);
                }
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya("Partner kiválasztása sikertelen" + ex.Message);
            }
        }

        /// <summary>
        /// Turns on the sheet group and turns off both source buttons, so order or partner can be
        /// chosen only once per form.
        /// </summary>
        private void EnableServiceSheet(bool productSelectable)
        {
            serviceSheetGroupBox.Enabled = true;
            orderButton.Enabled = false;
            partnerButton.Enabled = false;
            if (!productSelectable)
            {
                productButton.Enabled = false;
            }
        }

        private void FillItemData(SzamlaTetel tempVal, Termek fileHandle)
        {
            if (tempVal != null)
            {
                // The serial box is only overwritten when the item has at least one serial number;
                // otherwise any typed text remains.
                if (tempVal.GyariSzamokList.Count > 0)
                {
                    serialNumberTextBox.Text = tempVal.GyariSzamok;
                }
            }
            if (fileHandle != null)
            {
                descriptionTextBox.Text = fileHandle.Megnevezes;
            }
        }

        private void productButton_Click(object sender, EventArgs e)
        {
            try
            {
                OutlineContext dKereses = new OutlineContext(true);
                DialogResult result = dKereses.ShowDialog();
                if (dKereses.DialogResult == DialogResult.OK)
                {
                    // Only the description and item number boxes change; the invoice, invoiceItem
                    // and product fields keep their earlier values.
                    Termek xTermek = dKereses.previousAddress;
                    descriptionTextBox.Text = xTermek.Megnevezes;
                    itemNumberTextBox.Text = xTermek.Cikkszam;
                }
            }
            catch (Exception ex)
            {

                BelsaVia.MainWindow.eya("Rendelési lap kiválasztása sikertelen" + ex.Message);
            }

        }

        #endregion
        #region UI
        protected override void Dispose(bool disposing)
        {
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
        /// The sheet group starts disabled and the one-copy option starts checked; the handlers
        /// above rely on both.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.partnerButton = new System.Windows.Forms.Button();
            this.orderButton = new System.Windows.Forms.Button();
            this.serviceSheetGroupBox = new System.Windows.Forms.GroupBox();
            this.noCopyRadioButton = new System.Windows.Forms.RadioButton();
            this.twoCopiesRadioButton = new System.Windows.Forms.RadioButton();
            this.oneCopyRadioButton = new System.Windows.Forms.RadioButton();
            this.productButton = new System.Windows.Forms.Button();
            this.itemNumberTextBox = new System.Windows.Forms.TextBox();
            this.itemNumberLabel = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.statementTextBox = new System.Windows.Forms.TextBox();
            this.statementLabel = new System.Windows.Forms.Label();
            this.excelButton = new System.Windows.Forms.Button();
            this.daysLabel = new System.Windows.Forms.Label();
            this.daysTextBox = new System.Windows.Forms.TextBox();
            this.warrantyTextBox = new System.Windows.Forms.TextBox();
            this.warrantyLabel = new System.Windows.Forms.Label();
            this.footerCheckBox = new System.Windows.Forms.CheckBox();
            this.standaloneCheckBox = new System.Windows.Forms.CheckBox();
            this.serialNumberTextBox = new System.Windows.Forms.TextBox();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.returnDateLabel = new System.Windows.Forms.Label();
            this.intakeDateLabel = new System.Windows.Forms.Label();
            this.returnDatePicker = new System.Windows.Forms.DateTimePicker();
            this.intakeDatePicker = new System.Windows.Forms.DateTimePicker();
            this.mainPanel.SuspendLayout();
            this.serviceSheetGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.partnerButton);
            this.mainPanel.Controls.Add(this.orderButton);
            this.mainPanel.Controls.Add(this.serviceSheetGroupBox);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "azy";
            this.mainPanel.Size = new System.Drawing.Size(1001, 543);
            this.mainPanel.TabIndex = 4;
            // 
            // partnerButton
            // 
            this.partnerButton.Location = new System.Drawing.Point(213, 12);
            this.partnerButton.Name = "bal";
            this.partnerButton.Size = new System.Drawing.Size(132, 23);
            this.partnerButton.TabIndex = 27;
            this.partnerButton.Text = "Cég kiválasztása";
            this.partnerButton.UseVisualStyleBackColor = true;
            this.partnerButton.Click += new System.EventHandler(this.partnerButton_Click);
            // 
            // orderButton
            // 
            this.orderButton.Location = new System.Drawing.Point(21, 12);
            this.orderButton.Name = "bam";
            this.orderButton.Size = new System.Drawing.Size(157, 23);
            this.orderButton.TabIndex = 26;
            this.orderButton.Text = "Rendelési adatok kiválasztása";
            this.orderButton.UseVisualStyleBackColor = true;
            this.orderButton.Click += new System.EventHandler(this.orderButton_Click);
            // 
            // serviceSheetGroupBox
            // 
            this.serviceSheetGroupBox.Controls.Add(this.noCopyRadioButton);
            this.serviceSheetGroupBox.Controls.Add(this.twoCopiesRadioButton);
            this.serviceSheetGroupBox.Controls.Add(this.oneCopyRadioButton);
            this.serviceSheetGroupBox.Controls.Add(this.productButton);
            this.serviceSheetGroupBox.Controls.Add(this.itemNumberTextBox);
            this.serviceSheetGroupBox.Controls.Add(this.itemNumberLabel);
            this.serviceSheetGroupBox.Controls.Add(this.saveButton);
            this.serviceSheetGroupBox.Controls.Add(this.statementTextBox);
            this.serviceSheetGroupBox.Controls.Add(this.statementLabel);
            this.serviceSheetGroupBox.Controls.Add(this.excelButton);
            this.serviceSheetGroupBox.Controls.Add(this.daysLabel);
            this.serviceSheetGroupBox.Controls.Add(this.daysTextBox);
            this.serviceSheetGroupBox.Controls.Add(this.warrantyTextBox);
            this.serviceSheetGroupBox.Controls.Add(this.warrantyLabel);
            this.serviceSheetGroupBox.Controls.Add(this.footerCheckBox);
            this.serviceSheetGroupBox.Controls.Add(this.standaloneCheckBox);
            this.serviceSheetGroupBox.Controls.Add(this.serialNumberTextBox);
            this.serviceSheetGroupBox.Controls.Add(this.serialNumberLabel);
            this.serviceSheetGroupBox.Controls.Add(this.descriptionTextBox);
            this.serviceSheetGroupBox.Controls.Add(this.descriptionLabel);
            this.serviceSheetGroupBox.Controls.Add(this.returnDateLabel);
            this.serviceSheetGroupBox.Controls.Add(this.intakeDateLabel);
            this.serviceSheetGroupBox.Controls.Add(this.returnDatePicker);
            this.serviceSheetGroupBox.Controls.Add(this.intakeDatePicker);
            this.serviceSheetGroupBox.Enabled = false;
            this.serviceSheetGroupBox.Location = new System.Drawing.Point(8, 43);
            this.serviceSheetGroupBox.Name = "ban";
            this.serviceSheetGroupBox.Size = new System.Drawing.Size(990, 496);
            this.serviceSheetGroupBox.TabIndex = 25;
            this.serviceSheetGroupBox.TabStop = false;
            this.serviceSheetGroupBox.Text = "Szervizlap";
            // 
            // noCopyRadioButton
            // 
            this.noCopyRadioButton.AutoSize = true;
            this.noCopyRadioButton.Location = new System.Drawing.Point(123, 468);
            this.noCopyRadioButton.Name = "baq";
            this.noCopyRadioButton.Size = new System.Drawing.Size(31, 17);
            this.noCopyRadioButton.TabIndex = 31;
            this.noCopyRadioButton.TabStop = true;
            this.noCopyRadioButton.Text = ".";
            this.noCopyRadioButton.UseVisualStyleBackColor = true;
            // 
            // twoCopiesRadioButton
            // 
            this.twoCopiesRadioButton.AutoSize = true;
            this.twoCopiesRadioButton.Location = new System.Drawing.Point(182, 468);
            this.twoCopiesRadioButton.Name = "bar";
            this.twoCopiesRadioButton.Size = new System.Drawing.Size(128, 17);
            this.twoCopiesRadioButton.TabIndex = 29;
            this.twoCopiesRadioButton.TabStop = true;
            this.twoCopiesRadioButton.Text = "Fejléc minden lapra";
            this.twoCopiesRadioButton.UseVisualStyleBackColor = true;
            // 
            // oneCopyRadioButton
            // 
            this.oneCopyRadioButton.AutoSize = true;
            this.oneCopyRadioButton.Checked = true;
            this.oneCopyRadioButton.Location = new System.Drawing.Point(154, 468);
            this.oneCopyRadioButton.Name = "bas";
            this.oneCopyRadioButton.Size = new System.Drawing.Size(31, 17);
            this.oneCopyRadioButton.TabIndex = 28;
            this.oneCopyRadioButton.TabStop = true;
            this.oneCopyRadioButton.Text = "..";
            this.oneCopyRadioButton.UseVisualStyleBackColor = true;
            // 
            // productButton
            // 
            this.productButton.Location = new System.Drawing.Point(342, 71);
            this.productButton.Name = "bao";
            this.productButton.Size = new System.Drawing.Size(132, 23);
            this.productButton.TabIndex = 27;
            this.productButton.Text = "Termék kiválasztása";
            this.productButton.UseVisualStyleBackColor = true;
            this.productButton.Click += new System.EventHandler(this.productButton_Click);
            // 
            // itemNumberTextBox
            // 
            this.itemNumberTextBox.Location = new System.Drawing.Point(136, 73);
            this.itemNumberTextBox.Name = "bap";
            this.itemNumberTextBox.Size = new System.Drawing.Size(200, 20);
            this.itemNumberTextBox.TabIndex = 26;
            // 
            // itemNumberLabel
            // 
            this.itemNumberLabel.AutoSize = true;
            this.itemNumberLabel.Location = new System.Drawing.Point(9, 76);
            this.itemNumberLabel.Name = "pathHeader";
            this.itemNumberLabel.Size = new System.Drawing.Size(52, 13);
            this.itemNumberLabel.TabIndex = 25;
            this.itemNumberLabel.Text = "Cikkszám";
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(316, 465);
            this.saveButton.Name = "bak";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 24;
            this.saveButton.Text = "Mentés";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // statementTextBox
            // 
            this.statementTextBox.Location = new System.Drawing.Point(128, 298);
            this.statementTextBox.Multiline = true;
            this.statementTextBox.Name = "bai";
            this.statementTextBox.Size = new System.Drawing.Size(853, 161);
            this.statementTextBox.TabIndex = 23;
            // 
            // statementLabel
            // 
            this.statementLabel.AutoSize = true;
            this.statementLabel.Location = new System.Drawing.Point(2, 301);
            this.statementLabel.Name = "activeData";
            this.statementLabel.Size = new System.Drawing.Size(94, 13);
            this.statementLabel.TabIndex = 22;
            this.statementLabel.Text = "Megjegyzés mező";
            // 
            // excelButton
            // 
            this.excelButton.Location = new System.Drawing.Point(397, 465);
            this.excelButton.Name = "baj";
            this.excelButton.Size = new System.Drawing.Size(115, 23);
            this.excelButton.TabIndex = 21;
            this.excelButton.Text = "Excel készítése";
            this.excelButton.UseVisualStyleBackColor = true;
            this.excelButton.Click += new System.EventHandler(this.excelButton_Click);
            // 
            // daysLabel
            // 
            this.daysLabel.AutoSize = true;
            this.daysLabel.Location = new System.Drawing.Point(243, 54);
            this.daysLabel.Name = "nameHandle";
            this.daysLabel.Size = new System.Drawing.Size(25, 13);
            this.daysLabel.TabIndex = 20;
            this.daysLabel.Text = "nap";
            // 
            // daysTextBox
            // 
            this.daysTextBox.Location = new System.Drawing.Point(137, 51);
            this.daysTextBox.Name = "bah";
            this.daysTextBox.Size = new System.Drawing.Size(100, 20);
            this.daysTextBox.TabIndex = 19;
            this.daysTextBox.TextChanged += new System.EventHandler(this.daysTextBox_TextChanged);
            // 
            // warrantyTextBox
            // 
            this.warrantyTextBox.Location = new System.Drawing.Point(136, 187);
            this.warrantyTextBox.Multiline = true;
            this.warrantyTextBox.Name = "bag";
            this.warrantyTextBox.Size = new System.Drawing.Size(340, 90);
            this.warrantyTextBox.TabIndex = 5;
            // 
            // warrantyLabel
            // 
            this.warrantyLabel.AutoSize = true;
            this.warrantyLabel.Location = new System.Drawing.Point(10, 190);
            this.warrantyLabel.Name = "activeId";
            this.warrantyLabel.Size = new System.Drawing.Size(64, 13);
            this.warrantyLabel.TabIndex = 17;
            this.warrantyLabel.Text = "Garancialevél";
            // 
            // footerCheckBox
            // 
            this.footerCheckBox.AutoSize = true;
            this.footerCheckBox.Location = new System.Drawing.Point(222, 279);
            this.footerCheckBox.Name = "bad";
            this.footerCheckBox.Size = new System.Drawing.Size(99, 17);
            this.footerCheckBox.TabIndex = 7;
            this.footerCheckBox.Text = "Fejléc/láblécbe";
            this.footerCheckBox.UseVisualStyleBackColor = true;
            // 
            // standaloneCheckBox
            // 
            this.standaloneCheckBox.AutoSize = true;
            this.standaloneCheckBox.Location = new System.Drawing.Point(136, 279);
            this.standaloneCheckBox.Name = "bae";
            this.standaloneCheckBox.Size = new System.Drawing.Size(74, 17);
            this.standaloneCheckBox.TabIndex = 6;
            this.standaloneCheckBox.Text = "Önállóan";
            this.standaloneCheckBox.UseVisualStyleBackColor = true;
            // 
            // serialNumberTextBox
            // 
            this.serialNumberTextBox.Location = new System.Drawing.Point(136, 164);
            this.serialNumberTextBox.Name = "baf";
            this.serialNumberTextBox.Size = new System.Drawing.Size(200, 20);
            this.serialNumberTextBox.TabIndex = 4;
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.Location = new System.Drawing.Point(10, 167);
            this.serialNumberLabel.Name = "parentValues";
            this.serialNumberLabel.Size = new System.Drawing.Size(58, 13);
            this.serialNumberLabel.TabIndex = 11;
            this.serialNumberLabel.Text = "Gyári szám";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(137, 96);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "azz";
            this.descriptionTextBox.Size = new System.Drawing.Size(340, 66);
            this.descriptionTextBox.TabIndex = 3;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(10, 99);
            this.descriptionLabel.Name = "baa";
            this.descriptionLabel.Size = new System.Drawing.Size(68, 13);
            this.descriptionLabel.TabIndex = 8;
            this.descriptionLabel.Text = "Meghibásodás";
            // 
            // returnDateLabel
            // 
            this.returnDateLabel.AutoSize = true;
            this.returnDateLabel.Location = new System.Drawing.Point(361, 33);
            this.returnDateLabel.Name = "variablePosition";
            this.returnDateLabel.Size = new System.Drawing.Size(79, 13);
            this.returnDateLabel.TabIndex = 7;
            this.returnDateLabel.Text = "Javítás vissza is";
            // 
            // intakeDateLabel
            // 
            this.intakeDateLabel.AutoSize = true;
            this.intakeDateLabel.Location = new System.Drawing.Point(10, 33);
            this.intakeDateLabel.Name = "valuesCache";
            this.intakeDateLabel.Size = new System.Drawing.Size(65, 13);
            this.intakeDateLabel.TabIndex = 6;
            this.intakeDateLabel.Text = "Ügyfélhozatal";
            // 
            // returnDatePicker
            // 
            this.returnDatePicker.Location = new System.Drawing.Point(470, 29);
            this.returnDatePicker.Name = "bab";
            this.returnDatePicker.Size = new System.Drawing.Size(200, 20);
            this.returnDatePicker.TabIndex = 2;
            // 
            // intakeDatePicker
            // 
            this.intakeDatePicker.Location = new System.Drawing.Point(137, 29);
            this.intakeDatePicker.Name = "bac";
            this.intakeDatePicker.Size = new System.Drawing.Size(200, 20);
            this.intakeDatePicker.TabIndex = 1;
            // 
            // XmlFileDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 543);
            this.Controls.Add(this.mainPanel);
            this.Name = "XmlFileDesigner";
            this.Text = "Szervizlap készítése";
            this.mainPanel.ResumeLayout(false);
            this.serviceSheetGroupBox.ResumeLayout(false);
            this.serviceSheetGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }

    /// <summary>
    /// Serial-number dialog over an invoice; the grid bih and the button bii come from
    /// DomainStream.
    /// </summary>
    internal class PaneScope : DomainStream
    {
        #region memberek
        /// <summary>
        /// The invoice item on the chosen row, set only when selection succeeds.
        /// </summary>
        internal SzamlaTetel previousAddress;

        #endregion

        #region The Constructor
        public PaneScope(Szamla invoice) : base(invoice, true)
        {
            bii.Text = "Szerviz";
            Text = "Gyári számok felrögzítése";
            bih.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            int columnIndex = bih.Columns.Add("Teljes gyári szám", "Gyári szám");
            // In virtual mode the added unbound column gets its text from CellValueNeeded instead
            // of from the bound item.
            bih.VirtualMode = true;
            bih.CellValueNeeded += grid_CellValueNeeded;
            bih.CellValidating += grid_CellValidating;
            bii.Click += selectButton_Click;
        }

        #endregion
        #region Methods
        #region Eventhandlerek

        private void selectButton_Click(object sender, EventArgs e)
        {
            // A negative index means no row was chosen; the dialog then stays open and
            // previousAddress keeps its value.
            int index = BelsaVia.MainWindow.ChangeDatabase(bih);
            if (index >= 0)
            {
                this.previousAddress = bih.Rows[index].DataBoundItem as SzamlaTetel;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Sealed and only passing through to the base, so the Text assignment in the constructor
        /// cannot reach an override in a subclass.
        /// </summary>
        public override sealed string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                base.Text = value;
            }
        }

        private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string columnName = bih.Columns[e.ColumnIndex].Name;
            if (columnName == "Teljes gyári szám")
            {
                ((SzamlaTetel)bih.Rows[e.RowIndex].DataBoundItem).GyariSzamokList.Add(Convert.ToString(e.FormattedValue));
            }
        }

        private void grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            string columnName = bih.Columns[e.ColumnIndex].Name;
            if (columnName == "Teljes gyári szám")
            {
                // Shows GyariSzamok of the bound item, which CellValidating extends through its
                // list.
                e.Value = ((SzamlaTetel)bih.Rows[e.RowIndex].DataBoundItem).GyariSzamok;
            }
        }

        #endregion
        #endregion
    }

    internal class PackageProvider : ActivityCollection
    {
        #region Fields
        /// <summary>
        /// The layouts given to the constructor; ChangeDatabase casts them again when it builds the
        /// result.
        /// </summary>
        protected IEnumerable<MenuLayout> previousAddress;
        #endregion

        #region The Constructor
        public PackageProvider(IEnumerable<MenuLayout> layouts, Partner partner, DateTime issueDate, DateTime fulfilmentDate, DateTime dueDate, FizetesiMod paymentMethod, Penznem currency, Szamlatipus invoiceType, string note, List<SzamlaTetel> items, List<SzamlaTetel> otherItems, List<DiskSettings> settings, List<DiskSettings> otherSettings, int number, SzamlaNyelv language, UzletAdatok businessData, Raktar warehouse) : base(partner, issueDate, fulfilmentDate, dueDate, paymentMethod, currency, invoiceType, note, items, otherItems, settings, otherSettings, number, language, null, businessData, warehouse)
        {
            this.previousAddress = layouts;
            // For layouts numbered A and B, aqv gains the heading line followed by "A - B - " and
            // a final newline.
            aqv += "Ezek a tételek kerülnek kiszámlázásra:" + Environment.NewLine;

            foreach (var dbItem in layouts)
            {
                aqv += dbItem.SorszamTeljes + " - ";
                // Each layout's items are passed to UpdateMenuItem together with the shared
                // item-merging setting.
                UpdateMenuItem(ard, dbItem.Tetelek, BelsaVia.Adattar.ChangeDatabase.SzamlatetelekOsszevonasa);
            }

            aqv += Environment.NewLine;
        }
        #endregion
        #region Methods
        #region Eventhandlerek
        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            int db = Convert.ToInt32(ass.Value);
            int ndaysValue = Convert.ToInt32(asl.Text);

            // Each layout is cast to AbsztraktSzamla here and to Gyujtoszamla on the next line;
            // either cast throws if a layout is not of that type.
            var initDB = AssemblyHelper.UpdateMenuItem(ara, ndaysValue, arc, aqz, arj, aqx, aqy, ard, BuilderSerializer.UpdateMenuItem(aqv, previousAddress.Select(x => (AbsztraktSzamla)x)), arb, asp.Checked, true, BelsaVia.SzamlaTetelNyomtatasiTipus.szamla, arm, aqr, aqs, false, false, null);

            var initDBCompressed = AssemblyHelper.UpdateMenuItem(initDB, db, previousAddress.Select(x => (Gyujtoszamla)x).ToList(), asm.Checked, asy.Checked);

            AssemblyHelper.UpdateMenuItem(initDBCompressed);
            // aqq is reset to CloseReason.None before the form is closed.
            aqq = CloseReason.None;
            Close();
        }

        #endregion
        #endregion
    }
}
