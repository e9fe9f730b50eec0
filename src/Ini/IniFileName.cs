/*
 * Reads the whole INI file into memory in the constructor, so changes made to the file later are
 * never seen. GetSectionNames and GetEntryValue only query that in-memory copy. A section header
 * that appears twice merges its keys into the first occurrence, which keeps its original spelling
 * and position. Within a section, the first occurrence of a key wins.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Ini
{
    /// <summary>
    /// INI fájl olvasása a fájl szövegéből (kernel32 nélkül): szakaszok a fájlbeli sorrendjükben,
    /// a szakasz- és kulcsnevek kis- és nagybetűre érzéketlenek, ';' és '#' kezdetű sor megjegyzés.
    /// </summary>
    public class IniFileName
    {
        /// <summary>
        /// A separate list keeps section order, because the dictionary does not guarantee order.
        /// </summary>
        private readonly List<string> _szakaszok = new List<string>();
        private readonly Dictionary<string, Dictionary<string, string>> _ertekek =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniFileName(string fajlNev)
        {
            Dictionary<string, string> aktualis = null;
            // Uses the system's ANSI code page; a missing file throws here.
            foreach (string nyers in File.ReadAllLines(fajlNev, Encoding.Default))
            {
                string sor = nyers.Trim();
                if (sor.Length == 0 || sor.StartsWith(";") || sor.StartsWith("#"))
                {
                    continue;
                }
                if (sor.StartsWith("[") && sor.EndsWith("]"))
                {
                    // "[ Fo ]" gives "Fo"; the inner spaces are trimmed.
                    string nev = sor.Substring(1, sor.Length - 2).Trim();
                    if (!_ertekek.TryGetValue(nev, out aktualis))
                    {
                        aktualis = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        _ertekek.Add(nev, aktualis);
                        _szakaszok.Add(nev);
                    }
                    continue;
                }
                int egyenlo = sor.IndexOf('=');
                // Key lines before the first section header, and lines without '=', are skipped.
                if (aktualis == null || egyenlo < 0)
                {
                    continue;
                }
                string kulcs = sor.Substring(0, egyenlo).Trim();
                // With "a=1" and then "A=2", the value stays "1".
                if (!aktualis.ContainsKey(kulcs))
                {
                    // Only the first '=' splits the line, so "url=x=y" gives "x=y".
                    aktualis.Add(kulcs, sor.Substring(egyenlo + 1).Trim());
                }
            }
        }

        public string[] GetSectionNames()
        {
            // Returns a copy, so callers cannot change the stored order.
            return _szakaszok.ToArray();
        }

        /// <summary>
        /// A kulcs értéke a szakaszban; null, ha a szakasz vagy a kulcs nincs meg.
        /// </summary>
        public string GetEntryValue(string szakasz, string kulcs)
        {
            Dictionary<string, string> ertekek;
            string ertek;
            if (_ertekek.TryGetValue(szakasz, out ertekek) && ertekek.TryGetValue(kulcs, out ertek))
            {
                return ertek;
            }
            return null;
        }
    }
}
