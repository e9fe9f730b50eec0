/*
 * A Windows Forms window that collects products and quantities for a move between two warehouses,
 * chosen in the cbBackCegID (source) and cbCegID (target) combo boxes, then saves the move as one
 * RaktarkoziMozgatas and can print it. Lines come from the product search (btnHozzaad_Click) or
 * from a file import (btnSzkennelo_Click through TermekHozzaad), and both check them against stock
 * in the source warehouse. The tetelek dictionary and the dgvTermekLista grid hold the same lines,
 * and additions and removals change both together, matching grid rows by Cikkszam. txtMennyiseg
 * supplies the quantity for every add. btnTovabb_Click saves, reloads, prints and then clears
 * both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    partial class PathService : Form
    {
        #region CEGSPECIFIKUS

        public bool dlt;

        public bool variablePosition;

        #endregion

        #region Ures

        /// <summary>
        /// Quantity per product for the pending move, keyed by the Termek instance, so lookups rely
        /// on Termek's equality; each entry has a matching row in dgvTermekLista.
        /// </summary>
        private readonly Dictionary<Termek, double> tetelek;
        private readonly List<Raktar> raktarak;
        /// <summary>
        /// Its ChangeDatabase member serves as the search result grid: rows are bound to Termek
        /// objects, and its own ChangeDatabase list holds the ticked row indices.
        /// </summary>
        private readonly OptionsDictionary termekKereso;

        private System.ComponentModel.IContainer components;
        private Label Label4;
        private TextBox txtMennyiseg;
        private Label Label6;
        private Button btnHozzaad;
        private Button btnTovabb;
        private DataGridView dgvTermekLista;
        private ComboBox cbBackCegID;
        private ComboBox cbCegID;
        private Label Label1;
        private Label Label2;
        private Label Label3;
        private Button btnTorlesLista;
        private Button btnGyar;
        private Panel Panel1;
        private GroupBox groupBox1;
        private RadioButton rbNyomtatasiSzint;
        private RadioButton RadioButton1;
        private RadioButton RadioButton2;
        private Panel Panel2;
        private Panel Panel3;
        private Panel Panel4;
        private BelsaVia.Controls.TermekekKereseseGp termekekKereseseGp1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private CheckBox cbNyomtat;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private CheckBox cbCegCsere;
        private Button btnSzkennelo;
        private Button btnKeszleten;

        /// <summary>
        /// Chains to the constructor that takes two bools, passing false for both.
        /// </summary>
        public PathService()
          : this(false, false)
        {
        }

        private void VonalkodBeolvasas()
        {
            // The free-text search box is emptied before the quantity is handled, so the next scan
            // starts from an empty field.
            termekekKereseseGp1.txbSzabadSzavasKereso.Text = "";
            // With a barcode reader the quantity is set to 1 and the line added at once; otherwise
            // focus moves to the quantity field for manual entry.
            if (MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.VonalkodLeolvaso)
            {
                txtMennyiseg.Text = "1";
                btnHozzaad.PerformClick();
                return;
            }
            txtMennyiseg.Focus();
        }

        /// <summary>
        /// The text is replaced with the normalised form of itself, which raises TextChanged again;
        /// this settles once the text no longer changes.
        /// </summary>
        private void txtMennyiseg_TextChanged(object sender, EventArgs e)
        {
            txtMennyiseg.Text = MainWindow.EditForm(txtMennyiseg.Text);
        }

        /// <summary>
        /// Linear search by Cikkszam over the listed products; returns null when none matches.
        /// </summary>
        private Termek KeresTermek(string cikkszam)
        {
            foreach (KeyValuePair<Termek, double> keyValuePair in tetelek)
            {
                // Returns the first match in dictionary order.
                if (keyValuePair.Key.Cikkszam == cikkszam)
                    return keyValuePair.Key;
            }
            return null;
        }

        /// <summary>
        /// Returns null when nothing is selected; an item that is not a Raktar makes the cast
        /// throw.
        /// </summary>
        private Raktar GetRaktar(ComboBox comboBox)
        {
            return (Raktar)comboBox.SelectedItem;
        }

        /// <summary>
        /// Takes each ticked search row, adds the typed quantity to any amount already listed, caps
        /// the total at source stock and writes both the dictionary and the grid.
        /// </summary>
        private void btnHozzaad_Click(object sender, EventArgs e)
        {
            // Both the source and target warehouse must be a real entry; an Azonosito of 0 means
            // none is chosen.
            if (GetRaktar(cbBackCegID).Azonosito == 0 || GetRaktar(cbCegID).Azonosito == 0)
            {
                MainWindow.eya("");
                return;
            }
            List<int> kijeloltek = termekKereso.ChangeDatabase.ChangeDatabase;
            // Rejects only when nothing is ticked and no row is highlighted.
            if (kijeloltek.Count < 1 && termekKereso.ChangeDatabase.SelectedRows.Count <= 0)
            {
                MainWindow.eya("");
                return;
            }
            // With nothing ticked but exactly one row highlighted, that row is ticked so the loop
            // below handles it like a ticked product.
            if (kijeloltek.Count < 1 && termekKereso.ChangeDatabase.SelectedRows.Count == 1)
            {
                termekKereso.ChangeDatabase.ChangeDatabase(termekKereso.ChangeDatabase.SelectedRows[0]);
                kijeloltek = termekKereso.ChangeDatabase.ChangeDatabase;
            }
            try
            {
                foreach (int index in kijeloltek)
                {
                    // The index points into the search grid, and the row's DataBoundItem is the
                    // Termek itself.
                    Termek termek = (Termek)termekKereso.ChangeDatabase.Rows[index].DataBoundItem;
                    double eddigi;
                    bool marListaban = tetelek.TryGetValue(termek, out eddigi);
                    if (!marListaban)
                        eddigi = 0;
                    // Stock is read for the source warehouse, not the target.
                    double keszlet = termek.GetKeszlet(GetRaktar(cbBackCegID));
                    // Parsed once per selected product; a non-numeric entry throws and is reported
                    // by the catch below.
                    double mennyiseg = Convert.ToDouble(txtMennyiseg.Text);
                    double uj = mennyiseg + eddigi;
                    // The requested total is capped at the stock in the source warehouse. Example:
                    // stock 5, already listed 3, entering 4 gives 7, so the line is set to 5.
                    if (uj > keszlet)
                    {
                        MainWindow.eya("" + keszlet);
                        uj = keszlet;
                        // With zero stock, the handler returns without reaching the reset of the
                        // search selection and quantity field, and later selected products are
                        // skipped; the finally block still runs.
                        if (uj == 0)
                            return;
                    }
                    // Remove then Add replaces the quantity whether or not the product was listed;
                    // Remove on a missing key is a no-op.
                    tetelek.Remove(termek);
                    tetelek.Add(termek, uj);
                    // A new product gets a new grid row; an existing one has its row overwritten
                    // with the new total, so grid and dictionary stay equal.
                    if (!marListaban)
                        dgvTermekLista.Rows.Add(termek.Cikkszam, termek.Megnevezes, tetelek[termek]);
                    else
                        SorFrissit(termek, uj, true);
                }
                // After the loop the quantity field goes back to 1 and the grid scrolls to its
                // last row so the newest line is visible.
                termekKereso.ChangeDatabase.QuoteNode();
                txtMennyiseg.Enabled = true;
                txtMennyiseg.Text = "1";
                dgvTermekLista.FirstDisplayedScrollingRowIndex = dgvTermekLista.RowCount - 1;
            }
            catch (Exception ex)
            {
                MainWindow.eya("" + ex.Message);
            }
            finally
            {
                // Runs on every exit, including the zero-stock return and the error path.
                termekKereso.QuoteNode();
            }
        }

        /// <summary>
        /// Import path: adds the quantity only if the new total fits the source stock, otherwise
        /// shows a message and leaves the line unchanged. Returns the quantity held before the
        /// call, or 0 when the product was new.
        /// </summary>
        private double TermekHozzaad(Termek termek)
        {
            double eddigi;
            if (!tetelek.TryGetValue(termek, out eddigi))
            {
                // A new product is checked with the typed quantity alone.
                if (termek.GetKeszlet(GetRaktar(cbBackCegID)) >= Convert.ToDouble(txtMennyiseg.Text))
                {
                    tetelek.Add(termek, Convert.ToDouble(txtMennyiseg.Text));
                    dgvTermekLista.Rows.Add(termek.Cikkszam, termek.Megnevezes, tetelek[termek]);
                }
                else
                    MainWindow.eya(string.Concat("", termek.Cikkszam, "", termek.GetKeszlet(GetRaktar(cbBackCegID))));
            }
            else
            {
                double mennyiseg = Convert.ToDouble(txtMennyiseg.Text);
                // An existing line is checked with the listed amount added. Example: listed 3,
                // entry 2, stock 4 gives 5 > 4, so the line stays at 3 and a message is shown.
                if (mennyiseg + tetelek[termek] <= termek.GetKeszlet(GetRaktar(cbBackCegID)))
                {
                    tetelek[termek] = tetelek[termek] + mennyiseg;
                    // Passes only the added amount with felulir false, so the grid cell is
                    // increased by it rather than overwritten.
                    SorFrissit(termek, mennyiseg, false);
                }
                else
                    MainWindow.eya(string.Concat(termek.Cikkszam, "", mennyiseg, ""));
            }
            // eddigi is the out value of TryGetValue, which is 0 for a missing key, and the add
            // does not change it.
            return eddigi;
        }

        /// <summary>
        /// When felulir is true the quantity cell is set to mennyiseg, otherwise mennyiseg is added
        /// to its current value. Matching is by Cikkszam, so every row with that code is updated.
        /// </summary>
        private void SorFrissit(Termek termek, double mennyiseg, bool felulir)
        {
            for (int index = 0; index < dgvTermekLista.Rows.Count; ++index)
            {
                if (dgvTermekLista.Rows[index].Cells[0].Value.ToString() == termek.Cikkszam)
                {
                    double ertek;
                    // The cast to double holds because the quantity cell was filled with a double
                    // taken from tetelek.
                    if (!felulir)
                        ertek = (double)dgvTermekLista.Rows[index].Cells[2].Value + mennyiseg;
                    else
                        ertek = mennyiseg;
                    dgvTermekLista.Rows[index].Cells[2].Value = ertek;
                }
            }
        }

        private void btnTorlesLista_Click(object sender, EventArgs e)
        {
            // Yields a grid row index, with -1 meaning no row is chosen.
            int index = MainWindow.ChangeDatabase(dgvTermekLista);
            if (index != -1)
            {
                string cikkszam = dgvTermekLista.Rows[index].Cells[0].Value.ToString();
                // The dictionary is keyed by Termek, so the product is found again by its Cikkszam
                // before the row and entry are removed together.
                Termek termek = KeresTermek(cikkszam);
                if (termek != null)
                {
                    tetelek.Remove(termek);
                    // The row goes only when the product is found, which keeps grid and dictionary
                    // matched.
                    dgvTermekLista.Rows.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Checks the two warehouses and the list, builds one move dated now with a line per entry,
        /// saves it, prints the chosen number of copies and resets the form.
        /// </summary>
        private void btnTovabb_Click(object sender, EventArgs e)
        {
            Raktar raktar = GetRaktar(cbBackCegID);
            Raktar locationId = GetRaktar(cbCegID);
            // Moving stock to the same warehouse is refused; this comparison is by reference to
            // the selected items.
            if (raktar != locationId)
            {
                try
                {
                    // Runs after the inequality test. When both are null they compare equal and
                    // reach the else message; when only one is null it is caught here.
                    if (raktar == null || locationId == null)
                    {
                        MainWindow.eya("");
                        return;
                    }
                    // An empty list raises here so no empty transfer is saved.
                    if (tetelek == null || tetelek.Count < 1)
                        throw new Exception("Nem rögzítettél tételt a mozgatásra.");
                    // The first argument is MainWindow.ChangeDatabase.ChangeDatabase; the move
                    // carries source, target and the current time.
                    RaktarkoziMozgatas network = new RaktarkoziMozgatas(MainWindow.ChangeDatabase.ChangeDatabase, raktar, locationId, DateTime.Now);
                    // Each line takes its quantity from the dictionary, and every line gets the
                    // same Ellenorizendo flag from cbCegCsere.
                    foreach (KeyValuePair<Termek, double> keyValuePair in this.tetelek)
                        network.addTetel(new RaktarkoziMozgatasTetel(keyValuePair.Key, keyValuePair.Value, "")
                        {
                            Ellenorizendo = cbCegCsere.Checked
                        });
                    // The transfer is saved first and reloaded by the returned number so the
                    // printout uses the stored record.
                    int cikkSzam = Adattar.ChangeDatabase(network, true, true);
                    network = Adattar.esm(cikkSzam);
                    // Number of printed copies: none, one, or two, following the radio buttons.
                    int num = 0;
                    // The radio buttons in groupBox1 are exclusive, and rbNyomtatasiSzint starts
                    // checked, so two copies is the default.
                    if (RadioButton2.Checked)
                        num = 0;
                    else if (RadioButton1.Checked)
                        num = 1;
                    else if (rbNyomtatasiSzint.Checked)
                        num = 2;
                    for (int index = 0; index < num; ++index)
                    {
                        // A print failure is reported per copy and does not stop the remaining
                        // copies or the reset below.
                        try
                        {
                            // cbNyomtat, checked by default, picks Arcedula over Normal as the
                            // print type.
                            ConditionDesigner.ChangeDatabase(network, cbNyomtat.Checked ? NyomtatasTipus.Arcedula : NyomtatasTipus.Normal);
                        }
                        catch (Exception ex)
                        {
                            MainWindow.eya("" + ex.Message);
                        }
                    }
                    // The list, grid and search selection are cleared only after a successful
                    // save, so on failure the user can retry with the same lines.
                    tetelek.Clear();
                    dgvTermekLista.Rows.Clear();
                    termekKereso.ChangeDatabase(false);
                    MainWindow.eyb("");
                }
                catch (Exception ex)
                {
                    // A failed save, the empty-list exception or a reload error is shown here, and
                    // the list is kept.
                    MainWindow.eya("" + ex.Message);
                }
            }
            else
                MainWindow.eya("");
        }

        private void btnGyar_Click(object sender, EventArgs e)
        {
            // If products are ticked the selection is cleared, otherwise the other action on the
            // search list runs, so the button acts as a toggle.
            if (termekKereso.ChangeDatabase.ChangeDatabase.Count > 0)
            {
                termekKereso.ChangeDatabase.QuoteNode();
                return;
            }
            termekKereso.ChangeDatabase.UpdateMenuItem();
        }

        private void txtMennyiseg_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the quantity field adds the line just like the add button.
            if (e.KeyCode == Keys.Return)
                btnHozzaad.PerformClick();
        }

        private void btnSzkennelo_Click(object sender, EventArgs e)
        {
            try
            {
                // Yields a file path; null ends the import with no message.
                string fajl = PcitureType.ChangeDatabase(false);
                if (fajl == null)
                    return;
                OutlineSite olvaso = new OutlineSite(fajl);
                // The first row is read and discarded before the loop, so it is never imported;
                // the loop then reads until the reader returns null.
                string[] sor = olvaso.ChangeDatabase();
                while ((sor = olvaso.ChangeDatabase()) != null)
                {
                    try
                    {
                        // Column 1 is the quantity and column 0 the key passed to Adattar.ett. The
                        // quantity goes through txtMennyiseg because TermekHozzaad reads it there,
                        // and setting it also fires the TextChanged normalisation.
                        double mennyiseg = Convert.ToDouble(sor[1]);
                        txtMennyiseg.Text = mennyiseg.ToString();
                        Termek termek = Adattar.ett(sor[0]);
                        // A line over stock is not added and only shows a message; the import goes
                        // on with the next row.
                        TermekHozzaad(termek);
                    }
                    catch
                    {
                        // Any failure on a row aborts the whole import at that row; rows before it
                        // stay in the list, rows after it are never read.
                        throw new ArtException("" + sor[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                // The ArtException from a failed row, or any error from opening the file, is shown
                // here.
                MainWindow.eya("" + ex.Message);
            }
        }

        /// <summary>
        /// Calls PcitureType.ChangeDatabase with EditorType.nameHandle and leaves the list and grid
        /// untouched.
        /// </summary>
        private void btnKeszleten_Click(object sender, EventArgs e)
        {
            PcitureType.ChangeDatabase(EditorType.nameHandle);
        }

        /// <summary>
        /// InitializeComponent never assigns components, so here only the base disposal does work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Panel1 docked at the top holds the search control; Panel2 and Panel3
        /// docked at the bottom hold the add controls and the list with its buttons; Panel4 fills
        /// the rest. dgvTermekLista is read-only with full-row select, so its rows change only
        /// through code. txtMennyiseg starts at 1 and is wired to the TextChanged and KeyDown
        /// handlers. Layout is suspended while controls are set up and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            Label4 = new Label();
            txtMennyiseg = new TextBox();
            Label6 = new Label();
            btnHozzaad = new Button();
            btnTovabb = new Button();
            dgvTermekLista = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            cbBackCegID = new ComboBox();
            cbCegID = new ComboBox();
            Label1 = new Label();
            Label2 = new Label();
            Label3 = new Label();
            btnTorlesLista = new Button();
            btnGyar = new Button();
            Panel1 = new Panel();
            termekekKereseseGp1 = new BelsaVia.Controls.TermekekKereseseGp();
            groupBox1 = new GroupBox();
            cbNyomtat = new CheckBox();
            rbNyomtatasiSzint = new RadioButton();
            RadioButton1 = new RadioButton();
            RadioButton2 = new RadioButton();
            Panel2 = new Panel();
            btnSzkennelo = new Button();
            Panel3 = new Panel();
            cbCegCsere = new CheckBox();
            Panel4 = new Panel();
            Column4 = new DataGridViewTextBoxColumn();
            Column5 = new DataGridViewTextBoxColumn();
            Column6 = new DataGridViewTextBoxColumn();
            btnKeszleten = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvTermekLista).BeginInit();
            Panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            Panel2.SuspendLayout();
            Panel3.SuspendLayout();
            SuspendLayout();
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(498, 14);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(58, 13);
            Label4.TabIndex = 116;
            Label4.Text = "Mennyiség:";
            // 
            // txtMennyiseg
            // 
            txtMennyiseg.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            txtMennyiseg.Location = new System.Drawing.Point(556, 5);
            txtMennyiseg.Name = "mennyiseg";
            txtMennyiseg.Size = new System.Drawing.Size(57, 29);
            txtMennyiseg.TabIndex = 115;
            txtMennyiseg.Text = "1";
            txtMennyiseg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtMennyiseg.TextChanged += new System.EventHandler(txtMennyiseg_TextChanged);
            txtMennyiseg.KeyDown += new System.Windows.Forms.KeyEventHandler(txtMennyiseg_KeyDown);
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(614, 14);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(19, 13);
            Label6.TabIndex = 114;
            Label6.Text = "DB";
            // 
            // btnHozzaad
            // 
            btnHozzaad.BackColor = System.Drawing.Color.DarkSeaGreen;
            btnHozzaad.Location = new System.Drawing.Point(639, 3);
            btnHozzaad.Name = "btnHozzaad";
            btnHozzaad.Size = new System.Drawing.Size(146, 34);
            btnHozzaad.TabIndex = 108;
            btnHozzaad.Text = "Vonalkód beolvasása";
            btnHozzaad.UseVisualStyleBackColor = false;
            btnHozzaad.Click += new System.EventHandler(btnHozzaad_Click);
            // 
            // btnTovabb
            // 
            btnTovabb.BackColor = System.Drawing.Color.Gold;
            btnTovabb.Location = new System.Drawing.Point(888, 162);
            btnTovabb.Name = "btnTovabb";
            btnTovabb.Size = new System.Drawing.Size(130, 46);
            btnTovabb.TabIndex = 105;
            btnTovabb.Text = "Készpénzmentes értékesítés!";
            btnTovabb.UseVisualStyleBackColor = false;
            btnTovabb.Click += new System.EventHandler(btnTovabb_Click);
            // 
            // dgvTermekLista
            // 
            dgvTermekLista.AllowUserToAddRows = false;
            dgvTermekLista.AllowUserToDeleteRows = false;
            dgvTermekLista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTermekLista.Columns.AddRange(new DataGridViewColumn[] {
            Column1,
            Column2,
            Column3});
            dgvTermekLista.Location = new System.Drawing.Point(12, 6);
            dgvTermekLista.Name = "dgvTermekLista";
            dgvTermekLista.ReadOnly = true;
            dgvTermekLista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvTermekLista.Size = new System.Drawing.Size(720, 202);
            dgvTermekLista.TabIndex = 104;
            // 
            // Column1
            // 
            Column1.HeaderText = "Cikkszám";
            Column1.Name = "cikkszam1";
            Column1.ReadOnly = true;
            Column1.Width = 150;
            // 
            // Column2
            // 
            Column2.HeaderText = "Megnevezés";
            Column2.Name = "megnevezes";
            Column2.ReadOnly = true;
            Column2.Width = 400;
            // 
            // Column3
            // 
            Column3.HeaderText = "Mennyiség";
            Column3.Name = "menny";
            Column3.ReadOnly = true;
            // 
            // cbBackCegID
            // 
            cbBackCegID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbBackCegID.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            cbBackCegID.FormattingEnabled = true;
            cbBackCegID.Location = new System.Drawing.Point(158, 4);
            cbBackCegID.Name = "tarolohelyID";
            cbBackCegID.Size = new System.Drawing.Size(130, 32);
            cbBackCegID.TabIndex = 103;
            // 
            // cbCegID
            // 
            cbCegID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCegID.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            cbCegID.FormattingEnabled = true;
            cbCegID.Location = new System.Drawing.Point(349, 4);
            cbCegID.Name = "celtarhelyID";
            cbCegID.Size = new System.Drawing.Size(130, 32);
            cbCegID.TabIndex = 102;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(113, 14);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(45, 13);
            Label1.TabIndex = 101;
            Label1.Text = "Honnan:";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(-54, 50);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(33, 13);
            Label2.TabIndex = 100;
            Label2.Text = "ide...";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(316, 14);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(33, 13);
            Label3.TabIndex = 120;
            Label3.Text = "ide...";
            // 
            // btnTorlesLista
            // 
            btnTorlesLista.BackColor = System.Drawing.Color.LightSalmon;
            btnTorlesLista.Location = new System.Drawing.Point(738, 162);
            btnTorlesLista.Name = "btnTorlesLista";
            btnTorlesLista.Size = new System.Drawing.Size(91, 46);
            btnTorlesLista.TabIndex = 121;
            btnTorlesLista.Text = "Listából kivesz";
            btnTorlesLista.UseVisualStyleBackColor = false;
            btnTorlesLista.Click += new System.EventHandler(btnTorlesLista_Click);
            // 
            // btnGyar
            // 
            btnGyar.Location = new System.Drawing.Point(12, 3);
            btnGyar.Name = "btnGyar";
            btnGyar.Size = new System.Drawing.Size(87, 34);
            btnGyar.TabIndex = 123;
            btnGyar.Text = "Gyárasít!";
            btnGyar.UseVisualStyleBackColor = true;
            btnGyar.Click += new System.EventHandler(btnGyar_Click);
            // 
            // Panel1
            // 
            Panel1.Controls.Add(termekekKereseseGp1);
            Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            Panel1.Location = new System.Drawing.Point(0, 0);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(1184, 116);
            Panel1.TabIndex = 126;
            // 
            // termekekKereseseGp1
            // 
            termekekKereseseGp1.Location = new System.Drawing.Point(3, 3);
            termekekKereseseGp1.Name = "termekekKereseseGp1";
            termekekKereseseGp1.Size = new System.Drawing.Size(933, 116);
            termekekKereseseGp1.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cbNyomtat);
            groupBox1.Controls.Add(rbNyomtatasiSzint);
            groupBox1.Controls.Add(RadioButton1);
            groupBox1.Controls.Add(RadioButton2);
            groupBox1.Location = new System.Drawing.Point(888, 99);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(130, 57);
            groupBox1.TabIndex = 123;
            groupBox1.TabStop = false;
            groupBox1.Text = "Nyomtatás";
            // 
            // cbNyomtat
            // 
            cbNyomtat.AutoSize = true;
            cbNyomtat.Checked = true;
            cbNyomtat.CheckState = System.Windows.Forms.CheckState.Checked;
            cbNyomtat.Location = new System.Drawing.Point(11, 35);
            cbNyomtat.Name = "cbNyomtat";
            cbNyomtat.Size = new System.Drawing.Size(96, 17);
            cbNyomtat.TabIndex = 3;
            cbNyomtat.Text = "Árcédula nyomt";
            cbNyomtat.UseVisualStyleBackColor = true;
            // 
            // rbNyomtatasiSzint
            // 
            rbNyomtatasiSzint.AutoSize = true;
            rbNyomtatasiSzint.Checked = true;
            rbNyomtatasiSzint.Location = new System.Drawing.Point(41, 12);
            rbNyomtatasiSzint.Name = "rbNyomtatasiSzint";
            rbNyomtatasiSzint.Size = new System.Drawing.Size(31, 17);
            rbNyomtatasiSzint.TabIndex = 2;
            rbNyomtatasiSzint.TabStop = true;
            rbNyomtatasiSzint.Text = "2x";
            rbNyomtatasiSzint.UseVisualStyleBackColor = true;
            // 
            // RadioButton1
            // 
            RadioButton1.AutoSize = true;
            RadioButton1.Location = new System.Drawing.Point(11, 12);
            RadioButton1.Name = "RadioButton1";
            RadioButton1.Size = new System.Drawing.Size(31, 17);
            RadioButton1.TabIndex = 1;
            RadioButton1.Text = "1";
            RadioButton1.UseVisualStyleBackColor = true;
            // 
            // RadioButton2
            // 
            RadioButton2.AutoSize = true;
            RadioButton2.Location = new System.Drawing.Point(72, 12);
            RadioButton2.Name = "RadioButton2";
            RadioButton2.Size = new System.Drawing.Size(52, 17);
            RadioButton2.TabIndex = 0;
            RadioButton2.Text = "Nincs";
            RadioButton2.UseVisualStyleBackColor = true;
            // 
            // Panel2
            // 
            Panel2.Controls.Add(btnKeszleten);
            Panel2.Controls.Add(btnSzkennelo);
            Panel2.Controls.Add(Label1);
            Panel2.Controls.Add(btnHozzaad);
            Panel2.Controls.Add(cbBackCegID);
            Panel2.Controls.Add(Label4);
            Panel2.Controls.Add(txtMennyiseg);
            Panel2.Controls.Add(btnGyar);
            Panel2.Controls.Add(Label6);
            Panel2.Controls.Add(Label3);
            Panel2.Controls.Add(cbCegID);
            Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            Panel2.Location = new System.Drawing.Point(0, 321);
            Panel2.Name = "Panel2";
            Panel2.Size = new System.Drawing.Size(1184, 41);
            Panel2.TabIndex = 125;
            // 
            // btnSzkennelo
            // 
            btnSzkennelo.Location = new System.Drawing.Point(970, 4);
            btnSzkennelo.Name = "btnSzkennelo";
            btnSzkennelo.Size = new System.Drawing.Size(90, 33);
            btnSzkennelo.TabIndex = 124;
            btnSzkennelo.Text = "Címek";
            btnSzkennelo.UseVisualStyleBackColor = true;
            btnSzkennelo.Click += new System.EventHandler(btnSzkennelo_Click);
            // 
            // Panel3
            // 
            Panel3.Controls.Add(cbCegCsere);
            Panel3.Controls.Add(dgvTermekLista);
            Panel3.Controls.Add(btnTorlesLista);
            Panel3.Controls.Add(btnTovabb);
            Panel3.Controls.Add(groupBox1);
            Panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            Panel3.Location = new System.Drawing.Point(0, 362);
            Panel3.Name = "Panel3";
            Panel3.Size = new System.Drawing.Size(1184, 220);
            Panel3.TabIndex = 124;
            // 
            // cbCegCsere
            // 
            cbCegCsere.AutoSize = true;
            cbCegCsere.Location = new System.Drawing.Point(738, 134);
            cbCegCsere.Name = "cbCegCsere";
            cbCegCsere.Size = new System.Drawing.Size(92, 17);
            cbCegCsere.TabIndex = 124;
            cbCegCsere.Text = "Cég is cserél";
            cbCegCsere.UseVisualStyleBackColor = true;
            // 
            // Panel4
            // 
            Panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            Panel4.Location = new System.Drawing.Point(0, 116);
            Panel4.Name = "Panel4";
            Panel4.Size = new System.Drawing.Size(1184, 205);
            Panel4.TabIndex = 129;
            // 
            // Column4
            // 
            Column4.HeaderText = "Cikkszám";
            Column4.Name = "cikkszam2";
            Column4.Width = 150;
            // 
            // Column5
            // 
            Column5.HeaderText = "Megnevezés";
            Column5.Name = "megn2";
            Column5.Width = 400;
            // 
            // Column6
            // 
            Column6.HeaderText = "Mennyiség";
            Column6.Name = "menny2";
            // 
            // btnKeszleten
            // 
            btnKeszleten.Location = new System.Drawing.Point(1061, 4);
            btnKeszleten.Name = "btnKeszleten";
            btnKeszleten.Size = new System.Drawing.Size(90, 33);
            btnKeszleten.TabIndex = 124;
            btnKeszleten.Text = "Készletfoglalt";
            btnKeszleten.UseVisualStyleBackColor = true;
            btnKeszleten.Click += new System.EventHandler(btnKeszleten_Click);
            // 
            // szetbontas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1184, 582);
            Controls.Add(Panel4);
            Controls.Add(Panel2);
            Controls.Add(Panel3);
            Controls.Add(Label2);
            Controls.Add(Panel1);
            Name = "szetbontas";
            Text = "Készletről";
            ((System.ComponentModel.ISupportInitialize)dgvTermekLista).EndInit();
            Panel1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            Panel2.ResumeLayout(false);
            Panel2.PerformLayout();
            Panel3.ResumeLayout(false);
            Panel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion 
    }
}
