/*
 * An item-entry form for an Arajanlat, built on UjSzamlaAbstractTermekek. Both the preview and the
 * close path build the document through CreateArajanlat. The preview only displays it. Closing
 * stores it with Adattar.AddSzamla and copies the returned sequence number and identifier onto the
 * object before printing. The form closes with DialogResult.OK only if printing did not fail.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Nyomtatas;

#endregion

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class UjSzamlaArajanlatTermekek : UjSzamlaAbstractTermekek
    {
        /// <summary>
        /// The base gets DateTime.MinValue as the second date, cash as the payment method, an empty
        /// previous-number string and a null language. The validity date is passed in the due-date
        /// position.
        /// </summary>
        public UjSzamlaArajanlatTermekek(Partner partner, DateTime kelt, Penznem penznem, DateTime ervenyes, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, kelt, DateTime.MinValue, ervenyes, FizetesiMod.Keszpenz, penznem, Szamlatipus.arajanlat, string.Empty, null, uzletAdatok, raktar)
        {
            btnNyomtatasiElonezet.Visible = true;
            SetPeldanyszamok(Szamlatipus.proforma);
            cbxSzNyomtatasArakkal.Visible = false;
            ckbRaktarjegyNyomtatasa.Visible = false;
            btnFizModChange.Visible = false;
            btnTetelmegjegyzes.Visible = true;

            SetPeldanyszamok(Szamlatipus.arajanlat);
            btnFizModChange.Visible = false;
            Text = "Árajánlat";
        }

        protected override void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
            try
            {
                Nyomtato.ShowPrintPreviewSzamla(CreateArajanlat());
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            // An empty item list is rejected before anything is built or stored.
            if (lstSzamlaTetelek.Count > 0)
            {
                try
                {

                    var aj = CreateArajanlat();
                    // Storing happens first, so the printed copy already carries the Sorszam and
                    // Azonosito returned by storage.
                    SzamlaReturnVals ret_vals = Adattar.AddSzamla(aj);
                    aj.Sorszam = ret_vals.Sorszam;
                    aj.Azonosito = ret_vals.Azon;
                    try
                    {                        
                        // The number of copies comes from nudPeldanyszam, and the PDF radio button
                        // selects PDF output.
                        Nyomtato.SzamlatNyomtat(aj, Convert.ToInt32(nudPeldanyszam.Value), true, false, false ,_rbPDFNyomtatas.Checked);
                    }
                    catch (Exception ex)
                    {
                        MainWindow.HibaUzenet("Nem sikerült a nyomtatás!\n" + ex.Message);
                        // A print failure disables the close button. The check below then keeps
                        // the form open, even though the document was already stored above.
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
                    // This catches a failure to build or store, including a discount text that is
                    // not an integer.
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
            // The discount text must be an integer; otherwise Convert.ToInt32 throws, and each
            // caller's catch reports the error.
            var kedvob = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
            var arajanlat = new Arajanlat(
                    MainWindow.CurrentApp.User,
                    partner,
                    new List<SzamlaTetel>(lstSzamlaTetelek),
                    kedvob,
                    kelt,
                    extraMegjegyzes,
                    fizHat,
                    _uzletAdatok,
                    _raktar);
            arajanlat.Penznem = penznem;
            return arajanlat;
        }
    }
}
