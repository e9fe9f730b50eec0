/*
 * Restricts the document search to proformas and, through the optional button, opens an
 * invoice-printing dialog for the selected proforma, then closes the search window.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Font = System.Drawing.Font;

namespace BelsaVia.Ablakok.Keresesek
{
    class proforma : BizonylatokKeresese
    {
        public proforma() : base("Proformák keresése", false)
        {
            List<Szamlatipus> SzTipusok = new List<Szamlatipus>();
            SzTipusok.Add(Szamlatipus.proforma);
            SetCkblSzamlatipusChecked(SzTipusok, true);
            btnFakultativ.Text = "Számla készítése";
            btnFakultativ.Visible = true;
            ckbTetelesen.Visible = false;
            ckbCsakLezaratlan.Checked = true;
            ckbOsszesSzamlatCheckol.Enabled = false;
            // The grid built by the base constructor is replaced with a new empty SzamlaDgw at a
            // fixed position and size, and DGWSzamlakInitBeallitasai then runs against this new
            // instance.
            this.DGWSzamlak = new SzamlaDgw(new List<AbsztraktSzamla>(), this, new System.Drawing.Point(12, 183), new System.Drawing.Size(894, 375), false);
            DGWSzamlakInitBeallitasai();
        }

        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            try
            {
                // A negative value means no row is selected.
                int selectedRow = MainWindow.GetSelectedRowId(DGWSzamlak);
                if (selectedRow >= 0)
                {
                    // The cast assumes the selected row is bound to a Proforma. Any other item
                    // throws, and the catch below handles it.
                    Szamlak.Proforma prf = (Szamlak.Proforma)DGWSzamlak.Rows[selectedRow].DataBoundItem;
                    ujSzamlaProformabolSzamlatNyomtat anotherform = new ujSzamlaProformabolSzamlatNyomtat(prf);
                    MainWindow.CurrentApp.NewShowdialog(anotherform);
                }
                // This runs whether or not a row was selected, and after the invoice form has been
                // shown.
                this.Close();
            }
            catch (Exception ex)
            {
                // An exception from the cast or the invoice dialog skips Close, so this window
                // stays open.
                MainWindow.HibaUzenet("A számla készítése nem sikerült!\n" + ex.Message);
            }
        }
    }
}
