/*
 * Shows the lines of a web order or invoice in a grid and lets staff count how many of each
 * product they find by scanning or typing a code. The grid runs in virtual mode:
 * dgw_CellValueNeeded pulls every cell from the bound SzamlaTetel, and the found column reads
 * per-product totals in _megtalaltDarab, which dgw_DataBindingComplete seeds. Enter in the code
 * box finds the first matching row, adds the chosen quantity to that product's total, calls the
 * ujertekBeirva hook and recolours the row with changeRowColor. Double-clicking a row and
 * txbDarabszam_KeyDown both feed the same key handler, and the print button passes the order or
 * invoice to tetellistaNyomtatasa.
 */
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Ablakok.EgyebMuveletek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    /// <summary>
    /// Checks the items of an order or invoice against the quantities staff find. Found counts are
    /// kept per product, so two lines with the same product share one count.
    /// </summary>
    public class TetelekEllenorzese : Form
    {
        private bool vanlathato;
        /// <summary>
        /// Only the order constructor sets this and only the invoice constructor sets _szamla, so
        /// at most one of the two is non-null and nyomtatas_Click prints at most one list.
        /// </summary>
        private WebaruhazRendeles _rendeles;
        private AbsztraktSzamla _szamla;

        /// <summary>
        /// Keyed by product, not by row. Only non-service products get an entry, seeded to 0 when
        /// binding completes.
        /// </summary>
        protected Dictionary<Termek, double> _megtalaltDarab = new Dictionary<Termek, double>();
        /// <summary>
        /// dgw_DataBindingComplete indexes this list by row.Index, which relies on grid row i
        /// showing list item i.
        /// </summary>
        protected BindingList<SzamlaTetel> _szamlatetelek;
        private IContainer components;
        private Label label1;
        private Button nyomtatas;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        protected Panel _felsopanel;
        private Panel panel2;
        protected DataGridView dgw;
        private DataGridViewTextBoxColumn cikkszam;
        private DataGridViewTextBoxColumn vonalkod;
        private DataGridViewTextBoxColumn gyarikod;
        private DataGridViewTextBoxColumn nev;
        private DataGridViewTextBoxColumn mennyiseg;
        private DataGridViewTextBoxColumn megtalaltdarab;
        protected TextBox txbAzonosito;
        private Label label2;
        private TextBox _txbMennyiseg;
        private Label _lblNincsIlyenTermek;

        /// <summary>
        /// Starts with an empty list, so no rows show and printing does nothing until lines arrive
        /// through addSzamlaTetelekToList.
        /// </summary>
        public TetelekEllenorzese() : this(new List<SzamlaTetel>()) { }

        /// <summary>
        /// Keeping the order makes printing use the order layout.
        /// </summary>
        public TetelekEllenorzese(WebaruhazRendeles rendeles) : this(rendeles.Tetelek)
        {
            // Assigned after the chained constructor has already bound the grid to
            // rendeles.Tetelek.
            _rendeles = rendeles;
        }

        /// <summary>
        /// Keeping the invoice makes printing use the invoice layout.
        /// </summary>
        public TetelekEllenorzese(AbsztraktSzamla szamla) : this(szamla.Tetelek)
        {
            _szamla = szamla;
        }

        public TetelekEllenorzese(List<SzamlaTetel> szamlatetelek)
        {
            // Must run first, because it creates dgw and txbAzonosito, which the following lines
            // use.
            InitializeComponent();

            // The columns have no data property, so every cell value comes from
            // dgw_CellValueNeeded.
            dgw.VirtualMode = true;
            dgw.AutoGenerateColumns = false;
            dgw.CellValueNeeded += dgw_CellValueNeeded;
            // BindingList wraps the given list rather than copying it, so lines added later
            // through _szamlatetelek also land in that list.
            dgw.DataSource = _szamlatetelek = new BindingList<SzamlaTetel>(szamlatetelek);
            dgw.DataBindingComplete += dgw_DataBindingComplete;
            dgw.AutoResizeColumns();
            dgw.ClearSelection();

            // Puts the cursor in the code box so the first scan lands there.
            this.ActiveControl = txbAzonosito;
        }

        /// <summary>
        /// Appends each given line to the bound list, which raises change notifications so the grid
        /// gains rows, then repaints the grid at once.
        /// </summary>
        protected void addSzamlaTetelekToList(List<SzamlaTetel> t)
        {
            foreach (SzamlaTetel item in t)
            {
                bool add = false;

                if (!add) _szamlatetelek.Add(item);
            }

            dgw.Refresh();
            dgw.Update();
        }

        /// <summary>
        /// Hides service lines and gives every other product a found count of 0. A count that
        /// already exists is left alone, so binding again does not reset progress.
        /// </summary>
        protected void dgw_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Rows are matched to lines by position, so row i stands for _szamlatetelek[i].
            foreach (DataGridViewRow row in dgw.Rows)
            {
                if (_szamlatetelek[row.Index].Tetel.Szolgaltatas == true)
                {
                    // The grid refuses to hide the row that holds the current cell, so the current
                    // cell is cleared first.
                    dgw.CurrentCell = null;
                    row.Visible = false;
                }
                else
                {
                    if (!_megtalaltDarab.ContainsKey(_szamlatetelek[row.Index].Tetel))
                        _megtalaltDarab[_szamlatetelek[row.Index].Tetel] = 0;
                }
            }
            // Repaints so hidden service rows disappear and the found column shows the seeded 0
            // values.
            dgw.Refresh();
        }

        protected void dgw_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Columns are told apart by Name, so a column whose name matches no case gets no value
            // and its cells stay empty.
            switch (dgw.Columns[e.ColumnIndex].Name)
            {
                case "cikkszam":
                    // Each case reads the row's line through DataBoundItem; every row is bound,
                    // since AllowUserToAddRows is false and rows come only from the data source.
                    e.Value = ((SzamlaTetel)dgw.Rows[e.RowIndex].DataBoundItem).Tetel.Cikkszam;
                    break;

                case "vonalkod":
                    e.Value = ((SzamlaTetel)dgw.Rows[e.RowIndex].DataBoundItem).Tetel.Vonalkod;
                    break;

                case "gyarikod":
                    e.Value = ((SzamlaTetel)dgw.Rows[e.RowIndex].DataBoundItem).Tetel.GyariKod;
                    break;

                case "mennyiseg":
                    // This ordered quantity is what changeRowColor later compares the found total
                    // against.
                    e.Value = ((SzamlaTetel)dgw.Rows[e.RowIndex].DataBoundItem).Mennyiseg;
                    break;

                case "nev":
                    e.Value = ((SzamlaTetel)dgw.Rows[e.RowIndex].DataBoundItem).Tetel.Megnevezes;
                    break;

                // A product with no entry shows 1.
                case "megtalaltdarab":
                    Termek t = ((SzamlaTetel)dgw.Rows[e.RowIndex].DataBoundItem).Tetel;
                    e.Value = _megtalaltDarab.ContainsKey(t) ? _megtalaltDarab[t] : 1;
                    break;
            }
        }

        /// <summary>
        /// Ordered 3 and found 2 gives salmon, found 3 gives green, found 4 gives cyan. A missing
        /// ordered value also gives salmon. The method returns true in every branch.
        /// </summary>
        protected bool changeRowColor(DataGridViewRow row, double megtalalt)
        {
            // In virtual mode the cell value is supplied by dgw_CellValueNeeded, so this reads the
            // ordered quantity and parses it from its string form.
            if (row.Cells["Mennyiseg"].Value != null && double.Parse(row.Cells["Mennyiseg"].Value.ToString()) <= megtalalt)
            {
                row.DefaultCellStyle.BackColor = Color.LightGreen;

                // Inside the green branch only an exact match stays green; any surplus overrides
                // it with cyan.
                if (double.Parse(row.Cells["Mennyiseg"].Value.ToString()) != megtalalt)
                    row.DefaultCellStyle.BackColor = Color.Cyan;

                return true;
            }
            else
            {
                row.DefaultCellStyle.BackColor = Color.LightSalmon;

                return true;
            }
        }

        /// <summary>
        /// Runs after every accepted entry with the new total for that product.
        /// </summary>
        protected virtual void ujertekBeirva(SzamlaTetel szt, double megtalalt)
        {
        }

        /// <summary>
        /// Handles one key press in two independent checks, so a key that is neither '*' nor Enter
        /// only clears the grid selection.
        /// </summary>
        protected virtual void txbAzonosito_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Clearing first means a failed lookup leaves no row highlighted from the previous
                // scan.
                dgw.ClearSelection();

                // The keypad '*' moves the typed number into the quantity box. For example, "5"
                // then '*' sets the quantity to 5.
                if (e.KeyCode == Keys.Multiply)
                {
                    double res = 1;
                    // On a parse failure TryParse sets res to 0, replacing the initial 1, so
                    // non-numeric text gives quantity 0.
                    double.TryParse(txbAzonosito.Text, out res);
                    txbAzonosito.Text = "";
                    _txbMennyiseg.Text = res.ToString();
                    // Suppressing the key keeps the '*' character out of the code box.
                    e.SuppressKeyPress = true;
                }

                if (e.KeyCode == Keys.Return)
                {
                    // Stays this fresh line when no row matches, and the Azonosito test below then
                    // decides whether a match happened; r likewise stays a detached row.
                    SzamlaTetel szamlatetel = new SzamlaTetel();
                    DataGridViewRow r = new DataGridViewRow();

                    // The loop stops at the first match, so when several rows share a code only
                    // the first is selected and recoloured, though the count is per product
                    // anyway.
                    foreach (DataGridViewRow item in dgw.Rows)
                    {
                        // The whole code must equal the article number, barcode or factory code
                        // (case-insensitive), so "12" does not match "A123"; an empty box matches
                        // no row, not one with an empty barcode.
                        if (txbAzonosito.Text != "" &&
                            (item.Cells["cikkszam"].Value.ToString().ToUpper() == txbAzonosito.Text.ToUpper() ||
                            item.Cells["vonalkod"].Value.ToString().ToUpper() == txbAzonosito.Text.ToUpper() ||
                            item.Cells["gyarikod"].Value.ToString().ToUpper() == txbAzonosito.Text.ToUpper()))
                        {
                            szamlatetel = (SzamlaTetel)item.DataBoundItem;
                            r = item;
                            item.Selected = true;
                            // Scrolls so the matched row is the top visible row.
                            dgw.FirstDisplayedScrollingRowIndex = dgw.SelectedRows[0].Index;
                            break;
                        }
                    }

                    // A line whose Azonosito is 0 counts as "not found".
                    if (szamlatetel.Azonosito == 0)
                    {
                        MainWindow.PlaySound(Sound.error);
                        _lblNincsIlyenTermek.Visible = true;
                        dgw.Update();
                        dgw.Refresh();
                        txbAzonosito.SelectAll();
                        txbAzonosito.Focus();
                        return;
                    }

                    _lblNincsIlyenTermek.Visible = false;
                    // Both branches below assign it, so this initial 1 is never what gets counted.
                    int Mennyiseg = 1;

                    // An empty quantity box opens a dialog showing the product image. Cancelling
                    // clears the code and counts nothing.
                    if (_txbMennyiseg.Text == "")
                    {
                        mennyisegMegadasa mdf = new mennyisegMegadasa(null);
                        mdf.textBox1.Text = "1";
                        mdf.LoadTermekkep(szamlatetel.Tetel);
                        mdf.ShowDialog();
                        if (mdf.DialogResult != DialogResult.OK)
                        {
                            txbAzonosito.Text = "";
                            return;
                        }
                        Mennyiseg = mdf.VALUE;
                    }
                    else
                    {
                        // A typed quantity applies to one entry only, because the box is reset to
                        // "1". For example, "3" adds 3. A non-integer such as "2.5" fails to parse
                        // and adds 0.
                        int.TryParse(_txbMennyiseg.Text, out Mennyiseg);
                        _txbMennyiseg.Text = "1";
                    }

                    // A product with no entry throws here, and the catch reports it as an unknown
                    // product.
                    double megtalalt = _megtalaltDarab[szamlatetel.Tetel];
                    // For example, a stored total of 2 and a quantity of 3 store and return 5,
                    // which goes to ujertekBeirva and changeRowColor.
                    megtalalt = _megtalaltDarab[szamlatetel.Tetel] += Mennyiseg;

                    // The total is stored before the hook runs, so reading _megtalaltDarab inside
                    // the hook gives the same number.
                    ujertekBeirva(szamlatetel, megtalalt);
                    txbAzonosito.Text = "";
                    txbAzonosito.Focus();
                    dgw.Update();
                    dgw.Refresh();

                    // changeRowColor always returns true, so the method returns here.
                    if (changeRowColor(r, megtalalt)) return;
                    dgw.Update();
                    dgw.Refresh();
                    txbAzonosito.Focus();
                    txbAzonosito.SelectAll();
                }
            }
            catch
            {
                // Any failure during lookup or counting gives the same error sound and "no such
                // product" label.
                MainWindow.PlaySound(Sound.error);
                _lblNincsIlyenTermek.Visible = true;
            }
        }

        protected void dgw_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Prints the order list, the invoice list, or nothing, depending on which one the window
        /// was opened with.
        /// </summary>
        protected void nyomtatas_Click(object sender, EventArgs e)
        {
            if (_rendeles != null)
            {
                tetellistaNyomtatasa.printRendeles(_rendeles);
            }
            if (_szamla != null)
            {
                tetellistaNyomtatasa.printSzamla(_szamla);
            }
        }

        protected void txbDarabszam_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards so that Enter or '*' pressed in this box acts as it does in the code box.
            txbAzonosito_KeyDown(sender, e);
        }

        protected void txbDarabszam_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void dgw_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Re-enters the row's article number with an empty quantity so the dialog asks for the
            // count.
            if (e.RowIndex < 0) return;
            // Goes through the article number, so the row counted is the first with that number,
            // which can differ from the clicked row when numbers repeat.
            txbAzonosito.Text = dgw.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString();
            _txbMennyiseg.Text = "";
            // The key handler never reads sender, so null is passed.
            txbAzonosito_KeyDown(null, new KeyEventArgs(Keys.Return));
        }

        private void _txbMennyiseg_KeyDown(object sender, KeyEventArgs e)
        {
            // Returns focus to the code box so the next scan goes there.
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                txbAzonosito.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top panel holding the code box, the quantity box prefilled with 1,
        /// the print button and the hidden red not-found label, above a grid that fills the rest.
        /// The grid and print button have TabStop off, so Tab moves only between the two text
        /// boxes, and the grid allows one full-row selection at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgw = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.txbAzonosito = new System.Windows.Forms.TextBox();
            this.nyomtatas = new System.Windows.Forms.Button();
            this._felsopanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this._txbMennyiseg = new System.Windows.Forms.TextBox();
            this.cikkszam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vonalkod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gyarikod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mennyiseg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.megtalaltdarab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._lblNincsIlyenTermek = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
            this._felsopanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgw
            // 
            this.dgw.AllowUserToAddRows = false;
            this.dgw.AllowUserToDeleteRows = false;
            this.dgw.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cikkszam,
            this.vonalkod,
            this.gyarikod,
            this.nev,
            this.mennyiseg,
            this.megtalaltdarab});
            this.dgw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgw.Location = new System.Drawing.Point(0, 66);
            this.dgw.MultiSelect = false;
            this.dgw.Name = "dgw";
            this.dgw.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgw.Size = new System.Drawing.Size(1104, 458);
            this.dgw.TabIndex = 1;
            this.dgw.TabStop = false;
            this.dgw.VirtualMode = true;
            this.dgw.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgw_CellContentClick);
            this.dgw.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgw_CellDoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(222, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Termék azonosító (cikkszám vagy vonalkód):";
            // 
            // txbAzonosito
            // 
            this.txbAzonosito.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbAzonosito.Location = new System.Drawing.Point(12, 28);
            this.txbAzonosito.Name = "txbAzonosito";
            this.txbAzonosito.Size = new System.Drawing.Size(358, 29);
            this.txbAzonosito.TabIndex = 3;
            this.txbAzonosito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbAzonosito_KeyDown);
            // 
            // nyomtatas
            // 
            this.nyomtatas.Location = new System.Drawing.Point(865, 12);
            this.nyomtatas.Name = "nyomtatas";
            this.nyomtatas.Size = new System.Drawing.Size(77, 45);
            this.nyomtatas.TabIndex = 6;
            this.nyomtatas.TabStop = false;
            this.nyomtatas.Text = "Tétellista nyomtatása";
            this.nyomtatas.UseVisualStyleBackColor = true;
            this.nyomtatas.Click += new System.EventHandler(this.nyomtatas_Click);
            // 
            // _felsopanel
            // 
            this._felsopanel.Controls.Add(this.panel2);
            this._felsopanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._felsopanel.Location = new System.Drawing.Point(0, 0);
            this._felsopanel.Name = "_felsopanel";
            this._felsopanel.Size = new System.Drawing.Size(1104, 66);
            this._felsopanel.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._lblNincsIlyenTermek);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this._txbMennyiseg);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.nyomtatas);
            this.panel2.Controls.Add(this.txbAzonosito);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1104, 64);
            this.panel2.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(384, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Mennyiség";
            // 
            // _txbMennyiseg
            // 
            this._txbMennyiseg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this._txbMennyiseg.Location = new System.Drawing.Point(385, 28);
            this._txbMennyiseg.Name = "_txbMennyiseg";
            this._txbMennyiseg.Size = new System.Drawing.Size(63, 29);
            this._txbMennyiseg.TabIndex = 7;
            this._txbMennyiseg.Text = "1";
            this._txbMennyiseg.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txbMennyiseg_KeyDown);
            // 
            // cikkszam
            // 
            this.cikkszam.HeaderText = "Cikkszám";
            this.cikkszam.Name = "cikkszam";
            this.cikkszam.ReadOnly = true;
            this.cikkszam.Width = 77;
            // 
            // vonalkod
            // 
            this.vonalkod.HeaderText = "Vonalkód";
            this.vonalkod.Name = "vonalkod";
            this.vonalkod.ReadOnly = true;
            this.vonalkod.Width = 77;
            // 
            // gyarikod
            // 
            this.gyarikod.HeaderText = "Gyárikód";
            this.gyarikod.Name = "gyarikod";
            this.gyarikod.ReadOnly = true;
            this.gyarikod.Width = 74;
            // 
            // nev
            // 
            this.nev.HeaderText = "Terméknév";
            this.nev.Name = "nev";
            this.nev.ReadOnly = true;
            this.nev.Width = 86;
            // 
            // mennyiseg
            // 
            this.mennyiseg.HeaderText = "Mennyiség";
            this.mennyiseg.Name = "mennyiseg";
            this.mennyiseg.ReadOnly = true;
            this.mennyiseg.Width = 83;
            // 
            // megtalaltdarab
            // 
            this.megtalaltdarab.HeaderText = "Megtalált darab";
            this.megtalaltdarab.Name = "megtalaltdarab";
            this.megtalaltdarab.Width = 96;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Cikkszám";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 77;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Vonalkód";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 77;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Gyárikód";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 74;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Terméknév";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 86;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Mennyiség";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 83;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Megtalált darab";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 96;
            // 
            // _lblNincsIlyenTermek
            // 
            this._lblNincsIlyenTermek.AutoSize = true;
            this._lblNincsIlyenTermek.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._lblNincsIlyenTermek.ForeColor = System.Drawing.Color.Red;
            this._lblNincsIlyenTermek.Location = new System.Drawing.Point(465, 24);
            this._lblNincsIlyenTermek.Name = "_lblNincsIlyenTermek";
            this._lblNincsIlyenTermek.Size = new System.Drawing.Size(263, 31);
            this._lblNincsIlyenTermek.TabIndex = 10;
            this._lblNincsIlyenTermek.Text = "Nincs ilyen termék!";
            this._lblNincsIlyenTermek.Visible = false;
            // 
            // TetelekEllenorzese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1104, 524);
            this.Controls.Add(this.dgw);
            this.Controls.Add(this._felsopanel);
            this.Name = "TetelekEllenorzese";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Számlatételek ellenőrzése";
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            this._felsopanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
