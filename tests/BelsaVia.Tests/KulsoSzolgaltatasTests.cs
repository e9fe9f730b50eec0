using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Outside services other than the couriers: the company registry, e-mail over SMTP and the
    /// update check, through the program's own classes; the stand-in (FutarSzerver) plays the servers.
    /// </summary>
    [Collection("adatbazis")]
    public class KulsoSzolgaltatasTests : IClassFixture<FutarSzerver>
    {
        private readonly FutarSzerver _szerver;

        public KulsoSzolgaltatasTests(FutarSzerver szerver)
        {
            _szerver = szerver;
        }

        private static void Katt(object ablak, string metodus)
        {
            ablak.GetType().GetMethod(metodus, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ablak, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void ACegtarbolAzAdoszamAlapjanKitoltodnekAPartnerAdatai()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = FutarTests.Foablak())
            using (partnerFelvetele ablak = new partnerFelvetele())
            {
                ablak.txbPartnerNeve.Text = "87654323";
                Katt(ablak, "getCegInfo_Click");

                Assert.StartsWith("Megerősítés: Kitölti a mezőket az alábbi cégadatokkal?", Assert.Single(u.Szovegek));
                Assert.Equal("Alföldi Szerviz Bt.", ablak.txbPartnerNeve.Text);
                Assert.Equal("4025", InditasTests.Mezo<TextBox>(ablak, "txbIrszam").Text);
                Assert.Equal("Debrecen", InditasTests.Mezo<TextBox>(ablak, "txbVaros").Text);
                Assert.Equal("Piac utca 20.", InditasTests.Mezo<TextBox>(ablak, "txbUtcaHazszam").Text);
                Assert.Equal("87654323-1-09", InditasTests.Mezo<TextBox>(ablak, "txbAdoszam").Text);
            }
        }

        [Fact]
        public void ASzamlaPDFjeEmailbenMegyAVevonekCsatolmannyal()
        {
            Ertekek smtp = new Ertekek();
            smtp.Add("smtpszerver", _szerver.SmtpCim.Split(':')[0]);
            smtp.Add("smtpport", int.Parse(_szerver.SmtpCim.Split(':')[1]));
            smtp.Add("smtpkuldo", "bolt@bolt.example");
            smtp.Add("smtphitelesites", true);
            smtp.Add("smtpfelhasznaloinev", "bolt");
            smtp.Add("smtpjelszo", "smtpjelszo");
            foreach (UzletAdatok uzlet in Adattar.GetUzletadatokTitkositatlan().Values)
                DBCore.ExecuteUpdate("cegadatok", smtp, uzlet.azon);
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = FutarTests.Foablak())
            {
                // the encrypted company name and tax number, as the licence check's read decrypts them
                Adattar.UzletekAdatai.Values.First().CegNev = "Levelező Teszt Kft.";
                Adattar.UzletekAdatai.Values.First().CegAdoszam = Adatbazis.Adoszam;
                AbsztraktSzamla szamla = FutarTests.Szamla("email");
                // The PDF is Windows' "Microsoft Print to PDF" printer's file (a name CUPS cannot
                // give a printer): it is put where that printer writes it.
                string pdf = Path.Combine(Application.StartupPath, "PDF", szamla.SorszamTeljes + ".pdf");
                Directory.CreateDirectory(Path.GetDirectoryName(pdf));
                File.WriteAllText(pdf, "%PDF-1.4 szamla");

                PDFnyomtatas.PDFkuldeseugyfelnekAzonnal(szamla);

                Assert.DoesNotContain(u.Szovegek, sz => sz.Contains("küldése nem sikerült"));
                string level = Directory.GetFiles(_szerver.Levelek, "*.eml").Select(File.ReadAllText)
                    .Single(l => l.Contains("X-Envelope-To: <" + szamla.Vevo.Email + ">"));
                Assert.Contains("Content-Disposition: attachment; filename=\"" + szamla.SorszamTeljes + ".pdf\"", level, StringComparison.OrdinalIgnoreCase);
                Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(pdf)), level);
                File.Delete(pdf);
            }
        }

        [Fact]
        public void AFrissitesKeresesElerhetetlenSzerverrelNemAllitjaMegAProgramot()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = FutarTests.Foablak())
            {
                // the splash's check with the program's web site, which can't be reached here
                Assert.False(WebSite.RefreshBelsaViaUpdate(""));
                // the settings window's "Frissítés keresése" (btnFrissites_Click)
                Assert.False(UpdateBelsaVia.UpdateBelsaViaProgram(true));
                Assert.Equal(": Ez a legfrissebb verzió!", Assert.Single(u.Szovegek));
            }
        }
    }
}
