/*
 * Three public fields, Nev, tipus and azon, with no logic.
 */
namespace BelsaVia.Alaposztalyok
{
    class EgyeniTermekTulajdonsag
    {
        public string Nev;
        public string tipus;
        public int azon;
    }
}
