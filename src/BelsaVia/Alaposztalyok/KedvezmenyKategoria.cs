using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Kedvezménykategória: tíz árkategória kedvezményszázaléka (egyéni kategóriánál a tíz ár).
    /// Az indexelő 1-től 10-ig a kat1..kat10 értékeit adja; a 0. kategória (nincs kategória) 0.
    /// </summary>
    public class KedvezmenyKategoria
    {
        public const int KATEGORIAK_SZAMA = 10;

        private readonly double[] kategoriak = new double[KATEGORIAK_SZAMA + 1];

        public KedvezmenyKategoria(string azonosito, bool egyeni, double kat1, double kat2, double kat3, double kat4, double kat5,
            double kat6, double kat7, double kat8, double kat9, double kat10)
        {
            Azonosito = azonosito;
            Egyeni = egyeni;
            kategoriak[1] = kat1;
            kategoriak[2] = kat2;
            kategoriak[3] = kat3;
            kategoriak[4] = kat4;
            kategoriak[5] = kat5;
            kategoriak[6] = kat6;
            kategoriak[7] = kat7;
            kategoriak[8] = kat8;
            kategoriak[9] = kat9;
            kategoriak[10] = kat10;
        }

        public string Azonosito { get; set; }

        /// <summary>
        /// Egyéni (egy termékhez tartozó) kategória: az értékek árak, nem százalékok.
        /// </summary>
        public bool Egyeni { get; set; }

        public double this[int kategoria]
        {
            get { return kategoriak[kategoria]; }
            set { kategoriak[kategoria] = value; }
        }

        public override string ToString()
        {
            return Azonosito;
        }
    }
}
