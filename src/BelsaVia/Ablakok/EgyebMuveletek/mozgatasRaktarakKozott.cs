/*
 * Builds a list of products and quantities to move out of one warehouse and into another, then
 * saves that list as one transfer, reloads it and prints it. Products come from two places: rows
 * marked in the search grid, or rows of a tab-separated file. Both paths read the quantity from
 * txbMennyiseg and check it against the source warehouse's stock. Entries are kept in the
 * atmozgatandok dictionary and shown in dgwAtmozgatandok, and both must be changed together.
 * Products can only be added after a real source and target warehouse are chosen. Saving turns the
 * dictionary into a RaktarkoziMozgatas and sends it to Adattar, then clears both lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;
using BelsaVia.Controls;
using BelsaVia.Ablakok.AdatbazisMuveletek;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    /// <summary>
    /// Screen for collecting products and quantities and recording them as one transfer between two
    /// warehouses. The two consignment flags only restrict which warehouses are offered and change
    /// the title.
    /// </summary>
    internal class mozgatasRaktarakKozott : Form
    {
        /// <summary>
        /// Maps each product to the total quantity to move. The grid holds one row per key, matched
        /// to it only by Cikkszam.
        /// </summary>
        private readonly Dictionary<Termek, double> atmozgatandok;
        /// <summary>
        /// Filled once in the constructor. The two combo boxes are filtered copies of it.
        /// </summary>
        private readonly List<Raktar> raktarak;
        /// <summary>
        /// The search front end placed inside panelTetelek. Its DGW is the grid whose marked or
        /// selected rows get added.
        /// </summary>
        private readonly TermekSzuroFront termekSzuroFront;
        /// <summary>
        /// Read only in the constructor, so changing it later does not refilter the combo boxes or
        /// change the title.
        /// </summary>
        public bool _bizomanyiKihelyezes = false;
        public bool _bizomanyiVisszavetel = false;
        #region Komponensek
        private IContainer components;
        private Label label12;
        private TextBox txbMennyiseg;
        private Label label11;
        private Button btnKijeloltKivalasztasa;
        private Button btnAtmozgat;
        private DataGridView dgwAtmozgatandok;
        private ComboBox cbxHonnan;
        private ComboBox cbxHova;
        private Label label2;
        private Label label1;
        private Label label5;
        private Button btnDicTorol;
        private Button button1;
        private Panel panel1;
        private GroupBox gpNyomtatas;
        private RadioButton rbNy2;
        private RadioButton rbNy1;
        private RadioButton rbNy0;
        private Panel panel4;
        private Panel panel2;
        private Panel panelTetelek;
        private TermekekKereseseGp termekekKereseseGp1;
        private DataGridViewTextBoxColumn Termek;
        private DataGridViewTextBoxColumn Megnevezes;
        private DataGridViewTextBoxColumn Column2;
        private CheckBox _cbxBlokknyomtato;
        private CheckBox _ellenorizendo;
        private Button _btnFilebol;
        private Button _btnMinta;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3; 
        #endregion        
        /// <summary>
        /// A plain transfer between any warehouses, with neither consignment filter.
        /// </summary>
        public mozgatasRaktarakKozott() : this(false, false) { }

        public mozgatasRaktarakKozott(bool BizoKihelyezes, bool BizoVissza)
        {
            // Must run first, because the combo boxes, panels and search control used below are
            // created here.
            InitializeComponent();
            atmozgatandok = new Dictionary<Termek, double>();
            _bizomanyiKihelyezes = BizoKihelyezes;
            _bizomanyiVisszavetel = BizoVissza;
            if (_bizomanyiKihelyezes)
            {
                Text = "Bizományi kihelyezés raktárba";
            }
            // If both flags are true, this later assignment wins and the take-back title is shown.
            if (_bizomanyiVisszavetel)
            {
                Text = "Bizományi visszavétel raktárból";
            }
            try
            {
                raktarak = Adattar.GetRaktarak(false);
                cbxHonnan.Items.Clear();
                cbxHova.Items.Clear();
                foreach (var x in raktarak)
                {
                    // In consignment take-back the source list holds only consignment warehouses.
                    // Sources are also limited to those the user has rights to.
                    if (_bizomanyiVisszavetel == false || x.Bizomanyis)
                    {                        
                        // The rights check applies only to sources. Targets are offered whether or
                        // not the user has rights to them.
                        if (JogosultsagKezelo.HasRight(MainWindow.CurrentApp.User, x))
                            cbxHonnan.Items.Add(x);
                    }
                    // In consignment placement the target list holds only consignment warehouses.
                    if (_bizomanyiKihelyezes == false || x.Bizomanyis)
                        cbxHova.Items.Add(x);
                }
                if (raktarak.Count > 0)
                {
                    if (cbxHonnan.Items.Count > 0)
                        cbxHonnan.SelectedIndex = 0;
                    if (cbxHova.Items.Count > 0)
                        cbxHova.SelectedIndex = 0;
                }
                // Placeholder with Azonosito 0 is added last and selected in both boxes. The add
                // handler rejects id 0, so the user must choose real warehouses.
                var valassz = new Raktar(0, "Válasszon raktárat!");
                // The same placeholder object goes into both boxes, so if neither box is changed
                // they hold one reference, and the transfer button's inequality check refuses
                // them.
                cbxHonnan.Items.Add(valassz);
                cbxHova.Items.Add(valassz);
                cbxHonnan.SelectedIndex = cbxHonnan.Items.Count - 1;
                cbxHova.SelectedIndex = cbxHova.Items.Count - 1;

                // Subscribed after the initial selection, so setting up the boxes does not raise
                // it.
                cbxHonnan.SelectedIndexChanged += CbxHonnanSelectedIndexChanged;
                // The constructor's flag arguments are passed by position. The filter's grid is
                // then docked to fill panelTetelek, so the point and size given here do not set
                // its final layout.
                termekSzuroFront = new TermekSzuroFront(panelTetelek, new Point(326, 369), new Size(592, 240), true,
                                                        false, null, MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekekAutomatikusBetoltodese, true, false, false, termekekKereseseGp1);
                termekekKereseseGp1.setSzolgaltatassalHideAndUnchecked();
                
                // Raised when a search finds exactly one product, which lets a scanned code go
                // straight onto the list.
                termekSzuroFront.onSingleItemFoundEvent += termekSzuroFront_onSingleItemFound;
                termekSzuroFront.DGW.Dock = DockStyle.Fill;
                // Overrides the designer's checked default with the user's invoice print setting.
                _cbxBlokknyomtato.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtatasa ==
                                            NyomtatasTipus.BlokkNyomtatas;
            }
            catch (ArtException ex)
            {
                // A load failure only shows a message. The form still opens, and the button colour
                // below is still set.
                MainWindow.HibaUzenet("Hiba az adatok betöltése közben:\n"+ex.Message);
            }
            btnAtmozgat.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
        }

        /// <summary>
        /// With the barcode reader setting, a single match is added at once with quantity 1.
        /// Otherwise the quantity box gets focus for manual entry.
        /// </summary>
        private void termekSzuroFront_onSingleItemFound()
        {
            // Empties the search text so the next scan or search starts from a blank box.
            termekekKereseseGp1.txbSzabadSzavasKereso.Text = ""; 
            if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.VonalkodLeolvaso)
            {
                txbMennyiseg.Text = "1";
                // Runs the add handler, which takes the single selected row when no row is marked.
                btnKijeloltKivalasztasa.PerformClick();
            }
            else
            {
                txbMennyiseg.Focus(); 
            }
        }

        private void txbMennyiseg_TextChanged(object sender, EventArgs e)
        {
            txbMennyiseg.Text = MainWindow.JustDoublePositive(txbMennyiseg.Text);
        }

        private void CbxHonnanSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Grid rows store only the article number, so the Termek key is found by scanning. Returns
        /// null when it is not listed.
        /// </summary>
        private Termek getTermekFromDics(string cikkszam)
        {
            // A linear scan that returns the first key whose Cikkszam matches. Cost grows with the
            // number of listed products.
            foreach (var pair in atmozgatandok)
            {
                if (pair.Key.Cikkszam == cikkszam)
                {
                    return pair.Key;
                }
            }
            return null;
        }

        private Raktar getSelectedRaktar(ComboBox cbx)
        {
            // Returns the placeholder Raktar like any other item, and returns null when nothing is
            // selected.
            return (Raktar)cbx.SelectedItem;
        }

        private void btnKijeloltKivalasztasa_Click(object sender, EventArgs e)
        {
            // Refuses the id 0 placeholder in either box before anything is added. Both casts
            // assume every item is a Raktar.
            if (((Raktar) cbxHonnan.SelectedItem).Azonosito == 0 || ((Raktar) cbxHova.SelectedItem).Azonosito == 0)
            {
                MainWindow.HibaUzenet("Mozgatás előtt válasszon raktárakat!");
                return;
            }
            // Row indexes of the rows marked in the search grid, which is a separate thing from
            // the grid's selected rows.
            List<int> kijelolt = termekSzuroFront.DGW.KijeloltSorok;
            // With no marked rows but exactly one selected row, that row is marked so the loop
            // uses it. With several selected and none marked, nothing is added.
            if (kijelolt.Count < 1 && termekSzuroFront.DGW.SelectedRows.Count <= 0)
            {
                MainWindow.HibaUzenet("Jelöljön ki legalább 1 terméket!");
                return;
            }
            else if (kijelolt.Count < 1 && termekSzuroFront.DGW.SelectedRows.Count == 1)
            {
                termekSzuroFront.DGW.Egyetkijelol(termekSzuroFront.DGW.SelectedRows[0]);
                kijelolt = termekSzuroFront.DGW.KijeloltSorok;
            }
            try
            {
                if (kijelolt.Count > 0)
                {
                    foreach (var sorIndex in kijelolt)
                    {
                        // Each marked row is bound to a Termek object, and that object is the
                        // dictionary key.
                        Termek actTermek = (Termek)termekSzuroFront.DGW.Rows[sorIndex].DataBoundItem;
                        double actMennyiseg;
                        // Whether an existing entry is reused depends on how Termek compares as a
                        // dictionary key.
                        bool vanMarIlyenTermek = atmozgatandok.TryGetValue(actTermek, out actMennyiseg);
                        if (!vanMarIlyenTermek)
                        {
                            actMennyiseg = 0;
                        }
                        // The check is on the new running total, not the entered amount. Example:
                        // stock 5, already listed 3, entered 4 gives 7, which is capped to 5 with
                        // a message. At zero stock the method returns, so later marked rows are
                        // skipped and the marks stay.
                        double jelenlegKeszlet = actTermek.GetKeszlet(getSelectedRaktar(cbxHonnan));
                        double hozzajon = Convert.ToDouble(txbMennyiseg.Text);
                        double uj = hozzajon + actMennyiseg;
                        if (uj > jelenlegKeszlet)
                        {
                            MainWindow.HibaUzenet("Ekkora mennyiséget nem lehet átmozgatni, mert nincs készleten! Készlet: " + jelenlegKeszlet.ToString());
                            uj = jelenlegKeszlet;
                            if (uj == 0)
                            {
                                return;
                            }
                        }
                        // Replaces the total, so the grid gets the full amount with
                        // teljesMennyiseg true.
                        atmozgatandok.Remove(actTermek);
                        atmozgatandok.Add(actTermek, uj);
                        if (!vanMarIlyenTermek)
                        {
                            // The quantity is stored as a boxed double. setAtmozgatandokDGWDouble
                            // depends on this when it casts the cell back to double.
                            object[] row = { actTermek.Cikkszam, actTermek.Megnevezes, atmozgatandok[actTermek] };
                            dgwAtmozgatandok.Rows.Add(row);
                        }
                        else
                        {
                            setAtmozgatandokDGWDouble(actTermek, uj, true);
                        }
                    }
                }
                // Reached only when the loop finishes. An early return on zero stock skips
                // clearing the marks, resetting the quantity and scrolling.
                termekSzuroFront.DGW.KijelolesekMegszuntetese();
                txbMennyiseg.Enabled = true;
                // The next addition starts from quantity 1 unless the user changes it.
                txbMennyiseg.Text = "1";
                // Scrolls so the most recently added row is visible.
                dgwAtmozgatandok.FirstDisplayedScrollingRowIndex = dgwAtmozgatandok.RowCount - 1;
            }
            catch (Exception ex)
            {

                MainWindow.HibaUzenet("A termékek nem mozgathatók át:\n" + ex.Message);
            }
            finally
            {
                // Focus goes back to the search box whether the addition worked or not, ready for
                // the next scan.
                termekSzuroFront.setFocus();
            }
            
        }
        /// <summary>
        /// Used by the file import. Unlike the button handler, it rejects a quantity over stock
        /// outright instead of capping it. Returns the quantity listed before the call, or 0 for a
        /// new product.
        /// </summary>
        private double egyDarabotAtmozgat(Termek actTermek)
        {
            double talaltErtek;
            // When the product is not listed, talaltErtek gets the default 0, and that is the
            // value returned at the end.
            bool talaltetthasonlo = atmozgatandok.TryGetValue(actTermek, out talaltErtek);
            if (!talaltetthasonlo)
            {
                //Mivel még nincsen ilyen termék
                if (actTermek.GetKeszlet(getSelectedRaktar(cbxHonnan)) >= Convert.ToDouble(txbMennyiseg.Text))
                {
                    atmozgatandok.Add(actTermek, Convert.ToDouble(txbMennyiseg.Text));
                    object[] row = { actTermek.Cikkszam, actTermek.Megnevezes, atmozgatandok[actTermek] };
                    dgwAtmozgatandok.Rows.Add(row);
                }
                else
                {
                    MainWindow.HibaUzenet("Maximálisan átmozgatható mennyiség(" + actTermek.Cikkszam + "): " + actTermek.GetKeszlet(getSelectedRaktar(cbxHonnan)));
                }
            }
            else
            {
                double beirtErtek = Convert.ToDouble(txbMennyiseg.Text);
                // Example with stock 5 and 3 already listed: entering 2 gives 5, which is accepted
                // and the total becomes 5. Entering 3 gives 6, which is refused and the total
                // stays 3.
                if (beirtErtek + atmozgatandok[actTermek] <= actTermek.GetKeszlet(getSelectedRaktar(cbxHonnan)))
                {                    
                    atmozgatandok[actTermek] += beirtErtek;
                    // Only the increment is passed; false makes the grid add it to the cell.
                    setAtmozgatandokDGWDouble(actTermek, beirtErtek, false);
                }
                else
                {
                    MainWindow.HibaUzenet(
                        actTermek.Cikkszam + " ebből a termékből " + beirtErtek + 
                        " átmozgatása nem lehetséges, mert nincs már ennyi belőle raktáron!");
                }
            }
            // The file import ignores this value. A refusal only shows a message, and the import
            // moves on to the next row.
            return talaltErtek;
        }

        /// <summary>
        /// teljesMennyiseg true writes mennyiseg as the new cell value, false adds it. Example:
        /// cell 3 with mennyiseg 2 gives 5 or 2. Column 0 holds the article number, column 2 a
        /// boxed double.
        /// </summary>
        private void setAtmozgatandokDGWDouble(Termek termek, double mennyiseg, bool teljesMennyiseg)
        {
            for (int i = 0; i < dgwAtmozgatandok.Rows.Count; i++)
            {
                // Checks every row, not just the first match, so each row with this article number
                // gets updated.
                if (dgwAtmozgatandok.Rows[i].Cells[0].Value.ToString() == termek.Cikkszam)
                {
                    double value;
                    if (!teljesMennyiseg)
                    {
                        // An unboxing cast. It works only because both add paths put a double into
                        // this cell.
                        value = (double)dgwAtmozgatandok.Rows[i].Cells[2].Value;
                        value += mennyiseg;
                    }
                    else
                    {
                        value = mennyiseg;
                    }
                    dgwAtmozgatandok.Rows[i].Cells[2].Value = value;
                }
            }
        }

        private void btnDicTorol_Click(object sender, EventArgs e)
        {
            // A result of -1 means no row is selected, and then nothing is removed.
            int i = MainWindow.GetSelectedRowId(dgwAtmozgatandok);
            if (i != -1)
            {
                string cikkszam = dgwAtmozgatandok.Rows[i].Cells[0].Value.ToString();

                // If no dictionary key has this article number, the grid row is left in place.
                Termek talaltTermek = getTermekFromDics(cikkszam);
                if (talaltTermek != null)
                {
                    // Dictionary entry and grid row are removed together to keep the two lists in
                    // step.
                    atmozgatandok.Remove(talaltTermek);
                    dgwAtmozgatandok.Rows.RemoveAt(i);
                }
            }
        }
        private void btnAtmozgat_Click(object sender, EventArgs e)
        {
            // Either value can be the placeholder. A placeholder in only one box passes the
            // inequality check here.
            Raktar honnan = getSelectedRaktar(cbxHonnan);
            Raktar hova = getSelectedRaktar(cbxHova);
            // Compares by reference, so the same warehouse object in both boxes is refused.
            if (honnan != hova)
            {
                try
                {
                    if (honnan == null || hova == null)
                    {
                        MainWindow.HibaUzenet("Nincsenek raktárak felvéve!");
                    }

                    if (atmozgatandok == null || atmozgatandok.Count < 1)
                    {
                        // Thrown to reach the outer catch and show as a failed transfer.
                        throw new Exception("Nincs tétel kiválasztva!");
                    }

                    // Stamped with the current user and the local time at the moment of saving.
                    RaktarkoziMozgatas uj = new RaktarkoziMozgatas(MainWindow.CurrentApp.User, honnan, hova, DateTime.Now);
                    foreach (var pair in atmozgatandok)
                    {
                        // One item per dictionary entry, with an empty string as the third
                        // argument. The Ellenőrizni kell checkbox applies the same flag to every
                        // item.
                        uj.addTetel(new RaktarkoziMozgatasTetel(pair.Key, pair.Value, "") { Ellenorizendo = _ellenorizendo.Checked });
                    }
                    // The two boolean arguments are passed as given. The returned number is the
                    // only thing kept from this call.
                    int mozgatasAzon = Adattar.mozgatRaktarakKozott(uj, true, true);
                    // The returned number is used to reload the saved transfer, and the reloaded
                    // record is what gets printed.
                    uj = Adattar.GetMozgatasRaktarakKozott(mozgatasAzon);

                    // The designer checks rbNy2 by default, so unless the user changes it two
                    // copies are printed.
                    int peldanyszam = 0;

                    if (rbNy0.Checked)
                        peldanyszam = 0;
                    else if (rbNy1.Checked)
                        peldanyszam = 1;
                    else if (rbNy2.Checked)
                        peldanyszam = 2;


                    // Prints 0, 1 or 2 copies. Each copy's failure is caught, since the transfer
                    // is already saved and the list must still be cleared.
                    for (int i = 0; i < peldanyszam; i++)
                    {
                        try
                        {
                            // The checkbox is read again for every copy, and its value picks
                            // receipt printing or A4.
                            MozgatasRaktarakKozottNyomtatasa.atmozgatastNyomtat(uj, _cbxBlokknyomtato.Checked
                                ? NyomtatasTipus.BlokkNyomtatas
                                : NyomtatasTipus.A4);
                        }
                        catch (Exception ex)
                        {
                            MainWindow.HibaUzenet(
                                "A nyomtatás nem sikerült, a termékek átmozgatásra kerültek!\n" +
                                ex.Message);
                        }

                    }

                    // Cleared only after a successful save. If saving throws, the list stays for
                    // another attempt.
                    atmozgatandok.Clear();
                    // Removing the grid rows together with the dictionary entries keeps the two in
                    // step for the next transfer.
                    dgwAtmozgatandok.Rows.Clear();
                    // Refreshes the search grid after the save. The argument is passed as given.
                    termekSzuroFront.updateDgw(false);
                    MainWindow.Sikerult("Az átmozgatás megtörtént!");
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("A tételek átmozgatása nem sikerült\n" + ex.Message);
                }
            }
            else
            {
                MainWindow.HibaUzenet("Válasszon különböző raktárakat!");
            }
        }

        /// <summary>
        /// Toggles: clears all marks if any exist, otherwise marks every row.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // With even one row marked, the button clears all marks. It marks every row only when
            // none are marked.
            if (termekSzuroFront.DGW.KijeloltSorok.Count > 0)
            {
                termekSzuroFront.DGW.KijelolesekMegszuntetese();
            }
            else
            {
                termekSzuroFront.DGW.MindetKijeloli();
            }
        }

        private void txbMennyiseg_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the quantity box adds the marked rows.
            if (e.KeyCode == Keys.Return)
                btnKijeloltKivalasztasa.PerformClick();
        }

        private void _btnFilebol_Click(object sender, EventArgs e)
        {
            try
            {
                // A null file name ends the import quietly, with no message.
                var filenev = ImportExport.GetOpenFileName(false);
                if (filenev == null)
                {
                    return;
                }
                // SortOlvas returns one row as a string array, and returns null after the last
                // row, which ends the loop.
                TabSepInput input = new TabSepInput(filenev);
                // The first row is read and dropped, so data starts on the second row. Column 0 is
                // the article number, column 1 the quantity.
                string[] temp = input.SortOlvas();
                while ((temp = input.SortOlvas()) != null)
                {
                    // Any failure in a row becomes an ArtException naming that article and stops
                    // the import. Rows already added stay in the list.
                    try
                    {
                        // The quantity goes through the text box because egyDarabotAtmozgat reads
                        // it from there. The box keeps the last imported value afterwards.
                        txbMennyiseg.Text = Convert.ToDouble(temp[1]).ToString();
                        // The product is looked up by the article number in column 0 and goes
                        // through the same stock check as a single addition.
                        Termek termek = Adattar.GetTermekByCikkszam(temp[0]);
                        egyDarabotAtmozgat(termek);
                    }
                    catch
                    {
                        // This bare catch wraps every failure, including a row with fewer than two
                        // columns, into one message that names the article in column 0.
                        throw new ArtException("Az alábbi termék darabszámának megadása helytelen: " + temp[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports either the wrapped row error or a failure to open or read the file.
                // Earlier rows stay on the list.
                MainWindow.HibaUzenet("A feltöltés nem sikerült!\n" + ex.Message);
            }
        }

        private void _btnMinta_Click(object sender, EventArgs e)
        {
            // Offers the sample file that matches this screen's import format.
            ImportExport.ProposeMintaFajl(ImportTipus.MozgatasRaktarakKozott);
        }

        #region Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form dispose also releases the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label12 = new System.Windows.Forms.Label();
            this.txbMennyiseg = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnKijeloltKivalasztasa = new System.Windows.Forms.Button();
            this.btnAtmozgat = new System.Windows.Forms.Button();
            this.dgwAtmozgatandok = new System.Windows.Forms.DataGridView();
            this.Termek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Megnevezes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbxHonnan = new System.Windows.Forms.ComboBox();
            this.cbxHova = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnDicTorol = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.termekekKereseseGp1 = new BelsaVia.Controls.TermekekKereseseGp();
            this.gpNyomtatas = new System.Windows.Forms.GroupBox();
            this._cbxBlokknyomtato = new System.Windows.Forms.CheckBox();
            this.rbNy2 = new System.Windows.Forms.RadioButton();
            this.rbNy1 = new System.Windows.Forms.RadioButton();
            this.rbNy0 = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this._btnFilebol = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this._ellenorizendo = new System.Windows.Forms.CheckBox();
            this.panelTetelek = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._btnMinta = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgwAtmozgatandok)).BeginInit();
            this.panel1.SuspendLayout();
            this.gpNyomtatas.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(498, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 13);
            this.label12.TabIndex = 116;
            this.label12.Text = "Mennyiség";
            // 
            // txbMennyiseg
            // 
            this.txbMennyiseg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbMennyiseg.Location = new System.Drawing.Point(556, 5);
            this.txbMennyiseg.Name = "txbMennyiseg";
            this.txbMennyiseg.Size = new System.Drawing.Size(57, 29);
            this.txbMennyiseg.TabIndex = 115;
            this.txbMennyiseg.Text = "1";
            this.txbMennyiseg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMennyiseg.TextChanged += new System.EventHandler(this.txbMennyiseg_TextChanged);
            this.txbMennyiseg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbMennyiseg_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(614, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 13);
            this.label11.TabIndex = 114;
            this.label11.Text = "db";
            // 
            // btnKijeloltKivalasztasa
            // 
            this.btnKijeloltKivalasztasa.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnKijeloltKivalasztasa.Location = new System.Drawing.Point(639, 3);
            this.btnKijeloltKivalasztasa.Name = "btnKijeloltKivalasztasa";
            this.btnKijeloltKivalasztasa.Size = new System.Drawing.Size(146, 34);
            this.btnKijeloltKivalasztasa.TabIndex = 108;
            this.btnKijeloltKivalasztasa.Text = "Kijelölt sorokat listára helyez";
            this.btnKijeloltKivalasztasa.UseVisualStyleBackColor = false;
            this.btnKijeloltKivalasztasa.Click += new System.EventHandler(this.btnKijeloltKivalasztasa_Click);
            // 
            // btnAtmozgat
            // 
            this.btnAtmozgat.BackColor = System.Drawing.Color.Gold;
            this.btnAtmozgat.Location = new System.Drawing.Point(888, 162);
            this.btnAtmozgat.Name = "btnAtmozgat";
            this.btnAtmozgat.Size = new System.Drawing.Size(130, 46);
            this.btnAtmozgat.TabIndex = 105;
            this.btnAtmozgat.Text = "Listában szereplő tételek átmozgatása";
            this.btnAtmozgat.UseVisualStyleBackColor = false;
            this.btnAtmozgat.Click += new System.EventHandler(this.btnAtmozgat_Click);
            // 
            // dgwAtmozgatandok
            // 
            this.dgwAtmozgatandok.AllowUserToAddRows = false;
            this.dgwAtmozgatandok.AllowUserToDeleteRows = false;
            this.dgwAtmozgatandok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwAtmozgatandok.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Termek,
            this.Megnevezes,
            this.Column2});
            this.dgwAtmozgatandok.Location = new System.Drawing.Point(12, 6);
            this.dgwAtmozgatandok.Name = "dgwAtmozgatandok";
            this.dgwAtmozgatandok.ReadOnly = true;
            this.dgwAtmozgatandok.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwAtmozgatandok.Size = new System.Drawing.Size(720, 202);
            this.dgwAtmozgatandok.TabIndex = 104;
            // 
            // Termek
            // 
            this.Termek.HeaderText = "Cikkszám";
            this.Termek.Name = "Termek";
            this.Termek.ReadOnly = true;
            this.Termek.Width = 150;
            // 
            // Megnevezes
            // 
            this.Megnevezes.HeaderText = "Megnevezés";
            this.Megnevezes.Name = "Megnevezes";
            this.Megnevezes.ReadOnly = true;
            this.Megnevezes.Width = 400;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Darab";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // cbxHonnan
            // 
            this.cbxHonnan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHonnan.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxHonnan.FormattingEnabled = true;
            this.cbxHonnan.Location = new System.Drawing.Point(158, 4);
            this.cbxHonnan.Name = "cbxHonnan";
            this.cbxHonnan.Size = new System.Drawing.Size(130, 32);
            this.cbxHonnan.TabIndex = 103;
            // 
            // cbxHova
            // 
            this.cbxHova.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHova.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxHova.FormattingEnabled = true;
            this.cbxHova.Location = new System.Drawing.Point(349, 4);
            this.cbxHova.Name = "cbxHova";
            this.cbxHova.Size = new System.Drawing.Size(130, 32);
            this.cbxHova.TabIndex = 102;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(113, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 101;
            this.label2.Text = "Honnan";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-54, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 100;
            this.label1.Text = "Hova";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(316, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 120;
            this.label5.Text = "Hova";
            // 
            // btnDicTorol
            // 
            this.btnDicTorol.BackColor = System.Drawing.Color.LightSalmon;
            this.btnDicTorol.Location = new System.Drawing.Point(738, 162);
            this.btnDicTorol.Name = "btnDicTorol";
            this.btnDicTorol.Size = new System.Drawing.Size(91, 46);
            this.btnDicTorol.TabIndex = 121;
            this.btnDicTorol.Text = "Kijelölt törlése";
            this.btnDicTorol.UseVisualStyleBackColor = false;
            this.btnDicTorol.Click += new System.EventHandler(this.btnDicTorol_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(87, 34);
            this.button1.TabIndex = 123;
            this.button1.Text = "Összes BE/KI";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.termekekKereseseGp1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1184, 116);
            this.panel1.TabIndex = 126;
            // 
            // termekekKereseseGp1
            // 
            this.termekekKereseseGp1.Location = new System.Drawing.Point(3, 3);
            this.termekekKereseseGp1.Name = "termekekKereseseGp1";
            this.termekekKereseseGp1.Size = new System.Drawing.Size(933, 116);
            this.termekekKereseseGp1.TabIndex = 0;
            // 
            // gpNyomtatas
            // 
            this.gpNyomtatas.Controls.Add(this._cbxBlokknyomtato);
            this.gpNyomtatas.Controls.Add(this.rbNy2);
            this.gpNyomtatas.Controls.Add(this.rbNy1);
            this.gpNyomtatas.Controls.Add(this.rbNy0);
            this.gpNyomtatas.Location = new System.Drawing.Point(888, 99);
            this.gpNyomtatas.Name = "gpNyomtatas";
            this.gpNyomtatas.Size = new System.Drawing.Size(130, 57);
            this.gpNyomtatas.TabIndex = 123;
            this.gpNyomtatas.TabStop = false;
            this.gpNyomtatas.Text = "Nyomtatás";
            // 
            // _cbxBlokknyomtato
            // 
            this._cbxBlokknyomtato.AutoSize = true;
            this._cbxBlokknyomtato.Checked = true;
            this._cbxBlokknyomtato.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbxBlokknyomtato.Location = new System.Drawing.Point(11, 35);
            this._cbxBlokknyomtato.Name = "_cbxBlokknyomtato";
            this._cbxBlokknyomtato.Size = new System.Drawing.Size(96, 17);
            this._cbxBlokknyomtato.TabIndex = 3;
            this._cbxBlokknyomtato.Text = "Blokknyomtató";
            this._cbxBlokknyomtato.UseVisualStyleBackColor = true;
            // 
            // rbNy2
            // 
            this.rbNy2.AutoSize = true;
            this.rbNy2.Checked = true;
            this.rbNy2.Location = new System.Drawing.Point(41, 12);
            this.rbNy2.Name = "rbNy2";
            this.rbNy2.Size = new System.Drawing.Size(31, 17);
            this.rbNy2.TabIndex = 2;
            this.rbNy2.TabStop = true;
            this.rbNy2.Text = "2";
            this.rbNy2.UseVisualStyleBackColor = true;
            // 
            // rbNy1
            // 
            this.rbNy1.AutoSize = true;
            this.rbNy1.Location = new System.Drawing.Point(11, 12);
            this.rbNy1.Name = "rbNy1";
            this.rbNy1.Size = new System.Drawing.Size(31, 17);
            this.rbNy1.TabIndex = 1;
            this.rbNy1.Text = "1";
            this.rbNy1.UseVisualStyleBackColor = true;
            // 
            // rbNy0
            // 
            this.rbNy0.AutoSize = true;
            this.rbNy0.Location = new System.Drawing.Point(72, 12);
            this.rbNy0.Name = "rbNy0";
            this.rbNy0.Size = new System.Drawing.Size(52, 17);
            this.rbNy0.TabIndex = 0;
            this.rbNy0.Text = "Nincs";
            this.rbNy0.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this._btnMinta);
            this.panel4.Controls.Add(this._btnFilebol);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.btnKijeloltKivalasztasa);
            this.panel4.Controls.Add(this.cbxHonnan);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.txbMennyiseg);
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.cbxHova);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 321);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1184, 41);
            this.panel4.TabIndex = 125;
            // 
            // _btnFilebol
            // 
            this._btnFilebol.Location = new System.Drawing.Point(970, 4);
            this._btnFilebol.Name = "_btnFilebol";
            this._btnFilebol.Size = new System.Drawing.Size(90, 33);
            this._btnFilebol.TabIndex = 124;
            this._btnFilebol.Text = "Feltöltés fájlból";
            this._btnFilebol.UseVisualStyleBackColor = true;
            this._btnFilebol.Click += new System.EventHandler(this._btnFilebol_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._ellenorizendo);
            this.panel2.Controls.Add(this.dgwAtmozgatandok);
            this.panel2.Controls.Add(this.btnDicTorol);
            this.panel2.Controls.Add(this.btnAtmozgat);
            this.panel2.Controls.Add(this.gpNyomtatas);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 362);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1184, 220);
            this.panel2.TabIndex = 124;
            // 
            // _ellenorizendo
            // 
            this._ellenorizendo.AutoSize = true;
            this._ellenorizendo.Location = new System.Drawing.Point(738, 134);
            this._ellenorizendo.Name = "_ellenorizendo";
            this._ellenorizendo.Size = new System.Drawing.Size(92, 17);
            this._ellenorizendo.TabIndex = 124;
            this._ellenorizendo.Text = "Ellenőrizni kell";
            this._ellenorizendo.UseVisualStyleBackColor = true;
            // 
            // panelTetelek
            // 
            this.panelTetelek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTetelek.Location = new System.Drawing.Point(0, 116);
            this.panelTetelek.Name = "panelTetelek";
            this.panelTetelek.Size = new System.Drawing.Size(1184, 205);
            this.panelTetelek.TabIndex = 129;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Cikkszám";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Megnevezés";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 400;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Darab";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // _btnMinta
            // 
            this._btnMinta.Location = new System.Drawing.Point(1061, 4);
            this._btnMinta.Name = "_btnMinta";
            this._btnMinta.Size = new System.Drawing.Size(90, 33);
            this._btnMinta.TabIndex = 124;
            this._btnMinta.Text = "Mintafájl";
            this._btnMinta.UseVisualStyleBackColor = true;
            this._btnMinta.Click += new System.EventHandler(this._btnMinta_Click);
            // 
            // mozgatasRaktarakKozott
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 582);
            this.Controls.Add(this.panelTetelek);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Name = "mozgatasRaktarakKozott";
            this.Text = "Mozgatás raktárak között";
            ((System.ComponentModel.ISupportInitialize)(this.dgwAtmozgatandok)).EndInit();
            this.panel1.ResumeLayout(false);
            this.gpNyomtatas.ResumeLayout(false);
            this.gpNyomtatas.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
