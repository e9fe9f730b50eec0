/*
 * Variant of the DeviceHelper form for a WebaruhazRendeles order and WebaruhazPartner with two
 * outcomes. The added button loads the partner with id HasonloPartnerId and links it through
 * Adattar.ChangeDatabase. The ChangeDatabase override instead saves the partner from fbh onto the
 * order through Adattar.EditForm. Both paths set DialogResult to OK on success and report
 * exceptions through MainWindow.eya rather than throwing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BelsaVia;
using BelsaVia.Alaposztalyok;


namespace ElveRo
{
    class ClientAttribute : DeviceHelper
    {
        readonly WebaruhazRendeles order;
        readonly WebaruhazPartner source;

        public ClientAttribute(WebaruhazRendeles previousAddress, WebaruhazPartner variablePosition) : base(variablePosition)
        {
            this.order = previousAddress;
            this.source = variablePosition;
            // Relabels the base form's cnp and hides cnt and cnu; the extra button sits at a fixed
            // pixel position.
            cnp.Text = "Módosít";

            Button button = new Button();
            Controls.Add(button);
            button.Location = new Point(576, 527);
            button.Text = MegkerdezesekBetuk.ClosingDesign;
            button.Click += new EventHandler(this.OnAssignSimilarClick);
            button.Width = 172;
            button.Height = 42;
            this.cnt.Visible = false;
            this.cnu.Visible = false;
        }

        void OnAssignSimilarClick(object sender, EventArgs e)
        {
            try
            {
                Partner similar = Adattar.eon(this.source.HasonloPartnerId);
                Adattar.ChangeDatabase(similar, this.order, this.source, false);
                // Setting OK before Close lets the caller of ShowDialog tell a completed link
                // apart; on an exception the form stays open.
                this.DialogResult = DialogResult.OK;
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

                if (partner.Arkategoria > 0)
                {
                    if (!MainWindow.ChangeDatabase.ChangeDatabase.ArkatModosithat)
                    {
                        MainWindow.eya("A vevő arkategóriájának módosítása nem engedélyezett!");
                        return false;
                    }
                }

                // Gives the edited partner the Azonosito of the partner already on the order
                // before EditForm stores it.
                partner.Azonosito = this.order.Partner.Azonosito;
                Adattar.EditForm(this.order, this.source, partner);
                this.clu = partner;

                this.UpdateMenuItem();
                // Unlike the other DeviceHelper variants, this path also sets DialogResult to OK
                // but leaves closing to the caller.
                this.DialogResult = DialogResult.OK;

                return true;
            }
            catch (Exception ex)
            {
                MainWindow.eya("Hiba a név módosításakor: " + ex.Message);
                return false;
            }
        }
    }
}
