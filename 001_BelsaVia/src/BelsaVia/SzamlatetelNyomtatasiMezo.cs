using System;

namespace BelsaVia
{
    /// <summary>
    /// A tételsor egy nyomtatott mezője (szamlatetelnyomtatas tábla): a megjelenített tulajdonság
    /// neve, pozíciója (0 = nem nyomtatódik), szélessége és igazítása.
    /// </summary>
    public class SzamlatetelNyomtatasiMezo : ICloneable
    {
        public SzamlatetelNyomtatasiMezo(string tulajdonsag, int pozicio, int szelesseg, int igazitas)
        {
            Tulajdonsag = tulajdonsag;
            Pozicio = pozicio;
            Szelesseg = szelesseg;
            Igazitas = igazitas;
        }

        public string Tulajdonsag { get; set; }
        public int Pozicio { get; set; }
        public int Szelesseg { get; set; }
        public int Igazitas { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
