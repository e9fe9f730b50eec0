/*
 * Holds conversion values as lists indexed from 1, where index 0 always yields 0: one plain list,
 * plus one list per price band. The price overload finds the band whose range holds the price,
 * with Tol inclusive and Ig exclusive.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System.Collections.Generic;

namespace ElveRo
{
    class LineLayout
    {
        Dictionary<ArSav, List<double>> _valtO;
        List<double> _atv;

        public LineLayout(){
        }

        internal Dictionary<ArSav, List<double>> ForintraValtandoSavok
        {
            get { return _valtO; }
            set { _valtO = value; }
        }

        internal List<double> EuroraValtando
        {
            get { return _atv; }
            set { _atv = value; }
        }

        internal double ForintraValtando(int index)
        {
            if (index == 0) return 0;
            return _atv[index - 1];
        }

        internal double ForintraValtando(ArSav sav, int index)
        {
            if (index == 0) return 0;
            return _valtO[sav][index - 1];
        }

        /// <summary>
        /// For example, a price of 1500 with a band running from 1000 to 2000 and index 3 returns
        /// the third value in that band's list. A price that falls in no band returns 0.
        /// </summary>
        internal double ForintraValtando(double ar, int index)
        {
            if (index == 0) return 0;
            foreach (var item in _valtO)
            {
                if (item.Key.Tol <= ar && item.Key.Ig > ar) 
                {
                    return ForintraValtando(item.Key, index);
                }
            }
            return 0;
        }

        
    }
}
