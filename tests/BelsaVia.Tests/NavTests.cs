/*
 * Tests of the tax authority features, run against a local Python server that NavSzerver starts
 * and reaches by redirecting the process-wide default web proxy and the certificate validation
 * callback, both restored when it is disposed. Each test opens, in this order, a NavSzerver, an
 * Uzenetek that collects the program's messages, and a main window from Foablak; disposal runs in
 * reverse, so the server's Dispose re-reads the shop data last. The helpers save invoices,
 * optionally under a wrong signing key so the report made at saving fails, select grid rows by
 * full serial, and poll until an answer arrives. The tests click the windows' buttons, then check
 * the grid rows' statuses, the collected messages, and the XML files written to the path set on
 * Uzenetek.Fajlnev.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Alaposztalyok;
using BelsaVia.Alaposztalyok.NAV;
using BelsaVia.Szamlak;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// The online-invoice service stand-in (stubs/nav_server) on a free port of 127.0.0.1. The client
    /// names the service's host outright, so the process's web proxy setting points at the stand-in,
    /// and its self-signed certificate is the one trusted for the tunnel.
    /// </summary>
    internal sealed class NavSzerver : IDisposable
    {
        /// <summary>
        /// The server process, killed and waited for in Dispose.
        /// </summary>
        private readonly Process _folyamat;
        /// <summary>
        /// Both process-wide settings are kept before they are replaced, so Dispose can put them
        /// back and later tests do not route their requests through a port that is no longer
        /// served.
        /// </summary>
        private readonly IWebProxy _regiProxy;
        private readonly System.Net.Security.RemoteCertificateValidationCallback _regiEllenorzes;

        public NavSzerver()
        {
            // Walks up one folder at a time from the test binary's folder until a folder holding
            // stubs/nav_server is found; TrimEnd drops a trailing separator so GetDirectoryName
            // yields the parent rather than the same folder.
            string mappa = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(mappa, "stubs", "nav_server")))
                mappa = Path.GetDirectoryName(mappa.TrimEnd(Path.DirectorySeparatorChar));
            // Standard output is redirected so that the script's first line can be read below; the
            // script gets "0" as its only argument.
            _folyamat = Process.Start(new ProcessStartInfo("python3",
                "\"" + Path.Combine(mappa, "stubs", "nav_server", "nav_server.py") + "\" 0")
            { UseShellExecute = false, RedirectStandardOutput = true });
            string[] sor = _folyamat.StandardOutput.ReadLine().Split(' ');
            // Only the certificate's hash string is kept, for comparison with the certificate
            // presented on each connection.
            string tanusitvany = new X509Certificate2(sor[1]).GetCertHashString();

            _regiProxy = WebRequest.DefaultWebProxy;
            _regiEllenorzes = ServicePointManager.ServerCertificateValidationCallback;
            // Every request that uses the default proxy now goes through the local server,
            // including those to the service's own host name.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + sor[0]);
            // A certificate is accepted when it has no policy errors or when its hash equals the
            // server's; any other invalid certificate is still refused.
            ServicePointManager.ServerCertificateValidationCallback = (s, cert, lanc, hiba) =>
                hiba == System.Net.Security.SslPolicyErrors.None || cert.GetCertHashString() == tanusitvany;
        }

        /// <summary>
        /// The shops are read anew, so the tax number and the service's user set by a test go (an
        /// invoice saved later reaches no service).
        /// </summary>
        public void Dispose()
        {
            // Re-reading the shops comes before restoring the network settings and killing the
            // process.
            Adatbazis.GyorsitotarLicencMogott();
            WebRequest.DefaultWebProxy = _regiProxy;
            ServicePointManager.ServerCertificateValidationCallback = _regiEllenorzes;
            // Kill is followed by WaitForExit, so the process has ended before its handle is
            // disposed.
            _folyamat.Kill();
            _folyamat.WaitForExit();
            _folyamat.Dispose();
        }
    }

    /// <summary>
    /// The tax authority's jobs: the online-invoice window sends saved invoices and asks their status,
    /// the partner form looks a taxpayer up, the tax-audit (AEA) XML export writes its file, the
    /// strict-receipt report takes its period.
    /// </summary>
    [Collection("adatbazis")]
    public class NavTests
    {
        /// <summary>
        /// The shop as the settings leave it: its tax number and name (behind the licence check) and
        /// the technical user of the online-invoice service (one of the stand-in's adatok.json).
        /// </summary>
        private static MainWindow Foablak()
        {
            // The shops are read anew before every shop is overwritten, so each test starts from
            // the stored values plus these settings.
            Adatbazis.GyorsitotarLicencMogott();
            foreach (UzletAdatok u in Adattar.UzletekAdatai.Values)
            {
                u.CegAdoszam = Adatbazis.Adoszam;
                u.CegNev = "Minta Kft.";
                u.NAVOSZLogin = "tesztfelhasznalo1";
                u.NAVOSZPassword = "Teszt-Jelszo-1";
                // NemJelentettSzamla replaces only this signing key to make the report at saving
                // fail.
                u.NAVOSZXMLSignkey = "a1-b2c3-d4e5f6a7b8c9d0e1f2a3b4c5d6e7";
                u.NAVOSZXMLExchangekey = "1234ABCD5678EFGH";
            }
            // The main window is opened for the user with id 1 and the first warehouse.
            return new MainWindow(Adattar.getFelhasznaloByAzon(1), Adattar.GetRaktarak(false).First());
        }

        /// <summary>
        /// A saved cash invoice of one product line (as SzamlaTests makes it).
        /// </summary>
        private static AbsztraktSzamla MentettSzamla(string nev, double ar, double mennyiseg)
        {
            // Closes the invoice built by SzamlaTests.UjSzamla as a plain invoice with A4
            // printing; the tests show that closing is also when the invoice is reported, since a
            // row reads ELKULDVE before any button is clicked.
            return UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(SzamlaTests.UjSzamla(nev, ar, mennyiseg), null, 0, null, null, null, false,
                Adattar.LezarTipusok.szamla, NyomtatasTipus.A4es, false, null, false);
        }

        /// <summary>
        /// A saved invoice that saving could not report: the signing key was mistyped meanwhile.
        /// </summary>
        private static AbsztraktSzamla NemJelentettSzamla(string nev, double ar, double mennyiseg)
        {
            // The first shop's key is kept and later written back to every shop, which holds
            // because Foablak gives all shops the same key.
            string kulcs = Adattar.UzletekAdatai.Values.First().NAVOSZXMLSignkey;
            foreach (UzletAdatok uzlet in Adattar.UzletekAdatai.Values)
                uzlet.NAVOSZXMLSignkey = "rossz-kulcs";
            AbsztraktSzamla kesz = MentettSzamla(nev, ar, mennyiseg);
            foreach (UzletAdatok uzlet in Adattar.UzletekAdatai.Values)
                uzlet.NAVOSZXMLSignkey = kulcs;
            return kesz;
        }

        private static OnlineSzamlaDgvRow Kijelol(DataGridView dgv, string sorszam)
        {
            // Clearing first leaves just this row selected; the batch test then adds a second row
            // by hand.
            dgv.ClearSelection();
            // Single throws when the serial is missing from the grid or appears twice.
            DataGridViewRow sor = dgv.Rows.Cast<DataGridViewRow>().Single(r => ((OnlineSzamlaDgvRow)r.DataBoundItem).Sorszam == sorszam);
            sor.Selected = true;
            // The bound item is read at the time of the call; the resend test relies on a later
            // call returning a different object than an earlier one, whose transaction id stays
            // unchanged.
            return (OnlineSzamlaDgvRow)sor.DataBoundItem;
        }

        private static void Var(Func<bool> feltetel)
        {
            // Polls for up to 30 seconds; on timeout it returns without an error, and the
            // assertion that follows reports the failure.
            DateTime hatarido = DateTime.Now.AddSeconds(30);
            while (!feltetel() && DateTime.Now < hatarido)
            {
                // DoEvents lets the window's queued work and UI updates run between checks; the 20
                // ms sleep limits the wait to about 1500 checks.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        private static BelsaVia.Ablakok.EgyebMuveletek.NAV.OnlineSzamla OnlineSzamlaAblak()
        {
            var ablak = new BelsaVia.Ablakok.EgyebMuveletek.NAV.OnlineSzamla();
            // The window is shown before "lekerdez" is clicked, which fills the grid the tests
            // select rows from.
            ablak.Show();
            Ablak.Mezo<Button>(ablak, "lekerdez").PerformClick();
            return ablak;
        }

        [Fact]
        public void AzOnlineSzamlaAblakBekuldiAMentettSzamlatEsLekerdeziAzAllapotat()
        {
            using (NavSzerver nav = new NavSzerver())
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                // saved while the signing key was mistyped: the report at saving is refused
                AbsztraktSzamla kesz = NemJelentettSzamla("nav", 1000, 3);
                // The refused report's message confirms that the invoice was saved without being
                // reported.
                Assert.Contains(u.Szovegek, s => s.Contains("Helytelen kérés aláírás"));

                var ablak = OnlineSzamlaAblak();
                DataGridView dgv = Ablak.Mezo<DataGridView>(ablak, "dgv");
                // An empty NAVStatus marks an invoice that was never sent.
                Assert.Equal("", Kijelol(dgv, kesz.SorszamTeljes).NAVStatus);
                Ablak.Mezo<Button>(ablak, "sendToNAV").PerformClick();
                OnlineSzamlaDgvRow sor = Kijelol(dgv, kesz.SorszamTeljes);
                // On failure, the collected messages are printed as the assertion's text.
                Assert.True(sor.NAVStatus == "ELKULDVE", string.Join("\n", u.Szovegek));
                // The message shown after sending ends with the same transaction id that the row
                // now holds.
                Assert.Contains(u.Szovegek, s => s.EndsWith("Tranzakciós azonosító: " + sor.NAVTransactionID));

                // The status answer arrives later; Var waits for a message starting with "NAV
                // válasz" before the row is read again.
                Ablak.Mezo<Button>(ablak, "_btnEllenorzes").PerformClick();
                Var(() => u.Szovegek.Any(s => s.StartsWith("NAV válasz")));
                sor = Kijelol(dgv, kesz.SorszamTeljes);
                Assert.True(sor.NAVResponse == "DONE", string.Join("\n", u.Szovegek));
                ablak.Close();
            }
        }

        [Fact]
        public void AzOnlineSzamlaAblakAKijeloltSzamlaNavXmljetAValasztottMappabaIrja()
        {
            using (NavSzerver nav = new NavSzerver())
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                // to a buyer with a foreign tax number, its VAT type left unknown
                Szamla minta = SzamlaTests.UjSzamla("navxml", 1270, 2);
                // A foreign tax number, for which the XML's customerVatStatus is expected to be
                // OTHER.
                minta.Vevo.Adoszam = "ATU12345678";
                AbsztraktSzamla kesz = UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(minta, null, 0, null, null, null, false,
                    Adattar.LezarTipusok.szamla, NyomtatasTipus.A4es, false, null, false);
                var ablak = OnlineSzamlaAblak();
                Kijelol(Ablak.Mezo<DataGridView>(ablak, "dgv"), kesz.SorszamTeljes);
                // The folder for the XML is taken from u.Fajlnev, and the file inside it is named
                // after the invoice's full serial plus ".xml".
                u.Fajlnev = Path.Combine(Path.GetTempPath(), "navxml_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(u.Fajlnev);
                Ablak.Mezo<Button>(ablak, "getXML").PerformClick();

                string fajl = Path.Combine(u.Fajlnev, kesz.SorszamTeljes + ".xml");
                Assert.True(File.Exists(fajl), string.Join("\n", u.Szovegek));
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                xml.Load(fajl);
                System.Xml.XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("d", "http://schemas.nav.gov.hu/OSA/3.0/data");
                ns.AddNamespace("b", "http://schemas.nav.gov.hu/OSA/3.0/base");
                Assert.Equal(kesz.SorszamTeljes, xml.SelectSingleNode("/d:InvoiceData/d:invoiceNumber", ns).InnerText);
                System.Xml.XmlNode szamla = xml.SelectSingleNode("/d:InvoiceData/d:invoiceMain/d:invoice", ns);
                Assert.Equal("12345678", szamla.SelectSingleNode("d:invoiceHead/d:supplierInfo/d:supplierTaxNumber/b:taxpayerId", ns).InnerText);
                Assert.Equal("CASH", szamla.SelectSingleNode("d:invoiceHead/d:invoiceDetail/d:paymentMethod", ns).InnerText);
                Assert.Equal("OTHER", szamla.SelectSingleNode("d:invoiceHead/d:customerInfo/d:customerVatStatus", ns).InnerText);
                // Gross amount of the line: 1270 × 2 = 2540.
                Assert.Equal("2540", szamla.SelectSingleNode("d:invoiceSummary/d:summaryGrossData/d:invoiceGrossAmount", ns).InnerText);
                Directory.Delete(u.Fajlnev, true);
                ablak.Close();
            }
        }

        [Fact]
        public void AMenteskorBekuldottSzamlaUjraKuldesetANavElutasitja()
        {
            using (NavSzerver nav = new NavSzerver())
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                // saving reports the invoice at once
                AbsztraktSzamla kesz = MentettSzamla("navketszer", 500, 1);
                // MentettSzamla saves and reports at once, so the row already reads ELKULDVE
                // before any button is clicked.
                var ablak = OnlineSzamlaAblak();
                DataGridView dgv = Ablak.Mezo<DataGridView>(ablak, "dgv");
                OnlineSzamlaDgvRow elso = Kijelol(dgv, kesz.SorszamTeljes);
                Assert.True(elso.NAVStatus == "ELKULDVE", string.Join("\n", u.Szovegek));

                // Sending again yields a new transaction id; the status check then finds the
                // repeat aborted, with a response that starts with "ABORTED " and ends with the
                // invoice's serial.
                Ablak.Mezo<Button>(ablak, "sendToNAV").PerformClick();
                OnlineSzamlaDgvRow sor = Kijelol(dgv, kesz.SorszamTeljes);
                Assert.NotEqual(elso.NAVTransactionID, sor.NAVTransactionID);
                Ablak.Mezo<Button>(ablak, "_btnEllenorzes").PerformClick();
                Var(() => u.Szovegek.Any(s => s.StartsWith("NAV válasz")));
                sor = Kijelol(dgv, kesz.SorszamTeljes);
                Assert.True(sor.NAVResponse.StartsWith("ABORTED ", StringComparison.Ordinal) && sor.NAVResponse.EndsWith(" " + kesz.SorszamTeljes, StringComparison.Ordinal), sor.NAVResponse);
                ablak.Close();
            }
        }

        /// <summary>
        /// Two invoices sent in one batch (one-by-one sending unticked), the first already reported
        /// at saving, so the service refuses it as a repeat: the status check gives each invoice its
        /// own processing result.
        /// </summary>
        [Fact]
        public void AKotegbenBekuldottSzamlakMindegyikeASajatFeldolgozasiEredmenyetKapja()
        {
            using (NavSzerver nav = new NavSzerver())
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                // The first invoice is reported at saving, the second is not, so only the second
                // is new to the service.
                AbsztraktSzamla elso = MentettSzamla("navkoteg1", 600, 1);
                AbsztraktSzamla masodik = NemJelentettSzamla("navkoteg2", 700, 1);

                var ablak = OnlineSzamlaAblak();
                DataGridView dgv = Ablak.Mezo<DataGridView>(ablak, "dgv");
                // These look up the row and its bound item anew on each call, so a value read
                // after a click is current.
                Func<string, DataGridViewRow> sor = sorszam => dgv.Rows.Cast<DataGridViewRow>().Single(r => ((OnlineSzamlaDgvRow)r.DataBoundItem).Sorszam == sorszam);
                Func<string, OnlineSzamlaDgvRow> adat = sorszam => (OnlineSzamlaDgvRow)sor(sorszam).DataBoundItem;
                // With one-by-one sending unticked, the selected invoices go in one request, so
                // both rows must share a transaction id.
                Ablak.Mezo<CheckBox>(ablak, "_cbxEgyenkent").Checked = false;
                Kijelol(dgv, elso.SorszamTeljes);
                sor(masodik.SorszamTeljes).Selected = true;
                Ablak.Mezo<Button>(ablak, "sendToNAV").PerformClick();
                Assert.True(adat(elso.SorszamTeljes).NAVTransactionID == adat(masodik.SorszamTeljes).NAVTransactionID, string.Join("\n", u.Szovegek));

                // Both rows are selected again before the status check, which asks about the
                // selected invoices.
                Kijelol(dgv, elso.SorszamTeljes);
                sor(masodik.SorszamTeljes).Selected = true;
                Ablak.Mezo<Button>(ablak, "_btnEllenorzes").PerformClick();
                // Waits until both rows hold a non-empty response.
                Var(() => adat(elso.SorszamTeljes).NAVResponse != "" && adat(masodik.SorszamTeljes).NAVResponse != "");
                // The repeat is aborted while the new invoice is processed: each row gets its own
                // result from the same batch.
                Assert.StartsWith("ABORTED ", adat(elso.SorszamTeljes).NAVResponse);
                Assert.Equal("DONE", adat(masodik.SorszamTeljes).NAVResponse);
                ablak.Close();
            }
        }

        [Fact]
        public void APartnerAblakAzAdoszamotANavnalKeresiMegEsKitoltiACimet()
        {
            using (NavSzerver nav = new NavSzerver())
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                // the cash discounts the discounts window keeps (the form offers the first)
                if (Adattar.getKeszpenzesKedvezmenyek().Count == 0)
                    Adattar.addKeszpenzesKedvezmeny(0);
                // A zero cash discount is added just before this when none exists, since the form
                // offers the first one.
                var ablak = new BelsaVia.Ablakok.Partnerek.partnerFelvetele();
                ablak.Show();
                // a number the service holds no taxpayer for: the form says so and stays empty
                Ablak.Mezo<TextBox>(ablak, "txbAdoszam").Text = "11111111-1-11";
                Ablak.Mezo<Button>(ablak, "btnAdoszamLekeres").PerformClick();
                Assert.Contains(u.Szovegek, s => s.Contains("nem sikerül beazonosítani"));
                Assert.Equal("", ablak.txbPartnerNeve.Text);

                // A known number fills the name, the postal code, the city and the street line.
                Ablak.Mezo<TextBox>(ablak, "txbAdoszam").Text = "87654321-2-41";
                Ablak.Mezo<Button>(ablak, "btnAdoszamLekeres").PerformClick();

                Assert.True(ablak.txbPartnerNeve.Text == "Példa Bt.", string.Join("\n", u.Szovegek));
                Assert.Equal("4025", Ablak.Mezo<TextBox>(ablak, "txbIrszam").Text);
                Assert.Equal("Debrecen", Ablak.Mezo<TextBox>(ablak, "txbVaros").Text);
                Assert.Equal("Piac utca 20 B 2 3", Ablak.Mezo<TextBox>(ablak, "txbUtcaHazszam").Text);
                ablak.Close();
            }
        }

        [Fact]
        public void AzAdohatosagiEllenorzesiExportAzUzletSzamlaitXmlFajlbaIrja()
        {
            using (NavSzerver nav = new NavSzerver())
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                // The one invoice the export should contain: 2000 × 2.
                AbsztraktSzamla kesz = MentettSzamla("aea", 2000, 2);
                var ablak = new BelsaVia.Ablakok.EgyebMuveletek.adohatosagiEllenorzesiAdatszolgaltatas();
                ablak.Show();
                // A range from yesterday to tomorrow and a serial range from this invoice's serial
                // to the same serial, so the export is expected to hold this invoice alone.
                Ablak.Mezo<DateTimePicker>(ablak, "kezdodatum").Value = DateTime.Today.AddDays(-1);
                Ablak.Mezo<DateTimePicker>(ablak, "zarodatum").Value = DateTime.Today.AddDays(1);
                Ablak.Mezo<NumericUpDown>(ablak, "kezdosorszam").Value = kesz.Sorszam;
                Ablak.Mezo<NumericUpDown>(ablak, "zarosorszam").Value = kesz.Sorszam;
                string fajl = Path.Combine(Path.GetTempPath(), "aea_" + Guid.NewGuid().ToString("N") + ".xml");
                // The export is written to the path set on u.Fajlnev.
                u.Fajlnev = fajl;
                Ablak.Mezo<Button>(ablak, "_btnExport").PerformClick();

                Assert.True(File.Exists(fajl), string.Join("\n", u.Szovegek));
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                xml.Load(fajl);
                System.Xml.XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("a", "http://schemas.nav.gov.hu/2013/szamla");
                // export_szla_db carries the exported invoice count, 1 here.
                Assert.Equal("1", xml.SelectSingleNode("/a:szamlak/a:export_szla_db", ns).InnerText);
                System.Xml.XmlNode szamla = xml.SelectSingleNode("/a:szamlak/a:szamla", ns);
                Assert.True(szamla != null, string.Join("\n", u.Szovegek));
                Assert.Equal(kesz.SorszamTeljes, szamla.SelectSingleNode("a:fejlec/a:szlasorszam", ns).InnerText);
                Assert.Equal("szamla", szamla.SelectSingleNode("a:fejlec/a:szlatipus", ns).InnerText);
                Assert.Equal(Adatbazis.Adoszam, szamla.SelectSingleNode("a:szamlakibocsato/a:adoszam", ns).InnerText);
                // The buyer's name comes from the name passed to MentettSzamla.
                Assert.Equal("Vevő aea", szamla.SelectSingleNode("a:vevo/a:nev", ns).InnerText);
                File.Delete(fajl);
                ablak.Close();
            }
        }

        /// <summary>
        /// The strict-receipt report's period: a field not typed to its full width (serial 5 for 05)
        /// is refused; the accepted period goes into the report's header fields.
        /// </summary>
        [Fact]
        public void ASzigoruSzamadasuAdatszolgaltatasIdoszakaTeljesSzelessegbenKerulAJelentesbe()
        {
            using (NavSzerver nav = new NavSzerver())
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                AbsztraktSzamla kesz = MentettSzamla("eszig", 800, 1);
                var idoszak = new BelsaVia.Ablakok.EgyebMuveletek.NAVAdatszolgaltatasIdoszaka();
                idoszak.Show();
                // The serial "5" is narrower than its field, so it is refused: DialogResult stays
                // None and a message mentioning "sorszámot" is shown.
                idoszak._txbEv.Text = "2026";
                idoszak._txbNegyedev.Text = "4";
                idoszak._txbSorszam.Text = "5";
                Ablak.Mezo<Button>(idoszak, "_btnExport").PerformClick();
                Assert.Equal(DialogResult.None, idoszak.DialogResult);
                Assert.Contains(u.Szovegek, s => s.Contains("sorszámot"));
                // "05" fills the field and is accepted, which sets DialogResult to OK.
                idoszak._txbSorszam.Text = "05";
                Ablak.Mezo<Button>(idoszak, "_btnExport").PerformClick();
                Assert.Equal(DialogResult.OK, idoszak.DialogResult);

                u.Fajlnev = Path.Combine(Path.GetTempPath(), "eszig_" + Guid.NewGuid().ToString("N") + ".xml");
                // The report is written with the accepted texts passed straight through, into the
                // file named by u.Fajlnev.
                ImportExport.NAVImpExport(new List<AbsztraktSzamla> { kesz }, idoszak._txbEv.Text, idoszak._txbNegyedev.Text, idoszak._txbSorszam.Text);
                string xml = File.ReadAllText(u.Fajlnev);
                // Each value is the text of the element with that eazon; the serial stays "05" as
                // typed, not 5.
                Assert.Contains("eazon=\"0A0001E010A\">2026<", xml);
                Assert.Contains("eazon=\"0A0001E011A\">4<", xml);
                Assert.Contains("eazon=\"0A0001E012A\">05<", xml);
                File.Delete(u.Fajlnev);
            }
        }
    }
}
