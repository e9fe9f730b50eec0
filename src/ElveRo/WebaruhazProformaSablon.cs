/*
 * Shows a web-shop order's partner and payment method in a read-only proforma header. The
 * constructor refuses an order whose payment method text equals a token when the partner may not
 * pay by transfer, by throwing ArtException. ChangeDatabase only closes the form.
 */
using System;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    class WebaruhazProformaSablon : ComponentInfo
    {
        private readonly WebaruhazRendeles rendeles;

        public WebaruhazProformaSablon(WebaruhazRendeles rendeles) : base(Szamlatipus.proforma)
        {
            this.rendeles = rendeles;
            this.apg.Text = this.rendeles.Partner.ToString();

            apq.Visible = false;
            apb.Visible = false;
            apn.Visible = false;
            apc.Visible = false;
            app.Visible = false;
            apf.Visible = false;
            ape.Visible = false;
            apo.Visible = false;
            aph.Visible = true;
            aoz.Enabled = false;

            if (this.rendeles.Partner.AtutalassalFizethet == true)
            {
                // Atutalas is offered only to partners marked AtutalassalFizethet.
                int kod = apb.Items.Add(FizetesiMod.Atutalas);
            }
            if (!this.rendeles.Partner.AtutalassalFizethet)
            {
                if (rendeles.FizetesiMod.ToString() == ImageToken.ChangeDatabase(180598))
                {
                    throw new ArtException(ImageToken.ChangeDatabase(333405));
                }
            }
            // FindString matches by text prefix. When nothing matches, the index is -1 and nothing
            // is selected.
            apb.SelectedIndex = apb.FindString(rendeles.FizetesiMod.ToString());
            // ape shows the partner's transfer day count.
            ape.Text = this.rendeles.Partner.AtutalasiNapszam.ToString();

            this.Text = "Webáruház proforma";

        }

        internal override void ChangeDatabase(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
