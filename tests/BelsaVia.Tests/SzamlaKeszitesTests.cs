using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Invoices made from other documents (quote, cash-register sale, web-shop order, consignment
    /// warehouse), group and scheduled invoices, and the windows around a saved invoice: each job as
    /// its window runs it, with printing off.
    /// </summary>
    [Collection("adatbazis")]
    public class SzamlaKeszitesTests
    {
        /// <summary>
        /// The header step: forint, cash, then Tovább (which opens the items step in the main window).
        /// </summary>
        private static T Tovabb<T>(MainWindow foablak, UjSzamlaAbstractSzamla fejlec) where T : Form
        {
            foablak.Show();
            fejlec.Show();
            ComboBox penznem = InditasTests.Mezo<ComboBox>(fejlec, "cbxSzamlaPenznem");
            penznem.SelectedIndex = penznem.FindStringExact("HUF");
            InditasTests.Mezo<ComboBox>(fejlec, "cbxSzamlaFizetesiMod").SelectedItem = FizetesiMod.Keszpenz;
            fejlec.btnTovabb_Click(fejlec, EventArgs.Empty);
            return foablak.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// The items step: the closing button as the user presses it, with no copies to print.
        /// </summary>
        private static void Lezar(Form ablak)
        {
            ablak.Show();
            InditasTests.Mezo<NumericUpDown>(ablak, "nudPeldanyszam").Value = 0;
            InditasTests.Mezo<Button>(ablak, "btnSzLezar").PerformClick();
        }

        private static int AmiLezarta(AbsztraktSzamla bizonylat)
        {
            object azon = DBCore.Scalar("SELECT szamlaamilezarta FROM szamlak WHERE azon = " + bizonylat.Azonosito);
            return azon is int ? (int)azon : 0;
        }

        [Fact]
        public void AzArajanlatbolKeszultSzamlaAzArajanlatotLezarja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = SzamlaTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("arajanlatbol", 400, 3);
                Arajanlat aj = new Arajanlat(MainWindow.CurrentApp.User, minta.Vevo, minta.Tetelek, 0, DateTime.Today, "", DateTime.Today.AddDays(30),
                    minta.Uzletadatok, minta.Raktar) { Penznem = Penznem.Forint };
                aj = (Arajanlat)Adattar.GetBizonylatByAzon(Adattar.AddSzamla(aj).Azon);

                // ArajanlatbolSzamlatKeszit opens the header step with the chosen quote
                Lezar(Tovabb<ujSzamlaArajanlatbolSzamlatNyomtatTermekek>(foablak, new ujSzamlaArajanlatbolSzamlatNyomtat(aj)));

                int szamlaAzon = AmiLezarta(aj);
                Assert.True(szamlaAzon > 0, string.Join("\n", u.Szovegek));
                AbsztraktSzamla szamla = Adattar.GetBizonylatByAzon(szamlaAzon);
                Assert.IsType<Szamla>(szamla);
                Assert.Equal(1200, szamla.TeljesOsszeg, 2);
            }
        }
    }
}
