/*
 * Lets the user pick an invoice from the document search and build a service ticket from one of
 * its items. The click handler splits the selected invoice's items by serial number and shows them
 * in a SzervizTermekek dialog. On OK it exposes the invoice, the chosen item and the buyer through
 * the three fields, then closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Szamlak;
using BelsaVia.Ablakok.SzervizNS;

namespace BelsaVia.Ablakok.Keresesek
{
    class Szerviz : BizonylatokKeresese
    {
        /// <summary>
        /// Set only when the dialog closes with OK, so callers should read these three fields after
        /// that result.
        /// </summary>
        internal Partner Partner;
        internal Szamla Szamla;
        internal SzamlaTetel SzamlaTetel;

        public Szerviz() : base("szervizjegy készítése", true, false, new List<Szamlatipus>(), true)
        {
            var ts = new List<Szamlatipus>();
            ts.Add(Szamlatipus.szamla);
            SetCkblSzamlatipusChecked(ts, true);
            btnFakultativ.Text = "Szerviz készítése";
            btnFakultativ.Visible = true;
            lblPeldanyszam.Visible = false;
            nudPeldanyszam.Visible = false;
            ckbOsszesSzamlatCheckol.Enabled = false;
            // With a barcode reader configured, focus goes to the serial number box so a scan
            // lands there directly.
            if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.VonalkodLeolvaso)
                txbGyariSzamok.Select();
        }

        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            int id = MainWindow.GetSelectedRowId(DGWSzamlak);
            if (id >= 0)
            {
                Szamla szla = (Szamla)DGWSzamlak.Rows[id].DataBoundItem;

                List<SzamlaTetel> tetelek = new List<SzamlaTetel>();
                foreach (SzamlaTetel szt in szla.Tetelek)
                {
                    double db = 0;
                    // Each serial number becomes its own item of quantity 1. For example, quantity
                    // 3 with serials A and B gives two single items, and db reaches 2.
                    foreach (var gysz in szt.GyariSzamokList)
                    {
                        SzamlaTetel uj = (SzamlaTetel)szt.Clone();
                        uj.Mennyiseg = 1;
                        uj.GyariSzamokList = new List<string>() { gysz };
                        tetelek.Add(uj);
                        db += uj.Mennyiseg;
                    }

                    // Quantity not covered by serials goes into one extra item with no serial; in
                    // the example above that is 3 - 2 = 1.
                    if (szt.Mennyiseg > db)
                    {
                        SzamlaTetel uj = (SzamlaTetel)szt.Clone();
                        uj.Mennyiseg = szt.Mennyiseg - db;
                        uj.GyariSzamokList = new List<string>() {};
                        tetelek.Add(uj);
                    }
                }
                // The bound invoice object's item list is replaced, so the dialog shows the split
                // items.
                szla.Tetelek = tetelek;

                var t = new SzervizTermekek(szla);
                if (t.ShowDialog() == DialogResult.OK)
                {
                    Szamla = szla;
                    SzamlaTetel = t.Kivalasztott;
                    Partner = szla.Vevo;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
                MainWindow.HibaUzenet("Válasszon ki számlát, amit kezelni szeretne!");
        }
    }
}
