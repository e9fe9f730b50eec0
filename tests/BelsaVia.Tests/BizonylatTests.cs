/*
 * Builds each sales document as its window does, saves it through Adattar and reads it back from
 * the database to check its type, total and which document closed it. KeszSzamla yields a closed
 * cash invoice for the tests that start from one, CegAdatok fills in missing shop names and tax
 * numbers, and Lezar presses an items step's close button with 0 copies. AlapMezo reaches private
 * controls declared on base forms, AmiLezarta reads which document closed another (0 when none),
 * and UtolsoBizonylat returns the newest id of one document type. All tests share the "adatbazis"
 * collection and several locate their result by the highest azon, so they must not run in
 * parallel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Ablakok.Gyujtoszamlak;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// The other sales documents: a proforma and its invoice, a reservation and its cancellation, a
    /// delivery note and collective invoices closed into an invoice, a customer return, a corrective
    /// invoice, an advance and its deduction, the new invoice's header step and a storno; each built
    /// and saved as its window does it (copies to print set to 0).
    /// </summary>
    [Collection("adatbazis")]
    public class BizonylatTests
    {
        /// <summary>
        /// A new cash invoice, closed as the items step closes it (SzamlaTests).
        /// </summary>
        private static Szamla KeszSzamla(string nev, double ar, double mennyiseg)
        {
            // The shop data must be filled before the close, which stores the printed image with
            // the shop name and tax number.
            CegAdatok();
            Szamla szamla = SzamlaTests.UjSzamla(nev, ar, mennyiseg);
            // The close is run directly with a cash invoice type, A4 layout and no printer
            // arguments; the result is cast back to Szamla for the callers.
            return (Szamla)UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(szamla, null, 0, null, null, null, false,
                Adattar.LezarTipusok.szamla, NyomtatasTipus.A4es, false, null, false);
        }

        /// <summary>
        /// The unencrypted read of the shop data (Adatbazis) leaves the encrypted name and tax number
        /// empty; the printed image stores them as the decoded read gives them.
        /// </summary>
        private static void CegAdatok()
        {
            foreach (UzletAdatok uzlet in Adattar.UzletekAdatai.Values)
            {
                uzlet.CegNev = uzlet.CegNev ?? "Teszt Kft.";
                uzlet.CegAdoszam = uzlet.CegAdoszam ?? "12345678-2-42";
            }
        }

        /// <summary>
        /// The items step: the button as the user presses it, with no copies to print.
        /// </summary>
        private static void Lezar(UjSzamlaAbstractTermekek ablak)
        {
            // The form is shown first so its controls are created before they are set and clicked.
            ablak.Show();
            Ablak.Mezo<NumericUpDown>(ablak, "nudPeldanyszam").Value = 0;
            Ablak.Mezo<Button>(ablak, "btnSzLezar").PerformClick();
        }

        /// <summary>
        /// A control of a base form (private there).
        /// </summary>
        private static T AlapMezo<T>(object form, string nev)
        {
            // Walks from the runtime type up to object; the first class declaring the field wins,
            // so a field on a derived form hides one of the same name on a base form.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.FieldInfo mezo = t.GetField(nev, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (mezo != null)
                    return (T)mezo.GetValue(form);
            }
            // Reached only when no class in the chain declares a field of that name.
            throw new MissingFieldException(nev);
        }

        private static int AmiLezarta(AbsztraktSzamla bizonylat)
        {
            // The document's integer id is put into the query text as it stands.
            object azon = DBCore.Scalar("SELECT szamlaamilezarta FROM szamlak WHERE azon = " + bizonylat.Azonosito);
            // A value that is not an int, such as a NULL column, counts as 0, so callers treat
            // anything above 0 as closed.
            return azon is int ? (int)azon : 0;
        }

        [Fact]
        public void AProformabolKeszultSzamlaAProformatLezarja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                CegAdatok();
                // One line of 2 at 800, so the invoice made from the proforma must total 1600.
                Szamla minta = SzamlaTests.UjSzamla("proforma", 800, 2);
                // as UjSzamlaProformaTermekek.BtnLezarClick builds and saves it
                Proforma proforma = new Proforma(MainWindow.CurrentApp.User, minta.Vevo, minta.Tetelek, 0, DateTime.Today, DateTime.Today.AddDays(8),
                    FizetesiMod.Keszpenz, "", minta.Nyelv, Penznem.Forint, minta.Uzletadatok, minta.Raktar);
                // AddSzamla returns the stored row's id; the proforma is then read back so the
                // items step gets it as the database holds it.
                proforma.Azonosito = Adattar.AddSzamla(proforma).Azon;
                proforma = (Proforma)Adattar.GetBizonylatByAzon(proforma.Azonosito);

                ujSzamlaProformabolSzamlatNyomtatTermekek tetelek = new ujSzamlaProformabolSzamlatNyomtatTermekek(proforma.Vevo, DateTime.Today, DateTime.Today,
                    DateTime.Today, FizetesiMod.Keszpenz, Penznem.Forint, Szamlatipus.szamla, new string[4], "", proforma, proforma.Nyelv, minta.Uzletadatok, minta.Raktar);
                Lezar(tetelek);

                // The proforma's szamlaamilezarta column points to the new invoice, which is how
                // that invoice is found.
                int szamlaAzon = AmiLezarta(proforma);
                Assert.True(szamlaAzon > 0, string.Join("\n", u.Szovegek));
                AbsztraktSzamla szamla = Adattar.GetBizonylatByAzon(szamlaAzon);
                Assert.IsType<Szamla>(szamla);
                Assert.Equal(1600, szamla.TeljesOsszeg, 2);
            }
        }

        [Fact]
        public void AFoglalasMentodikEsATorlesFelszabaditja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                CegAdatok();
                // Reserves 5 units at 300 of the template product for the customer.
                Szamla minta = SzamlaTests.UjSzamla("foglalas", 300, 5);
                // as ujSzamlaFoglalasTermekek.BtnLezarClick builds and saves it
                KeszletFoglalas foglalas = new KeszletFoglalas(MainWindow.CurrentApp.User, minta.Vevo, minta.Tetelek, 0, DateTime.Today, "",
                    minta.Uzletadatok, MainWindow.CurrentApp.Raktar);
                Adattar.AddSzamla(foglalas);
                List<KeszletFoglalas> foglalasok = UjSzamlaAbstractSzamla.PartnerFoglalasai(minta.Vevo);
                // Exactly one reservation must exist for the fresh customer before deletion.
                Assert.Single(foglalasok);

                // FoglalasTorlese opens this window with the partner's reservations
                using (ujSzamlaFoglalasTorlese torles = new ujSzamlaFoglalasTorlese(foglalasok))
                {
                    torles.Show();
                    // Ticking the discard-all box before Tovább releases every listed reservation;
                    // an OK dialog result confirms the window accepted it.
                    Ablak.Mezo<CheckBox>(torles, "ckbMindentEldob").Checked = true;
                    Ablak.Mezo<Button>(torles, "btnTovabb").PerformClick();
                    Assert.True(torles.DialogResult == DialogResult.OK, string.Join("\n", u.Szovegek));
                }
                Assert.Empty(UjSzamlaAbstractSzamla.PartnerFoglalasai(minta.Vevo));
                // No message may have been shown during the deletion.
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// A partner's reservation of two products with the same article number: the reservations
        /// window opens with one row for them. Before, rows were merged by product while the tick
        /// maps are keyed by article number, so opening the window threw.
        /// </summary>
        [Fact]
        public void AFoglalasokAblakaAzonosCikkszamuTermekekkelIsMegnyilik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                CegAdatok();
                Szamla minta = SzamlaTests.UjSzamla("cikkszam", 300, 1);
                // Both new products get the same article number, so the window must combine their
                // lines into one.
                string cikkszam = Ablak.Egyedi("CSZ");
                List<SzamlaTetel> tetelek = new List<SzamlaTetel> { new SzamlaTetel(Ablak.UjTermek(Ablak.Egyedi("Egyik"), cikkszam), 1, Penznem.Forint),
                    new SzamlaTetel(Ablak.UjTermek(Ablak.Egyedi("Masik"), cikkszam), 2, Penznem.Forint) };
                Adattar.AddSzamla(new KeszletFoglalas(MainWindow.CurrentApp.User, minta.Vevo, tetelek, 0, DateTime.Today, "",
                    minta.Uzletadatok, MainWindow.CurrentApp.Raktar));

                using (ujSzamlaFoglalasokElbiralasa ablak = new ujSzamlaFoglalasokElbiralasa(UjSzamlaAbstractSzamla.PartnerFoglalasai(minta.Vevo), minta.Vevo))
                    Assert.Equal(3, Ablak.Mezo<IList<SzamlaTetel>>(ablak, "eladandoTetelek").Single().Mennyiseg);
                Assert.Empty(u.Szovegek);
            }
        }

        [Fact]
        public void ASzallitolevelLezarasaSzamlatKeszitEsASzallitolevelLezarul()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                CegAdatok();
                // 6 units at 250, so the invoice closing the note must total 1500.
                Szamla minta = SzamlaTests.UjSzamla("szallitolevel", 250, 6);
                // as szallitolevelTermekek.BtnLezarClick builds and saves it
                Szallitolevel szallitolevel = new Szallitolevel(MainWindow.CurrentApp.User, minta.Vevo, minta.Tetelek, DateTime.Today, DateTime.Today, 0, "",
                    minta.Uzletadatok, minta.Raktar);
                // The note is saved, then read back so the items step works on the stored version.
                szallitolevel.Azonosito = Adattar.AddSzamla(szallitolevel).Azon;
                szallitolevel = (Szallitolevel)Adattar.GetBizonylatByAzon(szallitolevel.Azonosito);

                // gyujtoszamlaLezarSzamla opens the items step with the chosen delivery notes
                SzallitolevelLezarasaTermekek tetelek = new SzallitolevelLezarasaTermekek(new List<Szallitolevel> { szallitolevel }, szallitolevel.Vevo,
                    DateTime.Today, DateTime.Today, DateTime.Today, FizetesiMod.Keszpenz, Penznem.Forint, Szamlatipus.szamla, "", null, null, null, null, 0,
                    minta.Nyelv, minta.Uzletadatok, minta.Raktar);
                Lezar(tetelek);

                int szamlaAzon = AmiLezarta(szallitolevel);
                Assert.True(szamlaAzon > 0, string.Join("\n", u.Szovegek));
                AbsztraktSzamla szamla = Adattar.GetBizonylatByAzon(szamlaAzon);
                Assert.IsType<Szamla>(szamla);
                Assert.Equal(1500, szamla.TeljesOsszeg, 2);
                // the handled note lists in the document searches (its row is read inside their reader)
                SzamlaSzuro szuro = new SzamlaSzuro { SzamlaAzonok = new List<int> { szallitolevel.Azonosito },
                    Tipusok = new List<Szamlatipus> { Szamlatipus.szallitolevel_kezelt } };
                Assert.Equal(szamlaAzon, ((Szallitolevel)szuro.getSzamlak().Single()).AmiLezartaAzonosito);
            }
        }

        /// <summary>
        /// Two collective invoices closed by one invoice; each stays a collective invoice (only a
        /// delivery note becomes a handled one).
        /// </summary>
        [Theory]
        [InlineData("0", 600)]
        // a fractional discount, which the preview takes too
        [InlineData("2,5", 585)]
        public void KetGyujtoszamlaEgySzamlavalZarul(string kedvezmeny, double vegosszeg)
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                CegAdatok();
                // Each collective invoice carries 3 units at 100, so two give 600; a 2.5 percent
                // discount gives 600 × 0.975 = 585.
                Szamla minta = SzamlaTests.UjSzamla("gyujto" + kedvezmeny, 100, 3);
                // as gyujtoszamlaTermekek.BtnLezarClick builds and saves them: a first one, then another for the same customer
                List<Gyujtoszamla> gyujtok = new List<Gyujtoszamla>();
                for (int i = 0; i < 2; i++)
                {
                    // The lines are cloned so each collective invoice is saved with its own line
                    // objects.
                    Gyujtoszamla gy = new Gyujtoszamla(MainWindow.CurrentApp.User, minta.Vevo, SzamlaTetel.CloneSzamlaTetelList(minta.Tetelek).ToList(), 0,
                        DateTime.Today, "", minta.Uzletadatok, minta.Raktar);
                    gy.Azonosito = Adattar.AddSzamla(gy).Azon;
                    gyujtok.Add((Gyujtoszamla)Adattar.GetBizonylatByAzon(gy.Azonosito));
                }

                // gyujtoszamlaKeresese opens the header step with the chosen ones; Tovább opens the items step
                foablak.Show();
                gyujtoszamlaLezarSzamla fejlec = new gyujtoszamlaLezarSzamla(gyujtok);
                fejlec.Show();
                ComboBox penznem = Ablak.Mezo<ComboBox>(fejlec, "cbxSzamlaPenznem");
                // The currency is chosen by its display text, so an entry showing exactly "HUF"
                // must exist.
                penznem.SelectedIndex = penznem.FindStringExact("HUF");
                Ablak.Mezo<ComboBox>(fejlec, "cbxSzamlaFizetesiMod").SelectedItem = FizetesiMod.Keszpenz;
                fejlec.btnTovabb_Click(fejlec, EventArgs.Empty);
                gyujtoszamlaLezarSzamlaTermekek tetelek = foablak.MdiChildren.OfType<gyujtoszamlaLezarSzamlaTermekek>().Single();
                // The discount is typed into the text box with a decimal comma, as the user would
                // type it.
                Ablak.Mezo<TextBox>(tetelek, "txbSzKedvezmenyTeljesSzamlara").Text = kedvezmeny;
                Lezar(tetelek);

                int szamlaAzon = AmiLezarta(gyujtok[0]);
                Assert.True(szamlaAzon > 0, string.Join("\n", u.Szovegek));
                // Both collective invoices point to the same closing invoice.
                Assert.Equal(szamlaAzon, AmiLezarta(gyujtok[1]));
                Assert.Equal(vegosszeg, Adattar.GetBizonylatByAzon(szamlaAzon).TeljesOsszeg, 2);
                // After closing, each is still read back as a Gyujtoszamla.
                Assert.All(gyujtok, gy => Assert.IsType<Gyujtoszamla>(Adattar.GetBizonylatByAzon(gy.Azonosito)));
            }
        }

        private static int UtolsoBizonylat(string tipus)
        {
            // The type name is put into the query text; the cast to int requires at least one
            // document of that type to exist.
            return (int)DBCore.Scalar("SELECT max(azon) FROM szamlak WHERE tipus = '" + tipus + "'");
        }

        [Fact]
        public void AVisszaruATetelReszetVisszaveszi()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                // The original invoice has 4 units at 600, read back from the database after
                // closing.
                Szamla eredeti = (Szamla)Adattar.GetBizonylatByAzon(KeszSzamla("visszaru", 600, 4).Azonosito);

                // the return window (opened by visszaru with the chosen invoice): 1 of the 4 back, no copies
                UjSzamlaVisszaruKesziteseTermekek ablak = new UjSzamlaVisszaruKesziteseTermekek(eredeti);
                ablak.Show();
                Ablak.Mezo<NumericUpDown>(ablak, "_nudPeldanyszam").Value = 0;
                // The pluszoszlop cell holds the quantity returned from that line, here 1 of the
                // 4.
                Ablak.Mezo<DataGridView>(ablak, "dgwTetelek").Rows[0].Cells["pluszoszlop"].Value = 1.0;
                Ablak.Mezo<Button>(ablak, "_buttonKivalaszt").PerformClick();

                AbsztraktSzamla visszaru = Adattar.GetBizonylatByAzon(UtolsoBizonylat("visszaru"));
                Assert.IsType<Visszaru>(visszaru);
                Assert.Equal(eredeti.Azonosito, ((Visszaru)visszaru).AmibolVisszaruzott.Azonosito);
                // One unit at 600 returned gives a total of −600.
                Assert.Equal(-600, visszaru.TeljesOsszeg, 2);
                // The original line records 1 returned unit, which limits later returns from it.
                Assert.Equal(1, Adattar.GetBizonylatByAzon(eredeti.Azonosito).Tetelek[0].VisszaruzottMennyiseg);

                // one more back with a copy to print while no default printer is set: the
                // return is saved once and its button goes off, so a second click saves no other
                ablak = new UjSzamlaVisszaruKesziteseTermekek((Szamla)Adattar.GetBizonylatByAzon(eredeti.Azonosito));
                ablak.Show();
                Ablak.Mezo<NumericUpDown>(ablak, "_nudPeldanyszam").Value = 1;
                Ablak.Mezo<DataGridView>(ablak, "dgwTetelek").Rows[0].Cells["pluszoszlop"].Value = 1.0;
                // The default printer is a static private field of the Unix printing services
                // class in System.Drawing; it is saved, cleared to an empty string and restored in
                // finally so later tests see the printer again.
                System.Reflection.FieldInfo alapNyomtato = typeof(System.Drawing.Printing.PrinterSettings).Assembly
                    .GetType("System.Drawing.Printing.PrintingServicesUnix").GetField("default_printer", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                object nyomtato = alapNyomtato.GetValue(null);
                alapNyomtato.SetValue(null, string.Empty);
                try
                {
                    // The second click checks that the button was switched off after the first
                    // save, so no second return is stored.
                    Ablak.Mezo<Button>(ablak, "_buttonKivalaszt").PerformClick();
                    Ablak.Mezo<Button>(ablak, "_buttonKivalaszt").PerformClick();
                }
                finally
                {
                    alapNyomtato.SetValue(null, nyomtato);
                }
                Assert.Contains(u.Szovegek, s => s.Contains("A számla nyomtatója nem elérhető"));
                // The returned quantity grows only from 1 to 2, proving the return was saved once
                // despite the failed print and the repeated click.
                Assert.Equal(2, Adattar.GetBizonylatByAzon(eredeti.Azonosito).Tetelek[0].VisszaruzottMennyiseg);
            }
        }

        [Fact]
        public void AHelyesbitoSzamlaAzArkulonbsegetSzamlazza()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                // The original invoice has 2 units at a gross unit price of 1000.
                Szamla eredeti = (Szamla)Adattar.GetBizonylatByAzon(KeszSzamla("helyesbito", 1000, 2).Azonosito);

                // opened by the corrective-invoice menu with the chosen invoice: the new gross unit price, no copies
                Ablakok.ujSzamla.HelyesbitoSzamla ablak = new Ablakok.ujSzamla.HelyesbitoSzamla(eredeti);
                ablak.Show();
                Ablak.Mezo<NumericUpDown>(ablak, "nudPeldanyszam").Value = 0;
                // Lowering the gross unit price to 800 gives (800 − 1000) × 2 = −400 for the
                // corrective invoice.
                Ablak.Mezo<DataGridView>(ablak, "szamlatetelModositoDgw2").Rows[0].Cells["UjBruttoAr"].Value = 800.0;
                Ablak.Mezo<Button>(ablak, "btnLezar").PerformClick();

                AbsztraktSzamla helyesbito = Adattar.GetBizonylatByAzon(UtolsoBizonylat("helyesbitoszamla"));
                Assert.True(helyesbito is Szamlak.HelyesbitoSzamla, string.Join("\n", u.Szovegek));
                Assert.Equal(-400, helyesbito.TeljesOsszeg, 2);
                // The original invoice now has an active corrective invoice attached.
                Assert.True(Adattar.IsTartozikhozzaAktivHelyesbito(eredeti.Azonosito));
            }
        }

        [Fact]
        public void AzElolegetAVegszamlaLevonjaEsLezarja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                CegAdatok();
                Szamla minta = SzamlaTests.UjSzamla("eloleg", 2000, 1);
                // The customer gets a tax number before the advance invoice is built.
                minta.Vevo.Adoszam = "87654321-2-42";
                // as ElolegSzamla.btnTovabb_Click builds and closes it: one advance line of 500
                SzamlaTetel elolegTetel = new SzamlaTetel(Termek.Eloleg, 1, Penznem.Forint) { TetelMegjegyzes = "", Afa = minta.Tetelek[0].Afa, Sorszam = 1 };
                elolegTetel.SetBruttoAr(500);
                Szamlak.ElolegSzamla eloleg = new Szamlak.ElolegSzamla(MainWindow.CurrentApp.User, minta.Vevo, new List<SzamlaTetel> { elolegTetel },
                    DateTime.Today, DateTime.Today, FizetesiMod.Keszpenz, Penznem.Forint, "\n", minta.Nyelv, minta.Uzletadatok, minta.Raktar);
                // The close is run directly for the advance, with the advance line passed again in
                // the line list and no copies.
                UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(eloleg, null, 0, null, null, null, Adattar.LezarTipusok.szamla, null, null,
                    new List<SzamlaTetel> { elolegTetel }, null, false, false, false, false, NyomtatasTipus.A4es, null, false, null, null, false);
                AbsztraktSzamla mentettEloleg = Adattar.GetBizonylatByAzon(eloleg.Azonosito);
                Assert.IsType<Szamlak.ElolegSzamla>(mentettEloleg);
                Assert.Equal(500, mentettEloleg.TeljesOsszeg, 2);

                // the same advance on a final invoice in euro (rate 400): 500 Ft is deducted as 1.25 EUR
                string euroNev = Ablak.Egyedi("Euró");
                // A new currency with rate 400 and 2 decimals; its unique name lets it be picked
                // out of the stored currencies.
                Adattar.AddPenznem(new Penznem("EUR", euroNev, 400) { Tizedesjegy = 2 });
                using (UjSzamlaSzamlaTermekek euros = new UjSzamlaSzamlaTermekek(minta.Vevo, DateTime.Today, DateTime.Today, DateTime.Today,
                    FizetesiMod.Keszpenz, Adattar.GetPenznemek().Single(p => p.Nev == euroNev), Szamlatipus.szamla, "", new List<SzamlaTetel>(), new List<SzamlaTetel>(),
                    new List<SzamlaMentes>(), new List<SzamlaMentes>(), 0, minta.Nyelv, new List<AbsztraktSzamla> { mentettEloleg }, minta.Uzletadatok, minta.Raktar))
                    Assert.Equal(-1.25, Ablak.Mezo<System.ComponentModel.BindingList<SzamlaTetel>>(euros, "lstSzamlaTetelek").Single().BruttoErtek, 2);

                // the customer's reservation of the product, taken over by the final invoice's header step with the chosen advance
                Adattar.AddSzamla(new KeszletFoglalas(MainWindow.CurrentApp.User, minta.Vevo, minta.Tetelek, 0, DateTime.Today, "", minta.Uzletadatok,
                    MainWindow.CurrentApp.Raktar));
                List<SzamlaTetel> foglalt = UjSzamlaAbstractSzamla.PartnerFoglalasai(minta.Vevo).SelectMany(f => f.Tetelek).ToList();
                UjSzamlaSzamlaTermekek vegszamla = new UjSzamlaSzamlaTermekek(minta.Vevo, DateTime.Today, DateTime.Today, DateTime.Today,
                    FizetesiMod.Keszpenz, Penznem.Forint, Szamlatipus.szamla, "", foglalt, new List<SzamlaTetel>(), new List<SzamlaMentes>(),
                    new List<SzamlaMentes>(), 0, minta.Nyelv, new List<AbsztraktSzamla> { mentettEloleg }, minta.Uzletadatok, minta.Raktar);
                Lezar(vegszamla);

                // The final invoice is linked to the advance through the advance's closing column.
                int szamlaAzon = AmiLezarta(mentettEloleg);
                Assert.True(szamlaAzon > 0, string.Join("\n", u.Szovegek));
                // 2000 for the reserved product minus the 500 advance leaves 1500.
                Assert.Equal(1500, Adattar.GetBizonylatByAzon(szamlaAzon).TeljesOsszeg, 2);
            }
        }

        [Fact]
        public void AzUjSzamlaFejleceAKeresettVevovelNyitjaATetelekLepeset()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Partner vevo = SzamlaTests.UjSzamla("fejlec", 100, 1).Vevo;
                foablak.Show();
                // The menu handler is private, so it is invoked through reflection with a null
                // sender.
                typeof(MainWindow).GetMethod("SzamlaKesziteseToolStripMenuItem2Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(foablak, new object[] { null, EventArgs.Empty });
                ujSzamlaSzamla fejlec = foablak.MdiChildren.OfType<ujSzamlaSzamla>().Single();

                // the customer typed into the name filter; the list refreshes after the typing pause
                AlapMezo<TextBox>(fejlec, "txbPartnerNev").Text = vevo.Partnernev;
                PartnerDgw partnerek = Ablak.Mezo<PartnerSzuroFront>(fejlec, "PartnerSzuroFront").DGW;
                // The partner list refreshes after a typing pause; events are pumped for up to 5
                // seconds until a row appears.
                DateTime ig = DateTime.Now.AddSeconds(5);
                while (partnerek.Rows.Count == 0 && DateTime.Now < ig)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                // The unique customer name must match exactly one row.
                Assert.True(partnerek.Rows.Count == 1, string.Join("\n", u.Szovegek));
                // double click on the customer, then Tovább
                typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(partnerek, new object[] { new DataGridViewCellEventArgs(1, 0) });
                fejlec.btnTovabb_Click(fejlec, EventArgs.Empty);

                UjSzamlaSzamlaTermekek tetelek = foablak.MdiChildren.OfType<UjSzamlaSzamlaTermekek>().Single();
                // The items step must hold the customer chosen in the header.
                Assert.Equal(vevo.Azonosito, Ablak.Mezo<Partner>(tetelek, "partner").Azonosito);
            }
        }

        /// <summary>
        /// The header's new search (btnClear) drops the chosen customer: Tovább stays off until
        /// another one is chosen.
        /// </summary>
        [Fact]
        public void AzUjKeresesUtanATovabbNemIndulARegiVevovel()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Partner vevo = SzamlaTests.UjSzamla("ujkereses", 100, 1).Vevo;
                foablak.Show();
                Ablak.Hiv(foablak, "SzamlaKesziteseToolStripMenuItem2Click", foablak, EventArgs.Empty);
                ujSzamlaSzamla fejlec = foablak.MdiChildren.OfType<ujSzamlaSzamla>().Single();
                // Choosing a customer switches Tovább on.
                Ablak.Hiv(fejlec, "partnertKivalaszt", vevo);
                Button tovabb = Ablak.Mezo<Button>(fejlec, "btnTovabb");
                Assert.True(tovabb.Enabled);
                // A new search drops the chosen customer, so Tovább must go off.
                Ablak.Mezo<Button>(fejlec, "btnClear").PerformClick();
                Assert.False(tovabb.Enabled);
            }
        }

        [Fact]
        public void ASztornoAzEredetiTeteleitNegativanMentiEsAzEredetitLezarja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                // The original invoice totals 3 × 1000 = 3000.
                Szamla eredeti = KeszSzamla("sztorno", 1000, 3);
                foablak.Show();
                typeof(MainWindow).GetMethod("SztornoszamlaKesziteseToolStripMenuItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(foablak, new object[] { null, EventArgs.Empty });
                storno ablak = foablak.MdiChildren.OfType<storno>().Single();
                // the invoice found by its number, no copies; the confirmation is answered yes
                Ablak.Mezo<TextBox>(ablak, "txbSzamla").Text = eredeti.Sorszam.ToString();
                Ablak.Mezo<NumericUpDown>(ablak, "nudPeldanyszam").Value = 0;
                ablak.btnKeres.PerformClick();
                // The original invoice's row is selected among the search results before the
                // cancel button is pressed.
                ablak.DGWSzamlak.Rows.Cast<DataGridViewRow>().Single(r => ((AbsztraktSzamla)r.DataBoundItem).Azonosito == eredeti.Azonosito).Selected = true;
                Ablak.Mezo<Button>(ablak, "btnFakultativ").PerformClick();

                AbsztraktSzamla olvasott = Adattar.GetBizonylatByAzon(UtolsoBizonylat("sztornoszamla"));
                Assert.True(olvasott is Sztornoszamla, string.Join("\n", u.Szovegek));
                // The storno repeats the original lines negatively: −3000.
                Assert.Equal(-3000, olvasott.TeljesOsszeg, 2);
                Szamla ujra = (Szamla)Adattar.GetBizonylatByAzon(eredeti.Azonosito);
                // A second storno of the same invoice must throw an ArtException saying it was
                // already cancelled.
                ArtException masodik = Assert.ThrowsAny<ArtException>(() => Adattar.Sztornoz(ujra, storno.StronotKeszit(ujra, false, MainWindow.CurrentApp.Raktar)));
                Assert.Contains("már sztornózták", masodik.Message);
            }
        }
    }
}
