using BelsaVia.Alaposztalyok.Csomagexport2;
using BelsaVia.Szamlak;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelsaVia
{
    /// <summary>
    /// Implementations register an invoice's parcels with a courier and return the created parcels.
    /// </summary>
    abstract class CsomagkuldoAPI
    {
        /// <summary>
        /// az API vissza fog térni a csomagok azonosítóival
        /// </summary>
        internal abstract Task<List<AbsztraktCsomag>> registerParcell(AbsztraktSzamla szamla);
    }
}
