using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok.EgyebMuveletek;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;
using static BelsaVia.Tests.Ablak;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Faults found by driving the couriers', web-shop orders', exports' and database screens
    /// beyond their first path; one test for each mend.
    /// </summary>
    [Collection("adatbazis")]
    public class KulsoAuditTests : IClassFixture<FutarSzerver>
    {
        public KulsoAuditTests(FutarSzerver szerver)
        {
            // the shop's courier settings point at the stand-in, as for FutarTests
            new FutarTests(szerver);
        }

        /// <summary>
        /// Beérkező rendelések → Frissítés with orders in the list: the list is bound anew (under
        /// Mono the old rows no longer lose their columns first) and shows the order that came in.
        /// </summary>
        [Fact]
        public void ABeerkezoRendelesekFrissiteseAzUjRendelestIsListazza()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                KulsoSzolgaltatasTests.Rendeles("frissites1");
                var ablak = (BelsaVia.Ablakok.EgyebMuveletek.BeerkezoRendelesek)foablak.MDIShow(typeof(BelsaVia.Ablakok.EgyebMuveletek.BeerkezoRendelesek));
                DataGridView racs = Ablak.Mezo<DataGridView>(ablak, "_dgvRendelesek");
                int azon = KulsoSzolgaltatasTests.Rendeles("frissites2");

                Katt(ablak, "BtnFrissitesClick");

                Assert.Contains(racs.Rows.Cast<DataGridViewRow>(), r => r.Cells["azonosito"].Value.ToString() == azon.ToString());
                Assert.Empty(u.Szovegek);
            }
        }

        private static void Gomb(Button gomb)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(gomb, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Listák → Könyvelői export számlatételenként: the partner's documents (the partner as the
        /// window's partner chooser sets it) searched, all their
        /// lines ticked ("Mindent kijelöl") and exported; returns the file's lines.
        /// </summary>
        internal static string[] TetelenkentiExport(MainWindow foablak, Uzenetek u, Partner partner)
        {
            foablak.Show();
            foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Listák").DropDownItems
                .OfType<ToolStripMenuItem>().Single(i => i.Text == "Könyvelői export számlatételenként").PerformClick();
            Form ablak = foablak.MdiChildren.OfType<BelsaVia.Ablakok.EgyebMuveletek.KonyveloiExportSzamlatetelenkent>().Single();
            typeof(BelsaVia.Ablakok.Keresesek.BizonylatokKeresese).GetField("partner", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ablak, partner);
            Gomb(Mezo<Button>(ablak, "btnKeres"));
            Gomb(ablak.Controls.OfType<Button>().Single(b => b.Text == "Mindent kijelöl"));
            u.Fajlnev = Path.Combine(Path.GetTempPath(), "bv_kulso_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".csv");
            Gomb(Mezo<Button>(ablak, "btnFakultativ"));
            Assert.Contains("Sikerült: Az export elkészült!", u.Szovegek);
            return File.ReadAllLines(u.Fajlnev, System.Text.Encoding.GetEncoding("Windows-1250"));
        }

        /// <summary>
        /// The per-line accountant export of an invoice's line: the line grid has no empty new row
        /// (its callers read every row as an invoice line), so "Mindent kijelöl" ticks only lines.
        /// </summary>
        [Fact]
        public void ATetelenkentiKonyveloiExportAKijeloltSzamlaTeteletIrja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                AbsztraktSzamla szamla = FutarTests.Szamla("tetelenkent");

                string[] sorok = TetelenkentiExport(foablak, u, szamla.Vevo);

                Assert.Equal(2, sorok.Length);
                Assert.Contains(";" + szamla.SorszamTeljes + ";", sorok[1]);
                Assert.Contains(szamla.Vevo.Partnernev, sorok[1]);
            }
        }

        /// <summary>
        /// The per-line export of a stock reservation (no printed totals are stored for it, so its
        /// total is summed from its lines while the export goes through them).
        /// </summary>
        [Fact]
        public void ATetelenkentiKonyveloiExportAFoglalasTeteletIsKiirja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                WebaruhazRendeles rendeles = Adattar.getRendelesMindennel(KulsoSzolgaltatasTests.Rendeles("foglalasexport"));
                KeszletFoglalas foglalas = BelsaVia.Ablakok.EgyebMuveletek.BeerkezoRendelesek.CreateFoglalas(rendeles);
                Adattar.AddSzamla(foglalas, rendeles);
                string sorszam = Adattar.GetBizonylatByAzon(Adattar.getRendelesMindennel(rendeles.Azon).Szamlaazon).SorszamTeljes;

                string[] sorok = TetelenkentiExport(foablak, u, rendeles.Partner);

                // the partner's invoice from the order's sample and the reservation
                Assert.Equal(3, sorok.Length);
                Assert.Contains(sorok, sor => sor.Contains(";" + sorszam + ";") && sor.Contains(";5000;"));
            }
        }

        /// <summary>
        /// Kiszállítás → Csomagküldő API: the invoice read in and handed to GLS through the
        /// courier chooser, as the window runs it; returns the parcel number it recorded.
        /// </summary>
        private static string Felad(Uzenetek u, AbsztraktSzamla szamla)
        {
            using (System.Windows.Forms.Timer idozito = new System.Windows.Forms.Timer { Interval = 1 })
            using (var ablak = new BelsaVia.Ablakok.EgyebMuveletek.CsomagExport2.Csomagexport2())
            {
                idozito.Tick += (s, e) =>
                {
                    CurierSelector valaszto = Application.OpenForms.OfType<CurierSelector>().FirstOrDefault(f => f.DialogResult == DialogResult.None);
                    if (valaszto != null)
                        typeof(CurierSelector).GetMethod("Button_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(valaszto, new object[] { valaszto.Controls.OfType<Button>().Single(b => b.Text == "GLS"), EventArgs.Empty });
                };
                idozito.Start();
                int n = u.Szovegek.Count;
                ablak.Controls.Find("_txbBeolvasas", true).Single().Text = szamla.SorszamTeljes;
                Katt(ablak, "BtnHozzaadasClick");
                Katt(ablak, "BtnFeladasClick");
                DateTime hatarido = DateTime.Now.AddSeconds(30);
                while (!u.Szovegek.Skip(n).Any(sz => sz.StartsWith("Sikerült") || sz.StartsWith("Hiba")) && DateTime.Now < hatarido)
                    Application.DoEvents();
                Assert.Contains("Sikerült: A csomagokat feladtuk!", u.Szovegek.Skip(n));
            }
            using (Npgsql.NpgsqlDataReader olvaso = DBCore.Query("SELECT csomagazonosito FROM webaruhaz.csomaginfo WHERE szamlaazon = " + szamla.Azonosito))
            {
                Assert.True(olvaso.Read());
                return olvaso.GetString(0);
            }
        }

        /// <summary>
        /// Parcel tracking of an invoice handed to a courier (not from a web-shop order) shows that
        /// invoice's parcel alone, not the parcels handed in later for other invoices.
        /// </summary>
        [Fact]
        public void ACsomagkovetesCsakASzamlaCsomagjatMutatja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                u.Kihagyott.Add(nameof(CurierSelector));
                AbsztraktSzamla elso = FutarTests.Szamla("kovetes1");
                string csomagszam = Felad(u, elso);
                Felad(u, FutarTests.Szamla("kovetes2"));

                using (var kovetes = new BelsaVia.Ablakok.EgyebMuveletek.Csomagkovetes.csomagkovetes(elso))
                {
                    Assert.Equal(csomagszam, kovetes.Controls.Find("_lblCsomagszam", true).Single().Text);
                    Assert.Equal(1, ((DataGridView)kovetes.Controls.Find("_dgv", true).Single()).Rows.Count);
                }
            }
        }

        /// <summary>
        /// Kiszállítás → Kiszállítások keresése, opened and shown: the found delivery's row shows its
        /// products and description (under Mono the generated columns are no longer dropped when
        /// the window's handle is made or the search binds its result).
        /// </summary>
        [Fact]
        public void AKiszallitasokKereseseAKiszallitasTermekeitMutatja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                AbsztraktSzamla szamla = FutarTests.Szamla("kiszallitaskereses");
                using (KiszallitasGUI2 ablak = new KiszallitasGUI2(szamla))
                {
                    Mezo<CheckBox>(ablak, "_ckbNyomtatassal").Checked = false;
                    Mezo<TextBox>(ablak, "_txbLeiras").Text = "Hátsó bejárat";
                    Katt(ablak, "BtnMentClick");
                }
                foablak.Show();
                foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Kiszállítás").DropDownItems
                    .OfType<ToolStripMenuItem>().Single(i => i.Text == "Kiszállítások keresése").PerformClick();
                KiszallitasKeresese kereses = foablak.MdiChildren.OfType<KiszallitasKeresese>().Single();
                Mezo<CheckBox>(kereses, "_ckbKeltreSzures").Checked = false;

                Katt(kereses, "BtnKeresesClick");

                DataGridView racs = Mezo<DataGridView>(kereses, "_dgwKiszallitasok");
                DataGridViewRow sor = racs.Rows.Cast<DataGridViewRow>().Single(r => ((Kiszallitas)r.DataBoundItem).Partner.Azonosito == szamla.Vevo.Azonosito);
                Assert.Equal(szamla.Tetelek.Single().Tetel.Megnevezes + " (1)", sor.Cells["Termekek"].FormattedValue);
                Assert.Equal("Hátsó bejárat", sor.Cells["Leiras"].FormattedValue);
            }
        }

        /// <summary>
        /// An order the web shop marked "csomagolhato" (one of the statuses the dashboard colours):
        /// the dashboard selects it (its status box follows) and opens its details.
        /// </summary>
        [Fact]
        public void ACsomagolhatoRendelesKijelolhetoEsReszleteiMegnyilnak()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                int azon = KulsoSzolgaltatasTests.Rendeles("csomagolhato");
                DBCore.ExecuteUpdate("webaruhaz.rendelesek", new Ertekek("statusz", "csomagolhato"), azon);
                var ablak = (BelsaVia.Ablakok.EgyebMuveletek.BeerkezoRendelesek)foablak.MDIShow(typeof(BelsaVia.Ablakok.EgyebMuveletek.BeerkezoRendelesek));
                DataGridView racs = Mezo<DataGridView>(ablak, "_dgvRendelesek");

                racs.CurrentCell = racs.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["azonosito"].Value.ToString() == azon.ToString()).Cells["azonosito"];
                Katt(ablak, "BtnReszletekClick");

                Assert.Equal(rendelesStatusz.csomagolhato, Mezo<ComboBox>(ablak, "cbxStatusz").SelectedValue);
                Form reszletek = foablak.MdiChildren.OfType<BeerkezoRendelesReszletek>().Single();
                Assert.Contains("Rendelés azonosító: " + azon, Mezo<TextBox>(reszletek, "_txbAdatok").Text);
                Assert.Empty(u.Szovegek);
            }
        }
    }
}
