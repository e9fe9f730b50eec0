using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Ablakok.ujSzamla.BizomanyiRaktarak;
using BelsaVia.Ablakok.ujSzamla.GarancialisLista;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;
using static BelsaVia.Tests.Ablak;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Documents made from other documents (quote, cash-register sale, web-shop order, consignment
    /// warehouse), the receipt-book sale, group invoices, the RMA list, saved drafts and the windows
    /// around a saved invoice: each job as its windows run it (copies to print set to 0 unless the
    /// job is the printing).
    /// </summary>
    [Collection("adatbazis")]
    public class SzamlaKeszitesTests
    {
        /// <summary>
        /// The header step: forint, cash, then Tovább (which opens the items step in the main window).
        /// </summary>
        internal static T Tovabb<T>(MainWindow foablak, UjSzamlaAbstractSzamla fejlec) where T : Form
        {
            foablak.Show();
            fejlec.Show();
            ComboBox penznem = Ablak.Mezo<ComboBox>(fejlec, "cbxSzamlaPenznem");
            penznem.SelectedIndex = penznem.FindStringExact("HUF");
            Ablak.Mezo<ComboBox>(fejlec, "cbxSzamlaFizetesiMod").SelectedItem = FizetesiMod.Keszpenz;
            fejlec.btnTovabb_Click(fejlec, EventArgs.Empty);
            return foablak.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// The items step: the closing button as the user presses it, with no copies to print.
        /// </summary>
        internal static void Lezar(Form ablak)
        {
            ablak.Show();
            Ablak.Mezo<NumericUpDown>(ablak, "nudPeldanyszam").Value = 0;
            Ablak.Mezo<Button>(ablak, "btnSzLezar").PerformClick();
        }

        private static ToolStripMenuItem Menupont(MainWindow foablak, string felirat)
        {
            foablak.Show();
            return foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Számlázás")
                .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == felirat);
        }

        private static int AmiLezarta(AbsztraktSzamla bizonylat)
        {
            object azon = DBCore.Scalar("SELECT szamlaamilezarta FROM szamlak WHERE azon = " + bizonylat.Azonosito);
            return azon is int ? (int)azon : 0;
        }

        [Fact]
        public void AzArajanlatbolKeszultSzamlaAzArajanlatotLezarja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("arajanlatbol", 400, 3);
                Arajanlat aj = new Arajanlat(MainWindow.CurrentApp.User, minta.Vevo, minta.Tetelek, 0, DateTime.Today, "", DateTime.Today.AddDays(30),
                    minta.Uzletadatok, minta.Raktar) { Penznem = Penznem.Forint };
                aj = (Arajanlat)Adattar.GetBizonylatByAzon(Adattar.AddSzamla(aj).Azon);

                // ArajanlatbolSzamlatKeszit opens the header step with the chosen quote
                Lezar(Tovabb<ujSzamlaArajanlatbolSzamlatNyomtatTermekek>(foablak, new ujSzamlaArajanlatbolSzamlatNyomtat(aj)));

                int szamlaAzon = AmiLezarta(aj);
                Assert.True(szamlaAzon > 0, string.Join("\n", u.Szovegek));
                AbsztraktSzamla szamla = Adattar.GetBizonylatByAzon(szamlaAzon);
                Assert.IsType<Szamla>(szamla);
                Assert.Equal(1200, szamla.TeljesOsszeg, 2);
            }
        }

        /// <summary>
        /// The receipt-book sale as the menu item runs it: header (partner, receipt number), items, closing.
        /// Closed first with "5,5" in the whole-document discount box (the box lets it through): the
        /// error is reported, nothing is saved and the window stays open.
        /// </summary>
        [Fact]
        public void ASzamlatombosEladasABlokkSorszamavalMentodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("szamlatombos", 250, 2);
                ujSzamlaSzamlatombosEladasTermekek tetelek = SzamlatombosEladasTetelei(foablak, minta.Vevo, "B-77");
                Hiv(tetelek, "hozzaad", minta.Tetelek[0], false, false, true);
                Ablak.Mezo<TextBox>(tetelek, "txbSzKedvezmenyTeljesSzamlara").Text = "5,5";
                long elotte = Convert.ToInt64(DBCore.Scalar("SELECT count(*) FROM szamlak"));
                Lezar(tetelek);
                Assert.Contains(u.Szovegek, s => s.Contains("Hiba a számla lezárása során!"));
                Assert.Equal(elotte, Convert.ToInt64(DBCore.Scalar("SELECT count(*) FROM szamlak")));
                Assert.Contains(tetelek, foablak.MdiChildren);

                Ablak.Mezo<TextBox>(tetelek, "txbSzKedvezmenyTeljesSzamlara").Text = "0";
                Lezar(tetelek);

                int azon = (int)DBCore.Scalar("SELECT max(azon) FROM szamlak");
                AbsztraktSzamla eladas = Adattar.GetBizonylatByAzon(azon);
                Assert.True(eladas is SzamlatombosEladas, string.Join("\n", u.Szovegek));
                Assert.Equal(500, eladas.TeljesOsszeg, 2);
                Assert.Contains("B.sz.: B-77", eladas.ExtraMegjegyzes);
            }
        }

        /// <summary>
        /// The receipt-book sale opened from the main window's menu item: the header (partner, cash,
        /// receipt number) filled and passed on; its items step.
        /// </summary>
        static ujSzamlaSzamlatombosEladasTermekek SzamlatombosEladasTetelei(MainWindow foablak, Partner vevo, string sorszam)
        {
            foablak.FelhasznaloiBeallitasok.SzamlaNyomtato = "PDF";
            foablak.Show();
            Hiv(foablak, "SzamlatombosEladasToolStripMenuItemClick", foablak, EventArgs.Empty);
            ujSzamlaSzamlatombosEladasSzamla fejlec = foablak.MdiChildren.OfType<ujSzamlaSzamlatombosEladasSzamla>().Single();
            Hiv(fejlec, "partnertKivalaszt", vevo);
            Ablak.Mezo<ComboBox>(fejlec, "cbxSzamlaFizetesiMod").SelectedItem = FizetesiMod.Keszpenz;
            Ablak.Mezo<TextBox>(fejlec, "txbSzamlaSorszama").Text = sorszam;
            fejlec.btnTovabb_Click(fejlec, EventArgs.Empty);
            return foablak.MdiChildren.OfType<ujSzamlaSzamlatombosEladasTermekek>().Single();
        }

        /// <summary>
        /// The receipt-book sale of two products that make up an active fixed-price set, with another
        /// set defined: both stay on the sale (the set's discount is spread over them). A set of two of
        /// one product forms from two discounted lines of one unit whose sum is above the set's price.
        /// </summary>
        [Fact]
        public void ASzamlatombosEladasonASzettTagjaiMegmaradnak()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("szettes1", 1000, 1);
                SzamlaTetel masik = SzamlaTests.UjSzamla("szettes2", 500, 1).Tetelek[0];
                Adattar.AddSzett(new TermekSzett(Egyedi("Szett"), new Dictionary<Termek, double> { { minta.Tetelek[0].Tetel, 1 }, { masik.Tetel, 1 } },
                    true, 1200, 0) { Aktiv = true });
                // a second active set, not formed here (the sets are sorted before they are tried)
                Adattar.AddSzett(new TermekSzett(Egyedi("Szett"), new Dictionary<Termek, double> { { masik.Tetel, 2 } }, false, 10, 0) { Aktiv = true });
                ujSzamlaSzamlatombosEladasTermekek tetelek = SzamlatombosEladasTetelei(foablak, minta.Vevo, "");
                Hiv(tetelek, "hozzaad", minta.Tetelek[0], false, false, true);
                Hiv(tetelek, "hozzaad", masik, false, false, true);
                Lezar(tetelek);

                AbsztraktSzamla eladas = Adattar.GetBizonylatByAzon((int)DBCore.Scalar("SELECT max(azon) FROM szamlak"));
                Assert.Equal(new[] { minta.Tetelek[0].Tetel.Azonosito, masik.Tetel.Azonosito }, eladas.Tetelek.Select(t => t.Tetel.Azonosito).OrderBy(a => a));
                Assert.Equal(1200, eladas.TeljesOsszeg, 0);

                // a member needed twice, on two lines of one unit at 10% and 5% off (900 + 950): the set
                // of 1800 is worth forming
                Termek tag = SzamlaTests.UjSzamla("szettes3", 1000, 1).Tetelek[0].Tetel;
                Adattar.AddSzett(new TermekSzett(Egyedi("Szett"), new Dictionary<Termek, double> { { tag, 2 } }, true, 1800, 0) { Aktiv = true });
                tetelek = SzamlatombosEladasTetelei(foablak, minta.Vevo, "");
                Hiv(tetelek, "hozzaad", new SzamlaTetel(tag, 1, Penznem.Forint) { KedvezmenySzazalek = 10 }, false, true, true);
                Hiv(tetelek, "hozzaad", new SzamlaTetel(tag, 1, Penznem.Forint) { KedvezmenySzazalek = 5 }, false, true, true);
                Lezar(tetelek);
                eladas = Adattar.GetBizonylatByAzon((int)DBCore.Scalar("SELECT max(azon) FROM szamlak"));
                Assert.True(eladas.TeljesOsszeg < 1850, eladas.TeljesOsszeg.ToString());
            }
        }

        /// <summary>
        /// An invoice from a cash-register sale: the sale is reversed and its items go onto a new invoice.
        /// </summary>
        [Fact]
        public void APenztargepesEladasbolSzamlaKeszulEsAzEladasSztornozodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("penztargepbol", 300, 2);
                // with no tax number the invoice's items step asks for one
                minta.Vevo.Adoszam = "12345676-2-41";
                Adattar.modifyPartner(minta.Vevo);
                SzamlatombosEladas eladas = new SzamlatombosEladas(MainWindow.CurrentApp.User, minta.Vevo, minta.Tetelek, 0, DateTime.Today, DateTime.Today,
                    DateTime.Today, FizetesiMod.Keszpenz, Penznem.Forint, "B.sz.: 12\n", minta.Nyelv, minta.Uzletadatok, minta.Raktar) { Kiegyenlitett = true };
                eladas = (SzamlatombosEladas)Adattar.GetBizonylatByAzon(Adattar.AddSzamla(eladas).Azon);

                foablak.Show();
                penztargepesEladasbolSzamla kereses = new penztargepesEladasbolSzamla { MdiParent = foablak };
                Hiv(kereses, "RefreshDatagridviewAndLoadData", eladas.SorszamTeljes);
                DataGridView sorok = kereses.DGWSzamlak;
                sorok.Rows.Cast<DataGridViewRow>().Single(r => ((AbsztraktSzamla)r.DataBoundItem).Azonosito == eladas.Azonosito).Selected = true;
                Hiv(kereses, "BtnFakultativClick", kereses, EventArgs.Empty);
                ujSzamlaPenztargepesEladasbolSzamla fejlec = foablak.MdiChildren.OfType<ujSzamlaPenztargepesEladasbolSzamla>().SingleOrDefault();
                Assert.True(fejlec != null, string.Join("\n", u.Szovegek));
                Hiv(fejlec, "partnertKivalaszt", eladas.Vevo);
                ujSzamlaPenztargepesEladasbolTermekek tetelek = Tovabb<ujSzamlaPenztargepesEladasbolTermekek>(foablak, fejlec);
                Lezar(tetelek);

                int azon = (int)DBCore.Scalar("SELECT max(azon) FROM szamlak");
                AbsztraktSzamla szamla = Adattar.GetBizonylatByAzon(azon);
                Assert.True(szamla.GetType() == typeof(Szamla), string.Join("\n", u.Szovegek));
                Assert.Equal(600, szamla.TeljesOsszeg, 2);
                Assert.Contains(eladas.SorszamTeljes, szamla.ExtraMegjegyzes);
                Assert.True(AmiLezarta(eladas) > 0);
            }
        }

        /// <summary>
        /// An order row of the web shop (as the partial fulfilment saves the rest of an order), read
        /// back as the incoming-orders window reads it.
        /// </summary>
        private static WebaruhazRendeles UjRendeles(Szamla minta)
        {
            WebaruhazRendeles rendeles = new WebaruhazRendeles("", DateTime.Today, FizetesiMod.Keszpenz, minta.Vevo.Azonosito, minta.Vevo.Partnernev,
                "webes rendelés", rendelesStatusz.feldolgozas_alatt) { Raktar = minta.Raktar };
            rendeles.Tetelek.Add(minta.Tetelek[0]);
            // the program's start loads the payment modes into the cache (Adattar.LoadCache)
            Adattar.GetFizetesiModok();
            return Adattar.getRendelesMindennel(Adattar.AddRendeles(rendeles).Azon);
        }

        [Fact]
        public void AWebesRendelesbolKeszultSzamlaARendelestLezarja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("webrendelesbol", 700, 2);
                minta.Vevo.Adoszam = "12345676-2-41";
                Adattar.modifyPartner(minta.Vevo);
                WebaruhazRendeles rendeles = UjRendeles(minta);

                // BeerkezoRendelesek opens the header step with the chosen order; a first close with
                // a discount that is not a whole number fails and leaves the closing button usable
                Form tetelek = Tovabb<ujSzamlaWebaruhazRendelesbolTermekek>(foablak, new ujSzamlaWebaruhazRendelesbolSzamla(rendeles));
                TextBox kedvezmeny = Ablak.Mezo<TextBox>(tetelek, "txbSzKedvezmenyTeljesSzamlara");
                kedvezmeny.Text = "1,5";
                Lezar(tetelek);
                kedvezmeny.Text = "0";
                Lezar(tetelek);

                WebaruhazRendeles olvasott = Adattar.getRendelesMindennel(rendeles.Azon);
                Assert.True(olvasott.Szamlaazon > 0, string.Join("\n", u.Szovegek));
                Assert.Equal(rendelesStatusz.szamlazva, olvasott.statusz);
                AbsztraktSzamla szamla = Adattar.GetBizonylatByAzon(olvasott.Szamlaazon);
                Assert.Equal(1400, szamla.TeljesOsszeg, 2);
                Assert.Contains("Rendelésazonosító: " + rendeles.Azon, szamla.ExtraMegjegyzes);
            }
        }

        /// <summary>
        /// A new web-shop order (BeerkezoRendelesek → "Új rendelés") with a 10% discount: the order
        /// the preview builds leaves the editor's lines as they are, so the stored order is
        /// discounted once. The expected arrival date chosen in the first window reaches the order.
        /// </summary>
        [Fact]
        public void AzUjWebesRendelesKedvezmenyeAzElonezetUtanIsEgyszerSzamit()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("uj rendeles", 1000, 1);
                ujSzamlaWebaruhazRendelesKeszitese fejlec = new ujSzamlaWebaruhazRendelesKeszitese();
                Hiv(fejlec, "partnertKivalaszt", minta.Vevo);
                DateTime varhato = DateTime.Today.AddDays(12);
                Mezo<DateTimePicker>(fejlec, "dtpSzamlaTeljesites").Value = varhato;
                Form tetelek = Tovabb<ujSzamlaWebaruhazRendelesKesziteseTermekek>(foablak, fejlec);
                SzamlaTetel sor = minta.Tetelek[0];
                Mezo<System.ComponentModel.BindingList<SzamlaTetel>>(tetelek, "lstSzamlaTetelek").Add(sor);
                Mezo<TextBox>(tetelek, "txbSzKedvezmenyTeljesSzamlara").Text = "10";
                // BtnNyomtatasiElonezetClick shows the order this builds
                WebaruhazRendeles elonezet = (WebaruhazRendeles)Hiv(tetelek, "CreateRendeles");
                Assert.Equal(varhato, elonezet.VarhatoBeerkezes);
                Lezar(tetelek);

                int azon = DBCore.Scalar("SELECT max(azon) FROM webaruhaz.rendelesek WHERE partnerazon = " + minta.Vevo.Azonosito);
                Assert.Equal(900, Adattar.getRendelesMindennel(azon).Tetelek.Single().BruttoErtek, 2);
                Assert.Equal(1000, sor.BruttoErtek, 2);
            }
        }

        /// <summary>
        /// An invoice from a consignment warehouse: BizomanyiRaktarKezelese hands the partner, the
        /// warehouse and the items to be invoiced to the header step; the invoice takes them from there.
        /// </summary>
        [Fact]
        public void ABizomanyiRaktarbolKeszultSzamlaAzOttaniKeszletetCsokkenti()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("bizomanyi", 900, 2);
                minta.Vevo.Adoszam = "12345676-2-41";
                Adattar.modifyPartner(minta.Vevo);
                int raktarAzon = Adattar.addRaktar("Bizományi raktár", "", "", "", false, true, minta.Vevo.Azonosito);
                Raktar raktar = Adattar.GetRaktarak(false).Single(r => r.Azonosito == raktarAzon);
                Termek termek = minta.Tetelek[0].Tetel as Termek;
                Penznem forint = Adattar.GetPenznemek().First();
                Adattar.TermekBevetelezes(new BeszerzesTorzs(MainWindow.CurrentApp.User, DateTime.Now, raktar, forint,
                    new Beszerzes(termek, DateTime.Now, raktar, 500, 500, 5, "BIZ-2", "Szallito Kft", MainWindow.CurrentApp.User, forint)));

                BizoUjSzamlaTermekek tetelek = Tovabb<BizoUjSzamlaTermekek>(foablak, new BizoUjSzamlaSzamla(minta.Vevo, raktar, minta.Tetelek));
                Lezar(tetelek);

                AbsztraktSzamla szamla = Adattar.GetBizonylatByAzon((int)DBCore.Scalar("SELECT max(azon) FROM szamlak"));
                Assert.True(szamla.GetType() == typeof(Szamla), string.Join("\n", u.Szovegek));
                Assert.Equal(1800, szamla.TeljesOsszeg, 2);
                Assert.Equal(raktarAzon, szamla.Raktar.Azonosito);
                Assert.Equal(3m, Adattar.getTermekKeszlete(raktarAzon, termek.Azonosito));
            }
        }

        /// <summary>
        /// A group invoice: the same items go to every partner of the list, one invoice each.
        /// </summary>
        [Fact]
        public void ACsoportosSzamlaMindenPartnernekKulonSzamlatKeszit()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("csoportos1", 150, 4);
                Partner masik = SzamlaTests.UjSzamla("csoportos2", 10, 1).Vevo;
                int elotte = (int)DBCore.Scalar("SELECT count(*) FROM szamlak");

                foablak.Show();
                Hiv(foablak, "CsoportosSzamlaToolStripMenuItemClick", foablak, EventArgs.Empty);
                CsoportosSzamla fejlec = foablak.MdiChildren.OfType<CsoportosSzamla>().Single();
                // as the partner search dialog of "Partner hozzáadása" hands them over
                PartnerDgw partnerek = Ablak.Mezo<PartnerDgw>(fejlec, "partnerDgw");
                partnerek.AddPartner(minta.Vevo);
                partnerek.AddPartner(masik);
                Ablak.Mezo<Button>(fejlec, "_btnTovabb").PerformClick();
                CsoportosSzamlaTermekek tetelek = foablak.MdiChildren.OfType<CsoportosSzamlaTermekek>().SingleOrDefault();
                Assert.True(tetelek != null, string.Join("\n", u.Szovegek));
                Hiv(tetelek, "hozzaad", minta.Tetelek[0], true, false, true);
                Lezar(tetelek);

                List<AbsztraktSzamla> szamlak = new List<AbsztraktSzamla>();
                for (int i = 0; i < 2; i++)
                    szamlak.Add(Adattar.GetBizonylatByAzon((int)DBCore.Scalar("SELECT max(azon) - " + i + " FROM szamlak")));
                Assert.True(elotte + 2 == (int)DBCore.Scalar("SELECT count(*) FROM szamlak"), string.Join("\n", u.Szovegek));
                Assert.Equal(new[] { minta.Vevo.Azonosito, masik.Azonosito }.OrderBy(a => a), szamlak.Select(s => s.Vevo.Azonosito).OrderBy(a => a));
                Assert.All(szamlak, s => Assert.Equal(600, s.TeljesOsszeg, 2));
                Assert.NotEqual(szamlak[0].Sorszam, szamlak[1].Sorszam);
            }
        }

        /// <summary>
        /// The warranty (RMA) list to a manufacturer: header (partner, date), items, closing saves it.
        /// </summary>
        [Fact]
        public void AzRmaListaMentodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("rma", 2000, 1);
                Menupont(foablak, "RMA készítése").PerformClick();
                UjBizonylatGarlista fejlec = foablak.MdiChildren.OfType<UjBizonylatGarlista>().Single();
                Hiv(fejlec, "partnertKivalaszt", minta.Vevo);
                fejlec.btnTovabb_Click(fejlec, EventArgs.Empty);
                UjBizonylatGarlistaTermekek tetelek = foablak.MdiChildren.OfType<UjBizonylatGarlistaTermekek>().SingleOrDefault();
                Assert.True(tetelek != null, string.Join("\n", u.Szovegek));
                Hiv(tetelek, "hozzaad", minta.Tetelek[0], true, false, true);
                Lezar(tetelek);

                AbsztraktSzamla rma = Adattar.GetBizonylatByAzon((int)DBCore.Scalar("SELECT max(azon) FROM szamlak"));
                Assert.True(rma is GyartoiGaranciaUj, string.Join("\n", u.Szovegek));
                Assert.Equal(minta.Vevo.Azonosito, rma.Vevo.Azonosito);
                Assert.Single(rma.Tetelek);
                Assert.True(tetelek.IsDisposed, string.Join("\n", u.Szovegek));
            }
        }

        /// <summary>
        /// A closed cash invoice (SzamlaTests), read back by its id.
        /// </summary>
        private static Szamla KeszSzamla(Szamla szamla)
        {
            AbsztraktSzamla kesz = UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(szamla, null, 0, null, null, null, false,
                Adattar.LezarTipusok.szamla, NyomtatasTipus.A4es, false, null, false);
            return (Szamla)Adattar.GetBizonylatByAzon(kesz.Azonosito);
        }

        /// <summary>
        /// Reprint with edited notes: the edited item note goes onto the printed copy; the stored
        /// print image keeps the original.
        /// </summary>
        [Fact]
        public void AzUjranyomtatasAzAtirtTetelmegjegyzessselNyomtat()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("ujranyomtatas", 100, 1);
                minta.Tetelek[0].TetelMegjegyzes = "eredeti megjegyzés";
                Szamla szamla = KeszSzamla(minta);
                foablak.FelhasznaloiBeallitasok.SzamlaNyomtato = "PDF";

                // szamlaUjraNyomtatasaKereses opens it with the chosen invoice
                foablak.Show();
                szamlaUjranyomtatasa ablak = (szamlaUjranyomtatasa)foablak.MDIShow(typeof(szamlaUjranyomtatasa), szamla);
                DataGridView megjegyzesek = Ablak.Mezo<DataGridView>(ablak, "dgwMegjegyzesek");
                string eredeti = (string)megjegyzesek[0, 0].Value;
                Assert.StartsWith("eredeti megjegyzés", eredeti);
                megjegyzesek.CurrentCell = megjegyzesek[1, 0];
                megjegyzesek.BeginEdit(false);
                megjegyzesek.EditingControl.Text = "átírt megjegyzés";
                megjegyzesek.EndEdit();
                Ablak.Mezo<Button>(ablak, "btnNyomtat").PerformClick();

                // saving the invoice also sent it to NAV, whose stand-in this test does not start
                Assert.All(u.Szovegek, s => Assert.True(s.Contains("NAV") || s.Contains("POST"), s));
                Assert.Equal("átírt megjegyzés", szamla.NyomtatottSzamla.Szamlatetelek[0].Megjegyzes);
                Assert.Equal(1, szamla.EddigKinyomtatvaEredeti);
                Assert.Equal(eredeti, Adattar.GetNyomtatottSzamla(szamla).Szamlatetelek[0].Megjegyzes);
            }
        }

        /// <summary>
        /// The details window of a saved invoice, as the toolbar's quick search opens it by serial.
        /// </summary>
        [Fact]
        public void ASzamlaAdataiAGyorskeresobolMegnyilik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla szamla = KeszSzamla(SzamlaTests.UjSzamla("adatlap", 250, 2));
                foablak.Show();
                Gyorskereso.handleInput(szamla.SorszamTeljes);

                szamlaAdatai adatlap = foablak.MdiChildren.OfType<szamlaAdatai>().SingleOrDefault();
                Assert.True(adatlap != null, string.Join("\n", u.Szovegek));
                Assert.Equal("Bizonylat adatlap: " + szamla.SorszamTeljes, adatlap.Text);
                Assert.Equal("500", Ablak.Mezo<TextBox>(adatlap, "txbTeljesOsszeg").Text);
                Assert.Equal(szamla.Vevo.ToString(), Ablak.Mezo<TextBox>(adatlap, "txbVevo").Text);
                Assert.True(Ablak.Mezo<CheckBox>(adatlap, "ckbKiegyenlitett").Checked);
            }
        }

        /// <summary>
        /// The items step of a new invoice (as the header step's Tovább opens it), with drafts to use.
        /// </summary>
        private static UjSzamlaSzamlaTermekek SzamlaTetelek(MainWindow foablak, Szamla minta, List<SzamlaMentes> mentesek)
        {
            return (UjSzamlaSzamlaTermekek)foablak.MDIShow(typeof(UjSzamlaSzamlaTermekek), minta.Vevo, DateTime.Today, DateTime.Today, DateTime.Today,
                FizetesiMod.Keszpenz, Penznem.Forint, Szamlatipus.szamla, null, new List<SzamlaTetel>(), new List<SzamlaTetel>(), mentesek,
                new List<SzamlaMentes>(), 0, minta.Nyelv, new List<AbsztraktSzamla>(), minta.Uzletadatok, MainWindow.CurrentApp.Raktar);
        }

        /// <summary>
        /// A saved draft: "Számla mentése" stores it, the header step finds it for the partner, and
        /// the invoice made from it carries its items and takes its place.
        /// </summary>
        [Fact]
        public void AMentettSzamlaVisszatoltheto()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("mentes", 350, 3);
                minta.Vevo.Adoszam = "12345676-2-41";
                Adattar.modifyPartner(minta.Vevo);
                foablak.Show();
                UjSzamlaSzamlaTermekek elso = SzamlaTetelek(foablak, minta, new List<SzamlaMentes>());
                Hiv(elso, "hozzaad", minta.Tetelek[0], true, false, true);
                Ablak.Mezo<Button>(elso, "SzamlaMentese").PerformClick();
                elso.Close();

                // as the header step (szamlakeszitesbolTovabblep) looks them up for the partner
                SzamlaSzuro szuro = new SzamlaSzuro { Vevo = minta.Vevo, Tipusok = new List<Szamlatipus> { Szamlatipus.szamlamentes },
                    Raktarak = new List<Raktar> { MainWindow.CurrentApp.Raktar } };
                List<AbsztraktSzamla> mentesek = Adattar.GetSzamlak_OLD(szuro, false);
                Assert.True(mentesek.Count == 1, string.Join("\n", u.Szovegek));
                SzamlaMentes mentes = (SzamlaMentes)mentesek[0];

                UjSzamlaSzamlaTermekek masodik = SzamlaTetelek(foablak, minta, new List<SzamlaMentes> { mentes });
                Assert.Single(Ablak.Mezo<System.ComponentModel.BindingList<SzamlaTetel>>(masodik, "lstSzamlaTetelek"));
                Lezar(masodik);

                AbsztraktSzamla szamla = Adattar.GetBizonylatByAzon((int)DBCore.Scalar("SELECT max(azon) FROM szamlak"));
                Assert.True(szamla.GetType() == typeof(Szamla), string.Join("\n", u.Szovegek));
                Assert.Equal(1050, szamla.TeljesOsszeg, 2);
                Assert.Empty(Adattar.GetSzamlak_OLD(szuro, false));
            }
        }

        /// <summary>
        /// An order confirmation from a quote: printed (one copy on the PDF printer), not stored.
        /// </summary>
        [Fact]
        public void AzArajanlatbolVisszaigazolasNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("visszaigazolas", 400, 3);
                Arajanlat aj = new Arajanlat(MainWindow.CurrentApp.User, minta.Vevo, minta.Tetelek, 0, DateTime.Today, "", DateTime.Today.AddDays(30),
                    minta.Uzletadatok, minta.Raktar) { Penznem = Penznem.Forint };
                aj = (Arajanlat)Adattar.GetBizonylatByAzon(Adattar.AddSzamla(aj).Azon);
                foablak.FelhasznaloiBeallitasok.SzamlaNyomtato = "PDF";
                int elotte = (int)DBCore.Scalar("SELECT count(*) FROM szamlak");

                // ArajanlatKereseseVisszaigazolasa opens the header step with the chosen quote
                ujSzamlaArajanlatbolVisszaigazolasTermekek tetelek = Tovabb<ujSzamlaArajanlatbolVisszaigazolasTermekek>(foablak,
                    new ujSzamlaArajanlatbolVisszaigazolas(aj));
                Assert.Single(Ablak.Mezo<System.ComponentModel.BindingList<SzamlaTetel>>(tetelek, "lstSzamlaTetelek"));
                tetelek.Show();
                Ablak.Mezo<NumericUpDown>(tetelek, "nudPeldanyszam").Value = 1;
                Ablak.Mezo<Button>(tetelek, "btnSzLezar").PerformClick();

                Assert.True(tetelek.DialogResult == DialogResult.OK, string.Join("\n", u.Szovegek));
                Assert.True(tetelek.IsDisposed);
                Assert.Equal(elotte, (int)DBCore.Scalar("SELECT count(*) FROM szamlak"));
            }
        }

        [Fact]
        public void AWebesRendelesbolKeszultFoglalasARendelestLezarja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("webrendelesbolfoglalas", 200, 5);
                WebaruhazRendeles rendeles = UjRendeles(minta);

                // BeerkezoRendelesek ("Foglalás készítése") opens the header step with the chosen order
                UjSzamlaWebaruhazRendelesbolFoglalasTermekek tetelek = Tovabb<UjSzamlaWebaruhazRendelesbolFoglalasTermekek>(foablak,
                    new UjSzamlaWebaruhazRendelesbolFoglalas(rendeles));
                Ablak.Mezo<Button>(tetelek, "btnSzLezar").PerformClick();

                List<KeszletFoglalas> foglalasok = UjSzamlaAbstractSzamla.PartnerFoglalasai(minta.Vevo);
                Assert.True(foglalasok.Count == 1, string.Join("\n", u.Szovegek));
                Assert.Equal(1000, foglalasok[0].TeljesOsszeg, 2);
                WebaruhazRendeles olvasott = Adattar.getRendelesMindennel(rendeles.Azon);
                Assert.Equal(foglalasok[0].Azonosito, olvasott.Szamlaazon);
                Assert.Equal(rendelesStatusz.szamlazva, olvasott.statusz);
            }
        }
        /// <summary>
        /// The scheduled invoice's screen opens from its menu item; its Tovább has no next step in
        /// the code (README), so opening is all this job reaches.
        /// </summary>
        [Fact]
        public void AzUtemezettSzamlaAMenubolMegnyilik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Menupont(foablak, "Új ütemezett számla").PerformClick();
                UjUtemezettSzamla fejlec = foablak.MdiChildren.OfType<UjUtemezettSzamla>().SingleOrDefault();
                Assert.True(fejlec != null, string.Join("\n", u.Szovegek));
                Assert.Equal("Havonta", Ablak.Mezo<ComboBox>(fejlec, "cbxIsmetlodes").Text);
                // the day count sets the due date from the issue date
                Ablak.Mezo<TextBox>(fejlec, "txbSzamlaNap").Text = "15";
                Assert.Equal(fejlec.Kelt.Date.AddDays(15), fejlec.FizHat.Date);
                Assert.Empty(u.Szovegek);
            }
        }
    }
}
