using System.Collections.Generic;

namespace BelsaVia.Segedosztalyok
{
    /// <summary>
    /// Dictionary with multiple key
    /// Adott a kulcs párral tértét visszaadó metódust biztosít
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    /// <typeparam name="T3"></typeparam>
    public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
    {

        /// <summary>
        /// Reading a missing outer key adds an empty inner dictionary, so even a lookup grows the
        /// collection. Calls through a base-class reference bypass this.
        /// </summary>
        public new Dictionary<T2, T3> this[T1 key]
        {
            get
            {
                if (!ContainsKey(key))
                    Add(key, new Dictionary<T2, T3>());
                TryGetValue(key, out var v);
                return v;
            }
        }
    }
}
