/*
 * Opens the accounting-export and tax-authority data windows from the main menu. Each handler
 * passes MDIShow only a window type from Ablakok.EgyebMuveletek, with no extra arguments.
 */
using System;

namespace BelsaVia
{
    /// <summary>
    /// A főablak menükezelői: adóhatósági és könyvelői exportok. A menüpontok név szerint
    /// kapcsolódnak (Menupontok).
    /// </summary>
    public partial class MainWindow
    {
        #region Adóhatósági és könyvelői exportok

        /// <summary>
        /// Per-invoice and per-invoice-line exports are separate window types, not one window
        /// switched by a mode flag.
        /// </summary>
        private void KonyveloiExportSzamlankentToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.EgyebMuveletek.KonyveloiExportSzamlankent));
        }

        private void KonyveloiExportSzamlatetelenkentToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.EgyebMuveletek.KonyveloiExportSzamlatetelenkent));
        }

        private void ExportKonyveloProgramSzamaraToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.EgyebMuveletek.ExportKonyveloProgramSzamara));
        }

        private void RLBExportToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.EgyebMuveletek.RLB_export));
        }

        private void AdohatosagiEllenorzesiAdatszolgaltatasToolStripMenuItemClick(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.EgyebMuveletek.adohatosagiEllenorzesiAdatszolgaltatas));
        }

        #endregion
    }
}
