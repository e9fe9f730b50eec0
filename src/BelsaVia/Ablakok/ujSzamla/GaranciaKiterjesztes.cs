/*
 * Dialog for choosing a warranty extension. EvekSzama and SzazalekosGarancia read and write the
 * embedded choice panel directly, so a caller sets them before showing the dialog and reads them
 * afterwards. Mentés closes it with DialogResult OK. Mégse closes it with the Cancel result that
 * the designer assigns to that button.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Controls;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal partial class GaranciaKiterjesztes : Form
    {
        public GaranciaKiterjesztes()
        {
            InitializeComponent();
        }

        internal Int32 EvekSzama
        {
            get
            {
                return garanciaKiterjesztesValasztasPanel1.EvekSzama;
            }
            set
            {
                garanciaKiterjesztesValasztasPanel1.EvekSzama = value;
            }
        }

        internal Boolean SzazalekosGarancia
        {
            get
            {
                return garanciaKiterjesztesValasztasPanel1.SzazalekosGarancia;
            }
            set
            {
                garanciaKiterjesztesValasztasPanel1.SzazalekosGarancia = value;
            }
        }

        private void btnMent_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnMegse_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
