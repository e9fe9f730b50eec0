/*
 * Sets up the shared document search to list only handled delivery notes. The type list is checked
 * for that single type, and the settlement, expiry, payment-method and itemised-listing controls
 * are hidden.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;
using Font = System.Drawing.Font;

namespace BelsaVia.Ablakok.Keresesek
{
    class kezeltSzallitolevelekKeresese : BizonylatokKeresese
    {
        /// <summary>
        /// The base gets a null title, so the caption is set here afterwards.
        /// </summary>
        public kezeltSzallitolevelekKeresese() : base(null, true)
        {
            List<Szamlatipus> SzTipusok = new List<Szamlatipus>();
            SzTipusok.Add(Szamlatipus.szallitolevel_kezelt);
            SetCkblSzamlatipusChecked(SzTipusok, true);
            this.Text="Kezelt szállítólevelek kezelése";
            cbKiegyenlitett.Visible=false;
            lblKiegyenlites.Visible = false;
            ckbLejart.Visible = false;
            cbFizetesiMod.Visible = false;
            lblFizMod.Visible = false;
            ckbTetelesen.Visible = false;
        }
    }
}
