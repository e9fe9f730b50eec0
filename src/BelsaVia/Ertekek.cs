using System.Collections.Generic;

namespace BelsaVia
{
    /// <summary>
    /// Oszlopnév - érték párok egy tábla sorához: a DBCore ExecuteInsert/Update/Select/Delete
    /// hívásai ebből építik az SQL oszloplistát és a WHERE feltételt, a felvétel sorrendjében.
    /// </summary>
    public class Ertekek : Dictionary<string, dynamic>
    {
        public Ertekek()
        {
        }

        public Ertekek(string oszlop, dynamic ertek)
        {
            Add(oszlop, ertek);
        }

        public Ertekek(params KeyValuePair<string, dynamic>[] parok)
        {
            foreach (var par in parok)
            {
                Add(par.Key, par.Value);
            }
        }
    }
}
