/*
 * A dialog gathers invoice items from a list of resolvers, merges items that share a Cikkszam into
 * one grid row with their quantities summed, and lets the user tick each row in two checkbox
 * columns. The grid runs in virtual mode: CellValueNeeded draws the boxes from the chosen and
 * arrived dictionaries, and CellValuePushed writes clicks back into them. On OK, the resolvers'
 * own items behind every chosen row go to ajz when arrived is set and to ajy when it is not. In
 * request-only mode, ajy and the resolvers holding those items are also passed to
 * Adattar.ChangeDatabase. A one-second timer counts up and closes the form when the configured
 * lock time is reached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
	internal class EmulatorLayout : Form
	{
		/// <summary>
		/// When true, the jottGomb column is removed and OK passes ajy to Adattar; when false,
		/// valuesCache and akp are hidden.
		/// </summary>
		private readonly bool onlyRequested;
		protected List<DeviceResolver> aka;
		protected Partner akb;
		protected List<Raktar> akc;
		/// <summary>
		/// Seconds counted by LockTimer_Tick, one per tick.
		/// </summary>
		internal int akd = 0;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView itemsGrid;
		private System.Windows.Forms.DataGridViewCheckBoxColumn jottColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn kellColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn cikkszamColumn;
		private System.Windows.Forms.Timer lockTimer;
		private System.Windows.Forms.DataGridViewTextBoxColumn cikkszamColumn2;
		private System.Windows.Forms.Panel bottomPanel;
		protected System.Windows.Forms.Button akm;
		protected System.Windows.Forms.CheckBox akn;
		protected System.Windows.Forms.CheckBox ako;
		protected System.Windows.Forms.ComboBox akp;
		protected System.Windows.Forms.Panel akq;
		protected System.Windows.Forms.Label akr;
		protected System.Windows.Forms.Label aks;
		protected System.Windows.Forms.Label valuesCache;
		/// <summary>
		/// Both are keyed by Cikkszam. chosen false means both boxes are off; chosen and arrived
		/// means only jottGomb is on; chosen without arrived means only kellGomb is on.
		/// </summary>
		private readonly Dictionary<string, bool> chosen = new Dictionary<string, bool>();
		private readonly Dictionary<string, bool> arrived = new Dictionary<string, bool>();
		private readonly BindingList<SzamlaTetel> items = new BindingList<SzamlaTetel>();
		/// <summary>
		/// Filled only by OkButton_Click with the resolvers' items; ajy takes chosen rows that have
		/// not arrived, ajz takes chosen rows that have.
		/// </summary>
		internal List<SzamlaTetel> ajy = new List<SzamlaTetel>();
		internal List<SzamlaTetel> ajz = new List<SzamlaTetel>();

		public EmulatorLayout()
		{
			InitializeComponent();
		}

		public EmulatorLayout(List<DeviceResolver> resolvers, Partner partner, bool requestOnly)
		{
			InitializeComponent();
			onlyRequested = requestOnly;
			aka = resolvers;
			akb = partner;
			// Replaces the designer's 1 ms interval so that each tick is one second for the lock
			// countdown.
			lockTimer.Interval = 1000;
			lockTimer.Start();
			SetupGrid(requestOnly);
			if (!requestOnly)
			{
				this.valuesCache.Visible = false;
				akp.Visible = false;
			}
			ChangeDatabase(resolvers);
			itemsGrid.CellValueNeeded += ItemsGrid_CellValueNeeded;
			Disposed += EmulatorLayout_Disposed;
			akm.Focus();
		}

		/// <summary>
		/// Clears every list and both dictionaries before rebuilding, so calling it again shows
		/// only the new resolvers' items.
		/// </summary>
		protected void ChangeDatabase(List<DeviceResolver> resolvers)
		{
			aka = resolvers;
			items.Clear();
			this.chosen.Clear();
			arrived.Clear();
			ajy.Clear();
			ajz.Clear();
			foreach (var me in aka)
			{
				// Where is lazy, so each item is checked against rows added earlier in this same
				// loop. A duplicate Cikkszam only adds to the quantity of the existing row.
				foreach (var ti in me.Tetelek.Where(ti => !MergeIntoExisting(ti)))
				{
					items.Add((SzamlaTetel)ti.Clone());
					// Keys are Cikkszam, the same key merging uses, so each key is added once.
					this.chosen.Add(ti.Tetel.Cikkszam, false);
					arrived.Add(ti.Tetel.Cikkszam, false);
				}
			}
		}

		private void EmulatorLayout_Disposed(object sender, EventArgs e)
		{
			if (akb == null) return;
			if (DialogResult == DialogResult.OK) return;
			lockTimer.Stop();
			Adattar.ChangeDatabase(akb);
		}

		/// <summary>
		/// The uzemi cell supplies the Cikkszam that the checkbox branches read back as their
		/// dictionary key, so that column must stay in the grid.
		/// </summary>
		private void ItemsGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (itemsGrid.Columns[e.ColumnIndex].Name == "uzemi")
			{
				e.Value = items[e.RowIndex].Tetel.Cikkszam;
			}
			if (itemsGrid.Columns[e.ColumnIndex].Name == "kellGomb")
			{
				// Example: with chosen true and arrived false, kellGomb shows ticked and jottGomb
				// unticked.
				switch (this.chosen[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()])
				{
					case false:
						e.Value = false;
						break;
					case true when this.arrived[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()]:
						e.Value = false;
						break;
					default:
						e.Value = true;
						break;
				}
			}
			else
			{
				if (itemsGrid.Columns[e.ColumnIndex].Name != "jottGomb") return;
				switch (this.chosen[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()])
				{
					case false:
						e.Value = false;
						break;
					case true when this.arrived[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()]:
						e.Value = true;
						break;
					default:
						e.Value = false;
						break;
				}
			}
		}

		/// <summary>
		/// Only the two checkbox columns stay editable; every other column is set read-only.
		/// </summary>
		private void SetupGrid(bool requestOnly)
		{
			itemsGrid.CellValuePushed += ItemsGrid_CellValuePushed;
			foreach (DataGridViewColumn dgvc in itemsGrid.Columns)
			{
				if (dgvc.Name != "kellGomb" && dgvc.Name != "jottGomb")
				{
					dgvc.ReadOnly = true;
				}
			}
			itemsGrid.DataSource = items;
			itemsGrid.Columns["cikknev"].Width = 250;
			itemsGrid.VirtualMode = true;
			if (!requestOnly) return;
			itemsGrid.Columns.Remove("jottGomb");
			itemsGrid.Refresh();
		}

		/// <summary>
		/// A kellGomb click toggles that box and always clears arrived; a jottGomb click toggles
		/// arrived, and either click marks an unchosen row as chosen. The two boxes are therefore
		/// never on together, though both may be off.
		/// </summary>
		private void ItemsGrid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			if (itemsGrid.Columns[e.ColumnIndex].Name == "kellGomb")
			{
				if (this.chosen[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()])
				{
					if (this.arrived[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()])
					{
						this.chosen[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()] = true;
						this.arrived[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()] = false;
					}
					else
					{
						this.chosen[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()] = false;
					}
				}
				else
				{
					this.chosen[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()] = true;
					this.arrived[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()] = false;
				}
			}
			else if (itemsGrid.Columns[e.ColumnIndex].Name == "jottGomb")
			{
				if (this.chosen[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()])
				{
					if (this.arrived[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()])
					{
						this.chosen[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()] = false;
					}
					else
					{
						this.chosen[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()] = true;
						this.arrived[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()] = true;
					}
				}
				else
				{
					this.chosen[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()] = true;
					this.arrived[itemsGrid.Rows[e.RowIndex].Cells["uzemi"].Value.ToString()] = true;
				}
			}
			// Repaints so that CellValueNeeded redraws both boxes from the updated dictionaries.
			itemsGrid.Invalidate();
		}

		/// <summary>
		/// Adds the quantity only to the first row with the same Cikkszam and returns true; false
		/// tells ChangeDatabase to add a new row. Example: items A×2 then A×3 give one row A×5.
		/// </summary>
		private bool MergeIntoExisting(SzamlaTetel tetel)
		{
			foreach (var item in items.Where(item => item.Tetel.Cikkszam == tetel.Tetel.Cikkszam))
			{
				item.Mennyiseg += tetel.Mennyiseg;
				return true;
			}
			return false;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			try
			{
				// Failures inside the loop go to the catch block, where the message is shown and
				// the form stays open.
				foreach (DataGridViewRow dgsr in itemsGrid.Rows)
				{
					var sza = (SzamlaTetel)dgsr.DataBoundItem;
					if (!this.chosen[dgsr.Cells["uzemi"].Value.ToString()]) continue;
					if (this.arrived[dgsr.Cells["uzemi"].Value.ToString()])
					{
						CollectMatching(ajz, sza);
					}
					else
					{
						CollectMatching(ajy, sza);
					}
				}
				if (onlyRequested)
				{
					var valDev = FindResolvers(ajy);
					var values = Adattar.ChangeDatabase(ajy, valDev);
				}
				lockTimer.Stop();
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				MainWindow.eya(ex.Message);
			}
		}

		/// <summary>
		/// Matches by Azonosito and keeps each resolver only once, in the order of its first match.
		/// </summary>
		private List<DeviceResolver> FindResolvers(List<SzamlaTetel> tetelek)
		{
			var valDev = new List<DeviceResolver>();
			foreach (var st in tetelek)
			{
				foreach (var me in aka)
				{
					foreach (var ti in me.Tetelek)
					{
						if (!(st.Azonosito == ti.Azonosito)) continue;
						if (!valDev.Contains(me))
						{
							valDev.Add(me);
						}
					}
				}
			}
			return valDev;
		}

		/// <summary>
		/// Matches by Cikkszam across all resolvers, so one merged row adds every original item it
		/// was built from.
		/// </summary>
		private void CollectMatching(List<SzamlaTetel> target, SzamlaTetel tetel)
		{
			foreach (var me in aka)
			{
				foreach (var ti in me.Tetelek)
				{
					if (ti.Tetel.Cikkszam == tetel.Tetel.Cikkszam)
					{
						target.Add(ti);
					}
				}
			}
		}

		/// <summary>
		/// Example: akd 90 gives di 28 and then 1800 − 90 − 1680 = 30, shown as "28:30"; at akd 120
		/// it shows "27:0". The shown time counts down from 30 minutes whatever limit is set.
		/// </summary>
		private void LockTimer_Tick(object sender, EventArgs e)
		{
			akd++;
			// The limit is ZarolasIdoPercben minutes converted to seconds; once akd reaches it,
			// the timer stops and the form closes.
			if (akd < MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.ZarolasIdoPercben * 60)
			{
				var di = 29 - (akd / 60);
				int then;
				if ((akd / 60 * 60) != akd)
				{
					then = 1800 - akd - (di * 60);
				}
				else
				{
					then = 0;
				}
				aks.Text = di + ":" + then;
			}
			else
			{
				lockTimer.Stop();
				MainWindow.eya("A program a jelenlegi beállítások szerint zárolva lett.");
				Close();
			}
		}

		private void EmulatorLayout_FormClosed(object sender, FormClosedEventArgs e)
		{
			lockTimer.Stop();
		}

		private void AllArrived_CheckedChanged(object sender, EventArgs e)
		{
			SetAll(true);
		}

		/// <summary>
		/// Marks every row as chosen and sets arrived for all of them; akn passes true and ako
		/// passes false. Unchecking a box also raises CheckedChanged, so it applies the same
		/// setting again.
		/// </summary>
		private void SetAll(bool isArrived)
		{
			foreach (var sza in items)
			{
				this.chosen[sza.Tetel.Cikkszam] = true;
				arrived[sza.Tetel.Cikkszam] = isArrived;
			}
			itemsGrid.Invalidate();
		}

		private void AllRequested_CheckedChanged(object sender, EventArgs e)
		{
			SetAll(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The column Names set here ("uzemi", "kellGomb", "jottGomb") are the strings the cell
		/// handlers and SetupGrid look up.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.akr = new System.Windows.Forms.Label();
			this.akm = new System.Windows.Forms.Button();
			this.itemsGrid = new System.Windows.Forms.DataGridView();
			this.jottColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.kellColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.cikkszamColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lockTimer = new System.Windows.Forms.Timer(this.components);
			this.aks = new System.Windows.Forms.Label();
			this.akn = new System.Windows.Forms.CheckBox();
			this.ako = new System.Windows.Forms.CheckBox();
			this.akp = new System.Windows.Forms.ComboBox();
			this.valuesCache = new System.Windows.Forms.Label();
			this.akq = new System.Windows.Forms.Panel();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.cikkszamColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
			this.akq.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// akr
			// 
			this.akr.AutoSize = true;
			this.akr.Location = new System.Drawing.Point(340, 9);
			this.akr.Name = "filterDirection";
			this.akr.Size = new System.Drawing.Size(273, 13);
			this.akr.TabIndex = 0;
			this.akr.Text = "";
			// 
			// akm
			// 
			this.akm.Location = new System.Drawing.Point(374, 1);
			this.akm.Name = "akm";
			this.akm.Size = new System.Drawing.Size(75, 23);
			this.akm.TabIndex = 2;
			this.akm.Text = "OK";
			this.akm.UseVisualStyleBackColor = true;
			this.akm.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// itemsGrid
			// 
			this.itemsGrid.AllowUserToAddRows = false;
			this.itemsGrid.AllowUserToDeleteRows = false;
			this.itemsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.itemsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.jottColumn,
			this.kellColumn,
			this.cikkszamColumn});
			this.itemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.itemsGrid.Location = new System.Drawing.Point(0, 41);
			this.itemsGrid.Name = "HighlightsDataGridView";
			this.itemsGrid.Size = new System.Drawing.Size(674, 487);
			this.itemsGrid.TabIndex = 1;
			// 
			// jottColumn
			// 
			this.jottColumn.HeaderText = "Üzenet rögzítése";
			this.jottColumn.Name = "jottGomb";
			this.jottColumn.Width = 50;
			// 
			// kellColumn
			// 
			this.kellColumn.HeaderText = "Visszajelzés küldése";
			this.kellColumn.Name = "kellGomb";
			this.kellColumn.Width = 50;
			// 
			// cikkszamColumn
			// 
			this.cikkszamColumn.HeaderText = "Cikkszám";
			this.cikkszamColumn.Name = "uzemi";
			// 
			// lockTimer
			// 
			this.lockTimer.Interval = 1;
			this.lockTimer.Tick += new System.EventHandler(this.LockTimer_Tick);
			// 
			// aks
			// 
			this.aks.AutoSize = true;
			this.aks.Location = new System.Drawing.Point(628, 9);
			this.aks.Name = "qualitiesLabelR";
			this.aks.Size = new System.Drawing.Size(34, 13);
			this.aks.TabIndex = 3;
			this.aks.Text = "00:00";
			// 
			// akn
			// 
			this.akn.AutoSize = true;
			this.akn.Location = new System.Drawing.Point(14, 8);
			this.akn.Name = "devicesRadioButton";
			this.akn.Size = new System.Drawing.Size(114, 17);
			this.akn.TabIndex = 4;
			this.akn.Text = "Igennel válaszoltam";
			this.akn.UseVisualStyleBackColor = true;
			this.akn.CheckedChanged += new System.EventHandler(this.AllArrived_CheckedChanged);
			// 
			// ako
			// 
			this.ako.AutoSize = true;
			this.ako.Location = new System.Drawing.Point(129, 8);
			this.ako.Name = "componentsRadioButton";
			this.ako.Size = new System.Drawing.Size(93, 17);
			this.ako.TabIndex = 5;
			this.ako.Text = "Nemmel válaszoltam";
			this.ako.UseVisualStyleBackColor = true;
			this.ako.CheckedChanged += new System.EventHandler(this.AllRequested_CheckedChanged);
			// 
			// akp
			// 
			this.akp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.akp.FormattingEnabled = true;
			this.akp.Location = new System.Drawing.Point(57, 3);
			this.akp.Name = "valAdat";
			this.akp.Size = new System.Drawing.Size(121, 21);
			this.akp.TabIndex = 6;
			this.akp.Visible = false;
			// 
			// valuesCache
			// 
			this.valuesCache.AutoSize = true;
			this.valuesCache.Location = new System.Drawing.Point(12, 6);
			this.valuesCache.Name = "partnerLabel";
			this.valuesCache.Size = new System.Drawing.Size(39, 13);
			this.valuesCache.TabIndex = 7;
			this.valuesCache.Text = "Vevő: ";
			this.valuesCache.Visible = false;
			// 
			// akq
			// 
			this.akq.Controls.Add(this.ako);
			this.akq.Controls.Add(this.akn);
			this.akq.Controls.Add(this.aks);
			this.akq.Controls.Add(this.akr);
			this.akq.Dock = System.Windows.Forms.DockStyle.Top;
			this.akq.Location = new System.Drawing.Point(0, 0);
			this.akq.Name = "HighlightsPanel";
			this.akq.Size = new System.Drawing.Size(674, 41);
			this.akq.TabIndex = 8;
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.valuesCache);
			this.bottomPanel.Controls.Add(this.akp);
			this.bottomPanel.Controls.Add(this.akm);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 528);
			this.bottomPanel.Name = "panel2";
			this.bottomPanel.Size = new System.Drawing.Size(674, 42);
			this.bottomPanel.TabIndex = 9;
			// 
			// cikkszamColumn2
			// 
			this.cikkszamColumn2.HeaderText = "Cikkszám";
			this.cikkszamColumn2.Name = "cikkszam";
			// 
			// EmulatorLayout
			// 
			this.AcceptButton = this.akm;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(674, 570);
			this.Controls.Add(this.itemsGrid);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.akq);
			this.Name = "EmulatorLayout";
			this.Text = "EmulatorLayout";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EmulatorLayout_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
			this.akq.ResumeLayout(false);
			this.akq.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.bottomPanel.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
