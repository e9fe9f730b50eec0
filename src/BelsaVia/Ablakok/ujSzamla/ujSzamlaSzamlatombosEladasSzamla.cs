/*
 * A header form for Szamlatipus.szamlatomboseladas, titled as a cash-register sale. It hides the
 * currency controls, shows the sequence-number field, preselects the first payment method and
 * starts with Tovább disabled.
 */
#region

using System;
using BelsaVia.Szamlak;

#endregion

namespace BelsaVia.Ablakok.ujSzamla
{
    /// <summary>
    ///     szamlatombosEladasSzamla
    /// </summary>
    internal class ujSzamlaSzamlatombosEladasSzamla : UjSzamlaAbstractSzamla
    {
        public ujSzamlaSzamlatombosEladasSzamla() : base(Szamlatipus.szamlatomboseladas)
        {
            btnKijeloltekHasznalata.Visible = true;
            btnTovabb.Enabled = false;
            lblPenznem.Visible = false;
            cbxSzamlaPenznem.Visible = false;
            txbSzamlaSorszama.Visible = true;
            lblSzamlaSorszama.Visible = true;            
            // Index 0 assumes the payment-method list already has at least one item after the base
            // constructor runs.
            cbxSzamlaFizetesiMod.SelectedIndex = 0;
            Text = "Pénztárgépes eladás";
        }

        internal EventHandler btnCancel_Click1 { get; set; }
    }
}
