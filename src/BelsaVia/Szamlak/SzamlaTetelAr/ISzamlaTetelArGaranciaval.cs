using System;

namespace BelsaVia.Szamlak.SzamlaTetelAr
{
    /// <summary>
    /// Price of one invoice line with the extended-warranty surcharge on top of the inner line
    /// price. The surcharge is a net amount per unit.
    /// </summary>
    public interface ISzamlaTetelArGaranciaval : ICloneable
    {
        ISzamlaTetelAr SzamlaTetelAr { get; }
        double GarancialisEgysegFelar { get; }
        double GarancialisEgysegFelarAfa { get; }
        double NettoEgysegarGaranciaval { get; }
        double NettoOsszesenGaranciaval { get; }
        double AfaEgysegarGaranciaval { get; }
        double AfaOsszesenGaranciaval { get; }
        double BruttoEgysegarGaranciaval { get; }
        double BruttoOsszesenGaranciaval { get; }
        void SetGarancialisEgysegFelar(double felar);
    }
}
