/*
 * Builds a correcting invoice for an existing one. The grid offers only items with zero warranty
 * years for new gross prices. On Lezár, CreateTetelek pairs each changed item with a negated copy
 * of the original and a repriced copy. The correcting invoice is then saved through Adattar, given
 * the returned id and serial number, optionally printed and passed to cash handling before the
 * form closes.
 */
using BelsaVia.Controls;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal partial class HelyesbitoSzamla : Form
    {
        private readonly Szamla _eredeti;

        public HelyesbitoSzamla(Szamla eredeti)
        {
            InitializeComponent();
            // Maximum is set before Value because NumericUpDown throws when Value is set outside
            // the current range.
            nudPeldanyszam.Maximum = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
            nudPeldanyszam.Value = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Alapertelmezettpeldanyszam;
            _eredeti = eredeti;
            szamlatetelModositoDgw2.Elokeszit(
                    eredeti.Tetelek.Where(tetel => tetel.GarancialisEvekSzama == 0.0));
            // With no eligible item, an error is shown and the form is closed from inside its
            // constructor.
            if (eredeti.Tetelek.Where(tetel => tetel.GarancialisEvekSzama == 0.0) //nincs olyan termék, amin lehetne változtatni a számlán!
                .Count() == 0)
            {
                MainWindow.HibaUzenet("A visszárun nem szerepel garancia kiterjesztés nélküli tétel!");
                this.Close();
            }
        }

        private void BtnLezarClick(object sender, EventArgs e)
        {
            try
            {
                var helyesbitettek = CreateTetelek(szamlatetelModositoDgw2.UjBruttoEladasiArak);

                // CreateTetelek drops items whose price did not change, so an empty list means
                // nothing was edited.
                if (helyesbitettek.Count <= 0)
                {
                    throw new Exception("Nem változtatott a számlatételeken, tegye meg és utána zárja le a bizonylatot!");
                }

                var helyesbitoSzamla = new Szamlak.HelyesbitoSzamla(_eredeti, helyesbitettek);
                helyesbitoSzamla.ExtraMegjegyzes = "Helyesbítő számla a következőhöz: "
                                                   + _eredeti.SorszamTeljes + "\n\n" + helyesbitoSzamla.ExtraMegjegyzes;
                // The id and serial number returned by the save are copied onto the object before
                // printing, so the printout carries them.
                var azonsorsz = Adattar.AddSzamla(helyesbitoSzamla, null, false, null, true);
                helyesbitoSzamla.Azonosito = azonsorsz.Azon;
                helyesbitoSzamla.Sorszam = azonsorsz.Sorszam;
                helyesbitoSzamla.Peldanyszam =
                    Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
                helyesbitoSzamla.TeljesitesDatuma = _dtpTeljesites.Value;
                Int32 peldanyszam = Convert.ToInt32(nudPeldanyszam.Value);
                // Zero copies skips printing. A print failure is only reported because the invoice
                // is already saved, and cash handling and closing still run.
                if (peldanyszam > 0)
                {
                    try
                    {
                        Nyomtato.SzamlatNyomtat(helyesbitoSzamla, peldanyszam, true, false, false, false);
                        Adattar.nyomtatva(helyesbitoSzamla);
                    }
                    catch (Exception ex)
                    {
                        MainWindow.HibaUzenet("Nem sikerült a nyomtatás, a számla elmentésre került, a számla adatainak megtekintésénél próbálja újra a nyomtatást!\n " + ex.Message);
                    }

                }
                UjSzamlaAbstractTermekek.SzamlahozPenztarKezelese(helyesbitoSzamla);
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A helyesbítő sázmla elkészítése sikertelen!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Clones each item twice: the first goes through SetNegativeArFrom, and the second gets
        /// the new gross price with the original warranty surcharge put back. An item is kept only
        /// when the new net price without warranty differs from the negative of the first clone's.
        /// If that clone holds -1000, a new price giving 1000 is dropped and 900 is kept.
        /// </summary>
        internal static List<HelyesbitettSzamlaTetelek> CreateTetelek(Dictionary<SzamlaTetel, double> ujArak)
        {
            var tetelek = new List<HelyesbitettSzamlaTetelek>();
            foreach (var kvp in ujArak)
            {
                var garFelar = kvp.Key.GarancialisFelar;
                var eredetiTetel = (SzamlaTetel)kvp.Key.Clone();
                eredetiTetel.SetNegativeArFrom(eredetiTetel);
                var ujTetel = (SzamlaTetel)kvp.Key.Clone();
                ujTetel.SetBruttoAr(kvp.Value);
                // The surcharge is read from the original before cloning and reapplied after
                // SetBruttoAr, so the new item keeps it.
                ujTetel.GarancialisFelar = garFelar;
                if (ujTetel.NettoArGaranciaNelkul != -eredetiTetel.NettoArGaranciaNelkul)
                {
                    tetelek.Add(new HelyesbitettSzamlaTetelek(kvp.Key, eredetiTetel, ujTetel));
                }
            }

            return tetelek;
        }
    }
}
