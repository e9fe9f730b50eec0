/*
 * Dialog for adding a product group: the top text box (textBox2) must not be empty, both texts go
 * to Adattar.addTermekCsoport, and the form closes only when that call succeeds.
 */
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Termekek
{
    internal class termekCsoportokFelvetele : Form
	{
		public termekCsoportokFelvetele()
		{
			InitializeComponent();
			// Focus starts on the required box.
			textBox2.Select();
		}

		private void button1_Click(Object sender, EventArgs e)
		{
			if (textBox2.Text != String.Empty)
			{
				try
				{
					BelsaVia.Adattar.addTermekCsoport(textBox2.Text, textBox1.Text);
					Close();
				}
				catch (Exception ex)
				{
					// On failure, an error with the exception message is shown and the form stays
					// open for correction.
					BelsaVia.MainWindow.HibaUzenet(ElveRo.ImageToken.ChangeDatabase(288387) + ex.Message);
				}
			}
			else
			{
				BelsaVia.MainWindow.HibaUzenet(ElveRo.ImageToken.ChangeDatabase(482305));
			}
		}

		private void button2_Click(Object sender, EventArgs e)
		{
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
			label1 = new Label();
			label2 = new Label();
			textBox1 = new TextBox();
			textBox2 = new TextBox();
			button2 = new Button();
			SuspendLayout();
			// 
			// button1
			// 
			button1.Location = new System.Drawing.Point(124, 69);
			button1.Name = ElveRo.ImageToken.ChangeDatabase(336498);
			button1.Size = new System.Drawing.Size(75, 23);
			button1.TabIndex = 2;
			button1.Text = ElveRo.ImageToken.ChangeDatabase(336519);
			button1.UseVisualStyleBackColor = true;
			button1.Click += new EventHandler(this.button1_Click);
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 15);
			label1.Name = ElveRo.ImageToken.ChangeDatabase(502);
			label1.Size = new System.Drawing.Size(27, 13);
			label1.TabIndex = 1;
			label1.Text = ElveRo.ImageToken.ChangeDatabase(258249);
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 46);
			label2.Name = ElveRo.ImageToken.ChangeDatabase(275702);
			label2.Size = new System.Drawing.Size(37, 13);
			label2.TabIndex = 2;
			label2.Text = ElveRo.ImageToken.ChangeDatabase(388683);
			// 
			// textBox1
			// 
			textBox1.Location = new System.Drawing.Point(64, 43);
			textBox1.Name = ElveRo.ImageToken.ChangeDatabase(389291);
			textBox1.Size = new System.Drawing.Size(135, 20);
			textBox1.TabIndex = 1;
			// 
			// textBox2
			// 
			textBox2.Location = new System.Drawing.Point(64, 12);
			textBox2.Name = ElveRo.ImageToken.ChangeDatabase(389278);
			textBox2.Size = new System.Drawing.Size(135, 20);
			textBox2.TabIndex = 0;
			// 
			// button2
			// 
			button2.DialogResult = DialogResult.Cancel;
			button2.Location = new System.Drawing.Point(15, 69);
			button2.Name = ElveRo.ImageToken.ChangeDatabase(302884);
			button2.Size = new System.Drawing.Size(75, 23);
			button2.TabIndex = 3;
			button2.Text = ElveRo.ImageToken.ChangeDatabase(314422);
			button2.UseVisualStyleBackColor = true;
			button2.Click += new EventHandler(this.button2_Click);
			AcceptButton = button1;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = button2;
			ClientSize = new System.Drawing.Size(213, 102);
			Controls.Add(button2);
			Controls.Add(textBox2);
			Controls.Add(textBox1);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(button1);
			Name = ElveRo.ImageToken.ChangeDatabase(482376);
			Text = ElveRo.ImageToken.ChangeDatabase(482457);
			ResumeLayout(false);
			PerformLayout();
		}

		private System.ComponentModel.IContainer components = null;
		private Button button1;
		private Label label1;
		private Label label2;
		private TextBox textBox1;
		private TextBox textBox2;
		private Button button2;
	}
}
