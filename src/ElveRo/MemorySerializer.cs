/*
 * Records a repayment against a Szamla. The constructor subtracts the sum of the invoice's
 * Torlesztesek from TeljesOsszeg to get the remaining balance, then shows it in a label and
 * prefills the amount box with it. On click, the entered amount is parsed and compared with that
 * balance, saved through Adattar.ChangeDatabase with the picked date, and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Szamlak;

namespace ElveRo
{
	/// <summary>
	/// Summary description for MemorySerializer.
	/// </summary>

	class MemorySerializer : System.Windows.Forms.Form
	{
		private Button rogzitesButton;
		private TextBox osszegTextBox;
		private DateTimePicker datumPicker;
		private Label datumLabel;
		private Label osszegLabel;
		private Label hatralekLabel;
		private Label hatralekErtekLabel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Computed once in the constructor, so the click handler compares against the balance as
		/// it was when the form opened.
		/// </summary>
		private readonly double hatralek;
		private readonly Szamla szamla;

		public MemorySerializer(Szamla szamla)
		{
			this.szamla = szamla;
			// Must run before the text box and label are written below, since it creates them.
			InitializeComponent();

			double torlesztve = 0.0;
			foreach (KeyValuePair<DateTime, double> torlesztes in this.szamla.Torlesztesek)
			{
				torlesztve += torlesztes.Value;
			}
			// Example: TeljesOsszeg 1000 with repayments of 300 and 200 gives 500.
			this.hatralek = this.szamla.TeljesOsszeg - torlesztve;
			osszegTextBox.Text = this.hatralek.ToString();
			hatralekErtekLabel.Text = this.hatralek.ToString();
		}

		private void RogzitesButton_Click(object sender, EventArgs e)
		{
			try
			{
				double osszeg = Convert.ToDouble(osszegTextBox.Text);
				// An amount above the balance is saved only if MainWindow.ChangeDatabase returns
				// true for this message; otherwise the form stays open.
				if (osszeg > this.hatralek && !MainWindow.ChangeDatabase("A beállított érték nem lehet nagyobb, mint a még fizetésre váró összeg!"))
					return;
				// An amount that reaches or exceeds the balance marks the invoice paid, dated now
				// rather than the picked date.
				if (osszeg >= this.hatralek)
					Adattar.ChangeDatabase(szamla.Azonosito, DateTime.Now);
				Adattar.ChangeDatabase(szamla.Azonosito, datumPicker.Value, Convert.ToDouble(osszegTextBox.Text));
				this.Close();
			}
			catch (Exception ex)
			{
				// Any exception, including a failed parse of the amount, is shown here and the
				// form stays open.
				MainWindow.eya("Hiba!\nRészletek: " + ex.Message);
			}
		}

		private void OsszegTextBox_TextChanged(object sender, EventArgs e)
		{
			// Assigning a different Text inside TextChanged raises TextChanged again.
			osszegTextBox.Text = MainWindow.EditForm(osszegTextBox.Text);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
		    this.rogzitesButton = new System.Windows.Forms.Button();
		    this.osszegTextBox = new System.Windows.Forms.TextBox();
		    this.datumPicker = new System.Windows.Forms.DateTimePicker();
		    this.datumLabel = new System.Windows.Forms.Label();
		    this.osszegLabel = new System.Windows.Forms.Label();
		    this.hatralekLabel = new System.Windows.Forms.Label();
		    this.hatralekErtekLabel = new System.Windows.Forms.Label();
		    this.SuspendLayout();
		    // 
		    // button1
		    // 
		    this.rogzitesButton.Location = new System.Drawing.Point(113, 97);
		    this.rogzitesButton.Name = "button1";
		    this.rogzitesButton.Size = new System.Drawing.Size(75, 23);
		    this.rogzitesButton.TabIndex = 3;
		    this.rogzitesButton.Text = "Rögzítés";
		    this.rogzitesButton.UseVisualStyleBackColor = true;
		    this.rogzitesButton.Click += new System.EventHandler(this.RogzitesButton_Click);
		    // 
		    // textBox1
		    // 
		    this.osszegTextBox.Location = new System.Drawing.Point(113, 62);
		    this.osszegTextBox.Name = "textBox1";
		    this.osszegTextBox.Size = new System.Drawing.Size(175, 20);
		    this.osszegTextBox.TabIndex = 2;
		    this.osszegTextBox.TextChanged += new System.EventHandler(this.OsszegTextBox_TextChanged);
		    // 
		    // dateTimePicker1
		    // 
		    this.datumPicker.Location = new System.Drawing.Point(113, 36);
		    this.datumPicker.Name = "dateTimePicker1";
		    this.datumPicker.Size = new System.Drawing.Size(175, 20);
		    this.datumPicker.TabIndex = 1;
		    // 
		    // label1
		    // 
		    this.datumLabel.AutoSize = true;
		    this.datumLabel.Location = new System.Drawing.Point(12, 40);
		    this.datumLabel.Name = "label1";
		    this.datumLabel.Size = new System.Drawing.Size(38, 13);
		    this.datumLabel.TabIndex = 3;
		    this.datumLabel.Text = "Dátum";
		    // 
		    // label2
		    // 
		    this.osszegLabel.AutoSize = true;
		    this.osszegLabel.Location = new System.Drawing.Point(12, 65);
		    this.osszegLabel.Name = "label2";
		    this.osszegLabel.Size = new System.Drawing.Size(42, 13);
		    this.osszegLabel.TabIndex = 4;
		    this.osszegLabel.Text = "Összeg";
		    // 
		    // label3
		    // 
		    this.hatralekLabel.AutoSize = true;
		    this.hatralekLabel.Location = new System.Drawing.Point(12, 9);
		    this.hatralekLabel.Name = "label3";
		    this.hatralekLabel.Size = new System.Drawing.Size(84, 13);
		    this.hatralekLabel.TabIndex = 5;
		    this.hatralekLabel.Text = "Hátralék összege:";
		    // 
		    // label4
		    // 
		    this.hatralekErtekLabel.AutoSize = true;
		    this.hatralekErtekLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
		    this.hatralekErtekLabel.Location = new System.Drawing.Point(110, 9);
		    this.hatralekErtekLabel.Name = "label4";
		    this.hatralekErtekLabel.Size = new System.Drawing.Size(41, 13);
		    this.hatralekErtekLabel.TabIndex = 6;
		    this.hatralekErtekLabel.Text = "label4";
		    // 
		    // MemorySerializer
		    // 
		    this.AcceptButton = this.rogzitesButton;
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(301, 131);
		    this.Controls.Add(this.hatralekErtekLabel);
		    this.Controls.Add(this.hatralekLabel);
		    this.Controls.Add(this.osszegLabel);
		    this.Controls.Add(this.datumLabel);
		    this.Controls.Add(this.datumPicker);
		    this.Controls.Add(this.osszegTextBox);
		    this.Controls.Add(this.rogzitesButton);
		    this.Name = "TorlesztesRogzitese";
		    this.Text = "Törlesztés rögzítése";
		    this.ResumeLayout(false);
		    this.PerformLayout();

		}
		#endregion
	}
}
