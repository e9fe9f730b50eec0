/*
 * Reverses a cash-register sale (szamlatomboseladas) chosen from the search grid. The optional
 * button and a double-click both go to BtnFakultativClick. It asks for confirmation, runs sztorno
 * and closes. sztorno refuses a sale that already has returned quantities. Otherwise it builds a
 * Sztornoszamla with negated items, stores it through Adattar.Sztornoz, copies the returned id and
 * serial number onto it, and prints it if the checkbox is ticked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Font = System.Drawing.Font;

namespace BelsaVia.Ablakok.Keresesek
{
    class SzamlatombosEladasSztorno : BizonylatokKeresese
    {
        private readonly CheckBox _ckbNyomtatas = new CheckBox();
        internal bool megerositestker = true;
        public SzamlatombosEladasSztorno()
            : base(string.Empty, false)
        {
            Text = "Pénztárgépes eladás sztornó";
            SetCkblSzamlatipusChecked(new List<Szamlatipus>() { Szamlatipus.szamlatomboseladas }, true);
            ckbTetelesen.Visible = false;
            btnFakultativ.Text = "Sztornószámlát készít";
            btnFakultativ.Visible = true;
            ckbOsszesSzamlatCheckol.Enabled = false;
            _ckbElozmenyekkel.Visible = false;
            _ckbNyomtatas.Text = "Nyomtatás";
            _ckbNyomtatas.AutoSize = true;
            _gpTop.Controls.Add(_ckbNyomtatas);
            _ckbNyomtatas.Location = new Point(253, 149);
            _ckbNyomtatas.BringToFront();
            DGWSzamlak = new SzamlaDgw(new List<AbsztraktSzamla>(), this, new Point(12, 183), new Size(894, 375));
            DGWSzamlakInitBeallitasai();
            // A double-click takes the button's path, confirmation included.
            DGWSzamlak.DoubleClick += BtnFakultativClick;
        }
       
        /// <summary>
        /// Elkészíti a kiválasztott számlából a sztornó számlát, a rekordot a Számlák táblába beszúrja, kérésre nyomtatja is.
        /// </summary>
        /// <returns>Az eredeti számlával tér vissza.</returns>
        protected AbsztraktSzamla sztorno()
        {
            int selectedIndex = MainWindow.GetSelectedRowId(DGWSzamlak);
            var eredetiSzamla = (AbsztraktSzamla) DGWSzamlak.Rows[selectedIndex].DataBoundItem;
            // A single item with a returned quantity above zero blocks the reversal; nothing is
            // created and null is returned.
            if (eredetiSzamla.Tetelek.Any(szt => szt.VisszaruzottMennyiseg > 0))
            {
                MainWindow.HibaUzenet("Ebből a pénztárgépes eladásból már volt viszáru készítve, nem sztornózható!");
                return null;
            }
            // Storing happens before printing, so a failed store throws before anything is
            // printed. The exception reaches the catch in BtnFakultativClick.
            AbsztraktSzamla stornoSzamla = SzamlaSztornozasa(eredetiSzamla);
            
            if (_ckbNyomtatas.Checked)
            {
                stornoSzamla.NyomtatasTipus = eredetiSzamla.NyomtatasTipus;
                Nyomtato.SzamlatNyomtat(stornoSzamla, 1,
                                        true, false);
            }
            return eredetiSzamla;
        }
        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            try
            {
                if (!MainWindow.Biztosan("Biztosan szeretne sztornószámlát készíteni?"))
                {
                    return;
                }
                // The return value is ignored, so even the blocked case (null) still leads to
                // Close.
                sztorno();
                // Reached only if sztorno did not throw; on an exception the window stays open
                // behind the message.
                Close();
            }
            catch (Exception exception)
            {
                MainWindow.HibaUzenet("A sztornó készítése nem sikerült!\n" + exception.Message);
            }
        }
        private static Sztornoszamla StronotKeszit(Szamla orig)
        {
            // One timestamp feeds all three date arguments, so they are identical.
            DateTime most = DateTime.Now;
            // The full name is needed because the simple name here means this form. The item list
            // starts empty and SztornotKeszitTorzs fills it.
            Sztornoszamla retval = new BelsaVia.Szamlak.SzamlatombosEladasSztorno(MainWindow.CurrentApp.User, orig.Vevo, new List<SzamlaTetel>(),
                                                 orig.Kedvezmeny, most, most, most, orig.FizetesiMod, orig.Penznem,
                                                 string.Empty, orig.Nyelv, orig, orig.Uzletadatok, orig.Raktar);
            SztornotKeszitTorzs(orig, retval);
            return retval;
        }

        private static AbsztraktSzamla SzamlaSztornozasa(AbsztraktSzamla stornozando)
        {
            // The cast throws if the selected row is not a Szamla; BtnFakultativClick catches it.
            Sztornoszamla stornoSzamla = StronotKeszit((Szamla)stornozando);
            stornoSzamla.NyomtatasTipus = stornozando.NyomtatasTipus;
            var sztornoRetVals = Adattar.Sztornoz((Szamla)stornozando, stornoSzamla);

            stornoSzamla.Azonosito = sztornoRetVals.Azon;
            stornoSzamla.Sorszam = sztornoRetVals.Sorszam;
            return stornoSzamla;
        }

        private static void SztornotKeszitTorzs(Szamla orig, AbsztraktSzamla retval)
        {
            foreach (SzamlaTetel szt in orig.Tetelek)
            {
                // Each reversal item comes from szt.Clone() with prices set by
                // SetNegativeArFrom(szt). Warranty years and the warranty itself carry over, while
                // the surcharge is negated, so a surcharge of 500 becomes -500.
                var tetel = (SzamlaTetel) szt.Clone();
                tetel.SetNegativeArFrom(szt);
                tetel.GarancialisEvekSzama = szt.GarancialisEvekSzama;
                tetel.GarancialisFelar = -szt.GarancialisFelar;
                tetel.Garancia = szt.Garancia;
                retval.Tetelek.Add(tetel);
            }
            
            // retval always comes from StronotKeszit here, so the cast holds. The settlement date
            // is set only for cash payment.
            if (((Sztornoszamla)retval).FizetesiMod == FizetesiMod.Keszpenz)
            {
                ((Sztornoszamla)retval).KiegyenlitesDatuma = DateTime.Now;
            }
            retval.Raktar = orig.Raktar;
            // Marked as settled whatever the payment method.
            retval.Kiegyenlitett = true;  
        }
    }
}
