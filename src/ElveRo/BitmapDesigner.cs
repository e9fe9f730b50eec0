/*
 * Builds a form that applies one chosen operation through BelsaVia.Adattar: a check box is placed
 * on bus, and a panel docked at the bottom offers a field combo built from termekTulajdonsagok, an
 * operation combo filled from operations, a value box and a button. Clicking the button runs
 * EditForm, which matches the chosen operation text to one private helper. Each helper passes a
 * TreeNodeService value, the target from z_.ChangeDatabase.ChangeDatabase or but.ChangeDatabase,
 * and where needed the selected field and typed value to an Adattar method. The parameterless
 * ChangeDatabase turns the field combo's index back into an enum value. Six helpers then clear the
 * value box and set both combos back to index 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElveRo
{
    class BitmapDesigner : MenuInvoker
    {
        /// <summary>
        /// Check box placed on bus; its CheckedChanged event drives the handler that calls
        /// QuoteNode or UpdateMenuItem on buq.ChangeDatabase.
        /// </summary>
        private readonly CheckBox previousAddress;
        private readonly BelsaVia.Controls.TermekekCsoportosModositasaPanel panel = new BelsaVia.Controls.TermekekCsoportosModositasaPanel();
        /// <summary>
        /// Maps each TreeNodeService key to the text shown in the operation combo. EditForm
        /// dispatches on that text, not on the key, so any text added here needs a matching case in
        /// EditForm's switch to do anything.
        /// </summary>
        internal Dictionary<TreeNodeService, string> operations = new Dictionary<TreeNodeService, string>();
        public BitmapDesigner()
            : base(false, false, false, true)
        {
            try
            {
                Text = ImageToken.ChangeDatabase(372439);
                previousAddress = new CheckBox();
                previousAddress.Text = ImageToken.ChangeDatabase(372498);
                previousAddress.Name = ImageToken.ChangeDatabase(372533);
                // The check box is positioned by fixed coordinates on bus, and BringToFront keeps
                // it above bus's other controls.
                previousAddress.Location = new Point(620, 35);
                previousAddress.Size = new Size(120, 20);
                bus.Controls.Add(previousAddress);
                previousAddress.BringToFront();
                previousAddress.CheckedChanged += new EventHandler(ChangeDatabase);
                panel.Dock = DockStyle.Bottom;
                this.Controls.Add(panel);
                panel.btnModosit.Click += new EventHandler(EditForm);
                // Index 0 of the field combo is a placeholder. The parameterless ChangeDatabase
                // rejects index 0, and PrintNetwork checks for it as well.
                panel.cbMezo.Items.Add(ImageToken.ChangeDatabase(372570));
                // Enum values are listed in declaration order and aktualisraktar is skipped. The
                // parameterless ChangeDatabase depends on this order and on the last twelve items
                // being the numbered replacements.
                foreach (BelsaVia.termekTulajdonsagok property in Enum.GetValues(typeof(BelsaVia.termekTulajdonsagok)))
                {
                    if (property != BelsaVia.termekTulajdonsagok.aktualisraktar)
                    {
                        // Names that start with the text from ImageToken.ChangeDatabase(73686)
                        // must end in a number N. The combo then shows eqf()[N-1] instead of the
                        // enum value, so for N = 1 it shows eqf()[0]. If the rest of the name is
                        // not a number, Convert.ToInt32 throws.
                        if (property.ToString().Substring(0, 1) != ImageToken.ChangeDatabase(73686))
                        {
                            panel.cbMezo.Items.Add(property);
                        }
                        else
                        {
                            int index = Convert.ToInt32(property.ToString().Substring(1, property.ToString().Length - 1));
                            panel.cbMezo.Items.Add(BelsaVia.Adattar.eqf()[index - 1]);
                        }
                    }
                }
                // The first entry uses the same text as the field combo's placeholder, so index 0
                // of the operation combo is also a placeholder. UpdateMenuItem assumes valuesCache
                // is at index 1, which relies on the combo following the order in which entries
                // are added here.
                operations.Add(TreeNodeService.previousAddress, ImageToken.ChangeDatabase(372570));
                operations.Add(TreeNodeService.valuesCache, ImageToken.ChangeDatabase(370906));
                operations.Add(TreeNodeService.variablePosition, ImageToken.ChangeDatabase(370949));
                operations.Add(TreeNodeService.parentValues, ImageToken.ChangeDatabase(370986));
                operations.Add(TreeNodeService.activeId, ImageToken.ChangeDatabase(371003));
                operations.Add(TreeNodeService.nameHandle, ImageToken.ChangeDatabase(371052));
                operations.Add(TreeNodeService.activeData, ImageToken.ChangeDatabase(371079));
                operations.Add(TreeNodeService.pathHeader, ImageToken.ChangeDatabase(371112));
                operations.Add(TreeNodeService.optionsHandle, ImageToken.ChangeDatabase(371149));
                operations.Add(TreeNodeService.filterDisposed, ImageToken.ChangeDatabase(371276));
                operations.Add(TreeNodeService.lineToken, ImageToken.ChangeDatabase(371337));
                operations.Add(TreeNodeService.urlSet, ImageToken.ChangeDatabase(371582));
                operations.Add(TreeNodeService.firstLog, ImageToken.ChangeDatabase(372581));
                operations.Add(TreeNodeService.previousPath, ImageToken.ChangeDatabase(371647));
                operations.Add(TreeNodeService.valuesID, ImageToken.ChangeDatabase(372648));
                operations.Add(TreeNodeService.nextUrl, ImageToken.ChangeDatabase(371454));
                operations.Add(TreeNodeService.nameMap, ImageToken.ChangeDatabase(371517));
                operations.Add(TreeNodeService.queryToken, ImageToken.ChangeDatabase(371712));
                operations.Add(TreeNodeService.containerSet, ImageToken.ChangeDatabase(371775));
                operations.Add(TreeNodeService.parentTimer, ImageToken.ChangeDatabase(371840));
                operations.Add(TreeNodeService.urlMap, ImageToken.ChangeDatabase(371891));
                operations.Add(TreeNodeService.currentUrl, ImageToken.ChangeDatabase(371192));
                operations.Add(TreeNodeService.handlerMap, ImageToken.ChangeDatabase(371231));
                // The operation combo gets one item per dictionary value, in enumeration order.
                foreach (KeyValuePair<TreeNodeService, string> operation in operations)
                {
                    panel.cbMuvelet.Items.Add(operation.Value);
                }
                // Both combos start on their placeholders, so no operation is chosen until the
                // user picks one.
                panel.cbMuvelet.SelectedIndex = 0;
                panel.cbMezo.SelectedIndex = 0;
            }
            catch
            {

            }
        }
        /// <summary>
        /// CheckedChanged handler. Unchecking calls buq.ChangeDatabase.QuoteNode() and checking
        /// calls buq.ChangeDatabase.UpdateMenuItem(); each change of state makes exactly one call.
        /// </summary>
        private void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            if (!this.previousAddress.Checked)
            {
                buq.ChangeDatabase.QuoteNode();
                return;
            }
            buq.ChangeDatabase.UpdateMenuItem();
        }
        /// <summary>
        /// Click handler for btnModosit. It returns early with a message while the placeholder
        /// operation is selected, and in that case z_.ChangeDatabase(false) is not reached.
        /// </summary>
        internal void EditForm(object previousAddress, EventArgs variablePosition)
        {
            try
            {
                if (panel.cbMuvelet.SelectedIndex == 0)
                {
                    BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(370843));
                    return;
                }
                string operation = panel.cbMuvelet.Text;
                // The switch picks a case from the number that MethodList.ChangeDatabase returns
                // for the text. Each case then compares the full text again, so a number match
                // alone never runs a helper.
                switch (MethodList.ChangeDatabase(operation))
                {
                    case 120596771:
                        // Both this case and the next call UpdateMenuItem, which chooses
                        // valuesCache or variablePosition from the operation combo's index.
                        if (operation == ImageToken.ChangeDatabase(370906)) UpdateMenuItem();
                        break;
                    case 2557259823:
                        if (operation == ImageToken.ChangeDatabase(370949)) UpdateMenuItem();
                        break;
                    case 152126347:
                        if (operation == ImageToken.ChangeDatabase(370986)) PrintNetwork();
                        break;
                    case 798167750:
                        if (operation == ImageToken.ChangeDatabase(371003)) QuoteNode();
                        break;
                    case 1919479341:
                        if (operation == ImageToken.ChangeDatabase(371052)) EditForm(TreeNodeService.nameHandle);
                        break;
                    case 879003546:
                        if (operation == ImageToken.ChangeDatabase(371079)) EditForm(TreeNodeService.activeData);
                        break;
                    case 3852323542u:
                        if (operation == ImageToken.ChangeDatabase(371112)) EditForm(TreeNodeService.pathHeader);
                        break;
                    case 2066738211:
                        if (operation == ImageToken.ChangeDatabase(371149)) EditForm(TreeNodeService.optionsHandle);
                        break;
                    case 2500519544u:
                        if (operation == ImageToken.ChangeDatabase(371192)) EditForm(TreeNodeService.currentUrl);
                        break;
                    case 2216497047u:
                        if (operation == ImageToken.ChangeDatabase(371231)) EditForm(TreeNodeService.handlerMap);
                        break;
                    case 3267114924u:
                        if (operation == ImageToken.ChangeDatabase(371276)) EditForm();
                        break;
                    case 2794667839u:
                        if (operation == ImageToken.ChangeDatabase(371337)) ApplyNumericValue();
                        break;
                    case 149863155:
                        // The two int cases pass 0 and -1 through ChangeDatabase(int), which sends
                        // the number as a string together with listaar.
                        if (operation == ImageToken.ChangeDatabase(371384)) ChangeDatabase(0);
                        break;
                    case 3782352458u:
                        if (operation == ImageToken.ChangeDatabase(371419)) ChangeDatabase(-1);
                        break;
                    case 3921216451u:
                        if (operation == ImageToken.ChangeDatabase(371454)) ChangeDatabase(TreeNodeService.nextUrl);
                        break;
                    case 2936895863u:
                        if (operation == ImageToken.ChangeDatabase(371517)) ChangeDatabase(TreeNodeService.nameMap);
                        break;
                    case 2914415214u:
                        if (operation == ImageToken.ChangeDatabase(371582)) ChangeDatabase(TreeNodeService.urlSet);
                        break;
                    case 4145413535u:
                        if (operation == ImageToken.ChangeDatabase(371647)) ChangeDatabase(TreeNodeService.previousPath);
                        break;
                    case 3186579060u:
                        if (operation == ImageToken.ChangeDatabase(371712)) ChangeDatabase(true);
                        break;
                    case 2242168144u:
                        if (operation == ImageToken.ChangeDatabase(371775)) ChangeDatabase(false);
                        break;
                    case 2402749527u:
                        if (operation == ImageToken.ChangeDatabase(371840)) EditForm(true);
                        break;
                    case 2461119350u:
                        if (operation == ImageToken.ChangeDatabase(371891)) EditForm(false);
                        break;
                }
                // This runs after any case that returns normally, including when no case matched.
                // Most helpers catch their own exceptions, but an exception that escapes
                // QuoteNode, or that the dispatch itself raises, jumps to the catch below and
                // skips this call.
                z_.ChangeDatabase(false);
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ex.Message);
            }
        }
        /// <summary>
        /// Sends but.ChangeDatabase and the flag to Adattar.ChangeDatabase. Unlike the z_-based
        /// helpers, it does not reset the panel.
        /// </summary>
        private void ChangeDatabase(bool previousAddress)
        {
            try
            {
                BelsaVia.Adattar.ChangeDatabase(but.ChangeDatabase, previousAddress);
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ex.Message);
            }
        }
        /// <summary>
        /// Same shape as ChangeDatabase(bool), but it calls Adattar.EditForm. It also leaves the
        /// panel as it is.
        /// </summary>
        private void EditForm(bool previousAddress)
        {
            try
            {
                BelsaVia.Adattar.EditForm(but.ChangeDatabase, previousAddress);
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ex.Message);
            }
        }
        /// <summary>
        /// Maps the field combo's selection back to a termekTulajdonsagok value. Items before the
        /// last twelve are enum values and are cast directly. Each of the last twelve maps to
        /// e1..e12 by its distance from the end. Example: with 40 items, index 28 gives 13-(40-28)
        /// = 1, so e1, and index 39 gives 12, so e12.
        /// </summary>
        private BelsaVia.termekTulajdonsagok ChangeDatabase()
        {
            if (panel.cbMezo.SelectedIndex > 0)
            {
                // Index Count-12 is the first of the trailing twelve items, which are eqf strings
                // rather than enum values, so the cast is only made below that index.
                if (panel.cbMezo.SelectedIndex < panel.cbMezo.Items.Count - 12)
                {
                    return (BelsaVia.termekTulajdonsagok)panel.cbMezo.SelectedItem;
                }
            }
            if (panel.cbMezo.SelectedIndex > 0)
            {
                switch (13 - (panel.cbMezo.Items.Count - panel.cbMezo.SelectedIndex))
                {
                    case 12:
                        return BelsaVia.termekTulajdonsagok.e12;
                    case 11:
                        return BelsaVia.termekTulajdonsagok.e11;
                    case 10:
                        return BelsaVia.termekTulajdonsagok.e10;
                    case 9:
                        return BelsaVia.termekTulajdonsagok.e9;
                    case 8:
                        return BelsaVia.termekTulajdonsagok.e8;
                    case 7:
                        return BelsaVia.termekTulajdonsagok.e7;
                    case 6:
                        return BelsaVia.termekTulajdonsagok.e6;
                    case 5:
                        return BelsaVia.termekTulajdonsagok.e5;
                    case 4:
                        return BelsaVia.termekTulajdonsagok.e4;
                    case 3:
                        return BelsaVia.termekTulajdonsagok.e3;
                    case 2:
                        return BelsaVia.termekTulajdonsagok.e2;
                    case 1:
                        return BelsaVia.termekTulajdonsagok.e1;
                    default:
                        z_.ChangeDatabase(false);
                        return BelsaVia.termekTulajdonsagok.afabesorolas;
                }
            }
            // Reached when the placeholder is selected (index 0) or nothing is selected (index
            // -1). QuoteNode and UpdateMenuItem catch this exception type specifically to show a
            // field-selection message.
            throw new ArgumentNullException();
        }
        private void ApplyNumericValue()
        {
            try
            {
                BelsaVia.Adattar.ChangeDatabase(TreeNodeService.lineToken, z_.ChangeDatabase.ChangeDatabase, BelsaVia.Adattar.ChangeDatabase(Convert.ToDouble(panel.txbErtek.Text)));
                BelsaVia.MainWindow.eyb(ImageToken.ChangeDatabase(371934));
                panel.cbMezo.SelectedIndex = 0;
                panel.cbMuvelet.SelectedIndex = 0;
                panel.txbErtek.Text = "";
            }
            catch (Exception)
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(372009));
            }
        }
        /// <summary>
        /// Sends the value box text through Adattar.euf with filterDisposed. On failure it shows a
        /// fixed prefix followed by the exception message.
        /// </summary>
        private void EditForm()
        {
            try
            {
                BelsaVia.Adattar.ChangeDatabase(TreeNodeService.filterDisposed, z_.ChangeDatabase.ChangeDatabase, BelsaVia.Adattar.euf(panel.txbErtek.Text));
                BelsaVia.MainWindow.eyb(ImageToken.ChangeDatabase(371934));
                panel.cbMezo.SelectedIndex = 0;
                panel.cbMuvelet.SelectedIndex = 0;
                panel.txbErtek.Text = "";
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(372092) + ex.Message);
            }
        }
        /// <summary>
        /// Sends firstLog, the z_ target, the listaar field and the number's string form, for
        /// example "-1".
        /// </summary>
        private void ChangeDatabase(int previousAddress)
        {
            try
            {
                BelsaVia.Adattar.ChangeDatabase(TreeNodeService.firstLog, z_.ChangeDatabase.ChangeDatabase, BelsaVia.termekTulajdonsagok.listaar, previousAddress.ToString());
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ex.Message);
            }
        }
        /// <summary>
        /// Passes the key to Adattar.EditForm with the z_ target. No field or value is used, and
        /// the panel is not reset.
        /// </summary>
        private void ChangeDatabase(TreeNodeService previousAddress)
        {
            try
            {
                BelsaVia.Adattar.EditForm(z_.ChangeDatabase.ChangeDatabase, previousAddress);
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ex.Message);
            }
        }
        /// <summary>
        /// Used for several operations that need only a key and the z_ target. The panel is reset
        /// only after Adattar.ChangeDatabase returns without an exception.
        /// </summary>
        private void EditForm(TreeNodeService previousAddress)
        {
            try
            {
                BelsaVia.Adattar.ChangeDatabase(previousAddress, z_.ChangeDatabase.ChangeDatabase);
                BelsaVia.MainWindow.eyb(ImageToken.ChangeDatabase(371934));
                panel.cbMezo.SelectedIndex = 0;
                panel.cbMuvelet.SelectedIndex = 0;
                panel.txbErtek.Text = "";
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ex.Message);
            }
        }
        /// <summary>
        /// Commas are turned into dots first, and the rewritten text is what gets sent, so "1,5"
        /// goes out as "1.5". Only ArgumentNullException from the field lookup is caught here. Any
        /// other failure leaves the form and is shown by EditForm's catch.
        /// </summary>
        private void QuoteNode()
        {
            try
            {
                panel.txbErtek.Text = panel.txbErtek.Text.Replace(',', '.');
                // The field is resolved when the call is made, so a placeholder field throws
                // before Adattar receives anything.
                BelsaVia.Adattar.ChangeDatabase(TreeNodeService.activeId, z_.ChangeDatabase.ChangeDatabase, ChangeDatabase(), panel.txbErtek.Text);
                BelsaVia.MainWindow.eyb(ImageToken.ChangeDatabase(371934));
                panel.cbMezo.SelectedIndex = 0;
                panel.cbMuvelet.SelectedIndex = 0;
                panel.txbErtek.Text = "";
            }
            catch (ArgumentNullException)
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(372177));
            }
        }
        /// <summary>
        /// The value is parsed before the field is resolved, so invalid number text shows its own
        /// message even when no field is chosen. The outer catch also receives any
        /// non-ArgumentNullException thrown by the inner block and shows the same message for it.
        /// </summary>
        private void UpdateMenuItem()
        {
            try
            {
                double value = Convert.ToDouble(panel.txbErtek.Text);
                try
                {
                    // Index 1 is the valuesCache operation, and any other index that reaches here
                    // (the variablePosition text) uses variablePosition.
                    if (panel.cbMuvelet.SelectedIndex == 1)
                    {
                        BelsaVia.Adattar.ChangeDatabase(TreeNodeService.valuesCache, z_.ChangeDatabase.ChangeDatabase, ChangeDatabase(), value);
                    }
                    else
                    {
                        BelsaVia.Adattar.ChangeDatabase(TreeNodeService.variablePosition, z_.ChangeDatabase.ChangeDatabase, ChangeDatabase(), value);
                    }
                    BelsaVia.MainWindow.eyb(ImageToken.ChangeDatabase(371934));
                    panel.cbMezo.SelectedIndex = 0;
                    panel.cbMuvelet.SelectedIndex = 0;
                    panel.txbErtek.Text = "";
                }
                catch (ArgumentNullException)
                {
                    BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(372177));
                }
            }
            catch (Exception)
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(372236));
            }
        }
        /// <summary>
        /// Needs a field but no value. It throws its own message for the placeholder field, which
        /// the catch shows after a fixed prefix, just as it does for Adattar failures.
        /// </summary>
        private void PrintNetwork()
        {
            try
            {
                if (panel.cbMezo.SelectedIndex == 0)
                {
                    throw new Exception(ImageToken.ChangeDatabase(372301));
                }
                BelsaVia.Adattar.ChangeDatabase(TreeNodeService.parentValues, z_.ChangeDatabase.ChangeDatabase, ChangeDatabase());
                BelsaVia.MainWindow.eyb(ImageToken.ChangeDatabase(371934));
                panel.cbMezo.SelectedIndex = 0;
                panel.cbMuvelet.SelectedIndex = 0;
                panel.txbErtek.Text = "";
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(372374) + ex.Message);
            }
        }
    }
}
