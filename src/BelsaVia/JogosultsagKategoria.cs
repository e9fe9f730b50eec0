/*
 * Named permission category that holds a true/false flag for every JogosultsagAltalanos member.
 * The flag map is created on first access with all flags false. Clone copies the id, the name and
 * every flag into a new instance, so changes to the copy leave the original alone. Equals and
 * hashing use only the numeric id.
 */
namespace BelsaVia
{
    using System;
    using System.Collections.Generic;

    public class JogosultsagKategoria : ICloneable
    {
        private int azon;
        private string nev;
        /// <summary>
        /// Stays null until GetJogosultsagok first runs. Read it only through that method.
        /// </summary>
        private SortedDictionary<JogosultsagAltalanos, bool> jogosultsagok;

        public JogosultsagKategoria()
        {
        }

        public int Azon
        {
            get
            {
                return this.azon;
            }
            set
            {
                this.azon = value;
            }
        }

        public string Nev
        {
            get
            {
                return this.nev;
            }
            set
            {
                this.nev = value;
            }
        }

        public SortedDictionary<JogosultsagAltalanos, bool> GetJogosultsagok()
        {
            if (this.jogosultsagok == null)
            {
                this.InitJogosultsagok();
            }
            return this.jogosultsagok;
        }

        private void InitJogosultsagok()
        {
            // Keys sort by comparing their enum names as strings rather than their numeric values,
            // so enumeration follows the order of the names.
            this.jogosultsagok = new SortedDictionary<JogosultsagAltalanos, bool>(new ToStringComparer<JogosultsagAltalanos>());
            foreach (JogosultsagAltalanos jog in Enum.GetValues(typeof(JogosultsagAltalanos)))
            {
                this.jogosultsagok.Add(jog, false);
            }
        }

        public override string ToString()
        {
            return this.Nev;
        }

        /// <summary>
        /// Equal by id: a user read before the categories were read anew (after one was added or
        /// saved) still finds his category among them (felhasznaloModosit selects it so).
        /// </summary>
        public override bool Equals(object obj)
        {
            JogosultsagKategoria masik = obj as JogosultsagKategoria;
            return masik != null && masik.Azon == this.Azon;
        }

        public override int GetHashCode()
        {
            // The hash is the id, which matches Equals. Two categories with the same id land in
            // the same bucket even if their names or flags differ.
            return this.Azon;
        }

        public object Clone()
        {
            JogosultsagKategoria options = new JogosultsagKategoria
            {
                Azon = this.Azon,
                Nev = this.Nev
            };
            using (SortedDictionary<JogosultsagAltalanos, bool>.Enumerator enumerator = this.GetJogosultsagok().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<JogosultsagAltalanos, bool> pair = enumerator.Current;
                    // The copy's own map is first filled with every key, so this indexer only
                    // overwrites existing false values.
                    options.GetJogosultsagok()[pair.Key] = pair.Value;
                }
            }
            return options;
        }

        private class ToStringComparer<T> : IComparer<T>
        {
            public ToStringComparer()
            {
            }

            public int Compare(T x, T y)
            {
                return x.ToString().CompareTo(y.ToString());
            }
        }
    }
}
