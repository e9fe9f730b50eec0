/*
 * Reuses the worksheet search window as a delete window: its function button asks for
 * confirmation, refuses closed worksheets, deletes the selected one through Adattar and reruns the
 * search so the grid drops it.
 */
using System;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.SzervizNS
{
    internal class MunkalapTorlese : MunkalapKeresese
    {
        public MunkalapTorlese()
        {
            btnFunction.Text = "Törlés";
            btnFunction.Visible = true;
            btnFunction.Click += btnFunction_Click;
        }

        private void btnFunction_Click(object sender, EventArgs e)
        {
            // Confirmation comes before the selection check, so it is asked even when no row is
            // selected.
            if (!MainWindow.Biztosan("Biztosan törli a munkalapot?")) return;

            var rowid = MainWindow.GetSelectedRowId(dataGridView1);
            if (rowid >= 0)
            {
                var munkalap = dataGridView1.Rows[rowid].DataBoundItem as Munkalap;
                if (munkalap.Lezart)
                {
                    MainWindow.HibaUzenet("Lezárt munkalapot már nem lehet törölni!");
                    return;
                }

                try
                {
                    Adattar.DeleteMunkalap(munkalap);
                    MainWindow.Sikerult("A törlés sikerült!");
                    // Clicking the search button refreshes the list after a successful delete.
                    btnKereses.PerformClick();
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("A törlés nem sikerült!\n" + ex.Message);
                }
            }
        }
    }
}
