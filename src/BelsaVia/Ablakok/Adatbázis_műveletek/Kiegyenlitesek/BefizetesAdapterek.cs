/*
 * Turns a payment export file into a list of Befizetes records and stamps each with the earliest
 * invoice date to search from. TranzakcioImporter hands the path to an adapter, then sets
 * SzamlaKereseseEttol on every returned record. The shared adapter base reads rows from CSV or
 * from an XLSX worksheet and finds each needed column by matching header text against the
 * subclass's name list. It converts amount and time cells into numbers and dates and keeps only
 * rows with a positive amount. The concrete adapters differ only in those header name lists and,
 * for one, the CSV text encoding.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using OfficeOpenXml;

namespace BelsaVia.Ablakok.Adatbázis_műveletek.Kiegyenlitesek
{
    /// <summary>
    /// A befizetések beolvasása egy adapterrel; minden befizetésnél a számlák keresése a
    /// tranzakció előtti KeresesiNapok naptól indul.
    /// </summary>
    public class TranzakcioImporter
    {
        /// <summary>
        /// Ennyi nappal a befizetés előtt kiállított számlák jöhetnek szóba.
        /// </summary>
        public const int KeresesiNapok = 60;

        /// <summary>
        /// Stored as given; every import goes through it, so the parsing rules of the chosen
        /// adapter decide which rows come back.
        /// </summary>
        private readonly IBefizetesAdapter _adapter;

        public TranzakcioImporter(IBefizetesAdapter adapter)
        {
            _adapter = adapter;
        }

        public List<Befizetes> TranzakciokImportalasa(string fajlEleresiUtja)
        {
            List<Befizetes> befizetesek = _adapter.FajlFeldolgozasa(fajlEleresiUtja);
            foreach (Befizetes b in befizetesek)
            {
                // The time of day is dropped first, so a payment at 14:20 gets a start at midnight
                // exactly 60 calendar days before its own day.
                b.SzamlaKereseseEttol = b.TranzakcioIdopontja.Date.AddDays(-KeresesiNapok);
            }
            return befizetesek;
        }
    }

    /// <summary>
    /// Fejléces táblázat (CSV vagy XLSX első munkalapja) beolvasása: az oszlopokat a fejlécük
    /// alapján keresi (kis- és nagybetűtől függetlenül), az adapterek csak a lehetséges
    /// fejlécneveket adják meg. Csak a pozitív összegű (befolyt) sorok kerülnek a listába.
    /// </summary>
    public abstract class TablazatosBefizetesAdapter : IBefizetesAdapter
    {
        /// <summary>
        /// Used only by the CSV reader; XLSX files are read through the package and ignore this
        /// setting.
        /// </summary>
        public virtual Encoding FileEncoding { get { return Encoding.UTF8; } }

        /// <summary>
        /// Each array lists the header texts accepted for one field. The first entry is the one
        /// named in the error when a required column is missing.
        /// </summary>
        protected abstract string[] IdopontOszlopok { get; }
        protected abstract string[] OsszegOszlopok { get; }
        protected abstract string[] VasarloOszlopok { get; }
        protected abstract string[] MegjegyzesOszlopok { get; }
        protected abstract string[] RendelesOszlopok { get; }

        public List<Befizetes> FajlFeldolgozasa(string fajlEleresiUtja)
        {
            // Only a case-insensitive ".xlsx" ending selects the worksheet reader; any other path,
            // whatever its extension, is parsed as delimited text.
            List<string[]> sorok = fajlEleresiUtja.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase)
                ? XlsxOlvasas(fajlEleresiUtja)
                : CsvOlvasas(fajlEleresiUtja);
            List<Befizetes> ret = new List<Befizetes>();
            // An empty file, or an empty XLSX worksheet, yields an empty list rather than an
            // error.
            if (sorok.Count < 1)
                return ret;
            string[] fejlec = sorok[0];
            // Time and amount are required and throw if absent. The other three return -1 when
            // missing, and Cella then turns that into an empty string for every row.
            int idopont = Oszlop(fejlec, IdopontOszlopok, true);
            int osszeg = Oszlop(fejlec, OsszegOszlopok, true);
            int vasarlo = Oszlop(fejlec, VasarloOszlopok, false);
            int megjegyzes = Oszlop(fejlec, MegjegyzesOszlopok, false);
            int rendeles = Oszlop(fejlec, RendelesOszlopok, false);
            foreach (string[] sor in sorok.Skip(1))
            {
                // Fully blank rows, such as the single empty field produced by an empty CSV line,
                // are dropped before any parsing can throw on them.
                if (sor.All(string.IsNullOrWhiteSpace))
                    continue;
                // The amount is checked before the date is parsed. Rows with zero, negative or
                // digit-free amounts are skipped without Datum ever seeing their time cell.
                decimal ertek = Szam(Cella(sor, osszeg));
                if (ertek <= 0)
                    continue;
                ret.Add(new Befizetes
                {
                    TranzakcioIdopontja = Datum(Cella(sor, idopont)),
                    TranzakcioOsszege = ertek,
                    VasarloKedvezmenyezett = Cella(sor, vasarlo).Trim(),
                    Megjegyzes = Cella(sor, megjegyzes).Trim(),
                    MegrendeleseElfogadohelyAltaliAzonosito = Cella(sor, rendeles).Trim()
                });
            }
            return ret;
        }

        private static string Cella(string[] sor, int index)
        {
            // Covers both the -1 of an optional missing column and CSV rows shorter than the
            // header, returning an empty string in either case.
            return index >= 0 && index < sor.Length && sor[index] != null ? sor[index] : string.Empty;
        }

        private static int Oszlop(string[] fejlec, string[] nevek, bool kotelezo)
        {
            for (int i = 0; i < fejlec.Length; i++)
            {
                // Header cells are trimmed of spaces and surrounding quotes. The first header
                // position that matches any listed name wins, so list order does not choose
                // between two present columns.
                string f = (fejlec[i] ?? string.Empty).Trim().Trim('"');
                if (nevek.Any(n => string.Equals(n, f, StringComparison.OrdinalIgnoreCase)))
                    return i;
            }
            if (kotelezo)
                throw new ArtException("A fájlban nem található a(z) \"" + nevek[0] + "\" oszlop.");
            return -1;
        }

        private static decimal Szam(string s)
        {
            // Currency signs, letters and spaces are stripped, keeping digits, separators and
            // minus. A cell with no digits becomes 0 and its row is skipped. Example: "1 234,50
            // Ft" becomes "1234,50".
            s = new string((s ?? string.Empty).Where(c => char.IsDigit(c) || c == ',' || c == '.' || c == '-').ToArray());
            if (s == string.Empty)
                return 0;
            // Tizedesvessző és tizedespont is előfordul; az utolsó elválasztó a tizedesjel.
            int utolso = Math.Max(s.LastIndexOf(','), s.LastIndexOf('.'));
            // A last separator followed by exactly three digits is read as a thousands mark.
            // Example: "1234,50" has two digits after the comma and becomes 1234.50. "12.345" has
            // three and becomes 12345. "1,234.5" becomes 1234.5.
            if (utolso >= 0 && s.Length - utolso - 1 != 3)
                s = s.Substring(0, utolso).Replace(",", "").Replace(".", "") + "." + s.Substring(utolso + 1);
            else
                s = s.Replace(",", "").Replace(".", "");
            return decimal.Parse(s, CultureInfo.InvariantCulture);
        }

        private static DateTime Datum(string s)
        {
            DateTime d;
            double oadate;
            // Hungarian formats are tried first, then invariant ones. A plain number is then read
            // as an OLE Automation date serial. Anything else throws, naming the bad text.
            if (DateTime.TryParse(s, new CultureInfo("hu-HU"), DateTimeStyles.AllowWhiteSpaces, out d))
                return d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                return d;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out oadate))
                return DateTime.FromOADate(oadate);
            throw new ArtException("Hibás dátum: " + s);
        }

        private List<string[]> CsvOlvasas(string fajl)
        {
            // Lines are split before quotes are examined, so a quoted field that contains a line
            // break ends up split across two rows.
            string[] sorok = File.ReadAllLines(fajl, FileEncoding);
            List<string[]> ret = new List<string[]>();
            if (sorok.Length == 0)
                return ret;
            // Az elválasztó a fejlécben gyakoribb jel: pontosvessző, tabulátor vagy vessző.
            char elvalaszto = new[] { ';', '\t', ',' }.OrderByDescending(c => sorok[0].Count(x => x == c)).First();
            foreach (string sor in sorok)
                ret.Add(CsvSor(sor, elvalaszto));
            return ret;
        }

        private static string[] CsvSor(string sor, char elvalaszto)
        {
            List<string> mezok = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool idezet = false;
            for (int i = 0; i < sor.Length; i++)
            {
                char c = sor[i];
                if (c == '"')
                {
                    // Inside quotes a doubled quote yields one literal quote; any other quote
                    // toggles quoting and is not kept. Example with ';': "a;b";"c""d" gives the
                    // fields a;b and c"d.
                    if (idezet && i + 1 < sor.Length && sor[i + 1] == '"') { sb.Append('"'); i++; }
                    else idezet = !idezet;
                }
                else if (c == elvalaszto && !idezet)
                {
                    mezok.Add(sb.ToString());
                    sb.Clear();
                }
                else
                    sb.Append(c);
            }
            // The last field is always added, so a trailing delimiter produces an empty final
            // field and every line yields at least one field.
            mezok.Add(sb.ToString());
            return mezok.ToArray();
        }

        private static List<string[]> XlsxOlvasas(string fajl)
        {
            List<string[]> ret = new List<string[]>();
            using (ExcelPackage pckg = new ExcelPackage(new FileInfo(fajl)))
            {
                // Only the worksheet at index 1 is read; any other sheets are ignored.
                ExcelWorksheet ws = pckg.Workbook.Worksheets[1];
                if (ws.Dimension == null)
                    return ret;
                // Rows and columns always start at 1 regardless of where the used range begins.
                // Row 1 therefore becomes the header; if it is empty, the required-column check
                // throws.
                for (int i = 1; i <= ws.Dimension.End.Row; i++)
                {
                    string[] sor = new string[ws.Dimension.End.Column];
                    for (int j = 1; j <= ws.Dimension.End.Column; j++)
                    {
                        object v = ws.Cells[i, j].Value;
                        // DateTime cells are written in an invariant pattern that Datum's parsers
                        // accept. Doubles use invariant formatting, so Szam sees a dot separator.
                        // Empty cells become empty strings.
                        sor[j - 1] = v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                            : v is double ? ((double)v).ToString(CultureInfo.InvariantCulture) : Convert.ToString(v);
                    }
                    ret.Add(sor);
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// Uses the default UTF-8 encoding, and the header lists mix Hungarian and English names.
    /// </summary>
    public class BarionCsvAdapter : TablazatosBefizetesAdapter
    {
        protected override string[] IdopontOszlopok { get { return new[] { "Tranzakció időpontja", "Időpont", "Dátum", "Transaction time", "Date" }; } }
        protected override string[] OsszegOszlopok { get { return new[] { "Összeg", "Amount", "Tranzakció összege" }; } }
        protected override string[] VasarloOszlopok { get { return new[] { "Fizető", "Vásárló", "Payer", "E-mail", "Email" }; } }
        protected override string[] MegjegyzesOszlopok { get { return new[] { "Megjegyzés", "Közlemény", "Comment" }; } }
        protected override string[] RendelesOszlopok { get { return new[] { "Megrendelés azonosító", "Rendelésszám", "Order number", "Order ID" }; } }
    }

    public class CIBCsvAdapter : TablazatosBefizetesAdapter
    {
        /// <summary>
        /// CSV files for this adapter are decoded with code page 1250 instead of UTF-8.
        /// </summary>
        public override Encoding FileEncoding { get { return Encoding.GetEncoding(1250); } }
        protected override string[] IdopontOszlopok { get { return new[] { "Könyvelés dátuma", "Értéknap", "Dátum" }; } }
        protected override string[] OsszegOszlopok { get { return new[] { "Összeg", "Jóváírás" }; } }
        protected override string[] VasarloOszlopok { get { return new[] { "Partner neve", "Ellenoldali név", "Partner" }; } }
        protected override string[] MegjegyzesOszlopok { get { return new[] { "Közlemény", "Megjegyzés" }; } }
        protected override string[] RendelesOszlopok { get { return new[] { "Hivatkozás", "Tranzakció azonosító" }; } }
    }

    /// <summary>
    /// The file extension, not the adapter, picks the reader, so this adapter also accepts CSV and
    /// any other adapter also accepts XLSX.
    /// </summary>
    public class GPWebpayXlsxAdapter : TablazatosBefizetesAdapter
    {
        protected override string[] IdopontOszlopok { get { return new[] { "Dátum", "Időpont", "Date" }; } }
        protected override string[] OsszegOszlopok { get { return new[] { "Összeg", "Amount" }; } }
        protected override string[] VasarloOszlopok { get { return new[] { "Vásárló", "E-mail", "Email" }; } }
        protected override string[] MegjegyzesOszlopok { get { return new[] { "Megjegyzés", "Leírás", "Description" }; } }
        protected override string[] RendelesOszlopok { get { return new[] { "Rendelésszám", "Order number", "Merchant order number" }; } }
    }

    public class SPRINTERXlsxAdapter : TablazatosBefizetesAdapter
    {
        protected override string[] IdopontOszlopok { get { return new[] { "Utalás dátuma", "Kézbesítés dátuma", "Dátum" }; } }
        protected override string[] OsszegOszlopok { get { return new[] { "Utánvét összeg", "Utánvét", "Összeg" }; } }
        protected override string[] VasarloOszlopok { get { return new[] { "Címzett neve", "Címzett", "Név" }; } }
        protected override string[] MegjegyzesOszlopok { get { return new[] { "Megjegyzés", "Hivatkozás" }; } }
        protected override string[] RendelesOszlopok { get { return new[] { "Ügyfél hivatkozás", "Referencia", "Hivatkozási szám" }; } }
    }

    public class GLSXlsxAdapter : TablazatosBefizetesAdapter
    {
        /// <summary>
        /// Lists the delivery date before the transfer date, unlike the previous adapter. When both
        /// headers exist, the one further left is still chosen.
        /// </summary>
        protected override string[] IdopontOszlopok { get { return new[] { "Kézbesítés dátuma", "Utalás dátuma", "Dátum" }; } }
        protected override string[] OsszegOszlopok { get { return new[] { "Utánvét összeg", "Utánvét", "COD összeg", "Összeg" }; } }
        protected override string[] VasarloOszlopok { get { return new[] { "Címzett neve", "Címzett", "Név" }; } }
        protected override string[] MegjegyzesOszlopok { get { return new[] { "Megjegyzés", "Utánvét hivatkozás" }; } }
        protected override string[] RendelesOszlopok { get { return new[] { "Ügyfél hivatkozás", "Referencia", "Hivatkozási szám" }; } }
    }

    public class MPLXlsxAdapter : TablazatosBefizetesAdapter
    {
        /// <summary>
        /// Matches the previous adapter except for its comment and reference header names.
        /// </summary>
        protected override string[] IdopontOszlopok { get { return new[] { "Kézbesítés dátuma", "Utalás dátuma", "Dátum" }; } }
        protected override string[] OsszegOszlopok { get { return new[] { "Utánvét összeg", "Utánvét", "Összeg" }; } }
        protected override string[] VasarloOszlopok { get { return new[] { "Címzett neve", "Címzett", "Név" }; } }
        protected override string[] MegjegyzesOszlopok { get { return new[] { "Megjegyzés", "Közlemény" }; } }
        protected override string[] RendelesOszlopok { get { return new[] { "Ügyfél hivatkozás", "Ügyfélazonosító", "Hivatkozási szám" }; } }
    }
}
