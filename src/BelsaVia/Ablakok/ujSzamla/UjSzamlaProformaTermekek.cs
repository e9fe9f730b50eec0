/*
 * Runs the product step for a pro forma invoice. Closing first builds a Proforma from the item
 * list and the discount box. It then saves it through Adattar, stores the returned identifier on
 * the object, prints it and marks it as printed. The save must succeed before printing, so the
 * identifier is set on the object before it reaches Nyomtato. The preview button builds the same
 * object without saving it.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class UjSzamlaProformaTermekek : UjSzamlaSzamlaTermekek
    {
        /// <summary>
        /// Holds the pro forma built by the last close attempt; the preview builds its own local
        /// object and does not use this field.
        /// </summary>
        protected Proforma proforma;

        public UjSzamlaProformaTermekek(Partner partner, DateTime kelt, DateTime teljHat, DateTime fizHat,
            FizetesiMod fizMod, Penznem penznem, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, kelt, teljHat, fizHat, fizMod, penznem, Szamlatipus.proforma, null, null, null, null, null, 0, nyelv, null, uzletAdatok, raktar)
        {
            btnNyomtatasiElonezet.Visible = true;
            SetPeldanyszamok(Szamlatipus.proforma);
            cbxSzNyomtatasArakkal.Visible = false;
            ckbRaktarjegyNyomtatasa.Visible = false;
            btnFizModChange.Visible = false;
            Text = "Proforma készítése";
        }
        /// <summary>
        /// An empty item list only reports an error. Otherwise, any exception while building the
        /// pro forma, such as a non-numeric discount, ends in the general error message below.
        /// </summary>
        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            if (lstSzamlaTetelek.Count > 0)
            {
                try
                {
                    // Built inside the try, so a bad discount text is reported as an error.
                    proforma = CreateProforma();
                    // The stored copy count comes from the shop's total copy setting for pro
                    // formas, not from the numeric box; the box only sets how many copies are
                    // printed now.
                    proforma.Peldanyszam = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.proforma].Osszpeldanyszam;
                    try
                    {
                        // On a DatabaseException nothing is printed and the window stays open.
                        proforma.Azonosito = Adattar.AddSzamla(proforma).Azon;

                    }
                    catch (DatabaseException dbex)
                    {
                        MainWindow.HibaUzenet("A proforma mentése sikertelen\n" + dbex.Message);
                        return;
                    }
                    try
                    {
                        // Printing uses the copies chosen in the numeric box and passes on the
                        // state of the PDF radio button.
                        Nyomtato.SzamlatNyomtat(proforma, Convert.ToInt32(nudPeldanyszam.Value), true, false, false, _rbPDFNyomtatas.Checked);
                        Adattar.nyomtatva(proforma);
                    }
                    catch (Exception ex4)
                    {
                        MainWindow.HibaUzenet("Nem sikerült a nyomtatás!\n" + ex4.Message);
                        // A disabled close button is how a print failure is carried to the check
                        // below: the pro forma is already saved, but the window stays open.
                        btnSzLezar.Enabled = false;
                    }
                    // The constructor hides this checkbox, but its checked state is still honoured
                    // here.
                    if (ckbRaktarjegyNyomtatasa.Checked)
                    {
                        Nyomtato.RaktarjegyNyomtatasa(proforma);
                    }
                    if (btnSzLezar.Enabled)
                    {
                        closereason = CloseReason.None;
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
        /// Builds a Proforma from the list returned by SzamlaTetel.CloneSzamlaTetelList, wrapped in
        /// a new List. Convert.ToInt32 turns "5" into 5 but throws a FormatException on "" or
        /// "5.5", so callers must catch.
        /// </summary>
        private Proforma CreateProforma()
        {
            int kedvezmeny = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
            return new Proforma(MainWindow.CurrentApp.User, partner, new System.Collections.Generic.List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(lstSzamlaTetelek)), kedvezmeny, kelt, fizHat, fizetesModja, extraMegjegyzes, nyelv, penznem, _uzletAdatok, _raktar);
        }

        /// <summary>
        /// Each preview builds a fresh pro forma and shows it without saving; errors such as a bad
        /// discount are only reported.
        /// </summary>
        protected override void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
            try
            {
                Proforma pf = CreateProforma();
                Nyomtato.ShowPrintPreviewSzamla(pf);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }
    }
}
