/*
 * Item form for a new consignment placement; closing it builds a BizomanyiKihelyezes from the
 * listed items, stores it and prints it. The steps run in order: printer check, save, print, then
 * the optional warehouse slip. A failed printer check or save stops the later steps, but a print
 * failure still lets the form close because the record is already stored. The preview builds the
 * same document without saving it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Zen.Barcode;

namespace BelsaVia.Ablakok.BizomanyiKihelyezesek
{
    class termekek : UjSzamlaAbstractTermekek
    {
        public termekek(Partner partner, DateTime kelt, DateTime teljHat, DateTime fizHat, FizetesiMod fizMod, Penznem penznem, Szamlatipus szamlaType,
            string[] megjegyzesI, string elozoSzamlaSorszama, List<SzamlaTetel> felhasznalandoFoglalasokI, List<SzamlaTetel> eldobandoFoglalasokI, int seconds, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner,kelt,teljHat,fizHat,fizMod,penznem,szamlaType,elozoSzamlaSorszama,null,uzletAdatok,raktar) 
        {
            btnNyomtatasiElonezet.Visible = true;
            SetPeldanyszamok(Szamlatipus.bizomanyikihelyezes);
            cbxSzNyomtatasArakkal.Checked = false;
            btnMegjegyzes.Visible = false;
            Text = "BIZOMÁNYI KIHELYEZÉS";
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            // An empty item list is refused before anything is built.
            if (lstSzamlaTetelek.Count > 0)
            {
                try
                {
                    int kedvezmeny = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
                    // The document gets its own list object holding the current items.
                    BizomanyiKihelyezes bom = new BizomanyiKihelyezes(MainWindow.CurrentApp.User, partner, new List<SzamlaTetel>(lstSzamlaTetelek),
                        kedvezmeny, kelt, TeljHat, extraMegjegyzes,_uzletAdatok, _raktar);
                    // The stored copy count comes from the store's configured copies for
                    // consignment placements, while the printing below uses the count in
                    // nudPeldanyszam.
                    bom.Peldanyszam = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.bizomanyikihelyezes].Osszpeldanyszam;

                    bool okToSave = true;

                    PrintDocument pdSzamla = new PrintDocument();
                    // The target printer is the user's PDF printer when PDF output is chosen,
                    // otherwise the invoice printer. An invalid printer blocks saving.
                    if (!_rbPDFNyomtatas.Checked) pdSzamla.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
                    else pdSzamla.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.PDFNyomtato;
                    if (!pdSzamla.PrinterSettings.IsValid)
                    {
                        MainWindow.HibaUzenet("A számla nyomtatója nem elérhető, nézze meg a beállításokat és a nyomtatót, vagy később nyomtassa ki a számlát!");
                        okToSave = false;
                    }

                    if (okToSave) try
                    {
                        // Saving returns the stored record, and its Azon becomes the document's
                        // identifier before printing.
                        bom.Azonosito = Adattar.AddSzamla(bom).Azon;
                    }
                    catch (DatabaseException dbe)
                    {
                        MainWindow.HibaUzenet("A bizományi kihelyezés mentése sikertelen\n" + dbe.Message);
                        okToSave = false;
                    }

                    if (okToSave)
                    {
                        try
                        {
                            Nyomtato.SzamlatNyomtat(bom, Convert.ToInt32(nudPeldanyszam.Value), cbxSzNyomtatasArakkal.Checked, false, true,_rbPDFNyomtatas.Checked);
                            // The document is marked as printed only when printing returned
                            // without an exception.
                            Adattar.nyomtatva(bom);
                        }
                        catch (Exception e1)
                        {
                            MainWindow.HibaUzenet("A nyomtatás során hiba történt, a bizományi kihelyezést tároltuk!\n" + e1.Message);
                        }
                        if (ckbRaktarjegyNyomtatasa.Checked)
                        {
                            // The warehouse slip is printed outside the print try block, so its
                            // failure reaches the outer catch and the form stays open.
                            Nyomtato.RaktarjegyNyomtatasa(bom);
                        }
                        closereason = CloseReason.None;
                        Close();
                    }
                }
                catch (Exception)
                {
                    // Any other failure, such as non-numeric discount text, gets this generic
                    // message.
                    MainWindow.HibaUzenet("Hiba a számla lezárása során!");
                }
            }
            else
            {
                MainWindow.HibaUzenet("Üres listával nem lehet lezárni a számlát!");
            }
        }

        protected override void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
            try
            {
                int kedvezmeny = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
                BizomanyiKihelyezes bom = new BizomanyiKihelyezes(MainWindow.CurrentApp.User, partner, new List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(lstSzamlaTetelek)),
                        kedvezmeny, kelt, TeljHat, extraMegjegyzes,_uzletAdatok,_raktar);
                // The preview is built from cloned items and is never saved.
                Nyomtato.ShowPrintPreviewSzamla(bom);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }
    }
}
