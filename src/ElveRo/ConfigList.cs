/*
 * Opens a detail window for a free-text search by trying three lookups in turn: an incoming order
 * when the text starts with "ram", then a product, then an invoice by its full serial number. The
 * first step that opens a window returns; any exception in a step is swallowed so the next step is
 * still tried, and if none matches nothing is shown.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System.Collections.Generic;

namespace ElveRo
{
    internal class ConfigList
    {
        public ConfigList()
        {

        }

        internal static void ChangeDatabase(string searchText)
        {
            try
            {
                if (searchText.Substring(0, 3) == "ram")
                {
                    int orderId;
                    // The order number is the text with its first four and last four characters
                    // removed; a text shorter than eight characters throws here and falls through
                    // to the product lookup.
                    if (int.TryParse(searchText.Substring(4, searchText.Length - 8), out orderId))
                    {
                        BelsaVia.MainWindow.ChangeDatabase.MDIShow(typeof(BelsaVia.Ablakok.EgyebMuveletek.BeerkezoRendelesReszletek), new object[] { BelsaVia.Adattar.eob(orderId) });
                        return;
                    }
                }
            }
            catch
            {
            }

            try
            {
                Termek termek = BelsaVia.Adattar.eud(searchText);
                if (termek != null)
                {
                    BelsaVia.MainWindow.ChangeDatabase.MDIShow(typeof(XmlFileManager), new object[] { termek });
                    return;
                }
            }
            catch
            {
            }

            try
            {
                SzamlaSzuro ssz = new SzamlaSzuro() { SorszamTeljes = searchText };
                List<AbsztraktSzamla> asz = ssz.ChangeDatabase();
                if (asz.Count > 0)
                {
                    // Only the first matching invoice is opened, with an empty list as the second
                    // argument.
                    BelsaVia.MainWindow.ChangeDatabase.MDIShow(typeof(LineSite), new object[] { asz[0], new List<AbsztraktSzamla>() });
                }
            }
            catch
            {
            }
        }
    }
}
