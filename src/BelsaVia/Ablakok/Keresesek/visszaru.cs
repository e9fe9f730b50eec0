using System;
using System.Collections.Generic;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.Keresesek
{
    internal class visszaru : BizonylatokKeresese        
    {               
        public visszaru(string title, List<Szamlatipus> tipusok) : base(title, true)
        {
            SetCkblSzamlatipusChecked(tipusok, true);
            btnFakultativ.Text = "Viszárut készít";
            btnFakultativ.Visible = true;
            BtnZarasValtas.Visible = true;
            LblEv.Visible = true;
            lblSzamlaOsszege.Visible = false;
            lblKotojel.Visible = false;
            lblFizMod.Visible = false;
            ckbLejart.Visible = false;
            txbSzamlaOsszegeTol.Visible = false;
            txbSzamlaOsszegeIg.Visible = false;
            cbFizetesiMod.Visible = false;
            cbKiegyenlitett.Visible = false;
            lblKiegyenlites.Visible = false;
            ckbTetelesen.Visible = false;
            ckbOsszesSzamlatCheckol.Enabled = false;
        }

        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            int row = MainWindow.GetSelectedRowId(this.DGWSzamlak);
            if (row >= 0)
            {

                Szamla szamla = (Szamla)this.DGWSzamlak.Rows[row].DataBoundItem;
                if (!String.IsNullOrEmpty (szamla.SztornoSorszam))
                {
                    MainWindow.HibaUzenet("Ebből már készült sztornó számla, nem lehet belőle visszárut készíteni!");
                    return;
                }

                this.Close();
                MainWindow.CurrentApp.MDIShow(typeof(UjSzamlaVisszaruKesziteseTermekek), new object[] { szamla });
            }
            else
            {
                MainWindow.HibaUzenet("Válasszon ki számlát, amiből viszárut szeretne készíteni!");
            }
        }
    }
}
