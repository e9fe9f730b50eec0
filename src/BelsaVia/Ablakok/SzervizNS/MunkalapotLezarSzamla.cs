/*
 * First step of closing a worksheet with an invoice: a trimmed invoice-header form prefilled with
 * the worksheet's partner. Partner filtering and item selection are hidden, leaving dates, payment
 * method, currency, language, shop and warehouse to choose. On continue it closes and opens
 * MunkalapotLezarTermekek with these values and the worksheet, which builds the invoice items from
 * it.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.SzervizNS
{
    internal class MunkalapotLezarSzamla : UjSzamlaAbstractSzamla
    {
        private readonly Munkalap munkalap;

        public MunkalapotLezarSzamla(Munkalap munkalap) : base(Szamlatipus.szamla)
        {
            this.munkalap = munkalap;

            btnKijeloltekHasznalata.Enabled = false;
            btnClear.Enabled = false;
            btnTovabb.Enabled = true;

            txbSzamlaPartner.Text = munkalap.Partner.ToString();

            cbxSzamlaFizetesiMod.Enabled = true;
            cbxSzamlaPenznem.Enabled = true;
            dtpSzamlaFizetesiHatarido.Enabled = true;
            dtpSzamlaKelt.Enabled = true;
            dtpSzamlaTeljesites.Enabled = true;
            txbSzamlaNap.Enabled = true;

            cbSzamlaNyelve.Enabled = true;
            cbSzamlaNyelve.Visible = true;
            lblSzamlaNyelve.Visible = true;
            lblSzamlaNyelve.Enabled = true;

            // With the partner filter hidden, the invoice data group is moved to the top-left
            // corner of the form.
            gpPartnerekSzurese.Visible = false;
            btnClear.Visible = false;
            gpSzamlaAdatai.Location = new System.Drawing.Point(10, 10);

            btnKijeloltekHasznalata.Visible = false;

            //ha a partner átutalással fizethet, akkor csak ez lehet
            if (munkalap.Partner.AtutalassalFizethet)
            {
                // For partners allowed to pay by transfer, transfer is added and selected, and the
                // day count comes from the partner.
                cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Atutalas);
                cbxSzamlaFizetesiMod.SelectedItem = FizetesiMod.Atutalas;
                txbSzamlaNap.Text = munkalap.Partner.AtutalasiNapszam.ToString();
            }

            StartPosition = FormStartPosition.CenterScreen;
            Size = new System.Drawing.Size(400, 300);
        }

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            Close();
            // The header values are read into locals and handed on in the exact parameter order of
            // the MunkalapotLezarTermekek constructor.
            DateTime keltt = Kelt;
            DateTime teljh = TeljHat;
            DateTime fizh = FizHat;
            var fizm = FizetesModja;
            var pen = Penznem;
            // The shop is looked up by the integer key of the selected shop entry.
            MainWindow.CurrentApp.MDIShow(typeof(MunkalapotLezarTermekek),
                munkalap.Partner, //partner
                keltt, //Számla kelte
                teljh, //Számla teljesítése
                fizh, //Számla fizetési határideje
                fizm, //Fizetési mód
                pen, //Pénznem
                Szamlatipus.szamla, //Számla típusa
                munkalap, //Munkalap
                Nyelv, //Nyelve
                Adattar.UzletekAdatai[((System.Collections.Generic.KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key], //Üzletadatok
                (Raktar)_cbxRaktar.SelectedItem //Raktár
            );
        }
    }
}
