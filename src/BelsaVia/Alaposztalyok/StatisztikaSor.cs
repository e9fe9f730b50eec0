using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// A statisztikak tábla egy sora: melyik beszerzésből mennyi ment melyik számlatételre.
    /// Két sor azonos, ha mindhárom értékük az.
    /// </summary>
    public class StatisztikaSor
    {
        public int Beszerzesazon { get; set; }
        public double Mennyiseg { get; set; }
        public int Szamlatetelazon { get; set; }

        public override bool Equals(object obj)
        {
            StatisztikaSor other = obj as StatisztikaSor;
            return other != null && other.Beszerzesazon == Beszerzesazon && other.Mennyiseg == Mennyiseg
                && other.Szamlatetelazon == Szamlatetelazon;
        }

        public override int GetHashCode()
        {
            return Beszerzesazon.GetHashCode() ^ (Mennyiseg.GetHashCode() * 31) ^ (Szamlatetelazon.GetHashCode() * 17);
        }
    }
}
