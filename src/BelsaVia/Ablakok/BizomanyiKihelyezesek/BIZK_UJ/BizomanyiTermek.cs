/*
 * A product line that splits one warehouse's stock into the quantity to invoice, the quantity
 * returned to the warehouse and the quantity left on consignment. Any split that would leave the
 * consignment quantity negative is rejected.
 */
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.BizomanyiKihelyezesek.BIZK_UJ
{
    class BizomanyiTermek : Termek
    {
        public Raktar raktar;
        private double _NyilvantartottAr;

        private double _KiszamlazasraKerul;
        private double _RaktarbaVisszarak;
        private double _BizomanyibanMarad = -1;
        public BizomanyiTermek(Raktar r)
        {
            raktar = r;
        }

        public BizomanyiTermek(Termek t,Raktar r) : base(t)
        {
            raktar= r;
        }

        public double NyilvantartottAr {
            get {
                // A value of 0 means the price has not been computed yet, so the gross price is
                // fetched once and cached. If the computed price is 0, it is fetched again on
                // every read.
                return (_NyilvantartottAr == 0) ? (_NyilvantartottAr = getFelhasznaloArBrutto(0)) : _NyilvantartottAr;
            }
            set { _NyilvantartottAr = value; }
        }
        public double BizomanyibanMarad {
            get {
                // A stored value of 0 or more is returned as is. Otherwise the remainder is stock
                // minus invoiced minus returned, e.g. 10 - 3 - 2 = 5, or -1 when keszletek has no
                // entry for raktar.
                return (_BizomanyibanMarad >= 0) ? _BizomanyibanMarad : (keszletek.ContainsKey(raktar) ? (keszletek[raktar] - KiszamlazasraKerul - RaktarbaVisszarak) : -1);
            }
            set { _BizomanyibanMarad=value; }
        }

        public double KiszamlazasraKerul
        {
            get { return _KiszamlazasraKerul; }
            set
            {
                // Checks the remainder after the old quantity is replaced by the new one. With 5
                // remaining and 3 already invoiced, setting 9 gives 5 + 3 - 9 = -1 and throws.
                // With no stock entry the remainder is -1, so even setting 0 throws.
                if ((BizomanyibanMarad + _KiszamlazasraKerul - value) < 0) throw new System.Exception("A bizományiban maradó készlet nem lehet negatív!");
                _KiszamlazasraKerul = value;
            }
        }
        public double RaktarbaVisszarak {
            get { return _RaktarbaVisszarak; }
            set {
                if ((BizomanyibanMarad + _RaktarbaVisszarak - value) < 0) throw new System.Exception("A bizományiban maradó készlet nem lehet negatív!");
                _RaktarbaVisszarak = value; 
            }
        }
    }
}
