/*
 * Invoice variant of the ActivityCollection form that builds a ConditionStream from the item list,
 * saves it through Adattar and prints it through EmulatorSite. Confirming reads the asl value and
 * the print count, and checks the invoice printer from the user settings before anything is saved.
 * It then saves, prints, optionally calls QuoteNode and closes. InVoice only constructs and
 * prepares the object; all saving and printing happens in the handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO.Ports;
using BelsaVia;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;
using BelsaVia.Fooldal;

using BelsaVia.Ablakok.ujSzamla;


namespace ElveRo
{
	class PluginLayout:ActivityCollection
	{
        
        
        public PluginLayout(Partner partner, DateTime teljesitesDatuma, DateTime keltDatum, DateTime esedDatum, FizetesiMod fizmod, Penznem penznem, SzamlaNyelv nyelv, 
        Szamlatipus tipus, UzletAdatok uzlet, Raktar raktar):base(partner, teljesitesDatuma, keltDatum, esedDatum, fizmod, penznem, tipus, null, null, null, null, null, 0, nyelv, null, uzlet, raktar)
		{

            this.Text = ImageToken.ChangeDatabase(341869);
        }

      

        protected override void ChangeDatabase(object obj, EventArgs myEvents)
        {

            if (ara.Count > 0)
            {
                int yes = System.Convert.ToInt32(asl.Text);
                int child_no = System.Convert.ToInt32(ass.Value);

                try
                {


                    Szamla szamla = null;

                    szamla = InVoice(yes, szamla);

                    bool save = true;

                    // With no copies requested, the printer is not checked. For example, child_no
                    // 0 saves without printing, while child_no 2 with an invalid printer name
                    // shows a message, saves nothing and leaves the form open.
                    if (child_no > 0)
                    {
                        PrintDocument nyomtato = new PrintDocument();
                        nyomtato.PrinterSettings.PrinterName = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;
                        if (!nyomtato.PrinterSettings.IsValid)
                        {
                            MainWindow.eya(ImageToken.ChangeDatabase(329153));
                            save = false;
                        }
                    }

                    if (save)
                    {
                        // The cast succeeds because InVoice always creates a ConditionStream.
                        ContextType eredmeny = Adattar.ChangeDatabase((ConditionStream)szamla);

                        if (child_no > 0)
                        {
                            // The printer is checked again after saving; if it is now invalid, the
                            // invoice stays saved but unprinted and the form can still close.
                            PrintDocument nyomtatas = new PrintDocument();
                            nyomtatas.PrinterSettings.PrinterName = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;
                            if (!nyomtatas.PrinterSettings.IsValid)
                            {
                                MainWindow.eya(ImageToken.ChangeDatabase(341892));
                            }
                            else
                            {
                                try
                                {
                                    EmulatorSite.ChangeDatabase(szamla, child_no, true, false);
                                }
                                catch (Exception e)
                                {
                                    // A print error disables arw, so the form stays open at the
                                    // check below even though the invoice was saved.
                                    MainWindow.eya(ImageToken.ChangeDatabase(342001) + e.Message);
                                    arw.Enabled = false;
                                }
                            }
                        }

                        if (asm.Checked)
                        {
                            EmulatorSite.QuoteNode(szamla);
                        }

                        if (arw.Enabled)
                        {
                            Close();
                        }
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

        /// <summary>
        /// The szamla argument is ignored and replaced by a new ConditionStream built from a copy
        /// of the item list; Azonosito is reset to 0, and cash payment marks the invoice as
        /// settled.
        /// </summary>
        private Szamla InVoice(int k, Szamla szamla)
        {



            ConditionStream szamla1 = new ConditionStream(MainWindow.ChangeDatabase.ChangeDatabase, arc, new List<SzamlaTetel>(ara), k, aqz, arj, aqx, aqy, ard, aqv, arb, aqr, aqs);

            szamla = szamla1;


            szamla.Azonosito = 0;
            if (aqy == FizetesiMod.Keszpenz)
            {
                szamla.Kiegyenlitett = true;
            }
            return szamla;
        }


 
    }
}
