/*
 * Searches purchase (Beszerzes) records by date range, product filter, supplier, serial number,
 * document number, receipt sequence number and arrival type, and shows them in a product grid with
 * extra columns filled through CellValueNeeded. BtnKeresesClick runs each search: it loads
 * detailed rows, sums their net value, merges rows per product when itemized mode is off, binds
 * the products to the grid and rebuilds _dicsBesz, which maps grid row index to purchase. The
 * cell-value, double-click, print, edit and delete handlers all read _dicsBesz, so handlers that
 * change data call _btnKereses.PerformClick to rebuild the grid and the map together. The two date
 * pickers keep the start date no later than the end date.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Keresesek
{
    public partial class BevetelezesekKeresese : Form
    {
        /// <summary>
        /// Rows actually bound to the grid: the same list as _beszerzesekReszletes in itemized
        /// mode, otherwise the merged list built by Egybefuziateteleket.
        /// </summary>
        private List<Beszerzes> _beszerzesek;
        /// <summary>
        /// Unmerged result of the last search; the net total and ShowBeszerzes both read from it,
        /// even when the grid shows merged rows.
        /// </summary>
        private List<Beszerzes> _beszerzesekReszletes;
        /// <summary>
        /// Grid row index to purchase; rebuilt by every search and valid only for the rows of the
        /// current binding.
        /// </summary>
        private Dictionary<int, Beszerzes> _dicsBesz;
        private List<Termek> _termekek;
        /// <summary>
        /// Makes sure the CellDoubleClick handler is attached on the first search only.
        /// </summary>
        private bool _first = true;
        /// <summary>
        /// One filter object reused across searches; GetTermekAzonositok refreshes it from the
        /// embedded product search controls each time.
        /// </summary>
        private readonly TermekSzuro _tsz = new TermekSzuro();
        /// <summary>
        /// The bottom total panel stays hidden until a search, and the embedded control's own
        /// search button is hidden so that searching goes through _btnKereses only.
        /// </summary>
        public BevetelezesekKeresese()
        {
            this.InitializeComponent();
            this._panelBottom.Visible = false;
            this.termekekKereseseGp1.btnKeres.Visible = false;

            // The selected item's text is passed unchanged to Adattar.GetBeszerzesek, so index 0
            // ("Összes") is the default filter value.
            this._cbAminErkezett.Items.Add("Összes");
            this._cbAminErkezett.Items.Add("Számla alapján");
            this._cbAminErkezett.Items.Add("Szállítólevél alapján");
            this._cbAminErkezett.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cbAminErkezett.SelectedIndex = 0;

            // Unhooks the grid's own column-width handler and clears its oszlopSzelessegetMent
            // flag, so width changes in this window do not go through that handler.
            this.termekDgw1.ColumnWidthChanged -= this.termekDgw1.TermekDgwColumnWidthChanged;
            this.termekDgw1.oszlopSzelessegetMent = false;
        }

        private void BtnKeresesClick(object sender, EventArgs e)
        {
            // Varakoztatas.end in the finally block pairs with this start call even when the query
            // or the binding throws.
            Varakoztatas.start();
            try
            {
                List<int> termekIds = this.GetTermekAzonositok();

                // With the date checkbox off, the range becomes DateTime.MinValue to
                // DateTime.MaxValue; a product filter yielding more than 5000 ids is sent as null
                // rather than as a list. An empty sequence number box is sent as -1; non-numeric
                // text makes Convert.ToInt32 throw, and the catch below shows the message.
                this._beszerzesekReszletes = Adattar.GetBeszerzesek(this._ckbDatumraKereses.Checked ? this._dtpTol.Value : DateTime.MinValue,
                    this._ckbDatumraKereses.Checked ? this._dtpIg.Value : DateTime.MaxValue, termekIds.Count > 5000 ? null : termekIds, false, null, this._txbBeszallito.Text,
                    this._cbAminErkezett.SelectedItem.ToString(), string.Empty, this._txbGyariSzam.Text, this._txbBizonylatszam.Text,-1,
                    string.IsNullOrEmpty(this._txbSorszam.Text) ? -1 : Convert.ToInt32(this._txbSorszam.Text), -1);

                double[] osszegzes = new double[2] { 0, 0 };
                // The net value is summed from the detailed rows, so merging does not change it:
                // prices 1000 × 3 and 250 × 4 give 3000 + 1000 = 4000 Ft. The panel showing it is
                // only made visible in itemized mode.
                this._beszerzesekReszletes.ForEach(besz => { osszegzes[0] += besz.TenylegesBeszAr * besz.Mennyiseg; });
                this._panelBottom.Visible = this._ckbTetelesKereses.Checked;
                this._labelNettoOsszeg.Text = string.Format(FormazasiBeallitasok.GetPenzformat(Penznem.Forint.Tizedesjegy), osszegzes[0]) + " Ft";

                this._termekek = new List<Termek>();
                // The data source and all columns are cleared first so that DGWOszlopokatBeallit
                // can add its named columns again without clashing with those from the previous
                // search.
                this.termekDgw1.DataSource = null;
                this.termekDgw1.Columns.Clear();
                this._beszerzesek = this._ckbTetelesKereses.Checked ? this._beszerzesekReszletes : Egybefuziateteleket(this._beszerzesekReszletes);
                this.TetelesGombokElerhetosegetBeallit(this._ckbTetelesKereses.Checked);
                // One Termek per purchase, in the same order, so the grid rows line up with
                // _beszerzesek for DgwreListakatBeallit.
                foreach (Beszerzes besz in this._beszerzesek)
                {
                    this._termekek.Add(besz.Termek);
                }
                this.termekDgw1.InitFront(this._termekek, this, this.termekDgw1.Location, this.termekDgw1.Size, true, false, false);
                // Must run after InitFront, because it reads DataBoundItem from the grid rows that
                // InitFront creates.
                this._dicsBesz = this.DgwreListakatBeallit(new System.ComponentModel.BindingList<Beszerzes>(this._beszerzesek));
                this.DGWOszlopokatBeallit(this._ckbTetelesKereses.Checked);
                this.termekDgw1.CellValueNeeded += this.TermekDgw1CellValueNeeded;
                if (this._first)
                {
                    this._first = false;
                    this.termekDgw1.CellDoubleClick += this.DataGridView1CellDoubleClick;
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
        /// In merged view each row stands for several purchases with a summed quantity, so these
        /// per-record actions are turned off; search and export stay available.
        /// </summary>
        private void TetelesGombokElerhetosegetBeallit(bool enabled)
        {
            this._btnGyariszamokSzerkesztese.Enabled = enabled;
            this._btnBeszerzesTorlese.Enabled = enabled;
            this._btnBizonylatszamModositasa.Enabled = enabled;
            this._btnElonezet.Enabled = enabled;
            this._btnNyomtatas.Enabled = enabled;

            this._btnBeszerzesAdatai.Enabled = enabled;
            this._btnBejovoSzamlaAdatai.Enabled = enabled;
        }

        private void DataGridView1CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.ShowBeszerzes();
        }

        /// <summary>
        /// A negative id is treated as no selection. The window opened lists every detailed row for
        /// the product of the clicked row, so in merged view it shows all the purchases that were
        /// summed into that row.
        /// </summary>
        private void ShowBeszerzes()
        {
            int id = MainWindow.GetSelectedRowId(this.termekDgw1);
            if (id < 0)
            {
                return;
            }
            Beszerzes selectedBeszerzes = this._dicsBesz[id];
            BindingList<Beszerzes> beszerzesek = GetMegjelenitendoBeszerzesek(selectedBeszerzes, this._beszerzesekReszletes);
            MainWindow.CurrentApp.MDIShow(typeof(beszerzesekAdottTetelreReszletesen), new object[] { beszerzesek });
        }

        /// <summary>
        /// Keeps the original order; for example, with detailed rows for products 7, 9, 7, a
        /// purchase of product 7 yields the first and third rows.
        /// </summary>
        private static BindingList<Beszerzes> GetMegjelenitendoBeszerzesek(Beszerzes besz, IEnumerable<Beszerzes> beszerzesekReszletes)
        {
            BindingList<Beszerzes> ret = new BindingList<Beszerzes>();
            foreach (Beszerzes item in beszerzesekReszletes)
            {
                if (item.Termek.Azonosito == besz.Termek.Azonosito)
                {
                    ret.Add(item);
                }
            }
            return ret;
        }

        /// <summary>
        /// Fills the columns added by DGWOszlopokatBeallit by using the row index as the key into
        /// _dicsBesz; any other column name, such as the product columns, falls to default and is
        /// left unchanged.
        /// </summary>
        private void TermekDgw1CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            string colName = this.termekDgw1.Columns[e.ColumnIndex].Name;
            switch (colName)
            {
                case "BAzonosito":
                    e.Value = this._dicsBesz[e.RowIndex].Azonosito;
                    break;
                case "Beszallito":
                    e.Value = this._dicsBesz[e.RowIndex].Beszallito;
                    break;
                case "Bizonylatszam":
                    e.Value = this._dicsBesz[e.RowIndex].BizonylatSzam;
                    break;
                case "Datum":
                    e.Value = this._dicsBesz[e.RowIndex].Datum.ToShortDateString();
                    break;
                case "ValutasAr":
                    e.Value = this._dicsBesz[e.RowIndex].ValutasAr;
                    break;
                case "Mennyiseg":
                    e.Value = this._dicsBesz[e.RowIndex].Mennyiseg;
                    break;
                case "Raktar":
                    e.Value = this._dicsBesz[e.RowIndex].Raktar;
                    break;
                case "TenylegesBeszAr":
                    e.Value = this._dicsBesz[e.RowIndex].TenylegesBeszAr;
                    break;
                case "Felhasznalo":
                    // Felhasznalo is shown through its ToString text; Sorszam below comes from the
                    // purchase's Torzs, not from the purchase itself.
                    e.Value = this._dicsBesz[e.RowIndex].Felhasznalo.ToString();
                    break;
                case "AminErkezett":
                    e.Value = this._dicsBesz[e.RowIndex].AminErkezettABeszerzes;
                    break;
                case "Szamlaszam":
                    e.Value = this._dicsBesz[e.RowIndex].SzamlaszamAminErkezett;
                    break;
                case "Sorszam":
                    e.Value = this._dicsBesz[e.RowIndex].Torzs.Sorszam;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds the ten fixed purchase columns on every search and hides those that describe a
        /// single record when tetelesen is false; Mennyiseg stays visible because in merged view it
        /// holds the summed quantity.
        /// </summary>
        private void DGWOszlopokatBeallit(bool tetelesen)
        {
            this.termekDgw1.Columns.Add("BAzonosito", "Beszerzés azonosító");
            this.termekDgw1.Columns.Add("Beszallito", "Beszállító");
            this.termekDgw1.Columns.Add("Bizonylatszam", "Bizonylatszám");
            this.termekDgw1.Columns.Add("Sorszam", "Sorszám");
            this.termekDgw1.Columns.Add("Datum", "Dátum");
            this.termekDgw1.Columns.Add("ValutasAr", "Valutás beszerzési ár");
            this.termekDgw1.Columns.Add("Mennyiseg", "Mennyiség");
            this.termekDgw1.Columns.Add("Raktar", "Raktár");
            this.termekDgw1.Columns.Add("TenylegesBeszAr", "Tényleges beszerzési ár");
            this.termekDgw1.Columns.Add("Felhasznalo", "Felhasználó");

            // Azonosito is not added here, so it must already exist from InitFront; the name
            // indexer returns null for a missing column and this line would throw.
            this.termekDgw1.Columns["Azonosito"].Visible = true;
            this.termekDgw1.Columns["Beszallito"].Visible = tetelesen;
            this.termekDgw1.Columns["Bizonylatszam"].Visible = tetelesen;
            this.termekDgw1.Columns["Datum"].Visible = tetelesen;
            this.termekDgw1.Columns["ValutasAr"].Visible = tetelesen;
            this.termekDgw1.Columns["Mennyiseg"].Visible = true;
            this.termekDgw1.Columns["Raktar"].Visible = tetelesen;
            this.termekDgw1.Columns["TenylegesBeszAr"].Visible = tetelesen;
            this.termekDgw1.Columns["Sorszam"].Visible = tetelesen;

            //sorrend
            int dispInd = 1;
            // Display indexes start at 1, leaving position 0 before the purchase columns;
            // Felhasznalo ends up at 10.
            this.termekDgw1.Columns["BAzonosito"].DisplayIndex = dispInd++;
            this.termekDgw1.Columns["Beszallito"].DisplayIndex = dispInd++;
            this.termekDgw1.Columns["Bizonylatszam"].DisplayIndex = dispInd++;
            this.termekDgw1.Columns["Sorszam"].DisplayIndex = dispInd++;
            this.termekDgw1.Columns["Datum"].DisplayIndex = dispInd++;
            this.termekDgw1.Columns["ValutasAr"].DisplayIndex = dispInd++;
            this.termekDgw1.Columns["Mennyiseg"].DisplayIndex = dispInd++;
            this.termekDgw1.Columns["Raktar"].DisplayIndex = dispInd++;
            this.termekDgw1.Columns["TenylegesBeszAr"].DisplayIndex = dispInd++;
            this.termekDgw1.Columns["Felhasznalo"].DisplayIndex = dispInd;

            //size
            this.termekDgw1.Columns["BAzonosito"].Width = 80;
            this.termekDgw1.Columns["Mennyiseg"].Width = 50;
            this.termekDgw1.Columns["TenylegesBeszAr"].Width = 70;
            this.termekDgw1.Columns["ValutasAr"].Width = 70;

            // These two columns exist only in itemized view, so the AminErkezett and Szamlaszam
            // cases in TermekDgw1CellValueNeeded fire only then.
            if (tetelesen)
            {
                this.termekDgw1.Columns.Add("AminErkezett", "Min érkezett");
                this.termekDgw1.Columns.Add("Szamlaszam", "Számlaszám");

                this.termekDgw1.Columns["AminErkezett"].DisplayIndex = 10;
                this.termekDgw1.Columns["Szamlaszam"].DisplayIndex = 11;
            }

        }

        /// <summary>
        /// Pairs each grid row with a purchase by occurrence count: for the nth row bound to a
        /// given Termek it picks the nth purchase with the same Cikkszam. For purchases A1, B1, A2
        /// bound as products A, B, A, row 0 gets A1, row 1 gets B1 and row 2 gets A2. It depends on
        /// the rows appearing in the same order as the list.
        /// </summary>
        private Dictionary<int, Beszerzes> DgwreListakatBeallit(IEnumerable<Beszerzes> beszerzesek)
        {
            Dictionary<int, Beszerzes> ret = new Dictionary<int, Beszerzes>();
            Dictionary<Termek, int> dic = new Dictionary<Termek, int>();
            foreach (DataGridViewRow row in this.termekDgw1.Rows)
            {
                Termek termek = (Termek)row.DataBoundItem;
                if (!dic.ContainsKey(termek))
                {
                    dic.Add(termek, 0);
                }
                // ind counts down on each match, so the purchase recorded is the one where it is
                // still 1, that is, the nth match.
                int ujdbszam = ++dic[termek];
                int ind = dic[termek];
                foreach (Beszerzes item in beszerzesek)
                {
                    if (item.Termek.Cikkszam == termek.Cikkszam)
                    {
                        if (ind == 1)
                        {
                            ret.Add(row.Index, item);
                        }
                        ind--;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Keeps one entry per product Azonosito: the first occurrence is added as a Clone() and
        /// later ones add their quantity to that entry, so quantities 2 (A), 1 (B) and 5 (A) become
        /// A 7 and B 1. Every field other than Mennyiseg comes from the first occurrence.
        /// </summary>
        private static List<Beszerzes> Egybefuziateteleket(IEnumerable<Beszerzes> beszerzesekReszletes)
        {
            List<Beszerzes> ret = new List<Beszerzes>();
            foreach (Beszerzes item in beszerzesekReszletes)
            {
                if (IsAruInBszerzesekListEsHozzaadHaBenneVan(item, ret) == false)
                {
                    ret.Add((Beszerzes)item.Clone());
                }
            }
            return ret;
        }

        /// <summary>
        /// Linear search over the merged list so far; on a match it adds besz's quantity to that
        /// entry and returns true, otherwise it returns false so that the caller adds besz as a new
        /// entry.
        /// </summary>
        private static bool IsAruInBszerzesekListEsHozzaadHaBenneVan(Beszerzes besz, IEnumerable<Beszerzes> beszerzesek)
        {
            foreach (Beszerzes item in beszerzesek)
            {
                if (besz.Termek.Azonosito == item.Termek.Azonosito)
                {
                    item.Mennyiseg += besz.Mennyiseg;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An empty filter returns an empty list, not null, which BtnKeresesClick passes on as a
        /// list of zero ids.
        /// </summary>
        private List<int> GetTermekAzonositok()
        {
            TermekSzuroFront.setSzuro(this._tsz, this.termekekKereseseGp1.txbes, this.termekekKereseseGp1.ckbes, this.termekekKereseseGp1.cbTermekcsoport);

            if (!this._tsz.isEmpty())
            {
                return this._tsz.getTermekekAzonositoi(true);
            }
            return new List<int>();
        }

        private void BtnExportClick(object sender, EventArgs e)
        {
            MainWindow.ListaExportalasa("datumraszures", this.termekDgw1);
        }

        /// <summary>
        /// Only the first selected purchase's Torzs is previewed; Nyomtat builds the PrintDocument,
        /// which is then shown in a preview window.
        /// </summary>
        private void BtnElonezetClick(object sender, EventArgs e)
        {
            if (this.GetSelectedBeszerzesek().Count < 1)
            {
                MainWindow.HibaUzenet("Válasszon ki beszerzést!");
                return;
            }
            BeszerzesTorzs torzs = this.GetSelectedBeszerzesek()[0].Torzs;
            System.Drawing.Printing.PrintDocument doc = BeszerzesNyomtatasa.Nyomtat(torzs, false);
            Nyomtato.ShowPrintPreview(doc);
        }
        /// <summary>
        /// Translates the grid's selected row indexes through _dicsBesz in the order KijeloltSorok
        /// gives them; an index missing from the map throws.
        /// </summary>
        private List<Beszerzes> GetSelectedBeszerzesek()
        {
            List<Beszerzes> ret = new List<Beszerzes>();
            List<int> beszIndexek = this.termekDgw1.KijeloltSorok;
            foreach (int item in beszIndexek)
            {
                ret.Add(this._dicsBesz[item]);
            }
            return ret;
        }

        private void CkbMindentKijelolCheckedChanged(object sender, EventArgs e)
        {
            if (this._ckbMindentKijelol.Checked)
            {
                this.termekDgw1.MindetKijeloli();
                return;
            }
            this.termekDgw1.KijelolesekMegszuntetese();
        }

        /// <summary>
        /// Serial numbers are edited for the single row GetSelectedRowId returns; on OK the new
        /// list is stored on the purchase object and saved with Adattar.GyariSzamokatModosit,
        /// without re-running the search.
        /// </summary>
        private void BtnGyariszamokSzerkeszteseClick(object sender, EventArgs e)
        {
            try
            {
                int rowInd = MainWindow.GetSelectedRowId(this.termekDgw1);
                if (rowInd < 0)
                {
                    MainWindow.HibaUzenet("Jelöljön ki helyesen egy sort!");
                    return;
                }

                Beszerzes besz = this._dicsBesz[rowInd];
                BelsaVia.Ablakok.Termekek.bevetelezesekGyariszamok gyariszamok = new BelsaVia.Ablakok.Termekek.bevetelezesekGyariszamok(besz.Gyariszamok);
                gyariszamok.ShowDialog();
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

        /// <summary>
        /// Each deletion has its own try block, so one failed purchase is reported by its Azonosito
        /// and the rest are still attempted. The search is then re-run once, which rebuilds the
        /// grid and _dicsBesz without the deleted rows.
        /// </summary>
        private void BtnBeszerzesTorleseClick(object sender, EventArgs e)
        {
            List<Beszerzes> beszerzesek = this.GetSelectedBeszerzesek();
            if (beszerzesek.Count > 0)
            {
                if (MainWindow.Biztosan("Biztosan törli a kiválasztott beszerzést?"))
                {
                    foreach (Beszerzes item in beszerzesek)
                    {
                        try
                        {
                            Adattar.DeleteBeszerzes(item);
                        }
                        catch (Exception ex)
                        {
                            MainWindow.HibaUzenet("A beszerzés törlése során hiba lépett fel: " + item.Azonosito + "\n" + ex.Message);
                        }
                    }
                    this._btnKereses.PerformClick();
                }
            }
            else
            {
                MainWindow.HibaUzenet("Jelöljön ki egy oszlopot!");
            }
        }

        /// <summary>
        /// All selected purchases go to the dialog together; only an OK result triggers a new
        /// search to show the changed document numbers.
        /// </summary>
        private void BtnBizonylatszamModositasaClick(object sender, EventArgs e)
        {

            List<Beszerzes> beszerzesek = this.GetSelectedBeszerzesek();
            if (beszerzesek.Count() < 1)
            {
                MainWindow.HibaUzenet("Jelöljön ki módosítandó beszerzést");
                return;
            }

            BeszerzestModositInputDialog dial = new BeszerzestModositInputDialog(beszerzesek);
            if (dial.ShowDialog() == DialogResult.OK)
            {
                this._btnKereses.PerformClick();
            }
        }

        private void BtnNyomtatasClick(object sender, EventArgs e)
        {
            try
            {
                // A negative id has no key in _dicsBesz, so the lookup throws and the catch
                // reports the printing failure.
                int id = MainWindow.GetSelectedRowId(this.termekDgw1);
                Beszerzes besz = this._dicsBesz[id];
                BeszerzesNyomtatasa.Nyomtat(besz.Torzs, true);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A beszerzés nyomtatása sikertelen!\n" + ex.Message);
            }
        }

        /// <summary>
        /// The partner search window is opened with the "gyarto" argument. The chosen partner's
        /// name goes into the disabled supplier box, whose text BtnKeresesClick uses as the
        /// supplier filter; BtnKivalasztastTorolClick empties it to drop that filter.
        /// </summary>
        private void _btnPartnertKivalaszt_Click(object sender, EventArgs e)
        {
            BelsaVia.Ablakok.Partnerek.partnerekKeresese partkeres = new BelsaVia.Ablakok.Partnerek.partnerekKeresese("gyarto");
            partkeres.ShowDialog();
            if (partkeres.DialogResult == DialogResult.OK)
            {
                Partner part = partkeres.getSelectedPartner();
                if (part == null)
                {
                    MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                    return;
                }
                this._txbBeszallito.Text = (part.Partnernev);
            }
        }

        private void BtnKivalasztastTorolClick(object sender, EventArgs e)
        {
            this._txbBeszallito.Text = string.Empty;
        }

        /// <summary>
        /// Unlike ShowBeszerzes, this opens every item of the first selected purchase's Torzs,
        /// whatever product they are for.
        /// </summary>
        private void BtnBeszerzesAdataiClick(object sender, EventArgs e)
        {
            List<Beszerzes> beszerzesek = this.GetSelectedBeszerzesek();
            if (beszerzesek.Count < 1)
            {
                MainWindow.HibaUzenet("Nincs kiválasztva megfelelően egy sor!");
                return;
            }

            BeszerzesTorzs torzs = beszerzesek[0].Torzs;
            MainWindow.CurrentApp.MDIShow(typeof(beszerzesekAdottTetelreReszletesen), new object[] { torzs.Beszerzesek });
        }

        private void BtnBejovoSzamlaAdataiClick(object sender, EventArgs e)
        {
            try
            {
                List<Beszerzes> beszerzesek = this.GetSelectedBeszerzesek();
                if (beszerzesek.Count < 1)
                {
                    MainWindow.HibaUzenet("Nincs kiválasztva megfelelően egy sor!");
                    return;
                }

                BeszerzesTorzs torzs = beszerzesek[0].Torzs;
                // A BejovoSzamlaAzon below 1 is treated as having no incoming invoice; when the
                // lookup returns several invoices, only the first is opened.
                if (torzs.BejovoSzamlaAzon < 1)
                {
                    MainWindow.HibaUzenet("Ehhez a beszerzéshez nem tartozik bejövő számla!");
                    return;
                }

                List<SzamlaBejovo> szamlak = Adattar.GetSzamlaBejovo(torzs.BejovoSzamlaAzon);
                if (szamlak.Count < 1)
                {
                    MainWindow.HibaUzenet("Nem találtuk meg a hozzá tartozó bejövő számlát!");
                    return;
                }

                MainWindow.CurrentApp.MDIShow(typeof(BelsaVia.Ablakok.ujSzamla.BejovoSzamlaAdataiReszeltfizetestRegisztral), new object[] { szamlak[0] });
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Setting _dtpIg here fires dtpDatumraIg_ValueChanged, whose condition is then false, so
        /// the pair does not loop; moving the start date to the 10th while the end is the 5th sets
        /// both to the 10th.
        /// </summary>
        private void dtpDatumraTol_ValueChanged(object sender, EventArgs e)
        {
            if (this._dtpTol.Value > this._dtpIg.Value)
            {
                this._dtpIg.Value = this._dtpTol.Value;
            }
        }

        /// <summary>
        /// Mirror of the start-date rule: an end date earlier than the start pulls the start date
        /// back to it.
        /// </summary>
        private void dtpDatumraIg_ValueChanged(object sender, EventArgs e)
        {
            if (this._dtpIg.Value < this._dtpTol.Value)
            {
                this._dtpTol.Value = this._dtpIg.Value;
            }
        }
    }
}
