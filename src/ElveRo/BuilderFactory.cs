/*
 * Plain data holder pairing a Partner and a Raktar with two double totals; it has no logic, and
 * the two object references can be set only from inside this assembly.
 */
namespace ElveRo
{
    internal class BuilderFactory
    {
        private BelsaVia.Alaposztalyok.Partner partner;
        private BelsaVia.Alaposztalyok.Raktar raktar;
        private double osszdarab;
        private double osszertek;

        public BelsaVia.Alaposztalyok.Partner Partner { get => partner; internal set => partner = value; }
        public BelsaVia.Alaposztalyok.Raktar Raktar { get => raktar; internal set => raktar = value; }
        public double Osszdarab { get => osszdarab; set => osszdarab = value; }
        public double Osszertek { get => osszertek; set => osszertek = value; }
    }
}
