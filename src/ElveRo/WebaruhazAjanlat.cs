/*
 * Builds a web-shop price offer from the editor's lines and stores it as a WebaruhazRendeles.
 * ProformakKeszitese is the one place the order is assembled. The line-edit handler EditForm
 * passes that order straight to EmulatorSite. ChangeDatabase saves it through
 * Adattar.BatchBuildMemory and prints the saved copy once per unit of ass. Success closes the form
 * with DialogResult.OK. The extra button added by ElrejtAjanlattKeszites opens an ElolegLezaro for
 * the same partner.
 */
using System;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System.Linq;

namespace ElveRo
{
    //áruházi ajánlat készítése
    class WebaruhazAjanlat : AssemblyHelper
    {
        Button buttonKivalasztottakHozzaadasaKosarhoz;
        Button buttonMindet;
        /// <summary>
        /// Kept from the constructor because ProformakKeszitese needs it and the base constructor
        /// takes no shipping method.
        /// </summary>
        private SzallitasiMod szallitasiMod;

        public WebaruhazAjanlat(Partner partner, DateTime varhatoBeerkezes, FizetesiMod fizMod, UzletAdatok capacity, Raktar raktar,
            SzallitasiMod szallitasiMod, Penznem penznem)
            : base(partner, DateTime.Now, varhatoBeerkezes, DateTime.Now, fizMod, penznem, Szamlatipus.arajanlat, string.Empty, null, capacity, raktar)
        {
            ElrejtAjanlattKeszites();
            ast.Visible = true;
            // ElrejtAjanlattKeszites runs before the base controls are adjusted, so it is done
            // while those controls still have their base settings.
            UpdateMenuItem(Szamlatipus.arajanlat);
            asa.Visible = false;
            asm.Visible = false;
            asq.Visible = false;
            asr.Visible = true;

            this.szallitasiMod = szallitasiMod;
            ase.Text = "Tételek hozzáadása";
            // With ass at 0 the print loop in ChangeDatabase runs zero times until the user raises
            // the value.
            ass.Value = 0;
            asq.Visible = false;
            this.Text = ImageToken.ChangeDatabase(334077);
        }

        protected override void EditForm(object sender, EventArgs e)
        {
            try
            {
                EmulatorSite.ChangeDatabase(ProformakKeszitese());
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            // An empty line list skips building and saving and only shows a message.
            if (ara.Count > 0)
            {
                try
                {
                    WebaruhazRendeles rendeles = ProformakKeszitese();
                    // The object returned by BatchBuildMemory is what gets printed, not the
                    // locally built one.
                    rendeles = Adattar.BatchBuildMemory(rendeles);

                    try
                    {
                        for (int i = 0; i < Convert.ToInt32(ass.Value); i++) // printOutTimes
                        {
                            EmulatorSite.ChangeDatabase(rendeles, Convert.ToInt32(ass.Value), asy.Checked);
                        }
                    }
                    catch (Exception ex)
                    {
                        MainWindow.eya("Hiba az ajánlat készítersekor: " + ex.Message);
                        // arw.Enabled doubles as the success flag: a print error clears it, so the
                        // check below keeps the form open.
                        arw.Enabled = false;
                    }

                    if (arw.Enabled == true)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Reached when building or saving the order throws; the form stays open.
                    MainWindow.eya("Hiba az lzárási dátum mentésekor: " + ex.Message);
                }
            }
            else
            {
                MainWindow.eya(ImageToken.ChangeDatabase(333797));
            }
        }

        private WebaruhazRendeles ProformakKeszitese()
        {
            // The order is created with the status feldolgozas_alatt, the payment method aqy and
            // the partner's identifier and name from arc.
            WebaruhazRendeles rendeles = new WebaruhazRendeles("12343242341242", DateTime.Now, aqy, arc.Azonosito, arc.Partnernev, "", rendelesStatusz.feldolgozas_alatt);
            rendeles.FizetesiMod = aqy;
            rendeles.VarhatoBeerkezes = arj;
            rendeles.SzallitasiMod = EnumHelper<SzallitasiMod>.GetEnumDescription(szallitasiMod.ToString());
            rendeles.penznem = ard;
            rendeles.Raktar = MainWindow.ChangeDatabase.Raktar;
            // Copies of the lines, so the discount below leaves the editor's lines as they are and a
            // preview before closing does not discount them again.
            rendeles.Tetelek = SzamlaTetel.CloneSzamlaTetelList(ara).ToList();
            rendeles.Info = aqv;
            // A discount applies only when asl holds something other than that token. asl must
            // then parse as an int, or int.Parse throws, which reaches the caller's catch.
            if (asl.Text != ImageToken.ChangeDatabase(78018))
            {
                foreach (SzamlaTetel tetel in rendeles.Tetelek)
                {
                    int kedvezmeny = int.Parse(asl.Text);
                    // Example: asl "10" gives (100 - 10) / 100 = 0.9, so a gross value of 1000
                    // becomes 900. The arithmetic is done in decimal and converted back to double
                    // for eyl.
                    decimal szorzo = (100.0m - kedvezmeny) / 100.0m;
                    tetel.eyl((double)((decimal)tetel.BruttoErtek * szorzo));
                }
                // The discount text is put in front of the existing Info, on its own line.
                rendeles.Info = asl.Text + ImageToken.ChangeDatabase(333895) + Environment.NewLine + rendeles.Info;
            }
            rendeles.Tulajdonsagok = Adattar.etl();
            // The order's final warehouse is aqs, taken after the Raktar assignment made earlier
            // in this method.
            rendeles.Raktar = aqs;
            return rendeles;
        }

        private void ElrejtAjanlattKeszites()
        {
            buttonMindet = new Button();
            // Layout is suspended on every container touched and resumed in the matching order
            // below, so the new button is placed in one pass.
            aru.SuspendLayout();
            asf.SuspendLayout();
            asg.SuspendLayout();
            ash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ass).BeginInit();
            asv.SuspendLayout();
            asx.SuspendLayout();
            SuspendLayout();
            // 
            // buttonMindet
            // 
            asg.Controls.Add(buttonMindet);
            buttonMindet.Location = new System.Drawing.Point(767, 85);
            buttonMindet.Name = "buttonMindet";
            buttonMindet.Size = new System.Drawing.Size(125, 44);
            buttonMindet.TabIndex = 111;
            buttonMindet.Text = "MINDET lefoglalom";
            buttonMindet.UseVisualStyleBackColor = true;
            buttonMindet.Click += new System.EventHandler(this.MindetEmeles_Click);
            // 
            // WebaruhazAjanlat
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(1264, 605);
            Name = "AjanlatSablon";
            aru.ResumeLayout(false);
            aru.PerformLayout();
            asf.ResumeLayout(false);
            asg.ResumeLayout(false);
            asg.PerformLayout();
            ash.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ass).EndInit();
            asv.ResumeLayout(false);
            asv.PerformLayout();
            asx.ResumeLayout(false);
            asx.PerformLayout();
            ResumeLayout(false);
        }

        private void MindetEmeles_Click(object sender, EventArgs e)
        {
            // Passes arc as the single constructor argument, which makes MDIShow pick
            // ElolegLezaro(Partner).
            Form f = MainWindow.ChangeDatabase.MDIShow(typeof(ElolegLezaro), new object[] { arc });
        }
    }
}
