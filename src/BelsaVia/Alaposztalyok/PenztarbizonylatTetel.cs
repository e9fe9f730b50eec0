/*
 * One item of a Penztarbizonylat: three strings and an amount, plus an id that the four-argument
 * constructor leaves at 0. Penztarbizonylat.penztarbizonylatSztornotElkeszit negates Osszeg in
 * place, which is why Osszeg is settable.
 */
namespace BelsaVia.Alaposztalyok
{
    class PenztarbizonylatTetel
    {
        public PenztarbizonylatTetel(string jogcim, string hivatkozas, string szoveg, double osszeg)
        {
            Jogcim = jogcim;
            Hivatkozas = hivatkozas;
            Szoveg = szoveg;
            Osszeg = osszeg;
        }

        public PenztarbizonylatTetel(int azon, string jogcim, string hivatkozas, string szoveg, double osszeg)
            : this(jogcim, hivatkozas, szoveg, osszeg)
        {
            Azon = azon;
        }

        public int Azon
        {
            get;
            set;
        }

        public string Jogcim { get; set; }

        public string Hivatkozas { get; set; }

        public string Szoveg { get; set; }

        public double Osszeg { get; set; }
    }
}
