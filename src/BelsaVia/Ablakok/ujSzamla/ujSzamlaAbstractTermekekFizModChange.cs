/*
 * A dialog for editing the header data of a document being prepared: issuing shop, warehouse,
 * partner, dates, payment method and currency. The constructor fills the lists from Adattar,
 * preselects the values passed in, and finally hides the fields the given document type does not
 * use. The payment-deadline picker and the day-count box keep each other in step through their
 * change handlers, always measured from the issue date. The caller reads the edited values through
 * the internal properties once the dialog returns OK; Módosít and Mégse only set DialogResult.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal partial class ujSzamlaAbstractTermekekFizModChange : Form
    {
        /// <summary>
        /// The partner shown on the form and returned by Partner; button1_Click replaces it when
        /// another partner is chosen.
        /// </summary>
        Partner partner;
        /// <summary>
        /// Kept from the constructor; the Uzletadatok property does not return this field but looks
        /// up the current combo selection instead.
        /// </summary>
        UzletAdatok uzletadatok;

        public ujSzamlaAbstractTermekekFizModChange(Partner partner, UzletAdatok uzletadatok, DateTime fizHatarido, DateTime kelt, DateTime teljesites, FizetesiMod fizMod, Penznem penznem, Szamlatipus sztipus, Raktar raktar)
        {
            InitializeComponent();

            cbxSzamlaPenznem.Items.Clear();
            cbxSzamlaFizetesiMod.Items.Clear();

            foreach (Penznem penz in Adattar.GetPenznemek())
            {
                cbxSzamlaPenznem.Items.Add(penz);
            }
            this.partner = partner;
            this.uzletadatok = uzletadatok;

            // The Value/Key members mean the items are KeyValuePair<int, string> entries, which
            // Uzletadatok casts back. FindString matches by prefix, and a -1 result leaves nothing
            // selected.
            cbxUzletKivalasztasa.DataSource = new BindingSource(Adattar.uzletnevek, null);
            cbxUzletKivalasztasa.DisplayMember = "Value";
            cbxUzletKivalasztasa.ValueMember = "Key";
            cbxUzletKivalasztasa.SelectedIndex = cbxUzletKivalasztasa.FindString(uzletadatok.ToString());

            var raktarak = Adattar.GetRaktarak(true, false);
            _cbxRaktar.DataSource = new BindingSource(raktarak, null);
            _cbxRaktar.SelectedIndex = _cbxRaktar.FindString(raktar.ToString());

            // Must run after this.partner is assigned, because it reads the partner's
            // AtutalassalFizethet flag.
            fizetesiModotFeltolt();

            this.txbSzamlaPartner.Text = partner.Partnernev;
            // The picker shows one day after the passed deadline (for example the 10th becomes the
            // 11th). Setting it fires ValueChanged, which writes the day count measured from
            // whatever dtpSzamlaKelt holds at that moment, because kelt is only assigned on the
            // next line.
            this.dtpSzamlaFizetesiHatarido.Value = fizHatarido.AddDays(1);
            this.dtpSzamlaKelt.Value = kelt;
            this.dtpSzamlaTeljesites.Value = teljesites;
            // Selecting fizMod fires cbxSzamlaFizetesiMod_SelectedIndexChanged, so for Keszpenz
            // the deadline is reset to the issue date and locked.
            this.cbxSzamlaFizetesiMod.SelectedItem = fizMod;
            this.cbxSzamlaPenznem.SelectedItem = penznem;
            // Runs last, so it only changes visibility and labels; hidden controls still keep the
            // values set above, and the properties still return them.
            this.szamlaraFormaz(sztipus);
        }

        /// <summary>
        /// The properties read the controls live; a modal form closed with Close is hidden rather
        /// than disposed, so they stay readable after ShowDialog returns.
        /// </summary>
        internal DateTime FizetesiHatarido
        {
            get { return dtpSzamlaFizetesiHatarido.Value; }
        }
        internal DateTime Kelt
        {
            get { return dtpSzamlaKelt.Value; }
        }
        internal DateTime Teljesites
        {
            get { return dtpSzamlaTeljesites.Value; }
        }
        internal FizetesiMod FizetesiMod
        {
            // FizetesiMod is an enum, so unboxing a null SelectedItem (nothing selected) throws.
            get { return (FizetesiMod)cbxSzamlaFizetesiMod.SelectedItem; }
        }
        internal Penznem Penznem
        {
            get { return (Penznem)cbxSzamlaPenznem.SelectedItem; }
        }
        internal Partner Partner
        {
            get { return this.partner; }
        }
        internal UzletAdatok Uzletadatok
        {
            // The selected KeyValuePair's int Key is the index into Adattar.UzletekAdatai; with no
            // selection the unboxing cast throws.
            get { return Adattar.UzletekAdatai[((System.Collections.Generic.KeyValuePair<int, string>)(cbxUzletKivalasztasa.SelectedItem)).Key]; }
        }

        /// <summary>
        /// Lists every FizetesiMod value except Osszes, and leaves out Atutalas when the partner
        /// may not pay by transfer.
        /// </summary>
        private void fizetesiModotFeltolt()
        {
            foreach (FizetesiMod type in Enum.GetValues(typeof(FizetesiMod)))
            {
                if (type != FizetesiMod.Osszes)
                {
                    if (partner.AtutalassalFizethet == false && type == FizetesiMod.Atutalas)
                        continue;
                    cbxSzamlaFizetesiMod.Items.Add(type);
                }
            }
            // Index 0 assumes at least one mode remains; the selection fires SelectedIndexChanged.
            cbxSzamlaFizetesiMod.SelectedIndex = 0;
        }

        /// <summary>
        /// Document types not listed fall to default and keep the full form. For example,
        /// szallitolevel hides the deadline and payment mode but keeps currency, while visszaru
        /// hides the deadline and currency but keeps payment mode.
        /// </summary>
        private void szamlaraFormaz(Szamlatipus sztipus)
        {
            switch (sztipus)
            {
                case Szamlatipus.bizomanyikihelyezes:
                    lblTeljesites.Text = "Kihelyezés dátuma";
                    this.lblFizHatIdo.Visible = false;
                    this.dtpSzamlaFizetesiHatarido.Visible = false;
                    this.lblSzamlanap.Visible = false;
                    this.txbSzamlaNap.Visible = false;
                    this.lblFizMod.Visible = false;
                    this.cbxSzamlaFizetesiMod.Visible = false;
                    this.lblPenznem.Visible = false;
                    this.cbxSzamlaPenznem.Visible = false;
                    break;
                case Szamlatipus.foglalas:
                    this.lblTeljesites.Visible = false;
                    this.dtpSzamlaTeljesites.Visible = false;
                    this.lblFizHatIdo.Visible = false;
                    this.dtpSzamlaFizetesiHatarido.Visible = false;
                    this.lblSzamlanap.Visible = false;
                    this.txbSzamlaNap.Visible = false;
                    this.lblFizMod.Visible = false;
                    this.cbxSzamlaFizetesiMod.Visible = false;
                    this.lblPenznem.Visible = false;
                    this.cbxSzamlaPenznem.Visible = false;
                    break;
                case Szamlatipus.gyujtoszamla:
                    this.lblFizHatIdo.Visible = false;
                    this.dtpSzamlaFizetesiHatarido.Visible = false;
                    this.lblSzamlanap.Visible = false;
                    this.txbSzamlaNap.Visible = false;
                    this.lblFizMod.Visible = false;
                    this.cbxSzamlaFizetesiMod.Visible = false;
                    this.lblPenznem.Visible = false;
                    this.cbxSzamlaPenznem.Visible = false;
                    break;
                case Szamlatipus.proforma:
                    this.lblTeljesites.Visible = false;
                    this.dtpSzamlaTeljesites.Visible = false;
                    this.lblFizHatIdo.Visible = false;
                    this.dtpSzamlaFizetesiHatarido.Visible = false;
                    this.lblSzamlanap.Visible = false;
                    this.txbSzamlaNap.Visible = false;
                    this.lblFizMod.Visible = false;
                    this.cbxSzamlaFizetesiMod.Visible = false;
                    this.lblPenznem.Visible = false;
                    this.cbxSzamlaPenznem.Visible = false;
                    break;
                case Szamlatipus.szallitolevel:
                    lblTeljesites.Text = "Szállítás dátuma";
                    this.lblFizHatIdo.Visible = false;
                    this.dtpSzamlaFizetesiHatarido.Visible = false;
                    this.lblSzamlanap.Visible = false;
                    this.txbSzamlaNap.Visible = false;
                    this.lblFizMod.Visible = false;
                    this.cbxSzamlaFizetesiMod.Visible = false;
                    break;
                case Szamlatipus.visszaru:
                    this.lblFizHatIdo.Visible = false;
                    this.dtpSzamlaFizetesiHatarido.Visible = false;
                    this.lblSzamlanap.Visible = false;
                    this.txbSzamlaNap.Visible = false;
                    this.lblPenznem.Visible = false;
                    this.cbxSzamlaPenznem.Visible = false;
                    break;
                default:
                    break;
            }
        }

        private void btnMegse_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// OK is what the caller checks before reading the properties; no field is validated here.
        /// </summary>
        private void btnModosit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The text passes through MainWindow.JustNumber before Int32.Parse; MaxLength 4 limits
        /// typed input. An empty box sets the deadline to the issue date, and "8" gives the issue
        /// date plus 8 days. The round trip with the ValueChanged handler settles because the Text
        /// and Value setters raise events only when the value actually changes.
        /// </summary>
        private void txbSzamlaNap_TextChanged(object sender, EventArgs e)
        {
            txbSzamlaNap.Text = MainWindow.JustNumber(txbSzamlaNap.Text);
            if (txbSzamlaNap.Text.Length < 1)
            {
                this.dtpSzamlaFizetesiHatarido.Value = this.dtpSzamlaKelt.Value;
            }
            else
            {
                this.dtpSzamlaFizetesiHatarido.Value = this.dtpSzamlaKelt.Value.AddDays(Int32.Parse(txbSzamlaNap.Text));
            }
        }

        private void dtpSzamlaFizetesiHatarido_ValueChanged(object sender, EventArgs e)
        {
            // TimeSpan.Days counts whole days. For example, with an issue date of the 1st and a
            // deadline of the 15th, the box shows "14".
            txbSzamlaNap.Text = (dtpSzamlaFizetesiHatarido.Value - dtpSzamlaKelt.Value).Days.ToString();
        }

        private void cbxSzamlaFizetesiMod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For cash, clearing the text first triggers TextChanged, which also pins the deadline
            // to the issue date. Both inputs are then disabled until another mode is chosen.
            if ((FizetesiMod)cbxSzamlaFizetesiMod.SelectedItem == FizetesiMod.Keszpenz)
            {
                txbSzamlaNap.Text = "";
                dtpSzamlaFizetesiHatarido.Value = dtpSzamlaKelt.Value;
                txbSzamlaNap.Enabled = false;
                dtpSzamlaFizetesiHatarido.Enabled = false;
            }
            else
            {
                txbSzamlaNap.Enabled = true;
                dtpSzamlaFizetesiHatarido.Enabled = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the partner search modally. A null pick after OK reports an error and keeps
            // the current partner; a cancelled search changes nothing.
            BelsaVia.Ablakok.Partnerek.partnerekKeresese partnerkeresesablak = new BelsaVia.Ablakok.Partnerek.partnerekKeresese("szamlakimutatas");
            partnerkeresesablak.ShowDialog();
            if (partnerkeresesablak.DialogResult == DialogResult.OK)
            {
                Partner kivalasztott = partnerkeresesablak.getSelectedPartner();

                if (kivalasztott == null)
                {
                    MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                    return;
                }
                else
                {
                    partner = kivalasztott;
                    this.txbSzamlaPartner.Text = partner.Partnernev;
                }
            }
        }
    }
}
