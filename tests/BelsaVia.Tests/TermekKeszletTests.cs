using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Ablakok.EgyebMuveletek;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;
using static BelsaVia.Tests.Ablak;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Products and stock: the service and manufactured-product forms, the tariff-code
    /// picker, the cost spread and serial numbers of a receipt, issuing products, the stock checks
    /// by scanning and the photo window, each through its window on products made here.
    /// </summary>
    [Collection("adatbazis")]
    public class TermekKeszletTests
    {
        private static void Enter(object ablak, string kezelo)
        {
            Hiv(ablak, kezelo, ablak, new KeyEventArgs(Keys.Return));
        }

        private static Beszerzes Beszerzes(Termek termek, Raktar raktar, double mennyiseg, double ar, string bizonylat)
        {
            Felhasznalo felhasznalo = Adattar.getFelhasznaloByAzon(1);
            return new Beszerzes(termek, DateTime.Now, raktar, ar, ar, mennyiseg, bizonylat, "Szallito Kft", felhasznalo, Adattar.GetPenznemek().First());
        }

        private static void Bevetelez(Raktar raktar, params Beszerzes[] beszerzesek)
        {
            Felhasznalo felhasznalo = Adattar.getFelhasznaloByAzon(1);
            // as the import builds it (ImportExport): the document number and supplier go on the head
            BeszerzesTorzs torzs = new BeszerzesTorzs(felhasznalo, DateTime.Now, raktar, Adattar.GetPenznemek().First(), beszerzesek[0])
            {
                BizonylatSzam = beszerzesek[0].BizonylatSzam,
                Beszallito = beszerzesek[0].Beszallito
            };
            foreach (Beszerzes b in beszerzesek.Skip(1))
                torzs.Beszerzesek.Add(b);
            Adattar.TermekBevetelezes(torzs);
        }

        private static void Kitolt(Form ablak, string mezo, string ertek)
        {
            ablak.Controls[mezo].Text = ertek;
        }

        /// <summary>
        /// SzolgaltatasLetrehozasa (menu "Szolgáltatás létrehozása"): the filled-in form saves a
        /// service, a product without stock, which the product search gives back as such.
        /// </summary>
        [Fact]
        public void ASzolgaltatasAUrlaprolMentodikEsKeszletNelkuliTermekkentOlvashatoVissza()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                AlapAdatok();
                string nev = Egyedi("Kiszallasi dij");
                Form ablak = Menubol(foablak, "Raktár", "Szolgáltatás létrehozása");
                Assert.IsType<SzolgaltatasLetrehozasa>(ablak);
                Kitolt(ablak, "txbMegnevezes", nev);
                Kitolt(ablak, "txbBruttoListaar", "5080");
                Kitolt(ablak, "txbVtszszj", "49.41");
                Mezo<Button>(ablak, "btnFelvesz").PerformClick();
                Assert.True(ablak.IsDisposed, string.Join("\n", u.Szovegek));

                Termek talalt = Adattar.GetTermekek(new TermekSzuro { Megnevezes = nev }, true).Single();
                Assert.True(talalt.Szolgaltatas);
                Assert.IsType<Szolgaltatas>(Adattar.GetTermekByAzon(talalt.Azonosito));
                Assert.Equal("49.41", talalt.Vtszszj);
                Assert.Equal(5080, talalt.Listaar.Kerekitetlen, 2);
                Assert.Contains("A szolgáltatás felvétele sikerült!", Assert.Single(u.Szovegek));
            }
        }

        /// <summary>
        /// GyartottTermekLetrehozasa (menu "Gyártott termék létrehozása") saves the product with its
        /// bill of materials, which the product search lists; selling it takes the parts out of the
        /// warehouse, not the product itself.
        /// </summary>
        [Fact]
        public void AGyartottTermekEladasaAzOsszetevoketVesziKiARaktarbol()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Raktar raktar = foablak.Raktar;
                Termek lap = UjTermek(Egyedi("Asztallap"));
                Termek lab = UjTermek(Egyedi("Asztalláb"));
                Bevetelez(raktar, Beszerzes(lap, raktar, 5, 800, "GY-1"), Beszerzes(lab, raktar, 20, 100, "GY-1"));
                string nev = Egyedi("Asztal");

                Form ablak = Menubol(foablak, "Raktár", "Gyártott termék létrehozása");
                Assert.IsType<GyartottTermekLetrehozasa>(ablak);
                Kitolt(ablak, "txbMegnevezes", nev);
                Kitolt(ablak, "txbBruttoListaar", "12700");
                // btnGyartottTermekhezFelvesz_Click: the picked product and the quantity typed in
                Dictionary<Termek, double> osszetevok = Mezo<Dictionary<Termek, double>>(ablak, "gyartottTermekOsszetevoi");
                osszetevok.Add(lap, 1);
                osszetevok.Add(lab, 4);
                Mezo<Button>(ablak, "btnFelvesz").PerformClick();
                Assert.True(ablak.IsDisposed, string.Join("\n", u.Szovegek));

                Termek asztal = Adattar.GetTermekByAzon(Adattar.GetTermekek(new TermekSzuro { Megnevezes = nev, Gyartott = true }, true).Single().Azonosito);
                TermekGyartott gyartott = Assert.IsType<TermekGyartott>(asztal);
                Assert.Equal(4, gyartott.Osszetevok.Single(o => o.Key.Azonosito == lab.Azonosito).Value);

                Szamla szamla = SzamlaTests.UjSzamla(Egyedi("gyartott"), 1000, 1);
                szamla.Tetelek.Clear();
                szamla.Tetelek.Add(new SzamlaTetel(gyartott, 2, Penznem.Forint));
                UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(szamla, null, 0, null, null, null, false,
                    Adattar.LezarTipusok.szamla, NyomtatasTipus.A4es, false, null, false);

                Assert.Equal(3, Keszlet(raktar, lap));
                Assert.Equal(12, Keszlet(raktar, lab));
                Assert.Equal(0, Keszlet(raktar, gyartott));
            }
        }

        /// <summary>
        /// Quantity tiers (ujKedvezmenyekKezelese.btnDarabszamraMegad_Click: "up to N pieces: P%"
        /// on a product group, saved with modifyTermekCsoport): an invoice of 7 pieces of a member
        /// product gets the tier of 6 to 10 pieces when its discount rules are applied.
        /// </summary>
        [Fact]
        public void ADarabszamKedvezmenyAMennyisegSavjanakSzazalekatAdja()
        {
            using (Uzenetek u = new Uzenetek())
            using (Foablak())
            {
                Termek termek = UjTermek(Egyedi("Savos"));
                string csoportnev = Egyedi("Savos csoport");
                Adattar.addTermekCsoport(csoportnev, "");
                TermekCsoport csoport = Adattar.getTermekCsoportok().Single(c => c.Nev == csoportnev);
                Adattar.addTermekToCsoport(csoport, termek);
                csoport.DarabszamKedvezmeny = new Dictionary<double, double> { { 5, 5 }, { 10, 10 } };
                Adattar.modifyTermekCsoport(csoport);

                Szamla szamla = SzamlaTests.UjSzamla(Egyedi("savos"), 1000, 1);
                szamla.Tetelek.Clear();
                szamla.Tetelek.Add(new SzamlaTetel(Adattar.GetTermekByAzon(termek.Azonosito), 7, Penznem.Forint));
                szamla.KedvezmenySzabalyokatAlkalmaz();

                // the percentage is read back from the rounded prices
                Assert.Equal(10, szamla.Tetelek.Single().KedvezmenySzazalek, 0);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// VtszSzjKivalasztasa (the "Kiválaszt" button beside VTSZ/SZJ): the typed words narrow the
        /// list; the chosen row's code goes into the product form's field.
        /// </summary>
        [Fact]
        public void AVtszValasztoASzukitettListabolValasztottKodotAdjaVissza()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string szo = Guid.NewGuid().ToString("N").Substring(0, 8);
                Adattar.AddVtszSzj("8471 " + szo, "Számítógép " + szo, true);
                Adattar.AddVtszSzj("8472 " + szo, "Irodagép " + szo, true);

                using (VtszSzjKivalasztasa valaszto = new VtszSzjKivalasztasa())
                {
                    valaszto.Show();
                    Mezo<TextBox>(valaszto, "txbToredek").Text = "irodagép " + szo;
                    Hiv(valaszto, "timer_Tick", null, EventArgs.Empty);
                    DataGridView racs = Mezo<DataGridView>(valaszto, "dataGridView1");
                    Assert.Equal(1, racs.Rows.Count);
                    racs.Rows[0].Selected = true;
                    Mezo<Button>(valaszto, "btnKivalaszt").PerformClick();

                    Assert.Equal(DialogResult.OK, valaszto.DialogResult);
                    Assert.Equal("8472 " + szo, valaszto.kivalsztottVtszszj);
                }
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// bevetelezesiKoltsegleosztas: the extra cost of a receipt is spread over its items in
        /// proportion to their value and added to their actual purchase prices.
        /// </summary>
        [Fact]
        public void ABevetelezesiKoltsegAzErtekekAranyabanAdodikABeszerzesiArakhoz()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Raktar raktar = foablak.Raktar;
                string bizonylat = Egyedi("KL");
                Termek t1 = UjTermek(Egyedi("Koltseges A"));
                Termek t2 = UjTermek(Egyedi("Koltseges B"));
                Bevetelez(raktar, Beszerzes(t1, raktar, 2, 100, bizonylat), Beszerzes(t2, raktar, 1, 300, bizonylat));

                Form ablak = foablak.MDIShow(typeof(bevetelezesiKoltsegleosztas));
                Mezo<TextBox>(ablak, "txbBizonylatSzam").Text = bizonylat;
                Mezo<Button>(ablak, "btnLeker").PerformClick();
                Mezo<TextBox>(ablak, "txbLeosztandoOsszeg").Text = "1000";
                Mezo<RadioButton>(ablak, "rbErtekekAlapjan").Checked = true;
                Mezo<Button>(ablak, "btnLeoszt").PerformClick();
                Mezo<Button>(ablak, "btnMent").PerformClick();
                Assert.True(ablak.IsDisposed, string.Join("\n", u.Szovegek));

                List<Beszerzes> mentett = Adattar.GetBeszerzesek(bizonylat);
                // weights 2×100 and 1×300: 2 per forint of value, so 200 on each of A and 600 on B
                Assert.Equal(300, mentett.Single(b => b.Termek.Azonosito == t1.Azonosito).TenylegesBeszAr, 2);
                Assert.Equal(900, mentett.Single(b => b.Termek.Azonosito == t2.Azonosito).TenylegesBeszAr, 2);
                Assert.Contains("A beszerezéseket sikeresen módosítottuk!", Assert.Single(u.Szovegek));
            }
        }

        /// <summary>
        /// Serial numbers given on receipt are edited in bevetelezesekGyariszamok (from the receipt
        /// search) and saved; the receipt search by serial number then finds the receipt.
        /// </summary>
        [Fact]
        public void ABevetelezesGyariszamaiSzerkeszthetokEsAGyariszamraKeresveMegtalalhato()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Raktar raktar = foablak.Raktar;
                string bizonylat = Egyedi("GYSZ");
                Termek termek = UjTermek(Egyedi("Sorszamos"));
                string elso = "SN-" + Guid.NewGuid().ToString("N").Substring(0, 10);
                string masodik = "SN-" + Guid.NewGuid().ToString("N").Substring(0, 10);
                Beszerzes b = Beszerzes(termek, raktar, 2, 500, bizonylat);
                b.Gyariszamok = new List<string> { elso };
                Bevetelez(raktar, b);

                Beszerzes mentett = Adattar.GetBeszerzesek(bizonylat).Single();
                Assert.Equal(new[] { elso }, mentett.Gyariszamok);

                // Bevetelezesek.GyariszamSzerkeszteseClick
                using (bevetelezesekGyariszamok ablak = new bevetelezesekGyariszamok(mentett.Gyariszamok))
                {
                    ablak.Show();
                    DataGridView racs = Mezo<DataGridView>(ablak, "dgwGyariszamok");
                    racs.Rows.Add(masodik);
                    Mezo<Button>(ablak, "okButton").PerformClick();
                    Assert.Equal(DialogResult.OK, ablak.DialogResult);
                    mentett.Gyariszamok = ablak.Gyariszamok;
                }
                Adattar.GyariSzamokatModosit(mentett);

                List<Beszerzes> talalt = Adattar.GetBeszerzesek(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), null, false, null,
                    null, null, null, masodik, null);
                Assert.Equal(mentett.Azonosito, talalt.Single().Azonosito);
                Assert.Equal(new[] { elso, masodik }, Adattar.GetBeszerzesek(bizonylat).Single().Gyariszamok);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// Raktár / Termék kiadása: the invoice chosen in its dialog; each unit of it gets its
        /// serial number typed in after its barcode is scanned, and the hand-over saves them on the
        /// invoice line. (Two units of one product: the second scan must reach the second unit,
        /// though Mono raises CellValueChanged twice when the edit ends on the focus change.) The
        /// question after the last serial declined, the button hands the goods over; answered yes,
        /// the window does it and closes. Before, it closed inside the grid's CellValueChanged and
        /// Mono's grid threw a NullReferenceException from EndEdit. A hand-over whose warranty letter
        /// fails to print is retried with each serial saved once.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.No)]
        [InlineData(DialogResult.Yes)]
        public void ATermekKiadasaAGyariszamokatASzamlaTeteleireMenti(DialogResult kiadjaMost)
        {
            // the answer to "all units have their serial: hand them over now?"
            using (Uzenetek u = new Uzenetek(kiadjaMost))
            using (MainWindow foablak = Foablak())
            {
                Szamla szamla = SzamlaTests.UjSzamla(Egyedi("kiadas"), 1000, 1);
                szamla.Tetelek.Clear();
                string vonalkod = "59" + Guid.NewGuid().ToString("N").Substring(0, 10);
                AlapAdatok();
                Termek termek = new Termek("", Egyedi("Kiadott"), 1000, Adattar.getKedvezmenyKategoriak().First(), Adattar.GetAfaKulcsok().First())
                {
                    MennyisegiEgyseg = Adattar.GetMennyisegiEgysegek().First(),
                    Vonalkod = vonalkod
                };
                termek.Azonosito = Adattar.TermeketFelvesz(termek, false);
                szamla.Tetelek.Add(new SzamlaTetel(termek, 2, Penznem.Forint));
                string[] gyariszamok = { "SN1-" + vonalkod, "SN2-" + vonalkod };
                AbsztraktSzamla kesz = UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(szamla, null, 0, null, null, null, false,
                    Adattar.LezarTipusok.szamla, NyomtatasTipus.A4es, false, null, false);

                // the invoice found by its number in the dialog, selected, "Számla kiválasztása"
                u.Kihagyott.Add(nameof(SzamlaKivalasztasa));
                Timer valasz = new Timer { Interval = 100 };
                valasz.Tick += (o, e) =>
                {
                    SzamlaKivalasztasa kivalaszto = Application.OpenForms.OfType<SzamlaKivalasztasa>().FirstOrDefault(f => f.Visible);
                    if (kivalaszto == null)
                        return;
                    valasz.Stop();
                    Mezo<TextBox>(kivalaszto, "txbSzamla").Text = kesz.Sorszam.ToString();
                    kivalaszto.btnKeres.PerformClick();
                    kivalaszto.DGWSzamlak.Rows.Cast<DataGridViewRow>().Single(r => ((AbsztraktSzamla)r.DataBoundItem).Azonosito == kesz.Azonosito).Selected = true;
                    Mezo<Button>(kivalaszto, "btnFakultativ").PerformClick();
                };
                valasz.Start();
                Form ablak = Menubol(foablak, "Raktár", "Termék kiadása");
                valasz.Dispose();
                Assert.IsType<termekekKiadasa>(ablak);
                Mezo<CheckBox>(ablak, "ckbNyomtatas").Checked = false;
                DataGridView racs = Mezo<DataGridView>(ablak, "dataGridView1");
                foreach (string gyariszam in gyariszamok)
                {
                    Mezo<TextBox>(ablak, "txbVonalkod").Text = vonalkod;
                    Enter(ablak, "txbVonalkod_KeyDown");
                    // the scan opened the unit's serial cell for editing
                    racs.EditingControl.Text = gyariszam;
                    racs.EndEdit();
                }
                Application.DoEvents();
                if (kiadjaMost == DialogResult.No)
                {
                    // first with the warranty letter on a printer that is not there: the serials are
                    // saved, the print fails, and the retry without it must not add them again
                    foablak.FelhasznaloiBeallitasok.GarancialevelNyomtato = "Nincs ilyen nyomtató";
                    Mezo<CheckBox>(ablak, "ckbNyomtatas").Checked = true;
                    Mezo<Button>(ablak, "btnKiadas").PerformClick();
                    Assert.Contains("Hiba: A garancialevél nyomtatása sikertelen!", u.Szovegek);
                    Mezo<CheckBox>(ablak, "ckbNyomtatas").Checked = false;
                    Mezo<Button>(ablak, "btnKiadas").PerformClick();
                }

                Assert.True(ablak.IsDisposed, string.Join("\n", u.Szovegek));
                Szamla utana = (Szamla)Adattar.GetBizonylatByAzon(kesz.Azonosito);
                Assert.Equal(gyariszamok, utana.Tetelek.Single().GyariSzamokList);
                Assert.Contains("Sikerült: A termék sikeresen kiadásra került!", u.Szovegek);
            }
        }

        /// <summary>
        /// TermekKeszletEllenorzes: the scanned product shows its stock in the current warehouse;
        /// the counted quantity typed in is recorded for the stock-take.
        /// </summary>
        [Fact]
        public void AKeszletEllenorzesAMegszamoltMennyisegetRogziti()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                Raktar raktar = foablak.Raktar;
                string cikkszam = "KE" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
                Termek termek = UjTermek(Egyedi("Ellenorzott"), cikkszam);
                Bevetelez(raktar, Beszerzes(termek, raktar, 6, 100, "KE-1"));

                Form ablak = foablak.MDIShow(typeof(TermekKeszletEllenorzes));
                Mezo<TextBox>(ablak, "txbAzonosito").Text = cikkszam;
                Enter(ablak, "txbAzonosito_KeyDown");
                Assert.StartsWith("6 ", Mezo<Label>(ablak, "_mennyiseg").Text);
                Assert.Equal("6", Mezo<TextBox>(ablak, "_fellelt").Text);

                Mezo<TextBox>(ablak, "_fellelt").Text = "4";
                Enter(ablak, "_fellelt_KeyDown");

                Assert.Equal(-2, Adattar.getKeszletKiegyenlites(Adattar.GetTermekByAzon(termek.Azonosito), raktar));
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// LeltarAdatgyujtorol: each code the data collector sends (as typed lines ending in Enter)
        /// becomes a row; the same code again adds to its row; an unknown code is refused.
        /// </summary>
        [Fact]
        public void AzAdatgyujtoKodjaibolLeltarsorokLesznek()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string c1 = "AD" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
                string c2 = "AD" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
                Termek t1 = UjTermek(Egyedi("Adatgyujtott A"), c1);
                Termek t2 = UjTermek(Egyedi("Adatgyujtott B"), c2);

                Form ablak = foablak.MDIShow(typeof(LeltarAdatgyujtorol));
                TextBox mezo = Mezo<TextBox>(ablak, "txbAzonosito");
                foreach (string kod in new[] { c1, c1, c2, "NINCS-" + c1 })
                {
                    mezo.Text = kod;
                    Enter(ablak, "txbAzonosito_KeyDown");
                }

                List<AdatgyujtoSor> sorok = Mezo<System.ComponentModel.BindingList<AdatgyujtoSor>>(ablak, "_sorok").ToList();
                Assert.Equal(new[] { t1.Azonosito, t2.Azonosito }, sorok.Select(s => s.Termek.Azonosito));
                Assert.Equal(new[] { 2.0, 1.0 }, sorok.Select(s => s.Mennyiseg));
                Assert.True(Mezo<Label>(ablak, "_lblNincsIlyenTermek").Visible, string.Join("\n", u.Szovegek));
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// termekAdatai, as the product search opens it on a row (KereseseBase: the row's product
        /// and the list found): the card reads the product afresh with its stock per warehouse,
        /// and "Következő" pages to the next product of the list.
        /// </summary>
        [Fact]
        public void ATermekAdatlapjaAFrissKeszletetMutatjaEsAListabanLapoz()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string nev = Egyedi("Adatlapos");
                UjTermek(nev + " A");
                UjTermek(nev + " B");
                // the list's order is the search's (article numbers as text: "10" before "9")
                List<Termek> talalat = Adattar.GetTermekek(new TermekSzuro { Megnevezes = nev }, true);
                Termek elso = talalat[0], masodik = talalat[1];
                Bevetelez(foablak.Raktar, Beszerzes(elso, foablak.Raktar, 4, 100, "AL-1"));

                Form ablak = foablak.MDIShow(typeof(termekAdatai), talalat.Single(t => t.Azonosito == elso.Azonosito), talalat);

                Assert.Equal(elso.Megnevezes, Mezo<TextBox>(ablak, "txbMegnevezes").Text);
                DataGridView keszletek = Mezo<DataGridView>(ablak, "dgvKeszletek");
                DataGridViewRow sor = keszletek.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == foablak.Raktar.Nev);
                Assert.Equal(4.0, Convert.ToDouble(sor.Cells[1].Value));

                Mezo<Button>(ablak, "btnKovetkezo").PerformClick();
                Assert.Equal(masodik.Megnevezes, Mezo<TextBox>(ablak, "txbMegnevezes").Text);
                Assert.True(Mezo<Button>(ablak, "btnElozo").Enabled);
                Assert.False(Mezo<Button>(ablak, "btnKovetkezo").Enabled);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// termekFenykepei: the product's picture file (in the folder of the user's settings) is
        /// shown large.
        /// </summary>
        [Fact]
        public void ATermekFenykepeiAblakAKepfajltMutatja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string mappa = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Egyedi("kepek").Replace(' ', '_')) + System.IO.Path.DirectorySeparatorChar;
                System.IO.Directory.CreateDirectory(mappa);
                string fajl = "termek.png";
                using (System.Drawing.Bitmap kep = new System.Drawing.Bitmap(40, 30))
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(kep))
                        g.Clear(System.Drawing.Color.Red);
                    kep.Save(mappa + fajl, System.Drawing.Imaging.ImageFormat.Png);
                }
                string regiMappa = foablak.FelhasznaloiBeallitasok.KepekUtvonala;
                foablak.FelhasznaloiBeallitasok.KepekUtvonala = mappa;
                try
                {
                    Termek termek = UjTermek(Egyedi("Fenykepes"));
                    termek.Fenykep = fajl;

                    Form ablak = foablak.MDIShow(typeof(termekFenykepei), termek);

                    PictureBox nagy = Mezo<PictureBox>(ablak, "pbNagy");
                    Assert.NotNull(nagy.Image);
                    Assert.Equal(40, nagy.Image.Width);
                    Assert.False(Mezo<Label>(ablak, "lblNincsKep").Visible);
                    Assert.Empty(u.Szovegek);
                }
                finally
                {
                    foablak.FelhasznaloiBeallitasok.KepekUtvonala = regiMappa;
                    System.IO.Directory.Delete(mappa, true);
                }
            }
        }
    }
}
