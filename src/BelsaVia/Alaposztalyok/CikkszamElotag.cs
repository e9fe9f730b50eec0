using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Cikkszámelőtag: az előtag, a megnevezése, a teljes cikkszám hossza és a következő sorszám.
    /// A SorszamStr a sorszám nullákkal kiegészítve, hogy előtaggal együtt Hossz karakter legyen.
    /// </summary>
    public class CikkszamElotag
    {
        public CikkszamElotag(string elotag, string megnevezes, int hossz, int sorszam)
        {
            Elotag = elotag;
            Megnevezes = megnevezes;
            Hossz = hossz;
            Sorszam = sorszam;
        }

        public string Elotag { get; set; }
        public string Megnevezes { get; set; }
        public int Hossz { get; set; }
        public int Sorszam { get; set; }

        public string SorszamStr
        {
            get
            {
                int szamjegyek = Hossz - (Elotag ?? string.Empty).Length;
                return Sorszam.ToString().PadLeft(szamjegyek < 0 ? 0 : szamjegyek, '0');
            }
        }
    }
}
