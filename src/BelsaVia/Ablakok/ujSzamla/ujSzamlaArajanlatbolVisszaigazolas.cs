/*
 * A header form for an ArajanlatVisszaigazolasa based on an Arajanlat. It reuses the proforma
 * header and relabels the due-date field as the expected delivery date. Fulfillment,
 * payment-method and currency controls are hidden, and the Arajanlat's buyer is preselected.
 * Tovább closes the form and opens ujSzamlaArajanlatbolVisszaigazolasTermekek with the same
 * Arajanlat.
 */
using System;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    class ujSzamlaArajanlatbolVisszaigazolas : UjSzamlaAbstractSzamla
    {
        private readonly Arajanlat _arajanlat;
        public ujSzamlaArajanlatbolVisszaigazolas(Arajanlat arajanlat) : base(Szamlatipus.proforma)
        {
            _arajanlat = arajanlat;
            lblFizHatIdo.Visible = true;
            lblFizHatIdo.Text = "Várható szállítás";
            dtpSzamlaFizetesiHatarido.Visible = true;
            txbSzamlaNap.Visible = true;
            lblTeljesites.Visible = false;
            dtpSzamlaTeljesites.Visible = false;
            cbxSzamlaFizetesiMod.Visible = false;
            cbxSzamlaPenznem.Visible = false;
            lblFizMod.Visible = false;
            lblPenznem.Visible = false;
            lblSzamlanap.Visible = false;
            btnKijeloltekHasznalata.Visible = true;
            btnTovabb.Enabled = false;
            Text = @"Árajánlat";            
            // The partner is selected only after the fields are set up, using the buyer stored on
            // the Arajanlat.
            partnertKivalaszt(arajanlat.Vevo);
        }

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            Close();
            var kelt = Kelt;
            var teljhat = TeljHat;
            var fizhat = FizHat;
            var fizmod = FizetesModja;
            var penznem = Penznem;
            // The values are positional in the items form's constructor order. The type passed is
            // Szamlatipus.szamla, although this header was built as proforma.
            MainWindow.CurrentApp.MDIShow(typeof(ujSzamlaArajanlatbolVisszaigazolasTermekek), new object[]
            {
                _arajanlat.Vevo,
                kelt, teljhat, fizhat,
                fizmod,
                penznem, Szamlatipus.szamla, new string[4], ElozoSzamlaSorszama, _arajanlat, Nyelv, Adattar.UzletekAdatai[((System.Collections.Generic.KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key],
                (Raktar)_cbxRaktar.SelectedItem
            });
        }
    }
}
