using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Partnerek keresési feltételei. Az üres (null) szöveges mező és a hamis jelző nem szűr;
    /// az Arkategoria a 0..10 árkategóriák jelölése (egyik sem jelölt: nem szűr).
    /// </summary>
    public class PartnerSzuro
    {
        public PartnerSzuro()
        {
            Arkategoria = new bool[KedvezmenyKategoria.KATEGORIAK_SZAMA + 1];
        }

        public string PartnernevLike { get; set; }
        public string PartnernevIs { get; set; }
        public string Megjegyzes { get; set; }
        public string Viszontelado { get; set; }
        public string Varos { get; set; }
        public string Irszam { get; set; }
        public string Utca { get; set; }
        public string Telefon { get; set; }
        public string Adoszam { get; set; }
        public string Kapcsolattarto { get; set; }
        public string Partnerazonosito { get; set; }
        public string Email { get; set; }

        public bool CimlistabanSzerepel { get; set; }
        public bool Bizomanyi { get; set; }
        public bool Gyarto { get; set; }
        public bool AtutalassalFizethet { get; set; }
        public bool Akciosarakrajogosult { get; set; }
        public bool EgyeniKedvezmennyelRendelkezik { get; set; }

        public bool[] Arkategoria { get; set; }

        public List<PartnerCsoport> Csoportok { get; set; }

        /// <summary>
        /// A feltételeknek megfelelő partnerek; teljesLista nélkül a lekérdezés a szokásos
        /// sorlimittel fut.
        /// </summary>
        public List<Partner> getPartnerek(bool teljesLista = false)
        {
            return Adattar.getPartnerek(this, teljesLista);
        }
    }
}
