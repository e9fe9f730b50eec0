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
using static BelsaVia.Tests.Ablak;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Outside services other than the couriers (the company registry, e-mail over SMTP, the update
    /// check; the stand-in FutarSzerver plays the servers) and the incoming web-shop orders
    /// dashboard's actions, through the program's own classes.
    /// </summary>
    [Collection("adatbazis")]
    public class KulsoSzolgaltatasTests : IClassFixture<FutarSzerver>
    {
        private readonly FutarSzerver _szerver;

        public KulsoSzolgaltatasTests(FutarSzerver szerver)
        {
            _szerver = szerver;
        }

        /// <summary>
        /// A web-shop order of an existing partner (with an e-mail address) for one product, paid
        /// in cash, as the shop writes it into the shared schema.
        /// </summary>
        internal static int Rendeles(string nev, double mennyiseg = 1)
        {
            AbsztraktSzamla minta = FutarTests.Szamla(nev);
            int azon = DBCore.Scalar("SELECT nextval('webaruhaz.rendelesazon_seq')");
            Ertekek rendeles = new Ertekek();
            rendeles.Add("azon", azon);
            rendeles.Add("partnerazon", minta.Vevo.Azonosito);
            rendeles.Add("datum", DateTime.Now);
            rendeles.Add("raktarazon", Adattar.GetRaktarak(false).First().Azonosito);
            rendeles.Add("fizetesimodazon", (int)FizetesiMod.Keszpenz);
            rendeles.Add("info", "webes rendelés " + azon);
            DBCore.ExecuteInsert("webaruhaz.rendelesek", rendeles);
            Ertekek tetel = new Ertekek();
            tetel.Add("rendelesazon", azon);
            tetel.Add("termekazon", minta.Tetelek.First().Tetel.Azonosito);
            tetel.Add("mennyiseg", mennyiseg);
            tetel.Add("ar", 5000);
            DBCore.ExecuteInsert("webaruhaz.rendelestetelek", tetel);
            return azon;
        }

        /// <summary>The incoming orders dashboard with the order selected in its grid.</summary>
        private static BelsaVia.Ablakok.EgyebMuveletek.BeerkezoRendelesek Iranyitopult(MainWindow foablak, int azon)
        {
            var ablak = (BelsaVia.Ablakok.EgyebMuveletek.BeerkezoRendelesek)foablak.MDIShow(typeof(BelsaVia.Ablakok.EgyebMuveletek.BeerkezoRendelesek));
            DataGridView racs = Ablak.Mezo<DataGridView>(ablak, "_dgvRendelesek");
            racs.CurrentCell = racs.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["azonosito"].Value.ToString() == azon.ToString()).Cells["azonosito"];
            return ablak;
        }

        [Fact]
        public void ARendelesReszleteiMegjelennek()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                int azon = Rendeles("reszletek", 2);
                var ablak = Iranyitopult(foablak, azon);
                Katt(ablak, "BtnReszletekClick");
                Form reszletek = foablak.MdiChildren.OfType<BelsaVia.Ablakok.EgyebMuveletek.BeerkezoRendelesReszletek>().Single();
                Assert.Contains("Rendelés azonosító: " + azon, Ablak.Mezo<TextBox>(reszletek, "_txbAdatok").Text);
                Assert.Empty(u.Szovegek);
            }
        }

        [Fact]
        public void ARendelesbolSzallitolevelKeszul()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                int azon = Rendeles("szallitolevel", 2);
                var ablak = Iranyitopult(foablak, azon);
                Katt(ablak, "button2_Click", Ablak.Mezo<Button>(ablak, "_btnSzallitolevelKeszitese"));
                Form tetelek = foablak.MdiChildren.OfType<BelsaVia.Ablakok.ujSzamla.UjSzamlaWebaruhazRendelesbolSzallitolevelTermekek>().Single();
                Ablak.Mezo<NumericUpDown>(tetelek, "nudPeldanyszam").Value = 0;
                Katt(tetelek, "BtnLezarClick");
                Assert.True(Adattar.getRendelesMindennel(azon).Szamlaazon != 0, string.Join("\n", u.Szovegek));
                Assert.IsType<Szallitolevel>(Adattar.GetBizonylatByAzon(Adattar.getRendelesMindennel(azon).Szamlaazon));
            }
        }

        [Fact]
        public void ARendelesbolPenztargepesEladasKeszul()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                int azon = Rendeles("pgeladas", 2);
                var ablak = Iranyitopult(foablak, azon);
                Katt(ablak, "button2_Click", Ablak.Mezo<Button>(ablak, "_btnPenztargepesEladasKeszitese"));
                Form tetelek = foablak.MdiChildren.OfType<BelsaVia.Ablakok.ujSzamla.ujSzamlaWebaruhazRendelesbolPenztargepesEladas>().Single();
                Ablak.Mezo<NumericUpDown>(tetelek, "nudPeldanyszam").Value = 0;
                Katt(tetelek, "BtnLezarClick");
                Assert.True(Adattar.getRendelesMindennel(azon).Szamlaazon != 0, string.Join("\n", u.Szovegek));
                Assert.IsType<SzamlatombosEladas>(Adattar.GetBizonylatByAzon(Adattar.getRendelesMindennel(azon).Szamlaazon));
            }
        }

        [Fact]
        public void AzAutomatikusSzamlazasARendelesbolSzamlatKeszit()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                int azon = Rendeles("autoszamla", 3);
                var ablak = Iranyitopult(foablak, azon);
                // the order is marked "Számlázható" in the dashboard's status box
                Ablak.Mezo<ComboBox>(ablak, "cbxStatusz").SelectedValue = rendelesStatusz.szamlazhato;
                Katt(ablak, "cbxStatusz_statusChanged");
                Katt(ablak, "_btnAutoszamla_Click");
                Form auto = foablak.MdiChildren.OfType<BelsaVia.Ablakok.ujSzamla.autoSzamla>().Single();
                Katt(auto, "_tmrAutoSzamla_Tick");
                Assert.True(Adattar.getRendelesMindennel(azon).Szamlaazon != 0, string.Join("\n", u.Szovegek));
                AbsztraktSzamla szamla = Adattar.GetBizonylatByAzon(Adattar.getRendelesMindennel(azon).Szamlaazon);
                Assert.Equal(3, szamla.Tetelek.Single().Mennyiseg);
            }
        }

        /// <summary>
        /// Számlázás → Beérkező rendelések from the shown main window, first in its session: the
        /// order shows (after "Frissítés" too, with its raw status column still hidden), is chosen,
        /// and "Számla készítése" makes its invoice. Before, the order's payment mode was read
        /// inside its open reader (a command already in progress), and Mono's grid, rebinding when
        /// its handle was made, lost its columns and rows (and kept them lost on a refresh), so no
        /// order could be chosen; a refresh bound a new table, whose columns lost their settings.
        /// (The dashboard's other tests open it by MDIShow on a main window not shown: its grid
        /// makes no handle there, and the payment modes were read by the steps before.)
        /// </summary>
        [Fact]
        public void ABeerkezoRendelesekMenubolAKivalasztottRendelesbolSzamlatKeszit()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Ablak.Foablak())
            {
                int azon = Rendeles("menubol", 2);
                Partner vevo = Adattar.getRendelesMindennel(azon).Partner;
                vevo.Adoszam = "12345676-2-41";
                Adattar.modifyPartner(vevo);
                // A new session has read no payment modes: the start's Adattar.LoadCache stops at
                // the licence check before them (and the tests' start reads none).
                object cache = typeof(Adattar).GetField("cache", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                cache.GetType().GetField("_fizetesiModok", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cache, null);

                Form ablak = Menubol(foablak, "Számlázás", "Beérkező rendelések");
                Mezo<Button>(ablak, "btnFrissites").PerformClick();
                DataGridView racs = Mezo<DataGridView>(ablak, "_dgvRendelesek");
                Assert.False(racs.Columns["statusz"].Visible);
                racs.CurrentCell = racs.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["azonosito"].Value.ToString() == azon.ToString()).Cells["azonosito"];
                Mezo<Button>(ablak, "_btnSzamlaKeszitese").PerformClick();
                var fejlec = foablak.MdiChildren.OfType<BelsaVia.Ablakok.ujSzamla.ujSzamlaWebaruhazRendelesbolSzamla>().Single();
                SzamlaKeszitesTests.Lezar(SzamlaKeszitesTests.Tovabb<BelsaVia.Ablakok.ujSzamla.ujSzamlaWebaruhazRendelesbolTermekek>(foablak, fejlec));

                WebaruhazRendeles olvasott = Adattar.getRendelesMindennel(azon);
                Assert.True(olvasott.Szamlaazon != 0, string.Join("\n", u.Szovegek));
                Assert.Equal(rendelesStatusz.szamlazva, olvasott.statusz);
                AbsztraktSzamla szamla = Adattar.GetBizonylatByAzon(olvasott.Szamlaazon);
                Assert.Equal(10000, szamla.TeljesOsszeg, 2);
                Assert.Contains("Rendelésazonosító: " + azon, szamla.ExtraMegjegyzes);
            }
        }

        [Fact]
        public void ACegtarbolAzAdoszamAlapjanKitoltodnekAPartnerAdatai()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            using (partnerFelvetele ablak = new partnerFelvetele())
            {
                ablak.txbPartnerNeve.Text = "87654323";
                Katt(ablak, "getCegInfo_Click");

                Assert.StartsWith("Megerősítés: Kitölti a mezőket az alábbi cégadatokkal?", Assert.Single(u.Szovegek));
                Assert.Equal("Alföldi Szerviz Bt.", ablak.txbPartnerNeve.Text);
                Assert.Equal("4025", Ablak.Mezo<TextBox>(ablak, "txbIrszam").Text);
                Assert.Equal("Debrecen", Ablak.Mezo<TextBox>(ablak, "txbVaros").Text);
                Assert.Equal("Piac utca 20.", Ablak.Mezo<TextBox>(ablak, "txbUtcaHazszam").Text);
                Assert.Equal("87654323-1-09", Ablak.Mezo<TextBox>(ablak, "txbAdoszam").Text);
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
            using (MainWindow foablak = SzamlaTests.Foablak())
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
            foreach (UzletAdatok uzlet in Adattar.GetUzletadatokTitkositatlan().Values)
                DBCore.ExecuteUpdate("cegadatok", new Ertekek("smtpszerver", ""), uzlet.azon);
        }

        [Fact]
        public void AFrissitesKeresesElerhetetlenSzerverrelNemAllitjaMegAProgramot()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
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
