/*
 * Runs two document flows through their own windows against the shared database: a product sample
 * issued and then cancelled, and two delivery notes merged into one printed summary. Foablak wraps
 * SzamlaTests.Foablak and fills in a shop name and tax number wherever the cached shop data has
 * none. Bevetelez books stock into a warehouse so the sample test starts from a known quantity.
 * Both tests find the newest saved document by the highest azon in szamlak, so they depend on
 * running one at a time in the "adatbazis" collection, and the texts Uzenetek gathers are joined
 * into each failure message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;
using static BelsaVia.Tests.Ablak;

namespace BelsaVia.Tests
{
    /// <summary>
    /// The product-sample document and its cancellation, and delivery notes merged into one: each
    /// job as its windows run it (copies to print set to 0).
    /// </summary>
    [Collection("adatbazis")]
    public class BizonylatMaradekTests
    {
        internal static MainWindow Foablak()
        {
            MainWindow foablak = SzamlaTests.Foablak();
            foreach (UzletAdatok uzlet in Adattar.UzletekAdatai.Values)
            {
                // The ?? operator only replaces a null value, so a shop that already has a name or
                // tax number keeps it.
                uzlet.CegNev = uzlet.CegNev ?? "Teszt Kft.";
                uzlet.CegAdoszam = uzlet.CegAdoszam ?? "12345678-2-42";
            }
            return foablak;
        }

        /// <summary>
        /// Books mennyiseg units of the product into the warehouse through a purchase record dated
        /// now, with the current user as buyer.
        /// </summary>
        internal static void Bevetelez(Termek termek, Raktar raktar, double mennyiseg)
        {
            // First() throws when no currency is stored, so the test database must hold at least
            // one.
            Penznem forint = Adattar.GetPenznemek().First();
            Adattar.TermekBevetelezes(new BeszerzesTorzs(MainWindow.CurrentApp.User, DateTime.Now, raktar, forint,
                new Beszerzes(termek, DateTime.Now, raktar, 100, 100, mennyiseg, "MINTA", "Szallito Kft", MainWindow.CurrentApp.User, forint)));
        }

        [Fact]
        public void ATermekmintaKiveszAKeszletbolEsASztornoVisszateszi()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                // The template invoice gives a customer and one line of 2 units at 400, which the
                // sample reuses.
                Szamla minta = SzamlaTests.UjSzamla("termekminta", 400, 2);
                Termek termek = (Termek)minta.Tetelek[0].Tetel;

                // the menu item opens the header (5 in stock in its warehouse); the customer chosen, cash, Tovább opens the items step
                foablak.Show();
                Hiv(foablak, "TermekmintaToolStripMenuItemClick", foablak, EventArgs.Empty);
                ujSzamlaTermekmintaSzamla fejlec = foablak.MdiChildren.OfType<ujSzamlaTermekmintaSzamla>().Single();
                Raktar raktar = (Raktar)fejlec._cbxRaktar.SelectedItem;
                // Stocks 5 units before any step runs, so the later checks compare against a known
                // quantity.
                Bevetelez(termek, raktar, 5);
                Hiv(fejlec, "partnertKivalaszt", minta.Vevo);
                Ablak.Mezo<ComboBox>(fejlec, "cbxSzamlaFizetesiMod").SelectedItem = FizetesiMod.Keszpenz;
                fejlec.btnTovabb_Click(fejlec, EventArgs.Empty);
                ujSzamlaTermekmintaTermekek tetelek = foablak.MdiChildren.OfType<ujSzamlaTermekmintaTermekek>().Single();
                Hiv(tetelek, "hozzaad", minta.Tetelek[0], false, false, true);
                tetelek.Show();
                // With 0 copies the close saves the document without printing.
                Ablak.Mezo<NumericUpDown>(tetelek, "nudPeldanyszam").Value = 0;
                Ablak.Mezo<Button>(tetelek, "btnSzLezar").PerformClick();

                AbsztraktSzamla termekminta = Adattar.GetBizonylatByAzon((int)DBCore.Scalar("SELECT max(azon) FROM szamlak"));
                Assert.True(termekminta.GetType() == typeof(Termekminta), string.Join("\n", u.Szovegek));
                // 400 × 2 = 800.
                Assert.Equal(800, termekminta.TeljesOsszeg, 2);
                // Issuing the sample takes its 2 units out of stock: 5 − 2 = 3.
                Assert.Equal(3m, Adattar.getTermekKeszlete(raktar.Azonosito, termek.Azonosito));

                // the cancellation window's sample branch (its search lists no samples: see README), as BtnFakultativClick runs it
                using (storno ablak = new storno("Sztornó számla készítése"))
                {
                    Termekminta mentett = (Termekminta)Adattar.GetBizonylatByAzon(termekminta.Azonosito);
                    // Reflection calls the private builder with the saved sample, false and the
                    // warehouse that the stock was booked into.
                    Termekminta szt = (Termekminta)Hiv(ablak, "termekmintaStornotKeszit", mentett, false, raktar);
                    Adattar.Sztornoz(mentett, szt);
                }

                AbsztraktSzamla sztorno = Adattar.GetBizonylatByAzon((int)DBCore.Scalar("SELECT max(azon) FROM szamlak"));
                Assert.True(sztorno is TermekmintaSztorno, string.Join("\n", u.Szovegek));
                // The cancellation repeats the sample's lines with the sign reversed, so 800
                // becomes −800.
                Assert.Equal(-800, sztorno.TeljesOsszeg, 2);
                // Cancelling puts the 2 units back, so stock returns to 5.
                Assert.Equal(5m, Adattar.getTermekKeszlete(raktar.Azonosito, termek.Azonosito));
            }
        }

        /// <summary>
        /// Two delivery notes of one customer, found by the merge window's search (the customer
        /// as its picker sets it, all rows ticked), merged by "Összegzés": one summary note printed
        /// (not saved), the same item's lines added up (2 + 3 = 5).
        /// </summary>
        [Fact]
        public void ASzallitolevelekOsszegzeseEgyOsszesitotNyomtat()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                // The unique marker goes into the customer and product names, so the search and
                // the PDF text match only this run's rows.
                string jel = "osz" + Guid.NewGuid().ToString("N").Substring(0, 8).Replace('f', 'x');
                Szamla minta = SzamlaTests.UjSzamla(jel, 400, 2);
                foreach (double mennyiseg in new[] { 2.0, 3.0 })
                    Adattar.AddSzamla(new Szallitolevel(MainWindow.CurrentApp.User, minta.Vevo,
                        new List<SzamlaTetel> { new SzamlaTetel(minta.Tetelek[0].Tetel, mennyiseg, Penznem.Forint) },
                        DateTime.Today, DateTime.Today, 0, "", minta.Uzletadatok, minta.Raktar));
                // Printing to "PDF" writes a file that NyomtatasPdfTests.NyomtatottPdf later reads
                // back.
                foablak.FelhasznaloiBeallitasok.SzamlaNyomtato = "PDF";

                foablak.Show();
                Hiv(foablak, "SzallitolevelekOsszegzeseToolStripMenuItemClick", foablak, EventArgs.Empty);
                szallitolevelOsszegzese ablak = foablak.MdiChildren.OfType<szallitolevelOsszegzese>().Single();
                // The partner field lives on the BizonylatokKeresese base class, so it is set
                // through that type to imitate the customer picker.
                typeof(BizonylatokKeresese).GetField("partner", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(ablak, minta.Vevo);
                ablak.btnKeres.PerformClick();
                // Exactly the two notes created above must be listed; a third row would mean the
                // search is not limited to this customer.
                Assert.True(ablak.DGWSzamlak.Rows.Count == 2, string.Join("\n", u.Szovegek));
                Ablak.Mezo<CheckBox>(ablak, "ckbOsszesetKijelol").Checked = true;
                List<Szallitolevel> jegyzekek = ablak.DGWSzamlak.Rows.Cast<DataGridViewRow>().Select(r => (Szallitolevel)r.DataBoundItem).ToList();
                // The search for the printed file starts two seconds before the click, a margin
                // against clock differences.
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                Ablak.Mezo<Button>(ablak, "btnFakultativ").PerformClick();
                // the merged notes keep their own quantities (2 and 3)
                Assert.Equal(new[] { 2.0, 3.0 }, jegyzekek.Select(j => j.Tetelek[0].Mennyiseg).OrderBy(m => m));

                string szoveg = NyomtatasPdfTests.NyomtatottPdf(kezdet, jel);
                Assert.True(szoveg != null, string.Join("\n", u.Szovegek));
                // Control characters other than tab, line breaks and form feed are dropped first,
                // then every whitespace run becomes one space, so phrases match regardless of how
                // the PDF breaks them.
                szoveg = Regex.Replace(Regex.Replace(szoveg, @"[\x00-\x08\x0b\x0e-\x1f]", ""), @"\s+", " ");
                // one item line, quantity 5 (the amounts print through the hidden number formats)
                Assert.Contains("SZÁLLÍTÓLEVÉL", szoveg);
                Assert.Contains("Vev " + jel, szoveg);
                // Only one item line may carry the product name, which shows the 2 and 3 were
                // merged into one line.
                Assert.Single(Regex.Matches(szoveg, "Termék " + jel).Cast<Match>());
                Assert.Contains(" 5[", szoveg);
            }
        }
    }
}
