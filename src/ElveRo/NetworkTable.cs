/*
 * A small form picks a file with one button and hands its path to DBCore.AdatbazisFrissites with
 * the other. That run stops with a message when NetworkConverter.f_ is set, the path is empty or
 * MainWindow.ChangeDatabase returns false; otherwise the call sits between
 * FormResolver.ChangeDatabase and FormResolver.QuoteNode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BelsaVia;    

namespace ElveRo
{
    internal class NetworkTable : Form
	{
		public NetworkTable()
		{
			InitializeComponent();
		}

		private void ChangeDatabase(Object previousAddress, EventArgs variablePosition)
		{
			if (NetworkConverter.f_)
			{
				MainWindow.eya(ImageToken.ChangeDatabase(482770));
				return;
			}
			if (String.IsNullOrEmpty(textBox3.Text))
			{
				MainWindow.eya(ImageToken.ChangeDatabase(482902));
				return;
			}
			if (!MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(482943)))
			{
				return;
			}
			try
			{
				// If the update throws, QuoteNode is skipped and the catch shows the exception
				// message.
				FormResolver.ChangeDatabase();
				List<string> lineMessage = DBCore.AdatbazisFrissites(textBox3.Text);
				FormResolver.QuoteNode();
				MainWindow.eyb(ImageToken.ChangeDatabase(325333));
			}
			catch (Exception ex)
			{
				MainWindow.eya(ImageToken.ChangeDatabase(483245) + ex.Message);
				return;
			}
		}

		private void EditForm(Object previousAddress, EventArgs variablePosition)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			DialogResult dialogResult = openFileDialog.ShowDialog();
			// A cancelled dialog gives an empty FileName, which clears the path and makes the
			// update button refuse to run.
			textBox3.Text = openFileDialog.FileName;
		}

		protected override void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				if (previousAddress != null)
				{
					previousAddress.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			button1 = new Button();
			button2 = new Button();
			textBox3 = new TextBox();
			SuspendLayout();
			// 
			// button1
			// 
			button1.Location = new System.Drawing.Point(12, 12);
			button1.Name = ImageToken.ChangeDatabase(444196);
			button1.Size = new System.Drawing.Size(121, 23);
			button1.TabIndex = 0;
			button1.Text = ImageToken.ChangeDatabase(444235);
			button1.UseVisualStyleBackColor = true;
			button1.Click += new EventHandler(this.EditForm);
			// 
			// button2
			// 
			button2.Location = new System.Drawing.Point(445, 12);
			button2.Name = ImageToken.ChangeDatabase(354372);
			button2.Size = new System.Drawing.Size(151, 23);
			button2.TabIndex = 1;
			button2.Text = ImageToken.ChangeDatabase(354397);
			button2.UseVisualStyleBackColor = true;
			button2.Click += new EventHandler(this.ChangeDatabase);
			// 
			// textBox3
			// 
			textBox3.Enabled = false;
			textBox3.Location = new System.Drawing.Point(139, 14);
			textBox3.Name = ImageToken.ChangeDatabase(295084);
			textBox3.Size = new System.Drawing.Size(300, 20);
			textBox3.TabIndex = 2;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(617, 50);
			Controls.Add(textBox3);
			Controls.Add(button2);
			Controls.Add(button1);
			Name = ImageToken.ChangeDatabase(483310);
			Text = ImageToken.ChangeDatabase(483343);
			ResumeLayout(false);
			PerformLayout();
		}

		private System.ComponentModel.IContainer previousAddress = null;
		private Button button1;
		private Button button2;
		private TextBox textBox3;
	}
}
