/*
 * Prompt form, opened as Szamlatipus.proforma, that turns a web shop order into a RegistryType
 * form. The constructor fills and enables its controls from the order and the order's partner.
 * ChangeDatabase closes the prompt and opens RegistryType with the values it read.
 */
namespace ElveRo
{
    using System;
    using BelsaVia;
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Szamlak;
    #region Using directives

    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion
	internal class ImageCollection : ComponentInfo
    {
        private readonly WebaruhazRendeles rendeles;

        public ImageCollection(WebaruhazRendeles rendeles)
            : base(Szamlatipus.proforma)
        {
            this.rendeles = rendeles;
            this.apg.Text = this.rendeles.Partner.ToString();
            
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
            this.apf.SelectedItem = rendeles.penznem;

            this.Size = new Size(400, 300);
            // Atutalas is added to apb for every partner here, then the entry matching the token's
            // text is selected. If FindString finds nothing, SelectedIndex -1 clears the
            // selection.
            this.apb.Items.Add(FizetesiMod.Atutalas);

            this.apb.SelectedIndex = this.apb.FindString(ImageToken.ChangeDatabase(180598));

            this.ape.Text = this.rendeles.Partner.AtutalasiNapszam.ToString();

            this.Text = ImageToken.ChangeDatabase(334713);
        }

		internal override void ChangeDatabase(object sender, EventArgs e)
        {
            this.Close();
            DateTime dtmTeljesites = this.aob;
            DateTime dtmFizHatarido = this.aoj;
            DateTime dtmKelt = this.anz;
            FizetesiMod currFizMod = this.aoa;
            Penznem currPenznem = this.aoh;

            // The arguments line up with RegistryType's constructor parameters: anw as szoveg, aoe
            // as nyelv, the Adattar entry for the key of aqh's selected pair as uzletAdatok, and
            // aqi's selection as raktar. aqh must have a selected item, because its pair is
            // unboxed.
            BelsaVia.MainWindow.ChangeDatabase.MDIShow(typeof(RegistryType), 
                this.rendeles.Partner, 
                dtmTeljesites, dtmFizHatarido, dtmKelt, 
                currFizMod, currPenznem,
                this.anw, 
                this.rendeles, this.aoe,
                BelsaVia.Adattar.ChangeDatabase[((KeyValuePair<int, string>)aqh.SelectedItem).Key],
                (Raktar)aqi.SelectedItem
                );
        }
    }
}
