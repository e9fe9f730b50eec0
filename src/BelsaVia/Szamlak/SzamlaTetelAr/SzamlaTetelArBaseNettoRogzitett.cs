/*
 * Price model whose stored base price is the net unit price. Net is rounded first, VAT is computed
 * forward from that rounded net and rounded, and gross is their sum. Any rounding difference
 * therefore ends up in gross rather than in net.
 */
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Szamlak.SzamlaTetelAr
{
    public abstract class SzamlaTetelArBaseNettoRogzitett : SzamlaTetelArBase
    {
        public SzamlaTetelArBaseNettoRogzitett(int tizedesJegyekSzama, Afakulcs afakulcs, double mennyiseg, double nettoAr, bool kerekitesOtosrolFelfele)
            : base(tizedesJegyekSzama, afakulcs, mennyiseg, nettoAr, kerekitesOtosrolFelfele)
        {
        }

        public override double NettoEgysegar
        {
            get { return Kerekit(KerekitetlenAlapar); }
        }

        public override double AfaEgysegar
        {
            get { return Kerekit(Afakulcs.AfatSzamol(NettoEgysegar)); }
        }

        public override double BruttoEgysegar
        {
            get { return NettoEgysegar + AfaEgysegar; }
        }

        public override bool NettoRogzitett
        {
            get { return true; }
        }

        public override void SetNettoEgysegarGaranciaNelkul(double egysegArDevizaban)
        {
            KerekitetlenAlapar = egysegArDevizaban;
        }

        public override void SetBruttoEgysegarGaranciaNelkul(double egysegArDevizaban)
        {
            // Refused because this model stores a net base price.
            throw new System.InvalidOperationException("Bruttó ár beállítása nem lehetséges ezen a számlatételen!");
        }
    }
}
