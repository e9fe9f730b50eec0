/*
 * Holds one KiegyenlitetlenSzamla row. The full constructor fills seven properties but not
 * Rendelesazon, which stays null until it is set. The empty constructor leaves every property at
 * its default.
 */
using System;

namespace BelsaVia.Alaposztalyok
{
    public class KiegyenlitetlenSzamla
    {
        public int Azon { get; set; }
        public string Sorszam{ get; set; }
        public decimal TeljesOsszeg { get; set; }
        public string VevoNev { get; set; }
        public string Email { get; set; }
        public DateTime Kelt { get; set; }
        public string Fizmod { get; set; }
        public string Rendelesazon { get; set; }
        public KiegyenlitetlenSzamla(int azon,string sorszam,decimal teljesOsszeg,string vevoNev, string email, DateTime kelt,string fizmod)
        {            
            Azon=azon;
            Sorszam=sorszam;
            TeljesOsszeg=teljesOsszeg;
            VevoNev=vevoNev;
            Email = email;
            Kelt=kelt;
            Fizmod=fizmod;
        }

        public KiegyenlitetlenSzamla()
        {
        }
    }
}
