using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Partnerek
{
    /// <summary>
    /// Partner kiválasztása a hívó által összeállított listából. Kettős kattintás vagy a Kiválaszt
    /// gomb OK-val zárja az ablakot; a választott partnert a GetKivalasztottPartner adja.
    /// </summary>
    public partial class PartnerKivalasztasaEloreGyartottListabol : Form
    {
        private Partner kivalasztottPartner;

        public PartnerKivalasztasaEloreGyartottListabol(List<Partner> partnerek)
        {
            InitializeComponent();
            dgvPartnerek.AutoGenerateColumns = false;
            dgvPartnerek.DataSource = partnerek;
            lblDarab.Text = partnerek.Count + " partner";
        }

        public Partner GetKivalasztottPartner()
        {
            return kivalasztottPartner;
        }

        private void Kivalaszt(object sender, EventArgs e)
        {
            int index = MainWindow.GetSelectedRowId(dgvPartnerek);
            if (index < 0)
            {
                MainWindow.HibaUzenet("Nincs kiválasztva partner!");
                return;
            }
            kivalasztottPartner = (Partner)dgvPartnerek.Rows[index].DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void dgvPartnerek_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A fejlécre (-1. sor) kattintás nem választ.
            if (e.RowIndex >= 0)
            {
                Kivalaszt(sender, e);
            }
        }
    }
}
