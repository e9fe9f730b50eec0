/*
 * Runs a database update from one of two sources, chosen by the selected tab: a file path passed
 * to DBCore.AdatbazisFrissites, or pasted text passed to DBCore.AdatbazisFrissitesSzovegbol.
 * btnFileKivalasztasa fills the read-only path box. btnFrissites then checks the closed-database
 * flag, checks that the chosen input is not empty and asks for confirmation. It runs the update
 * while the Varakoztatas wait indicator is shown, then reports either success or the exception
 * message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Adatbázis_műveletek
{
	internal class FilebolFrissites : Form
	{
		private Button btnFileKivalasztasa;

		private Button btnFrissites;

		private TextBox txbFileName;

		private TabControl tabControl1;

		private TabPage _fajlbol;

		private TabPage _szovegbol;

		private TextBox _szoveg;

		private IContainer components = null;

		public FilebolFrissites()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Refused while the database is closed. The selected tab picks the source, and both paths
		/// ask for confirmation before anything runs.
		/// </summary>
		private void btnFrissites_Click(object sender, EventArgs e)
		{
			if (VerzioBeallitasok.IsZartAdatbazis)
			{
				MainWindow.HibaUzenet("Zárt adatbázisban van! A frissítőt futtassa az éles adatbázisban!");
				return;
			}
			// This compares against the tab's Name, so any tab other than "_fajlbol" is treated as
			// the pasted-text source.
			bool fajlbol = tabControl1.SelectedTab.Name == "_fajlbol";
			// The path is checked only for emptiness; this code does no existence check.
			if (fajlbol && string.IsNullOrEmpty(txbFileName.Text))
			{
				MainWindow.HibaUzenet("Válasszon ki file-t!");
				return;
			}
			if (fajlbol)
			{
				if (!MainWindow.Biztosan("A művelet végrehajtásával végleges módosításokat okozhat! A frissítés megkezdése előtt javasoljuk készítsen biztonsági mentést! Megkezdi a frissítést?"))
				{
					return;
				}
				try
				{
					// The wait indicator is also ended in finally, so it is cleared even if the
					// update throws.
					Varakoztatas.start();
					DBCore.AdatbazisFrissites(txbFileName.Text);
					// The indicator is ended before the success box, so it is gone while the
					// message is shown.
					Varakoztatas.end();
					MainWindow.Sikerult("A műveletet végrehajtottuk!");
				}
				catch (Exception ex)
				{
					MainWindow.HibaUzenet("A frissítés nem hajtható végre!\n" + ex.Message);
				}
				finally
				{
					Varakoztatas.end();
				}
			}
			// The file path has been handled, so return before the text branch.
			if (fajlbol)
			{
				return;
			}
			// Whitespace-only text is not empty, so for example "   " passes this check and goes
			// on to the confirmation.
			if (string.IsNullOrEmpty(_szoveg.Text))
			{
				MainWindow.HibaUzenet("Írja be az adatbázis frissítő szöveget!");
			}
			else
			{
				if (!MainWindow.Biztosan("A művelet végrehajtásával végleges módosításokat okozhat! A frissítés megkezdése előtt javasoljuk készítsen biztonsági mentést! Megkezdi a frissítést?"))
				{
					return;
				}
				try
				{
					Varakoztatas.start();
					DBCore.AdatbazisFrissitesSzovegbol(_szoveg.Text);
					Varakoztatas.end();
					MainWindow.Sikerult("A műveletet végrehajtottuk!");
				}
				catch (Exception ex)
				{
					// In the text branch the indicator is also ended here, before the error box
					// appears.
					Varakoztatas.end();
					MainWindow.HibaUzenet("A frissítés nem hajtható végre!\n" + ex.Message);
				}
				finally
				{
					Varakoztatas.end();
				}
			}
		}

		private void btnFileKivalasztasa_Click(object sender, EventArgs e)
		{
			// txbFileName is disabled, so this dialog is the only way to set the path.
			OpenFileDialog openFileDialog = new OpenFileDialog();
			// If the dialog is cancelled, FileName stays empty and the path box is cleared, so a
			// later update is refused with the select-file message.
			openFileDialog.ShowDialog();
			txbFileName.Text = openFileDialog.FileName;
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
		/// The tab Name "_fajlbol" set here is the string that btnFrissites_Click compares against,
		/// so renaming the tab changes which source is used.
		/// </summary>
		private void InitializeComponent()
		{
			btnFileKivalasztasa = new System.Windows.Forms.Button();
			btnFrissites = new System.Windows.Forms.Button();
			txbFileName = new System.Windows.Forms.TextBox();
			tabControl1 = new System.Windows.Forms.TabControl();
			_fajlbol = new System.Windows.Forms.TabPage();
			_szovegbol = new System.Windows.Forms.TabPage();
			_szoveg = new System.Windows.Forms.TextBox();
			tabControl1.SuspendLayout();
			_fajlbol.SuspendLayout();
			_szovegbol.SuspendLayout();
			SuspendLayout();
			btnFileKivalasztasa.Location = new System.Drawing.Point(306, 34);
			btnFileKivalasztasa.Name = "btnFileKivalasztasa";
			btnFileKivalasztasa.Size = new System.Drawing.Size(121, 22);
			btnFileKivalasztasa.TabIndex = 0;
			btnFileKivalasztasa.Text = "File kiválasztása";
			btnFileKivalasztasa.UseVisualStyleBackColor = true;
			btnFileKivalasztasa.Click += new System.EventHandler(btnFileKivalasztasa_Click);
			btnFrissites.Location = new System.Drawing.Point(458, 335);
			btnFrissites.Name = "btnFrissites";
			btnFrissites.Size = new System.Drawing.Size(151, 40);
			btnFrissites.TabIndex = 1;
			btnFrissites.Text = "Frissítés";
			btnFrissites.UseVisualStyleBackColor = true;
			btnFrissites.Click += new System.EventHandler(btnFrissites_Click);
			txbFileName.Enabled = false;
			txbFileName.Location = new System.Drawing.Point(6, 35);
			txbFileName.Name = "txbFileName";
			txbFileName.Size = new System.Drawing.Size(300, 20);
			txbFileName.TabIndex = 2;
			tabControl1.Controls.Add(_fajlbol);
			tabControl1.Controls.Add(_szovegbol);
			tabControl1.Location = new System.Drawing.Point(12, 41);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(599, 292);
			tabControl1.TabIndex = 3;
			_fajlbol.Controls.Add(btnFileKivalasztasa);
			_fajlbol.Controls.Add(txbFileName);
			_fajlbol.Location = new System.Drawing.Point(4, 22);
			_fajlbol.Name = "_fajlbol";
			_fajlbol.Padding = new System.Windows.Forms.Padding(3);
			_fajlbol.Size = new System.Drawing.Size(591, 266);
			_fajlbol.TabIndex = 0;
			_fajlbol.Text = "Frissítés fájlból";
			_fajlbol.UseVisualStyleBackColor = true;
			_szovegbol.Controls.Add(_szoveg);
			_szovegbol.Location = new System.Drawing.Point(4, 22);
			_szovegbol.Name = "_szovegbol";
			_szovegbol.Padding = new System.Windows.Forms.Padding(3);
			_szovegbol.Size = new System.Drawing.Size(591, 266);
			_szovegbol.TabIndex = 1;
			_szovegbol.Text = "Frissítés szövegből";
			_szovegbol.UseVisualStyleBackColor = true;
			_szoveg.Dock = System.Windows.Forms.DockStyle.Fill;
			_szoveg.Location = new System.Drawing.Point(3, 3);
			_szoveg.Multiline = true;
			_szoveg.Name = "_szoveg";
			_szoveg.Size = new System.Drawing.Size(585, 260);
			_szoveg.TabIndex = 0;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1121, 524);
			base.Controls.Add(tabControl1);
			base.Controls.Add(btnFrissites);
			base.Name = "FilebolFrissites";
			Text = "Fileból frissítés";
			tabControl1.ResumeLayout(false);
			_fajlbol.ResumeLayout(false);
			_fajlbol.PerformLayout();
			_szovegbol.ResumeLayout(false);
			_szovegbol.PerformLayout();
			ResumeLayout(false);
		}
	}
}
