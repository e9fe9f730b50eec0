using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Egy webáruházi rendelés (webaruhaz.rendelesek sora). A partner és a tételek első
    /// használatkor töltődnek be az adatbázisból.
    /// </summary>
    public class WebaruhazRendeles
    {
        /// <summary>
        /// Honnan való a rendelés partnere: már létező BelsaVia partner, webáruházban módosított
        /// létező partner, vagy csak a webáruházban létező (fiktív) partner.
        /// </summary>
        public enum PartnerTipus
        {
            Letezo,
            Modositott,
            Fiktiv
        }

        private Partner _partner;
        private List<SzamlaTetel> _tetelek;

        public int partnerAzon;
        public string partnerNev;

        public WebaruhazRendeles(int azon, string szallitasiMod, DateTime kelt, FizetesiMod fizetesiMod, int partnerazon, string partnernev, string megjegyzes, rendelesStatusz statusz)
            : this(szallitasiMod, kelt, fizetesiMod, partnerazon, partnernev, megjegyzes, statusz)
        {
            // Runs after the chained constructor, so the empty item list created there is replaced
            // with null below. Tetelek then loads the saved items on first read.
            Azon = azon;
            // Mentett rendelés tételei az adatbázisból töltődnek be.
            _tetelek = null;
        }

        public WebaruhazRendeles(string szallitasiMod, DateTime kelt, FizetesiMod fizetesiMod, int partnerazon, string partnernev, string megjegyzes, rendelesStatusz statusz)
        {
            SzallitasiMod = szallitasiMod;
            Kelt = kelt;
            FizetesiMod = fizetesiMod;
            // FizetesiModAzon is the numeric value of the enum and is set only here. Assigning
            // FizetesiMod later does not update it.
            FizetesiModAzon = (int)fizetesiMod;
            partnerAzon = partnerazon;
            partnerNev = partnernev;
            Megjegyzes = megjegyzes;
            this.statusz = statusz;
            // The Partner getter picks its source from this value and caches the result. Set
            // PartnerTipusa before Partner is first read.
            PartnerTipusa = PartnerTipus.Letezo;
            Info = string.Empty;
            HibaOka = string.Empty;
            penznem = Penznem.Forint;
            _tetelek = new List<SzamlaTetel>();
            // Each order gets its own clones, so edits to this order's properties do not touch the
            // objects Adattar returns.
            Tulajdonsagok = Adattar.GetSzamlaTulajdonsagok().Select(s => (SzamlaTulajdonsag)s.Clone()).ToList();
        }

        public int Azon { get; set; }
        public DateTime Kelt { get; set; }
        public DateTime VarhatoBeerkezes { get; set; }
        public FizetesiMod FizetesiMod { get; set; }
        public int FizetesiModAzon { get; set; }
        public string SzallitasiMod { get; set; }
        public string Megjegyzes { get; set; }
        public string Info { get; set; }
        public rendelesStatusz statusz { get; set; }
        public PartnerTipus PartnerTipusa { get; set; }
        public bool Fizetve { get; set; }
        public Penznem penznem { get; set; }
        public Raktar Raktar { get; set; }
        public int Szamlaazon { get; set; }
        public decimal Bruttoosszes { get; set; }
        public bool Hibas { get; set; }
        public string HibaOka { get; set; }
        public List<SzamlaTulajdonsag> Tulajdonsagok { get; set; }

        /// <summary>
        /// A rendelés partnere. Létező partnernél a partnerek táblából, egyébként a webáruház
        /// partnerei közül (WebaruhazPartner) töltődik be.
        /// </summary>
        public Partner Partner
        {
            get
            {
                // Cached after the first non-null load. Later changes to partnerAzon or
                // PartnerTipusa are ignored, and a null result is retried on the next read.
                if (_partner == null)
                {
                    if (PartnerTipusa == PartnerTipus.Letezo)
                    {
                        _partner = Adattar.getPartnerByAzonosito(partnerAzon);
                    }
                    else
                    {
                        // The old identifier is not used here.
                        int regiAzonosito;
                        _partner = Adattar.GetPartnerFromWebaruhaz(partnerAzon, out regiAzonosito);
                    }
                }
                return _partner;
            }
        }

        public List<SzamlaTetel> Tetelek
        {
            get
            {
                // Null only for orders built with an azon, or after null is assigned; the next
                // read loads from the database.
                if (_tetelek == null)
                {
                    _tetelek = Adattar.getRendelesSzamlatetelekkel(Azon);
                }
                return _tetelek;
            }
            set { _tetelek = value; }
        }

        /// <summary>
        /// Háromjegyű ellenőrző kód a rendelés azonosítójából és dátumából; a vonalkódon
        /// "MGR azon kód" alakban szerepel.
        /// </summary>
        public string getRendelesHASH()
        {
            using (MD5 md5 = MD5.Create())
            {
                // Kelt is formatted only to whole seconds, so milliseconds do not change the code.
                // The input is the azon, a '|' and 14 digits.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Azon.ToString() + "|" + Kelt.ToString("yyyyMMddHHmmss")));
                // Keeps the first 3 uppercase hex digits of the MD5, giving 4096 possible codes.
                // Different orders can share a code.
                return BitConverter.ToString(hash).Replace("-", string.Empty).Substring(0, 3);
            }
        }

        public void Nyomtat(PrintDocument pd, int peldanyszam)
        {
            WebaruhazRendelesNyomtatasa.nyomtat(this, pd, peldanyszam);
        }
    }
}
