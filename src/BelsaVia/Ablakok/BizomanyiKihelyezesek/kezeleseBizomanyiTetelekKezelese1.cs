/*
 * A form for products placed on consignment with a partner. For each product, the user decides how
 * much stays on consignment, how much is invoiced and how much goes back to the warehouse. The
 * constructor merges the line items of every given placement into one grid row per product and
 * keeps the original items for each product. The grid runs in virtual mode: it reads the three
 * quantities and an editable unit gross price from dictionaries keyed by Termek, and
 * CellValuePushed sends every edit through one quantity handler that keeps the three amounts
 * adding up to the product total. On confirmation, each amount is carved out of the original items
 * in a fixed order, and the resulting lists, warehouse, partner, placement clones and print flags
 * are handed to the invoice form.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Controls;
using BelsaVia.Ablakok;

namespace BelsaVia.Ablakok.BizomanyiKihelyezesek
{
    /// <summary>
    /// Every dictionary below is keyed by the same Termek instances that the merged grid rows
    /// carry, so a grid row reaches its amounts through its DataBoundItem's Tetel.
    /// </summary>
    class kezeleseBizomanyiTetelekKezelese1 : Form
    {
        /// <summary>
        /// Clones of the incoming placements, taken in the constructor before any quantities are
        /// split off the originals; they are passed on unchanged to the invoice form.
        /// </summary>
        private readonly List<BizomanyiKihelyezes> _atatandoBizKih = new List<BizomanyiKihelyezes>();
        private readonly List<BizomanyiKihelyezes> _lstBizomanyiKihelyezes;
        /// <summary>
        /// Maps the grid column names bizbanMarad, szamlaz and raktarbaRak to the three amount
        /// dictionaries, so a column name from an edit selects the dictionary to change. It is
        /// filled in dgwInit.
        /// </summary>
        private readonly Dictionary<String, Dictionary<Termek, Double>> _kezelesek = new Dictionary<string, Dictionary<Termek, double>>();
        private readonly Dictionary<Termek, Double> _bizomanyibanMarad = new Dictionary<Termek, double>();
        private readonly Dictionary<Termek, Double> _raktarbaVisszahelyez = new Dictionary<Termek, double>();
        private readonly Dictionary<Termek, Double> _szamlaz = new Dictionary<Termek, double>();
        /// <summary>
        /// Unit gross price per product. It starts from the merged row, can be edited in the
        /// BruttoSzerkesztheto column, and is written onto the invoiced items when the form is
        /// confirmed.
        /// </summary>
        private readonly Dictionary<Termek, Double> _bruttoErtek = new Dictionary<Termek, double>();
        // dgwas szamlatetelhez melyik mennyisegen melyik tetel van (tobb helyrol az ugyan azon termek mennyisege hozzaadasra kerulhet)
        private readonly Dictionary<Termek, List<SzamlaTetel>> _dgwSzamlateteleEredetiSzamlatetelek = new Dictionary<Termek, List<SzamlaTetel>>();
        /// <summary>
        /// Total quantity per product that must be split across the three amounts; osszesetElbiralt
        /// compares against it.
        /// </summary>
        private readonly Dictionary<Termek, double> _kezelendoKeszlet = new Dictionary<Termek, double>();
        /// <summary>
        /// One merged clone row per product, bound to the grid as its DataSource.
        /// </summary>
        private readonly List<SzamlaTetel> _lstSzamlaTetelek = new List<SzamlaTetel>();
        private readonly Raktar _raktar;
        private Partner _partner;

        private IContainer components;
        private Button btnErvenyesit;
        private Label label1;
        private Panel panel1;
        private Panel panel2;
        private SzamlaTetelDgw dgwTetelek;
        private CheckBox ckbBizVisszatNyomtat;
        private Label lblSzamlaVegosszege;
        private Label label2;
        private CheckBox ckbRaktarbaVisszahelyezesrolNyomtat;
        private Label lblRaktar;
        private Button btnMindentKiszamlaz;
        private Label label4;
        private Label label5;
        private Panel panel3;
        private Label label3;
        private TextBox textBox1;

        public kezeleseBizomanyiTetelekKezelese1(List<AbsztraktSzamla> szamlak)
        {
            InitializeComponent();

            // Warehouse, and later the currency, come from the first document. An empty list
            // throws here, and any element that is not a BizomanyiKihelyezes makes the cast below
            // throw.
            _raktar = szamlak[0].Raktar;
            lblRaktar.Text = _raktar.ToString();
            _lstBizomanyiKihelyezes = new List<BizomanyiKihelyezes>();
            foreach (AbsztraktSzamla abSzamla in szamlak)
            {
                _lstBizomanyiKihelyezes.Add((BizomanyiKihelyezes)abSzamla);
                _atatandoBizKih.Add((BizomanyiKihelyezes)((BizomanyiKihelyezes)abSzamla).Clone());
            }
            // Must run before the loop below, which reads the merged rows this call builds.
            bizKihelyezeseketSzamlatetelekbeOsszegez(_lstBizomanyiKihelyezes);

            btnErvenyesit.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;

            // itt kapjuk meg, h mit fogunk kezelni, mit hova teszunk
            foreach (SzamlaTetel szt in _lstSzamlaTetelek)
            {
                try
                {
                    // fontos
                    if (!_kezelendoKeszlet.ContainsKey(szt.Tetel))
                    {
                        // Keys are added only once; because rows are merged per product, this
                        // takes the summed quantity of the merged row.
                        _kezelendoKeszlet.Add(szt.Tetel, szt.Mennyiseg);
                    }
                    // fontos
                    if (!_bruttoErtek.ContainsKey(szt.Tetel))
                    {
                        _bruttoErtek.Add(szt.Tetel, szt.BruttoErtek);
                    }
                }
                catch
                {

                }
            }

            SzamlaTetelComparer comparer = new SzamlaTetelComparer();
            // Sorted before dgwInit binds the list, so the grid shows rows in comparer order.
            _lstSzamlaTetelek.Sort(comparer);
            dgwInit();
        }

        private void bizKihelyezeseketSzamlatetelekbeOsszegez(IEnumerable<BizomanyiKihelyezes> bizKihelyezesek)
        {
            // The partner comes from the first placement only; the buyers of later placements are
            // not compared.
            Boolean elso = true;
            foreach (BizomanyiKihelyezes bk in bizKihelyezesek)
            {
                if (elso)
                {
                    _partner = bk.Vevo;
                    elso = false;
                }
                foreach (SzamlaTetel szt in bk.Tetelek)
                {
                    // If the product is already present, the helper has folded this item into the
                    // existing row; otherwise a clone becomes a new row and the original starts
                    // the product's list of source items.
                    if (lstBenMarSzerepelAkkorHozzaIsAd(szt) == false)
                    {
                        try
                        {
                            SzamlaTetel ujSzt = (SzamlaTetel)szt.Clone();
                            if (!_dgwSzamlateteleEredetiSzamlatetelek.ContainsKey(ujSzt.Tetel))
                            {
                                _dgwSzamlateteleEredetiSzamlatetelek.Add(ujSzt.Tetel, new List<SzamlaTetel>());
                                _dgwSzamlateteleEredetiSzamlatetelek[ujSzt.Tetel].Add(szt);
                            }
                            _lstSzamlaTetelek.Add(ujSzt);
                            if (!_bizomanyibanMarad.ContainsKey(ujSzt.Tetel))
                            {
                                _bizomanyibanMarad.Add(ujSzt.Tetel, ujSzt.Mennyiseg);
                            }
                            else
                            {
                                _bizomanyibanMarad[ujSzt.Tetel] += ujSzt.Mennyiseg;
                            }
                            if (!_szamlaz.ContainsKey(ujSzt.Tetel))
                            {
                                // The invoice and return amounts start at zero, so every quantity
                                // begins on the consignment side.
                                _szamlaz.Add(ujSzt.Tetel, 0);
                            }
                            if (!_raktarbaVisszahelyez.ContainsKey(ujSzt.Tetel))
                            {
                                _raktarbaVisszahelyez.Add(ujSzt.Tetel, 0);
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search by Tetel.Azonosito. On a match, the original item is recorded under the
        /// existing row's Termek key and its quantity is added to the merged clone. For example,
        /// items of 3 and 5 of one product give a single row showing 8, with both originals listed.
        /// </summary>
        private Boolean lstBenMarSzerepelAkkorHozzaIsAd(SzamlaTetel szt)
        {
            foreach (SzamlaTetel SztBen in _lstSzamlaTetelek)
            {
                if (szt.Tetel.Azonosito == SztBen.Tetel.Azonosito)
                {
                    _dgwSzamlateteleEredetiSzamlatetelek[SztBen.Tetel].Add(szt);
                    SztBen.Mennyiseg += szt.Mennyiseg;
                    return true;
                }
            }
            return false;
        }

        private void btnErvenyesit_Click(object sender, EventArgs e)
        {
            // Confirmation is refused unless every product's amounts add up exactly and at least
            // one product is invoiced or returned.
            if (osszesetElbiralt())
            {
                Visible = false;
                // The grid is disposed before splitting, so later virtual-cell reads cannot hit
                // the source items that the split is about to change.
                dgwTetelek.Dispose();

                List<SzamlaTetel> lstBizMarad;
                List<SzamlaTetel> lstRaktarbaVissza;
                List<SzamlaTetel> lstSzamlaz;
                // Splitting reduces the quantities of the original items in
                // _lstBizomanyiKihelyezes; _atatandoBizKih was cloned earlier and is not used
                // here.
                SzamlatetelekreSzetbont(out lstBizMarad, out lstRaktarbaVissza, out lstSzamlaz);

                Hide();
                // The object array is positional, with the three lists first, then warehouse,
                // partner, placement clones and the two print check box states.
                MainWindow.CurrentApp.MDIShow(typeof(kezeleseSzamla),
                    new object[] { lstBizMarad, lstRaktarbaVissza, lstSzamlaz, _raktar, _partner, _atatandoBizKih, ckbBizVisszatNyomtat.Checked, ckbRaktarbaVisszahelyezesrolNyomtat.Checked });
                Dispose();
                MainWindow.CurrentApp.AblakKezeloDeleteButton(this, new EventArgs());
            }
            else
            {
                MainWindow.HibaUzenet("Nem döntötte még el az összes mennyiség sorsát, vagy nem kezelt terméket!");
            }
        }

        /// <summary>
        /// Compares doubles exactly. Example: total 10 with consignment 4, invoice 6 and return 0
        /// passes and counts as handled; consignment 10 with zeros sums correctly but returns
        /// false. An empty _kezelendoKeszlet also yields false.
        /// </summary>
        private Boolean osszesetElbiralt()
        {
            Boolean tortenikKezeles = false;
            foreach (KeyValuePair<Termek, Double> kvp in _kezelendoKeszlet)
            {
                Double iranyaEsszere = 0;
                iranyaEsszere += _bizomanyibanMarad[kvp.Key];
                iranyaEsszere += _szamlaz[kvp.Key];
                iranyaEsszere += _raktarbaVisszahelyez[kvp.Key];
                if (_szamlaz[kvp.Key] != 0 || _raktarbaVisszahelyez[kvp.Key] != 0)
                {
                    tortenikKezeles = true;
                }
                if (kvp.Value != iranyaEsszere)
                {
                    return false;
                }
            }
            return tortenikKezeles;
        }

        private void SzamlatetelekreSzetbont(out List<SzamlaTetel> _lstBizbanMarad, out List<SzamlaTetel> _lstRaktarbaVisszarak, out List<SzamlaTetel> _lstSzamlaz)
        {
            _lstBizbanMarad = new List<SzamlaTetel>();
            _lstRaktarbaVisszarak = new List<SzamlaTetel>();
            _lstSzamlaz = new List<SzamlaTetel>();
            // Order matters because each call consumes quantity from the same original items:
            // consignment takes the first units, then invoice, then return.
            NagyotSzetbontListakra(_bizomanyibanMarad, _lstBizbanMarad);
            NagyotSzetbontListakra(_szamlaz, _lstSzamlaz);
            NagyotSzetbontListakra(_raktarbaVisszahelyez, _lstRaktarbaVisszarak);

            foreach (SzamlaTetel szt in _lstSzamlaz)
            {
                // Invoiced pieces are matched back to their source by Azonosito, and the edited
                // unit gross price of that product replaces their price.
                foreach (KeyValuePair<Termek, List<SzamlaTetel>> eredetiKvp in _dgwSzamlateteleEredetiSzamlatetelek)
                {
                    foreach (SzamlaTetel eredeti in eredetiKvp.Value)
                    {
                        if (eredeti.Azonosito == szt.Azonosito)
                        {
                            szt.SetBruttoAr(_bruttoErtek[eredetiKvp.Key]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks a product's original items in list order and skips those already used up. An item
        /// is taken whole while the remaining amount exceeds it; otherwise a clone gets the
        /// remainder and the item is reduced. Example: items 3 and 5 with consignment 4 yield
        /// pieces 3 and 1, leaving 0 and 4. An invoice amount of 4 then skips the first item and
        /// takes all 4 of the second.
        /// </summary>
        private void NagyotSzetbontListakra(Dictionary<Termek, double> dics, List<SzamlaTetel> amibeSzetszed)
        {
            foreach (Termek t in dics.Keys)
            {
                List<SzamlaTetel> szetszedendo = _dgwSzamlateteleEredetiSzamlatetelek[t];
                Double mennyet = dics[t];
                if (mennyet > 0)
                {
                    foreach (SzamlaTetel szt in szetszedendo)
                    {
                        if (szt.Mennyiseg > 0)
                        {
                            if (mennyet > szt.Mennyiseg)
                            {
                                // The whole item is cloned before its quantity is zeroed, so the
                                // piece keeps the full amount.
                                amibeSzetszed.Add((SzamlaTetel)szt.Clone());
                                _lstSzamlaTetelek.Remove(szt);
                                mennyet -= szt.Mennyiseg;
                                szt.Mennyiseg = 0;
                                continue;
                            }
                            SzamlaTetel ujSzt = (SzamlaTetel)szt.Clone();
                            ujSzt.Mennyiseg = mennyet;
                            amibeSzetszed.Add(ujSzt);
                            szt.Mennyiseg -= mennyet;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Routes through the same handler as a grid edit. If a product already has a return
        /// amount, asking to invoice its full total drives consignment negative, and that product
        /// is reset to all-consignment.
        /// </summary>
        private void btnMindentKiszamlaz_Click(object sender, EventArgs e)
        {
            foreach (var kvp in _kezelendoKeszlet)
            {
                mennyisegiValtoztatatasokatKezel(kvp.Key, "szamlaz", kvp.Value);
            }
            // Virtual cells are only refetched on repaint, so Invalidate is needed to show the new
            // amounts.
            dgwTetelek.Invalidate();
        }

        private void dgwInit()
        {
            // In virtual mode the unbound columns added below get their values from
            // CellValueNeeded, and edits to them arrive through CellValuePushed.
            dgwTetelek.VirtualMode = true;
            dgwTetelek.DataSource = _lstSzamlaTetelek;
            dgwTetelek.Columns["Azonosito"].Visible = false;
            // Hides every data-bound column and makes it read-only; Mennyiseg is made visible
            // again further down.
            foreach (DataGridViewColumn dgwc in dgwTetelek.Columns)
            {
                dgwc.ReadOnly = true;
                dgwc.Visible = false;
            }

            // Unbound columns; their names must match the case labels in DGWTetelekCellValueNeeded
            // and the keys used in _kezelesek.
            dgwTetelek.Columns.Add("BruttoSzerkesztheto", "Bruttó");
            dgwTetelek.Columns["BruttoSzerkesztheto"].ValueType = typeof(String);
            dgwTetelek.Columns["BruttoSzerkesztheto"].ReadOnly = false;
            dgwTetelek.Columns.Add("BruttoErtekOsszesenSzamolt", "Bruttó összes");
            dgwTetelek.Columns["BruttoErtekOsszesenSzamolt"].ReadOnly = true;
            dgwTetelek.Columns.Add("bizbanMarad", "Bizományiban marad");
            dgwTetelek.Columns.Add("szamlaz", "Kiszámlázásra kerül");
            dgwTetelek.Columns.Add("raktarbaRak", "Raktárba visszarak");
            dgwTetelek.Columns.Add("cikkszam", "Cikkszám");
            dgwTetelek.Columns.Add("megnevezes", "Megnevezés");

            dgwTetelek.Columns["megnevezes"].Width = 270;
            dgwTetelek.Columns["Mennyiseg"].Width = 70;
            dgwTetelek.Columns["Mennyiseg"].Visible = true;
            dgwTetelek.Columns["BruttoErtek"].Width = 80;
            dgwTetelek.Columns["BruttoErtekOsszesen"].Width = 80;
            dgwTetelek.Columns["bizbanMarad"].Width = 80;
            dgwTetelek.Columns["szamlaz"].Width = 80;
            dgwTetelek.Columns["raktarbaRak"].Width = 80;

            int i = 0;
            dgwTetelek.Columns["cikkszam"].DisplayIndex = i++;
            dgwTetelek.Columns["megnevezes"].DisplayIndex = i++;
            dgwTetelek.Columns["BruttoSzerkesztheto"].DisplayIndex = i++;
            dgwTetelek.Columns["BruttoErtekOsszesenSzamolt"].DisplayIndex = i++;
            dgwTetelek.Columns["Mennyiseg"].DisplayIndex = i++;
            // Only these six columns get explicit positions; the other visible columns keep their
            // default order after them.
            dgwTetelek.Columns["szamlaz"].DisplayIndex = i++;

            dgwTetelek.Columns["bizbanMarad"].ValueType = typeof(Double);
            dgwTetelek.Columns["szamlaz"].ValueType = typeof(Double);
            dgwTetelek.Columns["raktarbaRak"].ValueType = typeof(Double);

            dgwTetelek.Columns["BruttoSzerkesztheto"].DefaultCellStyle.Font = new Font("arial", 12, FontStyle.Bold);
            dgwTetelek.Columns["bizbanMarad"].DefaultCellStyle.Font = new Font("arial", 12, FontStyle.Bold);
            dgwTetelek.Columns["szamlaz"].DefaultCellStyle.Font = new Font("arial", 12, FontStyle.Bold);
            dgwTetelek.Columns["raktarbaRak"].DefaultCellStyle.Font = new Font("arial", 12, FontStyle.Bold);

            // Must exist before the handlers are attached, because the initial cell writes below
            // go through the quantity handler.
            _kezelesek.Add("bizbanMarad", _bizomanyibanMarad);
            _kezelesek.Add("szamlaz", _szamlaz);
            _kezelesek.Add("raktarbaRak", _raktarbaVisszahelyez);

            // Subscribed before the loop below. In virtual mode, assigning Value to an unbound
            // cell raises CellValuePushed, so those assignments go through the handlers.
            dgwTetelek.DataError += dgwTetelek_DataError;
            dgwTetelek.CellValueNeeded += DGWTetelekCellValueNeeded;
            dgwTetelek.CellValuePushed += dgwTetelek_CellValuePushed;

            foreach (DataGridViewRow dgwr in dgwTetelek.Rows)
            {
                // Pushes each row's summed quantity as the consignment amount, which the
                // bizbanMarad branch accepts while the other two amounts are zero.
                dgwr.Cells["bizbanMarad"].Value = dgwr.Cells["Mennyiseg"].Value;
                // Pushes the bound unit gross value, which the edit handler rounds and stores in
                // _bruttoErtek.
                dgwr.Cells["BruttoSzerkesztheto"].Value = dgwr.Cells["BruttoErtek"].Value;
            }
        }

        /// <summary>
        /// Handles every edit of an unbound cell, including the initial writes from dgwInit.
        /// </summary>
        private void dgwTetelek_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                SzamlaTetel szt = (SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem;
                String colName = dgwTetelek.Columns[e.ColumnIndex].Name;
                // A value that does not convert to a number throws here; the outer catch shows its
                // message and nothing is changed.
                Double ujErtek = Convert.ToDouble(e.Value);
                // Called for every column; the handler ignores names other than the three amount
                // columns, so price edits fall through to the block below.
                mennyisegiValtoztatatasokatKezel(szt.Tetel, colName, ujErtek);


                if (colName == "BruttoSzerkesztheto")
                {
                    try
                    {
                        // Checks the text form of the parsed number. An empty result stores a unit
                        // price of 1, and an exception in this block does the same.
                        String ellenorzott = MainWindow.JustDoublePositive(Convert.ToString(ujErtek));
                        if (ellenorzott != String.Empty)
                        {
                            SzamlaTetel st = (SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem;
                            // Rounded to the currency's number of decimals.
                            _bruttoErtek[st.Tetel] = Math.Round(ujErtek, szt.Penznem.Tizedesjegy);
                        }
                        else
                        {
                            SzamlaTetel st = (SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem;
                            _bruttoErtek[st.Tetel] = 1;
                        }
                        lblSzamlaVegosszege.Text = SzamlazandokatOsszesit();
                    }
                    catch (Exception)
                    {
                        SzamlaTetel st = (SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem;
                        _bruttoErtek[st.Tetel] = 1;
                    }

                }
                dgwTetelek.Invalidate();
            }
            catch (Exception exc)
            {
                MainWindow.HibaUzenet(exc.Message);
            }
        }

        /// <summary>
        /// Every path leaves the product's amounts either accepted or reset to all-consignment. The
        /// invoice and return branch shows no message on rejection, because its catch swallows the
        /// exception.
        /// </summary>
        private void mennyisegiValtoztatatasokatKezel(Termek tetel, String valtoztatandoErtek, Double ujErtek)
        {
            if (valtoztatandoErtek == "szamlaz" || valtoztatandoErtek == "raktarbaRak")
            {
                try
                {
                    String irany = valtoztatandoErtek;
                    Double mennyiseg = ujErtek;
                    // Negative input and an overdrawn consignment both throw, so the catch below
                    // handles both the same way.
                    if (mennyiseg < 0)
                    {
                        throw new Exception("Negatív érték nem írható ebbe a cellamezőbe!");
                    }
                    _kezelesek[irany][tetel] = mennyiseg;
                    // Consignment is always recomputed as the remainder. Example: total 10,
                    // invoice 6, return 3 gives consignment 1; changing return to 5 gives −1,
                    // which throws and resets.
                    _kezelesek["bizbanMarad"][tetel] = _kezelendoKeszlet[tetel] - _kezelesek["szamlaz"][tetel] - _kezelesek["raktarbaRak"][tetel];
                    if (_kezelesek["bizbanMarad"][tetel] < 0)
                    {
                        throw new ArtException("Ez túl nagy érték, nincs már ennyi ebből a tételből!");
                    }

                    lblSzamlaVegosszege.Text = SzamlazandokatOsszesit();
                }
                catch (Exception)
                {
                    // Reset state: the whole total on consignment, nothing invoiced or returned.
                    _kezelesek["bizbanMarad"][tetel] = _kezelendoKeszlet[tetel];
                    _kezelesek["raktarbaRak"][tetel] = 0;
                    _kezelesek["szamlaz"][tetel] = 0;

                    _kezelesek["bizbanMarad"][tetel] = _kezelesek["bizbanMarad"][tetel];
                    _kezelesek["raktarbaRak"][tetel] = 0;
                    _kezelesek["szamlaz"][tetel] = 0;
                }
            }
            else if (valtoztatandoErtek == "bizbanMarad")
            {
                try
                {
                    // A consignment value is accepted only from 0 up to what invoice and return
                    // leave. A smaller value leaves the sum below the total, so confirmation stays
                    // blocked until it is adjusted.
                    if (_kezelendoKeszlet[tetel] - _kezelesek["raktarbaRak"][tetel] - _kezelesek["szamlaz"][tetel] >= ujErtek && ujErtek >= 0)
                    {
                        _kezelesek["bizbanMarad"][tetel] = ujErtek;
                    }
                    else
                    {
                        _kezelesek["bizbanMarad"][tetel] = _kezelendoKeszlet[tetel];
                        _kezelesek["raktarbaRak"][tetel] = 0;
                        _kezelesek["szamlaz"][tetel] = 0;

                        _kezelesek["bizbanMarad"][tetel] = _kezelesek["bizbanMarad"][tetel];
                        _kezelesek["raktarbaRak"][tetel] = 0;
                        _kezelesek["szamlaz"][tetel] = 0;
                    }
                }
                catch (Exception exc)
                {
                    // Only an unexpected error, such as a product missing from a dictionary, ends
                    // here; the window is closed.
                    MainWindow.HibaUzenet("Hiba történt az adatok bevitele során, az ablakot bezárjuk!\n" + exc.Message);
                    Close();
                }
            }
        }


        /// <summary>
        /// Reading Value of a virtual column cell requests it through CellValueNeeded, so this sums
        /// the freshly computed invoice line totals.
        /// </summary>
        private String SzamlazandokatOsszesit()
        {
            Double osszesen = 0;
            foreach (DataGridViewRow dgvr in dgwTetelek.Rows)
            {
                osszesen += Convert.ToDouble(dgvr.Cells["BruttoErtekOsszesenSzamolt"].Value);
            }
            // Formatted with the first placement's currency decimals; the other placements'
            // currencies are not consulted.
            return String.Format(FormazasiBeallitasok.GetPenzformat(_lstBizomanyiKihelyezes[0].Penznem.Tizedesjegy), osszesen);
        }

        /// <summary>
        /// Supplies values for the unbound columns only; bound columns fall to the default branch.
        /// </summary>
        private void DGWTetelekCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            switch (dgwTetelek.Columns[e.ColumnIndex].Name)
            {
                case "cikkszam":
                    e.Value = ((SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel.Cikkszam;
                    break;
                case "bizbanMarad":
                    e.Value = _bizomanyibanMarad[((SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel];
                    break;
                case "szamlaz":
                    e.Value = _szamlaz[((SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel];
                    break;
                case "raktarbaRak":
                    e.Value = _raktarbaVisszahelyez[((SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel];
                    break;
                case "megnevezes":
                    e.Value = ((SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel.Megnevezes;
                    break;
                case "BruttoSzerkesztheto":
                    e.Value = _bruttoErtek[((SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel].ToString();
                    break;
                case "BruttoErtekOsszesenSzamolt":
                    // Line total equals the displayed unit price, parsed back from its text, times
                    // the invoiced amount, rounded to currency decimals. Example: price 250 and
                    // invoice 3 give 750.
                    e.Value = Math.Round(Convert.ToDouble(dgwTetelek.Rows[e.RowIndex].Cells["BruttoSzerkesztheto"].Value) * _szamlaz[((SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).Tetel], _lstBizomanyiKihelyezes[0].Penznem.Tizedesjegy);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Having a subscriber stops the grid from showing its default data-error dialog; such
        /// errors are discarded.
        /// </summary>
        private void dgwTetelek_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Enter moves editing to the invoice cell of matching rows. Because the loop goes on after
        /// a hit, the last match ends up current.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                String keresoszoveg = textBox1.Text;
                foreach (DataGridViewRow dgwr in dgwTetelek.Rows)
                {
                    SzamlaTetel st = (SzamlaTetel)dgwr.DataBoundItem;
                    // String.Contains is case-sensitive here, and an empty search text matches
                    // every row, so Enter on an empty box ends on the last row.
                    if (st.Tetel.Megnevezes.Contains(keresoszoveg) || st.Tetel.Cikkszam.Contains(keresoszoveg) || st.Tetel.GyariKod.Contains(keresoszoveg) || st.Tetel.Vonalkod.Contains(keresoszoveg))
                    {
                        dgwTetelek.CurrentCell = dgwr.Cells["szamlaz"];
                        dgwTetelek.CurrentCell.Selected = true;
                        dgwTetelek.BeginEdit(true);
                    }
                }
            }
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
        /// Builds the controls: the bottom panel holds partner and warehouse labels, the print
        /// check boxes, the invoice total and the two buttons; the fill panel holds the search box
        /// above the item grid, and the handlers for both buttons and the search box are attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle fejlecStilus = new DataGridViewCellStyle();
            DataGridViewCellStyle cellaStilus = new DataGridViewCellStyle();
            this.btnErvenyesit = new Button();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.btnMindentKiszamlaz = new Button();
            this.label5 = new Label();
            this.lblRaktar = new Label();
            this.ckbRaktarbaVisszahelyezesrolNyomtat = new CheckBox();
            this.lblSzamlaVegosszege = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.ckbBizVisszatNyomtat = new CheckBox();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.dgwTetelek = new SzamlaTetelDgw();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.dgwTetelek)).BeginInit();
            this.SuspendLayout();
            // 
            // btnErvenyesit
            // 
            this.btnErvenyesit.Location = new Point(791, 13);
            this.btnErvenyesit.Name = "btnErvenyesit";
            this.btnErvenyesit.Size = new Size(92, 50);
            this.btnErvenyesit.TabIndex = 3;
            this.btnErvenyesit.Text = "Lezár";
            this.btnErvenyesit.UseVisualStyleBackColor = true;
            this.btnErvenyesit.Click += new EventHandler(this.btnErvenyesit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(39, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Raktár";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnMindentKiszamlaz);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblRaktar);
            this.panel1.Controls.Add(this.ckbRaktarbaVisszahelyezesrolNyomtat);
            this.panel1.Controls.Add(this.lblSzamlaVegosszege);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.ckbBizVisszatNyomtat);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnErvenyesit);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 433);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1075, 77);
            this.panel1.TabIndex = 4;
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
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new Point(58, 12);
            this.label5.Name = "label5";
            this.label5.Size = new Size(48, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Partner";
            // 
            // lblRaktar
            // 
            this.lblRaktar.AutoSize = true;
            this.lblRaktar.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblRaktar.Location = new Point(58, 35);
            this.lblRaktar.Name = "lblRaktar";
            this.lblRaktar.Size = new Size(54, 13);
            this.lblRaktar.TabIndex = 8;
            this.lblRaktar.Text = "Főraktár";
            // 
            // ckbRaktarbaVisszahelyezesrolNyomtat
            // 
            this.ckbRaktarbaVisszahelyezesrolNyomtat.AutoSize = true;
            this.ckbRaktarbaVisszahelyezesrolNyomtat.Checked = true;
            this.ckbRaktarbaVisszahelyezesrolNyomtat.CheckState = CheckState.Checked;
            this.ckbRaktarbaVisszahelyezesrolNyomtat.Location = new Point(527, 40);
            this.ckbRaktarbaVisszahelyezesrolNyomtat.Name = "ckbRaktarbaVisszahelyezesrolNyomtat";
            this.ckbRaktarbaVisszahelyezesrolNyomtat.Size = new Size(201, 17);
            this.ckbRaktarbaVisszahelyezesrolNyomtat.TabIndex = 7;
            this.ckbRaktarbaVisszahelyezesrolNyomtat.Text = "Visszahelyezésről bizonylatot nyomtat";
            this.ckbRaktarbaVisszahelyezesrolNyomtat.UseVisualStyleBackColor = true;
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
            this.label4.Location = new Point(10, 12);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Partner";
            // 
            // ckbBizVisszatNyomtat
            // 
            this.ckbBizVisszatNyomtat.AutoSize = true;
            this.ckbBizVisszatNyomtat.Location = new Point(527, 17);
            this.ckbBizVisszatNyomtat.Name = "ckbBizVisszatNyomtat";
            this.ckbBizVisszatNyomtat.Size = new Size(242, 17);
            this.ckbBizVisszatNyomtat.TabIndex = 4;
            this.ckbBizVisszatNyomtat.Text = "Bizományiban maradtakról bizonylatot nyomtat";
            this.ckbBizVisszatNyomtat.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgwTetelek);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1075, 433);
            this.panel2.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.textBox1);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1075, 57);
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
            // dgwTetelek
            // 
            this.dgwTetelek.AllowUserToAddRows = false;
            this.dgwTetelek.AllowUserToDeleteRows = false;
            fejlecStilus.Alignment = DataGridViewContentAlignment.MiddleLeft;
            fejlecStilus.BackColor = SystemColors.Control;
            fejlecStilus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            fejlecStilus.ForeColor = SystemColors.WindowText;
            fejlecStilus.SelectionBackColor = SystemColors.Highlight;
            fejlecStilus.SelectionForeColor = SystemColors.HighlightText;
            fejlecStilus.WrapMode = DataGridViewTriState.True;
            this.dgwTetelek.ColumnHeadersDefaultCellStyle = fejlecStilus;
            this.dgwTetelek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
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
            this.dgwTetelek.Size = new Size(1075, 376);
            this.dgwTetelek.TabIndex = 1;
            // 
            // kezeleseBizomanyiTetelekKezelese1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1075, 510);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "kezeleseBizomanyiTetelekKezelese1";
            this.Text = "Bizományi tételek kezelése";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)(this.dgwTetelek)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
