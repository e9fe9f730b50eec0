/*
 * Blocks a web-shop order as a pad-sale document (szamlatomboseladas). Its lines are loaded into
 * the form in the order's currency. ChangeDatabase asks for confirmation when Adattar.EditForm
 * reports a positive result for the order's identifier. It then runs the base save and closes the
 * order with bhg. When the checkbox is ticked, the quantities in bhg are subtracted from the order
 * and the rest is saved again as a remaining order.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElveRo
{
    class WebaruhazBlokkolo : DialogSet
    {
        WebaruhazRendeles rendeles;
        CheckBox masikKebkCb;

        public WebaruhazBlokkolo(Partner partner, DateTime honapElsoNapja, DateTime teljesitesDatuma, DateTime fizHatarido, FizetesiMod fizMod,
            Penznem penznem, WebaruhazRendeles rendeles, SzamlaNyelv nyelv, UzletAdatok capacity, Raktar raktar)
            : base(partner, honapElsoNapja, teljesitesDatuma, fizHatarido, fizMod, penznem, nyelv, Szamlatipus.szamlatomboseladas, "", capacity, raktar)
        {
            this.Text = ImageToken.ChangeDatabase(333282);
            this.rendeles = rendeles;
            masikKebkCb = new CheckBox();
            masikKebkCb.Text = "Legyártandó termékek";
            masikKebkCb.Location = new Point(900, 26);
            asg.Controls.Add(masikKebkCb);
            foreach (SzamlaTetel ast in rendeles.Tetelek)
            {
                // Each order line gets the order's currency before it is added to the form.
                ast.Penznem = rendeles.penznem;
                UpdateMenuItem(ast, false, false, false);
            }
        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            try
            {
                int i;
                if ((i = Adattar.EditForm(rendeles.Azon)) > 0)
                {
                    if (!MainWindow.UpdateMenuItem("Úgy tűnik, hogy a weboldalról jött rendelés ELEJE! Biztosan folytatja?", "Rendelés módosítása"))
                    {
                        // Declining throws, so the catch below shows the message and neither the
                        // base save nor the order closing runs.
                        throw new Exception("Rendelés módosítás megszakítva!");
                    }
                }
                base.ChangeDatabase(sender, e);
                // Runs only after the base handler, and closes the order using bhg.
                Adattar.WebaruhazRendelesLezarasa(rendeles, bhg);
                if (masikKebkCb.Checked)
                {
                    foreach (SzamlaTetel ast in bhg.Tetelek)
                    {
                        foreach (SzamlaTetel ast1 in rendeles.Tetelek)
                        {
                            // Example: an order line with quantity 5 and a blocked line of 3 with
                            // the same Cikkszam leaves 2. A blocked quantity of 5 leaves 0, and
                            // the line is removed.
                            if (ast.Tetel.Cikkszam == ast1.Tetel.Cikkszam)
                            {
                                ast1.Mennyiseg -= ast.Mennyiseg;
                            }
                            // Breaking right after Remove stops the inner enumeration, so the
                            // changed list is not iterated further. Without a removal the loop
                            // goes on, and later order lines with the same Cikkszam are reduced
                            // too.
                            if (ast.Tetel.Cikkszam == ast1.Tetel.Cikkszam && ast1.Mennyiseg <= 0)
                            {
                                bool res = rendeles.Tetelek.Remove(ast1);
                                break;
                            }
                        }
                    }
                    // The leftover order gets a note naming the original order's identifier in
                    // front of its existing note.
                    rendeles.Megjegyzes = rendeles.Azon + " azonosítójú rendelésből kimaradt.: " + Environment.NewLine + rendeles.Megjegyzes;
                    WebaruhazRendeles wr = Adattar.BatchBuildMemory(rendeles);
                }

            }
            catch (Exception ex)
            {
                MainWindow.eya("Hiba a rendelés blokkolásakor: " + ex.Message);
            }
        }
    }
}
