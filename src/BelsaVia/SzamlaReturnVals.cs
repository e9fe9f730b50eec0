/*
 * Holds an Azon and Sorszam pair that is set once by the constructor and can only be read
 * afterwards.
 */
namespace BelsaVia
{
    /// <summary>
    /// it is an internal return object in Szamla class
    /// </summary>
    class SzamlaReturnVals
    {
        private readonly int _azon;
        private readonly int _sorszam;

        internal SzamlaReturnVals(int azon, int sorszam)
        {
            _azon = azon;
            _sorszam = sorszam;
        }

        internal int Azon
        {
            get
            {
                return _azon;
            }
        }

        internal int Sorszam
        {
            get
            {
                return _sorszam;
            }
        }

    }
}
