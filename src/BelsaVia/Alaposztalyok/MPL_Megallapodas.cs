/*
 * Holds a Kod, a Megjegyzes and an Alapertelmezett flag, with no logic.
 */
namespace BelsaVia.Alaposztalyok
{
    public class MPL_Megallapodas
    {
        public string Kod { get; set; }
        public string Megjegyzes { get; set; }
        public bool Alapertelmezett { get; set; }
    }
}
