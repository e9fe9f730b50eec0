/*
 * Second step of the reservation flow. The base is built with the reservation document type, and
 * the order's lines are loaded in the chosen currency. On closing, a KeszletFoglalas is built from
 * copies of the edited lines and the whole-document discount, and Adattar.AddSzamla stores it
 * together with the originating order. The form closes only after that succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Ablakok.ujSzamla;

namespace BelsaVia.Ablakok.ujSzamla
{
    class UjSzamlaWebaruhazRendelesbolFoglalasTermekek : UjSzamlaAbstractTermekek
    {
        private readonly WebaruhazRendeles _rendeles;

        public UjSzamlaWebaruhazRendelesbolFoglalasTermekek(Partner partner, DateTime kelt, DateTime teljhat, DateTime fizhat, FizetesiMod fizmod, Penznem penznem, string elozoSzamlaSorszama, WebaruhazRendeles rendeles, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, kelt, teljhat, fizhat, fizmod, penznem, Szamlatipus.foglalas, elozoSzamlaSorszama, nyelv, uzletAdatok, raktar)
        {
            _rendeles = rendeles;
            TeteleketPenznemAlapjanHozzaad(penznem, rendeles.Tetelek);
            this.Text = "Beérkező rendelésből foglalást készít";
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            // With an empty line list the click does nothing and shows no message.
            if (lstSzamlaTetelek.Count > 0)
            {
                // Any failure while building or saving the reservation is shown as a message, and
                // the form stays open so the user can retry.
                try
                {
                    KeszletFoglalas foglalas = CreateFoglalas();                    
                    Adattar.AddSzamla(foglalas, _rendeles);
                    MainWindow.Sikerult("A foglalás elkészült!");
                    this.Close();
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet(ex.Message);
                }
            }
        }

        private KeszletFoglalas CreateFoglalas()
        {
            // The whole-document discount percent is read as text. A non-numeric value throws
            // FormatException, which the caller's catch shows as an error.
            var szazalek = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
            KeszletFoglalas foglalas = new KeszletFoglalas(MainWindow.CurrentApp.User, partner,
                new List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(lstSzamlaTetelek)),
                szazalek, this.kelt, this.extraMegjegyzes, this._uzletAdatok, this._raktar);
            // The copy count is set to the spinner's Maximum, not to the value the user picked.
            foglalas.Peldanyszam = Convert.ToInt32(nudPeldanyszam.Maximum);
            return foglalas;
        }
    }
}
