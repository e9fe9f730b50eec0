/*
 * First step of group invoicing. The user gathers partners into a grid, one at a time or a whole
 * partner group at once, fills in the shared header and picks the issuing shop. Tovább passes the
 * partner list, the header values and the chosen shop's data to a CsoportosSzamlaTermekek window,
 * then closes this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.ujSzamla
{
    public partial class CsoportosSzamla : Form
    {
        public CsoportosSzamla()
        {
            InitializeComponent();
            // The items are read back as KeyValuePair<int, string> in BtnTovabbClick. The Value is
            // shown to the user and the Key selects the shop's data.
            this.cbxUzletKivalasztasa.DataSource = new BindingSource(Adattar.uzletnevek, null);
            this.cbxUzletKivalasztasa.DisplayMember = "Value";
            this.cbxUzletKivalasztasa.ValueMember = "Key";
            // Cash is left out of the payment modes offered in the header.
            szamlaFejlece.Init(Adattar.GetFizetesiModok().Where(f => f.Key != FizetesiMod.Keszpenz).Select(f => f.Key).ToList());
            // The grid starts empty and is filled only through the add buttons.
            partnerDgw.init(new List<Partner>());
            partnerDgw.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        void BtnPartnerHozzaadasaClick(object sender, EventArgs e)
        {
            var partnerekKereses = new partnerekKeresese("kivalaszt");
            partnerekKereses.ShowDialog();
            // Nothing is added when the search dialog is not confirmed.
            if (partnerekKereses.DialogResult != DialogResult.OK)
                return;
            var partner = partnerekKereses.getSelectedPartner();
            partnerDgw.AddPartner(partner);
        }

        void BtnCsoportHozzaadasaClick(object sender, EventArgs e)
        {
            var partnerCsoportKivalasztasa = new PartnerCsoportKivalasztasa();
            if (partnerCsoportKivalasztasa.ShowDialog() != DialogResult.OK)
                return;
            List<Partner> partnerek = Adattar.getPartnerek(partnerCsoportKivalasztasa.PartnerCsoport);
            // Each partner of the chosen group is appended through the same AddPartner call that
            // single additions use.
            partnerek.ForEach(partnerDgw.AddPartner);
        }
        void BtnTovabbClick(object sender, EventArgs e)
        {
            List<Partner> partnerek = partnerDgw.getPartnerek();
            // At least one partner is required before moving on.
            if (partnerek.Count <= 0)
            {
                MainWindow.HibaUzenet("Adjon a listához partnert!");
                return;
            }
            // The selected Key indexes UzletekAdatai. An empty combo box makes the cast fail. The
            // literal 0 is passed for the seconds parameter; the items leave the current warehouse.
            MainWindow.CurrentApp.MDIShow(typeof(CsoportosSzamlaTermekek), partnerek, this.szamlaFejlece.Kelt, this.szamlaFejlece.Teljesites, this.szamlaFejlece.FizetesiHatarido, this.szamlaFejlece.FizetesiMod, this.szamlaFejlece.Penznem, 0, this.szamlaFejlece.SzamlaNyelv, Adattar.UzletekAdatai[((KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key], MainWindow.CurrentApp.Raktar);
            // This window closes once the item window has been opened. The partners live on only
            // in the list passed along.
            Close();
        }

        private void BtnPartnerTorleseClick(object sender, EventArgs e)
        {
            int rowId = MainWindow.GetSelectedRowId(this.partnerDgw);
            // A negative id means no row is selected.
            if (rowId < 0)
                return;
            partnerDgw.Rows.RemoveAt(rowId);
        }
    }
}
