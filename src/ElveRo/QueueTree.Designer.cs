namespace ElveRo
{
	partial class QueueTree
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Form felépítése.
		/// </summary>
		private void InitializeComponent() {
			this.button1 = new System.Windows.Forms.Button();
			this.JelTextBox = new System.Windows.Forms.TextBox();
			this.NevTextBox = new System.Windows.Forms.TextBox();
			this.ErtekTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.TizedesTextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(155, 119);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 5;
			this.button1.Text = "Rögzítés";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// JelTextBox
			// 
			this.JelTextBox.Location = new System.Drawing.Point(135, 12);
			this.JelTextBox.Name = "JelTextBox";
			this.JelTextBox.ReadOnly = true;
			this.JelTextBox.Size = new System.Drawing.Size(100, 20);
			this.JelTextBox.TabIndex = 1;
			// 
			// NevTextBox
			// 
			this.NevTextBox.Location = new System.Drawing.Point(135, 38);
			this.NevTextBox.Name = "NevTextBox";
			this.NevTextBox.Size = new System.Drawing.Size(100, 20);
			this.NevTextBox.TabIndex = 2;
			// 
			// ErtekTextBox
			// 
			this.ErtekTextBox.Location = new System.Drawing.Point(135, 64);
			this.ErtekTextBox.Name = "ErtekTextBox";
			this.ErtekTextBox.Size = new System.Drawing.Size(100, 20);
			this.ErtekTextBox.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(26, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "Jel :";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(33, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Név :";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(121, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Árfolyam [HUF/valuta] :";
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(12, 119);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 4;
			this.button2.Text = "Mégsem";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// TizedesTextBox
			// 
			this.TizedesTextBox.Location = new System.Drawing.Point(135, 90);
			this.TizedesTextBox.Name = "TizedesTextBox";
			this.TizedesTextBox.Size = new System.Drawing.Size(100, 20);
			this.TizedesTextBox.TabIndex = 10;
			this.TizedesTextBox.TextChanged += new System.EventHandler(this.TizedesTextBox_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(11, 93);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "Tizedes jegyek :";
			// 
			// ValutaModosit
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(242, 151);
			this.Controls.Add(this.TizedesTextBox);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.JelTextBox);
			this.Controls.Add(this.NevTextBox);
			this.Controls.Add(this.ErtekTextBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Name = "ValutaModosit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Valuta";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox JelTextBox;
		private System.Windows.Forms.TextBox NevTextBox;
		private System.Windows.Forms.TextBox ErtekTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox TizedesTextBox;
		private System.Windows.Forms.Label label4;
	}
}
