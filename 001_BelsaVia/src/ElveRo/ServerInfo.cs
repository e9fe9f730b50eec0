using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia;

namespace ElveRo
{
	/// <summary>
	/// Asks for a name that must not be empty.
	/// </summary>
	internal class ServerInfo : Form
	{
		private readonly bool checkActiveWindow;
		private System.ComponentModel.IContainer components;
		public TextBox aku;
		private Label messageLabel;
		public Button akw;

		public ServerInfo(string title, string message, bool checkWindow)
			: this(title, message, checkWindow, string.Empty) { }

		public ServerInfo(string title, string message, bool checkWindow, string defaultText)
		{
			InitializeComponent();
			this.checkActiveWindow = checkWindow;
			messageLabel.Text = message;
			Text = title;
			aku.Text = defaultText;
			akw.Focus();
			// Called after the button gets focus, so typing goes to the text box.
			aku.Select();
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			if (aku.Text != string.Empty)
			{
				// When the check fails, the dialog stays open and no message is shown here.
				if (!this.checkActiveWindow || MainWindow.ChangeDatabase("Árgenerálás eredmények"))
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}
			else
			{
				MainWindow.eya("Nem adtál meg adatforrás nevet!");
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
			this.aku = new System.Windows.Forms.TextBox();
			this.akw = new System.Windows.Forms.Button();
			this.messageLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// navResultTextBox
			// 
			this.aku.Location = new System.Drawing.Point(15, 38);
			this.aku.Name = "navResultTextBox";
			this.aku.Size = new System.Drawing.Size(644, 20);
			this.aku.TabIndex = 0;
			// 
			// button1
			// 
			this.akw.Location = new System.Drawing.Point(289, 69);
			this.akw.Name = "button1";
			this.akw.Size = new System.Drawing.Size(75, 23);
			this.akw.TabIndex = 1;
			this.akw.Text = "OK";
			this.akw.UseVisualStyleBackColor = true;
			this.akw.Click += new System.EventHandler(this.OkButton_Click);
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
			// ServerInfo
			// 
			this.AcceptButton = this.akw;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(671, 104);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.akw);
			this.Controls.Add(this.aku);
			this.Name = "ServerInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ServerInfo";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
