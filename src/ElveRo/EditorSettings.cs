/*
 * An AssemblyHelper form that keeps an ImageHelper and, at construction, loads that helper's
 * Tetelek with the chosen Penznem through UpdateMenuItem. When ara has entries, ChangeDatabase
 * builds a Szamla from the form's fields, combines it with the held ImageHelper, closes the form
 * and passes the combined result to a final UpdateMenuItem call. With no entries, it only shows a
 * message.
 */
using System;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.PluginIO;

namespace ElveRo
{
    class EditorSettings : AssemblyHelper
    {
        private readonly ImageHelper previousAddress;

        public EditorSettings(Partner previousAddress, DateTime variablePosition, DateTime valuesCache, DateTime parentValues, FizetesiMod activeId, Penznem nameHandle, Szamlatipus activeData, string[] pathHeader, string optionsHandle, ImageHelper filterDisposed, SzamlaNyelv lineToken, UzletAdatok firstLog, Raktar nextUrl)
            : base(previousAddress, variablePosition, valuesCache, parentValues, activeId, nameHandle, activeData, optionsHandle, lineToken, firstLog, nextUrl)
        {
            this.previousAddress = filterDisposed;
            UpdateMenuItem(nameHandle, filterDisposed.Tetelek);
        }
        protected override void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            if (ara.Count > 0)
            {
                // arw is disabled before the Szamla is built and stays disabled, because the form
                // closes on this path.
                arw.Enabled = false;
                int valuesCache = System.Convert.ToInt32(ass.Value);
                // asl.Text must parse as an integer, otherwise Convert.ToInt32 throws, and nothing
                // here catches it.
                int obj = System.Convert.ToInt32(asl.Text);
                Szamla szamla = AssemblyHelper.UpdateMenuItem(ara, obj, arc, aqz, arj, aqx, aqy, ard, aqv, arb, asp.Checked, true, SzamlaTetelNyomtatasiTipus.arajanlat, arm, aqr, aqs, false, false, null);
                AbsztraktSzamla szamla2 = AssemblyHelper.UpdateMenuItem(szamla, this.previousAddress, valuesCache, asm.Checked, asy.Checked);
                this.aqq = CloseReason.None;
                this.Close();
                // This call runs after Close, using the object combined from the new Szamla and
                // the held ImageHelper.
                AssemblyHelper.UpdateMenuItem(szamla2);
                return;
            }
            MainWindow.extracted("00453");
        }
    }
}
