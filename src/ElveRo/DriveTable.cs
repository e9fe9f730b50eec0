/*
 * Fills an invoice-header form from an order, then hands the header values and the same order to
 * RegistryLoader. The constructor sets which inherited controls show or accept input and copies
 * buyer, payment method and due date from the order; ChangeDatabase closes the form and opens the
 * next one with those values.
 */
namespace ElveRo
{
    using BelsaVia;
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Szamlak;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    internal class DriveTable : ComponentInfo
    {
        /// <summary>
        /// The order kept for the form's lifetime; ChangeDatabase passes this same instance on to
        /// RegistryLoader.
        /// </summary>
        private readonly MemoryEventArgs rendeles;

        public DriveTable(MemoryEventArgs rendeles) : base(Szamlatipus.szamla)
        {
            this.api.Visible = false;
            this.aph.Visible = false;
            this.apj.Visible = false;
            this.api.Visible = false;

            this.aoz.Enabled = true;

            this.ape.Enabled = true;
            this.apg.Enabled = true;
            this.apc.Enabled = true;
            this.apa.Enabled = true;
            this.apd.Enabled = true;
            this.apb.Enabled = true;
            this.apf.Enabled = true;

            this.apu.Visible = true;
            this.nextUrl.Visible = true;
            this.apu.Enabled = true;
            this.nextUrl.Enabled = true;

            this.apk.Location = new Point(10, 10);
            base.Size = new Size(400, 300);

            // Atutalas is added before the payment method is selected below, so an order paying by
            // Atutalas finds a matching item.
            int i = this.apb.Items.Add(FizetesiMod.Atutalas);
            this.rendeles = rendeles;
            this.apg.Text = this.rendeles.Vevo.Partnernev;
            this.apb.SelectedItem = this.rendeles.FizetesiMod;
            this.apc.Value = this.rendeles.FizetesiHatarido;
            // Whole days from apa's date to the due date, rounded half away from zero, so 10.5
            // days shows as 11.
            double totalDays = (this.rendeles.FizetesiHatarido - this.apa.Value).TotalDays;
            this.ape.Text = Math.Round(totalDays, 0, MidpointRounding.AwayFromZero).ToString();
        }

        internal override void ChangeDatabase(object sender, EventArgs e)
        {
            base.Close();
            DateTime teljesDatumValue = this.aob;
            DateTime dateTimePickerKelt = this.aoj;
            DateTime maxDateValue = this.anz;
            FizetesiMod fizetesiMod = this.aoa;
            Penznem penznem = this.aoh;
            // The array lines up one-to-one with the thirteen parameters of RegistryLoader's
            // constructor, so reordering either side breaks the handoff. The shop is looked up by
            // the key of aqh's selected pair, and unboxing that item throws if nothing is
            // selected.
            System.Windows.Forms.Form form = MainWindow.ChangeDatabase.MDIShow(typeof(RegistryLoader), new object[]
            {
                this.rendeles.Vevo,
                teljesDatumValue,
                dateTimePickerKelt,
                maxDateValue,
                fizetesiMod,
                penznem,
                Szamlatipus.szamla,
                new string[4],
                this.anw,
                this.rendeles,
                this.aoe,
                Adattar.ChangeDatabase[((KeyValuePair<int, string>)this.aqh.SelectedItem).Key],
                (Raktar)this.aqi.SelectedItem
            });
        }
    }
}
