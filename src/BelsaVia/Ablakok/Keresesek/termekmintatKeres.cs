using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Keresesek
{
    class termekmintatKeres : BizonylatokKeresese
    {
        /// <summary>
        /// Only product samples are listed and checked (the default type list leaves them out). The settlement, expiry and payment-method filters
        /// are hidden, while itemised listing stays available.
        /// </summary>
        public termekmintatKeres() : base(null, true, false, new List<Szamlatipus> { Szamlatipus.termekminta }, false)
       {
            List<Szamlatipus> SzTipusok = new List<Szamlatipus>();
            SzTipusok.Add(Szamlatipus.termekminta);
            SetCkblSzamlatipusChecked(SzTipusok, true);
            Text = "Termékminták keresése";
            cbKiegyenlitett.Visible=false;
            lblKiegyenlites.Visible = false;
            ckbLejart.Visible = false;
            cbFizetesiMod.Visible = false;
            lblFizMod.Visible = false;
        }
    }
}
