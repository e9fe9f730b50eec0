/*
 * Records a cash-register sale from a webshop order and optionally keeps the unsold remainder as
 * an order. The constructor adds a partial-fulfilment checkbox to the bottom panel and loads the
 * order's items, setting each one to the order's currency. On close, the user is warned if the
 * order already has a document. The base close then runs and the order is closed with the sale.
 * When partial fulfilment is ticked, sold quantities are taken off the order's items by item
 * number and the remainder is stored again. Any exception ends in an error message.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class ujSzamlaWebaruhazRendelesbolPenztargepesEladas : ujSzamlaSzamlatombosEladasTermekek
    {
        private WebaruhazRendeles rendeles;
        private CheckBox cbxReszteljesites;

        public ujSzamlaWebaruhazRendelesbolPenztargepesEladas(Partner partner, DateTime kelt, DateTime teljhat, DateTime fizhat, FizetesiMod fizmod, Penznem penznem, WebaruhazRendeles rendeles, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, kelt, teljhat, fizhat, fizmod, penznem, nyelv, Szamlatipus.szamlatomboseladas, "", uzletAdatok, raktar)
        {
            this.Text = "Rendelésből PG ELADÁS";
            this.rendeles = rendeles;
            cbxReszteljesites = new CheckBox();
            cbxReszteljesites.Text = "Részteljesítés";
            cbxReszteljesites.Location = new Point(900, 26);
            pnBottom.Controls.Add(cbxReszteljesites);
            foreach (SzamlaTetel item in rendeles.Tetelek)
            {
                // This changes the currency on the order's own item objects, not on copies made
                // here.
                item.Penznem = rendeles.penznem;
                hozzaad(item, false, false, false);
            }
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            try
            {
                int rendelesutanikaSzamlaazon = 0;
                // The assignment inside the condition stores the looked-up document id; a value
                // above zero means a document already exists for this order.
                if ((rendelesutanikaSzamlaazon = Adattar.getRendelesSzamlaazon(rendeles.Azon)) > 0)
                {
                    // Declining throws, so the catch below shows the cancellation message and
                    // nothing is closed.
                    if (!MainWindow.Kerdes("Kezelt rendelés", "Ebből a rendelésből már készítettek bizonylatot. Biztosan folytatja?")) throw new Exception("A műveletet a felhasználó megszakította!");
                }
                base.BtnLezarClick(sender, e);
                Adattar.WebaruhazRendelesLezarasa(rendeles, eladas);
                if (cbxReszteljesites.Checked)
                { 
                    // Example: 5 of an item sold, order lines of 3 and 4 for it. The first line
                    // drops to 0 and is removed, leaving 2. The second line drops to 2 and stays.
                    foreach (SzamlaTetel item in eladas.Tetelek)
                    {
                        var maradek = item.Mennyiseg;
                        foreach (SzamlaTetel t in rendeles.Tetelek.ToArray())
                        {
                            if (item.Tetel.Cikkszam == t.Tetel.Cikkszam && maradek > 0)
                            {
                                var levon = Math.Min(maradek, t.Mennyiseg);
                                t.Mennyiseg -= levon;
                                maradek -= levon;
                            }
                            // Any order line at zero or below is removed, whatever its item
                            // number.
                            if (t.Mennyiseg<=0)
                            { 
                                rendeles.Tetelek.Remove(t);
                                // The inner loop enumerates a copy, so it may continue after Remove
                                // until the sold quantity is used up.
                                if (maradek <= 0) break;
                            }
                        }
                    }
                    // The order number and a partial-fulfilment note are put before the existing
                    // remark.
                    rendeles.Megjegyzes = rendeles.Azon.ToString()+". rendelés részteljesítése" +Environment.NewLine+ rendeles.Megjegyzes;
                    Adattar.AddRendeles(rendeles);
                }
            }
            catch (Exception ex)
            {
                // Failures after the order was closed are only reported; the earlier steps are not
                // undone here.
                MainWindow.HibaUzenet("A rendelés lezárása nem sikerült: " + ex.Message);
            }
        }
    }
}
