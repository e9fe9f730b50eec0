using System;
using System.Collections.Generic;
using System.Linq;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Lists that build their objects inside an open reader, after a job emptied a cache those
    /// objects read (Npgsql runs one command at a time on the program's one connection).
    /// </summary>
    [Collection("adatbazis")]
    public class OlvasoAuditTests
    {
        /// <summary>
        /// A warehouse added (its cache read anew), then the document search lists the invoice
        /// (each row reads its warehouse).
        /// </summary>
        [Fact]
        public void UjRaktarUtanISzamlakKereshetok()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                foreach (UzletAdatok uzlet in Adattar.UzletekAdatai.Values)
                {
                    uzlet.CegNev = uzlet.CegNev ?? "Teszt Kft.";
                    uzlet.CegAdoszam = uzlet.CegAdoszam ?? "12345678-2-42";
                }
                string nev = "olvaso" + DateTime.Now.Ticks % 1000000;
                AbsztraktSzamla szamla = UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(SzamlaTests.UjSzamla(nev, 1270, 1), null, 0, null,
                    null, null, false, Adattar.LezarTipusok.szamla, NyomtatasTipus.A4es, false, null, false);
                Adattar.addRaktar("Raktár " + nev, "", "", "", false, false, 0);
                u.Szovegek.Clear();
                SzamlaSzuro szuro = new SzamlaSzuro { SzamlaAzonok = new List<int> { szamla.Azonosito } };
                Assert.Equal(szamla.Azonosito, szuro.getSzamlak().Single().Azonosito);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// The invoice properties saved (their cache read anew), then a web-shop order is read as
        /// the order windows read it (the order's constructor reads the properties).
        /// </summary>
        [Fact]
        public void SzamlaTulajdonsagokMentesUtanIWebesRendelesOlvashato()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                int azon = KulsoSzolgaltatasTests.Rendeles("olvaso" + DateTime.Now.Ticks % 1000000);
                Adattar.ModifySzamlatulajdonsagok(Adattar.GetSzamlaTulajdonsagok());
                Assert.Equal(azon, Adattar.getRendelesMindennel(azon).Azon);
            }
        }

        /// <summary>
        /// A user added (the users' cache read anew), then the product's history (Tortenet) lists
        /// the sale (each row reads its user).
        /// </summary>
        [Fact]
        public void UjFelhasznaloUtanITermekTortenetOlvashato()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                foreach (UzletAdatok uzlet in Adattar.UzletekAdatai.Values)
                {
                    uzlet.CegNev = uzlet.CegNev ?? "Teszt Kft.";
                    uzlet.CegAdoszam = uzlet.CegAdoszam ?? "12345678-2-42";
                }
                string nev = "olvt" + DateTime.Now.Ticks % 1000000;
                Szamla szamla = SzamlaTests.UjSzamla(nev, 1270, 1);
                UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(szamla, null, 0, null, null, null, false,
                    Adattar.LezarTipusok.szamla, NyomtatasTipus.A4es, false, null, false);
                InditasTests.UjFelhasznalo(nev, "jelszo", false);
                Assert.Contains(Adattar.getTermekTortenete(szamla.Tetelek.First().Tetel, DateTime.Today.AddDays(-1), DateTime.Today, null,
                    TermekTortenetEsemenyek.Osszes), e => e.Esemeny == TermekTortenetEsemenyek.Eladas);
            }
        }

        /// <summary>
        /// A quantity unit added (its cache read anew), then an invoice's lines are read (each line
        /// reads its unit).
        /// </summary>
        [Fact]
        public void UjMennyisegiEgysegUtanISzamlaTetelekOlvashatok()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                AbsztraktSzamla szamla = KeszSzamla("olvme");
                Adattar.AddMennyisegiEgyseg(new MennyisegiEgyseg("me" + DateTime.Now.Ticks % 1000000));
                Assert.Single(Adattar.GetBizonylatByAzon(szamla.Azonosito).Tetelek);
            }
        }

        /// <summary>
        /// A currency added (its cache read anew), then the partners' purchases statistics read the
        /// sold line (each row reads its currency).
        /// </summary>
        [Fact]
        public void UjPenznemUtanIPartnerStatisztikaOlvashato()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                AbsztraktSzamla szamla = KeszSzamla("olvst");
                Adattar.AddPenznem(new Penznem("S" + DateTime.Now.Ticks % 100, "Pénz " + DateTime.Now.Ticks % 1000000, 2));
                Assert.Single(Adattar.GetPartnerStatisztikai(new List<int> { szamla.Tetelek.First().Tetel.Azonosito }, DateTime.Today,
                    DateTime.Today, true, new Dictionary<SzamlaTetel, Penznem>()));
            }
        }

        /// <summary>
        /// A currency added (its cache read anew), then the incoming invoices' search finds the
        /// incoming invoice (each row reads its currency).
        /// </summary>
        [Fact]
        public void UjPenznemUtanIBejovoSzamlakKereshetok()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                string szallito = "Szállító olv" + DateTime.Now.Ticks % 1000000;
                Adattar.SaveBejovoSzamla(new SzamlaBejovo("BE-" + szallito, szallito, 10000, 12700, DateTime.Today.AddDays(8),
                    "", false, DateTime.Today, DateTime.Today, Penznem.Forint, FizetesiMod.Atutalas));
                Adattar.AddPenznem(new Penznem("B" + DateTime.Now.Ticks % 100, "Pénz " + DateTime.Now.Ticks % 1000000, 2));
                Assert.Equal(12700, Adattar.GetSzamla("BE-" + szallito).BruttoOsszeg, 2);
            }
        }

        /// <summary>
        /// A VAT rate added (its cache read anew), then the product search finds the product (each
        /// row reads its VAT rate).
        /// </summary>
        [Fact]
        public void UjAfakulcsUtanITermekekKereshetok()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Termek termek = SzamlaTests.UjSzamla("olvtk" + DateTime.Now.Ticks % 1000000, 1270, 1).Tetelek.First().Tetel;
                Adattar.AddAfakulcs("áfa" + DateTime.Now.Ticks % 1000000, 5);
                Assert.Equal(termek.Megnevezes, new TermekSzuro { Azonosito = termek.Azonosito }.getTermekek().Single().Megnevezes);
            }
        }

        /// <summary>
        /// A quantity unit added (its cache read anew), then the goods receipts' search lists the
        /// receipt (each row reads its product's unit).
        /// </summary>
        [Fact]
        public void UjMennyisegiEgysegUtanIBevetelezesekKereshetok()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Termek termek = SzamlaTests.UjSzamla("olvbe" + DateTime.Now.Ticks % 1000000, 1270, 1).Tetelek.First().Tetel;
                string szallito = "Szállító olvbe" + DateTime.Now.Ticks % 1000000;
                KeresesTests.Bevetelezes(termek, 2, szallito);
                Adattar.AddMennyisegiEgyseg(new MennyisegiEgyseg("me" + DateTime.Now.Ticks % 1000000));
                Assert.Equal(termek.Azonosito, Adattar.GetBeszerzesek(DateTime.MinValue, DateTime.MaxValue, new List<int>(), false, null, szallito,
                    "Összes", string.Empty, "", "", -1, -1, -1).Single().Termek.Azonosito);
            }
        }

        /// <summary>
        /// A VAT rate added (its cache read anew), then a web-shop order's lines are read (the order's
        /// Tetelek; each line reads its VAT rate).
        /// </summary>
        [Fact]
        public void UjAfakulcsUtanIWebesRendelesTetelekOlvashatok()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                int azon = KulsoSzolgaltatasTests.Rendeles("olvwt" + DateTime.Now.Ticks % 1000000);
                Adattar.AddAfakulcs("áfa" + DateTime.Now.Ticks % 1000000, 7);
                Assert.NotNull(Adattar.getRendelesMindennel(azon).Tetelek.Single());
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// A warehouse added (its cache read anew) and a product asked over from it, then the list of
        /// product requests (átkérések) shows it (each row reads its warehouses).
        /// </summary>
        [Fact]
        public void UjRaktarUtanIAtkeresekListazhatok()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Termek termek = SzamlaTests.UjSzamla("olvak" + DateTime.Now.Ticks % 1000000, 1270, 1).Tetelek.First().Tetel;
                Raktar hova = Adattar.GetRaktarak(false).First();
                int uj = Adattar.addRaktar("Raktár olvak" + DateTime.Now.Ticks % 1000000, "", "", "", false, false, 0);
                Adattar.AddtermekAtkeres(new TermekAtkeres(new Raktar(uj, "uj"), hova, termek, 1));
                Assert.Equal(termek.Azonosito, Adattar.getAtkeresLista(new Raktar(uj, "uj"), hova, TermekAtkeresStatusz.aktiv).Single().Termekazon);
                Assert.Empty(u.Szovegek);
            }
        }

        /// <summary>
        /// Bejövő számlák keresése, "Beszerzés megnyitása": the goods receipt recorded with the
        /// incoming invoice is read (it was read inside the reader that found its id).
        /// </summary>
        [Fact]
        public void ABejovoSzamlaBeszerzeseMegnyithato()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Termek termek = SzamlaTests.UjSzamla("olvbb" + DateTime.Now.Ticks % 1000000, 1270, 1).Tetelek.First().Tetel;
                string szallito = "Szállító olvbb" + DateTime.Now.Ticks % 1000000;
                Felhasznalo felhasznalo = Adattar.getFelhasznaloByAzon(1);
                Raktar raktar = Adattar.GetRaktarak(false).First();
                Penznem penznem = Adattar.GetPenznemek().First();
                Beszerzes beszerzes = new Beszerzes(termek, DateTime.Now, raktar, 800, 800, 3, "BIZ-O", szallito, felhasznalo, penznem);
                Adattar.TermekBevetelezes(new BeszerzesTorzs(felhasznalo, DateTime.Now, raktar, penznem, beszerzes) { Beszallito = szallito, BizonylatSzam = "BIZ-O" },
                    new SzamlaBejovo("BE-" + szallito, szallito, 2400, 3048, DateTime.Today.AddDays(8), "", false, DateTime.Today, DateTime.Today,
                    Penznem.Forint, FizetesiMod.Atutalas), false);
                BeszerzesTorzs torzs = Adattar.GetBeszerzesByBejovoSzamlaAzon(Adattar.GetSzamla("BE-" + szallito).Azon);
                Assert.Equal(3, torzs.Beszerzesek.Single().Mennyiseg);
            }
        }

        /// <summary>
        /// Selejtezések keresése for supplier returns: the return to a supplier is listed with its
        /// supplier (the supplier was read inside the list's reader, so the search always failed).
        /// </summary>
        [Fact]
        public void ASzallitoiVisszaruKereshetoASzallitojaval()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Termek termek = SzamlaTests.UjSzamla("olvsv" + DateTime.Now.Ticks % 1000000, 1270, 1).Tetelek.First().Tetel;
                KeresesTests.Bevetelezes(termek, 5, "Szállító");
                Partner szallito = new Partner("Szállító olvsv" + DateTime.Now.Ticks % 1000000, "Budapest", "1111", "Fő utca 1.", 0) { Orszag = "Magyarország" };
                Adattar.partnertFelvesz(szallito);
                Adattar.SaveTermekKeszletCsokkentes(new SzallitoiVisszaru(foablak.User, DateTime.Now,
                    new List<TermekKeszletCsokkentesTetel> { new TermekKeszletCsokkentesTetel(termek, 2, "") }, Adattar.GetRaktarak(false).First(), szallito));
                SzallitoiVisszaru visszaru = (SzallitoiVisszaru)Adattar.GetTermekKeszletCsokkentesek(DateTime.Today, DateTime.Today, null, null, termek,
                    TermekTortenetEsemenyek.SzallitoiVisszaru).Single();
                Assert.Equal(szallito.Partnernev, visszaru.Atvevo.Partnernev);
            }
        }

        /// <summary>
        /// A quantity unit added (its cache read anew), then the min/max stock list of a warehouse
        /// (MinMaxKeszletFeltoltes) holds the product itself, not an empty one (each row reads its
        /// unit; a failed row was kept empty).
        /// </summary>
        [Fact]
        public void UjMennyisegiEgysegUtanIMinMaxListaTeljes()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Termek termek = SzamlaTests.UjSzamla("olvmm" + DateTime.Now.Ticks % 1000000, 1270, 1).Tetelek.First().Tetel;
                Adattar.AddMennyisegiEgyseg(new MennyisegiEgyseg("me" + DateTime.Now.Ticks % 1000000));
                Assert.Contains(Adattar.GetMinMaxListaRaktarra(Adattar.GetRaktarak(false).First()), h => h.t.Azonosito == termek.Azonosito);
            }
        }

        /// <summary>
        /// A user added (the users' cache read anew), then the deleted collective invoice is read
        /// (its row reads the user who deleted it).
        /// </summary>
        [Fact]
        public void UjFelhasznaloUtanIToroltGyujtoszamlaOlvashato()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                string nev = "olvgy" + DateTime.Now.Ticks % 1000000;
                Szamla minta = SzamlaTests.UjSzamla(nev, 300, 1);
                Gyujtoszamla gyujto = (Gyujtoszamla)Adattar.GetBizonylatByAzon(Adattar.AddSzamla(new Gyujtoszamla(MainWindow.CurrentApp.User, minta.Vevo,
                    minta.Tetelek, 0, DateTime.Today, "", minta.Uzletadatok, minta.Raktar)).Azon);
                Adattar.GyujtoszamlatTorol(gyujto);
                InditasTests.UjFelhasznalo(nev, "jelszo", false);
                Assert.IsType<GyujtoszamlaTorolt>(Adattar.GetBizonylatByAzon(gyujto.Azonosito));
            }
        }

        private static AbsztraktSzamla KeszSzamla(string nev)
        {
            foreach (UzletAdatok uzlet in Adattar.UzletekAdatai.Values)
            {
                uzlet.CegNev = uzlet.CegNev ?? "Teszt Kft.";
                uzlet.CegAdoszam = uzlet.CegAdoszam ?? "12345678-2-42";
            }
            return UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(SzamlaTests.UjSzamla(nev + DateTime.Now.Ticks % 1000000, 1270, 1), null, 0,
                null, null, null, false, Adattar.LezarTipusok.szamla, NyomtatasTipus.A4es, false, null, false);
        }
    }
}
