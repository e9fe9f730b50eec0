/*
 * Keeps one shared list of six field names and, per instance, a parallel list of values that
 * starts with one empty string per name. KonyveloiExport reads the names to build its Megjegyzes0
 * to Megjegyzes5 columns, so the order and count of names here determine those columns.
 */
using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    class SzamlatetelMegjegyzes
    {
        private static List<string> _megjegyzesNevek;
        private readonly List<string> _megjegyzesek;

        /// <summary>
        /// Each name added here needs a matching Megjegyzes enum member, because KonyveloiExport's
        /// static constructor maps index i to "Megjegyzes" + i.
        /// </summary>
        static SzamlatetelMegjegyzes()
        {
            _megjegyzesNevek = new List<string>();
            _megjegyzesNevek.Add("Vásárló neve");
            _megjegyzesNevek.Add("Vásárló adóazonosítő jele");
            _megjegyzesNevek.Add("Nyomtatvány előjele");
            _megjegyzesNevek.Add("Sorszám tól");
            _megjegyzesNevek.Add("Sorszám ig");
            _megjegyzesNevek.Add("db/tömb");
        }

        /// <summary>
        /// The value list is sized from the shared list at construction. Names added to the shared
        /// list later are not reflected in existing instances.
        /// </summary>
        internal SzamlatetelMegjegyzes()
        {
            _megjegyzesek = new List<string>();
            for (int i = 0; i < _megjegyzesNevek.Count; i++)
            {
                _megjegyzesek.Add(string.Empty);
            }
        }

        /// <summary>
        /// Starts at index 2, so the first two values are ignored: with "A" and "B" there and the
        /// rest empty, it still reports true. Any non-empty value at index 2 or above gives false.
        /// </summary>
        internal bool UresAdatok
        {
            get
            {
                for (int i = 2; i < _megjegyzesek.Count; i++)
                {
                    if (!String.IsNullOrEmpty(_megjegyzesek[i]))
                        return false;
                }
                return true;
            }
        }

        internal static List<string> MegjegyzesNevek
        {
            get { return _megjegyzesNevek; }
        }

        internal List<string> Megjegyzesek
        {
            get { return _megjegyzesek; }
        }
    }
}
