/*
 * IconSite is a cut-down form that hides several base controls. Its action closes it and opens
 * DockingPaneTable with the partner, a date and three selected values. DockingPaneTable turns its
 * item list into a GyartoiGaranciaUj after rewriting each item's note from two checkboxes. Its
 * save handler takes an Azonosito from Adattar.ChangeDatabase, then writes the object through
 * EmulatorSite, and closes only when both steps succeed and arw is still enabled. EditForm builds
 * the same object but passes it only to EmulatorSite. Every build rewrites every note, so checkbox
 * changes take effect on the next save or EditForm call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Dokumentum;
using BelsaVia.Szamlak;
using Npgsql;
using System.Linq;

namespace ElveRo
{
    class IconSite : ComponentInfo
    {
        private System.ComponentModel.IContainer components;

        public IconSite() : base(Szamlatipus.gyartoigarancia)
        {
            PrintNetwork();
            // This title replaces the one PrintNetwork set. apa is enabled so that its Value,
            // which is passed on as the document date, can be changed.
            Text = ImageToken.ChangeDatabase(230564);
            apa.Enabled = true;
        }

        internal override void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            Close();
            // The five elements match the Partner, DateTime, SzamlaNyelv, UzletAdatok, Raktar
            // constructor of DockingPaneTable in order and type. apa.Value becomes all three of
            // its dates.
            var dr = MainWindow.ChangeDatabase.MDIShow(typeof(DockingPaneTable), new object[]
                                        {
                                        aof,
                                        apa.Value,
                                        aoe,
                                        Adattar.ChangeDatabase[((KeyValuePair<int, string>)aqh.SelectedItem).Key],
                                        (Raktar)aqi.SelectedItem
                                        });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void PrintNetwork()
        {
            // Layout of both containers and of the form is suspended while base controls are
            // hidden and sizes are set. It is then resumed, so layout is not recalculated after
            // each single change.
            apk.SuspendLayout();
            aqe.SuspendLayout();
            this.SuspendLayout();
            apb.Visible = false;
            apc.Visible = false;
            apd.Visible = false;
            ape.Visible = false;
            apf.Visible = false;
            apn.Visible = false;
            apo.Visible = false;
            app.Visible = false;
            apq.Visible = false;
            apr.Visible = false;
            aqb.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 599);
            this.Name = ImageToken.ChangeDatabase(344984);
            this.Text = ImageToken.ChangeDatabase(344984);
            apk.ResumeLayout(false);
            apk.PerformLayout();
            aqe.ResumeLayout(false);
            aqe.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    class DockingPaneTable : AssemblyHelper
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox bevonasOkaCheck;
        private System.Windows.Forms.CheckBox variablePosition;

        public DockingPaneTable()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// The one DateTime is passed for all three base dates, with cash, forint and an empty
        /// string fixed. Inside this constructor the DateTime parameter hides the variablePosition
        /// checkbox field, so that field could only be reached here as this.variablePosition.
        /// </summary>
        public DockingPaneTable(Partner previousAddress,
            DateTime variablePosition,
            SzamlaNyelv valuesCache,
            UzletAdatok parentValues,
            Raktar activeId) :
            base(previousAddress, 
                variablePosition, 
                variablePosition,
                variablePosition,
                FizetesiMod.Keszpenz,
                Penznem.Forint,
                Szamlatipus.gyartoigarancia,
                "",
                valuesCache,
                parentValues,
                activeId)
        {
            InitializeComponent();
            Text = ImageToken.ChangeDatabase(230564);
            
            asr.Visible = true;
            ast.Visible = true;
            atb.Visible = false;
            asm.Visible = false;
        }

        protected override void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            var gyartoiGaranciaUj = UpdateMenuItem();
            // UpdateMenuItem above has already rewritten the item notes, and would have thrown on
            // a non-integer asl.Text, even if the list turns out to be empty here.
            if (ara.Count > 0)
            {
                // The inner catch handles only DatabaseException. Any other exception from the
                // store or from later steps reaches the outer catch, which shows a message and
                // leaves the form open.
                try
                {
                    try
                    {
                        // If the database step throws, the message is shown and nothing is
                        // written to the file; the form stays open.
                        gyartoiGaranciaUj.Azonosito = Adattar.ChangeDatabase(gyartoiGaranciaUj).ChangeDatabase; // létrehozzuk a számlát
                    }
                    catch (DatabaseException e)
                    {
                        MainWindow.eya("A szamlatömb másik felhasználónak allokálva." + e.Message); 
                        return;
                    }
                    

                    try
                    {
                        // The record already has its Azonosito at this point, so a failure here
                        // leaves it stored. The catch disables arw, so the check below keeps the
                        // form open.
                        EmulatorSite.EditForm(gyartoiGaranciaUj, Convert.ToInt32(ass.Value), true, false, false, asy.Checked);
                    }
                    catch (Exception e)
                    {
                        MainWindow.eya(
                            "A fájba való mentés nem sikerült! A számla rögzülni fog az adatbázisba! " + e.Message);
                        arw.Enabled = false;
                    }
                   

                    // Closing depends on arw's current state, so if arw was already disabled
                    // before this save, the form stays open even when both steps succeed.
                    if (arw.Enabled)
                    {
                        aqq = CloseReason.None;
                        Close();
                    }
                }
                catch (Exception e)
                {
                    MainWindow.eya("Guarantor save error. Error:" + e.Message);
                }
                
            }
            else
            {
                MainWindow.eya("A szamla nem tartalmaz egy darab tételt se!");
            }
        }

        protected override void EditForm(object previousAddress, EventArgs variablePosition)
        {
            try
            {
                // This builds a fresh object, rewriting every item's note, and hands it to
                // EmulatorSite without calling Adattar. Any exception is only shown to the user.
                EmulatorSite.EditForm(UpdateMenuItem());
            }
            catch (Exception e)
            {
                MainWindow.eya(e.Message);
            }
        }

        /// <summary>
        /// Set up a szamla object we can check on it.
        /// </summary>
        /// <returns></returns>
        private GyartoiGaranciaUj UpdateMenuItem()
        {
            // Convert.ToInt32 throws FormatException when asl.Text is not an integer, before any
            // note has been touched.
            var bevan = Convert.ToInt32(asl.Text);
            // ------------------------- FOR restore tételek -----------------------
            foreach (var vtn in ara)
            {
                // Notes are rebuilt from empty on every call, so repeated calls do not add up.
                // With both boxes checked, a note becomes the ImageToken prefix + reason + "; " +
                // Megnevezes + "; ", and Trim strips the final "; ". With neither box checked, the
                // note stays empty.
                vtn.TetelMegjegyzes = "";

                switch (bevonasOkaCheck.Checked)
                {
                    case true:
                        vtn.TetelMegjegyzes += ImageToken.ChangeDatabase(345226) + Adattar.ChangeDatabase(vtn.Tetel, arc) + "; ";
                        break;
                }

                // This variablePosition is the checkbox field, because this method has no
                // parameter with that name.
                switch (variablePosition.Checked)
                {
                    case true:
                        vtn.TetelMegjegyzes += vtn.Tetel.Megnevezes + "; ";
                        break;
                }
                vtn.TetelMegjegyzes = vtn.TetelMegjegyzes.Trim( new[] { ' ', ';' });
            }

            #region szamlaClass

            // ToList gives the new object its own list, but the items in it are the same objects
            // whose notes were just changed.
            var aktSzamla = new GyartoiGaranciaUj(
                ara.ToList(), // TETELEK
                aqz, // BIZONYLAT AZON
                MainWindow.ChangeDatabase.ChangeDatabase, // USER
                arc, // RAKTÁR
                aqv, // PARTNER
                aqr, // IDŐEK
                aqs);

            
            #endregion

            return aktSzamla;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This must run after the base constructor has created aru, asf, asg, ash, ass, asv and
        /// asx. It adds the two checkboxes to asv and moves each listed control to child index 0 in
        /// turn, so variablePosition, which is moved last, ends up in front. bevonasOkaCheck starts
        /// checked and variablePosition unchecked, so by default notes carry only the reason part.
        /// </summary>
        private void InitializeComponent()
        {
            this.bevonasOkaCheck = new System.Windows.Forms.CheckBox();
            this.variablePosition = new System.Windows.Forms.CheckBox();
            this.aru.SuspendLayout();
            this.asf.SuspendLayout();
            this.asg.SuspendLayout();
            this.ash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ass)).BeginInit();
            this.asv.SuspendLayout();
            this.asx.SuspendLayout();
            this.SuspendLayout();
            // 
            // asv
            // 
            this.asv.Controls.Add(this.variablePosition);
            this.asv.Controls.Add(this.bevonasOkaCheck);
            this.asv.Controls.SetChildIndex(this.asp, 0);
            this.asv.Controls.SetChildIndex(this.asa, 0);
            this.asv.Controls.SetChildIndex(this.asm, 0);
            this.asv.Controls.SetChildIndex(this.asw, 0);
            this.asv.Controls.SetChildIndex(this.asx, 0);
            this.asv.Controls.SetChildIndex(this.bevonasOkaCheck, 0);
            this.asv.Controls.SetChildIndex(this.variablePosition, 0);
            // 
            // bevonasOkaCheck
            // 
            this.bevonasOkaCheck.AutoSize = true;
            this.bevonasOkaCheck.Checked = true;
            this.bevonasOkaCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bevonasOkaCheck.Location = new System.Drawing.Point(6, 35);
            this.bevonasOkaCheck.Name = ImageToken.ChangeDatabase(345247);
            this.bevonasOkaCheck.Size = new System.Drawing.Size(187, 17);
            this.bevonasOkaCheck.TabIndex = 118;
            this.bevonasOkaCheck.Text = ImageToken.ChangeDatabase(345288);
            this.bevonasOkaCheck.UseVisualStyleBackColor = true;
            // 
            // variablePosition
            // 
            this.variablePosition.AutoSize = true;
            this.variablePosition.Location = new System.Drawing.Point(6, 19);
            this.variablePosition.Name = ImageToken.ChangeDatabase(345343);
            this.variablePosition.Size = new System.Drawing.Size(106, 17);
            this.variablePosition.TabIndex = 118;
            this.variablePosition.Text = ImageToken.ChangeDatabase(345376);
            this.variablePosition.UseVisualStyleBackColor = true;
            // 
            // DockingPaneTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 605);
            this.Name = ImageToken.ChangeDatabase(345401);
            this.Text = ImageToken.ChangeDatabase(345401);
            this.aru.ResumeLayout(false);
            this.aru.PerformLayout();
            this.asf.ResumeLayout(false);
            this.asg.ResumeLayout(false);
            this.asg.PerformLayout();
            this.ash.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ass)).EndInit();
            this.asv.ResumeLayout(false);
            this.asv.PerformLayout();
            this.asx.ResumeLayout(false);
            this.asx.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
