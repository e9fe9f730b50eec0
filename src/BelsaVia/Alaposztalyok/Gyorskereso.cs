/*
 * Sends one search string to a window by trying a fixed series of readings and stopping at the
 * first that opens one. The order is the DEBUG keyword, an MGR-prefixed id, a Csomagszam lookup, a
 * Termek lookup, then a full invoice serial. Each reading sits in its own try block, so an
 * exception moves on to the next reading. Input that matches nothing opens no window.
 */
using BelsaVia.Ablakok;
using BelsaVia.Ablakok.EgyebMuveletek;
using BelsaVia.Szamlak;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    class Gyorskereso
    {
        internal static void handleInput(string q)
        {
            if (q == "DEBUG")
            { MainWindow.CurrentApp.MDIShow(typeof(DEBUG)); return; }

            int azon;
            try
            {
                // The id is the text from index 4 with the last four characters dropped; for
                // example, MGR-12345ABCD gives 12345. Input shorter than eight characters makes
                // Substring throw, and the empty catch absorbs it.
                if (q.Substring(0, 3) == "MGR" && int.TryParse(q.Substring(4, q.Length - 8), out azon))
                {
                    MainWindow.CurrentApp.MDIShow(typeof(BeerkezoRendelesReszletek), Adattar.getRendelesMindennel(azon));
                    return;
                }
            }
            catch { }
            try {
                // The result opens szamlaAdatai without a null check; only an exception from the
                // lookup moves on to the next reading.
                AbsztraktSzamla ab = Adattar.getSzalaFromCsomagszam(q);
                MainWindow.CurrentApp.MDIShow(typeof(szamlaAdatai), ab, new List<AbsztraktSzamla>());
                return;
            }
            catch
            { }
            try
            {
                Termek tt = Adattar.GetTermekByInputString(q);
                if (tt != null)
                {
                    MainWindow.CurrentApp.MDIShow(typeof(BelsaVia.Ablakok.Termekek.termekAdatai), tt);
                    return;
                }
            }
            catch {}
            try
            {
                SzamlaSzuro ssz = new SzamlaSzuro() { SorszamTeljes = q };
                List<AbsztraktSzamla> szamlak = ssz.getSzamlak();
                if (szamlak.Count > 0)
                {
                    // Only the first matching invoice is shown, and it is shown with an empty
                    // list.
                    MainWindow.CurrentApp.MDIShow(typeof(szamlaAdatai),
                        szamlak[0],
                        new List<AbsztraktSzamla>());
                }
   
            }
            catch
            {

            }
        }
    }
}
