/*
 * Records a serial number for each unit on an invoice and then hands the products over. The
 * constructor turns every invoice line into one grid row per unit. Each row is a clone with
 * quantity 1, and its serial is held in a dictionary keyed by that clone, which the grid reads in
 * virtual mode. Scanning a barcode and pressing Enter jumps to that barcode's next row. A typed
 * serial moves the barcode's counter and lowers the remaining count. The hand-over appends the
 * entered serials to the matching invoice lines and saves them, prints the warranty letter if
 * asked, and restores the lines' earlier lists if anything throws.
 */
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using Zen.Barcode;

namespace BelsaVia.Ablakok.Termekek
{
    internal class termekekKiadasa : Form
    {
        /// <summary>
        /// The invoice being handed over. Its lines' GyariSzamokList values are the only part the
        /// hand-over changes and saves.
        /// </summary>
        private readonly Szamla szamla;

        /// <summary>
        /// Serial text per unit row, keyed by the row's cloned line. The serial column is read and
        /// written only through this map, so every item added to szamlaTetelek must also get an
        /// entry here, or CellValueNeeded and CellValueChanged throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<SzamlaTetel, string> gyariszamok = new Dictionary<SzamlaTetel, string>();
        /// <summary>
        /// Grid data source, with one quantity-1 clone per unit in invoice line order.
        /// </summary>
        private readonly BindingList<SzamlaTetel> szamlaTetelek = new BindingList<SzamlaTetel>();

        /// <summary>
        /// Per barcode, the number of serials entered so far, which is also the position of the
        /// next row to fill among that barcode's rows. A barcode with no entry here counts as not
        /// on the invoice.
        /// </summary>
        private Dictionary<string, int> eddigBeirtGyariSzamok = new Dictionary<string, int>();
        /// <summary>
        /// Units still counted as open, shown in lblMennyiseg. It starts at the number of rows and
        /// goes down by one per newly entered serial.
        /// </summary>
        private double osszesTermekMennyiseg = 0;
        /// <summary>
        /// When true, the serial column is locked and the hand-over controls are hidden.
        /// </summary>
        private bool _readonly = false;

        private IContainer components = null;
        private DataGridView dataGridView1;
        private Button btnKiadas;
        private Button btnExport;
        private TextBox txbVonalkod;
        private Label label1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Label label2;
        private Label lblMennyiseg;
        private CheckBox ckbNyomtatas;
        private DataGridViewTextBoxColumn Vonalkod;
        private DataGridViewTextBoxColumn Cikkszam;
        private DataGridViewTextBoxColumn Megnevezes;
        private DataGridViewTextBoxColumn GyariSzam;

        internal termekekKiadasa(Szamla szamlaI, bool _readonly = false)
        {
            InitializeComponent();

            szamla = szamlaI;
            this._readonly = _readonly;
            this.txbVonalkod.Select();

            // dgwInit reads _readonly, so it must run after the assignment above. It binds the
            // still-empty szamlaTetelek, and the rows added below reach the grid through the
            // BindingList's change notifications.
            dgwInit();

            this.txbVonalkod.KeyDown += txbVonalkod_KeyDown;
            eddigBeirtGyariSzamok = new Dictionary<string, int>();
            // The user's setting overrides the designer's default of Checked = true.
            ckbNyomtatas.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.GaranciajegyAutomatikusanNyomtatja;
            if (_readonly)
            {
                label2.Visible = lblMennyiseg.Visible = false;
                btnKiadas.Visible = false;
                ckbNyomtatas.Visible = false;
            }

            foreach (SzamlaTetel tetel in szamla.Tetelek)
            {

                // One row per unit: a line with quantity 3 becomes three rows sharing the same
                // barcode.
                for (int i = 0; i < tetel.Mennyiseg; i++)
                {
                    // Counters exist only for barcodes with at least one unit, and lines that
                    // share a barcode share one counter.
                    if (!eddigBeirtGyariSzamok.ContainsKey(tetel.Tetel.Vonalkod))
                    {
                        eddigBeirtGyariSzamok.Add(tetel.Tetel.Vonalkod, 0);
                    }
                    // szamlahozad later finds the invoice line behind this row by its Azonosito.
                    SzamlaTetel tetelClone = (SzamlaTetel)tetel.Clone();
                    tetelClone.Mennyiseg = 1;

                    this.szamlaTetelek.Add(tetelClone);
                    // Each unit is a clone with quantity 1, and its serial cell starts from the
                    // invoice's stored serial at the position held in eddigBeirtGyariSzamok for
                    // that barcode, or "" when the list is shorter. That position only advances
                    // here in read-only mode, where each unit takes the next stored serial in
                    // turn.
                    this.gyariszamok.Add(tetelClone,
                        tetelClone.GyariSzamokList.Count - 1 >= eddigBeirtGyariSzamok[tetel.Tetel.Vonalkod]
                            ? tetelClone.GyariSzamokList[eddigBeirtGyariSzamok[tetel.Tetel.Vonalkod]]
                            : "");
                    // Every row is counted, including rows prefilled with a stored serial.
                    this.osszesTermekMennyiseg++;
                    if (_readonly) eddigBeirtGyariSzamok[tetel.Tetel.Vonalkod]++;

                }
            }
            this.lblMennyiseg.Text = osszesTermekMennyiseg.ToString();
        }

        /// <summary>
        /// Called only from the serial cell handler, once for each newly entered non-empty serial.
        /// </summary>
        private void osszesMennyisegCsokkenteseEgyel()
        {
            this.osszesTermekMennyiseg--;
            this.lblMennyiseg.Text = osszesTermekMennyiseg.ToString();
            // When the last open unit gets its serial, the user is offered to hand over at once.
            if (this.osszesTermekMennyiseg == 0 && MainWindow.Biztosan("Úgy tűnik minden tételt rögzített. Szeretné lezárni a műveletet és kiadni a termékeket?"))
            {
                // Mono: a window closed inside the grid's CellValueChanged leaves the grid's EndEdit
                // on the disposed editor (NullReferenceException), so the hand-over runs once the
                // event has returned.
                BeginInvoke(new EventHandler(termekekKiadasa_Click), this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Enter in the scan box selects the serial cell of the barcode's next row and, when the
        /// window is editable, opens it for typing. After a serial is entered, the cell handler
        /// sends focus back here for the next scan.
        /// </summary>
        private void txbVonalkod_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                DataGridViewRow sor = getSoronKovetkezoRowidBySzamlaTetelVonalkod(this.txbVonalkod.Text);
                if (sor == null)
                {
                    MainWindow.HibaUzenet("Ilyen vonalkódú számlatétel (már) nincs!");
                    return;
                }

                this.dataGridView1.Focus();
                // Column 3 is the serial column.
                this.dataGridView1.CurrentCell = this.dataGridView1[3, sor.Index];
                // In read-only mode the cell is only selected, because the column is locked.
                if (!_readonly)
                {
                    this.dataGridView1.BeginEdit(false);
                }
            }

        }

        /// <summary>
        /// Returns the n-th row with this barcode, where n is how many serials have been entered
        /// for it so far. With three rows for one barcode and one serial entered, the second of
        /// those rows comes back. Returns null when the barcode is not on the invoice or all its
        /// rows are used up.
        /// </summary>
        private DataGridViewRow getSoronKovetkezoRowidBySzamlaTetelVonalkod(string vonalkod)
        {
            int talalatSorszama = 0;
            if (this.eddigBeirtGyariSzamok.ContainsKey(vonalkod))
            {
                talalatSorszama = this.eddigBeirtGyariSzamok[vonalkod];
            }
            else
            {
                return null;
            }

            // Matching rows are counted down in grid order, so a pointer of 2 skips two matches
            // and returns the third.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (((SzamlaTetel)row.DataBoundItem).Tetel.Vonalkod == vonalkod)
                {
                    if (talalatSorszama == 0)
                    {
                        return row;
                    }
                    else
                    {
                        talalatSorszama--;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Fires for every committed cell change, and only the serial column is handled. The edited
        /// text is stored in gyariszamok, which CellValueNeeded reads back.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                SzamlaTetel tetel = (SzamlaTetel)dataGridView1.Rows[e.RowIndex].DataBoundItem;
                string elozo = gyariszamok[tetel];
                gyariszamok[tetel] = ((string)dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue);
                // Only a non-empty serial counts. It moves that barcode's next-row pointer and
                // lowers the remaining total, and focus returns to the scan box for the next
                // barcode. Mono raises this event a second time, with the same value, when that
                // focus change ends the edit; the repeat is not counted again.
                if (this.gyariszamok[tetel] != null && this.gyariszamok[tetel] != string.Empty && this.gyariszamok[tetel] != elozo)
                {
                    // Example: with three rows for one barcode and the counter at 1, this sets it
                    // to 2, so the next scan lands on the third row. The counter moves whichever
                    // of the barcode's rows was edited.
                    this.eddigBeirtGyariSzamok[tetel.Tetel.Vonalkod]++;
                    
                    this.txbVonalkod.Focus();
                    this.txbVonalkod.SelectAll();
                    this.osszesMennyisegCsokkenteseEgyel();
                }
            }
        }

        /// <summary>
        /// In virtual mode the cells come from the item and the serial dictionary, not from bound
        /// properties.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            SzamlaTetel tetel = (SzamlaTetel)dataGridView1.Rows[e.RowIndex].DataBoundItem;
            if (e.ColumnIndex == 0) e.Value = tetel.Tetel.Vonalkod;
            if (e.ColumnIndex == 1) e.Value = tetel.Tetel.Cikkszam;
            if (e.ColumnIndex == 2) e.Value = tetel.Tetel.Megnevezes;
            // The serial comes from gyariszamok, which the constructor prefilled and
            // CellValueChanged updates.
            if (e.ColumnIndex == 3) e.Value = gyariszamok[tetel];
        }

        private void dgwInit()
        {
            dataGridView1.DataSource = this.szamlaTetelek;
            // In virtual mode the unbound designer columns get their values from CellValueNeeded.
            dataGridView1.VirtualMode = true;
            dataGridView1.CellValueNeeded += dataGridView1_CellValueNeeded;
            dataGridView1.CellValueChanged += dataGridView1_CellValueChanged;
            foreach (DataGridViewColumn column in this.dataGridView1.Columns)
            {
                // Binding also generates columns for the item's properties after the four designer
                // columns. Those are hidden, the first three are fixed, and only the serial column
                // (index 3) is editable, unless the window is read-only.
                if (column.Index > 3)
                {
                    column.Visible = false;
                    column.ReadOnly = true;
                }
                else if (column.Index < 3)
                {
                    column.ReadOnly = true;
                }
                else if (_readonly)
                {
                    column.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Shared by the hand-over button and the deferred call from
        /// osszesMennyisegCsokkenteseEgyel.
        /// </summary>
        private void termekekKiadasa_Click(object sender, EventArgs e)
        {
            // The lines' serials before this hand-over: put back when it fails, so a retry adds
            // them once.
            Dictionary<SzamlaTetel, List<string>> elotte = new Dictionary<SzamlaTetel, List<string>>();
            foreach (SzamlaTetel szamlatetel in szamla.Tetelek)
                elotte[szamlatetel] = szamlatetel.GyariSzamokList == null ? null : new List<string>(szamlatetel.GyariSzamokList);
            // Set once saving has succeeded, so a later exception is reported as a failed print
            // instead of with its own message.
            bool mentve = false;
            try
            {
                // Kiadas rögzítése A számlán !!!!
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {

                    SzamlaTetel tetel = (SzamlaTetel)row.DataBoundItem;

                    // Units left without a serial are not written to the invoice.
                    if (gyariszamok[tetel] != "")
                    {
                        // Each filled row appends one serial to its invoice line, so a line whose
                        // three units are all filled gains three entries.
                        szamlahozad(tetel, gyariszamok[tetel]);
                    }
                }
                // Serials are copied onto the invoice lines before saving, so the warranty letter
                // printed next sees them.
                Adattar.saveGyariszamok(szamla);
                mentve = true;
                if (ckbNyomtatas.Checked)
                {
                    PrintDocument rpDoc = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
                    rpDoc.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.GarancialevelNyomtato;
                    GarancialevelNyomtatasa.nyomtat(this.szamla, rpDoc, false);
                }
                MainWindow.Sikerult("A termék sikeresen kiadásra került!");
                // The window closes only after saving and any printing succeed. On failure it
                // stays open with gyariszamok unchanged, so the user can run the hand-over again.
                this.Close();
            }
            catch (Exception ex)
            {
                // Puts back each line's snapshot list, or null, which undoes the appends made by
                // szamlahozad.
                foreach (KeyValuePair<SzamlaTetel, List<string>> par in elotte) par.Key.GyariSzamokList = par.Value;
                MainWindow.HibaUzenet(mentve ? "A garancialevél nyomtatása sikertelen!" : ex.Message);
            }
        }

        /// <summary>
        /// Adds the serial to every original invoice line with the clone's Azonosito. It appends
        /// and never replaces, and creates the list when it is null.
        /// </summary>
        private void szamlahozad(SzamlaTetel tetel, string p)
        {
            foreach (SzamlaTetel szamlatetel in szamla.Tetelek)
            {
                if (szamlatetel.Azonosito == tetel.Azonosito)
                {
                    if (szamlatetel.GyariSzamokList == null) 
                    {
                        szamlatetel.GyariSzamokList = new List<string>();
                    }
                    szamlatetel.GyariSzamokList.Add(p);
                }
            }
        }

        /// <summary>
        /// Hands the grid itself to MainWindow.ListaExportalasa under the name "termekek".
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            MainWindow.ListaExportalasa("termekek", dataGridView1);
        }

        /// <summary>
        /// InitializeComponent never assigns components, so here it stays null and only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid receives Vonalkod, Cikkszam, Megnevezes and GyariSzam in that
        /// order, which gives the column indices 0 to 3 used by the handlers. Reordering these
        /// columns would break the index checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnKiadas = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.txbVonalkod = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMennyiseg = new System.Windows.Forms.Label();
            this.ckbNyomtatas = new System.Windows.Forms.CheckBox();
            this.Vonalkod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cikkszam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Megnevezes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GyariSzam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Vonalkod,
            this.Cikkszam,
            this.Megnevezes,
            this.GyariSzam});
            this.dataGridView1.Location = new System.Drawing.Point(12, 41);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(947, 612);
            this.dataGridView1.TabIndex = 0;
            // 
            // btnKiadas
            // 
            this.btnKiadas.Location = new System.Drawing.Point(540, 12);
            this.btnKiadas.Name = "btnKiadas";
            this.btnKiadas.Size = new System.Drawing.Size(197, 23);
            this.btnKiadas.TabIndex = 1;
            this.btnKiadas.Text = "Termékek kiadása ellenőrzés nélkül";
            this.btnKiadas.UseVisualStyleBackColor = true;
            this.btnKiadas.Click += new System.EventHandler(this.termekekKiadasa_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(429, 12);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(105, 23);
            this.btnExport.TabIndex = 158;
            this.btnExport.Text = "Lista exportálása";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txbVonalkod
            // 
            this.txbVonalkod.Location = new System.Drawing.Point(82, 14);
            this.txbVonalkod.Name = "txbVonalkod";
            this.txbVonalkod.Size = new System.Drawing.Size(153, 20);
            this.txbVonalkod.TabIndex = 159;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 160;
            this.label1.Text = "Vonalkód";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Vonalkód";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Cikkszám";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Megnevezés";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 180;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Gyári szám";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 250;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(743, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 13);
            this.label2.TabIndex = 161;
            this.label2.Text = "Hátralévő termék mennyiség:";
            // 
            // lblMennyiseg
            // 
            this.lblMennyiseg.AutoSize = true;
            this.lblMennyiseg.Location = new System.Drawing.Point(934, 17);
            this.lblMennyiseg.Name = "lblMennyiseg";
            this.lblMennyiseg.Size = new System.Drawing.Size(13, 13);
            this.lblMennyiseg.TabIndex = 162;
            this.lblMennyiseg.Text = "0";
            // 
            // ckbNyomtatas
            // 
            this.ckbNyomtatas.AutoSize = true;
            this.ckbNyomtatas.Checked = true;
            this.ckbNyomtatas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbNyomtatas.Location = new System.Drawing.Point(343, 16);
            this.ckbNyomtatas.Name = "ckbNyomtatas";
            this.ckbNyomtatas.Size = new System.Drawing.Size(76, 17);
            this.ckbNyomtatas.TabIndex = 163;
            this.ckbNyomtatas.Text = "Nyomtatás";
            this.ckbNyomtatas.UseVisualStyleBackColor = true;
            // 
            // Vonalkod
            // 
            this.Vonalkod.HeaderText = "Vonalkód";
            this.Vonalkod.Name = "Vonalkod";
            this.Vonalkod.Width = 150;
            // 
            // Cikkszam
            // 
            this.Cikkszam.HeaderText = "Cikkszám";
            this.Cikkszam.Name = "Cikkszam";
            this.Cikkszam.Width = 150;
            // 
            // Megnevezes
            // 
            this.Megnevezes.HeaderText = "Megnevezés";
            this.Megnevezes.Name = "Megnevezes";
            this.Megnevezes.Width = 180;
            // 
            // GyariSzam
            // 
            this.GyariSzam.HeaderText = "Gyári szám";
            this.GyariSzam.Name = "GyariSzam";
            this.GyariSzam.Width = 250;
            // 
            // termekekKiadasa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 665);
            this.Controls.Add(this.ckbNyomtatas);
            this.Controls.Add(this.lblMennyiseg);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbVonalkod);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnKiadas);
            this.Controls.Add(this.dataGridView1);
            this.Name = "termekekKiadasa";
            this.Text = "Termékek kiadása";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
