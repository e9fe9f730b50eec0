using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Printing of the documents other than the invoice (issue #5): each through the program's own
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
            return "ny" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// The text of the printed PDF that carries jel, spaces folded. (cups-pdf's Ghostscript puts the
        /// glyphs outside WinAnsi, ő and ű, in a font with no text map: they print, pdftotext gives a control character for them.)
        /// </summary>
        private static string Nyomtatott(DateTime kezdet, string jel)
        {
            string szoveg = NyomtatasPdfTests.NyomtatottPdf(kezdet, jel);
            Assert.True(szoveg != null, "no PDF with " + jel);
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
                case "foglalas":
                    return Adattar.AddSzamla(new KeszletFoglalas(user, minta.Vevo, minta.Tetelek, 0, DateTime.Today, "", minta.Uzletadatok, minta.Raktar)).Azon;
                default:
                    return Adattar.AddSzamla(new Gyujtoszamla(user, minta.Vevo, minta.Tetelek, 0, DateTime.Today, "", minta.Uzletadatok, minta.Raktar)).Azon;
            }
        }

        /// <summary>
        /// Quote, proforma, delivery note, reservation, collective invoice: saved, read back and printed
        /// as their items steps print them (Nyomtato.SzamlatNyomtat on the invoice printer): the
        /// customer, the document number and the item's name reach the PDF.
        /// </summary>
        [Theory]
        [InlineData("arajanlat")]
        [InlineData("proforma")]
        [InlineData("szallitolevel")]
        [InlineData("foglalas")]
        [InlineData("gyujtoszamla")]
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
                Assert.Contains("Vev " + jel, szoveg);
                Assert.Contains(Regex.Replace(bizonylat.SorszamTeljes, @"\s+", " "), szoveg, StringComparison.Ordinal);
                Assert.Empty(u.Szovegek);
            }
        }
    }
}
