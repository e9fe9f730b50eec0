/*
 * Runs the stock and warehouse operations against the "adatbazis" xUnit collection, so these tests
 * never run in parallel with other classes in that collection. Each test makes its own products,
 * partners and warehouses, with names built by Egyedi or from a Guid. It runs inside an Uzenetek
 * scope that collects the messages shown and a main window from SzamlaTests.Foablak. It calls the
 * same Adattar operations a window would, then checks stock through Keszlet and, in most tests,
 * that no message was raised. The private helpers Bevetelez, MasikRaktar and Kihelyezes seed the
 * state the tests start from, and BizomanyiPartner is shared with RaktarAuditTests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;
using static BelsaVia.Tests.Ablak;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Stock and warehouses: the jobs of the stock windows, each through the Adattar
    /// calls its window makes when the user closes it, on products made here.
    /// </summary>
    [Collection("adatbazis")]
    public class RaktarTests
    {
        /// <summary>
        /// Books a purchase of the given quantity into one warehouse, the same path a goods receipt
        /// takes, so later stock checks start from a known amount.
        /// </summary>
        private static void Bevetelez(Termek termek, Raktar raktar, double mennyiseg)
        {
            // User 1 and the first currency in the list are taken as given; the receipt is
            // recorded under them.
            Felhasznalo felhasznalo = Adattar.getFelhasznaloByAzon(1);
            Penznem penznem = Adattar.GetPenznemek().First();
            // Both price arguments are 800 and only the quantity varies between calls, so the
            // amount received is the only thing the tests depend on.
            Beszerzes beszerzes = new Beszerzes(termek, DateTime.Now, raktar, 800, 800, mennyiseg, "BIZ-1", "Szallito Kft",
                felhasznalo, penznem);
            // The single purchase line is wrapped in a receipt header with the same user, date,
            // warehouse and currency before it is booked.
            Adattar.TermekBevetelezes(new BeszerzesTorzs(felhasznalo, DateTime.Now, raktar, penznem, beszerzes));
        }

        /// <summary>
        /// Returns the second warehouse used as a transfer destination, creating it on first use
        /// only.
        /// </summary>
        private static Raktar MasikRaktar()
        {
            // Looks the warehouse up by its fixed name first, so repeated runs reuse one warehouse
            // instead of adding a new one with the same name every time.
            Raktar masik = Adattar.GetRaktarak(false).FirstOrDefault(r => r.Nev == "Teszt raktár B");
            if (masik != null)
                return masik;
            // addRaktar returns the new warehouse's id. Here the last three arguments are false,
            // false and 0, whereas the consignment warehouse made for a partner passes true and
            // the partner's id.
            int azon = Adattar.addRaktar("Teszt raktár B", "", "", "", false, false, 0);
            // The warehouse is read back by that id, so the caller gets the stored record rather
            // than one built locally.
            return Adattar.GetRaktarak(false).Single(r => r.Azonosito == azon);
        }

        /// <summary>
        /// A fractional quantity booked into stock must stay fractional: receiving 2.5 has to read
        /// back as 2.5, not rounded to 2 or 3.
        /// </summary>
        [Fact]
        public void TortMennyisegBevetelezeseUtanAKeszletTortMarad()
        {
            using (Uzenetek u = new Uzenetek())
            using (SzamlaTests.Foablak())
            {
                Termek termek = UjTermek(Egyedi("Kilos aru"));
                Raktar raktar = Adattar.GetRaktarak(false).First();

                Bevetelez(termek, raktar, 2.5);

                // Keszlet is compared to the decimal 2.5m here, so the stored stock has to be
                // exactly 2.5.
                Assert.Equal(2.5m, Keszlet(raktar, termek));
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// mozgatasRaktarakKozott.btnAtmozgat_Click: the transfer is saved and read back for
        /// printing; RaktarkoziMozgatasEllenorzese then records the count found at the destination.
        /// </summary>
        [Fact]
        public void RaktarkoziMozgatasAtviszAKeszletetEsAzEllenorzesRogzitiAMegtalaltat()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Termek termek = UjTermek(Egyedi("Mozgatott"));
                Raktar honnan = Adattar.GetRaktarak(false).First();
                Raktar hova = MasikRaktar();
                Bevetelez(termek, honnan, 10);

                // A transfer from the first warehouse to the test warehouse, dated now, under the
                // window's user.
                RaktarkoziMozgatas uj = new RaktarkoziMozgatas(foablak.User, honnan, hova, DateTime.Now);
                // Ellenorizendo marks the line as one the destination still has to count, which is
                // why Megerkezett stays false after saving.
                uj.addTetel(new RaktarkoziMozgatasTetel(termek, 4, "") { Ellenorizendo = true });
                // Returns the saved transfer's id, which is used to read it back the way the print
                // step does.
                int azon = Adattar.mozgatRaktarakKozott(uj, true, true);
                RaktarkoziMozgatas mentett = Adattar.GetMozgatasRaktarakKozott(azon);

                // 10 received minus 4 moved leaves 6 at the source, and the destination holds the
                // 4.
                Assert.Equal(6, Keszlet(honnan, termek));
                Assert.Equal(4, Keszlet(hova, termek));
                Assert.False(mentett.Megerkezett);

                // The read-back transfer has exactly one line, matching the single addTetel.
                RaktarkoziMozgatasTetel tetel = mentett.Tetelek.Single();
                // The count call takes a SzamlaTetel, so the transfer line's own id is put into
                // its Azonosito; that is how the counted quantity reaches the right transfer line.
                SzamlaTetel szt = new SzamlaTetel(tetel.Termek, tetel.Mennyiseg) { Azonosito = tetel.RaktarkoziMozgatasTetelAzon };
                // Recording 4 found, equal to the 4 moved, at the transfer's destination is what
                // makes the next read report the transfer as arrived.
                Adattar.setMegtalaltMennyisegRaktarkoziMozgatasnak(szt, 4, mentett.Hova);

                Assert.True(Adattar.GetMozgatasRaktarakKozott(azon).Megerkezett);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// RaktarkoziMozgatasEllenorzese: a typed code counts the line whose code it is, not an
        /// earlier line whose code contains it; an empty code counts no line.
        /// </summary>
        [Fact]
        public void AMozgatasEllenorzeseAPontosKodotSzamolja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                string kod = Egyedi("KOD");
                // This product's code is "X" followed by the other code, so it contains the exact
                // code. It is added to the transfer first, so a containment search would match it
                // before the exact one.
                Termek hosszabb = UjTermek(Egyedi("Hosszabb kodu"), "X" + kod);
                Termek termek = UjTermek(Egyedi("Pontos kodu"), kod);
                Raktar honnan = Adattar.GetRaktarak(false).First();
                Bevetelez(hosszabb, honnan, 5);
                Bevetelez(termek, honnan, 5);
                RaktarkoziMozgatas uj = new RaktarkoziMozgatas(foablak.User, honnan, MasikRaktar(), DateTime.Now);
                // Order matters: the longer-coded line comes first, ahead of the line whose code
                // is exactly kod.
                uj.addTetel(new RaktarkoziMozgatasTetel(hosszabb, 2, "") { Ellenorizendo = true });
                uj.addTetel(new RaktarkoziMozgatasTetel(termek, 3, "") { Ellenorizendo = true });
                int azon = Adattar.mozgatRaktarakKozott(uj, true, true);

                // The checking window is built directly and loadMOZGATAS fills it from the saved
                // transfer by its id before any key is simulated.
                using (Ablakok.Termekek.RaktarkoziMozgatasEllenorzese ablak = new Ablakok.Termekek.RaktarkoziMozgatasEllenorzese())
                {
                    ablak.loadMOZGATAS(azon);
                    ablak.Show();
                    // First an empty code, then the exact code, each with quantity 1. The empty
                    // one must count nothing and the exact one must count only its own line.
                    foreach (string beirt in new[] { "", kod })
                    {
                        Mezo<System.Windows.Forms.TextBox>(ablak, "txbAzonosito").Text = beirt;
                        Mezo<System.Windows.Forms.TextBox>(ablak, "_txbMennyiseg").Text = "1";
                        // Return is sent with a null sender, the same key the user presses after
                        // typing a code.
                        Hiv(ablak, "txbAzonosito_KeyDown", null, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
                    }
                    // The window's private tally of found pieces per product is read directly.
                    Dictionary<Termek, double> megtalalt = Mezo<Dictionary<Termek, double>>(ablak, "_megtalaltDarab");
                    // Expected tallies: 0 for the longer-coded product and 1 for the exact one. A
                    // containment match would give the longer product 1 or 2 instead.
                    Assert.Equal(0, megtalalt.Single(t => t.Key.Azonosito == hosszabb.Azonosito).Value);
                    Assert.Equal(1, megtalalt.Single(t => t.Key.Azonosito == termek.Azonosito).Value);
                }
            }
        }

        /// <summary>
        /// SelejtezesForm, "Fájlból beolvasás": a line asking more than the warehouse holds is
        /// refused on the first addition of the product too, so the list stays empty.
        /// </summary>
        [Fact]
        public void SelejtezesFajlbolAKeszletnelTobbetElsoreSemVeszFel()
        {
            using (Uzenetek u = new Uzenetek())
            using (SzamlaTests.Foablak())
            {
                // The article code is built with Egyedi so the file line names only this product.
                string cikkszam = Egyedi("SELEJT");
                Termek termek = UjTermek(Egyedi("Selejtezett"), cikkszam);
                Bevetelez(termek, Adattar.GetRaktarak(false).First(), 5);
                // The file is written at the path held by u.Fajlnev, which the read in
                // btnFajlbolBeolvasas_Click takes its lines from in this test.
                u.Fajlnev = UjFajl("selejt.txt");
                // A header line, then one tab-separated row asking for 8 pieces while only 5 were
                // received.
                System.IO.File.WriteAllLines(u.Fajlnev, new[] { "cikkszam\tmennyiseg", cikkszam + "\t8" });

                using (Ablakok.Termekek.SelejtezesForm ablak = new Ablakok.Termekek.SelejtezesForm())
                {
                    // The read runs while the product is not yet in the list, the first-addition
                    // case the test targets.
                    Katt(ablak, "btnFajlbolBeolvasas_Click");
                    Assert.Empty(Mezo<System.ComponentModel.BindingList<TermekKeszletCsokkentesTetel>>(ablak, "tetelek"));
                }
                // The refusal shows up as the message collected by Uzenetek, not as an exception.
                Assert.Contains(u.Szovegek, s => s.Contains("A termékből nincs már ennyi raktáron!"));
            }
        }

        /// <summary>
        /// SelejtezesForm, SajatFelhasznalasForm and SzallitoiVisszaruForm close their list with
        /// Adattar.SaveTermekKeszletCsokkentes; each takes the items out of the warehouse.
        /// </summary>
        [Fact]
        public void SelejtezesSajatFelhasznalasEsSzallitoiVisszaruCsokkentiAKeszletet()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Termek termek = UjTermek(Egyedi("Csokkentett"));
                Raktar raktar = Adattar.GetRaktarak(false).First();
                Bevetelez(termek, raktar, 10);
                // A supplier partner is saved first because SzallitoiVisszaru takes the supplier
                // as an argument.
                Partner szallito = new Partner(Egyedi("Szallito"), "Budapest", "1111", "Fő utca 1.", 0) { Orszag = "Magyarország" };
                Adattar.partnertFelvesz(szallito);

                // Only the scrapping's returned object is kept, to check that saving gave it a
                // serial number.
                TermekKeszletCsokkentes selejt = Adattar.SaveTermekKeszletCsokkentes(new Selejtezes(foablak.User, DateTime.Now,
                    new List<TermekKeszletCsokkentesTetel> { new TermekKeszletCsokkentesTetel(termek, 1, "törött") }, raktar));
                Adattar.SaveTermekKeszletCsokkentes(new SajatFelhasznalas(foablak.User, DateTime.Now,
                    new List<TermekKeszletCsokkentesTetel> { new TermekKeszletCsokkentesTetel(termek, 2, "") }, raktar));
                Adattar.SaveTermekKeszletCsokkentes(new SzallitoiVisszaru(foablak.User, DateTime.Now,
                    new List<TermekKeszletCsokkentesTetel> { new TermekKeszletCsokkentesTetel(termek, 3, "") }, raktar, szallito));

                Assert.True(selejt.Sorszam > 0);
                // Three reductions of 1, 2 and 3 from 10 leave 10 − 1 − 2 − 3 = 4.
                Assert.Equal(4, Keszlet(raktar, termek));
                Assert.Empty(u.Szovegek);
            }
        }
            /// <summary>
        /// Leltar1 (stock-take valuation by date): GetLeltar1 gives the product's stock per
        /// warehouse at the end of the chosen day, none the day before.
        /// </summary>
        [Fact]
        public void ALeltarANapigBevetelezettKeszletetMutatja()
        {
            using (Uzenetek u = new Uzenetek())
            using (SzamlaTests.Foablak())
            {
                Termek termek = UjTermek(Egyedi("Leltarozott"));
                Raktar raktar = Adattar.GetRaktarak(false).First();
                // Five pieces received today, so the valuation for today includes them and the one
                // for yesterday does not.
                Bevetelez(termek, raktar, 5);

                // The query is filtered to this product and gives one row, with one column per
                // warehouse named "r" plus the warehouse id.
                System.Data.DataRow sor = Adattar.GetLeltar1(DateTime.Today, 1, termek).Rows.Cast<System.Data.DataRow>().Single();
                // For the day before, the product exists but the receipt is not counted, so its
                // warehouse column is 0.
                System.Data.DataRow tegnap = Adattar.GetLeltar1(DateTime.Today.AddDays(-1), 1, termek).Rows.Cast<System.Data.DataRow>().Single();

                Assert.Equal(5, Convert.ToDouble(sor["r" + raktar.Azonosito]));
                Assert.Equal(0, Convert.ToDouble(tegnap["r" + raktar.Azonosito]));
                // osszesen equals the single warehouse column here because the product was
                // received into one warehouse only.
                Assert.Equal(5, Convert.ToDouble(sor["osszesen"]));
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// TermekKeszletLeltar records the counted quantity (addKeszletKiegyenlites); the
        /// stock-take correction (LeltariKorrekcio1.BtnKiegyenlitesClick) reads the difference
        /// from GetLeltar1, books it in one transaction and rebuilds the stock table.
        /// </summary>
        [Fact]
        public void ALeltariKorrekcioAMegszamoltMennyisegreAllitjaAKeszletet()
        {
            using (Uzenetek u = new Uzenetek())
            using (SzamlaTests.Foablak())
            {
                Termek termek = UjTermek(Egyedi("Megszamolt"));
                Raktar raktar = Adattar.GetRaktarak(false).First();
                Bevetelez(termek, raktar, 10);
                // The product is read back by its id after the receipt, so the later calls work on
                // the stored record.
                termek = Adattar.GetTermekByAzon(termek.Azonosito);

                // Records a counted 7 against the 10 in stock; this alone does not change the
                // stock.
                Adattar.addKeszletKiegyenlites(7, termek, raktar);
                // This overload is not filtered by product, so the product's row is picked out by
                // its azon column.
                System.Data.DataRow sor = Adattar.GetLeltar1(1).Rows.Cast<System.Data.DataRow>()
                    .Single(r => r["azon"].ToString() == termek.Azonosito.ToString());
                // The difference column "r" plus warehouse id plus "_kulonbseg" holds counted
                // minus stock: 7 − 10 = −3.
                double kulonbseg = double.Parse(sor["r" + raktar.Azonosito + "_kulonbseg"].ToString());
                Assert.Equal(-3, kulonbseg);

                // A transaction is opened on the shared connection around Kiegyenlites, as the
                // correction window does, and committed right after.
                Npgsql.NpgsqlTransaction tranzakcio = ConnectionHandler.getConnection().BeginTransaction();
                // The correction is keyed by warehouse id and then by a product carrying only its
                // Azonosito, mapped to the −3 difference.
                Adattar.Kiegyenlites(new Dictionary<int, Dictionary<Termek, double>>
                {
                    { raktar.Azonosito, new Dictionary<Termek, double> { { new Termek { Azonosito = termek.Azonosito }, kulonbseg } } }
                });
                tranzakcio.Commit();
                // Rebuilds the stock table from the booked corrections; the stock read below
                // depends on this step.
                Adattar.KeszletKorrekcioLeltarAlapjan();

                // 10 + (−3) gives the counted 7, and the recorded count for the warehouse is
                // cleared back to 0.
                Assert.Equal(7, Keszlet(raktar, termek));
                Assert.Equal(0, Adattar.getKeszletKiegyenlites(termek, raktar));
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// MinMaxKeszletFelt_ltes: an edited level is saved with saveTermekKeszletei, and the
        /// list gives the quantity missing up to the maximum.
        /// </summary>
        [Fact]
        public void AMinMaxSzintMentveEsAHianyzoMennyisegAMaximumigSzamol()
        {
            using (Uzenetek u = new Uzenetek())
            using (SzamlaTests.Foablak())
            {
                Termek termek = UjTermek(Egyedi("Minmax"));
                Raktar raktar = Adattar.GetRaktarak(false).First();
                Bevetelez(termek, raktar, 5);

                // Product lines are found in the min/max list by product id because the list holds
                // HianyzoTermek entries, not products.
                Termek listan = Adattar.GetMinMaxListaRaktarra(raktar).Single(h => h.t.Azonosito == termek.Azonosito).t;
                listan.minMaxKeszletek[raktar].min = 2;
                listan.minMaxKeszletek[raktar].max = 20;
                // The edited levels are stored through the product object taken from the list,
                // which carries its per-warehouse min/max map.
                Adattar.saveTermekKeszletei(listan);

                HianyzoTermek hianyzo = Adattar.GetMinMaxListaRaktarra(raktar).Single(h => h.t.Azonosito == termek.Azonosito);
                Assert.Equal(2, hianyzo.t.minMaxKeszletek[raktar].min);
                // With 5 in stock and a maximum of 20, the quantity missing up to the maximum is
                // 20 − 5 = 15.
                Assert.Equal(15, hianyzo.HianyzoMennyiseg);
                Assert.Empty(u.Szovegek);
            }
        }
            /// <summary>
            /// Searches by name and by a single group together, so a hit means the product is in
            /// that group.
            /// </summary>
            private static List<Termek> CsoportbanKeres(TermekCsoport csoport, string megnevezes)
        {
            return Adattar.GetTermekek(new TermekSzuro { Megnevezes = megnevezes, TermekCsoportok = new List<TermekCsoport> { csoport } }, true);
        }

        /// <summary>
        /// termekCsoportokFelvetele makes the group, termekCsoporthozRendelese puts a product in
        /// it and termekCsoportbolTorlese takes it out; the product search filters by the group.
        /// </summary>
        [Fact]
        public void ATermekCsoporthozRendelveEsAbbolTorolveACsoportraSzurtKeresesKovetiAt()
        {
            using (Uzenetek u = new Uzenetek())
            using (SzamlaTests.Foablak())
            {
                string nev = Egyedi("Csoportos");
                Termek termek = UjTermek(nev);
                string csoportnev = Egyedi("Csoport");
                // The group is looked up again by its name after adding, to get the stored group
                // object.
                Adattar.addTermekCsoport(csoportnev, "leírás");
                TermekCsoport csoport = Adattar.getTermekCsoportok().Single(c => c.Nev == csoportnev);

                Adattar.addTermekToCsoport(csoport, termek);
                // After assignment, the search filtered by name and group finds exactly this one
                // product.
                Assert.Single(CsoportbanKeres(csoport, nev));

                Adattar.removeTermekFromCsoport(csoport, termek);
                // After removal, the same search finds nothing, though the product itself still
                // exists.
                Assert.Empty(CsoportbanKeres(csoport, nev));
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// ujKedvezmenyekKezelese.btnSzettMentes_Click saves a set with a percentage discount;
        /// termekSzettKeresese finds it by a member product, and termekSzettekModositasa deletes it.
        /// </summary>
        [Fact]
        public void ASzazalekosSzettAKedvezmennyelMentodikEsTorolheto()
        {
            using (Uzenetek u = new Uzenetek())
            using (SzamlaTests.Foablak())
            {
                Termek tag1 = UjTermek(Egyedi("Szett tag"));
                Termek tag2 = UjTermek(Egyedi("Szett tag"));
                string szettnev = Egyedi("Szett");
                Dictionary<Termek, double> mennyisegek = new Dictionary<Termek, double> { { tag1, 1 }, { tag2, 2 } };
                // as the window builds it with the percentage button checked and 10 typed in
                TermekSzett szett = new TermekSzett(szettnev, mennyisegek, false, Convert.ToDouble("10"), 0.0);
                // The set is marked active before saving, as the window does.
                szett.Aktiv = true;
                Adattar.AddSzett(szett);

                // The set is searched by name together with the second member only, so finding it
                // proves lookup by any member, not just the first.
                TermekSzett talalt = Adattar.GetTermekSzettek(szettnev, new List<Termek> { tag2 }).Single();
                // Fixaras false with 10 as the percentage: the set was saved as a percentage
                // discount, not as a fixed price.
                Assert.False(talalt.Fixaras);
                Assert.Equal(10, talalt.KedvezmenySzazalek);
                // Both members come back, with tag1 at 1 and tag2 at 2 in the saved map.
                Assert.Equal(2, talalt.Termekek.Count);

                // The set is deleted through the object that was read back, then a search by name
                // alone must find nothing.
                Adattar.DeleteSzett(talalt);
                Assert.Empty(Adattar.GetTermekSzettek(szettnev));
                Assert.Empty(u.Szovegek);
            }
        }
            /// <summary>
        /// PartnerKedvezmenytLetrehoz saves a partner's own discount on a product
        /// (SaveKedvezmeny); an invoice to that partner gets it on the item when its discount
        /// rules are applied.
        /// </summary>
        [Fact]
        public void APartnerEgyediKedvezmenyeASzamlaTetelereKerul()
        {
            using (Uzenetek u = new Uzenetek())
            using (SzamlaTests.Foablak())
            {
                Termek termek = UjTermek(Egyedi("Kedvezmenyes"));
                Partner partner = new Partner(Egyedi("Torzsvevo"), "Budapest", "1111", "Fő utca 1.", 0) { Orszag = "Magyarország" };
                Adattar.partnertFelvesz(partner);
                // The partner must be saved first so the discount row can refer to it. Szazalek
                // true makes Ar a percentage, here 15.
                Adattar.SaveKedvezmeny(partner, new List<PartnerEgyediTermekKedvezmeny>
                {
                    new PartnerEgyediTermekKedvezmeny { Partner = partner, Termek = termek, Szazalek = true, Ar = 15 }
                });

                // An invoice of 2 pieces to that partner, in forints, built the way the
                // new-invoice window builds it.
                Szamla szamla = UjSzamlaAbstractTermekek.szamlaFelepiteseAdatokbol(
                    new List<SzamlaTetel> { new SzamlaTetel(termek, 2, Penznem.Forint) }, 0, partner, DateTime.Today, DateTime.Today,
                    DateTime.Today, FizetesiMod.Keszpenz, Penznem.Forint, "", Adattar.GetSzamlaNyelvek().First(), false, true,
                    SzamlaTetelNyomtatasiTipus.szamla, null, Adattar.UzletekAdatai.Values.First(), Adattar.GetRaktarak(false).First());
                // The partner's own discount is applied only when the invoice's discount rules are
                // run.
                szamla.KedvezmenySzabalyokatAlkalmaz();

                // the percentage is read back from the rounded prices
                Assert.Equal(15, szamla.Tetelek.Single().KedvezmenySzazalek, 1);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// PartnerKedvezmenytLetrehoz with the same product in the list twice: the save succeeds
        /// and the later value is stored.
        /// </summary>
        [Fact]
        public void AKetszerFelvettTermekPartnerKedvezmenyeMentodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Termek termek = UjTermek(Egyedi("Ketszeres"));
                Partner partner = new Partner(Egyedi("Torzsvevo"), "Budapest", "1111", "Fő utca 1.", 0) { Orszag = "Magyarország" };
                Adattar.partnertFelvesz(partner);
                // Opens the real discount window as an MDI child, so saving goes through its own
                // button handler.
                var ablak = foablak.MDIShow(typeof(Ablakok.Termekek.PartnerKedvezmenytLetrehoz));
                // The partner has to be chosen first; the window's discount list belongs to it.
                Hiv(ablak, "PartnerKivalasztasa", partner);
                var lista = Mezo<System.ComponentModel.BindingList<PartnerEgyediTermekKedvezmeny>>(ablak, "_kedvezmenyek");
                // The same product is added twice to the bound list, at 15 and then 20, both as
                // percentages.
                lista.Add(new PartnerEgyediTermekKedvezmeny { Partner = partner, Termek = termek, Szazalek = true, Ar = 15 });
                lista.Add(new PartnerEgyediTermekKedvezmeny { Partner = partner, Termek = termek, Szazalek = true, Ar = 20 });
                // Saving must report success, and a single stored row remains, holding the later
                // value of 20.
                Katt(ablak, "BtnMentesClick");
                Assert.Contains(u.Szovegek, s => s.Contains("A kedvezményeket elmentettük!"));
                Assert.Equal(20, Adattar.GetPartnerTermekKedvezmeny(partner).Single().Ar);
            }
        }
            /// <summary>
        /// termekekCsoportosModositasa (percentage change): the list price of every selected
        /// product goes up by the given percent, the others stay.
        /// </summary>
        [Fact]
        public void ACsoportosModositasAKijeloltTermekekListaaratEmeli()
        {
            using (Uzenetek u = new Uzenetek())
            using (SzamlaTests.Foablak())
            {
                Termek t1 = UjTermek(Egyedi("Dragulo"));
                Termek t2 = UjTermek(Egyedi("Dragulo"));
                Termek marad = UjTermek(Egyedi("Marad"));

                // The percentage arrives as text converted to a double, the way the window reads
                // it: 10.
                Adattar.csopMod(termekTulajdonsagokModositasai.szazalekosNoveles, new List<Termek> { t1, t2 },
                    termekTulajdonsagok.listaar, Convert.ToDouble("10"));

                // Products made here start at a list price of 1000, as the untouched product
                // shows, so a 10 percent rise gives 1100.
                Assert.Equal(1100, Adattar.GetTermekByAzon(t1.Azonosito).Listaar.Kerekitetlen, 2);
                Assert.Equal(1100, Adattar.GetTermekByAzon(t2.Azonosito).Listaar.Kerekitetlen, 2);
                Assert.Equal(1000, Adattar.GetTermekByAzon(marad.Azonosito).Listaar.Kerekitetlen, 2);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// TermekekCsoportosTorlese.BtnTorolClick deletes every product of the chosen group.
        /// </summary>
        [Fact]
        public void ACsoportosTorlesACsoportMindenTermeketTorli()
        {
            using (Uzenetek u = new Uzenetek())
            using (SzamlaTests.Foablak())
            {
                string nev = Egyedi("Torlendo");
                string csoportnev = Egyedi("Torlendo csoport");
                Adattar.addTermekCsoport(csoportnev, "");
                // The group is read back by name to get the object used for assignment and
                // filtering.
                TermekCsoport csoport = Adattar.getTermekCsoportok().Single(c => c.Nev == csoportnev);
                Adattar.addTermekToCsoport(csoport, UjTermek(nev + " A"));
                Adattar.addTermekToCsoport(csoport, UjTermek(nev + " B"));

                // The filter has only the group set, so getTermekek returns every product in it,
                // and each is deleted in turn.
                TermekSzuro ts = new TermekSzuro();
                ts.TermekCsoportok = new List<TermekCsoport> { csoport };
                foreach (Termek t in ts.getTermekek(false))
                    Adattar.DeleteTermek(t.Azonosito);

                // Both products' names begin with nev, so a name search for nev must now find
                // neither of them.
                Assert.Empty(Adattar.GetTermekek(new TermekSzuro { Megnevezes = nev }, true));
                Assert.Empty(u.Szovegek);
            }
        }
            /// <summary>
        /// cikkszamElotag adds a prefix; the product form takes the article number from it
        /// (cikkszamElotagKivalasztasa: prefix + zero-padded number), and saving the product moves
        /// the prefix's counter on.
        /// </summary>
        [Fact]
        public void ACikkszamElotagbolKapottCikkszamUtanAzElotagSorszamaLep()
        {
            using (Uzenetek u = new Uzenetek())
            using (SzamlaTests.Foablak())
            {
                // The prefix is built from a Guid so each run gets its own counter.
                string elotag = "E" + Guid.NewGuid().ToString("N").Substring(0, 4).ToUpper();
                // The prefix is saved with a description and the number 10, then read back by its
                // text.
                Adattar.addCikkszamSorszamElotag(elotag, "Teszt előtag", 10);
                CikkszamElotag kivalasztott = Adattar.getCikkszamSorszamok().Single(e => e.Elotag == elotag);
                // The article number is the prefix followed by its counter text, as the product
                // form combines them.
                string cikkszam = kivalasztott.Elotag + kivalasztott.SorszamStr;
                // A new prefix starts at 1 and its counter is zero-padded to five digits, giving
                // the prefix plus "00001".
                Assert.Equal(elotag + "00001", cikkszam);

                // Saving a product with that article number keeps it unchanged.
                Assert.Equal(cikkszam, UjTermek(Egyedi("Elotagos"), cikkszam).Cikkszam);
                // After that save the counter is read back as "00002", with the prefix put in
                // front for the comparison.
                Assert.Equal(elotag + "00002", Adattar.getCikkszamSorszamok().Single(e => e.Elotag == elotag).SorszamStr.Insert(0, elotag));
                Assert.Empty(u.Szovegek);
            }
        }
            /// <summary>
        /// BizomanyiKihelyezesek.termekek.BtnLezarClick: the placement of a partner is saved
        /// (AddSzamla) and read back as the placement search lists it.
        /// </summary>
        private static BizomanyiKihelyezes Kihelyezes(MainWindow foablak, Partner partner, Termek termek, Raktar raktar, double mennyiseg)
        {
            // A single-line placement for the partner, in forints, from the given warehouse, built
            // with the first shop's data.
            BizomanyiKihelyezes bom = new BizomanyiKihelyezes(foablak.User, partner, new List<SzamlaTetel> { new SzamlaTetel(termek, mennyiseg, Penznem.Forint) },
                0, DateTime.Now, DateTime.Now, "", Adattar.UzletekAdatai.Values.First(), raktar);
            // The copy count comes from the shop's settings for the consignment-placement document
            // type.
            bom.Peldanyszam = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.bizomanyikihelyezes].Osszpeldanyszam;
            // AddSzamla returns the saved document; its Azon is used to find it again.
            int azon = Adattar.AddSzamla(bom).Azon;
            // A filter on document type and this one id reads the placement back in the form the
            // search lists it.
            SzamlaSzuro szuro = new SzamlaSzuro();
            szuro.Tipusok = new List<Szamlatipus> { Szamlatipus.bizomanyikihelyezes };
            szuro.SzamlaAzonok = new List<int> { azon };
            // The result is cast, so it is a BizomanyiKihelyezes only if the saved type reads back
            // as a placement.
            return (BizomanyiKihelyezes)szuro.getSzamlak().Single();
        }

        /// <summary>
        /// Saves a fresh partner to place goods with; RaktarAuditTests uses it too, which is why it
        /// is internal.
        /// </summary>
        internal static Partner BizomanyiPartner()
        {
            Partner partner = new Partner(Egyedi("Bizomanyos"), "Budapest", "1111", "Fő utca 1.", 0) { Orszag = "Magyarország" };
            Adattar.partnertFelvesz(partner);
            return partner;
        }

        /// <summary>
        /// A placement takes the goods out of the warehouse; settling it without an invoice
        /// (kezeleseSzamla.btnTovabb_Click, nothing invoiced) puts the returned part back and
        /// leaves the rest placed at the partner.
        /// </summary>
        [Fact]
        public void AKihelyezesKiveszAVisszavetelVisszateszAMaradekKihelyezveMarad()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Termek termek = UjTermek(Egyedi("Bizomanyi"));
                Raktar raktar = foablak.Raktar;
                Bevetelez(termek, raktar, 10);
                Partner partner = BizomanyiPartner();

                BizomanyiKihelyezes kihelyezes = Kihelyezes(foablak, partner, termek, raktar, 4);
                // Placing 4 out of 10 leaves 6 in the warehouse.
                Assert.Equal(6, Keszlet(raktar, termek));

                SzamlaTetel tetel = kihelyezes.Tetelek.Single();
                // Clones of the placed line split its 4 pieces into 1 that stays with the partner
                // and 3 that come back.
                SzamlaTetel marad = (SzamlaTetel)tetel.Clone();
                marad.Mennyiseg = 1;
                SzamlaTetel vissza = (SzamlaTetel)tetel.Clone();
                vissza.Mennyiseg = 3;
                BizomanyiKihelyezes ujKihelyezes;
                // No invoiced lines are given and the placement is passed as a clone. The call
                // returns the return document and gives the new, reduced placement through its out
                // parameter.
                BizomanyiVisszavetelezese visszavetel = Adattar.szamlaNelkulBizomanyitEsVisszahelyezestNyomatat(partner, new List<SzamlaTetel> { marad },
                    DateTime.Now, "", null, new List<SzamlaTetel> { vissza }, new List<SzamlaTetel>(), raktar,
                    new List<BizomanyiKihelyezes> { (BizomanyiKihelyezes)kihelyezes.Clone() }, false, false, out ujKihelyezes);

                Assert.NotNull(visszavetel);
                // The 3 returned pieces go back: 6 + 3 = 9.
                Assert.Equal(9, Keszlet(raktar, termek));
                // The new placement holds only the 1 piece left at the partner.
                Assert.Equal(1, ujKihelyezes.Tetelek.Single().Mennyiseg);
                Assert.Empty(u.Szovegek);
            }
        }
            /// <summary>
        /// kihelyezesekKezeleseBizomanyiTetelek hands the chosen placements to
        /// kezeleseBizomanyiTetelekKezelese1; with everything invoiced, kezeleseTermekek closes
        /// the invoice together with the placement: the goods stay out of the warehouse and the
        /// placement is settled.
        /// </summary>
        [Fact]
        public void ABizomanyiElszamolasSzamlatKeszitEsAKihelyezestLezarja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Termek termek = UjTermek(Egyedi("Elszamolt"));
                Raktar raktar = foablak.Raktar;
                Bevetelez(termek, raktar, 10);
                Partner partner = BizomanyiPartner();
                BizomanyiKihelyezes kihelyezes = Kihelyezes(foablak, partner, termek, raktar, 4);

                // Opening the handling window with the placement only checks that it opens with
                // this argument; it is closed right after.
                System.Windows.Forms.Form kezeles = foablak.MDIShow(typeof(Ablakok.BizomanyiKihelyezesek.kezeleseBizomanyiTetelekKezelese1),
                    new object[] { new List<AbsztraktSzamla> { kihelyezes } });
                kezeles.Close();

                // All 4 placed pieces are invoiced, so nothing is returned and nothing stays at
                // the partner.
                SzamlaTetel szamlaz = (SzamlaTetel)kihelyezes.Tetelek.Single().Clone();
                Szamla szamla = UjSzamlaAbstractTermekek.szamlaFelepiteseAdatokbol(new List<SzamlaTetel> { (SzamlaTetel)szamlaz.Clone() }, 0, partner,
                    DateTime.Today, DateTime.Today, DateTime.Today, FizetesiMod.Keszpenz, Penznem.Forint, "", Adattar.GetSzamlaNyelvek().First(), false, true,
                    SzamlaTetelNyomtatasiTipus.szamla, null, Adattar.UzletekAdatai.Values.First(), raktar, false, false, null);
                // The invoice is closed as an invoice made from a placement; the placed line is
                // passed in the invoiced list, and the other two lists are empty.
                AbsztraktSzamla kesz = UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(szamla, null, 0, null, null, null, Adattar.LezarTipusok.bizomanyibolSzamla,
                    new List<SzamlaTetel>(), new List<SzamlaTetel>(), new List<SzamlaTetel> { szamlaz },
                    new List<BizomanyiKihelyezes> { (BizomanyiKihelyezes)kihelyezes.Clone() }, false, false, false, false, NyomtatasTipus.A4es, null, false, null, partner, false);

                Assert.True(kesz.Azonosito > 0);
                // Stock stays at 6: invoicing placed goods does not take them out of the warehouse
                // a second time.
                Assert.Equal(6, Keszlet(raktar, termek));
                SzamlaSzuro szuro = new SzamlaSzuro();
                szuro.Tipusok = new List<Szamlatipus> { Szamlatipus.bizomanyikihelyezes };
                szuro.SzamlaAzonok = new List<int> { kihelyezes.Azonosito };
                // The placement is settled, so the search by its type and id no longer finds it.
                Assert.Empty(szuro.getSzamlak());
                Assert.Empty(u.Szovegek);
            }
        }
            /// <summary>
        /// BizPartnerbolRaktar._befejezes_Click: a partner's placements become the stock of a
        /// consignment warehouse made for the partner, which the consignment warehouse list
        /// (BizomanyiRaktarLista) shows.
        /// </summary>
        [Fact]
        public void APartnerKihelyezeseiABizomanyosRaktarKeszleteveValnak()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Termek termek = UjTermek(Egyedi("Raktarba kerulo"));
                Raktar raktar = foablak.Raktar;
                Bevetelez(termek, raktar, 10);
                Partner partner = BizomanyiPartner();
                Kihelyezes(foablak, partner, termek, raktar, 4);

                // _betoltes_Click
                SzamlaSzuro sz = new SzamlaSzuro();
                sz.Tipusok = new List<Szamlatipus> { Szamlatipus.bizomanyikihelyezes };
                sz.Vevo = partner;
                // The partner's placements are listed by document type and buyer, as the window's
                // load button does; only the one made here is expected.
                List<BizomanyiKihelyezes> szamlak = Adattar.GetSzamlak_OLD(sz, true).Cast<BizomanyiKihelyezes>().ToList();
                Assert.Single(szamlak);

                // _befejezes_Click
                int raktarazon = Adattar.addRaktar("BIZO " + partner.Partnernev, "", "", "", false, true, partner.Azonosito);
                Raktar ujra = Adattar.GetRaktarByAzon(raktarazon);
                // Each placement is deleted, its lines are moved to the new warehouse with a note
                // naming the source document, and a return document is recorded for them.
                foreach (BizomanyiKihelyezes szamla in szamlak)
                {
                    Adattar.BizomanyiKihelyezestTorol(szamla);
                    RaktarkoziMozgatas mozgatas = new RaktarkoziMozgatas(foablak.User, szamla.Raktar, ujra, DateTime.Now);
                    foreach (SzamlaTetel tetel in szamla.Tetelek)
                        mozgatas.addTetel(new RaktarkoziMozgatasTetel(tetel.Tetel, tetel.Mennyiseg, szamla.SorszamTeljes + " bizonylatból átalakítva"));
                    Adattar.mozgatRaktarakKozott(mozgatas, true, true);
                    BizomanyiVisszavetelezese visszav = new BizomanyiVisszavetelezese(foablak.User, partner, szamla.Tetelek, DateTime.Now, szamla.Raktar, Adattar.UzletAdatok);
                    Adattar.BizomanyiKihKezRaktarbaVisszarak(szamla.Tetelek, szamla.Raktar, szamlak, visszav);
                }

                // In the end 6 remain in the original warehouse and the 4 placed pieces are in the
                // partner's warehouse.
                Assert.Equal(6, Keszlet(raktar, termek));
                Assert.Equal(4, Keszlet(ujra, termek));
                Assert.Empty(Adattar.GetSzamlak_OLD(sz, true));
                // The consignment warehouse list shows the new warehouse with this partner and a
                // total of 4 pieces.
                BizomanyiRaktarListaITEM sor = Adattar.getBizomanyiRaktarLista().Single(r => r.Raktar.Azonosito == raktarazon);
                Assert.Equal(partner.Azonosito, sor.Partner.Azonosito);
                Assert.Equal(4, sor.Osszdarab);
                Assert.Empty(u.Szovegek);
            }
        }
            /// <summary>
        /// termekekCsoportosModositasa.Kerekites: the list prices of the selected products are
        /// rounded to whole numbers, and the program goes on working with the database.
        /// </summary>
        [Fact]
        public void ACsoportosKerekitesEgeszreKerekitiAListaarat()
        {
            using (Uzenetek u = new Uzenetek())
            using (SzamlaTests.Foablak())
            {
                string nev = Egyedi("Kerekitett");
                // The product is made with a list price of 1234.56, which has a fractional part to
                // round.
                Termek termek = UjTermek(nev, "", 1234.56);

                // Rounding takes no amount, so the value passed is the text "0".
                Adattar.csopMod(termekTulajdonsagokModositasai.kerekitesEgeszre, new List<Termek> { termek }, termekTulajdonsagok.listaar, 0.ToString());

                // 1234.56 rounded to a whole number gives 1235.
                Assert.Equal(1235, Adattar.GetTermekByAzon(termek.Azonosito).Listaar.Kerekitetlen, 2);
                Assert.Empty(u.Szovegek);
            }
        }
            /// <summary>
        /// Létező termék bevételezése: the menu opens the import window on the stock tab with
        /// existing products; its import reads the file (ImportExport.KeszletBovites) and books
        /// the receipt into the warehouse named in the row.
        /// </summary>
        [Fact]
        public void ALetezoTermekekFajlbolBevetelezveAKeszletNo()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                // The article code is built from a Guid and also names the temporary file.
                string cikkszam = "LT" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
                Termek termek = UjTermek(Egyedi("Fajlbol"), cikkszam);
                Raktar raktar = foablak.Raktar;
                // The file is written to the temp folder and deleted after the import.
                string fajl = System.IO.Path.Combine(System.IO.Path.GetTempPath(), cikkszam + ".txt");
                // A tab-separated header and one row: today's date, the warehouse by its name, a
                // purchase price of 500, quantity 7, and empty currency and serial-number fields.
                System.IO.File.WriteAllText(fajl,
                    "cikkszam\tdatum\tbeszallito\traktar\tbizonylatszam\tvalutasar\tpenznem\ttenylegesbeszerzesiar\tgyariszamok\tmennyiseg\n" +
                    cikkszam + "\t" + DateTime.Today.ToShortDateString() + "\tSzallito Kft\t" + raktar.Nev + "\tBIZ-9\t\t\t500\t\t7\n",
                    System.Text.Encoding.UTF8);

                // KeszletBovites reads the file and books the row into the warehouse its raktar
                // column names.
                ImportExport.KeszletBovites(fajl);
                System.IO.File.Delete(fajl);

                // The product started with no stock, so the 7 pieces from the file are all it
                // holds.
                Assert.Equal(7, Keszlet(raktar, termek));
                Assert.Empty(u.Szovegek);
            }
        }
    }
}
