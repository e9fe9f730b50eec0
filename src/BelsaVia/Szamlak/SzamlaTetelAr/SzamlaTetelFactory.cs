/*
 * Builds the price model for one product line in a given currency. Both the net and the gross list
 * price are converted into that currency, and the decimal count is taken from the currency.
 * egysegArKerekitessel chooses per-unit or per-total rounding, and termek.NettoArARogzitett
 * chooses a net or a gross base. Whichever of the four models is chosen, it is always wrapped in
 * the warranty surcharge wrapper.
 */
namespace BelsaVia.Szamlak.SzamlaTetelAr
{
    using BelsaVia.Alaposztalyok;

    public static class SzamlaTetelFactory
    {
        public static ISzamlaTetelArGaranciaval CreateSzamlaTetelAr(Penznem penznem, Termek termek, double mennyiseg, bool egysegArKerekitessel = false, bool kerekitesOtosrolFelfele = true)
        {
            var afa = termek.AfaBesorolas;
            var nettoAr = Penznem.PenztAtvalt(termek.NettoListaar, penznem, true);
            var bruttoAr = Penznem.PenztAtvalt(termek.Listaar.Kerekitetlen, penznem, true);

            ISzamlaTetelAr arkep;
            // Example: egysegArKerekitessel false with a net-fixed product gives the per-total net
            // model; true with a gross-fixed product gives the per-unit gross model.
            if (egysegArKerekitessel && termek.NettoArARogzitett)
                arkep = new SzamlaTetelArOsszesenEgysegarKerekitesselNetto(penznem.Tizedesjegy, afa, mennyiseg, nettoAr, kerekitesOtosrolFelfele);
            else if (egysegArKerekitessel)
                arkep = new SzamlaTetelArOsszesenEgysegarKerekitesselBrutto(penznem.Tizedesjegy, afa, mennyiseg, bruttoAr, kerekitesOtosrolFelfele);
            else if (termek.NettoArARogzitett)
                arkep = new SzamlaTetelArOsszesenMennyisegiKerekitesselNetto(penznem.Tizedesjegy, afa, mennyiseg, nettoAr, kerekitesOtosrolFelfele);
            else
                arkep = new SzamlaTetelArOsszesenMennyisegiKerekitesselBrutto(penznem.Tizedesjegy, afa, mennyiseg, bruttoAr, kerekitesOtosrolFelfele);

            return new SzamlaTetelGaranciasArOsszesenEgysegarKerekitesselBrutto(arkep);
        }
    }
}
