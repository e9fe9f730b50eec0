/*
 * A form for deleting stock reservations, built on ujSzamlaFoglalasokElbiralasa. Its main button
 * reads Töröl, and the warehouse and use-everything controls are hidden. The constructor fills the
 * form with the given reservations.
 */
#region

using System;
using BelsaVia.Szamlak;

#endregion

namespace BelsaVia.Ablakok.ujSzamla
{
    /// <summary>
    ///     Foglalások törlése
    /// </summary>
    internal class ujSzamlaFoglalasTorlese : ujSzamlaFoglalasokElbiralasa
    {
        public ujSzamlaFoglalasTorlese()
        {
        }

        /// <summary>
        /// The base gets an empty list and null, and the given reservations are loaded later
        /// through foglalasokkalFeltolt.
        /// </summary>
        public ujSzamlaFoglalasTorlese(System.Collections.Generic.List<KeszletFoglalas> foglalasok)
            : base(new System.Collections.Generic.List<KeszletFoglalas>(), null, true)
        {
            // An empty list closes the form inside the constructor, before any control is changed.
            if (foglalasok.Count < 1)
            {
                Close();
                return;
            }
            ckbMindentFelhasznal.Visible = false;
            lblRaktar.Visible = false;
            cbRaktar.Visible = false;
            btnTovabb.Text = "Töröl";
            btnTovabb.Enabled = false;
            lblKivalsztottPartnerAzAlabbi.Visible = false;
            lblOra.Visible = false;
            // The discard-all checkbox shifts 30 pixels to the right, with its vertical position
            // unchanged.
            ckbMindentEldob.Location = new System.Drawing.Point(ckbMindentEldob.Location.X + 30, ckbMindentEldob.Location.Y);
            foglalasokkalFeltolt(foglalasok);
            // The button is re-enabled only after the list has been filled.
            btnTovabb.Enabled = true;
        }
    }
}
