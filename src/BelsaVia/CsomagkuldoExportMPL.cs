/*
 * Exports the given documents to a semicolon-separated file whose columns and rows all come from a
 * DataTable built by Adattar.getMPLExportFromSzamlaazon. Every header and value is quoted, and the
 * whole text is written in ISO-8859-2 in a single call. The class also carries helpers shaped like
 * those of the DPD export: a property formatter, a phone normaliser without the seven- and
 * eight-digit rules, a header writer and a country-name mapper.
 */
using BelsaVia.Szamlak;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace BelsaVia
{
    class CsomagkuldoExportMPL
    {
        internal static void Export(List<AbsztraktSzamla> bizonylatok, string fileName)
        {
            // Column names and order come from the table, so the header line and every row stay
            // aligned by position.
            DataTable outputtable = Adattar.getMPLExportFromSzamlaazon(bizonylatok);
            var sb = new StringBuilder();

            // Each column name is wrapped in double quotes, e.g. a column sorszam is written as
            // "sorszam".
            var headers = outputtable.Columns.Cast<DataColumn>().Select(column => "\"" + column.ColumnName + "\"").ToArray();
            sb.AppendLine(string.Join(";", headers));

            foreach (DataRow row in outputtable.Rows)
            {
                // Every value is wrapped in double quotes, a quote inside it doubled, and the values
                // are joined with ";". A DBNull value comes out as "".
                var fields = row.ItemArray.Select(field => "\"" + field.ToString().Replace("\"", "\"\"") + "\"").ToArray();
                sb.AppendLine(string.Join(";", fields));
            }

            // The text is built fully in memory and File.WriteAllText replaces any existing file,
            // so nothing is written if the table query throws.
            File.WriteAllText(fileName, sb.ToString(), Encoding.GetEncoding("ISO-8859-2"));
        }

        /// <summary>
        /// Returns the property's value, or the stored property with the same Azon when that value
        /// is null or empty, followed by ";".
        /// </summary>
        static string PrintTulajdonsag(SzamlaTulajdonsag tulajdonsag)
        {
            return (string.IsNullOrEmpty(tulajdonsag.Ertek) ? Adattar.GetSzamlaTulajdonsagok().FirstOrDefault(t => t.Azon == tulajdonsag.Azon).Ertek : tulajdonsag.Ertek) + ";";
        }

        /// <summary>
        /// Keeps only the digits and applies the same prefix rules as the DPD export, but without
        /// the eight- and seven-digit rules, so "1234567" stays "1234567". For example,
        /// "06-20/123-4567" becomes 06201234567 and then 36201234567.
        /// </summary>
        public static string telszamFormazasa(string tel)
        {
            if (tel == "") return "";
            string mentett = string.Empty;
            for (int i = 0; i < tel.Length; i++)
            {
                if (char.IsDigit(tel[i])) mentett += tel[i];
            }
            if (mentett == "") return "";

            if (mentett.StartsWith("06", StringComparison.Ordinal)) mentett = "3" + mentett.Substring(1);
            if (mentett.StartsWith("0036", StringComparison.Ordinal)) mentett = mentett.Substring(2);

            if (mentett.StartsWith("620", StringComparison.Ordinal) || mentett.StartsWith("630", StringComparison.Ordinal) || mentett.StartsWith("670", StringComparison.Ordinal)) { if (mentett.Length == 10) mentett = "36" + mentett.Substring(1); }
            if (mentett.StartsWith("20", StringComparison.Ordinal) || mentett.StartsWith("30", StringComparison.Ordinal) || mentett.StartsWith("70", StringComparison.Ordinal)) { if (mentett.Length == 9) mentett = "36" + mentett; }

            return mentett;
        }

        /// <summary>
        /// Separates the column titles with ";". The last title has no trailing separator and ends
        /// the line.
        /// </summary>
        static void PrintHeader(StreamWriter writer)
        {
            writer.Write("sorszam;");
            writer.Write("nev;");
            writer.Write("iranyitoszam;");
            writer.Write("telepules;");
            writer.Write("tomeg;");
            writer.Write("erteknyilvanitas;");
            writer.Write("arufizetes;");
            writer.Write("szolgaltatasok;");
            writer.Write("Címzett Város;");
            writer.Write("Címzett Irányítószám;");
            writer.Write("Címzett Ország;");
            writer.Write("Címzett Kapcsolattartó;");
            writer.Write("Címzett E-mail cím;");
            writer.WriteLine("Szolgáltatások");
        }

        /// <summary>
        /// Lower-cases the country name and maps it to a two-letter code, with "HU" for
        /// "magyarország" and for any name not listed.
        /// </summary>
        private static string GetOrszagkod(string orszag)
        {
            switch (orszag.ToLower())
            {
                case "ausztria": return "AT";
                case "csehország": return "CZ";
                case "németország": return "DE";
                case "románia": return "RO";
                case "szlovákia": return "SK";
                case "magyarország":
                default: return "HU";
            }
        }
    }
}
