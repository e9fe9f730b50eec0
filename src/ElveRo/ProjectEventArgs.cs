/*
 * Adds a row-selection checkbox column to the dcx grid and keeps its checked states in the cyf
 * list rather than in cells. Cell-value events read and write that list, and a button selects
 * every row. The det click unlocks the grid for editing, and the OK button closes with
 * DialogResult.OK so a caller can read the list through EditForm.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElveRo
{
    internal class ProjectEventArgs : AssemblyResolver
    {
        private readonly DataGridViewCheckBoxColumn selectColumn;
        private readonly Button selectAllButton = new Button();
        /// <summary>
        /// Holds each selected item at most once; both selection paths check Contains before
        /// adding.
        /// </summary>
        protected readonly List<SzamlaTetel> cyf = new List<SzamlaTetel>();

        public ProjectEventArgs()
        {
            dei.Checked = true;
            dei.Enabled = false;

            //Create a checkbox column for selecting rows
            selectColumn = new DataGridViewCheckBoxColumn();
            selectColumn.Name = ImageToken.ChangeDatabase(331013);
            selectColumn.HeaderText = ImageToken.ChangeDatabase(276717);
            selectColumn.Width = 30;

            dcx.Columns.Add(selectColumn);

            // The column shows membership in cyf, so the grid asks for each value through this
            // event instead of storing it.
            dcx.CellValueNeeded += new DataGridViewCellValueEventHandler(SelectionCellValueNeeded);

            des.Text = ImageToken.ChangeDatabase(410943);
            des.Click += new EventHandler(OkClick);
            des.Visible = true;

            selectAllButton.AutoSize = true;
            selectAllButton.Text = ImageToken.ChangeDatabase(374879);
            Controls.Add(selectAllButton);
            selectAllButton.BringToFront();
            selectAllButton.Location = new System.Drawing.Point(335, 155);
            selectAllButton.Click += new EventHandler(SelectAllClick);

            det.Click += new EventHandler(EnableSelectionClick);
            Text = ImageToken.ChangeDatabase(410988);
            dcx.CellValuePushed += new DataGridViewCellValueEventHandler(SelectionCellValuePushed);
        }

        private void SelectAllClick(object sender, EventArgs args)
        {
            foreach (DataGridViewRow row in dcx.Rows)
            {
                SzamlaTetel item = (SzamlaTetel)row.DataBoundItem;

                if (!cyf.Contains(item))
                {
                    cyf.Add(item);
                }
            }

            // Invalidate forces a repaint so CellValueNeeded reports the new checked states.
            dcx.Invalidate();
        }

        private void SelectionCellValueNeeded(object sender, DataGridViewCellValueEventArgs args)
        {
            if (args.ColumnIndex == selectColumn.Index)
            {
                args.Value = cyf.Contains((SzamlaTetel)dcx.Rows[args.RowIndex].DataBoundItem);
            }
        }

        private void SelectionCellValuePushed(object sender, DataGridViewCellValueEventArgs args)
        {
            SzamlaTetel item;

            if (args.ColumnIndex != selectColumn.Index)
            {
                return;
            }

            item = (SzamlaTetel)dcx.Rows[args.RowIndex].DataBoundItem;

            // Unticking removes the item; removing an item that is not in the list leaves the list
            // unchanged.
            if ((bool)args.Value)
            {
                if (!cyf.Contains(item))
                {
                    cyf.Add(item);
                }
            }
            else
            {
                cyf.Remove(item);
            }
        }

        private void OkClick(object sender, EventArgs args)
        {
            Close();
            DialogResult = DialogResult.OK;
        }

        private void EnableSelectionClick(object sender, EventArgs args)
        {
            // Moves the checkbox column to the first display position and lifts read-only so its
            // cells can be toggled.
            selectColumn.DisplayIndex = 0;
            dcx.ReadOnly = false;
        }

        public List<SzamlaTetel> EditForm()
        {
            // Returns the live list, so later selection changes show up in it.
            return cyf;
        }
    }
}
