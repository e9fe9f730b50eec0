/*
 * Shows a window in which a grid built by OptionsDictionary is driven by four text fields, a
 * search box, two check boxes, a status label and a search button. The constructor maps those
 * input controls to column strings and hands them to OptionsDictionary, then docks its grid into
 * gridPanel. TermekCsoport items from Adattar.eqq fill a checked list. The assign button links
 * each listed grid row to every checked group. The other buttons pass the grid to
 * OptionsDictionary or MainWindow calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    class ClientResolver : Form
    {
        /// <summary>
        /// Two entries, one per option check box, filled in the constructor before
        /// OptionsDictionary receives the map.
        /// </summary>
        private Dictionary<CheckBox, string> checkBoxColumns = new Dictionary<CheckBox, string>();
        private List<TermekCsoport> productGroups;
        private OptionsDictionary productGrid;
        /// <summary>
        /// Five entries: the four field boxes plus searchTextBox, each paired with a string from
        /// ImageToken.ChangeDatabase.
        /// </summary>
        private Dictionary<TextBox, string> textBoxColumns = new Dictionary<TextBox, string>();
        private BindingSource bindingSource = new BindingSource();
        private readonly string[] filterValues = new string[12];
        private readonly Label[] filterLabels = new Label[12];
        private readonly TextBox[] filterTextBoxes = new TextBox[12];
        #region Windows Form Designer generated code
        private IContainer components;
        private TextBox searchTextBox;
        private Label searchLabel;
        private Button assignGroupsButton;
        private GroupBox fieldsGroupBox;
        private Label field2Label;
        private TextBox field2TextBox;
        private Label field1Label;
        private TextBox field1TextBox;
        private Label field3Label;
        private TextBox field3TextBox;
        private Label field4Label;
        private TextBox field4TextBox;
        private GroupBox filterGroupBox;
        private CheckBox option1CheckBox;
        private CheckBox option2CheckBox;
        private Label groupsLabel;
        private Button applyButton;
        private Button reloadButton;
        private Button openPaneButton;
        private Label statusLabel;
        private Button searchButton;
        private Panel topPanel;
        private Panel gridPanel;
        private Button exportButton;
        private CheckedListBox productGroupList;

        public ClientResolver()
        {
            try
            {
                InitializeComponent();
                textBoxColumns.Add(field2TextBox, ImageToken.ChangeDatabase(0x4007));
                textBoxColumns.Add(field1TextBox, ImageToken.ChangeDatabase(0x616));
                textBoxColumns.Add(field3TextBox, ImageToken.ChangeDatabase(0x46A61));
                textBoxColumns.Add(field4TextBox, ImageToken.ChangeDatabase(0x63A));
                textBoxColumns.Add(searchTextBox, ImageToken.ChangeDatabase(0x44326));
                checkBoxColumns.Add(option1CheckBox, ImageToken.ChangeDatabase(0x13EF7));
                checkBoxColumns.Add(option2CheckBox, ImageToken.ChangeDatabase(0x44352));
                // Both maps must already be filled here, since OptionsDictionary gets them at
                // construction; in decimal the location is 10,299 and the size 892,275.
                productGrid = new OptionsDictionary(this, new Point(0x0A, 0x12B), new Size(0x37C, 0x113), textBoxColumns, checkBoxColumns, statusLabel, true, searchButton);
                // Moving the grid into gridPanel with Dock Fill makes it take all space below
                // topPanel.
                productGrid.ChangeDatabase.Parent = gridPanel;
                productGrid.ChangeDatabase.Dock = DockStyle.Fill;

                // GetCheckedGroups later casts list items back to TermekCsoport, so the list must
                // hold only such objects.
                productGroups = Adattar.eqq();
                foreach (TermekCsoport current in productGroups)
                {
                    productGroupList.Items.Add(current);
                }
                searchTextBox.Select();
            }
            catch (ArtException ex)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(0x5B87E) + ex.Message);
            }
        }

        /// <summary>
        /// Checks items by index and keeps the checked ones in list order; with nothing checked it
        /// returns an empty list.
        /// </summary>
        private List<TermekCsoport> GetCheckedGroups()
        {
            List<TermekCsoport> list = new List<TermekCsoport>();
            for (int i = 0; i < productGroupList.Items.Count; i++)
            {
                if (productGroupList.GetItemChecked(i))
                {
                    list.Add((TermekCsoport)productGroupList.Items[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// For each row index in the list, every checked group is paired with that row's bound
        /// Termek, so 3 rows and 2 groups make 6 Adattar.ChangeDatabase calls. A failing call or a
        /// bound item that is not a Termek jumps to the catch, and pairs already sent are not
        /// undone. QuoteNode and the message run only if every pair succeeds.
        /// </summary>
        private void AssignGroupsButton_Click(object sender, EventArgs e)
        {
            List<int> list = productGrid.ChangeDatabase.ChangeDatabase;
            try
            {
                foreach (int current in list)
                {
                    foreach (TermekCsoport current2 in GetCheckedGroups())
                    {
                        Adattar.ChangeDatabase(current2, (Termek)productGrid.ChangeDatabase.Rows[current].DataBoundItem);
                    }
                }
                productGrid.ChangeDatabase.QuoteNode();
                MainWindow.eyb(ImageToken.ChangeDatabase(0x5DD0B));
            }
            catch (Exception ex)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(0x5DD62) + ex.Message);
            }
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            productGrid.ChangeDatabase.UpdateMenuItem();
        }

        private void ReloadButton_Click(object sender, EventArgs e)
        {
            productGrid.ChangeDatabase.QuoteNode();
        }

        private void OpenPaneButton_Click(object sender, EventArgs e)
        {
            MainWindow.ChangeDatabase.ChangeDatabase(typeof(DockingPaneType));
        }

        private void UnusedHandler(object sender, EventArgs e)
        {
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            // Hands the whole grid, not only the listed rows, to MainWindow.ChangeDatabase.
            MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(0x11097), productGrid.ChangeDatabase);
        }

        protected override void Dispose(bool disposing)
        {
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
        /// gridPanel is added before topPanel, so topPanel is docked first and the Fill panel gets
        /// the remaining area. searchButton gets no Click handler here; it reaches
        /// OptionsDictionary through the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            searchTextBox = new TextBox();
            searchLabel = new Label();
            assignGroupsButton = new Button();
            fieldsGroupBox = new GroupBox();
            field2Label = new Label();
            field2TextBox = new TextBox();
            field1Label = new Label();
            field1TextBox = new TextBox();
            field3Label = new Label();
            field3TextBox = new TextBox();
            field4Label = new Label();
            field4TextBox = new TextBox();
            filterGroupBox = new GroupBox();
            productGroupList = new CheckedListBox();
            option1CheckBox = new CheckBox();
            option2CheckBox = new CheckBox();
            groupsLabel = new Label();
            applyButton = new Button();
            reloadButton = new Button();
            openPaneButton = new Button();
            statusLabel = new Label();
            searchButton = new Button();
            topPanel = new Panel();
            exportButton = new Button();
            gridPanel = new Panel();
            fieldsGroupBox.SuspendLayout();
            filterGroupBox.SuspendLayout();
            topPanel.SuspendLayout();
            SuspendLayout();

            searchTextBox.Location = new Point(6, 76);
            searchTextBox.Name = ImageToken.ChangeDatabase(0x44229);
            searchTextBox.Size = new Size(248, 20);
            searchTextBox.TabIndex = 133;

            searchLabel.AutoSize = true;
            searchLabel.Font = new Font(ImageToken.ChangeDatabase(0x1CD), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            searchLabel.Location = new Point(6, 57);
            searchLabel.Name = ImageToken.ChangeDatabase(0x490EC);
            searchLabel.Size = new Size(136, 13);
            searchLabel.TabIndex = 132;
            searchLabel.Text = ImageToken.ChangeDatabase(0x5DBD4);

            assignGroupsButton.Location = new Point(544, 112);
            assignGroupsButton.Name = ImageToken.ChangeDatabase(0x5DABB);
            assignGroupsButton.Size = new Size(170, 23);
            assignGroupsButton.TabIndex = 129;
            assignGroupsButton.Text = ImageToken.ChangeDatabase(0x5DD7D);
            assignGroupsButton.UseVisualStyleBackColor = true;
            assignGroupsButton.Click += new EventHandler(AssignGroupsButton_Click);

            fieldsGroupBox.Controls.Add(field2Label);
            fieldsGroupBox.Controls.Add(field2TextBox);
            fieldsGroupBox.Controls.Add(field1Label);
            fieldsGroupBox.Controls.Add(field1TextBox);
            fieldsGroupBox.Controls.Add(field3Label);
            fieldsGroupBox.Controls.Add(field3TextBox);
            fieldsGroupBox.Controls.Add(field4Label);
            fieldsGroupBox.Controls.Add(field4TextBox);
            fieldsGroupBox.Location = new Point(9, 3);
            fieldsGroupBox.Name = ImageToken.ChangeDatabase(0x5DB25);
            fieldsGroupBox.Size = new Size(293, 103);
            fieldsGroupBox.TabIndex = 128;
            fieldsGroupBox.TabStop = false;
            fieldsGroupBox.Text = ImageToken.ChangeDatabase(0x5DB38);

            field2Label.AutoSize = true;
            field2Label.Location = new Point(8, 37);
            field2Label.Name = ImageToken.ChangeDatabase(0x5CFC7);
            field2Label.Size = new Size(52, 13);
            field2Label.TabIndex = 8;
            field2Label.Text = ImageToken.ChangeDatabase(0x3207A);

            field2TextBox.Location = new Point(103, 34);
            field2TextBox.Name = ImageToken.ChangeDatabase(0x442BC);
            field2TextBox.Size = new Size(182, 20);
            field2TextBox.TabIndex = 9;

            field1Label.AutoSize = true;
            field1Label.Location = new Point(6, 16);
            field1Label.Name = ImageToken.ChangeDatabase(0x4819B);
            field1Label.Size = new Size(52, 13);
            field1Label.TabIndex = 0;
            field1Label.Text = ImageToken.ChangeDatabase(0x30513);

            field1TextBox.Location = new Point(103, 13);
            field1TextBox.Name = ImageToken.ChangeDatabase(0x442EA);
            field1TextBox.Size = new Size(182, 20);
            field1TextBox.TabIndex = 1;

            field3Label.AutoSize = true;
            field3Label.Location = new Point(8, 58);
            field3Label.Name = ImageToken.ChangeDatabase(0x487DA);
            field3Label.Size = new Size(52, 13);
            field3Label.TabIndex = 2;
            field3Label.Text = ImageToken.ChangeDatabase(0x42793);

            field3TextBox.Location = new Point(103, 55);
            field3TextBox.Name = ImageToken.ChangeDatabase(0x442D3);
            field3TextBox.Size = new Size(182, 20);
            field3TextBox.TabIndex = 3;

            field4Label.AutoSize = true;
            field4Label.Location = new Point(6, 79);
            field4Label.Name = ImageToken.ChangeDatabase(0x491CA);
            field4Label.Size = new Size(68, 13);
            field4Label.TabIndex = 6;
            field4Label.Text = ImageToken.ChangeDatabase(0x30529);

            field4TextBox.Location = new Point(103, 76);
            field4TextBox.Name = ImageToken.ChangeDatabase(0x4F8EF);
            field4TextBox.Size = new Size(182, 20);
            field4TextBox.TabIndex = 7;

            filterGroupBox.Controls.Add(productGroupList);
            filterGroupBox.Controls.Add(option1CheckBox);
            filterGroupBox.Controls.Add(option2CheckBox);
            filterGroupBox.Controls.Add(searchTextBox);
            filterGroupBox.Controls.Add(groupsLabel);
            filterGroupBox.Controls.Add(searchLabel);
            filterGroupBox.Location = new Point(308, 3);
            filterGroupBox.Name = ImageToken.ChangeDatabase(0x43CA3);
            filterGroupBox.Size = new Size(515, 103);
            filterGroupBox.TabIndex = 127;
            filterGroupBox.TabStop = false;
            filterGroupBox.Text = ImageToken.ChangeDatabase(0x5DB4D);

            productGroupList.FormattingEnabled = true;
            productGroupList.Location = new Point(264, 16);
            productGroupList.Name = ImageToken.ChangeDatabase(0x5DDBE);
            productGroupList.Size = new Size(141, 79);
            productGroupList.TabIndex = 134;

            option1CheckBox.AutoSize = true;
            option1CheckBox.Location = new Point(6, 16);
            option1CheckBox.Name = ImageToken.ChangeDatabase(0x44216);
            option1CheckBox.Size = new Size(58, 17);
            option1CheckBox.TabIndex = 4;
            option1CheckBox.Text = ImageToken.ChangeDatabase(0x31D7C);
            option1CheckBox.UseVisualStyleBackColor = true;

            option2CheckBox.AutoSize = true;
            option2CheckBox.Location = new Point(6, 33);
            option2CheckBox.Name = ImageToken.ChangeDatabase(0x5DB6E);
            option2CheckBox.Size = new Size(87, 17);
            option2CheckBox.TabIndex = 0;
            option2CheckBox.Text = ImageToken.ChangeDatabase(0x4426D);
            option2CheckBox.UseVisualStyleBackColor = true;

            groupsLabel.AutoSize = true;
            groupsLabel.Location = new Point(199, 13);
            groupsLabel.Name = ImageToken.ChangeDatabase(0x434F6);
            groupsLabel.Size = new Size(55, 13);
            groupsLabel.TabIndex = 122;
            groupsLabel.Text = ImageToken.ChangeDatabase(0x47385);

            applyButton.Location = new Point(12, 112);
            applyButton.Name = ImageToken.ChangeDatabase(0x5DA47);
            applyButton.Size = new Size(94, 23);
            applyButton.TabIndex = 142;
            applyButton.Text = ImageToken.ChangeDatabase(0x5B85F);
            applyButton.UseVisualStyleBackColor = true;
            applyButton.Click += new EventHandler(ApplyButton_Click);

            reloadButton.Location = new Point(112, 112);
            reloadButton.Name = ImageToken.ChangeDatabase(0x5D9E9);
            reloadButton.Size = new Size(130, 23);
            reloadButton.TabIndex = 143;
            reloadButton.Text = ImageToken.ChangeDatabase(0x5DA18);
            reloadButton.UseVisualStyleBackColor = true;
            reloadButton.Click += new EventHandler(ReloadButton_Click);

            openPaneButton.Location = new Point(720, 112);
            openPaneButton.Name = ImageToken.ChangeDatabase(0x4FFDD);
            openPaneButton.Size = new Size(103, 23);
            openPaneButton.TabIndex = 144;
            openPaneButton.Text = ImageToken.ChangeDatabase(0x5DDD7);
            openPaneButton.UseVisualStyleBackColor = true;
            openPaneButton.Click += new EventHandler(OpenPaneButton_Click);

            statusLabel.AutoSize = true;
            statusLabel.ForeColor = Color.Red;
            statusLabel.Location = new Point(248, 117);
            statusLabel.Name = ImageToken.ChangeDatabase(0x43846);
            statusLabel.Size = new Size(85, 13);
            statusLabel.TabIndex = 145;
            statusLabel.Text = ImageToken.ChangeDatabase(0x43865);

            searchButton.Location = new Point(462, 112);
            searchButton.Name = ImageToken.ChangeDatabase(0x44136);
            searchButton.Size = new Size(76, 23);
            searchButton.TabIndex = 146;
            searchButton.Text = ImageToken.ChangeDatabase(0x437F3);
            searchButton.UseVisualStyleBackColor = true;

            topPanel.Controls.Add(exportButton);
            topPanel.Controls.Add(fieldsGroupBox);
            topPanel.Controls.Add(searchButton);
            topPanel.Controls.Add(statusLabel);
            topPanel.Controls.Add(openPaneButton);
            topPanel.Controls.Add(filterGroupBox);
            topPanel.Controls.Add(reloadButton);
            topPanel.Controls.Add(assignGroupsButton);
            topPanel.Controls.Add(applyButton);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 0);
            topPanel.Name = ImageToken.ChangeDatabase(0x48FF6);
            topPanel.Size = new Size(915, 143);
            topPanel.TabIndex = 147;


            exportButton.Location = new Point(829, 112);
            exportButton.Name = ImageToken.ChangeDatabase(0x43899);
            exportButton.Size = new Size(63, 23);
            exportButton.TabIndex = 157;
            exportButton.Text = ImageToken.ChangeDatabase(0x438AC);
            exportButton.UseVisualStyleBackColor = true;
            exportButton.Click += new EventHandler(ExportButton_Click);

            gridPanel.Dock = DockStyle.Fill;
            gridPanel.Location = new Point(0, 143);
            gridPanel.Name = ImageToken.ChangeDatabase(0x5DC76);
            gridPanel.Size = new Size(915, 440);
            gridPanel.TabIndex = 148;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(915, 583);
            Controls.Add(gridPanel);
            Controls.Add(topPanel);

            Name = ImageToken.ChangeDatabase(0x5DDFA);
            Text = ImageToken.ChangeDatabase(0x5DE2D);
            fieldsGroupBox.ResumeLayout(false);
            fieldsGroupBox.PerformLayout();
            filterGroupBox.ResumeLayout(false);
            filterGroupBox.PerformLayout();
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
