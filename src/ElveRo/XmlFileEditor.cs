/*
 * Builds a discount-settings form with five tabs: group discount, quantity tiers, category rules,
 * product bundle and expansion values. The constructor loads product groups, expansion values and
 * discount categories from Adattar and attaches the tab, combo and text-box events. Tab changes
 * and group changes clear a shared product list and refill it through FrissitBovito, and the grid
 * shows that list. The save handlers write the edited objects back through Adattar methods and
 * close the form after most successful saves. On the quantity-tier tab, filling an upper bound
 * fills the next tier's start and enables that tier's boxes, and CheckByRule checks the whole
 * chain before a save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    /// <summary>
    /// Editor window for discount settings, one tab per rule kind. The grid on the right shows the
    /// products of the current selection. When the user lacks the discount-rule permission, the
    /// constructor disables every save and apply button.
    /// </summary>
    internal class XmlFileEditor : Form
    {
        /// <summary>
        /// A termékcsoport szintű adatok listája
        /// </summary>
        private readonly List<TermekCsoport> _termekcsoportok;

        /// <summary>
        /// Maps element codes 1 to 10 to their category text boxes, so the category values can be
        /// loaded and saved in a loop by code.
        /// </summary>
        private readonly Dictionary<int, TextBox> _elemkodokMappa;
        /// <summary>
        /// Products shown in the grid. Each tab change or group change clears this list and refills
        /// it, so it holds only one selection at a time.
        /// </summary>
        private readonly BindingList<Termek> _elozmenyek;
        /// <summary>
        /// Products added to the bundle being built, with the discount entered for each. The
        /// product object is the key, so adding the same object twice makes Add throw.
        /// </summary>
        private readonly Dictionary<Termek, double> _kedvezmenyesekMappa;

        /// <summary>
        /// Category loaded by its combo text, either in BatchBuildMemory or on the category-tab
        /// switch. CheckPage overwrites its rule marker and ten values and then saves it. A save
        /// before any category is loaded throws inside CheckPage's try and is only logged.
        /// </summary>
        private KedvezmenyKategoria _kedvezmenyKategoria;
        /// <summary>
        /// List from the last EditForm() load. It is also the category combo's data source, and
        /// GetKategoriaByName searches it by rule marker.
        /// </summary>
        private List<KedvezmenyKategoria> _kedvezmenyKategoriak;

        /// <summary>
        /// Created in InitializeComponent, so the constructor must call that before it uses the
        /// grid.
        /// </summary>
        private DatabaseAttribute grid;

        /// <summary>
        /// Any exception during setup is caught at the end and logged. The form is still created,
        /// holding whatever was filled before the failure.
        /// </summary>
        public XmlFileEditor()
        {
            // Created outside the try, so these collections exist even when a later setup step
            // fails.
            _elozmenyek = new BindingList<Termek>();
            _kedvezmenyesekMappa = new Dictionary<Termek, double>();
            _elemkodokMappa = new Dictionary<int, TextBox>();

            try
            {
                // Creates every control and attaches the designer handlers. Every step below reads
                // these controls.
                InitializeComponent();
                // The grid is placed and configured before the groups are loaded; binding to the
                // product list happens later, in UpdateMenuItem.
                this.grid.ChangeDatabase(new List<Termek>(_elozmenyek), this, new Point(357, 12), new Size(437, 226), false, false, false);

                //Termékcsoportok feltöltése
                _termekcsoportok = Adattar.LoadTermekekFromXML();
                // Both group combos get the same names in the same order, so a name picked in
                // either one resolves through GetTermekcsoport.
                foreach (var szint in _termekcsoportok)
                {
                    var index = cCsoportok.Items.Add(szint.Nev);
                    var index2 = foglaltCsoportok.Items.Add(szint.Nev);
                }
                // Selecting index 0 fires the combos' SelectedIndexChanged handlers, which refill
                // the grid. With no groups, nothing is selected and every group lookup is skipped.
                if (_termekcsoportok.Count != 0)
                {
                    // Setting the index raises UpdateMenuItem(object, EventArgs), which clears the
                    // grid list, adds the first group's products and refills the tier boxes.
                    cCsoportok.SelectedIndex = 0;
                    // Raises QuoteNode(object, EventArgs), which replaces the grid list with the
                    // first group's products again and shows that group's discount.
                    foglaltCsoportok.SelectedIndex = 0;
                }

                //Bővítési darabszámok feltöltése
                foreach (var darab in Adattar.LoadBovitesek())
                {
                    // Each stored expansion value becomes one list entry, in the order
                    // LoadBovitesek returns them. LoadAll repeats this later.
                    var index = cBoviteskatalogus.Items.Add(darab);
                }


                //Termek adatok frissítése a termékcsoport szintű adatok alapján
                _elozmenyek.Clear();
                // The list was cleared just above. After this block it holds only the first
                // group's products, whatever the combo handlers added earlier.
                if (_termekcsoportok.Count != 0)
                {

                    // foglaltCsoportok.Text is the group name set just above, so the lookup finds
                    // the first group.
                    FrissitBovito(Adattar.KategoriaListabol(GetTermekcsoport(foglaltCsoportok.Text)));
                }

                // Binds the grid to the product list before the category setup, so later refills
                // show up in the grid.
                UpdateMenuItem();
                // Must run before the tab handler is attached and before any category is shown,
                // because it fills the code-to-text-box map that every category load reads.
                EditForm();

                //Események hozzáadása
                tabWindow.SelectedIndexChanged += EditForm;
                // These Leave handlers only warn. Each one pairs a tier's upper bound with its
                // start box through DetachResource(TextBox, TextBox).
                tbBelepo.Leave += JoinCommand;
                tbElofBelepo.Leave += TestPage;
                tbBeHaladok.Leave += SelectBitmap;
                tbHaladok.Leave += UnregisterToolbox;

                //Kedvezmény szöveg feltöltése
                if (_termekcsoportok.Count != 0)
                {
                    // Repeats what QuoteNode(object, EventArgs) already did when the index was
                    // set, so the discount box ends up holding the first group's value.
                    var termekCsoport = GetTermekcsoport(foglaltCsoportok.Text);
                    textKedvezmeny.Text = Convert.ToString(termekCsoport.Kedvezmeny);
                }

                //Dupla kattintás kezelése
                grid.DoubleClick += ChangeView;
                var result = grid.EndEdit();

                //Jogosultság ellenőrzése
                if (!OutlineSerializer.ChangeDatabase(MainWindow.Instance.Felhasznalo, JogosultsagAltalanos.Kedvezmenyszabalyok))
                {
                    // Runs when OutlineSerializer.ChangeDatabase returns false for the current
                    // user and the discount-rule permission.
                    FrissitKedvezmenyek();
                }
            }
            catch (Exception ex)
            {
                // Setup errors are only logged. Nothing is rethrown, so the caller still gets a
                // form.
                MainWindow.DebugOutput("Hiba: " + ex.Message);
            }
        }

        /// <summary>
        /// Disables every button that saves or applies rules. The text boxes stay editable, but
        /// nothing can be written back.
        /// </summary>
        private void FrissitKedvezmenyek()
        {
            // btnTermekHozzaad and btnKategoriak are not in this set. Products can still be picked
            // for a bundle, and the categories dialog still opens.
            btnKedvezmenyHozzaad.Enabled = false;
            btnKedvezmenyEltavolit.Enabled = false;
            btnKedvezmenyRogzit.Enabled = false;
            btnRogzitKategoria.Enabled = false;
            btnTorolKategoria.Enabled = false;
            btnElement.Enabled = false;
            btnBovitesHozzaad.Enabled = false;
            btnBovitesAlkalmaz.Enabled = false;
        }

        /// <summary>
        /// Dupla kattintásra megjeleníti a kijelölt termékhez tartozó kedvezményt
        /// </summary>
        private void ChangeView(object sender, EventArgs e)
        {
            // A negative index means no row is selected, and the handler does nothing.
            var selectedIndex = MainWindow.ChangeDatabase(this.grid);
            if (selectedIndex >= 0)
            {
                // The row's bound item is a Termek from _elozmenyek. Products added through
                // PrintNetwork are the same objects that serve as keys in the bundle map.
                var selectedTermek = (Termek)this.grid.Rows[selectedIndex].DataBoundItem;
                // The lookup uses Termek's own equality. A product that is not in the bundle map
                // gives no output.
                if (_kedvezmenyesekMappa.ContainsKey(selectedTermek))
                {
                    MainWindow.InfoOutput("Törölve: " + _kedvezmenyesekMappa[selectedTermek]);
                }
            }
        }

        //Fülváltáskor frissíti a kiválasztott fül mezőit
        private void EditForm(object sender, EventArgs e)
        {
            try
            {
                // Every branch starts from an empty list. Tabs 2 and 3 leave it empty, and so does
                // the expansion tab, which has no case here.
                _elozmenyek.Clear();
                // Tab indexes follow the order of tabWindow.Controls: 0 group discount, 1 quantity
                // tiers, 2 category rules, 3 bundle, 4 expansion.
                switch (tabWindow.SelectedIndex)
                {
                    case 0:
                        // GetTermekcsoport returns null when no group has the name, so these calls
                        // only run when at least one group exists.
                        if (_termekcsoportok.Count > 0)
                        {
                            FrissitBovito(Adattar.KategoriaListabol(GetTermekcsoport(foglaltCsoportok.Text)));
                            var termekCsoport = GetTermekcsoport(foglaltCsoportok.Text);
                            textKedvezmeny.Text = Convert.ToString(termekCsoport.Kedvezmeny);
                        }
                        break;
                    case 1:
                        if (_termekcsoportok.Count > 0)
                        {
                            // The tier tab reads cCsoportok, not foglaltCsoportok, so each tab
                            // keeps its own selected group.
                            FrissitBovito(Adattar.KategoriaListabol(GetTermekcsoport(cCsoportok.Text)));
                            // QuoteNode() writes only the tiers that exist. Unlike
                            // UpdateMenuItem(object, EventArgs), it does not clear the boxes a
                            // previous group left behind.
                            QuoteNode();
                        }
                        break;
                    case 2:
                        // A negative index means the category combo is empty. In that case the
                        // element boxes keep their current text.
                        if (tbKedvCategoryk.SelectedIndex >= 0)
                        {
                            // The category is read again by its display text rather than taken
                            // from the combo's selected item.
                            _kedvezmenyKategoria = Adattar.GetKategoriaFromDatabase(tbKedvCategoryk.Text);
                            // Codes run from 1 to 10, so codes 1 and 2 to 10 together cover every
                            // box in the map.
                            _elemkodokMappa[1].Text = Convert.ToString(_kedvezmenyKategoria[1]);

                            for (var i = 2; i < 11; i++)
                            {
                                _elemkodokMappa[i].Text = Convert.ToString(_kedvezmenyKategoria[i]);
                            }
                        }

                        break;
                    case 3:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any error is logged. The tab switch itself has already taken place.
                MainWindow.DebugOutput("Hiba: " + ex.Message);
            }
        }

        /// <summary>
        /// Példányosítja az elem edit mezőket a kódjuk alapján.
        /// Kedvezmény kategóriáknál van alapvetően értelme.
        /// </summary>
        private void EditForm()
        {
            try
            {
                // This method runs again after the categories dialog closes and after a rule is
                // applied. The guard stops a second Add of the same keys, which would throw.
                if (!_elemkodokMappa.ContainsKey(1))
                {
                    _elemkodokMappa.Add(1, tbElem1);
                    _elemkodokMappa.Add(2, tbElem2);
                    _elemkodokMappa.Add(3, tbElem3);
                    _elemkodokMappa.Add(4, tbElem4);
                    _elemkodokMappa.Add(5, tbElem5);
                    _elemkodokMappa.Add(6, tbElem6);
                    _elemkodokMappa.Add(7, tbElem7);
                    _elemkodokMappa.Add(8, tbElem8);
                    _elemkodokMappa.Add(9, tbElem9);
                    _elemkodokMappa.Add(10, tbElem10);
                }

                // Each call replaces the list object, so both the combo and GetKategoriaByName see
                // the freshly loaded list.
                _kedvezmenyKategoriak = Adattar.LoadCategories();
                // Setting DataSource and then SelectedIndex fires BatchBuildMemory, which reads
                // the code map. That is why the map is filled first.
                tbKedvCategoryk.DataSource = _kedvezmenyKategoriak;
                // With an empty list nothing gets selected, and the element boxes keep their
                // earlier text.
                if (tbKedvCategoryk.Items.Count > 0)
                {
                    tbKedvCategoryk.SelectedIndex = 0;
                }
                
                //Kedvezmény kategória címek frissítése
                var elemCimek = Adattar.LoadElem();

                // The element names are read by codes 1 to 10, matching the codes of the text
                // boxes next to these labels.
                label47.Text = elemCimek[1].Nev;
                label53.Text = elemCimek[2].Nev;
                label55.Text = elemCimek[3].Nev;
                label57.Text = elemCimek[4].Nev;
                label59.Text = elemCimek[5].Nev;
                // label1, label4, label6, label8 and label10 hold codes 6 to 10. Their designer
                // positions place them beside tbElem6 to tbElem10.
                label1.Text = elemCimek[6].Nev;
                label4.Text = elemCimek[7].Nev;
                label6.Text = elemCimek[8].Nev;
                label8.Text = elemCimek[9].Nev;
                label10.Text = elemCimek[10].Nev;
            }
            catch (Exception)
            {
                // One exception skips all the remaining label updates, so some labels may keep
                // their designer text.
                MainWindow.DebugOutput("Kivétel történt a gat inicializálása közben.");
            }
        }

        /// <summary>
        /// 4 darabszám-kedvezmény pár kitöltése a legkisebb 4 darabszám rögzítésével
        /// </summary>
        private void QuoteNode()
        {
            // Fills up to four tiers in ascending threshold order. A 0 from Min4Limit means the
            // tier does not exist, and its boxes are left as they are.
            var termekCsoport = GetTermekcsoport(cCsoportok.Text);
            //Belépő
            if (Min4Limit(termekCsoport, 0) != 0)
            {
                // Example: tiers {1:5, 11:10, 51:15} give thresholds 1, 11 and 51 for indexes 0 to
                // 2, which fill the first three rows. Index 3 returns 0, so the last row stays as
                // it was.
                var min1 = Min4Limit(termekCsoport, 0);
                tbBelepo.Text = min1.ToString();
                // The ordered threshold is also the dictionary key, so it gives back the discount
                // stored for that tier.
                tbKedvezmeny.Text = termekCsoport.DarabszamKedvezmeny[min1].ToString();
            }

            //Elofizetéses
            if (Min4Limit(termekCsoport, 1) != 0)
            {
                // A stored threshold of exactly 0 also returns 0 and is skipped, the same as a
                // missing tier.
                var min2 = Min4Limit(termekCsoport, 1);
                tbElofBelepo.Text = min2.ToString();
                tbElofKedvezmeny.Text = termekCsoport.DarabszamKedvezmeny[min2].ToString();
            }

            //Bevezetők
            if (Min4Limit(termekCsoport, 2) != 0)
            {
                var min3 = Min4Limit(termekCsoport, 2);
                tbBeHaladok.Text = min3.ToString();
                tbInKedvezmeny.Text = termekCsoport.DarabszamKedvezmeny[min3].ToString();
            }

            //Haladók
            if (Min4Limit(termekCsoport, 3) != 0)
            {
                // Index 3 is the last one read. A group with more than four thresholds shows only
                // its four smallest.
                var min4 = Min4Limit(termekCsoport, 3);
                tbHaladok.Text = min4.ToString();
                tbHaladokKedvezmeny.Text = termekCsoport.DarabszamKedvezmeny[min4].ToString();
            }
        }

        /// <summary>
        /// A darabszám-küszöbök közül az adott sorszámú legkisebbet adja vissza
        /// </summary>
        /// <param name="termekCsoport">Elemcsoport</param>
        /// <param name="index">Indexe</param>
        /// <returns>Elemszám</returns>
        private double Min4Limit(TermekCsoport termekCsoport, int index)
        {
            // Returns 0 when the group has no tiers or fewer than index + 1 thresholds. Callers
            // treat 0 as "no tier".
            if (termekCsoport.DarabszamKedvezmeny == null ||
                index >= termekCsoport.DarabszamKedvezmeny.Keys.Count) return 0;
            
            // The keys come in the dictionary's own enumeration order, which is not sorted.
            var darabok = termekCsoport.DarabszamKedvezmeny.Keys;
            var sdarab = new double[darabok.Count];

            {
                var i = 0;
                // Copies the keys into an array so they can be compared by position.
                foreach (double darab in darabok)
                {
                    sdarab[i] = darab;
                    i++;
                }
            }

            var j = 0;

            // One slot per entry. Count equals the number of keys, so every rank from 0 to Count -
            // 1 fits.
            var result4 = new double[termekCsoport.DarabszamKedvezmeny.Count];

            // Rank sort: each threshold goes to the slot equal to the number of thresholds smaller
            // than it. Dictionary keys are unique, so no two thresholds share a slot. For example,
            // keys 20, 5, 10 give ranks 2, 0, 1, the result is [5, 10, 20], and index 1 returns
            // 10.
            while (j < sdarab.Length)
            {
                var k = 0;
                for (var i = 0; i < sdarab.Length; i++)
                {
                    if (sdarab[j] > sdarab[i])
                        k += 1;
                }

                result4[k] = sdarab[j];
                j += 1;
            }

            // index was checked against the key count at the top, so it always falls inside
            // result4.
            return result4[index];
        }

        /// <summary>
        /// A táblázatot a termékek listájához köti
        /// </summary>
        private void UpdateMenuItem()
        {
            // The BindingList itself is bound here. The copy passed to grid.ChangeDatabase in the
            // constructor is a separate list.
            grid.DataSource = _elozmenyek;
            // Pins the identifier column to the far left, whatever order the bound properties
            // produce.
            grid.Columns["Azonosito"].DisplayIndex = 0;
        }

        /// <summary>
        /// Termékcsoport keresése név alapján
        /// </summary>
        /// <param name="csoport">Csoport neve</param>
        /// <returns>A megtalált csoport</returns>
        private TermekCsoport GetTermekcsoport(string csoport)
        {
            // Returns null when no group matches. Callers that dereference the result rely on the
            // name coming from the group combos.
            return _termekcsoportok.FirstOrDefault(termekCsoport => termekCsoport.Nev == csoport);
        }

        /// <summary>
        /// Betölti a kiválasztott csoport kedvezményét
        /// </summary>
        private void QuoteNode(object sender, EventArgs e)
        {
            // Raised when the selection in foglaltCsoportok changes.
            try
            {
                _elozmenyek.Clear();
                
                FrissitBovito(Adattar.KategoriaListabol(GetTermekcsoport(foglaltCsoportok.Text)));
                
                //Alap érték lecserélése üresre, hogy ne maradjon benne az előző érték "keveredés" esetén
                textKedvezmeny.Text = "";
                var termekCsoport = GetTermekcsoport(foglaltCsoportok.Text);
                // When no group matches, termekCsoport is null and this line throws. The catch
                // logs the error, and the box stays empty from the line above.
                textKedvezmeny.Text = Convert.ToString(termekCsoport.Kedvezmeny);
            }
            catch (Exception ex)
            {
                MainWindow.DebugOutput("Hiba: " + ex.Message);
            }
        }

        /// <summary>
        /// A termékeket hozzáadja a megjelenített listához
        /// </summary>
        /// <param name="termekcsoma">Termékek csomagja</param>
        private void FrissitBovito(List<Termek> termekcsoma)
        {
            // Appends to the list without clearing it. Every caller clears the list first, so old
            // products do not mix in.
            foreach (var termek in termekcsoma)
            {
                // Each Add on the BindingList updates the bound grid, one row at a time.
                _elozmenyek.Add(termek);
            }
        }

        /// <summary>
        /// Csoportváltáskor frissíti a darabszám-kedvezmény mezőket
        /// </summary>
        private void UpdateMenuItem(object sender, EventArgs e)
        {
            // Raised when the selection in cCsoportok changes.
            try
            {
                // Clears the grid list first, so only the newly selected group's products show.
                _elozmenyek.Clear();
                
                FrissitBovito(Adattar.KategoriaListabol(GetTermekcsoport(cCsoportok.Text)));

                //Felsorolunk minden változtatott változót
                var list = new List<TextBox>();

                // The list holds the four upper bounds, the three derived start boxes and the four
                // discounts. tbKategoriaNev, the fixed first start, is not included.
                list.Add(tbBelepo);
                list.Add(tbElofBelepo);
                list.Add(tbBeHaladok);
                list.Add(tbHaladok);
                list.Add(tbKiemelt);
                list.Add(tbAkcio);
                list.Add(tbHaladokKezdo);
                list.Add(tbKedvezmeny);
                list.Add(tbElofKedvezmeny);
                list.Add(tbInKedvezmeny);
                list.Add(tbHaladokKedvezmeny);

                // Passes every box that QuoteNode may overwrite. QuoteNode leaves the boxes of
                // missing tiers alone, so they have to be reset here first.
                MainWindow.Instance.SetText(list);
                
                // Because the boxes were reset first, tiers missing from the new group stay blank.
                // Filling an upper bound also fires its TextChanged handler, which derives the
                // next start and enables the next row.
                QuoteNode();
            }
            catch (Exception ex)
            {
                MainWindow.DebugOutput("Hiba: " + ex.Message);
            }
        }

        #region Termék listák módosításai és mentése

        /// <summary>
        /// Termék és hozzá tartozó kedvezmény hozzáadása
        /// </summary>
        private void PrintNetwork(object sender, EventArgs e)
        {
            // Builds one bundle entry from two modal dialogs: OutlineContext picks the product,
            // and OptionsLayout takes the discount.
            try
            {
                var dlg = new OutlineContext();
                dlg.ShowDialog();
                
                // A product is recorded only when both dialogs were confirmed. Cancelling either
                // one leaves the bundle as it was.
                if (dlg.DialogResult == DialogResult.OK)
                {
                    var kElem = dlg.KivalasztottTermek;
                    // OptionsLayout is created with null. Its txtBoxSpin text is read only after
                    // the dialog closes with OK.
                    var kedvezmenyDlg = new OptionsLayout(null);
                    kedvezmenyDlg.ShowDialog();
                    if (kedvezmenyDlg.DialogResult == DialogResult.OK)
                    {
                        // A non-numeric discount or a product already in the map throws here. The
                        // catch logs it, and the grid is not changed.
                        _kedvezmenyesekMappa.Add(kElem, Convert.ToDouble(kedvezmenyDlg.txtBoxSpin.Text));

                        // Checks the article number rather than the object, so the grid never
                        // shows two rows with the same article number.
                        if (!ContainsBovito(kElem)) _elozmenyek.Add(kElem);
                    }
                }
            }
            catch (Exception exception)
            {
                MainWindow.DebugOutput("Hiba: " + exception.Message);
            }
        }
        
        /// <summary>
        /// A termékhez tartozó táblázatsor indexe
        /// </summary>
        /// <param name="kElem">Termék</param>
        private int GetRows(Termek kElem)
        {
            // Compares bound objects by reference. Returns -1 when no row shows this product.
            foreach (var row in this.grid.Rows)
            {
                if ((Termek)((DataGridViewRow)row).DataBoundItem == kElem)
                {
                    return ((DataGridViewRow)row).Index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Magadott termék típus már ismert-e
        /// </summary>
        /// <param name="kElem">Termék</param>
        /// <returns>Ismert-e</returns>
        private bool ContainsBovito(Termek kElem)
        {
            // Two different Termek objects with the same Cikkszam count as already present.
            return _elozmenyek.Any(el => el.Cikkszam == kElem.Cikkszam);
        }

        /// <summary>
        /// A termékcsoport kedvezményének rögzítése
        /// </summary>
        private void DetachResource(object sender, EventArgs e)
        {
            // Click handler of btnElement on the group-discount tab.
            try
            {
                // The group from the group-discount tab is updated in place and then written back.
                // The form closes only after the save succeeds.
                var katalogus = GetTermekcsoport(foglaltCsoportok.Text);
                //Kategória osztály kedvezmény paraméterének frissítése
                katalogus.Kedvezmeny = Convert.ToDouble(textKedvezmeny.Text);
                //Ezután a termekcsoport kerül rögzítésre
                Adattar.EditForm(katalogus);
                // Runs only after EditForm(katalogus) returns. Kedvezmeny was already set on the
                // in-memory group, so after a failed save the group keeps the new value and the
                // form stays open.
                MainWindow.InfoOutput("Adatbázis frissítve.");
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.DebugOutput("Hiba blokkba írásnál: " + ex.Message);
            }
        }

        /// <summary>
        /// Termékcsoport darabszám-kedvezményeinek rögzítése
        /// </summary>
        private void PublishWindow(object sender, EventArgs e)
        {
            //Elvégzi a checket
            if (!CheckByRule())
            {
                // When the check fails, nothing is converted or saved.
                MainWindow.DebugOutput(
                    "Legkisebb indexű darabszám nem lehet üres, ha a hozzá tartozó kedvezmény nem üres, illetve balról jobbra haladva a darabszámok nem csökkenhetnek, se egyenlőek.");
                return;
            }

            var katalogus = GetTermekcsoport(cCsoportok.Text);
            if (katalogus == null)
            {
                MainWindow.DebugOutput("Hiba: Nem létező darabszám kedvezmény termékcsoport-hozzárendelés.");
                return;
            }

            // Thresholds are keys. CheckByRule makes each upper bound larger than its start, and
            // each start is the previous bound + 1, so thresholds strictly increase and Add never
            // meets a duplicate.
            var dict = new Dictionary<double, double>();
            // An empty upper bound skips its tier, and that tier's discount text is ignored even
            // when it is filled in.
            if (tbBelepo.Text != string.Empty)
            {
                // Example: bounds 10 and 50 with discounts 5 and 10 give {10:5, 50:10}. The keys
                // are the upper bounds, the same values QuoteNode() later loads back into these
                // boxes.
                dict.Add(Convert.ToDouble(tbBelepo.Text), Convert.ToDouble(tbKedvezmeny.Text));
            }

            if (tbElofBelepo.Text != string.Empty)
            {
                dict.Add(Convert.ToDouble(tbElofBelepo.Text), Convert.ToDouble(tbElofKedvezmeny.Text));
            }

            if (tbBeHaladok.Text != string.Empty)
            {
                dict.Add(Convert.ToDouble(tbBeHaladok.Text), Convert.ToDouble(tbInKedvezmeny.Text));
            }

            if (tbHaladok.Text != string.Empty)
            {
                dict.Add(Convert.ToDouble(tbHaladok.Text), Convert.ToDouble(tbHaladokKedvezmeny.Text));
            }

            // Replaces all of the group's tiers. Tiers left empty in the form are dropped, not
            // kept from before.
            katalogus.DarabszamKedvezmeny = dict;

            try
            {
                // Same save call as on the group-discount tab. The form closes only when the save
                // succeeds.
                Adattar.EditForm(katalogus);
                MainWindow.InfoOutput("Adatbázis frissítve.");
                Close();
            }
            catch (Exception exception)
            {
                MainWindow.DebugOutput("Adatbázis frissítési kivétel: " + exception.Message);
            }
        }

        /// <summary>
        /// Bevitt minták ellenőrzése
        /// </summary>
        /// <returns>Rendelkezik-e</returns>
        private bool CheckByRule()
        {
            //Belepo
            if (tbBelepo.Text != string.Empty && tbKedvezmeny.Text == string.Empty)
                return false;

            // tbKategoriaNev is the first tier's fixed start value. Each later start box is filled
            // as the previous bound + 1.
            if (tbBelepo.Text != string.Empty && Convert.ToDouble(tbBelepo.Text) <= Convert.ToDouble(tbKategoriaNev.Text))
                return false;


            //Előfizetéses
            if (tbElofBelepo.Text != string.Empty && tbElofKedvezmeny.Text == string.Empty)
                return false;

            // tbKiemelt holds the first bound + 1. With a first bound of 10 the start is 11, so
            // the second bound must be 12 or more.
            if (tbElofBelepo.Text != string.Empty &&
                Convert.ToDouble(tbElofBelepo.Text) <= Convert.ToDouble(tbKiemelt.Text))
                return false;

            //Bevezetők
            if (tbBeHaladok.Text != string.Empty && tbInKedvezmeny.Text == string.Empty)
                return false;

            // tbAkcio holds the second bound + 1, so the third bound must be at least two above
            // the second.
            if (tbBeHaladok.Text != string.Empty &&
                Convert.ToDouble(tbBeHaladok.Text) <= Convert.ToDouble(tbAkcio.Text))
                return false;

            //Haladók
            if (tbHaladok.Text != string.Empty && tbHaladokKedvezmeny.Text == string.Empty)
                return false;

            // tbHaladokKezdo holds the third bound + 1, with the same strict test.
            if (tbHaladok.Text != string.Empty && Convert.ToDouble(tbHaladok.Text) <= Convert.ToDouble(tbHaladokKezdo.Text))
                return false;

            // Empty tiers pass every test. A form with all bounds empty is valid, and
            // PublishWindow then saves an empty tier map.
            return true;
        }

        #endregion

        #region Kedvezményszabályok szerkesztése

        /// <summary>
        /// A kiválasztott kategória értékeit betölti a mezőkbe
        /// </summary>
        private void BatchBuildMemory(object sender, EventArgs e)
        {
            // Raised when the category combo's selection changes, including the change EditForm()
            // makes when it sets the data source and index 0.
            try
            {
                // The selected category is reloaded by the combo text, and all ten values are
                // shown by code.
                _kedvezmenyKategoria = Adattar.GetKategoriaFromDatabase(tbKedvCategoryk.Text);
                // When any code fails, the boxes before it are already updated and the ones after
                // it keep their old text.
                for (var i = 1; i < 11; i++)
                {
                    _elemkodokMappa[i].Text = Convert.ToString(_kedvezmenyKategoria[i]);
                }
            }
            catch (Exception ex)
            {
                MainWindow.DebugOutput("Hiba: " + ex.Message);
            }
        }

        /// <summary>
        /// Kategória keresése szabályjelölő alapján
        /// </summary>
        /// <param name="nev">Szabályjelölő neve</param>
        /// <returns>Kitöltött szabály-kategória</returns>
        private KedvezmenyKategoria GetKategoriaByName(string nev)
        {
            // Returns null when no category has the marker. When markers repeat, the first one in
            // the loaded list is returned.
            return _kedvezmenyKategoriak.FirstOrDefault(kategoria => kategoria.SzabalyJelolo == nev);
        }

        /// <summary>
        /// Szerkesztett szabályjelölő rögzítése
        /// </summary>
        private void CheckPage(object sender, EventArgs e)
        {
            // Click handler of btnKedvezmenyRogzit.
            try
            {
                var kedv = (KedvezmenyKategoria)tbKedvCategoryk.SelectedItem;
                // The placeholder entry is refused, so it is never saved as a real rule.
                if (kedv.SzabalyJelolo == "LÉTREHOZÁSRA VÁR")
                {
                    throw new Exception("Kedvezmény datagridview rögzítve. Ez ellenkező esetben elcsúszna.");
                }
                // The selected item's marker is copied onto the category loaded by text, so the
                // saved object carries the marker the user sees selected.
                _kedvezmenyKategoria.SzabalyJelolo = kedv.SzabalyJelolo;
                // Every box is parsed before the save. One non-numeric value throws, and nothing
                // is written.
                for (var i = 1; i < 11; i++)
                {
                    _kedvezmenyKategoria[i] = Convert.ToDouble(_elemkodokMappa[i].Text);
                }

                // Close follows only when Adattar.QuoteNode returns without throwing.
                Adattar.QuoteNode(_kedvezmenyKategoria);
                MainWindow.InfoOutput("Kategória rögzítve. Termékek rögzítése...");
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.DebugOutput("Hiba: " + ex.Message);
            }
        }

        /// <summary>
        /// Megnyitja a kategóriák ablakát, majd újratölti a mezőket
        /// </summary>
        private void SelectIcon(object sender, EventArgs e)
        {
            var dlg = new AssemblyManager();
            // ShowDialog is modal, so EditForm() runs only after the dialog closes, whatever its
            // result.
            dlg.ShowDialog();
            // Reloads the categories and labels, because the dialog may have changed them.
            EditForm();
        }

        /// <summary>
        /// A kiválasztott kedvezményszabályt alkalmazza a termékekre
        /// </summary>
        private void ProcessDirectory(object sender, EventArgs e)
        {
            // Click handler of btnKedvezmenyEltavolit. Only the selected category's rule marker is
            // passed on, not its values.
            var kedv = (KedvezmenyKategoria)tbKedvCategoryk.SelectedItem;
            // The placeholder entry cannot be applied; only a real rule marker is sent on.
            if (kedv.SzabalyJelolo != "LÉTREHOZÁSRA VÁR")
            {
                try
                {
                    // When this throws, the error is logged and the reload below is skipped.
                    Adattar.PublishWindow(kedv.SzabalyJelolo);
                    // Reloads the categories after applying, because the stored data may have
                    // changed.
                    EditForm();
                }
                catch (Exception ex)
                {
                    MainWindow.DebugOutput(ex.Message);
                }
            }
            else
            {
                MainWindow.DebugOutput("Nincs kiválasztott kedvezmény logika.");
            }
        }

        #endregion

        #region Kedvezmenyszabalyok szerkesztese

        /// <summary>
        /// Termékszett rögzítése
        /// </summary>
        private void ExtractForm(object sender, EventArgs e)
        {
            // Click handler of btnRogzitKategoria. Builds one TermekSzett from the article number,
            // the whole bundle map, the chosen mode and its value.
            try
            {
                var cikkszam = tbCikkszam.Text;
                // This is the live map object, which is cleared at the end of this method after
                // the save returns.
                var dict = _kedvezmenyesekMappa;
                var fixAr = rbFixAr.Checked;
                // Only the value of the selected mode is read. The other box is ignored, even if
                // it is filled in.
                var ertek = rbFixAr.Checked ? tbFixAr.Text : tbSzazalek.Text;
                var kedvezmeny = 0;
                // A non-numeric value throws here, before anything is saved, and the bundle and
                // the grid keep their entries.
                var szabalyJelolo = new TermekSzett(cikkszam, dict, fixAr, Convert.ToDouble(ertek),
                    kedvezmeny);
                //Mindig igaz-ra adjuk meg
                szabalyJelolo.Aktiv = true;
                Adattar.EditForm(szabalyJelolo);
                MainWindow.InfoOutput("Rögzítés...");
                //Ne maradjon beégve
                _kedvezmenyesekMappa.Clear();
                // Both are cleared only after a successful save, so the next bundle starts empty.
                // A failed save keeps them.
                _elozmenyek.Clear();
            }
            catch (Exception ex)
            {
                MainWindow.DebugOutput("Hiba: " + ex.Message);
            }
        }

        /// <summary>
        /// Megnyitja a kapcsolódó párbeszédablakot
        /// </summary>
        private void SearchCondition(object sender, EventArgs e)
        {
            // Click handler of btnTorolKategoria. The dialog is modal, and its result is not read.
            var frm = new FunctionEventArgs();
            frm.ShowDialog();
        }

        /// <summary>
        /// Új bővítési értéket rögzít, majd frissíti a listát
        /// </summary>
        private void RebuildDevice(object sender, EventArgs e)
        {
            try
            {
                // The text is converted before the range test. Non-numeric text is logged by the
                // catch, and the list is not reloaded.
                var mennyiseg = Convert.ToDouble(textValue.Text);
                // Only values above 0 and up to 100 are saved. Others are skipped without a
                // message, but the list is still reloaded.
                if (mennyiseg > 0 && mennyiseg <= 100)
                {
                    Adattar.SaveBovitesek(mennyiseg);
                }

                LoadAll();
                MainWindow.InfoOutput("Mintavektorlista frissítve.");
            }
            catch (Exception ex)
            {
                MainWindow.DebugOutput(ex.Message);
            }
        }

        /// <summary>
        /// Betölti a bővítési értékek listáját
        /// </summary>
        private void LoadAll()
        {
            // Clearing first stops each reload from adding duplicates. It also drops the current
            // selection.
            cBoviteskatalogus.Items.Clear();
            foreach (var darab in Adattar.LoadBovitesek())
            {
                var index = cBoviteskatalogus.Items.Add(darab);
            }
        }

        /// <summary>
        /// A kijelölt bővítést alkalmazza
        /// </summary>
        private void CheckVector(object sender, EventArgs e)
        {
            // Click handler of btnBovitesAlkalmaz.
            try
            {
                if (cBoviteskatalogus.SelectedIndex < 0)
                {
                    MainWindow.DebugOutput("Nincs kijelölt bővítés.");
                    return;
                }

                // The selected value is read before LoadAll clears the list, because clearing
                // drops the selection.
                var bovites = (double)cBoviteskatalogus.SelectedItem;

                // Same range as when adding: above 0 and up to 100.
                if (bovites > 0 && bovites <= 100)
                {
                    LoadAll();
                    // When this throws, the list has already been reloaded and the error is only
                    // logged. A value outside the range leads to neither a reload nor an apply.
                    Adattar.EditForm(bovites);
                }
            }
            catch (Exception ex)
            {
                MainWindow.DebugOutput(ex.Message);
            }
        }

        /// <summary>
        /// A bővítés mező tartalmának ellenőrzése
        /// </summary>
        private void PrintClient(object sender, EventArgs e)
        {
            // Runs on every text change. Assigning a different text raises TextChanged again, so
            // the handler then runs once more on its own result.
            textValue.Text = MainWindow.QuoteNode(textValue.Text);
        }
        #endregion

        #region Minden eseménykezelő

        /// <summary>
        /// Ellenőrzi, hogy a második darabszám nagyobb-e az elsőnél
        /// </summary>
        private void DetachResource(TextBox tbElem1, TextBox tbElem2)
        {
            // Runs when the box loses focus. It only warns and moves focus back; the save is still
            // checked by CheckByRule.
            if (tbElem2.Text != string.Empty)
            {
                // An empty start box fails to convert and is logged, the same as non-numeric text.
                try
                {
                    // Example: start 11, upper bound 10 gives a warning, and upper bound 11 does
                    // too, since it must be strictly larger.
                    if (Convert.ToDouble(tbElem2.Text) <= Convert.ToDouble(tbElem1.Text))
                    {
                        MainWindow.DebugOutput("A összekötendő darabszámnak nagyobbnak kell lennie.");
                        // Focus goes back to the upper bound box, and the typed value is kept.
                        tbElem2.Focus();
                    }
                }
                catch (Exception ex)
                {
                    MainWindow.DebugOutput("Hiba: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Leave handler of tbHaladok, attached in the constructor. It compares the last upper
        /// bound with the last start.
        /// </summary>
        private void UnregisterToolbox(object sender, EventArgs e)
        {
            DetachResource(tbHaladokKezdo, tbHaladok);
        }

        /// <summary>
        /// Leave handler of tbBeHaladok. It compares the third bound with its start in tbAkcio.
        /// </summary>
        private void SelectBitmap(object sender, EventArgs e)
        {
            DetachResource(tbAkcio, tbBeHaladok);
        }

        /// <summary>
        /// Leave handler of tbElofBelepo. It compares the second bound with its start in tbKiemelt.
        /// </summary>
        private void TestPage(object sender, EventArgs e)
        {
            DetachResource(tbKiemelt, tbElofBelepo);
        }

        /// <summary>
        /// Leave handler of tbBelepo. It compares the first bound with the fixed start in
        /// tbKategoriaNev.
        /// </summary>
        private void JoinCommand(object sender, EventArgs e)
        {
            DetachResource(tbKategoriaNev, tbBelepo);
        }

        /// <summary>
        /// Each of these TextChanged handlers passes its box's text through MainWindow.EditForm and
        /// writes the result back. When the result differs, the handler runs once more on it.
        /// </summary>
        private void FreeVector(object sender, EventArgs e)
        {
            tbSzazalek.Text = MainWindow.EditForm(tbSzazalek.Text);
        }

        private void NavigateMethod(object sender, EventArgs e)
        {
            tbFixAr.Text = MainWindow.EditForm(tbFixAr.Text);
        }

        private void CloseProject(object sender, EventArgs e)
        {
            textKedvezmeny.Text = MainWindow.EditForm(textKedvezmeny.Text);
        }

        private void DeleteDomain(object sender, EventArgs e)
        {
            tbKategoriaNev.Text = MainWindow.EditForm(tbKategoriaNev.Text);
        }

        private void IncreaseServer(object sender, EventArgs e)
        {
            // tbKiemelt is set by BatchBuildNetwork, so this runs after every change to the first
            // bound.
            tbKiemelt.Text = MainWindow.EditForm(tbKiemelt.Text);
        }

        private void SaveCommand(object sender, EventArgs e)
        {
            // tbAkcio is set by DeployLine whenever the second bound changes.
            tbAkcio.Text = MainWindow.EditForm(tbAkcio.Text);
        }

        private void EnableView(object sender, EventArgs e)
        {
            // tbHaladokKezdo is set by CloseBookmark whenever the third bound changes.
            tbHaladokKezdo.Text = MainWindow.EditForm(tbHaladokKezdo.Text);
        }

        private void BatchBuildNetwork(object sender, EventArgs e)
        {
            // The typed text goes through MainWindow.EditForm first, so the start below is
            // computed from the returned text.
            tbBelepo.Text = MainWindow.EditForm(tbBelepo.Text);
            if (tbBelepo.Text != string.Empty)
            {
                // The next tier starts one above this tier's upper bound. For example, an upper
                // bound of 10 makes the next tier start at 11.
                tbKiemelt.Text = Convert.ToString(Convert.ToDouble(tbBelepo.Text) + 1);
                // Enables only the second tier's boxes. Each later tier is enabled by its own
                // bound's handler.
                tbElofBelepo.Enabled = true;
                tbElofKedvezmeny.Enabled = true;
            }
            else
            {
                // Emptying this bound disables the next tier and clears its discount, so
                // CheckByRule sees no unfinished tier.
                tbElofBelepo.Enabled = false;
                tbElofKedvezmeny.Enabled = false;
                tbElofKedvezmeny.Text = "";
            }
        }

        private void DeployLine(object sender, EventArgs e)
        {
            tbElofBelepo.Text = MainWindow.EditForm(tbElofBelepo.Text);
            if (tbElofBelepo.Text != string.Empty)
            {
                // Same chaining for the third tier: its start is the second tier's upper bound +
                // 1.
                tbAkcio.Text = Convert.ToString(Convert.ToDouble(tbElofBelepo.Text) + 1);
                tbBeHaladok.Enabled = true;
                tbInKedvezmeny.Enabled = true;
            }
            else
            {
                // Same as for the second tier: the third tier's boxes are disabled and its
                // discount is cleared.
                tbBeHaladok.Enabled = false;
                tbInKedvezmeny.Enabled = false;
                tbInKedvezmeny.Text = "";
            }
        }

        private void CloseBookmark(object sender, EventArgs e)
        {
            tbBeHaladok.Text = MainWindow.EditForm(tbBeHaladok.Text);
            if (tbBeHaladok.Text != string.Empty)
            {
                // Same chaining for the last tier: its start is the third tier's upper bound + 1.
                tbHaladokKezdo.Text = Convert.ToString(Convert.ToDouble(tbBeHaladok.Text) + 1);
                tbHaladok.Enabled = true;
                tbHaladokKedvezmeny.Enabled = true;
            }
            else
            {
                // Emptying the third bound disables the last tier and clears its discount.
                tbHaladok.Enabled = false;
                tbHaladokKedvezmeny.Enabled = false;
                tbHaladokKedvezmeny.Text = "";
            }
        }

        /// <summary>
        /// The last upper bound has no next tier to derive, so it only runs through
        /// MainWindow.EditForm.
        /// </summary>
        private void SearchAspect(object sender, EventArgs e)
        {
            tbHaladok.Text = MainWindow.EditForm(tbHaladok.Text);
        }

        /// <summary>
        /// The discount boxes have no chaining. Like the others, each passes its text through
        /// MainWindow.EditForm.
        /// </summary>
        private void DisableDevice(object sender, EventArgs e)
        {
            tbKedvezmeny.Text = MainWindow.EditForm(tbKedvezmeny.Text);
        }

        private void JoinStream(object sender, EventArgs e)
        {
            tbElofKedvezmeny.Text = MainWindow.EditForm(tbElofKedvezmeny.Text);
        }

        private void SelectProject(object sender, EventArgs e)
        {
            tbInKedvezmeny.Text = MainWindow.EditForm(tbInKedvezmeny.Text);
        }

        private void RebuildTemplate(object sender, EventArgs e)
        {
            tbHaladokKedvezmeny.Text = MainWindow.EditForm(tbHaladokKedvezmeny.Text);
        }

        #endregion

        #region Tervező által kezelt kód

        /// <summary>
        /// Disposed in Dispose. InitializeComponent here never assigns it, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Its Click runs DetachResource(object, EventArgs), the group-discount save.
        /// </summary>
        private Button btnElement;
        /// <summary>
        /// The order in which the tabs are added fixes the SelectedIndex values that
        /// EditForm(object, EventArgs) switches on.
        /// </summary>
        private TabControl tabWindow;
        private TabPage tabCsoport;
        private Label lblSzazalek;
        private TextBox textKedvezmeny;
        private TabPage tabDarabszam;
        private Label lblSzazalek4;
        private TextBox tbHaladokKedvezmeny;
        private Label lblSzazalek3;
        private TextBox tbInKedvezmeny;
        private Label lblSzazalek2;
        private TextBox tbElofKedvezmeny;
        private TextBox tbHaladok;
        private TextBox tbHaladokKezdo;
        private TextBox tbBeHaladok;
        private TextBox tbAkcio;
        private TextBox tbElofBelepo;
        private TextBox tbKiemelt;
        private TextBox tbBelepo;
        private Label lblIg;
        private Label lblTol;
        private Label lblDarabKedvezmeny;
        private Label lblSzazalek1;
        /// <summary>
        /// Start of the first tier. It is disabled and gets its text only in the designer, and
        /// CheckByRule compares the first bound against it.
        /// </summary>
        private TextBox tbKategoriaNev;
        private TextBox tbKedvezmeny;
        private TabPage tabKategoria;
        private Label lblSzazalekElem5;
        private TextBox tbElem5;
        private Label label59;
        private Label lblSzazalekElem4;
        private TextBox tbElem4;
        private Label label57;
        private Label lblSzazalekElem3;
        private TextBox tbElem3;
        private Label label55;
        private Label lblSzazalekElem2;
        private TextBox tbElem2;
        private Label label53;
        private Label lblSzazalekElem1;
        private TextBox tbElem1;
        private Label label47;
        private Label lblSzabaly;
        /// <summary>
        /// Its data source is _kedvezmenyKategoriak, set in EditForm().
        /// </summary>
        private ComboBox tbKedvCategoryk;
        private TabPage tabSzett;
        private Button btnTermekHozzaad;
        private Label lblSzettFix;
        private Label lblSzettSzazalek;
        /// <summary>
        /// rbSzazalek starts checked, so ExtractForm reads tbSzazalek unless the user switches to
        /// this button.
        /// </summary>
        private RadioButton rbFixAr;
        private RadioButton rbSzazalek;
        private TextBox tbSzazalek;
        private TextBox tbFixAr;
        private Label lblCsoport;
        /// <summary>
        /// Group combo of the group-discount tab. Its handler is QuoteNode(object, EventArgs).
        /// </summary>
        private ComboBox foglaltCsoportok;
        private Button btnKedvezmenyHozzaad;
        private Label lblCsoport2;
        /// <summary>
        /// Group combo of the quantity-tier tab. Its handler is UpdateMenuItem(object, EventArgs).
        /// </summary>
        private ComboBox cCsoportok;
        private Label lblKedvezmeny;
        private Button btnKedvezmenyRogzit;
        private Button btnKategoriak;
        private GroupBox gbKategoria;
        private Button btnKedvezmenyEltavolit;
        private Button btnTorolKategoria;
        private GroupBox gbSzett;
        private TextBox tbCikkszam;
        private Label lblCikkszam;
        private Button btnRogzitKategoria;
        private Label label1;
        private Label lblSzazalekElem10;
        private TextBox tbElem6;
        private TextBox tbElem10;
        private Label lblSzazalekElem6;
        private Label label10;
        private Label label4;
        private Label lblSzazalekElem9;
        private TextBox tbElem7;
        private TextBox tbElem9;
        private Label lblSzazalekElem7;
        private Label label8;
        private Label label6;
        private Label lblSzazalekElem8;
        private TextBox tbElem8;
        private TabPage tabBovites;
        private Label lblBovites;
        /// <summary>
        /// Holds the expansion values. It is filled by the constructor and by LoadAll.
        /// </summary>
        private ListBox cBoviteskatalogus;
        private Button btnBovitesAlkalmaz;
        private Button btnBovitesHozzaad;
        /// <summary>
        /// Input for a new expansion value, filtered on each change by PrintClient.
        /// </summary>
        private TextBox textValue;
        private Label lblSzazalekBovites;

        /// <summary>
        /// Releases the designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on explicit disposal, not when called from finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their layout and attaches the click, selection and
        /// TextChanged handlers. Layout is suspended while children are added and resumed at the
        /// end. Control names and texts come from ImageToken.ChangeDatabase calls.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnElement = new Button();
            this.tabWindow = new TabControl();
            this.tabCsoport = new TabPage();
            this.lblKedvezmeny = new Label();
            this.lblCsoport = new Label();
            this.foglaltCsoportok = new ComboBox();
            this.lblSzazalek = new Label();
            this.textKedvezmeny = new TextBox();
            this.tabDarabszam = new TabPage();
            this.btnKedvezmenyHozzaad = new Button();
            this.lblCsoport2 = new Label();
            this.cCsoportok = new ComboBox();
            this.lblSzazalek4 = new Label();
            this.tbHaladokKedvezmeny = new TextBox();
            this.lblSzazalek3 = new Label();
            this.tbInKedvezmeny = new TextBox();
            this.lblSzazalek2 = new Label();
            this.tbElofKedvezmeny = new TextBox();
            this.tbHaladok = new TextBox();
            this.tbHaladokKezdo = new TextBox();
            this.tbBeHaladok = new TextBox();
            this.tbAkcio = new TextBox();
            this.tbElofBelepo = new TextBox();
            this.tbKiemelt = new TextBox();
            this.tbBelepo = new TextBox();
            this.lblIg = new Label();
            this.lblTol = new Label();
            this.lblDarabKedvezmeny = new Label();
            this.lblSzazalek1 = new Label();
            this.tbKategoriaNev = new TextBox();
            this.tbKedvezmeny = new TextBox();
            this.tabKategoria = new TabPage();
            this.gbKategoria = new GroupBox();
            this.label1 = new Label();
            this.lblSzazalekElem10 = new Label();
            this.tbElem6 = new TextBox();
            this.tbElem10 = new TextBox();
            this.lblSzazalekElem6 = new Label();
            this.label10 = new Label();
            this.label4 = new Label();
            this.lblSzazalekElem9 = new Label();
            this.tbElem7 = new TextBox();
            this.tbElem9 = new TextBox();
            this.lblSzazalekElem7 = new Label();
            this.label8 = new Label();
            this.label6 = new Label();
            this.lblSzazalekElem8 = new Label();
            this.tbElem8 = new TextBox();
            this.lblSzabaly = new Label();
            this.btnKedvezmenyEltavolit = new Button();
            this.btnKedvezmenyRogzit = new Button();
            this.tbKedvCategoryk = new ComboBox();
            this.label47 = new Label();
            this.lblSzazalekElem5 = new Label();
            this.tbElem1 = new TextBox();
            this.tbElem5 = new TextBox();
            this.lblSzazalekElem1 = new Label();
            this.label59 = new Label();
            this.label53 = new Label();
            this.lblSzazalekElem4 = new Label();
            this.tbElem2 = new TextBox();
            this.tbElem4 = new TextBox();
            this.lblSzazalekElem2 = new Label();
            this.label57 = new Label();
            this.label55 = new Label();
            this.lblSzazalekElem3 = new Label();
            this.tbElem3 = new TextBox();
            this.btnKategoriak = new Button();
            this.tabSzett = new TabPage();
            this.gbSzett = new GroupBox();
            this.btnRogzitKategoria = new Button();
            this.tbCikkszam = new TextBox();
            this.lblCikkszam = new Label();
            this.btnTermekHozzaad = new Button();
            this.lblSzettFix = new Label();
            this.lblSzettSzazalek = new Label();
            this.rbFixAr = new RadioButton();
            this.rbSzazalek = new RadioButton();
            this.tbSzazalek = new TextBox();
            this.tbFixAr = new TextBox();
            this.btnTorolKategoria = new Button();
            this.tabBovites = new TabPage();
            this.lblSzazalekBovites = new Label();
            this.textValue = new TextBox();
            this.cBoviteskatalogus = new ListBox();
            this.btnBovitesAlkalmaz = new Button();
            this.btnBovitesHozzaad = new Button();
            this.lblBovites = new Label();
            this.grid = new DatabaseAttribute();
            this.tabWindow.SuspendLayout();
            this.tabCsoport.SuspendLayout();
            this.tabDarabszam.SuspendLayout();
            this.tabKategoria.SuspendLayout();
            this.gbKategoria.SuspendLayout();
            this.tabSzett.SuspendLayout();
            this.gbSzett.SuspendLayout();
            this.tabBovites.SuspendLayout();
            ((ISupportInitialize)this.grid).BeginInit();
            this.SuspendLayout();
            // 
            // btnElement
            // 
            this.btnElement.Location = new Point(76, 120);
            this.btnElement.Name = ImageToken.ChangeDatabase(386495);
            this.btnElement.Size = new Size(80, 23);
            this.btnElement.TabIndex = 7;
            this.btnElement.Text = ImageToken.ChangeDatabase(386528);
            this.btnElement.UseVisualStyleBackColor = true;
            this.btnElement.Click += new EventHandler(this.DetachResource);
            // 
            // tabWindow
            // 
            this.tabWindow.Controls.Add(this.tabCsoport);
            this.tabWindow.Controls.Add(this.tabDarabszam);
            this.tabWindow.Controls.Add(this.tabKategoria);
            this.tabWindow.Controls.Add(this.tabSzett);
            this.tabWindow.Controls.Add(this.tabBovites);
            this.tabWindow.Dock = DockStyle.Left;
            this.tabWindow.Location = new Point(0, 0);
            this.tabWindow.Name = ImageToken.ChangeDatabase(386537);
            this.tabWindow.SelectedIndex = 0;
            this.tabWindow.Size = new Size(343, 375);
            this.tabWindow.TabIndex = 6;
            // 
            // tabCsoport
            // 
            this.tabCsoport.Controls.Add(this.lblKedvezmeny);
            this.tabCsoport.Controls.Add(this.lblCsoport);
            this.tabCsoport.Controls.Add(this.btnElement);
            this.tabCsoport.Controls.Add(this.foglaltCsoportok);
            this.tabCsoport.Controls.Add(this.lblSzazalek);
            this.tabCsoport.Controls.Add(this.textKedvezmeny);
            this.tabCsoport.Location = new Point(4, 22);
            this.tabCsoport.Name = ImageToken.ChangeDatabase(295802);
            this.tabCsoport.Padding = new Padding(3);
            this.tabCsoport.Size = new Size(335, 349);
            this.tabCsoport.TabIndex = 0;
            this.tabCsoport.Text = ImageToken.ChangeDatabase(386558);
            this.tabCsoport.UseVisualStyleBackColor = true;
            // 
            // lblKedvezmeny
            // 
            this.lblKedvezmeny.AutoSize = true;
            this.lblKedvezmeny.Location = new Point(15, 48);
            this.lblKedvezmeny.Name = ImageToken.ChangeDatabase(277041);
            this.lblKedvezmeny.Size = new Size(68, 13);
            this.lblKedvezmeny.TabIndex = 14;
            this.lblKedvezmeny.Text = ImageToken.ChangeDatabase(386577);
            // 
            // lblCsoport
            // 
            this.lblCsoport.AutoSize = true;
            this.lblCsoport.Location = new Point(15, 21);
            this.lblCsoport.Name = ImageToken.ChangeDatabase(275702);
            this.lblCsoport.Size = new Size(43, 13);
            this.lblCsoport.TabIndex = 13;
            this.lblCsoport.Text = ImageToken.ChangeDatabase(384018);
            // 
            // foglaltCsoportok
            // 
            this.foglaltCsoportok.DropDownStyle = ComboBoxStyle.DropDownList;
            this.foglaltCsoportok.FormattingEnabled = true;
            this.foglaltCsoportok.Location = new Point(76, 18);
            this.foglaltCsoportok.Name = ImageToken.ChangeDatabase(386598);
            this.foglaltCsoportok.Size = new Size(121, 21);
            this.foglaltCsoportok.TabIndex = 12;
            this.foglaltCsoportok.SelectedIndexChanged += new EventHandler(this.QuoteNode);
            // 
            // lblSzazalek
            // 
            this.lblSzazalek.AutoSize = true;
            this.lblSzazalek.Location = new Point(182, 48);
            this.lblSzazalek.Name = ImageToken.ChangeDatabase(502);
            this.lblSzazalek.Size = new Size(15, 13);
            this.lblSzazalek.TabIndex = 7;
            this.lblSzazalek.Text = ImageToken.ChangeDatabase(112046);
            // 
            // textKedvezmeny
            // 
            this.textKedvezmeny.Location = new Point(91, 45);
            this.textKedvezmeny.Name = ImageToken.ChangeDatabase(386635);
            this.textKedvezmeny.Size = new Size(85, 20);
            this.textKedvezmeny.TabIndex = 4;
            this.textKedvezmeny.TextChanged += new EventHandler(this.CloseProject);
            // 
            // tabDarabszam
            // 
            this.tabDarabszam.Controls.Add(this.btnKedvezmenyHozzaad);
            this.tabDarabszam.Controls.Add(this.lblCsoport2);
            this.tabDarabszam.Controls.Add(this.cCsoportok);
            this.tabDarabszam.Controls.Add(this.lblSzazalek4);
            this.tabDarabszam.Controls.Add(this.tbHaladokKedvezmeny);
            this.tabDarabszam.Controls.Add(this.lblSzazalek3);
            this.tabDarabszam.Controls.Add(this.tbInKedvezmeny);
            this.tabDarabszam.Controls.Add(this.lblSzazalek2);
            this.tabDarabszam.Controls.Add(this.tbElofKedvezmeny);
            this.tabDarabszam.Controls.Add(this.tbHaladok);
            this.tabDarabszam.Controls.Add(this.tbHaladokKezdo);
            this.tabDarabszam.Controls.Add(this.tbBeHaladok);
            this.tabDarabszam.Controls.Add(this.tbAkcio);
            this.tabDarabszam.Controls.Add(this.tbElofBelepo);
            this.tabDarabszam.Controls.Add(this.tbKiemelt);
            this.tabDarabszam.Controls.Add(this.tbBelepo);
            this.tabDarabszam.Controls.Add(this.lblIg);
            this.tabDarabszam.Controls.Add(this.lblTol);
            this.tabDarabszam.Controls.Add(this.lblDarabKedvezmeny);
            this.tabDarabszam.Controls.Add(this.lblSzazalek1);
            this.tabDarabszam.Controls.Add(this.tbKategoriaNev);
            this.tabDarabszam.Controls.Add(this.tbKedvezmeny);
            this.tabDarabszam.Location = new Point(4, 22);
            this.tabDarabszam.Name = ImageToken.ChangeDatabase(296084);
            this.tabDarabszam.Padding = new Padding(3);
            this.tabDarabszam.Size = new Size(335, 349);
            this.tabDarabszam.TabIndex = 1;
            this.tabDarabszam.Text = ImageToken.ChangeDatabase(386678);
            this.tabDarabszam.UseVisualStyleBackColor = true;
            // 
            // btnKedvezmenyHozzaad
            // 
            this.btnKedvezmenyHozzaad.Location = new Point(78, 157);
            this.btnKedvezmenyHozzaad.Name = ImageToken.ChangeDatabase(386701);
            this.btnKedvezmenyHozzaad.Size = new Size(80, 23);
            this.btnKedvezmenyHozzaad.TabIndex = 32;
            this.btnKedvezmenyHozzaad.Text = ImageToken.ChangeDatabase(386528);
            this.btnKedvezmenyHozzaad.UseVisualStyleBackColor = true;
            this.btnKedvezmenyHozzaad.Click += new EventHandler(this.PublishWindow);
            // 
            // lblCsoport2
            // 
            this.lblCsoport2.AutoSize = true;
            this.lblCsoport2.Location = new Point(31, 9);
            this.lblCsoport2.Name = ImageToken.ChangeDatabase(277313);
            this.lblCsoport2.Size = new Size(43, 13);
            this.lblCsoport2.TabIndex = 31;
            this.lblCsoport2.Text = ImageToken.ChangeDatabase(384018);
            // 
            // cCsoportok
            // 
            this.cCsoportok.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cCsoportok.FormattingEnabled = true;
            this.cCsoportok.Location = new Point(92, 6);
            this.cCsoportok.Name = ImageToken.ChangeDatabase(386740);
            this.cCsoportok.Size = new Size(121, 21);
            this.cCsoportok.TabIndex = 30;
            this.cCsoportok.SelectedIndexChanged += new EventHandler(this.UpdateMenuItem);
            // 
            // lblSzazalek4
            // 
            this.lblSzazalek4.AutoSize = true;
            this.lblSzazalek4.Location = new Point(232, 133);
            this.lblSzazalek4.Name = ImageToken.ChangeDatabase(299500);
            this.lblSzazalek4.Size = new Size(15, 13);
            this.lblSzazalek4.TabIndex = 29;
            this.lblSzazalek4.Text = ImageToken.ChangeDatabase(112046);
            // 
            // tbHaladokKedvezmeny
            // 
            this.tbHaladokKedvezmeny.Enabled = false;
            this.tbHaladokKedvezmeny.Location = new Point(161, 130);
            this.tbHaladokKedvezmeny.Name = ImageToken.ChangeDatabase(386779);
            this.tbHaladokKedvezmeny.Size = new Size(65, 20);
            this.tbHaladokKedvezmeny.TabIndex = 28;
            this.tbHaladokKedvezmeny.TextChanged += new EventHandler(this.RebuildTemplate);
            // 
            // lblSzazalek3
            // 
            this.lblSzazalek3.AutoSize = true;
            this.lblSzazalek3.Location = new Point(232, 107);
            this.lblSzazalek3.Name = ImageToken.ChangeDatabase(299466);
            this.lblSzazalek3.Size = new Size(15, 13);
            this.lblSzazalek3.TabIndex = 27;
            this.lblSzazalek3.Text = ImageToken.ChangeDatabase(112046);
            // 
            // tbInKedvezmeny
            // 
            this.tbInKedvezmeny.Enabled = false;
            this.tbInKedvezmeny.Location = new Point(161, 104);
            this.tbInKedvezmeny.Name = ImageToken.ChangeDatabase(386830);
            this.tbInKedvezmeny.Size = new Size(65, 20);
            this.tbInKedvezmeny.TabIndex = 26;
            this.tbInKedvezmeny.TextChanged += new EventHandler(this.SelectProject);
            // 
            // lblSzazalek2
            // 
            this.lblSzazalek2.AutoSize = true;
            this.lblSzazalek2.Location = new Point(232, 81);
            this.lblSzazalek2.Name = ImageToken.ChangeDatabase(299432);
            this.lblSzazalek2.Size = new Size(15, 13);
            this.lblSzazalek2.TabIndex = 25;
            this.lblSzazalek2.Text = ImageToken.ChangeDatabase(112046);
            // 
            // tbElofKedvezmeny
            // 
            this.tbElofKedvezmeny.Enabled = false;
            this.tbElofKedvezmeny.Location = new Point(161, 78);
            this.tbElofKedvezmeny.Name = ImageToken.ChangeDatabase(386881);
            this.tbElofKedvezmeny.Size = new Size(65, 20);
            this.tbElofKedvezmeny.TabIndex = 24;
            this.tbElofKedvezmeny.TextChanged += new EventHandler(this.JoinStream);
            // 
            // tbHaladok
            // 
            this.tbHaladok.Enabled = false;
            this.tbHaladok.Location = new Point(78, 130);
            this.tbHaladok.Name = ImageToken.ChangeDatabase(386932);
            this.tbHaladok.Size = new Size(66, 20);
            this.tbHaladok.TabIndex = 23;
            this.tbHaladok.TextChanged += new EventHandler(this.SearchAspect);
            // 
            // tbHaladokKezdo
            // 
            this.tbHaladokKezdo.Enabled = false;
            this.tbHaladokKezdo.Location = new Point(6, 130);
            this.tbHaladokKezdo.Name = ImageToken.ChangeDatabase(386977);
            this.tbHaladokKezdo.Size = new Size(66, 20);
            this.tbHaladokKezdo.TabIndex = 22;
            this.tbHaladokKezdo.TextAlign = HorizontalAlignment.Right;
            this.tbHaladokKezdo.TextChanged += new EventHandler(this.EnableView);
            // 
            // tbBeHaladok
            // 
            this.tbBeHaladok.Enabled = false;
            this.tbBeHaladok.Location = new Point(78, 104);
            this.tbBeHaladok.Name = ImageToken.ChangeDatabase(387024);
            this.tbBeHaladok.Size = new Size(66, 20);
            this.tbBeHaladok.TabIndex = 21;
            this.tbBeHaladok.TextChanged += new EventHandler(this.CloseBookmark);
            // 
            // tbAkcio
            // 
            this.tbAkcio.Enabled = false;
            this.tbAkcio.Location = new Point(6, 104);
            this.tbAkcio.Name = ImageToken.ChangeDatabase(387069);
            this.tbAkcio.Size = new Size(66, 20);
            this.tbAkcio.TabIndex = 20;
            this.tbAkcio.TextAlign = HorizontalAlignment.Right;
            this.tbAkcio.TextChanged += new EventHandler(this.SaveCommand);
            // 
            // tbElofBelepo
            // 
            this.tbElofBelepo.Enabled = false;
            this.tbElofBelepo.Location = new Point(78, 78);
            this.tbElofBelepo.Name = ImageToken.ChangeDatabase(387116);
            this.tbElofBelepo.Size = new Size(66, 20);
            this.tbElofBelepo.TabIndex = 19;
            this.tbElofBelepo.TextChanged += new EventHandler(this.DeployLine);
            // 
            // tbKiemelt
            // 
            this.tbKiemelt.Enabled = false;
            this.tbKiemelt.Location = new Point(6, 78);
            this.tbKiemelt.Name = ImageToken.ChangeDatabase(387161);
            this.tbKiemelt.Size = new Size(66, 20);
            this.tbKiemelt.TabIndex = 18;
            this.tbKiemelt.TextAlign = HorizontalAlignment.Right;
            this.tbKiemelt.TextChanged += new EventHandler(this.IncreaseServer);
            // 
            // tbBelepo
            // 
            this.tbBelepo.Location = new Point(78, 52);
            this.tbBelepo.Name = ImageToken.ChangeDatabase(387208);
            this.tbBelepo.Size = new Size(66, 20);
            this.tbBelepo.TabIndex = 17;
            this.tbBelepo.TextChanged += new EventHandler(this.BatchBuildNetwork);
            // 
            // lblIg
            // 
            this.lblIg.AutoSize = true;
            this.lblIg.Location = new Point(89, 36);
            this.lblIg.Name = ImageToken.ChangeDatabase(299244);
            this.lblIg.Size = new Size(44, 13);
            this.lblIg.TabIndex = 14;
            this.lblIg.Text = ImageToken.ChangeDatabase(387253);
            // 
            // lblTol
            // 
            this.lblTol.AutoSize = true;
            this.lblTol.Location = new Point(16, 36);
            this.lblTol.Name = ImageToken.ChangeDatabase(299343);
            this.lblTol.Size = new Size(47, 13);
            this.lblTol.TabIndex = 13;
            this.lblTol.Text = ImageToken.ChangeDatabase(387268);
            // 
            // lblDarabKedvezmeny
            // 
            this.lblDarabKedvezmeny.AutoSize = true;
            this.lblDarabKedvezmeny.Location = new Point(158, 36);
            this.lblDarabKedvezmeny.Name = ImageToken.ChangeDatabase(297200);
            this.lblDarabKedvezmeny.Size = new Size(68, 13);
            this.lblDarabKedvezmeny.TabIndex = 12;
            this.lblDarabKedvezmeny.Text = ImageToken.ChangeDatabase(386577);
            // 
            // lblSzazalek1
            // 
            this.lblSzazalek1.AutoSize = true;
            this.lblSzazalek1.Location = new Point(232, 55);
            this.lblSzazalek1.Name = ImageToken.ChangeDatabase(295323);
            this.lblSzazalek1.Size = new Size(15, 13);
            this.lblSzazalek1.TabIndex = 6;
            this.lblSzazalek1.Text = ImageToken.ChangeDatabase(112046);
            // 
            // tbKategoriaNev
            // 
            this.tbKategoriaNev.Enabled = false;
            this.tbKategoriaNev.Location = new Point(6, 52);
            this.tbKategoriaNev.Name = ImageToken.ChangeDatabase(387285);
            this.tbKategoriaNev.Size = new Size(66, 20);
            this.tbKategoriaNev.TabIndex = 5;
            this.tbKategoriaNev.Text = ImageToken.ChangeDatabase(193901);
            this.tbKategoriaNev.TextAlign = HorizontalAlignment.Right;
            this.tbKategoriaNev.TextChanged += new EventHandler(this.DeleteDomain);
            // 
            // tbKedvezmeny
            // 
            this.tbKedvezmeny.Location = new Point(161, 52);
            this.tbKedvezmeny.Name = ImageToken.ChangeDatabase(387332);
            this.tbKedvezmeny.Size = new Size(65, 20);
            this.tbKedvezmeny.TabIndex = 1;
            this.tbKedvezmeny.TextChanged += new EventHandler(this.DisableDevice);
            // 
            // tabKategoria
            // 
            this.tabKategoria.Controls.Add(this.gbKategoria);
            this.tabKategoria.Controls.Add(this.btnKategoriak);
            this.tabKategoria.Location = new Point(4, 22);
            this.tabKategoria.Name = ImageToken.ChangeDatabase(295306);
            this.tabKategoria.Padding = new Padding(3);
            this.tabKategoria.Size = new Size(335, 349);
            this.tabKategoria.TabIndex = 2;
            this.tabKategoria.Text = ImageToken.ChangeDatabase(387383);
            this.tabKategoria.UseVisualStyleBackColor = true;
            // 
            // gbKategoria
            // 
            this.gbKategoria.Controls.Add(this.label1);
            this.gbKategoria.Controls.Add(this.lblSzazalekElem10);
            this.gbKategoria.Controls.Add(this.tbElem6);
            this.gbKategoria.Controls.Add(this.tbElem10);
            this.gbKategoria.Controls.Add(this.lblSzazalekElem6);
            this.gbKategoria.Controls.Add(this.label10);
            this.gbKategoria.Controls.Add(this.label4);
            this.gbKategoria.Controls.Add(this.lblSzazalekElem9);
            this.gbKategoria.Controls.Add(this.tbElem7);
            this.gbKategoria.Controls.Add(this.tbElem9);
            this.gbKategoria.Controls.Add(this.lblSzazalekElem7);
            this.gbKategoria.Controls.Add(this.label8);
            this.gbKategoria.Controls.Add(this.label6);
            this.gbKategoria.Controls.Add(this.lblSzazalekElem8);
            this.gbKategoria.Controls.Add(this.tbElem8);
            this.gbKategoria.Controls.Add(this.lblSzabaly);
            this.gbKategoria.Controls.Add(this.btnKedvezmenyEltavolit);
            this.gbKategoria.Controls.Add(this.btnKedvezmenyRogzit);
            this.gbKategoria.Controls.Add(this.tbKedvCategoryk);
            this.gbKategoria.Controls.Add(this.label47);
            this.gbKategoria.Controls.Add(this.lblSzazalekElem5);
            this.gbKategoria.Controls.Add(this.tbElem1);
            this.gbKategoria.Controls.Add(this.tbElem5);
            this.gbKategoria.Controls.Add(this.lblSzazalekElem1);
            this.gbKategoria.Controls.Add(this.label59);
            this.gbKategoria.Controls.Add(this.label53);
            this.gbKategoria.Controls.Add(this.lblSzazalekElem4);
            this.gbKategoria.Controls.Add(this.tbElem2);
            this.gbKategoria.Controls.Add(this.tbElem4);
            this.gbKategoria.Controls.Add(this.lblSzazalekElem2);
            this.gbKategoria.Controls.Add(this.label57);
            this.gbKategoria.Controls.Add(this.label55);
            this.gbKategoria.Controls.Add(this.lblSzazalekElem3);
            this.gbKategoria.Controls.Add(this.tbElem3);
            this.gbKategoria.Location = new Point(6, 6);
            this.gbKategoria.Name = ImageToken.ChangeDatabase(277667);
            this.gbKategoria.Size = new Size(254, 307);
            this.gbKategoria.TabIndex = 8;
            this.gbKategoria.TabStop = false;
            this.gbKategoria.Text = ImageToken.ChangeDatabase(387404);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(-1, 160);
            this.label1.Name = ImageToken.ChangeDatabase(387421);
            this.label1.Size = new Size(63, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = ImageToken.ChangeDatabase(385135);
            // 
            // lblSzazalekElem10
            // 
            this.lblSzazalekElem10.AutoSize = true;
            this.lblSzazalekElem10.Location = new Point(228, 256);
            this.lblSzazalekElem10.Name = ImageToken.ChangeDatabase(363851);
            this.lblSzazalekElem10.Size = new Size(15, 13);
            this.lblSzazalekElem10.TabIndex = 38;
            this.lblSzazalekElem10.Text = ImageToken.ChangeDatabase(112046);
            // 
            // tbElem6
            // 
            this.tbElem6.Location = new Point(169, 157);
            this.tbElem6.Name = ImageToken.ChangeDatabase(385106);
            this.tbElem6.Size = new Size(53, 20);
            this.tbElem6.TabIndex = 19;
            // 
            // tbElem10
            // 
            this.tbElem10.Location = new Point(169, 253);
            this.tbElem10.Name = ImageToken.ChangeDatabase(384886);
            this.tbElem10.Size = new Size(53, 20);
            this.tbElem10.TabIndex = 23;
            // 
            // lblSzazalekElem6
            // 
            this.lblSzazalekElem6.AutoSize = true;
            this.lblSzazalekElem6.Location = new Point(228, 160);
            this.lblSzazalekElem6.Name = ImageToken.ChangeDatabase(387452);
            this.lblSzazalekElem6.Size = new Size(15, 13);
            this.lblSzazalekElem6.TabIndex = 26;
            this.lblSzazalekElem6.Text = ImageToken.ChangeDatabase(112046);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(-1, 256);
            this.label10.Name = ImageToken.ChangeDatabase(387467);
            this.label10.Size = new Size(69, 13);
            this.label10.TabIndex = 37;
            this.label10.Text = ImageToken.ChangeDatabase(384917);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(-1, 184);
            this.label4.Name = ImageToken.ChangeDatabase(387500);
            this.label4.Size = new Size(63, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = ImageToken.ChangeDatabase(385081);
            // 
            // lblSzazalekElem9
            // 
            this.lblSzazalekElem9.AutoSize = true;
            this.lblSzazalekElem9.Location = new Point(228, 232);
            this.lblSzazalekElem9.Name = ImageToken.ChangeDatabase(383338);
            this.lblSzazalekElem9.Size = new Size(15, 13);
            this.lblSzazalekElem9.TabIndex = 35;
            this.lblSzazalekElem9.Text = ImageToken.ChangeDatabase(112046);
            // 
            // tbElem7
            // 
            this.tbElem7.Location = new Point(169, 181);
            this.tbElem7.Name = ImageToken.ChangeDatabase(385052);
            this.tbElem7.Size = new Size(53, 20);
            this.tbElem7.TabIndex = 20;
            // 
            // tbElem9
            // 
            this.tbElem9.Location = new Point(169, 229);
            this.tbElem9.Name = ImageToken.ChangeDatabase(384944);
            this.tbElem9.Size = new Size(53, 20);
            this.tbElem9.TabIndex = 22;
            // 
            // lblSzazalekElem7
            // 
            this.lblSzazalekElem7.AutoSize = true;
            this.lblSzazalekElem7.Location = new Point(228, 184);
            this.lblSzazalekElem7.Name = ImageToken.ChangeDatabase(318314);
            this.lblSzazalekElem7.Size = new Size(15, 13);
            this.lblSzazalekElem7.TabIndex = 29;
            this.lblSzazalekElem7.Text = ImageToken.ChangeDatabase(112046);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(-1, 232);
            this.label8.Name = ImageToken.ChangeDatabase(387531);
            this.label8.Size = new Size(63, 13);
            this.label8.TabIndex = 34;
            this.label8.Text = ImageToken.ChangeDatabase(384973);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(-1, 208);
            this.label6.Name = ImageToken.ChangeDatabase(387562);
            this.label6.Size = new Size(63, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = ImageToken.ChangeDatabase(385027);
            // 
            // lblSzazalekElem8
            // 
            this.lblSzazalekElem8.AutoSize = true;
            this.lblSzazalekElem8.Location = new Point(228, 208);
            this.lblSzazalekElem8.Name = ImageToken.ChangeDatabase(318262);
            this.lblSzazalekElem8.Size = new Size(15, 13);
            this.lblSzazalekElem8.TabIndex = 32;
            this.lblSzazalekElem8.Text = ImageToken.ChangeDatabase(112046);
            // 
            // tbElem8
            // 
            this.tbElem8.Location = new Point(169, 205);
            this.tbElem8.Name = ImageToken.ChangeDatabase(384998);
            this.tbElem8.Size = new Size(53, 20);
            this.tbElem8.TabIndex = 21;
            // 
            // lblSzabaly
            // 
            this.lblSzabaly.AutoSize = true;
            this.lblSzabaly.Location = new Point(-3, 16);
            this.lblSzabaly.Name = ImageToken.ChangeDatabase(296922);
            this.lblSzabaly.Size = new Size(44, 13);
            this.lblSzabaly.TabIndex = 6;
            this.lblSzabaly.Text = ImageToken.ChangeDatabase(387593);
            // 
            // btnKedvezmenyEltavolit
            // 
            this.btnKedvezmenyEltavolit.Location = new Point(5, 279);
            this.btnKedvezmenyEltavolit.Name = ImageToken.ChangeDatabase(387608);
            this.btnKedvezmenyEltavolit.Size = new Size(71, 23);
            this.btnKedvezmenyEltavolit.TabIndex = 25;
            this.btnKedvezmenyEltavolit.Text = ImageToken.ChangeDatabase(325147);
            this.btnKedvezmenyEltavolit.UseVisualStyleBackColor = true;
            this.btnKedvezmenyEltavolit.Click += new EventHandler(this.ProcessDirectory);
            // 
            // btnKedvezmenyRogzit
            // 
            this.btnKedvezmenyRogzit.Location = new Point(83, 279);
            this.btnKedvezmenyRogzit.Name = ImageToken.ChangeDatabase(328864);
            this.btnKedvezmenyRogzit.Size = new Size(75, 23);
            this.btnKedvezmenyRogzit.TabIndex = 24;
            this.btnKedvezmenyRogzit.Text = ImageToken.ChangeDatabase(386528);
            this.btnKedvezmenyRogzit.UseVisualStyleBackColor = true;
            this.btnKedvezmenyRogzit.Click += new EventHandler(this.CheckPage);
            // 
            // tbKedvCategoryk
            // 
            this.tbKedvCategoryk.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tbKedvCategoryk.FormattingEnabled = true;
            this.tbKedvCategoryk.Location = new Point(128, 11);
            this.tbKedvCategoryk.Name = ImageToken.ChangeDatabase(387643);
            this.tbKedvCategoryk.Size = new Size(115, 21);
            this.tbKedvCategoryk.TabIndex = 0;
            this.tbKedvCategoryk.SelectedIndexChanged += new EventHandler(this.BatchBuildMemory);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new Point(-1, 41);
            this.label47.Name = ImageToken.ChangeDatabase(387682);
            this.label47.Size = new Size(63, 13);
            this.label47.TabIndex = 7;
            this.label47.Text = ImageToken.ChangeDatabase(384861);
            // 
            // lblSzazalekElem5
            // 
            this.lblSzazalekElem5.AutoSize = true;
            this.lblSzazalekElem5.Location = new Point(228, 137);
            this.lblSzazalekElem5.Name = ImageToken.ChangeDatabase(343418);
            this.lblSzazalekElem5.Size = new Size(15, 13);
            this.lblSzazalekElem5.TabIndex = 20;
            this.lblSzazalekElem5.Text = ImageToken.ChangeDatabase(112046);
            // 
            // tbElem1
            // 
            this.tbElem1.Location = new Point(169, 38);
            this.tbElem1.Name = ImageToken.ChangeDatabase(384832);
            this.tbElem1.Size = new Size(53, 20);
            this.tbElem1.TabIndex = 6;
            // 
            // tbElem5
            // 
            this.tbElem5.Location = new Point(169, 134);
            this.tbElem5.Name = ImageToken.ChangeDatabase(384616);
            this.tbElem5.Size = new Size(53, 20);
            this.tbElem5.TabIndex = 18;
            // 
            // lblSzazalekElem1
            // 
            this.lblSzazalekElem1.AutoSize = true;
            this.lblSzazalekElem1.Location = new Point(228, 41);
            this.lblSzazalekElem1.Name = ImageToken.ChangeDatabase(299534);
            this.lblSzazalekElem1.Size = new Size(15, 13);
            this.lblSzazalekElem1.TabIndex = 8;
            this.lblSzazalekElem1.Text = ImageToken.ChangeDatabase(112046);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new Point(-1, 137);
            this.label59.Name = ImageToken.ChangeDatabase(387713);
            this.label59.Size = new Size(63, 13);
            this.label59.TabIndex = 19;
            this.label59.Text = ImageToken.ChangeDatabase(384645);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new Point(-1, 65);
            this.label53.Name = ImageToken.ChangeDatabase(387744);
            this.label53.Size = new Size(63, 13);
            this.label53.TabIndex = 10;
            this.label53.Text = ImageToken.ChangeDatabase(384807);
            // 
            // lblSzazalekElem4
            // 
            this.lblSzazalekElem4.AutoSize = true;
            this.lblSzazalekElem4.Location = new Point(228, 113);
            this.lblSzazalekElem4.Name = ImageToken.ChangeDatabase(277347);
            this.lblSzazalekElem4.Size = new Size(15, 13);
            this.lblSzazalekElem4.TabIndex = 17;
            this.lblSzazalekElem4.Text = ImageToken.ChangeDatabase(112046);
            // 
            // tbElem2
            // 
            this.tbElem2.Location = new Point(169, 62);
            this.tbElem2.Name = ImageToken.ChangeDatabase(384778);
            this.tbElem2.Size = new Size(53, 20);
            this.tbElem2.TabIndex = 9;
            // 
            // tbElem4
            // 
            this.tbElem4.Location = new Point(169, 110);
            this.tbElem4.Name = ImageToken.ChangeDatabase(384670);
            this.tbElem4.Size = new Size(53, 20);
            this.tbElem4.TabIndex = 15;
            // 
            // lblSzazalekElem2
            // 
            this.lblSzazalekElem2.AutoSize = true;
            this.lblSzazalekElem2.Location = new Point(228, 65);
            this.lblSzazalekElem2.Name = ImageToken.ChangeDatabase(299580);
            this.lblSzazalekElem2.Size = new Size(15, 13);
            this.lblSzazalekElem2.TabIndex = 11;
            this.lblSzazalekElem2.Text = ImageToken.ChangeDatabase(112046);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new Point(-1, 113);
            this.label57.Name = ImageToken.ChangeDatabase(387775);
            this.label57.Size = new Size(63, 13);
            this.label57.TabIndex = 16;
            this.label57.Text = ImageToken.ChangeDatabase(384699);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new Point(-1, 89);
            this.label55.Name = ImageToken.ChangeDatabase(387806);
            this.label55.Size = new Size(63, 13);
            this.label55.TabIndex = 13;
            this.label55.Text = ImageToken.ChangeDatabase(384753);
            // 
            // lblSzazalekElem3
            // 
            this.lblSzazalekElem3.AutoSize = true;
            this.lblSzazalekElem3.Location = new Point(228, 89);
            this.lblSzazalekElem3.Name = ImageToken.ChangeDatabase(299653);
            this.lblSzazalekElem3.Size = new Size(15, 13);
            this.lblSzazalekElem3.TabIndex = 14;
            this.lblSzazalekElem3.Text = ImageToken.ChangeDatabase(112046);
            // 
            // tbElem3
            // 
            this.tbElem3.Location = new Point(169, 86);
            this.tbElem3.Name = ImageToken.ChangeDatabase(384724);
            this.tbElem3.Size = new Size(53, 20);
            this.tbElem3.TabIndex = 12;
            // 
            // btnKategoriak
            // 
            this.btnKategoriak.Location = new Point(266, 14);
            this.btnKategoriak.Name = ImageToken.ChangeDatabase(299053);
            this.btnKategoriak.Size = new Size(63, 50);
            this.btnKategoriak.TabIndex = 26;
            this.btnKategoriak.Text = ImageToken.ChangeDatabase(387837);
            this.btnKategoriak.UseVisualStyleBackColor = true;
            this.btnKategoriak.Click += new EventHandler(this.SelectIcon);
            // 
            // tabSzett
            // 
            this.tabSzett.Controls.Add(this.gbSzett);
            this.tabSzett.Controls.Add(this.btnTorolKategoria);
            this.tabSzett.Location = new Point(4, 22);
            this.tabSzett.Name = ImageToken.ChangeDatabase(387860);
            this.tabSzett.Size = new Size(335, 349);
            this.tabSzett.TabIndex = 3;
            this.tabSzett.Text = ImageToken.ChangeDatabase(382922);
            this.tabSzett.UseVisualStyleBackColor = true;
            // 
            // gbSzett
            // 
            this.gbSzett.Controls.Add(this.btnRogzitKategoria);
            this.gbSzett.Controls.Add(this.tbCikkszam);
            this.gbSzett.Controls.Add(this.lblCikkszam);
            this.gbSzett.Controls.Add(this.btnTermekHozzaad);
            this.gbSzett.Controls.Add(this.lblSzettFix);
            this.gbSzett.Controls.Add(this.lblSzettSzazalek);
            this.gbSzett.Controls.Add(this.rbFixAr);
            this.gbSzett.Controls.Add(this.rbSzazalek);
            this.gbSzett.Controls.Add(this.tbSzazalek);
            this.gbSzett.Controls.Add(this.tbFixAr);
            this.gbSzett.Location = new Point(14, 14);
            this.gbSzett.Name = ImageToken.ChangeDatabase(387879);
            this.gbSzett.Size = new Size(230, 158);
            this.gbSzett.TabIndex = 20;
            this.gbSzett.TabStop = false;
            this.gbSzett.Text = ImageToken.ChangeDatabase(387898);
            // 
            // btnRogzitKategoria
            // 
            this.btnRogzitKategoria.Location = new Point(148, 129);
            this.btnRogzitKategoria.Name = ImageToken.ChangeDatabase(376794);
            this.btnRogzitKategoria.Size = new Size(75, 23);
            this.btnRogzitKategoria.TabIndex = 21;
            this.btnRogzitKategoria.Text = ImageToken.ChangeDatabase(324566);
            this.btnRogzitKategoria.UseVisualStyleBackColor = true;
            this.btnRogzitKategoria.Click += new EventHandler(this.ExtractForm);
            // 
            // tbCikkszam
            // 
            this.tbCikkszam.Location = new Point(102, 19);
            this.tbCikkszam.Name = ImageToken.ChangeDatabase(376848);
            this.tbCikkszam.Size = new Size(100, 20);
            this.tbCikkszam.TabIndex = 20;
            // 
            // lblCikkszam
            // 
            this.lblCikkszam.AutoSize = true;
            this.lblCikkszam.Location = new Point(5, 22);
            this.lblCikkszam.Name = ImageToken.ChangeDatabase(276736);
            this.lblCikkszam.Size = new Size(68, 13);
            this.lblCikkszam.TabIndex = 19;
            this.lblCikkszam.Text = ImageToken.ChangeDatabase(197929);
            // 
            // btnTermekHozzaad
            // 
            this.btnTermekHozzaad.Location = new Point(13, 95);
            this.btnTermekHozzaad.Name = ImageToken.ChangeDatabase(300523);
            this.btnTermekHozzaad.Size = new Size(189, 23);
            this.btnTermekHozzaad.TabIndex = 18;
            this.btnTermekHozzaad.Text = ImageToken.ChangeDatabase(387935);
            this.btnTermekHozzaad.UseVisualStyleBackColor = true;
            this.btnTermekHozzaad.Click += new EventHandler(this.PrintNetwork);
            // 
            // lblSzettFix
            // 
            this.lblSzettFix.AutoSize = true;
            this.lblSzettFix.Location = new Point(208, 72);
            this.lblSzettFix.Name = ImageToken.ChangeDatabase(277245);
            this.lblSzettFix.Size = new Size(16, 13);
            this.lblSzettFix.TabIndex = 16;
            this.lblSzettFix.Text = ImageToken.ChangeDatabase(321874);
            // 
            // lblSzettSzazalek
            // 
            this.lblSzettSzazalek.AutoSize = true;
            this.lblSzettSzazalek.Location = new Point(208, 49);
            this.lblSzettSzazalek.Name = ImageToken.ChangeDatabase(277145);
            this.lblSzettSzazalek.Size = new Size(15, 13);
            this.lblSzettSzazalek.TabIndex = 15;
            this.lblSzettSzazalek.Text = ImageToken.ChangeDatabase(112046);
            // 
            // rbFixAr
            // 
            this.rbFixAr.AutoSize = true;
            this.rbFixAr.Location = new Point(8, 70);
            this.rbFixAr.Name = ImageToken.ChangeDatabase(376885);
            this.rbFixAr.Size = new Size(97, 17);
            this.rbFixAr.TabIndex = 14;
            this.rbFixAr.Text = ImageToken.ChangeDatabase(376914);
            this.rbFixAr.UseVisualStyleBackColor = true;
            // 
            // rbSzazalek
            // 
            this.rbSzazalek.AutoSize = true;
            this.rbSzazalek.Checked = true;
            this.rbSzazalek.Location = new Point(8, 47);
            this.rbSzazalek.Name = ImageToken.ChangeDatabase(376949);
            this.rbSzazalek.Size = new Size(79, 17);
            this.rbSzazalek.TabIndex = 13;
            this.rbSzazalek.TabStop = true;
            this.rbSzazalek.Text = ImageToken.ChangeDatabase(276247);
            this.rbSzazalek.UseVisualStyleBackColor = true;
            // 
            // tbSzazalek
            // 
            this.tbSzazalek.Location = new Point(102, 46);
            this.tbSzazalek.Name = ImageToken.ChangeDatabase(376984);
            this.tbSzazalek.Size = new Size(100, 20);
            this.tbSzazalek.TabIndex = 12;
            this.tbSzazalek.TextChanged += new EventHandler(this.FreeVector);
            // 
            // tbFixAr
            // 
            this.tbFixAr.Location = new Point(102, 69);
            this.tbFixAr.Name = ImageToken.ChangeDatabase(377017);
            this.tbFixAr.Size = new Size(100, 20);
            this.tbFixAr.TabIndex = 11;
            this.tbFixAr.TextChanged += new EventHandler(this.NavigateMethod);
            // 
            // btnTorolKategoria
            // 
            this.btnTorolKategoria.Location = new Point(143, 178);
            this.btnTorolKategoria.Name = ImageToken.ChangeDatabase(377044);
            this.btnTorolKategoria.Size = new Size(101, 26);
            this.btnTorolKategoria.TabIndex = 19;
            this.btnTorolKategoria.Text = ImageToken.ChangeDatabase(387992);
            this.btnTorolKategoria.UseVisualStyleBackColor = true;
            this.btnTorolKategoria.Click += new EventHandler(this.SearchCondition);
            // 
            // tabBovites
            // 
            this.tabBovites.Controls.Add(this.lblSzazalekBovites);
            this.tabBovites.Controls.Add(this.textValue);
            this.tabBovites.Controls.Add(this.cBoviteskatalogus);
            this.tabBovites.Controls.Add(this.btnBovitesAlkalmaz);
            this.tabBovites.Controls.Add(this.btnBovitesHozzaad);
            this.tabBovites.Controls.Add(this.lblBovites);
            this.tabBovites.Location = new Point(4, 22);
            this.tabBovites.Name = ImageToken.ChangeDatabase(295201);
            this.tabBovites.Padding = new Padding(3);
            this.tabBovites.Size = new Size(335, 349);
            this.tabBovites.TabIndex = 4;
            this.tabBovites.Text = ImageToken.ChangeDatabase(275992);
            this.tabBovites.UseVisualStyleBackColor = true;
            // 
            // lblSzazalekBovites
            // 
            this.lblSzazalekBovites.AutoSize = true;
            this.lblSzazalekBovites.Location = new Point(68, 43);
            this.lblSzazalekBovites.Name = ImageToken.ChangeDatabase(276482);
            this.lblSzazalekBovites.Size = new Size(15, 13);
            this.lblSzazalekBovites.TabIndex = 5;
            this.lblSzazalekBovites.Text = ImageToken.ChangeDatabase(112046);
            // 
            // textValue
            // 
            this.textValue.Location = new Point(9, 40);
            this.textValue.Name = ImageToken.ChangeDatabase(388023);
            this.textValue.Size = new Size(53, 20);
            this.textValue.TabIndex = 4;
            this.textValue.Text = ImageToken.ChangeDatabase(78018);
            this.textValue.TextChanged += new EventHandler(this.PrintClient);
            // 
            // cBoviteskatalogus
            // 
            this.cBoviteskatalogus.FormattingEnabled = true;
            this.cBoviteskatalogus.Location = new Point(9, 76);
            this.cBoviteskatalogus.Name = ImageToken.ChangeDatabase(388074);
            this.cBoviteskatalogus.Size = new Size(155, 225);
            this.cBoviteskatalogus.TabIndex = 3;
            // 
            // btnBovitesAlkalmaz
            // 
            this.btnBovitesAlkalmaz.Location = new Point(170, 76);
            this.btnBovitesAlkalmaz.Name = ImageToken.ChangeDatabase(276522);
            this.btnBovitesAlkalmaz.Size = new Size(71, 23);
            this.btnBovitesAlkalmaz.TabIndex = 2;
            this.btnBovitesAlkalmaz.Text = ImageToken.ChangeDatabase(276539);
            this.btnBovitesAlkalmaz.UseVisualStyleBackColor = true;
            this.btnBovitesAlkalmaz.Click += new EventHandler(this.CheckVector);
            // 
            // btnBovitesHozzaad
            // 
            this.btnBovitesHozzaad.Location = new Point(89, 38);
            this.btnBovitesHozzaad.Name = ImageToken.ChangeDatabase(324708);
            this.btnBovitesHozzaad.Size = new Size(75, 23);
            this.btnBovitesHozzaad.TabIndex = 1;
            this.btnBovitesHozzaad.Text = ImageToken.ChangeDatabase(318687);
            this.btnBovitesHozzaad.UseVisualStyleBackColor = true;
            this.btnBovitesHozzaad.Click += new EventHandler(this.RebuildDevice);
            // 
            // lblBovites
            // 
            this.lblBovites.AutoSize = true;
            this.lblBovites.Location = new Point(6, 12);
            this.lblBovites.Name = ImageToken.ChangeDatabase(296909);
            this.lblBovites.Size = new Size(169, 13);
            this.lblBovites.TabIndex = 0;
            this.lblBovites.Text = ImageToken.ChangeDatabase(388123);
            // 
            // grid
            // 
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Location = new Point(343, 0);
            this.grid.Name = ImageToken.ChangeDatabase(388186);
            this.grid.Size = new Size(536, 375);
            this.grid.TabIndex = 7;
            // 
            // XmlFileEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(879, 375);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.tabWindow);
            this.Name = ImageToken.ChangeDatabase(388205);
            this.Text = ImageToken.ChangeDatabase(388250);
            this.tabWindow.ResumeLayout(false);
            this.tabCsoport.ResumeLayout(false);
            this.tabCsoport.PerformLayout();
            this.tabDarabszam.ResumeLayout(false);
            this.tabDarabszam.PerformLayout();
            this.tabKategoria.ResumeLayout(false);
            this.gbKategoria.ResumeLayout(false);
            this.gbKategoria.PerformLayout();
            this.tabSzett.ResumeLayout(false);
            this.gbSzett.ResumeLayout(false);
            this.gbSzett.PerformLayout();
            this.tabBovites.ResumeLayout(false);
            this.tabBovites.PerformLayout();
            ((ISupportInitialize)this.grid).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
