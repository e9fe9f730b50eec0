/*
 * Lets a user record a serial number for every unit on an invoice by scanning barcodes into a
 * grid. The constructor turns each invoice line into single-unit clones held in invoiceLines, with
 * each clone's serial kept in serialNumbers; the grid runs in virtual mode and reads its cells
 * from there through OnCellValueNeeded. Pressing Enter in the barcode box uses
 * serialIndexByBarcode to jump to the next unfilled row for that barcode, and each nonempty serial
 * committed advances that index and lowers the remaining count. Saving appends the serials to the
 * invoice's own lines by Azonosito, stores the invoice, optionally prints, and on any exception
 * restores the earlier serial lists.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BelsaVia;

namespace ElveRo
{
    /// <summary>
    /// Per-unit view of an invoice: each line is split into rows of quantity 1 so that a serial
    /// number can be scanned for every unit.
    /// </summary>
    internal class TextFileInvoker : Form 
    {
        /// <summary>
        /// For each barcode, how many of its units already have a serial; FindRow uses this to jump
        /// to the next unfilled row.
        /// </summary>
        private readonly Dictionary<string, int> serialIndexByBarcode;
        /// <summary>
        /// Keyed by the cloned single-unit line object, so each row has its own serial slot even
        /// when rows share a barcode.
        /// </summary>
        private readonly Dictionary<SzamlaTetel, string> serialNumbers;
        
        private readonly Szamla invoice;
        private readonly BindingList<SzamlaTetel> invoiceLines;
        /// <summary>
        /// Count of rows still lacking a serial: it starts at the number of single-unit rows and
        /// drops by one for each nonempty serial committed.
        /// </summary>
        private double remaining;
        /// <summary>
        /// When true, the save button, counter and warranty option are hidden and the serial column
        /// is read-only, so the form can only be viewed or exported.
        /// </summary>
        private readonly bool viewOnly;
        private IContainer components;
        private DataGridView linesGrid;
        private Button saveButton;
        private Button exportButton;
        private TextBox barcodeTextBox;
        private Label barcodeLabel;
        private DataGridViewTextBoxColumn spareBarcodeColumn;
        private DataGridViewTextBoxColumn spareItemNumberColumn;
        private DataGridViewTextBoxColumn spareNameColumn;
        private DataGridViewTextBoxColumn spareSerialColumn;
        private Label remainingTitleLabel;
        private Label remainingCountLabel;
        private CheckBox printWarrantyCheckBox;
        private DataGridViewTextBoxColumn barcodeColumn;
        private DataGridViewTextBoxColumn itemNumberColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn serialColumn;

        internal TextFileInvoker(Szamla invoice, bool viewOnly = false) 
        {
            serialIndexByBarcode = new Dictionary<string, int>();
            serialNumbers = new Dictionary<SzamlaTetel, string>();
            invoiceLines = new BindingList<SzamlaTetel>();
            InitializeComponent();
            this.invoice = invoice;
            this.viewOnly = viewOnly;

            barcodeTextBox.Select();
            // SetupGrid runs after viewOnly is assigned because it reads that flag to decide
            // whether the serial column is editable; rows are added to the already-bound list in
            // the loop below.
            SetupGrid();

            barcodeTextBox.KeyDown += OnBarcodeKeyDown;

            // This replaces the dictionary created above, which is still empty at this point, so
            // the result is the same.
            serialIndexByBarcode = new Dictionary<string, int>();
            // The user setting overrides the checked state set in InitializeComponent.
            printWarrantyCheckBox.Checked = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.GaranciajegyAutomatikusanNyomtatja;

            if (viewOnly)
            {
                remainingTitleLabel.Visible = remainingCountLabel.Visible = false;
                saveButton.Visible = false;
                printWarrantyCheckBox.Visible = false;
            }

            foreach (SzamlaTetel szamlaTetel in this.invoice.Tetelek)
            {
                // A fractional quantity rounds up here: 2.5 gives rows at index 0, 1 and 2, so 3
                // rows.
                for (int index = 0; index < szamlaTetel.Mennyiseg; ++index)
                { 
                    if (!serialIndexByBarcode.ContainsKey(szamlaTetel.Tetel.Vonalkod))
                        serialIndexByBarcode.Add(szamlaTetel.Tetel.Vonalkod, 0);

                    // Each row gets its own clone set to quantity 1, and that clone is also its
                    // key in serialNumbers.
                    SzamlaTetel szamlaTetel2 = (SzamlaTetel)szamlaTetel.Clone();
                    szamlaTetel2.Mennyiseg = 1;
                    invoiceLines.Add(szamlaTetel2);

                    // Shows an existing serial only where the line's list has an entry at the
                    // barcode's current index; otherwise the row starts empty.
                    serialNumbers.Add(szamlaTetel2, szamlaTetel2.GyariSzamokList.Count - 1 >= serialIndexByBarcode[szamlaTetel.Tetel.Vonalkod] ? szamlaTetel2.GyariSzamokList[serialIndexByBarcode[szamlaTetel.Tetel.Vonalkod]] : "");
                    
                    // Ends as the total number of rows: lines with quantities 2 and 3 give 5.
                    remaining += 1.0;
                    // Only in view-only mode does the index advance, so each row shows the next
                    // stored serial. In edit mode it stays 0, so every unit of a barcode is
                    // prefilled with the first stored serial, if any.
                    if (viewOnly)
                        serialIndexByBarcode[szamlaTetel.Tetel.Vonalkod]++;
                }
            }

            remainingCountLabel.Text = remaining.ToString();
        }

        private void DecreaseRemaining()
        {
            remaining -= 1.0;
            remainingCountLabel.Text = remaining.ToString();
            // When the count reaches zero, saving starts only after the user confirms.
            if (remaining == 0.0 && MainWindow.ChangeDatabase("Folytatja?"))
                OnSaveClick(this, new EventArgs());
        }

        private void OnBarcodeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            // Null comes back for an unknown barcode and also when every row for that barcode is
            // already filled, since the index then runs past the last matching row; both show the
            // same message.
            DataGridViewRow row = FindRow(barcodeTextBox.Text);
            if (row == null)
            {
                MainWindow.eya("Nem található a vonalkód a számlán!");
                return;
            }

            linesGrid.Focus();
            // Column 3 is the serial column; in view-only mode the cell is only selected, not
            // opened for editing.
            linesGrid.CurrentCell = linesGrid[3, row.Index];
            if (!viewOnly)
            {
                linesGrid.BeginEdit(false);
            }
        }

        private DataGridViewRow FindRow(string barcode)
        {
            int num = 0;
            if (serialIndexByBarcode.ContainsKey(barcode))
            {
                num = serialIndexByBarcode[barcode];
            }
            else
                return null;

            foreach (DataGridViewRow row in linesGrid.Rows)
            {
                // Skips num matching rows: with num = 2, the third row with this barcode is
                // returned, which is the first one not yet filled.
                if (((SzamlaTetel)row.DataBoundItem).Tetel.Vonalkod == barcode)
                {
                    if (num == 0)
                        return row;
                    --num;
                }
            }

            return null;
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the serial column is editable, so changes to other columns carry nothing to
            // store.
            if (e.ColumnIndex != 3)
                return;

            SzamlaTetel key = (SzamlaTetel)linesGrid.Rows[e.RowIndex].DataBoundItem;
            // The typed text must be kept in serialNumbers because in virtual mode the grid
            // displays only what OnCellValueNeeded returns.
            serialNumbers[key] = (string)linesGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;
            // An empty or cleared serial neither advances the barcode's index nor lowers the
            // remaining count.
            if (serialNumbers[key] == null || !(serialNumbers[key] != string.Empty))
                return;

            // Advancing the index makes the next scan of this barcode land on the following row;
            // focus goes back to the barcode box with its text selected so the next scan replaces
            // it.
            serialIndexByBarcode[key.Tetel.Vonalkod]++;
            barcodeTextBox.Focus();
            barcodeTextBox.SelectAll();
            DecreaseRemaining();
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // DataBoundItem is this row's clone from invoiceLines, which is the key into
            // serialNumbers.
            SzamlaTetel key = (SzamlaTetel)linesGrid.Rows[e.RowIndex].DataBoundItem;
            // Column indexes follow the order the columns are added in InitializeComponent:
            // barcode, item number, name, serial.
            switch (e.ColumnIndex)
            {
                case 0:
                    e.Value = key.Tetel.Vonalkod;
                    break;
                case 1:
                    e.Value = key.Tetel.Cikkszam;
                    break;
                case 2:
                    e.Value = key.Tetel.Megnevezes;
                    break;
                case 3:
                    e.Value = serialNumbers[key];
                    break;
                default:
                    break;
            }            
        }

        private void SetupGrid()
        {
            linesGrid.DataSource = invoiceLines;
            // Cell values come from OnCellValueNeeded in virtual mode; the serial column is read
            // back from serialNumbers, not from the bound object.
            linesGrid.VirtualMode = true;
            linesGrid.CellValueNeeded += OnCellValueNeeded;
            linesGrid.CellValueChanged += OnCellValueChanged;
            // Columns past the four declared ones, such as those the grid generates from
            // SzamlaTetel's properties once bound, are hidden and locked.
            foreach (DataGridViewColumn column in linesGrid.Columns)
            {
                if (column.Index > 3)
                {
                    column.Visible = false;
                    column.ReadOnly = true;
                }
                else if (column.Index < 3)
                    column.ReadOnly = true;
                else if (viewOnly)
                    column.ReadOnly = true;
            }
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            // The lines' serials before this save: put back when it fails, so a retry adds them once.
            Dictionary<SzamlaTetel, List<string>> before = new Dictionary<SzamlaTetel, List<string>>();
            // Each list is copied rather than referenced because AddSerialNumber appends to the
            // same list objects; a null list stays null, so the restore also drops lists created
            // during this save.
            foreach (SzamlaTetel szamlaTetel in invoice.Tetelek)
                before[szamlaTetel] = szamlaTetel.GyariSzamokList == null ? null : new List<string>(szamlaTetel.GyariSzamokList);
            try
            {
                foreach (DataGridViewRow row in linesGrid.Rows)
                {
                    SzamlaTetel key = (SzamlaTetel)row.DataBoundItem;
                    // Rows with an empty serial are skipped; grid row order decides the order
                    // serials are appended to each line.
                    if (serialNumbers[key] != "")
                        AddSerialNumber(key, serialNumbers[key]);
                }

                // If storing throws, printing and closing are skipped and the catch below restores
                // the serial lists.
                Adattar.ChangeDatabase(invoice);

                if (printWarrantyCheckBox.Checked)
                {
                    PrintDocument printDocument = new PrintDocument();
                    printDocument.PrinterSettings.PrinterName = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.GarancialevelNyomtato;
                    // Printing runs inside the same try, so a printing failure also rolls back the
                    // in-memory serial lists even though the store call already returned.
                    BookmarkLoader.ChangeDatabase((AbsztraktSzamla)invoice, printDocument, false);
                }

                MainWindow.eyb("A számlára rögzített tételek sikeresen frissítésre kerültek.");
                // The form closes only on success; after a failure it stays open so the user can
                // retry.
                Close();
            }
            catch (Exception)
            {
                // Putting back each line's earlier list, or null, undoes every serial appended in
                // this attempt.
                foreach (KeyValuePair<SzamlaTetel, List<string>> pair in before) pair.Key.GyariSzamokList = pair.Value;
                MainWindow.eya("A frissítési folyamat hibára futott!");
            }
        }

        /// <summary>
        /// Matches lines by Azonosito, because the grid rows hold clones rather than the invoice's
        /// own line objects.
        /// </summary>
        private void AddSerialNumber(SzamlaTetel line, string serialNumber)
        {
            foreach (SzamlaTetel szamlaTetel in invoice.Tetelek)
            {
                // Every invoice line with a matching Azonosito gets the serial; one call is made
                // per row, so a line with quantity 3 can receive up to three serials.
                if (szamlaTetel.Azonosito == line.Azonosito)
                {
                    // A line with no serials yet gets a fresh list before the first append.
                    if (szamlaTetel.GyariSzamokList == null)
                        szamlaTetel.GyariSzamokList = new List<string>();
                    szamlaTetel.GyariSzamokList.Add(serialNumber);
                }
            }
        }

        private void OnExportClick(object sender, EventArgs e)
        {
            // The grid itself is passed, so the export reflects the rows and serials currently
            // shown.
            MainWindow.ChangeDatabase("Database telepítés, apróbb rendbetevések az Excel fájlban.", linesGrid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            linesGrid = new DataGridView();
            saveButton = new Button();
            exportButton = new Button();
            barcodeTextBox = new TextBox();
            barcodeLabel = new Label();
            spareBarcodeColumn = new DataGridViewTextBoxColumn();
            spareItemNumberColumn = new DataGridViewTextBoxColumn();
            spareNameColumn = new DataGridViewTextBoxColumn();
            spareSerialColumn = new DataGridViewTextBoxColumn();
            remainingTitleLabel = new Label();
            remainingCountLabel = new Label();
            printWarrantyCheckBox = new CheckBox();
            barcodeColumn = new DataGridViewTextBoxColumn();
            itemNumberColumn = new DataGridViewTextBoxColumn();
            nameColumn = new DataGridViewTextBoxColumn();
            serialColumn = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)linesGrid).BeginInit();
            SuspendLayout();

            linesGrid.AllowUserToAddRows = false;
            linesGrid.AllowUserToDeleteRows = false;
            linesGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            linesGrid.Columns.AddRange(new DataGridViewColumn[] { barcodeColumn, itemNumberColumn, nameColumn, serialColumn });
            linesGrid.Location = new Point(12, 41);
            linesGrid.Name = ImageToken.ChangeDatabase(323748);
            linesGrid.Size = new Size(947, 612);
            linesGrid.TabIndex = 0;

            saveButton.Location = new Point(540, 12);
            saveButton.Name = ImageToken.ChangeDatabase(378297);
            saveButton.Size = new Size(197, 23);
            saveButton.TabIndex = 1;
            saveButton.Text = ImageToken.ChangeDatabase(378316);
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += OnSaveClick;

            exportButton.Location = new Point(429, 12);
            exportButton.Name = ImageToken.ChangeDatabase(276633);
            exportButton.Size = new Size(105, 23);
            exportButton.TabIndex = 158;
            exportButton.Text = ImageToken.ChangeDatabase(378385);
            exportButton.UseVisualStyleBackColor = true;
            exportButton.Click += OnExportClick;

            barcodeTextBox.Location = new Point(82, 14);
            barcodeTextBox.Name = ImageToken.ChangeDatabase(279228);
            barcodeTextBox.Size = new Size(153, 20);
            barcodeTextBox.TabIndex = 159;

            barcodeLabel.AutoSize = true;
            barcodeLabel.Location = new Point(12, 17);
            barcodeLabel.Name = ImageToken.ChangeDatabase(502);
            barcodeLabel.Size = new Size(52, 13);
            barcodeLabel.TabIndex = 160;
            barcodeLabel.Text = ImageToken.ChangeDatabase(204922);

            spareBarcodeColumn.HeaderText = ImageToken.ChangeDatabase(204922);
            spareBarcodeColumn.Name = ImageToken.ChangeDatabase(301856);
            spareBarcodeColumn.Width = 150;

            spareItemNumberColumn.HeaderText = ImageToken.ChangeDatabase(197907);
            spareItemNumberColumn.Name = ImageToken.ChangeDatabase(301909);
            spareItemNumberColumn.Width = 150;

            spareNameColumn.HeaderText = ImageToken.ChangeDatabase(197929);
            spareNameColumn.Name = ImageToken.ChangeDatabase(301962);
            spareNameColumn.Width = 180;

            spareSerialColumn.HeaderText = ImageToken.ChangeDatabase(273182);
            spareSerialColumn.Name = ImageToken.ChangeDatabase(302015);
            spareSerialColumn.Width = 250;

            remainingTitleLabel.AutoSize = true;
            remainingTitleLabel.Location = new Point(743, 17);
            remainingTitleLabel.Name = ImageToken.ChangeDatabase(275702);
            remainingTitleLabel.Size = new Size(144, 13);
            remainingTitleLabel.TabIndex = 161;
            remainingTitleLabel.Text = ImageToken.ChangeDatabase(378420);

            remainingCountLabel.AutoSize = true;
            remainingCountLabel.Location = new Point(934, 17);
            remainingCountLabel.Name = ImageToken.ChangeDatabase(288484);
            remainingCountLabel.Size = new Size(13, 13);
            remainingCountLabel.TabIndex = 162;
            remainingCountLabel.Text = ImageToken.ChangeDatabase(78018);

            printWarrantyCheckBox.AutoSize = true;
            printWarrantyCheckBox.Checked = true;
            printWarrantyCheckBox.CheckState = CheckState.Checked;
            printWarrantyCheckBox.Location = new Point(343, 16);
            printWarrantyCheckBox.Name = ImageToken.ChangeDatabase(378475);
            printWarrantyCheckBox.Size = new Size(76, 17);
            printWarrantyCheckBox.TabIndex = 163;
            printWarrantyCheckBox.Text = ImageToken.ChangeDatabase(299068);
            printWarrantyCheckBox.UseVisualStyleBackColor = true;

            barcodeColumn.HeaderText = ImageToken.ChangeDatabase(204922);
            barcodeColumn.Name = ImageToken.ChangeDatabase(271963);
            barcodeColumn.Width = 150;

            itemNumberColumn.HeaderText = ImageToken.ChangeDatabase(197907);
            itemNumberColumn.Name = ImageToken.ChangeDatabase(209156);
            itemNumberColumn.Width = 150;

            nameColumn.HeaderText = ImageToken.ChangeDatabase(197929);
            nameColumn.Name = ImageToken.ChangeDatabase(180972);
            nameColumn.Width = 180;

            serialColumn.HeaderText = ImageToken.ChangeDatabase(273182);
            serialColumn.Name = ImageToken.ChangeDatabase(210392);
            serialColumn.Width = 250;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(971, 665);
            Controls.Add(printWarrantyCheckBox);
            Controls.Add(remainingCountLabel);
            Controls.Add(remainingTitleLabel);
            Controls.Add(barcodeLabel);
            Controls.Add(barcodeTextBox);
            Controls.Add(exportButton);
            Controls.Add(saveButton);
            Controls.Add(linesGrid);
            Name = ImageToken.ChangeDatabase(378500);
            Text = ImageToken.ChangeDatabase(378531);
            ((ISupportInitialize)linesGrid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
