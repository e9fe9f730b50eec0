/*
 * Holds one inventory row: a product in a Raktar, with an old quantity and a difference.
 * UjMennyiseg is their sum, so 10 and -3 give 7. Megnevezes shows the stored name, falling back to
 * the product's text.
 */
namespace BelsaVia.Alaposztalyok
{
    class LeltariKorrekcio
    {
        public Termek Termek { get; set; }
        private string _megnevezes { get; set; }
        public string Megnevezes
        {
            get
            {
                // Only the empty string triggers the fallback to Termek.ToString(). A stored null
                // is returned as null.
                if (_megnevezes != "")
                    return _megnevezes;
                return Termek.ToString();
            }
            set
            {
                _megnevezes = value;
            }
        }
        public Raktar Raktar { get; set; }
        public double RegiMennyiseg { get; set; }
        public double Kulonbozet { get; set; }
        public double UjMennyiseg { get { return RegiMennyiseg + Kulonbozet; } }
        public double atlagar { get; set; }
    }
}
