/*
 * Tests the settings screens by driving them through the main window's menus. Each test opens the
 * main window with `Foablak()` or a new user's window, opens a screen through `Menupont`, sets its
 * controls by name with `Mezo`, and presses the screen's save button. It then reads the stored
 * values back through `Adattar` or `Comm`. A closed window (`IsDisposed`) or a given count and
 * text of the strings in `uzenetek.Szovegek` marks a successful save, and those strings are joined
 * into the failure message. The `adatbazis` collection keeps xUnit from running these tests in
 * parallel with others in that collection, since they all write one shared database. Tests whose
 * saves drop the cached shop data call `Adatbazis.GyorsitotarLicencMogott()` afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;
using static BelsaVia.Tests.Ablak;

namespace BelsaVia.Tests
{
    /// <summary>
    /// The settings jobs of the "Beállítások" menu, each from its menu item, against the local database.
    /// </summary>
    [Collection("adatbazis")]
    public class BeallitasokTests
    {
        /// <summary>
        /// Finds the top-level "Beállítások" menu item and, under it, the item whose text matches
        /// `felirat` exactly, then clicks it. Both lookups use `Single`, so the call throws if the
        /// label is missing or appears twice. It returns the one MDI child of type `T`; a second
        /// open window of that type makes `Single` throw, which is why tests close or save a screen
        /// before reopening it.
        /// </summary>
        private static T Menupont<T>(MainWindow foablak, string felirat) where T : Form
        {
            foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Beállítások")
                .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == felirat).PerformClick();
            // Runs the queued window messages so the screen opened by the click is among the MDI
            // children before they are read.
            Application.DoEvents();
            return foablak.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// Fills the mail, user and web shop parts of the system settings and presses OK. It then
        /// checks each value in the shop data, in the user's settings, as the default version, and
        /// as a working login of the web shop's database user.
        /// </summary>
        [Fact]
        public void ARendszerbeallitasokLevelezesiEsFelhasznaloiReszeMegmarad()
        {
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                // The shop's id is read before the save, because the save drops the cached shop
                // data; the later read goes through `GetUzletadatokTitkositatlan()[azon]`.
                int azon = Adattar.UzletAdatok.azon;
                Form ablak = Menupont<Form>(foablak, "Rendszerbeállítások");
                Mezo<TextBox>(ablak, "txtSzerver").Text = "smtp.teszt.local";
                Mezo<TextBox>(ablak, "txtPort").Text = "2525";
                Mezo<TextBox>(ablak, "txtFelado").Text = "szamla@teszt.local";
                Mezo<CheckBox>(ablak, "cbxHitelesites").Checked = true;
                Mezo<TextBox>(ablak, "txtsmtpFelhasznaloinev").Text = "levelezo";
                Mezo<TextBox>(ablak, "txtsmtpJelszo").Text = "jelszo9";
                Mezo<TextBox>(ablak, "txbKepekUtvonala").Text = "/tmp/kepek";
                Mezo<CheckBox>(ablak, "_ckbAutomataFoglalas").Checked = true;
                Mezo<TextBox>(ablak, "_txbKliensVerzio").Text = "1.2.3.4";
                // The password contains a single quote, and the login below passes it unchanged in
                // the connection string; the login must succeed with exactly this text.
                Mezo<TextBox>(ablak, "_txbWebaruhazJelszo").Text = "bolt'7";
                Mezo<TextBox>(ablak, "_txbWebaruhazJelszoMegint").Text = "bolt'7";
                Mezo<Button>(ablak, "btnOK").PerformClick();
                // OK closes the screen only on a successful save. Otherwise the screen stays open,
                // and the collected messages explain the failure.
                Assert.True(ablak.IsDisposed, string.Join("\n", uzenetek.Szovegek));

                // the save drops the cached shop data: the next read is behind the licence check again
                UzletAdatok uzlet = Adattar.GetUzletadatokTitkositatlan()[azon];
                Assert.Equal("smtp.teszt.local", uzlet.smtpszerver);
                // The port text "2525" is stored as the number 2525.
                Assert.Equal(2525, uzlet.smtpport);
                Assert.Equal("szamla@teszt.local", uzlet.smtpkuldo);
                Assert.True(uzlet.smtphitelesites);
                Assert.Equal("levelezo", uzlet.smtpfelhasznaloinev);
                Assert.Equal("jelszo9", uzlet.smtpjelszo);
                FelhasznaloiBeallitasok beallitasok = Adattar.GetFelhasznaloiBeallitasok(foablak.User);
                Assert.Equal("/tmp/kepek", beallitasok.KepekUtvonala);
                Assert.True(beallitasok.AutomataFoglalas);
                Assert.Equal(new Version(1, 2, 3, 4), Adattar.GetDefaultVersion());
                // the web shop logs in with its new password
                using (Npgsql.NpgsqlConnection webaruhaz = new Npgsql.NpgsqlConnection("Host=127.0.0.1;Username=webaruhaz;Password=bolt'7;Database=" + Beallitasok.GetInstance().D))
                    webaruhaz.Open();
            }
            // Called once the main window is disposed, after the save has dropped the cached shop
            // data.
            Adatbazis.GyorsitotarLicencMogott();
        }

        /// <summary>
        /// Unchecks the four pop-up boxes, sets the image path and full screen, and saves. The
        /// values must end up in the settings of the logged-in user.
        /// </summary>
        [Fact]
        public void AMegjelenitesiBeallitasokAFelhasznalonalMaradnak()
        {
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Form ablak = Menupont<Form>(foablak, "Megjelenítési beállítások");
                foreach (string nev in new[] { "_cbxFelugroBeerkezoRendeles", "_cbxFelugroBevetelezes", "_cbxFelugroRaktarkozimozgas", "_cbxFelugroTermekatkeres" })
                    Mezo<CheckBox>(ablak, nev).Checked = false;
                Mezo<TextBox>(ablak, "txbKepekUtvonala").Text = "/tmp/fotok";
                Mezo<CheckBox>(ablak, "cbxFullScreen").Checked = true;
                // This screen stays open after saving; the save is checked by exactly one message
                // being collected.
                Mezo<Button>(ablak, "mentes").PerformClick();
                Assert.Single(uzenetek.Szovegek);

                FelhasznaloiBeallitasok beallitasok = Adattar.GetFelhasznaloiBeallitasok(foablak.User);
                Assert.Equal("/tmp/fotok", beallitasok.KepekUtvonala);
                Assert.True(beallitasok.TeljesKepernyo);
                // Only one of the four unchecked pop-up flags is read back: the one for incoming
                // orders.
                Assert.False(beallitasok.Felugroertesitesrendelesrol);
            }
        }

        /// <summary>
        /// The print settings and copies are saved; the warranty slip's auto-print box is saved as
        /// itself, and the start-up exchange-rate refresh (set in "Pénznemek") keeps its value (it
        /// got the box's value).
        /// </summary>
        [Fact]
        public void ANyomtatasiBeallitasokEsPeldanyszamokMegmaradnak()
        {
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                // Set to false before the screen opens, while the warranty slip box below is set
                // to true. The save must keep false here, showing the two values are stored
                // separately.
                foablak.FelhasznaloiBeallitasok.AutomatikusInditaskoriValutaarfolyamFrissites = false;
                Form ablak = Menupont<Form>(foablak, "Nyomtatási beállítások");
                // All six printer lists get the item "PDF", so each list must offer that item.
                foreach (string nev in new[] { "cbxSzamlaPrinters", "cbxGaranciaPrinters", "cbxBlokkNyomtato", "cbPDFNyomtato", "cbCimkeNyomtato", "cbCsomagnyomtato" })
                    Mezo<ComboBox>(ablak, nev).SelectedItem = "PDF";
                Mezo<RadioButton>(ablak, "_rbBlokkNyomtatas").Checked = true;
                // "7" is read back as 7 in `ZarolasIdoPercben`.
                Mezo<TextBox>(ablak, "txbSzamlairasIdo").Text = "7";
                CheckedListBox blokk = Mezo<CheckedListBox>(ablak, "ckblSzamlaTipusaBlokkokhoz");
                // The list's items are `Szamlatipus` values, looked up by value. `IndexOf` gives
                // -1 when the type is missing, and `SetItemChecked` then throws.
                blokk.SetItemChecked(blokk.Items.IndexOf(Szamlatipus.szallitolevel), true);
                Mezo<CheckBox>(ablak, "ckbGaranciajegyAutomatikusNYomtatasa").Checked = true;
                DataGridView peldanyszamok = Mezo<DataGridView>(ablak, "dgwNyotmatasiPeldanyszamok");
                // Picks the copies row whose `tipus` cell holds `Szamlatipus.szamla`; the two
                // cells set below are read back from the shop data as `Osszpeldanyszam` 4 and
                // `Alapertelmezettpeldanyszam` 3.
                DataGridViewRow sor = peldanyszamok.Rows.Cast<DataGridViewRow>().First(r => (Szamlatipus)r.Cells["tipus"].Value == Szamlatipus.szamla);
                sor.Cells["osszpeldanyszam"].Value = 4;
                sor.Cells["alapertelmezett"].Value = 3;
                // Read before the save, as in the system settings test, since the save drops the
                // cached shop data.
                int azon = Adattar.UzletAdatok.azon;
                Mezo<Button>(ablak, "btnMentes").PerformClick();
                Assert.True(ablak.IsDisposed, string.Join("\n", uzenetek.Szovegek));

                FelhasznaloiBeallitasok beallitasok = Adattar.GetFelhasznaloiBeallitasok(foablak.User);
                Assert.Equal(NyomtatasTipus.BlokkNyomtatas, beallitasok.SzamlaNyomtatasa);
                Assert.Equal(7, beallitasok.ZarolasIdoPercben);
                Assert.True(beallitasok.BlokkotSzamlatipusokhozNyomtat[Szamlatipus.szallitolevel]);
                Assert.True(beallitasok.GaranciajegyAutomatikusanNyomtatja);
                Assert.False(beallitasok.AutomatikusInditaskoriValutaarfolyamFrissites);
                NyomtatasiPeldanyszamok szamla = Adattar.GetUzletadatokTitkositatlan()[azon].Peldanyszamok[Szamlatipus.szamla];
                Assert.Equal(4, szamla.Osszpeldanyszam);
                Assert.Equal(3, szamla.Alapertelmezettpeldanyszam);
            }
            // Run after the window is disposed, once the save has dropped the cached shop data.
            Adatbazis.GyorsitotarLicencMogott();
        }

        /// <summary>
        /// Changes one column width for the delivery note type only, and checks that the invoice
        /// type keeps its own width.
        /// </summary>
        [Fact]
        public void ASzamlatetelNyomtatasiKepeBizonylattipusonkentMentodik()
        {
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Form ablak = Menupont<Form>(foablak, "Számlatétel nyomtatási beállításai");
                // The type list holds the enum values' description texts, so the item is chosen by
                // `GetDescription` rather than by the enum value.
                Mezo<ComboBox>(ablak, "cbBizonylatTipus").SelectedItem = MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.szallitolevel);
                // the first field shown on the delivery note gets 5 less width
                GroupBox sorok = Mezo<GroupBox>(ablak, "gpNyomtatasiSzamlatetelOszlopok");
                string mezo = "Megnevezes";
                // The width box of field `mezo` is the `TextBox` named "txb" plus the field name
                // inside the group box, here "txbMegnevezes".
                TextBox szelesseg = sorok.Controls.OfType<TextBox>().Single(t => t.Name == "txb" + mezo);
                // For a shown width of 40, `uj` is 35.
                int uj = int.Parse(szelesseg.Text) - 5;
                // The invoice's stored width is read before saving, so the assert after the save
                // can prove it was left untouched.
                int szamlan = Adattar.GetSzamlatetelNyomtatasa(SzamlaTetelNyomtatasiTipus.szamla).Single(m => m.Tulajdonsag == mezo).Szelesseg;
                szelesseg.Text = uj.ToString();
                Mezo<Button>(ablak, "button1").PerformClick();
                Assert.True(ablak.IsDisposed, string.Join("\n", uzenetek.Szovegek));

                Assert.Equal(uj, Adattar.GetSzamlatetelNyomtatasa(SzamlaTetelNyomtatasiTipus.szallitolevel).Single(m => m.Tulajdonsag == mezo).Szelesseg);
                Assert.Equal(szamlan, Adattar.GetSzamlatetelNyomtatasa(SzamlaTetelNyomtatasiTipus.szamla).Single(m => m.Tulajdonsag == mezo).Szelesseg);
            }
        }

        /// <summary>
        /// Renames a property, gives it a default value, saves, and reads the property back by its
        /// `Azon`.
        /// </summary>
        [Fact]
        public void ASzamlaTulajdonsagNeveEsAlapertekeMegmarad()
        {
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Form ablak = Menupont<Form>(foablak, "Számla tulajdonságok");
                Dictionary<SzamlaTulajdonsag, Control> nevek = Mezo<Dictionary<SzamlaTulajdonsag, Control>>(ablak, "_megnevezesek");
                Dictionary<SzamlaTulajdonsag, Control> ertekek = Mezo<Dictionary<SzamlaTulajdonsag, Control>>(ablak, "_alapertelmezettErtekek");
                // Takes the first property whose `Eldontendo` is false, and writes its name and
                // default value through the controls' `Text`. `First` throws if every property has
                // `Eldontendo` set.
                SzamlaTulajdonsag szoveges = nevek.Keys.First(t => !t.Eldontendo);
                nevek[szoveges].Text = "Szállítás módja";
                ertekek[szoveges].Text = "futár";
                Mezo<Button>(ablak, "_btnMentes").PerformClick();
                Assert.True(ablak.IsDisposed, string.Join("\n", uzenetek.Szovegek));

                SzamlaTulajdonsag mentett = Adattar.GetSzamlaTulajdonsagok().Single(t => t.Azon == szoveges.Azon);
                Assert.Equal("Szállítás módja", mentett.Megnevezes);
                Assert.Equal("futár", mentett.Ertek);
            }
        }

        /// <summary>
        /// The price band name is saved on its own first, while the screen stays open. Then a new
        /// custom property is added and saved with OK, which closes the screen.
        /// </summary>
        [Fact]
        public void AzEgyediTermektulajdonsagEsAzArkategoriaNeveMegmarad()
        {
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Form ablak = Menupont<Form>(foablak, "Egyedi terméktulajdonságok");
                Mezo<TextBox>(ablak, "txbArkategoriaElnevezes2").Text = "Viszonteladói";
                Mezo<Button>(ablak, "btnMentes").PerformClick();
                // Price band 2's name is read back at once, before anything else on the screen
                // changes.
                Assert.Equal("Viszonteladói", Adattar.GetTermekArkategoriaElnevezesek().Single(a => a.Azonosito == 2).Nev);

                // a new custom property, then OK
                Mezo<Button>(ablak, "_addNew").PerformClick();
                // The control added by `_addNew` is the last one in the list, so its value is set
                // to "Szín".
                Mezo<List<Controls.EgyeniTulajdonsagControl>>(ablak, "egyeniTulajdonsagokControlLista").Last().setValue("Szín");
                Mezo<Button>(ablak, "btnOk").PerformClick();
                Assert.True(ablak.IsDisposed, string.Join("\n", uzenetek.Szovegek));
                Assert.Contains(Adattar.getEgyeniTermektulajdonsagok(), t => t.Nev == "Szín");
            }
        }

        /// <summary>
        /// Switches a shown product column off and on again. The saved order then gives it the
        /// highest position among the user's column positions.
        /// </summary>
        [Fact]
        public void AKiEsBekapcsoltTermekoszlopAFelhasznaloBeallitasaibanUtolsoLesz()
        {
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Form ablak = Menupont<Form>(foablak, "Termék oszlopok");
                CheckedListBox oszlopok = Mezo<CheckedListBox>(ablak, "cklbOszlopok");
                // a custom property's column is listed by its name
                Assert.Contains(Adattar.getEgyeniTermektulajdonsagok()[0].Nev + " (1)", oszlopok.Items.Cast<string>());
                TermekOszlopok oszlop = TermekOszlopok.cikkszam;
                // Finds the first checked item whose text parses as a `TermekOszlopok` name;
                // custom property items such as "Név (1)" don't parse and are skipped. The
                // predicate's `TryParse` also writes `oszlop`, but a failed parse sets it to the
                // enum's default, so the next line parses the chosen item again.
                int index = Enumerable.Range(0, oszlopok.Items.Count).First(i => oszlopok.GetItemChecked(i) && Enum.TryParse((string)oszlopok.Items[i], out oszlop));
                Enum.TryParse((string)oszlopok.Items[index], out oszlop);
                // a shown column switched off, then on again: it comes last
                oszlopok.SetItemChecked(index, false);
                // Unchecking removes the column from the preview grid at once, before any save.
                Assert.DoesNotContain(oszlop.ToString(), Mezo<DataGridView>(ablak, "dgwOszlopok").Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                oszlopok.SetItemChecked(index, true);
                Mezo<Button>(ablak, "btnSave").PerformClick();
                Assert.True(ablak.IsDisposed, string.Join("\n", uzenetek.Szovegek));

                Dictionary<TermekOszlopok, int> sorrend = Adattar.GetFelhasznaloiBeallitasok(foablak.User).TermekOszlopSorrend;
                // For positions 0..5 with the toggled column at 5, `sorrend.Values.Max()` is 5 and
                // equals `sorrend[oszlop]`.
                Assert.Equal(sorrend.Values.Max(), sorrend[oszlop]);
            }
        }

        /// <summary>
        /// Adds an invoice language with every translation filled in, then changes one translation
        /// on the modify screen. Only that text may change.
        /// </summary>
        [Fact]
        public void ASzamlanyelvFelvehetoEsModosithato()
        {
            // The suffix `Ticks % 100000` is between 0 and 99999, so runs on the same database use
            // different language names and the `Single` lookups below find one language.
            string nev = "angol " + DateTime.Now.Ticks % 100000;
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Form ablak = Menupont<Form>(foablak, "Számlanyelv felvétele");
                DataGridView forditas = Mezo<DataGridView>(ablak, "dataGridView1");
                foreach (DataGridViewRow sor in forditas.Rows)
                    sor.Cells[1].Value = "en " + sor.Index;
                Mezo<TextBox>(ablak, "txbNyelvNeve").Text = nev;
                // Row 32 is overwritten after the loop; its text comes back in `Szamla`, and row
                // 0's text in `Adoalap`.
                forditas.Rows[32].Cells[1].Value = "Invoice";
                Mezo<Button>(ablak, "btnNyelvetFelvesz").PerformClick();
                Assert.True(ablak.IsDisposed, string.Join("\n", uzenetek.Szovegek));

                SzamlaNyelv angol = Adattar.GetSzamlaNyelvek().Single(n => n.NyelvNeve == nev);
                Assert.Equal("Invoice", angol.Szamla);
                Assert.Equal("en 0", angol.Adoalap);

                // "Számlanyelv módosítása": the new language chosen, one text changed
                ablak = Menupont<Form>(foablak, "Számlanyelv módosítása");
                // Choosing the language loads its stored texts into the grid, which the assert on
                // row 32 checks.
                Mezo<ComboBox>(ablak, "cbxModositandoNyelv").SelectedItem = nev;
                forditas = Mezo<DataGridView>(ablak, "dataGridView1");
                Assert.Equal("Invoice", forditas.Rows[32].Cells[1].Value);
                forditas.Rows[32].Cells[1].Value = "Bill";
                // Clears the earlier messages, so the check below counts only what this save
                // reports.
                uzenetek.Szovegek.Clear();
                Mezo<Button>(ablak, "btnNyelvetFelvesz").PerformClick();
                Assert.True(uzenetek.Szovegek.Count == 1 && uzenetek.Szovegek[0].Contains("módosítottuk"), string.Join("\n", uzenetek.Szovegek));

                angol = Adattar.GetSzamlaNyelvek().Single(n => n.NyelvNeve == nev);
                Assert.Equal("Bill", angol.Szamla);
                // `Adoalap` keeps "en 0", so saving the modified language rewrites the other rows
                // unchanged.
                Assert.Equal("en 0", angol.Adoalap);
            }
        }

        /// <summary>
        /// Returns the names of all toolbar items in their display order.
        /// </summary>
        private static List<string> Ikonsor(MainWindow foablak)
        {
            return Mezo<ToolStrip>(foablak, "toolStrip").Items.Cast<ToolStripItem>().Select(i => i.Name).ToList();
        }

        /// <summary>
        /// A user without icons of their own sees user 1's toolbar; dragging the last icon to the
        /// front and saving gives the user their own order, which the toolbar shows at the next login.
        /// </summary>
        [Fact]
        public void AzIkonokUjSorrendjeAzUjraBelepesUtanLatszik()
        {
            // Called before the new user is made and their windows are opened.
            Adatbazis.GyorsitotarLicencMogott();
            Felhasznalo user = InditasTests.UjFelhasznalo("ikonos" + DateTime.Now.Ticks % 100000, "titok5", true);
            List<string> regi, vart;
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = new MainWindow(Adattar.getFelhasznaloByUserName(user.Username), Adattar.GetRaktarak(false).First()))
            {
                foablak.Show();
                regi = Ikonsor(foablak);
                // The toolbar must have more than two icons for the reorder below to be checked.
                Assert.True(regi.Count > 2);
                Form ablak = Menupont<Form>(foablak, "Ikonok sorrendje");
                DataGridView ikonok = Mezo<DataGridView>(ablak, "_dataGridViewIkonok");
                // the screen shows the toolbar's icons in its order (and the shown icons with no
                // handler in this build, which the toolbar leaves out)
                Assert.Equal(regi, ikonok.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name).Where(regi.Contains));
                // Moving the last column to display index 0 shifts the others right: icons [A, B,
                // C, D] become [D, A, B, C].
                ikonok.Columns[regi.Last()].DisplayIndex = 0;
                // Columns that are not on the toolbar are filtered out, so `vart` is the order the
                // toolbar is expected to show.
                vart = ikonok.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name).Where(regi.Contains).ToList();
                // Guards that the move really changed the order; otherwise the check after the
                // next login would pass without proving anything.
                Assert.NotEqual(regi, vart);
                Mezo<Button>(ablak, "_buttonSave").PerformClick();
                Assert.True(uzenetek.Szovegek.Count == 1 && uzenetek.Szovegek[0].Contains("elmentettük"), string.Join("\n", uzenetek.Szovegek));
            }
            // A fresh main window for the same user acts as the next login; its toolbar must show
            // `vart`.
            using (MainWindow foablak = new MainWindow(Adattar.getFelhasznaloByUserName(user.Username), Adattar.GetRaktarak(false).First()))
            {
                foablak.Show();
                Assert.Equal(vart, Ikonsor(foablak));
            }
            // user 1's toolbar stays as it was
            using (MainWindow foablak = Foablak())
                Assert.Equal(regi, Ikonsor(foablak));
        }

        /// <summary>
        /// A hidden column put to a taken place: the column that held it is hidden.
        /// </summary>
        [Fact]
        public void AKonyveloiExportOszlopanakHelyeMentodik()
        {
            // Moves a hidden column (position 0) to position 3 and checks the swap: the moved
            // column gets 3, and the column that held 3 gets 0, which hides it.
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                List<KonyveloiExport> regi = Adattar.GetKonyveloiExportBeallitasok();
                // `First` is used because several columns may be hidden at position 0, while
                // exactly one holds position 3, hence `Single` there.
                KonyveloiExportOszlop rejtett = regi.First(e => e.Pozicio == 0).Tulajdonsag;
                KonyveloiExportOszlop harmadik = regi.Single(e => e.Pozicio == 3).Tulajdonsag;
                Form ablak = Menupont<Form>(foablak, "Könyvelői export beállításai");
                // The screen keeps one position list per export column; the list of the hidden
                // column is the one changed.
                ComboBox hely = Mezo<Dictionary<KonyveloiExportOszlop, ComboBox>>(ablak, "_comboboxok")[rejtett];
                // The list gets focus before its index changes and loses it to the save button
                // before the click, in the same order as a user's clicks.
                hely.Focus();
                hely.SelectedIndex = 3;
                Mezo<Button>(ablak, "_buttonMentes").Focus();
                Mezo<Button>(ablak, "_buttonMentes").PerformClick();
                Assert.True(ablak.IsDisposed, string.Join("\n", uzenetek.Szovegek));

                List<KonyveloiExport> uj = Adattar.GetKonyveloiExportBeallitasok();
                Assert.Equal(3, uj.Single(e => e.Tulajdonsag == rejtett).Pozicio);
                Assert.Equal(0, uj.Single(e => e.Tulajdonsag == harmadik).Pozicio);
            }
        }

        /// <summary>
        /// Two years handled; the percentage of year 2 and a new price band typed in, then saved.
        /// </summary>
        [Fact]
        public void AGaranciaSavjaiEsSzazalekaiMentodnek()
        {
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                int azon = Adattar.UzletAdatok.azon;
                Form ablak = Menupont<Form>(foablak, "Garancia beállítások");
                Mezo<NumericUpDown>(ablak, "nudEvekSzama").Value = 2;
                // The year count is saved by its own button at once and is read straight back from
                // the shop data.
                Mezo<Button>(ablak, "btnKezelendoEvekMentese").PerformClick();
                Assert.Equal(2, Adattar.GetUzletadatokTitkositatlan()[azon].GarancialisEvekSzama);
                // the save drops the cached shop data, whose next read (the grids' rebuild) is
                // behind the licence check: the screen is opened again
                ablak.Close();
                Adatbazis.GyorsitotarLicencMogott();
                uzenetek.Szovegek.Clear();
                ablak = Menupont<Form>(foablak, "Garancia beállítások");

                DataGridView szazalekos = Mezo<DataGridView>(ablak, "dgwSzazalekosGarancia");
                // With 2 years handled, the percentage grid has one row per year.
                Assert.Equal(2, szazalekos.Rows.Count);
                // Column 0, row 1 is year 2's percentage; it is read back as `SzazalekosAr[1]`.
                szazalekos[0, 1].Value = 12.5;
                DataGridView savos = Mezo<DataGridView>(ablak, "dgwSavosGarancia");
                // 4 columns: the band's lower and upper bounds, then one price per year for the 2
                // years.
                Assert.Equal(4, savos.Columns.Count);
                // typing into the new row's first cell makes it a band of its own
                // (after the bands saved before: the bands must follow each other)
                double tol = Adattar.GaranciaBeallitasok.SavosAr.Keys.Select(a => a.Ig + 1).DefaultIfEmpty(0).Max();
                int sor = savos.NewRowIndex;
                // The first value is typed through the editing control and committed, so the grid
                // turns its new row into a real row; setting `Value` directly would not do that.
                savos.CurrentCell = savos[0, sor];
                savos.BeginEdit(true);
                savos.EditingControl.Text = tol.ToString();
                savos.NotifyCurrentCellDirty(true);
                savos.EndEdit();
                Assert.False(savos.Rows[sor].IsNewRow);
                // The typed text is replaced with the number itself, so the cell holds a double
                // like the other bounds.
                savos[0, sor].Value = tol;
                savos[1, sor].Value = tol + 10000;
                // Column 3 is year 2's price, which comes back as `sav.Value[1]`: 1500.
                savos[3, sor].Value = 1500.0;
                Mezo<Button>(ablak, "btnMentes").PerformClick();
                Assert.True(uzenetek.Szovegek.Count == 1 && uzenetek.Szovegek[0].Contains("sikeresen"), string.Join("\n", uzenetek.Szovegek));

                Garancia garancia = Adattar.GaranciaBeallitasok;
                Assert.Equal(12.5, garancia.SzazalekosAr[1]);
                KeyValuePair<ArSav, List<double>> sav = garancia.SavosAr.Single(a => a.Key.Tol == tol);
                Assert.Equal(tol + 10000, sav.Key.Ig);
                Assert.Equal(1500, sav.Value[1]);
            }
        }

        /// <summary>
        /// A work sheet property added in the grid, saved, then removed again.
        /// </summary>
        [Fact]
        public void AMunkalapTulajdonsagFelvehetoEsTorolheto()
        {
            // The suffix keeps names of repeated runs apart, so the `Single` lookups find this
            // run's property.
            string nev = "Sorozatszám " + DateTime.Now.Ticks % 100000;
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                // Mono's grid cannot take a first row into an empty bound list: the first
                // property is saved as the screen saves it
                if (!Adattar.GetMunkalapTulajdonsag().Any(t => !t.Torolt))
                    Adattar.AddMunkalapTulajdonsag(new MunkalapTulajdonsag { Megnevezes = "Gyári szám" });
                // At this point at least one property that is not deleted is stored.
                Form ablak = Menupont<Form>(foablak, "Munkalap beállítások");
                // a new row of the grid (Mono's grid cannot take one typed into its new row: it
                // binds a second, empty item at once), as the binding list gets it
                Mezo<System.ComponentModel.BindingList<MunkalapTulajdonsag>>(ablak, "list")
                    .Add(new MunkalapTulajdonsag { Megnevezes = nev, MegjelenikNyomtatason = true });
                Mezo<Button>(ablak, "btnMent").PerformClick();
                Assert.True(uzenetek.Szovegek.Count == 1 && uzenetek.Szovegek[0].Contains("elmentettük"), string.Join("\n", uzenetek.Szovegek));
                MunkalapTulajdonsag mentett = Adattar.GetMunkalapTulajdonsag().Single(t => t.Megnevezes == nev);
                Assert.True(mentett.MegjelenikNyomtatason);
                Assert.False(mentett.Torolt);
                // Closed, so the reopened screen is the only one of its kind and reloads the
                // stored properties.
                ablak.Close();

                ablak = Menupont<Form>(foablak, "Munkalap beállítások");
                DataGridView racs = Mezo<DataGridView>(ablak, "dataGridView1");
                // the row selected and the Delete key pressed
                DataGridViewRow torlendo = racs.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && (string)r.Cells["Megnevezes"].Value == nev);
                racs.ClearSelection();
                torlendo.Selected = true;
                // Calls the grid's non-public `ProcessDeleteKey` through reflection, the handler a
                // Delete key press reaches, with the row selected as it would be.
                typeof(DataGridView).GetMethod("ProcessDeleteKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(racs, new object[] { Keys.Delete });
                Mezo<Button>(ablak, "btnMent").PerformClick();
                // The deleted property is still stored, with `Torolt` set rather than the row
                // removed.
                Assert.True(Adattar.GetMunkalapTulajdonsag().Single(t => t.Megnevezes == nev).Torolt);
            }
        }

        /// <summary>
        /// The barcode-reader toggle (menu item and toolbar icon) switches the reader use that the
        /// product and document screens ask, and its icon with it.
        /// </summary>
        [Fact]
        public void AVonalkodolvasoKapcsolojaAtallitjaAHasznalatot()
        {
            using (Uzenetek uzenetek = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                // The starting value is kept, so that two toggles can be checked to bring it back.
                bool elotte = foablak.FelhasznaloiBeallitasok.VonalkodLeolvaso;
                ToolStripButton ikon = MainWindow.GetToolStripButton(Ikon.IkonNevek.TsbVonalkodClick);
                // The button returned by `GetToolStripButton` is the same object as the toolbar
                // item with that name, so its image change is visible on the toolbar.
                Assert.Same(ikon, Mezo<ToolStrip>(foablak, "toolStrip").Items[Ikon.IkonNevek.TsbVonalkodClick.ToString()]);
                Image kep = ikon.Image;
                foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Beállítások")
                    .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Vonalkód olvasó ki és bekapcsolása").PerformClick();
                Assert.Equal(!elotte, foablak.FelhasznaloiBeallitasok.VonalkodLeolvaso);
                // Toggling swaps the icon to a different `Image` object.
                Assert.NotSame(kep, ikon.Image);

                // The toolbar icon toggles the same flag as the menu item; a second toggle gives
                // the starting value back.
                ikon.PerformClick();
                Assert.Equal(elotte, foablak.FelhasznaloiBeallitasok.VonalkodLeolvaso);
                Assert.Empty(uzenetek.Szovegek);
            }
        }

        /// <summary>
        /// "Fájl → Üzenetek": a partner's program marks it online and its chat sends a message; user 1's chat
        /// lists only the online users, shows the message in the partner's conversation and answers it.
        /// </summary>
        [Fact]
        public void AzUzenetekAblakbanAzOnlineFelhasznalokEgymasnakIrnak()
        {
            // The suffix keeps usernames of repeated runs apart; the second user's name is "csend"
            // plus the first's name.
            string nev = "cseveg" + DateTime.Now.Ticks % 100000;
            InditasTests.UjFelhasznalo(nev, "titok1", true);
            InditasTests.UjFelhasznalo("csend" + nev, "titok1", true);
            Felhasznalo partner = Adattar.getFelhasznaloByUserName(nev);
            Felhasznalo nemBelepett = Adattar.getFelhasznaloByUserName("csend" + nev);
            Felhasznalo admin = Adattar.getFelhasznaloByAzon(1);
            using (Uzenetek uzenetek = new Uzenetek())
            {
                // The partner's window is opened and disposed before user 1's window opens, so the
                // two never run together.
                using (MainWindow partnerAblak = new MainWindow(partner, Adattar.GetRaktarak(false).First()))
                {
                    partnerAblak.Show();
                    // Lets the shown window process its start-up messages before the chat is
                    // opened.
                    Application.DoEvents();
                    Ablakok.EgyebMuveletek.Chat partnerChat = UzenetekAblak(partnerAblak);
                    partnerChat.openChat(admin);
                    Ir(partnerChat, "Megjött a szállítmány?");
                }
                using (MainWindow foablak = Foablak())
                {
                    Ablakok.EgyebMuveletek.Chat chat = UzenetekAblak(foablak);
                    // Calls the chat's non-public `refreshUserList` through reflection, so the
                    // list is rebuilt before it is read.
                    chat.GetType().GetMethod("refreshUserList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(chat, null);
                    ListBox lista = Mezo<ListBox>(chat, "_felhasznalok");
                    Assert.Contains(partner, lista.Items.Cast<Felhasznalo>());
                    Assert.DoesNotContain(nemBelepett, lista.Items.Cast<Felhasznalo>());
                    // User 1, the logged-in user, is not listed among the others.
                    Assert.DoesNotContain(admin, lista.Items.Cast<Felhasznalo>());

                    chat.openChat(partner);
                    // Searches all nested controls for the conversation named after the partner's
                    // id; `Single` throws if there is none or more than one.
                    Control beszelgetes = chat.Controls.Find("uzenetek_" + partner.Azonosito, true).Single();
                    // A message control's text ends with a line break followed by the message, so
                    // `EndsWith` matches the message text alone.
                    Assert.Contains(beszelgetes.Controls.Cast<Control>(), c => c.Text.EndsWith("\nMegjött a szállítmány?"));
                    Ir(chat, "Igen, ma délután.");
                    Assert.Contains(beszelgetes.Controls.Cast<Control>(), c => c.Text.EndsWith("\nIgen, ma délután."));
                }
                // No message boxes may appear anywhere in the exchange.
                Assert.Empty(uzenetek.Szovegek);
            }
            // the answer is the partner's to read
            Uzenet valasz = Assert.Single(Comm.getMessages(partner, admin, DateTime.Now.AddHours(-1), false));
            Assert.Equal("Igen, ma délután.", valasz.Szoveg);
            Assert.Equal(admin, valasz.Kitol);
        }

        /// <summary>
        /// Opens "Üzenetek" from the "Fájl" menu, as `Menupont` does for settings, and returns the
        /// single chat MDI child.
        /// </summary>
        private static Ablakok.EgyebMuveletek.Chat UzenetekAblak(MainWindow foablak)
        {
            foablak.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Fájl")
                .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Üzenetek").PerformClick();
            Application.DoEvents();
            return foablak.MdiChildren.OfType<Ablakok.EgyebMuveletek.Chat>().Single();
        }

        /// <summary>
        /// Typing a message into the chat's box and pressing Enter.
        /// </summary>
        private static void Ir(Form chat, string szoveg)
        {
            // Writes the text and raises `OnKeyDown` with `Keys.Return` through reflection. This
            // runs the box's `KeyDown` handlers, which send the message.
            TextBox mezo = Mezo<TextBox>(chat, "_uzenet");
            mezo.Text = szoveg;
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(mezo, new object[] { new KeyEventArgs(Keys.Return) });
        }
    }
}
