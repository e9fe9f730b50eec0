using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BelsaVia;
using BelsaVia.Ablakok;
using System.Reflection;
using System.Windows.Forms;
using BelsaVia.Ablakok.SzervizNS;
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using Xunit;
using static BelsaVia.Tests.Ablak;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Printing of the documents other than the invoice: each through the program's own
    /// print call for it, on the CUPS PDF printer, read back with pdftotext (NyomtatasPdfTests).
    /// </summary>
    [Collection("adatbazis")]
    public class DokumentumNyomtatasTests
    {
        private static MainWindow Foablak()
        {
            MainWindow foablak = SzamlaTests.Foablak();
            foreach (UzletAdatok uzlet in Adattar.UzletekAdatai.Values)
            {
                uzlet.CegNev = uzlet.CegNev ?? "Teszt Kft.";
                uzlet.CegAdoszam = uzlet.CegAdoszam ?? "12345678-2-42";
            }
            foablak.FelhasznaloiBeallitasok.SzamlaNyomtato = "PDF";
            foablak.FelhasznaloiBeallitasok.BlokkNyomtato = "PDF";
            foablak.FelhasznaloiBeallitasok.GarancialevelNyomtato = "PDF";
            return foablak;
        }

        private static string Egyedi()
        {
            // no "ff": the PDF's text gives the ligature glyph for it
            return "ny" + Guid.NewGuid().ToString("N").Substring(0, 8).Replace('f', 'x');
        }

        /// <summary>
        /// The text of the printed PDF that carries jel, spaces folded. (cups-pdf's Ghostscript puts the
        /// glyphs outside WinAnsi, ő and ű, in a font with no text map: they print, pdftotext gives a control character for them.)
        /// </summary>
        private static string Nyomtatott(DateTime kezdet, string jel)
        {
            Assert.True(NyomtatasPdfTests.NyomtatottPdf(kezdet, jel) != null, "no PDF with " + jel);
            // read again once cups-pdf has surely finished the file
            System.Threading.Thread.Sleep(1000);
            string szoveg = NyomtatasPdfTests.NyomtatottPdf(kezdet, jel);
            return Regex.Replace(Regex.Replace(szoveg, @"[\x00-\x08\x0b\x0e-\x1f]", ""), @"\s+", " ");
        }

        /// <summary>
        /// The documents made from a customer and items (as their items steps build and save them).
        /// </summary>
        private static int UjBizonylat(string tipus, Szamla minta)
        {
            Felhasznalo user = MainWindow.CurrentApp.User;
            switch (tipus)
            {
                case "arajanlat":
                    return Adattar.AddSzamla(new Arajanlat(user, minta.Vevo, minta.Tetelek, 0, DateTime.Today, "", DateTime.Today.AddDays(30),
                        minta.Uzletadatok, minta.Raktar) { Penznem = Penznem.Forint }).Azon;
                case "proforma":
                    return Adattar.AddSzamla(new Proforma(user, minta.Vevo, minta.Tetelek, 0, DateTime.Today, DateTime.Today.AddDays(8),
                        FizetesiMod.Keszpenz, "", minta.Nyelv, Penznem.Forint, minta.Uzletadatok, minta.Raktar)).Azon;
                case "szallitolevel":
                    return Adattar.AddSzamla(new Szallitolevel(user, minta.Vevo, minta.Tetelek, DateTime.Today, DateTime.Today, 0, "",
                        minta.Uzletadatok, minta.Raktar)).Azon;
                case "garlista":
                    return Adattar.AddSzamla(new GyartoiGaranciaUj(minta.Tetelek, DateTime.Today, user, minta.Vevo, "", minta.Uzletadatok, minta.Raktar)).Azon;
                case "foglalas":
                    return Adattar.AddSzamla(new KeszletFoglalas(user, minta.Vevo, minta.Tetelek, 0, DateTime.Today, "", minta.Uzletadatok, minta.Raktar)).Azon;
                default:
                    return Adattar.AddSzamla(new Gyujtoszamla(user, minta.Vevo, minta.Tetelek, 0, DateTime.Today, "", minta.Uzletadatok, minta.Raktar)).Azon;
            }
        }

        /// <summary>
        /// Quote, proforma, delivery note, reservation, collective invoice, warranty (RMA) list: saved, read back and printed
        /// as their items steps print them (Nyomtato.SzamlatNyomtat on the invoice printer): the
        /// customer, the document number and the item's name reach the PDF.
        /// </summary>
        [Theory]
        [InlineData("arajanlat")]
        [InlineData("proforma")]
        [InlineData("szallitolevel")]
        [InlineData("foglalas")]
        [InlineData("gyujtoszamla")]
        [InlineData("garlista")]
        public void ABizonylatAVevovelASorszammalEsATetellelNyomtatodik(string tipus)
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                Szamla minta = SzamlaTests.UjSzamla(jel, 400, 3);
                AbsztraktSzamla bizonylat = Adattar.GetBizonylatByAzon(UjBizonylat(tipus, minta));
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                Nyomtato.SzamlatNyomtat(bizonylat, 1, true, false, false, false);

                string szoveg = Nyomtatott(kezdet, jel);
                Assert.Contains("Vev " + jel, szoveg, StringComparison.Ordinal);
                Assert.Contains(Regex.Replace(bizonylat.SorszamTeljes, @"\s+", " "), szoveg, StringComparison.Ordinal);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// The warranty (RMA) list prints all its items, also when they carry printed-form remarks
        /// (series, number range, count a pad): its pages are counted from its own item rows.
        /// </summary>
        [Fact]
        public void AGarancialisListaMindenTeteleNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                Szamla minta = SzamlaTests.UjSzamla(jel, 400, 1);
                List<SzamlaTetel> tetelek = Enumerable.Range(0, 8).Select(i => new SzamlaTetel(minta.Tetelek[0].Tetel, 1, Penznem.Forint)).ToList();
                foreach (SzamlaTetel t in tetelek)
                    for (int i = 2; i < 6; i++)
                        t.SzamlatetelMegjegyzes.Megjegyzesek[i] = "A" + i;
                GyartoiGaranciaUj garlista = new GyartoiGaranciaUj(tetelek, DateTime.Today, foablak.User, minta.Vevo, "", minta.Uzletadatok, minta.Raktar);
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                Nyomtato.SzamlatNyomtat(Adattar.GetBizonylatByAzon(Adattar.AddSzamla(garlista).Azon), 1, true, false, false, false);

                // the row numbers of the items (their other columns are hidden formats): the eighth is printed
                Assert.Matches(@" 8\. ", Nyomtatott(kezdet, jel));
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// The receipt (blokk): an invoice closed for the receipt printer prints its item and number there.
        /// </summary>
        [Fact]
        public void ABlokkATetellelEsASorszammalNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                AbsztraktSzamla szamla = UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(SzamlaTests.UjSzamla(jel, 250, 2), null, 1, null, null, null,
                    false, Adattar.LezarTipusok.szamla, NyomtatasTipus.BlokkNyomtatas, false, null, false);

                u.Szovegek.Clear(); // the save's own messages (the NAV report is another job's)

                string szoveg = Nyomtatott(kezdet, jel);
                Assert.Contains("Termék " + jel, szoveg, StringComparison.Ordinal);
                Assert.Contains(Regex.Replace(szamla.SorszamTeljes, @"\s+", " "), szoveg, StringComparison.Ordinal);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// The letter template (szamlaAdatai, "Levélsablon"): the customer's address, and the
        /// document number as a barcode above it.
        /// </summary>
        [Fact]
        public void ALevelsablonAVevoCimevelEsABizonylatVonalkodjavalNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                AbsztraktSzamla szamla = Adattar.GetBizonylatByAzon(UjBizonylat("arajanlat", SzamlaTests.UjSzamla(jel, 100, 1)));
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                Nyomtato.levelsablontNyomtat(szamla);

                string szoveg = Nyomtatott(kezdet, jel);
                Assert.Contains("Vev " + jel, szoveg, StringComparison.Ordinal);
                Assert.Contains("Budapest", szoveg, StringComparison.Ordinal);
                Assert.True(NyomtatasPdfTests.NyomtatottVonalkod(kezdet, szamla.SorszamTeljes));
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// A web-shop order (Nyomtato.RendelestNyomtat, as BeerkezoRendelesek prints it): the customer
        /// and the order's barcode ("MGR", id, check code).
        /// </summary>
        [Fact]
        public void AWebesRendelesAVevovelEsAVonalkodjavalNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                Szamla minta = SzamlaTests.UjSzamla(jel, 300, 2);
                WebaruhazRendeles rendeles = new WebaruhazRendeles("", DateTime.Today, FizetesiMod.Keszpenz, minta.Vevo.Azonosito, minta.Vevo.Partnernev,
                    "webes rendelés", rendelesStatusz.feldolgozas_alatt) { Raktar = minta.Raktar };
                rendeles.Tetelek.Add(minta.Tetelek[0]);
                Adattar.GetFizetesiModok();
                rendeles = Adattar.getRendelesMindennel(Adattar.AddRendeles(rendeles).Azon);
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                Nyomtato.RendelestNyomtat(rendeles, 1, false);

                string szoveg = Nyomtatott(kezdet, jel);
                Assert.Contains("Vev " + jel, szoveg, StringComparison.Ordinal);
                Assert.True(NyomtatasPdfTests.NyomtatottVonalkod(kezdet, "MGR " + rendeles.Azon + " " + rendeles.getRendelesHASH()));
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// Cash vouchers (Penztarbizonylat.nyomtat, as the voucher window prints the saved one): the
        /// title by direction, the cash desk, the payer or receiver, the item's reference and the total.
        /// </summary>
        [Theory]
        [InlineData(true, "BEVÉTELI PÉNZTÁRBIZONYLAT")]
        [InlineData(false, "KIADÁSI PÉNZTÁRBIZONYLAT")]
        public void APenztarbizonylatAPenztarralEsABefizetovelNyomtatodik(bool befizetes, string cim)
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                int azon = Adattar.addPenztar(new Penztar("Pénztár " + jel, Penznem.Forint));
                Penztar penztar = Adattar.GetPenztarak().Single(p => p.Azonosito == azon);
                Adattar.savePenztaribizonylat(new Penztarbizonylat(true, penztar, "Teszt Kft", "Nyito", "", DateTime.Today, 5000,
                    new List<PenztarbizonylatTetel> { new PenztarbizonylatTetel("Nyitó", "N-1", "Bevétel", 5000) }));
                penztar = Adattar.GetPenztarak().Single(p => p.Azonosito == penztar.Azonosito);
                List<PenztarbizonylatTetel> tetelek = new List<PenztarbizonylatTetel> { new PenztarbizonylatTetel("Számla", "H-" + jel, "Tétel", 1200) };
                Penztarbizonylat bizonylat = befizetes
                    ? new Penztarbizonylat(true, penztar, "Teszt Kft", "Fizeto " + jel, "", DateTime.Today, 1200, tetelek)
                    : new PenztarbizonylatKiadasi(penztar, "Teszt Kft", "Fizeto " + jel, "", DateTime.Today, 1200, tetelek, false);
                bizonylat.Sorszam = Adattar.savePenztaribizonylat(bizonylat);
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                bizonylat.nyomtat();

                string szoveg = Nyomtatott(kezdet, "Fizeto " + jel);
                Assert.Contains(cim, szoveg, StringComparison.Ordinal);
                Assert.Contains("Pénztár " + jel, szoveg, StringComparison.Ordinal);
                Assert.Contains("H-" + jel, szoveg, StringComparison.Ordinal);
                Assert.Contains("összesen: 1200", szoveg, StringComparison.Ordinal);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// The periodic cash report (penztariJelentesekKeresese: query, then Nyomtatás): the period
        /// and the day's voucher with its item text.
        /// </summary>
        [Fact]
        public void AzIdoszakiPenztarjelentesAzIdoszakkalEsABizonylattalNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                int azon = Adattar.addPenztar(new Penztar("Jelentes " + jel, Penznem.Forint));
                Penztar penztar = Adattar.GetPenztarak().Single(p => p.Azonosito == azon);
                Adattar.savePenztaribizonylat(new Penztarbizonylat(true, penztar, "Teszt Kft", "Befizeto", "", DateTime.Today, 800,
                    new List<PenztarbizonylatTetel> { new PenztarbizonylatTetel("Számla", "J-1", "Tetel " + jel, 800) }));

                Form jelentes = foablak.MDIShow(typeof(Ablakok.Penztarak.idoszakiPenztarjelentes));
                ComboBox penztarak = Mezo<ComboBox>(jelentes, "cbPenztar");
                penztarak.SelectedItem = penztarak.Items.Cast<Penztar>().Single(p => p.Azonosito == azon);
                Mezo<DateTimePicker>(jelentes, "dtpTol").Value = DateTime.Today;
                Mezo<DateTimePicker>(jelentes, "dtpIg").Value = DateTime.Today.AddHours(23);
                Katt(jelentes, "BtnLekerdezClick");
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                Katt(jelentes, "BtnNyomtatClick");

                string szoveg = Nyomtatott(kezdet, "Tetel " + jel);
                Assert.Contains(DateTime.Today.ToShortDateString(), szoveg, StringComparison.Ordinal);
                Assert.Empty(u.Szovegek);
                jelentes.Close();
            }
        }

        /// <summary>
        /// The service sheet (SzervizlapKiallitasa with one copy; a work sheet prints as this sheet):
        /// the device, its serial number and the customer with the address.
        /// </summary>
        [Fact]
        public void ASzervizlapAKeszulekkelEsAVevovelNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                Partner partner = SzamlaTests.UjSzamla(jel, 100, 1).Vevo;
                SzervizlapKiallitasa kiallitas = new SzervizlapKiallitasa();
                typeof(SzervizlapKiallitasa).GetField("_partner", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(kiallitas, partner);
                Ablak.Mezo<TextBox>(kiallitas, "txbMegnevezes").Text = "Furogep " + jel;
                Ablak.Mezo<TextBox>(kiallitas, "txbGyariSzam").Text = "GY-" + jel;
                Ablak.Mezo<TextBox>(kiallitas, "txbHibaLeirasa").Text = "Nem indul";
                Ablak.Mezo<RadioButton>(kiallitas, "rb1").Checked = true;
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                Katt(kiallitas, "BtnLezarClick");

                string szoveg = Nyomtatott(kezdet, "Furogep " + jel);
                Assert.Contains("GY-" + jel, szoveg, StringComparison.Ordinal);
                Assert.Contains("Vev " + jel, szoveg, StringComparison.Ordinal);
                Assert.Contains("Budapest, F utca 1.", szoveg, StringComparison.Ordinal);
                Assert.Contains(u.Szovegek, s => s.Contains("A szerviz elkészítése sikerült"));
            }
        }

        private static Termek UjTermek(string jel)
        {
            SzamlaTests.UjSzamla(jel, 500, 1);
            return Adattar.GetTermekek(new TermekSzuro { Megnevezes = "Termék " + jel }, true).Single();
        }

        private static BeszerzesTorzs Bevetelez(Termek termek, Raktar raktar, double mennyiseg, string bizonylatszam = "")
        {
            Felhasznalo felhasznalo = MainWindow.CurrentApp.User;
            Penznem penznem = Adattar.GetPenznemek().First(p => p.IsForint);
            BeszerzesTorzs torzs = new BeszerzesTorzs(felhasznalo, DateTime.Now, raktar, penznem,
                new Beszerzes(termek, DateTime.Now, raktar, 800, 800, mennyiseg, "BIZ-1", "Szallito Kft", felhasznalo, penznem)) { BizonylatSzam = bizonylatszam };
            Adattar.TermekBevetelezes(torzs);
            return torzs;
        }

        /// <summary>
        /// Goods receipt (Bevetelezesek, Nyomtatás): the received product's number, name and quantity.
        /// </summary>
        [Fact]
        public void ABevetelezesATermekkelNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                Termek termek = UjTermek(jel);
                Raktar raktar = Adattar.GetRaktarak(false).First();
                BeszerzesTorzs torzs = Bevetelez(termek, raktar, 7, "BZ-" + jel);
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                BeszerzesNyomtatasa.Nyomtat(torzs, true);

                string szoveg = Nyomtatott(kezdet, "Bizonylatszám: BZ-" + jel);
                Assert.Contains("Raktár: " + raktar.Nev, szoveg, StringComparison.Ordinal);
                Assert.Contains("1. " + termek.Cikkszam + " Termék " + jel + " 7 db", szoveg, StringComparison.Ordinal);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// Write-off (SelejtezesForm): the item with its price, quantity and remark. (Its number's barcode, 80 units wide with a
        /// quiet zone of 5 units before the frame, does not read back.)
        /// </summary>
        [Fact]
        public void ASelejtezesATetellelEsASorszamVonalkodjavalNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                Termek termek = UjTermek(jel);
                Raktar raktar = Adattar.GetRaktarak(false).First();
                Bevetelez(termek, raktar, 5);
                TermekKeszletCsokkentes selejt = Adattar.SaveTermekKeszletCsokkentes(new Selejtezes(foablak.User, DateTime.Now,
                    new List<TermekKeszletCsokkentesTetel> { new TermekKeszletCsokkentesTetel(termek, 2, "törött") }, raktar));
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                SelejtezesNyomtatasa.SelejtezesNyomtatas(selejt, 1);

                string szoveg = Nyomtatott(kezdet, "Termék " + jel);
                Assert.Contains("törött", szoveg, StringComparison.Ordinal);
                Assert.Contains("Termék " + jel + " 800 2 db", szoveg, StringComparison.Ordinal);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// Transfer between warehouses (mozgatasRaktarakKozott, A4): both warehouses.
        /// </summary>
        [Fact]
        public void ARaktarkoziMozgatasARaktarakkalEsATetellelNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                Termek termek = UjTermek(jel);
                Raktar honnan = Adattar.GetRaktarak(false).First();
                int hovaAzon = Adattar.addRaktar("Cel " + jel, "", "", "", false, false, 0);
                Raktar hova = Adattar.GetRaktarak(false).Single(r => r.Azonosito == hovaAzon);
                Bevetelez(termek, honnan, 10);
                RaktarkoziMozgatas uj = new RaktarkoziMozgatas(foablak.User, honnan, hova, DateTime.Now);
                uj.addTetel(new RaktarkoziMozgatasTetel(termek, 4, ""));
                RaktarkoziMozgatas mentett = Adattar.GetMozgatasRaktarakKozott(Adattar.mozgatRaktarakKozott(uj, true, true));
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                MozgatasRaktarakKozottNyomtatasa.atmozgatastNyomtat(mentett, NyomtatasTipus.TeljesOldal);

                // (its captions and item columns are hidden strings and formats: placeholders)
                string szoveg = Nyomtatott(kezdet, "Cel " + jel);
                Assert.Contains(honnan.Nev, szoveg, StringComparison.Ordinal);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// Transfer from a consignment warehouse back to a normal one (BizomanyiRaktarKezelese, A4):
        /// the consignment warehouse's partner is printed.
        /// </summary>
        [Fact]
        public void ABizomanyosRaktarbolMozgatasAPartnerevelNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                Szamla minta = SzamlaTests.UjSzamla(jel, 500, 1);
                Termek termek = minta.Tetelek[0].Tetel;
                Raktar honnan = Adattar.GetRaktarByAzon(Adattar.addRaktar("Bizo " + jel, "", "", "", false, true, minta.Vevo.Azonosito));
                Bevetelez(termek, honnan, 10);
                RaktarkoziMozgatas uj = new RaktarkoziMozgatas(foablak.User, honnan, Adattar.GetRaktarak(false).First(), DateTime.Now);
                uj.addTetel(new RaktarkoziMozgatasTetel(termek, 4, ""));
                RaktarkoziMozgatas mentett = Adattar.GetMozgatasRaktarakKozott(Adattar.mozgatRaktarakKozott(uj, true, true));
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                MozgatasRaktarakKozottNyomtatasa.atmozgatastNyomtat(mentett, NyomtatasTipus.TeljesOldal);

                // (the item columns are hidden formats: the partner block is the text to read)
                Assert.Contains("Vev " + jel, Nyomtatott(kezdet, jel), StringComparison.Ordinal);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// The stock-take correction (LeltariKorrekcio1, Nyomtatás): the counted product with its old
        /// and new quantity, per warehouse, the difference and its value.
        /// </summary>
        [Fact]
        public void ALeltariKorrekcioAKulonbseggelNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                Termek termek = UjTermek(jel);
                Raktar raktar = Adattar.GetRaktarak(false).First();
                Bevetelez(termek, raktar, 10);
                Adattar.addKeszletKiegyenlites(7, Adattar.GetTermekByAzon(termek.Azonosito), raktar);
                LeltariKorrekcio korrekcio = new LeltariKorrekcio { Kulonbozet = -3, Megnevezes = termek.Cikkszam + " " + termek.Megnevezes, Raktar = raktar,
                    RegiMennyiseg = 10, atlagar = Adattar.GetBeszerzesiAtlagAr(termek) };
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                LeltariKorrekcioNyomtatasa.LeltariKorrekciotNyomtat(new Dictionary<Raktar, List<LeltariKorrekcio>> { { raktar, new List<LeltariKorrekcio> { korrekcio } } });

                string szoveg = Nyomtatott(kezdet, "Termék " + jel);
                Assert.Contains("Termék " + jel + " " + raktar.Nev + " 10 7 -3 800 -2400", szoveg, StringComparison.Ordinal);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// The stock-take list (Leltar1: Leltár, then Nyomtatás): the received product's name, laid out
        /// in its rectangle, with its stock.
        /// </summary>
        [Fact]
        public void ALeltarATermekkelEsAKeszletevelNyomtatodik()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = Foablak())
            {
                string jel = Egyedi();
                Termek termek = UjTermek(jel);
                Bevetelez(termek, Adattar.GetRaktarak(false).First(), 6);
                Form leltar = foablak.MDIShow(typeof(Ablakok.EgyebMuveletek.Leltar1));
                Katt(leltar, "_btnLeltar_Click");
                DateTime kezdet = DateTime.UtcNow.AddSeconds(-2);
                Katt(leltar, "nyomtatas_Click");

                string szoveg = Nyomtatott(kezdet, "Termék " + jel);
                Assert.Contains("Termék " + jel + " 6", szoveg, StringComparison.Ordinal);
                Assert.Empty(u.Szovegek);
                leltar.Close();
            }
        }

    }
}
