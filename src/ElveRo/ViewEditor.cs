/*
 * Edits one document made of a company name, a partner, a date, a layout choice and up to four
 * item rows, then saves it or saves and prints it. The form opens with every input locked except
 * the layout list; picking a layout whose Azonosito is not -1 unlocks the inputs and disables the
 * list. Each row is four text boxes reached through four dictionaries keyed 1 to 4, which the
 * parameterless ChangeDatabase fills after the designer code has created the controls. Leaving an
 * amount box reformats all amounts and writes their sum to parentTimer. Both save paths go through
 * newBackend, which validates with Quote, builds the item list and picks the resolver type from
 * the constructor flag.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ElveRo
{
    partial class ViewEditor : Form
    {
        /// <summary>
        /// Last lock state passed to ChangeDatabase(bool); true means the inputs are open and the
        /// layout list is disabled.
        /// </summary>
        private bool previousAddress;
        /// <summary>
        /// Constructor flag, fixed for the form's life: true builds a ComponentResolver, false a
        /// CommandResolver and shows the extra check box.
        /// </summary>
        private readonly bool variablePosition;
        /// <summary>
        /// One column of the item rows, keyed by row number 1 to 4; all four dictionaries share
        /// these keys, so the same key in each names the four cells of one row.
        /// </summary>
        private readonly Dictionary<int, TextBox> periodRestrictions;
        private readonly Dictionary<int, TextBox> toggleProducts;
        /// <summary>
        /// The amount column; these boxes carry the Validating handler, and newBackend sends a row
        /// as an item only when its box here has text.
        /// </summary>
        private readonly Dictionary<int, TextBox> valuesCache;
        private readonly Dictionary<int, TextBox> parentValues;
        /// <summary>
        /// Layouts loaded from Adattar.epx; they fill the combo box after a placeholder entry.
        /// </summary>
        private List<ClientLayout> clientLayouts;
        /// <summary>
        /// Partner chosen in the search dialog; set by OpenCommand and cleared by QuoteNode.
        /// </summary>
        private Partner vevoPartner;
        /// <summary>
        /// Layout selected at the last lock or unlock; its Tizedesjegy setting controls how amounts
        /// and the total are formatted.
        /// </summary>
        private ClientLayout formatResources;

        private ComponentResolver newBackend()
        {
            // Validation comes first, so an ArtException from Quote reaches the caller before
            // anything is built; parse errors below also propagate to the caller, which shows the
            // message.
            Quote();
            List<ProjectEditor> products = new List<ProjectEditor>();
            // A row with an empty amount is skipped; Quote has already ensured such a row has no
            // text in its other cells.
            foreach (KeyValuePair<int, TextBox> netw in valuesCache)
            {
                if (netw.Value.Text != string.Empty)
                {
                    // Argument order differs from the on-screen column order: the toggleProducts
                    // cell comes first, then periodRestrictions, parentValues and the parsed
                    // amount.
                    products.Add(new ProjectEditor(toggleProducts[netw.Key].Text, periodRestrictions[netw.Key].Text, parentValues[netw.Key].Text, Convert.ToDouble(valuesCache[netw.Key].Text)));
                }
            }
            ComponentResolver my_system;
            // CommandResolver is assigned to a ComponentResolver variable, so both paths return
            // the same static type; only the false path passes the check box state.
            if (variablePosition)
            {
                // The total is parsed from parentTimer, which only the amount Validating handler
                // fills, so an empty or unparseable total throws here and nothing is built.
                my_system = new ComponentResolver(variablePosition, (ClientLayout)perResource.SelectedItem, cegNev.Text, partnerNev.Text, vevoPartnerAdoszam.Text, date.Value, Convert.ToDouble(parentTimer.Text), products);

            }
            else
            {
                my_system = new CommandResolver((ClientLayout)perResource.SelectedItem, cegNev.Text, partnerNev.Text, vevoPartnerAdoszam.Text, date.Value, Convert.ToDouble(parentTimer.Text), products, szallitolevelCheckBox.Checked);
            }
            // Each returned resolver has its Sorszam set from the number Adattar.ChangeDatabase
            // gives back for it.
            my_system.Sorszam = BelsaVia.Adattar.ChangeDatabase(my_system);
            return my_system;

        }

        /// <summary>
        /// Adatok mentése
        /// </summary>
        private void PrintNetwork(object sender, EventArgs e)
        {
            try
            {
                // Close runs only if newBackend returns without throwing; any failure keeps the
                // form open with its inputs intact and shows the exception message.
                newBackend();
                MainWindow.eyb(ImageToken.ChangeDatabase(400060));
                Close();
            }
            catch (Exception eoi)
            {
                MainWindow.eya(eoi.Message);
            }
        }
		
        /// <summary>
        /// Form létrehozása
        /// </summary>
        /// <param name="previouslyPrint">Szállítólevél van-e aszerint alakítja a formot</param>
        public ViewEditor(bool previouslyPrint)
            : base()
        {
            #region HashTablak
            // The dictionaries must exist before the designer code runs but are filled only after
            // it, since they hold references to controls that UpdateMenuItem creates.
            periodRestrictions = new Dictionary<int, TextBox>();
            toggleProducts = new Dictionary<int, TextBox>();
            valuesCache = new Dictionary<int, TextBox>();
            parentValues = new Dictionary<int, TextBox>();
            #endregion

            // Creates and lays out every control and wires the event handlers; no control may be
            // touched before this call.
            UpdateMenuItem();
            variablePosition = previouslyPrint;

            cegNev.Text = BelsaVia.Adattar.ChangeDatabase.CegNev;
            // For false, the title, two labels and the group caption are replaced and the check
            // box whose state CommandResolver receives is shown.
            if (!previouslyPrint)
            {
                Text = ImageToken.ChangeDatabase(401090);
                nameHandle.Text = ImageToken.ChangeDatabase(266607);
                vevoPartnerAdoszamLabel.Text = ImageToken.ChangeDatabase(401143);
                OptionsGroupBox.Text = ImageToken.ChangeDatabase(401090);
                szallitolevelCheckBox.Visible = true;
            }
            // Selecting the placeholder in EditForm raises SelectedIndexChanged, so DetachResource
            // already runs here while the form is being built.
            EditForm();
            ChangeDatabase();
            // Locks every input except the layout list until a real layout is chosen.
            ChangeDatabase(false);
            partnerNev.Select();
        }
        /// <summary>
        /// Form létrehozása
        /// </summary>
        /// <param name="previouslyPrint">Szállítólevél van-e, aszerint alakítja a formot</param>
        /// <param name="active_outp">Az alapszámla</param>
        public ViewEditor(bool previouslyPrint, AbsztraktSzamla active_outp)
            : this(previouslyPrint)
        {
            // Runs after the full base setup, so these values land in the locked header and row 1
            // boxes: the total in the first amount box, the full serial in the first cell of row
            // 1.
            partnerNev.Text = active_outp.Vevo.Partnernev;
            cegNev.Text = BelsaVia.Adattar.ChangeDatabase.CegNev;
            // Setting Text does not raise Validating, so parentTimer stays empty until the user
            // leaves an amount box.
            OsszKedv.Text = active_outp.TeljesOsszeg.ToString();
            sorszamTako.Text = active_outp.SorszamTeljes;
            kezelo.Text = ImageToken.ChangeDatabase(306156);
            previousJob.Text = ImageToken.ChangeDatabase(269569);
        }

        #region MEZŐK
        protected Label open;
        protected Label textInput;
        protected Label valuesDirect;
        protected Label arrayHandle;
        protected Label activeId;
        protected Label nameHandle;
        protected Label activeData;
        protected TextBox cegNev;
        protected TextBox avatar;
        protected TextBox partnerNev;
        protected TextBox OsszKedv;
        protected TextBox kezelo;
        protected TextBox sorszamTako;
        protected ComboBox perResource;
        protected DateTimePicker date;
        protected Label pathHeader;
        protected Button cmdSccrpy;
        protected TextBox previousJob;
        protected Label optionsHandle;
        protected TextBox mapItem;
        protected TextBox consumerHeight;
        protected TextBox filterDisposed;
        protected TextBox lineToken;
        protected TextBox firstLog;
        protected TextBox nextUrl;
        protected TextBox valuesID;
        protected TextBox previousPath;
        protected TextBox urlSet;
        protected TextBox nameMap;
        protected TextBox queryToken;
        protected TextBox containerSet;
        private Button AddStyle;
        private Button BindImage;
        private Button cmdSchecm;
        private GroupBox OptionsGroupBox;
        private Label LogManager;
        private TextBox parentTimer;
        protected TextBox vevoPartnerAdoszam;
        protected Label vevoPartnerAdoszamLabel;
        private Button eidtProfileBtn;
        private CheckBox szallitolevelCheckBox;
        #endregion

        /// <summary>
        /// Binds the sixteen row boxes to row numbers 1 to 4; Dictionary.Add throws on a duplicate
        /// key, so this may run only once per form.
        /// </summary>
        private void ChangeDatabase()
        {
            periodRestrictions.Add(1, sorszamTako);
            periodRestrictions.Add(2, consumerHeight);
            periodRestrictions.Add(3, nextUrl);
            periodRestrictions.Add(4, nameMap);
            toggleProducts.Add(1, kezelo);
            toggleProducts.Add(2, filterDisposed);
            toggleProducts.Add(3, valuesID);
            toggleProducts.Add(4, queryToken);
            parentValues.Add(1, previousJob);
            parentValues.Add(2, mapItem);
            parentValues.Add(3, firstLog);
            parentValues.Add(4, urlSet);
            valuesCache.Add(1, OsszKedv);
            valuesCache.Add(2, lineToken);
            valuesCache.Add(3, previousPath);
            valuesCache.Add(4, containerSet);
        }

        private void EditForm()
        {
            clientLayouts = BelsaVia.Adattar.epx();
            // With no layouts, a message is shown and Close is requested; the placeholder is still
            // added below, so the combo box is never empty.
            if (clientLayouts.Count <= 0)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(399574));
                Close();
            }
            // The placeholder goes first and is selected, so the user must pick a real layout to
            // unlock the inputs.
            perResource.Items.Add(ClientLayout.ChangeDatabase);
            foreach (ClientLayout layout in clientLayouts)
            {
                perResource.Items.Add(layout);
            }
            perResource.SelectedItem = ClientLayout.ChangeDatabase;
        }

        private void ChangeDatabase(object sender, EventArgs e)
        {
            // Handler of the cancel button, which is also the form's CancelButton, so pressing
            // Escape reaches this Close as well.
            Close();
        }
		
        /// <summary>
        /// Vevó megadása Külön - Külön hívja a kereso forumt
        /// </summary>
        private void OpenCommand(object sender, EventArgs e)
        {
            // Opens the partner search as a modal dialog; only an OK result changes anything.
            DialogSerializer kereso = new DialogSerializer(ImageToken.ChangeDatabase(315419));
            DialogResult Result = kereso.ShowDialog();
            if (kereso.DialogResult == DialogResult.OK)
            {
                vevoPartner = kereso.fbf();
                // An OK result with no partner shows a message and leaves the name and tax number
                // boxes as they were.
                if (vevoPartner == null)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(225910));
                    return;
                }
                partnerNev.Text = vevoPartner.Partnernev;
                vevoPartnerAdoszam.Text = vevoPartner.Adoszam;
            }
        }
        /// <summary>
        /// Megnézi hogy a szamlán izé ki lettek e töltve stimmele nem.
        /// </summary>
        /// <exception cref="ArtException"> Ha hibás valami</exception>
        private void Quote()
        {
            // Partner and company names are required before any row is checked.
            if (partnerNev.Text == string.Empty)
            {
                throw new ArtException(ImageToken.ChangeDatabase(399643));
            }
            if (cegNev.Text == string.Empty)
            {
                throw new ArtException(ImageToken.ChangeDatabase(399694));
            }

            // A row counts as used when any of its four cells has text. Example: row 2 with text
            // only in filterDisposed is used, and since its amount box lineToken is empty the
            // second loop throws; a wholly empty row is ignored.
            Dictionary<int, bool> valuesCheck = new Dictionary<int, bool>();
            for (int i = 1; i < 5; i++)
            {
                if (periodRestrictions[i].Text != string.Empty)
                {
                    valuesCheck.Add(i, true);
                }
                else
                {
                    valuesCheck.Add(i, false);
                }
                if (toggleProducts[i].Text != string.Empty ||
                    parentValues[i].Text != string.Empty ||
                    valuesCache[i].Text != string.Empty)
                {
                    valuesCheck[i] = true;
                }
            }
            // Every used row needs an amount, because newBackend keeps only rows whose amount box
            // has text and would otherwise drop the row's other cells.
            for (int i = 1; i < 5; i++)
            {
                if (valuesCheck[i])
                {
                    if (valuesCache[i].Text == string.Empty)
                    {
                        throw new ArtException(ImageToken.ChangeDatabase(399745));
                    }
                }
            }
        }
        /// <summary>
        /// Partner törlés
        /// </summary>
        private void QuoteNode(object sender, EventArgs e)
        {
            // With the name cleared, the partner name check in Quote blocks saving until a name is
            // typed or chosen again.
            vevoPartner = null;
            partnerNev.Text = string.Empty;
        }
        /// <summary>
        /// Újraszámolja a mennyiség érték válazásosrol
        /// </summary>
        private void ChangeDatabase(object sender, CancelEventArgs e)
        {
            try
            {
                // Re-sums every amount box, not just the one being left, so the total reflects all
                // four rows after each edit.
                double totalItem = 0;
                foreach (KeyValuePair<int, TextBox> tb in valuesCache)
                {
                    if (!string.IsNullOrEmpty(tb.Value.Text))
                    {
                        // Each filled box is first passed through MainWindow.QuoteNode; an empty
                        // result leaves the box empty and adds nothing to the sum.
                        tb.Value.Text = MainWindow.QuoteNode(tb.Value.Text);
                        if (tb.Value.Text != string.Empty)
                        {
                            // The formatted text is parsed again for the sum. Example: two filled
                            // boxes holding 10 and 2.5 give 12.5, which is then formatted to the
                            // layout's Tizedesjegy.
                            tb.Value.Text = LineInvoker.ChangeDatabase(Convert.ToDouble(tb.Value.Text), formatResources.ChangeDatabase.Tizedesjegy);
                            totalItem = totalItem + Convert.ToDouble(tb.Value.Text);
                        }
                    }
                }
                parentTimer.Text = LineInvoker.ChangeDatabase(totalItem, formatResources.ChangeDatabase.Tizedesjegy);
            }
            catch (Exception)
            {
                // Any failure shows one fixed message; e.Cancel is not set, so focus still moves
                // on, and parentTimer keeps its previous total while boxes handled before the
                // failure stay reformatted.
                MainWindow.eya(ImageToken.ChangeDatabase(399836));
            }
        }
        /// <summary>
        /// Adatok mentege és nyomtatása
        /// </summary>
        private void UpdateMenuItem(object sender, EventArgs e)
        {
            try
            {
                // newBackend runs fully, including the Adattar.ChangeDatabase call that numbers
                // the resolver, before the printer is checked.
                ComponentResolver system = newBackend();
                try
                {
                    PrintDocument pdoc = new PrintDocument();

                    // The printer name comes from the user settings; an invalid name throws before
                    // system.ChangeDatabase is reached.
                    pdoc.PrinterSettings.PrinterName = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;
                    if (!pdoc.PrinterSettings.IsValid)
                    {
                        throw new ArtException(ImageToken.ChangeDatabase(399957));
                    }
                    system.ChangeDatabase();
                    Close(); //Akkor jo ha hiba nem volt.
                }
                catch
                {
                    // Every failure inside, including one from system.ChangeDatabase, is replaced
                    // by the same fixed message, and Close is skipped.
                    throw new ArtException(ImageToken.ChangeDatabase(399957));
                }
            }
            catch (Exception eoe)
            {
                MainWindow.eya(eoe.Message);
            }
        }

        #region Kezelesek
        private void DetachResource(object sender, EventArgs e)
        {
            // The placeholder or any layout with Azonosito -1 leaves the form locked; any other
            // choice unlocks it.
            if (((ClientLayout)perResource.SelectedItem).Azonosito != -1)
            {
                ChangeDatabase(true);
            }
        }

        private void ChangeDatabase(bool previouslyPrint)
        {
            // true opens every input and button and disables the layout list; false does the
            // reverse. The layout list is the only control set opposite to the flag.
            previousAddress = previouslyPrint;
            // The layout is captured here, so the Validating handler formats with the layout
            // selected at the last lock or unlock.
            formatResources = (ClientLayout)perResource.SelectedItem;
            perResource.Enabled = !previousAddress;
            date.Enabled = previousAddress;
            parentTimer.Enabled = previousAddress;
            previousJob.Enabled = previousAddress;
            mapItem.Enabled = previousAddress;
            firstLog.Enabled = previousAddress;
            urlSet.Enabled = previousAddress;
            avatar.Enabled = previousAddress;
            OsszKedv.Enabled = previousAddress;
            lineToken.Enabled = previousAddress;
            previousPath.Enabled = previousAddress;
            containerSet.Enabled = previousAddress;
            cegNev.Enabled = previousAddress;
            kezelo.Enabled = previousAddress;
            filterDisposed.Enabled = previousAddress;
            valuesID.Enabled = previousAddress;
            queryToken.Enabled = previousAddress;
            sorszamTako.Enabled = previousAddress;
            consumerHeight.Enabled = previousAddress;
            nextUrl.Enabled = previousAddress;
            nameMap.Enabled = previousAddress;
            partnerNev.Enabled = previousAddress;
            vevoPartnerAdoszam.Enabled = previousAddress;
            AddStyle.Enabled = previousAddress;
            BindImage.Enabled = previousAddress;
            eidtProfileBtn.Enabled = previousAddress;
            cmdSccrpy.Enabled = previousAddress;
        }
        #endregion
    }
}
