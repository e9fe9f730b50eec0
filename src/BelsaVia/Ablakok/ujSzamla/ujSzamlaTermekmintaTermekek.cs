/*
 * Runs the product step for a product sample (Termekminta). Closing builds the sample from the
 * item list and the discount. When copies are requested, it checks that the configured invoice
 * printer is valid, and only then saves the sample. After saving, it prints, can print a warehouse
 * slip, and closes. The printer is checked twice, once before and once after the save.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class ujSzamlaTermekmintaTermekek : UjSzamlaSzamlaTermekek
    {
        public ujSzamlaTermekmintaTermekek(Partner partner, DateTime kelt, DateTime teljHat, DateTime fizHat,
            FizetesiMod fizMod, Penznem penznem, SzamlaNyelv nyelv, Szamlatipus szamlatipus, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, kelt, teljHat, fizHat, fizMod, penznem, szamlatipus, null, null, null, null, null, 0, nyelv, null, uzletAdatok, raktar)
        {
            base.Text = "Termékminta";
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            if (lstSzamlaTetelek.Count > 0)
            {
                // The copy count is read outside the try; zero copies skips both printer checks
                // and printing.
                int countPrint = Convert.ToInt32(nudPeldanyszam.Value);
                try
                {
                    // Read inside the try, so a discount that is not a whole number is reported.
                    int kedvezmeny = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
                    Szamla szamla1 = null;
                    szamla1 = szamlatElkeszit(kedvezmeny, szamla1);
                    // print_mehet starts true, so with zero copies the sample is saved without any
                    // printer check.
                    bool print_mehet = true;
                    if (countPrint > 0)
                    {
                        System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                        pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
                        if (!pd.PrinterSettings.IsValid)
                        {
                            MainWindow.HibaUzenet("A számla nyomtatója nem elérhető, nézze meg a beállításokat és a nyomtatót, vagy később nyomtassa ki a számlát!");
                            // An invalid printer here stops the close before saving, so nothing is
                            // stored and the form stays open.
                            print_mehet = false;
                        }
                    }
                    if (print_mehet)
                    {
                        // The cast holds because szamlatElkeszit always returns a Termekminta.
                        Adattar.AddSzamla((Termekminta)szamla1);
                        if (countPrint > 0)
                        {
                            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
                            // If this second check fails, the sample stays saved and nothing is
                            // printed; the button is left enabled, so the form still closes below.
                            if (!pd.PrinterSettings.IsValid)
                            {
                                MainWindow.HibaUzenet("Válasszon másik nyomtatót, ez a nyotmató nem elérhető!");
                            }
                            else
                            {
                                try
                                {
                                    Nyomtato.SzamlatNyomtat(szamla1, countPrint, true, false);
                                }
                                catch (Exception ex4)
                                {
                                    MainWindow.HibaUzenet("Nem sikerült a nyomtatás, a számla elmentésre került!\n " + ex4.Message);
                                    // The sample is already saved, so a print failure only
                                    // disables the close button, which keeps the form open.
                                    btnSzLezar.Enabled = false;
                                }
                            }
                        }
                        if (ckbRaktarjegyNyomtatasa.Checked)
                        {
                            Nyomtato.RaktarjegyNyomtatasa(szamla1);
                        }
                        // The form closes unless a print failure disabled the button.
                        if (btnSzLezar.Enabled)
                            Close();
                    }

                }
                catch (Exception ex3)
                {
                    MainWindow.HibaUzenet("Hiba a számla lezárása során!\n" + ex3.Message);
                }
            }
            else
            {
                MainWindow.HibaUzenet("Üres listával nem lehet lezárni a számlát!");
            }
        }

        /// <summary>
        /// The passed szamla1 is overwritten: the result is always a new Termekminta with
        /// identifier 0, and its items are wrapped in a new List without CloneSzamlaTetelList.
        /// </summary>
        private Szamla szamlatElkeszit(int kedvezmeny, Szamla szamla1)
        {
            szamla1 = new Termekminta(MainWindow.CurrentApp.User,
                partner,
                new System.Collections.Generic.List<SzamlaTetel>(lstSzamlaTetelek),
                kedvezmeny,
                kelt, TeljHat, fizHat,
                fizetesModja, penznem,
                extraMegjegyzes,
                nyelv,
                _uzletAdatok,
                _raktar);

            szamla1.Azonosito = 0;
            // Cash samples are marked settled at once; other payment methods stay unsettled.
            if (fizetesModja == FizetesiMod.Keszpenz)
            {
                szamla1.Kiegyenlitett = true;
            }
            return szamla1;
        }
    }
}
