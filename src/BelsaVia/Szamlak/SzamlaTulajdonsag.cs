using System;
using System.Collections.Generic;

namespace BelsaVia.Szamlak
{
    /// <summary>
    /// A számla egyéni tulajdonságainak egyike (szamlatulajdonsagoknevei tábla: név, alapértelmezett
    /// érték, eldöntendő-e). A számla a szamlak.tulajdonsag0..tulajdonsagN oszlopokban tárolja az
    /// értékeket, az Azon az oszlop sorszáma.
    /// </summary>
    public class SzamlaTulajdonsag : ICloneable
    {
        /// <summary>
        /// A számlánként tárolt tulajdonságok száma (tulajdonsag0..tulajdonsag19).
        /// </summary>
        public const int SzamlaTulajdonsagokSzama = 20;

        /// <summary>
        /// A csomagok darabszáma (csomagküldő exportok).
        /// </summary>
        public const int Darabszam = 1;

        /// <summary>
        /// Törékeny (toronyérzékeny) küldemény jelölése, "True"/"False".
        /// </summary>
        public const int Toronyeru = 3;

        public SzamlaTulajdonsag(int azon, string megnevezes)
        {
            Azon = azon;
            Megnevezes = megnevezes;
            Ertek = string.Empty;
        }

        public int Azon { get; set; }
        public string Megnevezes { get; set; }
        public string Ertek { get; set; }
        public bool Eldontendo { get; set; }

        /// <summary>
        /// A tulajdonság megnevezésének átírása (beállítások ablak).
        /// </summary>
        public void SetMegnevezes(string megnevezes)
        {
            Megnevezes = megnevezes;
        }

        /// <summary>
        /// SzamlaTulajdonsagokSzama darab üres értékű tulajdonság, Azon 0-tól.
        /// </summary>
        public static List<SzamlaTulajdonsag> GetEmptySzamlaTulajdonsagok()
        {
            List<SzamlaTulajdonsag> lista = new List<SzamlaTulajdonsag>();
            for (int i = 0; i < SzamlaTulajdonsagokSzama; i++)
            {
                lista.Add(new SzamlaTulajdonsag(i, string.Empty));
            }
            return lista;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return Megnevezes;
        }
    }
}
