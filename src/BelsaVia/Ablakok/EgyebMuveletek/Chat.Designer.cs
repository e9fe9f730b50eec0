namespace BelsaVia.Ablakok.EgyebMuveletek
{
	partial class Chat
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this._uzenet = new System.Windows.Forms.TextBox();
			this.chatFrissitese = new System.Windows.Forms.Timer(this.components);
			this._tabok = new System.Windows.Forms.TabControl();
			this._kozos = new System.Windows.Forms.TabPage();
			this._felhasznalok = new System.Windows.Forms.ListBox();
			this.panel1.SuspendLayout();
			this._tabok.SuspendLayout();
			this._kozos.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this._uzenet);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 468);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(454, 44);
			this.panel1.TabIndex = 0;
			this.panel1.Visible = false;
			// 
			// _uzenet
			// 
			this._uzenet.Dock = System.Windows.Forms.DockStyle.Top;
			this._uzenet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this._uzenet.Location = new System.Drawing.Point(0, 0);
			this._uzenet.Name = "_uzenet";
			this._uzenet.Size = new System.Drawing.Size(454, 22);
			this._uzenet.TabIndex = 0;
			this._uzenet.KeyDown += new System.Windows.Forms.KeyEventHandler(this._uzenet_KeyDown);
			// 
			// chatFrissitese
			// 
			this.chatFrissitese.Interval = 5000;
			this.chatFrissitese.Tick += new System.EventHandler(this.chatFrissitese_Tick);
			// 
			// _tabok
			// 
			this._tabok.Controls.Add(this._kozos);
			this._tabok.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tabok.Location = new System.Drawing.Point(0, 0);
			this._tabok.Name = "_tabok";
			this._tabok.SelectedIndex = 0;
			this._tabok.Size = new System.Drawing.Size(454, 468);
			this._tabok.TabIndex = 0;
			this._tabok.SelectedIndexChanged += new System.EventHandler(this._tabok_SelectedIndexChanged);
			// 
			// _kozos
			// 
			this._kozos.Controls.Add(this._felhasznalok);
			this._kozos.Location = new System.Drawing.Point(4, 22);
			this._kozos.Name = "_kozos";
			this._kozos.Padding = new System.Windows.Forms.Padding(3);
			this._kozos.Size = new System.Drawing.Size(446, 442);
			this._kozos.TabIndex = 0;
			this._kozos.Text = "Felhasználók";
			this._kozos.UseVisualStyleBackColor = true;
			// 
			// _felhasznalok
			// 
			this._felhasznalok.Dock = System.Windows.Forms.DockStyle.Right;
			this._felhasznalok.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this._felhasznalok.FormattingEnabled = true;
			this._felhasznalok.ItemHeight = 24;
			this._felhasznalok.Location = new System.Drawing.Point(246, 3);
			this._felhasznalok.Name = "_felhasznalok";
			this._felhasznalok.Size = new System.Drawing.Size(197, 436);
			this._felhasznalok.TabIndex = 1;
			this._felhasznalok.DoubleClick += new System.EventHandler(this._felhasznalok_DoubleClick);
			// 
			// Chat
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(454, 512);
			this.Controls.Add(this._tabok);
			this.Controls.Add(this.panel1);
			this.Name = "Chat";
			this.Text = "Chat";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Chat_FormClosed);
			this.Load += new System.EventHandler(this.Chat_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this._tabok.ResumeLayout(false);
			this._kozos.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox _uzenet;
		private System.Windows.Forms.Timer chatFrissitese;
		private System.Windows.Forms.TabControl _tabok;
		private System.Windows.Forms.TabPage _kozos;
		private System.Windows.Forms.ListBox _felhasznalok;
	}
}
