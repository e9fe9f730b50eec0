using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using Xunit;
using static BelsaVia.Tests.Ablak;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Faults found beyond the happy paths of the settings, cash desk and service screens, each
    /// through the window the user runs from the main window.
    /// </summary>
    [Collection("adatbazis")]
    public class BeallitasAuditTests
    {
        /// <summary>
        /// Időszaki pénztárjelentés from today, with the date picker as it opens (today, at the
        /// current time): yesterday's voucher, made at a later hour than now, is in the opening
        /// balance. (The voucher's day is what the screens read: a voucher date with its hour cut
        /// the day before the start in two.)
        /// </summary>
        [Fact]
        public void AzIdoszakiJelentesNyitoEgyenlegebenOttVanATegnapKesobbiOraban()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                int azon = Adattar.addPenztar(new Penztar("Audit pénztár " + DateTime.Now.Ticks % 100000, Penznem.Forint));
                Penztar penztar = Adattar.GetPenztarak().Single(p => p.Azonosito == azon);
                Adattar.savePenztaribizonylat(new Penztarbizonylat(true, penztar, "Teszt Kft", "Befizető", "", DateTime.Today.AddSeconds(-1), 1000,
                    new List<PenztarbizonylatTetel> { new PenztarbizonylatTetel("Számla", "A-1", "Bevétel", 1000) }));

                foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Pénztár")
                    .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Időszaki pénztárjelentés").PerformClick();
                Form jelentes = foablak.MdiChildren.OfType<Ablakok.Penztarak.idoszakiPenztarjelentes>().Single();
                ComboBox penztarak = Mezo<ComboBox>(jelentes, "cbPenztar");
                penztarak.SelectedItem = penztarak.Items.Cast<Penztar>().Single(p => p.Azonosito == azon);
                Katt(jelentes, "BtnLekerdezClick");
                Assert.Empty(u.Szovegek);
                Assert.Equal("1000", Mezo<TextBox>(jelentes, "txbNyitoPenzkeszlet").Text);
                Assert.Equal("1000", Mezo<TextBox>(jelentes, "txbZaroPenzkeszlet").Text);
                jelentes.Close();
            }
        }

        /// <summary>
        /// Szervizlap kiállítása to a partner (no invoice), with no printed copy; returns the sheet's
        /// window after the days until handover were typed.
        /// </summary>
        private static Ablakok.SzervizNS.SzervizlapKiallitasa Szervizlap(Partner partner, string megnevezes, string napok)
        {
            Ablakok.SzervizNS.SzervizlapKiallitasa kiallitas = new Ablakok.SzervizNS.SzervizlapKiallitasa();
            typeof(Ablakok.SzervizNS.SzervizlapKiallitasa).GetField("_partner", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(kiallitas, partner);
            Mezo<TextBox>(kiallitas, "txbMegnevezes").Text = megnevezes;
            Mezo<TextBox>(kiallitas, "txbNap").Text = napok;
            Mezo<RadioButton>(kiallitas, "rb0").Checked = true;
            return kiallitas;
        }

        private static Partner UjPartner(string nev)
        {
            Partner partner = new Partner { Partnernev = nev + " " + DateTime.Now.Ticks % 1000000, Varos = "Budapest", Irszam = "1111", Utca = "Fő utca 1.",
                Arkategoria = 0, Orszag = "Magyarország", Kapcsolattarto = "", Adoszam = "", Email = "", Telefon = "", Megjegyzes = "" };
            Adattar.partnertFelvesz(partner);
            return partner;
        }

        /// <summary>
        /// The days typed on the service sheet set the expected handover date (the intake day plus
        /// the days), which the sheet saves.
        /// </summary>
        [Fact]
        public void ASzervizlapNapjaiAVarhatoAtadastBeallitjak()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string megnevezes = "Nyomtató N" + DateTime.Now.Ticks % 1000000;
                Ablakok.SzervizNS.SzervizlapKiallitasa kiallitas = Szervizlap(UjPartner("Szerviz napok"), megnevezes, "5");
                DateTime atvetel = Mezo<DateTimePicker>(kiallitas, "dtpAtvetelIdeje").Value;
                Assert.Equal(atvetel.Date.AddDays(5), Mezo<DateTimePicker>(kiallitas, "dtpVarhatoAtadas").Value.Date);
                Katt(kiallitas, "BtnLezarClick");
                Szerviz szerviz = Adattar.getSzervizList(null, DateTime.Today, DateTime.Today, null, false, true, -1).Single(s => s.Megnevezes == megnevezes);
                Assert.Equal(atvetel.Date.AddDays(5), szerviz.VarhatoAtadasIdeje.Date);
            }
        }

        /// <summary>
        /// Szervizlap kezelése: the sheet issued to a partner is found by that partner, and the
        /// search run again (without the partner) lists it too.
        /// </summary>
        [Fact]
        public void ASzervizlapAPartnerereKeresveEsUjraKeresveIsListazodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Partner partner = UjPartner("Szerviz kereső");
                Katt(Szervizlap(partner, "Nyomtató K1", ""), "BtnLezarClick");
                foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Szerviz")
                    .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Szervizlap kezelése").PerformClick();
                Form kereses = foablak.MdiChildren.OfType<Ablakok.SzervizNS.SzervizKeresese>().Single();
                typeof(Ablakok.SzervizNS.SzervizKeresese).GetField("kivalasztottPartner", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(kereses, partner);
                Katt(kereses, "btnKereses_Click");
                DataGridView lista = Mezo<DataGridView>(kereses, "dgwSzerviz");
                Assert.Equal(new[] { "Nyomtató K1" }, lista.Rows.Cast<DataGridViewRow>().Select(r => ((Szerviz)r.DataBoundItem).Megnevezes));

                // "Törlés" clears the partner; the search again
                Katt(kereses, "btnTorles_Click");
                Katt(kereses, "btnKereses_Click");
                Assert.Empty(u.Szovegek.Where(s => s.StartsWith("Hiba")));
                Assert.Contains(lista.Rows.Cast<DataGridViewRow>(), r => ((Szerviz)r.DataBoundItem).Megnevezes == "Nyomtató K1");
                kereses.Close();
            }
        }

        /// <summary>
        /// A permission category added (the categories are read anew), then a user modified in
        /// Felhasználók: his category is the one selected, and the change is saved with it.
        /// </summary>
        [Fact]
        public void UjKategoriaFelveteleUtanAFelhasznaloModosithatoEsKategoriajaMarad()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string nev = "audit" + DateTime.Now.Ticks % 1000000;
                InditasTests.UjFelhasznalo(nev, "titok9", false);
                Adattar.GetFelhasznalok();
                Adattar.AddJogosultsagkategoria(new JogosultsagKategoria { Nev = "kat_masik_" + nev });

                foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Beállítások")
                    .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Felhasználók").PerformClick();
                Ablakok.Beallitas.felhasznalok lista = foablak.MdiChildren.OfType<Ablakok.Beallitas.felhasznalok>().Single();
                Form modosit = foablak.MDIShow(typeof(Ablakok.Beallitas.felhasznaloModosit), lista, Adattar.getFelhasznaloByUserName(nev));
                Assert.Equal("kat_" + nev, Mezo<ComboBox>(modosit, "_cbJogosultsagKategoria").Text);
                Mezo<TextBox>(modosit, "txbNev").Text = "Módosított " + nev;
                Katt(modosit, "btnModosit_Click");
                Assert.Empty(u.Szovegek);

                Felhasznalo felhasznalo = Adattar.getFelhasznaloByUserName(nev);
                Assert.Equal("Módosított " + nev, felhasznalo.TeljesNev);
                Assert.Equal("kat_" + nev, felhasznalo.JogosultsagKategoria.Nev);
            }
        }

        /// <summary>
        /// Termék oszlopok, "mentés mindenkinek" (the other users get the same settings), then the
        /// user's own display settings saved: they are his, not the last user's of that loop.
        /// </summary>
        [Fact]
        public void AMindenkinekMentettTermekoszlopokUtanASajatBeallitasASajatjaMarad()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                InditasTests.UjFelhasznalo("mindenki" + DateTime.Now.Ticks % 1000000, "titok8", false);
                foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Beállítások")
                    .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Termék oszlopok").PerformClick();
                Katt(foablak.MdiChildren.Last(), "_btnSaveMindenkinek_Click");

                foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Beállítások")
                    .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Megjelenítési beállítások").PerformClick();
                Form megjelenites = foablak.MdiChildren.Last();
                string utvonal = "/tmp/sajat" + DateTime.Now.Ticks % 1000000;
                Mezo<TextBox>(megjelenites, "txbKepekUtvonala").Text = utvonal;
                Katt(megjelenites, "mentes_Click");
                Assert.Equal(2, u.Szovegek.Count(s => s.StartsWith("Sikerült")));
                Assert.Equal(utvonal, Adattar.GetFelhasznaloiBeallitasok(foablak.User).KepekUtvonala);
            }
        }

        /// <summary>
        /// A work sheet with a property value; then a new property defined in "Munkalap
        /// beállítások" (the properties are read anew): "Munkalap szerkesztése" still finds the sheet.
        /// </summary>
        [Fact]
        public void UjMunkalapTulajdonsagUtanIsKereshetokAMunkalapok()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string nev = "audit" + DateTime.Now.Ticks % 1000000;
                if (!Adattar.GetMunkalapTulajdonsag().Any(t => !t.Torolt))
                    Adattar.AddMunkalapTulajdonsag(new MunkalapTulajdonsag { Megnevezes = "Gyári szám" });
                Partner partner = UjPartner("Munkalap " + nev);
                Munkalap munkalap = new Munkalap { Partner = partner, FeljegyzesDatuma = DateTime.Now, MunkavegzesDatuma = DateTime.Now };
                foreach (MunkalapTulajdonsag tulajdonsag in Adattar.GetMunkalapTulajdonsag().Where(t => !t.Torolt))
                    munkalap.EgyeniTulajdonsagok.Add(tulajdonsag, nev);
                Adattar.SaveMunkalap(munkalap);
                Adattar.AddMunkalapTulajdonsag(new MunkalapTulajdonsag { Megnevezes = "Tulajdonság " + nev });

                foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Szerviz")
                    .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Munkalap szerkesztése").PerformClick();
                Form kereses = foablak.MdiChildren.OfType<Ablakok.SzervizNS.MunkalapModositasa>().Single();
                Mezo<TextBox>(kereses, "txbSzabadSzavas").Text = nev;
                Katt(kereses, "BtnKeresesClick");
                Assert.Empty(u.Szovegek);
                DataGridView lista = Mezo<DataGridView>(kereses, "dataGridView1");
                Assert.Equal(new[] { partner.Azonosito }, lista.Rows.Cast<DataGridViewRow>().Select(r => ((Munkalap)r.DataBoundItem).Partner.Azonosito));
                kereses.Close();
            }
        }

        /// <summary>
        /// A permission category added (its cache read anew), then "Szervizlap kezelése": the
        /// search lists the sheets (each row reads its user with his category).
        /// </summary>
        [Fact]
        public void UjKategoriaUtanISzervizlapokKereshetok()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string megnevezes = "Nyomtató J" + DateTime.Now.Ticks % 1000000;
                Katt(Szervizlap(UjPartner("Szerviz kategória"), megnevezes, ""), "BtnLezarClick");
                Adattar.AddJogosultsagkategoria(new JogosultsagKategoria { Nev = "kat_szerviz_" + megnevezes });
                foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Szerviz")
                    .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Szervizlap kezelése").PerformClick();
                Form kereses = foablak.MdiChildren.OfType<Ablakok.SzervizNS.SzervizKeresese>().Single();
                u.Szovegek.Clear();
                Katt(kereses, "btnKereses_Click");
                Assert.Empty(u.Szovegek);
                Assert.Contains(Mezo<DataGridView>(kereses, "dgwSzerviz").Rows.Cast<DataGridViewRow>(), r => ((Szerviz)r.DataBoundItem).Megnevezes == megnevezes);
                kereses.Close();
            }
        }

        /// <summary>
        /// A warehouse added (its cache read anew), then "Termékek csoportos törlése" deletes the
        /// group's product (the products' search read the warehouses for each product's stock inside
        /// its open reader, and failed: a command already in progress).
        /// </summary>
        [Fact]
        public void UjRaktarUtanACsoportTermekeiTorolhetok()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string nev = Egyedi("Raktár után");
                Adattar.addTermekCsoport(nev, "");
                TermekCsoport csoport = Adattar.getTermekCsoportok().Single(c => c.Nev == nev);
                Adattar.addTermekToCsoport(csoport, UjTermek(nev));
                Adattar.addRaktar("Raktár " + nev, "", "", "", false, false, 0);

                Form torles = Menubol(foablak, "Raktár", "Termékek csoportos törlése");
                ComboBox csoportok = Mezo<ComboBox>(torles, "_cbCsoportok");
                csoportok.SelectedItem = csoportok.Items.Cast<TermekCsoport>().Single(c => c.Nev == nev);
                Katt(torles, "BtnTorolClick");
                Assert.Contains("Sikerült: 1 db termék törlése sikerült!", u.Szovegek);
                Assert.Empty(Adattar.GetTermekek(new TermekSzuro { Megnevezes = nev }, true));
                torles.Close();
            }
        }

        /// <summary>
        /// A warehouse added, then "Felhasználók" shows the user's right to it; a permission category
        /// changed in "Jogosultsági kategóriák módosítása", then its user (read as the login reads
        /// him) has the right; "Átjelentkezés másik raktárba" offers the new warehouse and not the
        /// current one. (The users stayed cached: the list failed with a missing key, the user
        /// lacked the right, and the chooser, comparing the warehouses by reference, offered the
        /// current one and not the new.)
        /// </summary>
        [Fact]
        public void UjRaktarEsKategoriaModositasUtanAFelhasznalokFrissek()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string nev = "friss" + DateTime.Now.Ticks % 1000000;
                InditasTests.UjFelhasznalo(nev, "titok6", false);
                Adattar.GetFelhasznalok().ForEach(f => Assert.NotNull(f.RaktarJogok));
                int raktar = Adattar.addRaktar("Raktár " + nev, "", "", "", false, false, 0);
                Form felhasznalok = Menubol(foablak, "Beállítások", "Felhasználók");
                Assert.Equal(true, Mezo<DataGridView>(felhasznalok, "dgwRaktarJogok").Rows.Cast<DataGridViewRow>()
                    .Single(r => ((Raktar)r.DataBoundItem).Azonosito == raktar).Cells["eladhat"].Value);
                felhasznalok.Close();

                Form kategoriak = Menubol(foablak, "Beállítások", "Jogosultsági kategóriák módosítása");
                ComboBox lista = Mezo<ComboBox>(kategoriak, "_cbKategoriak");
                lista.SelectedItem = lista.Items.Cast<JogosultsagKategoria>().Single(k => k.Nev == "kat_" + nev);
                Mezo<DataGridView>(kategoriak, "_dgwJogosultsagok").Rows.Cast<DataGridViewRow>()
                    .Single(r => (JogosultsagAltalanos)r.Cells[0].Value == JogosultsagAltalanos.AktivBelephet).Cells[2].Value = true;
                Katt(kategoriak, "BtnMentesFelvesz");
                kategoriak.Close();
                Assert.True(JogosultsagKezelo.HasRight(Adattar.getFelhasznaloByUserName(nev), JogosultsagAltalanos.AktivBelephet));

                Form valaszto = Menubol(foablak, "Fájl", "Átjelentkezés másik raktárba");
                List<int> raktarak = Mezo<ComboBox>(valaszto, "cbRaktar").Items.Cast<Raktar>().Select(r => r.Azonosito).ToList();
                Assert.Contains(raktar, raktarak);
                Assert.DoesNotContain(foablak.Raktar.Azonosito, raktarak);
                Assert.Equal(new[] { "Sikerült: A kategóriát módosítottuk!" }, u.Szovegek);
                valaszto.Close();
            }
        }
    }
}
