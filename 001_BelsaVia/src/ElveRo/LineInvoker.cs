namespace ElveRo
{
    using BelsaVia;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;

    internal class LineInvoker
    {
        public static Font previousAddress = new Font(ImageToken.ChangeDatabase(220800), 30f, FontStyle.Bold);
        public static Font variablePosition = new Font(ImageToken.ChangeDatabase(220800), 20f, FontStyle.Bold);
        public static Font valuesCache = new Font(ImageToken.ChangeDatabase(220800), 16f, FontStyle.Bold);
        public static Font parentValues = new Font(ImageToken.ChangeDatabase(220800), 14f, FontStyle.Bold);
        public static Font activeId = new Font(ImageToken.ChangeDatabase(220800), 13f, FontStyle.Bold);
        public static Font nameHandle = new Font(ImageToken.ChangeDatabase(220800), 10f, FontStyle.Bold);
        public static Font activeData = new Font(ImageToken.ChangeDatabase(220800), 11f, FontStyle.Bold);
        public static Font pathHeader = new Font(ImageToken.ChangeDatabase(220800), 9f, FontStyle.Bold);
        public static Font optionsHandle = new Font(ImageToken.ChangeDatabase(220800), 8f, FontStyle.Bold);
        public static Font filterDisposed = new Font(ImageToken.ChangeDatabase(220800), 7f, FontStyle.Bold);
        public static Font lineToken = new Font(ImageToken.ChangeDatabase(220800), 6f, FontStyle.Bold);
        public static Font firstLog = new Font(ImageToken.ChangeDatabase(220800), 13f);
        public static Font nextUrl = new Font(ImageToken.ChangeDatabase(220800), 10f);
        public static Font valuesID = new Font(ImageToken.ChangeDatabase(220800), 8f);
        public static Font previousPath = new Font(ImageToken.ChangeDatabase(220800), 6f);
        public static StringFormat dn = new StringFormat();
        public static StringFormat dp = new StringFormat();
        public static StringFormat dq = new StringFormat();
        public static Pen ds = new Pen(Brushes.Black);
        public static Pen dt = new Pen(Brushes.Black, 3f);
        public static int du = 0x19;
        public static int dv = 0x28;
        public static int dw = 0x2d;
        public static Point dx = new Point(du, 250);
        public static Point dy;
        public static Point dz;

        static LineInvoker()
        {
            dn = new StringFormat();
            dn.Alignment = StringAlignment.Far;
            dp = new StringFormat();
            dp.Alignment = StringAlignment.Center;
            dq = new StringFormat();
            dq.Alignment = StringAlignment.Near;
        }

        internal static int ChangeDatabase(int linesPerPage, int fixedLines, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups, int reservedLines, List<BelsaVia.Szamlak.SzamlaTetel> tetelek, ref string megjegyzes)
        {
            return ChangeDatabase(linesPerPage, fixedLines, afaGroups, reservedLines, tetelek, ref megjegyzes, BelsaVia.Adattar.ChangeDatabase.SzamlaVegiMegjegyzesSorHossza);
        }

        internal static int ChangeDatabase(int linesPerPage, int fixedLines, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups, int reservedLines, List<BelsaVia.Szamlak.SzamlaTetel> tetelek, ref string megjegyzes, int megjegyzesLineLength)
        {
            int lineCount = 0;
            if (afaGroups != null)
            {
                using (List<BelsaVia.Szamlak.SzamlaTetel>.Enumerator enumerator = tetelek.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        BelsaVia.Szamlak.SzamlaTetel tetel = enumerator.Current;
                        ChangeDatabase(tetel, afaGroups);
                    }
                }
                lineCount += afaGroups.Count;
            }
            megjegyzes = ChangeDatabase(megjegyzes, megjegyzesLineLength);
            lineCount += EmulatorSite.eyg(megjegyzes);
            lineCount += fixedLines;
            using (List<BelsaVia.Szamlak.SzamlaTetel>.Enumerator tetelEnumerator = tetelek.GetEnumerator())
            {
                while (tetelEnumerator.MoveNext())
                {
                    BelsaVia.Szamlak.SzamlaTetel tetel = tetelEnumerator.Current;
                    string text = tetel.ChangeDatabase();
                    lineCount = (lineCount + 1) + CountLines(text);
                }
            }
            return ((lineCount / linesPerPage) + 1);
        }

        internal static int ChangeDatabase(int linesPerPage, int fixedLines, int groupLines, int reservedLines, List<ContextSerializer> items, ref string megjegyzes)
        {
            int lineCount = 0;
            lineCount += groupLines;
            megjegyzes = ChangeDatabase(megjegyzes, BelsaVia.Adattar.ChangeDatabase.SzamlaVegiMegjegyzesSorHossza);
            lineCount += EmulatorSite.eyg(megjegyzes);
            lineCount += fixedLines;
            using (List<ContextSerializer>.Enumerator enumerator = items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ContextSerializer item = enumerator.Current;
                    string text = item.Megjegyzes;
                    lineCount = (lineCount + 1) + CountLines(text);
                }
            }
            return ((lineCount / linesPerPage) + 1);
        }

        private static int CountLines(string text)
        {
            string wrapped = ChangeDatabase(text, 90);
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

        public static string ChangeDatabase(string text, int maxLineLength)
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
                    KeyValuePair<int, string> pair = InsertLineBreak(text, index, lineStart);
                    text = pair.Value;
                    lineStart = pair.Key - 1;
                    index = pair.Key - 1;
                }
                index++;
            }
            return text;
        }

        public static string EditForm(string text, int chunkLength)
        {
            int inserted = 0;
            for (int i = chunkLength; i < text.Length; i += chunkLength)
            {
                int startIndex = i + inserted;
                text = text.Substring(0, startIndex) + ImageToken.ChangeDatabase(189323) + text.Substring(startIndex);
                inserted++;
            }
            return text;
        }

        public static void ChangeDatabase(BelsaVia.Szamlak.SzamlaTetel tetel, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups)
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

        public static int ChangeDatabase(BelsaVia.Szamlak.SzamlaTetel tetel)
        {
            string text = tetel.ChangeDatabase();
            text = ChangeDatabase(tetel.Tetel.Megnevezes + ImageToken.ChangeDatabase(10139) + text, 90);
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
            position--;
            int index = text.LastIndexOf(' ', position);
            if (index < lineStart)
            {
                text = text.Insert(position, ImageToken.ChangeDatabase(220668));
                index = position;
            }
            else
            {
                index++;
                text = text.Insert(index, ImageToken.ChangeDatabase(220668));
            }
            return new KeyValuePair<int, string>(index + 2, text);
        }

        private static bool ContainsRate(double rate, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups)
        {
            using (Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>>.Enumerator enumerator = afaGroups.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Key == rate)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static double exr(double rate, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups)
        {
            double total = 0.0;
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

        public static string ChangeDatabase(double value, int decimals)
        {
            return string.Format(EditForm(decimals), Math.Round(value, decimals));
        }

        public static string EditForm(int decimals)
        {
            string format;
            switch (decimals)
            {
                case 0:
                    format = ImageToken.ChangeDatabase(220673);
                    break;

                case 1:
                    format = ImageToken.ChangeDatabase(220712);
                    break;

                default:
                    format = ImageToken.ChangeDatabase(220755);
                    break;
            }
            return format;
        }

        internal static double EditForm(double rate, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups)
        {
            double total = 0.0;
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

        internal static double QuoteNode(double rate, Dictionary<double, List<BelsaVia.Szamlak.SzamlaTetel>> afaGroups)
        {
            double total = 0.0;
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
