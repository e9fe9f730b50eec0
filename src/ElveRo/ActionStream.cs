/*
 * Abstract WinForms base for product editor forms that builds its fields at run time. The
 * constructor asks the subclass's ChangeDatabase() for columns of TemplateCollection items,
 * creates a control for each one, and lays the controls out on a grid. Every control's Name is its
 * enum member name, and QuoteNode(string) finds controls later by a linear search on that name.
 * The two price boxes, valuesCache and parentValues, are converted into each other through the
 * selected Afakulcs. The conversionDisabled flag stops the handlers from feeding back into each
 * other, and lastConversionDirection records which box a change of VAT rate should recompute from.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System.Linq;

namespace ElveRo
{

    /// <summary>
    /// Termek szerkeszto formok kozos ososztalya
    /// </summary>
    internal abstract class ActionStream : Form
    {
        /// <summary>
        /// Built once for the type and covers all 33 enum members, so the caption lookups in
        /// AddControl and in the check box branch never miss. A new enum member needs an entry here
        /// as well. nextUrl and valuesID use the same resource id, so they show the same caption.
        /// </summary>
        private static readonly Dictionary<TemplateCollection, string> captions =
            new Dictionary<TemplateCollection, string>
            {
                {TemplateCollection.parentPropStore, ImageToken.ChangeDatabase(343446)},
                {TemplateCollection.parentUrl, ImageToken.ChangeDatabase(370262)},
                {TemplateCollection.idAvailable, ImageToken.ChangeDatabase(370305)},
                {TemplateCollection.activeTimer, ImageToken.ChangeDatabase(281684)},
                {TemplateCollection.parentValues, ImageToken.ChangeDatabase(343366)},
                {TemplateCollection.nameHandle, ImageToken.ChangeDatabase(201019)},
                {TemplateCollection.activeId, ImageToken.ChangeDatabase(370342)},
                {TemplateCollection.variablePosition, ImageToken.ChangeDatabase(370375)},
                {TemplateCollection.valuesCache, ImageToken.ChangeDatabase(367335)},
                {TemplateCollection.previousAddress, ImageToken.ChangeDatabase(204922)},
                {TemplateCollection.activeData, ImageToken.ChangeDatabase(272096)},
                {TemplateCollection.pathHeader, ImageToken.ChangeDatabase(272275)},
                {TemplateCollection.optionsHandle, ImageToken.ChangeDatabase(370398)},
                {TemplateCollection.filterDisposed, ImageToken.ChangeDatabase(370437)},
                {TemplateCollection.lineToken, ImageToken.ChangeDatabase(363567)},
                {TemplateCollection.firstLog, ImageToken.ChangeDatabase(204862)},
                {TemplateCollection.nextUrl, ImageToken.ChangeDatabase(204219)},
                {TemplateCollection.valuesID, ImageToken.ChangeDatabase(204219)},
                {TemplateCollection.previousPath, ImageToken.ChangeDatabase(370468)},
                {TemplateCollection.urlSet, ImageToken.ChangeDatabase(370503)},
                {TemplateCollection.nameMap, ImageToken.ChangeDatabase(197907)},
                {TemplateCollection.parentHandler, ImageToken.ChangeDatabase(203939)},
                {TemplateCollection.cancelCount, ImageToken.ChangeDatabase(204003)},
                {TemplateCollection.queryToken, ImageToken.ChangeDatabase(370538)},
                {TemplateCollection.containerSet, ImageToken.ChangeDatabase(370559)},
                {TemplateCollection.parentTimer, ImageToken.ChangeDatabase(370574)},
                {TemplateCollection.urlMap, ImageToken.ChangeDatabase(370615)},
                {TemplateCollection.currentUrl, ImageToken.ChangeDatabase(370654)},
                {TemplateCollection.handlerMap, ImageToken.ChangeDatabase(370697)},
                {TemplateCollection.nextNames, ImageToken.ChangeDatabase(204043)},
                {TemplateCollection.dataPosition, ImageToken.ChangeDatabase(370738)},
                {TemplateCollection.addressAvailable, ImageToken.ChangeDatabase(204016)},
                {TemplateCollection.captionHeader, ImageToken.ChangeDatabase(370777)}
            };

        /// <summary>
        ///     Ideiglenesen kikapcsolja az atszamitast.
        /// </summary>
        private bool conversionDisabled;

        /// <summary>
        ///     Az utolso atszamitas iranya
        /// </summary>
        private bool lastConversionDirection;


        /// <summary>
        ///     Afakulcs
        /// </summary>
        protected ComboBox btt;

        /// <summary>
        ///     Vevo kedvezmenyi kategoria
        /// </summary>
        protected ComboBox btu;

        /// <summary>
        ///     Mennyisegi egyseg
        /// </summary>
        protected ComboBox btv;

        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Az ellenorzo gomb megnyomasakor hivott fuggveny, a termeket adja vissza.
        /// </summary>
        /// <returns></returns>
        protected abstract Termek EditForm();


        /// <summary>
        /// A formon megjelenitendo elemek oszloponkent
        /// </summary>
        internal abstract List<List<TemplateCollection>> ChangeDatabase();


       
        /// <summary>
        ///     Tallozo gomb
        /// </summary>
        private readonly Button browseButton = new Button();

        /// <summary>
        ///     Feliratok tombje
        /// </summary>
        private readonly Label[] labels = new Label[12];

        /// <summary>
        ///     Ellenorző gomb
        /// </summary>
        protected Button bts = new Button();

        /// <summary>
        ///     Bezaras gomb
        /// </summary>
        protected Button valuesCache = new Button();

        /// <summary>
        ///     A boxok tombje
        /// </summary>
        protected TextBox[] btw = new TextBox[12];

        /// <summary>
        ///     Konstruktor
        /// </summary>
        protected ActionStream()
        {
            // ChangeDatabase is abstract and is called from this base constructor, so it runs
            // before the subclass constructor body. An override must not rely on state set up
            // there.
            InitializeComponent();
            // The subclass's lists must include parentPropStore, parentUrl, idAvailable,
            // parentValues, valuesCache, activeId and activeData. Those controls are looked up by
            // name below and dereferenced, so a missing one fails construction.
            List<List<TemplateCollection>> columns = ChangeDatabase();
            int column = 0;
            int row = 0;
            foreach (List<TemplateCollection> columnItems in columns)
            {
                // The row count restarts for every column. After the loop, row holds the row count
                // of the last column processed, not of the tallest one.
                row = 0;
                foreach (TemplateCollection item in columnItems)
                {
                    string name = item.ToString();
                    Control control = null;

                    bool showPosition = true;
                    // Names are tested in a fixed order and the first matching substring decides
                    // the control type. Renaming an enum member therefore changes both the lookup
                    // key and the kind of control it gets.
                    if (name.Contains(ImageToken.ChangeDatabase(370802)))
                    {
                        // Minden termektulajdonsag kulon mezot kap
                        for (int i = 0; i < Termek.getTermektulajdonsagokSzama(); i++)
                        {
                            control = new System.Windows.Forms.TextBox();
                            // Each property box is named with a 1-based suffix, so a count of 3
                            // gives name+"1", name+"2" and name+"3" on three rows. A count of 0
                            // adds nothing. Because these names differ from the member name,
                            // QuoteNode(item) cannot find these boxes.
                            AddControl(column, ref row, item, name + (i + 1), control, showPosition);
                        }
                    }
                    else
                    {
                        if (name.Contains(ImageToken.ChangeDatabase(370815)))
                        {
                            control = new TextBox();
                        }
                        else
                        {
                            if (name.Contains(ImageToken.ChangeDatabase(370822)))
                            {
                                control = new ComboBox();
                                ((ComboBox) control).DropDownStyle = ComboBoxStyle.DropDownList;
                            }
                            else if (name.Contains(ImageToken.ChangeDatabase(370829)))
                            {
                                // A check box carries its caption itself, so no separate label is
                                // made and the box starts at the column's left edge rather than
                                // 150 px further in.
                                control = new CheckBox();
                                control.Text = captions[item];
                                showPosition = false;
                            }
                            else if (name.Contains(ImageToken.ChangeDatabase(370836)))
                            {
                                control = new DateTimePicker();
                                
                            }
        
                        }
                    }
                   

                    // Skips the multi-property items already placed above. For any other item,
                    // control is still null if no name test matched, and AddControl dereferences
                    // it, so every listed name must match one of the tests.
                    if (!name.Contains(ImageToken.ChangeDatabase(370802)))
                    {
                        AddControl(column, ref row, item, name, control, showPosition);
                        // A cikkszam mezo melle elotag valaszto gomb kerul
                        if (item == TemplateCollection.nameMap)
                        {
                            // Runs after AddControl so the article number box already has its
                            // final Location. The inner call finds the box by name and the outer
                            // call places a 60x20 button 70 px to its left.
                            Button prefixButton = QuoteNode(QuoteNode(TemplateCollection.nameMap));
                            Controls.Add(prefixButton);
                            prefixButton.Click += PrefixButtonClick;
                        }
                    }
                }
                column++;
            }
            this.bts.Text = ImageToken.ChangeDatabase(337280);
            this.valuesCache.Text = ImageToken.ChangeDatabase(314422);
            this.bts.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.bts.Size = new System.Drawing.Size(150, 30);
            this.valuesCache.Size = new System.Drawing.Size(150, 30);

            browseButton.Text = ImageToken.ChangeDatabase(276717);
            Controls.Add(bts);
            Controls.Add(valuesCache);

            // Replaces the button created in the field initializer with one placed next to the
            // activeData control, so the Text set two lines above does not appear on the new
            // button.
            browseButton = QuoteNode(QuoteNode(TemplateCollection.activeData));

            Controls.Add(browseButton);

            // The Close and Check buttons go one row below the last row of the last column. For
            // example, with 5 rows they sit at y = 10 + 5*22 = 120, at x 320 and 475.
            valuesCache.Location = new System.Drawing.Point(320, 10 + row * 22);
            bts.Location = new System.Drawing.Point(475, 10 + row * 22);

            valuesCache.Click += CloseButtonClick;
            bts.Click += CheckButtonClick;

            browseButton.Click += BrowseButtonClick;

            // The casts throw if these names belong to a control that is not a ComboBox. The three
            // fields are used by far, fas, fat and ConvertPrice.
            btu = (ComboBox) QuoteNode(TemplateCollection.parentUrl);
            btt = (ComboBox) QuoteNode(TemplateCollection.parentPropStore);
            btv = (ComboBox) QuoteNode(TemplateCollection.idAvailable);


            // Both price boxes run the same conversion, each from its own side. The VAT handler
            // wired on the next line recomputes from whichever side converted last.
            QuoteNode(TemplateCollection.parentValues).TextChanged += ParentValuesTextChanged;
            QuoteNode(TemplateCollection.valuesCache).TextChanged += ValuesCacheTextChanged;
            ((ComboBox) QuoteNode(TemplateCollection.parentPropStore)).SelectedIndexChanged += VatRateChanged;

            QuoteNode(TemplateCollection.activeId).TextChanged += ActiveIdTextChanged;


            // The VAT SelectedIndexChanged handler is already attached, so setting SelectedIndex
            // to 0 in FillVatRates runs VatRateChanged once during construction. Each Fill method
            // throws when its list is empty, which aborts creating the form.
            FillVatRates();
            FillUnits();
            FillDiscountCategories();
            // Must run last, after every field control and label has been added, because it
            // resolves names through QuoteNode.
            createBoxes();
        }

        /// <summary>
        ///     A megadott vezerlo ele helyezett gombot keszit.
        /// </summary>
        /// <param name="target">a vezerlo, amely melle a gomb kerul</param>
        /// <returns></returns>
        protected static Button QuoteNode(Control target)
        {
            Button b = new Button();
            b.BringToFront();
            b.Text = ImageToken.ChangeDatabase(276717);
            b.Size = new System.Drawing.Size(60, 20);
            // The button is placed 70 px left of the target and 2 px higher. A target at (160, 52)
            // gives a button at (90, 50), leaving a 10 px gap before the target.
            b.Location = new System.Drawing.Point(target.Location.X - 70, target.Location.Y - 2);
            return b;
        }

        /// <summary>
        ///     Cikkszam elotag valasztasa
        /// </summary>
        /// <param name="sender">feladó</param>
        /// <param name="e">argumentumok</param>
        private void PrefixButtonClick(object sender, EventArgs e)
        {
            // Modal dialog. The box changes only when the dialog closes with OK.
            BelsaVia.Ablakok.Termekek.cikkszamElotagKivalasztasa dialog = new BelsaVia.Ablakok.Termekek.cikkszamElotagKivalasztasa();
            dialog.ShowDialog();
            // The box text is the prefix followed by its sequence string from the selected
            // CikkszamElotag.
            if (dialog.DialogResult == DialogResult.OK)
            {
                CikkszamElotag prefix = dialog.kivalasztottCikkszamElotag;
                TextBox box = (TextBox) QuoteNode(TemplateCollection.nameMap);
                box.Text = prefix.Elotag + prefix.SorszamStr;
            }
        }

        /// <param name="sender">feladó</param>
        /// <param name="e">argumentumok</param>
        private void ActiveIdTextChanged(object sender, EventArgs e)
        {
            // Writing Text back raises TextChanged again whenever the value differs. The handler
            // therefore repeats until exx returns the text the box already holds.
            QuoteNode(TemplateCollection.activeId).Text =
                BelsaVia.MainWindow.exx(QuoteNode(TemplateCollection.activeId).Text);
        }

        /// <summary>
        ///     Afakulcs valtozasakor ujraszamolja az arat az utolso irany szerint
        /// </summary>
        /// <param name="sender">feladó</param>
        /// <param name="e">argumentumok</param>
        private void VatRateChanged(object sender, EventArgs e)
        {
            // true means the last successful conversion ran from parentValues into valuesCache.
            // For example, after the user types into parentValues, a new VAT rate recomputes
            // valuesCache from it and parentValues stays as typed.
            if (lastConversionDirection)
            {
                ParentValuesTextChanged(this, new EventArgs());
            }
            else
            {
                ValuesCacheTextChanged(this, new EventArgs());
            }
        }

        /// <param name="sender">feladó</param>
        /// <param name="e">argumentumok</param>
        private void ValuesCacheTextChanged(object sender, EventArgs e)
        {
            // false selects valuesCache as the source and parentValues as the target.
            QuoteNode(false, ref lastConversionDirection, (TextBox) QuoteNode(TemplateCollection.valuesCache),
                (TextBox) QuoteNode(TemplateCollection.parentValues));
        }


        private void ParentValuesTextChanged(object sender, EventArgs e)
        {
            // true selects parentValues as the source and valuesCache as the target.
            QuoteNode(true, ref lastConversionDirection, (TextBox) QuoteNode(TemplateCollection.valuesCache),
                (TextBox) QuoteNode(TemplateCollection.parentValues));
        }

        /// <summary>
        /// Vezerlo es felirata elhelyezese a formon
        /// </summary>
        /// <param name="column">oszlop sorszama</param>
        /// <param name="row">sor sorszama, noveli</param>
        /// <param name="item">enum szerint a felirat</param>
        /// <param name="name">a vezerlo neve</param>
        /// <param name="control">a vezerlo</param>
        /// <param name="showLabel">kell-e felirat</param>
        private void AddControl(int column, ref int row, TemplateCollection item, string name,
           Control control, bool showLabel)
        {
            // Without a label the control starts at x 10. With a label, the label sits at x 10 and
            // the control moves to x 160. Each column is 520 px wide.
            int startX = 10;
            control.Size = new System.Drawing.Size(350,20);
            control.Name = name;
            if (showLabel)
            {
                Label label = new Label();
                label.AutoSize = true;
                // Substring(3) requires a name of at least three characters, which every enum
                // member name meets. Suffixed property names keep their suffix in the label name.
                label.Name = ImageToken.ChangeDatabase(369052) + name.Substring(3);
                label.Text = captions[item];
                Controls.Add(label);
                // Worked example: column 1, row 2 puts the label at (530, 54) and the control at
                // (680, 52). The control sits 2 px higher so its text lines up with the label.
                label.Location = new System.Drawing.Point(10 + column * 520, 10 + row * 22);
                label.BringToFront();
                startX += 150;
            }
            Controls.Add(control);
            // row is passed by ref and incremented here, so the caller's next control lands 22 px
            // lower.
            control.Location = new System.Drawing.Point(startX + column * 520, 8 + row * 22);
            row++;
        }

        /// <summary>
        ///     enum szerinti visszaad
        /// </summary>
        /// <param name="item">enums</param>
        /// <returns></returns>
        protected Control QuoteNode(TemplateCollection item)
        {
            // Uses the enum member name, which is the Name AddControl gave the control.
            return QuoteNode(item.ToString());
        }

        /// <summary>
        /// Nev szerint visszaadja a vezerlot
        /// </summary>
        /// <param name="name">a vezerlo neve</param>
        /// <returns></returns>
        protected Control QuoteNode(string name)
        {
            // Searches only the form's direct child controls and returns the first name match. It
            // returns null when nothing matches, so callers that cast or dereference the result
            // depend on the control having been added.
            foreach (Control control in Controls)
            {
                if (control.Name == name)
                {
                   return control;
                }
            }

            return null;
        }

        private void createBoxes()
        {
            // Each lookup that finds nothing leaves null in the array slot. A found control of
            // another type makes the cast throw.
            btw[0] = (TextBox)QuoteNode(ImageToken.ChangeDatabase(369059));
            btw[1] = (TextBox)QuoteNode(ImageToken.ChangeDatabase(369080));
            btw[2] = (TextBox)QuoteNode(ImageToken.ChangeDatabase(369101));
            btw[3] = (TextBox)QuoteNode(ImageToken.ChangeDatabase(369122));
            btw[4] = (TextBox)QuoteNode(ImageToken.ChangeDatabase(369143));
            btw[5] = (TextBox)QuoteNode(ImageToken.ChangeDatabase(369164));
            btw[6] = (TextBox)QuoteNode(ImageToken.ChangeDatabase(369185));
            btw[7] = (TextBox)QuoteNode(ImageToken.ChangeDatabase(369206));
            btw[8] = (TextBox)QuoteNode(ImageToken.ChangeDatabase(369227));
            btw[9] = (TextBox)QuoteNode(ImageToken.ChangeDatabase(369248));
            btw[10] = (TextBox)QuoteNode(ImageToken.ChangeDatabase(369271));
            btw[11] = (TextBox)QuoteNode(ImageToken.ChangeDatabase(369294));

            labels[0] = (Label)QuoteNode(ImageToken.ChangeDatabase(369317));
            labels[1] = (Label)QuoteNode(ImageToken.ChangeDatabase(369338));
            labels[2] = (Label)QuoteNode(ImageToken.ChangeDatabase(369359));
            labels[3] = (Label)QuoteNode(ImageToken.ChangeDatabase(369380));
            labels[4] = (Label)QuoteNode(ImageToken.ChangeDatabase(369401));
            labels[5] = (Label)QuoteNode(ImageToken.ChangeDatabase(369422));
            labels[6] = (Label)QuoteNode(ImageToken.ChangeDatabase(369443));
            labels[7] = (Label)QuoteNode(ImageToken.ChangeDatabase(369464));
            labels[8] = (Label)QuoteNode(ImageToken.ChangeDatabase(369485));
            labels[9] = (Label)QuoteNode(ImageToken.ChangeDatabase(369506));
            labels[10] = (Label)QuoteNode(ImageToken.ChangeDatabase(369529));
            labels[11] = (Label)QuoteNode(ImageToken.ChangeDatabase(369552));

            // Hands both filled arrays to MainWindow.ChangeDatabase.ChangeDatabase.
            MainWindow.ChangeDatabase.ChangeDatabase(this.btw, this.labels);
        }

        /// <summary>
        /// Afakulcsok toltese
        /// </summary>
        private void FillVatRates()
        {
            // The items are Afakulcs objects, which far() casts back from SelectedItem.
            ComboBox box = (ComboBox) QuoteNode(ActionStream.TemplateCollection.parentPropStore);

            List<Afakulcs> vatRates = Adattar.eqe();
            // An empty list throws here, so the form cannot be built without at least one VAT
            // rate.
            if (vatRates.Count == 0)
            {
                throw new Exception(ImageToken.ChangeDatabase(369575));
            }

            foreach (Afakulcs vatRate in vatRates)
            {
                box.Items.Add(vatRate);
            }
            // Selecting the first item guarantees btt has a selection after construction. This
            // assignment also fires VatRateChanged.
            box.SelectedIndex = 0;
        }

        /// <summary>
        /// Kedvezmenyi kategoriak toltese
        /// </summary>
        private void FillDiscountCategories()
        {
            ComboBox box = (ComboBox) QuoteNode(ActionStream.TemplateCollection.parentUrl);

            // Same pattern as FillVatRates: an empty list throws, otherwise the first category is
            // selected.
            List<KedvezmenyKategoria> categories = Adattar.eqh();

            if (categories.Count == 0)
            {
                throw new Exception(ImageToken.ChangeDatabase(369624));
            }

            foreach (KedvezmenyKategoria category in categories)
            {
                box.Items.Add(category);
            }
            box.SelectedIndex = 0;
        }

        /// <summary>
        /// Mennyisegi egysegek toltese
        /// </summary>
        private void FillUnits()
        {
            ComboBox box = (ComboBox) QuoteNode(ActionStream.TemplateCollection.idAvailable);

            // Same pattern again: an empty list throws, otherwise the first unit is selected.
            List<MennyisegiEgyseg> units = Adattar.eqj();
            if (units.Count == 0)
            {
                throw new Exception(ImageToken.ChangeDatabase(369689));
            }

            foreach (MennyisegiEgyseg unit in units)
            {
                box.Items.Add(unit);
            }
            box.SelectedIndex = 0;
        }

        /// <summary>
        /// Tallozo ablak megnyitasa
        /// </summary>
        /// <param name="sender">feladó</param>
        /// <param name="e">argumentumok</param>
        private void BrowseButtonClick(object sender, EventArgs e)
        {
            // Modal dialog. Only an OK result copies dialog.bwv into the activeData control.
            DriveQueue dialog = new DriveQueue();
            dialog.ShowDialog();
            if (dialog.DialogResult == DialogResult.OK)
            {
                QuoteNode(TemplateCollection.activeData.ToString()).Text = dialog.bwv;
            }
        }


        private void CheckButtonClick(object sender, EventArgs e)
        {
            // The Termek returned by the subclass is not used here. What the check does is up to
            // the subclass's EditForm.
            EditForm();
        }

        private void CloseButtonClick(object sender, EventArgs e)
        {
            // Closes the form, which leads to Dispose.
            Close();
        }

        ///  <summary>
        /// Visszaadja a kivalasztott afakulcsot
        ///  </summary>
        ///  <returns></returns>
        protected Afakulcs far()
        {
            // Returns null when nothing is selected, because casting a null SelectedItem gives
            // null.
            return (Afakulcs) btt.SelectedItem;
        }

        ///  <summary>
        /// Visszaadja a kivalasztott kedvezmenyi kategoriat
        ///  </summary>
        ///  <returns></returns>
        protected KedvezmenyKategoria fas()
        {
            return (KedvezmenyKategoria) btu.SelectedItem;
        }

        ///  <summary>
        ///  Ellenorzi a kotelezo mezok kitolteset
        ///  </summary>
        ///  <returns></returns>
        protected bool fat()
        {
            // Only the parentValues price is required; valuesCache is not checked.
            TextBox priceBox = (TextBox) QuoteNode(ActionStream.TemplateCollection.parentValues);
            // Checks run in a fixed order, and only the first failure shows its message through
            // MainWindow.eya before returning false.
            if (QuoteNode(ActionStream.TemplateCollection.variablePosition).Text == string.Empty)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(369752));
                return false;
            }

            // The three combo boxes get index 0 during construction, so these checks fail only if
            // the selection was cleared later.
            if (btv.SelectedIndex < 0)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(369815));
                return false;
            }

            if (btu.SelectedIndex < 0)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(369892));
                return false;
            }

            if (btt.SelectedIndex < 0)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(369975));
                return false;
            }


            // An empty price fails even when every other field is filled.
            if (priceBox.Text == string.Empty)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(370048));
                return false;
            }


            return true;
        }

        /// <summary>
        ///     A ket ar mezo kozotti atszamitas, hiba eseten mindket mezot uriti
        /// </summary>
        /// <param name="fromParentValues">true eseten a parentValues mezobol szamol</param>
        /// <param name="lastDirection">az utolso atszamitas iranya</param>
        /// <param name="valuesCacheBox"></param>
        /// <param name="parentValuesBox"></param>
        protected void QuoteNode(bool fromParentValues, ref bool lastDirection, TextBox valuesCacheBox,
           TextBox parentValuesBox)
        {
            // While the flag is set, TextChanged events caused by code writing into the boxes do
            // nothing, which stops the two boxes from updating each other in a loop.
            if (!conversionDisabled)
            {
                try
                {
                    // Picks the source and target so that the same pair of boxes serves both
                    // directions.
                    ConvertPrice(fromParentValues ? parentValuesBox : valuesCacheBox, fromParentValues ? valuesCacheBox : parentValuesBox,
                        fromParentValues);
                    // Updated only after a conversion completes without an exception, so a failed
                    // attempt keeps the previous direction for VatRateChanged.
                    lastDirection = fromParentValues;
                }
                catch (Exception exc)
                {
                    // Any exception from ConvertPrice, such as a missing VAT rate or text that
                    // does not parse as a number, shows its message and clears both prices.
                    MainWindow.eya(exc.Message);
                    // Both boxes are cleared with the flag set so that clearing does not start
                    // another conversion. The flag ends false even when ConvertPrice threw after
                    // setting it to true itself.
                    conversionDisabled = true;
                    valuesCacheBox.Text = string.Empty;
                    parentValuesBox.Text = string.Empty;
                    conversionDisabled = false;
                }
            }
        }

        /// <summary>
        /// Az afakulcs alapjan atszamitja az arat
        /// </summary>
        /// <param name="source">innen jon</param>
        /// <param name="target">ide kerul az eredmeny</param>
        /// <param name="forward">az atszamitas iranya</param>
        private void ConvertPrice(TextBox source, TextBox target, bool forward)
        {
            // Throws before any box is touched, and the caller turns the exception into a message.
            if (btt.SelectedIndex < 0)
            {
                throw new Exception(ImageToken.ChangeDatabase(370105));
            }

            // Writing the processed text back raises TextChanged on the source when it differs.
            // Because conversionDisabled is still false at this point, that runs a nested
            // conversion first.
            source.Text = MainWindow.EditForm(source.Text);
            if (source.Text == string.Empty)
            {
                // An empty source releases the other box, so the user can enter a price on that
                // side instead.
                target.Enabled = true;
                return;
            }
            // While the source holds a price, the computed box is disabled, so only one side is
            // edited at a time.
            target.Enabled = false;

            // Set before writing target.Text, so the target's own TextChanged handler returns
            // without converting back.
            this.conversionDisabled = true;
            Afakulcs vatRate = null;

            vatRate = far();

            double result = Convert.ToDouble(source.Text);
            if (forward)
            {
                // Rounds to Termek.TIZEDESJEGYEK_SZAMA digits using Math.Round's default
                // midpoint-to-even rule, so with 2 digits 0.125 becomes 0.12. ToString formats the
                // result in the current culture.
                target.Text =
                    Math.Round(vatRate.ChangeDatabase(result), Termek.TIZEDESJEGYEK_SZAMA).ToString();
            }
            else
            {
                target.Text = Math.Round(vatRate.EditForm(result), Termek.TIZEDESJEGYEK_SZAMA).ToString();
            }

            // Not reached when an exception is thrown above. In that case the caller's catch block
            // resets the flag.
            this.conversionDisabled = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only if it
            // exists; base.Dispose always runs.
            if (disposing) if (components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(594, 507);
            this.Name = ImageToken.ChangeDatabase(370164);
            Text = ImageToken.ChangeDatabase(370215);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        ///     Osszes a szerkesztő forman levő dolog enuma
        /// </summary>
        internal enum TemplateCollection
        {
            /// <summary>
            /// ToString of each member is the control Name and the key for the type tests in the
            /// constructor, so member names act as identifiers. The numeric values are explicit and
            /// run from 0 to 32.
            /// </summary>
            previousAddress = 0,
            variablePosition = 1,
            valuesCache = 2,
            parentValues = 3,
            activeId = 4,
            nameHandle = 5,
            activeData = 6,
            pathHeader = 7,
            optionsHandle = 8,
            filterDisposed = 9,
            lineToken = 10,
            firstLog = 11,
            nextUrl = 12,
            valuesID = 13,
            previousPath = 14,
            urlSet = 15,
            nameMap = 16,
            queryToken = 17,
            containerSet = 18,
            parentTimer = 19,
            urlMap = 20,
            currentUrl = 21,
            handlerMap = 22,
            nextNames = 23,
            addressAvailable = 24,
            captionHeader = 25,
            /// <summary>
            /// Mértékegység
            /// </summary>
            idAvailable = 26,
            /// <summary>
            /// Áfakulcs
            /// </summary>
            parentPropStore = 27,
            /// <summary>
            /// Vevő kedvezmenyi kategória
            /// </summary>
            parentUrl = 28,
            /// <summary>
            /// Each of these members also has a caption entry, like every member above.
            /// </summary>
            cancelCount = 29,
            dataPosition = 30,
            activeTimer = 31,
            parentHandler = 32,
        }
    }
}
