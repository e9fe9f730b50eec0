/*
 * Lets the user choose invoice lines in the inherited line-selection dialog and export them in the
 * accountant format as .csv or .tab. Clicking the base dialog's optional button groups the
 * selected lines (_kivalasztottak) by parent invoice through DicsSzamlatetelSzamla and hands the
 * invoices to ImportExport.KonyveloiExport.
 */
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    /// <summary>
    /// Invoice line selection dialog reused for the accountant export. Each selected line is
    /// exported once, under its invoice holding only its selected lines.
    /// </summary>
    class KonyveloiExportSzamlatetelenkent : SzamlatetelekKivalasztasa
    {
        /// <summary>
        /// Together these pick the export format: .csv is checked at start, and the click handler
        /// sends .tab only when .csv is unchecked.
        /// </summary>
        protected readonly RadioButton _rbCsv;
        protected readonly RadioButton _rbTab;

        public KonyveloiExportSzamlatetelenkent()
        {
            // Line-level mode is forced on and locked, since this export always works on single
            // lines.
            this.ckbTetelesen.Enabled = false;
            this.ckbTetelesen.Checked = true;

            _rbCsv = new RadioButton() { Text = ".csv", Checked = true, Location = new Point(460, 155), AutoSize = true };
            this.Controls.Add(_rbCsv);
            _rbTab = new RadioButton() { Text = ".tab", Location = new Point(510, 155), AutoSize = true };
            this.Controls.Add(_rbTab);

            // Brings the added buttons to the top of the z-order, so base-form controls at the
            // same position do not cover them.
            _rbCsv.BringToFront();
            _rbTab.BringToFront();

            this.Text = "Könyvelői export számlatételenként";
            this.btnFakultativ.Text = "Könyvelői export készítése";
            this.btnFakultativ.Click += btnFakultativ_Click;
        }

        private void btnFakultativ_Click(object sender, EventArgs e)
        {
            // A row count equal to the user's database row limit means the list may be cut off, so
            // the user must confirm before exporting.
            if (DGWSzamlak.Rows.Count == MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit &&
                !MainWindow.Biztosan("A lista nem teljes, biztosan így szeretne exportálni?"))
            {
                return;
            }

            try
            {
                // Example: selected lines A1, A2 of invoice A and B1 of invoice B give the list
                // [A, B], with A.Tetelek = [A1, A2] and B.Tetelek = [B1].
                List<BelsaVia.Szamlak.AbsztraktSzamla> exportaltSzamlak = new List<BelsaVia.Szamlak.AbsztraktSzamla>();

                foreach (SzamlaTetel item in _kivalasztottak)
                {
                    // The parent invoice's line list is replaced by its selected lines, and the
                    // invoice is listed once, so each selected line is written once.
                    if (exportaltSzamlak.Contains(DicsSzamlatetelSzamla[item]))
                    {
                        DicsSzamlatetelSzamla[item].Tetelek.Add(item);
                        continue;
                    }
                    DicsSzamlatetelSzamla[item].Tetelek = new List<SzamlaTetel>() { item };
                    exportaltSzamlak.Add(DicsSzamlatetelSzamla[item]);
                }

                ImportExport.KonyveloiExport(exportaltSzamlak, _rbCsv.Checked ? ImportExport.ExportTipus.csv : ImportExport.ExportTipus.tab, true);

                MainWindow.Sikerult("Az export elkészült!");
            }
            catch (Exception ex)
            {
                // Any failure in grouping or exporting is shown as a message and nothing is
                // reported as done.
                MainWindow.HibaUzenet(ex.Message);
            }
        }
    }
}
