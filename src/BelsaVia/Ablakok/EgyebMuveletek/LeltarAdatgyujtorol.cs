/*
 * Collects stock-count scans into a grid. Each identifier entered in the text box becomes a row,
 * or adds to the last row if it repeats, and the grid's selection shows that product's photo.
 * Every row also adds its quantity to the static AdatgyujtoSor.Fellelt tally, which keeps a total
 * per product across all rows. A quantity typed before the '*' key applies only to the next scan.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.Termekek;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    public partial class LeltarAdatgyujtorol : Form
    {
        BindingList<AdatgyujtoSor> _sorok = new BindingList<AdatgyujtoSor>();

        public LeltarAdatgyujtorol()
        {
            InitializeComponent();
            _dgv.DataSource = _sorok;
            _dgv.Columns[0].ReadOnly = true;
            _dgv.Columns[1].ReadOnly = false;
            _dgv.Columns[2].ReadOnly = true;
            _dgv.Columns[2].Width = 400;

            var raktarak = Adattar.GetRaktarak(true, false);
            raktarak.Add(new Alaposztalyok.Raktar(0, "Válasszon raktárat!"));
            _cbxRaktar.DataSource = new BindingSource(raktarak, null);
            // The placeholder entry is appended last, so choosing the final index preselects it.
            _cbxRaktar.SelectedIndex = _cbxRaktar.Items.Count - 1;
        }

        private void txbAzonosito_KeyDown(object sender, KeyEventArgs e)
        {
            // Return submits the identifier. '*' instead treats the typed text as the quantity for
            // the next scan.
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Multiply) return;
            double mennyiseg = 1;
            string azonosito = "";
            if (e.KeyCode == Keys.Multiply)
            {
                // If parsing fails, TryParse leaves 0, so the quantity box shows "0". For example,
                // "5" followed by '*' puts 5 in the quantity box and clears the identifier.
                double.TryParse(txbAzonosito.Text, out mennyiseg);
                txbAzonosito.Text = "";
                _txbMennyiseg.Text = mennyiseg.ToString();
                // This keeps the '*' character from being inserted into the now-empty box.
                e.SuppressKeyPress = true;
                return;
            }
            else
            {
                azonosito = txbAzonosito.Text;
                if (!double.TryParse(_txbMennyiseg.Text, out mennyiseg)) mennyiseg = 1;
            }
            // The quantity is reset before the lookup, so a multiplier is used for exactly one
            // scan, even when the lookup fails.
            _txbMennyiseg.Text = "1";

            Termek termek;

            // Only the last row is compared. Scanning A, B, A gives three rows, while A, A gives
            // one row with the quantities added.
            if (_sorok.Count > 0 && _sorok.Last().Azonosito == azonosito)
            {
                termek = _sorok.Last().Termek;
                _sorok.Last().Mennyiseg += mennyiseg;
                // An existing row is increased directly, so the constructor's tally call does not
                // run here and the total is updated explicitly.
                AdatgyujtoSor.addFellelt(termek, mennyiseg);
            }
            else
            {
                termek = Adattar.GetTermekByInputString(azonosito);
                if (termek == null)
                {
                    _lblNincsIlyenTermek.Visible = true;
                    txbAzonosito.Text = "";
                    MainWindow.PlaySound(Ablakok.EgyebMuveletek.Sound.error);
                    return;
                }
                _sorok.Add(new AdatgyujtoSor(azonosito, mennyiseg, termek));
            }
            _lblNincsIlyenTermek.Visible = false;
            _dgv.Update();
            _dgv.Refresh();
            _dgv.ClearSelection();
            // The newest row is selected and scrolled into view. Selecting it also fires
            // SelectionChanged, which loads its photo.
            int elso = _dgv.Rows.Count - 1;
            _dgv.Rows[elso].Selected = true;
            _dgv.FirstDisplayedScrollingRowIndex = elso;
            txbAzonosito.Text = "";
        }

        private void _dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (_dgv.SelectedRows.Count <= 0) return;
            var termek = ((AdatgyujtoSor)_dgv.SelectedRows[0].DataBoundItem).Termek;
            // The photo path is the user's configured image folder joined with the product's
            // Fenykep value.
            termekFenykepei.loadKep(MainWindow.CurrentApp.FelhasznaloiBeallitasok.KepekUtvonala + termek.Fenykep, _pbKep);
        }

        private void LeltarAdatgyujtorol_Load(object sender, EventArgs e)
        {
        }

        private void _beszurasRaktarba_Click(object sender, EventArgs e)
        {
        }
    }
    public class AdatgyujtoSor
    {
        /// <summary>
        /// This static dictionary is shared by every row and every form instance, so totals build
        /// up until it is replaced through Fellelt.
        /// </summary>
        public static Dictionary<Termek, double> _fellelt = new Dictionary<Termek, double>();

        public string Azonosito { get; set; }
        public double Mennyiseg { get; set; }
        public static Dictionary<Termek, double> Fellelt
        {
            get
            {
                return _fellelt;
            }
            set
            {
                _fellelt = value;
            }
        }
        private Termek _termek;
        public Termek Termek
        {
            get
            {
                // When no product was passed in, it is looked up once from Azonosito and then
                // cached.
                if (_termek == null)
                {
                    _termek = Adattar.GetTermekByInputString(Azonosito);

                }
                return _termek;
            }

            set
            {
                _termek = value;
            }
        }
        public string Hely { get; set; }
        public AdatgyujtoSor(string Azonosito, double mennyiseg, Termek termek = null, string _hely = "")
        {
            this.Azonosito = Azonosito;
            this.Mennyiseg = mennyiseg;
            this.Hely = _hely;
            if (termek != null)
            {
                _termek = termek;
            }

            // Reading Termek here runs the lazy lookup, so each new row adds its quantity to the
            // shared tally when it is created.
            addFellelt(Termek, mennyiseg);

        }

        public static void addFellelt(Termek termek, double mennyiseg)
        {
            if (!Fellelt.Keys.Contains(termek))
            {
                Fellelt.Add(termek, mennyiseg);
            }
            else
            {
                Fellelt[termek] += mennyiseg;
            }
        }


    }
}
