/*
 * Exposes a dictionary to data binding as a list with one row per key. Letrehozas wraps the
 * dictionary in PluginInvoker, whose Frissites builds one ContextDesigner per key. Each
 * ContextDesigner keeps only its key and the shared dictionary, so edits to a row's value go
 * straight into the dictionary. Keys added to or removed from the dictionary show up only after
 * Frissites runs again.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace ElveRo
{
    static class AssistantDesigner
    {
        public static PluginInvoker<TKey, TValue> Letrehozas<TKey, TValue>(IDictionary<TKey, TValue> forras)
        {
            return new PluginInvoker<TKey, TValue>(forras);
        }

        /// <summary>
        /// BindingList, amely egy Dictionary kulcs-érték párjait teszi köthetővé.
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        public class PluginInvoker<TKey, TValue> : BindingList<ContextDesigner<TKey, TValue>>
        {
            private readonly IDictionary<TKey, TValue> szotar;

            public PluginInvoker(IDictionary<TKey, TValue> forras)
            {
                szotar = forras;
                Frissites();
            }

            public void Frissites()
            {
                var korabbiErtek = RaiseListChangedEvents;
                // Notifications are off while rows are cleared and re-added, so bound controls get
                // one reset instead of one event per row.
                RaiseListChangedEvents = false;
                try
                {
                    Clear();
                    foreach (TKey key in szotar.Keys)
                    {
                        Add(new ContextDesigner<TKey, TValue>(key, szotar));
                    }
                }
                finally
                {
                    // The earlier setting is restored before ResetBindings because that reset is
                    // only raised while notifications are on; being in finally, this also runs if
                    // adding a row fails.
                    RaiseListChangedEvents = korabbiErtek;
                    ResetBindings();
                }
            }
        }

        /// <summary>
        /// Lehetővé teszi, hogy a TKey, TValue párokból kulcs és érték oszlopok generálhatók legyenek a DataGridView-ban.
        /// Az érték rész módosítható.
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        public sealed class ContextDesigner<TKey, TValue>
        {
            private readonly IDictionary<TKey, TValue> szotar;
            private readonly TKey kulcs;

            public ContextDesigner(TKey kulcs, IDictionary<TKey, TValue> forras)
            {
                this.kulcs = kulcs;
                szotar = forras;
            }

            public TKey Kulcs
            {
                get { return kulcs; }
            }

            public TValue Ertek
            {
                get
                {
                    // When the key has been removed from the dictionary, TryGetValue leaves
                    // default(TValue) in tv, so the row reads as null or zero instead of throwing.
                    TValue tv; bool talalt = szotar.TryGetValue(kulcs, out tv);
                    return tv;
                }
                // The dictionary indexer replaces the value, or adds the key again if it was
                // removed.
                set { szotar[kulcs] = value; }            
            }
        } 
    }
}
