/*
 * Shows a stock grid for one warehouse where, per product, a Mennyiseg value, a closing value and
 * a print quantity are entered, and turns those entries into an inter-warehouse transfer and
 * invoice lines. The grid runs in virtual mode over a BindingList of ProcessScope items:
 * grid_CellValueNeeded reads each unbound column from the item's properties, grid_CellValuePushed
 * writes edits back, and the running total is recomputed after each write. The items are the only
 * per-row store, so every handler reads and writes the same properties. btnCreate_Click saves and
 * prints a transfer from rows with PrintNetwork above zero, opens an invoice form for rows with
 * UpdateMenuItem above zero, then closes the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
    internal class ImageOptions : Form
    {
        #region Értékadás

        private readonly List<NetworkInvoker> networkInvokers = new List<NetworkInvoker>();
        private readonly Dictionary<string, Dictionary<Termek, double>> columnValues = new Dictionary<string, Dictionary<Termek, double>>();
        private readonly Dictionary<Termek, double> openingValues = new Dictionary<Termek, double>();
        private readonly Dictionary<Termek, double> printValues = new Dictionary<Termek, double>();
        private readonly Dictionary<Termek, double> closingValues = new Dictionary<Termek, double>();
        private readonly Dictionary<Termek, double> otherValues = new Dictionary<Termek, double>();
        private readonly Dictionary<Termek, List<SzamlaTetel>> invoiceItems = new Dictionary<Termek, List<SzamlaTetel>>();
        private readonly Dictionary<Termek, double> additionalValues = new Dictionary<Termek, double>();
        private readonly List<NetworkInvoker> pendingInvokers = new List<NetworkInvoker>();
        /// <summary>
        /// Bound to the grid as its data source; the constructor replaces this empty list with one
        /// built from the warehouse's items, so each row's DataBoundItem is a ProcessScope.
        /// </summary>
        private readonly BindingList<ProcessScope> products = new BindingList<ProcessScope>();
        /// <summary>
        /// Source warehouse of the transfer and the key into each item's Keszletek for the stock
        /// used by the Keszlet and Nekem columns.
        /// </summary>
        private readonly Raktar warehouse;
        /// <summary>
        /// Starts as the warehouse's BizomanyiPartner and can be replaced in lblPartner_Click; its
        /// Arkategoria picks the price in the Nekem column, and it is handed to the invoice form.
        /// </summary>
        private Partner partner;

        #endregion

        #region Konstruktor

        public ImageOptions(Raktar raktar)
        {
            InitializeComponent();
            warehouse = raktar;
            btnCreate.BackColor = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.LezargombSzine;
            // The returned list is cast to IList<ProcessScope>, so it must hold ProcessScope items
            // or the constructor throws InvalidCastException.
            products = new BindingList<ProcessScope>((IList<ProcessScope>)Adattar.ChangeDatabase(raktar));
            partner = raktar.BizomanyiPartner;
            lblPartner.Text = raktar.BizomanyiPartner.Partnernev;
            lblWarehouse.Text = raktar.Nev;
            // The target-warehouse list is bound first so FindString can select the entry whose
            // text matches the current warehouse; with no match FindString returns -1 and nothing
            // is selected.
            dpb.DataSource = new BindingSource(Adattar.ChangeDatabase(true, false), null);
            dpb.SelectedIndex = dpb.FindString(MainWindow.ChangeDatabase.Raktar.ToString());
            cbBlokk.Checked = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtatasa == NyomtatasTipus.BlokkNyomtatas;
            // Runs last because it binds the grid to products, which must already hold the
            // warehouse's items.
            SetupGrid();
        }

        #endregion

        #region ChangeDatabase

        /// <summary>
        /// Adds every row's opening value (QuoteNode, column Nyitas) onto its closing value
        /// (UpdateMenuItem, column Zaras), including rows hidden by the search. When the total
        /// label shows anything but 0 it first asks for confirmation, and a negative answer leaves
        /// all values unchanged. Example: opening 4 and closing 1 give closing 5; a second click
        /// gives 9.
        /// </summary>
        private void btnClosing_Click(object sender, EventArgs e)
        {
            if (lblTotal.Text != @"0")
            {
                if (!MainWindow.ChangeDatabase(
                    @"A zárlati bizonylat tételei kerülnek átadásra.\nBiztos benne?")) return;
            }
            foreach (DataGridViewRow row in grid.Rows)
            {
                var item = (ProcessScope)row.DataBoundItem;
                item.UpdateMenuItem += item.QuoteNode;
            }
            // Cells are computed on demand in virtual mode, so invalidating makes the grid request
            // the new closing and Elado_code values before the total is recomputed from them.
            grid.Invalidate();
            lblTotal.Text = CalculateTotal();
        }

        #endregion

        #region Metódusok

        /// <summary>
        /// Every column added here is unbound, so its cells are filled by grid_CellValueNeeded and
        /// edits reach the items only through grid_CellValuePushed, matched by the column names
        /// given here.
        /// </summary>
        private void SetupGrid()
        {
            const string numberFormat = @"N2";
            grid.AutoGenerateColumns = false;
            grid.VirtualMode = true;
            grid.DataSource = products;

            // Hides and locks any columns already present so that only the columns added below are
            // shown.
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.ReadOnly = true;
                column.Visible = false;
            }

            // Nekem is the only added column locked; the others stay editable by default, while
            // grid_CellValuePushed stores only Mennyiseg, Zaras and Nyom. The string ValueType set
            // here is replaced by double further down.
            grid.Columns.Add(@"Mennyiseg", @"Menny");
            grid.Columns[@"Mennyiseg"]
                .ValueType = typeof(string);
            grid.Columns[@"Mennyiseg"]
                .ReadOnly = false;
            grid.Columns[@"Mennyiseg"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            grid.Columns[@"Mennyiseg"].DefaultCellStyle.Format = numberFormat;

            grid.Columns.Add(@"Nekem", @"Elt.");
            grid.Columns[@"Nekem"].ReadOnly = true;
            grid.Columns[@"Nekem"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            grid.Columns[@"Nekem"].DefaultCellStyle.Format = numberFormat;

            grid.Columns.Add(@"Nyitas", @"Nyit.");
            grid.Columns[@"Nyitas"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            grid.Columns.Add(@"Zaras", @"Zár.");
            grid.Columns[@"Zaras"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            grid.Columns.Add(@"Nyom", @"Nyomt.");
            grid.Columns[@"Nyom"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            grid.Columns.Add(@"Cikkszam", @"Artikelnummer");
            grid.Columns.Add(@"Megnevezes", @"Bezeichnung");
            grid.Columns[@"Megnevezes"].Width = 270;

            grid.Columns.Add(@"Keszlet", @"Készlet");
            grid.Columns[@"Keszlet"].Width = 70;
            grid.Columns[@"Keszlet"].Visible = true;
            grid.Columns[@"Keszlet"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            grid.Columns.Add(@"Elado_code", @"Eladó ár");
            grid.Columns[@"Elado_code"].Width = 80;
            grid.Columns[@"Elado_code"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            grid.Columns[@"Elado_code"].DefaultCellStyle.Format = numberFormat;

            grid.Columns[@"Nyitas"].Width = 80;
            grid.Columns[@"Zaras"].Width = 80;
            grid.Columns[@"Nyom"].Width = 80;
            // DisplayIndex fixes the on-screen order of the first six columns; the rest follow
            // them, and AllowUserToOrderColumns lets the user move them later.
            int displayIndex = 0;
            grid.Columns[@"Cikkszam"].DisplayIndex = displayIndex++;
            grid.Columns[@"Megnevezes"].DisplayIndex = displayIndex++;
            grid.Columns[@"Mennyiseg"].DisplayIndex = displayIndex++;
            grid.Columns[@"Nekem"].DisplayIndex = displayIndex++;
            grid.Columns[@"Keszlet"].DisplayIndex = displayIndex++;
            grid.Columns[@"Zaras"].DisplayIndex = displayIndex++;
            // These ValueTypes make the grid parse typed text into double, which
            // grid_CellValuePushed relies on when it casts e.Value to double.
            grid.Columns[@"Nyitas"].ValueType = typeof(double);
            grid.Columns[@"Mennyiseg"].ValueType = typeof(double);
            grid.Columns[@"Zaras"].ValueType = typeof(double);
            grid.Columns[@"Nyom"].ValueType = typeof(double);
            grid.Columns[@"Mennyiseg"].DefaultCellStyle.Font =
                new Font(@"Arial", 12, FontStyle.Bold);
            grid.Columns[@"Nyitas"].DefaultCellStyle.Font =
                new Font(@"Arial", 12, FontStyle.Bold);
            grid.Columns[@"Zaras"].DefaultCellStyle.Font =
                new Font(@"Arial", 12, FontStyle.Bold);
            grid.Columns[@"Nyom"].DefaultCellStyle.Font =
                new Font(@"Arial", 12, FontStyle.Bold);
            columnValues.Add(@"Nyitas", openingValues);
            columnValues.Add(@"Zaras", closingValues);
            columnValues.Add(@"Nyom", printValues);
            // Attached before the loop below so its cell reads and writes already go through these
            // handlers.
            grid.DataError += grid_DataError;
            grid.CellValueNeeded += grid_CellValueNeeded;
            grid.CellValuePushed += grid_CellValuePushed;
            // In virtual mode, reading Value raises CellValueNeeded and assigning it raises
            // CellValuePushed, so this copies the Keszlet value toward Nyitas and the computed
            // Elado_code toward Mennyiseg; of the two, grid_CellValuePushed keeps only the
            // Mennyiseg one, as item.EditForm.
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Cells[@"Nyitas"]
                    .Value = row.Cells[@"Keszlet"].Value;
                row.Cells[@"Mennyiseg"]
                    .Value = row.Cells[@"Elado_code"].Value;
            }
        }

        /// <summary>
        /// Stores an edited cell back into the row's item by column name; other columns are
        /// ignored. A value that is not a double makes the cast throw, which is reported through
        /// MainWindow.eya and leaves the item unchanged. Row and total are refreshed in any case,
        /// since Elado_code depends on both Mennyiseg and the closing value.
        /// </summary>
        private void grid_CellValuePushed(object sender,
            DataGridViewCellValueEventArgs e)
        {
            var item = (ProcessScope)grid.Rows[e.RowIndex].DataBoundItem;
            try
            {
                switch (grid.Columns[e.ColumnIndex].Name)
                {
                    case @"Mennyiseg":
                        item.EditForm = (double)e.Value;
                        break;

                    case @"Zaras":
                        item.UpdateMenuItem = (double)e.Value;
                        break;

                    case @"Nyom":
                        item.PrintNetwork = (double)e.Value;
                        break;
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya(@"Hiba az adatok mentésekor. Szöveg: " + ex.Message);
            }
            grid.InvalidateRow(e.RowIndex);
            lblTotal.Text = CalculateTotal();
        }

        private string CalculateTotal()
        {
            double total = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                total += Convert.ToDouble(row.Cells[@"Elado_code"].Value);
            }
            return string.Format(LineInvoker.EditForm(Penznem.Forint.Tizedesjegy), total);
        }

        /// <summary>
        /// Supplies each unbound cell from the row's item whenever the grid paints or reads it;
        /// columns not named here get no value.
        /// </summary>
        private void grid_CellValueNeeded(object sender,
            DataGridViewCellValueEventArgs e)
        {
            var item = (ProcessScope)grid.Rows[e.RowIndex].DataBoundItem;
            string columnName = grid.Columns[e.ColumnIndex].Name;
            switch (columnName)
            {
                case @"Megnevezes":
                    e.Value = ((Termek)grid.Rows[e.RowIndex].DataBoundItem).Megnevezes;
                    break;

                case @"Cikkszam":
                    e.Value = ((ProcessScope)grid.Rows[e.RowIndex].DataBoundItem).Cikkszam;
                    break;

                case @"Keszlet":
                    e.Value = ((ProcessScope)grid.Rows[e.RowIndex].DataBoundItem).Keszletek[warehouse];
                    break;

                case @"Nyitas":
                    e.Value = item.QuoteNode;
                    break;

                case @"Zaras":
                    e.Value = item.UpdateMenuItem;
                    break;

                case @"Nyom":
                    e.Value = item.PrintNetwork;
                    break;

                case @"Mennyiseg":
                    e.Value = item.EditForm;
                    break;

                // Reading the Mennyiseg cell raises this handler again for item.EditForm, which is
                // then multiplied by the closing value. Example: EditForm 2.5 and closing 4 give
                // 10.
                case @"Elado_code":
                    e.Value = (double)grid.Rows[e.RowIndex].Cells[@"Mennyiseg"].Value *
                              item.UpdateMenuItem;
                    break;

                // Gross user price for the partner's price category, or category 0 with no
                // partner, times the stock in the source warehouse; for example 120 × 5 = 600.
                case @"Nekem":
                    e.Value = item.getFelhasznaloArBrutto(partner == null ? 0 : partner.Arkategoria) *
                              item.Keszletek[warehouse];
                    break;
            }
        }

        /// <summary>
        /// Having a handler stops the grid from showing its default error dialog when typed text
        /// cannot be converted to a column's double type.
        /// </summary>
        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// On Enter, shows only rows whose name, article number, factory code or barcode contains
        /// the search text, ignoring case; an empty text matches every row and shows them all.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            string searchText = txtSearch.Text.ToUpper();
            foreach (DataGridViewRow row in grid.Rows)
            {
                var item = (ProcessScope)row.DataBoundItem;
                if (!item.Megnevezes.ToUpper().Contains(searchText) &&
                    !item.Cikkszam.ToUpper().Contains(searchText) &&
                    !item.GyariKod.ToUpper().Contains(searchText) &&
                    !item.Vonalkod.ToUpper().Contains(searchText))
                {
                    // Binding is suspended around hiding because a bound grid refuses to hide the
                    // row at the currency manager's current position.
                    var currencyManager = (CurrencyManager)BindingContext[grid.DataSource];
                    currencyManager.SuspendBinding();
                    row.Visible = false;
                    currencyManager.ResumeBinding();
                }
                else row.Visible = true;
            }
        }

        /// <summary>
        /// Lets the user pick another partner; cancelling or choosing nothing keeps the current
        /// one. The new partner affects later Nekem values and the invoice opened by
        /// btnCreate_Click.
        /// </summary>
        private void lblPartner_Click(object sender, EventArgs e)
        {
            var dialog = new DialogSerializer(@"Válassza ki a bizományi partnert!");
            dialog.ShowDialog();
            if (dialog.DialogResult != DialogResult.OK) return;
            if (dialog.fbf() == null)
            {
                MainWindow.eya(@"Nem választott ki partnert. Gyűjtés nem indítható!");
                return;
            }
            partner = dialog.fbf();
            lblPartner.Text = partner.Partnernev;
        }

        /// <summary>
        /// Every row, hidden or not, with PrintNetwork above zero becomes a transfer line from the
        /// source warehouse to the one selected in dpb, and every row with UpdateMenuItem above
        /// zero becomes an invoice line. The two steps have separate try blocks, so a failed
        /// transfer is reported and the invoice form is still opened, and the window closes even
        /// after errors.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            var transfer = new RaktarkoziMozgatas(MainWindow.ChangeDatabase.ChangeDatabase, warehouse,
                (Raktar)dpb.SelectedItem, DateTime.Now);
            var invoiceLines = new List<SzamlaTetel>();
            try
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    var item = (ProcessScope)row.DataBoundItem;
                    if (item.PrintNetwork > 0)
                        transfer.addTetel(new RaktarkoziMozgatasTetel(item, item.PrintNetwork, ""));
                    if (item.UpdateMenuItem > 0)
                        invoiceLines.Add(new SzamlaTetel(item, item.UpdateMenuItem));
                }
                // An empty transfer is neither saved nor printed. The id returned by the save is
                // set on the transfer before printing; it prints nudCopies.Value times, so 0
                // copies saves without printing, and cbBlokk chooses receipt or A4 layout.
                if (transfer.Tetelszam > 0)
                {
                    int id = Adattar.ChangeDatabase(transfer, true, true);
                    transfer.Azon = id;
                    for (int copy = 0; copy < nudCopies.Value; copy++)
                    {
                        ConditionDesigner.ChangeDatabase(transfer,
                            cbBlokk.Checked ? NyomtatasTipus.BlokkNyomtatas : NyomtatasTipus.A4Nyomtatas);
                    }
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya(@"Hiba a raktárközi mozgatás létrehozásakor: " + ex.Message);
            }
            try
            {
                // Opened only when at least one row has a closing value above zero, with the
                // current partner, source warehouse and lines as arguments.
                if (invoiceLines.Count > 0)
                {
                    MainWindow.ChangeDatabase.MDIShow(typeof(QueueManager), new object[] { partner, warehouse, invoiceLines });
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya(@"Hiba a számla létrehozásakor: " + ex.Message);
            }
            Close();
        }

        #endregion

        #region Protected Overrides

        /// <summary>
        /// The null-conditional call covers a component container that was never created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Űrlap X&T

        /// <summary>
        /// Builds and lays out the controls: the grid and search panel sit in pnlMain, which fills
        /// the space above the bottom panel holding totals, partner and warehouse labels, target
        /// warehouse list, copy count, print type and both buttons. The Name strings set here
        /// differ from the field names, so any lookup by Name must use these strings.
        /// </summary>
        private void InitializeComponent()
        {
            var headerStyle = new DataGridViewCellStyle();
            var cellStyle = new DataGridViewCellStyle();
            btnCreate = new Button();
            lblCurrency = new Label();
            pnlBottom = new Panel();
            cbBlokk = new CheckBox();
            lblCopies = new Label();
            nudCopies = new NumericUpDown();
            lblTargetWarehouse = new Label();
            btnClosing = new Button();
            dpb = new ComboBox();
            lblPartner = new Label();
            lblWarehouse = new Label();
            lblTotal = new Label();
            lblTotalCaption = new Label();
            lblDate = new Label();
            pnlMain = new Panel();
            grid = new DataGridView();
            pnlSearch = new Panel();
            lblSearch = new Label();
            txtSearch = new TextBox();
            pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudCopies).BeginInit();
            pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            pnlSearch.SuspendLayout();
            SuspendLayout();
            //
            // ver
            //
            btnCreate.Location = new Point(791, 13);
            btnCreate.Name = @"ver";
            btnCreate.Size = new Size(92, 50);
            btnCreate.TabIndex = 3;
            btnCreate.Text = @"&Filter";
            btnCreate.UseVisualStyleBackColor = true;
            btnCreate.Click += btnCreate_Click;
            //
            // valas
            //
            lblCurrency.AutoSize = true;
            lblCurrency.Location = new Point(69, 34);
            lblCurrency.Name = @"valas";
            lblCurrency.Size = new Size(39, 13);
            lblCurrency.TabIndex = 3;
            lblCurrency.Text = @"label2";
            //
            // Tallozas
            //
            pnlBottom.Controls.Add(cbBlokk);
            pnlBottom.Controls.Add(lblCopies);
            pnlBottom.Controls.Add(nudCopies);
            pnlBottom.Controls.Add(lblTargetWarehouse);
            pnlBottom.Controls.Add(btnClosing);
            pnlBottom.Controls.Add(dpb);
            pnlBottom.Controls.Add(lblPartner);
            pnlBottom.Controls.Add(lblWarehouse);
            pnlBottom.Controls.Add(lblTotal);
            pnlBottom.Controls.Add(lblTotalCaption);
            pnlBottom.Controls.Add(lblDate);
            pnlBottom.Controls.Add(lblCurrency);
            pnlBottom.Controls.Add(btnCreate);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(0, 578);
            pnlBottom.Name = @"Tallozas";
            pnlBottom.Size = new Size(1248, 77);
            pnlBottom.TabIndex = 4;
            //
            // cbBlokk
            //
            cbBlokk.AutoSize = true;
            cbBlokk.Location = new Point(523, 43);
            cbBlokk.Name = @"cbBlokk";
            cbBlokk.Size = new Size(150, 17);
            cbBlokk.TabIndex = 172;
            cbBlokk.Text = @"Blokk nyomtatása";
            cbBlokk.UseVisualStyleBackColor = true;
            //
            // EditForm
            //
            lblCopies.AutoSize = true;
            lblCopies.Location = new Point(569, 20);
            lblCopies.Name = @"EditForm";
            lblCopies.Size = new Size(194, 13);
            lblCopies.TabIndex = 171;
            lblCopies.Text = @"Mennyiség a raktarkkiadasi bizonylatok számára:";
            //
            // ruleOptions
            //
            nudCopies.Location = new Point(523, 17);
            nudCopies.Name = @"ruleOptions";
            nudCopies.Size = new Size(43, 20);
            nudCopies.TabIndex = 170;
            nudCopies.Value = new decimal(new[] { 1, 0, 0, 0 });
            //
            // leftLabel
            //
            lblTargetWarehouse.AutoSize = true;
            lblTargetWarehouse.Location = new Point(12, 55);
            lblTargetWarehouse.Name = @"leftLabel";
            lblTargetWarehouse.Size = new Size(95, 13);
            lblTargetWarehouse.TabIndex = 169;
            lblTargetWarehouse.Text = @"Raktár kiszállítónak";
            //
            // locationService
            //
            btnClosing.Location = new Point(397, 13);
            btnClosing.Name = @"locationService";
            btnClosing.Size = new Size(108, 50);
            btnClosing.TabIndex = 9;
            btnClosing.Text = @"Partner választás";
            btnClosing.UseVisualStyleBackColor = true;
            btnClosing.Click += btnClosing_Click;
            //
            // locations
            //
            dpb.DropDownStyle = ComboBoxStyle.DropDownList;
            dpb.FormattingEnabled = true;
            dpb.Location = new Point(114, 51);
            dpb.Name = @"locations";
            dpb.Size = new Size(142, 21);
            dpb.TabIndex = 168;
            //
            // nameHandle
            //
            lblPartner.AutoSize = true;
            lblPartner.Font = new Font(@"Microsoft Sans Serif", 8.25F, FontStyle.Bold,
                GraphicsUnit.Point, 238);
            lblPartner.Location = new Point(113, 12);
            lblPartner.Name = @"nameHandle";
            lblPartner.Size = new Size(80, 13);
            lblPartner.TabIndex = 8;
            lblPartner.Text = @"Minta Béla";
            lblPartner.Click += lblPartner_Click;
            //
            // number
            //
            lblWarehouse.AutoSize = true;
            lblWarehouse.Font = new Font(@"Microsoft Sans Serif", 8.25F, FontStyle.Bold,
                GraphicsUnit.Point, 238);
            lblWarehouse.Location = new Point(113, 33);
            lblWarehouse.Name = @"number";
            lblWarehouse.Size = new Size(54, 13);
            lblWarehouse.TabIndex = 8;
            lblWarehouse.Text = @"021011214";
            //
            // projectedTotalLabel
            //
            lblTotal.AutoSize = true;
            lblTotal.Font = new Font(@"Microsoft Sans Serif", 15.75F, FontStyle.Bold,
                GraphicsUnit.Point, 238);
            lblTotal.Location = new Point(889, 35);
            lblTotal.Name = @"projectedTotalLabel";
            lblTotal.Size = new Size(25, 25);
            lblTotal.TabIndex = 6;
            lblTotal.Text = @"0";
            lblTotal.TextAlign = ContentAlignment.MiddleLeft;
            //
            // totalLabel
            //
            lblTotalCaption.AutoSize = true;
            lblTotalCaption.Location = new Point(890, 18);
            lblTotalCaption.Name = @"totalLabel";
            lblTotalCaption.Size = new Size(104, 13);
            lblTotalCaption.TabIndex = 5;
            lblTotalCaption.Text = @"Érték raktáranként:";
            //
            // dateLabel
            //
            lblDate.AutoSize = true;
            lblDate.Location = new Point(69, 12);
            lblDate.Name = @"dateLabel";
            lblDate.Size = new Size(41, 13);
            lblDate.TabIndex = 3;
            lblDate.Text = @"label1";
            //
            // Asztal
            //
            pnlMain.Controls.Add(grid);
            pnlMain.Controls.Add(pnlSearch);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 0);
            pnlMain.Name = @"Asztal";
            pnlMain.Size = new Size(1248, 578);
            pnlMain.TabIndex = 5;
            //
            // Pozicio
            //
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToOrderColumns = true;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font(@"Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            grid.ColumnHeadersDefaultCellStyle = headerStyle;
            grid.ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font(@"Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            grid.DefaultCellStyle = cellStyle;
            grid.Dock = DockStyle.Fill;
            grid.Location = new Point(0, 57);
            grid.Name = @"Pozicio";
            grid.RowHeadersWidthSizeMode =
                DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            grid.Size = new Size(1248, 521);
            grid.TabIndex = 1;
            //
            // TetelFuttetes
            //
            pnlSearch.Controls.Add(lblSearch);
            pnlSearch.Controls.Add(txtSearch);
            pnlSearch.Dock = DockStyle.Top;
            pnlSearch.Location = new Point(0, 0);
            pnlSearch.Name = @"TetelFuttetes";
            pnlSearch.Size = new Size(1248, 57);
            pnlSearch.TabIndex = 2;
            //
            // lblVess
            //
            lblSearch.AutoSize = true;
            lblSearch.Location = new Point(3, 9);
            lblSearch.Name = @"lblVess";
            lblSearch.Size = new Size(40, 13);
            lblSearch.TabIndex = 1;
            lblSearch.Text = @"Keresés";
            //
            // txtVess
            //
            txtSearch.Font = new Font(@"Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            txtSearch.Location = new Point(5, 26);
            txtSearch.Name = @"txtVess";
            txtSearch.Size = new Size(293, 26);
            txtSearch.TabIndex = 0;
            txtSearch.KeyDown += txtSearch_KeyDown;
            txtSearch.KeyPress += txtSearch_KeyPress;
            //
            // SarPic
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1248, 655);
            Controls.Add(pnlMain);
            Controls.Add(pnlBottom);
            Name = @"SarPic";
            Text = @"Raktárközi mozgatás";
            pnlBottom.ResumeLayout(false);
            pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudCopies).EndInit();
            pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            pnlSearch.ResumeLayout(false);
            pnlSearch.PerformLayout();
            ResumeLayout(false);
        }

        private IContainer components;
        private Button btnCreate;
        private Label lblCurrency;
        private Panel pnlBottom;
        private Panel pnlMain;
        private DataGridView grid;
        /// <summary>
        /// Its text is compared with 0 in btnClosing_Click to decide whether to ask for
        /// confirmation.
        /// </summary>
        private Label lblTotal;
        private Label lblTotalCaption;
        private Label lblWarehouse;
        private Button btnClosing;
        private Label lblDate;
        private Label lblPartner;
        private Panel pnlSearch;
        private Label lblSearch;
        private TextBox txtSearch;
        private Label lblTargetWarehouse;
        /// <summary>
        /// Target warehouse list; its SelectedItem is cast to Raktar when the transfer is created.
        /// </summary>
        public ComboBox dpb;
        private CheckBox cbBlokk;
        private Label lblCopies;
        /// <summary>
        /// Number of printed copies of a saved transfer; starts at 1.
        /// </summary>
        private NumericUpDown nudCopies;
        #endregion
    }
}
