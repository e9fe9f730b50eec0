/*
 * Sums the selected delivery notes of one customer into one new delivery note and prints it. The
 * constructor hides the amount, payment and settlement filters and preselects only open notes. The
 * optional button walks the ticked rows and stops when a customer differs. It merges matching
 * items through hozzaad into a note dated today, then prints two copies when the printer settings
 * are valid.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Keresesek
{
    class szallitolevelOsszegzese : BizonylatokKeresese
    {
        public szallitolevelOsszegzese() : base(null, false)
        {
            List<Szamlatipus> SzTipusok = new List<Szamlatipus>();
            SzTipusok.Add(Szamlatipus.szallitolevel);
            SetCkblSzamlatipusChecked(SzTipusok, true);
            lblSzamlaOsszege.Visible = false;
            lblKotojel.Visible = false;
            lblFizMod.Visible = false;
            ckbLejart.Visible = false;
            txbSzamlaOsszegeTol.Visible = false;
            txbSzamlaOsszegeIg.Visible = false;
            cbFizetesiMod.Visible = false;
            cbKiegyenlitett.Visible =false;
            lblKiegyenlites.Visible=false;
            ckbTetelesen.Visible = false;
            btnFakultativ.Text = "Összegzés";
            btnFakultativ.Visible = true;
            ckbCsakLezaratlan.Checked = true;
            ckbOsszesetKijelol.Visible = true;
            // This search has its own grid, with tick boxes for the notes to merge.
            this.DGWSzamlak = new SzamlaDgw(new List<AbsztraktSzamla>(), this, new System.Drawing.Point(12, 183), new System.Drawing.Size(894, 375), true, true, true);
            DGWSzamlakInitBeallitasai();
        }

        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            try
            {
                // Collects the notes to merge; the first one sets the customer that every other
                // note must match.
                List<Szallitolevel> ko = new List<Szallitolevel>();
                List<int> KijeloltakSorszamai = DGWSzamlak.KijeloltSorok;
                foreach (int i in KijeloltakSorszamai)
                {
                    Szallitolevel szl = (Szallitolevel)DGWSzamlak.Rows[i].DataBoundItem;
                    if (ko.Count == 0 || ko[0].Vevo.Azonosito == szl.Vevo.Azonosito)
                    {
                        ko.Add(szl);
                    }
                    else
                    {
                        // Shows the two customer identifiers joined together. The throw then jumps
                        // to the outer catch, which shows a second message about differing
                        // partners.
                        MainWindow.HibaUzenet($"{ko[0].Vevo.Azonosito}" + $"{szl.Vevo.Azonosito}");
                        throw new Exception();
                    }
                }
                // Checked after the loop: with nothing selected the loop does nothing and only a
                // message is shown.
                if (KijeloltakSorszamai.Count > 0)
                {
                    // The new note takes its user and customer from the first selected note. Both
                    // dates are today without a time part, and it gets the first shop data entry
                    // and the current store.
                    Szallitolevel osszesito = new Szallitolevel(ko[0].Felhasznalo, ko[0].Vevo, new List<SzamlaTetel>(), DateTime.Now.Date, DateTime.Now.Date, 0, "", Adattar.UzletekAdatai.Values.First(), MainWindow.CurrentApp.Raktar);

                    foreach (Szallitolevel sz in ko)
                    {
                        foreach (SzamlaTetel szt in sz.Tetelek)
                        {
                            hozzaad(szt, osszesito.Tetelek);
                        }
                    }
                    // The document is created only to test PrinterSettings.IsValid. When that is
                    // false, nothing is printed, no message appears and the form stays open.
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    if (pd.PrinterSettings.IsValid)
                    {
                        try
                        {
                            // Always two copies. The form closes only if printing did not throw;
                            // otherwise a message appears and the selection stays available.
                            Nyomtato.SzamlatNyomtat(osszesito,2,true, false);
                            this.Close();
                        }
                        catch (Exception)
                        {
                            MainWindow.HibaUzenet("A nyomtatás nem sikerült nézze meg a beállításokat és a nyotmatót, majd próbálja újra!");
                        }
                    }

                }
                else
                {
                    MainWindow.HibaUzenet("Nincs kiválasztva szállítólevél!");
                }

            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet($"Nem lehet összegezni, valószínűleg nem azonosak partnerek!\n{ex.Message}");
            }

        }
        /// <summary>
        /// Merges an item into an existing line only when the article number, gross value, VAT
        /// value and net price all match. For example, 2 and 3 pieces at the same price become one
        /// line of 5, while the same article at another price stays a separate line. Items are
        /// added as copies, so merging leaves the selected notes' own lines unchanged.
        /// </summary>
        void hozzaad(SzamlaTetel szamlaTetel, List<SzamlaTetel> lista)
        {
            foreach (SzamlaTetel item in lista)
            {
                // The first matching line takes the quantity, so each combination of the four
                // values ends up on one line.
                if (item.Tetel.Cikkszam == szamlaTetel.Tetel.Cikkszam
                    && item.BruttoErtek == szamlaTetel.BruttoErtek
                    && item.AfaErtek == szamlaTetel.AfaErtek
                    && item.NettoAr == szamlaTetel.NettoAr)
                {
                    item.Mennyiseg = item.Mennyiseg + szamlaTetel.Mennyiseg;
                    return;
                }
            }
            lista.Add((SzamlaTetel)szamlaTetel.Clone());
        }
    }
}
