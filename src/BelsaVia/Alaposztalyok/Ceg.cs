/*
 * Looks up a company by name on a company-registry website and fills a Ceg from the result page.
 * GetCegContent calls GetContentURL, which posts the name to the search list and takes the first
 * data-page path that a regex finds. GetContent performs every HTTP request as a form POST and
 * decodes the reply as UTF-8. The data page is parsed with HtmlAgilityPack: labelled dt/dd pairs
 * fill the basic fields, and fixed XPath queries supply the positive and negative lists, the
 * signatories block and the recommendation text. When the search finds nothing, the returned Ceg
 * keeps ismeretlen true and its placeholder short name.
 */
using BelsaVia.Szamlak;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;

namespace BelsaVia.Alaposztalyok
{

    public class Ceg
    {
        public string teljes_nev;
        public string szekhely;
        public int telephelyek;
        public int alapitas_eve;
        public string adoszam;
        public string fotevekenyseg;
        public string pozitiv_informaciok;
        public string negativ_informaciok;
        public string cegjegyzesre_jogosultak;
        public string uzletkotesi_javaslat;
        /// <summary>
        /// Stays true unless GetCegContent gets through all of its parsing, so callers can tell a
        /// found company from the default object.
        /// </summary>
        public bool ismeretlen = true;
        public string roviditett_nev = "Ismeretlen cég";

        /// <summary>
        /// The address properties assume szekhely has the form "zip city, street number" with a
        /// four-character zip code in front.
        /// </summary>
        public string szekhely_irsz { get { return szekhely.Substring(0, 4).Trim(); } }
        /// <summary>
        /// Example: for "1234 Abc, Def 5" the comma is at index 8, so the city is Substring(5, 3) =
        /// "Abc", and the street part starts at index 10, giving "Def 5".
        /// </summary>
        public string szekhely_varos { get { return szekhely.Substring(5, szekhely.IndexOf(',') - 5).Trim(); } }
        public string szekhely_utcahazszam { get { return szekhely.Substring(szekhely.IndexOf(',') + 2).Trim(); } }
        /// <summary>
        /// Builds a multi-line summary for display; teljes_nev and the positive and negative lists
        /// are not included.
        /// </summary>
        public override string ToString()
        {
            return "Rövidített név: " + roviditett_nev + "\nSzékhely: " + szekhely + "\nTelephelyek száma: " + telephelyek.ToString() + "\nAlapítás éve: " + alapitas_eve.ToString() + "\nAdószám: " + adoszam + "\nFőtevékenység: " + fotevekenyseg + "\nCégjegyzésre jogosultak: " + cegjegyzesre_jogosultak + "\n\nÜzletkötési javaslat: " + uzletkotesi_javaslat;
        }

        /// <summary>
        /// Returns a default Ceg when the search has no hit; otherwise it fetches and parses the
        /// data page and marks the result as known.
        /// </summary>
        public static Ceg GetCegContent(string cegnev)
        {
            Ceg ceg = new Ceg();

            string cegUrl = GetContentURL(cegnev);
            // The marker string returned by GetContentURL stands for "no match", so no second
            // request is made.
            if (cegUrl == "Nincs találat!") return ceg;
            HtmlDocument cegContent = new HtmlDocument();
            cegContent.LoadHtml(GetContent(cegUrl));

            // Labels and values are paired by position in document order, so the i-th dt names the
            // i-th dd.
            HtmlNodeCollection mezoNevek = cegContent.DocumentNode.SelectNodes("//dt[@*]");
            HtmlNodeCollection mezoErtekek = cegContent.DocumentNode.SelectNodes("//dd[@*]");
            HtmlNodeCollection jogosultak = cegContent.DocumentNode.SelectNodes("//div[@id='pluscont']");
            // Takes the divs that carry no attributes; only the first one's text is used, as the
            // recommendation.
            List<HtmlNode> ujsor = cegContent.DocumentNode.SelectNodes("//div").Where(node => !node.HasAttributes).ToList();


            int i = 0;
            // i advances for every label, including the ones the switch ignores, so label and
            // value stay aligned.
            foreach (HtmlNode item in mezoNevek)
            {
                switch (item.InnerText)
                {
                    case "Rövidített név":
                        ceg.roviditett_nev = mezoErtekek[i].InnerText;
                        break;
                    case "Teljes név":
                        ceg.teljes_nev = mezoErtekek[i].InnerText;
                        break;
                    case "Székhely":
                        ceg.szekhely = mezoErtekek[i].InnerText;
                        break;
                    case "Telephelyek száma":
                        // Convert.ToInt32 throws a FormatException when the page text is not a
                        // plain integer.
                        ceg.telephelyek = Convert.ToInt32(mezoErtekek[i].InnerText);
                        break;
                    case "Alapítás éve":
                        ceg.alapitas_eve = Convert.ToInt32(mezoErtekek[i].InnerText);
                        break;
                    case "Adószám":
                        ceg.adoszam = mezoErtekek[i].InnerText;
                        break;
                    case "Főtevékenység":
                        ceg.fotevekenyseg = mezoErtekek[i].InnerText;
                        break;
                }
                i++;
            }

            ceg.pozitiv_informaciok = cegContent.DocumentNode.SelectSingleNode("//ul[@class='poz']").InnerText;
            ceg.negativ_informaciok = cegContent.DocumentNode.SelectSingleNode("//ul[@class='neg']").InnerText;
            // Drops the first 33 characters of the signatories block text and keeps the rest.
            ceg.cegjegyzesre_jogosultak = jogosultak[0].InnerText.Substring(33, jogosultak[0].InnerText.Length - 33);
            ceg.uzletkotesi_javaslat = ujsor[0].InnerText;
            // Set last, so the flag turns false only after every field above was read.
            ceg.ismeretlen = false;


            return ceg;
        }
        private static string GetContentURL(string cegnev = "")
        {
            // The company name is sent both as the search query and as the posted form field.
            string html = GetContent("http://nemzeticegtar.hu/nemzeticegtar/lista", cegnev);
            string cegUrl = "";
            // Matches a cegadat path that ends in a number, such as 12345 or 12.345, where only
            // one dotted prefix is allowed.
            System.Text.RegularExpressions.
            Regex reg = new System.Text.RegularExpressions.
            Regex("/nemzeticegtar/cegadat/(?:\\d*\\.)?\\d+",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase
            | System.Text.RegularExpressions.RegexOptions.Multiline);

            // Only the first match is used, and it is appended to the site root to form an
            // absolute URL.
            var urls = reg.Matches(html);
            // With no match the URL becomes a message text, which the caller treats as an unknown company.
            if (urls.Count == 0) cegUrl = "Nincs találat!";
            else cegUrl = "http://nemzeticegtar.hu" + urls[0].ToString();
            return cegUrl;
        }
        /// <summary>
        /// Sends a POST with cname in both the query string and the form body, even for the data
        /// page where cegnev is empty.
        /// </summary>
        private static string GetContent(string url, string cegnev = "")
        {

            var contents = "";

            using (var w = new WebClient())
            {
                var values = new NameValueCollection { { "cname", cegnev } };

                // UploadValues sends the form as a POST; a failed request throws a WebException,
                // which this method does not catch.
                var response = w.UploadValues(url + "?cname=" + cegnev, values);

                contents = Encoding.UTF8.GetString(response);
            }

            return contents;
        }
    }




}
