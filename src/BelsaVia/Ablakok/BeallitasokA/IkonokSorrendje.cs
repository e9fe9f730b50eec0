/*
 * Lets the user pick which icons are shown and in what order. Checking an icon in the list adds an
 * image column for it to a one-row grid, and unchecking removes that column. The user can drag the
 * columns to reorder them. Saving stores each icon's column display index as its position, or -1
 * when the icon has no column.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelsaVia.Alaposztalyok;


namespace BelsaVia.Ablakok.BeallitasokA
{
    public class IkonokSorrendje : Form
    {
        private IContainer components;
        private Button _buttonSave;
        private Button _buttonCancel;
        private CheckedListBox _checkedListBoxIkonok;
        private DataGridView _dataGridViewIkonok;
        private Panel _panelFill;

        public IkonokSorrendje()
        {
            InitializeComponent();
            // The list is sorted by position, shown icons first.
            _checkedListBoxIkonok.DataSource = Adattar.DoGetIkonok(MainWindow.CurrentApp.User);
            _checkedListBoxIkonok.DisplayMember = "Megnevezes";
            // The handler is attached before the stored choices are checked below, so each
            // SetItemChecked adds that icon's column. The columns therefore appear in list order.
            _checkedListBoxIkonok.ItemCheck += CheckedListBoxIkonokItemCheck;
            _dataGridViewIkonok.ColumnHeadersHeight = 50;
            // This lets the user drag columns. The resulting DisplayIndex is what save stores.
            _dataGridViewIkonok.AllowUserToOrderColumns = true;
            //- Az adatbázisból kiolvassa hogy mely ikonok voltak azelőtt bekapcsolva a felhasználónak, ezt bepipálja a táblába
            // The same sorted list: an icon's item index is its place in it (the stored positions
            // need not run from 0, the built-in set starts at 1).
            int index = 0;
            foreach (Ikon ikon in Adattar.DoGetIkonok(MainWindow.CurrentApp.User))
            {
                if (ikon.Pozicio > -1)
                {
                    _checkedListBoxIkonok.SetItemChecked(index, true);
                }
                index++;
            }
        }

        /// <summary>
        /// ItemCheck fires before the checked state changes. So e.NewValue, not the item's current
        /// state, decides whether the column is added or removed.
        /// </summary>
        private void CheckedListBoxIkonokItemCheck(object sender, ItemCheckEventArgs e)
        {
            var ikon = (Ikon)_checkedListBoxIkonok.Items[e.Index];
            if (e.NewValue == CheckState.Checked)
            {
                var column = new DataGridViewImageColumn();
                // The column is named after Fvnev so it can be found by name again when the icon
                // is unchecked and on save.
                column.Name = ikon.Fvnev;
                column.HeaderText = ikon.Megnevezes;
                column.Width = 50;
                _dataGridViewIkonok.Columns.Add(column);

                // All icons share one row, which is created on the first check.
                if (_dataGridViewIkonok.Rows.Count == 0)
                {
                    _dataGridViewIkonok.Rows.Add();
                }
                _dataGridViewIkonok.Rows[0].Cells[_dataGridViewIkonok.Columns[ikon.Fvnev].Index].Value = MainWindow.GetImageFromResource(ikon.Fvnev);

                _dataGridViewIkonok.Rows[0].Height = 44;

                _dataGridViewIkonok.Columns[column.Name].HeaderCell.Style.Font = new Font("arial", 8);
            }
            else
            {
                _dataGridViewIkonok.Columns.Remove(ikon.Fvnev);
            }
        }

        void ButtonSaveClick(object sender, EventArgs e)
        {
            try
            {
                // This iterates Adattar.GetIkonok, not the list's data source. Every returned icon
                // gets a position, and unchecked icons get -1.
                foreach (Ikon ikon in Adattar.GetIkonok())
                {
                    ikon.Pozicio = GetIkonPozicio(ikon);
                    Adattar.ModifyIkon(ikon);
                }
                MainWindow.Sikerult("Az ikonok beállításait elmentettük, indítsa újra a programot!");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Az ikonok módosítása során hiba lépett fel!\n" + ex.Message);
                return;
            }
        }

        /// <summary>
        /// Visszatér az adott ikon pozíciójával.
        /// </summary>
        /// <param name="ikon">
        /// Ikon ikon
        /// </param>
        private int GetIkonPozicio(Ikon ikon)
        {
            foreach (DataGridViewColumn column in _dataGridViewIkonok.Columns)
            {
                if (column.Name == ikon.Fvnev)
                {
                    // DisplayIndex follows drag reordering, unlike Index. For example, a column
                    // dragged to the front returns 0.
                    return column.DisplayIndex;
                }
            }
            // If there is no column, the icon is unchecked.
            return -1;
        }

        void ButtonCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancel is the form's CancelButton, so Escape triggers it, and it sets DialogResult to
        /// Cancel. Save is the AcceptButton, so Enter saves.
        /// </summary>
        private void InitializeComponent()
        {
            _buttonSave = new Button();
            _buttonCancel = new Button();
            _checkedListBoxIkonok = new CheckedListBox();
            _dataGridViewIkonok = new DataGridView();
            _panelFill = new Panel();
            ((ISupportInitialize)_dataGridViewIkonok).BeginInit();
            _panelFill.SuspendLayout();
            SuspendLayout();
            // 
            // _buttonSave
            // 
            _buttonSave.Location = new Point(93, 6);
            _buttonSave.Name = "_buttonSave";
            _buttonSave.Size = new Size(75, 23);
            _buttonSave.TabIndex = 0;
            _buttonSave.Text = "Mentés";
            _buttonSave.UseVisualStyleBackColor = true;
            _buttonSave.Click += new EventHandler(ButtonSaveClick);
            // 
            // _buttonCancel
            // 
            _buttonCancel.DialogResult = DialogResult.Cancel;
            _buttonCancel.Location = new Point(12, 6);
            _buttonCancel.Name = "_buttonCancel";
            _buttonCancel.Size = new Size(75, 23);
            _buttonCancel.TabIndex = 1;
            _buttonCancel.Text = "Mégse";
            _buttonCancel.UseVisualStyleBackColor = true;
            _buttonCancel.Click += new EventHandler(ButtonCancelClick);
            // 
            // _checkedListBoxIkonok
            // 
            _checkedListBoxIkonok.CheckOnClick = true;
            _checkedListBoxIkonok.ColumnWidth = 200;
            _checkedListBoxIkonok.Dock = DockStyle.Top;
            _checkedListBoxIkonok.FormattingEnabled = true;
            _checkedListBoxIkonok.Location = new Point(0, 0);
            _checkedListBoxIkonok.MultiColumn = true;
            _checkedListBoxIkonok.Name = "_checkedListBoxIkonok";
            _checkedListBoxIkonok.Size = new Size(750, 199);
            _checkedListBoxIkonok.TabIndex = 2;
            // 
            // _dataGridViewIkonok
            // 
            _dataGridViewIkonok.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _dataGridViewIkonok.Dock = DockStyle.Top;
            _dataGridViewIkonok.Location = new Point(0, 199);
            _dataGridViewIkonok.Name = "_dataGridViewIkonok";
            _dataGridViewIkonok.Size = new Size(750, 131);
            _dataGridViewIkonok.TabIndex = 3;
            // 
            // _panelFill
            // 
            _panelFill.Controls.Add(_buttonSave);
            _panelFill.Controls.Add(_buttonCancel);
            _panelFill.Dock = DockStyle.Fill;
            _panelFill.Location = new Point(0, 330);
            _panelFill.Name = "_panelFill";
            _panelFill.Size = new Size(750, 51);
            _panelFill.TabIndex = 4;
            // 
            // IkonokSorrendje
            // 
            AcceptButton = _buttonSave;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _buttonCancel;
            ClientSize = new Size(750, 381);
            Controls.Add(_panelFill);
            Controls.Add(_dataGridViewIkonok);
            Controls.Add(_checkedListBoxIkonok);
            Name = "IkonokSorrendje";
            Text = "Ikonok beállítása";
            ((ISupportInitialize)_dataGridViewIkonok).EndInit();
            _panelFill.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
