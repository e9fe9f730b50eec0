/*
 * Narrows the inherited document search to reservations and, when one is chosen by button or grid
 * double-click, loads the partner's reservations and opens a separate cancellation window with
 * them, closing this one.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace BelsaVia.Ablakok.Keresesek
{
    class FoglalasTorlese : BizonylatokKeresese
    {
        /// <summary>
        /// Only the reservation type is checked, and the copy-count spinner takes its maximum and
        /// default from the invoice type's settings.
        /// </summary>
        public FoglalasTorlese()
            : base("Foglalás törlése",false)
        {
            List<Szamlatipus> tipusok = new List<Szamlatipus>();
            tipusok.Add(Szamlatipus.foglalas);
            SetCkblSzamlatipusChecked(tipusok, true);

            ckbTetelesen.Visible = false;

            btnFakultativ.Text = "Kiválaszt";
            btnFakultativ.Visible = true;
            lblPeldanyszam.Visible = true;
            nudPeldanyszam.Visible = true;
            ckbOsszesSzamlatCheckol.Enabled = false;

            BtnZarasValtas.Visible = true;
            LblEv.Visible = true;
            
            BtnZarasValtas.Visible = false;
            LblEv.Visible = false;
            _ckbUzletbenMarad.Visible = false;

            // The grid is rebuilt empty, so its init call and DoubleClick wiring must follow and
            // act on the new instance.
            DGWSzamlak = new SzamlaDgw(new List<BelsaVia.Szamlak.AbsztraktSzamla>(), this, new System.Drawing.Point(12, 183), new System.Drawing.Size(894, 375), false);

            DGWSzamlakInitBeallitasai();

            DGWSzamlak.DoubleClick += BtnFakultativClick;

            nudPeldanyszam.Maximum = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
            nudPeldanyszam.Value = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Alapertelmezettpeldanyszam;
        }
        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            try
            {
                // Uses the partner field, not the selected row; a null or empty list shows an
                // error and keeps this window open.
                List<KeszletFoglalas> foglalasok = UjSzamlaAbstractSzamla.PartnerFoglalasai(partner);


                if (foglalasok == null || foglalasok.Count < 1)
                {
                    MainWindow.HibaUzenet("A partnernek nincsenek foglalásai!");
                    return;

                }
                else
                {
                    // This window closes only after the cancellation window has been shown.
                    MainWindow.CurrentApp.MDIShow(typeof(BelsaVia.Ablakok.ujSzamla.ujSzamlaFoglalasTorlese), new object[] { foglalasok });
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }
    }
}
