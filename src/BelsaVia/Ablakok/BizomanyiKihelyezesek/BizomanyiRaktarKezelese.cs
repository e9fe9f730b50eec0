/*
 * Lets the user split each product held in a consignment warehouse between invoicing and
 * returning, then books the returns and hands the rest to an invoice window. The constructor loads
 * the warehouse's products into a binding list. dgwInit binds that list to a virtual-mode grid
 * whose added columns read from and write to each BizomanyiTermek through the CellValueNeeded and
 * CellValuePushed handlers. Every pushed cell value repaints its row and recomputes the total
 * label by summing the computed line-value cells. The Enter-triggered search only hides rows, so
 * bulk invoicing, the total and the final step still cover every product. The final button walks
 * all rows once to build a transfer and a list of invoice items, books and prints a non-empty
 * transfer, opens the invoice window with the current partner and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Ablakok.BizomanyiKihelyezesek.BIZK_UJ;
using BelsaVia.Ablakok.ujSzamla.BizomanyiRaktarak;
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.BizomanyiKihelyezesek
{

    /// <summary>
    /// Settles a consignment warehouse's stock. Per product the user sets how much to invoice and
    /// how much to return. Returns are booked as one transfer into the warehouse picked in
    /// cbRaktarak. The invoice window receives only the invoiced quantities.
    /// </summary>
    class BizomanyiRaktarKezelese : Form
    {
        private List<BizomanyiKihelyezes> _lstBizomanyiKihelyezes,_atatandoBizKih=new List<BizomanyiKihelyezes>();


        /// <summary>
        /// Each value is both a grid column name and a case label in the two cell handlers. dgwInit
        /// also sets the widths of these columns through literal strings. The name indexer returns
        /// null for an unknown name, so changing a value here without changing those literals makes
        /// the width assignment throw.
        /// </summary>
        private const string kBizbanMarad = "bizbanMarad";
        private const string kSzamlaz = "szamlaz";//fogyott
        private const string kRaktarbaRak = "raktarbaRak";//Raktárba raktuk vissza



        private readonly Dictionary<string, Dictionary<Termek, double>> _kezelesek = new Dictionary<string, Dictionary<Termek, double>>();
        private readonly Dictionary<Termek, double> _bizomanyibanMarad = new Dictionary<Termek, double>();
        private readonly Dictionary<Termek, double> _raktarbaVisszahelyez = new Dictionary<Termek, double>();
        private readonly Dictionary<Termek, double> _szamlaz = new Dictionary<Termek, double>();
        private readonly Dictionary<Termek,double> _bruttoErtek = new Dictionary<Termek, double>();

        private readonly Dictionary<Termek, List<SzamlaTetel>> _dgwSzamlateteleEredetiSzamlatetelek = new Dictionary<Termek, List<SzamlaTetel>>();
        private readonly Dictionary<Termek, double> _kezelendoKeszlet = new Dictionary<Termek, double>();
        /// <summary>
        /// The consignment warehouse given to the constructor. It is the source of the transfer,
        /// the warehouse whose stock the quantity and stock-value columns show, and the warehouse
        /// passed to the invoice window. Changing the partner never changes it.
        /// </summary>
        private readonly Raktar _raktar;
        /// <summary>
        /// Grid data source, with one BizomanyiTermek per row. Virtual cells hold no values of
        /// their own, so the typed quantities and price live on these objects. Each handler casts
        /// DataBoundItem back to reach them.
        /// </summary>
        private BindingList<BizomanyiTermek> _lstTermekek = new BindingList<BizomanyiTermek>();
        /// <summary>
        /// Starts as the warehouse's consignment partner and can be replaced through the partner
        /// label. It selects the price category for the stock-value column and is the partner
        /// handed to the invoice window.
        /// </summary>
        private Partner _partner;

        private IContainer components;
        private Button btnErvenyesit;
        private Label label1;
        private Panel panel1;
        private Panel panel2;
        private DataGridView dgwTetelek;
        private Label lblSzamlaVegosszege;
        private Label label2;
        private Label lblRaktar;
        private Button btnMindentKiszamlaz;
        private Label label4;
        private Label _lblPartner;
        private Panel panel3;
        private Label label3;
        private TextBox textBox1;
        private Label label5;
        public ComboBox cbRaktarak;
        private CheckBox cbxBlokknyomtato;
        private Label label6;
        private NumericUpDown _peldany;

        public BizomanyiRaktarKezelese(Raktar r)
        {
            InitializeComponent();
            _raktar = r;
            _lstBizomanyiKihelyezes=new List<BizomanyiKihelyezes>();

            btnErvenyesit.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;

            // The list must be filled before dgwInit binds it to the grid.
            _lstTermekek=new BindingList<BizomanyiTermek>(Adattar.getBizomanyiRaktarTermekek(r));

            _partner = r.BizomanyiPartner;
            _lblPartner.Text = r.BizomanyiPartner.Partnernev;
            lblRaktar.Text = r.Nev;
            cbRaktarak.DataSource = new BindingSource(Adattar.GetRaktarak(true, false), null);

            // FindString matches the start of each item's text, ignoring case, so the first
            // warehouse whose text begins with the current warehouse's text is chosen. With no
            // match the index is -1 and nothing is selected.
            cbRaktarak.SelectedIndex=cbRaktarak.FindString(MainWindow.CurrentApp.Raktar.ToString());

            // The checkbox only picks the printer type for the transfer slips, and the user can
            // still change it before pressing the button.
            cbxBlokknyomtato.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtatasa == NyomtatasTipus.BlokkNyomtatas;

            // dgwInit pushes initial cell values through the handlers, so it runs last, after the
            // partner, the warehouse and the product list are in place.
            dgwInit();

        }

        private void btnMindentKiszamlaz_Click(object sender, EventArgs e)
        {
            // The label starts as "0", so the confirmation is skipped until something has been
            // priced for invoicing.
            if (lblSzamlaVegosszege.Text!="0" && !MainWindow.Biztosan("Minden kihelyezett termék kiszámlázásra kerül. Biztosan folytatja a műveletet?"))
                return;

            // Hidden rows are still in Rows, so rows filtered out by the search are invoiced too.
            foreach (DataGridViewRow row in dgwTetelek.Rows)
            {
                var tetel = (BizomanyiTermek) row.DataBoundItem;
                // Adds what is still in consignment to what is already marked for invoicing. With
                // 4 left and 1 marked, 5 ends up marked.
                tetel.KiszamlazasraKerul += tetel.BizomanyibanMarad; 
            }

            // Virtual cells keep no value, so repainting makes the grid ask CellValueNeeded again
            // for the new quantities.
            dgwTetelek.Invalidate();
            lblSzamlaVegosszege.Text = SzamlazandokatOsszesit();
        }
        /// <summary>
        /// Builds the columns and attaches the handlers. It runs once, from the constructor. A
        /// second call would throw on the duplicate keys added to _kezelesek.
        /// </summary>
        private void dgwInit()
        {
            const string formatum = "n0";
            dgwTetelek.AutoGenerateColumns = false;
            // Virtual mode combined with a DataSource. The bound columns are hidden below, and the
            // added columns get their values from CellValueNeeded. Edits go back to the
            // BizomanyiTermek through CellValuePushed.
            dgwTetelek.VirtualMode = true;
            // Binding the list creates one row per product, and each row carries its
            // BizomanyiTermek as DataBoundItem.
            dgwTetelek.DataSource = _lstTermekek;

            foreach (DataGridViewColumn column in dgwTetelek.Columns)
            {
                column.ReadOnly = true;
                column.Visible = false;
            }



            dgwTetelek.Columns.Add("BruttoSzerkesztheto", "Bruttó");
            dgwTetelek.Columns["BruttoSzerkesztheto"].ValueType = typeof(string);
            dgwTetelek.Columns["BruttoSzerkesztheto"].ReadOnly = false;
            dgwTetelek.Columns["BruttoSzerkesztheto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgwTetelek.Columns["BruttoSzerkesztheto"].DefaultCellStyle.Format = formatum;


            // Read-only stock value at the partner's price category, computed in CellValueNeeded.
            dgwTetelek.Columns.Add("BruttoErtekOsszesenSzamolt", "Bruttó összes");
            dgwTetelek.Columns["BruttoErtekOsszesenSzamolt"].ReadOnly = true;
            dgwTetelek.Columns["BruttoErtekOsszesenSzamolt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgwTetelek.Columns["BruttoErtekOsszesenSzamolt"].DefaultCellStyle.Format = formatum;

            // These column names are also the case labels in both cell handlers. Renaming a column
            // means renaming its case too, or the cell shows nothing and edits are dropped.
            dgwTetelek.Columns.Add(kBizbanMarad, "Bizományiban marad");
            dgwTetelek.Columns[kBizbanMarad].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgwTetelek.Columns.Add(kSzamlaz, "Kiszámlázásra kerül");
            dgwTetelek.Columns[kSzamlaz].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgwTetelek.Columns.Add(kRaktarbaRak, "Raktárba visszarak");
            dgwTetelek.Columns[kRaktarbaRak].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;



            // Display columns whose values come only from CellValueNeeded.
            dgwTetelek.Columns.Add("cikkszam", "Cikkszám");
            dgwTetelek.Columns.Add("megnevezes", "Megnevezés");
            dgwTetelek.Columns["megnevezes"].Width = 270;
            dgwTetelek.Columns.Add("mennyiseg", "Mennyiség");
            dgwTetelek.Columns["mennyiseg"].Width = 70;
            dgwTetelek.Columns["mennyiseg"].Visible = true;
            dgwTetelek.Columns["mennyiseg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Invoice line value, which is price times invoiced quantity. The total label sums
            // this column over all rows.
            dgwTetelek.Columns.Add("BruttoErtek", "Bruttó Érték");
            dgwTetelek.Columns["BruttoErtek"].Width = 80;
            dgwTetelek.Columns["BruttoErtek"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgwTetelek.Columns["BruttoErtek"].DefaultCellStyle.Format = formatum;


            dgwTetelek.Columns["bizbanMarad"].Width = 80;
            dgwTetelek.Columns["szamlaz"].Width = 80;
            dgwTetelek.Columns["raktarbaRak"].Width = 80;

            // Only these six columns are placed explicitly. The rest follow in the order they were
            // added.
            int i = 0;

            dgwTetelek.Columns["cikkszam"].DisplayIndex = i++;
            dgwTetelek.Columns["megnevezes"].DisplayIndex = i++;
            dgwTetelek.Columns["BruttoSzerkesztheto"].DisplayIndex = i++;
            dgwTetelek.Columns["BruttoErtekOsszesenSzamolt"].DisplayIndex = i++;
            dgwTetelek.Columns["mennyiseg"].DisplayIndex = i++;
            dgwTetelek.Columns[kSzamlaz].DisplayIndex = i++;

            // A double ValueType makes the grid parse typed text before pushing it. Text that does
            // not parse raises DataError instead of CellValuePushed.
            dgwTetelek.Columns[kBizbanMarad].ValueType = typeof(double);
            // This replaces the string type set above. CellValuePushed casts e.Value to double, so
            // this column must stay double.
            dgwTetelek.Columns["BruttoSzerkesztheto"].ValueType = typeof(double);
            dgwTetelek.Columns[kSzamlaz].ValueType = typeof(double);
            dgwTetelek.Columns[kRaktarbaRak].ValueType = typeof(double);

            // The larger bold font sets the price and quantity columns apart from the display
            // columns.
            dgwTetelek.Columns["BruttoSzerkesztheto"].DefaultCellStyle.Font = new Font("arial", 12, FontStyle.Bold);
            dgwTetelek.Columns[kBizbanMarad].DefaultCellStyle.Font = new Font("arial", 12, FontStyle.Bold);
            dgwTetelek.Columns[kSzamlaz].DefaultCellStyle.Font = new Font("arial", 12, FontStyle.Bold);
            dgwTetelek.Columns[kRaktarbaRak].DefaultCellStyle.Font = new Font("arial", 12, FontStyle.Bold);

            _kezelesek.Add(kBizbanMarad, _bizomanyibanMarad);
            _kezelesek.Add(kSzamlaz, _szamlaz);
            _kezelesek.Add(kRaktarbaRak, _raktarbaVisszahelyez);

            // The handlers are attached only after every column exists, so no handler runs against
            // a column that has not been added yet.
            dgwTetelek.DataError += new DataGridViewDataErrorEventHandler(dgwTetelek_DataError);
            dgwTetelek.CellValueNeeded += new DataGridViewCellValueEventHandler(DGWTetelekCellValueNeeded);
            dgwTetelek.CellValuePushed += new DataGridViewCellValueEventHandler(dgwTetelek_CellValuePushed);

            // In virtual mode these assignments raise CellValuePushed, so they must stay after the
            // handlers are attached.
            foreach (DataGridViewRow dr in dgwTetelek.Rows)
            {
                dr.Cells[kBizbanMarad].Value = dr.Cells["mennyiseg"].Value;
                dr.Cells["BruttoSzerkesztheto"].Value = dr.Cells["BruttoErtek"].Value;
            }


        }

        void dgwTetelek_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // This runs for every edited virtual cell. Only the editable-price, invoice and return
            // columns are stored; other columns fall through the switch.
            var tetel = (BizomanyiTermek) dgwTetelek.Rows[e.RowIndex].DataBoundItem;
            try
            {
                switch (dgwTetelek.Columns[e.ColumnIndex].Name)
                {
                    case "BruttoSzerkesztheto":
                        // The column's double ValueType makes the grid parse the typed text first.
                        // Anything that isn't a boxed double makes the cast throw. The message is
                        // shown, and the row is still repainted and the total recomputed.
                        tetel.NyilvantartottAr = (double)e.Value;
                        break;
                    case kSzamlaz:
                        tetel.KiszamlazasraKerul = (double)e.Value;
                        break;
                    case kRaktarbaRak:
                        tetel.RaktarbaVisszarak = (double)e.Value;
                        break;
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba az érték rögzítése során: " + ex.Message);
            }



            // Repainting the row makes the grid read BruttoErtek again, so the line value follows
            // the new price or quantity.
            dgwTetelek.InvalidateRow(e.RowIndex);
            lblSzamlaVegosszege.Text = SzamlazandokatOsszesit();
        }

        /// <summary>
        /// Sums unit price times invoiced quantity over every row, hidden ones included, so the
        /// search filter never changes the total. For example, 1 200 × 3 plus 500 × 2 gives 4 600.
        /// </summary>
        private string SzamlazandokatOsszesit()
        {
            double brutto = 0;
            foreach (DataGridViewRow dr in dgwTetelek.Rows)
            {
                // Reading Value on a virtual cell raises CellValueNeeded, so each addend is
                // computed fresh from the current price and invoiced quantity.
                brutto += Convert.ToDouble(dr.Cells["BruttoErtek"].Value);
            }

            // The format string comes from the money settings, using the forint's number of
            // decimal places.
            return string.Format(FormazasiBeallitasok.GetPenzformat(Penznem.Forint.Tizedesjegy), brutto);
        }

        /// <summary>
        /// Serves every added cell on demand. Nothing is cached, so each repaint reflects the
        /// current BizomanyiTermek state and the current _partner.
        /// </summary>
        private void DGWTetelekCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var tetel = (BizomanyiTermek)dgwTetelek.Rows[e.RowIndex].DataBoundItem;

            string colName = dgwTetelek.Columns[e.ColumnIndex].Name;
            switch (colName)
            {
                case "cikkszam":
                    e.Value = ((BizomanyiTermek)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Cikkszam;
                    break;
                case "mennyiseg":
                    // Stock is always read for the consignment warehouse passed to the
                    // constructor, not the target warehouse in the combo box.
                    e.Value = ((BizomanyiTermek)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Keszletek[_raktar];
                    break;
                case kBizbanMarad:
                    e.Value = tetel.BizomanyibanMarad;
                    break;
                case kSzamlaz:
                    e.Value = tetel.KiszamlazasraKerul;
                    break;
                case kRaktarbaRak:
                    e.Value = tetel.RaktarbaVisszarak;
                    break;
                case "megnevezes":
                    e.Value = ((Termek)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Megnevezes;
                    break;
                case "BruttoSzerkesztheto":
                    e.Value = tetel.NyilvantartottAr;
                    break;
                case "BruttoErtek":
                    // This reads the editable price cell, which is itself served by this handler
                    // from NyilvantartottAr. Price 1 200 and 3 to invoice give 3 600.
                    e.Value = (double) dgwTetelek.Rows[e.RowIndex].Cells["BruttoSzerkesztheto"].Value * tetel.KiszamlazasraKerul;
                    break;
                case "BruttoErtekOsszesenSzamolt":
                    // Stock value at the partner's price category, with category 0 when there is
                    // no partner. Price 500 with 4 in stock gives 2 000.
                    e.Value = tetel.getFelhasznaloArBrutto(_partner == null ? 0 : _partner.Arkategoria) * tetel.Keszletek[_raktar];
                    break;
            }
        }

        /// <summary>
        /// Having a handler stops the grid's own error dialog, so unparsable entries are rejected
        /// without a message.
        /// </summary>
        private void dgwTetelek_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    
 
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
 
        /// <summary>
        /// Filters only on Enter. The match is a case-insensitive substring of name, article code,
        /// factory code or barcode. An empty search shows every row.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;

            // Both the search text and the fields are uppercased with the current culture, which
            // makes the substring test case-insensitive.
            string kereses = textBox1.Text.ToUpper();
            foreach (DataGridViewRow rw in dgwTetelek.Rows)
            {
                var t = (BizomanyiTermek)rw.DataBoundItem;
                if(!t.Megnevezes.ToUpper().Contains(kereses) && !t.Cikkszam.ToUpper().Contains(kereses) && !t.GyariKod.ToUpper().Contains(kereses) && !t.Vonalkod.ToUpper().Contains(kereses))
                {
                    // The grid refuses to hide the row at the binding's current position.
                    // Suspending the CurrencyManager around the change avoids that.
                    CurrencyManager cm = (CurrencyManager)BindingContext[dgwTetelek.DataSource];
                    cm.SuspendBinding();
                    rw.Visible = false;
                    cm.ResumeBinding();
                }
                else
                {
                    // Matching rows are shown again, so each Enter applies a fresh filter instead
                    // of narrowing the previous one.
                    rw.Visible = true;
                }
            }
        }

       

      
        /// <summary>
        /// Changes only the invoicing partner and its price category. The consignment warehouse and
        /// its stock stay the same.
        /// </summary>
        private void _lblPartner_Click(object sender, EventArgs e)
        {
            var f = new Partnerek.partnerekKeresese("szamlakimutatas");

            f.ShowDialog();
            // Cancelling the dialog leaves the current partner unchanged.
            if (f.DialogResult != DialogResult.OK) return;
            if (f.getSelectedPartner() == null)
            {
                MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                return;
            }
            _partner = f.getSelectedPartner();



            // Nothing here invalidates the grid. The stock-value column picks up the new price
            // category as its cells are next repainted.
            _lblPartner.Text = _partner.Partnernev;
        }

        /// <summary>
        /// The transfer goes from the consignment warehouse to the warehouse selected in the combo
        /// box.
        /// </summary>
        private void btnErvenyesit_Click(object sender, EventArgs e)
        {
            // The transfer is dated when the button is pressed. Its items are added in the loop
            // below, one per row with a positive return amount.
            var mozgatas = new RaktarkoziMozgatas(MainWindow.CurrentApp.User, _raktar, (Raktar) cbRaktarak.SelectedItem, DateTime.Now);

            var SzamlaTetelek = new List<SzamlaTetel>();
            try
            {
                foreach (DataGridViewRow dr in dgwTetelek.Rows)
                {
                    var tetel = (BizomanyiTermek) dr.DataBoundItem;

                    
                    // One row can feed both the transfer and the invoice. Zero or negative amounts
                    // are left out of each.
                    if (tetel.RaktarbaVisszarak > 0)
                    {
                        mozgatas.addTetel(new RaktarkoziMozgatasTetel(tetel, tetel.RaktarbaVisszarak, ""));
                    }
                    if (tetel.KiszamlazasraKerul <= 0) continue;

                    SzamlaTetelek.Add(new SzamlaTetel(tetel, tetel.KiszamlazasraKerul));
                }
                // An empty transfer is never booked or printed. With nothing to return, only the
                // invoice step runs.
                if (mozgatas.Tetelszam > 0)
                {
                    int newBlokkszam = Adattar.mozgatRaktarakKozott(mozgatas, true, true);
                    // The booked number is stored before printing so the slips carry it.
                    mozgatas.Azon = newBlokkszam;
                    // Prints as many copies as the counter shows; 0 prints none.
                    for (var i = 0; i < _peldany.Value; i++)
                    {
                        Nyomtatas.MozgatasRaktarakKozottNyomtatasa.atmozgatastNyomtat(mozgatas,cbxBlokknyomtato.Checked ? NyomtatasTipus.BlokkNyomtatas : NyomtatasTipus.LezerNyomtatas);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed transfer only shows a message. The invoice window still opens and the
                // form still closes.
                MainWindow.HibaUzenet("A raktárba visszahelyezés közben hiba lépett fel: " + ex.Message);
            }

            try
            {
                // With nothing marked for invoicing, no window opens and the form simply closes.
                if (SzamlaTetelek.Count > 0)
                {
                    // The invoice window receives the chosen partner, the consignment warehouse
                    // and the collected items. The form closes whether or not this succeeds.
                    MainWindow.CurrentApp.MDIShow(typeof (BizoUjSzamlaSzamla),
                        new object[] {_partner, _raktar, SzamlaTetelek});
                }
            }
            catch (Exception ex)  
            {
                MainWindow.HibaUzenet("A számla készítése közben hiba lépett fel: " + ex.Message);
              
            }

            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the button, partner label and search box
        /// events. The copy counter starts at 1 and the total label at "0", the value
        /// btnMindentKiszamlaz_Click compares against.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle fejlecStilus = new DataGridViewCellStyle();
            DataGridViewCellStyle cellaStilus = new DataGridViewCellStyle();
            this.btnErvenyesit = new Button();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.cbxBlokknyomtato = new CheckBox();
            this.label6 = new Label();
            this._peldany = new NumericUpDown();
            this.label5 = new Label();
            this.btnMindentKiszamlaz = new Button();
            this.cbRaktarak = new ComboBox();
            this._lblPartner = new Label();
            this.lblRaktar = new Label();
            this.lblSzamlaVegosszege = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.panel2 = new Panel();
            this.dgwTetelek = new DataGridView();
            this.panel3 = new Panel();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this._peldany)).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dgwTetelek)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnErvenyesit
            // 
            this.btnErvenyesit.Location = new Point(791, 13);
            this.btnErvenyesit.Name = "btnErvenyesit";
            this.btnErvenyesit.Size = new Size(92, 50);
            this.btnErvenyesit.TabIndex = 3;
            this.btnErvenyesit.Text = "Tovább";
            this.btnErvenyesit.UseVisualStyleBackColor = true;
            this.btnErvenyesit.Click += new EventHandler(this.btnErvenyesit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(69, 34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(39, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Raktár";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbxBlokknyomtato);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this._peldany);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnMindentKiszamlaz);
            this.panel1.Controls.Add(this.cbRaktarak);
            this.panel1.Controls.Add(this._lblPartner);
            this.panel1.Controls.Add(this.lblRaktar);
            this.panel1.Controls.Add(this.lblSzamlaVegosszege);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnErvenyesit);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 578);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1248, 77);
            this.panel1.TabIndex = 4;
            // 
            // cbxBlokknyomtato
            // 
            this.cbxBlokknyomtato.AutoSize = true;
            this.cbxBlokknyomtato.Location = new Point(523, 43);
            this.cbxBlokknyomtato.Name = "cbxBlokknyomtato";
            this.cbxBlokknyomtato.Size = new Size(150, 17);
            this.cbxBlokknyomtato.TabIndex = 172;
            this.cbxBlokknyomtato.Text = "Blokknyomtató használata";
            this.cbxBlokknyomtato.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(569, 20);
            this.label6.Name = "label6";
            this.label6.Size = new Size(194, 13);
            this.label6.TabIndex = 171;
            this.label6.Text = "példány nyomtatása a visszahelyezésről";
            // 
            // _peldany
            // 
            this._peldany.Location = new Point(523, 17);
            this._peldany.Name = "_peldany";
            this._peldany.Size = new Size(43, 20);
            this._peldany.TabIndex = 170;
            this._peldany.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 55);
            this.label5.Name = "label5";
            this.label5.Size = new Size(95, 13);
            this.label5.TabIndex = 169;
            this.label5.Text = "Visszahelyezés ide";
            // 
            // btnMindentKiszamlaz
            // 
            this.btnMindentKiszamlaz.Location = new Point(397, 13);
            this.btnMindentKiszamlaz.Name = "btnMindentKiszamlaz";
            this.btnMindentKiszamlaz.Size = new Size(108, 50);
            this.btnMindentKiszamlaz.TabIndex = 9;
            this.btnMindentKiszamlaz.Text = "Mindent kiszámláz";
            this.btnMindentKiszamlaz.UseVisualStyleBackColor = true;
            this.btnMindentKiszamlaz.Click += new EventHandler(this.btnMindentKiszamlaz_Click);
            // 
            // cbRaktarak
            // 
            this.cbRaktarak.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRaktarak.FormattingEnabled = true;
            this.cbRaktarak.Location = new Point(114, 51);
            this.cbRaktarak.Name = "cbRaktarak";
            this.cbRaktarak.Size = new Size(142, 21);
            this.cbRaktarak.TabIndex = 168;
            // 
            // _lblPartner
            // 
            this._lblPartner.AutoSize = true;
            this._lblPartner.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this._lblPartner.Location = new Point(113, 12);
            this._lblPartner.Name = "_lblPartner";
            this._lblPartner.Size = new Size(80, 13);
            this._lblPartner.TabIndex = 8;
            this._lblPartner.Text = "Partner neve";
            this._lblPartner.Click += new EventHandler(this._lblPartner_Click);
            // 
            // lblRaktar
            // 
            this.lblRaktar.AutoSize = true;
            this.lblRaktar.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblRaktar.Location = new Point(113, 33);
            this.lblRaktar.Name = "lblRaktar";
            this.lblRaktar.Size = new Size(54, 13);
            this.lblRaktar.TabIndex = 8;
            this.lblRaktar.Text = "Főraktár";
            // 
            // lblSzamlaVegosszege
            // 
            this.lblSzamlaVegosszege.AutoSize = true;
            this.lblSzamlaVegosszege.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblSzamlaVegosszege.Location = new Point(889, 35);
            this.lblSzamlaVegosszege.Name = "lblSzamlaVegosszege";
            this.lblSzamlaVegosszege.Size = new Size(25, 25);
            this.lblSzamlaVegosszege.TabIndex = 6;
            this.lblSzamlaVegosszege.Text = "0";
            this.lblSzamlaVegosszege.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(890, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(104, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Számla végösszege:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(69, 12);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Partner";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgwTetelek);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1248, 578);
            this.panel2.TabIndex = 5;
            // 
            // dgwTetelek
            // 
            this.dgwTetelek.AllowUserToAddRows = false;
            this.dgwTetelek.AllowUserToDeleteRows = false;
            this.dgwTetelek.AllowUserToOrderColumns = true;
            fejlecStilus.Alignment = DataGridViewContentAlignment.MiddleLeft;
            fejlecStilus.BackColor = SystemColors.Control;
            fejlecStilus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            fejlecStilus.ForeColor = SystemColors.WindowText;
            fejlecStilus.SelectionBackColor = SystemColors.Highlight;
            fejlecStilus.SelectionForeColor = SystemColors.HighlightText;
            fejlecStilus.WrapMode = DataGridViewTriState.True;
            this.dgwTetelek.ColumnHeadersDefaultCellStyle = fejlecStilus;
            this.dgwTetelek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellaStilus.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellaStilus.BackColor = SystemColors.Window;
            cellaStilus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            cellaStilus.ForeColor = SystemColors.ControlText;
            cellaStilus.SelectionBackColor = SystemColors.Highlight;
            cellaStilus.SelectionForeColor = SystemColors.HighlightText;
            cellaStilus.WrapMode = DataGridViewTriState.False;
            this.dgwTetelek.DefaultCellStyle = cellaStilus;
            this.dgwTetelek.Dock = DockStyle.Fill;
            this.dgwTetelek.Location = new Point(0, 57);
            this.dgwTetelek.Name = "dgwTetelek";
            this.dgwTetelek.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgwTetelek.Size = new Size(1248, 521);
            this.dgwTetelek.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.textBox1);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1248, 57);
            this.panel3.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(40, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Kereső";
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.textBox1.Location = new Point(5, 26);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(293, 26);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // BizomanyiRaktarKezelese
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1248, 655);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "BizomanyiRaktarKezelese";
            this.Text = "Bizományi tételek kezelése";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this._peldany)).EndInit();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgwTetelek)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
