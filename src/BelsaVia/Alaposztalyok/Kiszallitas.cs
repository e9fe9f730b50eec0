using System;
using System.Collections.Generic;
using System.Linq;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Egy kiszállítás (kiszallitasok sora) a tételeivel. Két kiszállítás azonos, ha azonos az
    /// azonosítójuk. A tulajdonságok nevei a kereső táblázat oszlopnevei.
    /// </summary>
    public class Kiszallitas
    {
        public Kiszallitas(Felhasznalo felhasznalo, Raktar raktar, DateTime kelt, Partner partner)
        {
            Felhasznalo = felhasznalo;
            Raktar = raktar;
            Kelt = kelt;
            Partner = partner;
            Datum = kelt;
            TeljesitesDatuma = DateTime.MinValue;
            Leiras = string.Empty;
            Tetelek = new Dictionary<Termek, double>();
        }

        public int Azon { get; set; }
        public DateTime Kelt { get; set; }
        public DateTime Datum { get; set; }
        public DateTime TeljesitesDatuma { get; set; }
        public Raktar Raktar { get; set; }
        public Felhasznalo Felhasznalo { get; set; }
        public string Leiras { get; set; }

        /// <summary>
        /// A tételek megnevezése és mennyisége vesszővel elválasztva, a táblázat számára.
        /// </summary>
        public string Termekek
        {
            get { return string.Join(", ", Tetelek.Select(t => t.Key.Megnevezes + " (" + t.Value + ")")); }
        }

        public Partner Partner { get; set; }
        public bool AutomatikusTeljesites { get; set; }
        public bool Teljesitve { get; set; }
        public Dictionary<Termek, double> Tetelek { get; set; }

        /// <summary>
        /// A bizonylat azonosítója, amelyhez a kiszállítás készült (biz_azon).
        /// </summary>
        public int BizAzon { get; set; }

        /// <summary>
        /// Nyomtatási fejléc: kelt, kiszállítás dátuma és a kiszállítás azonosítója mint sorszám.
        /// </summary>
        internal SorszamFmTdFhK Header
        {
            get { return new SorszamFmTdFhK(null, Datum, Kelt, DateTime.MinValue, Azon.ToString(), Azon); }
        }

        public override bool Equals(object obj)
        {
            Kiszallitas masik = obj as Kiszallitas;
            return masik != null && masik.Azon == Azon;
        }

        public override int GetHashCode()
        {
            return Azon.GetHashCode();
        }
    }
}
