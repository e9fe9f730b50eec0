/*
 * Holds a Termek, an optional name override, a Raktar and three doubles. UjMennyiseg is derived as
 * RegiMennyiseg plus Kulonbozet; nothing else is computed.
 */
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    class PathConverter
    {
        private Termek termek;
        private string megnevezes;
        private Raktar raktar;
        private double regiMennyiseg;
        private double kulonbozet;
        private double atlagAr;

        public PathConverter()
        {

        }

        public Termek Termek
        {
            get { return termek; }
            set { termek = value; }
        }


        private string _megnevezes
        {
            get { return megnevezes; }
            set { megnevezes = value; }
        }

        public string Megnevezes
        {
            get
            {
                // Falls back to Termek.ToString() only when the stored name is exactly the empty
                // string; a name that was never set is null, which is not equal to the empty
                // string, so null is returned as is.
                return _megnevezes != "" ? _megnevezes : Termek.ToString();
            }
            set { _megnevezes = value; }
        }

        public Raktar Raktar
        {
            get { return raktar; }
            set { raktar = value; }
        }

        public double RegiMennyiseg
        {
            get { return regiMennyiseg; }
            set { regiMennyiseg = value; }
        }

        public double Kulonbozet
        {
            get { return kulonbozet; }
            set { kulonbozet = value; }
        }

        public double UjMennyiseg
        {
            get
            {
                // Computed on each read and never stored: an old quantity of 5 and a difference of
                // -2 give 3.
                return RegiMennyiseg + Kulonbozet;
            }
        }

        public double atlagar
        {
            get { return atlagAr; }
            set { atlagAr = value; }
        }

    }
}
