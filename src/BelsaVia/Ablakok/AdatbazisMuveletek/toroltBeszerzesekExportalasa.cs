/*
 * Shows two date pickers and a button. The click passes both picker values to
 * ImportExport.ToroltBevetelezesekExportalasa, reports success and closes the form. Every label,
 * caption and control name is fetched from ImageToken.ChangeDatabase by its number.
 */
using System;
using System.Windows.Forms;

using ElveRo;

namespace BelsaVia.Ablakok.AdatbazisMuveletek
{
    // ElveRo's IconResolver, joined under the name the program opens it by.
    internal class toroltBeszerzesekExportalasa : Form
	{
		public toroltBeszerzesekExportalasa()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The pickers' full values, time of day included, are passed as they are. If the export
		/// throws, the success message and Close are skipped.
		/// </summary>
		private void button1_Click(Object sender, EventArgs e)
		{
			ImportExport.ToroltBevetelezesekExportalasa(dateTimePickerkezd.Value, dateTimePickervege.Value);
			BelsaVia.MainWindow.Sikerult(ImageToken.ChangeDatabase(482078));
			Close();
		}

		protected override void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			button1 = new Button();
			dateTimePickerkezd = new DateTimePicker();
			dateTimePickervege = new DateTimePicker();
			label1 = new Label();
			label2 = new Label();
			SuspendLayout();
			// 
			// button1
			// 
			button1.Location = new System.Drawing.Point(80, 90);
			button1.Name = ImageToken.ChangeDatabase(299053);
			button1.Size = new System.Drawing.Size(75, 23);
			button1.TabIndex = 0;
			button1.Text = ImageToken.ChangeDatabase(276652);
			button1.UseVisualStyleBackColor = true;
			button1.Click += new EventHandler(this.button1_Click);
			// 
			// dateTimePickerkezd
			// 
			dateTimePickerkezd.Location = new System.Drawing.Point(80, 12);
			dateTimePickerkezd.Name = ImageToken.ChangeDatabase(482145);
			dateTimePickerkezd.Size = new System.Drawing.Size(137, 20);
			dateTimePickerkezd.TabIndex = 1;
			// 
			// dateTimePickervege
			// 
			dateTimePickervege.Location = new System.Drawing.Point(80, 55);
			dateTimePickervege.Name = ImageToken.ChangeDatabase(482168);
			dateTimePickervege.Size = new System.Drawing.Size(137, 20);
			dateTimePickervege.TabIndex = 2;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 16);
			label1.Name = ImageToken.ChangeDatabase(502);
			label1.Size = new System.Drawing.Size(44, 13);
			label1.TabIndex = 3;
			label1.Text = ImageToken.ChangeDatabase(321087);
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 59);
			label2.Name = ImageToken.ChangeDatabase(275702);
			label2.Size = new System.Drawing.Size(42, 13);
			label2.TabIndex = 4;
			label2.Text = ImageToken.ChangeDatabase(321050);
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(237, 135);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(dateTimePickervege);
			Controls.Add(dateTimePickerkezd);
			Controls.Add(button1);
			Name = ImageToken.ChangeDatabase(482187);
			StartPosition = FormStartPosition.CenterScreen;
			Text = ImageToken.ChangeDatabase(482244);
			ResumeLayout(false);
			PerformLayout();
		}

		private System.ComponentModel.IContainer components = null;
		private Button button1;
		private DateTimePicker dateTimePickerkezd;
		private DateTimePicker dateTimePickervege;
		private Label label1;
		private Label label2;
	}
}
