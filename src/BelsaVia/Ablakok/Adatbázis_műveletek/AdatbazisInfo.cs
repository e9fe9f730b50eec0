/*
 * Shows a text snapshot of ConnectionHandler's connection dictionary: the count, then one line per
 * connection with its process id, FullState and last-use time, which is looked up in
 * _lastusingConnection under the same key. Frissit builds this view and is called from the
 * constructor, the Frissit button and every timer tick. The other buttons drop the connections,
 * close and reopen a connection, or reload the Adattar cache. _sqlLOG is filled from
 * ConnectionHandler.LOG on each refresh, but the box is created with Visible set to false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Adatbázis_műveletek
{
	/// <summary>
	/// Diagnostic view of the pooled connections. timer1 is enabled at 1000 ms, so the view is
	/// rebuilt every second while the form is open.
	/// </summary>
	public class AdatbazisInfo : Form
	{
		private TextBox _info;

		private Button _btnFrissit;

		private Button _btnEldobas;

		private Button button1;

		private Button button2;

		private Timer timer1;

		private TextBox _sqlLOG;

		private IContainer components = null;

		public AdatbazisInfo()
		{
			InitializeComponent();
			// Frissit writes into the text boxes, so it must run after InitializeComponent has
			// created them.
			Frissit();
		}

		protected void Frissit()
		{
			// Both boxes are cleared first so each refresh replaces the text instead of adding to
			// it.
			_sqlLOG.Text = "";
			_sqlLOG.AppendText(ConnectionHandler.LOG);
			_info.Text = "";
			_info.Text = "PGSQL ADATBÁZIS INFO" + Environment.NewLine + "------------------------------------" + Environment.NewLine + Environment.NewLine;
			_info.Text += "Kapcsolatok száma: " + ConnectionHandler._connections.Count + Environment.NewLine;
			_info.Text += "------------------------------------" + Environment.NewLine;
			_info.Text += "PROCESSZ INFO" + Environment.NewLine + "------------------------------------" + Environment.NewLine + Environment.NewLine;
			foreach (KeyValuePair<int, Npgsql.NpgsqlConnection> connection in ConnectionHandler._connections)
			{
				string utolsoHasznalat = "UNKNOWN";
				// A connection with no recorded last use is shown as "UNKNOWN".
				if (ConnectionHandler._lastusingConnection.ContainsKey(connection.Key))
				{
					// ToShortDateString and ToLongTimeString follow the current culture, so the
					// shown format depends on the machine's regional settings.
					utolsoHasznalat = ConnectionHandler._lastusingConnection[connection.Key].ToShortDateString() + " " + ConnectionHandler._lastusingConnection[connection.Key].ToLongTimeString();
				}
				// If reading the process id throws, the line is still written, with 0 as the id.
				int processId = 0;
				try
				{
					processId = connection.Value.ProcessID;
				}
				catch
				{
				}
				// A failure on one connection shows an error, and the loop goes on with the rest.
				try
				{
					// For example, process id 1234 in state Open with no recorded use adds the
					// line "1234: Open, last used: UNKNOWN".
					_info.Text += processId + ": " + connection.Value.FullState.ToString() + ", last used: " + utolsoHasznalat + Environment.NewLine;
				}
				catch (Exception ex)
				{
					MainWindow.HibaUzenet("Hiba a kapcsolatok lekérdezése közben: " + ex.Message);
				}
			}
		}

		private void _btnFrissit_Click(object sender, EventArgs e)
		{
			Frissit();
		}

		private void _btnEldobas_Click(object sender, EventArgs e)
		{
			// The view is not refreshed here, and the result shows on the next timer tick.
			ConnectionHandler.kapcoslatokEldobasa();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// Closes and reopens whatever getConnection(-1) returns. The message appears only if
			// both calls return without throwing.
			ConnectionHandler.getConnection(-1).Close();
			ConnectionHandler.getConnection(-1).Open();
			MainWindow.Informacio("Adatbázis újracsatlakozás", "A csatlakozás befejeződött!");
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// The button labelled "Cache törlése" calls LoadCache, and the success message appears
			// only if LoadCache returns without throwing.
			Adattar.LoadCache();
			MainWindow.Sikerult("A cache újra lett töltve az adatbázisból!");
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			Frissit();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// timer1 was created in components, so disposing components also stops the
				// one-second refresh.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			_info = new System.Windows.Forms.TextBox();
			_btnFrissit = new System.Windows.Forms.Button();
			_btnEldobas = new System.Windows.Forms.Button();
			button1 = new System.Windows.Forms.Button();
			button2 = new System.Windows.Forms.Button();
			timer1 = new Timer(components);
			_sqlLOG = new System.Windows.Forms.TextBox();
			SuspendLayout();
			_info.BackColor = System.Drawing.SystemColors.ControlLight;
			_info.Dock = System.Windows.Forms.DockStyle.Left;
			_info.Font = new System.Drawing.Font("Consolas", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			_info.Location = new System.Drawing.Point(0, 0);
			_info.Multiline = true;
			_info.Name = "_info";
			_info.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			_info.Size = new System.Drawing.Size(545, 586);
			_info.TabIndex = 0;
			_btnFrissit.Location = new System.Drawing.Point(557, 8);
			_btnFrissit.Name = "_btnFrissit";
			_btnFrissit.Size = new System.Drawing.Size(124, 56);
			_btnFrissit.TabIndex = 1;
			_btnFrissit.Text = "Frissít";
			_btnFrissit.UseVisualStyleBackColor = true;
			_btnFrissit.Click += new System.EventHandler(_btnFrissit_Click);
			_btnEldobas.Location = new System.Drawing.Point(687, 8);
			_btnEldobas.Name = "_btnEldobas";
			_btnEldobas.Size = new System.Drawing.Size(124, 56);
			_btnEldobas.TabIndex = 1;
			_btnEldobas.Text = "Kapcsolatok eldobása";
			_btnEldobas.UseVisualStyleBackColor = true;
			_btnEldobas.Click += new System.EventHandler(_btnEldobas_Click);
			button1.Location = new System.Drawing.Point(947, 8);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(124, 56);
			button1.TabIndex = 1;
			button1.Text = "Cache törlése";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new System.EventHandler(button1_Click);
			button2.Location = new System.Drawing.Point(817, 8);
			button2.Name = "button2";
			button2.Size = new System.Drawing.Size(124, 56);
			button2.TabIndex = 1;
			button2.Text = "Újracsatlakozás";
			button2.UseVisualStyleBackColor = true;
			button2.Click += new System.EventHandler(button2_Click);
			timer1.Enabled = true;
			timer1.Interval = 1000;
			timer1.Tick += new System.EventHandler(timer1_Tick);
			_sqlLOG.BackColor = System.Drawing.SystemColors.ControlLight;
			_sqlLOG.Dock = System.Windows.Forms.DockStyle.Bottom;
			_sqlLOG.Font = new System.Drawing.Font("Consolas", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			_sqlLOG.Location = new System.Drawing.Point(545, 74);
			_sqlLOG.Multiline = true;
			_sqlLOG.Name = "_sqlLOG";
			_sqlLOG.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			_sqlLOG.Size = new System.Drawing.Size(818, 512);
			_sqlLOG.TabIndex = 2;
			_sqlLOG.Visible = false;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1363, 586);
			base.Controls.Add(_sqlLOG);
			base.Controls.Add(button2);
			base.Controls.Add(button1);
			base.Controls.Add(_btnEldobas);
			base.Controls.Add(_btnFrissit);
			base.Controls.Add(_info);
			base.Name = "AdatbazisInfo";
			Text = "AdatbazisInfo";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
