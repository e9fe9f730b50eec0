/*
 * Adds a function button to the worksheet search window that takes the selected worksheet, rejects
 * it with an error if it is already closed, fills its partner and product data through Adattar,
 * and opens the MunkalapotLezarSzamla window with it.
 */
using System;

namespace BelsaVia.Ablakok.SzervizNS
{
    class MunkalapbolSzamla : MunkalapKeresese
    {
        public MunkalapbolSzamla()
        {
            Text = "Munkalap lezárása";
            btnFunction.Visible = true;
            btnFunction.Click += BtnFunctionClick;
        }

        private void BtnFunctionClick(object sender, EventArgs e)
        {
            int index = MainWindow.GetSelectedRowId(dataGridView1);
            // A negative index means no row is selected, so the click does nothing.
            if (index >= 0)
            {
                Alaposztalyok.Munkalap selectedMunkalap = dataGridView1.Rows[index].DataBoundItem as Alaposztalyok.Munkalap;
                if (selectedMunkalap.Lezart)
                {
                    MainWindow.HibaUzenet("Lezárt munkalapból már nem lehet számlát készíteni!");
                    return;
                }
                selectedMunkalap = Adattar.fillMunkalapPartnerrekTermekekkel(selectedMunkalap);
                MainWindow.CurrentApp.MDIShow(typeof(Ablakok.SzervizNS.MunkalapotLezarSzamla), new Object[] { selectedMunkalap });
            }
        }
    }
}
