/*
 * Window that lists stock transfers, filtered by date range, user, product filter, an
 * unchecked-only flag and a destination warehouse. A search replaces _mozgatasok and binds it to
 * the left grid. Selecting a row there reloads that transfer by Azon and binds its lines to the
 * right grid. The right grid's extra columns are filled in virtual mode from each line's Termek.
 * Quantity edits are parsed and saved during cell validation. After each binding, rows are
 * coloured: transfers by whether they arrived, lines by whether the quantity equals the found
 * count. Print, export and check act on the selected transfer.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Controls;
using BelsaVia.Nyomtatas;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Raktarkozi = BelsaVia.Alaposztalyok.RaktarkoziMozgatas;

namespace BelsaVia.Ablakok.Keresesek
{


    /// <summary>
    /// Lists stock transfers in the left grid. The selected transfer's lines appear in the right
    /// grid, where only the quantity can be edited; edits are saved when the cell is validated.
    /// </summary>
    internal class RaktarkoziMozgatas : Form
    {
        /// <summary>
        /// Loaded once in the constructor; GetSelectedFelhasznalo matches the combo's selection
        /// against this list by Username.
        /// </summary>
        private readonly List<Felhasznalo> _felhasznalok;
        /// <summary>
        /// Product filter that BtnKeresesClick refills from termekekKereseseGp1 on each search and
        /// passes to the query.
        /// </summary>
        private TermekSzuro _tsz;
        private bool _first;
        /// <summary>
        /// Holds the latest search results; BtnNyomtatClick scans it for every entry with the
        /// selected Azon.
        /// </summary>
        private BindingList<Raktarkozi> _mozgatasok;

        private IContainer components;
        private Panel panel1;
        private Label label2;
        private Label label1;
        private Button btnKereses;
        private ComboBox cbFelhasznalok;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker1;
        private Panel panel2;
        private Button btnExport;
        private Button btnNyomtat;
        private TermekekKereseseGp termekekKereseseGp1;
        private CheckBox cbxBlokknyomtato;
        protected Button btnEllenorzes;
        private DataGridView dataGridView1;
        private DataGridView _dgvTetellista;
        private CheckBox _cbxTeljesitetlen;
        public ComboBox _cbxRaktar;

        public RaktarkoziMozgatas()
        {
            InitializeComponent();
            // The left grid builds its columns from Raktarkozi's properties.
            dataGridView1.AutoGenerateColumns = true;
            dataGridView1.VirtualMode = true;

            _dgvTetellista.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // In virtual mode a bound grid raises CellValueNeeded for its unbound columns, which
            // is how cikkszam, gyarikod, vonalkod and keszlet get their values.
            _dgvTetellista.VirtualMode = true;
            // Unbound columns; their cells get values from _dgvTetellista_CellValueNeeded, which
            // reads them from each line's Termek.
            _dgvTetellista.Columns.Add("cikkszam", "Cikkszám");
            _dgvTetellista.Columns.Add("gyarikod", "Gyárikód");
            _dgvTetellista.Columns.Add("vonalkod", "Vonalkód");
            // The loop below and InitDGV look up generated columns by name, so both grids are
            // bound before those steps.
            _dgvTetellista.DataSource = new BindingList<RaktarkoziMozgatasTetel>();
            dataGridView1.DataSource = _mozgatasok = new BindingList<Raktarkozi>();

            foreach (DataGridViewColumn column in _dgvTetellista.Columns)
            {
                // The comparison is case-sensitive. InitDGV then sets "Mennyiseg" editable again,
                // so this loop has to run before InitDGV.
                column.ReadOnly = column.Name != "mennyiseg";
            }

            InitDGV();

            // The warehouse list fills the destination-warehouse filter that each search passes to
            // the query.
            List<Raktar> raktarak = Adattar.GetRaktarak(true, false);
            // Appended last, so the SelectedIndex below makes it the default choice.
            raktarak.Add(new Raktar(0, "Összes (Hova raktár)"));
            _cbxRaktar.DataSource = new BindingSource(raktarak, null);
            _cbxRaktar.SelectedIndex = _cbxRaktar.Items.Count - 1;

            dateTimePicker1.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            _felhasznalok = Adattar.GetFelhasznalok();
            // Index 0 is the default entry, and GetSelectedFelhasznalo turns it into null.
            cbFelhasznalok.Items.Add(Felhasznalo.Osszes);
            cbFelhasznalok.SelectedIndex = 0;
            foreach (Felhasznalo felhasznalo in _felhasznalok)
            {
                cbFelhasznalok.Items.Add(felhasznalo);
            }

            // The embedded product search's own button is hidden; its fields are read only when
            // BtnKeresesClick runs.
            termekekKereseseGp1.btnKeres.Visible = false;

            _tsz = new TermekSzuro();

            dateTimePicker1.Select();
            // Both pickers end on today's date, so the first search covers a single day.
            dateTimePicker2.Value = dateTimePicker1.Value = DateTime.Now;
            // The print-mode checkbox starts from the user's invoice printing setting, and
            // BtnNyomtatClick reads it on every print.
            cbxBlokknyomtato.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtatasa == NyomtatasTipus.BlokkNyomtatas;
        }

        private void InitDGV()
        {
            // Arrival is shown by row colour in dataGridView1_DataBindingComplete instead of a
            // column.
            dataGridView1.Columns["Megerkezett"].Visible = false;
            _dgvTetellista.Columns["Mennyiseg"].ReadOnly = false;
            // Unbound column; its value comes from CellValueNeeded, and DisplayIndex 5 sets where
            // it is shown.
            _dgvTetellista.Columns.Add("keszlet", "Készlet");
            _dgvTetellista.Columns["keszlet"].ReadOnly = true;
            _dgvTetellista.Columns["keszlet"].DisplayIndex = 5;
        }

        private void BtnKeresesClick(object sender, EventArgs e)
        {
            // The finally block always ends the wait state, even when the query throws.
            Varakoztatas.start();
            try
            {
                // Copies the product-search text boxes, checkboxes and group choice into _tsz.
                TermekSzuroFront.setSzuro(_tsz, termekekKereseseGp1.txbes, termekekKereseseGp1.ckbes, termekekKereseseGp1.cbTermekcsoport);
                // An empty filter is replaced with a fresh one before it is passed on.
                if (_tsz.isEmpty())
                {
                    _tsz = new TermekSzuro();
                }

                // Only the date parts are used, and the order of the two dates is not checked
                // here.
                DateTime dtmin = dateTimePicker1.Value.Date;
                DateTime dtmax = dateTimePicker2.Value.Date;
                Felhasznalo selected = GetSelectedFelhasznalo();
                
                // The field is replaced on every search, so printing and rebinding work on the
                // latest results. A null user is passed for the all-users entry.
                _mozgatasok = new BindingList<Raktarkozi>(Adattar.GetMozgatasRaktarakKozott(dtmin, dtmax, selected, _tsz, _cbxTeljesitetlen.Checked, (Raktar)_cbxRaktar.SelectedItem));
                dataGridView1.AutoGenerateColumns = true;
                dataGridView1.VirtualMode = true;
                dataGridView1.DataSource = _mozgatasok;

            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
            finally
            {
                Varakoztatas.end();
            }
        }

        /// <summary>
        /// Returns null for the all-users entry and when no loaded user has the selected Username;
        /// otherwise returns the entry from _felhasznalok.
        /// </summary>
        private Felhasznalo GetSelectedFelhasznalo()
        {
            Felhasznalo selected = null;
            if ((Felhasznalo)cbFelhasznalok.SelectedItem == Felhasznalo.Osszes)
            {
                return null;
            }
            // The match is by Username, so the instance from _felhasznalok is returned rather than
            // the combo item.
            foreach (Felhasznalo fhn in _felhasznalok)
            {
                if (fhn.Username == ((Felhasznalo)cbFelhasznalok.SelectedItem).Username)
                {
                    return fhn;
                }
            }
            return selected;
        }

        private void BtnExportClick(object sender, EventArgs e)
        {
            // Exports the rows the left grid currently shows, under the given list name.
            MainWindow.ListaExportalasa("mozgatasokRaktarakKozott", dataGridView1);
        }

        private void BtnNyomtatClick(object sender, EventArgs e)
        {
            // A negative id means no row is selected and leads to the error message.
            int row_id = MainWindow.GetSelectedRowId(dataGridView1);
            if (row_id >= 0)
            {

                var selected = (Raktarkozi)dataGridView1.Rows[row_id].DataBoundItem;
                var selectedId = selected.Azon;

                // Every loaded transfer with the selected Azon is printed, so two matching entries
                // print twice.
                foreach(Raktarkozi mozgatas in _mozgatasok)
                {
                    if (mozgatas.Azon == selectedId)
                    {
                        // The checkbox picks receipt-printer or full-page layout for each
                        // printout.
                        MozgatasRaktarakKozottNyomtatasa.atmozgatastNyomtat(mozgatas, cbxBlokknyomtato.Checked ? NyomtatasTipus.BlokkNyomtatas : NyomtatasTipus.TeljesOldal);
                    }
                }
            }
            else
            {
                MainWindow.HibaUzenet("Válasszon ki érvényesen egy sort!");
            }
        }

        protected List<int> GetTermekAzonositok()
        {
            if (_tsz != new TermekSzuro())
            {
                return _tsz.getTermekekAzonositoi(true);
            }
            else
            {
                return new List<int>();
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // With an empty selection, the line grid is bound to an empty list instead.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                // Each selection change reloads the transfer by Azon from the data store to get
                // its lines.
                var raktarkoziMozgatas = Adattar.GetMozgatasRaktarakKozott(((Raktarkozi)dataGridView1.SelectedRows[0].DataBoundItem).Azon);
                // Binding the reloaded lines raises _dgvTetellista_DataBindingComplete, which
                // colours them.
                _dgvTetellista.DataSource = raktarkoziMozgatas.Tetelek;
            }
            else
            {
                _dgvTetellista.DataSource = new List<RaktarkoziMozgatasTetel>();
            }
        }

        private void _dgvTetellista_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Only the four unbound column names are matched; for any other name, e.Value is left
            // unchanged.
            string collumName = _dgvTetellista.Columns[e.ColumnIndex].Name;
            switch (collumName)
            {
                case "cikkszam":
                    e.Value = ((RaktarkoziMozgatasTetel)_dgvTetellista.Rows[e.RowIndex].DataBoundItem).Termek.Cikkszam;
                    break;
                case "gyarikod":
                    e.Value = ((RaktarkoziMozgatasTetel)_dgvTetellista.Rows[e.RowIndex].DataBoundItem).Termek.GyariKod;
                    break;
                case "vonalkod":
                    e.Value = ((RaktarkoziMozgatasTetel)_dgvTetellista.Rows[e.RowIndex].DataBoundItem).Termek.Vonalkod;
                    break;
                case "keszlet":
                    // With no selected transfer, the stock cell stays empty.
                    if (dataGridView1.SelectedRows.Count > 0)
                    {
                        var hovaRaktar = ((Raktarkozi)dataGridView1.SelectedRows[0].DataBoundItem).Hova;
                        // Shows stock held in the selected transfer's destination warehouse, using
                        // Hova as the key into Keszletek.
                        e.Value = ((RaktarkoziMozgatasTetel)_dgvTetellista.Rows[e.RowIndex].DataBoundItem).Termek.Keszletek[hovaRaktar];
                    }
                    break;
            }
        }

        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
        }

        private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        private void btnEllenorzes_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MainWindow.HibaUzenet("Válasszon ki érvényesen egy sort!");
                return;
            }
            Raktarkozi selected = (Raktarkozi)(dataGridView1.SelectedRows[0].DataBoundItem);
            var ellenorzes = new RaktarkoziMozgatasEllenorzese();
            // The check window loads the transfer by Azon before it is shown modally.
            ellenorzes.loadMOZGATAS(selected.Azon);
            ellenorzes.ShowDialog();
        }

        private void _dgvTetellista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        private void _dgvTetellista_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right-click opens the product sheet.
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    // Uses the row of the clicked cell; a header click gives a negative index.
                    var rowIndex = e.RowIndex;

                    if (rowIndex < 0)
                    {
                        return;
                    }

                    // Looks the product up by the article number shown in the row's cikkszam cell.
                    // A null cell value throws there, and the catch reports it.
                    Termek termek = Adattar.GetTermekByCikkszam(_dgvTetellista.Rows[rowIndex].Cells["cikkszam"].Value.ToString());

                    if (termek != null)
                    {
                        // The product data window opens as an MDI child for the found product; if
                        // no product is found, nothing opens.
                        MainWindow.CurrentApp.MDIShow(typeof(termekAdatai), termek, null);
                    }
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("A termék adatlapjának megnyitása nem sikertül: " + ex.Message);
                }
            }
        }

        private void _dgvTetellista_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Only the "Mennyiseg" column is handled. A valid number is saved at once; an empty or
        /// unparseable entry leaves the stored quantity unchanged, and the edit is never cancelled.
        /// </summary>
        private void _dgvTetellista_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (_dgvTetellista.Columns[e.ColumnIndex].Name != "Mennyiseg")
                return;

            double mennyiseg;
            // double.TryParse uses the current culture's number format, so the decimal separator
            // must match it.
            if (e.FormattedValue == null || !double.TryParse(e.FormattedValue.ToString(), out mennyiseg))
            {
                // -1 means no usable value, so a typed -1 is ignored as well.
                mennyiseg = -1;
            }
            if (mennyiseg != -1)
            {     //Ha ki lett üresítve, akkor nem adott meg érvényes értéket, és a program nem fog megjegyezni semmit sem
                RaktarkoziMozgatasTetel dgvBoundItem = (RaktarkoziMozgatasTetel)_dgvTetellista.Rows[e.RowIndex].DataBoundItem;
                // The bound line is updated before saving, so the grid and the stored record hold
                // the same quantity.
                dgvBoundItem.Mennyiseg = mennyiseg;
                Adattar.UpdateRaktarkoziMozgatasMennyiseg(dgvBoundItem);
            }
        }

        /// <summary>
        /// Runs after every rebind: arrived transfers are green, the rest red.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // The cast needs every row to be bound to a Raktarkozi; AllowUserToAddRows is off,
                // so there is no unbound new row.
                if (((Raktarkozi)row.DataBoundItem).Megerkezett)
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(188, 222, 180);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(255, 188, 188);
                }
            }
        }

        private void _dgvTetellista_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in _dgvTetellista.Rows)
            {
                // Same reasoning as the left grid: adding rows is off, so every row has a
                // RaktarkoziMozgatasTetel bound to it.
                var bound = ((RaktarkoziMozgatasTetel)row.DataBoundItem);
                // Exact double comparison: green only when the quantity and the found count are
                // equal.
                if (bound.Mennyiseg == bound.Megtalalt)
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(188, 222, 180);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(255, 188, 188);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources; the base class releases the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 docks at the top and panel2 fills the rest of the form. Inside panel2, the
        /// transfer grid docks left at a fixed width and the line grid fills the remainder.
        /// AcceptButton makes Enter run the search.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this._cbxRaktar = new ComboBox();
            this.btnEllenorzes = new Button();
            this._cbxTeljesitetlen = new CheckBox();
            this.cbxBlokknyomtato = new CheckBox();
            this.btnNyomtat = new Button();
            this.btnExport = new Button();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnKereses = new Button();
            this.cbFelhasznalok = new ComboBox();
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker1 = new DateTimePicker();
            this.panel2 = new Panel();
            this._dgvTetellista = new DataGridView();
            this.dataGridView1 = new DataGridView();
            this.termekekKereseseGp1 = new TermekekKereseseGp();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this._dgvTetellista)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._cbxRaktar);
            this.panel1.Controls.Add(this.btnEllenorzes);
            this.panel1.Controls.Add(this._cbxTeljesitetlen);
            this.panel1.Controls.Add(this.cbxBlokknyomtato);
            this.panel1.Controls.Add(this.termekekKereseseGp1);
            this.panel1.Controls.Add(this.btnNyomtat);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnKereses);
            this.panel1.Controls.Add(this.cbFelhasznalok);
            this.panel1.Controls.Add(this.dateTimePicker2);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1252, 163);
            this.panel1.TabIndex = 0;
            // 
            // _cbxRaktar
            // 
            this._cbxRaktar.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cbxRaktar.FormattingEnabled = true;
            this._cbxRaktar.Location = new Point(168, 111);
            this._cbxRaktar.Name = "_cbxRaktar";
            this._cbxRaktar.Size = new Size(121, 21);
            this._cbxRaktar.TabIndex = 161;
            // 
            // btnEllenorzes
            // 
            this.btnEllenorzes.BackColor = Color.Orchid;
            this.btnEllenorzes.Location = new Point(958, 114);
            this.btnEllenorzes.Name = "btnEllenorzes";
            this.btnEllenorzes.Size = new Size(75, 40);
            this.btnEllenorzes.TabIndex = 122;
            this.btnEllenorzes.Text = "Ellenőrzés";
            this.btnEllenorzes.UseVisualStyleBackColor = false;
            this.btnEllenorzes.Click += new EventHandler(this.btnEllenorzes_Click);
            // 
            // _cbxTeljesitetlen
            // 
            this._cbxTeljesitetlen.AutoSize = true;
            this._cbxTeljesitetlen.Location = new Point(295, 136);
            this._cbxTeljesitetlen.Name = "_cbxTeljesitetlen";
            this._cbxTeljesitetlen.Size = new Size(106, 17);
            this._cbxTeljesitetlen.TabIndex = 160;
            this._cbxTeljesitetlen.Text = "Nincs ellenőrizve";
            this._cbxTeljesitetlen.UseVisualStyleBackColor = true;
            // 
            // cbxBlokknyomtato
            // 
            this.cbxBlokknyomtato.AutoSize = true;
            this.cbxBlokknyomtato.Location = new Point(628, 135);
            this.cbxBlokknyomtato.Name = "cbxBlokknyomtato";
            this.cbxBlokknyomtato.Size = new Size(96, 17);
            this.cbxBlokknyomtato.TabIndex = 160;
            this.cbxBlokknyomtato.Text = "Blokknyomtató";
            this.cbxBlokknyomtato.UseVisualStyleBackColor = true;
            // 
            // btnNyomtat
            // 
            this.btnNyomtat.Location = new Point(730, 114);
            this.btnNyomtat.Name = "btnNyomtat";
            this.btnNyomtat.Size = new Size(111, 40);
            this.btnNyomtat.TabIndex = 158;
            this.btnNyomtat.Text = "Kijelölt nyomtatása";
            this.btnNyomtat.UseVisualStyleBackColor = true;
            this.btnNyomtat.Click += new EventHandler(this.BtnNyomtatClick);
            // 
            // btnExport
            // 
            this.btnExport.Location = new Point(847, 114);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(105, 40);
            this.btnExport.TabIndex = 157;
            this.btnExport.Text = "Lista exportálása";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.BtnExportClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(130, 138);
            this.label2.Name = "label2";
            this.label2.Size = new Size(18, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "-ig";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(130, 117);
            this.label1.Name = "label1";
            this.label1.Size = new Size(21, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "-tól";
            // 
            // btnKereses
            // 
            this.btnKereses.BackColor = Color.DarkSeaGreen;
            this.btnKereses.Location = new Point(513, 112);
            this.btnKereses.Name = "btnKereses";
            this.btnKereses.Size = new Size(91, 44);
            this.btnKereses.TabIndex = 3;
            this.btnKereses.Text = "Keresés";
            this.btnKereses.UseVisualStyleBackColor = false;
            this.btnKereses.Click += new EventHandler(this.BtnKeresesClick);
            // 
            // cbFelhasznalok
            // 
            this.cbFelhasznalok.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFelhasznalok.FormattingEnabled = true;
            this.cbFelhasznalok.Location = new Point(168, 133);
            this.cbFelhasznalok.Name = "cbFelhasznalok";
            this.cbFelhasznalok.Size = new Size(121, 21);
            this.cbFelhasznalok.TabIndex = 2;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new Point(12, 134);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(112, 20);
            this.dateTimePicker2.TabIndex = 1;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point(12, 113);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(112, 20);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._dgvTetellista);
            this.panel2.Controls.Add(this.dataGridView1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 163);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1252, 193);
            this.panel2.TabIndex = 1;
            // 
            // _dgvTetellista
            // 
            this._dgvTetellista.AllowUserToAddRows = false;
            this._dgvTetellista.AllowUserToDeleteRows = false;
            this._dgvTetellista.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvTetellista.Dock = DockStyle.Fill;
            this._dgvTetellista.Location = new Point(534, 0);
            this._dgvTetellista.Name = "_dgvTetellista";
            this._dgvTetellista.Size = new Size(718, 193);
            this._dgvTetellista.TabIndex = 1;
            this._dgvTetellista.CellMouseClick += new DataGridViewCellMouseEventHandler(this._dgvTetellista_CellMouseClick);
            this._dgvTetellista.CellValidating += new DataGridViewCellValidatingEventHandler(this._dgvTetellista_CellValidating);
            this._dgvTetellista.CellValueChanged += new DataGridViewCellEventHandler(this._dgvTetellista_CellValueChanged);
            this._dgvTetellista.CellValueNeeded += new DataGridViewCellValueEventHandler(this._dgvTetellista_CellValueNeeded);
            this._dgvTetellista.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this._dgvTetellista_DataBindingComplete);
            this._dgvTetellista.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this._dgvTetellista_RowPrePaint);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Left;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(534, 193);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            this.dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.dataGridView1.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dataGridView1_RowPrePaint);
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // termekekKereseseGp1
            // 
            this.termekekKereseseGp1.Dock = DockStyle.Top;
            this.termekekKereseseGp1.Location = new Point(0, 0);
            this.termekekKereseseGp1.Name = "termekekKereseseGp1";
            this.termekekKereseseGp1.Size = new Size(1252, 110);
            this.termekekKereseseGp1.TabIndex = 159;
            // 
            // RaktarkoziMozgatas
            // 
            this.AcceptButton = this.btnKereses;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1252, 356);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "RaktarkoziMozgatas";
            this.Text = "Raktarközi mozgás kilistázása";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this._dgvTetellista)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
