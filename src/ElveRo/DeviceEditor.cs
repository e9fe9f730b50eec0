/*
 * A dialog that lists the AbsztraktSzamla objects in a GroupLoader grid with three check-box
 * columns, Torol, Modosit and VisszaAllit. The state of each column lives in a dictionary keyed by
 * each row's DiskSettings. Clicking any of these columns sets that flag for the row and clears the
 * other two, so each row carries exactly one mark. Double-clicking a row opens LineSite for it.
 * form_okClick passes every Torol-marked item to Adattar.All_Name_mainWindow once
 * MainWindow.mainWindow returns true, then closes with OK; any other way of closing sets
 * DialogResult to No.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.NAV;
using BelsaVia.Interfaces;

namespace ElveRo
{
    class DeviceEditor : Form
    {
        /// <summary>
        /// The grid is created in the constructor rather than in InitializeComponent.
        /// </summary>
        private GroupLoader previousAddress;

        /// <summary>
        /// The full list is also passed to each LineSite opened on double-click.
        /// </summary>
        private readonly List<AbsztraktSzamla> bet;
        /// <summary>
        /// Set just before Close in the OK paths, so that device_FormClosing leaves DialogResult at
        /// OK.
        /// </summary>
        private bool beu; //meg van e nyomva az ok gomb
        
        private IContainer bew;//minden controlt tarolo container 
        private Panel bex;
        private Button bey;
        private Button bez;
        /// <summary>
        /// bev, variablePosition and valuesCache hold the Torol, Modosit and VisszaAllit flags,
        /// each with one entry per row item.
        /// </summary>
        internal Dictionary<DiskSettings, bool> bev = new Dictionary<DiskSettings, bool>();
        internal Dictionary<DiskSettings, bool> variablePosition = new Dictionary<DiskSettings, bool>();
        internal Dictionary<DiskSettings, bool> valuesCache = new Dictionary<DiskSettings, bool>();

        public DeviceEditor(Partner previousAddress, List<AbsztraktSzamla> variablePosition)
        {
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(device_FormClosing);
            bet = variablePosition;
            // The placeholder location and size are replaced by filling the form once Dock is set.
            this.previousAddress = new GroupLoader(variablePosition, this, new System.Drawing.Point(0, 0), new System.Drawing.Size(10, 10), false);
            this.previousAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previousAddress.BringToFront();


            this.previousAddress.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(message_CellValueNeeded);
            this.previousAddress.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(message_CellMouseUp);
            // DisplayIndex values 0 to 2 put the three check-box columns first.
            addCheckbox("Torol", "Törlés", 0);
            addCheckbox("Modosit", "Módosítás", 1);
            addCheckbox("VisszaAllit", "Vissza állít", 2);
            this.previousAddress.ReadOnly = false;
            this.previousAddress.CellDoubleClick += new DataGridViewCellEventHandler(this.Message_CellDoubleClick);
            // Every row starts with only VisszaAllit checked; a DiskSettings bound to two rows
            // would make Add throw.
            foreach (System.Windows.Forms.DataGridViewRow a in this.previousAddress.Rows)
            {
                bev.Add((DiskSettings)a.DataBoundItem, false);
                this.variablePosition.Add((DiskSettings)a.DataBoundItem, false);
                valuesCache.Add((DiskSettings)a.DataBoundItem, true);
            }

        }

      

        void message_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on headers report -1 indexes and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            String a = this.previousAddress.Columns[e.ColumnIndex].Name;
            // Each branch sets one flag and clears the other two, which keeps the three columns
            // mutually exclusive.
            if (a == "Torol")
            {
                bev[(DiskSettings)this.previousAddress.Rows[e.RowIndex].DataBoundItem] = true;
                this.variablePosition[(DiskSettings)this.previousAddress.Rows[e.RowIndex].DataBoundItem] = false;
                valuesCache[(DiskSettings)this.previousAddress.Rows[e.RowIndex].DataBoundItem] = false;
            }
            else if (a == "Modosit")
            {
                this.variablePosition[(DiskSettings)this.previousAddress.Rows[e.RowIndex].DataBoundItem] = true;
                bev[(DiskSettings)this.previousAddress.Rows[e.RowIndex].DataBoundItem] = false;
                valuesCache[(DiskSettings)this.previousAddress.Rows[e.RowIndex].DataBoundItem] = false;
            }
            else if (a == "VisszaAllit")
            {
                valuesCache[(DiskSettings)this.previousAddress.Rows[e.RowIndex].DataBoundItem] = true;
                bev[(DiskSettings)this.previousAddress.Rows[e.RowIndex].DataBoundItem] = false;
                this.variablePosition[(DiskSettings)this.previousAddress.Rows[e.RowIndex].DataBoundItem] = false;
            }

           
           // Refreshing makes the grid ask message_CellValueNeeded again, so the check boxes
           // redraw from the dictionaries.
           bool message_errors = this.previousAddress.RefreshEdit();
            this.previousAddress.Refresh();
        }

        void Message_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the row index is checked, so a double-click on a row header cell still opens
            // the dialog.
            if (e.RowIndex < 0)
                return;
            // Bound items are cast to AbsztraktSzamla here and to DiskSettings elsewhere, so both
            // casts must hold for every row.
            LineSite a = new LineSite((BelsaVia.Szamlak.AbsztraktSzamla)this.previousAddress.Rows[e.RowIndex].DataBoundItem, bet);
            DialogResult message_errors = a.ShowDialog();
        }

        void device_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing with the window's close box or any path other than the OK ones reports No to
            // the caller.
            if (!beu)
                this.DialogResult = System.Windows.Forms.DialogResult.No;
            
                    
        }



        /// <summary>
        /// Columns other than the three check boxes leave e.Value unset.
        /// </summary>
        void message_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            String message_handle = this.previousAddress.Columns[e.ColumnIndex].Name;
            if (message_handle == "Torol")
            {
                e.Value = bev[(DiskSettings)this.previousAddress.Rows[e.RowIndex].DataBoundItem];
            }
            else if (message_handle == "Modosit")
            {
                e.Value = this.variablePosition[(DiskSettings)this.previousAddress.Rows[e.RowIndex].DataBoundItem];
            }
            else if (message_handle == "VisszaAllit")
                e.Value = valuesCache[(DiskSettings)this.previousAddress.Rows[e.RowIndex].DataBoundItem];
            
        }
        /// <summary>
        /// The column's DisplayIndex is set only after it has been added to the grid.
        /// </summary>
        private void addCheckbox(string message_handle, string variablePosition, int valuesCache)
        {
            DataGridViewCheckBoxColumn user_activity = new DataGridViewCheckBoxColumn();
            user_activity.Name = message_handle;
            user_activity.HeaderText = variablePosition;
            int message_errors = this.previousAddress.Columns.Add(user_activity);
            user_activity.DisplayIndex = valuesCache;
        }

        /// <summary>
        /// Wired to bey, the button whose text is "Ok"; it only passes the grid to
        /// MainWindow.extracted with a message code and leaves the form open.
        /// </summary>
        void ugyfelSzures_Click(object sender, EventArgs e)
        {
            MainWindow.extracted("00195", this.previousAddress);
        }

        /// <summary>
        /// Wired to bez, which is also the AcceptButton, so pressing Enter runs this handler too.
        /// </summary>
        void form_okClick(object sender, EventArgs e)
        {
            // bev always has one entry per row, so Count > 0 means the grid has rows, not that any
            // are marked. If MainWindow.mainWindow returns false, the form stays open.
            if (bev.Count > 0)
            {
                if (MainWindow.mainWindow("00197"))
                {
                    foreach (KeyValuePair<DiskSettings, bool> keyValue in bev)
                    {
                        if (keyValue.Value)
                        {
                            BelsaVia.Adattar.All_Name_mainWindow(keyValue.Key);
                        }
                    }
                    bev.Clear();
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.beu = true;
                    this.Close();
                }
            }
            else
               if (bev.Count == 0)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.beu = true;
                this.Close();
            }
        }

/// <summary>
/// bew is never assigned in InitializeComponent, so the null check keeps disposal from failing.
/// </summary>
protected override void Dispose(bool disposing) {
    if (disposing) {
        if (bew != null) {
            bew.Dispose();
        }
    }
    base.Dispose(disposing);
}
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bex = new System.Windows.Forms.Panel();
            this.bey = new System.Windows.Forms.Button();
            this.bez = new System.Windows.Forms.Button();
            this.bex.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.bex.Controls.Add(this.bey);
            this.bex.Controls.Add(this.bez);
            this.bex.Dock = System.Windows.Forms.DockStyle.Top;
            this.bex.Location = new System.Drawing.Point(0, 0);
            this.bex.Name = "panel1";
            this.bex.Size = new System.Drawing.Size(1135, 45);
            this.bex.TabIndex = 0;
            // 
            // form_cancel
            // 
            this.bey.Location = new System.Drawing.Point(171, 12);
            this.bey.Name = "form_cancel";
            this.bey.Size = new System.Drawing.Size(75, 23);
            this.bey.TabIndex = 1;
            this.bey.Text = "Ok";
            this.bey.UseVisualStyleBackColor = true;
            this.bey.Click += new System.EventHandler(this.ugyfelSzures_Click);
            // 
            // ugyfelSzures
            // 
            this.bez.Location = new System.Drawing.Point(11, 12);
            this.bez.Name = "ugyfelSzures";
            this.bez.Size = new System.Drawing.Size(154, 23);
            this.bez.TabIndex = 0;
            this.bez.Text = "Feltölt adatbázisba";
            this.bez.UseVisualStyleBackColor = true;
            this.bez.Click += new System.EventHandler(this.form_okClick);
            // 
            // device
            // 
            this.AcceptButton = this.bez;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1135, 638);
            this.Controls.Add(this.bex);
            this.Name = "device";
            this.Text = "Errors";
            this.bex.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
