/*
 * Pairs a Termek with a count; Termeknev calls the stored Termek's ToString, so it throws if that
 * Termek is null.
 */
namespace BelsaVia.Alaposztalyok
{
    class Cimkedarabszammal
    {
        public Cimkedarabszammal(Termek t, int darab)
        {
            this.Termek = t;
            Darabszam = darab;
        }
        
        public int Darabszam { get; set; }

        internal Termek Termek;
        public string Termeknev { get { return Termek.ToString(); } }
    }
}
