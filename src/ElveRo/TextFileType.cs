/*
 * A form for browsing RaktarkoziMozgatas movements and their items side by side. The search button
 * builds a product filter from the embedded search panel and queries Adattar with dates, user,
 * checkbox and warehouse, binding results to the left grid. Selecting a row re-reads that movement
 * by Azon and binds its Tetelek to the right grid. There, unbound columns are filled from each
 * item's Termek and one quantity column is validated and saved per cell. Both grids color rows
 * after binding, and print, export, check and right-click actions act on the current selection.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;

#endregion

namespace ElveRo
{
	#region using
	using BelsaVia;
	using ElveRo;
	#endregion

	internal class TextFileType : Form
    {
        /// <summary>
        /// Loaded once in the constructor; GetSelectedUser returns instances from this list, not
        /// the combo box item.
        /// </summary>
        private readonly List<Felhasznalo> users;
        private TermekSzuro productFilter = null;
        /// <summary>
        /// Always the list bound to movementsGrid; SearchButton_Click replaces it and
        /// PrintButton_Click scans it.
        /// </summary>
        private BindingList<RaktarkoziMozgatas> movements = null;
        private System.ComponentModel.IContainer components = null;
        private Panel topPanel;
        private Label toLabel;
        private Label fromLabel;
        private Button searchButton;
        private ComboBox userComboBox;
        private DateTimePicker toDatePicker;
        private DateTimePicker fromDatePicker;
        private Panel gridPanel;
        private Button exportButton;
        private Button printButton;
        private TermekekKereseseGp productSearch;
        private CheckBox receiptPrintCheckBox;
        protected Button parentValues;
        private DataGridView movementsGrid;
        private DataGridView itemsGrid;
        private CheckBox optionCheckBox;
        /// <summary>
        /// Warehouse picker whose selected Raktar goes straight into the search query.
        /// </summary>
        public ComboBox czz;

        public TextFileType()
        {
            InitializeComponent();
            movementsGrid.AutoGenerateColumns = true;
            movementsGrid.VirtualMode = true;


            itemsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            itemsGrid.VirtualMode = true;
            // These unbound columns get their values from ItemsGrid_CellValueNeeded, which is why
            // itemsGrid runs in VirtualMode.
            itemsGrid.Columns.Add(ImageToken.ChangeDatabase(1558), ImageToken.ChangeDatabase(197907));
            itemsGrid.Columns.Add(ImageToken.ChangeDatabase(16374), ImageToken.ChangeDatabase(204251));
            itemsGrid.Columns.Add(ImageToken.ChangeDatabase(16391), ImageToken.ChangeDatabase(204922));

            itemsGrid.DataSource = new BindingList<RaktarkoziMozgatasTetel>();

            movementsGrid.DataSource = movements = new BindingList<RaktarkoziMozgatas>();

            // Every item column becomes read-only except one; SetupColumns then also unlocks the
            // column that ItemsGrid_CellValidating saves.
            foreach (DataGridViewColumn col in itemsGrid.Columns)
                col.ReadOnly = col.Name != ImageToken.ChangeDatabase(1575);
            // SetupColumns looks columns up by name, so it relies on both grids already having
            // their data sources and columns.
            SetupColumns();

            List<Raktar> source = Adattar.ChangeDatabase(true, false);
            // An extra Raktar with id 0 is appended last, and the next line selects it as the
            // default.
            source.Add(new Raktar(0, ImageToken.ChangeDatabase(412977)));
            czz.DataSource = new BindingSource(source, null);
            czz.SelectedIndex = czz.Items.Count - 1;

            fromDatePicker.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            users = BelsaVia.Adattar.epv();
            // The first entry is Felhasznalo.c_, which GetSelectedUser turns into a null user for
            // the query.
            userComboBox.Items.Add(Felhasznalo.c_);
            userComboBox.SelectedIndex = 0;
            foreach (Felhasznalo current in users)
            {
                userComboBox.Items.Add(current);
            }
            // The panel's own search button is hidden; searching goes through searchButton, which
            // reads the panel's fields.
            productSearch.btnKeres.Visible = false;
            productFilter = new TermekSzuro();
            fromDatePicker.Select();
            // Both pickers end at the current date, replacing the first-of-month value set above.
            toDatePicker.Value = (fromDatePicker.Value = DateTime.Now);
            // Starts from the user's SzamlaNyomtatasa setting; PrintButton_Click uses it to choose
            // receipt or label printing.
            receiptPrintCheckBox.Checked = (MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtatasa ==
                                     NyomtatasTipus.BlokkNyomtatas);
        }


        private void SetupColumns()
        {
            movementsGrid.Columns[ImageToken.ChangeDatabase(412634)].Visible = false;
            itemsGrid.Columns[ImageToken.ChangeDatabase(180993)].ReadOnly = false;
            
            // Adds a fourth unbound column for stock at the movement's destination warehouse,
            // shown at display position 5 instead of last.
            itemsGrid.Columns.Add(ImageToken.ChangeDatabase(189062), ImageToken.ChangeDatabase(280271));
            itemsGrid.Columns[ImageToken.ChangeDatabase(189062)].ReadOnly = true;
            itemsGrid.Columns[ImageToken.ChangeDatabase(189062)].DisplayIndex = 5;
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            // Paired with QuoteNode in the finally block, so it is undone even when the query
            // throws.
            FormResolver.ChangeDatabase();
            try
            {
                // Copies the panel's inputs into productFilter; an empty filter is replaced with a
                // fresh TermekSzuro before querying.
                OptionsDictionary.ChangeDatabase(productFilter, productSearch.txbes, productSearch.ckbes, productSearch.cbTermekcsoport);
                if (productFilter.isEmpty())
                {
                    productFilter = new TermekSzuro();
                }
                // Dates are cut to midnight, so time of day plays no part in the range.
                DateTime fromDate = fromDatePicker.Value.Date;
                DateTime toDate = toDatePicker.Value.Date;
                Felhasznalo felhasznalo = GetSelectedUser();
                movements =
                    new BindingList<RaktarkoziMozgatas>(
                        BelsaVia.Adattar.ChangeDatabase(fromDate, toDate, felhasznalo, productFilter, optionCheckBox.Checked,
                                                       (Raktar) czz.SelectedItem));
                movementsGrid.AutoGenerateColumns = true;
                movementsGrid.VirtualMode = true;
                movementsGrid.DataSource = movements;
            }
            catch (Exception ex)
            {
                // Binding happens only after the query returns, so on failure the grid keeps its
                // previous results.
                MainWindow.eya(ex.Message);
            }
            finally
            {
                FormResolver.QuoteNode();
            }
        }

        /// <summary>
        /// Returns null for the c_ entry or when no loaded user has the same Username; otherwise it
        /// returns the matching instance from users.
        /// </summary>
        private Felhasznalo GetSelectedUser()
        {
            if ((Felhasznalo) userComboBox.SelectedItem == Felhasznalo.c_)
            {
                return null;
            }
            foreach (Felhasznalo felhasznalo in users)
            {
                if (felhasznalo.Username == ((Felhasznalo) userComboBox.SelectedItem).Username)
                {
                    return felhasznalo;
                }
            }
            return null;
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(412657), movementsGrid);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
	        // A negative index is treated as no selection, and only a message is shown.
	        int selection = MainWindow.ChangeDatabase(movementsGrid);
            if (selection >= 0)
            {
	            DataGridViewRow currentRow = movementsGrid.Rows[selection];

	            RaktarkoziMozgatas raktarkoziMozgatas =
		            (RaktarkoziMozgatas) currentRow.DataBoundItem;
	            int azon = raktarkoziMozgatas.Azon;
	            // Scans the full result list and prints every movement whose Azon matches the
	            // selected one, as a receipt when checked, otherwise as a label.
	            using (IEnumerator<RaktarkoziMozgatas> enumerator = movements.GetEnumerator())
	            {
		            while (enumerator.MoveNext())
		            {
			            RaktarkoziMozgatas current = enumerator.Current;
			            if (current.Azon == azon)
			            {
				            ConditionDesigner.ChangeDatabase(current,
				                                             receiptPrintCheckBox.Checked ? NyomtatasTipus.BlokkNyomtatas
					                                                     : NyomtatasTipus.CimkeNyomtatas);
			            }
		            }
	            }
            }
            else
            {
                MainWindow.eya(ImageToken.ChangeDatabase(399370));
            }
        }

        protected List<int> fbs()
        {
            if (productFilter != new TermekSzuro())
            {
                return productFilter.getTermekekAzonositoi(true);
            }
            return new List<int>();
        }

        private void MovementsGrid_SelectionChanged(object sender, EventArgs e)
        {
            // The bound row supplies only its Azon; the movement is fetched again through
            // Adattar.esm and its Tetelek are bound.
            if (movementsGrid.SelectedRows.Count > 0)
            {
                RaktarkoziMozgatas raktarkoziMozgatas =
                    BelsaVia.Adattar.esm(((RaktarkoziMozgatas) movementsGrid.SelectedRows[0].DataBoundItem).Azon);
                itemsGrid.DataSource = raktarkoziMozgatas.Tetelek;
                return;
            }
            // With nothing selected an empty list is bound, clearing the item grid.
            itemsGrid.DataSource = new List<RaktarkoziMozgatasTetel>();
        }

        private void ItemsGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Dispatches on column name: the three constructor columns take Cikkszam, GyariKod and
            // Vonalkod from the row's Termek. The SetupColumns column takes Termek.Keszletek
            // indexed by the selected movement's Hova.
            string name = itemsGrid.Columns[e.ColumnIndex].Name;
            if (!(name == ImageToken.ChangeDatabase(1558)))
            {
                if (!(name == ImageToken.ChangeDatabase(16374)))
                {
                    if (name != ImageToken.ChangeDatabase(16391))
                    {
                        if (name != ImageToken.ChangeDatabase(189062))
                        {
                            return;
                        }
                        // With no movement selected the stock cell is left without a value.
                        if (movementsGrid.SelectedRows.Count > 0)
                        {
                            Raktar raktar =
                                ((RaktarkoziMozgatas) movementsGrid.SelectedRows[0].DataBoundItem).Hova;
                            e.Value =
                                ((RaktarkoziMozgatasTetel)
                                 itemsGrid.Rows[e.RowIndex].DataBoundItem).Termek.Keszletek[raktar];
                            return;
                        }
                    }
                    else
                    {
                        e.Value =
                            ((RaktarkoziMozgatasTetel)
                             itemsGrid.Rows[e.RowIndex].DataBoundItem).Termek.Vonalkod;
                    }
                    return;
                }
                e.Value =
                    ((RaktarkoziMozgatasTetel) itemsGrid.Rows[e.RowIndex].DataBoundItem).Termek.
                        GyariKod;
                return;
            }
            e.Value =
                ((RaktarkoziMozgatasTetel) itemsGrid.Rows[e.RowIndex].DataBoundItem).Termek.Cikkszam;
        }

        private void MovementsGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
        }

        private void MovementsGrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        /// <summary>
        /// Opens the check dialog for the selected movement's Azon; does nothing without a
        /// selection.
        /// </summary>
        private void CheckButton_Click(object sender, EventArgs e)
        {
            if (movementsGrid.SelectedRows.Count == 0)
            {
                return;
            }
            RaktarkoziMozgatas raktarkoziMozgatas = (RaktarkoziMozgatas) movementsGrid.SelectedRows[0].DataBoundItem;
            BelsaVia.Ablakok.Termekek.RaktarkoziMozgatasEllenorzese
                checkForm =
                    new BelsaVia.Ablakok.Termekek.RaktarkoziMozgatasEllenorzese();
            checkForm.loadMOZGATAS(raktarkoziMozgatas.Azon);
            checkForm.ShowDialog();
        }

        private void ItemsGrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        private void ItemsGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    // Uses the clicked cell to pick the row.
                    int rowIndex = e.RowIndex;
                    // Header clicks give a negative row index and are ignored.
                    if (rowIndex < 0)
                    {
                        return;
                    }
                    // Reading Value on this unbound column raises CellValueNeeded, so the lookup
                    // key is the item's Cikkszam; a null value throws into the catch.
                    Termek termek =
                        BelsaVia.Adattar.ett(itemsGrid.Rows[rowIndex].Cells[ImageToken.ChangeDatabase(1558)].
                                                         Value.ToString());
                    if (termek != null)
                    {
                        MainWindow.ChangeDatabase.MDIShow(typeof(XmlFileManager), new object[] {termek, null});
                    }
                }
                catch (Exception ex)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(346920) + ex.Message);
                }
            }
        }

        private void ItemsGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void ItemsGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the editable quantity column is checked; other columns pass unvalidated.
            if (itemsGrid.Columns[e.ColumnIndex].Name != ImageToken.ChangeDatabase(180993))
            {
                return;
            }
            double quantity;
            // Parsing uses the current culture; unparsable text cancels the event and keeps the
            // editor open.
            if (!double.TryParse(Convert.ToString(e.FormattedValue), out quantity))
            {
                e.Cancel = true;
                return;
            }
            // This event also fires when the cell just loses focus, so any parsed value other than
            // exactly -1 is written to Mennyiseg and saved at once.
            if (quantity != -1.0)
            {
                RaktarkoziMozgatasTetel raktarkoziMozgatasTetel =
                    (RaktarkoziMozgatasTetel) itemsGrid.Rows[e.RowIndex].DataBoundItem;
                raktarkoziMozgatasTetel.Mennyiseg = quantity;
                BelsaVia.Adattar.ChangeDatabase(raktarkoziMozgatasTetel);
            }
        }

        private void MovementsGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebind: arrived movements (Megerkezett) get light green, all others
            // light red.
            foreach (DataGridViewRow dataGridViewRow in ((IEnumerable) movementsGrid.Rows))
            {
                if (((RaktarkoziMozgatas) dataGridViewRow.DataBoundItem).Megerkezett)
                {
                    dataGridViewRow.DefaultCellStyle.BackColor = Color.FromArgb(188, 222, 180);
                }
                else
                {
                    dataGridViewRow.DefaultCellStyle.BackColor = Color.FromArgb(255, 188, 188);
                }
            }
        }

        private void ItemsGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow dataGridViewRow in ((IEnumerable) itemsGrid.Rows))
            {
                RaktarkoziMozgatasTetel raktarkoziMozgatasTetel =
                    (RaktarkoziMozgatasTetel) dataGridViewRow.DataBoundItem;
                // Green only when Mennyiseg equals Megtalalt exactly as doubles; for example, 3
                // and 3.0 match but 3 and 2.999 do not.
                if (raktarkoziMozgatasTetel.Mennyiseg == raktarkoziMozgatasTetel.Megtalalt)
                {
                    dataGridViewRow.DefaultCellStyle.BackColor = Color.FromArgb(188, 222, 180);
                }
                else
                {
                    dataGridViewRow.DefaultCellStyle.BackColor = Color.FromArgb(255, 188, 188);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

	    /// <summary>
	    /// movementsGrid is added to gridPanel last, so it docks left first at 534 pixels and
	    /// itemsGrid fills the rest. searchButton is the AcceptButton, so Enter runs a search.
	    /// </summary>
	    private void InitializeComponent()
        {
            topPanel = new Panel();
            parentValues = new Button();
            optionCheckBox = new CheckBox();
            receiptPrintCheckBox = new CheckBox();
            productSearch = new TermekekKereseseGp();
            printButton = new Button();
            exportButton = new Button();
            toLabel = new Label();
            fromLabel = new Label();
            searchButton = new Button();
            userComboBox = new ComboBox();
            toDatePicker = new DateTimePicker();
            fromDatePicker = new DateTimePicker();
            gridPanel = new Panel();
            itemsGrid = new DataGridView();
            movementsGrid = new DataGridView();
            czz = new ComboBox();
            topPanel.SuspendLayout();
            gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (itemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (movementsGrid)).BeginInit();
            SuspendLayout();
            topPanel.Controls.Add(czz);
            topPanel.Controls.Add(parentValues);
            topPanel.Controls.Add(optionCheckBox);
            topPanel.Controls.Add(receiptPrintCheckBox);
            topPanel.Controls.Add(productSearch);
            topPanel.Controls.Add(printButton);
            topPanel.Controls.Add(exportButton);
            topPanel.Controls.Add(toLabel);
            topPanel.Controls.Add(fromLabel);
            topPanel.Controls.Add(searchButton);
            topPanel.Controls.Add(userComboBox);
            topPanel.Controls.Add(toDatePicker);
            topPanel.Controls.Add(fromDatePicker);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 0);
            topPanel.Name = ImageToken.ChangeDatabase(298998);
            topPanel.Size = new Size(1252, 163);
            topPanel.TabIndex = 0;
            parentValues.BackColor = Color.Orchid;
            parentValues.Location = new Point(958, 114);
            parentValues.Name = ImageToken.ChangeDatabase(317272);
            parentValues.Size = new Size(75, 40);
            parentValues.TabIndex = 122;
            parentValues.Text = ImageToken.ChangeDatabase(317299);
            parentValues.UseVisualStyleBackColor = false;
            parentValues.Click += new EventHandler(CheckButton_Click);
            optionCheckBox.AutoSize = true;
            optionCheckBox.Location = new Point(295, 136);
            optionCheckBox.Name = ImageToken.ChangeDatabase(412706);
            optionCheckBox.Size = new Size(106, 17);
            optionCheckBox.TabIndex = 160;
            optionCheckBox.Text = ImageToken.ChangeDatabase(412741);
            optionCheckBox.UseVisualStyleBackColor = true;
            receiptPrintCheckBox.AutoSize = true;
            receiptPrintCheckBox.Location = new Point(628, 135);
            receiptPrintCheckBox.Name = ImageToken.ChangeDatabase(347015);
            receiptPrintCheckBox.Size = new Size(96, 17);
            receiptPrintCheckBox.TabIndex = 160;
            receiptPrintCheckBox.Text = ImageToken.ChangeDatabase(347048);
            receiptPrintCheckBox.UseVisualStyleBackColor = true;
            productSearch.Dock = DockStyle.Top;
            productSearch.Location = new Point(0, 0);
            productSearch.Name = ImageToken.ChangeDatabase(319941);
            productSearch.Size = new Size(1252, 110);
            productSearch.TabIndex = 159;
            printButton.Location = new Point(730, 114);
            printButton.Name = ImageToken.ChangeDatabase(308477);
            printButton.Size = new Size(111, 40);
            printButton.TabIndex = 158;
            printButton.Text = ImageToken.ChangeDatabase(412776);
            printButton.UseVisualStyleBackColor = true;
            printButton.Click += new EventHandler(PrintButton_Click);
            exportButton.Location = new Point(847, 114);
            exportButton.Name = ImageToken.ChangeDatabase(276633);
            exportButton.Size = new Size(105, 40);
            exportButton.TabIndex = 157;
            exportButton.Text = ImageToken.ChangeDatabase(378385);
            exportButton.UseVisualStyleBackColor = true;
            exportButton.Click += new EventHandler(ExportButton_Click);
            toLabel.AutoSize = true;
            toLabel.Location = new Point(130, 138);
            toLabel.Name = ImageToken.ChangeDatabase(275702);
            toLabel.Size = new Size(18, 13);
            toLabel.TabIndex = 5;
            toLabel.Text = ImageToken.ChangeDatabase(323401);
            fromLabel.AutoSize = true;
            fromLabel.Location = new Point(130, 117);
            fromLabel.Name = ImageToken.ChangeDatabase(502);
            fromLabel.Size = new Size(21, 13);
            fromLabel.TabIndex = 4;
            fromLabel.Text = ImageToken.ChangeDatabase(323408);
            searchButton.BackColor = Color.DarkSeaGreen;
            searchButton.Location = new Point(513, 112);
            searchButton.Name = ImageToken.ChangeDatabase(276446);
            searchButton.Size = new Size(91, 44);
            searchButton.TabIndex = 3;
            searchButton.Text = ImageToken.ChangeDatabase(276467);
            searchButton.UseVisualStyleBackColor = false;
            searchButton.Click += new EventHandler(SearchButton_Click);
            userComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            userComboBox.FormattingEnabled = true;
            userComboBox.Location = new Point(168, 133);
            userComboBox.Name = ImageToken.ChangeDatabase(412815);
            userComboBox.Size = new Size(121, 21);
            userComboBox.TabIndex = 2;
            toDatePicker.Format = DateTimePickerFormat.Short;
            toDatePicker.Location = new Point(12, 134);
            toDatePicker.Name = ImageToken.ChangeDatabase(319596);
            toDatePicker.Size = new Size(112, 20);
            toDatePicker.TabIndex = 1;
            fromDatePicker.Format = DateTimePickerFormat.Short;
            fromDatePicker.Location = new Point(12, 113);
            fromDatePicker.Name = ImageToken.ChangeDatabase(319565);
            fromDatePicker.Size = new Size(112, 20);
            fromDatePicker.TabIndex = 0;
            gridPanel.Controls.Add(itemsGrid);
            gridPanel.Controls.Add(movementsGrid);
            gridPanel.Dock = DockStyle.Fill;
            gridPanel.Location = new Point(0, 163);
            gridPanel.Name = ImageToken.ChangeDatabase(301843);
            gridPanel.Size = new Size(1252, 411);
            gridPanel.TabIndex = 1;
            itemsGrid.AllowUserToAddRows = false;
            itemsGrid.AllowUserToDeleteRows = false;
            itemsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            itemsGrid.Dock = DockStyle.Fill;
            itemsGrid.Location = new Point(534, 0);
            itemsGrid.Name = ImageToken.ChangeDatabase(412844);
            itemsGrid.Size = new Size(718, 411);
            itemsGrid.TabIndex = 1;
            itemsGrid.CellMouseClick += new DataGridViewCellMouseEventHandler(ItemsGrid_CellMouseClick);
            itemsGrid.CellValidating += new DataGridViewCellValidatingEventHandler(ItemsGrid_CellValidating);
            itemsGrid.CellValueChanged += new DataGridViewCellEventHandler(ItemsGrid_CellValueChanged);
            itemsGrid.CellValueNeeded += new DataGridViewCellValueEventHandler(ItemsGrid_CellValueNeeded);
            itemsGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(ItemsGrid_DataBindingComplete);
            itemsGrid.RowPrePaint += new DataGridViewRowPrePaintEventHandler(ItemsGrid_RowPrePaint);
            movementsGrid.AllowUserToAddRows = false;
            movementsGrid.AllowUserToDeleteRows = false;
            movementsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            movementsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            movementsGrid.Dock = DockStyle.Left;
            movementsGrid.Location = new Point(0, 0);
            movementsGrid.Name = ImageToken.ChangeDatabase(323748);
            movementsGrid.ReadOnly = true;
            movementsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            movementsGrid.Size = new Size(534, 411);
            movementsGrid.TabIndex = 0;
            movementsGrid.CellValueNeeded += new DataGridViewCellValueEventHandler(MovementsGrid_CellValueNeeded);
            movementsGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(MovementsGrid_DataBindingComplete);
            movementsGrid.RowPrePaint += new DataGridViewRowPrePaintEventHandler(MovementsGrid_RowPrePaint);
            movementsGrid.SelectionChanged += new EventHandler(MovementsGrid_SelectionChanged);
            czz.DropDownStyle = ComboBoxStyle.DropDownList;
            czz.FormattingEnabled = true;
            czz.Location = new Point(168, 111);
            czz.Name = ImageToken.ChangeDatabase(312920);
            czz.Size = new Size(121, 21);
            czz.TabIndex = 161;
            AcceptButton = searchButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1252, 574);
            Controls.Add(gridPanel);
            Controls.Add(topPanel);
            Name = ImageToken.ChangeDatabase(412873);
            Text = ImageToken.ChangeDatabase(412918);
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            gridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (itemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (movementsGrid)).EndInit();
            ResumeLayout(false);
        }
    }
}
