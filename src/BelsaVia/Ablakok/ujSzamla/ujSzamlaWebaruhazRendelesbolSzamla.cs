/*
 * Prepares the header of an invoice made from a web-shop order and then hands off to the item
 * window. The constructor fills the partner, note, currency, payment method and due-day fields
 * from the order and hides the partner filter and its buttons. A transfer payment option is added
 * only for partners allowed to pay by transfer. If the order asks for transfer but the partner may
 * not use it, the form reports the conflict and closes. Otherwise, the continue button closes the
 * form and opens ujSzamlaWebaruhazRendelesbolTermekek with the collected header values, the order
 * and the selected advances.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    class ujSzamlaWebaruhazRendelesbolSzamla : UjSzamlaAbstractSzamla
    {
        private Label _megjegyzesszoveg;
        private readonly WebaruhazRendeles _rendeles;

        public ujSzamlaWebaruhazRendelesbolSzamla(WebaruhazRendeles rendeles) : base(Szamlatipus.szamla)
        {
            InitializeComponent();
            _rendeles = rendeles;
            _megjegyzesszoveg.Text = _rendeles.Megjegyzes;
            txbSzamlaPartner.Text = _rendeles.Partner.ToString();
            btnClear.Visible = false;
            btnKijeloltekHasznalata.Visible = false;
            gpPartnerekSzurese.Visible = false;
            btnClear.Visible = false;
            btnTovabb.Enabled = true;
            txbSzamlaNap.Enabled = true;
            txbSzamlaPartner.Enabled = true;
            dtpSzamlaFizetesiHatarido.Enabled = true;
            dtpSzamlaKelt.Enabled = true;
            dtpSzamlaTeljesites.Enabled = true;
            cbxSzamlaFizetesiMod.Enabled = true;
            cbxSzamlaPenznem.Enabled = true;
            cbxSzamlaPenznem.SelectedItem = rendeles.penznem;
            cbSzamlaNyelve.Visible = true;
            lblSzamlaNyelve.Visible = true;
            cbSzamlaNyelve.Enabled = true;
            lblSzamlaNyelve.Enabled = true;
            gpSzamlaAdatai.Location = new System.Drawing.Point(10,10);
            Size = new System.Drawing.Size(400,300);

            if (_rendeles.Partner.AtutalassalFizethet)
            {
                cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Atutalas);
            }

            // An order placed with transfer payment cannot be invoiced for a partner who may not
            // pay that way, so the window shows an error and closes without filling the rest.
            if (!_rendeles.Partner.AtutalassalFizethet && rendeles.FizetesiMod.ToString() == "Atutalas")
            {
                MainWindow.HibaUzenet("A rendelés átutalásos fizetési móddal lett leadva, de a partner nem fizethet átutalással! Módosítsa a partnert, vagy törölje a rendelést!");
                Close();
            }
            else
            {
                // The payment mode is picked by name, so "Atutalas" is found only when the
                // transfer item was added above. If no item matches, FindString gives -1 and
                // nothing is selected.
                cbxSzamlaFizetesiMod.SelectedIndex = cbxSzamlaFizetesiMod.FindString(rendeles.FizetesiMod.ToString());

                if (rendeles.FizetesiMod.ToString() == "Atutalas")
                {
                    // For transfer payments, the day count comes from the partner's own transfer
                    // terms.
                    txbSzamlaNap.Text = _rendeles.Partner.AtutalasiNapszam.ToString();
                }
            }

            Text = "Beérkező rendelésből számla";
        }

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            Close();
            var kelt = Kelt;
            DateTime teljhat = TeljHat;
            var fizhat = FizHat;
            var fizmod = FizetesModja;
            var penznem = Penznem;
            Partner = _rendeles.Partner;
            ElolegFelhasznalasa();
            // The array items must follow the parameter order of the
            // ujSzamlaWebaruhazRendelesbolTermekek constructor. The shop data is looked up by the
            // key of the selected shop entry.
            MainWindow.CurrentApp.MDIShow(typeof(ujSzamlaWebaruhazRendelesbolTermekek), new object[] { _rendeles.Partner, kelt, teljhat, fizhat, fizmod, penznem, ElozoSzamlaSorszama, _rendeles, KivalasztottElolegek, Nyelv, Adattar.UzletekAdatai[((KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key], (Raktar)_cbxRaktar.SelectedItem });
        }

        private void InitializeComponent()
        {
            _megjegyzesszoveg = new Label();
            gpSzamlaAdatai.SuspendLayout();
            _panelBottom.SuspendLayout();
            SuspendLayout();
            // 
            // gpPartnerekSzurese
            // 
            gpPartnerekSzurese.Size = new System.Drawing.Size(969, 83);
            // 
            // _megjegyzesszoveg
            // 
            _megjegyzesszoveg.Dock = DockStyle.Bottom;
            _megjegyzesszoveg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            _megjegyzesszoveg.ForeColor = System.Drawing.Color.Red;
            _megjegyzesszoveg.Location = new System.Drawing.Point(0, 83);
            _megjegyzesszoveg.Name = "_megjegyzesszoveg";
            _megjegyzesszoveg.Size = new System.Drawing.Size(969, 210);
            _megjegyzesszoveg.TabIndex = 404;
            _megjegyzesszoveg.Text = "MEGJEGYZÉS SZÖVEG";
            _megjegyzesszoveg.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(969, 599);
            Controls.Add(_megjegyzesszoveg);
            Name = "ujSzamlaWebaruhazRendelesbolSzamla";
            Controls.SetChildIndex(_panelBottom, 0);
            Controls.SetChildIndex(_megjegyzesszoveg, 0);
            gpSzamlaAdatai.ResumeLayout(false);
            gpSzamlaAdatai.PerformLayout();
            _panelBottom.ResumeLayout(false);
            _panelBottom.PerformLayout();
            ResumeLayout(false);
        }
    }
}
