/*
 * Runs the product step for a stock reservation. Closing builds a KeszletFoglalas from the item
 * list and saves it through Adattar. It then checks that the invoice printer named in the user's
 * settings is valid, prints the chosen number of copies and marks them printed. After that it can
 * print a warehouse slip, and it closes the form. A DatabaseException during the save leaves the
 * form open with nothing printed. The preview button builds the same reservation without saving
 * it.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    class ujSzamlaFoglalasTermekek : UjSzamlaAbstractTermekek
    {
        public ujSzamlaFoglalasTermekek() : base()
        {
        }
        public ujSzamlaFoglalasTermekek(Partner partnerI, DateTime keltI, DateTime teljHatI, DateTime fizHatI,
                                          FizetesiMod fizModI, Penznem penznemI, Szamlatipus szamlaTypeI, String[] megjegyzesI,
                                          String elozoSzamlaSorszamaI, System.Collections.Generic.List<SzamlaTetel> felhasznalandoFoglalasokI,
                                          System.Collections.Generic.List<SzamlaTetel> eldobandoFoglalasokI, int seconds, UzletAdatok uzletAdatok,
                                          Raktar raktar)
                     : base(partnerI, keltI, teljHatI, fizHatI, fizModI, penznemI, szamlaTypeI, elozoSzamlaSorszamaI, null, uzletAdatok, raktar)
        {
            // Shows the preview button and the copy-count group, and loads the copy defaults for
            // the reservation type.
            btnNyomtatasiElonezet.Visible = true;
            nyomtatasiPeldanyszamGroupBoxVisible(true);
            SetPeldanyszamok(Szamlatipus.foglalas);
            cbxSzNyomtatasArakkal.Visible = false;
            Text = "FOGLALÁS";
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {

            if (lstSzamlaTetelek.Count > 0)
            {
                try
                {

                    // This is built outside the inner try blocks, so a bad discount text skips the
                    // DatabaseException handler and ends in the outer catch, whose message omits
                    // the exception text.
                    KeszletFoglalas f = createFoglalas();
                    try
                    {
                        // Saving comes before any printing; a DatabaseException here returns with
                        // the form open.
                        Adattar.AddSzamla(f);
                        try
                        {
                            bool print_mehet = true;
                            // The PrintDocument is created only to check the printer name from the
                            // user's settings. IsValid is false when no installed printer has that
                            // name; printing is then skipped, but the reservation stays saved.
                            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
                            if (!pd.PrinterSettings.IsValid)
                            {
                                MainWindow.HibaUzenet("A számla nyomtatója nem elérhető, nézze meg a beállításokat és a nyomtatót, vagy később nyomtassa ki a számlát!");
                                print_mehet = false;
                            }
                            if (print_mehet)
                            {
                                // Zero copies skips printing but still allows the close below.
                                if ((nudPeldanyszam.Value > 0))
                                {
                                    try
                                    {
                                        Nyomtato.SzamlatNyomtat(f, Convert.ToInt32(nudPeldanyszam.Value), cbxSzNyomtatasArakkal.Checked, false, false, _rbPDFNyomtatas.Checked);
                                        Adattar.nyomtatva(f);
                                    }
                                    catch (Exception ex4)
                                    {
                                        MainWindow.HibaUzenet("Nem sikerült a nyomtatás!\n" + ex4.Message);
                                        btnSzLezar.Enabled = false;
                                    }
                                }
                                // A print failure leaves the button disabled, so this close is
                                // skipped.
                                if (btnSzLezar.Enabled)
                                {
                                    closereason = CloseReason.None;
                                    Close();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MainWindow.HibaUzenet("Hiba a szállítólevél lezárása során!\n" + ex.Message);
                        }
                        // This runs after the print block even when printing failed or the printer
                        // was invalid, because that block's errors are caught just above. An
                        // exception from slip printing skips the close below and is reported by an
                        // outer handler.
                        if (ckbRaktarjegyNyomtatasa.Checked)
                        {
                            Nyomtato.RaktarjegyNyomtatasa(f);
                        }

                    }
                    catch (DatabaseException dbex)
                    {
                        MainWindow.HibaUzenet("A foglalás mentése sikertelen\n" + dbex.Message);
                        return;
                    }

                    // This close runs after a successful save,
                    // whatever happened to btnSzLezar.
                    closereason = CloseReason.None;
                    Close();
                }
                catch (Exception)
                {
                    MainWindow.HibaUzenet("Hiba a számla lezárása során!");
                }
            }
            else
            {
                MainWindow.HibaUzenet("Üres listával nem lehet lezárni a számlát!");
            }
        }

        /// <summary>
        /// Builds the reservation from the list returned by SzamlaTetel.CloneSzamlaTetelList,
        /// wrapped in a new List. The discount text must be a whole number, or Convert.ToInt32
        /// throws.
        /// </summary>
        private KeszletFoglalas createFoglalas()
        {
            int kedvezmeny = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
            KeszletFoglalas foglalas = new KeszletFoglalas(MainWindow.CurrentApp.User, partner, new System.Collections.Generic.List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(lstSzamlaTetelek)), kedvezmeny, kelt, extraMegjegyzes, _uzletAdatok, _raktar);
            // The copy count stored on the reservation is the box's maximum, not its current
            // value. For example, with a maximum of 3 and a value of 1, the reservation stores 3
            // while printing uses 1.
            foglalas.Peldanyszam = Convert.ToInt32(nudPeldanyszam.Maximum);
            return foglalas;
        }

        /// <summary>
        /// Each preview builds a fresh reservation and shows it without saving; any error is only
        /// reported.
        /// </summary>
        protected override void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
            try
            {
                KeszletFoglalas f = createFoglalas();
                Nyomtato.ShowPrintPreviewSzamla(f);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

    }
}
