/*
 * Shows code/name pairs in a grid, lets the user narrow them with space-separated words, and
 * returns the chosen row's key in selectedID with an OK dialog result. LoadItems fills the
 * grid-bound list items and the backup allItems from one of two sources, chosen by radio button.
 * Each text edit records the filter words and restarts filterTimer, so ApplyFilter runs only once
 * typing pauses; it rebuilds items in place, which refreshes the grid. Double-click and the select
 * button both lead to SelectionMade.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using System;

namespace ElveRo
{
    internal class DriveQueue : Form 
    {
        private readonly System.Windows.Forms.Timer filterTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Stays empty unless SelectionMade found a selected row.
        /// </summary>
        internal string selectedID = string.Empty;
        private List<string> filterWords = new List<string>();
        /// <summary>
        /// Set by syncContent and read by ApplyFilter to pick which list to filter from.
        /// </summary>
        private bool textGrew;
        private int lastTextLength;
        private string lastFilteredText = string.Empty;
        private BindingList<KeyValuePair<string, string>> items;
        /// <summary>
        /// Unfiltered copy of the current source, used whenever the new text does not extend the
        /// last filtered text.
        /// </summary>
        private BindingList<KeyValuePair<string, string>> allItems;
        private IContainer components;
        private Panel topPanel;
        private Button selectButton;
        private TextBox filterTextBox;
        private Label filterLabel;
        private DataGridView itemsGrid;
        private RadioButton secondarySourceRadioButton;
        private RadioButton primarySourceRadioButton;
        private Button filterButton;

        public DriveQueue()
        {
            InitializeComponent();

            // Restarting the timer on every edit means the filter waits this long after the last
            // keystroke.
            filterTimer.Interval = BelsaVia.Alaposztalyok.FelhasznaloiBeallitasok.GepelesiSebesseg;
            filterTimer.Tick += ApplyFilter;

            // Must run before the column setup below, because the grid's columns exist only after
            // a data source is bound.
            LoadItems();
            itemsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            itemsGrid.DoubleClick += OnGridDoubleClick;
            itemsGrid.Columns[0].HeaderText = "Kód";
            itemsGrid.Columns[1].HeaderText = "Elnevezés";
            itemsGrid.Columns[1].Width = 800;
        }

        private void LoadItems()
        {
            if (primarySourceRadioButton.Checked)
                items = CopyItems(Adattar.eqs());
            else
                items = CopyItems(Adattar.etj());
            itemsGrid.DataSource = items;

            // A separate copy, so filtering, which clears and refills items, never shrinks this
            // full list.
            allItems = CopyItems(items);
        }

        private BindingList<KeyValuePair<string, string>> CopyItems(IList<KeyValuePair<string, string>> source)
        {
            BindingList<KeyValuePair<string, string>> bindingList = new BindingList<KeyValuePair<string, string>>();

            foreach (KeyValuePair<string, string> keyValuePair in source)
            {
                bindingList.Add(keyValuePair);
            }

            return bindingList;
        }

        private void OnGridDoubleClick(object sender, EventArgs e)
        {
            SelectionMade(this, new EventArgs());
        }

        private void OnFilterTextChanged(object sender, EventArgs e)
        {
            syncContent();
        }

        private void OnFilterButtonClick(object sender, EventArgs e)
        {
            syncContent();
        }

        private void OnSourceChanged(object sender, EventArgs e)
        {
            // Reloading shows the whole new source, so the timer is restarted to apply the current
            // words to it.
            LoadItems();

            // újra kezdődik a stop/start trükkje
            filterTimer.Stop();
            filterTimer.Start();
        }

        private void syncContent()
        {
            // Text that extends the last filtered text can only narrow the match, so the next
            // filter can start from the already filtered items instead of the full list.
            if (filterTextBox.Text.StartsWith(lastFilteredText, StringComparison.Ordinal))
                textGrew = true;
            else
                textGrew = false;

            filterWords = new List<string>();
            foreach (var key in filterTextBox.Text.Split(' '))
                filterWords.Add(key);

            // ApplyFilter uses this length, not the live text, to decide whether the text is too
            // short to filter on.
            lastTextLength = filterTextBox.Text.Length;

            filterTimer.Stop();
            filterTimer.Start();
        }

        private void ApplyFilter(object sender, EventArgs e)
        {
            filterTimer.Stop();
            lastFilteredText = filterTextBox.Text;
            // Text that is shorter than the setting but not empty clears the words, so every item
            // is shown. Empty text keeps one empty word, which every item contains.
            if (lastTextLength < MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutoFilterAfterXChar)
            {
                if (lastTextLength != 0)
                    filterWords = new List<string>();
            }

            // The copy is taken before items is cleared. Without it, narrowing would iterate an
            // already emptied list.
            BindingList<KeyValuePair<string, string>> newOne = CopyItems(textGrew ? items : allItems);
            items.Clear();

            foreach (var bindingListValue in newOne)
            {
                bool addNewItem = true;
                // Every word must appear, case-insensitively, in the value or the key. For the
                // words "ab cd", a key "AB1" with value "xcdx" passes, while value "ab" alone
                // fails. Doubled spaces give empty words, which always match.
                foreach (var key in filterWords)
                {
                    if (!bindingListValue.Value.ToLower().Contains(key.ToLower()))
                        if (!bindingListValue.Key.ToLower().Contains(key.ToLower()))
                            addNewItem = false;
                }

                if (addNewItem)
                    items.Add(bindingListValue);
            }
        }

        private void SelectionMade(object sender, EventArgs e)
        {
            int selectedIndex = MainWindow.ChangeDatabase(itemsGrid);

            // Only a non-negative index is used; otherwise the form stays open.
            if (selectedIndex > -1)
            {
                selectedID = ((KeyValuePair<string, string>)itemsGrid.Rows[selectedIndex].DataBoundItem).Key;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            topPanel = new Panel();
            filterButton = new Button();
            secondarySourceRadioButton = new RadioButton();
            primarySourceRadioButton = new RadioButton();
            selectButton = new Button();
            filterTextBox = new TextBox();
            filterLabel = new Label();
            itemsGrid = new DataGridView();
            topPanel.SuspendLayout();
            ((ISupportInitialize)itemsGrid).BeginInit();
            SuspendLayout();

            topPanel.Controls.Add(filterButton);
            topPanel.Controls.Add(secondarySourceRadioButton);
            topPanel.Controls.Add(primarySourceRadioButton);
            topPanel.Controls.Add(selectButton);
            topPanel.Controls.Add(filterTextBox);
            topPanel.Controls.Add(filterLabel);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 0);
            topPanel.Name = ImageToken.ChangeDatabase(298998);
            topPanel.Size = new Size(774, 48);
            topPanel.TabIndex = 0;

            filterButton.Location = new Point(459, 10);
            filterButton.Name = ImageToken.ChangeDatabase(276446);
            filterButton.Size = new Size(75, 23);
            filterButton.TabIndex = 5;
            filterButton.Text = ImageToken.ChangeDatabase(276467);
            filterButton.UseVisualStyleBackColor = true;
            filterButton.Click += OnFilterButtonClick;

            secondarySourceRadioButton.AutoSize = true;
            secondarySourceRadioButton.Location = new Point(409, 13);
            secondarySourceRadioButton.Name = ImageToken.ChangeDatabase(295218);
            secondarySourceRadioButton.Size = new Size(44, 17);
            secondarySourceRadioButton.TabIndex = 4;
            secondarySourceRadioButton.Text = ImageToken.ChangeDatabase(377727);
            secondarySourceRadioButton.UseVisualStyleBackColor = true;
            secondarySourceRadioButton.CheckedChanged += OnSourceChanged;

            primarySourceRadioButton.AutoSize = true;
            primarySourceRadioButton.Checked = true;
            primarySourceRadioButton.Location = new Point(350, 13);
            primarySourceRadioButton.Name = ImageToken.ChangeDatabase(377734);
            primarySourceRadioButton.Size = new Size(53, 17);
            primarySourceRadioButton.TabIndex = 3;
            primarySourceRadioButton.TabStop = true;
            primarySourceRadioButton.Text = ImageToken.ChangeDatabase(377747);
            primarySourceRadioButton.UseVisualStyleBackColor = true;

            selectButton.Location = new Point(678, 10);
            selectButton.Name = ImageToken.ChangeDatabase(276692);
            selectButton.Size = new Size(75, 23);
            selectButton.TabIndex = 2;
            selectButton.Text = ImageToken.ChangeDatabase(276717);
            selectButton.UseVisualStyleBackColor = true;
            selectButton.Click += SelectionMade;

            filterTextBox.Location = new Point(118, 12);
            filterTextBox.Name = ImageToken.ChangeDatabase(377756);
            filterTextBox.Size = new Size(228, 20);
            filterTextBox.TabIndex = 1;
            filterTextBox.TextChanged += OnFilterTextChanged;

            filterLabel.AutoSize = true;
            filterLabel.Location = new Point(15, 15);
            filterLabel.Name = ImageToken.ChangeDatabase(502);
            filterLabel.Size = new Size(97, 13);
            filterLabel.TabIndex = 0;
            filterLabel.Text = ImageToken.ChangeDatabase(377777);

            itemsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            itemsGrid.Dock = DockStyle.Fill;
            itemsGrid.Location = new Point(0, 48);
            itemsGrid.Name = ImageToken.ChangeDatabase(323748);
            itemsGrid.Size = new Size(774, 340);
            itemsGrid.TabIndex = 1;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(774, 388);
            Controls.Add(itemsGrid);
            Controls.Add(topPanel);
            Name = ImageToken.ChangeDatabase(377812);
            Text = ImageToken.ChangeDatabase(377851);
            WindowState = FormWindowState.Maximized;
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            ((ISupportInitialize)itemsGrid).EndInit();
            ResumeLayout(false);
        }
    }
}
