/*
 * Collects header data for a new document in a modal form and hands it back through read-only
 * properties once the caller sees an OK result. The constructor fills the currency, company,
 * warehouse and payment method lists from Adattar, applies the passed values, then hides fields
 * per document type. The order matters because setting controls fires the wired handlers. The due
 * date and the days box stay linked through two handlers, each recomputing the other from the
 * fixed base date, and choosing cash locks both to that base. The partner starts as the passed one
 * and changes only through the partner picker dialog.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElveRo
{
    /// <summary>
    /// Header dialog for a new document: company, warehouse, partner, dates, payment method and
    /// currency, with fields hidden per document type. Callers read the Selected* properties after
    /// an OK result.
    /// </summary>
    internal class DatabaseStream : Form
    {
        /// <summary>
        /// Read by FillPaymentMethods to decide whether transfer is offered, and replaced only by
        /// btnPartner_Click after a confirmed pick.
        /// </summary>
        private Partner partner;
        private UzletAdatok company;

        private IContainer components;
        protected GroupBox grpData;
        private Label lblPartner;
        protected Label lblDueDate;
        protected DateTimePicker dtpPaymentDate;
        protected Label lblDays;
        private Label lblPayment;
        protected DateTimePicker dtpIssueDate;
        protected DateTimePicker dtpPerformanceDate;
        protected Label lblCurrency;
        protected TextBox txtDays;
        protected ComboBox cmbCurrency;
        protected Label lblPerformance;
        protected TextBox txtPartner;
        protected Label lblPaymentMethod;
        private Button btnOK;
        private Button btnCancel;
        public ComboBox cmbPaymentMethod;
        private Button btnPartner;
        private Label lblCompany;
        public ComboBox cmbCompanies;
        private Label lblWarehouse;
        public ComboBox cmbWarehouseList;

        /// <summary>
        /// Returns the editable due-date picker, the one kept in step with txtDays.
        /// </summary>
        internal DateTime SelectedIssueDate
        {
            get => dtpIssueDate.Value;
        }

        /// <summary>
        /// The base picker is disabled and only the constructor writes it, so this returns the
        /// paymentDate passed in.
        /// </summary>
        internal DateTime SelectedPaymentDate
        {
            get => dtpPaymentDate.Value;
        }

        internal DateTime SelectedPerformanceDate
        {
            get => dtpPerformanceDate.Value;
        }

        internal FizetesiMod SelectedPaymentMethod
        {
            // Unboxes the selected item, so reading it with no selection throws a
            // NullReferenceException.
            get => (FizetesiMod)cmbPaymentMethod.SelectedItem;
        }

        /// <summary>
        /// The items are the Penznem objects added from Adattar.eqm(), so a selection casts back to
        /// one of them.
        /// </summary>
        internal Penznem SelectedCurrency
        {
            get => (Penznem)cmbCurrency.SelectedItem;
        }

        /// <summary>
        /// The constructor's partner unless the picker dialog replaced it.
        /// </summary>
        internal Partner SelectedPartner
        {
            get => partner;
        }

        internal UzletAdatok SelectedCompany
        {
            // Looks the company up by the Key of the selected pair, so it throws if nothing is
            // selected in cmbCompanies.
            get => Adattar.ChangeDatabase[((KeyValuePair<int, string>)cmbCompanies.SelectedItem).Key];
        }

        public DatabaseStream(Partner partner, UzletAdatok company, DateTime issueDate, DateTime paymentDate, DateTime performanceDate, FizetesiMod paymentMethod, Penznem currency, Szamlatipus invoiceType, Raktar warehouse)
        {

            // Must run first: every later step touches controls it creates, and it wires the
            // handlers that the later assignments fire.
            InitializeComponent();

            // The payment method list is refilled by FillPaymentMethods further down.
            cmbCurrency.Items.Clear();
            cmbPaymentMethod.Items.Clear();
            // Adds every currency from Adattar.eqm() in list order; no currency is selected until
            // the assignment near the end of the constructor.
            using (List<Penznem>.Enumerator enumerator = Adattar.eqm().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Penznem item = enumerator.Current;
                    int index = cmbCurrency.Items.Add(item);
                }
            }

            // Must be set before FillPaymentMethods, which reads partner.AtutalassalFizethet.
            this.partner = partner;
            this.company = company;
            // Each item is a pair whose Value is the shown text and whose Key is what
            // SelectedCompany uses to look the company up.
            cmbCompanies.DataSource = new BindingSource(Adattar.ChangeDatabase, null);
            cmbCompanies.DisplayMember = "Value";
            cmbCompanies.ValueMember = "Key";
            // FindString returns -1 when no entry starts with the company's text, which leaves the
            // combo without a selection.
            cmbCompanies.SelectedIndex = cmbCompanies.FindString(company.ToString());
            // No Selected property covers the warehouse, so callers read the public
            // cmbWarehouseList directly. FindString is a case-insensitive prefix match that takes
            // the first hit, so "ABC" would select "ABC Store" if it is listed first.
            cmbWarehouseList.DataSource = new BindingSource(Adattar.GetRaktarak(true, false), null);
            cmbWarehouseList.SelectedIndex = cmbWarehouseList.FindString(warehouse.ToString());

            // Runs before the dates are set, and its SelectedIndex = 0 fires the payment method
            // handler with the base dates still at their defaults.
            FillPaymentMethods();

            // The partner box is disabled, so this name changes only when btnPartner_Click picks
            // another partner.
            txtPartner.Text = partner.Partnernev;
            // The picker starts one day after the passed date, so the days box shows 1 at open.
            // Because of the ValueChanged handler this also rewrites txtDays.
            dtpIssueDate.Value = issueDate.AddDays(1.0);
            // dtpIssueDate is the shown due date and dtpPaymentDate the disabled base it is
            // counted from. The names follow neither the labels nor the roles.
            dtpPaymentDate.Value = paymentDate;
            // No handler is attached to the performance picker, so it stays independent of the
            // other dates.
            dtpPerformanceDate.Value = performanceDate;
            // Setting the method fires SelectedIndexChanged. For cash this clears the days and
            // resets the due date, overriding the line above it.
            cmbPaymentMethod.SelectedItem = paymentMethod;
            cmbCurrency.SelectedItem = currency;
            // Runs last and only changes visibility and label text, so hidden fields keep their
            // values and the Selected properties still return them.
            ApplyInvoiceType(invoiceType);
        }

        /// <summary>
        /// Lists every payment method except the zero value. Transfer appears only when the partner
        /// may pay by transfer.
        /// </summary>
        private void FillPaymentMethods()
        {
            // Enum.GetValues returns values in ascending order, so index 0 below is the lowest
            // allowed nonzero method.
            foreach (FizetesiMod method in Enum.GetValues(typeof(FizetesiMod)))
            {
                // For a partner with AtutalassalFizethet false, Atutalas is skipped and only the
                // other nonzero methods are listed.
                if ((int)method != 0 && (partner.AtutalassalFizethet || method != FizetesiMod.Atutalas))
                {
                    int index = cmbPaymentMethod.Items.Add(method);
                }
            }
            // Throws when no method qualifies, because index 0 is then out of range.
            cmbPaymentMethod.SelectedIndex = 0;
        }

        /// <summary>
        /// Hides fields the given document type does not use. Types with an empty case, or with no
        /// case at all, keep every field visible.
        /// </summary>
        private void ApplyInvoiceType(Szamlatipus invoiceType)
        {
            switch (invoiceType)
            {
                // Keeps company, warehouse, partner and the two dates, relabelling the performance
                // date.
                case Szamlatipus.bizomanyikihelyezes:
                    lblPerformance.Text = "Kihelyezés dátuma:";
                    lblDueDate.Visible = false;
                    dtpIssueDate.Visible = false;
                    lblDays.Visible = false;
                    txtDays.Visible = false;
                    lblPaymentMethod.Visible = false;
                    cmbPaymentMethod.Visible = false;
                    lblCurrency.Visible = false;
                    cmbCurrency.Visible = false;
                    break;
                // Keeps the payment method visible but hides the due date, days and currency.
                case Szamlatipus.visszaru:
                    lblDueDate.Visible = false;
                    dtpIssueDate.Visible = false;
                    lblDays.Visible = false;
                    txtDays.Visible = false;
                    lblCurrency.Visible = false;
                    cmbCurrency.Visible = false;
                    break;
                case Szamlatipus.bizomanyikihelyezes_torolt:
                case Szamlatipus.bizomanyivisszahelyezes:
                case Szamlatipus.foglalas_torolve:
                    break;
                // Hides the performance date as well, leaving only company, warehouse, partner and
                // the base date.
                case Szamlatipus.foglalas:
                    lblPerformance.Visible = false;
                    dtpPerformanceDate.Visible = false;
                    lblDueDate.Visible = false;
                    dtpIssueDate.Visible = false;
                    lblDays.Visible = false;
                    txtDays.Visible = false;
                    lblPaymentMethod.Visible = false;
                    cmbPaymentMethod.Visible = false;
                    lblCurrency.Visible = false;
                    cmbCurrency.Visible = false;
                    break;
                // Same as the consignment case but keeps the performance label text unchanged.
                case Szamlatipus.gyujtoszamla:
                    lblDueDate.Visible = false;
                    dtpIssueDate.Visible = false;
                    lblDays.Visible = false;
                    txtDays.Visible = false;
                    lblPaymentMethod.Visible = false;
                    cmbPaymentMethod.Visible = false;
                    lblCurrency.Visible = false;
                    cmbCurrency.Visible = false;
                    break;
                case Szamlatipus.proforma:
                    lblPerformance.Visible = false;
                    dtpPerformanceDate.Visible = false;
                    lblDueDate.Visible = false;
                    dtpIssueDate.Visible = false;
                    lblDays.Visible = false;
                    txtDays.Visible = false;
                    lblPaymentMethod.Visible = false;
                    cmbPaymentMethod.Visible = false;
                    lblCurrency.Visible = false;
                    cmbCurrency.Visible = false;
                    break;
                // Keeps the currency visible and relabels the performance date, hiding the due
                // date, days and payment method.
                case Szamlatipus.szallitolevel:
                    lblPerformance.Text = "Szállítási dátum:";
                    lblDueDate.Visible = false;
                    dtpIssueDate.Visible = false;
                    lblDays.Visible = false;
                    txtDays.Visible = false;
                    lblPaymentMethod.Visible = false;
                    cmbPaymentMethod.Visible = false;
                    break;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so Esc reaches this handler too.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK is the AcceptButton, so Enter also confirms the dialog.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Keeps the due date equal to base date plus the typed day count. With base 2024-03-01 and
        /// "8", the due date becomes 2024-03-09.
        /// </summary>
        private void txtDays_TextChanged(object sender, EventArgs e)
        {
            // The text is filtered through MainWindow.exx before parsing. If the filter changes
            // the text, setting Text raises this handler again with the new value.
            txtDays.Text = MainWindow.exx(txtDays.Text);
            if (txtDays.Text.Length < 1)
            {
                // An empty box means a due date equal to the base date.
                dtpIssueDate.Value = dtpPaymentDate.Value;
                return;
            }
            // MaxLength 4 caps the count at four characters, so the largest positive offset is
            // 9999 days. int.Parse throws if the filtered text is not a whole number.
            DateTimePicker picker = dtpIssueDate;
            DateTime baseDate = dtpPaymentDate.Value;
            picker.Value = baseDate.AddDays(int.Parse(txtDays.Text));
        }

        private void dtpIssueDate_ValueChanged(object sender, EventArgs e)
        {
            // This and txtDays_TextChanged trigger each other. The loop stops because the
            // recomputed text matches what is already there. Only whole days are kept, so 8.5 days
            // shows as 8.
            TimeSpan timeSpan = dtpIssueDate.Value - dtpPaymentDate.Value;
            // A due date before the base gives a negative count, for example two days earlier
            // shows "-2".
            txtDays.Text = timeSpan.Days.ToString();
        }

        private void cmbPaymentMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For cash, the due date is fixed to the base date and both inputs are locked.
            if ((FizetesiMod)cmbPaymentMethod.SelectedItem == FizetesiMod.Keszpenz)
            {
                // Clearing the text also fires txtDays_TextChanged before the due date is reset on
                // the next line.
                txtDays.Text = "";
                dtpIssueDate.Value = dtpPaymentDate.Value;
                txtDays.Enabled = false;
                dtpIssueDate.Enabled = false;
                return;
            }
            // Switching away from cash unlocks both inputs but leaves the due date at the base
            // until the user edits it.
            txtDays.Enabled = true;
            dtpIssueDate.Enabled = true;
        }

        private void btnPartner_Click(object sender, EventArgs e)
        {
            // Opens the partner picker modally with a prompt telling the user how to choose.
            DialogSerializer serializer = new DialogSerializer("Ügyfelet '>>' gomb után válassza ki!");
            DialogResult result = serializer.ShowDialog();
            // Only an OK result with a non-null partner replaces the current partner, so a cancel
            // keeps the previous one.
            if (serializer.DialogResult == DialogResult.OK)
            {
                // Reads the chosen partner from the dialog, which may be null when nothing was
                // picked.
                Partner selectedPartner = serializer.fbf();
                if (selectedPartner == null)
                {
                    // Shows a message and keeps the previous partner and name.
                    MainWindow.eya("Nem választott ügyfelet!");
                    return;
                }

                // The payment method list was built in the constructor and is not rebuilt here, so
                // the transfer option still follows the first partner's setting.
                partner = selectedPartner;
                txtPartner.Text = partner.Partnernev;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// its controls.
        /// </summary>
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
        /// Builds and places every control inside the group box and wires the six handlers. The
        /// base date picker and the partner box start disabled, so only code changes them, and the
        /// days box is limited to four characters.
        /// </summary>
        private void InitializeComponent()
        {
            grpData = new GroupBox();
            lblWarehouse = new Label();
            cmbWarehouseList = new System.Windows.Forms.ComboBox();
            btnPartner = new Button();
            lblCompany = new Label();
            cmbCompanies = new System.Windows.Forms.ComboBox();
            lblPartner = new Label();
            lblDueDate = new Label();
            dtpPaymentDate = new DateTimePicker();
            lblDays = new Label();
            lblPayment = new Label();
            cmbPaymentMethod = new System.Windows.Forms.ComboBox();
            dtpIssueDate = new DateTimePicker();
            dtpPerformanceDate = new DateTimePicker();
            lblCurrency = new Label();
            txtDays = new TextBox();
            cmbCurrency = new System.Windows.Forms.ComboBox();
            lblPerformance = new Label();
            txtPartner = new TextBox();
            lblPaymentMethod = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            grpData.SuspendLayout();
            SuspendLayout();
            grpData.Controls.Add(lblWarehouse);
            grpData.Controls.Add(cmbWarehouseList);
            grpData.Controls.Add(btnPartner);
            grpData.Controls.Add(lblCompany);
            grpData.Controls.Add(cmbCompanies);
            grpData.Controls.Add(lblPartner);
            grpData.Controls.Add(lblDueDate);
            grpData.Controls.Add(dtpPaymentDate);
            grpData.Controls.Add(lblDays);
            grpData.Controls.Add(lblPayment);
            grpData.Controls.Add(cmbPaymentMethod);
            grpData.Controls.Add(dtpIssueDate);
            grpData.Controls.Add(dtpPerformanceDate);
            grpData.Controls.Add(lblCurrency);
            grpData.Controls.Add(txtDays);
            grpData.Controls.Add(cmbCurrency);
            grpData.Controls.Add(lblPerformance);
            grpData.Controls.Add(txtPartner);
            grpData.Controls.Add(lblPaymentMethod);
            grpData.Location = new Point(12, 12);
            grpData.Name = "GroupBox2";
            grpData.Size = new Size(269, 276);
            grpData.TabIndex = 55;
            grpData.TabStop = false;
            grpData.Text = "Adatok";
            lblWarehouse.AutoSize = true;
            lblWarehouse.Location = new Point(4, 47);
            lblWarehouse.Name = "label2";
            lblWarehouse.Size = new Size(39, 13);
            lblWarehouse.TabIndex = 93;
            lblWarehouse.Text = "Raktár:";
            cmbWarehouseList.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbWarehouseList.FormattingEnabled = true;
            cmbWarehouseList.Location = new Point(97, 42);
            cmbWarehouseList.Name = "cmbWarehouseList";
            cmbWarehouseList.Size = new Size(154, 21);
            cmbWarehouseList.TabIndex = 92;
            btnPartner.Location = new Point(218, 67);
            btnPartner.Name = "btnPartner";
            btnPartner.Size = new Size(34, 22);
            btnPartner.TabIndex = 91;
            btnPartner.Text = ">>";
            btnPartner.UseVisualStyleBackColor = true;
            btnPartner.Click += btnPartner_Click;
            lblCompany.AutoSize = true;
            lblCompany.Location = new Point(4, 22);
            lblCompany.Name = "Label1";
            lblCompany.Size = new Size(39, 13);
            lblCompany.TabIndex = 90;
            lblCompany.Text = "Cég :";
            cmbCompanies.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCompanies.FormattingEnabled = true;
            cmbCompanies.Location = new Point(97, 17);
            cmbCompanies.Name = "cmbCompanies";
            cmbCompanies.Size = new Size(154, 21);
            cmbCompanies.TabIndex = 89;
            lblPartner.AutoSize = true;
            lblPartner.Location = new Point(4, 71);
            lblPartner.Name = "Label6";
            lblPartner.Size = new Size(41, 13);
            lblPartner.TabIndex = 52;
            lblPartner.Text = "Partner:";
            lblDueDate.AutoSize = true;
            lblDueDate.Location = new Point(4, 151);
            lblDueDate.Name = "Label7";
            lblDueDate.Size = new Size(83, 13);
            lblDueDate.TabIndex = 6;
            lblDueDate.Text = "Fizetési határidő:";
            dtpPaymentDate.Enabled = false;
            dtpPaymentDate.Location = new Point(97, 120);
            dtpPaymentDate.Name = "PaymentDate";
            dtpPaymentDate.Size = new Size(154, 20);
            dtpPaymentDate.TabIndex = 3;
            lblDays.AutoSize = true;
            lblDays.Enabled = false;
            lblDays.Location = new Point(162, 175);
            lblDays.Name = "Label7i";
            lblDays.Size = new Size(25, 13);
            lblDays.TabIndex = 13;
            lblDays.Text = "nap";
            lblPayment.AutoSize = true;
            lblPayment.Location = new Point(4, 124);
            lblPayment.Name = "Label3";
            lblPayment.Size = new Size(25, 13);
            lblPayment.TabIndex = 4;
            lblPayment.Text = "Fiz.:";
            cmbPaymentMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPaymentMethod.FormattingEnabled = true;
            cmbPaymentMethod.Location = new Point(97, 199);
            cmbPaymentMethod.Name = "cmbPaymentMethod";
            cmbPaymentMethod.Size = new Size(154, 21);
            cmbPaymentMethod.TabIndex = 6;
            cmbPaymentMethod.SelectedIndexChanged += cmbPaymentMethod_SelectedIndexChanged;
            dtpIssueDate.Location = new Point(97, 146);
            dtpIssueDate.Name = "IssueDate";
            dtpIssueDate.Size = new Size(154, 20);
            dtpIssueDate.TabIndex = 4;
            dtpIssueDate.ValueChanged += dtpIssueDate_ValueChanged;
            dtpPerformanceDate.Location = new Point(97, 94);
            dtpPerformanceDate.Name = "PerformanceDate";
            dtpPerformanceDate.Size = new Size(154, 20);
            dtpPerformanceDate.TabIndex = 2;
            lblCurrency.AutoSize = true;
            lblCurrency.Location = new Point(4, 228);
            lblCurrency.Name = "label10";
            lblCurrency.Size = new Size(51, 13);
            lblCurrency.TabIndex = 9;
            lblCurrency.Text = "Fiz. mód:";
            txtDays.Location = new Point(97, 172);
            txtDays.MaxLength = 4;
            txtDays.Name = "Days";
            txtDays.Size = new Size(59, 20);
            txtDays.TabIndex = 5;
            txtDays.TextChanged += txtDays_TextChanged;
            cmbCurrency.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCurrency.FormattingEnabled = true;
            cmbCurrency.Location = new Point(97, 224);
            cmbCurrency.Name = "cmbCurrency";
            cmbCurrency.Size = new Size(154, 21);
            cmbCurrency.TabIndex = 7;
            lblPerformance.AutoSize = true;
            lblPerformance.Location = new Point(4, 98);
            lblPerformance.Name = "Label2";
            lblPerformance.Size = new Size(53, 13);
            lblPerformance.TabIndex = 2;
            lblPerformance.Text = "Teljesítés:";
            txtPartner.Enabled = false;
            txtPartner.Location = new Point(97, 68);
            txtPartner.Name = "Partner";
            txtPartner.Size = new Size(121, 20);
            txtPartner.TabIndex = 1;
            lblPaymentMethod.AutoSize = true;
            lblPaymentMethod.Location = new Point(4, 203);
            lblPaymentMethod.Name = "Label8";
            lblPaymentMethod.Size = new Size(65, 13);
            lblPaymentMethod.TabIndex = 8;
            lblPaymentMethod.Text = "Pénznem (rtb):";
            btnOK.Location = new Point(206, 294);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 8;
            btnOK.Text = "û";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(124, 294);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "מ";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(288, 329);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(grpData);
            Name = "DatabaseStream";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Új művelet";
            grpData.ResumeLayout(false);
            grpData.PerformLayout();
            ResumeLayout(false);
        }
    }
}
