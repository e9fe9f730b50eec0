using System;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.SzervizNS
{
    /// <summary>
    /// Reuses the worksheet search window. Its button opens the selected worksheet for editing.
    /// </summary>
    internal class MunkalapModositasa : MunkalapKeresese
    {
        public MunkalapModositasa()
        {
            btnFunction.Text = "Módosít";
            btnFunction.Visible = true;
            btnFunction.Click += btnFunction_Click;
        }

        private void btnFunction_Click(object sender, EventArgs e)
        {
            var rowid = MainWindow.GetSelectedRowId(dataGridView1);
            // A negative rowid means no row is selected, and nothing opens.
            if (rowid >= 0)
            {
                var munkalap = dataGridView1.Rows[rowid].DataBoundItem as Munkalap;
                // The search gives partners and products by id only; they are loaded before the
                // edit window gets the worksheet, as MunkalapbolSzamla does.
                munkalap = Adattar.fillMunkalapPartnerrekTermekekkel(munkalap);

                //ha mégsem akarja módosítani mégis megjelenek a kereső, csak a következő ablakot zárom be
                MainWindow.CurrentApp.MDIShow(typeof(MunkalapKeszitese), munkalap);
            }
        }
    }
}
