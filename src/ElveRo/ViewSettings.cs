/*
 * Sets up an inherited ComponentInfo form of kind Szamlatipus.szamla for a single partner. The
 * constructor stores the scopes, warehouse, partner and two flags, then reconfigures the inherited
 * controls. It hides most of them, then enables some and shows apu and nextUrl again. It adds a
 * date label and a date picker, offers FizetesiMod.Atutalas in apb only for partners allowed to
 * pay that way, and calls BatchBuildMemory with the partner. The overridden ChangeDatabase handler
 * does nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
    class ViewSettings : ComponentInfo
    {
        private readonly Partner sourcePartner;
        protected Partner partner;
        private readonly List<ProcessScope> processScopes;
        private readonly List<NetworkInvoker> networkInvokers;
        private readonly Raktar warehouse;
        private readonly bool activeFlag;
        private readonly List<SzamlaTetel> invoiceItems;
        private readonly bool parentFlag;
        private readonly List<SzamlaTetel> extraInvoiceItems;
        /// <summary>
        /// partner must not be null, since its Partnernev is read during construction; parentValues
        /// and activeId are only copied into parentFlag and activeFlag.
        /// </summary>
        public ViewSettings(List<ProcessScope> scopes, Raktar warehouse, Partner partner, bool parentValues, bool activeId)
            : base(Szamlatipus.szamla)
        {
            this.parentFlag = parentValues;
            this.activeFlag = activeId;
            this.processScopes = scopes;
            this.partner = partner;
            this.warehouse = warehouse;
            aph.Enabled = false;
            api.Enabled = true;
            aoz.Enabled = true;
            apg.Text = partner.Partnernev;
            apj.Visible = false;
            api.Visible = false;
            apk.Location = new System.Drawing.Point(10, 10);
            aph.Visible = false;
            this.PrintNetwork(false);
            apr.Visible = false;
            apd.Visible = false;
            apn.Visible = false;
            apc.Visible = false;
            ape.Visible = false;
            apo.Visible = false;
            apq.Visible = false;
            apb.Visible = false;
            app.Visible = false;
            apf.Visible = false;
            nextUrl.Visible = false;
            apu.Visible = false;
            // These Enabled settings touch controls that were just hidden, so they only take
            // effect if those controls are shown again later.
            apb.Enabled = true;
            apf.Enabled = true;
            apc.Enabled = true;
            apa.Enabled = true;
            apd.Enabled = true;
            ape.Enabled = true;
            // apu and nextUrl were hidden above; these later assignments win, so both end visible
            // and enabled.
            apu.Visible = true;
            apu.Enabled = true;
            nextUrl.Visible = true;
            nextUrl.Enabled = true;
            Label dateLabel = new Label();
            dateLabel.Text = ImageToken.ChangeDatabase(443534);
            dateLabel.Location = new Point(10, 255);
            // Taking the size from PreferredWidth and PreferredHeight after Text is set sizes the
            // label to fit its text.
            dateLabel.Size = new Size(dateLabel.PreferredWidth, dateLabel.PreferredHeight);
            // Setting Parent adds the new control to this form's Controls collection, the same as
            // Controls.Add.
            dateLabel.Parent = this;
            DateTimePicker datePicker = new DateTimePicker();
            datePicker.Location = new Point(170, 255);
            datePicker.Parent = this;
            // Only partners with AtutalassalFizethet true get the Atutalas entry appended to apb's
            // items.
            if (partner.AtutalassalFizethet)
            {
                int index = apb.Items.Add(FizetesiMod.Atutalas);
            }
            this.BatchBuildMemory(partner);
            // The fixed 400 by 320 size is set last, so it replaces any size set earlier.
            Size = new Size(400, 320);
        }

        /// <summary>
        /// Empty override: this form adds no behaviour for this event.
        /// </summary>
        internal override void ChangeDatabase(Object sender, EventArgs e)
        {
        }
    }
}
