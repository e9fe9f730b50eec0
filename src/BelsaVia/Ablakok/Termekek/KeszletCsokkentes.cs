/*
 * Implements a Windows Forms window that collects products and quantities to be taken out of one
 * warehouse's stock, checking each addition against that warehouse's stock unless a caller opts
 * out. Rows come from the quick search box, the product search dialog or a tab-separated file.
 * Each path ends in addTetelToTheList, which validates the row, merges it with a matching row and
 * updates a per-product running total. The grid is bound to tetelek, with two unbound columns
 * filled through CellValueNeeded. The running total is rebuilt after every cell change, and the
 * warehouse combo stays locked while rows exist. Closing the document is left to subclasses
 * through btnLezar_Click, which can read Tetelek, Datum and Raktar.
 */
using System;
using BelsaVia.Alaposztalyok;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace BelsaVia.Ablakok.Termekek
{
    /// <summary>
    /// Base window for reducing stock. Subclasses supply the closing logic by overriding
    /// btnLezar_Click and can change the stock checks by overriding addTetelToTheList and
    /// dgwTetelek_CellValidating.
    /// </summary>
    internal class KeszletCsokkentes : Form
    {
        #region VÁLTOZÓK
        /// <summary>
        /// Warehouses loaded once in the constructor and used as the combo's data source, which is
        /// why cbRaktar.SelectedItem is cast to Raktar throughout.
        /// </summary>
        private readonly BindingList<Raktar> raktarak;
        /// <summary>
        /// Rows of the document, bound to the grid, so adding, removing or clearing here also
        /// changes the grid's rows.
        /// </summary>
        private readonly BindingList<TermekKeszletCsokkentesTetel> tetelek;
        /// <summary>
        /// Running total per product across all rows, used to check each new addition against
        /// stock. It must change whenever tetelek does: it grows in addTetelToTheList, shrinks on
        /// row delete and is cleared with the list.
        /// </summary>
        private readonly Dictionary<Termek, double> selejtezendoOsszmennyisegek = new Dictionary<Termek, double>();
        protected string vonalkodCikkszam = string.Empty;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnTermekHozzaadasa;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button btnLezar;
        private System.Windows.Forms.Button btnTetelTorlese;
        protected DataGridView dgwTetelek;
        protected ComboBox cbRaktar;
        private System.Windows.Forms.Label lblRaktar;
        private System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblPeldanyszam;
        /// <summary>
        /// Copy count, whose Maximum and starting Value come from the shop settings for
        /// Szamlatipus.selejtezes in the constructor.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown nudPeldanyszam;
        private System.Windows.Forms.TextBox vonalkod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnMinta;
        private System.Windows.Forms.Button btnFajlbolBeolvasas;
        #endregion

        #region TULAJDONSÁGOK

        protected List<TermekKeszletCsokkentesTetel> Tetelek
        {
            get 
            {
                // Returns a copy of the list, so adding or removing on the result leaves the grid
                // unchanged. The item objects themselves are shared.
                return new List<TermekKeszletCsokkentesTetel>(this.tetelek);
            }
        }

        /// <summary>
        /// Date picked in the window, exposed to subclasses.
        /// </summary>
        protected DateTime Datum
        {
            get
            {
                return this.dateTimePicker1.Value;
            }
        }

        /// <summary>
        /// Currently selected warehouse, taken from the combo bound to raktarak.
        /// </summary>
        protected Raktar Raktar
        {
            get 
            {
                return (Raktar) this.cbRaktar.SelectedItem;
            }
        }

        #endregion

        /// <summary>
        /// The order matters: controls are created first, data is loaded only at run time, and the
        /// grid is set up before the combo and copy count are filled.
        /// </summary>
        public KeszletCsokkentes()
        {
            this.InitializeComponent();

            // In the designer the form stops here, so tetelek and raktarak stay null and no data
            // access runs.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }
            this.tetelek = new BindingList<TermekKeszletCsokkentesTetel>();
            this.raktarak = new BindingList<Raktar>(Adattar.GetRaktarak(false));

            // Without a warehouse there is nothing to check stock against, so the form closes
            // before the grid or combo is bound.
            if (this.raktarak.Count < 1)
            {
                MainWindow.HibaUzenet("Még nem rendelkezik raktárral! Vegyen fel egyet!");
                this.Close();
                return;
            }
            // Grid columns are generated from the properties of TermekKeszletCsokkentesTetel. The
            // names used in dgwInit must match those property names.
            this.dgwInit();

            this.cbRaktar.DataSource = this.raktarak;
            // Maximum is set before Value. A default above the default Maximum of 100 would
            // otherwise throw ArgumentOutOfRangeException.
            this.nudPeldanyszam.Maximum = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.selejtezes].Osszpeldanyszam;
            this.nudPeldanyszam.Value = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.selejtezes].Alapertelmezettpeldanyszam;
            // Replaces the designer's Gold colour with the colour from the user's settings.
            this.btnLezar.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
        }

        /// <summary>
        /// Must run after tetelek is created. Binding generates one column per property, and the
        /// rest of this method renames, sizes, hides and reorders those columns.
        /// </summary>
        private void dgwInit()
        {
            this.dgwTetelek.DataSource = this.tetelek;
            // The identifier column is bound but not shown.
            this.dgwTetelek.Columns["Azon"].Visible = false;
            this.dgwTetelek.Columns["Termek"].HeaderText = "Termék";
            this.dgwTetelek.Columns["Termek"].Width = 300;
            this.dgwTetelek.Columns["Termek"].DisplayIndex = 0;
            this.dgwTetelek.Columns["Mennyiseg"].HeaderText = "Mennyiség";
            this.dgwTetelek.Columns["Mennyiseg"].Width = 70;
            this.dgwTetelek.Columns["Mennyiseg"].DisplayIndex = 1;
            dgwTetelek.Columns["Mennyiseg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Unbound column added after binding, so it has no property behind it.
            this.dgwTetelek.Columns.Add("MennyEgys", "Mennyiségi egység");
            this.dgwTetelek.Columns["MennyEgys"].Width = 70;
            this.dgwTetelek.Columns["MennyEgys"].ReadOnly = true;
            this.dgwTetelek.Columns["MennyEgys"].DisplayIndex = 2;
            this.dgwTetelek.Columns.Add("Raktarkeszelet", "Eredeti raktárkészlet");
            this.dgwTetelek.Columns["Raktarkeszelet"].Width = 90;
            this.dgwTetelek.Columns["Raktarkeszelet"].ReadOnly = true;
            this.dgwTetelek.Columns["Raktarkeszelet"].DisplayIndex = 3;
            this.dgwTetelek.Columns["Megjegyzes"].HeaderText = "Megjegyzés";
            this.dgwTetelek.Columns["Megjegyzes"].Width = 300;
            this.dgwTetelek.Columns["Megjegyzes"].DisplayIndex = 4;
            // The average purchase price is kept on the row but hidden from the grid.
            this.dgwTetelek.Columns["BeszerzesiAtlagAr"].Visible = false;

            // Bound columns still read from tetelek. The two added unbound columns get their
            // values only through CellValueNeeded.
            this.dgwTetelek.VirtualMode = true;
            // These handlers are attached here rather than in InitializeComponent, so they are
            // active only once binding has been set up at run time.
            this.dgwTetelek.DataError += this.dgwTetelek_DataError;
            this.dgwTetelek.CellValueNeeded += this.dgwTetelek_CellValueNeeded;
            this.dgwTetelek.CellValidating += this.dgwTetelek_CellValidating;
        }

        /// <summary>
        /// Runs before an edited cell value is committed. Setting e.Cancel keeps the cell in edit
        /// mode with the rejected text. Subclasses can replace the whole check.
        /// </summary>
        protected virtual void dgwTetelek_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Columns are matched by name, so this depends on the names produced by binding in
            // dgwInit.
            string column = dgwTetelek.Columns[e.ColumnIndex].Name;
            if (column == "Mennyiseg") 
            {
                try
                {
                    // Only the edited value is compared with the stock of the selected warehouse,
                    // not the running total. A non-numeric entry or any other exception here also
                    // cancels the edit.
                    if (Convert.ToDouble(e.FormattedValue) > ((TermekKeszletCsokkentesTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Termek.Keszletek[(Raktar)cbRaktar.SelectedItem])
                    {
                        e.Cancel = true;
                        MainWindow.HibaUzenet("Nincs ennyi raktáron lévő készlet!");
                    }
                }
                catch (Exception)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Supplies values for the two unbound columns. Any other column name falls through the
        /// switch and leaves e.Value unset.
        /// </summary>
        private void dgwTetelek_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            Termek termek = ((TermekKeszletCsokkentesTetel)this.dgwTetelek.Rows[e.RowIndex].DataBoundItem).Termek;
            string column = this.dgwTetelek.Columns[e.ColumnIndex].Name;
            switch (column)
            {
                case "MennyEgys":
                    // Unit of measure of the row's product, read-only in the grid.
                    e.Value = termek.MennyisegiEgyseg;
                    return;
                case "Raktarkeszelet":
                    // The warehouse combo is locked while rows exist, so this shows stock from the
                    // warehouse the rows were checked against.
                    e.Value = termek.Keszletek[(Raktar)this.cbRaktar.SelectedItem];
                    break;
            }
        }

        /// <summary>
        /// Raised when a typed value cannot be stored in the bound property, for example text in
        /// Mennyiseg. The message is shown instead of the grid's default error handling.
        /// </summary>
        private void dgwTetelek_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MainWindow.HibaUzenet("A táblázat kitöltése helytelen! A mennyiséghez csak szám írható!");
        }

        /// <summary>
        /// Shared entry point for every way of adding a row. On success it appends or merges the
        /// row, adds its quantity to the running total and repaints. On failure it throws before
        /// anything has changed, so callers must catch.
        /// </summary>
        protected virtual void addTetelToTheList(TermekKeszletCsokkentesTetel tetel, bool keszletetfigyel = true)
        {
            // With stock 5 and 3 already listed, adding 3 gives 6 > 5 and throws, while adding 2
            // reaches exactly 5 and passes. Passing false skips both checks.
            if (keszletetfigyel && tetel.Termek.Keszletek[(Raktar)this.cbRaktar.SelectedItem] < (this.selejtezendoOsszmennyisegek.ContainsKey(tetel.Termek) ? this.selejtezendoOsszmennyisegek[tetel.Termek] : 0.0) + tetel.Mennyiseg)
            {
                // Callers catch this exception and show its message. Nothing has been changed yet
                // at this point.
                throw new Exception("A termékből nincs már ennyi raktáron!");
            }
            // Catches the case the first check lets through. With stock 0 and a quantity of 0, the
            // first check compares 0 < 0 + 0, which is false, so only this check rejects the row.
            if (keszletetfigyel && tetel.Termek.Keszletek[(Raktar)this.cbRaktar.SelectedItem] <= 0.0)
            {
                throw new Exception("A termékből nincs pozitív készlet raktáron!");
            }
            // Set when the quantity was folded into an existing row, so no new row is appended.
            bool osszevonva = false;
            foreach (TermekKeszletCsokkentesTetel current in this.tetelek)
            {
                // Rows merge only when both the item number and the comment match. Otherwise the
                // same product gets a separate row, but it still shares one running total.
                if (current.Termek.Cikkszam == tetel.Termek.Cikkszam && current.Megjegyzes == tetel.Megjegyzes)
                {
                    current.Mennyiseg += tetel.Mennyiseg;
                    osszevonva = true;
                    break;
                }
            }
            if (!osszevonva)
            {
                // Appending to the BindingList adds a grid row through binding.
                this.tetelek.Add(tetel);
            }
            // The total is keyed by the Termek object, so it relies on how Termek compares for
            // equality. The merge above compares Cikkszam instead.
            if (!this.selejtezendoOsszmennyisegek.ContainsKey(tetel.Termek))
            {
                this.selejtezendoOsszmennyisegek.Add(tetel.Termek, tetel.Mennyiseg);
            }
            else
            {
                this.selejtezendoOsszmennyisegek[tetel.Termek] += tetel.Mennyiseg;
            }
            // Repaint so a merged quantity and the unbound columns show their new values.
            this.dgwTetelek.Invalidate();
        }

        /// <summary>
        /// Handler for the "..." button. It always opens the search dialog, because no product is
        /// passed in.
        /// </summary>
        internal virtual void btnTermekHozzaadasa_Click(object sender, EventArgs e)
        {
            try
            {
                selectTermek(null);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A tétel hozzáadása nem sikerült!\n" + ex.Message);
            }
            finally
            {
                // Runs after success or failure alike, so the combo is locked exactly while rows
                // exist.
                this.cbRaktar.Enabled = (this.tetelek.Count == 0);
            }
        }

        private void btnTetelTorlese_Click(object sender, EventArgs e)
        {
            // Needs a selected cell and a confirmation. Otherwise nothing is removed.
            if (this.dgwTetelek.SelectedCells.Count <= 0 || !MainWindow.Biztosan("Biztosan törli a kiválasztott terméket a listából?"))
            {
                return;
            }
            // A negative index is treated as no row, and nothing is removed.
            int selectedRowId = MainWindow.GetSelectedRowId(this.dgwTetelek);
            if (selectedRowId >= 0)
            {
                // Subtract before RemoveAt, while the index still points at the row. The
                // dictionary entry stays, possibly at zero.
                this.selejtezendoOsszmennyisegek[this.tetelek[selectedRowId].Termek] -= this.tetelek[selectedRowId].Mennyiseg;
                this.tetelek.RemoveAt(selectedRowId);
            }
            // The warehouse can be changed again only once no rows remain, because every quantity
            // was checked against one warehouse.
            if (this.tetelek.Count == 0)
            {
                this.cbRaktar.Enabled = true;
            }
        }

        /// <summary>
        /// Left empty here. Subclasses override it to close the document from the collected rows.
        /// </summary>
        protected virtual void btnLezar_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes every row after confirmation, and unlocks the warehouse combo.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Needs a selected cell, so an empty grid is left as is without a prompt.
            if (this.dgwTetelek.SelectedCells.Count <= 0 || !MainWindow.Biztosan("Biztosan törli termékeket a listából?"))
            {
                return;
            }
            // With no rows left, nothing has been checked against the current warehouse, so it may
            // be changed.
            this.cbRaktar.Enabled = true;
            this.tetelek.Clear();
            // Both collections are cleared together so the totals stay in step with the rows.
            this.selejtezendoOsszmennyisegek.Clear();
        }

        /// <summary>
        /// Subclasses that clear the rows must also call this, or later additions are checked
        /// against stale totals.
        /// </summary>
        protected void selejtezendoOsszmennyisegekClear()
        {
            this.selejtezendoOsszmennyisegek.Clear();
        }

        /// <summary>
        /// Lets subclasses unlock or lock the warehouse combo, for example after clearing the rows.
        /// </summary>
        protected void cbRaktarakEnabled(bool enable)
        {
            this.cbRaktar.Enabled = enable;
        }

        /// <summary>
        /// Clears only the rows. btnCancel_Click shows the full reset: clear the rows, clear the
        /// totals and re-enable the combo.
        /// </summary>
        protected void tetelekListClear()
        {
            this.tetelek.Clear();
        }

        /// <summary>
        /// Puts the cursor in the quick search box, so typed input goes there when the window
        /// opens.
        /// </summary>
        private void KeszletCsokkentes_Load(object sender, EventArgs e)
        {
            this.vonalkod.Focus();
        }

        /// <summary>
        /// With a product given, it skips the search dialog. With null, it lets the user pick one.
        /// If the dialog is cancelled, selectedTermek stays null and nothing is added.
        /// </summary>
        private void selectTermek(Termek selectedTermek)
        {
            if (selectedTermek == null)
            {
                // The search dialog is modal. ShowDialog returns only after the user closes it.
                termekekKivalasztasa termekekKivalasztasa = new termekekKivalasztasa(true);
                // The quick search text becomes the dialog's free-text search, so a partial entry
                // narrows the list.
                termekekKivalasztasa.termekekKereseseGp1.txbSzabadSzavasKereso.Text = this.vonalkod.Text;
                termekekKivalasztasa.ShowDialog();
                if (termekekKivalasztasa.DialogResult == DialogResult.OK)
                {
                    selectedTermek = termekekKivalasztasa.selectedTermek;
                }
            }
            if (selectedTermek != null)
            {
                TermekKeszletCsokkentesTetel termekKeszletCsokkentesTetel;
                // Any text in the quick search box adds quantity 1 with no comment, even when the
                // product came from the search dialog. Only an empty box opens the quantity
                // dialog.
                if (this.vonalkod.Text != "")
                {
                    termekKeszletCsokkentesTetel = new TermekKeszletCsokkentesTetel(selectedTermek, 1.0, "");
                    this.addTetelToTheList(termekKeszletCsokkentesTetel, true);
                    return;
                }
                // The quantity dialog gets the product and the selected warehouse. Only its OK
                // result adds the row it built.
                selejtezesHozzaadas selejtezesHozzaadas = new selejtezesHozzaadas(selectedTermek, (Raktar)this.cbRaktar.SelectedItem);
                selejtezesHozzaadas.ShowDialog();
                if (selejtezesHozzaadas.DialogResult == DialogResult.OK)
                {
                    TermekKeszletCsokkentesTetel tetel = selejtezesHozzaadas.tetel;
                    this.addTetelToTheList(tetel, true);
                }
            }
        }

        /// <summary>
        /// Acts only on Enter. Other keys just type into the box.
        /// </summary>
        private void cikkszam_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    Termek selectedTermek = null;
                    if (this.vonalkod.Text != "")
                    {
                        // An empty box leaves selectedTermek null, so selectTermek opens the
                        // search dialog instead.
                        selectedTermek = Adattar.GetTermekByInputString(this.vonalkod.Text);
                    }
                    this.selectTermek(selectedTermek);
                    this.cbRaktar.Enabled = false;
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("A tétel hozzáadása nem sikerült!\n" + ex.Message);
                }
                finally
                {
                    // This overrides the line above, so the warehouse stays locked only while the
                    // grid has rows, even after a failure.
                    this.cbRaktar.Enabled = (this.dgwTetelek.RowCount <= 0);
                }
                // The box is cleared whether or not the add succeeded.
                this.vonalkod.Text = "";
            }
        }

        /// <summary>
        /// Reads lines of the form item number, tab, quantity. Each line goes through
        /// addTetelToTheList with stock checks on, so the running total applies across lines.
        /// </summary>
        private void btnFajlbolBeolvasas_Click(object sender, EventArgs e)
        {
            StreamReader streamReader = null;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Tételadatok megnyitása";
            openFileDialog.Filter = "BelsaVia tabulátorral tagolt szöveges fájl|*.txt";
            openFileDialog.InitialDirectory = "%userprofile%";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The first failing line stops the import. Lines read before it stay in the
                    // list.
                    using (streamReader = new StreamReader(openFileDialog.FileName))
                    {
                        string text;
                        while ((text = streamReader.ReadLine()) != null)
                        {
                            if (!(text == ""))
                            {
                                // Only the first two fields are used. Extra tab-separated fields
                                // are ignored.
                                string[] array = text.Split(new char[]
                                {
                                            '\t'
                                });
                                // Skips the header line written by the sample file. A line without
                                // a tab throws at array[1] and ends the import.
                                if (!(array[0] == "cikkszam") || !(array[1] == "mennyiseg"))
                                {
                                    Termek termek = Adattar.GetTermekByCikkszam(array[0]);
                                    // double.Parse uses the current culture, so whether "1.5" or
                                    // "1,5" is accepted depends on the system locale.
                                    TermekKeszletCsokkentesTetel tetel = new TermekKeszletCsokkentesTetel(termek, double.Parse(array[1]), "");
                                    this.addTetelToTheList(tetel, true);
                                    // The combo is locked after each successful line, so a file
                                    // that fails on its first line leaves the combo as it was.
                                    this.cbRaktar.Enabled = false;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("Hiba a fájl beolvasása során: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes a sample file in the format the import reads: a header line, then one example
        /// row.
        /// </summary>
        private void btnMinta_Click(object sender, EventArgs e)
        {
            StreamWriter streamWriter = null;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Mintafájl mentése";
            saveFileDialog.Filter = "BelsaVia tabulátorral tagolt szöveges fájl|*.txt";
            saveFileDialog.InitialDirectory = "%userprofile%";
            saveFileDialog.FileName = "Saját felhasználás mintafájl.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (streamWriter = new StreamWriter(saveFileDialog.FileName))
                {
                    // This header must match the check in the import so it is skipped on read.
                    streamWriter.WriteLine("cikkszam\tmennyiseg");
                    // Example row of item number, tab, quantity.
                    streamWriter.WriteLine("TERMEK01\t10");
                }
            }
        }

        /// <summary>
        /// Rebuilds every running total from the rows, so a quantity edited directly in the grid
        /// counts in later stock checks.
        /// </summary>
        private void dgwTetelek_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            this.selejtezendoOsszmennyisegek.Clear();
            foreach (TermekKeszletCsokkentesTetel current in this.tetelek)
            {
                if (!this.selejtezendoOsszmennyisegek.ContainsKey(current.Termek))
                {
                    this.selejtezendoOsszmennyisegek.Add(current.Termek, current.Mennyiseg);
                }
                else
                {
                    this.selejtezendoOsszmennyisegek[current.Termek] += current.Mennyiseg;
                }
            }
        }

        /// <summary>
        /// Releases the designer container, if one exists, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. It also wires the button clicks, the quick search
        /// KeyUp, the grid's CellValueChanged and the form's Load event.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTermekHozzaadasa = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnMinta = new System.Windows.Forms.Button();
            this.btnFajlbolBeolvasas = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.vonalkod = new System.Windows.Forms.TextBox();
            this.nudPeldanyszam = new System.Windows.Forms.NumericUpDown();
            this.lblPeldanyszam = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbRaktar = new System.Windows.Forms.ComboBox();
            this.lblRaktar = new System.Windows.Forms.Label();
            this.btnLezar = new System.Windows.Forms.Button();
            this.btnTetelTorlese = new System.Windows.Forms.Button();
            this.dgwTetelek = new System.Windows.Forms.DataGridView();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwTetelek)).BeginInit();
            this.SuspendLayout();
            // 
            // btnTermekHozzaadasa
            // 
            this.btnTermekHozzaadasa.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnTermekHozzaadasa.Location = new System.Drawing.Point(372, 35);
            this.btnTermekHozzaadasa.Name = "btnTermekHozzaadasa";
            this.btnTermekHozzaadasa.Size = new System.Drawing.Size(41, 22);
            this.btnTermekHozzaadasa.TabIndex = 0;
            this.btnTermekHozzaadasa.Text = "...";
            this.btnTermekHozzaadasa.UseVisualStyleBackColor = false;
            this.btnTermekHozzaadasa.Click += new System.EventHandler(this.btnTermekHozzaadasa_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(12, 11);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(166, 20);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnMinta);
            this.panelTop.Controls.Add(this.btnFajlbolBeolvasas);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.vonalkod);
            this.panelTop.Controls.Add(this.nudPeldanyszam);
            this.panelTop.Controls.Add(this.lblPeldanyszam);
            this.panelTop.Controls.Add(this.btnCancel);
            this.panelTop.Controls.Add(this.cbRaktar);
            this.panelTop.Controls.Add(this.lblRaktar);
            this.panelTop.Controls.Add(this.btnLezar);
            this.panelTop.Controls.Add(this.btnTetelTorlese);
            this.panelTop.Controls.Add(this.dateTimePicker1);
            this.panelTop.Controls.Add(this.btnTermekHozzaadasa);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1090, 68);
            this.panelTop.TabIndex = 2;
            // 
            // btnMinta
            // 
            this.btnMinta.Location = new System.Drawing.Point(586, 34);
            this.btnMinta.Name = "btnMinta";
            this.btnMinta.Size = new System.Drawing.Size(96, 23);
            this.btnMinta.TabIndex = 12;
            this.btnMinta.Text = "Mintafájl";
            this.btnMinta.UseVisualStyleBackColor = true;
            this.btnMinta.Click += new System.EventHandler(this.btnMinta_Click);
            // 
            // btnFajlbolBeolvasas
            // 
            this.btnFajlbolBeolvasas.Location = new System.Drawing.Point(586, 10);
            this.btnFajlbolBeolvasas.Name = "btnFajlbolBeolvasas";
            this.btnFajlbolBeolvasas.Size = new System.Drawing.Size(96, 23);
            this.btnFajlbolBeolvasas.TabIndex = 12;
            this.btnFajlbolBeolvasas.Text = "Feltöltés fájlból";
            this.btnFajlbolBeolvasas.UseVisualStyleBackColor = true;
            this.btnFajlbolBeolvasas.Click += new System.EventHandler(this.btnFajlbolBeolvasas_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(201, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Gyorskereső";
            // 
            // vonalkod
            // 
            this.vonalkod.Location = new System.Drawing.Point(204, 36);
            this.vonalkod.Name = "vonalkod";
            this.vonalkod.Size = new System.Drawing.Size(168, 20);
            this.vonalkod.TabIndex = 10;
            this.vonalkod.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cikkszam_KeyUp);
            // 
            // nudPeldanyszam
            // 
            this.nudPeldanyszam.Location = new System.Drawing.Point(763, 12);
            this.nudPeldanyszam.Name = "nudPeldanyszam";
            this.nudPeldanyszam.Size = new System.Drawing.Size(33, 20);
            this.nudPeldanyszam.TabIndex = 9;
            // 
            // lblPeldanyszam
            // 
            this.lblPeldanyszam.AutoSize = true;
            this.lblPeldanyszam.Location = new System.Drawing.Point(691, 15);
            this.lblPeldanyszam.Name = "lblPeldanyszam";
            this.lblPeldanyszam.Size = new System.Drawing.Size(69, 13);
            this.lblPeldanyszam.TabIndex = 8;
            this.lblPeldanyszam.Text = "Példányszám";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnCancel.Location = new System.Drawing.Point(958, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Minden termék törlése";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbRaktar
            // 
            this.cbRaktar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRaktar.FormattingEnabled = true;
            this.cbRaktar.Location = new System.Drawing.Point(57, 36);
            this.cbRaktar.Name = "cbRaktar";
            this.cbRaktar.Size = new System.Drawing.Size(121, 21);
            this.cbRaktar.TabIndex = 5;
            // 
            // lblRaktar
            // 
            this.lblRaktar.AutoSize = true;
            this.lblRaktar.Location = new System.Drawing.Point(12, 39);
            this.lblRaktar.Name = "lblRaktar";
            this.lblRaktar.Size = new System.Drawing.Size(39, 13);
            this.lblRaktar.TabIndex = 4;
            this.lblRaktar.Text = "Raktár";
            // 
            // btnLezar
            // 
            this.btnLezar.BackColor = System.Drawing.Color.Gold;
            this.btnLezar.Location = new System.Drawing.Point(802, 10);
            this.btnLezar.Name = "btnLezar";
            this.btnLezar.Size = new System.Drawing.Size(100, 47);
            this.btnLezar.TabIndex = 3;
            this.btnLezar.Text = "Lezár";
            this.btnLezar.UseVisualStyleBackColor = false;
            this.btnLezar.Click += new System.EventHandler(this.btnLezar_Click);
            // 
            // btnTetelTorlese
            // 
            this.btnTetelTorlese.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnTetelTorlese.Location = new System.Drawing.Point(958, 34);
            this.btnTetelTorlese.Name = "btnTetelTorlese";
            this.btnTetelTorlese.Size = new System.Drawing.Size(120, 23);
            this.btnTetelTorlese.TabIndex = 2;
            this.btnTetelTorlese.Text = "Kijelölt tétel törlése";
            this.btnTetelTorlese.UseVisualStyleBackColor = false;
            this.btnTetelTorlese.Click += new System.EventHandler(this.btnTetelTorlese_Click);
            // 
            // dgwTetelek
            // 
            this.dgwTetelek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwTetelek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwTetelek.Location = new System.Drawing.Point(0, 68);
            this.dgwTetelek.Name = "dgwTetelek";
            this.dgwTetelek.Size = new System.Drawing.Size(1090, 424);
            this.dgwTetelek.TabIndex = 3;
            this.dgwTetelek.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwTetelek_CellValueChanged);
            // 
            // KeszletCsokkentes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 492);
            this.Controls.Add(this.dgwTetelek);
            this.Controls.Add(this.panelTop);
            this.Name = "KeszletCsokkentes";
            this.Text = "Termékek selejtezése";
            this.Load += new System.EventHandler(this.KeszletCsokkentes_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwTetelek)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
