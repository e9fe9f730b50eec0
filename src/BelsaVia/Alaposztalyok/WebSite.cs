using BelsaVia.Utilities;
using System;
using System.Reflection;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// A program honlapjával (frissítési szerver) való kapcsolat.
    /// </summary>
    internal static class WebSite
    {
        /// <summary>
        /// Elküldi a kliens adatait a frissítési szervernek (KliensCOM), és megmondja, hogy a válasz
        /// szerint van-e a futónál újabb programverzió. Ha a szerver nem érhető el, false.
        /// </summary>
        internal static bool RefreshBelsaViaUpdate(string regisztraltNev)
        {
            try
            {
                Version verzio = Assembly.GetExecutingAssembly().GetName().Version;
                SzerverValasz valasz = KliensCOM.KliensInfoElkuld(new KliensInfo(regisztraltNev, SystemFile.GetAdoszam(), verzio, 0, SystemFile.GetTermekkulcs()));
                return valasz != null && !string.IsNullOrEmpty(valasz.UjVerzioSzam) && new Version(valasz.UjVerzioSzam) > verzio;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
