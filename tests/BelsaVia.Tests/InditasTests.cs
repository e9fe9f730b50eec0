using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using Xunit;
using static BelsaVia.Tests.Ablak;

namespace BelsaVia.Tests
{
    [Collection("adatbazis")]
    public class InditasTests
    {
        internal static Felhasznalo UjFelhasznalo(string username, string jelszo, bool mindenJog)
        {
            JogosultsagKategoria kategoria = new JogosultsagKategoria { Nev = "kat_" + username };
            foreach (JogosultsagAltalanos jog in Enum.GetValues(typeof(JogosultsagAltalanos)))
                kategoria.GetJogosultsagok()[jog] = mindenJog;
            Adattar.AddJogosultsagkategoria(kategoria);
            kategoria = Adattar.GetJogosultsagKategoriak().Single(k => k.Nev == "kat_" + username);
            Raktar raktar = Adattar.GetRaktarak(false).First();
            Felhasznalo uj = new Felhasznalo(username, "Teszt " + username, Titkosit.GetMD5Hash(jelszo), kategoria,
                new Dictionary<Raktar, bool> { { raktar, true } }, 10);
            uj.AlapUzlet = Adattar.UzletekAdatai.Values.First();
            Adattar.addNewUser(uj);
            return uj;
        }

        /// <summary>
        /// The login form as the user fills it in: user, password, OK.
        /// </summary>
        internal static ElveRo.StreamStream Belepes(string username, string jelszo)
        {
            ElveRo.StreamStream belepes = new ElveRo.StreamStream();
            belepes.Show();
            ComboBox felhasznalok = Mezo<ComboBox>(belepes, "userComboBox");
            felhasznalok.SelectedItem = felhasznalok.Items.Cast<Felhasznalo>().Single(f => f.Username == username);
            Mezo<TextBox>(belepes, "jelszoTextBox").Text = jelszo;
            Mezo<Button>(belepes, "okButton").PerformClick();
            return belepes;
        }

        [Fact]
        public void AzIndulasANyitokeptolABelepesenAtAFoablakigJut()
        {
            using (Uzenetek uzenetek = new Uzenetek())
            {
                Inditas(uzenetek);
                Assert.Empty(uzenetek.Szovegek);
            }
        }

        /// <summary>
        /// The splash's worker ended with an error: its message is shown and the start does not go on.
        /// </summary>
        [Fact]
        public void ANyitokepMunkajanakHibajaMegjelenikEsNemIndul()
        {
            using (Uzenetek uzenetek = new Uzenetek())
            using (ElveRo.Nyitokep nyitokep = new ElveRo.Nyitokep())
            {
                bool? indulhat = null;
                nyitokep.Finished += (s, e) => indulhat = e.Result;
                typeof(ElveRo.Nyitokep).GetMethod("Worker_RunWorkerCompleted", BindingFlags.Instance | BindingFlags.NonPublic, null,
                    new[] { typeof(object), typeof(RunWorkerCompletedEventArgs) }, null)
                    .Invoke(nyitokep, new object[] { null, new RunWorkerCompletedEventArgs(null, new Exception("a munka hibája"), false) });
                Assert.Equal(new[] { "Hiba: a munka hibája" }, uzenetek.Szovegek);
                Assert.False(indulhat);
            }
        }

        [Fact]
        public void RosszJelszovalVagyBelepesiJogNelkulNincsBelepes()
        {
            Adatbazis.GyorsitotarLicencMogott();
            UjFelhasznalo("jognelkul", "titok2", false);
            using (Uzenetek uzenetek = new Uzenetek())
            {
                ElveRo.StreamStream joNelkul = Belepes("jognelkul", "titok2");
                Assert.NotEqual(DialogResult.OK, joNelkul.DialogResult);
                Assert.Contains(uzenetek.Szovegek, s => s.Contains("aktiválási joggal"));
                uzenetek.Szovegek.Clear();
                ElveRo.StreamStream rosszJelszo = Belepes("jognelkul", "rossz");
                Assert.NotEqual(DialogResult.OK, rosszJelszo.DialogResult);
                Assert.Single(uzenetek.Szovegek);
                joNelkul.Dispose();
                rosszJelszo.Dispose();
            }
        }

        [Fact]
        public void LicenszNelkulAzIndulasABelepesElottMegall()
        {
            try
            {
                using (Uzenetek uzenetek = new Uzenetek())
                {
                    Assert.False(Program.AdatokBetoltese());
                    Assert.Contains(uzenetek.Szovegek, s => s.Contains("cégadatok"));
                }
            }
            finally
            {
                Adatbazis.GyorsitotarLicencMogott();
            }
        }

        /// <summary>
        /// "Átjelentkezés másik raktárba": the chooser offers the warehouses the user has a right to,
        /// besides the current one, and OK makes the chosen one current.
        /// </summary>
        [Fact]
        public void AtjelentkezesMasikRaktarbaCsakJogosultRaktarba()
        {
            Adatbazis.GyorsitotarLicencMogott();
            int masikAzon = Adattar.addRaktar("Átjelentkezés B", "", "", "", false, false, 0);
            int tiltottAzon = Adattar.addRaktar("Átjelentkezés C", "", "", "", false, false, 0);
            Raktar elso = Adattar.GetRaktarak(false).First();
            Felhasznalo user = UjFelhasznalo("raktarvalto", "titok4", true);
            Raktar masik = Adattar.GetRaktarak(false).Single(r => r.Azonosito == masikAzon);
            user.RaktarJogok[masik] = true;
            user.RaktarJogok[Adattar.GetRaktarak(false).Single(r => r.Azonosito == tiltottAzon)] = false;

            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = new MainWindow(user, elso))
            {
                foablak.Show();
                foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                    .Single(i => i.Text == "Átjelentkezés másik raktárba").PerformClick();
                ElveRo.RaktarValaszto valaszto = foablak.MdiChildren.OfType<ElveRo.RaktarValaszto>().Single();
                ComboBox raktarak = Mezo<ComboBox>(valaszto, "cbRaktar");
                Assert.Equal(new[] { masikAzon }, raktarak.Items.Cast<Raktar>().Select(r => r.Azonosito));
                Mezo<Button>(valaszto, "btnOk").PerformClick();

                Assert.Equal(masikAzon, MainWindow.CurrentApp.Raktar.Azonosito);
                Assert.Contains("Átjelentkezés B", foablak.Text);
                Assert.True(valaszto.IsDisposed);
                Assert.Empty(uzenetek.Szovegek);
            }
        }

        /// <summary>
        /// The screens that nothing else opens have their menu item, and screens that failed to open
        /// under Mono or on a new database: each opens without an error.
        /// (Screens whose product grid has a tick column cannot be built: TermekDgw names those
        /// columns through hidden strings, see the README.)
        /// </summary>
        [Theory]
        [InlineData("Számlázás", "Árajánlat visszaigazolása", "Kezelt szállítólevelek keresése", "Szállítólevelek összegzése",
            "Számla újranyomtatása", "Számlák mentéseinek keresése", "Pénztárgépes eladásból számla",
            "Pénztárgépes eladás sztornó", "Termékminták keresése")]
        [InlineData("Raktár", "Bevételezések keresése", "Bejövő számla adatai", "Bejövő számlák keresése",
            "Bevételezési költségleosztás", "Raktártörténet", "Leltári korrekció", "Termék készlet leltár",
            "Termék készlet ellenőrzés", "Raktárankénti MinMax készlet", "Csoportok kezelése",
            "Termékek csoportos törlése", "Termékek összevont módosítása", "Egyedi partnerkedvezményt létrehoz",
            "Cikkszám előtagok", "Raktárhely kezelő", "Bizományi raktár lista", "Akciós címke készítése",
            "Bizományi partnerből raktárba")]
        [InlineData("Beállítások", "Rendszerbeállítások", "Felhasználók", "Raktárak")]
        [InlineData("Partnerek", "Új partner felvétele")]
        [InlineData("Kiszállítás", "Csomagküldő export")]
        public void AMenuKepernyoiHibaNelkulNyilnak(string menu, params string[] feliratok)
        {
            Adatbazis.GyorsitotarLicencMogott();
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = new MainWindow(Adattar.getFelhasznaloByAzon(1), Adattar.GetRaktarak(false).First()))
            {
                foablak.Show();
                ToolStripMenuItem fomenu = foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == menu);
                foreach (string felirat in feliratok)
                {
                    fomenu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == felirat).PerformClick();
                    Application.DoEvents();
                    Assert.True(foablak.MdiChildren.Length == 1, felirat + ": " + string.Join("\n", uzenetek.Szovegek));
                    Assert.True(uzenetek.Szovegek.Count == 0, felirat + ": " + string.Join("\n", uzenetek.Szovegek));
                    foablak.MdiChildren[0].Close();
                    foablak.MdiChildren.ToList().ForEach(f => f.Dispose());
                }
            }
        }

        private static void Inditas(Uzenetek uzenetek)
        {
            Assert.True(Program.NyitokepFuttatasa());
            Adatbazis.SajatAdatbazis();
            Assert.True(Program.Csatlakozas());
            Adatbazis.GyorsitotarLicencMogott();
            UjFelhasznalo("indulo", "titok1", true);

            ElveRo.StreamStream belepes = Belepes("indulo", "titok1");
            Assert.True(belepes.DialogResult == DialogResult.OK, string.Join("\n", uzenetek.Szovegek));
            Assert.Equal("indulo", belepes.User.Username);
            Assert.NotNull(belepes.Raktar);

            using (MainWindow foablak = new MainWindow(belepes.User, belepes.Raktar))
            {
                foablak.Show();
                Assert.Same(foablak, MainWindow.CurrentApp);
                Assert.True(foablak.IsMdiContainer);
                Assert.Equal("indulo", MainWindow.CurrentApp.User.Username);
                Assert.NotNull(MainWindow.CurrentApp.FelhasznaloiBeallitasok);
                Assert.Contains(foablak.MainMenuStrip.Items.Cast<ToolStripItem>(), i => i.Text == "Fájl");
            }
        }
    }
}
