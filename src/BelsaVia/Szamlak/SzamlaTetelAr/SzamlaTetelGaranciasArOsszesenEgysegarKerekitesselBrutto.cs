/*
 * Adds a per-unit warranty surcharge on top of any ISzamlaTetelAr price model. The surcharge is
 * stored net and unrounded, and it is rounded with the wrapped model's Kerekit on each read. Every
 * amount "with warranty" is the wrapped amount plus the surcharge, multiplied by quantity for
 * totals. Quantity, VAT rate and decimals are read from the wrapped model on each access, so
 * changes made there show up here at once.
 */
using System;

namespace BelsaVia.Szamlak.SzamlaTetelAr
{
    internal class SzamlaTetelGaranciasArOsszesenEgysegarKerekitesselBrutto : ISzamlaTetelArGaranciaval, ICloneable
    {
        private double _garancialisFelar;

        public SzamlaTetelGaranciasArOsszesenEgysegarKerekitesselBrutto(ISzamlaTetelAr szamlaTetelAr)
        {
            SzamlaTetelAr = szamlaTetelAr;
        }

        public ISzamlaTetelAr SzamlaTetelAr { get; private set; }

        public double GarancialisEgysegFelar
        {
            get { return SzamlaTetelAr.Kerekit(_garancialisFelar); }
        }

        public double GarancialisEgysegFelarAfa
        {
            // VAT is the rounded gross surcharge minus the rounded net surcharge, so the net
            // surcharge and its VAT add up to that rounded gross.
            get { return SzamlaTetelAr.Kerekit(SzamlaTetelAr.Afakulcs.NettobolBruttotSzamol(GarancialisEgysegFelar)) - GarancialisEgysegFelar; }
        }

        public double NettoEgysegarGaranciaval
        {
            get { return SzamlaTetelAr.NettoEgysegar + GarancialisEgysegFelar; }
        }

        public double NettoOsszesenGaranciaval
        {
            // The rounded unit surcharge is multiplied by quantity with no further rounding,
            // whatever rounding the wrapped model applies to its own total.
            get { return SzamlaTetelAr.NettoOsszesen + GarancialisEgysegFelar * SzamlaTetelAr.Mennyiseg; }
        }

        public double AfaEgysegarGaranciaval
        {
            get { return SzamlaTetelAr.AfaEgysegar + GarancialisEgysegFelarAfa; }
        }

        public double AfaOsszesenGaranciaval
        {
            get { return SzamlaTetelAr.AfaOsszesen + GarancialisEgysegFelarAfa * SzamlaTetelAr.Mennyiseg; }
        }

        public double BruttoEgysegarGaranciaval
        {
            get { return SzamlaTetelAr.BruttoEgysegar + GarancialisEgysegFelar + GarancialisEgysegFelarAfa; }
        }

        public double BruttoOsszesenGaranciaval
        {
            get { return SzamlaTetelAr.BruttoOsszesen + (GarancialisEgysegFelar + GarancialisEgysegFelarAfa) * SzamlaTetelAr.Mennyiseg; }
        }

        public void SetGarancialisEgysegFelar(double felar)
        {
            _garancialisFelar = felar;
        }

        /// <summary>
        /// The wrapped model is copied through its own Clone, so the copy carries any rounding that
        /// Clone applies, and it keeps the same unrounded surcharge.
        /// </summary>
        public object Clone()
        {
            var arkep = (ISzamlaTetelAr)SzamlaTetelAr.Clone();
            var result = new SzamlaTetelGaranciasArOsszesenEgysegarKerekitesselBrutto(arkep);
            result.SetGarancialisEgysegFelar(_garancialisFelar);
            return result;
        }
    }
}
