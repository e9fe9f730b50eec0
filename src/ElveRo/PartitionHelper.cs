/*
 * Collects one new user's details, checks them and hands the resulting Felhasznalo to Adattar.ere.
 * The constructor fills the warehouse grid and both drop-downs from Adattar. Both save buttons go
 * through SaveUser, and save-and-new then clears the typed fields and ticks. Any close of the form
 * calls back the parent pane if one was given.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElveRo
{
    internal class PartitionHelper : Form
    {
        /// <summary>
        /// May be null; only then is the close callback skipped.
        /// </summary>
        private readonly PaneAttribute parentPane;

        /// <summary>
        /// The grid binds to this list, so each row's DataBoundItem is one of these Raktar objects.
        /// </summary>
        private BindingList<Raktar> warehouses;

        private IContainer components;
        private Label userNameLabel;
        private Label fullNameLabel;
        private TextBox userNameTextBox;
        private TextBox fullNameTextBox;
        private Button saveAndNewButton;
        private Button okButton;
        private Button cancelButton;
        private DataGridView warehouseGrid;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private TextBox passwordConfirmTextBox;
        private Label passwordConfirmLabel;
        private Label rightsLabel;
        private ComboBox rightsComboBox;
        private Label percentSignLabel;
        private NumericUpDown percentUpDown;
        private Label percentLabel;
        private Label defaultShopLabel;
        private ComboBox defaultShopComboBox;

        public PartitionHelper(PaneAttribute parentPane)
        {
            this.InitializeComponent();
            this.parentPane = parentPane;

            this.SetupWarehouseGrid();

            // With no rights entries there is nothing to preselect at index 0, so a message is
            // shown and the combo setup below is skipped.
            if (Adattar.eqt().Count < 1) {
                MainWindow.eya(ImageToken.ChangeDatabase(465661));
                this.Close();
                return;
            }

            // Items are key/value pairs, which SaveUser casts back to KeyValuePair<int, string>
            // and whose key it uses to look the shop up again.
            this.defaultShopComboBox.DataSource = new BindingSource(Adattar.ChangeDatabase, null);
			this.defaultShopComboBox.DisplayMember = ImageToken.ChangeDatabase(300610);
			this.defaultShopComboBox.ValueMember = ImageToken.ChangeDatabase(300603);

            // The first entry is preselected, so a rights value exists even if the list is never
            // opened.
            this.rightsComboBox.DataSource = Adattar.eqt();
            this.rightsComboBox.SelectedItem = Adattar.eqt()[0];

            this.userNameTextBox.Select();
        }

        private void SetupWarehouseGrid()
        {
            // Binding generates columns from the Raktar properties, and the lookups by name below
            // depend on those generated columns.
            this.warehouses = new BindingList<Raktar>(Adattar.esc(false));
            
            warehouseGrid.DataSource = this.warehouses;

            // The column is unbound, so its cells hold null until they are ticked or cleared.
            var checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.Name = ImageToken.ChangeDatabase(464162);
            checkColumn.HeaderText = ImageToken.ChangeDatabase(464177);
            checkColumn.DisplayIndex = 2;
            checkColumn.Width = 50;
            
            this.warehouseGrid.Columns.Add(checkColumn);

            this.warehouseGrid.Columns[ImageToken.ChangeDatabase(5739)].Visible = false;
            this.warehouseGrid.Columns[ImageToken.ChangeDatabase(279586)].Visible = false;
            this.warehouseGrid.Columns[ImageToken.ChangeDatabase(209804)].HeaderText = ImageToken.ChangeDatabase(204003);
            this.warehouseGrid.Columns[ImageToken.ChangeDatabase(209804)].DisplayIndex = 1;
            this.warehouseGrid.Columns[ImageToken.ChangeDatabase(209804)].Width = 120;
        }

        /// <summary>
        /// Called after a successful save-and-new so the next user starts with no warehouse ticked.
        /// </summary>
        private void ClearWarehouseChecks()
        {
            foreach (DataGridViewRow row in this.warehouseGrid.Rows)
            {
                row.Cells[ImageToken.ChangeDatabase(464162)].Value = false;
            }
        }

        /// <summary>
        /// Returns true only once Adattar.ere has accepted the user; on false the input stays in
        /// place for correction.
        /// </summary>
        private bool SaveUser()
        {
            if (this.passwordTextBox.Text != this.passwordConfirmTextBox.Text) {
                MainWindow.eya(ImageToken.ChangeDatabase(464192));
                return false;
            }

            // Every row goes into the map with its tick state, and checkedCount only enforces at
            // least one tick. For example, three rows with one ticked give three map entries and a
            // count of 1, which passes.
            var checkedCount = 0;
            var warehouseAccess = new Dictionary<Raktar, bool>();
            foreach (DataGridViewRow row in this.warehouseGrid.Rows)
            {
                // A null value, meaning never touched, counts as unticked.
                var isChecked = row.Cells[ImageToken.ChangeDatabase(464162)].Value != null && (bool) row.Cells[ImageToken.ChangeDatabase(464162)].Value;
                // Dictionary.Add throws if the same Raktar object is bound to two rows.
                warehouseAccess.Add((Raktar) row.DataBoundItem, isChecked);
                
                if (isChecked) {
                    checkedCount++;
                }
            }

            if (checkedCount < 1) {
                MainWindow.eya(ImageToken.ChangeDatabase(464522));
                return false;
            }

            try
            {
                // Only the hashed password text is passed on. The numeric box keeps its default
                // range of 0 to 100 with no decimals, so the cast gives a whole percent, 100
                // unless changed.
                var user = new Felhasznalo(this.userNameTextBox.Text, this.fullNameTextBox.Text, Titkosit.GetMD5Hash(this.passwordTextBox.Text), (DiskOptions) this.rightsComboBox.SelectedItem, warehouseAccess, (int) this.percentUpDown.Value);
                user.AlapUzlet = Adattar.ChangeDatabase[((KeyValuePair<int, string>) this.defaultShopComboBox.SelectedItem).Key];
                Adattar.ere(user);
                return true;
            }
            catch (ArtException ex)
            {
                // Only ArtException becomes a message; any other exception leaves the method.
                MainWindow.eya(ImageToken.ChangeDatabase(465500) + ex.Message);
                return false;
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SaveAndNewButton_Click(object sender, EventArgs e)
        {
            if (this.SaveUser())
            {
                // Rights, default shop and percent are left as they are for the next entry.
                this.userNameTextBox.Text = string.Empty;
                this.passwordTextBox.Text = string.Empty;
                this.passwordConfirmTextBox.Text = string.Empty;
                this.fullNameTextBox.Text = string.Empty;

                this.ClearWarehouseChecks();
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (this.SaveUser())
            {
                this.Close();
            }
        }

        private void PartitionHelper_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs after every close, including Cancel and Escape, so the parent's
            // ChangeDatabase runs even when nothing was saved.
            if (this.parentPane != null) {
                this.parentPane.ChangeDatabase();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter trigger save-and-new, and CancelButton makes Escape trigger
        /// cancel. BeginInit and EndInit wrap the grid and the numeric box so their properties take
        /// effect together.
        /// </summary>
        private void InitializeComponent()
        {
            this.userNameLabel = new Label();
            this.fullNameLabel = new Label();
            this.userNameTextBox = new TextBox();
            this.fullNameTextBox = new TextBox();
            this.saveAndNewButton = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.warehouseGrid = new DataGridView();
            this.passwordLabel = new Label();
            this.passwordTextBox = new TextBox();
            this.passwordConfirmTextBox = new TextBox();
            this.passwordConfirmLabel = new Label();
            this.rightsLabel = new Label();
            this.rightsComboBox = new ComboBox();
            this.percentSignLabel = new Label();
            this.percentUpDown = new NumericUpDown();
            this.percentLabel = new Label();
            this.defaultShopLabel = new Label();
            this.defaultShopComboBox = new ComboBox();
            ((ISupportInitialize) this.warehouseGrid).BeginInit();
            ((ISupportInitialize) this.percentUpDown).BeginInit();
            this.SuspendLayout();

            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new Point(12, 9);
            this.userNameLabel.Name = ImageToken.ChangeDatabase(502);
            this.userNameLabel.Size = new Size(55, 13);
            this.userNameLabel.TabIndex = 0;
            this.userNameLabel.Text = ImageToken.ChangeDatabase(272313);

            this.fullNameLabel.AutoSize = true;
            this.fullNameLabel.Location = new Point(12, 35);
            this.fullNameLabel.Name = ImageToken.ChangeDatabase(275702);
            this.fullNameLabel.Size = new Size(27, 13);
            this.fullNameLabel.TabIndex = 1;
            this.fullNameLabel.Text = ImageToken.ChangeDatabase(258249);

            this.userNameTextBox.Location = new Point(148, 6);
            this.userNameTextBox.Name = ImageToken.ChangeDatabase(332624);
            this.userNameTextBox.Size = new Size(163, 20);
            this.userNameTextBox.TabIndex = 1;

            this.fullNameTextBox.Location = new Point(148, 32);
            this.fullNameTextBox.Name = ImageToken.ChangeDatabase(389278);
            this.fullNameTextBox.Size = new Size(163, 20);
            this.fullNameTextBox.TabIndex = 2;

            this.saveAndNewButton.Location = new Point(326, 17);
            this.saveAndNewButton.Name = ImageToken.ChangeDatabase(336498);
            this.saveAndNewButton.Size = new Size(75, 23);
            this.saveAndNewButton.TabIndex = 18;
            this.saveAndNewButton.Text = ImageToken.ChangeDatabase(336519);
            this.saveAndNewButton.UseVisualStyleBackColor = true;
            this.saveAndNewButton.Click += new EventHandler(this.SaveAndNewButton_Click);

            this.okButton.Location = new Point(326, 81);
            this.okButton.Name = ImageToken.ChangeDatabase(458714);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 20;
            this.okButton.Text = ImageToken.ChangeDatabase(356589);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.OkButton_Click);

            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(326, 49);
            this.cancelButton.Name = ImageToken.ChangeDatabase(302884);
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 19;
            this.cancelButton.Text = ImageToken.ChangeDatabase(314422);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);

            this.warehouseGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.warehouseGrid.Location = new Point(12, 245);
            this.warehouseGrid.Name = ImageToken.ChangeDatabase(464852);
            this.warehouseGrid.Size = new Size(369, 268);
            this.warehouseGrid.TabIndex = 7;

            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new Point(12, 61);
            this.passwordLabel.Name = ImageToken.ChangeDatabase(295323);
            this.passwordLabel.Size = new Size(36, 13);
            this.passwordLabel.TabIndex = 8;
            this.passwordLabel.Text = ImageToken.ChangeDatabase(304985);

            this.passwordTextBox.Location = new Point(148, 58);
            this.passwordTextBox.Name = ImageToken.ChangeDatabase(304998);
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new Size(163, 20);
            this.passwordTextBox.TabIndex = 3;

            this.passwordConfirmTextBox.Location = new Point(148, 84);
            this.passwordConfirmTextBox.Name = ImageToken.ChangeDatabase(464808);
            this.passwordConfirmTextBox.PasswordChar = '*';
            this.passwordConfirmTextBox.Size = new Size(163, 20);
            this.passwordConfirmTextBox.TabIndex = 4;

            this.passwordConfirmLabel.AutoSize = true;
            this.passwordConfirmLabel.Location = new Point(12, 87);
            this.passwordConfirmLabel.Name = ImageToken.ChangeDatabase(297200);
            this.passwordConfirmLabel.Size = new Size(56, 13);
            this.passwordConfirmLabel.TabIndex = 14;
            this.passwordConfirmLabel.Text = ImageToken.ChangeDatabase(464829);

            this.rightsLabel.AutoSize = true;
            this.rightsLabel.Location = new Point(12, 113);
            this.rightsLabel.Name = ImageToken.ChangeDatabase(464922);
            this.rightsLabel.Size = new Size(110, 13);
            this.rightsLabel.TabIndex = 34;
            this.rightsLabel.Text = ImageToken.ChangeDatabase(464971);

            this.rightsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rightsComboBox.FormattingEnabled = true;
            this.rightsComboBox.Location = new Point(148, 110);
            this.rightsComboBox.Name = ImageToken.ChangeDatabase(464875);
            this.rightsComboBox.Size = new Size(163, 21);
            this.rightsComboBox.TabIndex = 33;

            this.percentSignLabel.AutoSize = true;
            this.percentSignLabel.Location = new Point(201, 166);
            this.percentSignLabel.Name = ImageToken.ChangeDatabase(296909);
            this.percentSignLabel.Size = new Size(15, 13);
            this.percentSignLabel.TabIndex = 38;
            this.percentSignLabel.Text = ImageToken.ChangeDatabase(112046);

            this.percentUpDown.Location = new Point(148, 163);
            this.percentUpDown.Name = ImageToken.ChangeDatabase(465059);
            this.percentUpDown.Size = new Size(51, 20);
            this.percentUpDown.TabIndex = 37;
            this.percentUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });

            this.percentLabel.AutoSize = true;
            this.percentLabel.Location = new Point(12, 166);
            this.percentLabel.Name = ImageToken.ChangeDatabase(296922);
            this.percentLabel.Size = new Size(129, 13);
            this.percentLabel.TabIndex = 36;
            this.percentLabel.Text = ImageToken.ChangeDatabase(465014);

            this.defaultShopLabel.AutoSize = true;
            this.defaultShopLabel.Location = new Point(12, 140);
            this.defaultShopLabel.Name = ImageToken.ChangeDatabase(299343);
            this.defaultShopLabel.Size = new Size(113, 13);
            this.defaultShopLabel.TabIndex = 41;
            this.defaultShopLabel.Text = ImageToken.ChangeDatabase(465324);

            this.defaultShopComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.defaultShopComboBox.FormattingEnabled = true;
            this.defaultShopComboBox.Location = new Point(148, 137);
            this.defaultShopComboBox.Name = ImageToken.ChangeDatabase(465373);
            this.defaultShopComboBox.Size = new Size(163, 21);
            this.defaultShopComboBox.TabIndex = 40;

            this.AcceptButton = this.saveAndNewButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(553, 525);
            this.Controls.Add(this.defaultShopLabel);
            this.Controls.Add(this.defaultShopComboBox);
            this.Controls.Add(this.percentSignLabel);
            this.Controls.Add(this.percentUpDown);
            this.Controls.Add(this.percentLabel);
            this.Controls.Add(this.rightsLabel);
            this.Controls.Add(this.rightsComboBox);
            this.Controls.Add(this.passwordConfirmTextBox);
            this.Controls.Add(this.passwordConfirmLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.warehouseGrid);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.saveAndNewButton);
            this.Controls.Add(this.fullNameTextBox);
            this.Controls.Add(this.userNameTextBox);
            this.Controls.Add(this.fullNameLabel);
            this.Controls.Add(this.userNameLabel);
            this.Name = ImageToken.ChangeDatabase(465583);
            this.Text = ImageToken.ChangeDatabase(465610);
            this.FormClosed += new FormClosedEventHandler(this.PartitionHelper_FormClosed);
            ((ISupportInitialize) this.warehouseGrid).EndInit();
            ((ISupportInitialize) this.percentUpDown).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
