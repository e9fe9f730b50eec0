/*
 * A property definition with an id, a name and two flags. It has no Equals override, so
 * dictionaries keyed by it compare by reference.
 */
using BelsaVia.Properties;

namespace BelsaVia.Alaposztalyok
{
    class MunkalapTulajdonsag
    {
        public int Azonosito { get; set; }
        public string Megnevezes { get; set; }
        public bool MegjelenikNyomtatason { get; set; }
        public bool Torolt { get; set; }
    }
}
