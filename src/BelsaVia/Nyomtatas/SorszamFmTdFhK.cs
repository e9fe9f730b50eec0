/*
 * Carries the header data printed on a document: payment method, performance date, issue date,
 * payment deadline, and the serial number both as display text and as an integer. The constructor
 * sets all six values together.
 */
using System;
using System.Windows.Forms;
namespace BelsaVia.Nyomtatas
{
    class SorszamFmTdFhK // PÉNZFORGALMI ADATOK
    {
        public string FizetesiMod { get; set; }
        public DateTime Teljesites { get; set; }
        public DateTime Kelt { get; set; }
        public DateTime FizHat { get; set; }
        public string Sorszam { get; set; }
        public int SorszamSzam { get; set; }

        public SorszamFmTdFhK(string FizetesiMod, DateTime Teljesites, DateTime Kelt, DateTime FizHat, string Sorszam, int SorszamSzam)
        {
            this.FizetesiMod = FizetesiMod;
            this.Teljesites = Teljesites;
            this.Kelt = Kelt;
            this.FizHat = FizHat;
            this.Sorszam = Sorszam;
            this.SorszamSzam = SorszamSzam;
        }
    }
}
