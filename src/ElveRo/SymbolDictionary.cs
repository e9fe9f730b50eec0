/*
 * A ComponentInfo form for Szamlatipus.szamla that is prefilled from an ImageHelper's Vevo. It
 * shows the Partnernev in apg, enables most fields, compacts the layout, and adds
 * FizetesiMod.Atutalas to apb only for partners with AtutalassalFizethet. ChangeDatabase closes
 * the form and opens EditorSettings as an MDI child. It passes the field values, the held helper,
 * and the databasecontrol entry and Raktar chosen in aqh and aqi.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;
using BelsaVia.NAV;

namespace ElveRo
{
    class SymbolDictionary : ComponentInfo
    {
        private readonly ImageHelper previousAddress;

        public SymbolDictionary(ImageHelper previousAddress)
            : base(Szamlatipus.szamla)
        {
            this.previousAddress = previousAddress;
            apg.Text = previousAddress.Vevo.Partnernev;
            api.Visible = false;
            aph.Visible = false;
            apj.Visible = false;
            api.Visible = false;
            aoz.Enabled = true;
            ape.Enabled = true;
            apg.Enabled = true;
            apc.Enabled = true;
            apa.Enabled = true;
            apd.Enabled = true;
            apb.Enabled = true;
            apf.Enabled = true;
            apu.Visible = true;
            nextUrl.Visible = true;
            apu.Enabled = true;
            nextUrl.Enabled = true;
            // Fixed positions rearrange the controls to fit the smaller 400 by 300 window set
            // below.
            apk.Location = new System.Drawing.Point(10, 10);
            aoz.Location = new System.Drawing.Point(300, 110);
            apl.Location = new System.Drawing.Point(300, 140);
            this.Size = new System.Drawing.Size(400, 300);
            if (previousAddress.Vevo.AtutalassalFizethet)
            {
                // When the partner lacks the flag, apb keeps only the items the base form put
                // there.
                apb.Items.Add(FizetesiMod.Atutalas);
            }
        }
        internal override void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            this.Close();
            DateTime aob = this.aob;
            DateTime aoj = this.aoj;
            DateTime anz = this.anz;
            FizetesiMod aoa = this.aoa;
            Penznem aoh = this.aoh;
            // The array elements line up by position with EditorSettings' constructor parameters.
            // aqh items must be KeyValuePair<int,string>, whose Key indexes databasecontrol, and
            // aqi items must be Raktar. With no selection, the cast throws after Close has already
            // run.
            Form form = MainWindow.CreateMDIChildInstance.MDIShow(typeof(EditorSettings), new object[] { this.previousAddress.Vevo, aob, aoj, anz, aoa, aoh,
                Szamlatipus.szamla, new string[4], this.anw, this.previousAddress, this.aoe, BelsaVia.Adattar.databasecontrol[((KeyValuePair<int,string>)aqh.SelectedItem).Key], (Raktar)aqi.SelectedItem });
        }
    }
}
