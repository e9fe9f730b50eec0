/*
 * Sets up the shared document search window for quotes. It narrows the type filter to arajanlat
 * and shows the optional button as "Számla készítése". It hides or locks several filter controls
 * and puts in an empty SzamlaDgw grid.
 */
using System.Collections.Generic;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Font = System.Drawing.Font;

namespace BelsaVia.Ablakok.Keresesek
{
    class ArajanlatKeresese : BizonylatokKeresese
    {
        public ArajanlatKeresese()
            : base("Árajánlatok keresése", false)
        {
            SetCkblSzamlatipusChecked(new List<Szamlatipus>() { Szamlatipus.arajanlat }, true);
            btnFakultativ.Text = "Számla készítése";
            btnFakultativ.Visible = true;
            ckbTetelesen.Visible = false;
            ckbCsakLezaratlan.Checked = true;
            ckbOsszesSzamlatCheckol.Enabled = false;
            DGWSzamlak = new SzamlaDgw(new List<AbsztraktSzamla>(), this, new System.Drawing.Point(12, 183), new System.Drawing.Size(894, 375));
            // Runs after DGWSzamlak is reassigned, so the grid settings reach the new SzamlaDgw.
            DGWSzamlakInitBeallitasai();
        }

    }
}
