using System;
using System.Globalization;
using System.Windows.Forms;

namespace BelsaVia.Segedosztalyok
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Finds the index of string with the substring in the ComboBox's item collection
        /// </summary>
        /// <param name="combo">ComboBox's extension</param>
        /// <param name="subString">String to find</param>
        /// <param name="comparer">The type of comparison, default is CurrentCulture</param>
        /// <returns>The index of the matched string, -1 if no item is matched</returns>
        public static int FindSubStringIndex(this ComboBox combo, string subString, StringComparison comparer = StringComparison.CurrentCulture)
        {
            if (combo == null)
            {
                throw new ArgumentNullException("combo");
            }

            var comboItemsCount = combo.Items.Count;

            // A null substring never matches. An empty one matches the first non-null item,
            // because IndexOf("") returns 0.
            if (subString == null)
            {
                return -1;
            }

            int result;
            for (int i = 0; i < comboItemsCount; i++)
            {
                var item = combo.Items[i];

                // Null items are skipped rather than converted.
                if (item == null)
                {
                    continue;
                }

                // Items are compared by their ToString text. For a ComboboxItem this is its Text,
                // never its Value.
                var asString = Convert.ToString(item, CultureInfo.CurrentCulture);
                if ((result = asString.IndexOf(subString, comparer)) >= 0)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
