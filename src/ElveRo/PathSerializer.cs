/*
 * Edits two sets of data in one Windows Forms dialog. The first is a growing list of value rows,
 * each an EgyeniTulajdonsagControl in a flow panel. The second is ten price categories, each a
 * name text box paired with a currency combo box. The constructor builds the controls, fills the
 * category boxes from Adattar.eqr() with currency choices from Adattar.eqm(), then adds one value
 * row per ViewTable from Adattar.eqf(). Each of the two "Mentés" buttons saves only its own set
 * through an Adattar.ChangeDatabase overload, and the value-row save also closes the form when it
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;
using BelsaVia;

namespace ElveRo
{
    /// <summary>
    /// Dialog that keeps its row state in propertyControls and its category state in the text boxes
    /// and combo boxes. Nothing is written back until one of the save buttons is clicked.
    /// </summary>
    internal class PathSerializer : Form
    {
        #region Properties
        /// <summary>
        /// Maps a price-category id (1 to 10) to the text box holding that category's name.
        /// EditForm() fills it, and QuoteNode reads it by the same ids when building the saved
        /// list.
        /// </summary>
        Dictionary<int, TextBox> categoryTextBoxes;
        /// <summary>
        /// ViewTable list read from Adattar.eqf() at construction. The saved list is rebuilt from
        /// propertyControls, not from this field.
        /// </summary>
        List<ViewTable> viewTables;
        /// <summary>
        /// Initialized at declaration so that ChangeDatabase() and UpdateMenuItem() can add to it
        /// straight away. Its order is the order of the rows in valuesPanel and of the list
        /// GetViewTables() returns.
        /// </summary>
        List<EgyeniTulajdonsagControl> propertyControls = new List<EgyeniTulajdonsagControl>();
        private readonly TextBox[] previousAddress = new TextBox[12];

        #endregion

        #region Constructor
        /// <summary>
        /// Order matters: the controls must exist before EditForm() maps and fills them, and the
        /// category part is set up before the value rows are loaded.
        /// </summary>
        public PathSerializer()
        {
            // Creates and lays out every control field. Until this runs, the text box fields are
            // null and the Controls.Find lookups in EditForm() find nothing.
            IComponent();

            EditForm();
            ChangeDatabase();
        }

        /// <summary>
        /// Loads the stored ViewTable entries and turns each into an editable row in valuesPanel.
        /// </summary>
        private void ChangeDatabase()
        {
            try
            {
                // If reading fails with ArtException, an error message is shown and the method
                // returns before any row is added, so the form opens with an empty value panel.
                // Other exception types propagate out of the constructor.
                viewTables = Adattar.eqf();
            }
            catch (ArtException ex)
            {
                MainWindow.eya("Hiba a memória beolvasásakor: " + ex.Message);
                return;
            }

            // Each row's caption is built from sf plus one: an entry with sf 0 becomes "Érték 1"
            // and one with sf 2 becomes "Érték 3".
            foreach (ViewTable s in Adattar.eqf())
            {
                EgyeniTulajdonsagControl control = new EgyeniTulajdonsagControl("Érték " + (s.sf + 1), ".");
                // The control goes into propertyControls and valuesPanel in the same step, so list
                // position and panel position stay aligned.
                propertyControls.Add(control);

                // Shows the entry's stored previousAddress as the row's starting value.
                control.setValue(s.previousAddress);
                valuesPanel.Controls.Add(control);
            }

        }

        /// <summary>
        /// Binds the ten category text boxes to their ids, gives each combo box the currency list,
        /// then shows the stored categories.
        /// </summary>
        private void EditForm()
        {
            categoryTextBoxes = new Dictionary<int, TextBox>();
            // The id a box is saved under comes from this map, not from the label beside it. For
            // example, nameHandle is id 5 but its label reads "8. Kategória :", and each combo box
            // i sits on the same row as the text box with id i.
            categoryTextBoxes.Add(1, filterDisposed);
            categoryTextBoxes.Add(2, valuesCache);
            categoryTextBoxes.Add(3, parentValues);
            categoryTextBoxes.Add(4, activeId);
            categoryTextBoxes.Add(5, nameHandle);
            categoryTextBoxes.Add(6, activeData);
            categoryTextBoxes.Add(7, pathHeader);
            categoryTextBoxes.Add(8, optionsHandle);
            categoryTextBoxes.Add(9, priceCategory9TextBox);
            categoryTextBoxes.Add(10, priceCategory10TextBox);

            // The loop runs from 1 to 10 to match the Name values "baseComboBox1" to
            // "baseComboBox10" set in IComponent(). Find searches child controls too (true), which
            // reaches the combo boxes inside priceCategoriesGroupBox.
            for (int i =1; i<=10; i++)
            {
                ComboBox cb = ((ComboBox)this.Controls.Find("baseComboBox" + i, true)[0]);
                // A fresh list is made for each combo box because combo boxes bound to the same
                // list object in one binding context share a current position, so picking a
                // currency in one would change them all.
                List<Penznem> currencies = new List<Penznem>(Adattar.eqm());
                cb.DataSource = currencies;
            }

            List<Arkategoria> arkategoria = Adattar.eqr();
            // Only the categories returned here are filled in; boxes with no matching entry stay
            // empty with the combo's default selection.
            foreach (Arkategoria aktuelisAkat in arkategoria)
            {
                // An Azonosito outside 1 to 10 throws KeyNotFoundException from the indexer, and
                // this is not caught in the constructor. If two entries share an id, the later one
                // overwrites the first.
                categoryTextBoxes[aktuelisAkat.Azonosito].Text = aktuelisAkat.Nev;
                ComboBox cbx = (ComboBox)this.Controls.Find("baseComboBox" + aktuelisAkat.Azonosito, true)[0];
                // FindStringExact compares against each item's displayed text, which is its
                // ToString() here because no DisplayMember is set. If no item matches Jel it
                // returns -1, and that index leaves the combo box with no selection.
                cbx.SelectedIndex = cbx.FindStringExact(aktuelisAkat.Penznem.Jel);
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Builds one ViewTable per row in propertyControls order; with no rows the result is an
        /// empty list.
        /// </summary>
        public List<ViewTable> GetViewTables()
        {
            List<ViewTable> result = new List<ViewTable>();
            
            for (int i = 0; i < propertyControls.Count; i++)
            {
                ViewTable prfb = new ViewTable();
                // Every entry gets sf 0 and variablePosition "."; only previousAddress, taken from
                // the row control, differs between entries.
                prfb.sf = 0;
                prfb.previousAddress = propertyControls[i].getValue();
                prfb.variablePosition = ".";
                result.Add(prfb);
            }

            return result;
        }

        /// <summary>
        /// Writes the current rows in one call and reports the outcome as a bool, so the caller can
        /// decide whether to close.
        /// </summary>
        private bool SaveViewTables()
        {
            List<ViewTable> lsi;
            lsi = GetViewTables();
            try
            {
                // This is the List<ViewTable> overload of Adattar.ChangeDatabase; QuoteNode calls
                // the List<Arkategoria> overload.
                Adattar.ChangeDatabase(lsi);
                return true;
            }
            catch (ArtException ex)
            {
                // Only ArtException is caught and turned into a message and false; any other
                // exception goes on to the click handler that called this.
                MainWindow.eya("Valami hiba történt a(z) vonalkódprofil menetése közben... "+ex.Message);
                return false;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Click handler of saveAndCloseButton. It is named like the loader but told apart by its
        /// event-handler parameters.
        /// </summary>
        private void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            // Nothing is saved unless MainWindow.exw() returns true.
            if (MainWindow.exw())
            {
                // The form closes only after a successful save; if SaveViewTables() returns false
                // it stays open with the user's rows intact.
                if (SaveViewTables()) Close();
            }
        }

        /// <summary>
        /// Event-handler overload that closes the form without saving anything.
        /// </summary>
        private void EditForm(object previousAddress, EventArgs variablePosition)
        {
            Close();
        }

        /// <summary>
        /// Click handler of the category "Mentés" button: collects all ten categories from the form
        /// and saves them together.
        /// </summary>
        private void QuoteNode(object previousAddress, EventArgs variablePosition)
        {
            try
            {
                // Always holds exactly ten entries, ids 1 to 10, however many categories eqr()
                // returned at load time.
                List<Arkategoria> loysaador = new List<Arkategoria>();
                for (int i = 1; i <= 10; i++)
                {
                    // The combo box lookup indexes [0] and throws if no control has the name; that
                    // exception lands in the catch below. The name box comes from the id map.
                    ComboBox cb = ((ComboBox)this.Controls.Find("baseComboBox" + i, true)[0]);
                    // This lookup cannot miss, because EditForm() adds every key from 1 to 10.
                    TextBox tb = categoryTextBoxes[i];

                    // With the DropDownList style, SelectedItem is either one of the bound Penznem
                    // items or null when nothing is selected; a null casts through and is saved as
                    // a null Penznem.
                    Arkategoria lofo = new Arkategoria()
                        {
                            Azonosito = i,
                            Nev = tb.Text,
                            Penznem = (Penznem)cb.SelectedItem
                        };

                    loysaador.Add(lofo);
                }
                // The success message is reached only if building the list and saving both finish
                // without throwing.
                Adattar.ChangeDatabase(loysaador);
                MainWindow.eyb("Menetés sikerült...");
            }
            catch (Exception m)
            {
                // Any exception, including a failed lookup or a failed save, ends with its message
                // shown and nothing else; the form stays open.
                MainWindow.eya(m.Message);
            }
        }

        /// <summary>
        /// Click handler of addDimensionButton: appends one empty row.
        /// </summary>
        private void UpdateMenuItem(object previousAddress, EventArgs variablePosition)
        {
            // The caption number is one more than the rows already in the panel. With three rows
            // loaded, the new one is "Érték 4". The count matches propertyControls because only
            // this class adds controls to valuesPanel.
            EgyeniTulajdonsagControl control = new EgyeniTulajdonsagControl("Érték " + (valuesPanel.Controls.Count + 1), ".");
            propertyControls.Add(control);
            
            // A new row starts with an empty value, so saving without editing it stores "" as its
            // previousAddress.
            control.setValue("");
            valuesPanel.Controls.Add(control);
        }
        #endregion

        #region Controllers
        /// <summary>
        /// Disposes the components container when called with disposing true, then lets the Form
        /// base class release the child controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is only disposed when it is non-null.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code 
        /// <summary>
        /// Creates, places and wires every control. The Name strings differ from the field names,
        /// and the only code that depends on a Name is the "baseComboBox" + i lookup.
        /// </summary>
        private void IComponent()
        {
            this.saveAndCloseButton = new System.Windows.Forms.Button();
            this.variablePosition = new System.Windows.Forms.Button();
            this.priceCategory9TextBox = new System.Windows.Forms.TextBox();
            this.priceCategory9Label = new System.Windows.Forms.Label();
            this.priceCategory10TextBox = new System.Windows.Forms.TextBox();
            this.priceCategory10Label = new System.Windows.Forms.Label();
            this.valuesCache = new System.Windows.Forms.TextBox();
            this.priceCategory2Label = new System.Windows.Forms.Label();
            this.parentValues = new System.Windows.Forms.TextBox();
            this.priceCategory3Label = new System.Windows.Forms.Label();
            this.activeId = new System.Windows.Forms.TextBox();
            this.priceCategory4Label = new System.Windows.Forms.Label();
            this.nameHandle = new System.Windows.Forms.TextBox();
            this.priceCategory5Label = new System.Windows.Forms.Label();
            this.activeData = new System.Windows.Forms.TextBox();
            this.priceCategory6Label = new System.Windows.Forms.Label();
            this.pathHeader = new System.Windows.Forms.TextBox();
            this.priceCategory7Label = new System.Windows.Forms.Label();
            this.optionsHandle = new System.Windows.Forms.TextBox();
            this.priceCategory8Label = new System.Windows.Forms.Label();
            this.filterDisposed = new System.Windows.Forms.TextBox();
            this.priceCategory1Label = new System.Windows.Forms.Label();
            this.valuesGroupBox = new System.Windows.Forms.GroupBox();
            this.valuesPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.priceCategoriesGroupBox = new System.Windows.Forms.GroupBox();
            this.baseComboBox10 = new System.Windows.Forms.ComboBox();
            this.baseComboBox9 = new System.Windows.Forms.ComboBox();
            this.baseComboBox8 = new System.Windows.Forms.ComboBox();
            this.baseComboBox7 = new System.Windows.Forms.ComboBox();
            this.baseComboBox6 = new System.Windows.Forms.ComboBox();
            this.baseComboBox5 = new System.Windows.Forms.ComboBox();
            this.baseComboBox4 = new System.Windows.Forms.ComboBox();
            this.baseComboBox3 = new System.Windows.Forms.ComboBox();
            this.baseComboBox2 = new System.Windows.Forms.ComboBox();
            this.baseComboBox1 = new System.Windows.Forms.ComboBox();
            this.addDimensionButton = new System.Windows.Forms.Button();
            // Layout is suspended while properties are set and resumed at the end, so the form is
            // not relaid out after each change.
            this.valuesGroupBox.SuspendLayout();
            this.priceCategoriesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveAndCloseButton
            // 
            this.saveAndCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.saveAndCloseButton.Location = new System.Drawing.Point(738, 210);
            // This Name string is not used for lookups, so it can differ from the field name.
            this.saveAndCloseButton.Name = "uhaqt";
            this.saveAndCloseButton.Size = new System.Drawing.Size(118, 40);
            this.saveAndCloseButton.TabIndex = 64;
            this.saveAndCloseButton.Text = "Mentés";
            this.saveAndCloseButton.UseVisualStyleBackColor = true;
            // Wires this button to the saving ChangeDatabase(object, EventArgs) overload, not to
            // the loader of the same name.
            this.saveAndCloseButton.Click += new System.EventHandler(this.ChangeDatabase);
            // 
            // variablePosition
            // 
            this.variablePosition.Location = new System.Drawing.Point(738, 88);
            this.variablePosition.Name = "button1";
            this.variablePosition.Size = new System.Drawing.Size(118, 40);
            this.variablePosition.TabIndex = 87;
            this.variablePosition.Text = "Mentés";
            this.variablePosition.UseVisualStyleBackColor = true;
            // Both buttons read "Mentés"; the group box a button sits in shows which set it saves.
            // This one calls QuoteNode for the categories.
            this.variablePosition.Click += new System.EventHandler(this.QuoteNode);
            // 
            // priceCategory9TextBox
            // 
            this.priceCategory9TextBox.Location = new System.Drawing.Point(665, 28);
            // Category id 9 box, in the right column at the first row.
            this.priceCategory9TextBox.Name = "autoTextBox1";
            this.priceCategory9TextBox.Size = new System.Drawing.Size(119, 20);
            this.priceCategory9TextBox.TabIndex = 79;
            // 
            // priceCategory9Label
            // 
            this.priceCategory9Label.AutoSize = true;
            this.priceCategory9Label.Location = new System.Drawing.Point(581, 31);
            this.priceCategory9Label.Name = "autoLabel1";
            this.priceCategory9Label.Size = new System.Drawing.Size(70, 13);
            this.priceCategory9Label.TabIndex = 86;
            // Label numbers follow the on-screen reading order, not the ids in categoryTextBoxes.
            this.priceCategory9Label.Text = "6. Kategória :";
            // 
            // priceCategory10TextBox
            // 
            this.priceCategory10TextBox.Location = new System.Drawing.Point(665, 54);
            this.priceCategory10TextBox.Name = "baseTextBox2";
            this.priceCategory10TextBox.Size = new System.Drawing.Size(119, 20);
            this.priceCategory10TextBox.TabIndex = 81;
            // 
            // priceCategory10Label
            // 
            this.priceCategory10Label.AutoSize = true;
            this.priceCategory10Label.Location = new System.Drawing.Point(581, 57);
            this.priceCategory10Label.Name = "baseLabel2";
            this.priceCategory10Label.Size = new System.Drawing.Size(76, 13);
            this.priceCategory10Label.TabIndex = 85;
            this.priceCategory10Label.Text = "7. Kategória :";
            // 
            // valuesCache
            // 
            this.valuesCache.Location = new System.Drawing.Point(105, 54);
            // Category id 2 box, in the left column, second row.
            this.valuesCache.Name = "valuesCache";
            this.valuesCache.Size = new System.Drawing.Size(119, 20);
            this.valuesCache.TabIndex = 69;
            // 
            // priceCategory2Label
            // 
            this.priceCategory2Label.AutoSize = true;
            this.priceCategory2Label.Location = new System.Drawing.Point(22, 57);
            this.priceCategory2Label.Name = "Label4";
            this.priceCategory2Label.Size = new System.Drawing.Size(70, 13);
            this.priceCategory2Label.TabIndex = 84;
            this.priceCategory2Label.Text = "2. Kategória :";
            // 
            // parentValues
            // 
            this.parentValues.Location = new System.Drawing.Point(105, 80);
            this.parentValues.Name = "baseTextBox3";
            this.parentValues.Size = new System.Drawing.Size(119, 20);
            this.parentValues.TabIndex = 71;
            // 
            // priceCategory3Label
            // 
            this.priceCategory3Label.AutoSize = true;
            this.priceCategory3Label.Location = new System.Drawing.Point(22, 83);
            this.priceCategory3Label.Name = "baseLabel3";
            this.priceCategory3Label.Size = new System.Drawing.Size(70, 13);
            this.priceCategory3Label.TabIndex = 83;
            this.priceCategory3Label.Text = "3. Kategória :";
            // 
            // activeId
            // 
            this.activeId.Location = new System.Drawing.Point(105, 106);
            this.activeId.Name = "baseTextBox4";
            this.activeId.Size = new System.Drawing.Size(119, 20);
            this.activeId.TabIndex = 72;
            // 
            // priceCategory4Label
            // 
            this.priceCategory4Label.AutoSize = true;
            this.priceCategory4Label.Location = new System.Drawing.Point(22, 109);
            this.priceCategory4Label.Name = "baseLabel4";
            this.priceCategory4Label.Size = new System.Drawing.Size(70, 13);
            this.priceCategory4Label.TabIndex = 82;
            this.priceCategory4Label.Text = "4. Kategória :";
            // 
            // nameHandle
            // 
            this.nameHandle.Location = new System.Drawing.Point(380, 28);
            this.nameHandle.Name = "autoTextBox2";
            this.nameHandle.Size = new System.Drawing.Size(119, 20);
            this.nameHandle.TabIndex = 73;
            // 
            // priceCategory5Label
            // 
            this.priceCategory5Label.AutoSize = true;
            this.priceCategory5Label.Location = new System.Drawing.Point(296, 31);
            this.priceCategory5Label.Name = "autoLabel2";
            this.priceCategory5Label.Size = new System.Drawing.Size(70, 13);
            this.priceCategory5Label.TabIndex = 80;
            // Sits beside nameHandle, which is category id 5 in categoryTextBoxes.
            this.priceCategory5Label.Text = "8. Kategória :";
            // 
            // activeData
            // 
            this.activeData.Location = new System.Drawing.Point(380, 54);
            this.activeData.Name = "autoTextBox3";
            this.activeData.Size = new System.Drawing.Size(119, 20);
            this.activeData.TabIndex = 75;
            // 
            // priceCategory6Label
            // 
            this.priceCategory6Label.AutoSize = true;
            this.priceCategory6Label.Location = new System.Drawing.Point(296, 57);
            this.priceCategory6Label.Name = "autoLabel3";
            this.priceCategory6Label.Size = new System.Drawing.Size(70, 13);
            this.priceCategory6Label.TabIndex = 76;
            this.priceCategory6Label.Text = "9. Kategória :";
            // 
            // pathHeader
            // 
            this.pathHeader.Location = new System.Drawing.Point(380, 80);
            this.pathHeader.Name = "autoTextBox4";
            this.pathHeader.Size = new System.Drawing.Size(119, 20);
            this.pathHeader.TabIndex = 77;
            // 
            // priceCategory7Label
            // 
            this.priceCategory7Label.AutoSize = true;
            this.priceCategory7Label.Location = new System.Drawing.Point(296, 83);
            this.priceCategory7Label.Name = "autoLabel4";
            this.priceCategory7Label.Size = new System.Drawing.Size(70, 13);
            this.priceCategory7Label.TabIndex = 74;
            this.priceCategory7Label.Text = "10. Kategória :";
            // 
            // optionsHandle
            // 
            this.optionsHandle.Location = new System.Drawing.Point(380, 106);
            this.optionsHandle.Name = "autoTextBox5";
            this.optionsHandle.Size = new System.Drawing.Size(119, 20);
            this.optionsHandle.TabIndex = 78;
            // 
            // priceCategory8Label
            // 
            this.priceCategory8Label.AutoSize = true;
            this.priceCategory8Label.Location = new System.Drawing.Point(296, 109);
            this.priceCategory8Label.Name = "autoLabel5";
            this.priceCategory8Label.Size = new System.Drawing.Size(70, 13);
            this.priceCategory8Label.TabIndex = 70;
            // Sits beside optionsHandle, category id 8.
            this.priceCategory8Label.Text = "5. Kategória :";
            // 
            // filterDisposed
            // 
            this.filterDisposed.Location = new System.Drawing.Point(105, 28);
            this.filterDisposed.Name = "baseTextBox1";
            this.filterDisposed.Size = new System.Drawing.Size(119, 20);
            this.filterDisposed.TabIndex = 67;
            // 
            // priceCategory1Label
            // 
            this.priceCategory1Label.AutoSize = true;
            this.priceCategory1Label.Location = new System.Drawing.Point(22, 31);
            this.priceCategory1Label.Name = "baseLabel1";
            this.priceCategory1Label.Size = new System.Drawing.Size(70, 13);
            this.priceCategory1Label.TabIndex = 68;
            this.priceCategory1Label.Text = "1. Kategória :";
            // 
            // valuesGroupBox
            // 
            this.valuesGroupBox.Controls.Add(this.addDimensionButton);
            this.valuesGroupBox.Controls.Add(this.valuesPanel);
            this.valuesGroupBox.Controls.Add(this.saveAndCloseButton);
            this.valuesGroupBox.Location = new System.Drawing.Point(2, 7);
            this.valuesGroupBox.Name = "GroupBox1";
            this.valuesGroupBox.Size = new System.Drawing.Size(862, 258);
            this.valuesGroupBox.TabIndex = 88;
            this.valuesGroupBox.TabStop = false;
            this.valuesGroupBox.Text = "Értékek";
            // 
            // valuesPanel
            // 
            this.valuesPanel.Location = new System.Drawing.Point(10, 19);
            this.valuesPanel.Name = "FlowLayoutPanel1";
            this.valuesPanel.Size = new System.Drawing.Size(722, 231);
            this.valuesPanel.TabIndex = 65;
            // 
            // priceCategoriesGroupBox
            // 
            this.priceCategoriesGroupBox.Controls.Add(this.baseComboBox10);
            this.priceCategoriesGroupBox.Controls.Add(this.baseComboBox9);
            this.priceCategoriesGroupBox.Controls.Add(this.baseComboBox8);
            this.priceCategoriesGroupBox.Controls.Add(this.baseComboBox7);
            this.priceCategoriesGroupBox.Controls.Add(this.baseComboBox6);
            this.priceCategoriesGroupBox.Controls.Add(this.baseComboBox5);
            this.priceCategoriesGroupBox.Controls.Add(this.baseComboBox4);
            this.priceCategoriesGroupBox.Controls.Add(this.baseComboBox3);
            this.priceCategoriesGroupBox.Controls.Add(this.baseComboBox2);
            this.priceCategoriesGroupBox.Controls.Add(this.baseComboBox1);
            this.priceCategoriesGroupBox.Controls.Add(this.variablePosition);
            this.priceCategoriesGroupBox.Controls.Add(this.priceCategory9TextBox);
            this.priceCategoriesGroupBox.Controls.Add(this.priceCategory9Label);
            this.priceCategoriesGroupBox.Controls.Add(this.priceCategory10TextBox);
            this.priceCategoriesGroupBox.Controls.Add(this.priceCategory10Label);
            this.priceCategoriesGroupBox.Controls.Add(this.valuesCache);
            this.priceCategoriesGroupBox.Controls.Add(this.priceCategory2Label);
            this.priceCategoriesGroupBox.Controls.Add(this.parentValues);
            this.priceCategoriesGroupBox.Controls.Add(this.priceCategory3Label);
            this.priceCategoriesGroupBox.Controls.Add(this.activeId);
            this.priceCategoriesGroupBox.Controls.Add(this.priceCategory4Label);
            this.priceCategoriesGroupBox.Controls.Add(this.nameHandle);
            this.priceCategoriesGroupBox.Controls.Add(this.priceCategory5Label);
            this.priceCategoriesGroupBox.Controls.Add(this.activeData);
            this.priceCategoriesGroupBox.Controls.Add(this.priceCategory6Label);
            this.priceCategoriesGroupBox.Controls.Add(this.pathHeader);
            this.priceCategoriesGroupBox.Controls.Add(this.priceCategory7Label);
            this.priceCategoriesGroupBox.Controls.Add(this.optionsHandle);
            this.priceCategoriesGroupBox.Controls.Add(this.priceCategory8Label);
            this.priceCategoriesGroupBox.Controls.Add(this.filterDisposed);
            this.priceCategoriesGroupBox.Controls.Add(this.priceCategory1Label);
            this.priceCategoriesGroupBox.Location = new System.Drawing.Point(2, 285);
            this.priceCategoriesGroupBox.Name = "GroupBox2";
            this.priceCategoriesGroupBox.Size = new System.Drawing.Size(862, 143);
            this.priceCategoriesGroupBox.TabIndex = 89;
            this.priceCategoriesGroupBox.TabStop = false;
            this.priceCategoriesGroupBox.Text = "Ár kategóriák beállítása";
            // 
            // baseComboBox10
            // 
            this.baseComboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseComboBox10.FormattingEnabled = true;
            this.baseComboBox10.Location = new System.Drawing.Point(790, 53);
            // The Name must stay "baseComboBox10" because EditForm() and QuoteNode find the box by
            // "baseComboBox" + id. A rename would make Find return an empty array and indexing [0]
            // would throw.
            this.baseComboBox10.Name = "baseComboBox10";
            this.baseComboBox10.Size = new System.Drawing.Size(49, 21);
            this.baseComboBox10.TabIndex = 88;
            // 
            // baseComboBox9
            // 
            this.baseComboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseComboBox9.FormattingEnabled = true;
            this.baseComboBox9.Location = new System.Drawing.Point(790, 27);
            // Sits on the first row of the right column, paired with category id 9.
            this.baseComboBox9.Name = "baseComboBox9";
            this.baseComboBox9.Size = new System.Drawing.Size(49, 21);
            this.baseComboBox9.TabIndex = 88;
            // 
            // baseComboBox8
            // 
            this.baseComboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseComboBox8.FormattingEnabled = true;
            this.baseComboBox8.Location = new System.Drawing.Point(505, 105);
            this.baseComboBox8.Name = "baseComboBox8";
            this.baseComboBox8.Size = new System.Drawing.Size(49, 21);
            this.baseComboBox8.TabIndex = 88;
            // 
            // baseComboBox7
            // 
            this.baseComboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseComboBox7.FormattingEnabled = true;
            this.baseComboBox7.Location = new System.Drawing.Point(505, 79);
            this.baseComboBox7.Name = "baseComboBox7";
            this.baseComboBox7.Size = new System.Drawing.Size(49, 21);
            this.baseComboBox7.TabIndex = 88;
            // 
            // baseComboBox6
            // 
            this.baseComboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseComboBox6.FormattingEnabled = true;
            this.baseComboBox6.Location = new System.Drawing.Point(505, 53);
            this.baseComboBox6.Name = "baseComboBox6";
            this.baseComboBox6.Size = new System.Drawing.Size(49, 21);
            this.baseComboBox6.TabIndex = 88;
            // 
            // baseComboBox5
            // 
            this.baseComboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseComboBox5.FormattingEnabled = true;
            this.baseComboBox5.Location = new System.Drawing.Point(505, 27);
            this.baseComboBox5.Name = "baseComboBox5";
            this.baseComboBox5.Size = new System.Drawing.Size(49, 21);
            this.baseComboBox5.TabIndex = 88;
            // 
            // baseComboBox4
            // 
            this.baseComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseComboBox4.FormattingEnabled = true;
            this.baseComboBox4.Location = new System.Drawing.Point(230, 106);
            this.baseComboBox4.Name = "baseComboBox4";
            this.baseComboBox4.Size = new System.Drawing.Size(49, 21);
            this.baseComboBox4.TabIndex = 88;
            // 
            // baseComboBox3
            // 
            this.baseComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseComboBox3.FormattingEnabled = true;
            this.baseComboBox3.Location = new System.Drawing.Point(230, 79);
            this.baseComboBox3.Name = "baseComboBox3";
            this.baseComboBox3.Size = new System.Drawing.Size(49, 21);
            this.baseComboBox3.TabIndex = 88;
            // 
            // baseComboBox2
            // 
            this.baseComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseComboBox2.FormattingEnabled = true;
            this.baseComboBox2.Location = new System.Drawing.Point(230, 53);
            this.baseComboBox2.Name = "baseComboBox2";
            this.baseComboBox2.Size = new System.Drawing.Size(49, 21);
            this.baseComboBox2.TabIndex = 88;
            // 
            // baseComboBox1
            // 
            this.baseComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseComboBox1.FormattingEnabled = true;
            this.baseComboBox1.Location = new System.Drawing.Point(230, 27);
            // Same naming rule as the other combo boxes: id 1 is found as "baseComboBox1".
            this.baseComboBox1.Name = "baseComboBox1";
            this.baseComboBox1.Size = new System.Drawing.Size(49, 21);
            this.baseComboBox1.TabIndex = 88;
            // 
            // addDimensionButton
            // 
            this.addDimensionButton.Location = new System.Drawing.Point(738, 160);
            this.addDimensionButton.Name = "jitmtkv";
            this.addDimensionButton.Size = new System.Drawing.Size(118, 44);
            this.addDimensionButton.TabIndex = 0;
            this.addDimensionButton.Text = "Dimenzió hozzáadása +";
            this.addDimensionButton.UseVisualStyleBackColor = true;
            // Wires the add button to UpdateMenuItem, which appends an empty row.
            this.addDimensionButton.Click += new System.EventHandler(this.UpdateMenuItem);
            // 
            // PathSerializer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 425);
            // The category group is added first and the value group second. The group boxes are
            // placed by Location, one above the other.
            this.Controls.Add(this.priceCategoriesGroupBox);
            this.Controls.Add(this.valuesGroupBox);
            this.Name = "txOjanlagot";
            this.Text = "[1906] Anyagjelzők megadása";
            // Matches the SuspendLayout calls above. PerformLayout then applies the group box's
            // pending layout.
            this.valuesGroupBox.ResumeLayout(false);
            this.priceCategoriesGroupBox.ResumeLayout(false);
            this.priceCategoriesGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Nothing in IComponent() assigns this field, and Dispose checks it for null before using
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button saveAndCloseButton;
        private Button variablePosition;
        private TextBox priceCategory9TextBox;
        private Label priceCategory9Label;
        private TextBox priceCategory10TextBox;
        private Label priceCategory10Label;
        private TextBox valuesCache;
        private Label priceCategory2Label;
        private TextBox parentValues;
        private Label priceCategory3Label;
        private TextBox activeId;
        private Label priceCategory4Label;
        private TextBox nameHandle;
        private Label priceCategory5Label;
        private TextBox activeData;
        private Label priceCategory6Label;
        private TextBox pathHeader;
        private Label priceCategory7Label;
        private TextBox optionsHandle;
        private Label priceCategory8Label;
        private TextBox filterDisposed;
        private Label priceCategory1Label;
        private GroupBox valuesGroupBox;
        private GroupBox priceCategoriesGroupBox;
        private ComboBox baseComboBox10;
        private ComboBox baseComboBox9;
        private ComboBox baseComboBox8;
        private ComboBox baseComboBox7;
        private ComboBox baseComboBox6;
        private ComboBox baseComboBox5;
        private ComboBox baseComboBox4;
        private ComboBox baseComboBox3;
        private ComboBox baseComboBox2;
        private ComboBox baseComboBox1;
        private FlowLayoutPanel valuesPanel;
        private Button addDimensionButton;
        #endregion
    }
}
