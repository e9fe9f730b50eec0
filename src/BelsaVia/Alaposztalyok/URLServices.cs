using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using OfficeOpenXml;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Egy termék frissítése: melyik sort (primaryKey = pkValue) és mely oszlopokat (ertekek).
    /// </summary>
    public class TermekUpdateClass
    {
        public string primaryKey;
        public object pkValue;
        /// <summary>
        /// Starts empty. The first mapping pair goes into primaryKey and pkValue, not here.
        /// </summary>
        public Ertekek ertekek = new Ertekek();
    }

    /// <summary>
    /// URL-ről (vagy helyi fájlból) letöltött xlsx árlista feldolgozása az urlsync
    /// oszlopmegfeleltetése szerint.
    /// </summary>
    public class URLServices
    {
        /// <summary>
        /// A megfeleltetés alakja: {adatbázisoszlop:excelfejléc, adatbázisoszlop:excelfejléc, ...}.
        /// Az első pár a kulcs: annak értéke választja ki a frissítendő sort, a többi pár a
        /// frissített oszlopokat adja. Az első munkalap első sora a fejléc.
        /// </summary>
        public List<TermekUpdateClass> ProcessExcelFile(string url, string mappings)
        {
            List<KeyValuePair<string, string>> parok = Megfeleltetes(mappings);
            if (parok.Count < 1)
                throw new ArtException("Nincs megadva oszlopmegfeleltetés!");

            byte[] tartalom;
            // An existing local path is read directly. Anything else is downloaded as a URL.
            if (File.Exists(url))
            {
                tartalom = File.ReadAllBytes(url);
            }
            else
            {
                using (WebClient client = new WebClient())
                {
                    tartalom = client.DownloadData(url);
                }
            }

            List<TermekUpdateClass> ret = new List<TermekUpdateClass>();
            using (MemoryStream ms = new MemoryStream(tartalom))
            using (ExcelPackage pckg = new ExcelPackage(ms))
            {
                ExcelWorksheet ws = pckg.Workbook.Worksheets[1];
                // An empty sheet has no Dimension and yields no updates.
                if (ws.Dimension == null)
                    return ret;
                int oszlopok = ws.Dimension.End.Column;
                int sorok = ws.Dimension.End.Row;

                // Fejléc -> oszlopszám, kis- és nagybetűtől függetlenül.
                Dictionary<string, int> fejlec = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                for (int j = 1; j <= oszlopok; j++)
                {
                    string nev = Convert.ToString(ws.Cells[1, j].Value);
                    // Header names are trimmed and blank ones skipped. For a repeated header, the
                    // first column wins.
                    if (!string.IsNullOrWhiteSpace(nev) && !fejlec.ContainsKey(nev.Trim()))
                        fejlec.Add(nev.Trim(), j);
                }
                foreach (KeyValuePair<string, string> par in parok)
                {
                    // Every mapped header is checked before any row is read, so a missing one
                    // throws without returning partial results. The lookup ignores case.
                    if (!fejlec.ContainsKey(par.Value))
                        throw new ArtException("A fájlban nincs ilyen oszlop: " + par.Value);
                }

                // Row 1 is the header, so data starts at row 2.
                for (int i = 2; i <= sorok; i++)
                {
                    object kulcs = ws.Cells[i, fejlec[parok[0].Value]].Value;
                    // Rows whose key cell is empty or whitespace are skipped.
                    if (kulcs == null || Convert.ToString(kulcs).Trim() == string.Empty)
                        continue;
                    // String keys are trimmed. Numbers and other cell values go through unchanged.
                    TermekUpdateClass t = new TermekUpdateClass
                    {
                        primaryKey = parok[0].Key,
                        pkValue = kulcs is string ? ((string)kulcs).Trim() : kulcs
                    };
                    for (int p = 1; p < parok.Count; p++)
                    {
                        t.ertekek.Add(parok[p].Key, ws.Cells[i, fejlec[parok[p].Value]].Value);
                    }
                    // With only the key pair mapped, no row gets values, so the whole result is
                    // empty.
                    if (t.ertekek.Count > 0)
                        ret.Add(t);
                }
            }
            return ret;
        }

        private static List<KeyValuePair<string, string>> Megfeleltetes(string mappings)
        {
            List<KeyValuePair<string, string>> ret = new List<KeyValuePair<string, string>>();
            if (string.IsNullOrWhiteSpace(mappings))
                return ret;
            // Pairs may be separated by commas or semicolons, the braces are optional, and empty
            // entries are skipped. For example, {cikkszam:Code, ar:"Price"} gives (cikkszam, Code)
            // and (ar, Price).
            foreach (string elem in mappings.Trim().TrimStart('{').TrimEnd('}').Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The window's default writes the pairs JSON-like, with the names in quotes.
                string[] par = elem.Split(':').Select(x => x.Trim().Trim('"')).ToArray();
                // A header containing a colon splits into more than two parts and is rejected.
                if (par.Length != 2 || par[0].Trim() == string.Empty || par[1].Trim() == string.Empty)
                    throw new ArtException("Hibás oszlopmegfeleltetés: " + elem);
                // Database column names are lower-cased. Headers keep their case and are matched
                // case-insensitively.
                ret.Add(new KeyValuePair<string, string>(par[0].Trim().ToLower(), par[1].Trim()));
            }
            return ret;
        }
    }
}
