/*
 * Searches and filters incoming invoices. The top panel's filter controls feed BtnKeresClick,
 * which asks Adattar.GetSzamlakBejovo for matches, refills the _szamlak binding list shown in the
 * grid, and then rebuilds the per-currency totals panel. The grid's selected row drives the
 * double-click detail window, the reversal button and the purchase-opening button, each of which
 * reads the SzamlaBejovo bound to that row. The checkbox handlers only enable the date pickers and
 * limit the paid-status radio buttons; the filters are read when a search runs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;


namespace BelsaVia.Ablakok.Keresesek
{
    /// <summary>
    /// Bejövő számlák keresése / szűrése
    /// </summary>
    partial class BejovoSzamlakKeresese : Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dtpErkezesIg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpKeltTol;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbSzamlaSorszam;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txbBeszallito;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox ckbSajatFelhasznalas;
        private System.Windows.Forms.CheckBox ckbDatumotFigyelKelt;
        private System.Windows.Forms.Button btnKeres;
        private System.Windows.Forms.DataGridView dgwBejovoSzamlak;
        private System.Windows.Forms.CheckBox ckbEladás;
        private System.Windows.Forms.ComboBox cbFizetesiMod;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpKeltIg;
        private System.Windows.Forms.CheckBox ckbLejartak;
        private System.Windows.Forms.Label lblTulcsordulas;
        private System.Windows.Forms.DateTimePicker dtpErkezesTol;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox ckbDatumotFigyelErkezes;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbOsszes;
        private System.Windows.Forms.RadioButton rbNemFizetve;
        private System.Windows.Forms.RadioButton rbFizetve;
        private System.Windows.Forms.Button btnSztornoz;
        private System.Windows.Forms.CheckBox ckbBizonylatotNyomtat;
        private Button _btnBeszerzestMegnyit;
        private Button btnExport;
        private Panel panelOsszegzes;
        private Label lblOsszegzes;

        /// <summary>
        /// The grid's data source and the input for the totals. It is cleared and refilled in place
        /// on each search, so the grid binding set in the constructor stays valid.
        /// </summary>
        private readonly BindingList<SzamlaBejovo> _szamlak = new BindingList<SzamlaBejovo>();
        

        public BejovoSzamlakKeresese()
        {
            InitializeComponent();

            // Típusok betöltése
            cbFizetesiMod.DataSource = Enum.GetValues(typeof(FizetesiMod));
                
            // Felület feltöltése
            dgwBejovoSzamlak.DataSource = _szamlak;
            // Whole-row selection, so a click on any cell selects the invoice row that the
            // double-click and both row buttons act on.
            dgwBejovoSzamlak.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgwBejovoSzamlak.DoubleClick += DataGridView1DoubleClick;

                // sztornó engedélyének lekérdezése
            btnSztornoz.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.BejovoSzamlaSztornozasa);      
        }

        private void DataGridView1DoubleClick(object sender, EventArgs e)
        {
            int selectedRow = MainWindow.GetSelectedRowId(dgwBejovoSzamlak);

            // A negative id means no usable row is selected, so nothing opens.
            if (selectedRow < 0) return;

            // Passes the row's bound invoice as the single element of the argument array for the
            // detail window.
            MainWindow.CurrentApp.MDIShow(typeof(ujSzamla.BejovoSzamlaAdataiReszeltfizetestRegisztral), new []{dgwBejovoSzamlak.Rows[selectedRow].DataBoundItem});
        }
        private void CkbDatumotFigyelCheckedChanged(object sender, EventArgs e)
        {
            // These only gray out the pickers. BtnKeresClick checks the checkbox itself and sends
            // an open range when it is off, whatever the pickers show.
            dtpKeltTol.Enabled = ckbDatumotFigyelKelt.Checked;
            dtpKeltIg.Enabled = ckbDatumotFigyelKelt.Checked;
        }

        /// <summary>
        /// Maps the radio group to the code passed to the search: 1 paid, 0 unpaid, -1 all. The -1
        /// is also returned if neither of the first two buttons is checked.
        /// </summary>
        private int GetRadioButtonFizetveValue()
        {
            if (rbFizetve.Checked) return 1;
            if (rbNemFizetve.Checked) return 0;
            return -1;
        }

        private void BtnKeresClick(object sender, EventArgs e)
        {
            try
            {
                // Clearing first makes each search replace the previous results instead of adding
                // to them.
                _szamlak.Clear();

                // An unchecked date filter becomes the open range DateTime.MinValue to
                // DateTime.MaxValue. For example, with only the arrival filter checked, the
                // issue-date bounds sent are Min and Max, and the arrival bounds are the two
                // picker values.
                foreach (var sz in Adattar.GetSzamlakBejovo(
                    txbSzamlaSorszam.Text,
                    txbBeszallito.Text,
                    ckbDatumotFigyelKelt.Checked
                        ? dtpKeltTol.Value
                        : DateTime.MinValue,
                    ckbDatumotFigyelKelt.Checked
                        ? dtpKeltIg.Value
                        : DateTime.MaxValue,
                    ckbDatumotFigyelErkezes.Checked
                        ? dtpErkezesTol.Value
                        : DateTime.MinValue,
                    ckbDatumotFigyelErkezes.Checked
                        ? dtpErkezesIg.Value
                        : DateTime.MaxValue,
                    GetRadioButtonFizetveValue(),
                    ckbLejartak.Checked,
                    ckbSajatFelhasznalas.Checked,
                    ckbEladás.Checked,
                    (FizetesiMod)cbFizetesiMod.SelectedItem,
                    -1
                    ))
                {
                    _szamlak.Add(sz);
                }

                // The warning appears only when the row count equals the user's row limit exactly.
                // With a limit of 500, 500 rows show it and 499 rows hide it.
                lblTulcsordulas.Visible = _szamlak.Count ==
                    MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit;

                dgwBejovoSzamlak.Refresh();

                // Runs after the list is filled, because the totals are computed from _szamlak.
                OsszegzesMegjelenitese();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        private void OsszegzesMegjelenitese()
        {
            // The previous search's lines are removed; with no invoices the summary panel is hidden.
            foreach (Label lbl in panelOsszegzes.Controls.OfType<Label>().Where(l => l != lblOsszegzes).ToList())
                lbl.Dispose();
            // The previous lines are already removed, so an empty result leaves a hidden, empty
            // panel.
            panelOsszegzes.Visible = _szamlak.Count > 0;
            if (_szamlak.Count < 1) return;

            int i = 0;
            // One summary line per distinct currency among the results.
            foreach (var penznem in _szamlak.Select(s => s.Penznem).Distinct())
            {
                // Sums the gross amount within one currency. For example, HUF invoices of 1000 and
                // 2500 give 3500, formatted with 2 decimals.
                double ossz = _szamlak.Where(s => s.Penznem.Equals(penznem)).Sum(s => s.BruttoOsszeg);

                Label lbl1 = new Label { AutoSize = true, Text = penznem.ToString() };
                Label lbl2 = new Label { AutoSize = true, Text = FormazasiBeallitasok.PenzOsszegetFormaz(ossz, 2) };

                panelOsszegzes.Controls.Add(lbl1);
                panelOsszegzes.Controls.Add(lbl2);
                // Lines are spaced 25 px apart from y = 10: the first currency is at 10, the
                // second at 35. The currency name sits at x = 100 and the amount at x = 150.
                lbl1.Location = new System.Drawing.Point(100, 10 + i * 25);
                lbl2.Location = new System.Drawing.Point(150, 10 + i * 25);
                i++;
            }

            // Fits the panel to the line count. Two currencies give 2 * 25 + 15 = 65 px.
            panelOsszegzes.Height = i * 25 + 15;
        }

        /// <summary>
        /// Expired invoices are treated as unpaid. Checking this forces "Nem fizetve" and locks the
        /// other two options; unchecking it resets to "Összes" and re-enables all three.
        /// </summary>
        private void CkbLejartakCheckedChanged(object sender, EventArgs e)
        {
            if (ckbLejartak.Checked)
            {
                rbNemFizetve.Checked = true;
                rbFizetve.Enabled = false;
                rbOsszes.Enabled = false;
            }
            else
            {
                rbOsszes.Checked = true;
                rbNemFizetve.Enabled = true;
                rbFizetve.Enabled = true;
                rbOsszes.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule as the issue-date checkbox: this only enables the arrival pickers, and the
        /// search reads the checkbox.
        /// </summary>
        private void CkbDatumotFigyelErkezesCheckedChanged(object sender, EventArgs e)
        {
            dtpErkezesIg.Enabled = ckbDatumotFigyelErkezes.Checked;
            dtpErkezesTol.Enabled = ckbDatumotFigyelErkezes.Checked;
        }

        private void BtnSztornozClick(object sender, EventArgs e)
        {
            try
            {
                int sorszam = MainWindow.GetSelectedRowId(dgwBejovoSzamlak);

                // Validation failures are thrown so that the single catch below shows them as an
                // error message.
                if (sorszam < 0) throw new Exception("Válasszon ki érvényesen egy sztornózandó sort!");

                var szamla = (SzamlaBejovo) dgwBejovoSzamlak.Rows[sorszam].DataBoundItem;

                // An invoice already marked as reversed is refused before Adattar is called.
                if (szamla.Sztornozott) throw new Exception("Ezt a számlát már sztornózták!");

                Penztarbizonylat penztarbizonylat = Adattar.BejovotSztornoz(szamla);

                // Printing needs both the checkbox and a returned voucher, so a null result skips
                // printing but still reports success.
                if (ckbBizonylatotNyomtat.Checked && penztarbizonylat != null)
                    penztarbizonylat.nyomtat();

                MainWindow.Sikerult("A számla sztornózása sikerült!");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        private void BtnBeszerzestMegnyitClick(object sender, EventArgs e)
        {
            try
            {
                int sorszam = MainWindow.GetSelectedRowId(dgwBejovoSzamlak);

                // Reuses the reversal's selection message text.
                if (sorszam < 0) throw new Exception("Válasszon ki érvényesen egy sztornózandó sort!");

                var szamla = (SzamlaBejovo) dgwBejovoSzamlak.Rows[sorszam].DataBoundItem;

                // Looks up the purchase record by the invoice's Azon. Its Beszerzesek are passed
                // as the only argument to the detail window.
                BeszerzesTorzs beszerzesTorzs = Adattar.GetBeszerzesByBejovoSzamlaAzon(szamla.Azon);

                MainWindow.CurrentApp.MDIShow(typeof(beszerzesekAdottTetelreReszletesen), new object[]{beszerzesTorzs.Beszerzesek});
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        private void BtnExportClick(object sender, EventArgs e)
        {
            // Exports the grid under the name "bejovo szamlak".
            MainWindow.ListaExportalasa("bejovo szamlak", dgwBejovoSzamlak);
        }
    }
}
