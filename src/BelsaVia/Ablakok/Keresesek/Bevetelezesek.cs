/*
 * Searches purchase records through the date-filter window and lists them in termekDgw1. When
 * ckbTetelesen is checked there is one row per purchase item; otherwise items are merged into one
 * row per product. btnKereses_Click fetches the filtered list from Adattar, totals the net and
 * gross value, and builds the grid from the products. It then fills the extra purchase columns on
 * demand through CellValueNeeded, using _dicsBesz to map each grid row index to its Beszerzes. The
 * delete, print, preview, serial-number and double-click actions all read _dicsBesz, so each needs
 * a search to have run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BelsaVia.Alaposztalyok;
using System.Linq;
using System.Drawing.Printing;
using System.ComponentModel;
using BelsaVia.Nyomtatas;
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Ablakok.Partnerek;

namespace BelsaVia.Ablakok.Keresesek
{
    // BEVETELEZÉSEK KERESÉSÉRE SZOLGÁLÓ ABLAK
    class Bevetelezesek : datumraSzures
    {
        /// <summary>
        /// Deletes the selected purchases. It is enabled only for users holding the
        /// BeszerzesTorlese right, and after a search only in per-item mode.
        /// </summary>
        protected readonly Button BtnFunkcioGomb = new Button();

        readonly Button _gyariszamSzerkesztese;

        /// <summary>
        /// The list actually shown in the grid. It is the merged per-product list, or the same
        /// object as _beszerzesekReszletes in per-item mode.
        /// </summary>
        List<Beszerzes> _beszerzesek;
        /// <summary>
        /// Raw result of the last search, never merged. The totals and the double-click detail view
        /// are built from it.
        /// </summary>
        List<Beszerzes> _beszerzesekReszletes;
        /// <summary>
        /// Maps a grid row index to the purchase shown in that row. It is rebuilt on every search
        /// by dgwreListakatBeallit.
        /// </summary>
        Dictionary<int, Beszerzes> _dicsBesz;
        /// <summary>
        /// Products taken from _beszerzesek in the same order; the grid is bound to this list.
        /// </summary>
        List<Termek> _termekek;
        /// <summary>
        /// Ensures the double-click handler is attached only on the first search.
        /// </summary>
        private bool _first = true;
        private Button _btnBeszallitoKivalasztasa = new Button();
        private ComboBox _cbAminErkezett = new ComboBox();
        readonly TextBox _txbBeszallito = new TextBox();
        readonly TextBox _txbGyariszam = new TextBox();
        readonly TextBox _txbBizonylatszam = new TextBox();
        readonly Label _labelSorszam = new Label();
        readonly TextBox _txbSorszam = new TextBox();
        private readonly Button _btnNyomtatas = new Button();
        private readonly Button _btnElonezet = new Button();
        readonly Panel _panelBottom = new Panel();
        readonly Label _labelNettoOsszeg = new Label();
        readonly Label _labelBruttoOsszeg = new Label();
        public Bevetelezesek() : base("Bevételezések keresése")
        {
            GroupBox groupBox = new GroupBox();
            this.Controls.Add(groupBox);
            groupBox.AutoSize = true;
            groupBox.Location = new Point(10, 10);
            groupBox.Name = "Beszerzés";
            ckbTetelesen.Checked = false;
            BtnFunkcioGomb.AutoSize = true;
            BtnFunkcioGomb.Text = "Beszerzést töröl";
            // Placed on the same line as the search button, 220 pixels to its right.
            BtnFunkcioGomb.Location = new Point(btnKereses.Location.X + 220, btnKereses.Location.Y);
            BtnFunkcioGomb.Size = new Size(100, 23);
            BtnFunkcioGomb.Enabled = false;
            BtnFunkcioGomb.Visible = false;
            _panelTop.Controls.Add(BtnFunkcioGomb);
            // The top panel grows by 50 pixels to make room for the second row of filter controls
            // placed at y 138 to 167.
            _panelTop.Size = new Size(_panelTop.Size.Width, _panelTop.Size.Height + 50);
            Label labelGyariszam = new Label();
            labelGyariszam.Text = "Gyáriszám";
            _btnBeszallitoKivalasztasa.AutoSize = true;
            _btnBeszallitoKivalasztasa.Text = "Beszállító kiválasztása";            
            Label labelAminErkezett = new Label();
            labelAminErkezett.AutoSize = true;
            labelAminErkezett.Text = "Termék bevételezése";
            _cbAminErkezett.Items.Add("Összes");
            _cbAminErkezett.Items.Add("Számla alapján");
            _cbAminErkezett.Items.Add("Szállítólevél alapján");
            _cbAminErkezett.DropDownStyle = ComboBoxStyle.DropDownList;
            Label labelBizonylatszam = new Label();
            labelBizonylatszam.Text = "Bizonylatszám";
            _labelSorszam.Text = "Sorszám";

            _btnElonezet.Text = "Előnézet";
            _btnNyomtatas.Text = "Nyomtatás";

            _labelSorszam.AutoSize = true;
            CreateOsszegzesGUI();
            CheckBox mindentKijelolCkb = new CheckBox();
            mindentKijelolCkb.Text = "Mindent kijelöl";
            mindentKijelolCkb.AutoSize = true;
            mindentKijelolCkb.Location = new Point(13, 138);
            _panelTop.Controls.Add(mindentKijelolCkb);
            
            _panelTop.Controls.Add(labelGyariszam);
            _panelTop.Controls.Add(_txbGyariszam);
            _panelTop.Controls.Add(_btnBeszallitoKivalasztasa);
            _panelTop.Controls.Add(_txbBeszallito);
            _panelTop.Controls.Add(_cbAminErkezett);
            _panelTop.Controls.Add(labelAminErkezett);
            _panelTop.Controls.Add(labelBizonylatszam);
            _panelTop.Controls.Add(_txbBizonylatszam);
            _panelTop.Controls.Add(_labelSorszam);
            _panelTop.Controls.Add(_txbSorszam);
            _panelTop.Controls.Add(_btnElonezet);
            _panelTop.Controls.Add(_btnNyomtatas);

            labelGyariszam.Location = new Point(113, 142);
            _txbGyariszam.Location = new Point(190, 140);
            _btnBeszallitoKivalasztasa.Location = new Point(303, 138);
            _txbBeszallito.Location = new Point(440, 140);
            labelAminErkezett.Location = new Point(560, 142);
            _cbAminErkezett.Location = new Point(680, 140);
            labelBizonylatszam.Location = new Point(810, 142);
            _txbBizonylatszam.Location = new Point(880, 140);
            _labelSorszam.Location = new Point(10, 167);
            _txbSorszam.Location = new Point(100, 167);
            _btnElonezet.Location = new Point(215, 165);
            _btnNyomtatas.Location = new Point(300, 165);

            _txbBeszallito.BringToFront();
            _txbBizonylatszam.BringToFront();
            _txbGyariszam.BringToFront();

            ckbTetelesen.CheckedChanged += CkbTetelesenCheckedChanged;
            ckbTetelesen.Checked = false;
            // Calls the handler directly so the per-item filters start disabled and the combo box
            // gets index 0 ("Összes"). btnKereses_Click calls SelectedItem.ToString(), which needs
            // a selected item.
            CkbTetelesenCheckedChanged(this, null);
            ckbTetelesen.Text = "Beszerzésenként";
            BtnFunkcioGomb.Visible = true;
            // This permission check decides the initial state only; each search sets Enabled
            // again, also requiring per-item mode.
            BtnFunkcioGomb.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.BeszerzesTorlese);

            mindentKijelolCkb.Click += BtnMindentKijelolClick;
            BtnFunkcioGomb.Click += BtnFunkcioGombClick;
            _btnBeszallitoKivalasztasa.Click += BtnBeszallitoKivalasztasaClick;
            _btnNyomtatas.Click += BtnNyomtatasClick;
            _btnElonezet.Click += BtnElonezetClick;

            _gyariszamSzerkesztese = new Button();
            _gyariszamSzerkesztese.AutoSize = true;
            _gyariszamSzerkesztese.Text = "Gyári számok szerkesztése";
            _panelTop.Controls.Add(_gyariszamSzerkesztese);
            _gyariszamSzerkesztese.Location = new Point(642, 115);
            _gyariszamSzerkesztese.Click += GyariszamSzerkeszteseClick;
        }

       
        private void BtnElonezetClick(object sender, EventArgs e)
        {
            // Preview shows only the first selected purchase; the rest of the selection is
            // ignored.
            if (GetSelectedBeszerzesek().Count < 1)
            {
                MainWindow.HibaUzenet("Válasszon ki beszerzést!");   
                return;
            }
            BeszerzesTorzs bTorzs = GetSelectedBeszerzesek()[0].Torzs;
            // The false argument yields a PrintDocument for preview, while BtnNyomtatasClick
            // passes true.
            PrintDocument pd = BeszerzesNyomtatasa.Nyomtat(bTorzs, false);
            Nyomtato.ShowPrintPreview(pd);
        }


        private void BtnNyomtatasClick(object sender, EventArgs e)
        {
            try
            {
                // Printing uses the current row from GetSelectedRowId, not the checkbox selection
                // that the preview uses. A missing key in _dicsBesz ends in the catch with an
                // error message.
                int beszId = MainWindow.GetSelectedRowId(termekDgw1);
                Beszerzes besz = _dicsBesz[beszId];
                BeszerzesNyomtatasa.Nyomtat(besz.Torzs, true);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A beszerzés nyomtatása sikertelen!\n" + ex.Message);
            }
        }

        private void BtnMindentKijelolClick(object sender, EventArgs e)
        {
            // The checkbox state decides the action: checked selects every row and unchecked
            // clears the selection.
            if (((CheckBox) sender).Checked)
            {
                termekDgw1.MindetKijeloli();
            } else
            {
                termekDgw1.KijelolesekMegszuntetese();
            }
        }

        /// <summary>
        /// Builds the docked bottom panel with the net and gross total labels. It stays hidden
        /// until a search runs in per-item mode.
        /// </summary>
        private void CreateOsszegzesGUI()
        {
            Label labelNetto = new Label();
            Label labelBrutto = new Label();

            labelNetto.Font = FormazasiBeallitasok.Bold10;
            labelBrutto.Font = FormazasiBeallitasok.Bold10;
            _labelNettoOsszeg.Font = FormazasiBeallitasok.Bold10;
            _labelBruttoOsszeg.Font = FormazasiBeallitasok.Bold10;

            labelNetto.AutoSize = true;
            labelBrutto.AutoSize = true;
            _labelNettoOsszeg.AutoSize = true;
            _labelBruttoOsszeg.AutoSize = true;

            labelNetto.Text = "Nettó összeg:";
            labelNetto.Location = new Point(10, 10);
            labelBrutto.Text = "Bruttó összeg:";
            labelBrutto.Location = new Point(10, 35);

            _labelNettoOsszeg.BringToFront();
            _labelBruttoOsszeg.BringToFront();
            _labelNettoOsszeg.Location = new Point(120, 10);          
            _labelBruttoOsszeg.Location = new Point(120, 35);          

            _panelBottom.Controls.Add(_labelNettoOsszeg);
            _panelBottom.Controls.Add(_labelBruttoOsszeg);
            _panelBottom.Controls.Add(labelNetto);
            _panelBottom.Controls.Add(labelBrutto);

            this.Controls.Add(_panelBottom);
            _panelBottom.Visible = false;
            _panelBottom.Height = 70;
            _panelBottom.Dock = DockStyle.Bottom;
        }

        /// <summary>
        /// The supplier, serial-number, arrival-type and document-number filters apply only in
        /// per-item mode. Leaving that mode resets them, so hidden values cannot narrow the next
        /// search.
        /// </summary>
        private void CkbTetelesenCheckedChanged(object sender, EventArgs e)
        {
            _txbGyariszam.Enabled = ckbTetelesen.Checked;
            _btnBeszallitoKivalasztasa.Enabled = ckbTetelesen.Checked;
            _txbBeszallito.Enabled = ckbTetelesen.Checked;
            _cbAminErkezett.Enabled = ckbTetelesen.Checked;
            _txbBizonylatszam.Enabled = ckbTetelesen.Checked;
            if (!ckbTetelesen.Checked)
            {
                _cbAminErkezett.SelectedIndex = 0;
                _txbGyariszam.Text = string.Empty;
                _txbBeszallito.Text = string.Empty;
                _txbBizonylatszam.Text = string.Empty;
            }
        }

        private void BtnBeszallitoKivalasztasaClick(object sender, EventArgs e)
        {
            partnerekKeresese pk = new partnerekKeresese("gyarto");
            pk.ShowDialog();
            // The supplier text box receives only the partner name, which is later passed to the
            // search as a text filter.
            if (pk.DialogResult == DialogResult.OK)
            {
                Partner p = pk.getSelectedPartner();
                if (p == null)
                {
                    MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                    return;
                }
                _txbBeszallito.Text = p.Partnernev;
            }
        }

        private void GyariszamSzerkeszteseClick(object sender, EventArgs e)
        {
            try
            {
                int id = MainWindow.GetSelectedRowId(termekDgw1);
                // A negative id is treated as "no valid row selected", and the method stops before
                // the dictionary lookup.
                if (id < 0)
                {
                    MainWindow.HibaUzenet("Jelöljön ki helyesen egy sort!");
                    return;
                }
                Beszerzes besz = _dicsBesz[id];
                bevetelezesekGyariszamok gyariszamok = new bevetelezesekGyariszamok(besz.Gyariszamok);
                gyariszamok.ShowDialog();
                // Only an OK result writes the edited list back onto the purchase and persists it
                // with Adattar.GyariSzamokatModosit; cancelling leaves both untouched.
                if (gyariszamok.DialogResult == DialogResult.OK)
                {
                    besz.Gyariszamok = gyariszamok.Gyariszamok;
                    Adattar.GyariSzamokatModosit(besz);
                }

            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        protected virtual void BtnFunkcioGombClick(object sender, EventArgs e)
        {
            List<Beszerzes> besz =  GetSelectedBeszerzesek();
            // The else branch runs both when nothing is selected and when the user declines the
            // confirmation.
            if (besz.Count > 0 && MainWindow.Biztosan("Biztosan törli a kiválasztott beszerzést?"))
            {
                foreach (Beszerzes element in besz)
                {
                    // Each purchase is deleted on its own, so one failure is reported with its
                    // Azonosito and the loop goes on with the rest.
                    try
                    {
                        Adattar.DeleteBeszerzes(element);
                    } catch (Exception ex)
                    {
                        MainWindow.HibaUzenet("A beszerzés törlése során hiba lépett fel: " + element.Azonosito + "\n" + ex.Message);
                    }
                }
                // Re-runs the search so the grid and _dicsBesz no longer hold the deleted rows.
                btnKereses_Click(this, new EventArgs());
            } else
            {
                MainWindow.HibaUzenet("Jelöljön ki egy oszlopot!");
            }
        }

        protected List<Beszerzes> GetSelectedBeszerzesek()
        {
            List<Beszerzes> eredmenyek = new List<Beszerzes>();
            // KijeloltSorok yields grid row indexes, which are turned into purchases through
            // _dicsBesz in the order returned. An index with no mapping throws
            // KeyNotFoundException.
            List<int> soronkent = termekDgw1.KijeloltSorok;            
            foreach (int item in soronkent)
            {
                eredmenyek.Add(_dicsBesz[item]);
            }
            return eredmenyek;
        }

        protected override void btnKereses_Click(object sender, EventArgs e)
        {
            // Varakoztatas.end in the finally block pairs with this start even when the query or
            // the grid setup throws.
            Varakoztatas.start();
            try
            {
                List<int> termekAzonositok = getTermekAzonositok();
                // An unchecked date filter widens the range to DateTime.MinValue through
                // DateTime.MaxValue. More than 5000 product ids are sent as null instead of as a
                // list. An empty Sorszam becomes -1, while non-numeric text makes Convert.ToInt32
                // throw, which the catch shows as a message.
                _beszerzesekReszletes = Adattar.GetBeszerzesek(ckbDatummal.Checked ? dateTimePicker1.Value : DateTime.MinValue, ckbDatummal.Checked ? dateTimePicker2.Value : DateTime.MaxValue, termekAzonositok.Count > 5000 ? null : termekAzonositok, false, null, _txbBeszallito.Text, _cbAminErkezett.SelectedItem.ToString(), string.Empty, _txbGyariszam.Text, _txbBizonylatszam.Text, string.IsNullOrEmpty(_txbSorszam.Text) ? -1 : Convert.ToInt32(_txbSorszam.Text));
                double[] osszegzes = new double[2] { 0, 0 };
                // Totals come from the detailed list, so merging does not change them. Net is
                // TenylegesBeszAr times Mennyiseg, for example 1000 × 3 = 3000. Gross converts the
                // unit price with the product's AfaBesorolas before multiplying.
                _beszerzesekReszletes.ForEach(besz =>
                {
                    osszegzes[0] += besz.TenylegesBeszAr * besz.Mennyiseg;
                    osszegzes[1] += besz.Termek.AfaBesorolas.NettobolBruttotSzamol(besz.TenylegesBeszAr) * besz.Mennyiseg;
                });
                _panelBottom.Visible = ckbTetelesen.Checked;
                _labelNettoOsszeg.Text = string.Format(FormazasiBeallitasok.GetPenzformat(Penznem.Forint.Tizedesjegy), osszegzes[0]) + " Ft";
                _labelBruttoOsszeg.Text = string.Format(FormazasiBeallitasok.GetPenzformat(Penznem.Forint.Tizedesjegy), osszegzes[1]) + " Ft";
                _termekek = new List<Termek>();
                // The old binding and columns are removed so the purchase columns added later are
                // not duplicated.
                termekDgw1.DataSource = null;
                termekDgw1.Columns.Clear();
                BtnFunkcioGomb.Enabled = false;

                // Unchecked means merged mode: items of the same product collapse into one row
                // with summed quantity.
                if (!ckbTetelesen.Checked)
                {
                    _beszerzesek = egybefuziateteleket(_beszerzesekReszletes);
                } else
                {
                    _beszerzesek = _beszerzesekReszletes;
                }

                // Only the second assignment takes effect, so serial-number editing ends up
                // enabled when ckbTetelesen is unchecked.
                _gyariszamSzerkesztese.Enabled = ckbTetelesen.Checked;
                _gyariszamSzerkesztese.Enabled = !ckbTetelesen.Checked;
                            
                BtnFunkcioGomb.Enabled = ckbTetelesen.Checked && JogosultsagKezelo.HasRight(JogosultsagAltalanos.BeszerzesTorlese);
                foreach (Beszerzes element in _beszerzesek)
                {
                    _termekek.Add(element.Termek);
                }
                // InitFront binds the grid to the product list. dgwreListakatBeallit must run
                // after it, because it reads each row's DataBoundItem.
                termekDgw1.InitFront(_termekek, panelDgw, termekDgw1.Location, termekDgw1.Size);
                _dicsBesz = dgwreListakatBeallit(new BindingList<Beszerzes>(_beszerzesek), _termekek);
                DGWOszlopokatBeallit(ckbTetelesen.Checked);
                termekDgw1.CellValueNeeded += new DataGridViewCellValueEventHandler(termekDgw1_CellValueNeeded);

                if (_first)
                {
                    _first = false;
                    // Attached only once through _first, because later searches reuse the same
                    // grid.
                    termekDgw1.CellDoubleClick += dataGridView1_CellDoubleClick;
                }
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
        /// Adds unbound columns whose values come from termekDgw1_CellValueNeeded. Each name here
        /// must match a case there, or its cells stay empty.
        /// </summary>
        private void DGWOszlopokatBeallit(bool tetelesen)
        {
            termekDgw1.Columns.Add("BAzonosito", "Beszerzés azonosító");
            termekDgw1.Columns.Add("Beszallito", "Beszállító");
            termekDgw1.Columns.Add("Bizonylatszam", "Bizonylatszám");
            termekDgw1.Columns.Add("Datum", "Dátum");
            termekDgw1.Columns.Add("ValutasAr", "Valutás beszerzési ár");            
            termekDgw1.Columns.Add("Mennyiseg", "Mennyiség");
            termekDgw1.Columns.Add("Raktar", "Raktár");
            termekDgw1.Columns.Add("TenylegesBeszAr", "Tényleges beszerzési ár");
            termekDgw1.Columns.Add("Felhasznalo", "Felhasználó");

            termekDgw1.Columns["Azonosito"].Visible = true;
            termekDgw1.Columns["Beszallito"].Visible = tetelesen;
            termekDgw1.Columns["Bizonylatszam"].Visible = tetelesen;
            termekDgw1.Columns["Datum"].Visible = tetelesen;
            termekDgw1.Columns["ValutasAr"].Visible = tetelesen;            
            termekDgw1.Columns["Mennyiseg"].Visible = true;
            termekDgw1.Columns["Raktar"].Visible = tetelesen;
            termekDgw1.Columns["TenylegesBeszAr"].Visible = tetelesen;

            termekDgw1.Columns["BAzonosito"].DisplayIndex = 1;
            termekDgw1.Columns["Beszallito"].DisplayIndex = 2;
            termekDgw1.Columns["Bizonylatszam"].DisplayIndex = 3;
            termekDgw1.Columns["Datum"].DisplayIndex = 4;
            termekDgw1.Columns["ValutasAr"].DisplayIndex = 5;           
            termekDgw1.Columns["Mennyiseg"].DisplayIndex = 6;
            termekDgw1.Columns["Raktar"].DisplayIndex = 7;
            termekDgw1.Columns["TenylegesBeszAr"].DisplayIndex = 8;
            termekDgw1.Columns["Felhasznalo"].DisplayIndex = 9;

            termekDgw1.Columns["BAzonosito"].Width = 80;
            termekDgw1.Columns["Mennyiseg"].Width = 50;
            termekDgw1.Columns["TenylegesBeszAr"].Width = 70;
            termekDgw1.Columns["ValutasAr"].Width = 70;

            // Arrival type and invoice number are shown only per item, since merged rows stand for
            // several purchases.
            if (tetelesen)
            {
                termekDgw1.Columns.Add("AminErkezett", "Min érkezett");
                termekDgw1.Columns.Add("Szamlaszam", "Számlaszám");

                termekDgw1.Columns["AminErkezett"].DisplayIndex = 10;
                termekDgw1.Columns["Szamlaszam"].DisplayIndex = 11;
            }
        }

        private void termekDgw1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {           
            // Each value is looked up by row index in _dicsBesz. Columns not listed here, such as
            // those coming from the product binding, are left untouched.
            switch (termekDgw1.Columns[e.ColumnIndex].Name)
            {
                case "BAzonosito":
                    e.Value = _dicsBesz[e.RowIndex].Azonosito;
                    break;
                case "Beszallito":
                    e.Value = _dicsBesz[e.RowIndex].Beszallito;
                    break;
                case "Bizonylatszam":
                    e.Value = _dicsBesz[e.RowIndex].BizonylatSzam;
                    break;
                case "Datum":
                    e.Value= _dicsBesz[e.RowIndex].Datum.ToShortDateString();
                    break;                
                case "ValutasAr":
                    e.Value = _dicsBesz[e.RowIndex].ValutasAr;
                    break;                
                case "Mennyiseg":
                    e.Value = _dicsBesz[e.RowIndex].Mennyiseg;
                    break;
                case "Raktar":
                    e.Value = _dicsBesz[e.RowIndex].Raktar;
                    break;
                case "TenylegesBeszAr":
                    e.Value = _dicsBesz[e.RowIndex].TenylegesBeszAr;
                    break;
                case "Felhasznalo":
                    e.Value = _dicsBesz[e.RowIndex].Felhasznalo.ToString();
                    break;
                case "AminErkezett":
                    e.Value = _dicsBesz[e.RowIndex].AminErkezettABeszerzes;
                    break;
                case "Szamlaszam":
                    e.Value = _dicsBesz[e.RowIndex].SzamlaszamAminErkezett;
                    break;
            }
        }

        /// <summary>
        /// Pairs each grid row with a purchase. The n-th row showing a given product gets the n-th
        /// purchase with the same Cikkszam. For rows A, B, A and purchases p1(A), p2(B), p3(A): row
        /// 0 has count 1 and takes p1. Row 2 has count 2, which drops to 1 at p1 and so takes p3.
        /// </summary>
        private Dictionary<int, Beszerzes> dgwreListakatBeallit(BindingList<Beszerzes> beszerzesek, List<Termek> termekek)
        {
            Dictionary<int, Beszerzes> result = new Dictionary<int, Beszerzes>();
            Dictionary<Termek, int> termekekCountolva = new Dictionary<Termek, int>();
            foreach (DataGridViewRow r in termekDgw1.Rows)
            {
                Termek t = (Termek)r.DataBoundItem;
                // Occurrences are counted per Termek key using the dictionary's equality for
                // Termek.
                if (!termekekCountolva.ContainsKey(t))
                {
                    termekekCountolva.Add(t, 0);
                }
                termekekCountolva[t]++;
                int cikkCount = termekekCountolva[t];

                foreach (Beszerzes item in beszerzesek)
                {
                    if (item.Termek.Cikkszam == t.Cikkszam)
                    {
                        // cikkCount reaches 1 at exactly one matching purchase, so each row adds
                        // at most one entry and no key is added twice.
                        if (cikkCount == 1)
                        {
                            result.Add(r.Index, item);
                        }
                        cikkCount--;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Merges items by Termek.Azonosito in order of first occurrence. For example, quantities 2
        /// and 5 of one product give a single entry with 7, and its other fields come from the
        /// first item.
        /// </summary>
        private List<Beszerzes> egybefuziateteleket(List<Beszerzes> beszerzesekReszletes)
        {
            List<Beszerzes> eredmeny = new List<Beszerzes>();
            foreach (var item in beszerzesekReszletes)
            {
                if (!isAruInBszerzesekListEsHozzaadHaBenneVan(item, eredmeny))
                {
                    // The stored clone, not the original detailed item, is the one whose Mennyiseg
                    // later receives the added quantities.
                    eredmeny.Add((Beszerzes) item.Clone());
                }
            }
            return eredmeny;
        }

        /// <summary>
        /// Linear search of the merged list. On a product match it adds the quantity to the
        /// existing entry and returns true; otherwise it returns false so the caller appends the
        /// item.
        /// </summary>
        private bool isAruInBszerzesekListEsHozzaadHaBenneVan(Beszerzes besz, List<Beszerzes> beszerzesek)
        {
            foreach (var item in beszerzesek)
            {
                if (besz.Termek.Azonosito == item.Termek.Azonosito)
                {
                    item.Mennyiseg += besz.Mennyiseg;
                    return true;
                }
            }
            return false;
        }

        void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The lookup uses the clicked row index. In merged mode the detail window still lists
            // each individual purchase of that product, taken from _beszerzesekReszletes.
            Beszerzes besz = _dicsBesz[e.RowIndex];
            BindingList<Beszerzes> showListe = getMegjelenitendoBeszerzesek(besz, _beszerzesekReszletes);
            
            MainWindow.CurrentApp.MDIShow(typeof(beszerzesekAdottTetelreReszletesen), new object[] { showListe }); 
        }

        /// <summary>
        /// Selects every detailed purchase whose product Azonosito equals that of the given
        /// purchase, keeping the search order.
        /// </summary>
        private BindingList<Beszerzes> getMegjelenitendoBeszerzesek(Beszerzes besz, List<Beszerzes> beszerzesekReszletes)
        {
            BindingList<Beszerzes> result = new BindingList<Beszerzes>();
            foreach (var item in beszerzesekReszletes)
            {
                if (item.Termek.Azonosito == besz.Termek.Azonosito)
                {
                    result.Add(item);
                }
            }
            return result;
        }
    }
}
