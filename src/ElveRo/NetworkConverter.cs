/*
 * Checks a caller-supplied code against strings assembled at run time from sixteen method results,
 * in two different sequences, and reports whether a stored setting is present.
 */
using System;

namespace ElveRo
{
    internal class NetworkConverter
    {
        internal const int FIRST_COLUMN = 187;

        internal const bool _flag = false;

        internal const bool _tooltipText = false;

        internal const bool _endDate = false;

        internal const bool _alwaysFalse = false;

        internal const bool _alwaysFalse1 = false;

        internal const bool _alwaysFalse2 = false;

        internal const bool _alwaysFalse3 = false;

        public static bool HasSetting
        {
            get
            {
                // True only when E on the Beallitasok instance is neither null nor empty; a
                // whitespace-only value still counts as set.
                return !string.IsNullOrEmpty(BelsaVia.Beallitasok.GetInstance().E);
            }
        }

        internal static bool ChangeDatabase(string code)
        {
            // The expected code is the ToString results of sixteen calls joined in this order.
            // ChangeDatabase() sits at positions one and five, and UzletAdatok.exo appears four
            // times, so reordering any entry changes the expected code.
            string str = string.Concat(new string[] { ChangeDatabase().ToString(), BelsaVia.MainWindow.exu().ToString(), BelsaVia.UzletAdatok.exo().ToString(), XmlFileService.exq().ToString(), ChangeDatabase().ToString(), PcitureType.exg().ToString(), BelsaVia.UzletAdatok.exo().ToString(), OutlineSerializer.ChangeDatabase().ToString(), ConfigAttribute.ChangeDatabase().ToString(), BelsaVia.Szamlak.AbsztraktSzamla.eyj().ToString(), BelsaVia.UzletAdatok.exo().ToString(), BelsaVia.MainWindow.exu().ToString(), PcitureType.exg().ToString(), BelsaVia.UzletAdatok.exo().ToString(), ImageHelper.EditForm().ToString(), NetworkInvoker.EditForm().ToString() });
            // String == is an ordinal, case-sensitive comparison. A null code never matches,
            // because string.Concat never returns null.
            return str == code;
        }

        internal static bool EditForm(string code)
        {
            // Each of eight calls is used twice in a row, so the expected code is built from
            // adjacent pairs: results A, B, C give AABBCC.
            string str = string.Concat(new string[] { PathResolver.EditForm().ToString(), PathResolver.EditForm().ToString(), BelsaVia.Szamlak.Gyujtoszamla.EditForm().ToString(), BelsaVia.Szamlak.Gyujtoszamla.EditForm().ToString(), MemoryProvider.EditForm().ToString(), MemoryProvider.EditForm().ToString(), XmlFileService.exq().ToString(), XmlFileService.exq().ToString(), DeviceResolver.EditForm().ToString(), DeviceResolver.EditForm().ToString(), MemoryEventArgs.EditForm().ToString(), MemoryEventArgs.EditForm().ToString(), ConfigAttribute.ChangeDatabase().ToString(), ConfigAttribute.ChangeDatabase().ToString(), BelsaVia.UzletAdatok.exo().ToString(), BelsaVia.UzletAdatok.exo().ToString() });
            return str == code;
        }

        internal static char ChangeDatabase()
        {
            // Converts the integer constant to a char. Its ToString() supplies one character of
            // the code built in the single-argument ChangeDatabase.
            return Convert.ToChar(90);
        }
    }
}
