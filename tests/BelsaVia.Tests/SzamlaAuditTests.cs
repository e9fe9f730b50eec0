/*
 * Drives the invoicing windows end to end against the shared database, one xUnit test per
 * scenario, each inside an Uzenetek scope that collects the message texts shown and a main window
 * from BizonylatMaradekTests.Foablak. Each test builds data with SzamlaTests.UjSzamla and
 * BizonylatMaradekTests.Bevetelez, opens a step through MDIShow or a menu handler, presses its
 * buttons, then reads results back through Adattar and DBCore.Scalar. Private handlers and
 * controls are reached by name through Ablak.Hiv and Ablak.Mezo, so a renamed control or handler
 * fails only at run time. Dialogs are answered by a Windows Forms timer after the dialog's type
 * name is added to u.Kihagyott.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok;
using BelsaVia.Ablakok.Gyujtoszamlak;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// Faults found driving the invoicing screens beyond their first path, each through the
    /// window as the user runs it (copies to print set to 0).
    /// </summary>
    [Collection("adatbazis")]
    public class SzamlaAuditTests
    {
        /// <summary>
        /// Gyűjtőszámla törlése: the search lists the customer's open collective invoice (its type
        /// list ticked the collective-invoice type), and the deletion puts its items back in stock.
        /// </summary>
        [Fact]
        public void AGyujtoszamlaTorleseMegtalaljaEsVisszateszi()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                // The sample's first item is 3 pieces at 555, as the stock checks below show:
                // UjSzamla takes the unit price, then the quantity.
                Szamla minta = SzamlaTests.UjSzamla("gyujtotorles", 555, 3);
                // Puts 10 pieces of that product into the invoice's warehouse, so closing the
                // collective invoice has stock to take from.
                BizonylatMaradekTests.Bevetelez((Termek)minta.Tetelek[0].Tetel, minta.Raktar, 10);
                foablak.Show();
                // the collective invoice's items step, as the header's Tovább opens it
                gyujtoszamlaTermekek tetelek = (gyujtoszamlaTermekek)foablak.MDIShow(typeof(gyujtoszamlaTermekek), minta.Vevo, DateTime.Today, DateTime.Today,
                    DateTime.Today, FizetesiMod.Keszpenz, Penznem.Forint, Szamlatipus.gyujtoszamla, new string[4], "", null, null, 0, minta.Uzletadatok, minta.Raktar);
                // Adds the sample's first item, 3 pieces, as the only line of the items step.
                Ablak.Hiv(tetelek, "hozzaad", minta.Tetelek[0], true, false, true);
                tetelek.Show();
                // With no copies, the closing below only saves and does not print.
                Ablak.Mezo<NumericUpDown>(tetelek, "nudPeldanyszam").Value = 0;
                Ablak.Mezo<Button>(tetelek, "btnSzLezar").PerformClick();
                // The highest azon is taken as the document just closed; the "adatbazis"
                // collection keeps other tests of that collection from inserting at the same time.
                int azon = (int)DBCore.Scalar("SELECT max(azon) FROM szamlak");
                Assert.True(Adattar.GetBizonylatByAzon(azon) is Gyujtoszamla, string.Join("\n", u.Szovegek));
                // 10 stocked less the 3 invoiced leaves 7.
                Assert.Equal(7m, Adattar.getTermekKeszlete(minta.Raktar.Azonosito, minta.Tetelek[0].Tetel.Azonosito));

                // The menu handler is called directly, with the main window as sender, and opens
                // the deletion window as an MDI child.
                Ablak.Hiv(foablak, "GyujtoszamlaTorleseToolStripMenuItemClick", foablak, EventArgs.Empty);
                gyujtoszamlaTorlese torles = foablak.MdiChildren.OfType<gyujtoszamlaTorlese>().Single();
                // the customer as its picker sets it
                typeof(BizonylatokKeresese).GetField("partner", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(torles, minta.Vevo);
                // The search runs only after the private partner field has been set.
                torles.btnKeres.PerformClick();
                // Exactly one row means the search found this customer's open collective invoice
                // and nothing else.
                Assert.True(torles.DGWSzamlak.Rows.Count == 1, string.Join("\n", u.Szovegek));
                // Every listed row is ticked, then btnFakultativ deletes the ticked invoices.
                Ablak.Mezo<CheckBox>(torles, "ckbOsszesetKijelol").Checked = true;
                Ablak.Mezo<Button>(torles, "btnFakultativ").PerformClick();

                // Reloaded by its azon, the same document now comes back as a deleted collective
                // invoice.
                Assert.True(Adattar.GetBizonylatByAzon(azon) is GyujtoszamlaTorolt, string.Join("\n", u.Szovegek));
                // The 3 pieces are back: 7 plus 3 gives 10.
                Assert.Equal(10m, Adattar.getTermekKeszlete(minta.Raktar.Azonosito, minta.Tetelek[0].Tetel.Azonosito));
            }
        }
    
        /// <summary>
        /// "Számla mentése" pressed twice on the new invoice's items step: the second press
        /// replaces the partner's saved draft with the items as they stand now.
        /// </summary>
        [Fact]
        public void AMentettSzamlaMasodikMenteseFelulirja()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                // The sample's first item is 2 pieces at 1000.
                Szamla minta = SzamlaTests.UjSzamla("mentesujra", 1000, 2);
                BizonylatMaradekTests.Bevetelez((Termek)minta.Tetelek[0].Tetel, minta.Raktar, 10);
                foablak.Show();
                UjSzamlaSzamlaTermekek tetelek = (UjSzamlaSzamlaTermekek)foablak.MDIShow(typeof(UjSzamlaSzamlaTermekek), minta.Vevo, DateTime.Today, DateTime.Today,
                    DateTime.Today, FizetesiMod.Keszpenz, Penznem.Forint, Szamlatipus.szamla, null, new List<SzamlaTetel>(), new List<SzamlaTetel>(),
                    new List<SzamlaMentes>(), new List<SzamlaMentes>(), 0, minta.Nyelv, new List<AbsztraktSzamla>(), minta.Uzletadatok, minta.Raktar);
                Ablak.Hiv(tetelek, "hozzaad", minta.Tetelek[0], true, false, true);
                // First save, with the 2 pieces.
                Ablak.Mezo<Button>(tetelek, "SzamlaMentese").PerformClick();
                // One more piece of the same product is added before the second save.
                Ablak.Hiv(tetelek, "hozzaad", new SzamlaTetel(minta.Tetelek[0].Tetel, 1, Penznem.Forint), true, false, true);
                Ablak.Mezo<Button>(tetelek, "SzamlaMentese").PerformClick();

                Assert.DoesNotContain("Hiba: A számla mentése nem sikerült!", u.Szovegek);
                // The filter takes this customer's saved drafts in the current warehouse only.
                SzamlaSzuro szuro = new SzamlaSzuro { Vevo = minta.Vevo, Tipusok = new List<Szamlatipus> { Szamlatipus.szamlamentes },
                    Raktarak = new List<Raktar> { MainWindow.CurrentApp.Raktar } };
                // Single proves the second save replaced the first draft; two drafts would fail
                // here.
                AbsztraktSzamla mentes = Assert.Single(Adattar.GetSzamlak_OLD(szuro, false));
                // The draft holds the 2 plus 1 pieces, 3 in all.
                Assert.Equal(3, mentes.Tetelek.Sum(t => t.Mennyiseg));
                // 3 pieces at 1000 give 3000.
                Assert.Equal(3000, mentes.TeljesOsszeg, 2);
                tetelek.Dispose();
            }
        }
    
        /// <summary>
        /// "Új ütemezett számla" closed with Tovább (its header has no next step) leaves no
        /// document writing open: a new invoice can be started after it.
        /// </summary>
        [Fact]
        public void AzUtemezettSzamlaUtanUjBizonylatKezdheto()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                // Only the customer of the sample is used here.
                Partner vevo = SzamlaTests.UjSzamla("utemezettutan", 500, 1).Vevo;
                foablak.Show();
                Ablak.Hiv(foablak, "UtemezettSzamlaToolStripMenuItemClick", foablak, EventArgs.Empty);
                UjUtemezettSzamla fejlec = foablak.MdiChildren.OfType<UjUtemezettSzamla>().Single();
                Ablak.Hiv(fejlec, "partnertKivalaszt", vevo);
                // btnTovabb_Click is called directly; the header has no next step to open.
                fejlec.btnTovabb_Click(fejlec, EventArgs.Empty);
                // The header must have closed itself on Tovább.
                Assert.True(fejlec.IsDisposed);

                // Starting a new invoice is the check: with a document writing left open, no
                // ujSzamlaSzamla would open.
                Ablak.Hiv(foablak, "SzamlaKesziteseToolStripMenuItem2Click", foablak, EventArgs.Empty);
                Assert.True(foablak.MdiChildren.OfType<ujSzamlaSzamla>().Count() == 1, string.Join("\n", u.Szovegek));
            }
        }
    
        /// <summary>
        /// The quote's items step closes itself after saving: it does not ask whether to close
        /// and lose the items it has just saved.
        /// </summary>
        [Fact]
        public void AzArajanlatLezarasaUtanNemKerdezRaABezarasra()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                // One line of 3 pieces at 1234.
                Szamla minta = SzamlaTests.UjSzamla("arajanlatzaras", 1234, 3);
                foablak.Show();
                // The quote's items step, with the customer, today's date, forint, a date 30 days
                // ahead, the sample's business data and warehouse.
                UjSzamlaArajanlatTermekek tetelek = (UjSzamlaArajanlatTermekek)foablak.MDIShow(typeof(UjSzamlaArajanlatTermekek), minta.Vevo, DateTime.Today,
                    Penznem.Forint, DateTime.Today.AddDays(30), minta.Uzletadatok, minta.Raktar);
                Ablak.Hiv(tetelek, "hozzaad", minta.Tetelek[0], true, false, true);
                tetelek.Show();
                Ablak.Mezo<NumericUpDown>(tetelek, "nudPeldanyszam").Value = 0;
                Ablak.Mezo<Button>(tetelek, "btnSzLezar").PerformClick();

                // The items step must have closed itself after saving.
                Assert.True(tetelek.IsDisposed, string.Join("\n", u.Szovegek));
                // No close confirmation may have been shown.
                Assert.DoesNotContain(u.Szovegek, s => s.Contains("Biztosan bezárja"));
                AbsztraktSzamla arajanlat = Adattar.GetBizonylatByAzon((int)DBCore.Scalar("SELECT max(azon) FROM szamlak"));
                Assert.IsType<Arajanlat>(arajanlat);
                // 3 pieces at 1234 give 3702.
                Assert.Equal(3702, arajanlat.TeljesOsszeg, 2);
            }
        }
    
        /// <summary>
        /// "Alapadatok módosítása" on the new invoice's items step: the partner chosen there (as its
        /// partner search hands it over) is the customer of the invoice closed afterwards.
        /// </summary>
        [Fact]
        public void AzAlapadatokModositasaAPartnertIsCsereli()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("partnercsere1", 500, 2);
                // A second customer, taken from another sample invoice, to be chosen in the
                // dialog.
                Partner masik = SzamlaTests.UjSzamla("partnercsere2", 10, 1).Vevo;
                masik.Adoszam = "12345676-2-41";
                Adattar.modifyPartner(masik);
                // The stock the closing takes from: 10 pieces in the sample's warehouse.
                BizonylatMaradekTests.Bevetelez((Termek)minta.Tetelek[0].Tetel, minta.Raktar, 10);
                foablak.Show();
                UjSzamlaSzamlaTermekek tetelek = (UjSzamlaSzamlaTermekek)foablak.MDIShow(typeof(UjSzamlaSzamlaTermekek), minta.Vevo, DateTime.Today, DateTime.Today,
                    DateTime.Today, FizetesiMod.Keszpenz, Penznem.Forint, Szamlatipus.szamla, null, new List<SzamlaTetel>(), new List<SzamlaTetel>(),
                    new List<SzamlaMentes>(), new List<SzamlaMentes>(), 0, minta.Nyelv, new List<AbsztraktSzamla>(), minta.Uzletadatok, minta.Raktar);
                Ablak.Hiv(tetelek, "hozzaad", minta.Tetelek[0], true, false, true);

                // the dialog answered as the user does: another partner chosen, then Módosít
                u.Kihagyott.Add(typeof(ujSzamlaAbstractTermekekFizModChange).Name);
                // A Windows Forms timer ticks on the UI thread's message loop, so it can answer
                // the dialog opened while the PerformClick below has not yet returned.
                Timer valasz = new Timer { Interval = 100 };
                valasz.Tick += (o, e) =>
                {
                    ujSzamlaAbstractTermekekFizModChange ablak = Application.OpenForms.OfType<ujSzamlaAbstractTermekekFizModChange>().FirstOrDefault(f => f.Visible);
                    // While no dialog is visible, the tick does nothing and the next one checks
                    // again 100 ms later.
                    if (ablak == null)
                        return;
                    // Stopped before clicking, so a later tick cannot answer twice.
                    valasz.Stop();
                    // The partner is set in the dialog's private field, the way its partner search
                    // hands it over.
                    typeof(ujSzamlaAbstractTermekekFizModChange).GetField("partner", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .SetValue(ablak, masik);
                    Ablak.Mezo<Button>(ablak, "btnModosit").PerformClick();
                };
                valasz.Start();
                tetelek.Show();
                Ablak.Mezo<Button>(tetelek, "btnFizModChange").PerformClick();
                // The dialog has been answered by now, so the timer is no longer needed.
                valasz.Dispose();
                Ablak.Mezo<NumericUpDown>(tetelek, "nudPeldanyszam").Value = 0;
                Ablak.Mezo<Button>(tetelek, "btnSzLezar").PerformClick();

                AbsztraktSzamla szamla = Adattar.GetBizonylatByAzon((int)DBCore.Scalar("SELECT max(azon) FROM szamlak"));
                Assert.True(szamla is Szamla, string.Join("\n", u.Szovegek));
                // The closed invoice must carry the customer chosen in the dialog, not the
                // original one.
                Assert.Equal(masik.Azonosito, szamla.Vevo.Azonosito);
                // The first item, 2 pieces at 500, gives 1000.
                Assert.Equal(1000, szamla.TeljesOsszeg, 2);
            }
        }
    
        /// <summary>
        /// A customer return of an invoice made in another warehouse than the user's: the
        /// warehouse chosen in the question ("Raktár választása": the original's) gets the items back.
        /// </summary>
        [Fact]
        public void AVisszaruAValasztottRaktarbaKerul()
        {
            using (Uzenetek u = new Uzenetek())
            using (MainWindow foablak = BizonylatMaradekTests.Foablak())
            {
                Szamla minta = SzamlaTests.UjSzamla("visszarurakter", 600, 3);
                // A second warehouse is created; addRaktar returns its azon.
                int masikAzon = Adattar.addRaktar("Visszáru raktár", "", "", "", false, false, 0);
                Raktar masik = Adattar.GetRaktarak(false).Single(r => r.Azonosito == masikAzon);
                Termek termek = (Termek)minta.Tetelek[0].Tetel;
                // The 10 pieces go only into the second warehouse, not the user's.
                BizonylatMaradekTests.Bevetelez(termek, masik, 10);
                // the invoice made in the other warehouse (its items step with that warehouse)
                Szamla eredeti = (Szamla)Adattar.GetBizonylatByAzon(UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(
                    UjSzamlaAbstractTermekek.szamlaFelepiteseAdatokbol(minta.Tetelek, 0, minta.Vevo, DateTime.Today, DateTime.Today, DateTime.Today,
                        FizetesiMod.Atutalas, Penznem.Forint, "", minta.Nyelv, false, true, SzamlaTetelNyomtatasiTipus.szamla, null, minta.Uzletadatok, masik),
                    null, 0, null, null, null, false, Adattar.LezarTipusok.szamla, NyomtatasTipus.A4es, false, null, false).Azonosito);
                // 10 less the 3 invoiced leaves 7 in the second warehouse.
                Assert.Equal(7m, Adattar.getTermekKeszlete(masikAzon, termek.Azonosito));

                // The return window is built on the original invoice, so its rows come from that
                // invoice.
                UjSzamlaVisszaruKesziteseTermekek ablak = new UjSzamlaVisszaruKesziteseTermekek(eredeti);
                ablak.Show();
                Ablak.Mezo<NumericUpDown>(ablak, "_nudPeldanyszam").Value = 0;
                // One piece of the first row is returned.
                Ablak.Mezo<DataGridView>(ablak, "dgwTetelek").Rows[0].Cells["pluszoszlop"].Value = 1.0;
                // the question answered with its second button (the original invoice's warehouse)
                u.Kihagyott.Add(typeof(Ablakok.EgyebMuveletek.Valasztopanel).Name);
                Timer valasz = new Timer { Interval = 100 };
                valasz.Tick += (o, e) =>
                {
                    Form kerdes = Application.OpenForms.OfType<Ablakok.EgyebMuveletek.Valasztopanel>().FirstOrDefault(f => f.Visible);
                    if (kerdes == null)
                        return;
                    valasz.Stop();
                    // The button whose Tag is 1 is taken as the question's second button, the
                    // original invoice's warehouse.
                    kerdes.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single(b => (int)b.Tag == 1).PerformClick();
                };
                valasz.Start();
                // The selection makes the return, which raises the warehouse question the timer
                // answers.
                Ablak.Mezo<Button>(ablak, "_buttonKivalaszt").PerformClick();
                valasz.Dispose();

                AbsztraktSzamla visszaru = Adattar.GetBizonylatByAzon((int)DBCore.Scalar("SELECT max(azon) FROM szamlak"));
                Assert.True(visszaru is Visszaru, string.Join("\n", u.Szovegek));
                // One piece at 600 gives a return total of -600.
                Assert.Equal(-600, visszaru.TeljesOsszeg, 2);
                // The returned piece went to the second warehouse: 7 plus 1 gives 8.
                Assert.Equal(8m, Adattar.getTermekKeszlete(masikAzon, termek.Azonosito));
                // The user's warehouse got nothing.
                Assert.Equal(0m, Adattar.getTermekKeszlete(MainWindow.CurrentApp.Raktar.Azonosito, termek.Azonosito));
            }
        }
    }
}
