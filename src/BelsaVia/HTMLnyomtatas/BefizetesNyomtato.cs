/*
 * Builds a standalone HTML page listing the payments read from a named file. The page has a title
 * and heading carrying the encoded file name, then a table with one row per payment giving date,
 * buyer, amount and settled invoice. It is returned as a string and not written anywhere here.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace BelsaVia.HTMLnyomtatas
{
    internal class BefizetesNyomtato
    {
        public string htmlGeneralasa(string fajlnev, List<Befizetes> befizetesek)
        {
            StringBuilder html = new StringBuilder();

            html.AppendLine("<!DOCTYPE html>");
            html.AppendLine("<html lang='en'>");
            html.AppendLine("<head>");
            html.AppendLine("<meta charset='UTF-8'>");
            html.AppendLine("<meta name='viewport' content='width=device-width, initial-scale=1.0'>");
            html.AppendLine("<title>Befizetés feldolgozása: " + WebUtility.HtmlEncode(fajlnev) + "</title>");
            html.AppendLine("<style>table { width: 100%; border-collapse: collapse; } th, td { border: 1px solid #ddd; padding: 8px; } th { background-color: #f2f2f2; }</style>");
            html.AppendLine("</head>");
            html.AppendLine("<body>");
            html.AppendLine("<h2>Befizetés feldolgozása: " + WebUtility.HtmlEncode(fajlnev) + "</h2>");
            html.AppendLine("<table>");
            html.AppendLine("<tr><th>Tranzakció Időpontja</th><th>Vevő</th><th>Összeg</th><th>Kiegyenlített Számla</th></tr>");

            // An empty list leaves a table with only the header row.
            foreach (var befizetes in befizetesek)
            {
                // The date is fixed to yyyy-MM-dd, while :C formats the amount as currency in the
                // current culture. A null buyer or invoice becomes an empty cell, because
                // Convert.ToString and HtmlEncode turn it into an empty or null string.
                html.AppendLine($"<tr><td>{befizetes.TranzakcioIdopontja.ToString("yyyy-MM-dd")}</td><td>{WebUtility.HtmlEncode(Convert.ToString(befizetes.VasarloKedvezmenyezett))}</td><td>{befizetes.TranzakcioOsszege:C}</td><td>{WebUtility.HtmlEncode(Convert.ToString(befizetes.KivalasztottSzamla))}</td></tr>");
            }

            html.AppendLine("</table>");
            html.AppendLine("</body>");
            html.AppendLine("</html>");

            return html.ToString();
        }
    }
}
