/*
 * Holds the buyer's details for printing: billing name and address, tax number, an optional
 * separate shipping address, VAT status and contact data. Unlike the issuer, the street and house
 * number are one stored string.
 */
using System.Windows.Forms;
namespace BelsaVia.Nyomtatas
{
    class Vevo
    {
        public string Nev { get; set; }
        public string Varos { get; set; }
        public string UtcaHazszam { get; set; }
        public string Irszam { get; set; }
        public string Adoszam { get; set; }
        public bool Szallitasiadatmegjelenhet { get; set; }
        public string SzallitasiCegnev { get; set; }
        public string SzallitasiNev { get; set; }
        public string SzallitasiVaros { get; set; }
        public string SzallitasiIszam { get; set; }
        public string SzallitasiUtca { get; set; }
        public bool alanyiAdoMentes { get; set; }
        public BelsaVia.Alaposztalyok.AdoalanyAFATipus AdoalanyTipus { get; set; }
        public string telefon { get; set; }
        public string email { get; set; }

        /// <summary>
        /// Szallitasiadatmegjelenhet and email are not set here, so they stay false and null until
        /// a caller assigns them; telefon is an empty string when omitted.
        /// </summary>
        public Vevo(string Nev, string Varos, string UtcaHazszam, string Irszam, string Adoszam, string SzallitasiCegnev, string SzallitasiNev, string SzallitasiVaros, string SzallitasiIszam, string SzallitasiUtca, bool alanyiAdoMentes, BelsaVia.Alaposztalyok.AdoalanyAFATipus adoalanyTipus, string telefon = "")
        {
            this.SzallitasiCegnev = SzallitasiCegnev;
            this.SzallitasiNev = SzallitasiNev;
            this.SzallitasiVaros = SzallitasiVaros;
            this.SzallitasiIszam = SzallitasiIszam;
            this.SzallitasiUtca = SzallitasiUtca;
            this.Nev = Nev;
            this.Varos = Varos;
            this.UtcaHazszam = UtcaHazszam;
            this.Irszam = Irszam;
            this.Adoszam = Adoszam;
            this.alanyiAdoMentes = alanyiAdoMentes;
            this.AdoalanyTipus = adoalanyTipus;
            this.telefon = telefon;
        }
    }
}
