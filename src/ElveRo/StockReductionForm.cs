/*
 * Collects stock-reduction items for one warehouse in a grid, taken from barcode entry, a product
 * search dialog, StockItemDialog or a tab-separated text file. Every addition goes through
 * AddItem, which checks the stock in the selected warehouse against a per-product running total in
 * addedQuantities, merges rows with the same article number and note, and locks the warehouse
 * combo so all rows refer to one warehouse. Grid edits, single deletes and clear-all keep that
 * running total in step with the rows. Unbound unit and stock columns are filled on demand in
 * virtual mode, and protected members expose the rows, date and warehouse to derived forms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System.ComponentModel;
using System.IO;

namespace ElveRo
{
    internal class StockReductionForm : Form
    {
        /// <summary>
        /// Filled from Adattar.esc(false) and bound to the combo; stays null when the form is built
        /// in the designer.
        /// </summary>
        private readonly BindingList<Raktar> warehouses;
        /// <summary>
        /// Sum of the quantities added per product across all rows, keyed by the Termek object, so
        /// several rows of one product with different notes share one total for the stock check.
        /// </summary>
        private readonly Dictionary<Termek, double> addedQuantities;
        /// <summary>
        /// Bound to the grid; AddItem merges into an existing row instead of adding one when
        /// article number and note match.
        /// </summary>
        private readonly BindingList<TermekKeszletCsokkentesTetel> items;
        protected string remark;

        public StockReductionForm()
            : base()
        {
            addedQuantities = new Dictionary<Termek, double>();
            remark = string.Empty;

            InitializeComponent();

            // In the designer the constructor stops here, leaving items and warehouses null and
            // the grid unbound.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            items = new BindingList<TermekKeszletCsokkentesTetel>();

            warehouses = new BindingList<Raktar>(Adattar.esc(false));
            // With no warehouse to show, the form closes itself during construction.
            if (warehouses.Count < 1)
            {
                MainWindow.eya("Nincs megjeleníthető raktár. Variálja a raktarbezard fieldet datanez!");
                Close();
                return;
            }

            SetupGrid();

            cmbWarehouses.DataSource = warehouses;

            // Maximum is set before Value because NumericUpDown throws when Value lies outside its
            // range.
            numCopies.Maximum = Adattar.ChangeDatabase.Peldanyszamok[Szamlatipus.selejtezes].Osszpeldanyszam;
            numCopies.Value = Adattar.ChangeDatabase.Peldanyszamok[Szamlatipus.selejtezes].Alapertelmezettpeldanyszam;
            btnRestore.BackColor = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.LezargombSzine;
        }

        private void SetupGrid()
        {
            // Binding generates columns from the item type's properties, so the names used below
            // (In, Termek, Mennyiseg, Megjegyzes, Pos) must match them.
            gridItems.DataSource = items;

            gridItems.Columns["In"].Visible = false;
            gridItems.Columns["Termek"].HeaderText = "Cikkszám";
            gridItems.Columns["Termek"].Width = 300;
            gridItems.Columns["Termek"].DisplayIndex = 0;

            gridItems.Columns["Mennyiseg"].HeaderText = "Mennyiség";
            gridItems.Columns["Mennyiseg"].Width = 70;
            gridItems.Columns["Mennyiseg"].DisplayIndex = 1;
            gridItems.Columns["Mennyiseg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The unit and stock columns are unbound; their cells are filled by
            // GridItems_CellValueNeeded.
            var unitColumnIndex = gridItems.Columns.Add("Mennyiségegység", "ME");
            gridItems.Columns["Mennyiségegység"].Width = 70;
            gridItems.Columns["Mennyiségegység"].ReadOnly = true;
            gridItems.Columns["Mennyiségegység"].DisplayIndex = 2;

            var stockColumnIndex = gridItems.Columns.Add("Készlet", "Készlet");
            gridItems.Columns["Készlet"].Width = 90;
            gridItems.Columns["Készlet"].ReadOnly = true;
            gridItems.Columns["Készlet"].DisplayIndex = 3;

            gridItems.Columns["Megjegyzes"].HeaderText = "Megjegyzés";
            gridItems.Columns["Megjegyzes"].Width = 300;
            gridItems.Columns["Megjegyzes"].DisplayIndex = 4;

            gridItems.Columns["Pos"].Visible = false;

            // Virtual mode makes the grid raise CellValueNeeded for the unbound columns whenever
            // those cells are drawn.
            gridItems.VirtualMode = true;

            gridItems.DataError += GridItems_DataError;
            gridItems.CellValueNeeded += GridItems_CellValueNeeded;
            gridItems.CellValidating += GridItems_CellValidating;
        }

        /// <summary>
        /// Acts only on the Mennyiseg column. The new value is compared with this row's product
        /// stock in the selected warehouse, not with the product's total over all rows. On success
        /// the running total moves by the difference: a row at 3 edited to 5 adds 2. Any exception,
        /// such as a non-numeric entry, cancels the edit and keeps the cell in edit mode.
        /// </summary>
        protected virtual void GridItems_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var columnName = gridItems.Columns[e.ColumnIndex].Name;

            if (columnName == "Mennyiseg")
            {
                try
                {
                    if (Convert.ToDouble(e.FormattedValue) > ((TermekKeszletCsokkentesTetel)gridItems.Rows[e.RowIndex].DataBoundItem).Termek.Keszletek[(Raktar)cmbWarehouses.SelectedItem])
                    {
                        e.Cancel = true;
                        MainWindow.eya("Nincs elegendő készlet a kiválasztott raktárban!");
                    }
                    else
                    {
                        var row = (TermekKeszletCsokkentesTetel)gridItems.Rows[e.RowIndex].DataBoundItem;
                        if (addedQuantities.ContainsKey(row.Termek))
                            addedQuantities[row.Termek] += Convert.ToDouble(e.FormattedValue) - row.Mennyiseg;
                    }
                }
                catch (Exception)
                {
                    e.Cancel = true;
                }
            }
        }

        private void GridItems_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The stock is read live from the warehouse currently selected in the combo, on every
            // request.
            var product = ((TermekKeszletCsokkentesTetel)gridItems.Rows[e.RowIndex].DataBoundItem).Termek;

            switch (gridItems.Columns[e.ColumnIndex].Name)
            {
                case "Mennyiségegység":
                    {
                        e.Value = product.MennyisegiEgyseg;
                        break;
                    }
                case "Készlet":
                    {
                        e.Value = product.Keszletek[(Raktar)cmbWarehouses.SelectedItem];
                        break;
                    }
            }
        }

        /// <summary>
        /// Every grid data error shows the same message, whatever its cause.
        /// </summary>
        private void GridItems_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MainWindow.eya("Importálási hiba!");
        }

        /// <summary>
        /// With checkStock false both stock tests are skipped and the item is added regardless of
        /// stock. Merging compares Cikkszam and Megjegyzes, while the running total is keyed by the
        /// Termek instance.
        /// </summary>
        protected virtual void AddItem(TermekKeszletCsokkentesTetel item, bool checkStock = true)
        {
            // A product without a total counts from zero. For example, with stock 10,
            // 7 already added and 4 more requested, 11 > 10 throws.
            if (checkStock && item.Termek.Keszletek[(Raktar)cmbWarehouses.SelectedItem] < (addedQuantities.ContainsKey(item.Termek) ? addedQuantities[item.Termek] : 0) + item.Mennyiseg)
            {
                throw new Exception("Nincs elegendő készlet!");
            }
            if (checkStock && (item.Termek.Keszletek[(Raktar)cmbWarehouses.SelectedItem] <= 0))
            {
                throw new Exception("Ez a termék nincs készleten!");
            }

            // For example, two scans of one product with an empty note give one row of quantity 2,
            // while the same product with a different note gets its own row.
            bool merged = false;
            foreach (var existing in items)
            {
                if (existing.Termek.Cikkszam == item.Termek.Cikkszam)
                {
                    if (existing.Megjegyzes == item.Megjegyzes)
                    {
                        existing.Mennyiseg += item.Mennyiseg;
                        merged = true;
                        break;
                    }
                }
            }
            if (!merged)
            {
                items.Add(item);
            }
            if (!addedQuantities.ContainsKey(item.Termek))
            {
                addedQuantities.Add(item.Termek, item.Mennyiseg);
            }
            else
            {
                var quantities = addedQuantities;
                var product = item.Termek;
                quantities[product] = quantities[product] + item.Mennyiseg;
            }

            // Locking the combo keeps later stock checks and the Készlet column on the warehouse
            // the rows were counted against.
            cmbWarehouses.Enabled = false;

            // Repaints so the virtual unit and stock cells and any merged quantity refresh.
            gridItems.Invalidate();
        }

        /// <summary>
        /// Passing null makes AddProduct open the product search dialog first.
        /// </summary>
        internal virtual void BtnOk_Click(object sender, EventArgs e)
        {
            Termek product = null;
            AddProduct(product);
        }

        private void BtnDeleteItem_Click(object sender, EventArgs e)
        {
            if (gridItems.SelectedCells.Count > 0)
            {
                if (MainWindow.ChangeDatabase("Biztosan törölni akarja a kiválasztott elemet?"))
                {
                    // Only a non-negative index removes a row; that row's quantity is taken off
                    // the running total before the row itself goes.
                    var index = MainWindow.ChangeDatabase(gridItems);
                    if (index >= 0)
                    {
                        var quantities = addedQuantities;
                        var product = items[index].Termek;
                        quantities[product] = quantities[product] - items[index].Mennyiseg;
                        items.RemoveAt(index);
                    }
                    // The warehouse becomes selectable again only once the grid is empty.
                    if (items.Count == 0)
                        cmbWarehouses.Enabled = true;
                }
            }
        }

        protected virtual void BtnRestore_Click(object sender, EventArgs e)
        {
        }

        private void BtnDeleteAll_Click(object sender, EventArgs e)
        {
            // Nothing happens unless some cell is selected; after confirmation the rows and the
            // running totals are both cleared and the warehouse unlocked.
            if (gridItems.SelectedCells.Count > 0)
            {
                if (MainWindow.ChangeDatabase("Biztosan törli a táblázatból az összes tételt?"))
                {
                    cmbWarehouses.Enabled = true;
                    items.Clear();
                    addedQuantities.Clear();
                }
            }
        }

        #region Protected Properties and Methods

        /// <summary>
        /// Returns a copy, so changes to the returned list do not reach the grid.
        /// </summary>
        protected List<TermekKeszletCsokkentesTetel> Items => new List<TermekKeszletCsokkentesTetel>(items);

        protected DateTime Date => dtpDate.Value;

        protected Raktar SelectedWarehouse => (Raktar)cmbWarehouses.SelectedItem;

        protected void ClearAddedQuantities()
        {
            addedQuantities.Clear();
        }

        protected void SetWarehouseSelectable(bool enabled)
        {
            cmbWarehouses.Enabled = enabled;
        }

        /// <summary>
        /// Leaves addedQuantities untouched; ClearAddedQuantities is needed as well to keep the
        /// stock check in step with the rows.
        /// </summary>
        protected void ClearItems()
        {
            items.Clear();
        }

        #endregion

        private void StockReductionForm_Load(object sender, EventArgs e)
        {
            // Puts the cursor in the barcode box when the form loads, so scanning can start at
            // once.
            bool focused = txtBarcode.Focus();
        }

        /// <summary>
        /// A null product opens the search dialog, prefilled with the barcode text; cancelling it
        /// adds nothing. When the barcode box holds text, one unit with an empty note is added
        /// straight away; otherwise StockItemDialog asks for quantity and note against the selected
        /// warehouse.
        /// </summary>
        private void AddProduct(Termek product)
        {
            if (product == null)
            {
                var termekekForm = new OutlineContext(true); 
                termekekForm.bus.txbSzabadSzavasKereso.Text = txtBarcode.Text; 
                var dialogResult = termekekForm.ShowDialog(); 
                if (termekekForm.DialogResult == DialogResult.OK)
                    product = termekekForm.previousAddress;
            }
            
            if(product != null)
            {
                if (txtBarcode.Text != "")
                {
                    var item = new TermekKeszletCsokkentesTetel(product, 1, ""); 
                    AddItem(item); 
                    return;
                }
                var itemDialog = new StockItemDialog(product, (Raktar)cmbWarehouses.SelectedItem);
                var dialogResult = itemDialog.ShowDialog();
                if (itemDialog.DialogResult == DialogResult.OK)
                {
                    var result = itemDialog.ResultItem;
                    AddItem(result);
                }
            } 
        }

        private void TxtBarcode_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a lookup, and an empty box leaves the product null so the search
            // dialog opens. Errors from the lookup, StockItemDialog or AddItem are shown with
            // their message.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    Termek product = null;
                    if (txtBarcode.Text != "")
                    {
                        product = Adattar.eud(txtBarcode.Text);
                    }
                    AddProduct(product);

                    cmbWarehouses.Enabled = false;
                }
                catch (Exception ex)
                {
                    MainWindow.eya("Hibás termékkód." + ex.Message);
                }
                finally
                {
                    // Runs after the line that disables the combo, so the combo ends up enabled
                    // exactly when the grid has no rows.
                    cmbWarehouses.Enabled = gridItems.RowCount <= 0;
                }
                // Cleared after each Enter, whether or not adding succeeded.
                txtBarcode.Text = "";
            }
        }

        private void BtnImport_Click(object sender, EventArgs e)
        {
            StreamReader file = null;
            var openFileDialog = new OpenFileDialog
            {
                Title = "Fájl megnyitása",
                Filter = "Szövegfájl (.txt)|*.txt",
                InitialDirectory = "C:\\"
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (file = new StreamReader(openFileDialog.FileName))
                    {
                        string line;
                        while ((line = file.ReadLine()) != null)
                        {
                            if (line != "")
                            {
                                // Each non-empty line holds an article code and a quantity
                                // separated by a tab; a line with no tab throws on array[1] and
                                // ends the import with a message.
                                var array = line.Split('\t');
                                // A line whose two fields are exactly "1558" and "1575" is
                                // skipped.
                                if (!(array[0] == "1558" && array[1] == "1575"))
                                {
                                    var product = Adattar.ett(array[0]);
                                    // double.Parse uses the current culture, so the decimal
                                    // separator in the file must match it.
                                    var item = new TermekKeszletCsokkentesTetel(product, double.Parse(array[1]), "");
                                    // Every line passes the full stock check; the first failing
                                    // line ends the import with a message, while lines before it
                                    // stay in the grid.
                                    AddItem(item);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MainWindow.eya("Fájl olvasás hiba: " + ex.Message);
                }
            }
        }

        private void BtnTemplate_Click(object sender, EventArgs e)
        {
            StreamWriter file = null;
            var saveFileDialog = new SaveFileDialog
            {
                Title = "Fájl mentése",
                Filter = "Szövegfájl (.txt)|*.txt",
                InitialDirectory = "C:\\",
                FileName = "Reszletezo"
            };
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Writes a two-line text file as the template, overwriting an existing file of the
                // chosen name.
                using (file = new StreamWriter(saveFileDialog.FileName))
                {
                    file.WriteLine("Példahasználati cikkszám:");
                    file.WriteLine("Mennyiség");
                }
            }
        }

        #region Designer Generated Code

        private void GridItems_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private IContainer components;
        private Button btnOk;
        private DateTimePicker dtpDate;
        private Button btnRestore;
        private Button btnDeleteItem;
        protected DataGridView gridItems;
        protected ComboBox cmbWarehouses;
        private Label lblWarehouse;
        private Button btnDeleteAll;
        protected Panel pnlTop;
        private Label lblCopies;
        protected NumericUpDown numCopies;
        private TextBox txtBarcode;
        private Label lblBarcode;
        private Button btnTemplate;
        private Button btnImport;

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

        private void InitializeComponent()
        {
            btnOk = new Button();
            dtpDate = new DateTimePicker();
            pnlTop = new Panel();
            btnTemplate = new Button();
            btnImport = new Button();
            lblBarcode = new Label();
            txtBarcode = new TextBox();
            numCopies = new NumericUpDown();
            lblCopies = new Label();
            btnDeleteAll = new Button();
            cmbWarehouses = new ComboBox();
            lblWarehouse = new Label();
            btnRestore = new Button();
            btnDeleteItem = new Button();
            gridItems = new DataGridView();
            pnlTop.SuspendLayout();
            ((ISupportInitialize)numCopies).BeginInit();
            ((ISupportInitialize)gridItems).BeginInit();
            SuspendLayout();
            // 
            // erogzit
            // 
            btnOk.BackColor = System.Drawing.Color.LightSkyBlue;
            btnOk.Location = new System.Drawing.Point(372, 35);
            btnOk.Name = "erogzit";
            btnOk.Size = new System.Drawing.Size(41, 22);
            btnOk.TabIndex = 0;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += BtnOk_Click;
            // 
            // erdatum
            // 
            dtpDate.Location = new System.Drawing.Point(12, 11);
            dtpDate.Name = "erdatum";
            dtpDate.Size = new System.Drawing.Size(166, 20);
            dtpDate.TabIndex = 1;
            // 
            // plerogzit
            // 
            pnlTop.Controls.Add(btnTemplate);
            pnlTop.Controls.Add(btnImport);
            pnlTop.Controls.Add(lblBarcode);
            pnlTop.Controls.Add(txtBarcode);
            pnlTop.Controls.Add(numCopies);
            pnlTop.Controls.Add(lblCopies);
            pnlTop.Controls.Add(btnDeleteAll);
            pnlTop.Controls.Add(cmbWarehouses);
            pnlTop.Controls.Add(lblWarehouse);
            pnlTop.Controls.Add(btnRestore);
            pnlTop.Controls.Add(btnDeleteItem);
            pnlTop.Controls.Add(dtpDate);
            pnlTop.Controls.Add(btnOk);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Location = new System.Drawing.Point(0, 0);
            pnlTop.Name = "plerogzit";
            pnlTop.Size = new System.Drawing.Size(1090, 68);
            pnlTop.TabIndex = 2;
            // 
            // inpHalozatinyomtatas
            // 
            btnTemplate.Location = new System.Drawing.Point(586, 34);
            btnTemplate.Name = "inpHalozatinyomtatas";
            btnTemplate.Size = new System.Drawing.Size(96, 23);
            btnTemplate.TabIndex = 12;
            btnTemplate.Text = "&Tételek importálása";
            btnTemplate.UseVisualStyleBackColor = true;
            btnTemplate.Click += BtnTemplate_Click;
            // 
            // btnHalozatinyomtatas
            // 
            btnImport.Location = new System.Drawing.Point(586, 10);
            btnImport.Name = "btnHalozatinyomtatas";
            btnImport.Size = new System.Drawing.Size(96, 23);
            btnImport.TabIndex = 12;
            btnImport.Text = "&Tételek exportálása";
            btnImport.UseVisualStyleBackColor = true;
            btnImport.Click += BtnImport_Click;
            // 
            // ldblepkod
            // 
            lblBarcode.AutoSize = true;
            lblBarcode.Location = new System.Drawing.Point(201, 19);
            lblBarcode.Name = "ldblepkod";
            lblBarcode.Size = new System.Drawing.Size(66, 13);
            lblBarcode.TabIndex = 11;
            lblBarcode.Text = "Vonalkód/ID";
            // 
            // inpblepkod
            // 
            txtBarcode.Location = new System.Drawing.Point(204, 36);
            txtBarcode.Name = "inpblepkod";
            txtBarcode.Size = new System.Drawing.Size(168, 20);
            txtBarcode.TabIndex = 10;
            txtBarcode.KeyUp += TxtBarcode_KeyUp;
            // 
            // inpmennyiseg
            // 
            numCopies.Location = new System.Drawing.Point(763, 12);
            numCopies.Name = "inpmennyiseg";
            numCopies.Size = new System.Drawing.Size(33, 20);
            numCopies.TabIndex = 9;
            // 
            // ldmennyiseg
            // 
            lblCopies.AutoSize = true;
            lblCopies.Location = new System.Drawing.Point(691, 15);
            lblCopies.Name = "ldmennyiseg";
            lblCopies.Size = new System.Drawing.Size(69, 13);
            lblCopies.TabIndex = 8;
            lblCopies.Text = "Mennyiség:";
            // 
            // btntelesures
            // 
            btnDeleteAll.BackColor = System.Drawing.Color.DarkSalmon;
            btnDeleteAll.Location = new System.Drawing.Point(958, 10);
            btnDeleteAll.Name = "btntelesures";
            btnDeleteAll.Size = new System.Drawing.Size(120, 23);
            btnDeleteAll.TabIndex = 7;
            btnDeleteAll.Text = "Tétel&ek törlése";
            btnDeleteAll.UseVisualStyleBackColor = false;
            btnDeleteAll.Click += BtnDeleteAll_Click;
            // 
            // cmbRaktarak
            // 
            cmbWarehouses.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbWarehouses.FormattingEnabled = true;
            cmbWarehouses.Location = new System.Drawing.Point(57, 36);
            cmbWarehouses.Name = "cmbRaktarak";
            cmbWarehouses.Size = new System.Drawing.Size(121, 21);
            cmbWarehouses.TabIndex = 5;
            // 
            // ldraktar
            // 
            lblWarehouse.AutoSize = true;
            lblWarehouse.Location = new System.Drawing.Point(12, 39);
            lblWarehouse.Name = "ldraktar";
            lblWarehouse.Size = new System.Drawing.Size(39, 13);
            lblWarehouse.TabIndex = 4;
            lblWarehouse.Text = "Raktár";
            // 
            // btntetelVisszaiktatasa
            // 
            btnRestore.BackColor = System.Drawing.Color.Gold;
            btnRestore.Location = new System.Drawing.Point(802, 10);
            btnRestore.Name = "btntetelVisszaiktatasa";
            btnRestore.Size = new System.Drawing.Size(100, 47);
            btnRestore.TabIndex = 3;
            btnRestore.Text = "&Tétel visszaiktatása";
            btnRestore.UseVisualStyleBackColor = false;
            btnRestore.Click += BtnRestore_Click;
            // 
            // btntetelretelenites
            // 
            btnDeleteItem.BackColor = System.Drawing.Color.DarkSalmon;
            btnDeleteItem.Location = new System.Drawing.Point(958, 34);
            btnDeleteItem.Name = "btntetelretelenites";
            btnDeleteItem.Size = new System.Drawing.Size(120, 23);
            btnDeleteItem.TabIndex = 2;
            btnDeleteItem.Text = "Tételreteléne&s";
            btnDeleteItem.UseVisualStyleBackColor = false;
            btnDeleteItem.Click += BtnDeleteItem_Click;
            // 
            // brwRaktar
            // 
            gridItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridItems.Dock = DockStyle.Fill;
            gridItems.Location = new System.Drawing.Point(0, 68);
            gridItems.Name = "brwRaktar";
            gridItems.Size = new System.Drawing.Size(1090, 424);
            gridItems.TabIndex = 3;
            gridItems.CellValueChanged += GridItems_CellValueChanged;
            // 
            // AddRecordForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1090, 492);
            Controls.Add(gridItems);
            Controls.Add(pnlTop);
            Name = "AddRecordForm";
            Text = "Eladás";
            Load += StockReductionForm_Load;
            pnlTop.ResumeLayout(false);
            pnlTop.PerformLayout();
            ((ISupportInitialize)numCopies).EndInit();
            ((ISupportInitialize)gridItems).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
