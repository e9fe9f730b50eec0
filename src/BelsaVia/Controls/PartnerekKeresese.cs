/*
 * Search panel for partners: shows the designer-built filter fields and buttons, loads the price
 * categories into the checked list and enables the delete, data-sheet and export buttons only if
 * the current user has the matching right.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Windows.Forms;

namespace BelsaVia.Controls
{
    #region PartnerekKeresese

    internal partial class PartnerekKeresese : UserControl
    {
        #region Konstruktor

        /// <summary>
        /// Inicializál, feltölti az árkategóriák listáját és a jogosultságok szerint engedélyezi a gombokat.
        /// </summary>
        public PartnerekKeresese()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates ckbArkategoria.
            Listaar.fillList(ckbArkategoria.Items);
            btnTorol.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.PartnerTorlese);
            btnModosit.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.PartnerAdatokatModosithat);
            btnExport.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.OsszesPartnerExportja);
        }

        #endregion Konstruktor

        private void btnKivalaszt_Click(object sender, EventArgs e)
        {
        }
    }

    #endregion PartnerekKeresese
}
