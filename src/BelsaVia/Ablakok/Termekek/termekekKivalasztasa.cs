/*
 * Product picker dialog built on KereseseBase. It reuses the base Export button as a "Kiválaszt"
 * button and also accepts a left double-click on a grid row. Picking stores the result and closes
 * the dialog with OK: one product goes in selectedTermek, and when whole rows are selected every
 * one is also added to selectedTermekek. With csakTermek set, the service and manufactured filters
 * are unchecked and locked. The search runs on Load only if the user setting for automatic loading
 * is on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek;

internal class termekekKivalasztasa : KereseseBase
{
    /// <summary>
    /// In the single-row path this is the chosen product. When several whole rows are selected, it
    /// is the last one enumerated.
    /// </summary>
    internal Termek selectedTermek;

    public termekekKivalasztasa()
        : this(false)
    {
    }

    public termekekKivalasztasa(bool checkBoxxal)
        : this(false, checkBoxxal)
    {
    }

    /// <summary>
    /// Filled only when whole rows are selected; it stays empty when the fallback single-row path
    /// is taken.
    /// </summary>
    internal List<Termek> selectedTermekek = new List<Termek>();

    public termekekKivalasztasa(bool csakTermek, bool checkBoxxal)
        : base(false, false, false, checkBoxxal)
    {
        btnExport.Text = "Kiválaszt";
        Text = "Termék kiválasztása";
        // Both filters start checked unless csakTermek is set, and with csakTermek they are
        // unchecked and also disabled below.
        termekekKereseseGp1.ckbSzolgaltatassal.Checked = !csakTermek;
        termekekKereseseGp1.ckbGyartott.Checked = !csakTermek;
        if (csakTermek)
        {
            termekekKereseseGp1.ckbSzolgaltatassal.Enabled = false;
            termekekKereseseGp1.ckbGyartott.Enabled = false;
        }

        _termekSzuroFront.DGW.CellMouseDoubleClick += DGW_CellMouseDoubleClick;
        btnExport.Size = new System.Drawing.Size(70, 20);
        // The base export handler is detached first, so a click only selects and no longer
        // exports.
        btnExport.Click -= BtnExportClick;
        btnExport.Click += btnKivalaszt_Click;
        // The search is deferred to Load so that it runs after the constructor has finished
        // adjusting the filters.
        Load += TermekekKivalasztasaLoad;
    }

    private void TermekekKivalasztasaLoad(object sender, EventArgs e)
    {
        if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekekAutomatikusBetoltodese)
            _termekSzuroFront.keres();
    }

    private void DGW_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left) termekKivalasztasa();
    }

    protected void btnKivalaszt_Click(object sender, EventArgs e)
    {
        termekKivalasztasa();
    }

    private void termekKivalasztasa()
    {
        // With no whole rows selected, the row index comes from MainWindow.GetSelectedRowId, where
        // -1 means nothing is selected.
        if (_termekSzuroFront.DGW.SelectedRows.Count <= 0)
        {
            var selectedID = MainWindow.GetSelectedRowId(_termekSzuroFront.DGW);

            if (selectedID == -1)
            {
                MainWindow.HibaUzenet("Jelöljön ki sort a táblázatban!");
                return;
            }

            selectedTermek = (Termek) _termekSzuroFront.DGW.Rows[selectedID].DataBoundItem;

            DialogResult = DialogResult.OK;
            Close();
        }
        else
        {
            // Every selected row is added to the list, so selecting three rows yields three
            // products, and selectedTermek ends as the third one enumerated.
            foreach (DataGridViewRow dvr in _termekSzuroFront.DGW.SelectedRows)
            {
                selectedTermek = (Termek) dvr.DataBoundItem;
                selectedTermekek.Add(selectedTermek);
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
