/*
 * Incoming-invoice form variant used from a purchase. It prefills from an existing SzamlaBejovo
 * when one is given, locks the supplier and invoice number to the caller's values, and forces the
 * goods type. On confirm it hands the built invoice back through the SzamlaBejovo field with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    class BejovoSzamlaForBeszerzes : BejovoSzamla
    {
        /// <summary>
        /// The caller reads this after the dialog returns OK. Until then it holds the invoice
        /// passed in, or null.
        /// </summary>
        internal SzamlaBejovo SzamlaBejovo;
        public BejovoSzamlaForBeszerzes(string beszallito, string szamlaszam, SzamlaBejovo szamlaBejovo)
        {
            if (szamlaBejovo != null)
            {
                SzamlaBejovo = szamlaBejovo;
                AdatokkalFeltolt(szamlaBejovo);
            }
            // Set after AdatokkalFeltolt, so the caller's supplier and number override any
            // prefilled values.
            this.txbBeszallito.Text = beszallito;
            this.txbSzamlaszam.Text = szamlaszam;
            this.txbBeszallito.Enabled = false;
            this.txbSzamlaszam.Enabled = false;
            this.rbAru.Checked = true;
            this.gpTipus.Visible = false;
            this.ckbNyomtat.Visible = false;
            this.btnFelvesz.Text = "Beszerzéshez ad";
            // Shifting the button left by 50 and widening it by 50 keeps its right edge in place
            // for the longer caption.
            this.btnFelvesz.Location = new System.Drawing.Point(this.btnFelvesz.Location.X - 50, this.btnFelvesz.Location.Y);
            this.btnFelvesz.Size = new System.Drawing.Size(this.btnFelvesz.Size.Width + 50, this.btnFelvesz.Size.Height);

        }
        protected override void BtnFelveszClick(object sender, EventArgs e)
        {
            // Invalid input leaves the dialog open and the field unchanged.
            if (!this.IsInputOk()) return;
            SzamlaBejovo = CreateBejovoSzamla();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
