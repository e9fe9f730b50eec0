/*
 * Tests saving products and partners through the Adattar calls the screens use, against a shared
 * database. Each test gives its record a name ending in eight hex digits from a new Guid, so
 * records left by earlier runs do not match its search. Every test runs inside an Uzenetek, which
 * answers the message boxes the program raises and records their texts. Most tests then assert
 * that no message appeared. The stock tests read the stock before receiving goods and compare
 * against that figure, not a fixed number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Products and partners: a product is created as TermekLetrehozasa saves
    /// it and found by the product search, an existing product is received into a warehouse, and
    /// a partner is created as partnerFelvetele saves it and found by the partner search.
    /// </summary>
    [Collection("adatbazis")]
    public class TermekPartnerTests
    {
        /// <summary>
        /// A product as TermekLetrehozasa.TermeketFelvesz builds it from the filled-in form, saved
        /// through Adattar.TermeketFelvesz. The database from schema.sql has no VAT rate, unit or
        /// discount category, so one of each is added first, as the settings screens do.
        /// </summary>
        private static Termek UjTermek(string megnevezes, string cikkszam)
        {
            // Must run before the First() calls below, which throw on an empty list.
            Ablak.AlapAdatok();
            // the first entries of the screen's lists: discount category and VAT rate
            Termek termek = new Termek(cikkszam, megnevezes, 1270,
                Adattar.getKedvezmenyKategoriak().First(), Adattar.GetAfaKulcsok().First());
            termek.MennyisegiEgyseg = Adattar.GetMennyisegiEgysegek().First();
            Adattar.TermeketFelvesz(termek, false);
            return termek;
        }

        private static List<Termek> TermekKereses(string megnevezes)
        {
            TermekSzuro szuro = new TermekSzuro();
            szuro.Megnevezes = megnevezes;
            // The search results are what the tests check, so a save only counts once this query
            // finds it.
            return Adattar.GetTermekek(szuro, true);
        }

        [Fact]
        public void AFelvettTermekAMegnevezesreKeresveMegtalalhato()
        {
            using (Uzenetek u = new Uzenetek())
            {
                string nev = "Tesztcsavar " + Guid.NewGuid().ToString("N").Substring(0, 8);
                // "Tesztcsavar " is 12 characters long, so Substring(12) is the eight-digit
                // suffix, giving an article number such as "TC-3f9a1c2b" that is unique per run.
                UjTermek(nev, "TC-" + nev.Substring(12));
                List<Termek> talalat = TermekKereses(nev);
                // The unique suffix means exactly one product may match; a second hit would mean
                // the save or the search duplicated it.
                Assert.Single(talalat);
                Assert.Equal(nev, talalat[0].Megnevezes);
                // 1270 is the list price UjTermek passes to the Termek constructor.
                Assert.Equal(1270, talalat[0].Listaar.Kerekitetlen);
                Assert.Empty(u.Szovegek);
            }
        }

        [Fact]
        public void UresCikkszamEsetenATermekAzAzonositojatKapjaCikkszamnak()
        {
            using (Uzenetek u = new Uzenetek())
            {
                string nev = "Cikkszam nelkul " + Guid.NewGuid().ToString("N").Substring(0, 8);
                // With an empty article number, the save is expected to fill one in from the new
                // product's identifier.
                UjTermek(nev, string.Empty);
                Termek talalt = TermekKereses(nev).Single();
                Assert.Equal(talalt.Azonosito.ToString(), talalt.Cikkszam);
                Assert.Empty(u.Szovegek);
            }
        }

        private static BeszerzesTorzs Bevetelezes(Termek termek, Raktar raktar, double mennyiseg)
        {
            // Both the purchase line and the receipt header are recorded under the user with
            // identifier 1.
            Felhasznalo felhasznalo = Adattar.getFelhasznaloByAzon(1);
            Penznem penznem = Adattar.GetPenznemek().First();
            Beszerzes beszerzes = new Beszerzes(termek, DateTime.Now, raktar, 800, 800, mennyiseg, "BIZ-1", "Szallito Kft",
                felhasznalo, penznem);
            return new BeszerzesTorzs(felhasznalo, DateTime.Now, raktar, penznem, beszerzes);
        }

        [Fact]
        public void LetezoTermekBevetelezeseNoveliARaktarKeszletet()
        {
            using (Uzenetek u = new Uzenetek())
            {
                Adatbazis.UzletadatokLicencMogott();
                string nev = "Bevetelezett " + Guid.NewGuid().ToString("N").Substring(0, 8);
                UjTermek(nev, string.Empty);
                Termek termek = TermekKereses(nev).Single();
                Raktar raktar = Adattar.GetRaktarak(false).First();
                // Read before the receipt, so the assertion holds whatever stock the warehouse
                // already had.
                decimal elotte = Adattar.getTermekKeszlete(raktar.Azonosito, termek.Azonosito);

                Adattar.TermekBevetelezes(Bevetelezes(termek, raktar, 5));

                // Receiving 5 units must raise the stock by exactly 5, for example from 0 to 5.
                Assert.Equal(elotte + 5, Adattar.getTermekKeszlete(raktar.Azonosito, termek.Azonosito));
                Assert.Empty(u.Szovegek);
            }
        }

        [Fact]
        public void NegativMennyisegBevetelezeseElutasitvaEsAKeszletNemValtozik()
        {
            using (Uzenetek u = new Uzenetek())
            {
                Adatbazis.UzletadatokLicencMogott();
                string nev = "Negativ " + Guid.NewGuid().ToString("N").Substring(0, 8);
                UjTermek(nev, string.Empty);
                Termek termek = TermekKereses(nev).Single();
                Raktar raktar = Adattar.GetRaktarak(false).First();
                decimal elotte = Adattar.getTermekKeszlete(raktar.Azonosito, termek.Azonosito);

                // ThrowsAny accepts any exception type. ToString includes inner exceptions'
                // messages, so the expected text is found even if it sits in a wrapped exception.
                Exception hiba = Assert.ThrowsAny<Exception>(() => Adattar.TermekBevetelezes(Bevetelezes(termek, raktar, -2)));

                Assert.Contains("Negatív készletet nem lehet bevételezni", hiba.ToString());
                // A rejected receipt must leave the stock as it was, with no partial write.
                Assert.Equal(elotte, Adattar.getTermekKeszlete(raktar.Azonosito, termek.Azonosito));
            }
        }

        /// <summary>
        /// A partner as partnerFelvetele.PartnerElkeszit builds it: the text boxes give empty
        /// strings, not nulls, for the fields left blank.
        /// </summary>
        private static Partner UjPartner(string nev, string varos, string irszam, string utca)
        {
            Partner partner = new Partner(nev, varos, irszam, utca, 0);
            // The partner form always sends a country; this sets it the same way.
            partner.Orszag = "Magyarország";
            return partner;
        }

        private static List<Partner> PartnerKereses(string nev)
        {
            return Adattar.getPartnerek(new PartnerSzuro { PartnernevLike = nev }, true);
        }

        [Fact]
        public void AFelvettPartnerANevereKeresveMegtalalhato()
        {
            using (Uzenetek u = new Uzenetek())
            {
                string nev = "Teszt Vevo " + Guid.NewGuid().ToString("N").Substring(0, 8);
                Partner partner = UjPartner(nev, "Budapest", "1111", "Fő utca 1.");
                Adattar.partnertFelvesz(partner);

                Partner talalt = PartnerKereses(nev).Single();
                // The test expects partnertFelvesz to set the identifier on the object passed in,
                // so it can be matched against the stored row.
                Assert.Equal(partner.Azonosito, talalt.Azonosito);
                Assert.Equal("Budapest", talalt.Varos);
                Assert.Empty(u.Szovegek);
            }
        }

        [Fact]
        public void HianyosVagyMarLetezoPartnerNemVeheto()
        {
            using (Uzenetek u = new Uzenetek())
            {
                string nev = "Ketszer " + Guid.NewGuid().ToString("N").Substring(0, 8);
                // A partner with no city is expected to be rejected.
                Assert.Throws<ArtException>(() => Adattar.partnertFelvesz(UjPartner(nev, null, "1111", "Fő utca 1.")));
                Adattar.partnertFelvesz(UjPartner(nev, "Szeged", "6720", "Kárász utca 2."));
                ArtException hiba = Assert.Throws<ArtException>(() =>
                    Adattar.partnertFelvesz(UjPartner(nev, "Szeged", "6720", "Kárász utca 2.")));
                Assert.Contains("Már létezik", hiba.Message);
                // Only the valid save may persist: neither the rejected incomplete partner nor the
                // duplicate leaves a row.
                Assert.Single(PartnerKereses(nev));
            }
        }
    }
}
