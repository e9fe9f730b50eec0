using System;
using System.IO;
using System.Text;

namespace BelsaVia
{
    /// <summary>
    /// Tabulátorral tagolt szövegfájl olvasása soronként; minden sor mezőkre bontva jön vissza.
    /// </summary>
    internal class TabSepInput
    {
        private readonly StreamReader _olvaso;

        public TabSepInput(string fajlnev)
        {
            _olvaso = new StreamReader(fajlnev, Encoding.UTF8, true);
        }

        /// <summary>
        /// A következő sor mezői, vagy null a fájl végén.
        /// </summary>
        public string[] SortOlvas()
        {
            string sor = _olvaso.ReadLine();
            if (sor == null)
            {
                return null;
            }
            return sor.Split('\t');
        }

        public void Close()
        {
            _olvaso.Close();
        }
    }
}
