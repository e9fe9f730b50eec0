/*
 * Lets the user set, for each document type, where each printable field goes, its format and how
 * many lines it takes, plus a set of on/off cell value flags. BuildRows creates one row of
 * controls per invoice-layout field, each named by a one-letter prefix plus the field key, and the
 * other methods find them again through FindControl by those names. Picking a document type or
 * importing another type's layout puts it in the shared currentLayout; ApplyLayout copies its
 * values into the rows and UpdateRowVisibility shows only the fields it contains. Editing any line
 * count refreshes a remaining-space counter. Saving stores the flags, then validates the layout
 * and stores it for the selected type.
 */
using BelsaVia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElveRo
{
	class GroupSet : Form
	{
		/// <summary>
		/// Loaded once per process, when the type initializes, from the invoice layout. It is the
		/// full field list that UpdateRowVisibility checks the current layout against.
		/// </summary>
		private static readonly List<AssistantStream> defaultLayout = Adattar.LoadPrintLayout(SzamlaTetelNyomtatasiTipus.szamla);
		/// <summary>
		/// This is shared by every instance. The document-type handler and the import button
		/// replace it, and ApplyLayout and UpdateRowVisibility read it.
		/// </summary>
		private static List<AssistantStream> currentLayout;
		/// <summary>
		/// Maps each stored cell value key to its checkbox. LoadCellValues fills it and OnSaveClick
		/// writes every entry back, so a key registered here is saved along with the others.
		/// </summary>
		private readonly Dictionary<string, CheckBox> cellValueCheckBoxes;
		/// <summary>
		/// Position boxes in row order, one per layout field, hidden rows included. ValidateLayout
		/// and SaveLayout walk this list.
		/// </summary>
		private readonly List<ComboBox> positionComboBoxes;
		/// <summary>
		/// Line count boxes, one per row. OnLineCountChanged sums all of them, hidden ones
		/// included, which is why hidden rows are set to 0.
		/// </summary>
		private readonly List<TextBox> lineCountTextBoxes;
		/// <summary>
		/// Filled by LoadCellValues and read by index, using a setting key as a 1-based number.
		/// </summary>
		private List<ViewTable> cellValueNames;
		private IContainer components = null;
		private GroupBox layoutGroupBox;
		private Label remainingTitleLabel;
		private Label remainingLabel;
		private Label multiLineLabel;
		private Label formatLabel;
		private Label positionLabel;
		private Label cellDataLabel;
		private GroupBox cellValuesGroupBox;
		private Button saveButton;
		private CheckBox documentHeaderCheckBox;
		private CheckBox insuranceCheckBox;
		private CheckBox manufacturerInsuranceCheckBox;
		private CheckBox secondPageRowsCheckBox;
		private CheckBox paymentMethodCheckBox;
		private CheckBox receiverNameCheckBox;
		private CheckBox documentNumberCheckBox;
		private CheckBox documentPositionCheckBox;
		private CheckBox originNumberCheckBox;
		private CheckBox originPositionCheckBox;
		private CheckBox secondaryCodeRowCheckBox;
		private CheckBox mainCodeRowCheckBox;
		private CheckBox storeIdCheckBox;
		private CheckBox partnerIdCheckBox;
		private CheckBox partnerDataCheckBox;
		private ComboBox documentTypeComboBox;
		private ComboBox importTypeComboBox;
		private Button importButton;
		private CheckBox partnerAddressCheckBox;
		private CheckBox partnerNameCheckBox;
		private CheckBox customerAddressCheckBox;
		private CheckBox partnerAddressDataCheckBox;
		/// <summary>
		/// The collections are created before InitializeComponent, and the rows are built before
		/// LoadCellValues. Setting a stored checkbox value can fire OnCellValueCheckedChanged,
		/// which looks up row controls that must already exist. The user's saved colour replaces
		/// the designer's save button colour.
		/// </summary>
		public GroupSet()
		{
			this.cellValueCheckBoxes = new Dictionary<string, CheckBox>();
			this.positionComboBoxes = new List<ComboBox>();
			this.lineCountTextBoxes = new List<TextBox>();
			this.InitializeComponent();
			// Only these four checkboxes lock and reset a row. Their shared handler finds the row
			// from the checkbox name.
			this.insuranceCheckBox.CheckedChanged += new EventHandler(this.OnCellValueCheckedChanged);
			this.customerAddressCheckBox.CheckedChanged += new EventHandler(this.OnCellValueCheckedChanged);
			this.manufacturerInsuranceCheckBox.CheckedChanged += new EventHandler(this.OnCellValueCheckedChanged);
			this.documentHeaderCheckBox.CheckedChanged += new EventHandler(this.OnCellValueCheckedChanged);
			this.BuildRows();
			this.LoadCellValues();
			this.documentTypeComboBox.SelectedItem = MainWindow.GetEnumDescription(SzamlaTetelNyomtatasiTipus.szamla);
			this.saveButton.BackColor = MainWindow.CurrentUser.FelhasznaloiBeallitasok.LezargombSzine;
		}
		/// <summary>
		/// Copies the stored position, format and line count of each layout field into its row.
		/// Each row's controls are found by name: "d", "m", "l" or "label" followed by the field
		/// key.
		/// </summary>
		private void ApplyLayout()
		{
			foreach (AssistantStream current in GroupSet.currentLayout)
			{
				// Fields rejected by IsLayoutField have no row, so looking them up would find
				// nothing.
				if (GroupSet.IsLayoutField(current.Key))
				{
					ComboBox comboBox = (ComboBox)this.FindControl(this.layoutGroupBox.Controls, "d" + current.Key);
					// The position is set before the line count on purpose. Setting index 0 makes
					// OnPositionChanged clear the line count, and the stored count written below
					// then replaces that.
					comboBox.SelectedIndex = current.Position;
					ComboBox comboBox2 = (ComboBox)this.FindControl(this.layoutGroupBox.Controls, "m" + current.Key);
					comboBox2.SelectedIndex = current.Format;
					TextBox textBox = (TextBox)this.FindControl(this.layoutGroupBox.Controls, "l" + current.Key);
					textBox.Text = current.LineCount.ToString();
				}
			}
		}
		/// <summary>
		/// Gets the field key by dropping the first three characters of the checkbox name, so
		/// "ckbCikkszam" gives "Cikkszam", and finds that row's controls. The position is reset to
		/// 0, which also clears the line count through OnPositionChanged. The row stays locked
		/// while the box is checked. Unchecking resets the position again and unlocks the row.
		/// </summary>
		private void OnCellValueCheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			string key = checkBox.Name.Substring(3);
			TextBox textBox = (TextBox)this.FindControl(this.layoutGroupBox.Controls, "l" + key);
			ComboBox comboBox = (ComboBox)this.FindControl(this.layoutGroupBox.Controls, "d" + key);
			ComboBox comboBox2 = (ComboBox)this.FindControl(this.layoutGroupBox.Controls, "m" + key);
			comboBox.SelectedIndex = 0;
			textBox.Enabled = !checkBox.Checked;
			comboBox.Enabled = !checkBox.Checked;
			comboBox2.Enabled = !checkBox.Checked;
		}
		private void LoadCellValues()
		{
			this.cellValueNames = Adattar.LoadCellValueNames();
			this.cellValueCheckBoxes.Add("biztarto", this.partnerDataCheckBox);
			this.cellValueCheckBoxes.Add("vevocim", this.partnerIdCheckBox);
			this.cellValueCheckBoxes.Add("partnernev", this.storeIdCheckBox);
			this.cellValueCheckBoxes.Add("fizmod", this.mainCodeRowCheckBox);
			this.cellValueCheckBoxes.Add("atvevonev", this.secondaryCodeRowCheckBox);
			this.cellValueCheckBoxes.Add("sorszambizonylat", this.originPositionCheckBox);
			this.cellValueCheckBoxes.Add("sorszambizonylatpozicio", this.originNumberCheckBox);
			this.cellValueCheckBoxes.Add("eredetsorszam", this.documentPositionCheckBox);
			this.cellValueCheckBoxes.Add("eredetsorszampozicio", this.documentNumberCheckBox);
			this.cellValueCheckBoxes.Add("mppenznem", this.receiverNameCheckBox);
			this.cellValueCheckBoxes.Add("mppenznem2", this.paymentMethodCheckBox);
			this.cellValueCheckBoxes.Add("mppenznem3", this.secondPageRowsCheckBox);
			this.cellValueCheckBoxes.Add("biztonsagievonalkod", this.manufacturerInsuranceCheckBox);
			this.cellValueCheckBoxes.Add("qrkod", this.partnerAddressCheckBox);
			this.cellValueCheckBoxes.Add("adattar", this.insuranceCheckBox);
			this.cellValueCheckBoxes.Add("partner", this.documentHeaderCheckBox);
			this.cellValueCheckBoxes.Add("pcimadat", this.partnerNameCheckBox);
			this.cellValueCheckBoxes.Add("pid", this.customerAddressCheckBox);
			this.cellValueCheckBoxes.Add("cella19", this.partnerAddressDataCheckBox);
			// Each stored flag sets the checkbox registered under its key, so every stored key
			// must appear in the map above. If a label named "Label" plus the key sits in the cell
			// value group, its text is taken from the name list by reading the key as a 1-based
			// number: key "3" reads entry 2.
			Dictionary<string, bool> dictionary = Adattar.LoadCellValueSettings();
			foreach (KeyValuePair<string, bool> current in dictionary)
			{
				this.cellValueCheckBoxes[current.Key].Checked = current.Value;
				Control control = this.FindControl(this.cellValuesGroupBox.Controls, "Label" + current.Key);
				if (control != null)
				{
					control.Text = this.cellValueNames[Convert.ToInt32(current.Key) - 1].Name;
				}
			}
		}
		private void BuildRows()
		{
			GroupSet.FillDocumentTypes(this.documentTypeComboBox);
			GroupSet.FillDocumentTypes(this.importTypeComboBox);
			// The index is set before the handler is attached, so this first selection loads
			// nothing. The constructor's later SelectedItem assignment fires the handler and loads
			// the invoice layout.
			this.documentTypeComboBox.SelectedIndex = 0;
			this.documentTypeComboBox.SelectedIndexChanged += new EventHandler(this.OnDocumentTypeChanged);
			// These two types are added only to this box, not to the import box.
			// OnDocumentTypeChanged disables import when one of them is selected.
			int value = this.documentTypeComboBox.Items.Add(MainWindow.GetEnumDescription(SzamlaTetelNyomtatasiTipus.termekrendelese));
			int value2 = this.documentTypeComboBox.Items.Add(MainWindow.GetEnumDescription(SzamlaTetelNyomtatasiTipus.raktarkozimozgatas));
			this.importTypeComboBox.SelectedIndex = 0;
			// Rows follow the invoice layout's field order and are built only here. Other document
			// types just show, hide and move these rows, so a field missing from the invoice
			// layout never gets a row.
			List<AssistantStream> list = Adattar.LoadPrintLayout(SzamlaTetelNyomtatasiTipus.szamla);
			// The slot count comes from ContextSerializer's public properties, read by reflection.
			// For example, 12 properties give "Nincs" plus "1./érték" through "12./érték", 13
			// items in all.
			Type typeFromHandle = typeof(ContextSerializer);
			System.Reflection.PropertyInfo[] properties = typeFromHandle.GetProperties();
			int num = 0;
			foreach (AssistantStream current in list)
			{
				if (GroupSet.IsLayoutField(current.Key))
				{
					// Rows are placed 25 px apart starting at y = 60. For example, the third row
					// (num = 2) sits at y = 110. Its label is drawn 3 px lower.
					int num2 = 60 + num * 25;
					Label label = new Label();
					label.Name = "label" + current.Key;
					label.Text = ContextSerializer.GetDisplayName(current.Key);
					this.layoutGroupBox.Controls.Add(label);
					label.Location = new Point(10, num2 + 3);
					ComboBox comboBox = new ComboBox();
					comboBox.Name = "d" + current.Key;
					this.layoutGroupBox.Controls.Add(comboBox);
					comboBox.Location = new Point(150, num2);
					comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					comboBox.Width = 150;
					this.positionComboBoxes.Add(comboBox);
					// Index 0 means the field is not placed. Index n is the nth value slot. There
					// is one slot per public property of ContextSerializer, so the indexes run
					// from 0 to the property count.
					int value3 = comboBox.Items.Add("Nincs");
					int num3 = 0;
					while (num3 < properties.Length)
					{
						// The increment runs before the concatenation, so the slots are labelled
						// starting at 1.
						int value4 = comboBox.Items.Add((num3 += 1) + "./érték");
					}
					comboBox.SelectedIndexChanged += new EventHandler(this.OnPositionChanged);
					ComboBox comboBox2 = new ComboBox();
					comboBox2.Name = "m" + current.Key;
					this.layoutGroupBox.Controls.Add(comboBox2);
					comboBox2.Location = new Point(320, num2);
					comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
					comboBox2.Width = 70;
					int value5 = comboBox2.Items.Add("Normál");
					int value6 = comboBox2.Items.Add("Felkövér");
					int value7 = comboBox2.Items.Add("Kiemelt");
					TextBox textBox = new TextBox();
					textBox.Name = "l" + current.Key;
					this.layoutGroupBox.Controls.Add(textBox);
					textBox.Location = new Point(410, num2);
					// Every line count box shares one handler, so any edit recomputes the total
					// over all rows.
					textBox.TextChanged += new EventHandler(this.OnLineCountChanged);
					this.lineCountTextBoxes.Add(textBox);
					num++;
				}
			}
		}
		/// <summary>
		/// Both boxes get the same eight types in the same order, so a given index means the same
		/// type in each. BuildRows then appends two more to the document type box only.
		/// </summary>
		private static void FillDocumentTypes(ComboBox comboBox)
		{
			int value = comboBox.Items.Add(MainWindow.GetEnumDescription(SzamlaTetelNyomtatasiTipus.arajanlat));
			int value2 = comboBox.Items.Add(MainWindow.GetEnumDescription(SzamlaTetelNyomtatasiTipus.bizomanyikihelyezes));
			int value3 = comboBox.Items.Add(MainWindow.GetEnumDescription(SzamlaTetelNyomtatasiTipus.proforma));
			int value4 = comboBox.Items.Add(MainWindow.GetEnumDescription(SzamlaTetelNyomtatasiTipus.raktarjegy));
			int value5 = comboBox.Items.Add(MainWindow.GetEnumDescription(SzamlaTetelNyomtatasiTipus.szallitolevel));
			int value6 = comboBox.Items.Add(MainWindow.GetEnumDescription(SzamlaTetelNyomtatasiTipus.szamla));
			int value7 = comboBox.Items.Add(MainWindow.GetEnumDescription(SzamlaTetelNyomtatasiTipus.szamla2));
			int value8 = comboBox.Items.Add(MainWindow.GetEnumDescription(SzamlaTetelNyomtatasiTipus.gyartoigarancia));
		}
		/// <summary>
		/// These three keys are skipped everywhere: they get no row, are never applied or hidden,
		/// and SaveLayout writes nothing for them because it walks the rows.
		/// </summary>
		private static bool IsLayoutField(string key)
		{
			return key != "rendeleskell" && key != "rendeleskommandskell" && key != "rendelescikk";
		}
		private void UpdateRowVisibility()
		{
			// Starts with clones of every default field. Entries that are in the current layout
			// are removed below, and whatever is left is hidden. Remove matches through
			// AssistantStream.Equals.
			List<AssistantStream> hidden = new List<AssistantStream>();
			foreach (AssistantStream current in GroupSet.defaultLayout)
			{
				hidden.Add((AssistantStream)current.Clone());
			}
			int row = 0;
			foreach (AssistantStream current in GroupSet.currentLayout)
			{
				if (GroupSet.IsLayoutField(current.Key))
				{
					hidden.Remove(current);
					// This uses the same row spacing as BuildRows. Visible rows are packed in
					// current-layout order, so hidden fields leave no gaps.
					int top = 60 + row * 25;
					Label label = (Label)this.FindControl(this.layoutGroupBox.Controls, "label" + current.Key);
					TextBox textBox = (TextBox)this.FindControl(this.layoutGroupBox.Controls, "l" + current.Key);
					ComboBox comboBox = (ComboBox)this.FindControl(this.layoutGroupBox.Controls, "d" + current.Key);
					ComboBox comboBox2 = (ComboBox)this.FindControl(this.layoutGroupBox.Controls, "m" + current.Key);
					label.Visible = true;
					textBox.Visible = true;
					comboBox.Visible = true;
					comboBox2.Visible = true;
					textBox.Location = new Point(410, top);
					comboBox2.Location = new Point(320, top);
					comboBox.Location = new Point(150, top);
					label.Location = new Point(10, top + 3);
					row++;
				}
			}
			// What is left are the default fields that the current layout lacks.
			foreach (AssistantStream current in hidden)
			{
				if (GroupSet.IsLayoutField(current.Key))
				{
					ComboBox comboBox = (ComboBox)this.FindControl(this.layoutGroupBox.Controls, "d" + current.Key);
					// A hidden field gets position 0 and line count 0. That keeps it out of the
					// remaining-space total and out of the duplicate-position check.
					comboBox.SelectedIndex = 0;
					comboBox.Visible = false;
					ComboBox comboBox2 = (ComboBox)this.FindControl(this.layoutGroupBox.Controls, "m" + current.Key);
					comboBox2.Visible = false;
					TextBox textBox = (TextBox)this.FindControl(this.layoutGroupBox.Controls, "l" + current.Key);
					textBox.Visible = false;
					textBox.Text = "0";
					Label label = (Label)this.FindControl(this.layoutGroupBox.Controls, "label" + current.Key);
					label.Visible = false;
				}
			}
		}
		/// <summary>
		/// Runs when the user picks a type, and once from the constructor. The type is parsed back
		/// from the selected item's description text. The import button is turned off for the two
		/// types that BuildRows adds only to this box.
		/// </summary>
		private void OnDocumentTypeChanged(object sender, EventArgs e)
		{
			SzamlaTetelNyomtatasiTipus szamlaTetelNyomtatsiTipus = (SzamlaTetelNyomtatasiTipus)MainWindow.ParseEnumDescription(typeof(SzamlaTetelNyomtatasiTipus), (string)this.documentTypeComboBox.SelectedItem);
			this.importButton.Enabled = (szamlaTetelNyomtatsiTipus != SzamlaTetelNyomtatasiTipus.termekrendelese && szamlaTetelNyomtatsiTipus != SzamlaTetelNyomtatasiTipus.raktarkozimozgatas);
			GroupSet.currentLayout = Adattar.LoadPrintLayout(szamlaTetelNyomtatsiTipus);
			// ApplyLayout runs first. UpdateRowVisibility then resets any field the selected type
			// does not use.
			this.ApplyLayout();
			this.UpdateRowVisibility();
		}
		/// <summary>
		/// The row key is the box name without its "d" prefix. A nonzero position leaves the line
		/// count as it is.
		/// </summary>
		private void OnPositionChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			// Choosing "no position" clears the line count. Through OnLineCountChanged, this also
			// refreshes the remaining counter.
			if (comboBox.SelectedIndex == 0)
			{
				((TextBox)this.FindControl(this.layoutGroupBox.Controls, "l" + comboBox.Name.Substring(1))).Text = "0";
			}
		}
		/// <summary>
		/// When the filter strips characters, writing the result back raises this handler once
		/// more, and that pass changes nothing. For example, "12a" becomes "12", and the total is
		/// then recomputed from "12".
		/// </summary>
		private void OnLineCountChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			// Strips non-digits, so the Convert below only sees digits or an empty string. Empty
			// counts as 0.
			textBox.Text = MainWindow.DigitsOnly(textBox.Text);
			int num = 0;
			foreach (TextBox current in this.lineCountTextBoxes)
			{
				num += Convert.ToInt32((!string.IsNullOrEmpty(current.Text)) ? current.Text : "0");
			}
			// The total space is 745. For example, line counts of 300 and 200 leave 245. The value
			// can go below zero, and ValidateLayout rejects that.
			this.remainingLabel.Text = (745 - num).ToString();
		}
		/// <summary>
		/// Returns the first problem found, or an empty string. The space check runs first. For
		/// example, if two rows both sit at position 3, the second one returns "A(z) 3 index már
		/// szerepel.".
		/// </summary>
		private string ValidateLayout()
		{
			// Reads the counter label back as a number, so the label must hold a plain integer
			// when saving.
			if (Convert.ToInt32(this.remainingLabel.Text) < 0)
			{
				return "Nem garantált a rekord beilleszthetősége!";
			}
			List<int> list = new List<int>();
			foreach (ComboBox current in this.positionComboBoxes)
			{
				if (list.Contains(current.SelectedIndex))
				{
					return "A(z) " + current.SelectedIndex + " index már szerepel.";
				}
				// Index 0 is never recorded. Any number of fields may be unplaced, but each
				// nonzero position may be used only once.
				if (current.SelectedIndex != 0)
				{
					list.Add(current.SelectedIndex);
				}
			}
			// An empty string means the layout passed validation.
			return "";
		}
		/// <summary>
		/// Writes one entry per row under the selected document type, with hidden rows included at
		/// position 0 and count 0. The AssistantStream arguments run key, position, line count,
		/// format, which is not the on-screen column order. An empty line count box makes
		/// Convert.ToInt32 throw, and OnSaveClick catches that and shows it.
		/// </summary>
		private void SaveLayout()
		{
			List<AssistantStream> list = new List<AssistantStream>();
			foreach (ComboBox current in this.positionComboBoxes)
			{
				string key = current.Name.Substring(1);
				list.Add(new AssistantStream(
					key,
					((ComboBox)this.FindControl(this.layoutGroupBox.Controls, "d" + key)).SelectedIndex,
					Convert.ToInt32(this.FindControl(this.layoutGroupBox.Controls, "l" + key).Text),
					((ComboBox)this.FindControl(this.layoutGroupBox.Controls, "m" + key)).SelectedIndex));
			}
			Adattar.SavePrintLayout(list, (SzamlaTetelNyomtatasiTipus)MainWindow.ParseEnumDescription(typeof(SzamlaTetelNyomtatasiTipus), (string)this.documentTypeComboBox.SelectedItem));
		}
		/// <summary>
		/// Searches only the direct children of the given collection, not nested ones. Returns null
		/// when no control has that name.
		/// </summary>
		private Control FindControl(Control.ControlCollection controls, string name)
		{
			foreach (Control control in controls)
			{
				if (control.Name == name)
				{
					return control;
				}
			}
			return null;
		}
		/// <summary>
		/// The steps run in this order: permission check, flag save, layout validation, layout
		/// save, message, close.
		/// </summary>
		private void OnSaveClick(object sender, EventArgs e)
		{
			try
			{
				// Without the permission the save does nothing and shows no message.
				if (!MainWindow.HasPermission("4368"))
				{
					return;
				}
				Dictionary<string, bool> dictionary = new Dictionary<string, bool>();
				foreach (KeyValuePair<string, CheckBox> current in this.cellValueCheckBoxes)
				{
					dictionary.Add(current.Key, current.Value.Checked);
				}
				// The extra-value settings are saved before the layout is validated. They stay
				// saved even when a layout error stops the save below.
				Adattar.SaveCellValueSettings(dictionary);
				string text = this.ValidateLayout();
				if (!string.IsNullOrEmpty(text))
				{
					MainWindow.ShowError(text);
					return;
				}
				this.SaveLayout();
				MainWindow.ShowMessage("Beállítások elmentve!");
				// The window closes only after both saves have succeeded. On an exception it stays
				// open and shows the message.
				base.Close();
			}
			catch (Exception ex)
			{
				// Any exception from either save or from a number conversion is shown with this
				// prefix, and the form stays open.
				MainWindow.ShowError("ci Hiba:\n" + ex.Message);
			}
		}
		/// <summary>
		/// currentLayout is static, so the imported layout is also what later ApplyLayout and
		/// UpdateRowVisibility calls read, until the document type changes. A failure to parse or
		/// load is shown as a message, and the rows are left as they were.
		/// </summary>
		private void OnImportClick(object sender, EventArgs e)
		{
			try
			{
				// Loads another type's layout into the rows without saving. It is written to the
				// selected type only when the user saves.
				SzamlaTetelNyomtatasiTipus szamlaTetelNyomtatsiTipus = (SzamlaTetelNyomtatasiTipus)MainWindow.ParseEnumDescription(typeof(SzamlaTetelNyomtatasiTipus), this.importTypeComboBox.SelectedItem.ToString());
				GroupSet.currentLayout = Adattar.LoadPrintLayout(szamlaTetelNyomtatsiTipus);
				this.ApplyLayout();
				this.UpdateRowVisibility();
			}
			catch (Exception ex)
			{
				MainWindow.ShowError(ex.Message);
			}
		}
		/// <summary>
		/// Disposes the designer component container only when disposing is true, then lets the
		/// base form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Creates only the fixed controls. BuildRows later adds the field rows into
		/// layoutGroupBox, so code that looks rows up by name searches that group box. The
		/// remaining counter's placeholder text and the Gold save colour are both replaced during
		/// construction.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutGroupBox = new GroupBox();
			this.importButton = new Button();
			this.importTypeComboBox = new ComboBox();
			this.documentTypeComboBox = new ComboBox();
			this.remainingTitleLabel = new Label();
			this.remainingLabel = new Label();
			this.multiLineLabel = new Label();
			this.formatLabel = new Label();
			this.positionLabel = new Label();
			this.cellDataLabel = new Label();
			this.cellValuesGroupBox = new GroupBox();
			this.customerAddressCheckBox = new CheckBox();
			this.partnerNameCheckBox = new CheckBox();
			this.documentHeaderCheckBox = new CheckBox();
			this.insuranceCheckBox = new CheckBox();
			this.secondPageRowsCheckBox = new CheckBox();
			this.paymentMethodCheckBox = new CheckBox();
			this.partnerAddressCheckBox = new CheckBox();
			this.manufacturerInsuranceCheckBox = new CheckBox();
			this.receiverNameCheckBox = new CheckBox();
			this.documentNumberCheckBox = new CheckBox();
			this.documentPositionCheckBox = new CheckBox();
			this.originNumberCheckBox = new CheckBox();
			this.originPositionCheckBox = new CheckBox();
			this.secondaryCodeRowCheckBox = new CheckBox();
			this.mainCodeRowCheckBox = new CheckBox();
			this.storeIdCheckBox = new CheckBox();
			this.partnerIdCheckBox = new CheckBox();
			this.partnerDataCheckBox = new CheckBox();
			this.saveButton = new Button();
			this.partnerAddressDataCheckBox = new CheckBox();
			this.layoutGroupBox.SuspendLayout();
			this.cellValuesGroupBox.SuspendLayout();
			base.SuspendLayout();
			this.layoutGroupBox.Controls.Add(this.importButton);
			this.layoutGroupBox.Controls.Add(this.importTypeComboBox);
			this.layoutGroupBox.Controls.Add(this.documentTypeComboBox);
			this.layoutGroupBox.Controls.Add(this.remainingTitleLabel);
			this.layoutGroupBox.Controls.Add(this.remainingLabel);
			this.layoutGroupBox.Controls.Add(this.multiLineLabel);
			this.layoutGroupBox.Controls.Add(this.formatLabel);
			this.layoutGroupBox.Controls.Add(this.positionLabel);
			this.layoutGroupBox.Controls.Add(this.cellDataLabel);
			this.layoutGroupBox.Location = new Point(12, 12);
			this.layoutGroupBox.Name = "gboxparam";
			this.layoutGroupBox.Size = new Size(637, 560);
			this.layoutGroupBox.TabIndex = 33;
			this.layoutGroupBox.TabStop = false;
			this.layoutGroupBox.Text = "Beállítások";
			this.importButton.Location = new Point(401, 16);
			this.importButton.Name = "bp";
			this.importButton.Size = new Size(112, 23);
			this.importButton.TabIndex = 37;
			this.importButton.Text = "Példány import";
			this.importButton.UseVisualStyleBackColor = true;
			this.importButton.Click += new EventHandler(this.OnImportClick);
			this.importTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.importTypeComboBox.FormattingEnabled = true;
			this.importTypeComboBox.Location = new Point(274, 16);
			this.importTypeComboBox.Name = "dokcb";
			this.importTypeComboBox.Size = new Size(121, 21);
			this.importTypeComboBox.TabIndex = 36;
			this.documentTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.documentTypeComboBox.FormattingEnabled = true;
			this.documentTypeComboBox.Location = new Point(6, 16);
			this.documentTypeComboBox.Name = "doccb";
			this.documentTypeComboBox.Size = new Size(176, 21);
			this.documentTypeComboBox.TabIndex = 35;
			this.remainingTitleLabel.AutoSize = true;
			this.remainingTitleLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.remainingTitleLabel.Location = new Point(519, 16);
			this.remainingTitleLabel.Name = "label17";
			this.remainingTitleLabel.Size = new Size(118, 13);
			this.remainingTitleLabel.TabIndex = 34;
			this.remainingTitleLabel.Text = "Maradék pozíció szám:";
			this.remainingLabel.AutoSize = true;
			this.remainingLabel.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.remainingLabel.Location = new Point(571, 29);
			this.remainingLabel.Name = "hatraroter";
			this.remainingLabel.Size = new Size(60, 24);
			this.remainingLabel.TabIndex = 4;
			this.remainingLabel.Text = "label17";
			this.multiLineLabel.AutoSize = true;
			this.multiLineLabel.Location = new Point(417, 40);
			this.multiLineLabel.Name = "label14";
			this.multiLineLabel.Size = new Size(55, 13);
			this.multiLineLabel.TabIndex = 3;
			this.multiLineLabel.Text = "Többsoros";
			this.formatLabel.AutoSize = true;
			this.formatLabel.Location = new Point(325, 40);
			this.formatLabel.Name = "label13";
			this.formatLabel.Size = new Size(45, 13);
			this.formatLabel.TabIndex = 2;
			this.formatLabel.Text = "Formátum";
			this.positionLabel.AutoSize = true;
			this.positionLabel.Location = new Point(185, 41);
			this.positionLabel.Name = "label12";
			this.positionLabel.Size = new Size(43, 13);
			this.positionLabel.TabIndex = 1;
			this.positionLabel.Text = "Pozíció";
			this.cellDataLabel.AutoSize = true;
			this.cellDataLabel.Location = new Point(25, 40);
			this.cellDataLabel.Name = "label1";
			this.cellDataLabel.Size = new Size(89, 13);
			this.cellDataLabel.TabIndex = 0;
			this.cellDataLabel.Text = "Cella elem adata";
			this.cellValuesGroupBox.Controls.Add(this.partnerAddressDataCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.customerAddressCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.partnerNameCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.documentHeaderCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.insuranceCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.secondPageRowsCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.paymentMethodCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.partnerAddressCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.manufacturerInsuranceCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.receiverNameCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.documentNumberCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.documentPositionCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.originNumberCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.originPositionCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.secondaryCodeRowCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.mainCodeRowCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.storeIdCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.partnerIdCheckBox);
			this.cellValuesGroupBox.Controls.Add(this.partnerDataCheckBox);
			this.cellValuesGroupBox.Location = new Point(655, 12);
			this.cellValuesGroupBox.Name = "gboxcellvalues";
			this.cellValuesGroupBox.Size = new Size(174, 503);
			this.cellValuesGroupBox.TabIndex = 67;
			this.cellValuesGroupBox.TabStop = false;
			this.cellValuesGroupBox.Text = "Cella érték adat";
			this.customerAddressCheckBox.AutoSize = true;
			this.customerAddressCheckBox.Location = new Point(6, 114);
			this.customerAddressCheckBox.Name = "ckbVonalkod";
			this.customerAddressCheckBox.Size = new Size(71, 17);
			this.customerAddressCheckBox.TabIndex = 26;
			this.customerAddressCheckBox.Text = "Vevő címe";
			this.customerAddressCheckBox.UseVisualStyleBackColor = true;
			this.partnerNameCheckBox.AutoSize = true;
			this.partnerNameCheckBox.Location = new Point(6, 154);
			this.partnerNameCheckBox.Name = "da";
			this.partnerNameCheckBox.Size = new Size(74, 17);
			this.partnerNameCheckBox.TabIndex = 25;
			this.partnerNameCheckBox.Text = "Partner név";
			this.partnerNameCheckBox.UseVisualStyleBackColor = true;
			this.documentHeaderCheckBox.AutoSize = true;
			this.documentHeaderCheckBox.Location = new Point(6, 54);
			this.documentHeaderCheckBox.Name = "ckbVtszszj";
			this.documentHeaderCheckBox.Size = new Size(78, 17);
			this.documentHeaderCheckBox.TabIndex = 24;
			this.documentHeaderCheckBox.Text = "Bizonylatfej";
			this.documentHeaderCheckBox.UseVisualStyleBackColor = true;
			this.insuranceCheckBox.AutoSize = true;
			this.insuranceCheckBox.Location = new Point(6, 74);
			this.insuranceCheckBox.Name = "ckbCikkszam";
			this.insuranceCheckBox.Size = new Size(71, 17);
			this.insuranceCheckBox.TabIndex = 23;
			this.insuranceCheckBox.Text = "Biztosítás";
			this.insuranceCheckBox.UseVisualStyleBackColor = true;
			this.secondPageRowsCheckBox.AutoSize = true;
			this.secondPageRowsCheckBox.Location = new Point(6, 446);
			this.secondPageRowsCheckBox.Name = "da";
			this.secondPageRowsCheckBox.Size = new Size(86, 17);
			this.secondPageRowsCheckBox.TabIndex = 21;
			this.secondPageRowsCheckBox.Text = "2. oldal sorok";
			this.secondPageRowsCheckBox.UseVisualStyleBackColor = true;
			this.paymentMethodCheckBox.AutoSize = true;
			this.paymentMethodCheckBox.Location = new Point(6, 426);
			this.paymentMethodCheckBox.Name = "df";
			this.paymentMethodCheckBox.Size = new Size(86, 17);
			this.paymentMethodCheckBox.TabIndex = 21;
			this.paymentMethodCheckBox.Text = "Fizetési mód";
			this.paymentMethodCheckBox.UseVisualStyleBackColor = true;
			this.partnerAddressCheckBox.AutoSize = true;
			this.partnerAddressCheckBox.Location = new Point(6, 134);
			this.partnerAddressCheckBox.Name = "dg";
			this.partnerAddressCheckBox.Size = new Size(95, 17);
			this.partnerAddressCheckBox.TabIndex = 22;
			this.partnerAddressCheckBox.Text = "Partner címadat";
			this.partnerAddressCheckBox.UseVisualStyleBackColor = true;
			this.manufacturerInsuranceCheckBox.AutoSize = true;
			this.manufacturerInsuranceCheckBox.Location = new Point(6, 94);
			this.manufacturerInsuranceCheckBox.Name = "ckbMegnevezes";
			this.manufacturerInsuranceCheckBox.Size = new Size(87, 17);
			this.manufacturerInsuranceCheckBox.TabIndex = 22;
			this.manufacturerInsuranceCheckBox.Text = "Gyártó biztosítás";
			this.manufacturerInsuranceCheckBox.UseVisualStyleBackColor = true;
			this.receiverNameCheckBox.AutoSize = true;
			this.receiverNameCheckBox.Location = new Point(6, 407);
			this.receiverNameCheckBox.Name = "dh";
			this.receiverNameCheckBox.Size = new Size(86, 17);
			this.receiverNameCheckBox.TabIndex = 20;
			this.receiverNameCheckBox.Text = "Átvevő neve";
			this.receiverNameCheckBox.UseVisualStyleBackColor = true;
			this.documentNumberCheckBox.AutoSize = true;
			this.documentNumberCheckBox.Location = new Point(6, 387);
			this.documentNumberCheckBox.Name = "ea";
			this.documentNumberCheckBox.Size = new Size(80, 17);
			this.documentNumberCheckBox.TabIndex = 19;
			this.documentNumberCheckBox.Text = "Bizonylatszám";
			this.documentNumberCheckBox.UseVisualStyleBackColor = true;
			this.documentPositionCheckBox.AutoSize = true;
			this.documentPositionCheckBox.Location = new Point(6, 367);
			this.documentPositionCheckBox.Name = "eb";
			this.documentPositionCheckBox.Size = new Size(80, 17);
			this.documentPositionCheckBox.TabIndex = 18;
			this.documentPositionCheckBox.Text = "Bizonylatpoz";
			this.documentPositionCheckBox.UseVisualStyleBackColor = true;
			this.originNumberCheckBox.AutoSize = true;
			this.originNumberCheckBox.Location = new Point(6, 347);
			this.originNumberCheckBox.Name = "ec";
			this.originNumberCheckBox.Size = new Size(80, 17);
			this.originNumberCheckBox.TabIndex = 17;
			this.originNumberCheckBox.Text = "Eredetszám";
			this.originNumberCheckBox.UseVisualStyleBackColor = true;
			this.originPositionCheckBox.AutoSize = true;
			this.originPositionCheckBox.Location = new Point(6, 327);
			this.originPositionCheckBox.Name = "ed";
			this.originPositionCheckBox.Size = new Size(80, 17);
			this.originPositionCheckBox.TabIndex = 16;
			this.originPositionCheckBox.Text = "Eredetpoz";
			this.originPositionCheckBox.UseVisualStyleBackColor = true;
			this.secondaryCodeRowCheckBox.AutoSize = true;
			this.secondaryCodeRowCheckBox.Location = new Point(6, 307);
			this.secondaryCodeRowCheckBox.Name = "ee";
			this.secondaryCodeRowCheckBox.Size = new Size(80, 17);
			this.secondaryCodeRowCheckBox.TabIndex = 15;
			this.secondaryCodeRowCheckBox.Text = "Alt kód sor";
			this.secondaryCodeRowCheckBox.UseVisualStyleBackColor = true;
			this.mainCodeRowCheckBox.AutoSize = true;
			this.mainCodeRowCheckBox.Location = new Point(6, 287);
			this.mainCodeRowCheckBox.Name = "ef";
			this.mainCodeRowCheckBox.Size = new Size(80, 17);
			this.mainCodeRowCheckBox.TabIndex = 14;
			this.mainCodeRowCheckBox.Text = "Fő kód sor";
			this.mainCodeRowCheckBox.UseVisualStyleBackColor = true;
			this.storeIdCheckBox.AutoSize = true;
			this.storeIdCheckBox.Location = new Point(6, 269);
			this.storeIdCheckBox.Name = "eg";
			this.storeIdCheckBox.Size = new Size(80, 17);
			this.storeIdCheckBox.TabIndex = 13;
			this.storeIdCheckBox.Text = "Adattár azon";
			this.storeIdCheckBox.UseVisualStyleBackColor = true;
			this.partnerIdCheckBox.AutoSize = true;
			this.partnerIdCheckBox.Location = new Point(6, 249);
			this.partnerIdCheckBox.Name = "eh";
			this.partnerIdCheckBox.Size = new Size(80, 17);
			this.partnerIdCheckBox.TabIndex = 12;
			this.partnerIdCheckBox.Text = "Partnerazon";
			this.partnerIdCheckBox.UseVisualStyleBackColor = true;
			this.partnerDataCheckBox.AutoSize = true;
			this.partnerDataCheckBox.Location = new Point(6, 229);
			this.partnerDataCheckBox.Name = "ba";
			this.partnerDataCheckBox.Size = new Size(80, 17);
			this.partnerDataCheckBox.TabIndex = 11;
			this.partnerDataCheckBox.Text = "Partneradat";
			this.partnerDataCheckBox.UseVisualStyleBackColor = true;
			this.saveButton.BackColor = Color.Gold;
			this.saveButton.Location = new Point(655, 521);
			this.saveButton.Name = "gombcella";
			this.saveButton.Size = new Size(174, 51);
			this.saveButton.TabIndex = 35;
			this.saveButton.Text = "Alapértelmezett paraméterezés";
			this.saveButton.UseVisualStyleBackColor = false;
			this.saveButton.Click += new EventHandler(this.OnSaveClick);
			this.partnerAddressDataCheckBox.AutoSize = true;
			this.partnerAddressDataCheckBox.Location = new Point(6, 175);
			this.partnerAddressDataCheckBox.Name = "dj";
			this.partnerAddressDataCheckBox.Size = new Size(68, 17);
			this.partnerAddressDataCheckBox.TabIndex = 27;
			this.partnerAddressDataCheckBox.Text = "Pcimadat";
			this.partnerAddressDataCheckBox.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(844, 625);
			base.Controls.Add(this.saveButton);
			base.Controls.Add(this.cellValuesGroupBox);
			base.Controls.Add(this.layoutGroupBox);
			base.Name = "QuantityGroup3";
			this.Text = "Excel3";
			this.layoutGroupBox.ResumeLayout(false);
			this.layoutGroupBox.PerformLayout();
			this.cellValuesGroupBox.ResumeLayout(false);
			this.cellValuesGroupBox.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
