/*
 * A search window, created with an empty invoice type list, whose extra button exports the
 * invoices in its grid. If the grid holds exactly the configured row limit, the user must first
 * confirm exporting a possibly incomplete list. The three text fields of a
 * NAVAdatszolgaltatasIdoszaka dialog are then passed with the invoices to
 * ImportExport.NAVImpExport.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    class KonyveloiExportSzamlankent : BizonylatokKeresese
    {
        private readonly Button _btnKonyveloiExportKeszitese = new Button();
        private readonly RadioButton _rbCsv;
        private readonly RadioButton _rbTab;

        public KonyveloiExportSzamlankent()
            : base("NAV export", true, false, new List<Szamlatipus>(), false)
        {
            ckbTetelesen.Visible = false;
            _btnKonyveloiExportKeszitese.AutoSize = true;
            _btnKonyveloiExportKeszitese.Enabled = true;
            _btnKonyveloiExportKeszitese.Text = @"Szigorú sz. biz. készítése";
            Controls.Add(_btnKonyveloiExportKeszitese);
            _btnKonyveloiExportKeszitese.BringToFront();
            _btnKonyveloiExportKeszitese.Location = new Point(460, 125);
            _btnKonyveloiExportKeszitese.BackColor = Color.DarkSeaGreen;
            _btnKonyveloiExportKeszitese.Click += BtnKonyveloiExportKesziteseClick;
        }

        private void BtnKonyveloiExportKesziteseClick(object sender, EventArgs e)
        {
            // A row count equal to the limit is taken as a truncated result. With a limit of 500,
            // 500 rows trigger the question and 499 do not.
            if (DGWSzamlak.Rows.Count == MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit &&
                !MainWindow.Biztosan("A lista nem teljes, biztosan így szeretne exportálni?"))
            {
                return;
            }
            try
            {
                List<AbsztraktSzamla> szamlak = DGWSzamlak.getSzamlak();
                var idoszak = new NAVAdatszolgaltatasIdoszaka();
                // The export runs only when the dialog is closed with OK.
                if (idoszak.ShowDialog() == DialogResult.OK)
                {
                    ImportExport.NAVImpExport(szamlak, idoszak._txbEv.Text, idoszak._txbNegyedev.Text,
                        idoszak._txbSorszam.Text);
                }
            }
            catch (Exception exc)
            {
                MainWindow.HibaUzenet(exc.Message);
                // Returning here keeps the success message from being shown after an error.
                return;
            }
            MainWindow.Sikerult("Az export elkészült!");
        }
    }
}
