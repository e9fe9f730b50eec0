using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;
using static BelsaVia.Tests.Ablak;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Faults found by driving the "Raktár", "Partnerek" and "Listák" windows from the main
    /// menu: each test runs the window the way the user does, on data made here.
    /// </summary>
    [Collection("adatbazis")]
    public class RaktarAuditTests
    {
        /// <summary>
        /// Raktár / Termékszettek keresése: the window opens (its grid names the set's id column
        /// and the members column) and lists the set found by its name with its members.
        /// </summary>
        [Fact]
        public void ATermekszettekKereseseMegnyilikEsASzettTagjaitListazza()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Termek tag = UjTermek(Egyedi("Szettbeli"));
                string szettnev = Egyedi("Keresett szett");
                Adattar.AddSzett(new TermekSzett(szettnev, new Dictionary<Termek, double> { { tag, 2 } }, true, 5000, 0) { Aktiv = true });

                Form ablak = Menubol(foablak, "Raktár", "Termékszettek keresése");
                Assert.IsType<termekSzettKeresese>(ablak);
                Mezo<TextBox>(ablak, "txbSzettNeve").Text = szettnev;
                Katt(ablak, "btnKeres_Click");

                DataGridViewRow sor = Mezo<DataGridView>(ablak, "dgwSzettek").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal(szettnev, sor.Cells["Nev"].Value);
                Assert.Equal(tag.Megnevezes + " (2)", sor.Cells["TermekekMegnevezeseiMennyiseggelString"].Value);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// Raktár / Új cikk létrehozása: the discount-category list offers the user's categories
        /// only, not the advance product's own category ("-11"); the product saved from the form
        /// gets the category chosen there.
        /// </summary>
        [Fact]
        public void AzUjCikkKedvezmenykategoriaiKozottNincsAzElolegSajatKategoriaja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                UjTermek(Egyedi("Kategoriaval"));
                string nev = Egyedi("Urlapos");

                Form ablak = Menubol(foablak, "Raktár", "Új cikk létrehozása");
                ComboBox kategoriak = (ComboBox)ablak.Controls["cbxKedvezmeny"];
                Assert.DoesNotContain(kategoriak.Items.Cast<KedvezmenyKategoria>(), k => k.Azonosito == Termek.ELOLEG_AZONOSITO.ToString());
                ablak.Controls["txbMegnevezes"].Text = nev;
                ablak.Controls["txbNettoListaar"].Text = "1000";
                Mezo<Button>(ablak, "btnFelvesz").PerformClick();

                Termek mentett = Adattar.GetTermekek(new TermekSzuro { Megnevezes = nev }, true).Single();
                Assert.Equal(((KedvezmenyKategoria)kategoriak.SelectedItem).Azonosito, mentett.KedvezmenyKategoria.Azonosito);
                Assert.Equal(1270, mentett.Listaar.Kerekitetlen, 2);
                Assert.Contains("A tétel bevételezése sikerült!", Assert.Single(u.Szovegek));
            }
        }

        private static void Enter(Form ablak, string kezelo, TextBox mezo)
        {
            ablak.GetType().GetMethod(kezelo, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(ablak, new object[] { mezo, new KeyEventArgs(Keys.Return) });
        }

        /// <summary>
        /// Raktár / Termék készlet leltár: the same product counted three times, one piece each
        /// (its code, then the quantity), stands in the list as one row of 3, as recorded.
        /// </summary>
        [Fact]
        public void AKeszletLeltarbanUjraBeolvasottTermekSoraAMegszamoltMennyiseget()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Termek termek = UjTermek(Egyedi("Szamlalt"));

                Form ablak = Menubol(foablak, "Raktár", "Termék készlet leltár");
                TextBox kod = Mezo<TextBox>(ablak, "txbAzonosito");
                TextBox mennyiseg = Mezo<TextBox>(ablak, "_fellelt");
                for (int i = 0; i < 3; i++)
                {
                    kod.Text = termek.Cikkszam;
                    Enter(ablak, "txbAzonosito_KeyDown", kod);
                    mennyiseg.Text = "1";
                    Enter(ablak, "_fellelt_KeyDown", mennyiseg);
                }

                var sor = Mezo<System.ComponentModel.BindingList<BelsaVia.Ablakok.EgyebMuveletek.AdatgyujtoSor>>(ablak, "_sorok").Single();
                Assert.Equal(3, sor.Mennyiseg);
                Assert.Equal(3, Adattar.getKeszletKiegyenlites(termek, foablak.Raktar));
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// The new discount category window (Kedvezmények kezelése / "Új Kedv.kat"): each price
        /// category's percentage box stands beside that category's own name, and the percentage
        /// typed there is saved for that category.
        /// </summary>
        [Fact]
        public void AzUjKedvezmenykategoriaSzazalekaiASajatArkategoriajukNevenAllnak()
        {
            Arkategoria harmadik = Adattar.GetTermekArkategoriaElnevezesek().Single(a => a.Azonosito == 3);
            string regiNev = harmadik.Nev;
            using (Uzenetek u = new Uzenetek())
            using (Foablak())
            {
                try
                {
                    harmadik.Nev = Egyedi("Nagyker");
                    Adattar.ModifyTermekArkategoriaElnevezesek(new List<Arkategoria> { harmadik });
                    string kategoria = Egyedi("Kedv");

                    using (ujKedvezmenyeKategoria ablak = new ujKedvezmenyeKategoria())
                    {
                        Assert.Equal(harmadik.Nev, Mezo<Label[]>(ablak, "lblKategoriak")[3].Text);
                        Mezo<TextBox>(ablak, "txbNev").Text = kategoria;
                        Mezo<TextBox[]>(ablak, "txbKategoriak")[3].Text = "15";
                        Katt(ablak, "btnMent_Click");
                    }

                    Assert.Equal(15, Adattar.GetKedvezmenyKategoriaByAzon(kategoria)[3]);
                    Assert.Contains("A kedvezménykategóriát felvettük!", Assert.Single(u.Szovegek));
                }
                finally
                {
                    harmadik.Nev = regiNev;
                    Adattar.ModifyTermekArkategoriaElnevezesek(new List<Arkategoria> { harmadik });
                }
            }
        }

        /// <summary>
        /// Raktár / Bizományi kihelyezés készítése: the header's Tovább opens the items step, whose
        /// "Beolvasás" reads the product line from a file; the closing saves the placement (the
        /// goods leave the warehouse) and ends the document writing, so the next new document
        /// opens. Before, nothing followed the header, and the writing it left open refused every
        /// later new document ("Egy másik bizonylat készítése folyamatban van"). A "Lezár" while the
        /// invoice printer is not set (a new user's state) saves nothing and the window stays open;
        /// before, it saved the placement anyway, so the next "Lezár" saved it a second time.
        /// </summary>
        [Fact]
        public void ABizomanyiKihelyezesATetelekLepeseboMentodikEsAKovetkezoBizonylatMegnyilik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string cikkszam = "BK" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
                Termek termek = UjTermek(Egyedi("Kihelyezett"), cikkszam);
                BizonylatMaradekTests.Bevetelez(termek, foablak.Raktar, 10);
                Partner partner = RaktarTests.BizomanyiPartner();
                foablak.FelhasznaloiBeallitasok.SzamlaNyomtato = string.Empty;

                Form fejlec = Menubol(foablak, "Raktár", "Bizományi kihelyezés készítése");
                Hiv(fejlec, "partnertKivalaszt", partner);
                Katt(fejlec, "btnTovabb_Click");
                Form tetelek = foablak.MdiChildren.OfType<BelsaVia.Ablakok.BizomanyiKihelyezesek.termekek>().Single();
                u.Fajlnev = UjFajl("kihelyezes.txt");
                File.WriteAllText(u.Fajlnev, cikkszam + ";4\n");
                Mezo<Button>(tetelek, "btnTetelekBeolvasasa").PerformClick();
                Mezo<NumericUpDown>(tetelek, "nudPeldanyszam").Value = 0;
                Mezo<Button>(tetelek, "btnSzLezar").PerformClick();
                Assert.Contains(u.Szovegek, s => s.Contains("A számla nyomtatója nem elérhető"));
                Assert.False(tetelek.IsDisposed);
                Assert.Equal(0, DBCore.Scalar("SELECT count(*)::int FROM szamlak WHERE tipus = 'bizomanyikihelyezes' AND vevoazon = " + partner.Azonosito));
                Assert.Equal(10, Keszlet(foablak.Raktar, termek));
                foablak.FelhasznaloiBeallitasok.SzamlaNyomtato = "PDF";
                Mezo<Button>(tetelek, "btnSzLezar").PerformClick();

                Assert.True(tetelek.IsDisposed, string.Join("\n", u.Szovegek));
                Assert.Equal(1, DBCore.Scalar("SELECT count(*)::int FROM szamlak WHERE tipus = 'bizomanyikihelyezes' AND vevoazon = " + partner.Azonosito));
                Assert.Equal(6, Keszlet(foablak.Raktar, termek));
                Form kovetkezo = Menubol(foablak, "Számlázás", "Számla készítése");
                Assert.IsType<ujSzamlaSzamla>(kovetkezo);
                Assert.False(kovetkezo.IsDisposed);
                Assert.DoesNotContain(u.Szovegek, s => s.Contains("folyamatban"));
            }
        }

        /// <summary>
        /// Raktár / Leltári korrekció: "-3" typed into a new-stock cell that held 10 gives 7 and the
        /// difference -3 (it gave the typed amount less the old value: -7, and -17).
        /// </summary>
        [Fact]
        public void ALeltariKorrekcioMinuszosBejegyzeseAKorabbiErtekbolVonLe()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Termek termek = UjTermek(Egyedi("Relativ"));
                BizonylatMaradekTests.Bevetelez(termek, foablak.Raktar, 10);

                Form ablak = Menubol(foablak, "Raktár", "Leltári korrekció");
                Katt(ablak, "_btnLeltar_Click");
                DataGridView racs = Mezo<DataGridView>(ablak, "dataGridView1");
                DataGridViewRow sor = racs.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["azon"].Value.ToString() == termek.Azonosito.ToString());
                string oszlop = "r" + foablak.Raktar.Azonosito + "_ujkeszlet";
                // the cell holds 10 (typed before); the edit begins on it, which keeps that value
                sor.Cells[oszlop].Value = 10;
                racs.CurrentCell = sor.Cells[oszlop];
                Hiv(ablak, "dataGridView1_CellBeginEdit", racs, new DataGridViewCellCancelEventArgs(racs.Columns[oszlop].Index, sor.Index));
                sor.Cells[oszlop].Value = "-3";
                Hiv(ablak, "dataGridView1_CellValueChanged", racs, new DataGridViewCellEventArgs(racs.Columns[oszlop].Index, sor.Index));

                Assert.Equal(7, Convert.ToDouble(sor.Cells[oszlop].Value));
                Assert.Equal(-3, Convert.ToDouble(sor.Cells["r" + foablak.Raktar.Azonosito + "_kulonbseg"].Value));
                ablak.Close();
            }
        }
    }
}
