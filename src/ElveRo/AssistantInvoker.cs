/*
 * Lets the user choose which product columns and invoice-item columns are shown, arrange and size
 * them in two one-row preview grids, pick primary and secondary product sort columns, and switch
 * category price columns between net and gross with a count from 0 to 10. The constructor fills
 * both checklists and grids from MainWindow.ChangeDatabase.FelhasznaloiBeallitasok, and only then
 * wires the ItemCheck and radio handlers, so loading does not run them. Checklist and combo
 * entries hold display titles, and GetProductColumn and GetInvoiceItemProperty map a title back to
 * its enum value by comparing it against GetColumnTitle and GetPropertyTitle. The category-price
 * entry, the two radio buttons and the count box share categoryPricesEnabled and touch only the
 * kategoriasAr columns of the product grid. Saving hands both grids and the chosen values to the
 * settings object and stores it through Adattar, either once or again for each non-hidden user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BelsaVia;
using BelsaVia.Controls;

using TermekOszlopok  = BelsaVia.Alaposztalyok.TermekOszlopok;
using szamlatetelTulajdonsagok = BelsaVia.Ablakok.Beallitas.szamlatetelTulajdonsagok;

namespace ElveRo {
	internal class AssistantInvoker : Form {
		/// <summary>
		/// Maps a category number 1..10 to its gross price column; the handlers look up i + 1 for i
		/// below the count, and count + 1 only while the count is below 10, so keys 0 and 11 are
		/// never requested.
		/// </summary>
		private static readonly Dictionary<int, TermekOszlopok> grossPriceColumns = new Dictionary<int, TermekOszlopok>  ( ) {
			{ 1, TermekOszlopok.kategoriasArBrutto1  },
			{ 2, TermekOszlopok.kategoriasArBrutto2  },
			{ 3, TermekOszlopok.kategoriasArBrutto3  },
			{ 4, TermekOszlopok.kategoriasArBrutto4  },
			{ 5, TermekOszlopok.kategoriasArBrutto5  },
			{ 6, TermekOszlopok.kategoriasArBrutto6  },
			{ 7, TermekOszlopok.kategoriasArBrutto7  },
			{ 8, TermekOszlopok.kategoriasArBrutto8  },
			{ 9, TermekOszlopok.kategoriasArBrutto9  },
			{10, TermekOszlopok.kategoriasArBrutto10 },
		};

		/// <summary>
		/// Net counterpart of grossPriceColumns, with the same keys 1..10, chosen whenever the
		/// gross radio button is not checked.
		/// </summary>
		private static readonly Dictionary<int, TermekOszlopok> netPriceColumns = new Dictionary<int, TermekOszlopok> ( ) {
			{ 1, TermekOszlopok.kategoriasArNetto1  },
			{ 2, TermekOszlopok.kategoriasArNetto2  },
			{ 3, TermekOszlopok.kategoriasArNetto3  },
			{ 4, TermekOszlopok.kategoriasArNetto4  },
			{ 5, TermekOszlopok.kategoriasArNetto5  },
			{ 6, TermekOszlopok.kategoriasArNetto6  },
			{ 7, TermekOszlopok.kategoriasArNetto7  },
			{ 8, TermekOszlopok.kategoriasArNetto8  },
			{ 9, TermekOszlopok.kategoriasArNetto9  },
			{ 10, TermekOszlopok.kategoriasArNetto10 },
		};

		/// <summary>
		/// Source of the display names for the e-numbered columns; GetColumnTitle and
		/// GetPropertyTitle index it with the column number minus one.
		/// </summary>
		private readonly List<ViewTable> valueTables;

		/// <summary>
		/// True while the category-price entry of the product list is checked; while false, the
		/// radio and count handlers return at once and leave the grid alone.
		/// </summary>
		private bool categoryPricesEnabled;
		private Dictionary<TermekOszlopok, int> columnOrders;
		private Dictionary<TermekOszlopok, int> columnWidths;

		private IContainer components;
		private DataGridView productGrid;
		private CheckedListBox productColumnList;
		private Button saveButton;
		private CheckedListBox invoiceItemColumnList;
		private DataGridView invoiceItemGrid;
		private Label invoiceItemLabel;
		private Label primarySortLabel;
		private ComboBox primarySortComboBox;
		private Label secondarySortLabel;
		private ComboBox secondarySortComboBox;
		private Label sortSuffixLabel;
		private Button clearProductColumnsButton;
		private Button clearInvoiceItemColumnsButton;
		private GroupBox categoryPriceGroupBox;
		private RadioButton netRadioButton;
		private RadioButton grossRadioButton;
		private Label categoryCountLabel;
		private NumericUpDown categoryCountUpDown;
		private CheckBox productFeeCheckBox;
		private Button saveForAllUsersButton;

		public AssistantInvoker ( ) {
			// Filled before InitializeComponent and the loaders, because every title built during
			// loading may read it.
			valueTables = Adattar.eqf ( );

			columnOrders = new Dictionary<TermekOszlopok, int> ( );
			columnWidths = new Dictionary<TermekOszlopok, int> ( );

			InitializeComponent ( );

            // Runs after InitializeComponent, so this colour replaces the one the designer code
            // sets.
            saveButton.BackColor = BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.LezargombSzine;
           
            // A failure while loading is reported and the form still opens, possibly with partly
            // filled lists and grids.
            try {
				LoadProductColumns ( );
				LoadInvoiceItemColumns ( );
			} catch (Exception e) {
				MainWindow.eya ( "Adatok inicializálása a felhasználói beállítások ablakban: " + e.Message );
			}

			// Wired only after loading, so the checked items added by the loaders and the radio
			// button set by LoadProductColumns do not add or remove grid columns a second time.
			productColumnList.ItemCheck += new ItemCheckEventHandler ( ProductColumnList_ItemCheck );
			invoiceItemColumnList.ItemCheck += new ItemCheckEventHandler ( InvoiceItemColumnList_ItemCheck );

			// Only the gross button is wired; both buttons sit in the same group box, so switching
			// to net unchecks gross and raises this event as well.
			grossRadioButton.CheckedChanged += new EventHandler ( PriceType_CheckedChanged );
		}

		/// <summary>
		/// Adds or removes the grid column that matches the clicked title; the category-price entry
		/// has no column of its own and instead turns the whole block of category price columns on
		/// or off.
		/// </summary>
		private void ProductColumnList_ItemCheck (object sender, ItemCheckEventArgs e) {
			// The item text is a display title, so it must be mapped back through
			// GetProductColumn; a title with no match throws from there.
			var columnTitle = (String) productColumnList.Items[e.Index];
			// This string is the extra entry that LoadProductColumns appends after all real
			// columns.
			if (columnTitle != "Tbl_termek_alapertelmezett_oszlopnev") {
				var column = GetProductColumn (columnTitle);
				if (e.NewValue == CheckState.Checked) {
					productGrid.Columns.Add (column.ToString ( ), GetColumnTitle (column));
				} else {
					productGrid.Columns.Remove (column.ToString ( ));
				}
				return;
			}

			// Enabling or disabling category prices needs a net or gross choice; with neither
			// checked, the click is undone by setting the new state back to the current one.
			if (!grossRadioButton.Checked && !netRadioButton.Checked) {
				MainWindow.eya ("Legalább a nettó, vagy a bruttó részt válasszuk ki");
				e.NewValue = e.CurrentValue;
			} else if (e.NewValue == CheckState.Unchecked) {
				categoryPricesEnabled = false;
				// Removes only the columns of the type selected now; columns of the other type are
				// cleared when the radio buttons switch.
				RemoveColumns (grossRadioButton.Checked ? new List<TermekOszlopok> (grossPriceColumns.Values) : new List<TermekOszlopok> (netPriceColumns.Values));
			} else {
				categoryPricesEnabled = true;
				// Sets the flag first, because PriceType_CheckedChanged returns at once while
				// categoryPricesEnabled is false.
				PriceType_CheckedChanged (this, new EventArgs ( ));
			}
		}

		/// <summary>
		/// Swaps the category price columns to the selected type: all ten of the other type are
		/// removed, then numbers 1..count of this type are added if missing. For example, with
		/// count 3 and gross selected, every kategoriasArNetto column goes and
		/// kategoriasArBrutto1..3 are present afterwards.
		/// </summary>
		private void PriceType_CheckedChanged (object sender, EventArgs e) {
			if (!categoryPricesEnabled) return;
			
			if (grossRadioButton.Checked) {
				RemoveColumns (new List<TermekOszlopok> (netPriceColumns.Values));
			} else {
				RemoveColumns (new List<TermekOszlopok> (grossPriceColumns.Values));
			}
			var count = (int) categoryCountUpDown.Value;
			for (var i = 0; i < count; i++) {
				var column = grossRadioButton.Checked ? grossPriceColumns[i + 1] : netPriceColumns[i + 1];
				// Skips columns that are already shown; adding a column name that already exists
				// would duplicate it.
				if (!productGrid.Columns.Contains (column.ToString ( ))) {
					productGrid.Columns.Add (column.ToString ( ), GetColumnTitle (column));
				}
			}
		}

		/// <summary>
		/// Follows one step of the count box: growing adds the missing columns up to the new count,
		/// and shrinking removes only the single column at count + 1.
		/// </summary>
		private void CategoryCountUpDown_ValueChanged (object sender, EventArgs e) {
			if (!categoryPricesEnabled) return;

			var count = (int) categoryCountUpDown.Value;

			// Stays true only when no column had to be added, which is how a decrease is told
			// apart from an increase.
			var allPresent = true;
			for (var i = 0; i < count; i++) {
				var column = grossRadioButton.Checked ? grossPriceColumns[i + 1] : netPriceColumns[i + 1];
				if (!productGrid.Columns.Contains (column.ToString ( ))) {
					productGrid.Columns.Add (column.ToString ( ), GetColumnTitle (column));
					allPresent = false;
				}
			}

			// Example: going from 4 to 3 finds columns 1..3 present, so column 4 is removed; going
			// to 0 skips the loop and removes column 1. At 10 there is no column 11, hence the
			// bound.
			if (allPresent && count < 10) {
				var nextColumn = grossRadioButton.Checked ? grossPriceColumns[count + 1] : netPriceColumns[count + 1];
				if (productGrid.Columns.Contains (nextColumn.ToString ( ))) productGrid.Columns.Remove (nextColumn.ToString ( ));
			}
		}

		/// <summary>
		/// Removes each listed column if the grid has it; the Contains check makes absent columns a
		/// no-op, so the same list can be passed whatever is shown at the moment.
		/// </summary>
		private void RemoveColumns (List<TermekOszlopok> columns) {
			foreach (var column in columns) {
				if (productGrid.Columns.Contains (column.ToString ( ))) {
					productGrid.Columns.Remove (column.ToString ( ));
				}
			}
		}

		/// <summary>
		/// Rebuilds the product side from the stored settings: grid columns and widths first, then
		/// checklist entries marked by whether their column made it into the grid, then the
		/// category state derived from the kategoriasAr columns found.
		/// </summary>
		private void LoadProductColumns ( ) {
			productFeeCheckBox.Checked = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.TermekdijjalSzamoljonSzamlaKeszitesekor;
			// Ends up as the highest category number among the shown kategoriasAr columns, or 0
			// when none is shown.
			var categoryCount = 0;
			var order = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.TermekOszlopSorrend;
			var widths = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.TermekOszlopSzelesseg;
			// Every key of the stored order gets a column, named by the enum value and sized from
			// the width map, which must hold the same keys.
			foreach (var entry in order) {
				productGrid.Columns.Add (entry.Key.ToString ( ), GetColumnTitle (entry.Key));
				productGrid.Columns[entry.Key.ToString ( )].Width = widths[entry.Key];

			}
			// With AllowUserToAddRows off, this single empty row is the only row the preview grid
			// shows.
			if (productGrid.Columns.Count > 0) {
				for (var i = 0; i < 1; i++) productGrid.Rows.Add ( );
			}
			foreach (TermekOszlopok column in Enum.GetValues (typeof (TermekOszlopok))) {
				// Category price columns get no checklist entry of their own; the one category
				// entry added after the loop stands for all of them.
				if (!column.ToString ( ).Contains ("kategoriasAr")) {
					productColumnList.Items.Add (GetColumnTitle (column), productGrid.Columns.Contains (column.ToString ( )));
				} else {
					// If both gross and net columns are shown, the radio button set last in enum
					// order wins, while categoryCount takes the highest number of either type.
					if (productGrid.Columns.Contains (column.ToString ( ))) {
						if (column.ToString ( ).Contains ("Brutto")) {
							grossRadioButton.Checked = true;
							// "kategoriasArBrutto" is 18 characters long, so Substring(18) leaves
							// the number; kategoriasArBrutto10 gives 10.
							if (categoryCount < Convert.ToInt32 (column.ToString ( ).Substring (18))) categoryCount = Convert.ToInt32 (column.ToString ( ).Substring (18));
						} else {
							netRadioButton.Checked = true;
							// "kategoriasArNetto" is 17 characters long, so Substring(17) leaves
							// the number, e.g. 4 for kategoriasArNetto4.
							if (categoryCount < Convert.ToInt32 (column.ToString ( ).Substring (17))) categoryCount = Convert.ToInt32 (column.ToString ( ).Substring (17));
						}
					}
				}
			}
			// The category entry starts checked only when at least one category price column was
			// found.
			productColumnList.Items.Add ("Tbl_termek_alapertelmezett_oszlopnev", categoryCount == 0 ? false : true);
			if (categoryCount == 0) {
				categoryPricesEnabled = false;
			} else {
				categoryPricesEnabled = true;
			}
			// Setting the value raises CategoryCountUpDown_ValueChanged, which is wired in
			// InitializeComponent, and since the flag is already set, it can add missing columns
			// up to the count and remove the one just above it.
			categoryCountUpDown.Value = Convert.ToDecimal (categoryCount);
		}

		/// <summary>
		/// Gives the text shown for a product column in the checklist, the sort combos and the grid
		/// header; GetProductColumn depends on it to map titles back, so two columns with the same
		/// title could not be told apart.
		/// </summary>
		private string GetColumnTitle (TermekOszlopok column) {
			// Value-table columns are named e1..e12; Substring(1) keeps everything after the
			// "e", and the number is used 1-based into valueTables, so number 1
			// reads valueTables[0].
			if (column.ToString ( ).StartsWith ("e")) {
				var value = int.Parse (column.ToString ( ).Substring (1));

				return valueTables[value - 1] + " (" + value + ")";
			}
			return column.ToString ( );
		}

		/// <summary>
		/// Walks the enum in declaration order and returns the first column whose title equals the
		/// given text; a null or unknown title is reported and then thrown as ArtException.
		/// </summary>
		private TermekOszlopok GetProductColumn (string title) {
			foreach (TermekOszlopok column in Enum.GetValues (typeof (TermekOszlopok))) {
				if (GetColumnTitle (column).Equals (title)) {
					return column;
				}
			}
			MainWindow.eya ("AssistantInvoker.UpdateMenuItem (2) " + title);
			throw new ArtException ("AssistantInvoker.UpdateMenuItem (2) " + title);
		}

		/// <summary>
		/// Hands both grids and the chosen values to the shared settings object, stores it, and
		/// closes; any exception, such as an empty sort combo making GetProductColumn throw, is
		/// reported and the form stays open.
		/// </summary>
		private void SaveButton_Click (object sender, EventArgs e) {
			var settings = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok;
			try {
				settings.EditForm (productGrid, true);
				settings.ChangeDatabase (invoiceItemGrid, true);
				// SelectedItem is the title string put there by FillSortComboBoxes, so it is
				// mapped back to its enum value here.
				settings.TermekekElsodlegesSorbarendezese = GetProductColumn ((string) primarySortComboBox.SelectedItem);
				settings.TermekekMasodlagosSorbarendezese = GetProductColumn ((string) secondarySortComboBox.SelectedItem);
				settings.TermekdijjalSzamoljonSzamlaKeszitesekor = productFeeCheckBox.Checked;
				// Stored only after every field is assigned, so a throw above skips this call.
				Adattar.ChangeDatabase (settings);
				MainWindow.eyb ("Felhasználói beállítások elmentve.");
				Close ( );
			} catch (Exception ex) {
				MainWindow.eya ("EditSettingsForm: " + ex.Message);
			}
		}

		/// <summary>
		/// Mirror of GetProductColumn for invoice-item properties; a null title throws its own
		/// message without the MainWindow.eya report.
		/// </summary>
		private szamlatetelTulajdonsagok GetInvoiceItemProperty (string title) {
			foreach (szamlatetelTulajdonsagok property in Enum.GetValues (typeof (szamlatetelTulajdonsagok))) {
				if (GetPropertyTitle (property).Equals (title)) {
					return property;
				}
			}
			if (title == null) throw new ArtException ("AssistantInvoker.UpdateMenuItem (3) " + "Nincs előállítási érték kitöltve a forrás dokumentumhoz");
			MainWindow.eya ("AssistantInvoker.UpdateMenuItem (3) " + title);
			throw new ArtException ("AssistantInvoker.UpdateMenuItem (3) " + title);
		}

		/// <summary>
		/// Rebuilds the invoice-item side and also the sort combos; a property with a stored order
		/// of -1 or below is hidden, any other value shows its column with the stored width.
		/// </summary>
		private void LoadInvoiceItemColumns ( ) {
			// Must run before the SelectedItem assignments below, since a combo can only select an
			// entry already in its items.
			FillSortComboBoxes ( );

			var order = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlatetelTulajdonsagokSorrend;
			var widths = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlatetelTulajdonsagokSzelesseg;
			foreach (szamlatetelTulajdonsagok property in Enum.GetValues (typeof (szamlatetelTulajdonsagok))) {
				// Example: an order entry of -1 leaves the entry unchecked with no column, while 0
				// shows the column.
				var visible = order[property] > -1;
				invoiceItemColumnList.Items.Add (GetPropertyTitle (property), visible);
				if (visible) {
					// Grid columns are named through SzamlaTetelDgw.ColNames, not the enum text,
					// so InvoiceItemColumnList_ItemCheck must use the same map to find them again.
					invoiceItemGrid.Columns.Add (SzamlaTetelDgw.ColNames[property], GetPropertyTitle (property));
					invoiceItemGrid.Columns[SzamlaTetelDgw.ColNames[property]].Width = widths[property];
				}
			}
			// Called after every visible column exists, so the grid can be handed the stored order
			// together with all its columns.
			SzamlaTetelDgw.SetColDisplayIndexes (order, invoiceItemGrid);

			// Product sort columns are shown by title, matching the strings FillSortComboBoxes
			// added.
			primarySortComboBox.SelectedItem = GetColumnTitle (MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.TermekekElsodlegesSorbarendezese);
			secondarySortComboBox.SelectedItem = GetColumnTitle (MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.TermekekMasodlagosSorbarendezese);

			// Adds the one empty preview row, as on the product side.
			invoiceItemGrid.Rows.Add ( );
		}


		/// <summary>
		/// Both combos get every product column, in enum order, including the category price and
		/// e-numbered columns.
		/// </summary>
		private void FillSortComboBoxes ( ) {
			foreach (TermekOszlopok column in Enum.GetValues (typeof (TermekOszlopok))) {
				primarySortComboBox.Items.Add (GetColumnTitle (column));
				secondarySortComboBox.Items.Add (GetColumnTitle (column));
			}
		}

		/// <summary>
		/// Adds or removes the invoice-item column for the clicked title; unlike the product list,
		/// every entry here maps to a column.
		/// </summary>
		private void InvoiceItemColumnList_ItemCheck (object sender, ItemCheckEventArgs e) {
			var property = GetInvoiceItemProperty ((string) invoiceItemColumnList.Items[e.Index]);
			if (e.NewValue == CheckState.Checked) {
				invoiceItemGrid.Columns.Add (SzamlaTetelDgw.ColNames[property], GetPropertyTitle (property));
			} else {
				invoiceItemGrid.Columns.Remove (SzamlaTetelDgw.ColNames[property]);
			}
		}

		/// <summary>
		/// Same naming rule as GetColumnTitle, applied to invoice-item properties: e5 gives
		/// valueTables[4] followed by " (5)", any other value gives its enum text.
		/// </summary>
		private string GetPropertyTitle (szamlatetelTulajdonsagok property) {
			if (property.ToString ( ).StartsWith ("e")) {
				var value = int.Parse (property.ToString ( ).Substring (1));

				return valueTables[value - 1] + " (" + value + ")";
			}
			return property.ToString ( );
		}

		private void ClearProductColumnsButton_Click (object sender, EventArgs e) {
			UncheckAll (productColumnList);
		}

		private void ClearInvoiceItemColumnsButton_Click (object sender, EventArgs e) {
			UncheckAll (invoiceItemColumnList);
		}

		/// <summary>
		/// Each item whose state changes raises ItemCheck, so the grid columns are removed through
		/// the usual handlers; for the product list, the category entry is kept checked when no net
		/// or gross choice is made.
		/// </summary>
		private void UncheckAll (CheckedListBox list) {
			for (var i = 0; i < list.Items.Count; i++) list.SetItemChecked (i, false);
		}

		/// <summary>
		/// Same steps as SaveButton_Click, followed by a store of the same settings object for
		/// every user returned by Adattar.epv, skipping those marked rejtett.
		/// </summary>
		private void SaveForAllUsersButton_Click (object sender, EventArgs e) {
			try {
				MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.EditForm (productGrid, true);
				MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.ChangeDatabase (invoiceItemGrid, true);
				MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.TermekekElsodlegesSorbarendezese = GetProductColumn ((string) primarySortComboBox.SelectedItem);
				MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.TermekekMasodlagosSorbarendezese = GetProductColumn ((string) secondarySortComboBox.SelectedItem);
				var settings = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok;
				settings.TermekdijjalSzamoljonSzamlaKeszitesekor = productFeeCheckBox.Checked;
				// This first store is for the user the settings already belong to.
				Adattar.ChangeDatabase (settings);
				// Stores the current user's settings first, then the same object again under each
				// non-hidden user, replacing Felhasznalo each time; after the loop the original
				// user is put back.
				var currentUser = settings.Felhasznalo;
				var users = Adattar.epv ( );
				foreach (var user in users) {
					if (user.rejtett) continue;
					settings.Felhasznalo = user;
					Adattar.ChangeDatabase (settings);
				}
				// Skipped if a store in the loop throws, which leaves Felhasznalo set to the last
				// user tried.
				settings.Felhasznalo = currentUser;
				MainWindow.eyb ("Menük stílusa és sablonok beállításainak beállításai elmentve minden felhasználónkra.");
				Close ( );
			} catch (Exception ex) {
				MainWindow.eya ("EditSettingsForm: " + ex.Message);
			}
		}

		/// <summary>
		/// Disposes the designer container along with the form; the controls themselves belong to
		/// the form's Controls collection.
		/// </summary>
		protected override void Dispose (bool disposing) {
			if (disposing && components != null) {
				components.Dispose ( );
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds and places every control; the BeginInit and SuspendLayout calls at the start pair
		/// with the EndInit and ResumeLayout calls at the end.
		/// </summary>
		private void InitializeComponent ( ) {
			this.productGrid = new DataGridView ( );
			this.productColumnList = new CheckedListBox ( );
			this.saveButton = new Button ( );
			this.invoiceItemColumnList = new CheckedListBox ( );
			this.invoiceItemGrid = new DataGridView ( );
			this.invoiceItemLabel = new Label ( );
			this.primarySortLabel = new Label ( );
			this.primarySortComboBox = new ComboBox ( );
			this.secondarySortLabel = new Label ( );
			this.secondarySortComboBox = new ComboBox ( );
			this.sortSuffixLabel = new Label ( );
			this.clearProductColumnsButton = new Button ( );
			this.clearInvoiceItemColumnsButton = new Button ( );
			this.categoryPriceGroupBox = new GroupBox ( );
			this.categoryCountLabel = new Label ( );
			this.categoryCountUpDown = new NumericUpDown ( );
			this.netRadioButton = new RadioButton ( );
			this.grossRadioButton = new RadioButton ( );
			this.productFeeCheckBox = new CheckBox ( );
			this.saveForAllUsersButton = new Button ( );
			((ISupportInitialize) this.productGrid).BeginInit ( );
			((ISupportInitialize) this.invoiceItemGrid).BeginInit ( );
			this.categoryPriceGroupBox.SuspendLayout ( );
			((ISupportInitialize) this.categoryCountUpDown).BeginInit ( );
			this.SuspendLayout ( );
			// 
			// productGrid
			// 
			this.productGrid.AllowUserToAddRows = false;
			this.productGrid.AllowUserToDeleteRows = false;
			// Lets the user drag columns into a new order in the preview, and this grid is what
			// the save handlers pass to the settings object.
			this.productGrid.AllowUserToOrderColumns = true;
			this.productGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.productGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.productGrid.Location = new Point (13, 172);
			this.productGrid.Name = "productGrid";
			this.productGrid.Size = new Size (1261, 69);
			this.productGrid.TabIndex = 0;
			// 
			// productColumnList
			// 
			this.productColumnList.CheckOnClick = true;
			// CheckOnClick on both checklists makes a single click toggle an entry, raising
			// ItemCheck at once.
			this.productColumnList.ColumnWidth = 160;
			this.productColumnList.FormattingEnabled = true;
			this.productColumnList.Location = new Point (12, 12);
			this.productColumnList.MultiColumn = true;
			this.productColumnList.Name = "productColumnList";
			this.productColumnList.Size = new Size (795, 154);
			this.productColumnList.TabIndex = 1;
			// 
			// saveButton
			// 
			this.saveButton.BackColor = Color.DarkSalmon;
			this.saveButton.Location = new Point (801, 520);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new Size (99, 43);
			this.saveButton.TabIndex = 2;
			this.saveButton.Text = "";
			this.saveButton.UseVisualStyleBackColor = false;
			// Both save handlers are wired here, whereas the checklist and radio handlers are
			// wired in the constructor after loading.
			this.saveButton.Click += new EventHandler (this.SaveButton_Click);
			// 
			// invoiceItemColumnList
			// 
			this.invoiceItemColumnList.CheckOnClick = true;
			this.invoiceItemColumnList.ColumnWidth = 160;
			this.invoiceItemColumnList.FormattingEnabled = true;
			this.invoiceItemColumnList.Location = new Point (13, 272);
			this.invoiceItemColumnList.MultiColumn = true;
			this.invoiceItemColumnList.Name = "invoiceItemColumnList";
			this.invoiceItemColumnList.Size = new Size (795, 169);
			this.invoiceItemColumnList.TabIndex = 3;
			// 
			// invoiceItemGrid
			// 
			this.invoiceItemGrid.AllowUserToAddRows = false;
			this.invoiceItemGrid.AllowUserToDeleteRows = false;
			// Column order here can be changed by dragging, as in the product grid.
			this.invoiceItemGrid.AllowUserToOrderColumns = true;
			this.invoiceItemGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.invoiceItemGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.invoiceItemGrid.Location = new Point (17, 447);
			this.invoiceItemGrid.Name = "invoiceItemGrid";
			this.invoiceItemGrid.Size = new Size (1261, 69);
			this.invoiceItemGrid.TabIndex = 4;
			// 
			// invoiceItemLabel
			// 
			this.invoiceItemLabel.AutoSize = true;
			this.invoiceItemLabel.Location = new Point (13, 256);
			this.invoiceItemLabel.Name = "invoiceItemLabel";
			this.invoiceItemLabel.Size = new Size (369, 13);
			this.invoiceItemLabel.TabIndex = 5;
			this.invoiceItemLabel.Text = "";
			// 
			// primarySortLabel
			// 
			this.primarySortLabel.AutoSize = true;
			this.primarySortLabel.Location = new Point (14, 526);
			this.primarySortLabel.Name = "primarySortLabel";
			this.primarySortLabel.Size = new Size (136, 13);
			this.primarySortLabel.TabIndex = 6;
			this.primarySortLabel.Text = "";
			// 
			// primarySortComboBox
			// 
			this.primarySortComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// DropDownList limits both sort choices to the titles in the list, which
			// GetProductColumn can map back.
			this.primarySortComboBox.FormattingEnabled = true;
			this.primarySortComboBox.Location = new Point (156, 522);
			this.primarySortComboBox.Name = "primarySortComboBox";
			this.primarySortComboBox.Size = new Size (121, 21);
			this.primarySortComboBox.TabIndex = 7;
			// 
			// secondarySortLabel
			// 
			this.secondarySortLabel.AutoSize = true;
			this.secondarySortLabel.Location = new Point (283, 526);
			this.secondarySortLabel.Name = "secondarySortLabel";
			this.secondarySortLabel.Size = new Size (29, 13);
			this.secondarySortLabel.TabIndex = 8;
			this.secondarySortLabel.Text = "";
			// 
			// secondarySortComboBox
			// 
			this.secondarySortComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.secondarySortComboBox.FormattingEnabled = true;
			this.secondarySortComboBox.Location = new Point (318, 522);
			this.secondarySortComboBox.Name = "secondarySortComboBox";
			this.secondarySortComboBox.Size = new Size (121, 21);
			this.secondarySortComboBox.TabIndex = 9;
			// 
			// sortSuffixLabel
			// 
			this.sortSuffixLabel.AutoSize = true;
			this.sortSuffixLabel.Location = new Point (445, 525);
			this.sortSuffixLabel.Name = "sortSuffixLabel";
			this.sortSuffixLabel.Size = new Size (40, 13);
			this.sortSuffixLabel.TabIndex = 10;
			this.sortSuffixLabel.Text = "";
			// 
			// clearProductColumnsButton
			// 
			this.clearProductColumnsButton.Location = new Point (894, 128);
			this.clearProductColumnsButton.Name = "clearProductColumnsButton";
			this.clearProductColumnsButton.Size = new Size (75, 23);
			this.clearProductColumnsButton.TabIndex = 11;
			this.clearProductColumnsButton.Text = "";
			this.clearProductColumnsButton.UseVisualStyleBackColor = true;
			this.clearProductColumnsButton.Click += new EventHandler (this.ClearProductColumnsButton_Click);
			// 
			// clearInvoiceItemColumnsButton
			// 
			this.clearInvoiceItemColumnsButton.Location = new Point (890, 272);
			this.clearInvoiceItemColumnsButton.Name = "clearInvoiceItemColumnsButton";
			this.clearInvoiceItemColumnsButton.Size = new Size (75, 23);
			this.clearInvoiceItemColumnsButton.TabIndex = 12;
			this.clearInvoiceItemColumnsButton.Text = "";
			this.clearInvoiceItemColumnsButton.UseVisualStyleBackColor = true;
			this.clearInvoiceItemColumnsButton.Click += new EventHandler (this.ClearInvoiceItemColumnsButton_Click);
			// 
			// categoryPriceGroupBox
			// 
			this.categoryPriceGroupBox.Controls.Add (this.categoryCountLabel);
			this.categoryPriceGroupBox.Controls.Add (this.categoryCountUpDown);
			// Keeping both radio buttons in one group box makes them exclusive, which the single
			// CheckedChanged handler on the gross button relies on.
			this.categoryPriceGroupBox.Controls.Add (this.netRadioButton);
			this.categoryPriceGroupBox.Controls.Add (this.grossRadioButton);
			this.categoryPriceGroupBox.Location = new Point (813, 12);
			this.categoryPriceGroupBox.Name = "categoryPriceGroupBox";
			this.categoryPriceGroupBox.Size = new Size (156, 95);
			this.categoryPriceGroupBox.TabIndex = 13;
			this.categoryPriceGroupBox.TabStop = false;
			this.categoryPriceGroupBox.Text = "";
			// 
			// categoryCountLabel
			// 
			this.categoryCountLabel.AutoSize = true;
			this.categoryCountLabel.Location = new Point (7, 42);
			this.categoryCountLabel.Name = "categoryCountLabel";
			this.categoryCountLabel.Size = new Size (145, 13);
			this.categoryCountLabel.TabIndex = 15;
			this.categoryCountLabel.Text = "";
			// 
			// categoryCountUpDown
			// 
			this.categoryCountUpDown.Location = new Point (10, 58);
			// Caps the count at 10, the highest key in the two price column maps; the minimum
			// stays at the default 0.
			this.categoryCountUpDown.Maximum = new decimal (new int[] { 10, 0, 0, 0 });
			this.categoryCountUpDown.Name = "categoryCountUpDown";
			this.categoryCountUpDown.Size = new Size (53, 20);
			this.categoryCountUpDown.TabIndex = 14;
			// Wired here, before loading, so the Value assignment in LoadProductColumns already
			// reaches CategoryCountUpDown_ValueChanged.
			this.categoryCountUpDown.ValueChanged += new EventHandler (this.CategoryCountUpDown_ValueChanged);
			// 
			// netRadioButton
			// 
			this.netRadioButton.AutoSize = true;
			this.netRadioButton.Location = new Point (12, 19);
			this.netRadioButton.Name = "netRadioButton";
			this.netRadioButton.Size = new Size (51, 17);
			this.netRadioButton.TabIndex = 1;
			this.netRadioButton.TabStop = true;
			this.netRadioButton.Text = "";
			this.netRadioButton.UseVisualStyleBackColor = true;
			// 
			// grossRadioButton
			// 
			this.grossRadioButton.AutoSize = true;
			this.grossRadioButton.Location = new Point (69, 19);
			this.grossRadioButton.Name = "grossRadioButton";
			this.grossRadioButton.Size = new Size (53, 17);
			this.grossRadioButton.TabIndex = 0;
			this.grossRadioButton.TabStop = true;
			this.grossRadioButton.Text = "";
			this.grossRadioButton.UseVisualStyleBackColor = true;
			// 
			// productFeeCheckBox
			// 
			this.productFeeCheckBox.AutoSize = true;
			this.productFeeCheckBox.Location = new Point (549, 524);
			this.productFeeCheckBox.Name = "productFeeCheckBox";
			this.productFeeCheckBox.Size = new Size (224, 17);
			this.productFeeCheckBox.TabIndex = 14;
			this.productFeeCheckBox.Text = "";
			this.productFeeCheckBox.UseVisualStyleBackColor = true;
			// 
			// saveForAllUsersButton
			// 
			this.saveForAllUsersButton.BackColor = Color.DarkSalmon;
			this.saveForAllUsersButton.Location = new Point (1011, 522);
			this.saveForAllUsersButton.Name = "saveForAllUsersButton";
			this.saveForAllUsersButton.Size = new Size (99, 43);
			this.saveForAllUsersButton.TabIndex = 2;
			this.saveForAllUsersButton.Text = "";
			this.saveForAllUsersButton.UseVisualStyleBackColor = false;
			this.saveForAllUsersButton.Click += new EventHandler (this.SaveForAllUsersButton_Click);
			// 
			// AssistantInvoker
			// 
			this.AcceptButton = this.saveButton;
			this.AutoScaleDimensions = new SizeF (6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size (1285, 696);
			this.Controls.Add (this.productFeeCheckBox);
			this.Controls.Add (this.categoryPriceGroupBox);
			this.Controls.Add (this.clearInvoiceItemColumnsButton);
			this.Controls.Add (this.clearProductColumnsButton);
			this.Controls.Add (this.sortSuffixLabel);
			this.Controls.Add (this.secondarySortComboBox);
			this.Controls.Add (this.secondarySortLabel);
			this.Controls.Add (this.primarySortComboBox);
			this.Controls.Add (this.primarySortLabel);
			this.Controls.Add (this.invoiceItemLabel);
			this.Controls.Add (this.invoiceItemGrid);
			this.Controls.Add (this.invoiceItemColumnList);
			this.Controls.Add (this.saveForAllUsersButton);
			this.Controls.Add (this.saveButton);
			this.Controls.Add (this.productColumnList);
			this.Controls.Add (this.productGrid);
			this.Name = "AssistantInvoker";
			this.Text = "";
			((ISupportInitialize) this.productGrid).EndInit ( );
			((ISupportInitialize) this.invoiceItemGrid).EndInit ( );
			this.categoryPriceGroupBox.ResumeLayout (false);
			this.categoryPriceGroupBox.PerformLayout ( );
			((ISupportInitialize) this.categoryCountUpDown).EndInit ( );
			this.ResumeLayout (false);
			this.PerformLayout ( );
		}
	}
}
