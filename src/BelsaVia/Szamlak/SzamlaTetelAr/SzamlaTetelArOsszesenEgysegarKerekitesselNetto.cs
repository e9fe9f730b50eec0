/*
 * Net-fixed model that rounds per unit. Each total is the rounded unit amount multiplied by
 * quantity, with no further rounding. Net, VAT and gross totals therefore scale exactly with
 * quantity, and rounding differences do not build up at total level.
 */
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Szamlak.SzamlaTetelAr
{
    internal class SzamlaTetelArOsszesenEgysegarKerekitesselNetto : SzamlaTetelArBaseNettoRogzitett
    {
        public SzamlaTetelArOsszesenEgysegarKerekitesselNetto(int tizedesJegyekSzama, Afakulcs afakulcs, double mennyiseg, double nettoAr, bool kerekitesOtosrolFelfele) 
            : base(tizedesJegyekSzama, afakulcs, mennyiseg, nettoAr, kerekitesOtosrolFelfele)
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
        /// The copy's base is replaced by the rounded net unit price, so it can differ from the
        /// original's unrounded base.
        /// </summary>
        public override object Clone()
        {
            var result = new SzamlaTetelArOsszesenEgysegarKerekitesselNetto(TizedesJegyekSzama, Afakulcs, Mennyiseg, KerekitetlenAlapar, KerekitesOtosrolFelfele);
            result.SetNettoEgysegarGaranciaNelkul(NettoEgysegar);
            return result;
        }
    }    
}
