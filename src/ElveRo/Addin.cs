/*
 * Invoice line price arithmetic built on the BelsaVia price classes. AddinContext derives its net,
 * VAT and gross line totals by multiplying the per-unit prices by the quantity. ToolbarQueue wraps
 * any ISzamlaTetelAr and adds a per-unit surcharge, plus that surcharge's VAT share, on top of the
 * wrapped item's own figures. Both types support Clone, and ToolbarQueue clones the wrapped price
 * rather than sharing it.
 */
using System;
using System.Windows.Forms;

namespace ElveRo
{
    class AddinContext : BelsaVia.Szamlak.SzamlaTetelAr.SzamlaTetelArBaseNettoRogzitett
    {
        public AddinContext(int tizedesJegyekSzama, BelsaVia.Alaposztalyok.Afakulcs afakulcs, double mennyiseg, double kerekitetlenAlapar, bool kerekitesOtosrolFelfele) : base(tizedesJegyekSzama, afakulcs, mennyiseg, kerekitetlenAlapar, kerekitesOtosrolFelfele)
        {
        }

        /// <summary>
        /// Totals are the per-unit values from the base class scaled by quantity; for example, a
        /// net unit price of 12.5 and a quantity of 4 give 50.
        /// </summary>
        public override double NettoOsszesen
        {
            get
            {
                return this.NettoEgysegar * (double)this.Mennyiseg;
            }
        }


        public override double AfaOsszesen
        {
            get
            {
                return this.AfaEgysegar * (double)this.Mennyiseg;
            }
        }

        public override double BruttoOsszesen
        {
            get
            {
                return this.BruttoEgysegar * (double)this.Mennyiseg;
            }
        }

        public override object Clone()
        {
            // The copy is rebuilt from the constructor inputs, then its net unit price is set
            // explicitly, so a net price set on this instance after construction carries over.
            AddinContext masolat = new AddinContext(this.TizedesJegyekSzama, this.Afakulcs, this.Mennyiseg, this.KerekitetlenAlapar, this.KerekitesOtosrolFelfele);
            masolat.SetNettoEgysegarGaranciaNelkul(this.NettoEgysegar);
            return masolat;
        }
    }


    class ToolbarQueue : BelsaVia.Szamlak.SzamlaTetelAr.ISzamlaTetelArGaranciaval, ICloneable
    {
        /// <summary>
        /// Raw per-unit surcharge as last set. It stays 0 until SetGarancialisEgysegFelar is called
        /// and is rounded only when read.
        /// </summary>
        private double garancialisFelar;
        private BelsaVia.Szamlak.SzamlaTetelAr.ISzamlaTetelAr szamlaTetelAr;

        public ToolbarQueue(BelsaVia.Szamlak.SzamlaTetelAr.ISzamlaTetelAr tetelAr)
        {
            this.SzamlaTetelAr = tetelAr;
        }

        public BelsaVia.Szamlak.SzamlaTetelAr.ISzamlaTetelAr SzamlaTetelAr
        {
            get
            {
                return this.szamlaTetelAr;
            }
            private set
            {
                this.szamlaTetelAr = value;
            }
        }

        public double GarancialisEgysegFelar
        {
            get
            {
                // Rounded with the wrapped price's own Kerekit, so the surcharge keeps the item's
                // precision.
                return this.SzamlaTetelAr.Kerekit(this.garancialisFelar);
            }
        }

        public double ChangeDatabase
        {
            get
            {
                // VAT share of the surcharge: the rounded surcharge goes through the VAT rate's
                // EditForm, that result is rounded, and the rounded surcharge is subtracted. If
                // EditForm gave 127 for a surcharge of 100, this would be 27.
                return this.SzamlaTetelAr.Kerekit(this.SzamlaTetelAr.Afakulcs.EditForm(this.GarancialisEgysegFelar)) - this.GarancialisEgysegFelar;
            }

        }

        public double NettoEgysegarGaranciaval
        {
            get
            {
                return this.SzamlaTetelAr.NettoEgysegar + this.GarancialisEgysegFelar;
            }
        }
        public double NettoOsszesenGaranciaval
        {
            get
            {
                // Surcharge totals scale the rounded unit surcharge by quantity; for example, a
                // surcharge of 10 on a quantity of 3 adds 30 to the wrapped net total.
                return this.SzamlaTetelAr.NettoOsszesen + this.GarancialisEgysegFelar * (double)this.SzamlaTetelAr.Mennyiseg;
            }
        }

        public double AfaEgysegarGaranciaval
        {
            get
            {
                return this.SzamlaTetelAr.AfaEgysegar + this.ChangeDatabase;
            }
        }

        public double AfaOsszesenGaranciaval
        {
            get
            {
                return this.SzamlaTetelAr.AfaOsszesen + this.ChangeDatabase * (double)this.SzamlaTetelAr.Mennyiseg;
            }
        }

        public double BruttoEgysegarGaranciaval
        {
            get
            {
                // Gross adds both the net surcharge and its VAT share to the wrapped gross unit
                // price.
                return this.SzamlaTetelAr.BruttoEgysegar + this.GarancialisEgysegFelar + this.ChangeDatabase;
            }
        }
        public double BruttoOsszesenGaranciaval
        {
            get
            {
                return this.SzamlaTetelAr.BruttoOsszesen + (this.GarancialisEgysegFelar + this.ChangeDatabase) * (double)this.SzamlaTetelAr.Mennyiseg;
            }
        }

        public void SetGarancialisEgysegFelar(double felar)
        {
            garancialisFelar = felar;
        }

        public object Clone()
        {
            BelsaVia.Szamlak.SzamlaTetelAr.ISzamlaTetelAr tetelArMasolat = (BelsaVia.Szamlak.SzamlaTetelAr.ISzamlaTetelAr)this.SzamlaTetelAr.Clone();
            ToolbarQueue masolat = new ToolbarQueue(tetelArMasolat);
            // The raw surcharge is copied, not the rounded property, so the copy's rounded values
            // match the original's.
            masolat.SetGarancialisEgysegFelar(this.garancialisFelar);
            return masolat;
        }
    }
}
