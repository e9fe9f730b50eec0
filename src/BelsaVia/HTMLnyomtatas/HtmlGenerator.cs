/*
 * Fills an HTML invoice template with an invoice's data. The template is an embedded resource
 * picked by the invoice's runtime type, with a shared fallback. Replacement runs in a fixed order:
 * the {Tetelek} block is expanded from the item header and row templates that TetelFactory
 * supplies, then CSS, document type, VAT summary and amount due are inserted. A final pass
 * resolves each remaining {Path} or {Path:format} placeholder by walking the invoice's properties
 * through reflection, and the same pass fills each item row against its SzamlaTetel.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.HTMLnyomtatas;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace BelsaVia.HTMLnyomtatas
{
    public class HtmlGenerator
    {
        public string GenerateHtml(AbsztraktSzamla bizonylat)
        {
            string resourcePath;

            // A type with full name A.B.C looks for resource
            // "BelsaVia.Resources.Sablonok.a.b.cSABLON.html". If none is found, the abstract
            // template is used.
            if (letezikASablon(bizonylat.GetType().ToString().ToLower() + "SABLON.html")) {
                resourcePath = "BelsaVia.Resources.Sablonok." + bizonylat.GetType().ToString().ToLower() + "SABLON.html";
            }
            else {
                resourcePath = "BelsaVia.Resources.Sablonok.absztraktSABLON.html";
            }

            // Only the fallback name is opened without a check, so absztraktSABLON.html must be
            // embedded in this assembly; otherwise the stream is null and the StreamReader
            // constructor throws.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourcePath))
            using (StreamReader reader = new StreamReader(stream))
            {
                string sablon = reader.ReadToEnd();
                return GenerateHtml(bizonylat, sablon);
            }
        }

        public string GenerateHtml(AbsztraktSzamla bizonylat, string sablon)
        {
            string html = CserelPlaceholdereket(sablon, bizonylat);

            return html;
        }

        /// <summary>
        /// Returns true when any manifest resource name ends with the given text, ignoring case.
        /// The caller therefore passes only the tail of the name, for example a.b.cSABLON.html, and
        /// the namespace prefix is not compared.
        /// </summary>
        public bool letezikASablon(string resourceName)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string[] resourceNames = assembly.GetManifestResourceNames();

            // Ellenőrizd, hogy a keresett erőforrás létezik-e a manifest erőforrások között
            foreach (string name in resourceNames)
            {
                if (name.EndsWith(resourceName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Order matters: the named placeholders are replaced before the generic pass. That pass
        /// would otherwise look them up as properties of the invoice and either print a list's
        /// ToString or leave a NULL comment.
        /// </summary>
        public string CserelPlaceholdereket(string html, AbsztraktSzamla bizonylat)
        {
            // Kezeljük a {Tetelek}, {TetelCSS}, {BizonylatTipus}, {AFAOsszegzes} és {Fizetendo} placeholdereket speciálisan

            html = Regex.Replace(html, @"\{Tetelek\}", match =>
            {
                // An empty list still emits the column header, with no rows.
                var tetelek = bizonylat.Tetelek;
                if (tetelek == null)
                    return ""; // ha nincs tétellista, térjen vissza üres értékkel

                TetelFactory factory = new TetelFactory();

                // Header and row templates depend on the exact runtime type, so an Arajanlat gets
                // its own five-column layout.
                String tetelFejlec = factory.getBizonylatTetelFejlec(bizonylat.GetType());
                String tetelTorzs = factory.getSzamlaTelekTorzs(bizonylat.GetType());

                return tetelekFeldolgozasa(tetelek, tetelFejlec, tetelTorzs);
            });

            html = html.Replace("{TetelCSS}", TetelFactory.getCSS());

            html = html.Replace("{BizonylatTipus}", EnumHelper<Szamlatipus>.GetEnumDescription(bizonylat.Tipus.ToString()).ToUpper());
            // The cast makes this step require a Szamla; any other AbsztraktSzamla subtype throws
            // InvalidCastException here.
            html = html.Replace("{AFAOsszegzes}", HtmlGenerator.CreateHtmlSummary(((Szamla)bizonylat).NyomtatottSzamla.Osszegzes.OsszegzesLista, bizonylat.Penznem));
            html = html.Replace("{Fizetendo}", "Fizetendő: " + bizonylat.TeljesOsszeg + " " + WebUtility.HtmlEncode(bizonylat.Penznem.Jel) + "<br />azaz " + WebUtility.HtmlEncode(NTSConverter.MoneyToString(bizonylat.TeljesOsszeg)) + " " + WebUtility.HtmlEncode(bizonylat.Penznem.Jel) + "</div>");

            return CserelPlaceholder(html, bizonylat);
        }

        /// <summary>
        /// Each row is rounded with Math.Round, which rounds halves to even, but the totals add the
        /// unrounded values and round only at the end. The total row can therefore differ from the
        /// sum of the rows shown: two rows of 10.4 net show 10 and 10 yet total 21. An empty list
        /// yields only the header and a total row of zeros.
        /// </summary>
        internal static string CreateHtmlSummary(List<OsszegzesTetel> osszegzesTetelek, Penznem penznem)
        {
            StringBuilder html = new StringBuilder();
            string jel = WebUtility.HtmlEncode(penznem.Jel);

            double totalNettoOsszesen = 0;
            double totalAfaOsszesen = 0;
            double totalBruttoErtek = 0;

            html.AppendLine("<div style='text-align: right;'>");
            html.AppendLine("<div style='font-weight: bold; display: flex; justify-content: space-between; padding-bottom: 5px;'>");
            html.AppendLine("<div>ÁFA kulcs</div><div>Nettó érték</div><div>ÁFA érték</div><div>Bruttó érték</div>");
            html.AppendLine("</div>");

            foreach (OsszegzesTetel tetel in osszegzesTetelek)
            {
                html.AppendLine("<div style='display: flex; justify-content: space-between; border-bottom: 1px solid gray; padding: 5px 0;'>");
                html.AppendLine(string.Format("<div>{0}%</div>", Math.Round(tetel.Afakulcs)));
                html.AppendLine(string.Format("<div>{0} {1}</div>", Math.Round(tetel.NettoOsszesen), jel));
                html.AppendLine(string.Format("<div>{0} {1}</div>", Math.Round(tetel.AfaOsszesen), jel));
                html.AppendLine(string.Format("<div>{0} {1}</div>", Math.Round(tetel.BruttoErtek), jel));
                html.AppendLine("</div>");

                totalNettoOsszesen += tetel.NettoOsszesen;
                totalAfaOsszesen += tetel.AfaOsszesen;
                totalBruttoErtek += tetel.BruttoErtek;
            }

            html.AppendLine("<div style='display: flex; justify-content: space-between; border-top: 1px solid gray; padding: 5px 0;'>");
            html.AppendLine("<div><b>Összesen:</b></div>");
            html.AppendLine(string.Format("<div><b>{0} {1}</b></div>", Math.Round(totalNettoOsszesen), jel));
            html.AppendLine(string.Format("<div><b>{0} {1}</b></div>", Math.Round(totalAfaOsszesen), jel));
            html.AppendLine(string.Format("<div><b>{0} {1}</b></div>", Math.Round(totalBruttoErtek), jel));
            html.AppendLine("</div>");
            html.AppendLine("</div>");

            return html.ToString();
        }

        internal string CserelPlaceholder(string html, object obj)
        {
            // Group 1 is a dotted property path of word characters, and group 2 an optional format
            // after a colon that cannot contain a closing brace. For {NettoAr:N2} the path is
            // NettoAr and the format N2.
            return Regex.Replace(html, @"\{([\w\.]+)(?::([^}]+))?\}", match =>
            {
                string path = match.Groups[1].Value;
                string format = match.Groups[2].Success ? match.Groups[2].Value : null;
                return GetPropertyValue(obj, path, format);
            });
        }

        /// <summary>
        /// Walks the path one property at a time, so {Tetel.Cikkszam} reads obj.Tetel and then its
        /// Cikkszam. A null step or a missing public property returns an HTML comment naming the
        /// path, so a bad placeholder is hidden on the page instead of throwing.
        /// </summary>
        private string GetPropertyValue(object obj, string path, string format)
        {
            object value = obj;
            foreach (var propertyName in path.Split('.'))
            {
                if (value == null)
                    return $"<!--{{NULL:{path}}}-->";

                var propertyInfo = value.GetType().GetProperty(propertyName);
                if (propertyInfo == null)
                    return $"<!--{{NULL:{path}}}-->";

                value = propertyInfo.GetValue(value, null);
            }

            if (value == null)
                return $"<!--{{NULL:{path}}}-->";

            // A format applies only to DateTime or IFormattable values and uses the current
            // culture; other values, such as strings, ignore it and use ToString. Every result is
            // HTML-encoded.
            if (value is DateTime dt && format != null)
            {
                return WebUtility.HtmlEncode(dt.ToString(format));
            }
            else if (value is IFormattable formattable && format != null)
            {
                return WebUtility.HtmlEncode(formattable.ToString(format, null));
            }

            return WebUtility.HtmlEncode(value.ToString());
        }

        /// <summary>
        /// Writes the header once, then each item's template filled against that item, so paths in
        /// the row template are relative to SzamlaTetel.
        /// </summary>
        private string tetelekFeldolgozasa(List<SzamlaTetel> tetelek, string tetelFejlec, string tetelSablon)
        {
            StringBuilder htmlBuilder = new StringBuilder();

            htmlBuilder.Append(tetelFejlec);

            foreach (SzamlaTetel tetel in tetelek)
            {
                htmlBuilder.Append(CserelPlaceholder(tetelSablon, tetel));
            }

            return htmlBuilder.ToString();
        }
    }
}
