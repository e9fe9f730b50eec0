/*
 * Subclass of DeviceHelper that, when its ChangeDatabase override runs, takes the partner returned
 * by fbh, applies an Arkategoria permission check, and passes it with the stored order and
 * customer to the three-argument Adattar.ChangeDatabase. Only on success are clu and
 * UpdateMenuItem touched.
 */
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;


namespace ElveRo
{
    class ActivityContext : DeviceHelper
    {
        readonly WebaruhazRendeles order;
        readonly WebaruhazPartner customer;
        public ActivityContext(WebaruhazRendeles previousAddress, WebaruhazPartner variablePosition) : base(variablePosition)
        {
            this.order = previousAddress;
            this.customer = variablePosition;
        }

        protected override bool ChangeDatabase()
        {
            Partner partner = this.fbh();
            if (partner == null)
            {
                return false;
            }

            // A partner with Arkategoria above 0 passes only when ArkatModosithat is set; 0 or
            // below skips the check.
            if (partner.Arkategoria > 0)
            {
                if (!MainWindow.ChangeDatabase.ChangeDatabase.ArkatModosithat)
                {
                    MainWindow.eya("A vevő arkategóriájának módosítása nem engedélyezett!");
                    return false;
                }
            }
            try
            {
                Adattar.ChangeDatabase(this.order, this.customer, partner);
                // Reached only if the store call returns normally; only ArtException is caught, so
                // other exception types pass to the caller.
                this.clu = partner;
                
                UpdateMenuItem();

                return true;
            }
            catch (ArtException e)
            {
                MainWindow.eya("Hiba a bizonylatrejtés beállításakor: " + e.Message);
                return false;
            }
        }
    }
}
