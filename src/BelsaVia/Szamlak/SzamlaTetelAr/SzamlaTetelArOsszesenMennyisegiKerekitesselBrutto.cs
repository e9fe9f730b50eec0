/*
 * Gross-fixed model that rounds once per total. The unrounded gross unit price is multiplied by
 * quantity and rounded, VAT is taken out of that total, and the net total is the remainder. With
 * two decimals, 3.333 times 3 is 9.999, which rounds to 10.00, whereas rounding per unit would
 * give 9.99.
 */
namespace BelsaVia.Szamlak.SzamlaTetelAr
{
    using BelsaVia.Alaposztalyok;

    internal class SzamlaTetelArOsszesenMennyisegiKerekitesselBrutto : SzamlaTetelArBaseBruttoRogzitett
    {
        public SzamlaTetelArOsszesenMennyisegiKerekitesselBrutto(int tizedesJegyekSzama, Afakulcs afakulcs, double mennyiseg, double bruttoAr, bool kerekitesOtosrolFelfele) 
            : base(tizedesJegyekSzama, afakulcs, mennyiseg, bruttoAr, kerekitesOtosrolFelfele)
        {
        }

        public override double NettoOsszesen
        {
            get { return BruttoOsszesen - AfaOsszesen; }
        }

        public override double AfaOsszesen
        {
            get { return Kerekit(Afakulcs.AfatSzamolVisszafele(BruttoOsszesen)); }
        }

        public override double BruttoOsszesen
        {
            get { return Kerekit(KerekitetlenAlapar * Mennyiseg); }
        }

        /// <summary>
        /// Unlike the per-unit models, the copy keeps the unrounded base price unchanged.
        /// </summary>
        public override object Clone()
        {
            return new SzamlaTetelArOsszesenMennyisegiKerekitesselBrutto(TizedesJegyekSzama, Afakulcs, Mennyiseg, KerekitetlenAlapar, KerekitesOtosrolFelfele);
        }
    }    
}
