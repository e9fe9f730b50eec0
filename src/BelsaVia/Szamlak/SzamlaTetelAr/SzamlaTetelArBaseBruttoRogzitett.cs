/*
 * Price model whose stored base price is the gross unit price. The gross unit price is rounded,
 * VAT is taken back out of that rounded gross and rounded in turn, and net is what remains. Net
 * and VAT therefore add up to the rounded gross, and any rounding difference ends up in net.
 */
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Szamlak.SzamlaTetelAr
{
    public abstract class SzamlaTetelArBaseBruttoRogzitett : SzamlaTetelArBase
    {
        public SzamlaTetelArBaseBruttoRogzitett(int tizedesJegyekSzama, Afakulcs afakulcs, double mennyiseg, double bruttoAr, bool kerekitesOtosrolFelfele)
            : base(tizedesJegyekSzama, afakulcs, mennyiseg, bruttoAr, kerekitesOtosrolFelfele)
        {
        }

        public override double NettoEgysegar
        {
            get { return BruttoEgysegar - AfaEgysegar; }
        }

        public override double AfaEgysegar
        {
            get { return Kerekit(Afakulcs.AfatSzamolVisszafele(BruttoEgysegar)); }
        }

        public override double BruttoEgysegar
        {
            get { return Kerekit(KerekitetlenAlapar); }
        }

        public override bool NettoRogzitett
        {
            get { return false; }
        }

        public override void SetNettoEgysegarGaranciaNelkul(double egysegArDevizaban)
        {
            // Refused because this model stores a gross base price.
            throw new System.InvalidOperationException("Nettó ár beállítása nem lehetséges ezen a számlatételen!");
        }

        public override void SetBruttoEgysegarGaranciaNelkul(double egysegArDevizaban)
        {
            KerekitetlenAlapar = egysegArDevizaban;
        }        
    }
}
