/*
 * Search window for choosing an invoice to reprint. Only the szamla type is preselected, the
 * optional button takes the selected row, and the itemized checkbox is hidden. The chosen invoice
 * is stored in kivalasztott and passed to a szamlaUjranyomtatasa window opened through MDIShow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.Keresesek
{
    class szamlaUjraNyomtatasaKereses : BizonylatokKeresese
    {
        internal Szamla kivalasztott;

        public szamlaUjraNyomtatasaKereses() : base(null, true)
        {
            btnFakultativ.Text = "Számla kiválasztása";
            var ts = new List<Szamlatipus>();
            ts.Add(Szamlatipus.szamla);
            SetCkblSzamlatipusChecked(ts, true);
            btnFakultativ.Visible = true;
            ckbTetelesen.Visible = false;
        }

        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            try
            {
                int id = MainWindow.GetSelectedRowId(DGWSzamlak);
                if (id >= 0)
                {
                    kivalasztott = (Szamla)DGWSzamlak.Rows[id].DataBoundItem;
                    MainWindow.CurrentApp.MDIShow(typeof(szamlaUjranyomtatasa),new object[] { kivalasztott });
                }
                else
                    throw new Exception("Válasszon ki számlát a táblázatból.");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A számla készítése nem sikerült!\n" + ex.Message);
            }
        }
    }
}
