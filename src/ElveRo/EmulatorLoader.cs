/*
 * Lists the TermekCsoport records from Adattar.eqq in a grid and lets the user add, modify or
 * delete them. The grid binds to one BindingList that is created once and refilled in place by
 * ReloadGroups after each add, modify or delete. The selected row comes from
 * MainWindow.ChangeDatabase(grid), and only a non-negative index is acted on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    partial class EmulatorLoader : Form
    {
        /// <summary>
        /// Reused for the form's lifetime; clearing and re-adding items raises list-change
        /// notifications, so the bound grid updates without rebinding.
        /// </summary>
        readonly BindingList<TermekCsoport> groups;
        public EmulatorLoader()
        {
            InitializeComponent();
            // An exception from eqq here is not caught, whereas ReloadGroups catches and reports
            // it.
            groups = new BindingList<TermekCsoport>(Adattar.eqq());
            SetupGrid();
            addButton.Select();
        }

        void SetupGrid()
        {
            groupGrid.DataSource = groups;
            // Column names must match TermekCsoport property names, since the grid generated its
            // columns from the data source just bound; an unknown name yields no column and the
            // property access throws.
            groupGrid.Columns["Azonosito"].Visible = false;
            groupGrid.Columns["Nev_en"].Visible = false;
            groupGrid.Columns["Nev"].DisplayIndex = 0;
            groupGrid.Columns["Nev"].HeaderText = "Név:";
            groupGrid.Columns["Nev"].Width = 130;
            groupGrid.Columns["Leiras"].DisplayIndex = 1;
            groupGrid.Columns["Leiras"].HeaderText = "Leírás:";
            groupGrid.Columns["Leiras"].Width = 300;
            groupGrid.Columns["Emulator"].DisplayIndex = 2;
            groupGrid.Columns["Emulator"].HeaderText = "Emulator";
            groupGrid.Columns["Emulator"].Width = 50;
        }

        void OnAddClick(object sender, System.EventArgs e)
        {
            BelsaVia.Ablakok.Termekek.termekCsoportokFelvetele converter = new BelsaVia.Ablakok.Termekek.termekCsoportokFelvetele();
            // The reload runs whatever the dialog returns, so a cancelled dialog also refreshes
            // the list.
            DialogResult result = converter.ShowDialog();
            this.ReloadGroups();
        }

        void ReloadGroups()
        {
            // Clearing happens before the try, so if eqq throws, the grid is left empty and the
            // error is reported.
            this.groups.Clear();
            try
            {
                foreach (TermekCsoport group in Adattar.eqq())
                {
                    this.groups.Add(group);
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya("Termékcsoport adatbázis olvasási hiba " + ex.Message);
            }
        }

        void OnRemoveClick(object sender, System.EventArgs e)
        {
            try
            {
                int index = MainWindow.ChangeDatabase(this.groupGrid);
                if (index >= 0)
                {
                    // DataBoundItem is the TermekCsoport itself because the grid is bound to the
                    // BindingList.
                    TermekCsoport group = (TermekCsoport)this.groupGrid.Rows[index].DataBoundItem;
                    if (MainWindow.ChangeDatabase("Biztosan törli a " + group.Nev + " termékcsoportot?"))
                    {
                        // Deletion by Azonosito runs only after the confirmation returns true.
                        Adattar.RebuildDevice(group.Azonosito);
                        this.ReloadGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        void OnModifyClick(object sender, System.EventArgs e)
        {

            int index = MainWindow.ChangeDatabase(this.groupGrid);

            if (index >= 0)
            {
                string name = this.groupGrid.Rows[index].Cells["Nev"].Value.ToString();

                TermekCsoport termekCsoport = (TermekCsoport)this.groupGrid.Rows[index].DataBoundItem;

                DeviceAttribute deviceAttribute = new DeviceAttribute(termekCsoport);
                DialogResult result = deviceAttribute.ShowDialog();
                // Reloads regardless of the edit dialog's result.
                this.ReloadGroups();
            }
        }
    }
}
