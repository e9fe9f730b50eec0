/*
 * Holds a stock reservation document and the record of one instalment payment on a supplier
 * invoice. KeszletFoglalas uses the shorter AbsztraktSzamla constructor, which takes no dates
 * beyond Kelt. It builds its print header from the serial number and issue date only, and sends
 * printing to FoglalasNyomtatasa. ReszletfizetesSzamlaBejovo is a value type that SzamlaBejovo
 * collects in its payment list.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace BelsaVia.Szamlak
{
    internal class KeszletFoglalas : AbsztraktSzamla
    {
        /// <summary>Új, üres foglalás létrehozása</summary>
        public KeszletFoglalas() : base(null)
        {
        }

        /// <summary>
        /// Új foglalás létrehozása
        /// </summary>
        public KeszletFoglalas(Felhasznalo felhasznalo, Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime kelt,
            string megjegyzes, UzletAdatok uzletAdatok, Alaposztalyok.Raktar raktar) : base(tetelek, kelt, felhasznalo, vevo, kedvezmeny,
                megjegyzes, uzletAdatok, raktar)
        {
        }
        internal override BelsaVia.Nyomtatas.SorszamFmTdFhK Header
        {
            get
            {
                // The payment method slot gets null and both the delivery and due date slots get
                // DateTime.MinValue; only Kelt and the two serial numbers carry data.
                return new BelsaVia.Nyomtatas.SorszamFmTdFhK(null, DateTime.MinValue, base.Kelt, DateTime.MinValue,
                    base.SorszamTeljes, base.Sorszam);
            }
        }

        public override Szamlatipus Tipus
        {
            get
            {
                return Szamlatipus.foglalas;
            }
        }

        public override void Nyomtat(PrintDocument pd, int peldanySzam, bool arakkal)
        {
            // arakkal is not passed on, so a reservation prints the same whether or not prices are
            // asked for.
            BelsaVia.Nyomtatas.FoglalasNyomtatasa.nyomtatas(this, pd, peldanySzam);
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }

        internal static char EditForm()
        {
            // Returns a constant character built from a numeric code, independent of any instance.
            return Convert.ToChar(67);
        }
    }

    /// <summary>
    /// Because this is a struct, each payment is copied when it is added to a list or read back, so
    /// changing a copy's Osszeg does not alter the stored entry.
    /// </summary>
    internal struct ReszletfizetesSzamlaBejovo
    {
        private int azonosito;
        private DateTime datum;
        private Felhasznalo felhasznalo;
        private double osszeg;

        public ReszletfizetesSzamlaBejovo(int azonosito, Felhasznalo felhasznalo, double osszeg, DateTime datum)
        {
            this.azonosito = azonosito;
            this.felhasznalo = felhasznalo;
            this.osszeg = osszeg;
            this.datum = datum;
        }

        public int Azon { get => azonosito; set => azonosito = value; }
        public Felhasznalo Felhasznalo { get => felhasznalo; set => felhasznalo = value; }
        public double Osszeg { get => osszeg; set => osszeg = value; }
        public DateTime Datum { get => datum; set => datum = value; }
    }
}
