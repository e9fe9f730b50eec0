/*
 * A header form for reservations: the proforma header with Szamlatipus.foglalas and the
 * payment-method and currency controls hidden.
 */
#region

using BelsaVia.Szamlak;

#endregion

namespace BelsaVia.Ablakok.ujSzamla
{
    /// <summary>
    ///     Foglalás, gyakorlatilag proforma szamla
    /// </summary>
    internal class ujSzamlaFoglalasSzamla : UjSzamlaProformaSzamla
    {
        public ujSzamlaFoglalasSzamla() : base(Szamlatipus.foglalas)
        {
            // The currency value box is hidden together with the currency selector.
            Text = "FOGLALÁS";
            lblFizMod.Visible = false;
            cbxSzamlaFizetesiMod.Visible = false;
            lblPenznem.Visible = false;
            cbxSzamlaPenznem.Visible = false;
            txbPenznemErtek.Visible = false;
        }
    }
}
