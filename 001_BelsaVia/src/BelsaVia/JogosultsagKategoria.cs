namespace BelsaVia
{
    using System;
    using System.Collections.Generic;

    public class JogosultsagKategoria : ICloneable
    {
        private int azon;
        private string nev;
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
