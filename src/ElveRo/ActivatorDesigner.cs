/*
 * Line-item price whose totals are each unit figure (net, VAT, gross) multiplied by the quantity,
 * with no further rounding applied in this class.
 */
using BelsaVia.Szamlak;
using BelsaVia.Szamlak.SzamlaTetelAr;

namespace ElveRo
{
    class ActivatorDesigner : SzamlaTetelArBaseBruttoRogzitett
    {
        public ActivatorDesigner(int tizedesJegyekSzama, BelsaVia.Alaposztalyok.Afakulcs afakulcs, double mennyiseg, double alapar, bool kerekitesOtosrolFelfele) : base(tizedesJegyekSzama, afakulcs, mennyiseg, alapar, kerekitesOtosrolFelfele)
        {
        }

        public override double NettoOsszesen => NettoEgysegar * Mennyiseg;

        public override double AfaOsszesen => AfaEgysegar * Mennyiseg;

        public override double BruttoOsszesen => BruttoEgysegar * Mennyiseg;

        public override object Clone()
        {
            ActivatorDesigner otthonok = new ActivatorDesigner(TizedesJegyekSzama, Afakulcs, Mennyiseg, KerekitetlenAlapar, KerekitesOtosrolFelfele);
            // The clone is built from the unrounded base price, then its gross unit price is set
            // directly so it matches this item's current gross unit price.
            otthonok.SetBruttoEgysegarGaranciaNelkul(BruttoEgysegar);
            return otthonok;
        }
    }
}
