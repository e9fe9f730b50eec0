namespace ElveRo
{
    using BelsaVia;
    using System;
    using System.Collections.Generic;

    internal class DiskOptions : ICloneable
    {
        private int azon;
        private string nev;
        private SortedDictionary<JogosultsagAltalanos, bool> jogosultsagok;

        public DiskOptions()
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

        public SortedDictionary<JogosultsagAltalanos, bool> ChangeDatabase()
        {
            if (this.jogosultsagok == null)
            {
                this.InitJogosultsagok();
            }
            return this.jogosultsagok;
        }

        private void InitJogosultsagok()
        {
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

        public object Clone()
        {
            DiskOptions options = new DiskOptions
            {
                Azon = this.Azon,
                Nev = this.Nev
            };
            using (SortedDictionary<JogosultsagAltalanos, bool>.Enumerator enumerator = this.ChangeDatabase().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<JogosultsagAltalanos, bool> pair = enumerator.Current;
                    options.ChangeDatabase()[pair.Key] = pair.Value;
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
