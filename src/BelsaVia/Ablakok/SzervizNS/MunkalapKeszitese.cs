/*
 * Shows a form for a work sheet's two dates, its partner and one text row per non-deleted custom
 * property, filling them from a given sheet when editing. The constructor builds the property rows
 * and, in edit mode, loads the sheet's values into them. The partner buttons open modal dialogs
 * that set the sheet's partner. The save button copies the dates and row texts onto the sheet,
 * calls ModifyMunkalap or SaveMunkalap by mode, closes with OK and then opens the item entry
 * window for the same sheet. A failed save shows the message and leaves the form open.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Alaposztalyok;

#endregion
namespace BelsaVia.Ablakok.SzervizNS
{
	/// <summary>
	/// Creates a work sheet when the constructor gets null, and edits the given sheet otherwise.
	/// </summary>
	internal class MunkalapKeszitese : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set once in the constructor from whether a sheet was passed in, and read by
		/// btnTovább_Click to choose between modifying and saving.
		/// </summary>
		private readonly bool modosit = false;
		private readonly List<MunkalapTulajdonsag> tulajdonsagok;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnMegse;
		private System.Windows.Forms.Button btnTovább;
		private System.Windows.Forms.DateTimePicker dtpFeljegyzesDatuma;
		private System.Windows.Forms.Label lblFeljegyzesDatuma;
		private System.Windows.Forms.Label lblMunkavegezesDatuma;
		private System.Windows.Forms.DateTimePicker dtpMunkavegzesDatuma;
		private System.Windows.Forms.Button btnPartnerFelvétele;
		private System.Windows.Forms.Button btnPartnerKivalasztasa;
		private System.Windows.Forms.Label lblPartner;
		
		/// <summary>
		/// Holds one text box per non-deleted property, keyed by the property object returned from
		/// GetMunkalapTulajdonsag.
		/// </summary>
		private readonly Dictionary<MunkalapTulajdonsag, TextBox> dicsTulajdonsagTextBox = new Dictionary<MunkalapTulajdonsag, TextBox>(); 
		/// <summary>
		/// Both constructor branches replace this initializer, so the property returns either the
		/// object passed in or a fresh one made by the constructor.
		/// </summary>
		private readonly Munkalap munkalap = new Munkalap();
		public MunkalapKeszitese(Munkalap munkalap)
		{
			// Must run first, because it creates the date pickers and partner label that the edit
			// branch below writes to.
			InitializeComponent();
			tulajdonsagok = Adattar.GetMunkalapTulajdonsag();
			// m counts only displayed properties, so deleted ones leave no gap. For example, m = 2
			// puts the label at y = 180 and the box at y = 195.
			int m = 0;
			foreach (MunkalapTulajdonsag t in tulajdonsagok)
			{
				if(!t.Torolt)
				{
					Label lbl = new Label();
					lbl.Text = t.Megnevezes;
					lbl.AutoSize = true;
					this.Controls.Add(lbl);
					lbl.Location = new Point(10,100+(m*40));
					TextBox tb = new TextBox();
					tb.Width = 800;
					tb.Height = 25;
					this.Controls.Add(tb);
					tb.Location = new Point(20,115+(m*40));
					dicsTulajdonsagTextBox.Add(t,tb);
					m++;
				}
			}
			if(munkalap == null)
			{
				this.munkalap = new Munkalap();
			}
			else
			{
				modosit = true;
				this.munkalap = munkalap;
				foreach (KeyValuePair<MunkalapTulajdonsag, TextBox> dicsTulajdonsagTextBoxPair in dicsTulajdonsagTextBox)
				{
					// Every displayed property must have an entry in the sheet's dictionary under
					// a key equal to it.
					dicsTulajdonsagTextBoxPair.Value.Text = munkalap.EgyeniTulajdonsagok[dicsTulajdonsagTextBoxPair.Key];
				}
				// Assigning a date outside the picker's MinDate to MaxDate range throws
				// ArgumentOutOfRangeException.
				dtpFeljegyzesDatuma.Value = munkalap.FeljegyzesDatuma;
				dtpMunkavegzesDatuma.Value = munkalap.MunkavegzesDatuma;
				// In edit mode the sheet must already have a partner, or this line throws.
				lblPartner.Text = munkalap.Partner.Partnernev;
			}
		}
		/// <summary>
		/// Returns the object the form edits, so after OK the caller sees the values written on
		/// save.
		/// </summary>
		public Munkalap Munkalap
		{
			get
			{
				return munkalap;
			}
		}
		
		void btnTovább_Click(object sender, EventArgs e)
		{
			// A partner is required. When editing, the sheet already carries one.
			if(munkalap.Partner == null)
			{
				MainWindow.HibaUzenet( "Először válasszon ki partnert!" );
				return;
			}
			// The dictionary is rebuilt from the displayed boxes, so values for deleted properties
			// are dropped from the sheet.
			munkalap.EgyeniTulajdonsagok = new Dictionary<MunkalapTulajdonsag, string>();
			// The sheet is changed in place before the save, so a failed save still leaves the new
			// dates and texts on the object.
			munkalap.FeljegyzesDatuma = dtpFeljegyzesDatuma.Value;
			munkalap.MunkavegzesDatuma = dtpMunkavegzesDatuma.Value;
			foreach (KeyValuePair<MunkalapTulajdonsag, TextBox> dicsTulajdonsagTextBoxPair in dicsTulajdonsagTextBox)
			{
				munkalap.EgyeniTulajdonsagok.Add(dicsTulajdonsagTextBoxPair.Key,dicsTulajdonsagTextBoxPair.Value.Text);
			}
			try
			{
				// modosit is set only when an existing sheet was passed in.
				if(modosit)
				{
					Adattar.ModifyMunkalap(munkalap);
				}
				else
				{
					Adattar.SaveMunkalap(munkalap);
				}
				// OK is returned only after a successful save. On failure the form stays open.
				this.DialogResult = DialogResult.OK;
				Close();
			}
			catch(Exception ex)
			{
				MainWindow.HibaUzenet( "A mentés nem sikerült!\n" + ex.Message );
				// Returning here skips opening the item window, so the user can correct the input
				// and press the button again.
				return;
			}
			// The item entry window opens only after the save has succeeded.
			MainWindow.CurrentApp.MDIShow(typeof(MunkalapKesziteseTetelekFeltoltese),new object[]{munkalap});
		}
		/// <summary>
		/// The designer also gives this button the Cancel dialog result and makes it the
		/// CancelButton, so Escape closes the form the same way.
		/// </summary>
		void btnMegse_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		void btnPartnerKivalasztasa_Click(object sender, EventArgs e)
		{
			partnerekKeresese pk = new partnerekKeresese("kivalaszt");
			// ShowDialog blocks until the search window closes; only an OK result replaces the
			// partner, and any other result keeps the current one.
			pk.ShowDialog();
			if (pk.DialogResult == DialogResult.OK)
			{
				munkalap.Partner = pk.getSelectedPartner();
				lblPartner.Text = munkalap.Partner.ToString();
			}
		}
		
		void btnPartnerFelvétele_Click(object sender, EventArgs e)
		{
			BelsaVia.Ablakok.Partnerek.partnerFelvetele pf = new partnerFelvetele();
			pf.ShowDialog();
			// KrealtPartner stays null when no partner was created. In that case the current
			// partner is kept.
			if (pf.KrealtPartner != null)
			{
				munkalap.Partner = pf.KrealtPartner;
				lblPartner.Text = munkalap.Partner.ToString();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when called with disposing set; the base class then
			// disposes the form itself.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Forms Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnMegse = new System.Windows.Forms.Button();
			this.btnTovább = new System.Windows.Forms.Button();
			this.dtpFeljegyzesDatuma = new System.Windows.Forms.DateTimePicker();
			this.lblFeljegyzesDatuma = new System.Windows.Forms.Label();
			this.lblMunkavegezesDatuma = new System.Windows.Forms.Label();
			this.dtpMunkavegzesDatuma = new System.Windows.Forms.DateTimePicker();
			this.btnPartnerFelvétele = new System.Windows.Forms.Button();
			this.btnPartnerKivalasztasa = new System.Windows.Forms.Button();
			this.lblPartner = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnMegse
			// 
			this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnMegse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnMegse.Location = new System.Drawing.Point(383, 30);
			this.btnMegse.Name = "btnMegse";
			this.btnMegse.Size = new System.Drawing.Size(119, 23);
			this.btnMegse.TabIndex = 0;
			this.btnMegse.Text = "Mégse";
			this.btnMegse.UseVisualStyleBackColor = true;
			this.btnMegse.Click += new System.EventHandler(this.btnMegse_Click);
			// 
			// btnTovább
			// 
			this.btnTovább.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnTovább.Location = new System.Drawing.Point(383, 4);
			this.btnTovább.Name = "btnTovább";
			this.btnTovább.Size = new System.Drawing.Size(119, 23);
			this.btnTovább.TabIndex = 1;
			this.btnTovább.Text = "Mentés és folytatás";
			this.btnTovább.UseVisualStyleBackColor = true;
			this.btnTovább.Click += new System.EventHandler(this.btnTovább_Click);
			// 
			// dtpFeljegyzesDatuma
			// 
			this.dtpFeljegyzesDatuma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dtpFeljegyzesDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFeljegyzesDatuma.Location = new System.Drawing.Point(160, 3);
			this.dtpFeljegyzesDatuma.Name = "dtpFeljegyzesDatuma";
			this.dtpFeljegyzesDatuma.Size = new System.Drawing.Size(101, 20);
			this.dtpFeljegyzesDatuma.TabIndex = 2;
			// 
			// lblFeljegyzesDatuma
			// 
			this.lblFeljegyzesDatuma.AutoSize = true;
			this.lblFeljegyzesDatuma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblFeljegyzesDatuma.Location = new System.Drawing.Point(12, 9);
			this.lblFeljegyzesDatuma.Name = "lblFeljegyzesDatuma";
			this.lblFeljegyzesDatuma.Size = new System.Drawing.Size(94, 13);
			this.lblFeljegyzesDatuma.TabIndex = 4;
			this.lblFeljegyzesDatuma.Text = "Feljegyzés dátuma";
			// 
			// lblMunkavegezesDatuma
			// 
			this.lblMunkavegezesDatuma.AutoSize = true;
			this.lblMunkavegezesDatuma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblMunkavegezesDatuma.Location = new System.Drawing.Point(12, 35);
			this.lblMunkavegezesDatuma.Name = "lblMunkavegezesDatuma";
			this.lblMunkavegezesDatuma.Size = new System.Drawing.Size(112, 13);
			this.lblMunkavegezesDatuma.TabIndex = 6;
			this.lblMunkavegezesDatuma.Text = "Munkavégzés dátuma";
			// 
			// dtpMunkavegzesDatuma
			// 
			this.dtpMunkavegzesDatuma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dtpMunkavegzesDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpMunkavegzesDatuma.Location = new System.Drawing.Point(160, 29);
			this.dtpMunkavegzesDatuma.Name = "dtpMunkavegzesDatuma";
			this.dtpMunkavegzesDatuma.Size = new System.Drawing.Size(101, 20);
			this.dtpMunkavegzesDatuma.TabIndex = 5;
			// 
			// btnPartnerFelvétele
			// 
			this.btnPartnerFelvétele.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnPartnerFelvétele.Location = new System.Drawing.Point(15, 55);
			this.btnPartnerFelvétele.Name = "btnPartnerFelvétele";
			this.btnPartnerFelvétele.Size = new System.Drawing.Size(130, 23);
			this.btnPartnerFelvétele.TabIndex = 7;
			this.btnPartnerFelvétele.Text = "Új partner felvétele";
			this.btnPartnerFelvétele.UseVisualStyleBackColor = true;
			this.btnPartnerFelvétele.Click += new System.EventHandler(this.btnPartnerFelvétele_Click);
			// 
			// btnPartnerKivalasztasa
			// 
			this.btnPartnerKivalasztasa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnPartnerKivalasztasa.Location = new System.Drawing.Point(151, 55);
			this.btnPartnerKivalasztasa.Name = "btnPartnerKivalasztasa";
			this.btnPartnerKivalasztasa.Size = new System.Drawing.Size(157, 23);
			this.btnPartnerKivalasztasa.TabIndex = 8;
			this.btnPartnerKivalasztasa.Text = "Partner kiválasztása";
			this.btnPartnerKivalasztasa.UseVisualStyleBackColor = true;
			this.btnPartnerKivalasztasa.Click += new System.EventHandler(this.btnPartnerKivalasztasa_Click);
			// 
			// lblPartner
			// 
			this.lblPartner.AutoSize = true;
			this.lblPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblPartner.Location = new System.Drawing.Point(314, 62);
			this.lblPartner.Name = "lblPartner";
			this.lblPartner.Size = new System.Drawing.Size(41, 13);
			this.lblPartner.TabIndex = 9;
			this.lblPartner.Text = "Partner";
			// 
			// MunkalapKeszitese
			// 
			this.AcceptButton = this.btnTovább;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.CancelButton = this.btnMegse;
			this.ClientSize = new System.Drawing.Size(904, 563);
			this.Controls.Add(this.lblPartner);
			this.Controls.Add(this.btnPartnerKivalasztasa);
			this.Controls.Add(this.btnPartnerFelvétele);
			this.Controls.Add(this.lblMunkavegezesDatuma);
			this.Controls.Add(this.dtpMunkavegzesDatuma);
			this.Controls.Add(this.lblFeljegyzesDatuma);
			this.Controls.Add(this.dtpFeljegyzesDatuma);
			this.Controls.Add(this.btnTovább);
			this.Controls.Add(this.btnMegse);
			this.Name = "MunkalapKeszitese";
			this.Text = "Munkalap készítése";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
