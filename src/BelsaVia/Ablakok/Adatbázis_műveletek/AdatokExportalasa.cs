/*
 * A window with three export buttons, each enabled in the constructor only when
 * JogosultsagKezelo.HasRight grants the matching right. The partner and product buttons call
 * ImportExport methods directly. _buttonToroltBevetelezesekExport instead opens the
 * toroltBeszerzesekExportalasa form through MainWindow.CurrentApp.MDIShow.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Ablakok.AdatbazisMuveletek;

namespace BelsaVia.Ablakok.Adatbázis_műveletek
{
	public class AdatokExportalasa : Form
	{
		private Button _buttonPartnerekExport;

		private Button _buttonTermekekExport;

		private Button _buttonToroltBevetelezesekExport;

		private IContainer components = null;

		public AdatokExportalasa()
		{
			// This must run before the Enabled assignments below, because it is what creates the
			// three buttons they set.
			InitializeComponent();
			_buttonTermekekExport.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.OsszesTermekExportja);
			_buttonPartnerekExport.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.OsszesPartnerExportja);
			_buttonToroltBevetelezesekExport.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.ToroltBevetelezesekExportja);
		}

		private static void ButtonPartnerekExportClick(object sender, EventArgs e)
		{
			ImportExport.OsszesPartnerExport();
		}

		private static void ButtonTermekekExportClick(object sender, EventArgs e)
		{
			ImportExport.OsszesTermekExport();
		}

		private static void ButtonToroltBevetelezesekExportClick(object sender, EventArgs e)
		{
			MainWindow.CurrentApp.MDIShow(typeof(toroltBeszerzesekExportalasa));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base disposal runs even when components is null, so the form's own resources are
			// still released.
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			_buttonPartnerekExport = new System.Windows.Forms.Button();
			_buttonTermekekExport = new System.Windows.Forms.Button();
			_buttonToroltBevetelezesekExport = new System.Windows.Forms.Button();
			SuspendLayout();
			_buttonPartnerekExport.Location = new System.Drawing.Point(12, 12);
			_buttonPartnerekExport.Name = "_buttonPartnerekExport";
			_buttonPartnerekExport.Size = new System.Drawing.Size(127, 23);
			_buttonPartnerekExport.TabIndex = 0;
			_buttonPartnerekExport.Text = "Partnerek exportálása";
			_buttonPartnerekExport.UseVisualStyleBackColor = true;
			_buttonPartnerekExport.Click += new System.EventHandler(ButtonPartnerekExportClick);
			_buttonTermekekExport.Location = new System.Drawing.Point(12, 41);
			_buttonTermekekExport.Name = "_buttonTermekekExport";
			_buttonTermekekExport.Size = new System.Drawing.Size(127, 23);
			_buttonTermekekExport.TabIndex = 1;
			_buttonTermekekExport.Text = "Termékek exportálása";
			_buttonTermekekExport.UseVisualStyleBackColor = true;
			_buttonTermekekExport.Click += new System.EventHandler(ButtonTermekekExportClick);
			_buttonToroltBevetelezesekExport.Location = new System.Drawing.Point(12, 70);
			_buttonToroltBevetelezesekExport.Name = "_buttonToroltBevetelezesekExport";
			_buttonToroltBevetelezesekExport.Size = new System.Drawing.Size(127, 23);
			_buttonToroltBevetelezesekExport.TabIndex = 2;
			_buttonToroltBevetelezesekExport.Text = "Törölt bevételezések exportálása";
			_buttonToroltBevetelezesekExport.UseVisualStyleBackColor = true;
			_buttonToroltBevetelezesekExport.Click += new System.EventHandler(ButtonToroltBevetelezesekExportClick);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(284, 262);
			base.Controls.Add(_buttonToroltBevetelezesekExport);
			base.Controls.Add(_buttonTermekekExport);
			base.Controls.Add(_buttonPartnerekExport);
			base.Name = "AdatokExportalasa";
			Text = "AdatokExportalasa";
			ResumeLayout(false);
		}
	}
}
