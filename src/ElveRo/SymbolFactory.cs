/*
 * Shows per-product sales statistics for a date range in a read-only grid, filtered by product
 * search fields, customer group, item type, one customer, warehouse, lock period and a
 * per-customer breakdown flag. The constructor fills the lock, group, item-type and warehouse
 * combos. The search button then builds a TermekSzuro from the embedded product search control and
 * passes it, with the combo selections and VevoPartner, to Adattar.GetTermekEladasiStatisztikaja,
 * binding the result to dgBrw. The partner buttons set or clear VevoPartner, which the search
 * reads. The chart buttons read selected grid rows into label/value pairs for
 * PartitionService.EditForm, and export hands the grid to MainWindow.ChangeDatabase.
 * SzuroLetrehozasa, TetelHozzaadasa and KivalasztottRaktar build an invoice filter and add
 * per-product totals into termekStatok.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.DBCore;
using BelsaVia.Szamlak;
using BelsaVia.Controls;
namespace ElveRo
{
    internal class SymbolFactory : Form
    {
        /// <summary>
        /// Loaded once in the constructor. Its Nev strings are the exact objects placed into
        /// cbWarehouses, which KivalasztottRaktar relies on.
        /// </summary>
        private readonly List<Raktar> raktarak;
        /// <summary>
        /// Null means no customer filter and is sent to the query as 0. Only the partner dialog
        /// sets it, and only the clear button resets it.
        /// </summary>
        Partner VevoPartner;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker dtpdatFrom;
        private System.Windows.Forms.DateTimePicker dtpdatTo;
        private System.Windows.Forms.Label lblDatTol;
        private System.Windows.Forms.Label lblDatIg;
        private System.Windows.Forms.Panel mainInfo;
        private System.Windows.Forms.Panel resultsInfo;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.ComboBox cbWarehouses;
        private System.Windows.Forms.Button btnKeresZar;
        private System.Windows.Forms.Button eSelectAll;
        private System.Windows.Forms.Button btnKivalasztasaPartner;
        private System.Windows.Forms.Button btnSzurkmentesseg;
        private System.Windows.Forms.TextBox txbVevoPartner;
        private System.Windows.Forms.CheckBox ckbRészletezésVevőnként;
        private System.Windows.Forms.ComboBox cbVevoCsop;
        private System.Windows.Forms.Label lblTipus;
        private BelsaVia.Controls.TermekekKereseseGp tkTermKeres;
        private System.Windows.Forms.Button nQuantity;
        private System.Windows.Forms.Button nValue;
        private System.Windows.Forms.Button eExport;
        private System.Windows.Forms.DataGridView dgBrw;
        private System.Windows.Forms.ComboBox cbStatusType;
        private System.Windows.Forms.Label lblRaktár2;
        private System.Windows.Forms.ComboBox cbZárolás;
        private System.Windows.Forms.Label lblZárolás;
        private readonly BindingList<MethodDesigner> statLista = new BindingList<MethodDesigner>();
        private List<Termek> termekek = new List<Termek>();
        /// <summary>
        /// Totals per product, keyed by Termek. The search replaces the whole dictionary, and
        /// TetelHozzaadasa creates or extends entries in it.
        /// </summary>
        private Dictionary<Termek, MethodDesigner> termekStatok = new Dictionary<Termek, MethodDesigner>();
        public SymbolFactory()
        {
            // Must run first, because every control field stays null until InitializeComponent
            // creates it.
            InitializeComponent();
            List<Zaras> fogadottZarolasok = Maintenance.GetZarasok2();
            // Zaras.Default is placed at index 0 as the unfiltered choice, so the combo never
            // opens with a real lock period selected.
            fogadottZarolasok.Insert(0, Zaras.Default);
            // Once bound, the selected item is one of these Zaras objects, with Zaras.Default
            // first. The search casts it and passes it unchanged, including Default.
            cbZárolás.DataSource = fogadottZarolasok;
            // The range starts on the first day of the current month. The end picker keeps its own
            // default value.
            dtpdatFrom.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // The embedded control's own search button is hidden, so searching goes only through
            // btnKeresZar.
            tkTermKeres.btnKeres.Visible = false;
            ComboboxokFeltoltese();
            // raktarak must be loaded before cbWarehouses is filled, because KivalasztottRaktar
            // matches against these same instances.
            raktarak = Adattar.esc(false);
            // Index 0 is a placeholder for all warehouses. The search sends 0 for it, and
            // KivalasztottRaktar returns null for it.
            cbWarehouses.Items.Add("raktárak");
            foreach (Raktar s in raktarak)
                cbWarehouses.Items.Add(s.Nev);
            cbWarehouses.SelectedIndex = 0;
            // These checkboxes of the product search control are hidden because btnKeres_Click
            // never copies them into the TermekSzuro.
            tkTermKeres.ckbMaximum.Visible = false;
            tkTermKeres.ckbMinimum.Visible = false;
            tkTermKeres.ckbCsakSzett.Visible = false;
            tkTermKeres.ckbCsakKeszleten.Visible = false;
            tkTermKeres.ckbAkcios.Visible = false;
            // Puts the caret in the free-text product field when the form opens.
            tkTermKeres.txbSzabadSzavasKereso.Select();
        }
        /// <summary>
        /// Each combo gets "Mindegy" at index 0, and both start on it.
        /// </summary>
        private void ComboboxokFeltoltese()
        {
            // A 0. indexre a szűrés nélküli érték kerül.
            cbVevoCsop.Items.Add("Mindegy");
            // Adatbázisból betöltjük a partnerek csoportjait.
            foreach (PartnerCsoport d in Adattar.eql())
                cbVevoCsop.Items.Add(d);
            cbStatusType.Items.Add("Mindegy");
            // The item types are appended after "Mindegy", which is why the search subtracts one
            // from the index.
            ActivityEventArgs.ChangeDatabase(this.cbStatusType.Items);
            cbStatusType.SelectedIndex = 0;
            cbVevoCsop.SelectedIndex = 0;
        }
        /// <summary>
        /// Runs the statistics query with the current filter values and binds the result to the
        /// grid. Any exception closes the form and reports the message.
        /// </summary>
        private void btnKeres_Click(object sender, EventArgs e)
        {
            // Read before the try block. Because the combo is bound to Zaras objects, the cast
            // yields Default when no lock period is chosen.
            Zaras zaras = (Zaras)cbZárolás.SelectedItem;
            try
            {
                // This is paired with FormResolver.QuoteNode below, which runs after the try/catch
                // whether or not the query succeeded.
                FormResolver.ChangeDatabase();
                // The per-product totals are cleared on every search, so previous results never
                // add into the new ones.
                termekStatok = new Dictionary<Termek, MethodDesigner>();
                // Only the text boxes and three checkboxes of the product search control go into
                // the product filter. The product group is passed separately as termCsopId.
                TermekSzuro szuro = new TermekSzuro();
                szuro.Szabadszavas = tkTermKeres.txbSzabadSzavasKereso.Text;
                szuro.Cikkszam = tkTermKeres.txbCikkszam.Text;
                int termCsopId = 0;
                // Index 0 of the product group combo means no group, and the id stays 0.
                if (tkTermKeres.cbTermekcsoport.SelectedIndex > 0)
                {
                    // The group is looked up by its displayed text through Adattar.eul, so the
                    // combo text must match what that lookup expects.
                    var termcsop = Adattar.eul(tkTermKeres.cbTermekcsoport.SelectedItem.ToString());
                    termCsopId = termcsop.Azonosito;
                }


                szuro.GyariKod = tkTermKeres.txbGyariKod.Text;
                szuro.Szolgaltatas = tkTermKeres.ckbSzolgaltatassal.Checked;
                szuro.Gyartott = tkTermKeres.ckbGyartott.Checked;
                szuro.Rejtett = tkTermKeres.ckbRejtett.Checked;
                // Each filter maps its "no filter" choice to a sentinel: 0 for customer group,
                // customer and warehouse, and -1 for item type. Item type sends the combo index
                // minus one, so the first real type after "Mindegy" is sent as 0. Reordering the
                // cbStatusType items changes which type is queried.
                var eldobostat = Adattar.GetTermekEladasiStatisztikaja(dtpdatFrom.Value, dtpdatTo.Value,
                    termCsopId,
                    //Vevő csoport
                    cbVevoCsop.SelectedItem.ToString() == "Mindegy" ? 0 : ((PartnerCsoport)cbVevoCsop.SelectedItem).Azonosito,
                    //Tételtípus
                    cbStatusType.SelectedIndex > 0 ? cbStatusType.SelectedIndex - 1 : -1,
                    //Vevő partner
                    VevoPartner != null ? VevoPartner.Azonosito : 0,
                    //Raktár
                    cbWarehouses.SelectedIndex > 0 ? Adattar.esf(cbWarehouses.SelectedItem.ToString(), true).Azonosito : 0,
                    //Vevő részletezés
                    ckbRészletezésVevőnként.Checked,
                    //Terméklista
                    szuro,
                    //Zárolás
                    zaras);
                // The grid columns come from the returned data. The chart handlers look up the
                // "Termék", "Tétel nettó ár" and "Mennyiség" columns by name, so those columns
                // must exist there.
                dgBrw.DataSource = eldobostat;
                dgBrw.Update();
                dgBrw.Refresh();
            }
            catch (Exception d)
            {
                // On failure the form closes first and the error message is shown afterwards.
                this.Close();
                MainWindow.eya(d.Message);
            }
            FormResolver.QuoteNode();
        }
        /// <summary>
        /// Összeállítja a számlaszűrőt a megadott partnercsoporttal.
        /// </summary>
        /// <param name='vevo'>A szűréshez használt partnercsoport.</param>
        private SzamlaSzuro SzuroLetrehozasa(PartnerCsoport vevo)
        {
            // Raktar is null when the "raktárak" placeholder is selected, and Vevo is null when no
            // customer was chosen. Both go into the filter as they are.
            SzamlaSzuro s2 = new SzamlaSzuro();
            s2.Raktar = KivalasztottRaktar();
            s2.KeltTol = dtpdatFrom.Value;
            s2.KeltIg = dtpdatTo.Value;
            s2.Vevo = VevoPartner;
            s2.Partnercsoport = vevo;
            s2.Tipusok = new List<Szamlatipus>();
            // Corrections, storno and returns are listed alongside invoices so that reversing
            // documents enter the totals as well.
            s2.Tipusok.Add(Szamlatipus.helyesbitoszamla);
            s2.Tipusok.Add(Szamlatipus.helyesbitosztorno);
            s2.Tipusok.Add(Szamlatipus.szamla);
            s2.Tipusok.Add(Szamlatipus.sztornoszamla);
            s2.Tipusok.Add(Szamlatipus.visszaru);
            s2.Tipusok.Add(Szamlatipus.szamlatomboseladas);
            s2.Tipusok.Add(Szamlatipus.szamlatomboseladasvisszaru);
            s2.Tipusok.Add(Szamlatipus.szamlatomboseladassztorno);
            // Collective invoices are included only when per-customer breakdown is on.
            if (ckbRészletezésVevőnként.Checked)
                s2.Tipusok.Add(Szamlatipus.gyujtoszamla);
            return s2;
        }
        /// <summary>
        /// Adds one invoice line to termekStatok, converting its quantity by bontas. The currency
        /// is handed to MethodDesigner on both the create and the add path.
        /// </summary>
        private void TetelHozzaadasa(SzamlaTetel tétel, int bontas, Penznem currency)
        {
            // Items are keyed by the product, so equality on Termek decides whether two lines
            // merge into one row. The first line creates the entry and later lines are added to
            // it.
            if (!termekStatok.ContainsKey(tétel.Tetel))
            {
                // Quantity is scaled by bontas. For example, 3 units with bontas 12 adds 36. Net
                // and gross totals are taken as they are.
                termekStatok.Add(tétel.Tetel, new MethodDesigner(tétel.Tetel,
                    tétel.Mennyiseg * bontas,
                    tétel.NettoErtekOsszesen,
                    tétel.BruttoErtekOsszesen,
                    currency));
                return;
            }
            else //letezik
            {
                termekStatok[tétel.Tetel].ChangeDatabase(tétel.Mennyiseg * bontas, tétel.NettoErtekOsszesen, tétel.BruttoErtekOsszesen, currency);
            }
        }
        /// <summary>
        /// Returns the warehouse whose name object is the selected combo item, or null. The scan
        /// follows load order and stops at the first match.
        /// </summary>
        private Raktar KivalasztottRaktar()
        {
            foreach (Raktar r in raktarak)
            {
                // This compares references, not text. It matches only because cbWarehouses holds
                // the same string instances read from raktarak.Nev in the constructor. Items added
                // as copies or rebuilt strings would never match and would yield null. Index 0,
                // "raktárak", matches no warehouse, so it also yields null.
                if ((object)r.Nev == cbWarehouses.SelectedItem)
                    return r;
            }
            return null;
        }
        private void eSelectAll_Click(object sender, EventArgs e)
        {
            // With FullRowSelect this selects every row, so a following chart click includes all
            // results.
            dgBrw.SelectAll();
        }
        private void btnKivalasztasaPartner_Click(object sender, EventArgs e)
        {
            // The dialog is modal. Its outcome is checked through ev.DialogResult, and the partner
            // is read with fbf only after OK.
            DialogSerializer ev = new DialogSerializer("Vevő partner kiválasztása");
            DialogResult res = ev.ShowDialog();
            // Only OK is handled. A null partner after OK keeps the previous selection and shows a
            // message.
            if (ev.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                Partner p = ev.fbf();
                if (p == null)
                {
                    MainWindow.eya("Nem sikerült a kiválasztás");

                }
                else
                {
                    // The text box is disabled, so the shown name changes only here and in the
                    // clear handler, and it stays in step with VevoPartner.
                    txbVevoPartner.Text = p.Partnernev;
                    VevoPartner = p;
                }
            }
        }
        private void btnSzurkmentesseg_Click(object sender, EventArgs e)
        {
            // Clearing the partner turns the filter back to 0, meaning every customer.
            VevoPartner = null;
            txbVevoPartner.Text = "";
        }
        private void nValue_Click(object sender, EventArgs e)
        {
            try
            {
                // Pairs are collected in the grid's current row order, not in selection order, so
                // the chart follows any sorting the user applied. With no selected rows an empty
                // list is passed on.
                List<KeyValuePair<object, double>> cellak = new List<KeyValuePair<object, double>>();
                foreach (DataGridViewRow dgvr in dgBrw.Rows)
                {
                    if (dgvr.Selected)
                    {
                        // Cells are read through ToString and double.Parse. A null cell or a value
                        // that does not parse raises an exception, which the catch reports as a
                        // message, and no chart is shown.
                        cellak.Add(new KeyValuePair<object, double>(dgvr.Cells["Termék"].Value.ToString(), double.Parse(dgvr.Cells["Tétel nettó ár"].Value.ToString())));
                    }
                }
                PartitionService.EditForm(cellak, "Termék statisztika - Nettó eladási érték");
            }
            catch (Exception err)
            {

                MainWindow.eya(err.Message);
            }
        }
        private void nQuantity_Click(object sender, EventArgs e)
        {
            try
            {
                List<KeyValuePair<object, double>> cellak = new List<KeyValuePair<object, double>>();
                foreach (DataGridViewRow dgvr in dgBrw.Rows)
                {
                    if (dgvr.Selected)
                    {
                        // Same rules as the value chart, using the "Mennyiség" column.
                        // double.Parse uses the current culture, so the cell text must be
                        // formatted in that culture.
                        cellak.Add(new KeyValuePair<object, double>(dgvr.Cells["Termék"].Value.ToString(), double.Parse(dgvr.Cells["Mennyiség"].Value.ToString())));
                    }
                }
                PartitionService.EditForm(cellak, "Termék statisztika - Mennyiség");
            }
            catch (Exception err)
            {

                MainWindow.eya(err.Message);
            }
        }
        private void eExport_Click(object sender, EventArgs e)
        {
            // Passes the sheet name "TermekStat" and the grid itself, so the export covers
            // whatever the grid currently holds.
            MainWindow.ChangeDatabase("TermekStat", dgBrw);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is disposed only on the disposing path and only if it was created.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout of the two docked panels: the filters on top and the grid filling the
        /// rest. It also attaches the seven button Click handlers, where btnKeresZar runs
        /// btnKeres_Click. The Name strings set here differ from several field names.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbVevoCsop = new System.Windows.Forms.ComboBox();
            this.lblTipus = new System.Windows.Forms.Label();
            this.ckbRészletezésVevőnként = new System.Windows.Forms.CheckBox();
            this.btnSzurkmentesseg = new System.Windows.Forms.Button();
            this.txbVevoPartner = new System.Windows.Forms.TextBox();
            this.btnKivalasztasaPartner = new System.Windows.Forms.Button();
            this.dtpdatFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpdatTo = new System.Windows.Forms.DateTimePicker();
            this.lblDatTol = new System.Windows.Forms.Label();
            this.lblDatIg = new System.Windows.Forms.Label();
            this.mainInfo = new System.Windows.Forms.Panel();
            this.cbStatusType = new System.Windows.Forms.ComboBox();
            this.lblRaktár2 = new System.Windows.Forms.Label();
            this.eExport = new System.Windows.Forms.Button();
            this.nQuantity = new System.Windows.Forms.Button();
            this.nValue = new System.Windows.Forms.Button();
            this.tkTermKeres = new BelsaVia.Controls.TermekekKereseseGp();
            this.eSelectAll = new System.Windows.Forms.Button();
            this.btnKeresZar = new System.Windows.Forms.Button();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.cbWarehouses = new System.Windows.Forms.ComboBox();
            this.resultsInfo = new System.Windows.Forms.Panel();
            this.dgBrw = new System.Windows.Forms.DataGridView();
            this.cbZárolás = new System.Windows.Forms.ComboBox();
            this.lblZárolás = new System.Windows.Forms.Label();
            this.mainInfo.SuspendLayout();
            this.resultsInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBrw)).BeginInit();
            this.SuspendLayout();
            // 
            // cbVevoCsop
            // 
            this.cbVevoCsop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVevoCsop.FormattingEnabled = true;
            this.cbVevoCsop.Location = new System.Drawing.Point(216, 143);
            this.cbVevoCsop.Name = "cbTipus";
            this.cbVevoCsop.Size = new System.Drawing.Size(105, 21);
            this.cbVevoCsop.TabIndex = 112;
            // 
            // lblTipus
            // 
            this.lblTipus.AutoSize = true;
            this.lblTipus.Location = new System.Drawing.Point(140, 149);
            this.lblTipus.Name = "lblTipus";
            this.lblTipus.Size = new System.Drawing.Size(76, 13);
            this.lblTipus.TabIndex = 111;
            this.lblTipus.Text = "Tételtípus:";
            // 
            // ckbRészletezésVevőnként
            // 
            this.ckbRészletezésVevőnként.AutoSize = true;
            this.ckbRészletezésVevőnként.Checked = true;
            this.ckbRészletezésVevőnként.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbRészletezésVevőnként.Location = new System.Drawing.Point(476, 119);
            this.ckbRészletezésVevőnként.Name = "ckbRészletezésVevőnként";
            this.ckbRészletezésVevőnként.Size = new System.Drawing.Size(108, 17);
            this.ckbRészletezésVevőnként.TabIndex = 110;
            this.ckbRészletezésVevőnként.Text = "Részletezés vevőnként";
            this.ckbRészletezésVevőnként.UseVisualStyleBackColor = true;
            // 
            // btnSzurkmentesseg
            // 
            this.btnSzurkmentesseg.Location = new System.Drawing.Point(400, 117);
            this.btnSzurkmentesseg.Name = "btnSzurkmentesseg";
            this.btnSzurkmentesseg.Size = new System.Drawing.Size(40, 21);
            this.btnSzurkmentesseg.TabIndex = 109;
            this.btnSzurkmentesseg.Text = "Töröl";
            this.btnSzurkmentesseg.UseVisualStyleBackColor = true;
            this.btnSzurkmentesseg.Click += new System.EventHandler(this.btnSzurkmentesseg_Click);
            // 
            // txbVevoPartner
            // 
            this.txbVevoPartner.Enabled = false;
            this.txbVevoPartner.Location = new System.Drawing.Point(216, 117);
            this.txbVevoPartner.Name = "txbVevoPartner";
            this.txbVevoPartner.Size = new System.Drawing.Size(178, 20);
            this.txbVevoPartner.TabIndex = 108;
            // 
            // btnKivalasztasaPartner
            // 
            this.btnKivalasztasaPartner.Location = new System.Drawing.Point(143, 116);
            this.btnKivalasztasaPartner.Name = "btnKivalasztasaPartner";
            this.btnKivalasztasaPartner.Size = new System.Drawing.Size(67, 21);
            this.btnKivalasztasaPartner.TabIndex = 107;
            this.btnKivalasztasaPartner.Text = "Választás";
            this.btnKivalasztasaPartner.UseVisualStyleBackColor = true;
            this.btnKivalasztasaPartner.Click += new System.EventHandler(this.btnKivalasztasaPartner_Click);
            // 
            // dtpdatFrom
            // 
            this.dtpdatFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdatFrom.Location = new System.Drawing.Point(12, 117);
            this.dtpdatFrom.Name = "dtpdatFrom";
            this.dtpdatFrom.Size = new System.Drawing.Size(85, 20);
            this.dtpdatFrom.TabIndex = 24;
            // 
            // dtpdatTo
            // 
            this.dtpdatTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdatTo.Location = new System.Drawing.Point(12, 143);
            this.dtpdatTo.Name = "dtpdatTo";
            this.dtpdatTo.Size = new System.Drawing.Size(85, 20);
            this.dtpdatTo.TabIndex = 25;
            // 
            // lblDatTol
            // 
            this.lblDatTol.AutoSize = true;
            this.lblDatTol.Location = new System.Drawing.Point(103, 121);
            this.lblDatTol.Name = "label1";
            this.lblDatTol.Size = new System.Drawing.Size(24, 13);
            this.lblDatTol.TabIndex = 105;
            this.lblDatTol.Text = "Tól";
            // 
            // lblDatIg
            // 
            this.lblDatIg.AutoSize = true;
            this.lblDatIg.Location = new System.Drawing.Point(103, 149);
            this.lblDatIg.Name = "label2";
            this.lblDatIg.Size = new System.Drawing.Size(21, 13);
            this.lblDatIg.TabIndex = 106;
            this.lblDatIg.Text = "Ig";
            // 
            // mainInfo
            // 
            this.mainInfo.Controls.Add(this.cbZárolás);
            this.mainInfo.Controls.Add(this.lblZárolás);
            this.mainInfo.Controls.Add(this.cbStatusType);
            this.mainInfo.Controls.Add(this.lblRaktár2);
            this.mainInfo.Controls.Add(this.eExport);
            this.mainInfo.Controls.Add(this.nQuantity);
            this.mainInfo.Controls.Add(this.nValue);
            this.mainInfo.Controls.Add(this.tkTermKeres);
            this.mainInfo.Controls.Add(this.cbVevoCsop);
            this.mainInfo.Controls.Add(this.eSelectAll);
            this.mainInfo.Controls.Add(this.btnKeresZar);
            this.mainInfo.Controls.Add(this.lblCurrency);
            this.mainInfo.Controls.Add(this.btnSzurkmentesseg);
            this.mainInfo.Controls.Add(this.cbWarehouses);
            this.mainInfo.Controls.Add(this.dtpdatTo);
            this.mainInfo.Controls.Add(this.btnKivalasztasaPartner);
            this.mainInfo.Controls.Add(this.txbVevoPartner);
            this.mainInfo.Controls.Add(this.dtpdatFrom);
            this.mainInfo.Controls.Add(this.ckbRészletezésVevőnként);
            this.mainInfo.Controls.Add(this.lblDatIg);
            this.mainInfo.Controls.Add(this.lblTipus);
            this.mainInfo.Controls.Add(this.lblDatTol);
            this.mainInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainInfo.Location = new System.Drawing.Point(0, 0);
            this.mainInfo.Name = "pBrwStat";
            this.mainInfo.Size = new System.Drawing.Size(1264, 173);
            this.mainInfo.TabIndex = 108;
            // 
            // cbStatusType
            // 
            this.cbStatusType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatusType.FormattingEnabled = true;
            this.cbStatusType.Location = new System.Drawing.Point(427, 143);
            this.cbStatusType.Name = "cmbVszamlakRaktara";
            this.cbStatusType.Size = new System.Drawing.Size(157, 21);
            this.cbStatusType.TabIndex = 163;
            // 
            // lblRaktár2
            // 
            this.lblRaktár2.AutoSize = true;
            this.lblRaktár2.Location = new System.Drawing.Point(330, 147);
            this.lblRaktár2.Name = "lblRaktár";
            this.lblRaktár2.Size = new System.Drawing.Size(97, 13);
            this.lblRaktár2.TabIndex = 162;
            this.lblRaktár2.Text = "Vszámlák partner rak.:";
            // 
            // eExport
            // 
            this.eExport.Location = new System.Drawing.Point(879, 82);
            this.eExport.Name = "eExport";
            this.eExport.Size = new System.Drawing.Size(122, 29);
            this.eExport.TabIndex = 161;
            this.eExport.Text = "Exportálás Excelbe";
            this.eExport.UseVisualStyleBackColor = true;
            this.eExport.Click += new System.EventHandler(this.eExport_Click);
            // 
            // nQuantity
            // 
            this.nQuantity.BackColor = System.Drawing.Color.PaleGreen;
            this.nQuantity.Location = new System.Drawing.Point(879, 11);
            this.nQuantity.Name = "nQuantity";
            this.nQuantity.Size = new System.Drawing.Size(122, 36);
            this.nQuantity.TabIndex = 160;
            this.nQuantity.Text = "Mennyiség Grafikon";
            this.nQuantity.UseVisualStyleBackColor = false;
            this.nQuantity.Click += new System.EventHandler(this.nQuantity_Click);
            // 
            // nValue
            // 
            this.nValue.BackColor = System.Drawing.Color.PaleGreen;
            this.nValue.Location = new System.Drawing.Point(879, 47);
            this.nValue.Name = "nValue";
            this.nValue.Size = new System.Drawing.Size(122, 35);
            this.nValue.TabIndex = 159;
            this.nValue.Text = "Érték Grafikon";
            this.nValue.UseVisualStyleBackColor = false;
            this.nValue.Click += new System.EventHandler(this.nValue_Click);
            // 
            // tkTermKeres
            // 
            this.tkTermKeres.Location = new System.Drawing.Point(12, 5);
            this.tkTermKeres.Name = "termKeres";
            this.tkTermKeres.Size = new System.Drawing.Size(861, 108);
            this.tkTermKeres.TabIndex = 113;
            // 
            // eSelectAll
            // 
            this.eSelectAll.BackColor = System.Drawing.Color.LightSteelBlue;
            this.eSelectAll.Location = new System.Drawing.Point(879, 115);
            this.eSelectAll.Name = "csoportRagszamSorítása";
            this.eSelectAll.Size = new System.Drawing.Size(122, 47);
            this.eSelectAll.TabIndex = 157;
            this.eSelectAll.Text = "Sorok kijelölése";
            this.eSelectAll.UseVisualStyleBackColor = false;
            this.eSelectAll.Click += new System.EventHandler(this.eSelectAll_Click);
            // 
            // btnKeresZar
            // 
            this.btnKeresZar.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnKeresZar.Location = new System.Drawing.Point(804, 115);
            this.btnKeresZar.Name = "btnKeres";
            this.btnKeresZar.Size = new System.Drawing.Size(69, 47);
            this.btnKeresZar.TabIndex = 28;
            this.btnKeresZar.Text = "Keresés";
            this.btnKeresZar.UseVisualStyleBackColor = false;
            this.btnKeresZar.Click += new System.EventHandler(this.btnKeres_Click);
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(594, 146);
            this.lblCurrency.Name = "lblPenznem";
            this.lblCurrency.Size = new System.Drawing.Size(39, 13);
            this.lblCurrency.TabIndex = 108;
            this.lblCurrency.Text = "Raktár:";
            // 
            // cbWarehouses
            // 
            this.cbWarehouses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWarehouses.FormattingEnabled = true;
            this.cbWarehouses.Location = new System.Drawing.Point(639, 142);
            this.cbWarehouses.Name = "cbRaktarak";
            this.cbWarehouses.Size = new System.Drawing.Size(142, 21);
            this.cbWarehouses.TabIndex = 26;
            // 
            // resultsInfo
            // 
            this.resultsInfo.Controls.Add(this.dgBrw);
            this.resultsInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsInfo.Location = new System.Drawing.Point(0, 173);
            this.resultsInfo.Name = "panelLista";
            this.resultsInfo.Size = new System.Drawing.Size(1264, 428);
            this.resultsInfo.TabIndex = 109;
            // 
            // dgBrw
            // 
            this.dgBrw.AllowUserToAddRows = false;
            this.dgBrw.AllowUserToDeleteRows = false;
            this.dgBrw.AllowUserToOrderColumns = true;
            this.dgBrw.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgBrw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBrw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgBrw.Location = new System.Drawing.Point(0, 0);
            this.dgBrw.Name = "dgBrw";
            this.dgBrw.ReadOnly = true;
            this.dgBrw.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgBrw.Size = new System.Drawing.Size(1264, 428);
            this.dgBrw.TabIndex = 0;
            // 
            // cbZárolás
            // 
            this.cbZárolás.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZárolás.FormattingEnabled = true;
            this.cbZárolás.Location = new System.Drawing.Point(639, 115);
            this.cbZárolás.Name = "cbZárolás";
            this.cbZárolás.Size = new System.Drawing.Size(142, 21);
            this.cbZárolás.TabIndex = 165;
            // 
            // lblZárolás
            // 
            this.lblZárolás.AutoSize = true;
            this.lblZárolás.Location = new System.Drawing.Point(590, 120);
            this.lblZárolás.Name = "lblZárolás";
            this.lblZárolás.Size = new System.Drawing.Size(41, 13);
            this.lblZárolás.TabIndex = 164;
            this.lblZárolás.Text = "Zárolás:";
            // 
            // TermekStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 601);
            this.Controls.Add(this.resultsInfo);
            this.Controls.Add(this.mainInfo);
            this.Name = "TermekStat";
            this.Text = "Termék statisztika";
            this.mainInfo.ResumeLayout(false);
            this.mainInfo.PerformLayout();
            this.resultsInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgBrw)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
