// Áthozva: ElveRo/LineInvoker.cs (ugyanez az osztály a régebbi változatból, átnevezett tagokkal),
// a BelsaVia hívói által használt nevekkel. A rejtett szövegek (betűtípus neve, pénzformátumok,
// sortörés) ElveRo.ImageToken helyettesítői maradnak.
namespace BelsaVia
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;

    /// <summary>
    /// Static fonts, string formats, pens and layout numbers shared across invoice printing, plus
    /// helpers that wrap text and count lines to estimate page counts, group items by their
    /// AfaSzazalek rate, sum group totals and format money amounts.
    /// </summary>
    internal class FormazasiBeallitasok
    {
        /// <summary>
        /// All fonts share the family name returned by ChangeDatabase(220800) and are built once at
        /// type initialization; they are shared instances, so callers must not dispose them.
        /// </summary>
        public static Font Bold30 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 30f, FontStyle.Bold);
        public static Font Bold20 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 20f, FontStyle.Bold);
        public static Font Bold16 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 16f, FontStyle.Bold);
        public static Font Bold14 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 14f, FontStyle.Bold);
        public static Font Bold13 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 13f, FontStyle.Bold);
        public static Font Bold10 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 10f, FontStyle.Bold);
        public static Font Bold11 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 11f, FontStyle.Bold);
        public static Font Bold9 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 9f, FontStyle.Bold);
        public static Font Bold8 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 8f, FontStyle.Bold);
        public static Font Bold7 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 7f, FontStyle.Bold);
        public static Font Bold6 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 6f, FontStyle.Bold);
        public static Font Normal13 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 13f);
        public static Font Normal10 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 10f);
        public static Font Normal8 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 8f);
        public static Font Normal6 = new Font(ElveRo.ImageToken.ChangeDatabase(220800), 6f);
        /// <summary>
        /// The static constructor replaces these three instances and sets their alignment.
        /// </summary>
        public static StringFormat RightAlign = new StringFormat();
        public static StringFormat CenterAlign = new StringFormat();
        public static StringFormat LeftAlign = new StringFormat();
        public static Pen Pen = new Pen(Brushes.Black);
        public static Pen VastagPen = new Pen(Brushes.Black, 3f);
        /// <summary>
        /// In decimal: Margin 25, RightMargin 40, FizetesiModHeight 45.
        /// </summary>
        public static int Margin = 0x19;
        public static int RightMargin = 0x28;
        public static int FizetesiModHeight = 0x2d;
        /// <summary>
        /// Static initializers run in text order, so Margin is already 25 and this point is (25,
        /// 250); changing Margin later does not move it.
        /// </summary>
        public static Point EndOfHeader = new Point(Margin, 250);
        /// <summary>
        /// TopMargin and EndMargin start as (0, 0), and this class never sets them.
        /// </summary>
        public static Point TopMargin;
        public static Point EndMargin;

        static FormazasiBeallitasok()
        {
            // Field initializers run before this body, so the formats created here are the ones
            // callers see.
            RightAlign = new StringFormat();
            RightAlign.Alignment = StringAlignment.Far;
            CenterAlign = new StringFormat();
            CenterAlign.Alignment = StringAlignment.Center;
            LeftAlign = new StringFormat();
            LeftAlign.Alignment = StringAlignment.Near;
            // Mono (libgdiplus) a nyomtató PostScript felületén a téglalapba írt szöveget teljesen
            // levágja; ott a téglalap nem vág.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // The chained assignment sets NoClip on all three formats at once.
                RightAlign.FormatFlags = CenterAlign.FormatFlags = LeftAlign.FormatFlags = StringFormatFlags.NoClip;
            }
        }

        internal static int HosszuMegjegyzesekkelElokeszit(int linesPerPage, int fixedLines, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups, int reservedLines, List<BelsaVia.Szamlak.SzamlaTetel> tetelek, ref string megjegyzes)
        {
            // Uses the shop-wide line length from UzletAdatok.SzamlaVegiMegjegyzesSorHossza for
            // the closing comment.
            return HosszuMegjegyzesekkelElokeszit(linesPerPage, fixedLines, afaGroups, reservedLines, tetelek, ref megjegyzes, BelsaVia.Adattar.UzletAdatok.SzamlaVegiMegjegyzesSorHossza);
        }

        internal static int HosszuMegjegyzesekkelElokeszit(int linesPerPage, int fixedLines, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups, int reservedLines, List<BelsaVia.Szamlak.SzamlaTetel> tetelek, ref string megjegyzes, int megjegyzesLineLength)
        {
            // The total is one line per distinct rate, plus the wrapped comment's lines, plus
            // fixedLines, plus for each item one line and its wrapped text. Pages are lineCount /
            // linesPerPage + 1 in integer division: with 40 lines per page, 79 lines give 2 pages
            // and 80 give 3. A zero linesPerPage throws DivideByZeroException.
            int lineCount = 0;
            // The caller's dictionary is filled in place, and the count uses every key it holds
            // afterwards, including any it held before the call.
            if (afaGroups != null)
            {
                using (List<BelsaVia.Szamlak.SzamlaTetel>.Enumerator enumerator = tetelek.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        BelsaVia.Szamlak.SzamlaTetel tetel = enumerator.Current;
                        AfaKulcsSzerintCsoportosit(tetel, afaGroups);
                    }
                }
                lineCount += afaGroups.Count;
            }
            // The wrapped comment is written back to the caller through ref.
            megjegyzes = SzovegetDarabol(megjegyzes, megjegyzesLineLength);
            lineCount += Nyomtato.SortorestSzamol(megjegyzes);
            lineCount += fixedLines;
            using (List<BelsaVia.Szamlak.SzamlaTetel>.Enumerator tetelEnumerator = tetelek.GetEnumerator())
            {
                while (tetelEnumerator.MoveNext())
                {
                    BelsaVia.Szamlak.SzamlaTetel tetel = tetelEnumerator.Current;
                    string text = tetel.SzamlanMegjelenoEgyeniTulajdonsagok();
                    // CountLines is at least 1, so each item adds at least two lines.
                    lineCount = (lineCount + 1) + CountLines(text);
                }
            }
            return ((lineCount / linesPerPage) + 1);
        }

        internal static int HosszuMegjegyzesekkelElokeszit(int linesPerPage, int fixedLines, int groupLines, int reservedLines, List<BelsaVia.Nyomtatas.MegjelenitettSzamlaTetel> items, ref string megjegyzes)
        {
            // Works like the overload above, but the caller supplies the group line count and each
            // item's text is its Megjegyzes.
            int lineCount = 0;
            lineCount += groupLines;
            megjegyzes = SzovegetDarabol(megjegyzes, BelsaVia.Adattar.UzletAdatok.SzamlaVegiMegjegyzesSorHossza);
            lineCount += Nyomtato.SortorestSzamol(megjegyzes);
            lineCount += fixedLines;
            using (List<BelsaVia.Nyomtatas.MegjelenitettSzamlaTetel>.Enumerator enumerator = items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    BelsaVia.Nyomtatas.MegjelenitettSzamlaTetel item = enumerator.Current;
                    string text = item.Megjegyzes;
                    lineCount = (lineCount + 1) + CountLines(text);
                }
            }
            return ((lineCount / linesPerPage) + 1);
        }

        /// <summary>
        /// Wraps at 90 characters and returns one more than the number of '\n' characters; null or
        /// empty text counts as 1.
        /// </summary>
        private static int CountLines(string text)
        {
            string wrapped = SzovegetDarabol(text, 90);
            int lineCount = 1;
            for (int i = 0; i < wrapped.Length; i++)
            {
                if (wrapped[i] == '\n')
                {
                    lineCount++;
                }
            }
            return lineCount;
        }

        /// <summary>
        /// Walks the text and tracks where the current line starts, moving that start to each '\n'.
        /// Once a line grows past maxLineLength, InsertLineBreak inserts a break and the walk
        /// resumes after it. Null becomes an empty string.
        /// </summary>
        public static string SzovegetDarabol(string text, int maxLineLength)
        {
            if (text == null)
            {
                text = string.Empty;
            }
            int index = 0;
            int lineStart = 0;
            while (index < text.Length)
            {
                if (text[index] == '\n')
                {
                    lineStart = index;
                }
                if ((index - lineStart) > maxLineLength)
                {
                    // Trace with max 10 on "aaaa bbbbbbbbbb": at index 11, 11 − 0 > 10, so the
                    // insertion goes after the space at 4, at position 5; the pair's key is 7, and
                    // index and lineStart become 6 before index++ makes it 7.
                    KeyValuePair<int, string> pair = InsertLineBreak(text, index, lineStart);
                    text = pair.Value;
                    lineStart = pair.Key - 1;
                    index = pair.Key - 1;
                }
                index++;
            }
            return text;
        }

        /// <summary>
        /// Inserts the text from ChangeDatabase(189323) after every chunkLength characters of the
        /// original text. Expects non-null text and a positive chunkLength.
        /// </summary>
        public static string SzovegetPontosanDarabol(string text, int chunkLength)
        {
            int inserted = 0;
            for (int i = chunkLength; i < text.Length; i += chunkLength)
            {
                // Each earlier insertion shifts later positions, so one place is added per
                // insertion: with chunkLength 3 and 7 characters, inserts go at 3 and then at 6 +
                // 1 = 7.
                int startIndex = i + inserted;
                text = text.Substring(0, startIndex) + ElveRo.ImageToken.ChangeDatabase(189323) + text.Substring(startIndex);
                inserted++;
            }
            return text;
        }

        /// <summary>
        /// Appends the item to the list under its rate and creates that list on first sight: rates
        /// 27, 27 and 5 give two keys with lists of two items and one item.
        /// </summary>
        public static void AfaKulcsSzerintCsoportosit(BelsaVia.Szamlak.SzamlaTetel tetel, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups)
        {
            if (ContainsRate(tetel.AfaSzazalek, afaGroups))
            {
                afaGroups[tetel.AfaSzazalek].Add(tetel);
            }
            else
            {
                afaGroups.Add(tetel.AfaSzazalek, new List<BelsaVia.Szamlak.SzamlaTetel>());
                afaGroups[tetel.AfaSzazalek].Add(tetel);
            }
        }

        public static int TetelenkentiMegjegyzesSoraitSzamol(BelsaVia.Szamlak.SzamlaTetel tetel)
        {
            string text = tetel.SzamlanMegjelenoEgyeniTulajdonsagok();
            // Joins the item name, the text from ChangeDatabase(10139) and the item's custom
            // properties, wraps them at 90 characters and counts '\n' characters plus one.
            text = SzovegetDarabol(tetel.Tetel.Megnevezes + ElveRo.ImageToken.ChangeDatabase(10139) + text, 90);
            int lineCount = 1;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\n')
                {
                    lineCount++;
                }
            }
            return lineCount;
        }

        private static KeyValuePair<int, string> InsertLineBreak(string text, int position, int lineStart)
        {
            // Steps back to the last character still inside the limit, then searches backward from
            // there for a space.
            position--;
            int index = text.LastIndexOf(' ', position);
            // LastIndexOf returns −1 when there is no space, which is below any lineStart, so the
            // text gets a hard break at position; otherwise the break goes right after the space.
            if (index < lineStart)
            {
                text = text.Insert(position, ElveRo.ImageToken.ChangeDatabase(220668));
                index = position;
            }
            else
            {
                index++;
                text = text.Insert(index, ElveRo.ImageToken.ChangeDatabase(220668));
            }
            // The returned key, index + 2, is where SzovegetDarabol resumes its walk, and the
            // string is the text with the break inserted.
            return new KeyValuePair<int, string>(index + 2, text);
        }

        private static bool ContainsRate(double rate, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups)
        {
            using (Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>>.Enumerator enumerator = afaGroups.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    // Compares keys with exact double equality, so 27.0 and 27.0000001 count as
                    // different rates.
                    if (enumerator.Current.Key == rate)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static double CalculateNettoErtekToAfaSz(double rate, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups)
        {
            double total = 0.0;
            // A rate with no key throws KeyNotFoundException; the result is the sum of
            // NettoErtekOsszesen over that rate's items.
            List<BelsaVia.Szamlak.SzamlaTetel> list = afaGroups[rate];
            using (List<BelsaVia.Szamlak.SzamlaTetel>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    BelsaVia.Szamlak.SzamlaTetel tetel = enumerator.Current;
                    total += tetel.NettoErtekOsszesen;
                }
            }
            return total;
        }

        public static string PenzOsszegetFormaz(double value, int decimals)
        {
            // Math.Round rounds half to even, so 2.5 at 0 decimals gives 2; decimals outside 0–15
            // make it throw ArgumentOutOfRangeException.
            return string.Format(GetPenzformat(decimals), Math.Round(value, decimals));
        }

        public static string GetPenzformat(int decimals)
        {
            string format;
            // 0 and 1 decimals have their own format strings; any other count, 2 included, uses
            // the third.
            switch (decimals)
            {
                case 0:
                    format = ElveRo.ImageToken.ChangeDatabase(220673);
                    break;

                case 1:
                    format = ElveRo.ImageToken.ChangeDatabase(220712);
                    break;

                default:
                    format = ElveRo.ImageToken.ChangeDatabase(220755);
                    break;
            }
            return format;
        }

        internal static double CalculateBruttoErtekToAfaSz(double rate, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups)
        {
            double total = 0.0;
            // Same lookup and summing as the net total, but over BruttoErtekOsszesen.
            List<BelsaVia.Szamlak.SzamlaTetel> list = afaGroups[rate];
            using (List<BelsaVia.Szamlak.SzamlaTetel>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    BelsaVia.Szamlak.SzamlaTetel tetel = enumerator.Current;
                    total += tetel.BruttoErtekOsszesen;
                }
            }
            return total;
        }

        internal static double CalculateAfaErtekToAfaSz(double rate, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups)
        {
            double total = 0.0;
            // Same again, summing AfaErtekOsszesen for the given rate.
            List<BelsaVia.Szamlak.SzamlaTetel> list = afaGroups[rate];
            using (List<BelsaVia.Szamlak.SzamlaTetel>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    BelsaVia.Szamlak.SzamlaTetel tetel = enumerator.Current;
                    total += tetel.AfaErtekOsszesen;
                }
            }
            return total;
        }
    }
}
