/*
 * Holds a named entry with an order, a value and a code. Entries sort by order and are equal by
 * name.
 */
using System;

namespace ElveRo
{
    class AssistantStream : IEquatable<AssistantStream>, IComparable<AssistantStream>, ICloneable
    {
        public AssistantStream(string nev, int sorrend, int ertek, int kod)
        {
            this.nev = nev;
            this.sorrend = sorrend;
            this.ertek = ertek;
            this.kod = kod;
        }

        public string Nev
        {
            get => nev;
            set => nev = value;
        }

        public int Sorrend
        {
            get => sorrend;
            set => sorrend = value;
        }

        public int Ertek
        {
            get => ertek;
            set => ertek = value;
        }

        public int Kod
        {
            get => kod;
            set => kod = value;
        }

        public object Clone()
        {
            AssistantStream otthonok= new AssistantStream(nev, sorrend, ertek, kod);
            return otthonok;
        }

        /// <summary>
        /// Zero order sorts after every nonzero order, two zeros compare equal, and other orders
        /// sort ascending; for example orders 3, 0, 1 sort as 1, 3, 0. other must not be null.
        /// </summary>
        public int CompareTo(AssistantStream other)
        {
            if (sorrend == 0)
            {
                if (other.sorrend != 0)
                {
                    return 1;
                }
            }
            if (other.sorrend == 0 && sorrend != 0)
            {
                return -1;
            }
            if (sorrend == 0 && other.sorrend == 0)
            {
                return 0;
            }
            return sorrend.CompareTo(other.sorrend);
        }

        /// <summary>
        /// Only nev is compared, so two entries with the same name but different order are equal
        /// here yet can sort apart.
        /// </summary>
        public bool Equals(AssistantStream other)
        {
            return nev == other.nev;
        }

        private string nev;
        private int kod;
        private int sorrend;
        private int ertek;
    }
}
