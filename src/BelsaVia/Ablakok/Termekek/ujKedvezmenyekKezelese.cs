/*
 * Edits several kinds of discount in one window and writes them through Adattar: a percentage per
 * product group, up to four quantity tiers per group, per-price-category percentages for named
 * discount categories, product sets, and cash-payment percentages. Each tab page edits one kind,
 * while the grid on the right shows csoportBeliTermekek, a binding list that the group combo
 * boxes, the tab switch and the set dialog clear and refill. The constructor runs
 * InitializeComponent first, then loads groups, cash discounts and categories and binds the grid,
 * and only then attaches the tab-change and Leave handlers. The group, tier and category save
 * handlers close the form after writing, while the set, delete and cash-discount handlers leave it
 * open.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Termekek
{
    /// <summary>
    /// Window class; groups are matched by name through the combo box text, and categories by their
    /// Azonosito, so names are used as keys.
    /// </summary>
    internal class ujKedvezmenyekKezelese : Form
    {
        /// <summary>
        /// Filled once in the constructor from Adattar and never reloaded; it feeds both group
        /// combo boxes, and getCsoportFromList searches it by name.
        /// </summary>
        private readonly List<TermekCsoport> csoportok;

        /// <summary>
        /// Bound as the grid's DataSource in dgwInit, so each Add or Clear on this list shows up in
        /// the grid without rebinding.
        /// </summary>
        private readonly BindingList<Termek> csoportBeliTermekek = new BindingList<Termek>();

        /// <summary>
        /// Product-to-quantity map for the set being built on the Szettek tab; button6_Click adds
        /// to it and btnSzettMentes_Click passes it to the new TermekSzett and then empties it.
        /// </summary>
        private readonly Dictionary<Termek, double> mennyisegek = new Dictionary<Termek, double>();

        /// <summary>
        /// Maps category positions 1 to 10 to their text boxes, so loops over
        /// KedvezmenyKategoria.KATEGORIAK_SZAMA can reach a box by index.
        /// </summary>
        private readonly Dictionary<int, TextBox> txbKedvKatok = new Dictionary<int, TextBox>();

        /// <summary>
        /// Category last fetched by identifier; its values fill the ten boxes, and btnMent_Click
        /// writes the edited values back into it before saving.
        /// </summary>
        private KedvezmenyKategoria actKedvKat;

        /// <summary>
        /// Data source of cbKategoriakSzabaly, replaced on every setKedvKatok call.
        /// </summary>
        private List<KedvezmenyKategoria> kedvKatok;

        private IContainer components;

        private Button btnTermekreMegad;

        private TabControl tabControl;

        private TabPage tabPage1;

        private Label label1;

        private TextBox txbTermekreSzazalekos;

        private TabPage tabPage2;

        private Label label11;

        private TextBox txbDarabszamraKedvezmeny4;

        private Label label10;

        private TextBox txbDarabszamraKedvezmeny3;

        private Label label9;

        private TextBox txbDarabszamraKedvezmeny2;

        private TextBox txbDarabszamraDarabig4;

        private TextBox txbDarabszamraDarabtol4;

        private TextBox txbDarabszamraDarabig3;

        private TextBox txbDarabszamraDarabtol3;

        private TextBox txbDarabszamraDarabig2;

        private TextBox txbDarabszamraDarabtol2;

        private TextBox txbDarabszamraDarabig1;

        private Label label8;

        private Label label7;

        private Label label6;

        private Label label3;

        private TextBox txbDarabszamraDarabtol1;

        private TextBox txbDarabszamraKedvezmeny1;

        private TabPage tabPage3;

        private Label label19;

        private TextBox txbKategoriak5;

        private Label lblArkategoria5;

        private Label label17;

        private TextBox txbKategoriak4;

        private Label lblArkategoria4;

        private Label label15;

        private TextBox txbKategoriak3;

        private Label lblArkategoria3;

        private Label label13;

        private TextBox txbKategoriak2;

        private Label lblArkategoria2;

        private Label label12;

        private TextBox txbKategoriak1;

        private Label lblArkategoria1;

        private Label label4;

        private ComboBox cbKategoriakSzabaly;

        private TabPage tpSzettek;

        private Button button6;

        private Label label22;

        private Label label23;

        private RadioButton rbSzettFixAras;

        private RadioButton rbSzettSzazalekos;

        private TextBox txbSzettSzazalek;

        private TextBox txbSzettFixAr;

        private Label label2;

        private ComboBox cbxTermekreCsoport;

        private Button btnDarabszamraMegad;

        private Label label21;

        private ComboBox cbxDarabszamCsoport;

        private Label label24;

        private Button btnMent;

        private Button button1;

        private GroupBox groupBox1;

        private Button btnKedvKatTorlese;

        private Button btnSzettTorlese;

        private GroupBox gpSzettek;

        private TextBox txbSzettMegnevezes;

        private Label label25;

        private Button btnSzettMentes;

        private TermekDgw dgwTermek;

        private Label lblArkategoria6;

        private Label label27;

        private TextBox txbKategoriak6;

        private TextBox txbKategoriak10;

        private Label label28;

        private Label lblArkategoria10;

        private Label lblArkategoria7;

        private Label label31;

        private TextBox txbKategoriak7;

        private TextBox txbKategoriak9;

        private Label label32;

        private Label lblArkategoria9;

        private Label lblArkategoria8;

        private Label label35;

        private TextBox txbKategoriak8;

        private TabPage tabPage4;

        private Label label5;

        private ListBox lbKeszpenzesKedvezmenyek;

        private Button btnTorol;

        private Button btnHozzaad;

        private TextBox txbUjKeszpenzesKedvezmeny;

        private Label label14;

        /// <summary>
        /// Each load step sits inside one try, so the first exception skips everything after it and
        /// only shows an error message.
        /// </summary>
        public ujKedvezmenyekKezelese()
        {
            try
            {
                InitializeComponent();
                // csoportBeliTermekek is still empty here, so InitFront gets an empty copy; the
                // grid gets its live data later, when dgwInit binds the binding list itself.
                dgwTermek.InitFront(new List<Termek>(csoportBeliTermekek), this, new System.Drawing.Point(357, 12), new System.Drawing.Size(437, 226), false, false, false);
                csoportok = Adattar.getTermekCsoportok();
                foreach (TermekCsoport csoport in csoportok)
                {
                    cbxDarabszamCsoport.Items.Add(csoport.Nev);
                    cbxTermekreCsoport.Items.Add(csoport.Nev);
                }
                // Setting SelectedIndex raises the combo boxes' SelectedIndexChanged handlers
                // wired in InitializeComponent, so group products and quantity tiers are already
                // loaded at this point.
                if (csoportok.Count != 0)
                {
                    cbxDarabszamCsoport.SelectedIndex = 0;
                    cbxTermekreCsoport.SelectedIndex = 0;
                }
                List<double> keszpenzesKedvezmenyek = Adattar.getKeszpenzesKedvezmenyek();
                foreach (double k in keszpenzesKedvezmenyek)
                {
                    lbKeszpenzesKedvezmenyek.Items.Add(k);
                }
                // The selection handlers above have already added products, so the list is cleared
                // first; otherwise the reload below would show each product twice.
                csoportBeliTermekek.Clear();
                if (csoportok.Count != 0)
                {
                    addToCsopBTermekek(Adattar.GetTermekek(getCsoportFromList(cbxTermekreCsoport.Text)));
                }
                // dgwInit must come after the list is filled and before the DoubleClick hookup,
                // because it sets the grid's DataSource and the cikkszam column order.
                dgwInit();
                setKedvKatok();
                // These handlers are attached only after loading, so the tab switch and the Leave
                // checks cannot fire while the form is still half initialised.
                tabControl.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
                txbDarabszamraDarabig1.Leave += new EventHandler(txbDarabszamraDarabig1_Leave);
                txbDarabszamraDarabig2.Leave += new EventHandler(txbDarabszamraDarabig2_Leave);
                txbDarabszamraDarabig3.Leave += new EventHandler(txbDarabszamraDarabig3_Leave);
                txbDarabszamraDarabig4.Leave += new EventHandler(txbDarabszamraDarabig4_Leave);
                if (csoportok.Count != 0)
                {
                    TermekCsoport csop = getCsoportFromList(cbxTermekreCsoport.Text);
                    txbTermekreSzazalekos.Text = Convert.ToString(csop.Kedvezmeny);
                }
                dgwTermek.DoubleClick += new EventHandler(dgwTermek_DoubleClick);
                dgwTermek.EndEdit();
                // Without the Kedvezmenyszabalyok right, the form still opens and shows data, but
                // its editing buttons are disabled.
                if (!JogosultsagKezelo.HasRight(MainWindow.CurrentApp.User, JogosultsagAltalanos.Kedvezmenyszabalyok))
                {
                    jogosultsagokBeallitasa();
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba történt!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Disables the six save and delete buttons, the cash-discount add and remove buttons and
        /// the new-category button. The set-product button stays enabled.
        /// </summary>
        private void jogosultsagokBeallitasa()
        {
            // Nine buttons are switched off here: add and remove cash discount, new category, tier
            // save, category delete and save, set save and delete, and the group save button
            // btnTermekreMegad.
            btnHozzaad.Enabled = false;
            btnTorol.Enabled = false;
            button1.Enabled = false;
            btnDarabszamraMegad.Enabled = false;
            btnKedvKatTorlese.Enabled = false;
            btnMent.Enabled = false;
            btnSzettMentes.Enabled = false;
            btnSzettTorlese.Enabled = false;
            btnTermekreMegad.Enabled = false;
        }

        /// <summary>
        /// Only products added through the set dialog have an entry in mennyisegek. Rows without
        /// an entry show nothing.
        /// </summary>
        private void dgwTermek_DoubleClick(object sender, EventArgs e)
        {
            // A negative index means no usable row is selected, and the double-click does nothing.
            int ind = MainWindow.GetSelectedRowId(dgwTermek);
            if (ind >= 0)
            {
                Termek t = (Termek)dgwTermek.Rows[ind].DataBoundItem;
                double menny;
                if (mennyisegek.TryGetValue(t, out menny))
                {
                    MainWindow.Sikerult(" A termékhez tartozó szettennyiség: " + menny.ToString());
                }
            }
        }

        /// <summary>
        /// Each switch clears the grid first, then reloads only what the new tab needs; tabs 3 and
        /// 4 leave it empty. mennyisegek is kept, so set quantities survive a switch even though
        /// the grid no longer lists those products.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                csoportBeliTermekek.Clear();
                switch (tabControl.SelectedIndex)
                {
                    case 0:
                        {
                            // With no groups the combo box text matches nothing, so the reload is
                            // skipped instead of searching for a missing group.
                            if (csoportok.Count <= 0)
                            {
                                break;
                            }
                            addToCsopBTermekek(Adattar.GetTermekek(getCsoportFromList(cbxTermekreCsoport.Text)));
                            TermekCsoport csop2 = getCsoportFromList(cbxTermekreCsoport.Text);
                            txbTermekreSzazalekos.Text = Convert.ToString(csop2.Kedvezmeny);
                            break;
                        }
                    case 1:
                        {
                            if (csoportok.Count > 0)
                            {
                                addToCsopBTermekek(Adattar.GetTermekek(getCsoportFromList(cbxDarabszamCsoport.Text)));
                                darabraBetolt();
                            }
                            break;
                        }
                    case 2:
                        {
                            // The category boxes are refreshed from Adattar on every visit, so
                            // unsaved edits in them are lost when the user switches tabs.
                            if (cbKategoriakSzabaly.SelectedIndex >= 0)
                            {
                                actKedvKat = Adattar.GetKedvezmenyKategoriaByAzon(cbKategoriakSzabaly.Text);
                                for (int i = 1; i <= KedvezmenyKategoria.KATEGORIAK_SZAMA; i++)
                                {
                                    txbKedvKatok[i].Text = Convert.ToString(actKedvKat[i]);
                                }
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba történt!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Also called again after a category is created or deleted, so every step must be safe to
        /// repeat.
        /// </summary>
        private void setKedvKatok()
        {
            try
            {
                // The guard keeps repeated calls from adding the same keys again, because
                // Dictionary.Add throws on a duplicate key.
                if (!txbKedvKatok.ContainsKey(1))
                {
                    txbKedvKatok.Add(1, txbKategoriak1);
                    txbKedvKatok.Add(2, txbKategoriak2);
                    txbKedvKatok.Add(3, txbKategoriak3);
                    txbKedvKatok.Add(4, txbKategoriak4);
                    txbKedvKatok.Add(5, txbKategoriak5);
                    txbKedvKatok.Add(6, txbKategoriak6);
                    txbKedvKatok.Add(7, txbKategoriak7);
                    txbKedvKatok.Add(8, txbKategoriak8);
                    txbKedvKatok.Add(9, txbKategoriak9);
                    txbKedvKatok.Add(10, txbKategoriak10);
                }
                kedvKatok = Adattar.getKedvezmenyKategoriak();
                // The map above must be filled before this line, because binding and selecting
                // raise cbKategoriakSzabaly_SelectedIndexChanged, which writes into
                // txbKedvKatok[1] to [10].
                cbKategoriakSzabaly.DataSource = kedvKatok;
                if (cbKategoriakSzabaly.Items.Count > 0)
                {
                    cbKategoriakSzabaly.SelectedIndex = 0;
                }
                // Entries 1 to 10 name the ten labels and entry 0 is not shown. A list with fewer
                // than 11 entries throws here, and the catch shows the load-failure message.
                List<Arkategoria> arkategoriak = Adattar.GetTermekArkategoriaElnevezesek();
                lblArkategoria1.Text = arkategoriak[1].Nev;
                lblArkategoria2.Text = arkategoriak[2].Nev;
                lblArkategoria3.Text = arkategoriak[3].Nev;
                lblArkategoria4.Text = arkategoriak[4].Nev;
                lblArkategoria5.Text = arkategoriak[5].Nev;
                lblArkategoria6.Text = arkategoriak[6].Nev;
                lblArkategoria7.Text = arkategoriak[7].Nev;
                lblArkategoria8.Text = arkategoriak[8].Nev;
                lblArkategoria9.Text = arkategoriak[9].Nev;
                lblArkategoria10.Text = arkategoriak[10].Nev;
            }
            catch (Exception)
            {
                MainWindow.HibaUzenet("A kedvezménykategória betöltése nem sikerült!");
            }
        }

        /// <summary>
        /// Fills tier rows from the group's DarabszamKedvezmeny in ascending key order; a row whose
        /// lookup returns 0.0 is left as it is, so only rows 1 up to the number of stored tiers are
        /// written.
        /// </summary>
        private void darabraBetolt()
        {
            TermekCsoport csop = getCsoportFromList(cbxDarabszamCsoport.Text);
            if (getIgFromDics(csop, 0) != 0.0)
            {
                // The key is the tier's upper bound; setting the Darabig text also fires its
                // TextChanged handler, which fills the next row's lower bound and enables that
                // row.
                double ig1 = getIgFromDics(csop, 0);
                txbDarabszamraDarabig1.Text = ig1.ToString();
                txbDarabszamraKedvezmeny1.Text = csop.DarabszamKedvezmeny[ig1].ToString();
            }
            if (getIgFromDics(csop, 1) != 0.0)
            {
                double ig2 = getIgFromDics(csop, 1);
                txbDarabszamraDarabig2.Text = ig2.ToString();
                txbDarabszamraKedvezmeny2.Text = csop.DarabszamKedvezmeny[ig2].ToString();
            }
            if (getIgFromDics(csop, 2) != 0.0)
            {
                double ig3 = getIgFromDics(csop, 2);
                txbDarabszamraDarabig3.Text = ig3.ToString();
                txbDarabszamraKedvezmeny3.Text = csop.DarabszamKedvezmeny[ig3].ToString();
            }
            if (getIgFromDics(csop, 3) != 0.0)
            {
                double ig = getIgFromDics(csop, 3);
                txbDarabszamraDarabig4.Text = ig.ToString();
                txbDarabszamraKedvezmeny4.Text = csop.DarabszamKedvezmeny[ig].ToString();
            }
        }

        /// <summary>
        /// Returns the sorszam-th smallest key of the group's tier dictionary, or 0.0 when the
        /// dictionary is null or has no such position.
        /// </summary>
        private double getIgFromDics(TermekCsoport tcs, int sorszam)
        {
            if (tcs.DarabszamKedvezmeny == null || sorszam >= tcs.DarabszamKedvezmeny.Keys.Count)
            {
                return 0.0;
            }
            // Keys are copied into an array first, because dictionary enumeration order is not an
            // ordering by value.
            double[] darab = new double[tcs.DarabszamKedvezmeny.Keys.Count];
            int i = 0;
            foreach (double k in tcs.DarabszamKedvezmeny.Keys)
            {
                darab[i] = k;
                i++;
            }
            int y = 0;
            double[] darab2 = new double[tcs.DarabszamKedvezmeny.Count];
            // A counting sort by rank: each key's position is the number of keys smaller than it.
            // Dictionary keys are unique, so no two keys share a position. Example: keys 10, 5, 20
            // give ranks 1, 0, 2, so darab2 is 5, 10, 20 and sorszam 1 returns 10.
            for (; y < darab.Length; y++)
            {
                int sorszam2 = 0;
                for (int j = 0; j < darab.Length; j++)
                {
                    if (darab[y] > darab[j])
                    {
                        sorszam2++;
                    }
                }
                darab2[sorszam2] = darab[y];
            }
            return darab2[sorszam];
        }

        /// <summary>
        /// The grid shows whatever the binding list holds from now on; cikkszam is moved to the
        /// first column.
        /// </summary>
        private void dgwInit()
        {
            dgwTermek.DataSource = csoportBeliTermekek;
            dgwTermek.Columns["cikkszam"].DisplayIndex = 0;
        }

        /// <summary>
        /// Returns the first group whose Nev equals the text exactly, or null when none does.
        /// btnDarabszamraMegad_Click checks for null; the other callers dereference the result
        /// inside a try.
        /// </summary>
        private TermekCsoport getCsoportFromList(string nev)
        {
            foreach (TermekCsoport csoport in csoportok)
            {
                if (csoport.Nev == nev)
                {
                    return csoport;
                }
            }
            return null;
        }

        /// <summary>
        /// Reloads the grid with the chosen group's products and shows that group's stored
        /// percentage.
        /// </summary>
        private void cbxTermekreCsoport_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                csoportBeliTermekek.Clear();
                addToCsopBTermekek(Adattar.GetTermekek(getCsoportFromList(cbxTermekreCsoport.Text)));
                txbTermekreSzazalekos.Text = "";
                TermekCsoport csop = getCsoportFromList(cbxTermekreCsoport.Text);
                txbTermekreSzazalekos.Text = Convert.ToString(csop.Kedvezmeny);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba történt!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Appends without clearing; callers clear csoportBeliTermekek themselves when they want a
        /// fresh list.
        /// </summary>
        private void addToCsopBTermekek(List<Termek> termekek)
        {
            foreach (Termek t in termekek)
            {
                csoportBeliTermekek.Add(t);
            }
        }

        /// <summary>
        /// Blanks every tier box except Darabtol1 before loading, so tiers of the previously chosen
        /// group do not remain in rows the new group does not fill.
        /// </summary>
        private void cbxDarabszamCsoport_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                csoportBeliTermekek.Clear();
                addToCsopBTermekek(Adattar.GetTermekek(getCsoportFromList(cbxDarabszamCsoport.Text)));
                List<TextBox> ures = new List<TextBox>();
                ures.Add(txbDarabszamraDarabig1);
                ures.Add(txbDarabszamraDarabig2);
                ures.Add(txbDarabszamraDarabig3);
                ures.Add(txbDarabszamraDarabig4);
                ures.Add(txbDarabszamraDarabtol2);
                ures.Add(txbDarabszamraDarabtol3);
                ures.Add(txbDarabszamraDarabtol4);
                ures.Add(txbDarabszamraKedvezmeny1);
                ures.Add(txbDarabszamraKedvezmeny2);
                ures.Add(txbDarabszamraKedvezmeny3);
                ures.Add(txbDarabszamraKedvezmeny4);
                MainWindow.CurrentApp.SetTxbsEmpty(ures);
                darabraBetolt();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba történt!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Two dialogs run in order: product choice, then quantity. Cancelling either one adds
        /// nothing.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                termekekKivalasztasa t = new termekekKivalasztasa();
                t.ShowDialog();
                Termek term = null;
                if (t.DialogResult == DialogResult.OK)
                {
                    term = t.selectedTermek;
                    mennyisegMegadasa m = new mennyisegMegadasa(null);
                    m.ShowDialog();
                    if (m.DialogResult == DialogResult.OK)
                    {
                        mennyisegek.Add(term, Convert.ToDouble(m.textBox1.Text));
                        // The grid may already show this product from a group load, so it is
                        // matched by Cikkszam to avoid a second row.
                        if (!csopBTermekekContains(term))
                        {
                            csoportBeliTermekek.Add(term);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba történt a termék felvétele közben vagy a termék már szerepel a listában!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Finds a row by reference equality with the bound object and returns its index, or -1
        /// when no row holds that object.
        /// </summary>
        private int getDGWindex(Termek termek)
        {
            foreach (DataGridViewRow row in dgwTermek.Rows)
            {
                if (row.DataBoundItem == termek)
                {
                    return row.Index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Compares by Cikkszam, not by reference, so a different object for the same item still
        /// counts as present.
        /// </summary>
        private bool csopBTermekekContains(Termek termek)
        {
            foreach (Termek t in csoportBeliTermekek)
            {
                if (t.Cikkszam == termek.Cikkszam)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Overwrites the group's single percentage, saves the whole group, and closes the form on
        /// success.
        /// </summary>
        private void btnMegad_Click(object sender, EventArgs e)
        {
            try
            {
                TermekCsoport curr = getCsoportFromList(cbxTermekreCsoport.Text);
                curr.Kedvezmeny = Convert.ToDouble(txbTermekreSzazalekos.Text);
                Adattar.modifyTermekCsoport(curr);
                MainWindow.Sikerult("A kedvezmények elmentése sikerült!");
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A kedvezmény szerkesztése nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Saving replaces the group's whole tier dictionary with the rows that have a Darabig
        /// value. Rows with an empty Darabig are dropped, so clearing a row removes that tier.
        /// </summary>
        private void btnDarabszamraMegad_Click(object sender, EventArgs e)
        {
            if (isValidValuesInDarabszamra())
            {
                TermekCsoport cs = getCsoportFromList(cbxDarabszamCsoport.Text);
                if (cs == null)
                {
                    MainWindow.HibaUzenet("Válasszon ki egy termékcsoportot!");
                }
                else
                {
                    // Key is the tier's upper bound and value is its percentage. Example: Darabig1
                    // 10 with 5 and Darabig2 20 with 8 gives {10: 5, 20: 8}.
                    Dictionary<double, double> values = new Dictionary<double, double>();
                    if (txbDarabszamraDarabig1.Text != string.Empty)
                    {
                        values.Add(Convert.ToDouble(txbDarabszamraDarabig1.Text), Convert.ToDouble(txbDarabszamraKedvezmeny1.Text));
                    }
                    if (txbDarabszamraDarabig2.Text != string.Empty)
                    {
                        values.Add(Convert.ToDouble(txbDarabszamraDarabig2.Text), Convert.ToDouble(txbDarabszamraKedvezmeny2.Text));
                    }
                    if (txbDarabszamraDarabig3.Text != string.Empty)
                    {
                        values.Add(Convert.ToDouble(txbDarabszamraDarabig3.Text), Convert.ToDouble(txbDarabszamraKedvezmeny3.Text));
                    }
                    if (txbDarabszamraDarabig4.Text != string.Empty)
                    {
                        values.Add(Convert.ToDouble(txbDarabszamraDarabig4.Text), Convert.ToDouble(txbDarabszamraKedvezmeny4.Text));
                    }
                    cs.DarabszamKedvezmeny = values;
                    try
                    {
                        Adattar.modifyTermekCsoport(cs);
                        MainWindow.Sikerult("A kedvezmények elmentése sikerült!");
                        Close();
                    }
                    catch (Exception ex)
                    {
                        MainWindow.HibaUzenet("A kedvezmény elmentése nem sikerült!\n" + ex.Message);
                    }
                }
            }
            else
            {
                MainWindow.HibaUzenet("Nincs minden mező helyesen kitöltve!");
            }
        }

        /// <summary>
        /// A filled Darabig needs a percentage and must be strictly greater than its row's
        /// Darabtol. Example: Darabtol2 11 with Darabig2 11 fails, and Darabig2 12 passes. Rows
        /// with an empty Darabig are not checked.
        /// </summary>
        private bool isValidValuesInDarabszamra()
        {
            if ((txbDarabszamraDarabig1.Text != string.Empty && txbDarabszamraKedvezmeny1.Text == string.Empty) || (txbDarabszamraDarabig1.Text != string.Empty && Convert.ToDouble(txbDarabszamraDarabig1.Text) <= Convert.ToDouble(txbDarabszamraDarabtol1.Text)))
            {
                return false;
            }
            if ((txbDarabszamraDarabig2.Text != string.Empty && txbDarabszamraKedvezmeny2.Text == string.Empty) || (txbDarabszamraDarabig2.Text != string.Empty && Convert.ToDouble(txbDarabszamraDarabig2.Text) <= Convert.ToDouble(txbDarabszamraDarabtol2.Text)))
            {
                return false;
            }
            if ((txbDarabszamraDarabig3.Text != string.Empty && txbDarabszamraKedvezmeny3.Text == string.Empty) || (txbDarabszamraDarabig3.Text != string.Empty && Convert.ToDouble(txbDarabszamraDarabig3.Text) <= Convert.ToDouble(txbDarabszamraDarabtol3.Text)))
            {
                return false;
            }
            if ((txbDarabszamraDarabig4.Text != string.Empty && txbDarabszamraKedvezmeny4.Text == string.Empty) || (txbDarabszamraDarabig4.Text != string.Empty && Convert.ToDouble(txbDarabszamraDarabig4.Text) <= Convert.ToDouble(txbDarabszamraDarabtol4.Text)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the chosen category fresh from Adattar by its identifier, not from kedvKatok, and
        /// writes values 1 to KATEGORIAK_SZAMA into the matching boxes.
        /// </summary>
        private void cbKategoriakSzabaly_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                actKedvKat = Adattar.GetKedvezmenyKategoriaByAzon(cbKategoriakSzabaly.Text);
                for (int i = 1; i <= KedvezmenyKategoria.KATEGORIAK_SZAMA; i++)
                {
                    txbKedvKatok[i].Text = Convert.ToString(actKedvKat[i]);
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A kedvezménykategória kiválasztása nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Linear search by Azonosito; returns null when no category has that identifier.
        /// </summary>
        private KedvezmenyKategoria getKKFromList(string nev)
        {
            foreach (KedvezmenyKategoria kedv in kedvKatok)
            {
                if (kedv.Azonosito == nev)
                {
                    return kedv;
                }
            }
            return null;
        }

        /// <summary>
        /// The category named "nincs kedv." is refused with an exception, so it can never be
        /// overwritten from here.
        /// </summary>
        private void btnMent_Click(object sender, EventArgs e)
        {
            try
            {
                KedvezmenyKategoria kk = (KedvezmenyKategoria)cbKategoriakSzabaly.SelectedItem;
                if (kk.Azonosito == "nincs kedv.")
                {
                    throw new Exception("Az alap kedvezménykategóriát módosítani nem lehet!");
                }
                // The identifier comes from the combo box's selected object and the values from
                // the boxes. A non-numeric box throws before ModifyKedvezmenyKategoria runs, so
                // nothing is saved in that case.
                actKedvKat.Azonosito = kk.Azonosito;
                for (int i = 1; i <= KedvezmenyKategoria.KATEGORIAK_SZAMA; i++)
                {
                    actKedvKat[i] = Convert.ToDouble(txbKedvKatok[i].Text);
                }
                Adattar.ModifyKedvezmenyKategoria(actKedvKat);
                MainWindow.Sikerult("A kedvezménykategóriát módosítottuk!");
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba történt!\n" + ex.Message);
            }
        }

        /// <summary>
        /// The dialog is modal, so setKedvKatok runs only after it closes, and a new category then
        /// shows up in the combo box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ujKedvezmenyeKategoria j = new ujKedvezmenyeKategoria();
            j.ShowDialog();
            setKedvKatok();
        }

        /// <summary>
        /// The base category "nincs kedv." is protected here too. After a delete, the list and
        /// combo box are reloaded from Adattar.
        /// </summary>
        private void btnKedvKatTorlese_Click(object sender, EventArgs e)
        {
            KedvezmenyKategoria kk = (KedvezmenyKategoria)cbKategoriakSzabaly.SelectedItem;
            if (kk.Azonosito == "nincs kedv.")
            {
                MainWindow.HibaUzenet("Ezt a kedvezménykategóriát nem lehet törölni!");
                return;
            }
            try
            {
                Adattar.deleteKedvezmenyKategorai(kk.Azonosito);
                setKedvKatok();
            }
            catch (Exception ex2)
            {
                MainWindow.HibaUzenet(ex2.Message);
            }
        }

        /// <summary>
        /// The fixed-price radio button decides whether the fixed price or the percentage box is
        /// parsed and whether the set counts as fixed-price. The new set is marked active before it
        /// is added.
        /// </summary>
        private void btnSzettMentes_Click(object sender, EventArgs e)
        {
            try
            {
                TermekSzett szett = new TermekSzett(txbSzettMegnevezes.Text, mennyisegek, rbSzettFixAras.Checked, Convert.ToDouble(rbSzettFixAras.Checked ? txbSzettFixAr.Text : txbSzettSzazalek.Text), 0.0);
                szett.Aktiv = true;
                Adattar.AddSzett(szett);
                MainWindow.Sikerult("A szett felvételre került.");
                // Both lists are emptied only after AddSzett succeeds, so a failed save keeps the
                // products and quantities for another try.
                mennyisegek.Clear();
                csoportBeliTermekek.Clear();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba történt!\n" + ex.Message);
            }
        }

        private void btnSzettTorlese_Click(object sender, EventArgs e)
        {
            // Modal dialog; nothing on this form is reloaded after it closes.
            ujKedvezmenyekSzettekTorlese k = new ujKedvezmenyekSzettekTorlese();
            k.ShowDialog();
        }

        /// <summary>
        /// Only values above 0 and up to 100 are stored; outside that range nothing is added, and
        /// the list is reloaded unchanged.
        /// </summary>
        private void btnHozzaad_Click(object sender, EventArgs e)
        {
            try
            {
                double ujKedv = Convert.ToDouble(txbUjKeszpenzesKedvezmeny.Text);
                if (ujKedv > 0.0 && ujKedv <= 100.0)
                {
                    Adattar.addKeszpenzesKedvezmeny(ujKedv);
                }
                keszpenzesKedvezmenyekFrissitese();
                MainWindow.Sikerult("A hozzáadás sikerült!");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the list box from Adattar, so its items always mirror the stored values rather
        /// than local edits.
        /// </summary>
        private void keszpenzesKedvezmenyekFrissitese()
        {
            lbKeszpenzesKedvezmenyek.Items.Clear();
            List<double> keszpenzesKedvezmenyek = Adattar.getKeszpenzesKedvezmenyek();
            foreach (double k in keszpenzesKedvezmenyek)
            {
                lbKeszpenzesKedvezmenyek.Items.Add(k);
            }
        }

        private void btnTorol_Click(object sender, EventArgs e)
        {
            try
            {
                if (lbKeszpenzesKedvezmenyek.SelectedIndex < 0)
                {
                    MainWindow.HibaUzenet("Jelöljön ki érvényesen egy elemet!");
                    return;
                }
                // List items are boxed doubles added by this form, so the cast succeeds; the same
                // 0 to 100 range rule guards the delete.
                double selected = (double)lbKeszpenzesKedvezmenyek.SelectedItem;
                if (selected > 0.0 && selected <= 100.0)
                {
                    Adattar.deleteKeszpenzesKedvezmeny(selected);
                    keszpenzesKedvezmenyekFrissitese();
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Filters the typed text through MainWindow.JustDoublePositiveAndNegative. Assigning the
        /// result back raises TextChanged again only when the text actually changed.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            txbUjKeszpenzesKedvezmeny.Text = MainWindow.JustDoublePositiveAndNegative(txbUjKeszpenzesKedvezmeny.Text);
        }

        /// <summary>
        /// Runs when an upper-bound box loses focus. An empty box is skipped; otherwise an upper
        /// bound not above the lower bound shows a warning and puts focus back on that box.
        /// </summary>
        private void darabszamNagysagEllenorzes(TextBox tol, TextBox ig)
        {
            if (ig.Text != string.Empty)
            {
                try
                {
                    if (Convert.ToDouble(ig.Text) <= Convert.ToDouble(tol.Text))
                    {
                        MainWindow.HibaUzenet("Túl kis érték!");
                        ig.Focus();
                    }
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("Hiba történt!\n" + ex.Message);
                }
            }
        }

        private void txbDarabszamraDarabig4_Leave(object sender, EventArgs e)
        {
            darabszamNagysagEllenorzes(txbDarabszamraDarabtol4, txbDarabszamraDarabig4);
        }

        private void txbDarabszamraDarabig3_Leave(object sender, EventArgs e)
        {
            darabszamNagysagEllenorzes(txbDarabszamraDarabtol3, txbDarabszamraDarabig3);
        }

        private void txbDarabszamraDarabig2_Leave(object sender, EventArgs e)
        {
            darabszamNagysagEllenorzes(txbDarabszamraDarabtol2, txbDarabszamraDarabig2);
        }

        private void txbDarabszamraDarabig1_Leave(object sender, EventArgs e)
        {
            darabszamNagysagEllenorzes(txbDarabszamraDarabtol1, txbDarabszamraDarabig1);
        }

        /// <summary>
        /// This handler and the similar ones below pass their box's text through
        /// MainWindow.JustDoublePositive on every change.
        /// </summary>
        private void txbSzettSzazalek_TextChanged(object sender, EventArgs e)
        {
            txbSzettSzazalek.Text = MainWindow.JustDoublePositive(txbSzettSzazalek.Text);
        }

        private void txbSzettFixAr_TextChanged(object sender, EventArgs e)
        {
            txbSzettFixAr.Text = MainWindow.JustDoublePositive(txbSzettFixAr.Text);
        }

        private void txbTermekreSzazalekos_TextChanged(object sender, EventArgs e)
        {
            txbTermekreSzazalekos.Text = MainWindow.JustDoublePositive(txbTermekreSzazalekos.Text);
        }

        private void txbDarabszamraDarabtol1_TextChanged(object sender, EventArgs e)
        {
            txbDarabszamraDarabtol1.Text = MainWindow.JustDoublePositive(txbDarabszamraDarabtol1.Text);
        }

        private void txbDarabszamraDarabtol2_TextChanged(object sender, EventArgs e)
        {
            txbDarabszamraDarabtol2.Text = MainWindow.JustDoublePositive(txbDarabszamraDarabtol2.Text);
        }

        private void txbDarabszamraDarabtol3_TextChanged(object sender, EventArgs e)
        {
            txbDarabszamraDarabtol3.Text = MainWindow.JustDoublePositive(txbDarabszamraDarabtol3.Text);
        }

        private void txbDarabszamraDarabtol4_TextChanged(object sender, EventArgs e)
        {
            txbDarabszamraDarabtol4.Text = MainWindow.JustDoublePositive(txbDarabszamraDarabtol4.Text);
        }

        /// <summary>
        /// Chains the tiers: a non-empty upper bound sets the next row's lower bound to that value
        /// plus one and enables the next row. Example: Darabig1 10 gives Darabtol2 11. Clearing it
        /// disables row 2 and empties its percentage.
        /// </summary>
        private void txbDarabszamraDarabig1_TextChanged(object sender, EventArgs e)
        {
            txbDarabszamraDarabig1.Text = MainWindow.JustDoublePositive(txbDarabszamraDarabig1.Text);
            if (txbDarabszamraDarabig1.Text != string.Empty)
            {
                txbDarabszamraDarabtol2.Text = Convert.ToString(Convert.ToDouble(txbDarabszamraDarabig1.Text) + 1.0);
                txbDarabszamraDarabig2.Enabled = true;
                txbDarabszamraKedvezmeny2.Enabled = true;
                return;
            }
            txbDarabszamraDarabig2.Enabled = false;
            txbDarabszamraKedvezmeny2.Enabled = false;
            txbDarabszamraKedvezmeny2.Text = "";
        }

        /// <summary>
        /// Same chaining for row 3: Darabig2 20 gives Darabtol3 21.
        /// </summary>
        private void txbDarabszamraDarabig2_TextChanged(object sender, EventArgs e)
        {
            txbDarabszamraDarabig2.Text = MainWindow.JustDoublePositive(txbDarabszamraDarabig2.Text);
            if (txbDarabszamraDarabig2.Text != string.Empty)
            {
                txbDarabszamraDarabtol3.Text = Convert.ToString(Convert.ToDouble(txbDarabszamraDarabig2.Text) + 1.0);
                txbDarabszamraDarabig3.Enabled = true;
                txbDarabszamraKedvezmeny3.Enabled = true;
                return;
            }
            txbDarabszamraDarabig3.Enabled = false;
            txbDarabszamraKedvezmeny3.Enabled = false;
            txbDarabszamraKedvezmeny3.Text = "";
        }

        /// <summary>
        /// Same chaining for row 4, the last; Darabig4 has no following row to update.
        /// </summary>
        private void txbDarabszamraDarabig3_TextChanged(object sender, EventArgs e)
        {
            txbDarabszamraDarabig3.Text = MainWindow.JustDoublePositive(txbDarabszamraDarabig3.Text);
            if (txbDarabszamraDarabig3.Text != string.Empty)
            {
                txbDarabszamraDarabtol4.Text = Convert.ToString(Convert.ToDouble(txbDarabszamraDarabig3.Text) + 1.0);
                txbDarabszamraDarabig4.Enabled = true;
                txbDarabszamraKedvezmeny4.Enabled = true;
                return;
            }
            txbDarabszamraDarabig4.Enabled = false;
            txbDarabszamraKedvezmeny4.Enabled = false;
            txbDarabszamraKedvezmeny4.Text = "";
        }

        private void txbDarabszamraDarabig4_TextChanged(object sender, EventArgs e)
        {
            txbDarabszamraDarabig4.Text = MainWindow.JustDoublePositive(txbDarabszamraDarabig4.Text);
        }

        private void txbDarabszamraKedvezmeny1_TextChanged(object sender, EventArgs e)
        {
            txbDarabszamraKedvezmeny1.Text = MainWindow.JustDoublePositive(txbDarabszamraKedvezmeny1.Text);
        }

        private void txbDarabszamraKedvezmeny2_TextChanged(object sender, EventArgs e)
        {
            txbDarabszamraKedvezmeny2.Text = MainWindow.JustDoublePositive(txbDarabszamraKedvezmeny2.Text);
        }

        private void txbDarabszamraKedvezmeny3_TextChanged(object sender, EventArgs e)
        {
            txbDarabszamraKedvezmeny3.Text = MainWindow.JustDoublePositive(txbDarabszamraKedvezmeny3.Text);
        }

        private void txbDarabszamraKedvezmeny4_TextChanged(object sender, EventArgs e)
        {
            txbDarabszamraKedvezmeny4.Text = MainWindow.JustDoublePositive(txbDarabszamraKedvezmeny4.Text);
        }

        /// <summary>
        /// Releases the designer container's components, then lets the form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a five-page tab control docked left and the product grid filling the
        /// rest. Tier rows 2 to 4 start disabled and Darabtol1 starts at "1"; the tab change and
        /// Leave handlers are attached in the constructor, and the ten category boxes get no input
        /// filter.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTermekreMegad = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label24 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxTermekreCsoport = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbTermekreSzazalekos = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnDarabszamraMegad = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.cbxDarabszamCsoport = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txbDarabszamraKedvezmeny4 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbDarabszamraKedvezmeny3 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txbDarabszamraKedvezmeny2 = new System.Windows.Forms.TextBox();
            this.txbDarabszamraDarabig4 = new System.Windows.Forms.TextBox();
            this.txbDarabszamraDarabtol4 = new System.Windows.Forms.TextBox();
            this.txbDarabszamraDarabig3 = new System.Windows.Forms.TextBox();
            this.txbDarabszamraDarabtol3 = new System.Windows.Forms.TextBox();
            this.txbDarabszamraDarabig2 = new System.Windows.Forms.TextBox();
            this.txbDarabszamraDarabtol2 = new System.Windows.Forms.TextBox();
            this.txbDarabszamraDarabig1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txbDarabszamraDarabtol1 = new System.Windows.Forms.TextBox();
            this.txbDarabszamraKedvezmeny1 = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblArkategoria6 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txbKategoriak6 = new System.Windows.Forms.TextBox();
            this.txbKategoriak10 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.lblArkategoria10 = new System.Windows.Forms.Label();
            this.lblArkategoria7 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txbKategoriak7 = new System.Windows.Forms.TextBox();
            this.txbKategoriak9 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.lblArkategoria9 = new System.Windows.Forms.Label();
            this.lblArkategoria8 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txbKategoriak8 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnKedvKatTorlese = new System.Windows.Forms.Button();
            this.btnMent = new System.Windows.Forms.Button();
            this.cbKategoriakSzabaly = new System.Windows.Forms.ComboBox();
            this.lblArkategoria1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txbKategoriak1 = new System.Windows.Forms.TextBox();
            this.txbKategoriak5 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblArkategoria5 = new System.Windows.Forms.Label();
            this.lblArkategoria2 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txbKategoriak2 = new System.Windows.Forms.TextBox();
            this.txbKategoriak4 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lblArkategoria4 = new System.Windows.Forms.Label();
            this.lblArkategoria3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txbKategoriak3 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tpSzettek = new System.Windows.Forms.TabPage();
            this.gpSzettek = new System.Windows.Forms.GroupBox();
            this.btnSzettMentes = new System.Windows.Forms.Button();
            this.txbSzettMegnevezes = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.rbSzettFixAras = new System.Windows.Forms.RadioButton();
            this.rbSzettSzazalekos = new System.Windows.Forms.RadioButton();
            this.txbSzettSzazalek = new System.Windows.Forms.TextBox();
            this.txbSzettFixAr = new System.Windows.Forms.TextBox();
            this.btnSzettTorlese = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.txbUjKeszpenzesKedvezmeny = new System.Windows.Forms.TextBox();
            this.lbKeszpenzesKedvezmenyek = new System.Windows.Forms.ListBox();
            this.btnTorol = new System.Windows.Forms.Button();
            this.btnHozzaad = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.dgwTermek = new Alaposztalyok.TermekDgw();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tpSzettek.SuspendLayout();
            this.gpSzettek.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwTermek)).BeginInit();
            this.SuspendLayout();
            // 
            // btnTermekreMegad
            // 
            this.btnTermekreMegad.Location = new System.Drawing.Point(76, 120);
            this.btnTermekreMegad.Name = "btnTermekreMegad";
            this.btnTermekreMegad.Size = new System.Drawing.Size(80, 23);
            this.btnTermekreMegad.TabIndex = 7;
            this.btnTermekreMegad.Text = "Ment";
            this.btnTermekreMegad.UseVisualStyleBackColor = true;
            this.btnTermekreMegad.Click += new System.EventHandler(this.btnMegad_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tpSzettek);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(343, 375);
            this.tabControl.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.btnTermekreMegad);
            this.tabPage1.Controls.Add(this.cbxTermekreCsoport);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txbTermekreSzazalekos);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(335, 349);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Csoportra";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(15, 48);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 13);
            this.label24.TabIndex = 14;
            this.label24.Text = "Kedvezmény";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Csoport";
            // 
            // cbxTermekreCsoport
            // 
            this.cbxTermekreCsoport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTermekreCsoport.FormattingEnabled = true;
            this.cbxTermekreCsoport.Location = new System.Drawing.Point(76, 18);
            this.cbxTermekreCsoport.Name = "cbxTermekreCsoport";
            this.cbxTermekreCsoport.Size = new System.Drawing.Size(121, 21);
            this.cbxTermekreCsoport.TabIndex = 12;
            this.cbxTermekreCsoport.SelectedIndexChanged += new System.EventHandler(this.cbxTermekreCsoport_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(182, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "%";
            // 
            // txbTermekreSzazalekos
            // 
            this.txbTermekreSzazalekos.Location = new System.Drawing.Point(91, 45);
            this.txbTermekreSzazalekos.Name = "txbTermekreSzazalekos";
            this.txbTermekreSzazalekos.Size = new System.Drawing.Size(85, 20);
            this.txbTermekreSzazalekos.TabIndex = 4;
            this.txbTermekreSzazalekos.TextChanged += new System.EventHandler(this.txbTermekreSzazalekos_TextChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnDarabszamraMegad);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.cbxDarabszamCsoport);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.txbDarabszamraKedvezmeny4);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.txbDarabszamraKedvezmeny3);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.txbDarabszamraKedvezmeny2);
            this.tabPage2.Controls.Add(this.txbDarabszamraDarabig4);
            this.tabPage2.Controls.Add(this.txbDarabszamraDarabtol4);
            this.tabPage2.Controls.Add(this.txbDarabszamraDarabig3);
            this.tabPage2.Controls.Add(this.txbDarabszamraDarabtol3);
            this.tabPage2.Controls.Add(this.txbDarabszamraDarabig2);
            this.tabPage2.Controls.Add(this.txbDarabszamraDarabtol2);
            this.tabPage2.Controls.Add(this.txbDarabszamraDarabig1);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.txbDarabszamraDarabtol1);
            this.tabPage2.Controls.Add(this.txbDarabszamraKedvezmeny1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(335, 349);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Darabszámra";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnDarabszamraMegad
            // 
            this.btnDarabszamraMegad.Location = new System.Drawing.Point(78, 157);
            this.btnDarabszamraMegad.Name = "btnDarabszamraMegad";
            this.btnDarabszamraMegad.Size = new System.Drawing.Size(80, 23);
            this.btnDarabszamraMegad.TabIndex = 32;
            this.btnDarabszamraMegad.Text = "Ment";
            this.btnDarabszamraMegad.UseVisualStyleBackColor = true;
            this.btnDarabszamraMegad.Click += new System.EventHandler(this.btnDarabszamraMegad_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(31, 9);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 13);
            this.label21.TabIndex = 31;
            this.label21.Text = "Csoport";
            // 
            // cbxDarabszamCsoport
            // 
            this.cbxDarabszamCsoport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDarabszamCsoport.FormattingEnabled = true;
            this.cbxDarabszamCsoport.Location = new System.Drawing.Point(92, 6);
            this.cbxDarabszamCsoport.Name = "cbxDarabszamCsoport";
            this.cbxDarabszamCsoport.Size = new System.Drawing.Size(121, 21);
            this.cbxDarabszamCsoport.TabIndex = 30;
            this.cbxDarabszamCsoport.SelectedIndexChanged += new System.EventHandler(this.cbxDarabszamCsoport_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(232, 133);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 13);
            this.label11.TabIndex = 29;
            this.label11.Text = "%";
            // 
            // txbDarabszamraKedvezmeny4
            // 
            this.txbDarabszamraKedvezmeny4.Enabled = false;
            this.txbDarabszamraKedvezmeny4.Location = new System.Drawing.Point(161, 130);
            this.txbDarabszamraKedvezmeny4.Name = "txbDarabszamraKedvezmeny4";
            this.txbDarabszamraKedvezmeny4.Size = new System.Drawing.Size(65, 20);
            this.txbDarabszamraKedvezmeny4.TabIndex = 28;
            this.txbDarabszamraKedvezmeny4.TextChanged += new System.EventHandler(this.txbDarabszamraKedvezmeny4_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(232, 107);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(15, 13);
            this.label10.TabIndex = 27;
            this.label10.Text = "%";
            // 
            // txbDarabszamraKedvezmeny3
            // 
            this.txbDarabszamraKedvezmeny3.Enabled = false;
            this.txbDarabszamraKedvezmeny3.Location = new System.Drawing.Point(161, 104);
            this.txbDarabszamraKedvezmeny3.Name = "txbDarabszamraKedvezmeny3";
            this.txbDarabszamraKedvezmeny3.Size = new System.Drawing.Size(65, 20);
            this.txbDarabszamraKedvezmeny3.TabIndex = 26;
            this.txbDarabszamraKedvezmeny3.TextChanged += new System.EventHandler(this.txbDarabszamraKedvezmeny3_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(232, 81);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(15, 13);
            this.label9.TabIndex = 25;
            this.label9.Text = "%";
            // 
            // txbDarabszamraKedvezmeny2
            // 
            this.txbDarabszamraKedvezmeny2.Enabled = false;
            this.txbDarabszamraKedvezmeny2.Location = new System.Drawing.Point(161, 78);
            this.txbDarabszamraKedvezmeny2.Name = "txbDarabszamraKedvezmeny2";
            this.txbDarabszamraKedvezmeny2.Size = new System.Drawing.Size(65, 20);
            this.txbDarabszamraKedvezmeny2.TabIndex = 24;
            this.txbDarabszamraKedvezmeny2.TextChanged += new System.EventHandler(this.txbDarabszamraKedvezmeny2_TextChanged);
            // 
            // txbDarabszamraDarabig4
            // 
            this.txbDarabszamraDarabig4.Enabled = false;
            this.txbDarabszamraDarabig4.Location = new System.Drawing.Point(78, 130);
            this.txbDarabszamraDarabig4.Name = "txbDarabszamraDarabig4";
            this.txbDarabszamraDarabig4.Size = new System.Drawing.Size(66, 20);
            this.txbDarabszamraDarabig4.TabIndex = 23;
            this.txbDarabszamraDarabig4.TextChanged += new System.EventHandler(this.txbDarabszamraDarabig4_TextChanged);
            // 
            // txbDarabszamraDarabtol4
            // 
            this.txbDarabszamraDarabtol4.Enabled = false;
            this.txbDarabszamraDarabtol4.Location = new System.Drawing.Point(6, 130);
            this.txbDarabszamraDarabtol4.Name = "txbDarabszamraDarabtol4";
            this.txbDarabszamraDarabtol4.Size = new System.Drawing.Size(66, 20);
            this.txbDarabszamraDarabtol4.TabIndex = 22;
            this.txbDarabszamraDarabtol4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbDarabszamraDarabtol4.TextChanged += new System.EventHandler(this.txbDarabszamraDarabtol4_TextChanged);
            // 
            // txbDarabszamraDarabig3
            // 
            this.txbDarabszamraDarabig3.Enabled = false;
            this.txbDarabszamraDarabig3.Location = new System.Drawing.Point(78, 104);
            this.txbDarabszamraDarabig3.Name = "txbDarabszamraDarabig3";
            this.txbDarabszamraDarabig3.Size = new System.Drawing.Size(66, 20);
            this.txbDarabszamraDarabig3.TabIndex = 21;
            this.txbDarabszamraDarabig3.TextChanged += new System.EventHandler(this.txbDarabszamraDarabig3_TextChanged);
            // 
            // txbDarabszamraDarabtol3
            // 
            this.txbDarabszamraDarabtol3.Enabled = false;
            this.txbDarabszamraDarabtol3.Location = new System.Drawing.Point(6, 104);
            this.txbDarabszamraDarabtol3.Name = "txbDarabszamraDarabtol3";
            this.txbDarabszamraDarabtol3.Size = new System.Drawing.Size(66, 20);
            this.txbDarabszamraDarabtol3.TabIndex = 20;
            this.txbDarabszamraDarabtol3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbDarabszamraDarabtol3.TextChanged += new System.EventHandler(this.txbDarabszamraDarabtol3_TextChanged);
            // 
            // txbDarabszamraDarabig2
            // 
            this.txbDarabszamraDarabig2.Enabled = false;
            this.txbDarabszamraDarabig2.Location = new System.Drawing.Point(78, 78);
            this.txbDarabszamraDarabig2.Name = "txbDarabszamraDarabig2";
            this.txbDarabszamraDarabig2.Size = new System.Drawing.Size(66, 20);
            this.txbDarabszamraDarabig2.TabIndex = 19;
            this.txbDarabszamraDarabig2.TextChanged += new System.EventHandler(this.txbDarabszamraDarabig2_TextChanged);
            // 
            // txbDarabszamraDarabtol2
            // 
            this.txbDarabszamraDarabtol2.Enabled = false;
            this.txbDarabszamraDarabtol2.Location = new System.Drawing.Point(6, 78);
            this.txbDarabszamraDarabtol2.Name = "txbDarabszamraDarabtol2";
            this.txbDarabszamraDarabtol2.Size = new System.Drawing.Size(66, 20);
            this.txbDarabszamraDarabtol2.TabIndex = 18;
            this.txbDarabszamraDarabtol2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbDarabszamraDarabtol2.TextChanged += new System.EventHandler(this.txbDarabszamraDarabtol2_TextChanged);
            // 
            // txbDarabszamraDarabig1
            // 
            this.txbDarabszamraDarabig1.Location = new System.Drawing.Point(78, 52);
            this.txbDarabszamraDarabig1.Name = "txbDarabszamraDarabig1";
            this.txbDarabszamraDarabig1.Size = new System.Drawing.Size(66, 20);
            this.txbDarabszamraDarabig1.TabIndex = 17;
            this.txbDarabszamraDarabig1.TextChanged += new System.EventHandler(this.txbDarabszamraDarabig1_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(89, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Darabig";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Darabtól";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(158, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Kedvezmény";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(232, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "%";
            // 
            // txbDarabszamraDarabtol1
            // 
            this.txbDarabszamraDarabtol1.Enabled = false;
            this.txbDarabszamraDarabtol1.Location = new System.Drawing.Point(6, 52);
            this.txbDarabszamraDarabtol1.Name = "txbDarabszamraDarabtol1";
            this.txbDarabszamraDarabtol1.Size = new System.Drawing.Size(66, 20);
            this.txbDarabszamraDarabtol1.TabIndex = 5;
            this.txbDarabszamraDarabtol1.Text = "1";
            this.txbDarabszamraDarabtol1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbDarabszamraDarabtol1.TextChanged += new System.EventHandler(this.txbDarabszamraDarabtol1_TextChanged);
            // 
            // txbDarabszamraKedvezmeny1
            // 
            this.txbDarabszamraKedvezmeny1.Location = new System.Drawing.Point(161, 52);
            this.txbDarabszamraKedvezmeny1.Name = "txbDarabszamraKedvezmeny1";
            this.txbDarabszamraKedvezmeny1.Size = new System.Drawing.Size(65, 20);
            this.txbDarabszamraKedvezmeny1.TabIndex = 1;
            this.txbDarabszamraKedvezmeny1.TextChanged += new System.EventHandler(this.txbDarabszamraKedvezmeny1_TextChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.button1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(335, 349);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Kategóriák";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblArkategoria6);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.txbKategoriak6);
            this.groupBox1.Controls.Add(this.txbKategoriak10);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.lblArkategoria10);
            this.groupBox1.Controls.Add(this.lblArkategoria7);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.txbKategoriak7);
            this.groupBox1.Controls.Add(this.txbKategoriak9);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.lblArkategoria9);
            this.groupBox1.Controls.Add(this.lblArkategoria8);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Controls.Add(this.txbKategoriak8);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnKedvKatTorlese);
            this.groupBox1.Controls.Add(this.btnMent);
            this.groupBox1.Controls.Add(this.cbKategoriakSzabaly);
            this.groupBox1.Controls.Add(this.lblArkategoria1);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.txbKategoriak1);
            this.groupBox1.Controls.Add(this.txbKategoriak5);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.lblArkategoria5);
            this.groupBox1.Controls.Add(this.lblArkategoria2);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txbKategoriak2);
            this.groupBox1.Controls.Add(this.txbKategoriak4);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.lblArkategoria4);
            this.groupBox1.Controls.Add(this.lblArkategoria3);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txbKategoriak3);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(254, 307);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kedv.kat";
            // 
            // lblArkategoria6
            // 
            this.lblArkategoria6.AutoSize = true;
            this.lblArkategoria6.Location = new System.Drawing.Point(-1, 160);
            this.lblArkategoria6.Name = "lblArkategoria6";
            this.lblArkategoria6.Size = new System.Drawing.Size(63, 13);
            this.lblArkategoria6.TabIndex = 25;
            this.lblArkategoria6.Text = "6. kategória";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(228, 256);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(15, 13);
            this.label27.TabIndex = 38;
            this.label27.Text = "%";
            // 
            // txbKategoriak6
            // 
            this.txbKategoriak6.Location = new System.Drawing.Point(169, 157);
            this.txbKategoriak6.Name = "txbKategoriak6";
            this.txbKategoriak6.Size = new System.Drawing.Size(53, 20);
            this.txbKategoriak6.TabIndex = 19;
            // 
            // txbKategoriak10
            // 
            this.txbKategoriak10.Location = new System.Drawing.Point(169, 253);
            this.txbKategoriak10.Name = "txbKategoriak10";
            this.txbKategoriak10.Size = new System.Drawing.Size(53, 20);
            this.txbKategoriak10.TabIndex = 23;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(228, 160);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(15, 13);
            this.label28.TabIndex = 26;
            this.label28.Text = "%";
            // 
            // lblArkategoria10
            // 
            this.lblArkategoria10.AutoSize = true;
            this.lblArkategoria10.Location = new System.Drawing.Point(-1, 256);
            this.lblArkategoria10.Name = "lblArkategoria10";
            this.lblArkategoria10.Size = new System.Drawing.Size(69, 13);
            this.lblArkategoria10.TabIndex = 37;
            this.lblArkategoria10.Text = "10. kategória";
            // 
            // lblArkategoria7
            // 
            this.lblArkategoria7.AutoSize = true;
            this.lblArkategoria7.Location = new System.Drawing.Point(-1, 184);
            this.lblArkategoria7.Name = "lblArkategoria7";
            this.lblArkategoria7.Size = new System.Drawing.Size(63, 13);
            this.lblArkategoria7.TabIndex = 28;
            this.lblArkategoria7.Text = "7. kategória";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(228, 232);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(15, 13);
            this.label31.TabIndex = 35;
            this.label31.Text = "%";
            // 
            // txbKategoriak7
            // 
            this.txbKategoriak7.Location = new System.Drawing.Point(169, 181);
            this.txbKategoriak7.Name = "txbKategoriak7";
            this.txbKategoriak7.Size = new System.Drawing.Size(53, 20);
            this.txbKategoriak7.TabIndex = 20;
            // 
            // txbKategoriak9
            // 
            this.txbKategoriak9.Location = new System.Drawing.Point(169, 229);
            this.txbKategoriak9.Name = "txbKategoriak9";
            this.txbKategoriak9.Size = new System.Drawing.Size(53, 20);
            this.txbKategoriak9.TabIndex = 22;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(228, 184);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(15, 13);
            this.label32.TabIndex = 29;
            this.label32.Text = "%";
            // 
            // lblArkategoria9
            // 
            this.lblArkategoria9.AutoSize = true;
            this.lblArkategoria9.Location = new System.Drawing.Point(-1, 232);
            this.lblArkategoria9.Name = "lblArkategoria9";
            this.lblArkategoria9.Size = new System.Drawing.Size(63, 13);
            this.lblArkategoria9.TabIndex = 34;
            this.lblArkategoria9.Text = "9. kategória";
            // 
            // lblArkategoria8
            // 
            this.lblArkategoria8.AutoSize = true;
            this.lblArkategoria8.Location = new System.Drawing.Point(-1, 208);
            this.lblArkategoria8.Name = "lblArkategoria8";
            this.lblArkategoria8.Size = new System.Drawing.Size(63, 13);
            this.lblArkategoria8.TabIndex = 31;
            this.lblArkategoria8.Text = "8. kategória";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(228, 208);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(15, 13);
            this.label35.TabIndex = 32;
            this.label35.Text = "%";
            // 
            // txbKategoriak8
            // 
            this.txbKategoriak8.Location = new System.Drawing.Point(169, 205);
            this.txbKategoriak8.Name = "txbKategoriak8";
            this.txbKategoriak8.Size = new System.Drawing.Size(53, 20);
            this.txbKategoriak8.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(-3, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Szabály";
            // 
            // btnKedvKatTorlese
            // 
            this.btnKedvKatTorlese.Location = new System.Drawing.Point(5, 279);
            this.btnKedvKatTorlese.Name = "btnKedvKatTorlese";
            this.btnKedvKatTorlese.Size = new System.Drawing.Size(71, 23);
            this.btnKedvKatTorlese.TabIndex = 25;
            this.btnKedvKatTorlese.Text = "Törlés";
            this.btnKedvKatTorlese.UseVisualStyleBackColor = true;
            this.btnKedvKatTorlese.Click += new System.EventHandler(this.btnKedvKatTorlese_Click);
            // 
            // btnMent
            // 
            this.btnMent.Location = new System.Drawing.Point(83, 279);
            this.btnMent.Name = "btnMent";
            this.btnMent.Size = new System.Drawing.Size(75, 23);
            this.btnMent.TabIndex = 24;
            this.btnMent.Text = "Ment";
            this.btnMent.UseVisualStyleBackColor = true;
            this.btnMent.Click += new System.EventHandler(this.btnMent_Click);
            // 
            // cbKategoriakSzabaly
            // 
            this.cbKategoriakSzabaly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKategoriakSzabaly.FormattingEnabled = true;
            this.cbKategoriakSzabaly.Location = new System.Drawing.Point(128, 11);
            this.cbKategoriakSzabaly.Name = "cbKategoriakSzabaly";
            this.cbKategoriakSzabaly.Size = new System.Drawing.Size(115, 21);
            this.cbKategoriakSzabaly.TabIndex = 0;
            this.cbKategoriakSzabaly.SelectedIndexChanged += new System.EventHandler(this.cbKategoriakSzabaly_SelectedIndexChanged);
            // 
            // lblArkategoria1
            // 
            this.lblArkategoria1.AutoSize = true;
            this.lblArkategoria1.Location = new System.Drawing.Point(-1, 41);
            this.lblArkategoria1.Name = "lblArkategoria1";
            this.lblArkategoria1.Size = new System.Drawing.Size(63, 13);
            this.lblArkategoria1.TabIndex = 7;
            this.lblArkategoria1.Text = "1. kategória";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(228, 137);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(15, 13);
            this.label19.TabIndex = 20;
            this.label19.Text = "%";
            // 
            // txbKategoriak1
            // 
            this.txbKategoriak1.Location = new System.Drawing.Point(169, 38);
            this.txbKategoriak1.Name = "txbKategoriak1";
            this.txbKategoriak1.Size = new System.Drawing.Size(53, 20);
            this.txbKategoriak1.TabIndex = 6;
            // 
            // txbKategoriak5
            // 
            this.txbKategoriak5.Location = new System.Drawing.Point(169, 134);
            this.txbKategoriak5.Name = "txbKategoriak5";
            this.txbKategoriak5.Size = new System.Drawing.Size(53, 20);
            this.txbKategoriak5.TabIndex = 18;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(228, 41);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(15, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "%";
            // 
            // lblArkategoria5
            // 
            this.lblArkategoria5.AutoSize = true;
            this.lblArkategoria5.Location = new System.Drawing.Point(-1, 137);
            this.lblArkategoria5.Name = "lblArkategoria5";
            this.lblArkategoria5.Size = new System.Drawing.Size(63, 13);
            this.lblArkategoria5.TabIndex = 19;
            this.lblArkategoria5.Text = "5. kategória";
            // 
            // lblArkategoria2
            // 
            this.lblArkategoria2.AutoSize = true;
            this.lblArkategoria2.Location = new System.Drawing.Point(-1, 65);
            this.lblArkategoria2.Name = "lblArkategoria2";
            this.lblArkategoria2.Size = new System.Drawing.Size(63, 13);
            this.lblArkategoria2.TabIndex = 10;
            this.lblArkategoria2.Text = "2. kategória";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(228, 113);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(15, 13);
            this.label17.TabIndex = 17;
            this.label17.Text = "%";
            // 
            // txbKategoriak2
            // 
            this.txbKategoriak2.Location = new System.Drawing.Point(169, 62);
            this.txbKategoriak2.Name = "txbKategoriak2";
            this.txbKategoriak2.Size = new System.Drawing.Size(53, 20);
            this.txbKategoriak2.TabIndex = 9;
            // 
            // txbKategoriak4
            // 
            this.txbKategoriak4.Location = new System.Drawing.Point(169, 110);
            this.txbKategoriak4.Name = "txbKategoriak4";
            this.txbKategoriak4.Size = new System.Drawing.Size(53, 20);
            this.txbKategoriak4.TabIndex = 15;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(228, 65);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(15, 13);
            this.label13.TabIndex = 11;
            this.label13.Text = "%";
            // 
            // lblArkategoria4
            // 
            this.lblArkategoria4.AutoSize = true;
            this.lblArkategoria4.Location = new System.Drawing.Point(-1, 113);
            this.lblArkategoria4.Name = "lblArkategoria4";
            this.lblArkategoria4.Size = new System.Drawing.Size(63, 13);
            this.lblArkategoria4.TabIndex = 16;
            this.lblArkategoria4.Text = "4. kategória";
            // 
            // lblArkategoria3
            // 
            this.lblArkategoria3.AutoSize = true;
            this.lblArkategoria3.Location = new System.Drawing.Point(-1, 89);
            this.lblArkategoria3.Name = "lblArkategoria3";
            this.lblArkategoria3.Size = new System.Drawing.Size(63, 13);
            this.lblArkategoria3.TabIndex = 13;
            this.lblArkategoria3.Text = "3. kategória";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(228, 89);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(15, 13);
            this.label15.TabIndex = 14;
            this.label15.Text = "%";
            // 
            // txbKategoriak3
            // 
            this.txbKategoriak3.Location = new System.Drawing.Point(169, 86);
            this.txbKategoriak3.Name = "txbKategoriak3";
            this.txbKategoriak3.Size = new System.Drawing.Size(53, 20);
            this.txbKategoriak3.TabIndex = 12;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(266, 14);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(63, 50);
            this.button1.TabIndex = 26;
            this.button1.Text = "Új Kedv.kat";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tpSzettek
            // 
            this.tpSzettek.Controls.Add(this.gpSzettek);
            this.tpSzettek.Controls.Add(this.btnSzettTorlese);
            this.tpSzettek.Location = new System.Drawing.Point(4, 22);
            this.tpSzettek.Name = "tpSzettek";
            this.tpSzettek.Size = new System.Drawing.Size(335, 349);
            this.tpSzettek.TabIndex = 3;
            this.tpSzettek.Text = "Szettek";
            this.tpSzettek.UseVisualStyleBackColor = true;
            // 
            // gpSzettek
            // 
            this.gpSzettek.Controls.Add(this.btnSzettMentes);
            this.gpSzettek.Controls.Add(this.txbSzettMegnevezes);
            this.gpSzettek.Controls.Add(this.label25);
            this.gpSzettek.Controls.Add(this.button6);
            this.gpSzettek.Controls.Add(this.label22);
            this.gpSzettek.Controls.Add(this.label23);
            this.gpSzettek.Controls.Add(this.rbSzettFixAras);
            this.gpSzettek.Controls.Add(this.rbSzettSzazalekos);
            this.gpSzettek.Controls.Add(this.txbSzettSzazalek);
            this.gpSzettek.Controls.Add(this.txbSzettFixAr);
            this.gpSzettek.Location = new System.Drawing.Point(14, 14);
            this.gpSzettek.Name = "gpSzettek";
            this.gpSzettek.Size = new System.Drawing.Size(230, 158);
            this.gpSzettek.TabIndex = 20;
            this.gpSzettek.TabStop = false;
            this.gpSzettek.Text = "Új szett készítése";
            // 
            // btnSzettMentes
            // 
            this.btnSzettMentes.Location = new System.Drawing.Point(148, 129);
            this.btnSzettMentes.Name = "btnSzettMentes";
            this.btnSzettMentes.Size = new System.Drawing.Size(75, 23);
            this.btnSzettMentes.TabIndex = 21;
            this.btnSzettMentes.Text = "Mentés";
            this.btnSzettMentes.UseVisualStyleBackColor = true;
            this.btnSzettMentes.Click += new System.EventHandler(this.btnSzettMentes_Click);
            // 
            // txbSzettMegnevezes
            // 
            this.txbSzettMegnevezes.Location = new System.Drawing.Point(102, 19);
            this.txbSzettMegnevezes.Name = "txbSzettMegnevezes";
            this.txbSzettMegnevezes.Size = new System.Drawing.Size(100, 20);
            this.txbSzettMegnevezes.TabIndex = 20;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(5, 22);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(68, 13);
            this.label25.TabIndex = 19;
            this.label25.Text = "Megnevezés";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(13, 95);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(189, 23);
            this.button6.TabIndex = 18;
            this.button6.Text = "Termék hozzáadása a szetthez";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(208, 72);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(16, 13);
            this.label22.TabIndex = 16;
            this.label22.Text = "Ft";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(208, 49);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(15, 13);
            this.label23.TabIndex = 15;
            this.label23.Text = "%";
            // 
            // rbSzettFixAras
            // 
            this.rbSzettFixAras.AutoSize = true;
            this.rbSzettFixAras.Location = new System.Drawing.Point(8, 70);
            this.rbSzettFixAras.Name = "rbSzettFixAras";
            this.rbSzettFixAras.Size = new System.Drawing.Size(97, 17);
            this.rbSzettFixAras.TabIndex = 14;
            this.rbSzettFixAras.Text = "Fix áras (bruttó)";
            this.rbSzettFixAras.UseVisualStyleBackColor = true;
            // 
            // rbSzettSzazalekos
            // 
            this.rbSzettSzazalekos.AutoSize = true;
            this.rbSzettSzazalekos.Checked = true;
            this.rbSzettSzazalekos.Location = new System.Drawing.Point(8, 47);
            this.rbSzettSzazalekos.Name = "rbSzettSzazalekos";
            this.rbSzettSzazalekos.Size = new System.Drawing.Size(79, 17);
            this.rbSzettSzazalekos.TabIndex = 13;
            this.rbSzettSzazalekos.TabStop = true;
            this.rbSzettSzazalekos.Text = "Százalékos";
            this.rbSzettSzazalekos.UseVisualStyleBackColor = true;
            // 
            // txbSzettSzazalek
            // 
            this.txbSzettSzazalek.Location = new System.Drawing.Point(102, 46);
            this.txbSzettSzazalek.Name = "txbSzettSzazalek";
            this.txbSzettSzazalek.Size = new System.Drawing.Size(100, 20);
            this.txbSzettSzazalek.TabIndex = 12;
            this.txbSzettSzazalek.TextChanged += new System.EventHandler(this.txbSzettSzazalek_TextChanged);
            // 
            // txbSzettFixAr
            // 
            this.txbSzettFixAr.Location = new System.Drawing.Point(102, 69);
            this.txbSzettFixAr.Name = "txbSzettFixAr";
            this.txbSzettFixAr.Size = new System.Drawing.Size(100, 20);
            this.txbSzettFixAr.TabIndex = 11;
            this.txbSzettFixAr.TextChanged += new System.EventHandler(this.txbSzettFixAr_TextChanged);
            // 
            // btnSzettTorlese
            // 
            this.btnSzettTorlese.Location = new System.Drawing.Point(143, 178);
            this.btnSzettTorlese.Name = "btnSzettTorlese";
            this.btnSzettTorlese.Size = new System.Drawing.Size(101, 26);
            this.btnSzettTorlese.TabIndex = 19;
            this.btnSzettTorlese.Text = "Szettek törlése";
            this.btnSzettTorlese.UseVisualStyleBackColor = true;
            this.btnSzettTorlese.Click += new System.EventHandler(this.btnSzettTorlese_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.txbUjKeszpenzesKedvezmeny);
            this.tabPage4.Controls.Add(this.lbKeszpenzesKedvezmenyek);
            this.tabPage4.Controls.Add(this.btnTorol);
            this.tabPage4.Controls.Add(this.btnHozzaad);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(335, 349);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Fizetési mód";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(68, 43);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(15, 13);
            this.label14.TabIndex = 5;
            this.label14.Text = "%";
            // 
            // txbUjKeszpenzesKedvezmeny
            // 
            this.txbUjKeszpenzesKedvezmeny.Location = new System.Drawing.Point(9, 40);
            this.txbUjKeszpenzesKedvezmeny.Name = "txbUjKeszpenzesKedvezmeny";
            this.txbUjKeszpenzesKedvezmeny.Size = new System.Drawing.Size(53, 20);
            this.txbUjKeszpenzesKedvezmeny.TabIndex = 4;
            this.txbUjKeszpenzesKedvezmeny.Text = "0";
            this.txbUjKeszpenzesKedvezmeny.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // lbKeszpenzesKedvezmenyek
            // 
            this.lbKeszpenzesKedvezmenyek.FormattingEnabled = true;
            this.lbKeszpenzesKedvezmenyek.Location = new System.Drawing.Point(9, 76);
            this.lbKeszpenzesKedvezmenyek.Name = "lbKeszpenzesKedvezmenyek";
            this.lbKeszpenzesKedvezmenyek.Size = new System.Drawing.Size(155, 225);
            this.lbKeszpenzesKedvezmenyek.TabIndex = 3;
            // 
            // btnTorol
            // 
            this.btnTorol.Location = new System.Drawing.Point(170, 76);
            this.btnTorol.Name = "btnTorol";
            this.btnTorol.Size = new System.Drawing.Size(71, 23);
            this.btnTorol.TabIndex = 2;
            this.btnTorol.Text = "Töröl";
            this.btnTorol.UseVisualStyleBackColor = true;
            this.btnTorol.Click += new System.EventHandler(this.btnTorol_Click);
            // 
            // btnHozzaad
            // 
            this.btnHozzaad.Location = new System.Drawing.Point(89, 38);
            this.btnHozzaad.Name = "btnHozzaad";
            this.btnHozzaad.Size = new System.Drawing.Size(75, 23);
            this.btnHozzaad.TabIndex = 1;
            this.btnHozzaad.Text = "Hozzáad";
            this.btnHozzaad.UseVisualStyleBackColor = true;
            this.btnHozzaad.Click += new System.EventHandler(this.btnHozzaad_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(169, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Kedvezmény készpénzes fizetésre";
            // 
            // dgwTermek
            // 
            this.dgwTermek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwTermek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwTermek.Location = new System.Drawing.Point(343, 0);
            this.dgwTermek.Name = "dgwTermek";
            this.dgwTermek.Size = new System.Drawing.Size(536, 375);
            this.dgwTermek.TabIndex = 7;
            // 
            // ujKedvezmenyekKezelese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(879, 375);
            this.Controls.Add(this.dgwTermek);
            this.Controls.Add(this.tabControl);
            this.Name = "ujKedvezmenyekKezelese";
            this.Text = "Kedvezmények kezelése";
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tpSzettek.ResumeLayout(false);
            this.gpSzettek.ResumeLayout(false);
            this.gpSzettek.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwTermek)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
