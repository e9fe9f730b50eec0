/*
 * A Windows Forms dialog for editing one Felhasznalo. The constructor fills text boxes, two combo
 * boxes and a warehouse grid from that user. On save, the form builds a new Felhasznalo from the
 * controls and checks that both passwords match and that at least one warehouse right is set. It
 * then passes the new object to Adattar.ChangeDatabase and refreshes the parent pane. The grid's
 * check-box column is unbound: it reads and toggles the passed-in user's RaktarJogok, and
 * BuildUser reads the cells back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;

namespace ElveRo {
    internal class PackageList : Form {
        private readonly Felhasznalo user;
        private readonly PaneAttribute parentPane;
        private readonly Int32 userId;
        private String username;
        /// <summary>
        /// Set only by PasswordTextChanged, which is subscribed after LoadUserData fills the box,
        /// so loading the stored password does not set it.
        /// </summary>
        private Boolean passwordChanged;
        private BindingList<Alaposztalyok.Raktar> warehouses;
        private IContainer components;
        private Button cancelButton;
        private Button saveButton;
        private TextBox passwordAgainTextBox;
        private Label passwordAgainLabel;
        private TextBox passwordTextBox;
        private Label passwordLabel;
        private DataGridView warehouseGrid;
        private TextBox fullNameTextBox;
        private TextBox usernameTextBox;
        private Label fullNameLabel;
        private Label usernameLabel;
        private ComboBox categoryComboBox;
        private Label categoryLabel;
        private Label maxDiscountLabel;
        private NumericUpDown maxDiscountUpDown;
        private Label percentLabel;
        private CheckBox hiddenCheckBox;
        private CheckBox canModifyPriceCheckBox;
        private Label defaultShopLabel;
        private ComboBox defaultShopComboBox;

        public PackageList(PaneAttribute parentPane, Felhasznalo user) {
            InitializeComponent();

            // When this check fails, only saving is blocked; the form still loads and can be
            // edited.
            if (!OutlineSerializer.ChangeDatabase(MainWindow.ChangeDatabase.ChangeDatabase, JogosultsagAltalanos.FelhasznaloiJogosultsagok)) {
                saveButton.Enabled = false;
            }

            // BuildUser later casts the selected item to KeyValuePair<int, String> and indexes
            // this same Adattar.ChangeDatabase source by its Key.
            defaultShopComboBox.DataSource = new BindingSource(Adattar.ChangeDatabase, null);
            defaultShopComboBox.DisplayMember = "AltalanosMegnevezes";
            defaultShopComboBox.ValueMember = "Azonosito";

            userId = user.Azonosito;
            this.parentPane = parentPane;
            username = user.Username;
            this.user = user;
            // Runs before the grid is set up and before the TextChanged subscription below.
            LoadUserData();
            SetupWarehouseGrid();

            categoryComboBox.DataSource = Adattar.eqt();
            categoryComboBox.SelectedItem = this.user.JogosultsagKategoria;

            passwordTextBox.TextChanged += PasswordTextChanged;
            usernameTextBox.Select();
        }

        private void PasswordTextChanged(Object sender, EventArgs e) {
            passwordChanged = true;
        }

        private void SetupWarehouseGrid() {
            // The Raktar items become the bound rows; each row's DataBoundItem is the key used in
            // RaktarJogok and in the rights dictionary.
            warehouses = new BindingList<Alaposztalyok.Raktar>(Adattar.esc(false));
			warehouseGrid.DataSource = warehouses;
            // Unbound column: with VirtualMode on, its cell values are supplied by
            // GridCellValueNeeded.
            var column = new DataGridViewCheckBoxColumn {
                Name = "RaktarJog",
                HeaderText = "@JOG",
                DisplayIndex = 2,
                Width = 50
            };
            warehouseGrid.Columns.Add(column);
			warehouseGrid.Columns["Nev"].Visible = false;
			warehouseGrid.Columns["AltalanosMegnevezes"].HeaderText = "Megnevezés";
			warehouseGrid.Columns["Azonosito"].Visible = false;
			warehouseGrid.Columns["AltalanosMegnevezes"].DisplayIndex = 1;
			warehouseGrid.Columns["AltalanosMegnevezes"].Width = 120;
			warehouseGrid.VirtualMode = true;
        }

        private void LoadUserData() {
            usernameTextBox.Text = user.Username;
            fullNameTextBox.Text = user.TeljesNev;
            // Whatever text sits here is hashed again by BuildUser, so the passwordChanged flag
            // travels with the save to mark whether it was edited.
            passwordTextBox.Text = user.Jelszo;
            passwordAgainTextBox.Text = user.Jelszo;
            // The designer sets no Minimum or Maximum, so the control keeps its 0–100 range. A
            // stored value outside that range makes this assignment throw.
            maxDiscountUpDown.Value = (Decimal) user.MaximumKedvezmeny;

            if (user.AlapUzlet != null) {
                defaultShopComboBox.SelectedItem = user.AlapUzlet;
            }

            canModifyPriceCheckBox.Checked = user.ArkatModosithat;
            hiddenCheckBox.Checked = user.rejtett;
        }

        /// <summary>
        /// Order matters: the password comparison comes first, then building, then validation, and
        /// only then the data-layer call and the pane refresh. Each rejection shows a message and
        /// returns false.
        /// </summary>
        private Boolean Save(Boolean passwordModified) {
            if (passwordTextBox.Text != passwordAgainTextBox.Text) {
                MainWindow.eya("A megadott jelszavak nem egyeznek!");
                return false;
            }

            try {
                var editedUser = BuildUser();

                if (!ValidateUser(editedUser)) {
                    return false;
                }

                Adattar.ChangeDatabase(editedUser, passwordModified);

                if (parentPane != null) {
                    parentPane.ChangeDatabase();
                }

                return true;
            } catch (ArtException ex) {
                MainWindow.eya("Hiba történt a módosítás közben. Üzenet: " + ex.Message);
                return false;
            }
        }

		private Felhasznalo BuildUser() {
			var rights = new Dictionary<Alaposztalyok.Raktar, Boolean>();

			foreach (DataGridViewRow row in warehouseGrid.Rows) {
			// A null cell counts as no right.
			var cellValue = row.Cells["RaktarJog"].Value != null ? (Boolean) row.Cells["RaktarJog"].Value : false;
			var hasRight = cellValue;
			// Each bound warehouse becomes one key; a warehouse appearing twice would make Add
			// throw.
			rights.Add((Alaposztalyok.Raktar) row.DataBoundItem, hasRight);

		}

		// The password argument is the MD5 hash of the box text.
		var editedUser = new Felhasznalo(
		usernameTextBox.Text,
		fullNameTextBox.Text,
		Alaposztalyok.Titkosit.GetMD5Hash(passwordTextBox.Text),
		(DiskOptions) categoryComboBox.SelectedItem,
		rights,
		(Int32) maxDiscountUpDown.Value,
		hiddenCheckBox.Checked,
		canModifyPriceCheckBox.Checked)
		{
		AlapUzlet = Adattar.ChangeDatabase[((KeyValuePair<int, String>) defaultShopComboBox.SelectedItem).Key],
		Azonosito = userId
		};

		return editedUser;
        }

        private void CancelButtonClick(Object sender, EventArgs e) {
            Close();
        }

        private void SaveButtonClick(Object sender, EventArgs e) {
            try {
                // The dialog closes only when Save returns true; on false the user stays on the
                // form to correct input.
                if (Save(passwordChanged)) {
                    Close();
                }
            } catch (Exception) {
                MainWindow.eya("Hiba történt a módosítás végrehajtása közben!");
            }
        }

        private Boolean ValidateUser(Felhasznalo editedUser) {
            // For example, three warehouses all set to false are rejected, while one true among
            // them passes.
            if (!editedUser.RaktarJogok.ContainsValue(true)) {
                MainWindow.eya("Legalább 1 darab @RAKTAR jogot meg kell adni!");
                return false;
            }

            return true;
        }

        private void GridCellValueNeeded(Object sender, DataGridViewCellValueEventArgs e) {
            var column = warehouseGrid.Columns[e.ColumnIndex];

            if (column.Name == "RaktarJog") {
                var warehouse = (Alaposztalyok.Raktar) warehouseGrid.Rows[e.RowIndex].DataBoundItem;

                if (user == null) {
                    return;
                }

                // The dictionary indexer throws if this warehouse has no entry in the user's
                // RaktarJogok.
                e.Value = user.RaktarJogok[warehouse];
            }
        }

        private void GridCellContentClick(Object sender, DataGridViewCellEventArgs e) {
            var column = warehouseGrid.Columns[e.ColumnIndex];

            if (column.Name == "RaktarJog") {
                var warehouse = (Alaposztalyok.Raktar) warehouseGrid.Rows[e.RowIndex].DataBoundItem;

                if (user == null) {
                    return;
                }

                // Flips the flag directly on the Felhasznalo passed to the constructor, so the
                // change lives in that object whether or not Save is later called.
                user.RaktarJogok[warehouse] = !user.RaktarJogok[warehouse];
            }
        }

        /// <summary>
        /// Handling this event suppresses the grid's default error dialog; errors are ignored.
        /// </summary>
        private void GridDataError(Object sender, DataGridViewDataErrorEventArgs e) {}

        protected override void Dispose(Boolean disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Save is the AcceptButton and Cancel the CancelButton, so Enter and Esc trigger them.
        /// Visible texts come from ImageToken.ChangeDatabase by numeric id.
        /// </summary>
        private void InitializeComponent() {
            cancelButton = new Button();
            saveButton = new Button();
            passwordAgainTextBox = new TextBox();
            passwordAgainLabel = new Label();
            passwordTextBox = new TextBox();
            passwordLabel = new Label();
            warehouseGrid = new DataGridView();
            fullNameTextBox = new TextBox();
            usernameTextBox = new TextBox();
            fullNameLabel = new Label();
            usernameLabel = new Label();
            categoryComboBox = new ComboBox();
            categoryLabel = new Label();
            maxDiscountLabel = new Label();
            maxDiscountUpDown = new NumericUpDown();
            percentLabel = new Label();
            hiddenCheckBox = new CheckBox();
            canModifyPriceCheckBox = new CheckBox();
            defaultShopLabel = new Label();
            defaultShopComboBox = new ComboBox();
            ((ISupportInitialize) warehouseGrid).BeginInit();
            ((ISupportInitialize) maxDiscountUpDown).BeginInit();
            SuspendLayout();

            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(400, 83);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 16;
            cancelButton.Text = ImageToken.ChangeDatabase(314422);
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += CancelButtonClick;

            saveButton.Location = new Point(400, 109);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(75, 23);
            saveButton.TabIndex = 15;
            saveButton.Text = ImageToken.ChangeDatabase(278138);
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += SaveButtonClick;

            passwordAgainTextBox.Location = new Point(148, 85);
            passwordAgainTextBox.Name = "passwordAgainTextBox";
            passwordAgainTextBox.PasswordChar = '*';
            passwordAgainTextBox.Size = new Size(163, 20);
            passwordAgainTextBox.TabIndex = 4;

            passwordAgainLabel.AutoSize = true;
            passwordAgainLabel.Location = new Point(12, 87);
            passwordAgainLabel.Name = "passwordAgainLabel";
            passwordAgainLabel.Size = new Size(56, 13);
            passwordAgainLabel.TabIndex = 29;
            passwordAgainLabel.Text = ImageToken.ChangeDatabase(464829);

            passwordTextBox.Location = new Point(148, 59);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.Size = new Size(163, 20);
            passwordTextBox.TabIndex = 3;

            passwordLabel.AutoSize = true;
            passwordLabel.Location = new Point(12, 61);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new Size(36, 13);
            passwordLabel.TabIndex = 26;
            passwordLabel.Text = ImageToken.ChangeDatabase(304985);

            warehouseGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            warehouseGrid.Location = new Point(8, 283);
            warehouseGrid.Name = "warehouseGrid";
            warehouseGrid.Size = new Size(467, 298);
            warehouseGrid.TabIndex = 24;
            warehouseGrid.CellContentClick += GridCellContentClick;
            warehouseGrid.CellValueNeeded += GridCellValueNeeded;
            warehouseGrid.DataError += GridDataError;

            fullNameTextBox.Location = new Point(148, 33);
            fullNameTextBox.Name = "fullNameTextBox";
            fullNameTextBox.Size = new Size(163, 20);
            fullNameTextBox.TabIndex = 2;

            usernameTextBox.Location = new Point(148, 7);
            usernameTextBox.Name = "usernameTextBox";
            usernameTextBox.Size = new Size(163, 20);
            usernameTextBox.TabIndex = 1;

            fullNameLabel.AutoSize = true;
            fullNameLabel.Location = new Point(12, 35);
            fullNameLabel.Name = "fullNameLabel";
            fullNameLabel.Size = new Size(27, 13);
            fullNameLabel.TabIndex = 18;
            fullNameLabel.Text = ImageToken.ChangeDatabase(258249);

            usernameLabel.AutoSize = true;
            usernameLabel.Location = new Point(12, 9);
            usernameLabel.Name = "usernameLabel";
            usernameLabel.Size = new Size(55, 13);
            usernameLabel.TabIndex = 17;
            usernameLabel.Text = ImageToken.ChangeDatabase(272313);

            categoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            categoryComboBox.FormattingEnabled = true;
            categoryComboBox.Location = new Point(148, 111);
            categoryComboBox.Name = "categoryComboBox";
            categoryComboBox.Size = new Size(163, 21);
            categoryComboBox.TabIndex = 31;

            categoryLabel.AutoSize = true;
            categoryLabel.Location = new Point(12, 113);
            categoryLabel.Name = "categoryLabel";
            categoryLabel.Size = new Size(110, 13);
            categoryLabel.TabIndex = 32;
            categoryLabel.Text = ImageToken.ChangeDatabase(464971);

            maxDiscountLabel.AutoSize = true;
            maxDiscountLabel.Location = new Point(12, 168);
            maxDiscountLabel.Name = "maxDiscountLabel";
            maxDiscountLabel.Size = new Size(129, 13);
            maxDiscountLabel.TabIndex = 33;
            maxDiscountLabel.Text = ImageToken.ChangeDatabase(465014);

            maxDiscountUpDown.Location = new Point(148, 165);
            maxDiscountUpDown.Name = "maxDiscountUpDown";
            maxDiscountUpDown.Size = new Size(51, 20);
            maxDiscountUpDown.TabIndex = 34;

            percentLabel.AutoSize = true;
            percentLabel.Location = new Point(201, 168);
            percentLabel.Name = "percentLabel";
            percentLabel.Size = new Size(15, 13);
            percentLabel.TabIndex = 35;
            percentLabel.Text = ImageToken.ChangeDatabase(112046);

            hiddenCheckBox.AutoSize = true;
            hiddenCheckBox.Location = new Point(148, 214);
            hiddenCheckBox.Name = "hiddenCheckBox";
            hiddenCheckBox.Size = new Size(327, 17);
            hiddenCheckBox.TabIndex = 36;
            hiddenCheckBox.Text = ImageToken.ChangeDatabase(465113);
            hiddenCheckBox.UseVisualStyleBackColor = true;

            canModifyPriceCheckBox.AutoSize = true;
            canModifyPriceCheckBox.Location = new Point(148, 191);
            canModifyPriceCheckBox.Name = "canModifyPriceCheckBox";
            canModifyPriceCheckBox.Size = new Size(139, 17);
            canModifyPriceCheckBox.TabIndex = 37;
            canModifyPriceCheckBox.Text = ImageToken.ChangeDatabase(465277);
            canModifyPriceCheckBox.UseVisualStyleBackColor = true;

            defaultShopLabel.AutoSize = true;
            defaultShopLabel.Location = new Point(12, 141);
            defaultShopLabel.Name = "defaultShopLabel";
            defaultShopLabel.Size = new Size(113, 13);
            defaultShopLabel.TabIndex = 39;
            defaultShopLabel.Text = ImageToken.ChangeDatabase(465324);

            defaultShopComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            defaultShopComboBox.FormattingEnabled = true;
            defaultShopComboBox.Location = new Point(148, 138);
            defaultShopComboBox.Name = "defaultShopComboBox";
            defaultShopComboBox.Size = new Size(163, 21);
            defaultShopComboBox.TabIndex = 38;

            AcceptButton = saveButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(496, 593);
            Controls.Add(defaultShopLabel);
            Controls.Add(defaultShopComboBox);
            Controls.Add(canModifyPriceCheckBox);
            Controls.Add(hiddenCheckBox);
            Controls.Add(percentLabel);
            Controls.Add(maxDiscountUpDown);
            Controls.Add(maxDiscountLabel);
            Controls.Add(categoryLabel);
            Controls.Add(categoryComboBox);
            Controls.Add(passwordAgainTextBox);
            Controls.Add(passwordAgainLabel);
            Controls.Add(passwordTextBox);
            Controls.Add(passwordLabel);
            Controls.Add(warehouseGrid);
            Controls.Add(fullNameTextBox);
            Controls.Add(usernameTextBox);
            Controls.Add(fullNameLabel);
            Controls.Add(usernameLabel);
            Controls.Add(cancelButton);
            Controls.Add(saveButton);
            Name = "PackageList";
            Text = ImageToken.ChangeDatabase(465435);
            ((ISupportInitialize) warehouseGrid).EndInit();
            ((ISupportInitialize) maxDiscountUpDown).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
