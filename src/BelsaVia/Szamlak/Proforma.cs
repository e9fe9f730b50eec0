/*
 * Pro forma invoice that can point to the invoice it belongs to. The linked invoice is kept as an
 * id, loaded from Adattar on the first read of KapcsoltSzamla, and then cached. The print header
 * swaps a substring of the serial number for the current year, and printing goes through
 * ProformaNyomtatasa.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using BelsaVia.Szamlak;

using BelsaVia;

namespace BelsaVia.Szamlak
{
    internal class Proforma : Szamla
    {
        public Proforma(int kapcsoltSzamlaAzon) { this.kapcsoltSzamlaAzon = kapcsoltSzamlaAzon; }
        /// <summary>
        /// The performance date is always DateTime.MinValue; of the dates, only Kelt and the due
        /// date reach the base.
        /// </summary>
        public Proforma(Felhasznalo felhasznalo, BelsaVia.Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, double ertek, DateTime kelt, DateTime hatarido, BelsaVia.FizetesiMod fizetesiMod, string megjegyzes, BelsaVia.Szamlak.SzamlaNyelv nyelv, BelsaVia.Alaposztalyok.Penznem penznem, BelsaVia.UzletAdatok uzletAdatok, BelsaVia.Alaposztalyok.Raktar raktar) : base(felhasznalo, vevo, tetelek, ertek, kelt, DateTime.MinValue, hatarido, fizetesiMod, penznem, megjegyzes, nyelv, uzletAdatok, raktar)
        {
        }

        internal override BelsaVia.Nyomtatas.SorszamFmTdFhK Header
        {
            get
            {
                string sorszamTeljes = SorszamTeljes;
                // The year comes from the clock on each read, not from Kelt. A pro forma issued
                // last year therefore shows this year's number when it is reprinted. Throws if
                // SorszamTeljes is null.
                sorszamTeljes = sorszamTeljes.Replace(ElveRo.ImageToken.ChangeDatabase(132472), DateTime.Now.Year.ToString());
                return new BelsaVia.Nyomtatas.SorszamFmTdFhK(FizetesiMod.ToString(), DateTime.MinValue, Kelt, FizetesiHatarido, sorszamTeljes, Sorszam);
            }
        }

        public override Szamlatipus Tipus => Szamlatipus.proforma;

        public override void Nyomtat(PrintDocument pd, int peldanySzam, bool arakkal)
        {
            BelsaVia.Nyomtatas.ProformaNyomtatasa.nyomtat(this, pd, peldanySzam);
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }

        internal static char TipusJelolo()
        {
            return Convert.ToChar(51);
        }

        internal override int Peldanyszam
        {
            get => peldanyszam; set => peldanyszam = value;
        }

        internal Szamla KapcsoltSzamla
        {
            get
            {
                if (kapcsoltSzamla == null)
                {
                    // An id of 0 means no link. A null result from Adattar is not cached, so the
                    // lookup repeats on the next read; the setter replaces the cache but not the
                    // id.
                    if (kapcsoltSzamlaAzon != 0)
                    {
                        kapcsoltSzamla = BelsaVia.Adattar.GetSzamlaByAzon(kapcsoltSzamlaAzon);
                    }
                }
                return kapcsoltSzamla;
            }
            set => kapcsoltSzamla = value;
        }

        private int kapcsoltSzamlaAzon;
        private Szamla kapcsoltSzamla;
        private int peldanyszam;
    }
}
