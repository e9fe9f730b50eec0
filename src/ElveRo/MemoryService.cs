/*
 * A ComponentInfo form for Szamlatipus.szamla that receives a Gyujtoszamla list and, on confirm,
 * closes and opens one MDI child with the entered dates, payment mode and currency. The
 * constructor fills the partner name from the first item and offers Atutalas when that Vevo allows
 * it. The handler opens PackageProvider when the first item is a MenuLayout and BuilderSerializer
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using ElveRo;

namespace ElveRo
{
    internal class MemoryService : ComponentInfo
    {
        private readonly List<Gyujtoszamla> szamlak;

        /// <summary>
        /// The list must hold at least one item, because the constructor reads szamlak[0] for the
        /// partner name and Vevo; an empty list throws.
        /// </summary>
        public MemoryService(List<Gyujtoszamla> szamlak)
            : base(Szamlatipus.szamla)
        {
            this.aph.Enabled = false;
            this.api.Enabled = false;
            this.aoz.Enabled = true;
            this.apg.Text = szamlak[0].Vevo.Partnernev;
            this.apb.Enabled = true;
            this.apf.Enabled = true;
            this.apc.Enabled = true;
            this.apa.Enabled = true;
            this.apd.Enabled = true;
            this.ape.Enabled = true;
            this.apu.Enabled = true;
            this.apu.Visible = true;
            this.nextUrl.Visible = true;
            this.nextUrl.Enabled = true;
            this.szamlak = szamlak;
            this.apj.Visible = false;
            this.api.Visible = false;
            this.apk.Location = new System.Drawing.Point(10, 10);
            this.aph.Visible = false;
            this.PrintNetwork(false);
            this.aof = this.szamlak[0].Vevo;
            // Atutalas is added to apb and selected only when the first item's Vevo has
            // AtutalassalFizethet set.
            if (this.szamlak[0].Vevo.AtutalassalFizethet)
            {
                int idx = this.apb.Items.Add(FizetesiMod.Atutalas);
                this.apb.SelectedItem = FizetesiMod.Atutalas;
            }
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Size = new System.Drawing.Size(400, 300);
        }

        internal override void ChangeDatabase(object sender, EventArgs e)
        {
            // The form is closed first, and its field values are read afterwards.
            this.Close();

            DateTime szamlaKelte = this.aob;
            DateTime keszDatum = this.aoj;
            DateTime hatarido = this.anz;
            FizetesiMod fizmod = this.aoa;
            Penznem penznem = this.aoh;

            // Only the first item decides which form opens; for MenuLayout the whole list is cast
            // with a lazy Select.
            if (this.szamlak[0] is MenuLayout)
            {
                IEnumerable<MenuLayout> blokkok = this.szamlak.Select(b => (MenuLayout)b);

                MainWindow.ChangeDatabase.MDIShow(typeof(PackageProvider), blokkok, this.szamlak[0].Vevo, szamlaKelte, keszDatum, hatarido, fizmod,
                    penznem, Szamlatipus.szamla, this.anw, null, null, null, null, 0, this.aoe,
                    Adattar.ChangeDatabase[((KeyValuePair<int, string>)this.aqh.SelectedItem).Key], (Raktar)this.aqi.SelectedItem);
            }
            else
            {
                // BuilderSerializer receives a new string[4] of nulls as hottomeret, plus the full
                // list.
                MainWindow.ChangeDatabase.MDIShow(typeof(BuilderSerializer), this.szamlak[0].Vevo, szamlaKelte, keszDatum, hatarido, fizmod,
                    penznem, Szamlatipus.szamla, new string[4], this.anw, this.szamlak, this.aoe, Adattar.ChangeDatabase[((KeyValuePair<int, string>)this.aqh.SelectedItem).Key]);
            }
        }
    }
}
