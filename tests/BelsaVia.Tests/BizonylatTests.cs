using System;
using System.Collections.Generic;
using System.Linq;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// The other sales documents, each built and saved as its window does it, with printing off.
    /// </summary>
    [Collection("adatbazis")]
    public class BizonylatTests
    {
        /// <summary>
        /// A new cash invoice, closed as the items step closes it (SzamlaTests).
        /// </summary>
        private static Szamla KeszSzamla(string nev, double ar, double mennyiseg)
        {
            CegAdatok();
            Szamla szamla = SzamlaTests.UjSzamla(nev, ar, mennyiseg);
            return (Szamla)UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(szamla, null, 0, null, null, null, false,
                Adattar.LezarTipusok.szamla, NyomtatasTipus.A4es, false, null, false);
        }

        /// <summary>
        /// The unencrypted read of the shop data (Adatbazis) leaves the encrypted name and tax number
        /// empty; the printed image stores them as the decoded read gives them.
        /// </summary>
        private static void CegAdatok()
        {
            foreach (UzletAdatok uzlet in Adattar.UzletekAdatai.Values)
            {
                uzlet.CegNev = uzlet.CegNev ?? "Teszt Kft.";
                uzlet.CegAdoszam = uzlet.CegAdoszam ?? "12345678-2-42";
            }
        }

        [Fact]
        public void ASztornoAzEredetiTeteleitNegativanMentiEsAzEredetitLezarja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Szamla eredeti = (Szamla)Adattar.GetBizonylatBySorszam(KeszSzamla("sztorno", 1000, 3).SorszamTeljes);
                // as the storno window does it (szamlaSztornozasa), without the printing
                Sztornoszamla szt = storno.StronotKeszit(eredeti, false, MainWindow.CurrentApp.Raktar);
                SzamlaReturnVals valasz = Adattar.Sztornoz(eredeti, szt);

                AbsztraktSzamla olvasott = Adattar.GetBizonylatByAzon(valasz.Azon);
                Assert.IsType<Sztornoszamla>(olvasott);
                Assert.Equal(-3000, olvasott.TeljesOsszeg, 2);
                ArtException masodik = Assert.ThrowsAny<ArtException>(() => Adattar.Sztornoz(eredeti, storno.StronotKeszit(eredeti, false, MainWindow.CurrentApp.Raktar)));
                Assert.Contains("már sztornózták", masodik.Message);
            }
        }
    }
}
