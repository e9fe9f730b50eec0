/*
 * Opens an invoice form for a given partner with all fields editable and the partner filter
 * hidden. The megjegyzes argument is expected as "note;payment mode": the first part becomes
 * ExtraMegjegyzes and the second part selects the matching payment mode.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class ujSzamlaWebnek : UjSzamlaAbstractSzamla
    {
        public ujSzamlaWebnek(Szamlatipus szamlatipus, BelsaVia.Alaposztalyok.Partner _partner, String megjegyzes)
            : base(szamlatipus)
        {
            btnTovabb.Enabled = true;
            this.txbSzamlaNap.Enabled = true;
            this.txbSzamlaPartner.Enabled = true;
            this.dtpSzamlaFizetesiHatarido.Enabled = true;
            this.dtpSzamlaKelt.Enabled = true;
            this.dtpSzamlaTeljesites.Enabled = true;
            this.cbxSzamlaFizetesiMod.Enabled = true;
            this.cbxSzamlaPenznem.Enabled = true;
            this.cbSzamlaNyelve.Visible = true;
            this.lblSzamlaNyelve.Visible = true;
            this.cbSzamlaNyelve.Enabled = true;
            this.lblSzamlaNyelve.Enabled = true;
            this.btnKijeloltekHasznalata.Visible = true;
            this.lblSzamlaNyelve.Visible = true;
            this.cbSzamlaNyelve.Visible = true;
            this.lblSzamlaNyelve.Enabled = true;
            this.Partner = _partner;
            this.txbSzamlaPartner.Text = _partner.ToString();
            this.gpPartnerekSzurese.Visible = false;

            // If megjegyzes has no ';' (Split(';')[1] throws) or is null, the exception is
            // swallowed. ExtraMegjegyzes then stays unset and no payment mode is chosen. For
            // example, "Order 12" alone sets neither.
            try
            {
            if (megjegyzes.Split(';')[1].ToString() == "Atutalas")
                {
                    fizetesiModotFeltoltAtutalasNelkul(cbxSzamlaFizetesiMod, true);
                }

                // For example, "Order 12;Atutalas" gives ExtraMegjegyzes "Order 12\n".
                this.ExtraMegjegyzes = megjegyzes.Split(';')[0] + "\n";


                // The combo is scanned by display text; if more than one item matched, the last
                // match would stay selected.
                foreach (Object o in this.cbxSzamlaFizetesiMod.Items)
                {
                    if (o.ToString() == megjegyzes.Split(';')[1].ToString())
                    {
                        this.cbxSzamlaFizetesiMod.SelectedItem = o;
                    }
                }

               

            }
            catch (Exception)
            {

                
            }
            
        }
    }
}
