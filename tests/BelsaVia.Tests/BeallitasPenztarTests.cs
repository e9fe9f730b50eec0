using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Npgsql;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Settings jobs (warehouse, permission category) and the incoming cash voucher, through the
    /// Adattar methods their screens call; a user's cash desk and a cash desk's renaming, through
    /// their windows.
    /// </summary>
    [Collection("adatbazis")]
    public class BeallitasPenztarTests
    {
        private static bool KeszletOszlopVan(int raktarAzon)
        {
            using (NpgsqlDataReader rdr = DBCore.Query("SELECT 1 FROM information_schema.columns WHERE table_name = 'keszlet_bnx' AND column_name = 'r" + raktarAzon + "'"))
                return rdr.Read();
        }

        [Fact]
        public void AzUjRaktarAListabanVanEsKeszletOszlopotKap()
        {
            Adatbazis.GyorsitotarLicencMogott();
            // raktarakFelvetele.button1_Click: a plain (not virtual, not consignment) warehouse
            int azon = Adattar.addRaktar("Teszt raktár C", "megj", "", "", false, false, 0);
            Assert.Contains(Adattar.GetRaktarak(false), r => r.Azonosito == azon && r.Nev == "Teszt raktár C");
            Assert.True(KeszletOszlopVan(azon));
        }

        [Fact]
        public void AzUjRejtettRaktarRejtettenMarad()
        {
            Adatbazis.GyorsitotarLicencMogott();
            // the new warehouse dialog with "Rejtett raktár" ticked, saved with "Felvesz"
            string nev = Ablak.Egyedi("Rejtett raktár");
            using (Form ablak = new BelsaVia.Ablakok.Beallitas.Torzs.raktarakFelvetele())
            {
                Ablak.Mezo<TextBox>(ablak, "txbNev").Text = nev;
                Ablak.Mezo<CheckBox>(ablak, "_cbxRejtett").Checked = true;
                Ablak.Katt(ablak, "button1_Click");
            }
            Assert.True(Adattar.GetRaktarak(new RaktarSzuro { Rejtettet = true }).Single(r => r.Nev == nev).Rejtett);
            Assert.DoesNotContain(Adattar.GetRaktarak(false), r => r.Nev == nev);
        }

        [Fact]
        public void AJogosultsagKategoriaModositasaAFelhasznalonalErvenyesul()
        {
            Adatbazis.GyorsitotarLicencMogott();
            // JogosultsagKategoriakKezelese: a category with no rights, and a user in it
            InditasTests.UjFelhasznalo("jogkatC", "titok3", false);
            Felhasznalo felhasznalo = Adattar.getFelhasznaloByUserName("jogkatC");
            Assert.False(JogosultsagKezelo.HasRight(felhasznalo, JogosultsagAltalanos.PartnerFelvetele));

            // JogosultsagKategoriakModositasa: one right ticked, then saved
            JogosultsagKategoria kategoria = Adattar.GetJogosultsagKategoriak().Single(k => k.Nev == "kat_jogkatC");
            kategoria.GetJogosultsagok()[JogosultsagAltalanos.PartnerFelvetele] = true;
            Adattar.SaveJogosultsagkategoria(kategoria);

            felhasznalo = Adattar.getFelhasznaloByUserName("jogkatC");
            Assert.True(JogosultsagKezelo.HasRight(felhasznalo, JogosultsagAltalanos.PartnerFelvetele));
            Assert.False(JogosultsagKezelo.HasRight(felhasznalo, JogosultsagAltalanos.PartnerTorlese));
        }

        /// <summary>
        /// A new cash desk in forint; the voucher reads the user's print settings through
        /// MainWindow.CurrentApp, so the main window of user 1 is opened first.
        /// </summary>
        private static Penztar UjPenztar(string nev)
        {
            Adatbazis.GyorsitotarLicencMogott();
            if (MainWindow.CurrentApp == null)
                new MainWindow(Adattar.getFelhasznaloByAzon(1), Adattar.GetRaktarak(false).First());
            int azon = Adattar.addPenztar(new Penztar(nev, Penznem.Forint));
            return Adattar.GetPenztarak().Single(p => p.Azonosito == azon);
        }

        private static Penztarbizonylat Bizonylat(bool befizetes, Penztar penztar, double osszeg)
        {
            List<PenztarbizonylatTetel> tetelek = new List<PenztarbizonylatTetel>
            {
                new PenztarbizonylatTetel("Számla", "T-1", "Bevétel", osszeg)
            };
            return befizetes
                ? new Penztarbizonylat(true, penztar, "Teszt Kft", "Befizető", "", DateTime.Today, osszeg, tetelek)
                : new PenztarbizonylatKiadasi(penztar, "Teszt Kft", "Átvevő", "", DateTime.Today, osszeg, tetelek, false);
        }

        /// <summary>
        /// "Számlázás → Számla készítése": a cash-paid invoice of two products at 1000 closed from its
        /// items step; the closing window that it opens is handed to <paramref name="lezaraskor"/>,
        /// and cancelled if still open.
        /// </summary>
        private static void KeszpenzesSzamla(MainWindow foablak, Uzenetek u, Action<SzamlaLezarasa> lezaraskor)
        {
            Szamla minta = SzamlaTests.UjSzamla("kassza", 1000, 2);
            minta.Vevo.Adoszam = "12345676-2-41";
            Adattar.modifyPartner(minta.Vevo);
            UjSzamlaAbstractSzamla fejlec = (UjSzamlaAbstractSzamla)Ablak.Menubol(foablak, "Számlázás", "Számla készítése");
            Ablak.Hiv(fejlec, "partnertKivalaszt", minta.Vevo);
            UjSzamlaSzamlaTermekek tetelek = SzamlaKeszitesTests.Tovabb<UjSzamlaSzamlaTermekek>(foablak, fejlec);
            Ablak.Hiv(tetelek, "hozzaad", minta.Tetelek[0], false, false, true);

            u.Kihagyott.Add(nameof(SzamlaLezarasa));
            Timer valasz = new Timer { Interval = 100 };
            valasz.Tick += (o, e) =>
            {
                SzamlaLezarasa lezaras = Application.OpenForms.OfType<SzamlaLezarasa>().FirstOrDefault(f => f.Visible);
                if (lezaras == null)
                    return;
                valasz.Stop();
                lezaraskor(lezaras);
                if (lezaras.Visible)
                    lezaras.DialogResult = DialogResult.Cancel;
            };
            valasz.Start();
            SzamlaKeszitesTests.Lezar(tetelek);
            valasz.Dispose();
        }

        /// <summary>
        /// "Beállítások → Felhasználók → Módosít": the user gets a cash desk for forint ("Pénztár
        /// pénznemenként"); a cash-paid invoice made after it ("Számlázás → Számla készítése") is closed
        /// with its voucher in that desk, and the closing window's "Pénztárbizonylat nyomtatása" prints
        /// it. Before, nothing assigned a desk: the closing said "...nincs pénztár rendelve...", wrote no
        /// voucher, and its print button failed with a null reference.
        /// </summary>
        [Fact]
        public void AKeszpenzesSzamlaBizonylataAFelhasznalohozRendeltPenztarbaKerul()
        {
            Adatbazis.GyorsitotarLicencMogott();
            string nev = Ablak.Egyedi("kassza");
            InditasTests.UjFelhasznalo(nev, "titok5", true);
            Felhasznalo user = Adattar.getFelhasznaloByUserName(nev);
            int azon = Adattar.addPenztar(new Penztar(Ablak.Egyedi("Kassza"), Penznem.Forint));
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = new MainWindow(user, Adattar.GetRaktarak(false).First()))
            {
                foablak.Show();
                foablak.FelhasznaloiBeallitasok.SzamlaNyomtato = "PDF";
                Form felhasznalok = Ablak.Menubol(foablak, "Beállítások", "Felhasználók");
                DataGridView lista = Ablak.Mezo<DataGridView>(felhasznalok, "dgwFelhasznalok");
                DataGridViewRow sor = lista.Rows.Cast<DataGridViewRow>().Single(r => ((Felhasznalo)r.DataBoundItem).Username == nev);
                lista.CurrentCell = sor.Cells["Username"];
                lista.ClearSelection();
                sor.Selected = true;
                Ablak.Mezo<Button>(felhasznalok, "btnModosit").PerformClick();
                Form modosit = foablak.MdiChildren.OfType<Ablakok.Beallitas.felhasznaloModosit>().Single();
                ComboBox forint = Ablak.Mezo<Panel>(modosit, "pnlPenztarak").Controls.OfType<ComboBox>().Single(c => Penznem.Forint.Equals(c.Tag));
                forint.SelectedItem = forint.Items.Cast<Penztar>().Single(p => p.Azonosito == azon);
                Ablak.Mezo<Button>(modosit, "btnModosit").PerformClick();
                Assert.True(modosit.IsDisposed, string.Join("\n", u.Szovegek));

                // "Pénztárbizonylat nyomtatása" closes the closing window once printed
                bool nyomtatva = false;
                KeszpenzesSzamla(foablak, u, lezaras =>
                {
                    Ablak.Mezo<Button>(lezaras, "btnPenztaribizonylatNyomtatasa").PerformClick();
                    nyomtatva = !lezaras.Visible;
                });

                Assert.True(nyomtatva, string.Join("\n", u.Szovegek));
                Assert.DoesNotContain(u.Szovegek, s => s.StartsWith("Hiba") && s.Contains("pénztár"));
                Assert.Equal(2000, Adattar.GetPenztarak().Single(p => p.Azonosito == azon).AktualisOsszeg, 2);
            }
        }

        /// <summary>
        /// A user with "Nincs kiválasztva" for forint (a new user's state) closes a cash-paid invoice:
        /// the closing window says that no desk is assigned, and its "Pénztárbizonylat nyomtatása" is
        /// disabled, as no voucher was saved. Before, the button stayed enabled and failed with a null
        /// reference.
        /// </summary>
        [Fact]
        public void APenztarNelkuliFelhasznaloLezarasabanABizonylatNyomtatasaTiltott()
        {
            Adatbazis.GyorsitotarLicencMogott();
            string nev = Ablak.Egyedi("kasszanelkul");
            InditasTests.UjFelhasznalo(nev, "titok6", true);
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = new MainWindow(Adattar.getFelhasznaloByUserName(nev), Adattar.GetRaktarak(false).First()))
            {
                foablak.Show();
                foablak.FelhasznaloiBeallitasok.SzamlaNyomtato = "PDF";
                bool nyomtathato = true;
                KeszpenzesSzamla(foablak, u, lezaras => nyomtathato = Ablak.Mezo<Button>(lezaras, "btnPenztaribizonylatNyomtatasa").Enabled);

                Assert.False(nyomtathato, string.Join("\n", u.Szovegek));
                Assert.Contains(u.Szovegek, s => s.Contains("nincs pénztár rendelve"));
            }
        }

        /// <summary>
        /// "Pénztár → Pénztárak kezelése → Módosít" on a desk that holds money, renamed: the name is
        /// saved and no opening voucher is booked. Before, the opening field (left at "0") differed
        /// from the balance, so a 0 Ft opening voucher was booked and "Nyitóösszeget rögzítettük!" shown.
        /// </summary>
        [Fact]
        public void APenzesPenztarAtnevezeseNemKonyvelNyitoosszeget()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Ablak.Foablak())
            {
                string nev = Ablak.Egyedi("Pénztár");
                Penztar uj = UjPenztar(nev);
                int azon = uj.Azonosito;
                Adattar.savePenztaribizonylat(Bizonylat(true, uj, 3000));

                Form kezeles = Ablak.Menubol(foablak, "Pénztár", "Pénztárak kezelése");
                DataGridView lista = Ablak.Mezo<DataGridView>(kezeles, "dgwPenztarak");
                DataGridViewRow sor = lista.Rows.Cast<DataGridViewRow>().Single(r => ((Penztar)r.DataBoundItem).Azonosito == azon);
                lista.CurrentCell = sor.Cells["NevPenznem"];
                lista.ClearSelection();
                sor.Selected = true;
                Ablak.Mezo<Button>(kezeles, "btnModosit").PerformClick();
                Form penztar = foablak.MdiChildren.OfType<Ablakok.Penztarak.penztar>().Single();
                Ablak.Mezo<TextBox>(penztar, "txbNev").Text = nev + " új";
                Ablak.Mezo<Button>(penztar, "btnOk").PerformClick();

                Assert.Equal(new[] { "Sikerült: A pénztárt módosítottuk!" }, u.Szovegek);
                Assert.Equal(1, DBCore.Scalar("SELECT count(*)::int FROM penztaribizonylatok WHERE penztarazon = " + azon));
                Penztar atnevezett = Adattar.GetPenztarak().Single(p => p.Azonosito == azon);
                Assert.Equal(nev + " új", atnevezett.Nev);
                Assert.Equal(3000, atnevezett.AktualisOsszeg);
                kezeles.Close();
            }
        }

        /// <summary>
        /// "Pénztár → Pénztárak kezelése → Új pénztár", saved with the opening amount cleared, then
        /// with "0": the desk is stored once. Before, the desk was stored ahead of reading the
        /// amount, so the failed save stored it and the second save stored it again.
        /// </summary>
        [Fact]
        public void UresNyitoosszeggelAzUjPenztarEgyszerMentodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Ablak.Foablak())
            {
                string nev = Ablak.Egyedi("Pénztár");
                Form kezeles = Ablak.Menubol(foablak, "Pénztár", "Pénztárak kezelése");
                Ablak.Mezo<Button>(kezeles, "btnUjPenztar").PerformClick();
                Form penztar = foablak.MdiChildren.OfType<Ablakok.Penztarak.penztar>().Single();
                Ablak.Mezo<TextBox>(penztar, "txbNev").Text = nev;
                Ablak.Mezo<TextBox>(penztar, "_txbTizedesjegy").Text = "0";
                Ablak.Mezo<TextBox>(penztar, "txbNyitoOsszeg").Text = "";
                Ablak.Mezo<Button>(penztar, "btnOk").PerformClick();
                Ablak.Mezo<TextBox>(penztar, "txbNyitoOsszeg").Text = "0";
                Ablak.Mezo<Button>(penztar, "btnOk").PerformClick();

                Assert.Single(Adattar.GetPenztarak().Where(p => p.Nev == nev));
                kezeles.Close();
            }
        }

        [Fact]
        public void ABevetelipenztarbizonylatNoveliAPenztarEgyenleget()
        {
            Penztar penztar = UjPenztar("Teszt pénztár C1");
            Assert.Equal(0, penztar.AktualisOsszeg);

            // penztarbizonylat.Lezar: Adattar.savePenztaribizonylat gives the serial number
            int sorszam = Adattar.savePenztaribizonylat(Bizonylat(true, penztar, 1500.5));
            Assert.True(sorszam > 0);
            Assert.Equal(1500.5, Adattar.GetPenztarak().Single(p => p.Azonosito == penztar.Azonosito).AktualisOsszeg);
        }

        [Fact]
        public void AKiadasiBizonylatNemVihetiAzEgyenlegetNullaAla()
        {
            Penztar penztar = UjPenztar("Teszt pénztár C2");
            Adattar.savePenztaribizonylat(Bizonylat(true, penztar, 1000));
            penztar = Adattar.GetPenztarak().Single(p => p.Azonosito == penztar.Azonosito);

            Exception hiba = Assert.ThrowsAny<Exception>(() => Adattar.savePenztaribizonylat(Bizonylat(false, penztar, 1200)));
            Assert.Contains("Nincs ennyi pénz", hiba.Message);
            Assert.Equal(1000, Adattar.GetPenztarak().Single(p => p.Azonosito == penztar.Azonosito).AktualisOsszeg);

            Adattar.savePenztaribizonylat(Bizonylat(false, penztar, 400));
            Assert.Equal(600, Adattar.GetPenztarak().Single(p => p.Azonosito == penztar.Azonosito).AktualisOsszeg);
        }
    }
}
