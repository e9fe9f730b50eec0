/*
 * A Windows Forms window that loads cash vouchers for a date range and a cash desk, lists their
 * items in a grid, and totals income and expense. The bool passed to the constructor picks the
 * mode: periodic report with the summary panel and an opening balance, or browser with extra
 * filters, an "Összes" desk, reversal and single-voucher reprint. BtnLekerdezClick fills
 * _bizonylatok and the totals; the grid's unbound payer column then looks up each row's voucher in
 * _bizonylatok, so grid rows must come from the last query. The report print reads its figures
 * back from the summary text boxes, so a query has to run before printing.
 */
namespace BelsaVia.Ablakok.Penztarak
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using BelsaVia.Alaposztalyok;

    /// <summary>
    /// Date-range voucher search. With idoszaki true it is the periodic cash report with opening
    /// and closing balances; otherwise it is a voucher browser with payer, reason, reference and
    /// text filters and reversal.
    /// </summary>
    internal class penztariJelentesekKeresese : Form
    {
        #region Private Fields

        /// <summary>
        /// Payer names for the payer filter. Like the other three filter lists, it is loaded only
        /// in browser mode and stays null in periodic mode.
        /// </summary>
        private readonly BindingList<string> _befizetok;

        private readonly BindingList<string> _hivatkozasok;

        /// <summary>
        /// Chooses the mode for the whole lifetime of the form. It is also passed to the grid on
        /// every query.
        /// </summary>
        private readonly bool _idoszaki;

        private readonly BindingList<string> _jogcimek;

        /// <summary>
        /// Backing list of cbPenztar. In browser mode it also holds the extra "Összes" entry, so
        /// not every item is a real cash desk.
        /// </summary>
        private readonly BindingList<Penztar> _penztarak;

        private readonly BindingList<string> _szovegek;

        /// <summary>
        /// Vouchers of the last query. It stays null until the first query, and
        /// GetPenztarbizonylatByTetel searches it to fill the payer column.
        /// </summary>
        private List<Penztarbizonylat> _bizonylatok;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelKereses;
        private System.Windows.Forms.DateTimePicker dtpIg;
        private System.Windows.Forms.DateTimePicker dtpTol;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnLekerdez;
        private System.Windows.Forms.Panel panelPenztarjelentes;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbPenztar;
        private System.Windows.Forms.Label lblPenztar;
        private System.Windows.Forms.TextBox txbZaroPenzkeszlet;
        private System.Windows.Forms.TextBox txbOsszesBevetel;
        private System.Windows.Forms.TextBox txbOsszesKiadas;
        private System.Windows.Forms.TextBox txbNyitoPenzkeszlet;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbBevetelikSzama;
        private System.Windows.Forms.TextBox txbKiadasikSzama;
        private System.Windows.Forms.TextBox txbOsszesBizonylatSzama;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnNyomtat;
        private System.Windows.Forms.TextBox txbPenznem;
        private BelsaVia.Controls.PenztariBizonylatTetelDgw penztariBizonylatTetelDgw1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbBizonylatTipusa;
        private System.Windows.Forms.Label lblBefizetoFelvevo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbBefizeto;
        private System.Windows.Forms.ComboBox cbHivatkozas;
        private System.Windows.Forms.ComboBox cbSzoveg;
        private System.Windows.Forms.ComboBox cbJogcim;
        private System.Windows.Forms.Button btnNyomtat2;
        private System.Windows.Forms.TextBox txbForgalom;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox ckbSajatFelhasznalas;
        private System.Windows.Forms.Button btnSztornoz;
        private System.Windows.Forms.CheckBox ckbNyomtat;
        private System.Windows.Forms.Button _btnExport;
        private System.Windows.Forms.TextBox gongyolitettbevetel;
        private System.Windows.Forms.Label label15;
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Loads the cash desks, binds the combo boxes and then switches the layout by mode. The
        /// grid column is set up before any data arrives.
        /// </summary>
        public penztariJelentesekKeresese(bool idoszaki)
        {
            InitializeComponent();
            _idoszaki = idoszaki;
            _penztarak = new BindingList<Penztar>(Adattar.GetPenztarak());
            // With no cash desk there is nothing to select, and GetTizedesjegy and the currency
            // box would have no item to read. So the form reports the error, closes, and skips all
            // binding.
            if (_penztarak.Count < 1)
            {
                MainWindow.HibaUzenet("Vegyen fel pénztárat");
                Close();
                return;
            }
            // Binding selects the first desk, so cbPenztar_SelectedIndexChanged fills the currency
            // box here.
            cbPenztar.DataSource = _penztarak;
            // Must run before the first query so that the "Befizeto" column and the
            // CellValueNeeded handler exist when rows are bound.
            DGWInit();
            // Index 0 is "Összes" in the designer's item list.
            cbBizonylatTipusa.SelectedIndex = 0;
            if (!idoszaki)
            {
                Text = @"Pénztári bizonylatok megtekintése";
                // The "Összes" entry is appended last, and the line below selects it as the
                // default. GetTizedesjegy then reads its Penznem.
                _penztarak.Add(new Penztar("Összes", new Penznem("Penznem", "Penznem", 1)));
                // The filter combo boxes are bound only in this branch. In periodic mode their
                // Text stays empty when it is passed to the query.
                _jogcimek = Adattar.getPenztarJogcimek();
                _hivatkozasok = Adattar.getPenztarHivatkozasok();
                _szovegek = Adattar.getSzovegek();
                _befizetok = Adattar.getBefizetok();
                cbBefizeto.DataSource = _befizetok;
                cbJogcim.DataSource = _jogcimek;
                cbHivatkozas.DataSource = _hivatkozasok;
                cbSzoveg.DataSource = _szovegek;
                cbPenztar.SelectedIndex = _penztarak.Count - 1;

                // The payer row and its label start hidden in the designer, and only this branch
                // shows them.
                cbBefizeto.Visible = true;
                panelPenztarjelentes.Visible = false;
                lblBefizetoFelvevo.Visible = true;
                // Adds 25 px so the payer row below the date row fits; the designer height is 64.
                panelKereses.Size += new System.Drawing.Size(0, 25);
            }
            else
            {
                // Periodic mode hides both reversal controls. The single-voucher reprint button
                // stays visible.
                ckbNyomtat.Visible = false;
                btnSztornoz.Visible = false;
            }

            // Reversal also requires the right. In periodic mode the button is hidden anyway.
            btnSztornoz.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.PenztarbizonylatSztornozas);
        }

        #endregion Public Constructors

        #region Protected Methods

        /// <summary>
        /// Standard designer disposal: the component container is released only on an explicit
        /// dispose, then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        private void BtnExportClick(object sender, EventArgs e)
        {
            // Exports whatever the grid currently shows under the name "penztarbizonylatok". After
            // a report print has cleared the grid, nothing is exported until a new query.
            MainWindow.ListaExportalasa("penztarbizonylatok", penztariBizonylatTetelDgw1);
        }

        /// <summary>
        /// Runs the query and fills the grid and all summary boxes. Every failure inside the try
        /// becomes one error message, and the boxes then keep their earlier values.
        /// </summary>
        private void BtnLekerdezClick(object sender, EventArgs e)
        {
            try
            {
                // Stays 0 in browser mode. There the closing balance shown equals the turnover of
                // the range.
                var nyitoPenzkeszlet = 0.0;
                if (_idoszaki)
                {
                    // The opening balance sums every voucher of the chosen cash desk from
                    // DateTime.MinValue up to the day before the start date: payments in add,
                    // payments out subtract. For example, 1000 in and 300 out before the range
                    // gives an opening balance of 700.
                    var penztarbizonylatok = Adattar.getPenztarBizonylatok(DateTime.MinValue,
                        dtpTol.Value.AddDays(-1), (Penztar)cbPenztar.SelectedItem);
                    foreach (var p in penztarbizonylatok)
                    {
                        if (p.Befizetes)
                            nyitoPenzkeszlet += p.TeljesOsszeg;
                        else
                            nyitoPenzkeszlet -= p.TeljesOsszeg;
                    }
                }
                // Maps the three-state checkbox to the own-use filter: Checked → 1, Unchecked → 0,
                // Indeterminate → -1. The designer starts the box Indeterminate, so -1 is the
                // initial value.
                var sajatfelhasznalas = -1;
                switch (ckbSajatFelhasznalas.CheckState)
                {
                    case CheckState.Checked:
                        sajatfelhasznalas = 1;
                        break;

                    case CheckState.Unchecked:
                        sajatfelhasznalas = 0;
                        break;

                    default: break;
                }

                // The filters use each combo box's Text, so typed text counts as well as list
                // items. The voucher type is passed as its display string.
                _bizonylatok = Adattar.getPenztarBizonylatok(dtpTol.Value, dtpIg.Value, (Penztar)cbPenztar.SelectedItem, cbBefizeto.Text, cbHivatkozas.Text, cbJogcim.Text, cbSzoveg.Text, cbBizonylatTipusa.SelectedItem.ToString(), sajatfelhasznalas);
                // Splits the loaded vouchers by the Befizetes flag into counts and sums. For
                // example, one voucher of 500 in and one of 200 out give 1 and 500 for income, 1
                // and 200 for expense, and a turnover of 300.
                var kiadas = 0.0;
                var kiadasDb = 0;
                var bevétel = 0.0;
                var bevetelDb = 0;
                foreach (var p in _bizonylatok)
                {
                    if (p.Befizetes)
                    {
                        bevetelDb++;
                        bevétel += p.TeljesOsszeg;
                    }
                    else
                    {
                        kiadasDb++;
                        kiadas += p.TeljesOsszeg;
                    }
                }
                // The print button starts disabled in the designer and is turned on only after a
                // query that returned vouchers.
                if (_bizonylatok.Count > 0)
                {
                    btnNyomtat.Enabled = true;
                }
                // Binds the items of the loaded vouchers to the grid. Virtual mode then asks
                // CellValueNeeded for each payer cell.
                penztariBizonylatTetelDgw1.init(_bizonylatok, _idoszaki);
                // Every figure is rounded with the decimal places of the selected desk's currency.
                // GetTizedesjegy reads it again for each box.
                txbNyitoPenzkeszlet.Text = Math.Round(nyitoPenzkeszlet, GetTizedesjegy()) + "";
                txbBevetelikSzama.Text = bevetelDb + "";
                txbKiadasikSzama.Text = kiadasDb + "";
                txbOsszesBevetel.Text = Math.Round(bevétel, GetTizedesjegy()) + "";
                txbOsszesBizonylatSzama.Text = _bizonylatok.Count + "";
                txbOsszesKiadas.Text = Math.Round(kiadas, GetTizedesjegy()) + "";
                txbForgalom.Text = Math.Round(bevétel - kiadas, GetTizedesjegy()) + "";
                // Closing balance = opening + income − expense, rounded to the currency's
                // decimals. For example, 700 + 500 − 200 = 1000. Each figure is rounded on its
                // own, so the rounded parts can differ slightly from the rounded closing value.
                txbZaroPenzkeszlet.Text = Math.Round(nyitoPenzkeszlet + bevétel - kiadas, GetTizedesjegy()) + "";
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        private void BtnNyomtatClick(object sender, EventArgs e)
        {
            try
            {
                var penztarbizonylatok = penztariBizonylatTetelDgw1.getPenztarbizonylatok();
                var penztarjelentes = new IdoszakiPenztarjelentes(penztarbizonylatok, (Penztar)cbPenztar.SelectedItem, Convert.ToDouble(txbNyitoPenzkeszlet.Text), Convert.ToDouble(txbZaroPenzkeszlet.Text), dtpTol.Value, dtpIg.Value, Convert.ToDouble(txbOsszesBevetel.Text), Convert.ToDouble(txbOsszesKiadas.Text));
                penztarjelentes.nyomtat();
                // Printing clears the grid. Another report or single-voucher print needs a new
                // query first.
                penztariBizonylatTetelDgw1.DataSource = null;
                penztariBizonylatTetelDgw1.Invalidate();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Reverses the voucher that owns the selected item after the user confirms. The
        /// confirmation comes first, so cancelling touches neither the selection nor the data.
        /// </summary>
        private void BtnSztornozClick(object sender, EventArgs e)
        {
            if (!MainWindow.Biztosan("Biztosan sztornózza a bizonylatot?"))
                return;
            int tetelId = MainWindow.GetSelectedRowId(penztariBizonylatTetelDgw1);
            try
            {
                // GetSelectedRowId gives a negative value when no valid row is selected.
                if (tetelId < 0)
                    throw new Exception("Jelöljön ki érvényesen egy sort!");
                // The row index from GetSelectedRowId is used to read the bound item from the
                // grid.
                var tetel = (PenztarbizonylatTetel)penztariBizonylatTetelDgw1.Rows[tetelId].DataBoundItem;
                // The voucher is loaded from the store by its item rather than taken from
                // _bizonylatok. Its reversal therefore starts from the stored state.
                Penztarbizonylat pb = Adattar.getPenztarBizonylatByPbtetel(tetel);
                // The reversal is prepared on the loaded voucher before it is saved. Printing
                // comes after the save, so a failed save prints nothing.
                Penztarbizonylat.penztarbizonylatSztornotElkeszit(pb);
                Adattar.savePenztaribizonylat(pb);
                // Only in this case is the reversal printed. The option box exists only in browser
                // mode.
                if (ckbNyomtat.Checked)
                {
                    pb.nyomtat();
                }
                MainWindow.Sikerult("A bizonylat sztornózása sikerült!");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Reprints the whole voucher of the selected grid item after confirmation. Any failure,
        /// including no selection, is shown with a fixed prefix before the exception's message.
        /// </summary>
        private void btnNyomtat2_Click(object sender, EventArgs e)
        {
            try
            {
                if (!MainWindow.Biztosan("Kíván az adott tételhez tartozó bizonylatból újat nyomtatni?"))
                    return;
                // Null when no row is selected; that case is reported as an error below.
                var pb = penztariBizonylatTetelDgw1.getSelectedPenztarBizonylat();
                if (pb != null)
                {
                    pb.nyomtat();
                }
                else
                    throw new ArtException("Válasszon ki érvényesen egy elemet!");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Az elem kiválasztása nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Shows the currency name of the chosen desk. When "Összes" is chosen, the name of its
        /// placeholder currency is shown.
        /// </summary>
        private void cbPenztar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Also runs when DataSource is assigned, so the currency box follows the selected
                // cash desk.
                txbPenznem.Text = ((Penztar)cbPenztar.SelectedItem).Penznem.Nev;
            }
            catch (Exception)
            {
                // A desk without a currency, or a missing selection, ends up here instead of
                // crashing the form.
                MainWindow.HibaUzenet(@"A pénztár váltása nem sikerült!");
            }
        }

        /// <summary>
        /// Adds one unbound column that the item objects cannot fill themselves. Its name
        /// "Befizeto" must match the case in PenztariBizonylatTetelDgw1CellValueNeeded.
        /// </summary>
        private void DGWInit()
        {
            penztariBizonylatTetelDgw1.Columns.Add("Befizeto", "Befizető");
            // Virtual mode lets the unbound "Befizeto" column be filled per cell from the parent
            // voucher in CellValueNeeded.
            penztariBizonylatTetelDgw1.VirtualMode = true;
            penztariBizonylatTetelDgw1.CellValueNeeded += PenztariBizonylatTetelDgw1CellValueNeeded;
        }

        /// <summary>
        /// Called once for every rounded figure on the form. With the "Összes" entry selected, it
        /// reads the placeholder currency created in the constructor.
        /// </summary>
        private int GetTizedesjegy()
        {
            // Decimal places of the selected cash desk's currency, used for all rounding on this
            // form.
            return ((Penztar)cbPenztar.SelectedItem).Penznem.Tizedesjegy;
        }

        /// <summary>
        /// Finds the voucher that owns an item by matching Azon, scanning every item of every
        /// loaded voucher. Returns null when the item is not among the last query's vouchers.
        /// </summary>
        private Penztarbizonylat GetPenztarbizonylatByTetel(PenztarbizonylatTetel pbt)
        {
            // A linear scan over all items of all vouchers. Because it runs for every payer cell
            // drawn, the cost grows with rows times loaded items.
            foreach (var b in _bizonylatok)
            {
                foreach (var t in b.Tetelek)
                {
                    if (t.Azon == pbt.Azon)
                    {
                        return b;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Fills unbound cells on demand: it reads the row's item, finds the voucher that owns it,
        /// and writes the payer name only for the "Befizeto" column. Other columns are left as they
        /// are.
        /// </summary>
        private void PenztariBizonylatTetelDgw1CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Every row is taken to hold a PenztarbizonylatTetel from the last query, so the
            // lookup below depends on _bizonylatok matching the grid.
            var pbt = (PenztarbizonylatTetel)penztariBizonylatTetelDgw1.Rows[e.RowIndex].DataBoundItem;
            var pb = GetPenztarbizonylatByTetel(pbt);

            var friss_col_name = penztariBizonylatTetelDgw1.Columns[e.ColumnIndex].Name;
            switch (friss_col_name)
            {
                case "Befizeto":
                    e.Value = pb.Befizeto;
                    break;
                default:
                    break;
            }
            return;
        }

        #endregion Private Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout with three panels. The search panel is docked at the top, the
        /// summary panel at the bottom, and the grid panel fills the rest. The fill panel is added
        /// first, so the two edge panels take their space before it fills what is left. The own-use
        /// box is set up as three-state and starts in the indeterminate state.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelKereses = new System.Windows.Forms.Panel();
            this._btnExport = new System.Windows.Forms.Button();
            this.ckbNyomtat = new System.Windows.Forms.CheckBox();
            this.btnSztornoz = new System.Windows.Forms.Button();
            this.ckbSajatFelhasznalas = new System.Windows.Forms.CheckBox();
            this.cbBefizeto = new System.Windows.Forms.ComboBox();
            this.cbHivatkozas = new System.Windows.Forms.ComboBox();
            this.cbSzoveg = new System.Windows.Forms.ComboBox();
            this.cbJogcim = new System.Windows.Forms.ComboBox();
            this.btnNyomtat2 = new System.Windows.Forms.Button();
            this.lblBefizetoFelvevo = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbBizonylatTipusa = new System.Windows.Forms.ComboBox();
            this.txbPenznem = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPenztar = new System.Windows.Forms.ComboBox();
            this.lblPenztar = new System.Windows.Forms.Label();
            this.dtpIg = new System.Windows.Forms.DateTimePicker();
            this.dtpTol = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLekerdez = new System.Windows.Forms.Button();
            this.panelPenztarjelentes = new System.Windows.Forms.Panel();
            this.gongyolitettbevetel = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txbForgalom = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnNyomtat = new System.Windows.Forms.Button();
            this.txbZaroPenzkeszlet = new System.Windows.Forms.TextBox();
            this.txbOsszesBevetel = new System.Windows.Forms.TextBox();
            this.txbOsszesKiadas = new System.Windows.Forms.TextBox();
            this.txbNyitoPenzkeszlet = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txbBevetelikSzama = new System.Windows.Forms.TextBox();
            this.txbKiadasikSzama = new System.Windows.Forms.TextBox();
            this.txbOsszesBizonylatSzama = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.penztariBizonylatTetelDgw1 = new BelsaVia.Controls.PenztariBizonylatTetelDgw();
            this.panelKereses.SuspendLayout();
            this.panelPenztarjelentes.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.penztariBizonylatTetelDgw1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelKereses
            // 
            this.panelKereses.Controls.Add(this._btnExport);
            this.panelKereses.Controls.Add(this.ckbNyomtat);
            this.panelKereses.Controls.Add(this.btnSztornoz);
            this.panelKereses.Controls.Add(this.ckbSajatFelhasznalas);
            this.panelKereses.Controls.Add(this.cbBefizeto);
            this.panelKereses.Controls.Add(this.cbHivatkozas);
            this.panelKereses.Controls.Add(this.cbSzoveg);
            this.panelKereses.Controls.Add(this.cbJogcim);
            this.panelKereses.Controls.Add(this.btnNyomtat2);
            this.panelKereses.Controls.Add(this.lblBefizetoFelvevo);
            this.panelKereses.Controls.Add(this.label13);
            this.panelKereses.Controls.Add(this.label12);
            this.panelKereses.Controls.Add(this.label11);
            this.panelKereses.Controls.Add(this.label10);
            this.panelKereses.Controls.Add(this.cbBizonylatTipusa);
            this.panelKereses.Controls.Add(this.txbPenznem);
            this.panelKereses.Controls.Add(this.label2);
            this.panelKereses.Controls.Add(this.cbPenztar);
            this.panelKereses.Controls.Add(this.lblPenztar);
            this.panelKereses.Controls.Add(this.dtpIg);
            this.panelKereses.Controls.Add(this.dtpTol);
            this.panelKereses.Controls.Add(this.label1);
            this.panelKereses.Controls.Add(this.btnLekerdez);
            this.panelKereses.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelKereses.Location = new System.Drawing.Point(0, 0);
            this.panelKereses.Name = "panelKereses";
            this.panelKereses.Size = new System.Drawing.Size(1153, 64);
            this.panelKereses.TabIndex = 0;
            // 
            // _btnExport
            // 
            this._btnExport.Location = new System.Drawing.Point(917, 64);
            this._btnExport.Name = "_btnExport";
            this._btnExport.Size = new System.Drawing.Size(64, 23);
            this._btnExport.TabIndex = 24;
            this._btnExport.Text = "Export";
            this._btnExport.UseVisualStyleBackColor = true;
            this._btnExport.Click += new System.EventHandler(this.BtnExportClick);
            // 
            // ckbNyomtat
            // 
            this.ckbNyomtat.AutoSize = true;
            this.ckbNyomtat.Location = new System.Drawing.Point(692, 12);
            this.ckbNyomtat.Name = "ckbNyomtat";
            this.ckbNyomtat.Size = new System.Drawing.Size(105, 17);
            this.ckbNyomtat.TabIndex = 23;
            this.ckbNyomtat.Text = "Sztornót nyomtat";
            this.ckbNyomtat.UseVisualStyleBackColor = true;
            // 
            // btnSztornoz
            // 
            this.btnSztornoz.Location = new System.Drawing.Point(539, 8);
            this.btnSztornoz.Name = "btnSztornoz";
            this.btnSztornoz.Size = new System.Drawing.Size(147, 23);
            this.btnSztornoz.TabIndex = 22;
            this.btnSztornoz.Text = "Pénztárbizonylatot sztornóz";
            this.btnSztornoz.UseVisualStyleBackColor = true;
            this.btnSztornoz.Click += new System.EventHandler(this.BtnSztornozClick);
            // 
            // ckbSajatFelhasznalas
            // 
            this.ckbSajatFelhasznalas.AutoSize = true;
            this.ckbSajatFelhasznalas.Checked = true;
            this.ckbSajatFelhasznalas.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.ckbSajatFelhasznalas.Location = new System.Drawing.Point(292, 13);
            this.ckbSajatFelhasznalas.Name = "ckbSajatFelhasznalas";
            this.ckbSajatFelhasznalas.Size = new System.Drawing.Size(111, 17);
            this.ckbSajatFelhasznalas.TabIndex = 21;
            this.ckbSajatFelhasznalas.Text = "Saját felhasználás";
            this.ckbSajatFelhasznalas.ThreeState = true;
            this.ckbSajatFelhasznalas.UseVisualStyleBackColor = true;
            // 
            // cbBefizeto
            // 
            this.cbBefizeto.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbBefizeto.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbBefizeto.DropDownWidth = 150;
            this.cbBefizeto.FormattingEnabled = true;
            this.cbBefizeto.Location = new System.Drawing.Point(352, 38);
            this.cbBefizeto.MaxDropDownItems = 15;
            this.cbBefizeto.Name = "cbBefizeto";
            this.cbBefizeto.Size = new System.Drawing.Size(181, 21);
            this.cbBefizeto.TabIndex = 20;
            this.cbBefizeto.Visible = false;
            // 
            // cbHivatkozas
            // 
            this.cbHivatkozas.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbHivatkozas.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbHivatkozas.DropDownWidth = 150;
            this.cbHivatkozas.FormattingEnabled = true;
            this.cbHivatkozas.Location = new System.Drawing.Point(679, 65);
            this.cbHivatkozas.MaxDropDownItems = 15;
            this.cbHivatkozas.Name = "cbHivatkozas";
            this.cbHivatkozas.Size = new System.Drawing.Size(141, 21);
            this.cbHivatkozas.TabIndex = 19;
            // 
            // cbSzoveg
            // 
            this.cbSzoveg.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbSzoveg.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbSzoveg.DropDownWidth = 150;
            this.cbSzoveg.FormattingEnabled = true;
            this.cbSzoveg.Location = new System.Drawing.Point(465, 64);
            this.cbSzoveg.MaxDropDownItems = 15;
            this.cbSzoveg.Name = "cbSzoveg";
            this.cbSzoveg.Size = new System.Drawing.Size(140, 21);
            this.cbSzoveg.TabIndex = 18;
            // 
            // cbJogcim
            // 
            this.cbJogcim.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbJogcim.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbJogcim.DropDownWidth = 150;
            this.cbJogcim.FormattingEnabled = true;
            this.cbJogcim.Location = new System.Drawing.Point(270, 64);
            this.cbJogcim.MaxDropDownItems = 15;
            this.cbJogcim.Name = "cbJogcim";
            this.cbJogcim.Size = new System.Drawing.Size(140, 21);
            this.cbJogcim.TabIndex = 17;
            // 
            // btnNyomtat2
            // 
            this.btnNyomtat2.Location = new System.Drawing.Point(836, 63);
            this.btnNyomtat2.Name = "btnNyomtat2";
            this.btnNyomtat2.Size = new System.Drawing.Size(75, 23);
            this.btnNyomtat2.TabIndex = 15;
            this.btnNyomtat2.Text = "Nyomtat";
            this.btnNyomtat2.UseVisualStyleBackColor = true;
            this.btnNyomtat2.Click += new System.EventHandler(this.btnNyomtat2_Click);
            // 
            // lblBefizetoFelvevo
            // 
            this.lblBefizetoFelvevo.AutoSize = true;
            this.lblBefizetoFelvevo.Location = new System.Drawing.Point(267, 42);
            this.lblBefizetoFelvevo.Name = "lblBefizetoFelvevo";
            this.lblBefizetoFelvevo.Size = new System.Drawing.Size(85, 13);
            this.lblBefizetoFelvevo.TabIndex = 16;
            this.lblBefizetoFelvevo.Text = "Befizető/felvevő";
            this.lblBefizetoFelvevo.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(416, 69);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "Szöveg";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(611, 69);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "Hivatkozás";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(222, 69);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Jogcím";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 69);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Bizonylat";
            // 
            // cbBizonylatTipusa
            // 
            this.cbBizonylatTipusa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBizonylatTipusa.FormattingEnabled = true;
            this.cbBizonylatTipusa.Items.AddRange(new object[] {
            "Összes",
            "Befizetés",
            "Kifizetés"});
            this.cbBizonylatTipusa.Location = new System.Drawing.Point(67, 65);
            this.cbBizonylatTipusa.Name = "cbBizonylatTipusa";
            this.cbBizonylatTipusa.Size = new System.Drawing.Size(146, 21);
            this.cbBizonylatTipusa.TabIndex = 8;
            // 
            // txbPenznem
            // 
            this.txbPenznem.Enabled = false;
            this.txbPenznem.Location = new System.Drawing.Point(219, 11);
            this.txbPenznem.Name = "txbPenznem";
            this.txbPenznem.Size = new System.Drawing.Size(63, 20);
            this.txbPenznem.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(151, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "-";
            // 
            // cbPenztar
            // 
            this.cbPenztar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPenztar.FormattingEnabled = true;
            this.cbPenztar.Location = new System.Drawing.Point(67, 10);
            this.cbPenztar.Name = "cbPenztar";
            this.cbPenztar.Size = new System.Drawing.Size(146, 21);
            this.cbPenztar.TabIndex = 5;
            this.cbPenztar.SelectedIndexChanged += new System.EventHandler(this.cbPenztar_SelectedIndexChanged);
            // 
            // lblPenztar
            // 
            this.lblPenztar.AutoSize = true;
            this.lblPenztar.Location = new System.Drawing.Point(12, 14);
            this.lblPenztar.Name = "lblPenztar";
            this.lblPenztar.Size = new System.Drawing.Size(43, 13);
            this.lblPenztar.TabIndex = 4;
            this.lblPenztar.Text = "Pénztár";
            // 
            // dtpIg
            // 
            this.dtpIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpIg.Location = new System.Drawing.Point(167, 39);
            this.dtpIg.Name = "dtpIg";
            this.dtpIg.Size = new System.Drawing.Size(89, 20);
            this.dtpIg.TabIndex = 3;
            // 
            // dtpTol
            // 
            this.dtpTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTol.Location = new System.Drawing.Point(56, 39);
            this.dtpTol.Name = "dtpTol";
            this.dtpTol.Size = new System.Drawing.Size(89, 20);
            this.dtpTol.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Dátum";
            // 
            // btnLekerdez
            // 
            this.btnLekerdez.Location = new System.Drawing.Point(469, 8);
            this.btnLekerdez.Name = "btnLekerdez";
            this.btnLekerdez.Size = new System.Drawing.Size(64, 23);
            this.btnLekerdez.TabIndex = 0;
            this.btnLekerdez.Text = "Lekérdez";
            this.btnLekerdez.UseVisualStyleBackColor = true;
            this.btnLekerdez.Click += new System.EventHandler(this.BtnLekerdezClick);
            // 
            // panelPenztarjelentes
            // 
            this.panelPenztarjelentes.Controls.Add(this.gongyolitettbevetel);
            this.panelPenztarjelentes.Controls.Add(this.label15);
            this.panelPenztarjelentes.Controls.Add(this.txbForgalom);
            this.panelPenztarjelentes.Controls.Add(this.label14);
            this.panelPenztarjelentes.Controls.Add(this.btnNyomtat);
            this.panelPenztarjelentes.Controls.Add(this.txbZaroPenzkeszlet);
            this.panelPenztarjelentes.Controls.Add(this.txbOsszesBevetel);
            this.panelPenztarjelentes.Controls.Add(this.txbOsszesKiadas);
            this.panelPenztarjelentes.Controls.Add(this.txbNyitoPenzkeszlet);
            this.panelPenztarjelentes.Controls.Add(this.label9);
            this.panelPenztarjelentes.Controls.Add(this.label8);
            this.panelPenztarjelentes.Controls.Add(this.label7);
            this.panelPenztarjelentes.Controls.Add(this.label6);
            this.panelPenztarjelentes.Controls.Add(this.txbBevetelikSzama);
            this.panelPenztarjelentes.Controls.Add(this.txbKiadasikSzama);
            this.panelPenztarjelentes.Controls.Add(this.txbOsszesBizonylatSzama);
            this.panelPenztarjelentes.Controls.Add(this.label5);
            this.panelPenztarjelentes.Controls.Add(this.label4);
            this.panelPenztarjelentes.Controls.Add(this.label3);
            this.panelPenztarjelentes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPenztarjelentes.Location = new System.Drawing.Point(0, 409);
            this.panelPenztarjelentes.Name = "panelPenztarjelentes";
            this.panelPenztarjelentes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panelPenztarjelentes.Size = new System.Drawing.Size(1153, 96);
            this.panelPenztarjelentes.TabIndex = 1;
            // 
            // gongyolitettbevetel
            // 
            this.gongyolitettbevetel.Enabled = false;
            this.gongyolitettbevetel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gongyolitettbevetel.Location = new System.Drawing.Point(696, 12);
            this.gongyolitettbevetel.Name = "gongyolitettbevetel";
            this.gongyolitettbevetel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gongyolitettbevetel.Size = new System.Drawing.Size(136, 23);
            this.gongyolitettbevetel.TabIndex = 18;
            this.gongyolitettbevetel.Text = "123456789";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(584, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(103, 13);
            this.label15.TabIndex = 17;
            this.label15.Text = "Göngyölített bevétel";
            // 
            // txbForgalom
            // 
            this.txbForgalom.Enabled = false;
            this.txbForgalom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbForgalom.Location = new System.Drawing.Point(412, 61);
            this.txbForgalom.Name = "txbForgalom";
            this.txbForgalom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txbForgalom.Size = new System.Drawing.Size(136, 23);
            this.txbForgalom.TabIndex = 16;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(300, 64);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(50, 13);
            this.label14.TabIndex = 15;
            this.label14.Text = "Forgalom";
            // 
            // btnNyomtat
            // 
            this.btnNyomtat.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnNyomtat.Enabled = false;
            this.btnNyomtat.Location = new System.Drawing.Point(906, 12);
            this.btnNyomtat.Name = "btnNyomtat";
            this.btnNyomtat.Size = new System.Drawing.Size(110, 46);
            this.btnNyomtat.TabIndex = 14;
            this.btnNyomtat.Text = "Nyomtat";
            this.btnNyomtat.UseVisualStyleBackColor = false;
            this.btnNyomtat.Click += new System.EventHandler(this.BtnNyomtatClick);
            // 
            // txbZaroPenzkeszlet
            // 
            this.txbZaroPenzkeszlet.Enabled = false;
            this.txbZaroPenzkeszlet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbZaroPenzkeszlet.Location = new System.Drawing.Point(696, 64);
            this.txbZaroPenzkeszlet.Name = "txbZaroPenzkeszlet";
            this.txbZaroPenzkeszlet.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txbZaroPenzkeszlet.Size = new System.Drawing.Size(136, 23);
            this.txbZaroPenzkeszlet.TabIndex = 13;
            // 
            // txbOsszesBevetel
            // 
            this.txbOsszesBevetel.Enabled = false;
            this.txbOsszesBevetel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbOsszesBevetel.Location = new System.Drawing.Point(412, 35);
            this.txbOsszesBevetel.Name = "txbOsszesBevetel";
            this.txbOsszesBevetel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txbOsszesBevetel.Size = new System.Drawing.Size(136, 23);
            this.txbOsszesBevetel.TabIndex = 12;
            // 
            // txbOsszesKiadas
            // 
            this.txbOsszesKiadas.Enabled = false;
            this.txbOsszesKiadas.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbOsszesKiadas.Location = new System.Drawing.Point(412, 9);
            this.txbOsszesKiadas.Name = "txbOsszesKiadas";
            this.txbOsszesKiadas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txbOsszesKiadas.Size = new System.Drawing.Size(136, 23);
            this.txbOsszesKiadas.TabIndex = 11;
            // 
            // txbNyitoPenzkeszlet
            // 
            this.txbNyitoPenzkeszlet.Enabled = false;
            this.txbNyitoPenzkeszlet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbNyitoPenzkeszlet.Location = new System.Drawing.Point(696, 38);
            this.txbNyitoPenzkeszlet.Name = "txbNyitoPenzkeszlet";
            this.txbNyitoPenzkeszlet.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txbNyitoPenzkeszlet.Size = new System.Drawing.Size(136, 23);
            this.txbNyitoPenzkeszlet.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(584, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Záró pénzkészlet";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(300, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Összes bevétel";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(300, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Összes kiadás";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(584, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Nyitó pénzkészlet";
            // 
            // txbBevetelikSzama
            // 
            this.txbBevetelikSzama.Enabled = false;
            this.txbBevetelikSzama.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbBevetelikSzama.Location = new System.Drawing.Point(164, 61);
            this.txbBevetelikSzama.Name = "txbBevetelikSzama";
            this.txbBevetelikSzama.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txbBevetelikSzama.Size = new System.Drawing.Size(100, 23);
            this.txbBevetelikSzama.TabIndex = 5;
            // 
            // txbKiadasikSzama
            // 
            this.txbKiadasikSzama.Enabled = false;
            this.txbKiadasikSzama.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbKiadasikSzama.Location = new System.Drawing.Point(164, 35);
            this.txbKiadasikSzama.Name = "txbKiadasikSzama";
            this.txbKiadasikSzama.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txbKiadasikSzama.Size = new System.Drawing.Size(100, 23);
            this.txbKiadasikSzama.TabIndex = 4;
            // 
            // txbOsszesBizonylatSzama
            // 
            this.txbOsszesBizonylatSzama.Enabled = false;
            this.txbOsszesBizonylatSzama.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbOsszesBizonylatSzama.Location = new System.Drawing.Point(164, 9);
            this.txbOsszesBizonylatSzama.Name = "txbOsszesBizonylatSzama";
            this.txbOsszesBizonylatSzama.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txbOsszesBizonylatSzama.Size = new System.Drawing.Size(100, 23);
            this.txbOsszesBizonylatSzama.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Bevételi bizonylatok száma";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Kiadási bizonylatok száma";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Összes bizonylat száma";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.penztariBizonylatTetelDgw1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 64);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1153, 345);
            this.panel3.TabIndex = 2;
            // 
            // penztariBizonylatTetelDgw1
            // 
            this.penztariBizonylatTetelDgw1.AllowUserToAddRows = false;
            this.penztariBizonylatTetelDgw1.AllowUserToDeleteRows = false;
            this.penztariBizonylatTetelDgw1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.penztariBizonylatTetelDgw1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.penztariBizonylatTetelDgw1.Location = new System.Drawing.Point(0, 0);
            this.penztariBizonylatTetelDgw1.Name = "penztariBizonylatTetelDgw1";
            this.penztariBizonylatTetelDgw1.ReadOnly = true;
            this.penztariBizonylatTetelDgw1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.penztariBizonylatTetelDgw1.Size = new System.Drawing.Size(1153, 345);
            this.penztariBizonylatTetelDgw1.TabIndex = 0;
            // 
            // penztariJelentesekKeresese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1153, 505);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelPenztarjelentes);
            this.Controls.Add(this.panelKereses);
            this.Name = "penztariJelentesekKeresese";
            this.Text = "Időszaki pénztárjelentés";
            this.panelKereses.ResumeLayout(false);
            this.panelKereses.PerformLayout();
            this.panelPenztarjelentes.ResumeLayout(false);
            this.panelPenztarjelentes.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.penztariBizonylatTetelDgw1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
