/*
 * One document item line holding a title, a reference, a text and an amount. The longer
 * constructor also sets the identifier, which otherwise stays 0. Osszeg is writable because
 * ComponentResolver.Sztornoz negates it in place.
 */
namespace ElveRo
{
    class ProjectEditor
    {
        private int _azon;

        public ProjectEditor(string jogcim, string hiv, string szoveg, double osszeg)
        {
            Jogcim = jogcim;
            Hivatkozas = hiv;
            Szoveg = szoveg;
            Osszeg = osszeg;
        }     


        public ProjectEditor(int _azon, string jogcim, string hiv, string szoveg, double osszeg) : this(jogcim, hiv, szoveg, osszeg)
        {
            this._azon = _azon;
        }

        public int Azon
        {
            get { return _azon; }
            set { _azon = value; }
        }

        public string Jogcim { get; set; }

        public string Hivatkozas { get; set; }

        public string Szoveg { get; set; }

        public double Osszeg { get; set; }
    }
}
