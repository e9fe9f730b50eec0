/*
 * Variant of the DeviceHelper form for a WebaruhazRendeles order and WebaruhazPartner. An added
 * button looks up the partner with id HasonloPartnerId, links it through the four-argument
 * Adattar.ChangeDatabase, and closes. The ChangeDatabase override stores the partner from fbh with
 * the order and customer through the three-argument overload. Errors on either path are reported
 * through MainWindow.eya, and the form stays open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BelsaVia;
using BelsaVia.Alaposztalyok;


namespace ElveRo
{
    class PluginHelper : DeviceHelper
    {
        readonly WebaruhazRendeles order;
        readonly WebaruhazPartner customer;
        public PluginHelper(WebaruhazRendeles previousAddress, WebaruhazPartner variablePosition) : base(variablePosition)
        {
            this.order = previousAddress;
            this.customer = variablePosition;
            Button button = new Button();
            Controls.Add(button);
            button.Location = new Point(290, 467);
            button.Text = MegkerdezesekBetuk.ClosingDesign;
            button.Click += new EventHandler(this.OnAssignSimilarClick);
            button.Width = 145;
            button.Height = 30;
        }

        void OnAssignSimilarClick(object sender, EventArgs e)
        {
            try
            {
                Partner similar = Adattar.eon(this.customer.HasonloPartnerId);
                Adattar.ChangeDatabase(similar, this.order, this.customer, false);
                // Unlike ClientAttribute, DialogResult is not set before Close.
                this.Close();
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        protected override bool ChangeDatabase()
        {
            try
            {
                Partner partner = this.fbh();
                if (partner == null)
                {
                    return false;
                }

                // A positive Arkategoria is accepted only while ArkatModosithat is set; 0 or below
                // skips the check.
                if (partner.Arkategoria > 0)
                {
                    if (!MainWindow.ChangeDatabase.ChangeDatabase.ArkatModosithat)
                    {
                        MainWindow.eya("A vevő arkategóriájának módosítása nem engedélyezett!");
                        return false;
                    }
                }

                // The same call as in ActivityContext, but here every exception type is caught, so
                // the base class only ever receives true or false.
                Adattar.ChangeDatabase(this.order, this.customer, partner);
                // clu is assigned only after the store call succeeds, and before UpdateMenuItem
                // runs.
                this.clu = partner;

                this.UpdateMenuItem();

                return true;
            }
            catch (Exception ex)
            {
                MainWindow.eya("Hiba a bizonylatrejtés beállításakor: " + ex.Message);
                return false;
            }
        }
    }
}
