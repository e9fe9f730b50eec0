/*
 * Modal form that asks for one line of text. It closes with OK only when the text is not empty
 * and, if asked for, the user confirms.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia;

namespace BelsaVia
{
	internal class InputDialogBox : Form
	{
		private readonly bool checkActiveWindow;
		private System.ComponentModel.IContainer components;
		public TextBox textBox1;
		private Label messageLabel;
		public Button btnOk;

		public InputDialogBox(string title, string message, bool checkWindow)
			: this(title, message, checkWindow, string.Empty) { }

		public InputDialogBox(string title, string message, bool checkWindow, string defaultText)
		{
			InitializeComponent();
			this.checkActiveWindow = checkWindow;
			messageLabel.Text = message;
			Text = title;
			textBox1.Text = defaultText;
			btnOk.Focus();
			// Selecting the text box after focusing the button leaves the caret in the box.
			// AcceptButton still lets Enter run OkButton_Click.
			textBox1.Select();
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			if (textBox1.Text != string.Empty)
			{
				// With checkWindow false no confirmation is asked. If the user declines Biztosan,
				// the dialog stays open and keeps the typed text.
				if (!this.checkActiveWindow || MainWindow.Biztosan("Árgenerálás eredmények"))
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}
			else
			{
				MainWindow.HibaUzenet("Nem adtál meg adatforrás nevet!");
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.messageLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// navResultTextBox
			// 
			this.textBox1.Location = new System.Drawing.Point(15, 38);
			this.textBox1.Name = "navResultTextBox";
			this.textBox1.Size = new System.Drawing.Size(644, 20);
			this.textBox1.TabIndex = 0;
			// 
			// button1
			// 
			this.btnOk.Location = new System.Drawing.Point(289, 69);
			this.btnOk.Name = "button1";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// label1
			// 
			this.messageLabel.AutoSize = true;
			this.messageLabel.Location = new System.Drawing.Point(12, 15);
			this.messageLabel.Name = "label1";
			this.messageLabel.Size = new System.Drawing.Size(35, 13);
			this.messageLabel.TabIndex = 2;
			this.messageLabel.Text = "label1";
			// 
			// InputDialogBox
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(671, 104);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.textBox1);
			this.Name = "InputDialogBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "InputDialogBox";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
