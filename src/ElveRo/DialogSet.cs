/*
 * Adds a remark box and a totals button to the ActivityCollection invoice form, then turns its
 * item list into an AspectDesigner invoice that is saved and printed. The long constructor builds
 * the extra controls and sets the copy count limits from the shop's szamlatomboseladas settings.
 * The confirm override checks for items and the eyc gate, builds the invoice through InVoice,
 * saves it with Adattar, prints it with EmulatorSite and closes. ToolStripMenuItem1Click builds a
 * Szamla through AssemblyHelper and hands it to EmulatorSite.EditForm without saving it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using BelsaVia;
using BelsaVia.Szamlak;
using BelsaVia.Papirfajtak;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.ujSzamla;


namespace ElveRo
{
	class DialogSet:ActivityCollection
	{
        /// <summary>
        /// Created only by the long constructor; with the parameterless constructor it stays null,
        /// and reading its text in the confirm handler throws into that handler's catch.
        /// </summary>
        private readonly TextBox megjegyzesMezo;
        private CheckBox update = new CheckBox();
        protected AbsztraktSzamla _irt;
		public DialogSet():base()
		{
 
		}
        public DialogSet(BelsaVia.Alaposztalyok.Partner partner, DateTime teljesitesDatuma, DateTime keltDatum, DateTime esedDatum, BelsaVia.FizetesiMod fizmod, BelsaVia.Alaposztalyok.Penznem penznem, SzamlaNyelv nyelv,
        Szamlatipus tipus, string pelda, UzletAdatok uzlet, Raktar raktar) : base(partner, teljesitesDatuma, keltDatum, esedDatum, fizmod, penznem, tipus, null, null, null, null, null, 0, nyelv, null, uzlet, raktar)
        {
            ast.Visible = true;
            arc = partner;

            megjegyzesMezo = new TextBox();
            megjegyzesMezo.Location = new System.Drawing.Point(780, 60);
            megjegyzesMezo.Text = pelda;


            asg.Controls.Add(megjegyzesMezo);

           Label l = new Label();
         l.Text = ImageToken.ChangeDatabase(272081);
            l.Location = new System.Drawing.Point(780, 45);
           asg.Controls.Add(l);



            Button helpMenu = new Button();
            helpMenu.Text = ImageToken.ChangeDatabase(340135);
            helpMenu.Location = new System.Drawing.Point(900, 6);
            helpMenu.Size = new Size(125, 23);
            helpMenu.Click += new EventHandler(HelpMenuCall);
            asg.Controls.Add(helpMenu);

            this.Text = ImageToken.ChangeDatabase(340262);

            PrintNetwork(true);

          asm.Visible = false;
          asy.Visible = false;

           variablePosition.Checked = true;
           bhj.Checked = false;

        // Maximum is set before Value, since a default above the current maximum would be
        // rejected; both come from the szamlatomboseladas entry whatever tipus was passed in.
        ass.Maximum = (decimal)uzlet.Peldanyszamok[Szamlatipus.szamlatomboseladas].Osszpeldanyszam;
            ass.Value = (decimal)uzlet.Peldanyszamok[Szamlatipus.szamlatomboseladas].Alapertelmezettpeldanyszam;

        }

       


        private void HelpMenuCall(object obj, EventArgs myEvents)
        {

            // A total that double.Parse cannot read, or any error from the dialog, is swallowed
            // here, so the button then does nothing.
            try
            {
                BelsaVia.Ablakok.ujSzamla.SzamlaVegosszege vegosszeg = new BelsaVia.Ablakok.ujSzamla.SzamlaVegosszege(double.Parse(arr.Text.ToString()));
                DialogResult dr = vegosszeg.ShowDialog();
            }
            catch (Exception)
            { }

           
          
        }


        protected override void ChangeDatabase(object obj, EventArgs myEvents)
        {

            if (ara.Count > 0)
            {

                // When the eyc check fails, the handler returns with nothing saved and the form
                // left open.
                if (!MainWindow.ChangeDatabase.eyc(""))
                {
                    return;
                }

                int child_no = System.Convert.ToInt32(ass.Value);

                try
                {
                    // Read inside the try, so a discount that is not a whole number is reported.
                    int yes = System.Convert.ToInt32(asl.Text);



                    // InVoice ignores the invoice passed in and returns a new one, which replaces
                    // _irt.
                    _irt = InVoice(yes, (Szamla)_irt, megjegyzesMezo.Text);

                    arw.Enabled = false;
                    aqq = CloseReason.None;

                    // Saving comes before printing; if Adattar throws, the catch reports it and
                    // Close is never reached, so the form stays open.
                    ContextType _res = Adattar.ChangeDatabase((AspectDesigner)_irt);



                    // Any printing error is dropped here, so a saved invoice still closes the form
                    // even when printing failed.
                    try
                    {
                        EmulatorSite.ChangeDatabase(_irt, child_no, true, false);
                    }
                    catch
                    {
                    }

                    Close();
                }

                catch (Exception e)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(314998) + e.Message);
                }
            }
            else
            {
                MainWindow.eya(ImageToken.ChangeDatabase(305220));
            }
        }

        /// <summary>
        /// Builds the remark and the AspectDesigner, overwriting the incoming _irt. For example,
        /// valami "X" gives the first ImageToken string, then "X", then the second ImageToken
        /// string, then aqr.BlokkMegjegyzes; an empty valami leaves only BlokkMegjegyzes.
        /// </summary>
        private Szamla InVoice(int k, Szamla _irt, string valami) 
        {
           

            string Megjegyzes = "";

            if (valami != "")
            {
                Megjegyzes = Megjegyzes + ImageToken.ChangeDatabase(341785) + valami + ImageToken.ChangeDatabase(189323);
            }

            Megjegyzes = Megjegyzes + aqr.BlokkMegjegyzes;




            // The items are copied into a new List, so adding or removing entries in ara
            // afterwards does not change the invoice's list.
            AspectDesigner szamla = new AspectDesigner(MainWindow.ChangeDatabase.ChangeDatabase, arc, new List<SzamlaTetel>(ara), k, aqz, arj, aqx, aqy, ard, Megjegyzes, arb, aqr, aqs)
            {
                Tulajdonsagok = Adattar.etl()
            };

            _irt = szamla;

            _irt.EditForm();
           
            _irt.NyomtatasTipus = faj();
            // Azonosito is reset to 0 before saving, and cash payment marks the invoice as settled
            // at once.
            _irt.Azonosito = 0;
            if (aqy == FizetesiMod.Keszpenz)
            {
                _irt.Kiegyenlitett = true;
            }
           
            return _irt;
        }

        /// <summary>
        /// Hooks ast's Click to ToolStripMenuItem1Click and sets the form size and name, with
        /// layout of the child containers suspended until all changes are made.
        /// </summary>
        private void InitializeComponent()
        {
            this.aru.SuspendLayout();
            this.asf.SuspendLayout();
            this.asg.SuspendLayout();
            this.ash.SuspendLayout();
            this.asn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ass)).BeginInit();
            this.asv.SuspendLayout();
            this.asx.SuspendLayout();
            this.SuspendLayout();

            ast.Click += new EventHandler(this.ToolStripMenuItem1Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1264, 605);

            this.Name = ImageToken.ChangeDatabase(341800);

            this.aru.ResumeLayout(false);
            this.aru.PerformLayout();
            this.asf.ResumeLayout(false);
            this.asg.ResumeLayout(false);
            this.asg.PerformLayout();
            this.ash.ResumeLayout(false);
            this.asn.ResumeLayout(false);
          
            ((System.ComponentModel.ISupportInitialize)(this.ass)).EndInit();
            this.asv.ResumeLayout(false);
            this.asv.PerformLayout();
     
            this.asx.ResumeLayout(false);
            this.asx.PerformLayout();
            
            this.ResumeLayout(false);

        }

        private void ToolStripMenuItem1Click(object obj, EventArgs myEvents)
        {

            if (ara.Count == 0)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(335123));
                return;
            }


            try
            {
                string tsp = null;

                if (aqr.MasPenznemaSzamlan.HasValue)
                {
                    Penznem masPenznem = Adattar.epa(aqr.MasPenznemaSzamlan.Value);
                    tsp = masPenznem.Nev;
                }

                // This is parsed inside the try, so an asl text that is not a whole number is
                // shown as an error message.
                int yes = System.Convert.ToInt32(asl.Text);

                

                // Builds a Szamla from the items and form fields with the szamla print type;
                // nothing is saved on this path.
                Szamla _irt = AssemblyHelper.UpdateMenuItem(ara, yes, arc,
                    aqz, arj, aqx, aqy, ard,
                    aqv, arb, asp.Checked, true, SzamlaTetelNyomtatasiTipus.szamla, arm, aqr, aqs, false, false, null);

                _irt.NyomtatasTipus = faj();

                EmulatorSite.EditForm(_irt);
            }
            catch (Exception e)
            {
                MainWindow.eya(e.Message);
            }


        }
    }
}
