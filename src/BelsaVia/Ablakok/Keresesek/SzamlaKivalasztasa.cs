/*
 * An invoice picker built on the document search form: only the invoice type is ticked, the
 * all-invoices checkbox is disabled, and the copy-count controls are hidden. The selected row's
 * bound object is stored in szamla, and the form closes with an OK result.
 */
using BelsaVia.Szamlak;
using System;

namespace BelsaVia.Ablakok.Keresesek
{
    internal class SzamlaKivalasztasa : BizonylatokKeresese
    {
        /// <summary>
        /// Set only when a row is chosen, so the caller should read it only after an OK result.
        /// </summary>
        internal Szamla szamla;

        public SzamlaKivalasztasa() : base("Számla kiválasztása", true)
        {
            System.Collections.Generic.List<Szamlatipus> tipusok = new System.Collections.Generic.List<Szamlatipus>();
            tipusok.Add(Szamlatipus.szamla);
            SetCkblSzamlatipusChecked(tipusok, true);
            this.btnFakultativ.Text = "Számla kiválasztása";
            this.btnFakultativ.Visible = true;
            this.lblPeldanyszam.Visible = false;
            this.nudPeldanyszam.Visible = false;
            this.ckbOsszesSzamlatCheckol.Enabled = false;
        }

        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            int index = MainWindow.GetSelectedRowId(this.DGWSzamlak);
            if (index >= 0)
            {
                // The bound item is cast to Szamla rather than AbsztraktSzamla, so the selected
                // row must hold a Szamla object.
                this.szamla = (Szamla)this.DGWSzamlak.Rows[index].DataBoundItem;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                // With no row selected, only an error message is shown, and the form stays open.
                MainWindow.HibaUzenet("Válasszon ki számlát, amit kiválasztani szeretne!");
            }
        }
    }
}
