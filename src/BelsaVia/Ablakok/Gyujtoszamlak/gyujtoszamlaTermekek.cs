/*
 * Builds, saves and prints a collective invoice (Gyujtoszamla) from the item list of the shared
 * new-invoice form it derives from. The constructor adapts that form: it hides the whole-invoice
 * discount inputs and adds a receipt-printing checkbox. Closing runs in this order:
 * gyujtoszamlatElkeszit, then a printer check, then Adattar.AddSzamla, Nyomtato.SzamlatNyomtat and
 * Adattar.nyomtatva. The form closes only if nothing disabled the close button on the way. The
 * preview button reuses gyujtoszamlatElkeszit without saving or printing.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Gyujtoszamlak
{
    /// <summary>
    /// The item list, copy-count spinner, print-data group box and close button used below come
    /// from the base form.
    /// </summary>
    internal class gyujtoszamlaTermekek : UjSzamlaAbstractTermekek
    {
        /// <summary>
        /// Created in code rather than in the designer. Its state picks the printer in
        /// BtnLezarClick and travels on the invoice as Gyujtoszamla.BlokkNyomtatas.
        /// </summary>
        private readonly CheckBox ckbBlokknyomtatas;
        private string[] megjegyzes;

        public gyujtoszamlaTermekek(Partner partnerI, DateTime keltI, DateTime teljHatI, DateTime fizHatI, FizetesiMod fizModI, Penznem penznemI, Szamlatipus szamlaTypeI, string[] megjegyzesI, string elozoSzamlaSorszamaI, List<SzamlaTetel> felhasznalandoFoglalasokI, List<SzamlaTetel> eldobandoFoglalasokI, int seconds, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partnerI, keltI, teljHatI, fizHatI, fizModI, penznemI, szamlaTypeI, elozoSzamlaSorszamaI, null, uzletAdatok, raktar)
        {
            this.megjegyzes = megjegyzesI;
            this.Text = "GYŰJTŐSZÁMLA";
            this.btnNyomtatasiElonezet.Visible = true;

            this.szolgaltatasokGroupBoxVisible(true);

            this.txbSzKedvezmenyTeljesSzamlara.Visible = false;
            this.lbKedvezmenyTeljesSzamlar.Visible = false;
            this.lbSzazalekTeljesSzamlara.Visible = false;

            SetPeldanyszamok(Szamlatipus.gyujtoszamla);
            ckbBlokknyomtatas = new CheckBox();
            this._gpNyomtatasiAdatok.Controls.Add(ckbBlokknyomtatas);
            ckbBlokknyomtatas.Location = new Point(5, 32);
            ckbBlokknyomtatas.Text = "Blokk nyomtatás";
            // The default comes from the user's settings and is looked up by this form's invoice
            // type, so each invoice type can carry its own default.
            ckbBlokknyomtatas.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkotSzamlatipusokhozNyomtat[SzamlaType];
            ckbBlokknyomtatas.BringToFront();
            ckbBlokknyomtatas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            // An empty item list is rejected before any invoice is built.
            if (lstSzamlaTetelek.Count > 0)
            {
                try
                {
                    int peldaszam;
                    Gyujtoszamla szamla = gyujtoszamlatElkeszit(out peldaszam);
                    bool printOk = true;
                    if (peldaszam > 0) //Ha 0 darabot kapta akkor nem kell ellenőrizni a nyomtatók meglétét
                    {
                        // A throwaway PrintDocument is used only to ask whether the chosen printer
                        // is valid. It asks about the receipt printer when receipt printing is
                        // checked, and the invoice printer otherwise. A failure here stops before
                        // saving, so no invoice is stored that could not be sent to a printer.
                        PrintDocument tempDocument = new PrintDocument();
                        tempDocument.PrinterSettings.PrinterName = szamla.BlokkNyomtatas ? MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato : MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
                        if (!tempDocument.PrinterSettings.IsValid)
                        {
                            MainWindow.HibaUzenet("A számla nyomtatója nem elérhető, nézze meg a beállításokat és a nyomtatót, vagy később nyomtassa ki a számlát!");
                            printOk = false;
                        }
                    }
                    if (printOk)
                    {
                        try
                        {
                            // Saving comes before printing and writes the database id back onto
                            // the invoice, so a later print failure still leaves a saved invoice.
                            szamla.Azonosito = Adattar.AddSzamla(szamla).Azon;
                            if (peldaszam > 0)//Ha 0 darabot kapta akkor nem kell nyomtatni
                            {
                                try
                                {
                                    Nyomtato.SzamlatNyomtat(szamla, peldaszam, true, false, false, _rbPDFNyomtatas.Checked);
                                    // The invoice is marked as printed only after printing
                                    // returned without an exception.
                                    Adattar.nyomtatva(szamla);
                                }
                                catch (Exception ex)
                                {
                                    MainWindow.HibaUzenet("Nem sikerült a nyomtatás, a gyűjtőszámlát elmentettük!\n" + ex.Message);
                                    // Disabling the close button keeps the form open further down,
                                    // because the invoice is saved but not printed.
                                    btnSzLezar.Enabled = false;
                                }
                            }
                            // The warehouse slip prints whether or not the invoice print
                            // succeeded. A failure there falls to the catch handlers below.
                            if (ckbRaktarjegyNyomtatasa.Checked)
                            {
                                Nyomtato.RaktarjegyNyomtatasa(szamla);
                            }
                            if (btnSzLezar.Enabled)
                            {
                                closereason = CloseReason.None;
                                Close();
                            }
                        }
                        catch (DatabaseException ex)
                        {
                            MainWindow.HibaUzenet("A gyűjtőszámla mentése sikertelen\n" + ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("Hiba a számla lezárása során!\n" + ex.Message);
                }
            }
            else
            {
                MainWindow.HibaUzenet("Üres listával nem lehet lezárni a számlát!");
            }
        }

        protected virtual Gyujtoszamla gyujtoszamlatElkeszit(out int peldanyszam)
        {
            // The out value is the spinner's current copy count. BtnLezarClick uses it to decide
            // whether to check the printer and print at all.
            peldanyszam = Convert.ToInt32(nudPeldanyszam.Value);
            // Text that is not a number makes Convert.ToInt32 throw FormatException, which both
            // calling handlers catch and show.
            int szazalekTeljesSzamlara = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
            // The invoice gets a new list built from CloneSzamlaTetelList rather than
            // lstSzamlaTetelek itself, so it does not share that list object with the form.
            var uj = new Gyujtoszamla(
                MainWindow.CurrentApp.User,
                partner,
                new List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(lstSzamlaTetelek)),
                szazalekTeljesSzamlara,
                kelt,
                extraMegjegyzes,
                _uzletAdatok,
                _raktar
            );
            // The receipt choice travels on the invoice, and BtnLezarClick reads it there to pick
            // the printer.
            uj.BlokkNyomtatas = ckbBlokknyomtatas.Checked;
            uj.Peldanyszam = Convert.ToInt32(nudPeldanyszam.Maximum);
            return uj;
        }

        protected override void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
            try
            {
                int peldaszam;
                // The copy count is ignored here, and nothing is saved or printed, so the preview
                // can be opened any number of times.
                Gyujtoszamla szamla = gyujtoszamlatElkeszit(out peldaszam);
                Nyomtato.ShowPrintPreviewSzamla(szamla);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }
    }
}
