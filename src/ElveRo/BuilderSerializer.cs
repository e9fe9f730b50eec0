/*
 * An AssemblyHelper form that takes several Gyujtoszamla items for one Partner and turns them into
 * a single Szamla. The constructor passes each item's Tetelek in and rearranges its panels.
 * EditForm builds a Szamla from the list returned by CloneSzamlaTetelList and hands it to
 * EmulatorSite.EditForm. ChangeDatabase builds the final Szamla with aqv extended by the static
 * UpdateMenuItem, passes it on together with the source list and the copy count, and closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using ElveRo;

namespace ElveRo
{
    /// <summary>
    /// Több számlából szállítólevelet készít.
    /// </summary>
    internal class BuilderSerializer : AssemblyHelper
    {
        /// <summary>
        /// The source items, used by ChangeDatabase both to build the text prefix and to pass along
        /// with the new Szamla.
        /// </summary>
        protected List<Gyujtoszamla> blokkok;

        DateTime szamlaKelteDatum;

        string[] hottomeretek;

        public BuilderSerializer(Partner vevo, DateTime szamlaKelte, DateTime keszDatum, DateTime hatarido, FizetesiMod fizmod,
            Penznem penznem, Szamlatipus szamlatipus, string[] hottomeret, string megjegyzes, List<Gyujtoszamla> blokkok,
            SzamlaNyelv szamlanyelv, UzletAdatok _uzletAdatok, Raktar raktar)
            : base(vevo, szamlaKelte, keszDatum, hatarido, fizmod, penznem, szamlatipus, megjegyzes, szamlanyelv, _uzletAdatok, raktar)
        {
            this.ary.Visible = true;
            this.arx.Visible = true;
            this.arz.Visible = true;
            this.asi.Visible = false;
            this.hottomeretek = hottomeret;
            this.blokkok = blokkok;
            // Each source item's Tetelek are passed in turn with the chosen Penznem before the
            // dates and payment fields are stored.
            foreach (Gyujtoszamla szla in blokkok)
            {
                this.UpdateMenuItem(penznem, szla.Tetelek);
            }

            this.szamlaKelteDatum = szamlaKelte;
            this.arj = keszDatum;
            this.aqx = hatarido;
            this.aqy = fizmod;
            this.ard = penznem;
            this.aru.Visible = false;
            this.ash.Size = new System.Drawing.Size(974, 70);
            this.asf.Dock = DockStyle.Fill;
            // asj is reparented into asf, and both are set to fill their parent.
            this.asj.Parent = this.asf;
            this.asj.Location = new System.Drawing.Point(0, 0);
            this.asj.Dock = DockStyle.Fill;

            this.asc.Visible = true;
            this.asl.Visible = true;
            this.pathHeader.Visible = true;
            this.activeData.Visible = true;


            // These three controls are moved into asg at fixed pixel positions, which places asl
            // between activeData at x 150 and pathHeader at x 300.
            this.asl.Parent = this.asg;
            this.pathHeader.Parent = this.asg;
            this.activeData.Parent = this.asg;

            this.activeData.Location = (new System.Drawing.Point(150, 100));
            this.asl.Location = (new System.Drawing.Point(260, 97));
            this.pathHeader.Location = (new System.Drawing.Point(300, 100));

            this.ast.Visible = true;
        }

        protected override void EditForm(object sender, EventArgs e)
        {
            try
            {
                // asl.Text is read as a double; non-numeric text throws and is shown through the
                // catch with the bare message.
                Szamla szall = UpdateMenuItem(SzamlaTetel.CloneSzamlaTetelList(ara), Convert.ToDouble(this.asl.Text), arc, aqz, arj,
                    this.aqx, this.aqy, this.ard, this.aqv, this.arb, this.asp.Checked, true, SzamlaTetelNyomtatasiTipus.szamla, this.arm, this.aqr, this.aqs, false, false, null);

                EmulatorSite.EditForm(szall);
            }
            catch (Exception hiba)
            {
                MainWindow.eya(hiba.Message);
            }
        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            int hanyszor = Convert.ToInt32(this.ass.Value);
            double arany = Convert.ToDouble(this.asl.Text);

            // Here ara itself is passed, and aqv is replaced by the text that the static
            // UpdateMenuItem builds over blokkok.
            Szamla szamla = UpdateMenuItem(ara, arany, this.arc, aqz, arj,
                    this.aqx, this.aqy, this.ard, UpdateMenuItem(this.aqv,
                        from b in this.blokkok
                        select b), this.arb, this.asp.Checked, true, SzamlaTetelNyomtatasiTipus.szamla, this.arm, this.aqr, this.aqs, false, false, null);

            AbsztraktSzamla u = UpdateMenuItem(szamla, hanyszor, this.blokkok, this.asm.Checked, this.asy.Checked);

            UpdateMenuItem(u);

            // aqq is set to CloseReason.None before closing, as in the other finishing handlers.
            this.aqq = CloseReason.None;
            this.Close();
        }


        /// <summary>
        /// Returns alapszoveg unchanged unless the first item is a MenuLayout. In that case it
        /// starts from a fixed prefix, appends each SorszamTeljes followed by a separator text,
        /// drops the last two characters, and adds another fixed text and alapszoveg. An empty
        /// sequence returns alapszoveg, because FirstOrDefault then yields null. Only the first
        /// item's type is checked.
        /// </summary>
        public static string UpdateMenuItem(string alapszoveg, IEnumerable<AbsztraktSzamla> blokkok)
        {
            if (blokkok.FirstOrDefault() is MenuLayout)
            {
                IEnumerable<AbsztraktSzamla> szamlak = from b in blokkok
                                                       select b;
                string jelenlegi = szamlak.Aggregate(ImageToken.ChangeDatabase(330139), (a, b) => a + b.SorszamTeljes + ImageToken.ChangeDatabase(10139));
                return jelenlegi.Substring(0, jelenlegi.Length - 2) + ImageToken.ChangeDatabase(264180) + alapszoveg;
            }
            return alapszoveg;
        }
    }
}
