/*
 * Derives the line totals in a chain for a fixed net unit price: the rounded net total feeds the
 * VAT, and the two sum to the gross, recomputed on each read.
 */
namespace BelsaVia.Szamlak.SzamlaTetelAr
{
    using BelsaVia.Alaposztalyok;

    /// <summary>
    /// Fixed net price, rounded on the total. VAT is computed from the rounded net total, not
    /// summed per unit.
    /// </summary>
    public class SzamlaTetelArOsszesenMennyisegiKerekitesselNetto : SzamlaTetelArBaseNettoRogzitett
    {
        public SzamlaTetelArOsszesenMennyisegiKerekitesselNetto(int tizedesJegyekSzama, Afakulcs afakulcs, double mennyiseg, double nettoAr, bool kerekitesOtosrolFelfele) 
            : base(tizedesJegyekSzama, afakulcs, mennyiseg, nettoAr, kerekitesOtosrolFelfele)
        {
        }

        public override double NettoOsszesen
        {
            // With 0 decimals, net 10.4 and quantity 3, this gives round(31.2) = 31.
            get { return Kerekit(KerekitetlenAlapar * Mennyiseg); }
        }

        public override double AfaOsszesen
        {
            get { return Kerekit(Afakulcs.AfatSzamol(NettoOsszesen)); }
        }

        public override double BruttoOsszesen
        {
            // Both parts are already rounded, so no further rounding is needed.
            get { return NettoOsszesen + AfaOsszesen; }
        }

        public override object Clone()
        {
            // Passing the unrounded unit price keeps the copy's totals identical.
            return new SzamlaTetelArOsszesenMennyisegiKerekitesselNetto(TizedesJegyekSzama, Afakulcs, Mennyiseg, KerekitetlenAlapar, KerekitesOtosrolFelfele);
        }
    }    
}
