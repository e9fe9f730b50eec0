/*
 * Collects the header data of a new webshop order, hiding the invoice fields an order does not use
 * and reusing the fulfilment picker for the expected arrival date. The language label is reused as
 * the shipping mode label. The Tovabb button closes this form and opens the item form with the
 * chosen partner, arrival date, payment mode, shop, warehouse, shipping mode and currency.
 * AddSzallitasimodok is static so the item form can fill its own list the same way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Szamlak;
using System.ServiceModel;

namespace BelsaVia.Ablakok.ujSzamla
{
    /// <summary>
    /// First step of a new webshop order: pick the partner, payment, shop, warehouse, currency and
    /// shipping mode.
    /// </summary>
    class ujSzamlaWebaruhazRendelesKeszitese : UjSzamlaAbstractSzamla
    {
        private ComboBox _cmbSzallitasimod;

        /// <summary>
        /// The base gets the proforma type, so its field setup follows the proforma rules.
        /// </summary>
        public ujSzamlaWebaruhazRendelesKeszitese()
            : base(Szamlatipus.proforma)

        {
            InitializeComponent();
            this.lblFizHatIdo.Visible = false;
            this.lblFizHatIdo.Text = "Érvényes";
            this.dtpSzamlaFizetesiHatarido.Visible = false;
            this.txbSzamlaNap.Visible = false;
            this.lblTeljesites.Visible = false;
            this.dtpSzamlaTeljesites.Visible = false;
            this.lblFizMod.Visible = true;
            this.cbxSzamlaFizetesiMod.Visible = true;
            this.lblTeljesites.Visible = true;
            // The fulfilment date picker is reused as the expected arrival date. It defaults to
            // five days from now.
            this.lblTeljesites.Text = "Várható beérkezés";
            this.dtpSzamlaTeljesites.Visible = true;
            dtpSzamlaTeljesites.Value = DateTime.Now.AddDays(5);
            this.cbxSzamlaPenznem.Visible = true;

            // The list is filled and its last entry selected, so a shipping mode is already chosen
            // when the form opens.
            AddSzallitasimodok(_cmbSzallitasimod);

            
            this.lblPenznem.Visible = true;

            // The language label is reused to label the shipping mode list.
            this.lblSzamlaNyelve.Text = "Szállítási mód";
            this.lblSzamlanap.Visible = false;
            btnKijeloltekHasznalata.Visible = false;
            btnTovabb.Enabled = false;
            txbPenznemErtek.Visible = true;
            this.Text = "Új rendelés rögzítése";
        }

        /// <summary>
        /// Adds the description of every SzallitasiMod except Nincs, so the user cannot pick no
        /// shipping. The items are strings, so callers map them back with GetValueFromDescription.
        /// </summary>
        internal static void AddSzallitasimodok(ComboBox cbx)
        {
            // Enum.GetValues returns the values in ascending numeric order, so the list order and
            // its last entry follow the enum's values.
            foreach (SzallitasiMod item in Enum.GetValues(typeof(SzallitasiMod)))
            {
                if (item != SzallitasiMod.Osszes)
                {
                    // The description text is stored rather than the enum value.
                    cbx.Items.Add(EnumHelper<SzallitasiMod>.GetEnumDescription(item.ToString()));
                }
            }
            // Selects the last entry. With no entries this sets -1 and clears the selection.
            cbx.SelectedIndex = cbx.Items.Count - 1;
        }

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            this.Close();
            // The arguments follow the parameter order of the products form constructor.
            MainWindow.CurrentApp.MDIShow(typeof(ujSzamlaWebaruhazRendelesKesziteseTermekek), 
                this.Partner,
                this.TeljHat,
                this.FizetesModja,
                Adattar.UzletekAdatai[((KeyValuePair<int, string>)this.cbxUzletKivalasztasa.SelectedItem).Key],
                (Raktar)this._cbxRaktar.SelectedItem,
                EnumHelper<SzallitasiMod>.GetValueFromDescription(_cmbSzallitasimod.SelectedItem.ToString()),
                cbxSzamlaPenznem.SelectedItem);
        }

        /// <summary>
        /// Each SetChildIndex call moves a control to the front, so the shipping combo, set last,
        /// ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this._cmbSzallitasimod = new System.Windows.Forms.ComboBox();
            this.gpSzamlaAdatai.SuspendLayout();
            this._panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpSzamlaAdatai
            // 
            this.gpSzamlaAdatai.Controls.Add(this._cmbSzallitasimod);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.lblFizMod, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.txbSzamlaPartner, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.lblTeljesites, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.cbxSzamlaPenznem, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.txbSzamlaNap, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.lblPenznem, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.dtpSzamlaTeljesites, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.dtpSzamlaFizetesiHatarido, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.cbxSzamlaFizetesiMod, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.label2, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.lblSzamlanap, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.dtpSzamlaKelt, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.lblFizHatIdo, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.lblSzamlaNyelve, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.cbSzamlaNyelve, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.txbPenznemErtek, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.cbxUzletKivalasztasa, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this._cbxRaktar, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this._cmbSzallitasimod, 0);
            // 
            // _cmbSzallitasimod
            // 
            this._cmbSzallitasimod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbSzallitasimod.FormattingEnabled = true;
            this._cmbSzallitasimod.Location = new System.Drawing.Point(97, 254);
            this._cmbSzallitasimod.Name = "_cmbSzallitasimod";
            this._cmbSzallitasimod.Size = new System.Drawing.Size(154, 21);
            this._cmbSzallitasimod.TabIndex = 123;
            // 
            // ujSzamlaWebaruhazRendelesKeszitese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(969, 599);
            this.Name = "ujSzamlaWebaruhazRendelesKeszitese";
            this.gpSzamlaAdatai.ResumeLayout(false);
            this.gpSzamlaAdatai.PerformLayout();
            this._panelBottom.ResumeLayout(false);
            this._panelBottom.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
