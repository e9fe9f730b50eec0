/*
 * Profit query form. The constructor fills the grouping, cost basis, warehouse and issuer lists.
 * Lekérdez sends these, the date range and the chosen partners to Adattar.getHaszon, then binds
 * the returned table to the grid. Selecting grid cells shows their sum and average. The two date
 * handlers keep the start date no later than the end date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Keresesek
{
    public partial class haszon_javitott : System.Windows.Forms.Form
    {
        public haszon_javitott()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            cbxCsoportositas.DataSource = EnumHelper<Adattar.haszonCsoportositas>.ToList();
            cbxCsoportositas.DisplayMember = "Value";
            cbxCsoportositas.ValueMember = "Key";
            // Selects, as the default, the first item whose display text begins with the given
            // label.
            cbxCsoportositas.SelectedIndex = cbxCsoportositas.FindString("Üzlet szerint");
            _cbxHaszonalap.DataSource = EnumHelper<Adattar.haszonBeszarAlapja>.ToList();
            _cbxHaszonalap.DisplayMember = "Value";
            _cbxHaszonalap.ValueMember = "Key";
            _cbxHaszonalap.SelectedIndex = _cbxHaszonalap.FindString("Utolsó beszerzési ár");
            // Index 0 holds the all-warehouses entry, and lekerdez_Click turns index 0 into a null
            // warehouse argument.
            _cbxRaktar.Items.Add(Raktar.OsszesRaktar);
            _cbxRaktar.SelectedIndex = 0;
            foreach(Raktar r in Adattar.GetRaktarak(false))
            {
                _cbxRaktar.Items.Add(r);
            }
            // Index 0 is a plain string, while every later item is a KeyValuePair. That is why the
            // query casts the selection only when the index is above 0.
            _cbxKiallito.Items.Add("Összes üzlet");
            _cbxKiallito.SelectedIndex = 0;
            foreach(KeyValuePair<int, UzletAdatok> ua in Adattar.UzletekAdatai)
            {
                _cbxKiallito.Items.Add(ua);
            }
            dateKezdo.Value = DateTime.Today;
            dateZaro.Value = DateTime.Today;
        }

        private void lekerdez_Click(object sender, EventArgs e)
        {
            UzletAdatok ua = (_cbxKiallito.SelectedIndex > 0) ? ((KeyValuePair<int, UzletAdatok>)_cbxKiallito.SelectedItem).Value : null;
            Raktar r = (_cbxRaktar.SelectedIndex > 0) ? (Raktar)_cbxRaktar.SelectedItem : null;
            // SelectedValue holds the enum key (ValueMember is "Key"), so its string form is
            // parsed back into the enum.
            DataTable dt = Adattar.getHaszon(dateKezdo.Value, dateZaro.Value, (Adattar.haszonCsoportositas)Enum.Parse(typeof(Adattar.haszonCsoportositas), cbxCsoportositas.SelectedValue.ToString()), kivalasztottak, r, ua, _txbSzabadszavas.Text, (Adattar.haszonBeszarAlapja)Enum.Parse(typeof(Adattar.haszonBeszarAlapja), _cbxHaszonalap.SelectedValue.ToString()));
            dgw.DataSource = dt;
            dgw.Update();
            dgw.Refresh();
        }


        private void dtpDatumraTol_ValueChanged(object sender, EventArgs e)
        {
            // Moving the start date past the end date moves the end date with it. The end handler
            // that this triggers then finds no conflict, so the two handlers do not loop.
            if (dateKezdo.Value > dateZaro.Value)
            {
                dateZaro.Value = dateKezdo.Value;
            }
        }

        private void dtpDatumraIg_ValueChanged(object sender, EventArgs e)
        {
            if (dateZaro.Value < dateKezdo.Value)
            {
                dateKezdo.Value = dateZaro.Value;
            }
        }

        private void dgw_SelectionChanged(object sender, EventArgs e)
        {
            if (dgw.SelectedCells.Count > 0)
            {
                // Cells that do not parse as decimal add 0 but still count toward the average. For
                // example, cells 10, 20 and "abc" give a sum of 30.00 and an average of 10.00.
                decimal ossz = 0;
                foreach (DataGridViewCell dgwc in dgw.SelectedCells)
                {
                    decimal tmp = 0;
                    decimal.TryParse(dgwc.Value.ToString(), out tmp);
                    ossz += tmp;
                }
                // The "0,0.00" format adds group separators and two decimals using the current
                // culture.
                _info.Text = dgw.SelectedCells.Count.ToString() + " db kijelölt cella összege: " + string.Format("{0:0,0.00}", ossz) + "      Átlaga: " + string.Format("{0:0,0.00}", Math.Round(ossz / dgw.SelectedCells.Count, 2));
            }
        }
        /// <summary>
        /// Starts empty and is sent with every query. It is replaced only when the partner dialog
        /// closes with OK.
        /// </summary>
        List<Partner> kivalasztottak = new List<Partner>();
        private void _btnLetezoPartnertKivalaszt_Click(object sender, EventArgs e)
        {
            Partnerek.partnerekKeresese partnerKivalasztas = new Partnerek.partnerekKeresese("tobbetkivalaszt");
            partnerKivalasztas.ShowDialog();
            if (partnerKivalasztas.DialogResult == DialogResult.OK)
            {
                kivalasztottak = partnerKivalasztas.getSelectedPartnerek();
                if (kivalasztottak.Count > 0)
                {
                    if (kivalasztottak.Count == 1)
                    {
                        _txbPartnerek.Text = kivalasztottak.First().Partnernev;
                    }
                    else
                    {
                        _txbPartnerek.Text = kivalasztottak.Count.ToString() + " db partner kiválasztva";
                    }
                }
                else
                {
                    // An empty selection resets the list, while the partner text box keeps its
                    // earlier text.
                    kivalasztottak = new List<Partner>();
                }
            }
        }
    }
}
