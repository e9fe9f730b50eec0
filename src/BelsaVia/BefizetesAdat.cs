using System;
using BelsaVia.Szamlak;

namespace BelsaVia
{
    /// <summary>
    /// Egy beolvasott befizetés (banki vagy fizetési szolgáltatói kivonat sora), amelyhez a
    /// kiegyenlítendő számla sorszáma rendelhető (SzamlakKiegyenlitese).
    /// </summary>
    public class Befizetes
    {
        public Befizetes()
        {
            KivalasztottSzamla = string.Empty;
            Megjegyzes = string.Empty;
            MegrendeleseElfogadohelyAltaliAzonosito = string.Empty;
            VasarloKedvezmenyezett = string.Empty;
        }

        public DateTime TranzakcioIdopontja { get; set; }
        public decimal TranzakcioOsszege { get; set; }

        /// <summary>
        /// A fizető vásárló (vagy kedvezményezett) neve, illetve e-mail címe.
        /// </summary>
        public string VasarloKedvezmenyezett { get; set; }
        public string Megjegyzes { get; set; }

        /// <summary>
        /// A megrendelés azonosítója az elfogadóhelynél (webáruház rendelésszám).
        /// </summary>
        public string MegrendeleseElfogadohelyAltaliAzonosito { get; set; }

        /// <summary>
        /// A számlák keresése ettől a naptól (a befizetés előtti kiállítási napok).
        /// </summary>
        public DateTime SzamlaKereseseEttol { get; set; }

        /// <summary>
        /// A hozzárendelt számla sorszáma; üres, ha még nincs.
        /// </summary>
        public string KivalasztottSzamla { get; set; }

        /// <summary>
        /// A hozzárendelt számla; null, ha nincs kiválasztva.
        /// </summary>
        public Szamla getSzamla()
        {
            if (string.IsNullOrEmpty(KivalasztottSzamla))
            {
                return null;
            }
            return Adattar.GetSzamlaBySorszam(KivalasztottSzamla);
        }
    }
}
