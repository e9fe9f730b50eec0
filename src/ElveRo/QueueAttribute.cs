/*
 * Searches records of type Path using the values in the filter panel and lists them in a read-only
 * grid, with per-currency gross totals shown beneath it. The constructor builds the controls
 * through the parameterless EditForm, binds the grid to the previousAddress list and wires the row
 * double-click; the designer code wires the buttons and checkboxes to the other handlers.
 * QuoteNode refills the list through Adattar.ChangeDatabase, and ShowTotals then rebuilds the
 * totals panel from that same list. The double-click, DetachResource and PublishWindow actions
 * take the selected row from MainWindow.ChangeDatabase and treat a negative index as no selection.
 * Errors are reported by passing the exception message to MainWindow.eya.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    /// <summary>
    /// Form whose fields and layout come from the designer region at the end. Every handler except
    /// the double-click one is attached there, on the Click or CheckedChanged line next to its
    /// control.
    /// </summary>
    class QueueAttribute : Form
    {
        /// <summary>
        /// Row double-click handler, attached in the constructor. It asks MainWindow.ChangeDatabase
        /// for the row index and opens a NodeFactory window through MDIShow, passing the row's
        /// bound Path item as the only element of the argument array. With a negative index nothing
        /// happens and no message is shown. The parameters previousAddress and variablePosition,
        /// here and in every handler, hide the fields of the same names.
        /// </summary>
        private void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            int rowIndex = MainWindow.ChangeDatabase(dataGridInvoices);
            if (rowIndex >= 0)
            {
                Form form = MainWindow.ChangeDatabase.MDIShow(typeof(NodeFactory), new object[] { dataGridInvoices.Rows[rowIndex].DataBoundItem });
            }
        }

        /// <summary>
        /// Backing store of the grid. Because it is a BindingList, each Clear and Add in QuoteNode
        /// raises ListChanged and the bound grid picks up the change. The field is readonly, so the
        /// grid stays bound to this one instance and a search must refill it rather than replace
        /// it. Handlers reach it as this.previousAddress because their parameter has the same name.
        /// </summary>
        private readonly BindingList<Path> previousAddress = new BindingList<Path>();

        public QueueAttribute()
        {
            // Must run first: it creates every control, and each of the following lines would
            // throw NullReferenceException on a null control without it.
            EditForm();
            // Fills the payment-method list with every FizetesiMod value. QuoteNode casts
            // SelectedItem straight back to FizetesiMod, which works because the items are the
            // enum values themselves.
            comboPaymentMethod.DataSource = Enum.GetValues(typeof(FizetesiMod));
            // The grid shows whatever previousAddress holds, and its rows' DataBoundItem values
            // are the Path objects in that list.
            dataGridInvoices.DataSource = previousAddress;
            dataGridInvoices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Double-click is wired here rather than in the designer region, to the event-handler
            // overload of ChangeDatabase.
            dataGridInvoices.DoubleClick += ChangeDatabase;
            // The cancel button is usable only when OutlineSerializer.ChangeDatabase returns true
            // for BejovoSzamlaSztornozasa. The value is read once, here, and is not re-evaluated
            // while the form is open.
            buttonCancelInvoice.Enabled = OutlineSerializer.ChangeDatabase(JogosultsagAltalanos.BejovoSzamlaSztornozasa);
        }

        /// <summary>
        /// CheckedChanged handler of checkInvoiceDate. It enables the invoice-date range pickers
        /// (this.variablePosition for the start, dateInvoiceTo for the end) only while that filter
        /// is on. It overloads the parameterless designer EditForm, and the event-handler signature
        /// is what tells the two apart.
        /// </summary>
        private void EditForm(object previousAddress, EventArgs variablePosition)
        {
            // this. is required because the EventArgs parameter named variablePosition hides the
            // picker field.
            this.variablePosition.Enabled = checkInvoiceDate.Checked;
            dateInvoiceTo.Enabled = checkInvoiceDate.Checked;
        }

        /// <summary>
        /// Pairing code for the search: 1 when radioPaired is checked, 0 for radioUnpaired, and -1
        /// otherwise. With three radio buttons, otherwise means radioAll, which is the designer
        /// default. It differs from the double-click handler of the same name only by having no
        /// parameters.
        /// </summary>
        private int ChangeDatabase()
        {
            if (radioPaired.Checked) return 1;
            else if (radioUnpaired.Checked) return 0;
            else return -1;
        }

        /// <summary>
        /// Search button handler. It collects the filter values, replaces the grid contents with
        /// the rows Adattar.ChangeDatabase yields, shows the limit warning and rebuilds the totals.
        /// An unchecked date filter becomes an open bound: DateTime.MinValue for a start and
        /// DateTime.MaxValue for an end, so with both checkboxes off every date passes.
        /// </summary>
        private void QuoteNode(object previousAddress, EventArgs variablePosition)
        {

            try
            {
                // The list is cleared before the query. If the query throws, the grid stays empty
                // or keeps only the rows added before the failure while the error is shown.
                this.previousAddress.Clear();
                string invoiceNumber = textBoxInvoiceNumber.Text;
                string vendorName = textBoxVendor.Text;
                // With checkInvoiceDate on, the start picker's Value is the lower bound; with it
                // off, DateTime.MinValue is used, and the picker's value is ignored whether or not
                // the picker is enabled.
                DateTime invoiceDateFrom = checkInvoiceDate.Checked ? this.variablePosition.Value : DateTime.MinValue;
                // Argument order for Adattar.ChangeDatabase: invoiceNumber, vendorName, the
                // invoice date from/to, the saved date from/to, the pairing code (1, 0 or -1),
                // then the paired-only, close-fields and exact-match flags, the selected payment
                // method and a final -1. Each yielded item is added one at a time, and each Add
                // notifies the grid.
                foreach (Path invoice in Adattar.ChangeDatabase(invoiceNumber, vendorName, invoiceDateFrom, checkInvoiceDate.Checked ? dateInvoiceTo.Value : DateTime.MaxValue, checkSavedDate.Checked ? dateSavedFrom.Value : DateTime.MinValue, checkSavedDate.Checked ? dateSavedTo.Value : DateTime.MaxValue, ChangeDatabase(), checkPairedOnly.Checked, checkCloseFields.Checked, checkExactMatch.Checked, (FizetesiMod)comboPaymentMethod.SelectedItem, -1))
                {
                    this.previousAddress.Add(invoice);
                }

                // The warning label shows only when the row count equals the user's
                // AdatbazisSorLimit setting exactly. With a limit of 500, 500 rows shows it and
                // 499 hides it. It is recomputed on every successful search, so a later smaller
                // result hides it again.
                pathHeader.Visible = this.previousAddress.Count == MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AdatbazisSorLimit;
                dataGridInvoices.Refresh();
                // Must follow the refill, since the totals are computed from this.previousAddress.
                ShowTotals();
            }
            catch (Exception ex)
            {
                // Any exception from reading the filters or running the query ends here. Only its
                // message reaches MainWindow.eya, and the warning and totals steps above it are
                // skipped.
                MainWindow.eya(ex.Message);
            }

        }

        /// <summary>
        /// Rebuilds the totals panel from previousAddress under the fixed lineToken header label.
        /// It adds one row of two labels per distinct Penznem value: the currency, then the sum of
        /// BruttoOsszeg for that currency. The panel is hidden when the list is empty.
        /// </summary>
        private void ShowTotals()
        {
            // Removes every control except the lineToken header. ToList takes a snapshot first,
            // because removing from panelTotals.Controls while enumerating it directly would throw
            // InvalidOperationException. Dispose releases each removed label, which Remove alone
            // does not do.
            foreach (Control old in panelTotals.Controls.Cast<Control>().Where(c => c != lineToken).ToList())
            {
                panelTotals.Controls.Remove(old);
                old.Dispose();
            }

            // For an empty result the panel is hidden and no labels are made, so after the removal
            // loop only the header remains inside it.
            if (previousAddress.Count < 1)
            {
                panelTotals.Visible = false;
                return;
            }

            // Shown again here because an earlier empty search may have hidden it.
            panelTotals.Visible = true;

            int row = 0;
            // Inside the lambdas, previousAddress is the lambda parameter, one element of the
            // list; outside them, it is the field. Distinct compares the Penznem values by their
            // default equality.
            foreach (var currency in previousAddress.Select(previousAddress => previousAddress.Penznem).Distinct())
            {
                // Each currency is summed by a separate pass over the whole list, so n rows and k
                // currencies take n·k steps. For example, rows (A, 100), (B, 20), (A, 50) give A =
                // 150 and B = 20.
                double total = previousAddress.Where(invoice => invoice.Penznem.Equals(currency)).Sum(previousAddress => previousAddress.BruttoOsszeg);

                Label labelCurrency = new Label() { AutoSize = true, Text = currency.ToString() };
                // Formatting of the total is delegated to LineInvoker.ChangeDatabase, called with
                // the total and 2.
                Label labelTotal = new Label() { AutoSize = true, Text = LineInvoker.ChangeDatabase(total, 2) };

               panelTotals.Controls.Add(labelCurrency);
               panelTotals.Controls.Add(labelTotal);

                // Rows are 25 pixels apart, starting at y = 10. The currency label sits at x = 100
                // and the total at x = 150, to the right of the header at x = 12. For example, the
                // third currency (row 2) lands at y = 60.
                labelCurrency.Location = new System.Drawing.Point(100, 10 + row * 25);
                labelTotal.Location = new System.Drawing.Point(150, 10 + row * 25);

                row++;
            }

            // Height covers every row plus a margin: 2 currencies give 2·25 + 15 = 65. The height
            // is set only on this path, so an empty list keeps the old height and only hides the
            // panel.
            panelTotals.Height = row * 25 + 15;
        }


        /// <summary>
        /// CheckedChanged handler of checkPairedOnly. Checking it forces radioUnpaired on and
        /// disables radioPaired and radioAll, so QuoteNode sends pairing code 0. Unchecking it
        /// resets the choice to radioAll (code -1) and enables all three, so the radio picked
        /// before checking is not restored.
        /// </summary>
        private void UpdateMenuItem(object previousAddress, EventArgs variablePosition)
        {
            if (checkPairedOnly.Checked)
            {
                radioUnpaired.Checked = true;
                radioPaired.Enabled = false;
                radioAll.Enabled = false;
            }
            else
            {
                radioAll.Checked = true;
                radioUnpaired.Enabled = true;
                radioPaired.Enabled = true;
                radioAll.Enabled = true;
            }
        }

        /// <summary>
        /// CheckedChanged handler of checkSavedDate. It enables the saved-date pickers while that
        /// filter is on; QuoteNode reads their values only when checkSavedDate is checked.
        /// </summary>
        private void PrintNetwork(object previousAddress, EventArgs variablePosition)
        {
            dateSavedTo.Enabled = checkSavedDate.Checked;
            dateSavedFrom.Enabled = checkSavedDate.Checked;
        }

        /// <summary>
        /// Click handler of buttonCancelInvoice. It requires a selected row and refuses one whose
        /// Sztornozott flag is set. It then hands the item to Adattar.EditForm and, if
        /// checkOpenResult is checked and a ComponentResolver came back, calls that object's
        /// ChangeDatabase. Each refusal is thrown as an Exception carrying an ImageToken text, so
        /// it lands in the same catch as any other failure. The MainWindow.eyb call runs only when
        /// nothing before it threw.
        /// </summary>
        private void DetachResource(object previousAddress, EventArgs variablePosition)
        {
            try
            {
                int rowIndex = MainWindow.ChangeDatabase(dataGridInvoices);
                // A negative index means no usable row; PublishWindow uses the same guard and
                // message id.
                if (rowIndex < 0) throw new Exception(ImageToken.ChangeDatabase(411484));
                // The cast holds because the grid is bound to a BindingList<Path>, so every
                // DataBoundItem is a Path.
                Path invoice = (Path)dataGridInvoices.Rows[rowIndex].DataBoundItem;

                if (invoice.Sztornozott) throw new Exception(ImageToken.ChangeDatabase(411577));

                ComponentResolver result = Adattar.EditForm(invoice);

                // Both conditions are needed. The checkbox, checked by default in the designer,
                // decides whether to follow up, and the null test covers a call that returns no
                // object.
                if (checkOpenResult.Checked && result != null)
                {
                    result.ChangeDatabase();
                }

                MainWindow.eyb(ImageToken.ChangeDatabase(411638));

            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        /// <summary>
        /// Click handler of buttonOpenPurchase. It loads the BeszerzesTorzs for the selected row's
        /// ChangeDatabase value through Adattar.eoh and opens an EmulatorHelper window, passing its
        /// Beszerzesek as the single argument. Failures, including having no row selected, are
        /// shown through MainWindow.eya.
        /// </summary>
        private void PublishWindow(object previousAddress, EventArgs variablePosition)
        {
            try
            {
                int rowIndex = MainWindow.ChangeDatabase(dataGridInvoices);
                if (rowIndex < 0) throw new Exception(ImageToken.ChangeDatabase(411484));
                Path invoice = (Path)dataGridInvoices.Rows[rowIndex].DataBoundItem;

                BeszerzesTorzs purchase = Adattar.eoh(invoice.ChangeDatabase);

                Form form = MainWindow.ChangeDatabase.MDIShow(typeof(EmulatorHelper), new object[] { purchase.Beszerzesek });
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        /// <summary>
        /// Click handler of buttonReprint. It passes an ImageToken text and the grid itself to
        /// MainWindow.ChangeDatabase, with no selection check and no try/catch of its own.
        /// </summary>
        private void BatchBuildMemory(object previousAddress, EventArgs variablePosition)
        {
            MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(411699), dataGridInvoices);
        }

        /// <summary>
        /// Designer-style Dispose. components is not assigned in EditForm, so the null check keeps
        /// this from calling Dispose on null. The child controls are disposed by base.Dispose along
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer

        /// <summary>
        /// Designer-generated setup: creates every control, sets its layout and text, wires the
        /// handlers and adds the two top-level panels to the form. Layout is suspended before these
        /// settings and resumed after, so the many property changes do not each trigger a layout
        /// pass.
        /// </summary>
        private void EditForm()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.buttonReprint = new System.Windows.Forms.Button();
            this.buttonOpenPurchase = new System.Windows.Forms.Button();
            this.checkOpenResult = new System.Windows.Forms.CheckBox();
            this.buttonCancelInvoice = new System.Windows.Forms.Button();
            this.groupPairing = new System.Windows.Forms.GroupBox();
            this.radioAll = new System.Windows.Forms.RadioButton();
            this.radioUnpaired = new System.Windows.Forms.RadioButton();
            this.radioPaired = new System.Windows.Forms.RadioButton();
            this.checkSavedDate = new System.Windows.Forms.CheckBox();
            this.optionsHandle = new System.Windows.Forms.Label();
            this.filterDisposed = new System.Windows.Forms.Label();
            this.dateSavedFrom = new System.Windows.Forms.DateTimePicker();
            this.pathHeader = new System.Windows.Forms.Label();
            this.checkPairedOnly = new System.Windows.Forms.CheckBox();
            this.nameHandle = new System.Windows.Forms.Label();
            this.activeData = new System.Windows.Forms.Label();
            this.dateInvoiceTo = new System.Windows.Forms.DateTimePicker();
            this.comboPaymentMethod = new System.Windows.Forms.ComboBox();
            this.activeId = new System.Windows.Forms.Label();
            this.checkExactMatch = new System.Windows.Forms.CheckBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.checkCloseFields = new System.Windows.Forms.CheckBox();
            this.checkInvoiceDate = new System.Windows.Forms.CheckBox();
            this.textBoxVendor = new System.Windows.Forms.TextBox();
            this.parentValues = new System.Windows.Forms.Label();
            this.dateSavedTo = new System.Windows.Forms.DateTimePicker();
            this.labelSaved = new System.Windows.Forms.Label();
            this.variablePosition = new System.Windows.Forms.DateTimePicker();
            this.labelInvoiceDate = new System.Windows.Forms.Label();
            this.textBoxInvoiceNumber = new System.Windows.Forms.TextBox();
            this.valuesCache = new System.Windows.Forms.Label();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.dataGridInvoices = new System.Windows.Forms.DataGridView();
            this.panelTotals = new System.Windows.Forms.Panel();
            this.lineToken = new System.Windows.Forms.Label();
            this.panelFilter.SuspendLayout();
            this.groupPairing.SuspendLayout();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridInvoices)).BeginInit();
            this.panelTotals.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panelFilter.Controls.Add(this.buttonReprint);
            this.panelFilter.Controls.Add(this.buttonOpenPurchase);
            this.panelFilter.Controls.Add(this.checkOpenResult);
            this.panelFilter.Controls.Add(this.buttonCancelInvoice);
            this.panelFilter.Controls.Add(this.groupPairing);
            this.panelFilter.Controls.Add(this.checkSavedDate);
            this.panelFilter.Controls.Add(this.optionsHandle);
            this.panelFilter.Controls.Add(this.filterDisposed);
            this.panelFilter.Controls.Add(this.dateSavedFrom);
            this.panelFilter.Controls.Add(this.pathHeader);
            this.panelFilter.Controls.Add(this.checkPairedOnly);
            this.panelFilter.Controls.Add(this.nameHandle);
            this.panelFilter.Controls.Add(this.activeData);
            this.panelFilter.Controls.Add(this.dateInvoiceTo);
            this.panelFilter.Controls.Add(this.comboPaymentMethod);
            this.panelFilter.Controls.Add(this.activeId);
            this.panelFilter.Controls.Add(this.checkExactMatch);
            this.panelFilter.Controls.Add(this.buttonSearch);
            this.panelFilter.Controls.Add(this.checkCloseFields);
            this.panelFilter.Controls.Add(this.checkInvoiceDate);
            this.panelFilter.Controls.Add(this.textBoxVendor);
            this.panelFilter.Controls.Add(this.parentValues);
            this.panelFilter.Controls.Add(this.dateSavedTo);
            this.panelFilter.Controls.Add(this.labelSaved);
            this.panelFilter.Controls.Add(this.variablePosition);
            this.panelFilter.Controls.Add(this.labelInvoiceDate);
            this.panelFilter.Controls.Add(this.textBoxInvoiceNumber);
            this.panelFilter.Controls.Add(this.valuesCache);
            // panelFilter is docked at the top and is 109 pixels high; panelGrid, docked Fill,
            // starts at y = 109 beneath it.
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.Name = "panel1";
            this.panelFilter.Size = new System.Drawing.Size(956, 109);
            this.panelFilter.TabIndex = 0;
            // 
            // buttonReprint
            // 
            this.buttonReprint.Location = new System.Drawing.Point(813, 78);
            this.buttonReprint.Name = "buttonReprint";
            this.buttonReprint.Size = new System.Drawing.Size(117, 23);
            this.buttonReprint.TabIndex = 152;
            this.buttonReprint.Text = "Főkönyv újranyomtatás";
            this.buttonReprint.UseVisualStyleBackColor = true;
            // buttonReprint runs BatchBuildMemory.
            this.buttonReprint.Click += new System.EventHandler(this.BatchBuildMemory);
            // 
            // buttonConvert
            // 
            this.buttonOpenPurchase.Location = new System.Drawing.Point(813, 54);
            this.buttonOpenPurchase.Name = "buttonConvert";
            this.buttonOpenPurchase.Size = new System.Drawing.Size(117, 23);
            this.buttonOpenPurchase.TabIndex = 151;
            this.buttonOpenPurchase.Text = "Beszerzés megnyitása";
            this.buttonOpenPurchase.UseVisualStyleBackColor = true;
            // buttonOpenPurchase runs PublishWindow.
            this.buttonOpenPurchase.Click += new System.EventHandler(this.PublishWindow);
            // 
            // checkAudit
            // 
            this.checkOpenResult.AutoSize = true;
            // Checked by default, so DetachResource follows up on its result unless the user
            // unchecks this box.
            this.checkOpenResult.Checked = true;
            this.checkOpenResult.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkOpenResult.Location = new System.Drawing.Point(813, 37);
            this.checkOpenResult.Name = "checkAudit";
            this.checkOpenResult.Size = new System.Drawing.Size(117, 17);
            this.checkOpenResult.TabIndex = 150;
            this.checkOpenResult.Text = "Navigálás nyitva";
            this.checkOpenResult.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancelInvoice.Location = new System.Drawing.Point(813, 8);
            this.buttonCancelInvoice.Name = "buttonCancel";
            this.buttonCancelInvoice.Size = new System.Drawing.Size(117, 23);
            this.buttonCancelInvoice.TabIndex = 149;
            this.buttonCancelInvoice.Text = "Bejövő számla törlése";
            this.buttonCancelInvoice.UseVisualStyleBackColor = true;
            // buttonCancelInvoice runs DetachResource; the constructor later overrides its Enabled
            // state with the permission check.
            this.buttonCancelInvoice.Click += new System.EventHandler(this.DetachResource);
            // 
            // groupBox1
            // 
            this.groupPairing.Controls.Add(this.radioAll);
            this.groupPairing.Controls.Add(this.radioUnpaired);
            this.groupPairing.Controls.Add(this.radioPaired);
            this.groupPairing.Location = new System.Drawing.Point(583, 66);
            this.groupPairing.Name = "groupBox1";
            this.groupPairing.Size = new System.Drawing.Size(210, 37);
            this.groupPairing.TabIndex = 148;
            this.groupPairing.TabStop = false;
            this.groupPairing.Text = "Bejövő";
            // 
            // allBooks
            // 
            this.radioAll.AutoSize = true;
            // Default pairing choice, which makes the parameterless ChangeDatabase return -1 until
            // another radio button is picked.
            this.radioAll.Checked = true;
            this.radioAll.Location = new System.Drawing.Point(148, 14);
            this.radioAll.Name = "allBooks";
            this.radioAll.Size = new System.Drawing.Size(59, 17);
            this.radioAll.TabIndex = 2;
            this.radioAll.TabStop = true;
            this.radioAll.Text = "Minden";
            this.radioAll.UseVisualStyleBackColor = true;
            // 
            // acceptBooks
            // 
            this.radioUnpaired.AutoSize = true;
            this.radioUnpaired.Location = new System.Drawing.Point(67, 14);
            this.radioUnpaired.Name = "acceptBooks";
            this.radioUnpaired.Size = new System.Drawing.Size(81, 17);
            this.radioUnpaired.TabIndex = 1;
            this.radioUnpaired.Text = "Nincs párosítva";
            this.radioUnpaired.UseVisualStyleBackColor = true;
            // 
            // ownedBooks
            // 
            this.radioPaired.AutoSize = true;
            this.radioPaired.Location = new System.Drawing.Point(7, 14);
            this.radioPaired.Name = "ownedBooks";
            this.radioPaired.Size = new System.Drawing.Size(59, 17);
            this.radioPaired.TabIndex = 0;
            this.radioPaired.Text = "Páros";
            this.radioPaired.UseVisualStyleBackColor = true;
            // 
            // checkCanceled
            // 
            this.checkSavedDate.AutoSize = true;
            this.checkSavedDate.Location = new System.Drawing.Point(312, 63);
            this.checkSavedDate.Name = "checkCanceled";
            this.checkSavedDate.Size = new System.Drawing.Size(66, 17);
            this.checkSavedDate.TabIndex = 147;
            this.checkSavedDate.Text = "Sztornó nézeten";
            this.checkSavedDate.UseVisualStyleBackColor = true;
            // checkSavedDate toggles the saved-date pickers through PrintNetwork.
            this.checkSavedDate.CheckedChanged += new System.EventHandler(this.PrintNetwork);
            // 
            // labelOptions
            // 
            this.optionsHandle.AutoSize = true;
            this.optionsHandle.Location = new System.Drawing.Point(289, 64);
            this.optionsHandle.Name = "optionsHandle";
            this.optionsHandle.Size = new System.Drawing.Size(18, 13);
            this.optionsHandle.TabIndex = 146;
            this.optionsHandle.Text = "Ig:";
            // 
            // labelFilter
            // 
            this.filterDisposed.AutoSize = true;
            this.filterDisposed.Location = new System.Drawing.Point(166, 64);
            this.filterDisposed.Name = "filterDisposed";
            this.filterDisposed.Size = new System.Drawing.Size(21, 13);
            this.filterDisposed.TabIndex = 145;
            this.filterDisposed.Text = "-tól";
            // 
            // dateTo
            // 
            this.dateSavedFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateSavedFrom.Location = new System.Drawing.Point(67, 61);
            this.dateSavedFrom.Name = "dateTo";
            this.dateSavedFrom.Size = new System.Drawing.Size(98, 20);
            this.dateSavedFrom.TabIndex = 144;
            // 
            // labelWarning
            // 
            this.pathHeader.AutoSize = true;
            this.pathHeader.ForeColor = System.Drawing.Color.Red;
            this.pathHeader.Location = new System.Drawing.Point(219, 86);
            this.pathHeader.Name = "pathHeader";
            this.pathHeader.Size = new System.Drawing.Size(85, 13);
            this.pathHeader.TabIndex = 143;
            this.pathHeader.Text = "Lista kiegészítve";
            // Hidden until QuoteNode gets a result whose row count equals the row limit.
            this.pathHeader.Visible = false;
            // 
            // checkAccepted
            // 
            this.checkPairedOnly.AutoSize = true;
            this.checkPairedOnly.Location = new System.Drawing.Point(495, 84);
            this.checkPairedOnly.Name = "checkAccepted";
            this.checkPairedOnly.Size = new System.Drawing.Size(64, 17);
            this.checkPairedOnly.TabIndex = 20;
            this.checkPairedOnly.Text = "Csak párosak";
            this.checkPairedOnly.UseVisualStyleBackColor = true;
            // checkPairedOnly adjusts the pairing radio buttons through UpdateMenuItem.
            this.checkPairedOnly.CheckedChanged += new System.EventHandler(this.UpdateMenuItem);
            // 
            // labelFilter2
            // 
            this.nameHandle.AutoSize = true;
            this.nameHandle.Location = new System.Drawing.Point(165, 39);
            this.nameHandle.Name = "nameHandle";
            this.nameHandle.Size = new System.Drawing.Size(21, 13);
            this.nameHandle.TabIndex = 19;
            this.nameHandle.Text = "-tól";
            // 
            // labelIntervall
            // 
            this.activeData.AutoSize = true;
            this.activeData.Location = new System.Drawing.Point(288, 39);
            this.activeData.Name = "activeData";
            this.activeData.Size = new System.Drawing.Size(18, 13);
            this.activeData.TabIndex = 18;
            this.activeData.Text = "Ig:";
            // 
            // dateTo2
            // 
            this.dateInvoiceTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateInvoiceTo.Location = new System.Drawing.Point(189, 36);
            this.dateInvoiceTo.Name = "dateTo2";
            this.dateInvoiceTo.Size = new System.Drawing.Size(98, 20);
            this.dateInvoiceTo.TabIndex = 17;
            // 
            // comboBox1
            // 
            this.comboPaymentMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPaymentMethod.FormattingEnabled = true;
            this.comboPaymentMethod.Location = new System.Drawing.Point(539, 39);
            this.comboPaymentMethod.Name = "comboBox1";
            this.comboPaymentMethod.Size = new System.Drawing.Size(139, 21);
            this.comboPaymentMethod.TabIndex = 16;
            // 
            // labelPaymetType
            // 
            this.activeId.AutoSize = true;
            this.activeId.Location = new System.Drawing.Point(428, 39);
            this.activeId.Name = "activeId";
            this.activeId.Size = new System.Drawing.Size(65, 13);
            this.activeId.TabIndex = 15;
            this.activeId.Text = "Fizetési mód";
            // 
            // checkExactMatch
            // 
            this.checkExactMatch.AutoSize = true;
            // Exact match starts checked, as does checkCloseFields below, so a first search passes
            // true for both flags.
            this.checkExactMatch.Checked = true;
            this.checkExactMatch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkExactMatch.Location = new System.Drawing.Point(431, 84);
            this.checkExactMatch.Name = "checkExactMatch";
            this.checkExactMatch.Size = new System.Drawing.Size(58, 17);
            this.checkExactMatch.TabIndex = 14;
            this.checkExactMatch.Text = "Pontos egyezés";
            this.checkExactMatch.UseVisualStyleBackColor = true;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(684, 8);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.TabIndex = 13;
            this.buttonSearch.Text = "Keresés";
            this.buttonSearch.UseVisualStyleBackColor = true;
            // buttonSearch runs QuoteNode; the search runs only on this click, not when a filter
            // changes.
            this.buttonSearch.Click += new System.EventHandler(this.QuoteNode);
            // 
            // checkFilter2
            // 
            this.checkCloseFields.AutoSize = true;
            this.checkCloseFields.Checked = true;
            this.checkCloseFields.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkCloseFields.Location = new System.Drawing.Point(431, 66);
            this.checkCloseFields.Name = "checkFilter2";
            this.checkCloseFields.Size = new System.Drawing.Size(111, 17);
            this.checkCloseFields.TabIndex = 11;
            this.checkCloseFields.Text = "Kereső mezők bezárása";
            this.checkCloseFields.UseVisualStyleBackColor = true;
            // 
            // checkFilter1
            // 
            this.checkInvoiceDate.AutoSize = true;
            this.checkInvoiceDate.Location = new System.Drawing.Point(311, 38);
            this.checkInvoiceDate.Name = "checkFilter1";
            this.checkInvoiceDate.Size = new System.Drawing.Size(66, 17);
            this.checkInvoiceDate.TabIndex = 10;
            this.checkInvoiceDate.Text = "Sztornó nézeten";
            this.checkInvoiceDate.UseVisualStyleBackColor = true;
            // checkInvoiceDate toggles the invoice-date pickers through the event-handler overload
            // of EditForm.
            this.checkInvoiceDate.CheckedChanged += new System.EventHandler(this.EditForm);
            // 
            // textBoxVendor
            // 
            this.textBoxVendor.Location = new System.Drawing.Point(539, 10);
            this.textBoxVendor.Name = "textBoxVendor";
            this.textBoxVendor.Size = new System.Drawing.Size(139, 20);
            this.textBoxVendor.TabIndex = 9;
            // 
            // labelVendor
            // 
            this.parentValues.AutoSize = true;
            this.parentValues.Location = new System.Drawing.Point(428, 13);
            this.parentValues.Name = "parentValues";
            this.parentValues.Size = new System.Drawing.Size(53, 13);
            this.parentValues.TabIndex = 8;
            this.parentValues.Text = "Eladó neve";
            // 
            // dateFrom2
            // 
            this.dateSavedTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateSavedTo.Location = new System.Drawing.Point(189, 61);
            this.dateSavedTo.Name = "dateFrom2";
            this.dateSavedTo.Size = new System.Drawing.Size(98, 20);
            this.dateSavedTo.TabIndex = 5;
            // 
            // labelFilter3
            // 
            this.labelSaved.AutoSize = true;
            this.labelSaved.Location = new System.Drawing.Point(13, 64);
            this.labelSaved.Name = "labelFilter3";
            this.labelSaved.Size = new System.Drawing.Size(45, 13);
            this.labelSaved.TabIndex = 4;
            this.labelSaved.Text = "Mentve:";
            // 
            // dateFrom
            // 
            this.variablePosition.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.variablePosition.Location = new System.Drawing.Point(67, 36);
            this.variablePosition.Name = "dateFrom";
            this.variablePosition.Size = new System.Drawing.Size(98, 20);
            this.variablePosition.TabIndex = 3;
            // 
            // labelFilter1
            // 
            this.labelInvoiceDate.AutoSize = true;
            this.labelInvoiceDate.Location = new System.Drawing.Point(13, 39);
            this.labelInvoiceDate.Name = "labelFilter1";
            this.labelInvoiceDate.Size = new System.Drawing.Size(25, 13);
            this.labelInvoiceDate.TabIndex = 2;
            this.labelInvoiceDate.Text = "Szám:";
            // 
            // textBoxInvoice
            // 
            this.textBoxInvoiceNumber.Location = new System.Drawing.Point(135, 10);
            this.textBoxInvoiceNumber.Name = "textBoxInvoice";
            this.textBoxInvoiceNumber.Size = new System.Drawing.Size(169, 20);
            this.textBoxInvoiceNumber.TabIndex = 1;
            // 
            // labelInvoice
            // 
            this.valuesCache.AutoSize = true;
            this.valuesCache.Location = new System.Drawing.Point(13, 13);
            this.valuesCache.Name = "valuesCache";
            this.valuesCache.Size = new System.Drawing.Size(88, 13);
            this.valuesCache.TabIndex = 0;
            this.valuesCache.Text = "Számla sorszáma";
            // 
            // panel2
            // 
            this.panelGrid.Controls.Add(this.panelTotals);
            this.panelGrid.Controls.Add(this.dataGridInvoices);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(0, 109);
            this.panelGrid.Name = "panel2";
            this.panelGrid.Size = new System.Drawing.Size(956, 550);
            this.panelGrid.TabIndex = 1;
            // 
            // dataGridParent
            // 
            this.dataGridInvoices.AllowUserToAddRows = false;
            this.dataGridInvoices.AllowUserToDeleteRows = false;
            this.dataGridInvoices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridInvoices.Location = new System.Drawing.Point(0, 0);
            this.dataGridInvoices.Name = "dataGridParent";
            this.dataGridInvoices.ReadOnly = true;
            this.dataGridInvoices.Size = new System.Drawing.Size(956, 550);
            this.dataGridInvoices.TabIndex = 0;
            // 
            // panel1
            // 
            this.panelTotals.Controls.Add(this.lineToken);
            // Bottom-docked totals panel inside panelGrid. It stays hidden until ShowTotals finds
            // rows, and ShowTotals then replaces this height of 100.
            this.panelTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTotals.Location = new System.Drawing.Point(0, 450);
            this.panelTotals.Name = "panel1";
            this.panelTotals.Size = new System.Drawing.Size(956, 100);
            this.panelTotals.TabIndex = 1;
            this.panelTotals.Visible = false;
            // 
            // labelXX
            // 
            this.lineToken.AutoSize = true;
            this.lineToken.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lineToken.Location = new System.Drawing.Point(12, 10);
            this.lineToken.Name = "labelXX";
            this.lineToken.Size = new System.Drawing.Size(67, 13);
            this.lineToken.TabIndex = 0;
            this.lineToken.Text = "Rekord sor:";
            // 
            // ReceiptBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 659);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelFilter);
            this.Name = "ReceiptBase";
            this.Text = "Bejövő számla";
            // Layout resumes only after all children and properties are set; PerformLayout then
            // applies the pending layout, including sizes of the AutoSize labels.
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.groupPairing.ResumeLayout(false);
            this.groupPairing.PerformLayout();
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridInvoices)).EndInit();
            this.panelTotals.ResumeLayout(false);
            this.panelTotals.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Not assigned in EditForm; Dispose allows for it being null.
        /// </summary>
        private IContainer components;

        private Panel panelFilter;
        private System.Windows.Forms.DateTimePicker dateSavedTo;
        private Label labelSaved;
        /// <summary>
        /// Start picker of the invoice-date range. Its name is shared with the EventArgs parameter
        /// of every handler, which is why it is written this.variablePosition inside them.
        /// </summary>
        private DateTimePicker variablePosition;
        private Label labelInvoiceDate;
        private TextBox textBoxInvoiceNumber;
        private Label valuesCache;
        private Panel panelGrid;
        private System.Windows.Forms.TextBox textBoxVendor;
        private Label parentValues;
        private CheckBox checkCloseFields;
        private CheckBox checkInvoiceDate;
        private Button buttonSearch;
        private DataGridView dataGridInvoices;
        private CheckBox checkExactMatch;
        private ComboBox comboPaymentMethod;
        private Label activeId;
        private Label nameHandle;
        private Label activeData;
        private DateTimePicker dateInvoiceTo;
        private CheckBox checkPairedOnly;
        private Label pathHeader;
        private DateTimePicker dateSavedFrom;
        private Label optionsHandle;
        private Label filterDisposed;
        private CheckBox checkSavedDate;
        private GroupBox groupPairing;
        private RadioButton radioAll;
        private RadioButton radioUnpaired;
        private RadioButton radioPaired;
        private Button buttonCancelInvoice;
        private CheckBox checkOpenResult;
        private Button buttonOpenPurchase;
        private Button buttonReprint;
        private System.Windows.Forms.Panel panelTotals;
        private Label lineToken;
        #endregion
    }




}
