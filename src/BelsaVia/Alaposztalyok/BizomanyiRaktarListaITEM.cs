/*
 * Pairs a Partner and a Raktar with two double totals, Osszdarab and Osszertek; the empty
 * constructor leaves all four at their defaults.
 */
namespace BelsaVia.Alaposztalyok
{
    class BizomanyiRaktarListaITEM
    {
        public BizomanyiRaktarListaITEM()
        {

        }
        public Alaposztalyok.Partner Partner { get; internal set; }
        public Raktar Raktar { get; internal set; }

        public double Osszdarab { get; set; }
        public double Osszertek { get; set; }
    }
}
