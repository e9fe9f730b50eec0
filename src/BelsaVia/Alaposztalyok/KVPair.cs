/*
 * Generic mutable pair: the constructor stores both values, and Key and Value read and replace
 * them through private backing fields.
 */
namespace BelsaVia.Alaposztalyok
{
    public class KVPair<T1, T2>
    {
        public KVPair(T1 key, T2 value)
        {
            this.key = key;
            this.value = value;
        }

        private T1 key;

        public T1 Key
        {
            get { return key; }
            set { key = value; }
        }
        private T2 value;

        public T2 Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
