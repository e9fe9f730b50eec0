/*
 * Describes an invoice item's price: unit and total net, VAT and gross amounts, plus the quantity
 * and VAT rate. Implementations store either a net or a gross base price and derive the other
 * amounts from it; NettoRogzitett tells which.
 */
using System;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Szamlak.SzamlaTetelAr
{
    public interface ISzamlaTetelAr : ICloneable
    {
        double NettoEgysegar { get; } 
        double AfaEgysegar { get; }
        double BruttoEgysegar { get; }
        double NettoOsszesen { get; }
        double AfaOsszesen { get; }
        double BruttoOsszesen { get; }
        bool NettoRogzitett { get; }
        double KerekitetlenAlapar { get; }
        double Mennyiseg { get; }
        Afakulcs Afakulcs { get; }
        /// <summary>
        /// Rounds a price to the item's current number of decimals.
        /// </summary>
        double Kerekit(double ar);
        void SetAfa(Afakulcs afa);
        void SetMennyiseg(double mennyiseg);
        void SetTizedesJegyek(int tizedesjegy);
        void SetNettoEgysegarGaranciaNelkul(double egysegArDevizaban);  // Használat előtt TargetCurrency- re konvertálni az árat!
        void SetBruttoEgysegarGaranciaNelkul(double egysegArDevizaban); // u.a. 
    }
}
