/*
 * Adds a NAV XML export button to the inherited invoice list window. On click, a row-limit check
 * runs first. The invoices are then read from the grid with dcw.EditForm and a period dialog is
 * shown. Only an OK result passes the invoices, with the dialog's year, quarter and sequence
 * texts, to PcitureType.ChangeDatabase.
 */
using BelsaVia;
using BelsaVia.Ablakok.EgyebMuveletek;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElveRo
{
    internal class DeploymentStack : AssemblyResolver
    {
        private readonly Button btnNavExport = new Button();
        public DeploymentStack()
            : base("NAV Adatszolgáltatás", true, false, new List<Szamlatipus>(), false)
        {
            dei.Visible = false;
            btnNavExport.AutoSize = true;
            btnNavExport.Enabled = true;
            btnNavExport.Text = "NAV xml export készítése";
            this.Controls.Add(btnNavExport);
            // BringToFront keeps the new button above the inherited controls at the fixed point
            // where it is placed.
            btnNavExport.BringToFront();
            btnNavExport.Location = new System.Drawing.Point(460, 125);
            btnNavExport.BackColor = System.Drawing.Color.DarkSeaGreen;
            btnNavExport.Click += NavExport;
        }

        private void NavExport(object sender, EventArgs e)
        {
            // When the grid holds exactly the configured row limit, MainWindow.ChangeDatabase is
            // asked with a stored message, and a false result ends the click before anything is
            // exported.
            if (dcw.Rows.Count == MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AdatbazisSorLimit)
            {
                if (!MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(415826)))
                {
                    return;
                }
            }
            try
            {
                List<AbsztraktSzamla> szamlak = dcw.EditForm();
                NAVAdatszolgaltatasIdoszaka navidosz = new NAVAdatszolgaltatasIdoszaka();
                if (navidosz.ShowDialog() == DialogResult.OK)
                {
                    // The three period fields go on as raw text; nothing here parses or checks
                    // them.
                    PcitureType.ChangeDatabase(szamlak, navidosz._txbEv.Text, navidosz._txbNegyedev.Text, navidosz._txbSorszam.Text);
                }
            }
            catch (Exception exc)
            {
                MainWindow.eya(exc.Message);
                return;
            }
            MainWindow.eyb("NAV számlaexport sikeresen létrehozva.");
        }
    }
}
