/*
 * Holds one Termek together with a missing quantity, the last supplier's name and the last
 * purchase price; the constructor sets only the product, and every setter is internal to the
 * assembly.
 */
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    internal class ViewAttribute
    {
        private Termek termek;
        private decimal hianyzoMennyiseg;
        private string utolsoBeszallito;
        private decimal utolsoBeszar;

        public ViewAttribute(Termek termek)
        {
            t = termek;
        }

        public Termek t { get => termek; internal set => termek = value; }
        public decimal HianyzoMennyiseg { get => hianyzoMennyiseg; internal set => hianyzoMennyiseg = value; }
        public string UtolsoBeszallito { get => utolsoBeszallito; internal set => utolsoBeszallito = value; }
        public decimal UtolsoBeszar { get => utolsoBeszar; internal set => utolsoBeszar = value; }
    }
}
