/*
 * An AssemblyHelper form, opened by DatabaseLoader through MDIShow, that keeps an ImageHelper and
 * loads its Tetelek with the chosen Penznem at construction. ChangeDatabase turns the form's
 * current items into a ControlAttribute and hands it to EmulatorSite.QuoteNode. The form then
 * closes with OK only if arw is still enabled.
 */
using System;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Szamlak;
using BelsaVia.NAV;
using BelsaVia.Alaposztalyok;
using BelsaVia.List;
using System.Collections.Generic;
using BelsaVia.PluginIO;

namespace ElveRo
{
    class NetworkHelper : AssemblyHelper
    {
        private readonly ImageHelper previousAddress;

        public NetworkHelper(Partner previousAddress, DateTime variablePosition, DateTime valuesCache, DateTime parentValues, FizetesiMod activeId, Penznem nameHandle, Szamlatipus activeData, string[] pathHeader, string optionsHandle, ImageHelper filterDisposed, SzamlaNyelv lineToken, UzletAdatok firstLog, Raktar nextUrl)
            : base(previousAddress, variablePosition, valuesCache, parentValues, activeId, nameHandle, activeData, optionsHandle, lineToken, firstLog, nextUrl)
        {
            this.previousAddress = filterDisposed;
            UpdateMenuItem(nameHandle, filterDisposed.Tetelek);
            base.Text = "00168";
        }
        protected override void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            // With no items, only the message is shown and the form stays open.
            if (this.ara.Count > 0)
            {
                // The outer try catches failures while building the object, such as asl.Text not
                // parsing as an integer, and reports them with code "314" plus the message text.
                try
                {
                    ImageHelper abstractSzamla = this.UpdateMenuItem();
                    try
                    {
                        EmulatorSite.QuoteNode(abstractSzamla, Convert.ToInt32(ass.Value), true, false, false, asy.Checked,false,false);
                    }
                    catch (Exception ex)
                    {
                        // A failure in QuoteNode is reported and disables arw, which makes the
                        // check below keep the form open.
                        MainWindow.extracted("321" + ex.Message);
                        this.arw.Enabled = false;
                    }
                    // If arw was disabled before this call, the form also stays open even when
                    // QuoteNode succeeds.
                    if (this.arw.Enabled)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                catch (Exception ex2)
                {
                    MainWindow.extracted("314" + ex2.Message);
                }
            }
            else
            {
                MainWindow.extracted("00453");
            }
        }
        private ImageHelper UpdateMenuItem()
        {
            int selectedie = Convert.ToInt32(this.asl.Text);
            // ara is copied into a new list, so later changes to ara do not change the list given
            // to the ControlAttribute.
            return new ControlAttribute(MainWindow.CreateMDIChildInstance._mainWindow, this.arc, new List<SzamlaTetel>(this.ara), selectedie, this.aqz, this.aqv, this.aqx, this.aqr, this.aqs);
        }
    }
}
