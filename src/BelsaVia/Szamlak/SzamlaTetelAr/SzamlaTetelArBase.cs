/*
 * Holds the shared state of the item price models: decimal count, VAT rate, quantity, the
 * unrounded base price and the midpoint rule. Subclasses decide whether the base price is net or
 * gross and compute every amount on each read through Kerekit. Changing quantity, VAT or decimals
 * through the setters therefore changes all later results with no separate recalculation step.
 */
using System;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Szamlak.SzamlaTetelAr
{
    public abstract class SzamlaTetelArBase : ISzamlaTetelAr, ICloneable
    {        
        public abstract object Clone();

        public double Mennyiseg { get; private set; }
        public Afakulcs Afakulcs { get; private set; }
        public bool KerekitesOtosrolFelfele { get; private set; }
        /// <summary>
        /// Stored unrounded; rounding happens only when an amount is read.
        /// </summary>
        public double KerekitetlenAlapar { get; protected set; }
        protected int TizedesJegyekSzama { get; set; }

        public abstract double NettoEgysegar { get; }
        public abstract double AfaEgysegar { get; }
        public abstract double BruttoEgysegar { get; }
        public abstract double NettoOsszesen { get; }
        public abstract double AfaOsszesen { get; }
        public abstract double BruttoOsszesen { get; }
        public abstract bool NettoRogzitett { get; }
        public abstract void SetNettoEgysegarGaranciaNelkul(double egysegArDevizaban); 
        public abstract void SetBruttoEgysegarGaranciaNelkul(double egysegArDevizaban); 

        protected SzamlaTetelArBase(int tizedesJegyekSzama, Afakulcs afakulcs, double mennyiseg, double kerekitetlenAlapar, bool kerekitesOtosrolFelfele)
        {
            TizedesJegyekSzama = tizedesJegyekSzama;
            Afakulcs = afakulcs;
            Mennyiseg = mennyiseg;
            KerekitesOtosrolFelfele = kerekitesOtosrolFelfele;
            KerekitetlenAlapar = kerekitetlenAlapar;
        }

        /// <summary>
        /// With the flag set, a midpoint rounds away from zero; without it, Math.Round rounds it to
        /// even. At 0 decimals, 2.5 gives 3 with the flag and 2 without it.
        /// </summary>
        public double Kerekit(double ar)
        {
            return KerekitesOtosrolFelfele
                ? Math.Round(ar, TizedesJegyekSzama, MidpointRounding.AwayFromZero)
                : Math.Round(ar, TizedesJegyekSzama);
        }

        public void SetAfa(Afakulcs afa)
        {
            Afakulcs = afa;
        }

        public void SetMennyiseg(double mennyiseg)
        {
            Mennyiseg = mennyiseg;
        }

        public void SetTizedesJegyek(int tizedesjegy)
        {
            TizedesJegyekSzama = tizedesjegy;
        }
    }
}
