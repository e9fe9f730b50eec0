/*
 * Lists consignment placements for taking back and lets several rows be selected. The optional
 * button collects the selected placements and checks that they share one customer. It then closes
 * this form and opens the handling window with them.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Keresesek
{
    class kihelyezesekKezeleseBizomanyiTetelek : BizonylatokKeresese
    {
        public List<BizomanyiKihelyezes> gyujtoszamlak = new List<BizomanyiKihelyezes>();

        public kihelyezesekKezeleseBizomanyiTetelek() : base("Bizományi kihelyezés visszavételezése", false)
        {
            List<Szamlatipus> SzTipusok = new List<Szamlatipus>();
            SzTipusok.Add(Szamlatipus.bizomanyikihelyezes);
            SetCkblSzamlatipusChecked(SzTipusok, true);
            btnExport.Visible = false;
            btnFakultativ.Text = "Bizományi kihelyezést kezel";
            NemcsakLezaratlanok = true;
            btnFakultativ.Visible = true;
            ckbTetelesen.Visible = false;
            // The grid is replaced before DGWSzamlakInitBeallitasai runs, so that call works on
            // this new instance.
            this.DGWSzamlak = new SzamlaDgw(new List<AbsztraktSzamla>(), this, new System.Drawing.Point(12, 183), new System.Drawing.Size(894, 375), true);
            DGWSzamlakInitBeallitasai();
        }

        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            // Cleared first so rows from an earlier, rejected attempt are not carried over.
            gyujtoszamlak.Clear();

            List<int> KijeloltakSorszamai = DGWSzamlak.KijeloltSorok;
            if (KijeloltakSorszamai.Count > 0)
            {
                foreach (int i in KijeloltakSorszamai)
                {
                    BizomanyiKihelyezes sor = (BizomanyiKihelyezes)DGWSzamlak.Rows[i].DataBoundItem;

                    // The first selected row fixes the customer, and each later row must have the
                    // same customer identifier. For example, rows of customers 5, 5 and 7 stop at
                    // the third row with an error. The list then holds two rows and nothing opens.
                    if (gyujtoszamlak.Count == 0)
                    {
                        gyujtoszamlak.Add(sor);
                    }
                    else if (gyujtoszamlak[0].Vevo.Azonosito == sor.Vevo.Azonosito)
                    {
                        gyujtoszamlak.Add(sor);
                    }
                    else
                    {
                        MainWindow.HibaUzenet("Nem azonos vevőtől származnak a kihelyezések!");
                        return;
                    }
                }
                // This form is closed before the handling window opens. The list goes in as the
                // only element of the argument array, typed as the constructor takes it.
                Close();
                MainWindow.CurrentApp.MDIShow(typeof(BizomanyiKihelyezesek.kezeleseBizomanyiTetelekKezelese1), new object[] { new List<AbsztraktSzamla>(gyujtoszamlak) });
            }
            else
            {
                // With no selection only a message is shown, and the form stays open.
                MainWindow.HibaUzenet("Jelöljön ki kezelendő kihelyezést!");
            }
        }

    }
}
