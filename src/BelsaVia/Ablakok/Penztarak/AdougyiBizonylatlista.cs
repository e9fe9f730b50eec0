/*
 * Tax receipt search window built on BizonylatokKeresese. It turns the optional button into a
 * list-print action and preselects the current user's home shop in cbuzletek. The print button
 * passes the grid's receipts to AdougyiBizonylatokNyomtatasa.nyomtatas.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace BelsaVia.Ablakok.Penztarak
{
    using Alaposztalyok;
    using Ablakok.Keresesek;
    using Nyomtatas;

    partial class AdougyiBizonylatlista : BizonylatokKeresese
    {
        public AdougyiBizonylatlista()
        {
            InitializeComponent();
            btnFakultativ.Text = "Lista nyomtatása";
            btnFakultativ.Visible = true;
            int i = 0;
            foreach (var item in cbuzletek.Items)
            {
                // Index 0 is skipped, so the first entry is never selected; if no later entry
                // matches the user's shop azon, the selection is left unchanged.
                if(i == 0) { i++; continue; }
                if(((KeyValuePair<int, UzletAdatok>)item).Value.azon == MainWindow.CurrentApp.User.AlapUzlet.azon)
                {
                    cbuzletek.SelectedIndex = i; break;
                }
                i++;
            }
            // Runs the search as soon as the window is shown so the list opens already filled.
            Shown += (s, e) => btnKeres.PerformClick();
        }

        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            BelsaVia.Nyomtatas.AdougyiBizonylatokNyomtatasa.nyomtatas(DGWSzamlak.getSzamlak());
        }
    }
}
