/*
 * Line-item price where the gross total comes first: it is the rounded product of base price and
 * quantity, VAT is derived from that gross, and net is what remains.
 */
using BelsaVia.Szamlak;
using BelsaVia.Szamlak.SzamlaTetelAr;

namespace ElveRo
{
    class ComponentSite : SzamlaTetelArBaseBruttoRogzitett
    {
        public ComponentSite(int tizedesJegyekSzama, BelsaVia.Alaposztalyok.Afakulcs afakulcs, double mennyiseg, double alapar, bool kerekitesOtosrolFelfele) : base(tizedesJegyekSzama, afakulcs, mennyiseg, alapar, kerekitesOtosrolFelfele)
        {
        }

        /// <summary>
        /// Net is gross minus VAT, so the three totals add up exactly, for example gross 1270 with
        /// VAT 270 gives net 1000.
        /// </summary>
        public override double NettoOsszesen => BruttoOsszesen - AfaOsszesen;

        public override double AfaOsszesen => Kerekit(Afakulcs.UpdateMenuItem(BruttoOsszesen));

        public override double BruttoOsszesen => Kerekit(KerekitetlenAlapar * Mennyiseg);

        public override object Clone()
        {
            ComponentSite otthonok = new ComponentSite(TizedesJegyekSzama, Afakulcs, Mennyiseg, KerekitetlenAlapar, KerekitesOtosrolFelfele);
            // The clone's gross unit price is set to the unrounded base price.
            otthonok.SetBruttoEgysegarGaranciaNelkul(KerekitetlenAlapar);
            return otthonok;
        }
    }
}
