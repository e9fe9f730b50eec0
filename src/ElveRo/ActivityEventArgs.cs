/*
 * Loads the price categories once, in the static constructor, and turns them into combo text: a
 * name lookup by identifier, and a filler that adds one fixed first entry followed by categories 1
 * to 10.
 */
using System.Collections.Generic;
using BelsaVia.Alaposztalyok;
using BelsaVia.Alaposztalyok.Szamlazas;
using System.Collections;
using BelsaVia;
using BelsaVia.Fuggvenyek;

namespace ElveRo
{
    class ActivityEventArgs
    {

        private static readonly List<Arkategoria> _arkatList;

        static ActivityEventArgs()
        {
            _arkatList = Adattar.ArkategoriakBetolt();
        }

        public ActivityEventArgs()
        {

        }

        /// <summary>
        /// Scans the loaded list in order; an identifier with no category gives an empty name, so
        /// the combo entry is still built, just without a name.
        /// </summary>
        public static string GetArkatDescription(int id)
        {
            foreach (Arkategoria item in _arkatList)
            {
                if (item.Azonosito == id)
                {
                    return item.Nev;
                }
            }
            return string.Empty;
        }

        public static void FillArkatCombo(IList data){
            data.Add(Language._TEL_);
            for (int i = 1; i <= 10; i++)
            {
                data.Add(i + Language._FOLTOT4ARKAT_ + GetArkatDescription(i) + Language._BRAC1_);
            }
        }

        

        
    }
}
