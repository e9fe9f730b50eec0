/*
 * Writes delimited text files one line at a time; the constructor fixes the separator once,
 * SortKiir joins fields with it, WriteLine writes raw text, and Close flushes and releases the
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BelsaVia
{
    /// <summary>
    /// Tagolt szövegfájl írása soronként: alapból tabulátorral, csv típusnál pontosvesszővel.
    /// </summary>
    internal class TabSepOutput
    {
        private readonly StreamWriter _iro;
        private readonly string _elvalaszto;

        public TabSepOutput(string fajlnev) : this(fajlnev, ImportExport.ExportTipus.tab)
        {
        }

        public TabSepOutput(string fajlnev, ImportExport.ExportTipus tipus)
        {
            // Passing false overwrites any existing file instead of appending to it.
            _iro = new StreamWriter(fajlnev, false, Encoding.UTF8);
            // Every type other than csv gets a tab.
            _elvalaszto = tipus == ImportExport.ExportTipus.csv ? ";" : "\t";
        }

        /// <summary>
        /// Egy sor kiírása: a mezők az elválasztóval összefűzve.
        /// </summary>
        public void SortKiir(IEnumerable<string> mezok)
        {
            // A null field list writes an empty line.
            _iro.WriteLine(string.Join(_elvalaszto, mezok ?? new string[0]));
        }

        public void WriteLine(string szoveg)
        {
            _iro.WriteLine(szoveg);
        }

        public void Close()
        {
            _iro.Close();
        }
    }
}
