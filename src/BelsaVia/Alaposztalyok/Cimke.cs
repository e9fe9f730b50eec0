/*
 * Carries seven text slots (three upper, one middle, three lower) and a darab count that only the
 * constructor sets.
 */
namespace BelsaVia.Alaposztalyok
{
    class Cimke
    {
        public string FelsoBal { get; set; }
        public string FelsoKozep { get; set; }
        public string FelsoJobb { get; set; }
        public string Kozep { get; set; }

        public string AlsoBal { get; set; }
        public string AlsoKozep { get; set; }
        public string AlsoJobb { get; set; }

        public int darab;

        public Cimke(int darab)
        {
            this.darab = darab;
        }
    }
}
