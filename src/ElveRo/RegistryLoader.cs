/*
 * Item-entry form that turns an order into an invoice. The constructor forwards the header values
 * to AssemblyHelper, keeps the order and loads its items in the chosen currency. ChangeDatabase
 * builds the invoice from the entered items, tags it with the order's number, closes the form and
 * passes the result on.
 */
namespace ElveRo
{
    using BelsaVia;
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Szamlak;
    using System;
    using System.Windows.Forms;

    internal class RegistryLoader : AssemblyHelper
    {
        private readonly MemoryEventArgs rendeles;

        public RegistryLoader(Partner vevo, DateTime teljesitesDatum, DateTime keltDatum, DateTime hataridoDatum, FizetesiMod fizetesiMod, Penznem penznem, Szamlatipus szamlatipus, string[] szovegek, string szoveg, MemoryEventArgs rendeles, SzamlaNyelv nyelv, UzletAdatok uzlet, Raktar raktar) : base(vevo, teljesitesDatum, keltDatum, hataridoDatum, fizetesiMod, penznem, szamlatipus, szoveg, nyelv, uzlet, raktar)
        {
            this.aqj.Visible = true;
            this.aqk.Visible = true;
            this.rendeles = rendeles;
            this.UpdateMenuItem(penznem, rendeles.Tetelek);
        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            // With no items entered, only a message is shown and the form stays open.
            if (this.ara.Count > 0)
            {
                this.arw.Enabled = false;
                int qty = Convert.ToInt32(this.ass.Value);

                // asl text that is not a whole number makes Convert.ToInt32 throw a
                // FormatException.
                int azon = Convert.ToInt32(this.asl.Text);

                SzamlaTetelNyomtatasiTipus szamlaTetelNyomtatasiTipus =
                this.aqj.Checked ? SzamlaTetelNyomtatasiTipus.Deliv : SzamlaTetelNyomtatasiTipus.Pack;

                Szamla absztraktSzamla1 = AssemblyHelper.UpdateMenuItem(this.ara, azon, this.arc, this.aqz, this.arj, this.aqx, this.aqy, this.ard, this.aqv, this.arb, this.asp.Checked, true, szamlaTetelNyomtatasiTipus, this.arm, this.aqr, this.aqs, false, false, null);

                // The order's full number goes on the first line of the invoice's extra note,
                // ahead of any text already there.
                absztraktSzamla1.ExtraMegjegyzes = "Rendelés azonosító: " + this.rendeles.SorszamTeljes + Environment.NewLine + absztraktSzamla1.ExtraMegjegyzes;

                AbsztraktSzamla szamla = AssemblyHelper.UpdateMenuItem(absztraktSzamla1, this.rendeles, qty, this.asm.Checked, this.asy.Checked);

                // aqq is reset before Close, and the final call runs only after the form has
                // closed.
                this.aqq = CloseReason.None;

                this.Close();

                AssemblyHelper.UpdateMenuItem(szamla);
            }
            else
            {
                MainWindow.eya("Nincs tétel felvéve");
            }
        }
    }
}
