/*
 * Shows a compact header for invoicing a web-shop order: the form is resized to 400×300 and most
 * base fields are hidden. ChangeDatabase reads the header values, closes this form and opens a
 * webares window for the same order. The partner is taken from the order.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElveRo
{
    class WebaruhazSzamlaSablon : ComponentInfo
    {
        private readonly WebaruhazRendeles rendeles;

        public WebaruhazSzamlaSablon(WebaruhazRendeles rendeles) : base(Szamlatipus.szamla)
        {
            this.rendeles = rendeles;
            this.apg.Text = this.rendeles.Partner.ToString();
            aoz.Enabled = true;
            apg.Enabled = true;
            apa.Enabled = true;
            apf.Enabled = true;
            apu.Visible = true;
            nextUrl.Visible = true;
            apu.Enabled = true;
            nextUrl.Enabled = true;
            apk.Location = new System.Drawing.Point(10, 10);
            this.Size = new System.Drawing.Size(400, 300);
            if (this.rendeles.Partner.AtutalassalFizethet == true)
            {
                // Atutalas is added to apb only for partners marked AtutalassalFizethet.
                int kod = apb.Items.Add(FizetesiMod.Atutalas);
            }

            nameMap.Visible = false;
            urlSet.Visible = false;
            api.Visible = false;
            aph.Visible = false;
            apj.Visible = false;
            api.Visible = false;
            ape.Visible = false;
            apc.Visible = false;
            apd.Visible = false;
            apb.Visible = false;
            apr.Visible = false;
            apn.Visible = false;
            apq.Visible = false;
            apo.Visible = false;

            this.Text = "Webáruház számla";
        }

        internal override void ChangeDatabase(object sender, EventArgs e)
        {
            this.Close();
            // The header values are copied into locals after Close and passed to webares together
            // with the order.
            DateTime honap = aob;
            DateTime tel = aoj;
            DateTime fizh = anz;
            FizetesiMod fizMod = aoa;
            Penznem nemm = aoh;

            Form f = MainWindow.ChangeDatabase.MDIShow
                       (typeof(webares), new object[] {
                       rendeles.Partner,
                       honap,
                       tel,
                       fizh,
                       fizMod,
                       nemm,
                       anw,
                       rendeles,
                       aoe,
                       Adattar.ChangeDatabase[((KeyValuePair<int, string>)aqh.SelectedItem).Key] });
        }
    }
}
