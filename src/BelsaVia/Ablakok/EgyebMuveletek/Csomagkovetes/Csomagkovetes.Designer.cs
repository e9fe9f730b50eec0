namespace BelsaVia.Ablakok.EgyebMuveletek.Csomagkovetes
{
	partial class csomagkovetes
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
			if (disposing && (components != null))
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
			this.panel1 = new System.Windows.Forms.Panel();
			this._lblLink = new System.Windows.Forms.LinkLabel();
			this._lblUtolsoStatusz = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this._lblSzallito = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this._lblCsomagszam = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.frissites = new System.Windows.Forms.Button();
			this._dgv = new System.Windows.Forms.DataGridView();
			this._btnNyomkovetes = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dgv)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this._btnNyomkovetes);
			this.panel1.Controls.Add(this._lblLink);
			this.panel1.Controls.Add(this._lblUtolsoStatusz);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this._lblSzallito);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this._lblCsomagszam);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.frissites);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1129, 115);
			this.panel1.TabIndex = 0;
			// 
			// _lblLink
			// 
			this._lblLink.AutoSize = true;
			this._lblLink.Location = new System.Drawing.Point(115, 49);
			this._lblLink.Name = "_lblLink";
			this._lblLink.Size = new System.Drawing.Size(120, 13);
			this._lblLink.TabIndex = 3;
			this._lblLink.TabStop = true;
			this._lblLink.Text = "http://futarszolgalat.hu/";
			this._lblLink.Click += new System.EventHandler(this._lblLink_Click);
			// 
			// _lblUtolsoStatusz
			// 
			this._lblUtolsoStatusz.AutoSize = true;
			this._lblUtolsoStatusz.Cursor = System.Windows.Forms.Cursors.Hand;
			this._lblUtolsoStatusz.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this._lblUtolsoStatusz.Location = new System.Drawing.Point(17, 72);
			this._lblUtolsoStatusz.Name = "_lblUtolsoStatusz";
			this._lblUtolsoStatusz.Size = new System.Drawing.Size(382, 31);
			this._lblUtolsoStatusz.TabIndex = 2;
			this._lblUtolsoStatusz.Text = "LAST_TRACKING_STATUS";
			this._lblUtolsoStatusz.Click += new System.EventHandler(this._lblCsomagszam_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(17, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(94, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Nyomkövetés link:";
			// 
			// _lblSzallito
			// 
			this._lblSzallito.AutoSize = true;
			this._lblSzallito.Cursor = System.Windows.Forms.Cursors.Hand;
			this._lblSzallito.Location = new System.Drawing.Point(113, 29);
			this._lblSzallito.Name = "_lblSzallito";
			this._lblSzallito.Size = new System.Drawing.Size(132, 13);
			this._lblSzallito.TabIndex = 1;
			this._lblSzallito.Text = "Szállító cég megnevezése";
			this._lblSzallito.Click += new System.EventHandler(this._lblCsomagszam_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(66, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Szállító:";
			// 
			// _lblCsomagszam
			// 
			this._lblCsomagszam.AutoSize = true;
			this._lblCsomagszam.Cursor = System.Windows.Forms.Cursors.Hand;
			this._lblCsomagszam.Location = new System.Drawing.Point(113, 9);
			this._lblCsomagszam.Name = "_lblCsomagszam";
			this._lblCsomagszam.Size = new System.Drawing.Size(101, 13);
			this._lblCsomagszam.TabIndex = 1;
			this._lblCsomagszam.Text = "PPCC01234567890";
			this._lblCsomagszam.Click += new System.EventHandler(this._lblCsomagszam_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(39, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Csomagszám:";
			// 
			// frissites
			// 
			this.frissites.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.frissites.Location = new System.Drawing.Point(616, 9);
			this.frissites.Name = "frissites";
			this.frissites.Size = new System.Drawing.Size(108, 53);
			this.frissites.TabIndex = 0;
			this.frissites.Text = "Frissítés";
			this.frissites.UseVisualStyleBackColor = false;
			this.frissites.Click += new System.EventHandler(this.frissites_Click);
			// 
			// _dgv
			// 
			this._dgv.AllowUserToAddRows = false;
			this._dgv.AllowUserToDeleteRows = false;
			this._dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
			this._dgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this._dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dgv.Dock = System.Windows.Forms.DockStyle.Fill;
			this._dgv.Location = new System.Drawing.Point(0, 115);
			this._dgv.Name = "_dgv";
			this._dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._dgv.Size = new System.Drawing.Size(1129, 317);
			this._dgv.TabIndex = 1;
			// 
			// _btnNyomkovetes
			// 
			this._btnNyomkovetes.Location = new System.Drawing.Point(616, 62);
			this._btnNyomkovetes.Name = "_btnNyomkovetes";
			this._btnNyomkovetes.Size = new System.Drawing.Size(108, 50);
			this._btnNyomkovetes.TabIndex = 4;
			this._btnNyomkovetes.Text = "Nyomkövetés küldése e-mailben";
			this._btnNyomkovetes.UseVisualStyleBackColor = true;
			this._btnNyomkovetes.Click += new System.EventHandler(this._btnNyomkovetes_Click);
			// 
			// csomagkovetes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1129, 432);
			this.Controls.Add(this._dgv);
			this.Controls.Add(this.panel1);
			this.Name = "csomagkovetes";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Csomagkövetés";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._dgv)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label _lblUtolsoStatusz;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label _lblSzallito;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label _lblCsomagszam;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button frissites;
		private System.Windows.Forms.DataGridView _dgv;
		private System.Windows.Forms.LinkLabel _lblLink;
		private System.Windows.Forms.Button _btnNyomkovetes;
	}
}
