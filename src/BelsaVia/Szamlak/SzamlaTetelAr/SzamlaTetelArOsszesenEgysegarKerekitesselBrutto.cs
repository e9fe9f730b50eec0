/*
 * Gross-fixed model that rounds per unit. Each total is the already rounded unit amount multiplied
 * by quantity, with no further rounding. For example, a rounded gross unit of 12.35 and a quantity
 * of 3 give a total of about 37.05, not a rounding of the unrounded base times 3.
 */
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Szamlak.SzamlaTetelAr
{
    internal class SzamlaTetelArOsszesenEgysegarKerekitesselBrutto : SzamlaTetelArBaseBruttoRogzitett
    {
        public SzamlaTetelArOsszesenEgysegarKerekitesselBrutto(int tizedesJegyekSzama, Afakulcs afakulcs, double mennyiseg, double bruttoAr, bool kerekitesOtosrolFelfele) 
            : base(tizedesJegyekSzama, afakulcs, mennyiseg, bruttoAr, kerekitesOtosrolFelfele)
        {
        }

        public override double NettoOsszesen
        {
            get { return NettoEgysegar * Mennyiseg; }
        }

        public override double AfaOsszesen
        {
            get { return AfaEgysegar * Mennyiseg; }
        }

        public override double BruttoOsszesen
        {
            get { return BruttoEgysegar * Mennyiseg; }
        }

        /// <summary>
        /// The copy is built from the unrounded base, then its base is replaced by the rounded
        /// gross unit price, so the copy starts from an already rounded value.
        /// </summary>
        public override object Clone()
        {
            var result = new SzamlaTetelArOsszesenEgysegarKerekitesselBrutto(TizedesJegyekSzama, Afakulcs, Mennyiseg, KerekitetlenAlapar, KerekitesOtosrolFelfele);
            result.SetBruttoEgysegarGaranciaNelkul(BruttoEgysegar);
            return result;
        }
    }
}
