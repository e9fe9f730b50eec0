/*
 * Proforma variant of the ActivityCollection form: it fixes the type to proforma, hides asa, asm
 * and asq, and turns the item list into a MemoryEventArgs proforma. Confirming builds the
 * proforma, sets its copy count, saves it to get an Azonosito, prints and records it, and closes
 * unless printing failed. The preview override builds the same object through UjProforma but does
 * not save it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using HtmlAgilityPack;
using BelsaVia;
using BelsaVia.Szamlak;
using BelsaVia.Papirfajtak;
using BelsaVia.Alaposztalyok;
using Newtonsoft.Json;
using BelsaVia.Fooldal;

using BelsaVia.Ablakok.ujSzamla;

namespace ElveRo
{
    internal class DockingPaneService : ActivityCollection
    {
        protected MemoryEventArgs _proforma;

        public DockingPaneService(Partner partner, DateTime teljesitesDatuma, DateTime keltDatum, DateTime esedDatum, FizetesiMod fizmod, Penznem penznem, SzamlaNyelv nyelv,
            UzletAdatok uzlet, Raktar raktar)
            : base(partner, teljesitesDatuma, keltDatum, esedDatum, fizmod, penznem, Szamlatipus.proforma, null, null, null, null, null, 0, nyelv, null, uzlet, raktar)
        {


            ast.Visible = true;
            UpdateMenuItem(Szamlatipus.proforma);
            asa.Visible = false;
            asm.Visible = false;
            asq.Visible = false;
            this.Text = ImageToken.ChangeDatabase(342112);


        }

        protected override void ChangeDatabase(object obj, EventArgs myEvents)
        {
            _proforma = UjProforma();

            if (ara.Count > 0)
            {
                try
                {
                    // The copy count stored on the proforma comes from the stored proforma
                    // setting; ass is used only as the print count below.
                    _proforma.Peldanyszam = Adattar.ChangeDatabase.Peldanyszamok[Szamlatipus.proforma].Osszpeldanyszam;

                    // A DatabaseException on save is reported but does not stop printing; other
                    // exceptions reach the outer catch.
                    try
                    {
                        _proforma.Azonosito = Adattar.ChangeDatabase(_proforma).ChangeDatabase;
                    }
                    catch (DatabaseException e)
                    {
                        MainWindow.eya(ImageToken.ChangeDatabase(342149) + e.Message);
                    }

                    // A print or Adattar.EditForm failure disables arw, which keeps the form open
                    // at the check below.
                    try
                    {
                        EmulatorSite.EditForm(_proforma, System.Convert.ToInt32(ass.Value), true, false, false, asy.Checked);
                        Adattar.EditForm(_proforma);
                    }
                    catch (Exception e)
                    {
                        MainWindow.eya(ImageToken.ChangeDatabase(329377) + e.Message);
                        arw.Enabled = false;
                    }

                    if (asm.Checked)
                    {
                        EmulatorSite.QuoteNode(_proforma);
                    }

                    if (arw.Enabled)
                    {
                        aqq = CloseReason.None;
                        Close();
                    }
                }
                catch (Exception ex)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(314998) + ex.Message);
                }
            }
            else
            {
                MainWindow.eya(ImageToken.ChangeDatabase(305220));
            }
        }

        private MemoryEventArgs UjProforma()
        {
            int peldany = System.Convert.ToInt32(asl.Text);

            // The items are cloned and placed in a new list, so the proforma does not share its
            // list with ara.
            MemoryEventArgs proforma = new MemoryEventArgs(MainWindow.ChangeDatabase.ChangeDatabase, arc, new List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(ara)), peldany, aqz, aqx, aqy, aqv, arb, ard, aqr, aqs);

            return proforma;
        }

        /// <summary>
        /// Preview path: nothing is saved, and any error, including an unreadable asl text, is only
        /// shown as a message.
        /// </summary>
        protected override void EditForm(object obj, EventArgs myEvents)
        {
            try
            {
                MemoryEventArgs elonezet = UjProforma();
                EmulatorSite.EditForm(elonezet);
            }
            catch (Exception e)
            {
                MainWindow.eya(e.Message);
            }
        }
    }
}
