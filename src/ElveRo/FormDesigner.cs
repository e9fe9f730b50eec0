/*
 * A modal settings dialog that loads printer names, the invoice print format, auto-print flags, a
 * lock timeout in minutes, per-type receipt and stock ticket flags and per-type copy counts, then
 * writes them back on save. The constructor fills every printer combo from the installed printers
 * through NyomtatokFeltoltese and then applies the saved names on top. It also builds the two
 * check lists from fixed type lists and one grid row per stored copy-count entry.
 * mentesButton_Click checks the input, copies the control states into beallitasok and rebuilds the
 * copy-count map from the grid rows before storing both through Adattar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Properties;
using BelsaVia.Segedosztalyok;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    /// <summary>
    /// Settings dialog for printers, invoice print format, auto-print options, lock timeout,
    /// receipt and stock ticket document types, and per-type copy counts. Changes are written back
    /// only from mentesButton_Click.
    /// </summary>
    internal class FormDesigner : Form
    {
        // nyilvános stuffok
        public void ShowDlg()
        {
            // ShowDialog blocks until the form closes, either through megseButton (also the form's
            // CancelButton) or after a successful save.
            var dlgResult = ShowDialog();
        }

        /// <summary>
        /// These are the receipt check list items, in display order, and the only keys of
        /// BlokkotSzamlatipusokhozNyomtat that a save can change.
        /// </summary>
        private static readonly List<Szamlatipus> blokkSzamlatipusok = new List<Szamlatipus>
        {
            Szamlatipus.gyujtoszamla,
            Szamlatipus.szallitolevel,
            Szamlatipus.szamla,
            Szamlatipus.sztornoszamla,
            Szamlatipus.visszaru,
            Szamlatipus.penztarbizonylat
        };

        /// <summary>
        /// gyujtoszamla, szallitolevel and szamla also appear in the receipt list, so each is
        /// checked separately in two maps.
        /// </summary>
        private static readonly List<Szamlatipus> raktarjegySzamlatipusok = new List<Szamlatipus>
        {
            Szamlatipus.bizomanyikihelyezes,
            Szamlatipus.gyujtoszamla,
            Szamlatipus.szallitolevel,
            Szamlatipus.szamla
        };

        /// <summary>
        /// Read only to fill the grid; a save stores a newly built dictionary instead of editing
        /// this one. It stays null when the constructor returns early.
        /// </summary>
        private readonly Dictionary<Szamlatipus, NyomtatasiPeldanyszamok>
            peldanyszamok;

        /// <summary>
        /// The constructor reads from this object, and a save changes it field by field before
        /// handing it to Adattar.ChangeDatabase.
        /// </summary>
        private readonly FelhasznaloiBeallitasok beallitasok;

        private IContainer components;

        private Label percLabel;
        private TextBox zarolasIdoTextBox;
        private Label zarolasIdoLabel;
        private ComboBox garancialevelNyomtatoComboBox;
        private ComboBox szamlaNyomtatoComboBox;

        private Button mentesButton;
        private Button megseButton;
        private CheckedListBox raktarjegyCheckedListBox;
        private CheckBox garanciajegyAutomatikusCheckBox;
        private GroupBox raktarjegyGroupBox;
        private GroupBox blokkGroupBox;
        private CheckedListBox blokkCheckedListBox;
        private ComboBox blokkNyomtatoComboBox;
        private DataGridView peldanyszamokGrid;
        private ComboBox pdfNyomtatoComboBox;

        private RadioButton a4RadioButton;
        private RadioButton blokkRadioButton;
        private RadioButton egyszerusitettRadioButton;
        private GroupBox szamlaNyomtatasGroupBox;
        private PictureBox nyomtatoPictureBox;
        private CheckBox bevetelezesAutomatikusCheckBox;
        private ComboBox cimkeNyomtatoComboBox;
        private ComboBox csomagNyomtatoComboBox;

        public FormDesigner()
        {
            // Must run first, because every control field is null until InitializeComponent
            // creates it.
            InitializeComponent();

            // Each combo gets its own item list with the default printer preselected, so any saved
            // name assigned below only needs to change the selection.
            NyomtatokFeltoltese(garancialevelNyomtatoComboBox);
            NyomtatokFeltoltese(szamlaNyomtatoComboBox);
            
            NyomtatokFeltoltese(blokkNyomtatoComboBox);
            
            NyomtatokFeltoltese(pdfNyomtatoComboBox);

            NyomtatokFeltoltese(cimkeNyomtatoComboBox);
            
            NyomtatokFeltoltese(csomagNyomtatoComboBox); //csomag címkéző

            beallitasok = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok;
            // With no user settings the constructor stops here, leaving the check lists, the grid
            // and peldanyszamok empty.
            if (beallitasok == null) return;

            // On these DropDownList combos, Text picks the listed item with that text.
            szamlaNyomtatoComboBox.Text = beallitasok.SzamlaNyomtato;
            garancialevelNyomtatoComboBox.Text = beallitasok.GarancialevelNyomtato;
            blokkNyomtatoComboBox.Text = beallitasok.BlokkNyomtato;
            pdfNyomtatoComboBox.Text = beallitasok.PDFNyomtato;
            csomagNyomtatoComboBox.Text = beallitasok.csomagNyomtato;

            // An empty saved name keeps the default printer preselected by NyomtatokFeltoltese.
            if (beallitasok.cimkeNyomtato != "") //címkeNyomtató
                cimkeNyomtatoComboBox.Text = beallitasok.cimkeNyomtato;

            if (beallitasok.csomagNyomtato != "")
                csomagNyomtatoComboBox.Text = beallitasok.csomagNyomtato;

            // With no saved PDF printer, the first name containing the first search text is
            // chosen, then the second. If neither matches, the default printer stays selected.
            if (beallitasok.PDFNyomtato == "")
            {
                var index = pdfNyomtatoComboBox.FindSubStringIndex(ImageToken.ChangeDatabase(453955), StringComparison.CurrentCulture) > -1 ? 
                    pdfNyomtatoComboBox.FindSubStringIndex(ImageToken.ChangeDatabase(453955), StringComparison.CurrentCulture) : 
                    pdfNyomtatoComboBox.FindSubStringIndex(ImageToken.ChangeDatabase(331382), StringComparison.CurrentCulture);
                if (index > -1)
                    pdfNyomtatoComboBox.SelectedIndex = index;
            }

            // These overwrite the checked state set in InitializeComponent with the saved flags.
            garanciajegyAutomatikusCheckBox.Checked = beallitasok.GaranciajegyAutomatikusanNyomtatja;
            bevetelezesAutomatikusCheckBox.Checked = beallitasok.BevetelezesAutomatikusNyomtatasa;
            // Assigning Text fires zarolasIdoTextBox_TextChanged, so the stored minute value also
            // passes through exx before it is shown.
            zarolasIdoTextBox.Text = beallitasok.ZarolasIdoPercben.ToString();

            // Items are the enum values themselves, so IndexKeresese can cast them back at save
            // time.
            foreach (Szamlatipus szamlatipus in blokkSzamlatipusok)
            {
                // A type missing from the saved map is listed unchecked.
                if (beallitasok.BlokkotSzamlatipusokhozNyomtat.ContainsKey(szamlatipus))
                {
                    blokkCheckedListBox.Items.Add(szamlatipus, beallitasok.BlokkotSzamlatipusokhozNyomtat[szamlatipus]);
                }
                else
                {
                    blokkCheckedListBox.Items.Add(szamlatipus, false);
                }
            }

            foreach (Szamlatipus szamlatipus in raktarjegySzamlatipusok)
            {
                // The indexer requires every type in raktarjegySzamlatipusok to be a key; a
                // missing one throws KeyNotFoundException.
                raktarjegyCheckedListBox.Items.Add(szamlatipus, beallitasok.RaktarjegyetSzamlatipusokhozNyomtat[szamlatipus]);
            }

            // The same property that a save replaces with the map built from the grid.
            peldanyszamok = Adattar.ChangeDatabase.Peldanyszamok;

            // The hidden fourth column carries the Szamlatipus key itself, so saving maps each row
            // back to its type without relying on the display text in the first column.
            peldanyszamokGrid.Columns.Add(ImageToken.ChangeDatabase(453962), ImageToken.ChangeDatabase(453987));
            peldanyszamokGrid.Columns.Add(ImageToken.ChangeDatabase(119848), ImageToken.ChangeDatabase(454016));
            peldanyszamokGrid.Columns.Add(ImageToken.ChangeDatabase(452373), ImageToken.ChangeDatabase(454053));
            peldanyszamokGrid.Columns.Add(ImageToken.ChangeDatabase(20423), ImageToken.ChangeDatabase(20423));
            // The two count columns are typed int so that the (int) casts at save time hold; a
            // non-numeric edit is rejected through DataError instead of being stored as a string.
            peldanyszamokGrid.Columns[ImageToken.ChangeDatabase(119848)].ValueType = typeof (int);
            peldanyszamokGrid.Columns[ImageToken.ChangeDatabase(452373)].ValueType = typeof (int);
            peldanyszamokGrid.Columns[ImageToken.ChangeDatabase(20423)].Visible = false;
            peldanyszamokGrid.Columns[ImageToken.ChangeDatabase(453962)].Width = 150;
            // Attached after the columns are typed, so the edit check described above reports
            // through Grid_DataError.
            peldanyszamokGrid.DataError += Grid_DataError;

            // An unlisted value checks no radio button, and saving then keeps the current
            // SzamlaNyomtatasa.
            switch (beallitasok.SzamlaNyomtatasa)
            {
                case NyomtatasTipus.A4es:
                    a4RadioButton.Checked = true;
                    break;
                case NyomtatasTipus.BlokkNyomtatas:
                    blokkRadioButton.Checked = true;
                    break;
                case NyomtatasTipus.Egyszerusitett:
                    egyszerusitettRadioButton.Checked = true;
                    break;
            }

            // Rows follow the dictionary's enumeration order, one row per stored type.
            foreach (var par in peldanyszamok)
            {
                // Cell values must follow the order the columns were added: display name, total
                // count, default count, key.
                int rowId = peldanyszamokGrid.Rows.Add(
                    MainWindow.ChangeDatabase(par.Key), // a MainWindow ChangeDatabase(Enum) verzióját hívja
                    par.Value.Osszpeldanyszam,
                    par.Value.Alapertelmezettpeldanyszam,
                    par.Key);
            }

            // Replaces the Gold color set in InitializeComponent. The lookup goes through
            // MainWindow again and is reached only when settings exist.
            mentesButton.BackColor = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.LezargombSzine;
        }

        /// <summary>
        /// Shows a message in place of the grid's default error dialog.
        /// </summary>
        private static void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MainWindow.eya(ImageToken.ChangeDatabase(452188));
        }

        /// <summary>
        /// Listboxot feltölti a rendszeren elérhető nyomtatókkal
        /// </summary>
        /// <param name="comboBox">Listbox</param>
        private static void NyomtatokFeltoltese(ComboBox comboBox)
        {
            // A new PrintDocument's PrinterSettings name the system default printer, which gets
            // preselected. Otherwise the first printer is chosen. With no printers installed the
            // combo stays empty at index -1.
            var pd = new PrintDocument();
            var alapNyomtato = pd.PrinterSettings.PrinterName;

            foreach (string item in PrinterSettings.InstalledPrinters)
            {
                var i = comboBox.Items.Add(item);
                // An exact string match against the default printer's name, so the default is
                // selected as soon as it is added.
                if (item == alapNyomtato)
                {
                    comboBox.SelectedItem = item;
                }
            }

            if (comboBox.SelectedIndex == -1 && comboBox.Items.Count > 0)
                comboBox.SelectedIndex = 0;
        }

        private void megseButton_Click(object sender, EventArgs e)
        {
            // Closing ends ShowDialog without touching beallitasok or Adattar.
            Close();
        }

        private void mentesButton_Click(object sender, EventArgs e)
        {
            // Every failure below, such as a null SelectedItem, bad minute text, an empty count
            // cell or a row that fails the count check, lands in the single catch. A throw after
            // the field assignments leaves beallitasok already changed in memory, while Adattar
            // has not yet been called.
            try
            {
                // A false answer leaves without changing any setting.
                if (!MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(451630)))
                    return;

                // The label and parcel printers must both have a selection before anything is
                // written; with nothing installed, every combo stays at index -1.
                if (cimkeNyomtatoComboBox.SelectedIndex == -1 || csomagNyomtatoComboBox.SelectedIndex == -1)
                {
                    // Returning here keeps the dialog open, and nothing in beallitasok has been
                    // changed yet.
                    MainWindow.eya(ImageToken.ChangeDatabase(452243));
                    return;
                }

                // If no radio button is checked, SzamlaNyomtatasa keeps its current value.
                if (a4RadioButton.Checked)
                {
                    beallitasok.SzamlaNyomtatasa = NyomtatasTipus.A4es;
                }
                else if (blokkRadioButton.Checked)
                {
                    beallitasok.SzamlaNyomtatasa = NyomtatasTipus.BlokkNyomtatas;
                }
                else if (egyszerusitettRadioButton.Checked)
                {
                    beallitasok.SzamlaNyomtatasa = NyomtatasTipus.Egyszerusitett;
                }

                // ToString on a null SelectedItem throws a NullReferenceException, which the catch
                // reports.
                beallitasok.SzamlaNyomtato = szamlaNyomtatoComboBox.SelectedItem.ToString();
                beallitasok.PDFNyomtato = pdfNyomtatoComboBox.SelectedItem.ToString();
                beallitasok.cimkeNyomtato = cimkeNyomtatoComboBox.SelectedItem.ToString();
                beallitasok.csomagNyomtato = csomagNyomtatoComboBox.SelectedItem.ToString();
                beallitasok.BevetelezesAutomatikusNyomtatasa = bevetelezesAutomatikusCheckBox.Checked;
                beallitasok.GaranciajegyAutomatikusanNyomtatja = garanciajegyAutomatikusCheckBox.Checked;
                // A missing selection is stored as an empty string here, unlike the printers
                // above.
                beallitasok.GarancialevelNyomtato = garancialevelNyomtatoComboBox.SelectedItem == null ? string.Empty : garancialevelNyomtatoComboBox.SelectedItem.ToString();
                // This cast yields null when no receipt printer is selected. The other printer
                // names call ToString on SelectedItem and throw in that case.
                beallitasok.BlokkNyomtato = (string) blokkNyomtatoComboBox.SelectedItem;
                // int.Parse throws on empty or non-numeric text; the catch below reports it.
                beallitasok.ZarolasIdoPercben = int.Parse(zarolasIdoTextBox.Text);

                // Both maps are edited in place, so the changes are already in beallitasok when it
                // is stored below.
                BejeloltekMentese(raktarjegyCheckedListBox, beallitasok.RaktarjegyetSzamlatipusokhozNyomtat);
                BejeloltekMentese(blokkCheckedListBox, beallitasok.BlokkotSzamlatipusokhozNyomtat);

                // Built from scratch, so the stored map ends up with exactly the types shown in
                // the grid.
                var ujPeldanyszamok = new Dictionary
                    <Szamlatipus, NyomtatasiPeldanyszamok>();

                // AllowUserToAddRows is false, so there is no blank new-row placeholder whose null
                // cells would break the casts.
                foreach (DataGridViewRow sor in peldanyszamokGrid.Rows)
                {
                    // Unboxing works because the hidden cell holds the Szamlatipus value added in
                    // the constructor. The int casts below throw on a cleared cell, whose value is
                    // null.
                    Szamlatipus tipus = (Szamlatipus) sor.Cells[ImageToken.ChangeDatabase(20423)].Value;
                    var peldanyszam = new NyomtatasiPeldanyszamok
                    {
                        Tipus = tipus,
                        Alapertelmezettpeldanyszam = (int) sor.Cells[ImageToken.ChangeDatabase(452373)].Value,
                        Osszpeldanyszam = (int) sor.Cells[ImageToken.ChangeDatabase(119848)].Value
                    };

                    // Add throws on a repeated type, so each Szamlatipus may appear in only one
                    // row.
                    ujPeldanyszamok.Add(peldanyszam.Tipus, peldanyszam);

                    // Each row must have a total of at least its default, e.g. total 2 with
                    // default 3 throws. The throw comes before the store below, so the saved
                    // counts stay untouched.
                    if (peldanyszam.Osszpeldanyszam < peldanyszam.Alapertelmezettpeldanyszam)
                        throw new Exception(ImageToken.ChangeDatabase(452404));
                }

                // The new counts are assigned first and then persisted. The settings object is
                // stored after them.
                Adattar.ChangeDatabase.Peldanyszamok = ujPeldanyszamok;
                Adattar.EditForm(Adattar.ChangeDatabase);
                Adattar.ChangeDatabase(beallitasok);
            }
            catch (Exception ex)
            {
                // The fixed text is followed by the exception message. Returning here skips the
                // success message and keeps the form open for correction.
                MainWindow.eya(ImageToken.ChangeDatabase(452558) + ex.Message);
                return;
            }

            // Reached only when every step in the try finished.
            MainWindow.eyb(ImageToken.ChangeDatabase(328732));
            Close();
        }

        private void BejeloltekMentese(CheckedListBox listBox, Dictionary<Szamlatipus, bool> ertekek)
        {
            // Only types present in the list box are written, so entries for other types keep
            // their stored values. Szamlatipus.any is never written.
            foreach (Szamlatipus szamlatipus in Enum.GetValues(typeof (Szamlatipus)))
            {
                if (szamlatipus == Szamlatipus.any)
                    continue;

                // Example: for the stock ticket list, gyujtoszamla is found at index 1 and
                // written; visszaru gives -1 and its stored value is left alone.
                var index = IndexKeresese(listBox, szamlatipus);
                if (index >= 0)
                    ertekek[szamlatipus] = listBox.GetItemChecked(index);
            }
        }

        /// <summary>
        /// Linear search by value; returns -1 when the type is not listed.
        /// </summary>
        protected int IndexKeresese(CheckedListBox listBox, Szamlatipus szamlatipus)
        {
            // The cast throws InvalidCastException if the list holds anything other than
            // Szamlatipus values.
            int n = 0;
            while (n < listBox.Items.Count)
            {
                if ((Szamlatipus) listBox.Items[n] == szamlatipus)
                    return n;
                n++;
            }
            return -1;
        }

        /// <summary>
        /// Sets every item to the same checked state.
        /// </summary>
        protected void MindetBejelol(CheckedListBox listBox, bool bejelolve)
        {
            // SetItemChecked is called once per index from 0 to Count - 1; an empty list is left
            // unchanged.
            int n = 0;
            while (n < listBox.Items.Count)
            {
                listBox.SetItemChecked(n, bejelolve);
                n++;
            }
        }

        /// <summary>
        /// Writing Text back from inside TextChanged raises the event again only when exx changes
        /// the text. Setting an identical string does not raise it.
        /// </summary>
        private void zarolasIdoTextBox_TextChanged(object sender, EventArgs e)
        {
            zarolasIdoTextBox.Text = MainWindow.exx(zarolasIdoTextBox.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose; components is released here only when
            // it was created.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control while layout is suspended, and resumes layout once at
        /// the end. mentesButton is the AcceptButton, so Enter triggers a save. megseButton carries
        /// DialogResult.Cancel and is the CancelButton. The label and parcel printer combos are
        /// Sorted, so their items appear in alphabetical order rather than in install order. The
        /// lock timeout TextChanged handler is attached here, before the constructor assigns the
        /// saved value. Both auto-print check boxes start checked until the constructor loads the
        /// saved flags.
        /// </summary>
        private void InitializeComponent()
        {
            percLabel = new Label();
            zarolasIdoTextBox = new TextBox();
            zarolasIdoLabel = new Label();
            garancialevelNyomtatoComboBox = new ComboBox();
            szamlaNyomtatoComboBox = new ComboBox();
            mentesButton = new Button();
            megseButton = new Button();
            raktarjegyCheckedListBox = new CheckedListBox();
            garanciajegyAutomatikusCheckBox = new CheckBox();
            raktarjegyGroupBox = new GroupBox();
            blokkGroupBox = new GroupBox();
            blokkCheckedListBox = new CheckedListBox();
            blokkNyomtatoComboBox = new ComboBox();
            peldanyszamokGrid = new DataGridView();
            pdfNyomtatoComboBox = new ComboBox();
            a4RadioButton = new RadioButton();
            blokkRadioButton = new RadioButton();
            egyszerusitettRadioButton = new RadioButton();
            szamlaNyomtatasGroupBox = new GroupBox();
            bevetelezesAutomatikusCheckBox = new CheckBox();
            cimkeNyomtatoComboBox = new ComboBox();
            nyomtatoPictureBox = new PictureBox();
            csomagNyomtatoComboBox = new ComboBox();
            raktarjegyGroupBox.SuspendLayout();
            blokkGroupBox.SuspendLayout();
            ((ISupportInitialize) peldanyszamokGrid).BeginInit();
            szamlaNyomtatasGroupBox.SuspendLayout();
            ((ISupportInitialize) nyomtatoPictureBox).BeginInit();
            SuspendLayout();
            percLabel.AutoSize = true;
            percLabel.Location = new System.Drawing.Point(651, 288);
            percLabel.Name = ImageToken.ChangeDatabase(277287);
            percLabel.Size = new System.Drawing.Size(28, 13);
            percLabel.TabIndex = 23;
            percLabel.Text = ImageToken.ChangeDatabase(257281);
            zarolasIdoTextBox.Location = new System.Drawing.Point(589, 285);
            zarolasIdoTextBox.Name = ImageToken.ChangeDatabase(452639);
            zarolasIdoTextBox.Size = new System.Drawing.Size(56, 20);
            zarolasIdoTextBox.TabIndex = 22;
            zarolasIdoTextBox.TextChanged += zarolasIdoTextBox_TextChanged;
            zarolasIdoLabel.AutoSize = true;
            zarolasIdoLabel.Location = new System.Drawing.Point(460, 288);
            zarolasIdoLabel.Name = ImageToken.ChangeDatabase(276482);
            zarolasIdoLabel.Size = new System.Drawing.Size(127, 13);
            zarolasIdoLabel.TabIndex = 21;
            zarolasIdoLabel.Text = ImageToken.ChangeDatabase(452672);
            garancialevelNyomtatoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            garancialevelNyomtatoComboBox.FormattingEnabled = true;
            garancialevelNyomtatoComboBox.Location = new System.Drawing.Point(194, 100);
            garancialevelNyomtatoComboBox.Name = ImageToken.ChangeDatabase(452725);
            garancialevelNyomtatoComboBox.Size = new System.Drawing.Size(249, 21);
            garancialevelNyomtatoComboBox.TabIndex = 19;
            szamlaNyomtatoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            szamlaNyomtatoComboBox.FormattingEnabled = true;
            szamlaNyomtatoComboBox.Location = new System.Drawing.Point(194, 37);
            szamlaNyomtatoComboBox.Name = ImageToken.ChangeDatabase(452764);
            szamlaNyomtatoComboBox.Size = new System.Drawing.Size(251, 21);
            szamlaNyomtatoComboBox.TabIndex = 14;
            mentesButton.BackColor = System.Drawing.Color.Gold;
            mentesButton.Location = new System.Drawing.Point(775, 318);
            mentesButton.Name = ImageToken.ChangeDatabase(322626);
            mentesButton.Size = new System.Drawing.Size(88, 45);
            mentesButton.TabIndex = 24;
            mentesButton.Text = ImageToken.ChangeDatabase(324566);
            mentesButton.UseVisualStyleBackColor = false;
            mentesButton.Click += mentesButton_Click;
            megseButton.DialogResult = DialogResult.Cancel;
            megseButton.Location = new System.Drawing.Point(775, 280);
            megseButton.Name = ImageToken.ChangeDatabase(302884);
            megseButton.Size = new System.Drawing.Size(88, 32);
            megseButton.TabIndex = 25;
            megseButton.Text = ImageToken.ChangeDatabase(314422);
            megseButton.UseVisualStyleBackColor = true;
            megseButton.Click += megseButton_Click;
            raktarjegyCheckedListBox.CheckOnClick = true;
            raktarjegyCheckedListBox.FormattingEnabled = true;
            raktarjegyCheckedListBox.Location = new System.Drawing.Point(14, 19);
            raktarjegyCheckedListBox.Name = ImageToken.ChangeDatabase(452799);
            raktarjegyCheckedListBox.Size = new System.Drawing.Size(205, 64);
            raktarjegyCheckedListBox.TabIndex = 26;
            garanciajegyAutomatikusCheckBox.AutoSize = true;
            garanciajegyAutomatikusCheckBox.Checked = true;
            garanciajegyAutomatikusCheckBox.CheckState = CheckState.Checked;
            garanciajegyAutomatikusCheckBox.Location = new System.Drawing.Point(463, 312);
            garanciajegyAutomatikusCheckBox.Name = ImageToken.ChangeDatabase(452862);
            garanciajegyAutomatikusCheckBox.Size = new System.Drawing.Size(295, 17);
            garanciajegyAutomatikusCheckBox.TabIndex = 30;
            garanciajegyAutomatikusCheckBox.Text = ImageToken.ChangeDatabase(452935);
            garanciajegyAutomatikusCheckBox.UseVisualStyleBackColor = true;
            raktarjegyGroupBox.Controls.Add(raktarjegyCheckedListBox);
            raktarjegyGroupBox.Location = new System.Drawing.Point(222, 404);
            raktarjegyGroupBox.Name = ImageToken.ChangeDatabase(453042);
            raktarjegyGroupBox.Size = new System.Drawing.Size(235, 156);
            raktarjegyGroupBox.TabIndex = 31;
            raktarjegyGroupBox.TabStop = false;
            raktarjegyGroupBox.Text = ImageToken.ChangeDatabase(453087);
            blokkGroupBox.Controls.Add(blokkCheckedListBox);
            blokkGroupBox.Location = new System.Drawing.Point(463, 404);
            blokkGroupBox.Name = ImageToken.ChangeDatabase(453168);
            blokkGroupBox.Size = new System.Drawing.Size(235, 156);
            blokkGroupBox.TabIndex = 32;
            blokkGroupBox.TabStop = false;
            blokkGroupBox.Text = ImageToken.ChangeDatabase(453199);
            blokkCheckedListBox.CheckOnClick = true;
            blokkCheckedListBox.FormattingEnabled = true;
            blokkCheckedListBox.Location = new System.Drawing.Point(15, 19);
            blokkCheckedListBox.Name = ImageToken.ChangeDatabase(453282);
            blokkCheckedListBox.Size = new System.Drawing.Size(204, 124);
            blokkCheckedListBox.TabIndex = 26;
            blokkNyomtatoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            blokkNyomtatoComboBox.FormattingEnabled = true;
            blokkNyomtatoComboBox.Location = new System.Drawing.Point(194, 160);
            blokkNyomtatoComboBox.Name = ImageToken.ChangeDatabase(453335);
            blokkNyomtatoComboBox.Size = new System.Drawing.Size(251, 21);
            blokkNyomtatoComboBox.TabIndex = 19;
            peldanyszamokGrid.AllowUserToAddRows = false;
            peldanyszamokGrid.AllowUserToDeleteRows = false;
            peldanyszamokGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            peldanyszamokGrid.Location = new System.Drawing.Point(463, 12);
            peldanyszamokGrid.Name = ImageToken.ChangeDatabase(453368);
            peldanyszamokGrid.Size = new System.Drawing.Size(400, 252);
            peldanyszamokGrid.TabIndex = 34;
            pdfNyomtatoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            pdfNyomtatoComboBox.FormattingEnabled = true;
            pdfNyomtatoComboBox.Location = new System.Drawing.Point(194, 216);
            pdfNyomtatoComboBox.Name = ImageToken.ChangeDatabase(453421);
            pdfNyomtatoComboBox.Size = new System.Drawing.Size(251, 21);
            pdfNyomtatoComboBox.TabIndex = 36;
            a4RadioButton.AutoSize = true;
            a4RadioButton.Location = new System.Drawing.Point(14, 19);
            a4RadioButton.Name = ImageToken.ChangeDatabase(453448);
            a4RadioButton.Size = new System.Drawing.Size(87, 17);
            a4RadioButton.TabIndex = 39;
            a4RadioButton.TabStop = true;
            a4RadioButton.Text = ImageToken.ChangeDatabase(453459);
            a4RadioButton.UseVisualStyleBackColor = true;
            blokkRadioButton.AutoSize = true;
            blokkRadioButton.Location = new System.Drawing.Point(14, 40);
            blokkRadioButton.Name = ImageToken.ChangeDatabase(331484);
            blokkRadioButton.Size = new System.Drawing.Size(170, 17);
            blokkRadioButton.TabIndex = 40;
            blokkRadioButton.TabStop = true;
            blokkRadioButton.Text = ImageToken.ChangeDatabase(453484);
            blokkRadioButton.UseVisualStyleBackColor = true;
            egyszerusitettRadioButton.AutoSize = true;
            egyszerusitettRadioButton.Location = new System.Drawing.Point(14, 62);
            egyszerusitettRadioButton.Name = ImageToken.ChangeDatabase(453541);
            egyszerusitettRadioButton.Size = new System.Drawing.Size(127, 17);
            egyszerusitettRadioButton.TabIndex = 41;
            egyszerusitettRadioButton.TabStop = true;
            egyszerusitettRadioButton.Text = ImageToken.ChangeDatabase(453588);
            egyszerusitettRadioButton.UseVisualStyleBackColor = true;
            szamlaNyomtatasGroupBox.Controls.Add(egyszerusitettRadioButton);
            szamlaNyomtatasGroupBox.Controls.Add(blokkRadioButton);
            szamlaNyomtatasGroupBox.Controls.Add(a4RadioButton);
            szamlaNyomtatasGroupBox.Location = new System.Drawing.Point(12, 404);
            szamlaNyomtatasGroupBox.Name = ImageToken.ChangeDatabase(277667);
            szamlaNyomtatasGroupBox.Size = new System.Drawing.Size(190, 156);
            szamlaNyomtatasGroupBox.TabIndex = 43;
            szamlaNyomtatasGroupBox.TabStop = false;
            szamlaNyomtatasGroupBox.Text = ImageToken.ChangeDatabase(453631);
            bevetelezesAutomatikusCheckBox.AutoSize = true;
            bevetelezesAutomatikusCheckBox.Checked = true;
            bevetelezesAutomatikusCheckBox.CheckState = CheckState.Checked;
            bevetelezesAutomatikusCheckBox.Location = new System.Drawing.Point(463, 335);
            bevetelezesAutomatikusCheckBox.Name = ImageToken.ChangeDatabase(453700);
            bevetelezesAutomatikusCheckBox.Size = new System.Drawing.Size(242, 17);
            bevetelezesAutomatikusCheckBox.TabIndex = 45;
            bevetelezesAutomatikusCheckBox.Text = ImageToken.ChangeDatabase(453761);
            bevetelezesAutomatikusCheckBox.UseVisualStyleBackColor = true;
            cimkeNyomtatoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            cimkeNyomtatoComboBox.FormattingEnabled = true;
            cimkeNyomtatoComboBox.Location = new System.Drawing.Point(194, 272);
            cimkeNyomtatoComboBox.Name = ImageToken.ChangeDatabase(453848);
            cimkeNyomtatoComboBox.Size = new System.Drawing.Size(251, 21);
            cimkeNyomtatoComboBox.Sorted = true;
            cimkeNyomtatoComboBox.TabIndex = 47;
            nyomtatoPictureBox.Image = BelsaVia.Properties.Resources.nyomtato;
            nyomtatoPictureBox.Location = new System.Drawing.Point(12, 9);
            nyomtatoPictureBox.Name = ImageToken.ChangeDatabase(598);
            nyomtatoPictureBox.Size = new System.Drawing.Size(176, 366);
            nyomtatoPictureBox.TabIndex = 44;
            nyomtatoPictureBox.TabStop = false;
            csomagNyomtatoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            csomagNyomtatoComboBox.FormattingEnabled = true;
            csomagNyomtatoComboBox.Location = new System.Drawing.Point(194, 331);
            csomagNyomtatoComboBox.Name = ImageToken.ChangeDatabase(453879);
            csomagNyomtatoComboBox.Size = new System.Drawing.Size(251, 21);
            csomagNyomtatoComboBox.Sorted = true;
            csomagNyomtatoComboBox.TabIndex = 47;
            AcceptButton = mentesButton;
            AutoScaleDimensions = new SizeF(6, 13);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = megseButton;
            ClientSize = new Size(872, 572);
            Controls.Add(csomagNyomtatoComboBox);
            Controls.Add(cimkeNyomtatoComboBox);
            Controls.Add(bevetelezesAutomatikusCheckBox);
            Controls.Add(nyomtatoPictureBox);
            Controls.Add(szamlaNyomtatasGroupBox);
            Controls.Add(garancialevelNyomtatoComboBox);
            Controls.Add(pdfNyomtatoComboBox);
            Controls.Add(blokkNyomtatoComboBox);
            Controls.Add(peldanyszamokGrid);
            Controls.Add(blokkGroupBox);
            Controls.Add(raktarjegyGroupBox);
            Controls.Add(garanciajegyAutomatikusCheckBox);
            Controls.Add(megseButton);
            Controls.Add(mentesButton);
            Controls.Add(percLabel);
            Controls.Add(zarolasIdoTextBox);
            Controls.Add(zarolasIdoLabel);
            Controls.Add(szamlaNyomtatoComboBox);
            Name = ImageToken.ChangeDatabase(453912);
            Text = ImageToken.ChangeDatabase(245219);
            raktarjegyGroupBox.ResumeLayout(false);
            blokkGroupBox.ResumeLayout(false);
            ((ISupportInitialize) peldanyszamokGrid).EndInit();
            szamlaNyomtatasGroupBox.ResumeLayout(false);
            szamlaNyomtatasGroupBox.PerformLayout();
            ((ISupportInitialize) nyomtatoPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
