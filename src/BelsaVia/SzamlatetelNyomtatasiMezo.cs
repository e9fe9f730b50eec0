using System;

namespace BelsaVia
{
    /// <summary>
    /// A tételsor egy nyomtatott mezője (szamlatetelnyomtatas tábla): a megjelenített tulajdonság
    /// neve, pozíciója (0 = nem nyomtatódik), szélessége és igazítása. Egyenlőség a név szerint,
    /// sorrend a pozíció szerint, a 0 pozíciójúak a végén (mint ElveRo/AssistantStream).
    /// </summary>
    public class SzamlatetelNyomtatasiMezo : IEquatable<SzamlatetelNyomtatasiMezo>, IComparable<SzamlatetelNyomtatasiMezo>, ICloneable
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

        public int CompareTo(SzamlatetelNyomtatasiMezo other)
        {
            if (Pozicio == 0 && other.Pozicio != 0)
                return 1;
            if (other.Pozicio == 0 && Pozicio != 0)
                return -1;
            if (Pozicio == 0 && other.Pozicio == 0)
                return 0;
            return Pozicio.CompareTo(other.Pozicio);
        }

        public bool Equals(SzamlatetelNyomtatasiMezo other)
        {
            return Tulajdonsag == other.Tulajdonsag;
        }
    }
}
