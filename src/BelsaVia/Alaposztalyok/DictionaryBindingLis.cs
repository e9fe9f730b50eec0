/*
 * Exposes a dictionary as a BindingList of key handles for data binding. Each Pair stores only its
 * key and a reference to the dictionary, so reading or writing Value goes straight to the
 * dictionary. The list itself mirrors only the key set as of the last Reset. Keys added to or
 * removed from the dictionary afterwards show up only after Reset is called again.
 */
using System.Collections.Generic;
using System.ComponentModel;


namespace BelsaVia.Alaposztalyok
{
    static class DictionaryBindingLis
    {
        public static DictionaryBindingList<TKey, TValue> ToBindingList<TKey, TValue>(IDictionary<TKey, TValue> data)
        {
            return new DictionaryBindingList<TKey, TValue>(data);
        }

        public class DictionaryBindingList<TKey, TValue> : BindingList<Pair<TKey, TValue>>
        {
            private readonly IDictionary<TKey, TValue> data;
            public DictionaryBindingList(IDictionary<TKey, TValue> data)
            {
                this.data = data;
                this.Reset();
            }

            /// <summary>
            /// Change events are switched off during the rebuild, so bound controls get one
            /// ResetBindings notification instead of one per added item. The finally block restores
            /// the previous setting and still notifies even if enumerating the keys throws.
            /// </summary>
            public void Reset()
            {
                var oldRaiseListChangedEvents = this.RaiseListChangedEvents;
                this.RaiseListChangedEvents = false;
                try
                {
                    this.Clear();
                    foreach (TKey key in data.Keys)
                        this.Add(new Pair<TKey, TValue>(key, data));
                }
                finally
                {
                    this.RaiseListChangedEvents = oldRaiseListChangedEvents;
                    ResetBindings();
                }
            }
        }

        public sealed class Pair<TKey, TValue>
        {
            private readonly IDictionary<TKey, TValue> data;
            private readonly TKey key;
            public Pair(TKey key, IDictionary<TKey, TValue> data)
            {
                this.key = key;
                this.data = data;
            }

            public TKey Key { get { return key; } }

            /// <summary>
            /// A key removed from the dictionary since the last Reset reads as default(TValue)
            /// through TryGetValue rather than throwing. Setting the value writes through the
            /// indexer and adds the key again.
            /// </summary>
            public TValue Value
            {
                get
                {
                    TValue value;
                    data.TryGetValue(key, out value);
                    return value;
                }
                set { data[key] = value; }
            }
        }
    }
}
