using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Faults found beyond the happy paths of the settings, cash desk and service screens, each
    /// through the window the user runs from the main window.
    /// </summary>
    [Collection("adatbazis")]
    public class BeallitasAuditTests
    {
        private static T Mezo<T>(object form, string nev)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nev, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, nev);
        }

        /// <summary>
        /// A handler of the form, as the user's click runs it.
        /// </summary>
        private static void Katt(object form, string kezelo)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(kezelo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null)
                {
                    m.Invoke(form, new object[] { null, EventArgs.Empty });
                    return;
                }
            }
            throw new MissingMethodException(form.GetType().Name, kezelo);
        }

        private static MainWindow Foablak()
        {
            Adatbazis.GyorsitotarLicencMogott();
            MainWindow foablak = new MainWindow(Adattar.getFelhasznaloByAzon(1), Adattar.GetRaktarak(false).First());
            foablak.Show();
            return foablak;
        }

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
    }
}
