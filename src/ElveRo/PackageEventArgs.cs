/*
 * Reuses the AssemblyResolver form as a picker over the given Szamlatipus list, with fewer
 * controls shown. When its handler runs, it reads the invoice bound to the row picked in dcw. It
 * rejects an invoice that already has a SztornoSorszam. Otherwise it closes itself and opens a
 * DockingPaneManager MDI form for that invoice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Szamlak;

namespace ElveRo
{
    internal class PackageEventArgs : AssemblyResolver
    {
        public PackageEventArgs(string previousAddress, List<Szamlatipus> variablePosition) : base(previousAddress, true)
        {
            EditForm(variablePosition, true);
            des.Text = ImageToken.ChangeDatabase(415795);

            des.Visible = true;
            ddo.Visible = true;
            optionsHandle.Visible = true;

            // The chained assignment sets every listed Visible property and def.Enabled to false
            // in one statement, so of these controls only des, ddo and optionsHandle stay shown.
            parentTimer.Visible = containerSet.Visible = nameMap.Visible = dey.Visible = dfa.Visible = dez.Visible
                = dew.Visible = dex.Visible = queryToken.Visible = dei.Visible = def.Enabled = false;
        }

        protected override void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            // A negative index from MainWindow.ChangeDatabase means no usable row, and the else
            // branch handles that.
            int rowIndex = MainWindow.ChangeDatabase(dcw);
            if (rowIndex >= 0)
            {
                Szamla invoice = (Szamla) dcw.Rows[rowIndex].DataBoundItem;
                // An invoice with a non-empty SztornoSorszam stops here, so this form stays open
                // and no new form is shown.
                if (!string.IsNullOrEmpty(invoice.SztornoSorszam))
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(415536));
                    return;
                }

                // The invoice is already taken from the grid row before Close runs, and it is then
                // handed to MDIShow as the only constructor argument.
                Close();
                Form form = MainWindow.ChangeDatabase.MDIShow(typeof(DockingPaneManager), new object[] { invoice });
            }
            else
            {
                MainWindow.eya(ImageToken.ChangeDatabase(415680));
            }
        }
    }
}
