/*
 * An item form that prints an ArajanlatVisszaigazolasa from an Arajanlat's items. The constructor
 * loads those items in the chosen currency. Closing builds the document with CreateArajanlat and
 * prints it. Unlike UjSzamlaArajanlatTermekek, it does not store the document through Adattar, so
 * no sequence number or identifier is assigned. The form closes with DialogResult.OK only when
 * printing succeeds.
 */
using System;
using System.Collections.Generic;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Nyomtatas;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    class ujSzamlaArajanlatbolVisszaigazolasTermekek : UjSzamlaAbstractTermekek
    {
        private readonly Arajanlat arajanlat;
        public ujSzamlaArajanlatbolVisszaigazolasTermekek(Partner partner,
            DateTime kelt, DateTime teljhat, DateTime fizhat,
            FizetesiMod fizmod,
            Penznem penznem, Szamlatipus SzamlaType, string[] megjegyzes, string elozoSzamlaSorszama, Arajanlat arajanlat, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, kelt, teljhat, fizhat, fizmod, penznem, SzamlaType, elozoSzamlaSorszama, nyelv, uzletAdatok, raktar)
        {
            this.arajanlat = arajanlat;
            TeteleketPenznemAlapjanHozzaad(penznem, arajanlat.Tetelek);
            Text = "Árajánlatból visszaigazolást nyomtat";
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            // Nothing is built or printed for an empty item list.
            if (lstSzamlaTetelek.Count > 0)
            {
                try
                {
                    var arajanlatvis = CreateArajanlat();
                    try
                    {
                        // The eight-argument print overload is used, with the copy count from
                        // nudPeldanyszam and PDF output from the radio button.
                        Nyomtato.SzamlatNyomtat(arajanlatvis, Convert.ToInt32(nudPeldanyszam.Value), true, false, false, _rbPDFNyomtatas.Checked, false, false);
                    }
                    catch (Exception ex)
                    {
                        MainWindow.HibaUzenet("Nem sikerült a nyomtatás!\n" + ex.Message);
                        // The disabled button works as a failure flag, so the check below leaves
                        // the form open.
                        btnSzLezar.Enabled = false;
                    }
                    if (btnSzLezar.Enabled)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                catch (Exception ex)
                {
                    // This reports build errors, such as a non-integer discount text thrown by
                    // Convert.ToInt32 in CreateArajanlat.
                    MainWindow.HibaUzenet("Hiba a számla lezárása során!\n" + ex.Message);
                }
            }
            else
            {
                MainWindow.HibaUzenet("Üres listával nem lehet lezárni a számlát!");
            }
        }

        private Arajanlat CreateArajanlat()
        {
            var kedvob = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
            // The returned ArajanlatVisszaigazolasa gets a copy of the item list, the
            // whole-document discount, the date and the due date.
            return new ArajanlatVisszaigazolasa(
                MainWindow.CurrentApp.User,
                partner,
                new List<SzamlaTetel>(lstSzamlaTetelek),
                kedvob,
                kelt,
                extraMegjegyzes,
                fizHat, 
                _uzletAdatok,
                _raktar)
                ;
        }
    }
}
