/*
 * Label editor form: text lines typed by the user are placed on the cimke designer surface in
 * Verdana at the chosen point size. The result goes to a selected installed printer or to a print
 * preview. The constructor fills the printer list and preselects the user's saved label printer.
 * The add and clear buttons edit the label, and both print buttons go through Nyomtat.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok
{
    /// <summary>
    /// Címkeszerkesztő (fejlesztői ablak, a gyorskeresőbe írt "DEBUG" is megnyitja): szövegek a
    /// címkén a CimkeWYSIWYG felületen, nyomtatás a DEVCimkePrinter-rel a kiválasztott nyomtatóra.
    /// </summary>
    public partial class DEBUG : Form
    {
        public DEBUG()
        {
            InitializeComponent();
            // Lists every printer installed on this machine. The saved printer is preselected only
            // if it appears here; otherwise the first entry is, and with no printers nothing is
            // selected.
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cbxNyomtato.Items.Add(printer);
            }
            // a felhasználónak ezen a gépen még nincs mentett nyomtatója: cimkeNyomtato null
            if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.cimkeNyomtato != null && cbxNyomtato.Items.Contains(MainWindow.CurrentApp.FelhasznaloiBeallitasok.cimkeNyomtato))
                cbxNyomtato.SelectedItem = MainWindow.CurrentApp.FelhasznaloiBeallitasok.cimkeNyomtato;
            else if (cbxNyomtato.Items.Count > 0)
                cbxNyomtato.SelectedIndex = 0;
        }

        private void btnHozzaad_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is ignored, but the text is added untrimmed, so leading or
            // trailing spaces stay on the label.
            if (txbSzoveg.Text.Trim() == "") return;
            cimke.SzovegetHozzaad(txbSzoveg.Text, new Font("Verdana", (float)nudBetumeret.Value));
            txbSzoveg.Text = "";
        }

        private void btnTorol_Click(object sender, EventArgs e)
        {
            cimke.Torol();
        }

        /// <summary>
        /// Előnézetnél a nyomtatási előnézet ablak nyílik meg, különben a címke a nyomtatóra megy.
        /// </summary>
        private void Nyomtat(bool elonezet)
        {
            if (cbxNyomtato.SelectedItem == null)
            {
                MainWindow.HibaUzenet("Válasszon nyomtatót!");
                return;
            }
            try
            {
                // A new printer object is built on each call, with the width and height spinners
                // cast to int and an empty product list. Its PrintPage handler is attached before
                // Print or the preview dialog, since both render the pages through that event.
                DEVCimkePrinter printer = new DEVCimkePrinter(cbxNyomtato.SelectedItem.ToString(), (int)nudSzelesseg.Value, (int)nudMagassag.Value, cimke, new List<KVPair<Termek, int>>());
                printer.printDocument.PrintPage += printer.PrintPage;
                if (elonezet)
                {
                    PrintPreviewDialog ppd = new PrintPreviewDialog();
                    ppd.Document = printer.printDocument;
                    ppd.ShowDialog();
                }
                else
                {
                    printer.printDocument.Print();
                }
            }
            catch (Exception ex)
            {
                // Failures while building the printer, previewing or printing are shown to the
                // user instead of propagating out of the click handler.
                MainWindow.HibaUzenet("A címke nyomtatása nem sikerült!" + Environment.NewLine + ex.Message);
            }
        }

        private void btnNyomtat_Click(object sender, EventArgs e)
        {
            Nyomtat(false);
        }

        private void btnElonezet_Click(object sender, EventArgs e)
        {
            Nyomtat(true);
        }
    }
}
