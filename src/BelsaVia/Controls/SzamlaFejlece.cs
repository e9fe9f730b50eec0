/*
 * Collects the invoice header values (currency, language, payment mode and three dates) from
 * designer-built controls and exposes them as read-only properties. Init must run first, because
 * it fills the three combo boxes the list-based getters read from. Changing the currency shows its
 * rate. Typing a day count recomputes the due date from the issue date.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Controls
{
    public partial class SzamlaFejlece : UserControl
    {

        public Penznem Penznem
        {
            get { return (Penznem)this.cbxSzamlaPenznem.SelectedItem; }
        }

        public SzamlaNyelv SzamlaNyelv
        {
            get { return (SzamlaNyelv)this.cbSzamlaNyelve.SelectedItem; }
        }

        public FizetesiMod FizetesiMod
        {
            get { return (FizetesiMod)this.cbxSzamlaFizetesiMod.SelectedItem; }

        }

        public DateTime Kelt
        {
            get { return this.dtpSzamlaKelt.Value; }
        }

        public DateTime FizetesiHatarido
        {
            get { return this.dtpSzamlaFizetesiHatarido.Value; }
        }

        public DateTime Teljesites
        {
            get { return this.dtpSzamlaTeljesites.Value; }
        }
        public SzamlaFejlece()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// A null list falls back to the keys returned by Adattar.GetFizetesiModok().
        /// </summary>
        public void Init(List<FizetesiMod> fizetesiModok = null)
        {
            this.cbxSzamlaPenznem.Fill(Adattar.GetPenznemek());
            this.cbSzamlaNyelve.Fill(Adattar.GetSzamlaNyelvek());
            this.cbxSzamlaFizetesiMod.Fill(fizetesiModok ?? Adattar.GetFizetesiModok().Keys.ToList());
        }

        private void CbxSzamlaPenznemSelectedIndexChanged(object sender, EventArgs e)
        {
            // The rate box is editable only for a non-forint currency.
            var penznem = (Penznem)this.cbxSzamlaPenznem.SelectedItem;
            this.txbPenznemErtek.Text = penznem.Arfolyam.ToString();
            this.txbPenznemErtek.Enabled = !penznem.IsForint;
        }

        /// <summary>
        /// The due date is the issue date plus the typed day count. For example, entering 8 with
        /// the issue date on the 1st gives the 9th. An empty box counts as 0 days, so the due date
        /// equals the issue date.
        /// </summary>
        private void TxbSzamlaNapTextChanged(object sender, EventArgs e)
        {
            this.txbSzamlaNap.Text = MainWindow.JustNumber(this.txbSzamlaNap.Text);
            int ad = string.IsNullOrEmpty(this.txbSzamlaNap.Text) ? 0 : Convert.ToInt32(MainWindow.JustNumber(this.txbSzamlaNap.Text));
            var ujdtp = this.dtpSzamlaKelt.Value;
            ujdtp = ujdtp.AddDays(ad);
            this.dtpSzamlaFizetesiHatarido.Value = ujdtp;
        }
    }
}
