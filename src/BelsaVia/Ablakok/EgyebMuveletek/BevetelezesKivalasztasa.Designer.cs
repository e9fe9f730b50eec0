namespace BelsaVia.Ablakok.EgyebMuveletek
{
	partial class BevetelezesKivalasztasa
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
			this._dgvBeszerzesek = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.selectBeszerzes = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this._dgvBeszerzesek)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _dgvBeszerzesek
			// 
			this._dgvBeszerzesek.AllowUserToAddRows = false;
			this._dgvBeszerzesek.AllowUserToDeleteRows = false;
			this._dgvBeszerzesek.AllowUserToOrderColumns = true;
			this._dgvBeszerzesek.AllowUserToResizeRows = false;
			this._dgvBeszerzesek.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this._dgvBeszerzesek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dgvBeszerzesek.Dock = System.Windows.Forms.DockStyle.Fill;
			this._dgvBeszerzesek.Location = new System.Drawing.Point(0, 66);
			this._dgvBeszerzesek.Name = "_dgvBeszerzesek";
			this._dgvBeszerzesek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._dgvBeszerzesek.Size = new System.Drawing.Size(674, 456);
			this._dgvBeszerzesek.TabIndex = 0;
			this._dgvBeszerzesek.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dgvBeszerzesek_CellDoubleClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.selectBeszerzes);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(674, 66);
			this.panel1.TabIndex = 1;
			// 
			// selectBeszerzes
			// 
			this.selectBeszerzes.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.selectBeszerzes.Location = new System.Drawing.Point(12, 12);
			this.selectBeszerzes.Name = "selectBeszerzes";
			this.selectBeszerzes.Size = new System.Drawing.Size(197, 42);
			this.selectBeszerzes.TabIndex = 0;
			this.selectBeszerzes.Text = "Beszerzés kiválasztása";
			this.selectBeszerzes.UseVisualStyleBackColor = false;
			this.selectBeszerzes.Click += new System.EventHandler(this.selectBeszerzes_Click);
			// 
			// BevetelezesKivalasztasa
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(674, 522);
			this.Controls.Add(this._dgvBeszerzesek);
			this.Controls.Add(this.panel1);
			this.Name = "BevetelezesKivalasztasa";
			this.Text = "BevetelezesKivalasztasa";
			((System.ComponentModel.ISupportInitialize)(this._dgvBeszerzesek)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.DataGridView _dgvBeszerzesek;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button selectBeszerzes;
	}
}
