namespace BelsaVia.Ablakok.EgyebMuveletek
{
	partial class PTGSZLAA_ujpenzatvetelihely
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
			this.lblUzletnev = new System.Windows.Forms.Label();
			this.txbUzletnev = new System.Windows.Forms.TextBox();
			this.lblIrszam = new System.Windows.Forms.Label();
			this.txbIrszam = new System.Windows.Forms.TextBox();
			this.lblVaros = new System.Windows.Forms.Label();
			this.txbVaros = new System.Windows.Forms.TextBox();
			this.lblUtca = new System.Windows.Forms.Label();
			this.txbUtca = new System.Windows.Forms.TextBox();
			this.lblUtcajelleg = new System.Windows.Forms.Label();
			this.txbUtcajelleg = new System.Windows.Forms.TextBox();
			this.lblSzam = new System.Windows.Forms.Label();
			this.txbSzam = new System.Windows.Forms.TextBox();
			this.lblEpulet = new System.Windows.Forms.Label();
			this.txbEpulet = new System.Windows.Forms.TextBox();
			this.lblLepcsohaz = new System.Windows.Forms.Label();
			this.txbLepcsohaz = new System.Windows.Forms.TextBox();
			this.lblEmelet = new System.Windows.Forms.Label();
			this.txbEmelet = new System.Windows.Forms.TextBox();
			this.lblAjto = new System.Windows.Forms.Label();
			this.txbAjto = new System.Windows.Forms.TextBox();
			this.lblRaktarak = new System.Windows.Forms.Label();
			this.clbRaktarak = new System.Windows.Forms.CheckedListBox();
			this.btnMentes = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblUzletnev
			// 
			this.lblUzletnev.AutoSize = true;
			this.lblUzletnev.Location = new System.Drawing.Point(12, 15);
			this.lblUzletnev.Name = "lblUzletnev";
			this.lblUzletnev.Text = "Üzlet neve:";
			// 
			// txbUzletnev
			// 
			this.txbUzletnev.Location = new System.Drawing.Point(130, 12);
			this.txbUzletnev.Name = "txbUzletnev";
			this.txbUzletnev.Size = new System.Drawing.Size(220, 20);
			this.txbUzletnev.TabIndex = 0;
			// 
			// lblIrszam
			// 
			this.lblIrszam.AutoSize = true;
			this.lblIrszam.Location = new System.Drawing.Point(12, 41);
			this.lblIrszam.Name = "lblIrszam";
			this.lblIrszam.Text = "Irányítószám:";
			// 
			// txbIrszam
			// 
			this.txbIrszam.Location = new System.Drawing.Point(130, 38);
			this.txbIrszam.Name = "txbIrszam";
			this.txbIrszam.Size = new System.Drawing.Size(220, 20);
			this.txbIrszam.TabIndex = 1;
			// 
			// lblVaros
			// 
			this.lblVaros.AutoSize = true;
			this.lblVaros.Location = new System.Drawing.Point(12, 67);
			this.lblVaros.Name = "lblVaros";
			this.lblVaros.Text = "Város:";
			// 
			// txbVaros
			// 
			this.txbVaros.Location = new System.Drawing.Point(130, 64);
			this.txbVaros.Name = "txbVaros";
			this.txbVaros.Size = new System.Drawing.Size(220, 20);
			this.txbVaros.TabIndex = 2;
			// 
			// lblUtca
			// 
			this.lblUtca.AutoSize = true;
			this.lblUtca.Location = new System.Drawing.Point(12, 93);
			this.lblUtca.Name = "lblUtca";
			this.lblUtca.Text = "Közterület neve:";
			// 
			// txbUtca
			// 
			this.txbUtca.Location = new System.Drawing.Point(130, 90);
			this.txbUtca.Name = "txbUtca";
			this.txbUtca.Size = new System.Drawing.Size(220, 20);
			this.txbUtca.TabIndex = 3;
			// 
			// lblUtcajelleg
			// 
			this.lblUtcajelleg.AutoSize = true;
			this.lblUtcajelleg.Location = new System.Drawing.Point(12, 119);
			this.lblUtcajelleg.Name = "lblUtcajelleg";
			this.lblUtcajelleg.Text = "Közterület jellege:";
			// 
			// txbUtcajelleg
			// 
			this.txbUtcajelleg.Location = new System.Drawing.Point(130, 116);
			this.txbUtcajelleg.Name = "txbUtcajelleg";
			this.txbUtcajelleg.Size = new System.Drawing.Size(220, 20);
			this.txbUtcajelleg.TabIndex = 4;
			// 
			// lblSzam
			// 
			this.lblSzam.AutoSize = true;
			this.lblSzam.Location = new System.Drawing.Point(12, 145);
			this.lblSzam.Name = "lblSzam";
			this.lblSzam.Text = "Házszám:";
			// 
			// txbSzam
			// 
			this.txbSzam.Location = new System.Drawing.Point(130, 142);
			this.txbSzam.Name = "txbSzam";
			this.txbSzam.Size = new System.Drawing.Size(220, 20);
			this.txbSzam.TabIndex = 5;
			// 
			// lblEpulet
			// 
			this.lblEpulet.AutoSize = true;
			this.lblEpulet.Location = new System.Drawing.Point(12, 171);
			this.lblEpulet.Name = "lblEpulet";
			this.lblEpulet.Text = "Épület:";
			// 
			// txbEpulet
			// 
			this.txbEpulet.Location = new System.Drawing.Point(130, 168);
			this.txbEpulet.Name = "txbEpulet";
			this.txbEpulet.Size = new System.Drawing.Size(220, 20);
			this.txbEpulet.TabIndex = 6;
			// 
			// lblLepcsohaz
			// 
			this.lblLepcsohaz.AutoSize = true;
			this.lblLepcsohaz.Location = new System.Drawing.Point(12, 197);
			this.lblLepcsohaz.Name = "lblLepcsohaz";
			this.lblLepcsohaz.Text = "Lépcsőház:";
			// 
			// txbLepcsohaz
			// 
			this.txbLepcsohaz.Location = new System.Drawing.Point(130, 194);
			this.txbLepcsohaz.Name = "txbLepcsohaz";
			this.txbLepcsohaz.Size = new System.Drawing.Size(220, 20);
			this.txbLepcsohaz.TabIndex = 7;
			// 
			// lblEmelet
			// 
			this.lblEmelet.AutoSize = true;
			this.lblEmelet.Location = new System.Drawing.Point(12, 223);
			this.lblEmelet.Name = "lblEmelet";
			this.lblEmelet.Text = "Emelet:";
			// 
			// txbEmelet
			// 
			this.txbEmelet.Location = new System.Drawing.Point(130, 220);
			this.txbEmelet.Name = "txbEmelet";
			this.txbEmelet.Size = new System.Drawing.Size(220, 20);
			this.txbEmelet.TabIndex = 8;
			// 
			// lblAjto
			// 
			this.lblAjto.AutoSize = true;
			this.lblAjto.Location = new System.Drawing.Point(12, 249);
			this.lblAjto.Name = "lblAjto";
			this.lblAjto.Text = "Ajtó:";
			// 
			// txbAjto
			// 
			this.txbAjto.Location = new System.Drawing.Point(130, 246);
			this.txbAjto.Name = "txbAjto";
			this.txbAjto.Size = new System.Drawing.Size(220, 20);
			this.txbAjto.TabIndex = 9;
			// 
			// lblRaktarak
			// 
			this.lblRaktarak.AutoSize = true;
			this.lblRaktarak.Location = new System.Drawing.Point(12, 275);
			this.lblRaktarak.Name = "lblRaktarak";
			this.lblRaktarak.Text = "Raktárak:";
			// 
			// clbRaktarak
			// 
			this.clbRaktarak.CheckOnClick = true;
			this.clbRaktarak.Location = new System.Drawing.Point(130, 272);
			this.clbRaktarak.Name = "clbRaktarak";
			this.clbRaktarak.Size = new System.Drawing.Size(220, 94);
			this.clbRaktarak.TabIndex = 10;
			// 
			// btnMentes
			// 
			this.btnMentes.Location = new System.Drawing.Point(250, 376);
			this.btnMentes.Name = "btnMentes";
			this.btnMentes.Size = new System.Drawing.Size(100, 25);
			this.btnMentes.TabIndex = 11;
			this.btnMentes.Text = "Mentés";
			this.btnMentes.UseVisualStyleBackColor = true;
			this.btnMentes.Click += new System.EventHandler(this.btnMentes_Click);
			// 
			// PTGSZLAA_ujpenzatvetelihely
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(364, 412);
			this.Controls.Add(this.lblUzletnev);
			this.Controls.Add(this.txbUzletnev);
			this.Controls.Add(this.lblIrszam);
			this.Controls.Add(this.txbIrszam);
			this.Controls.Add(this.lblVaros);
			this.Controls.Add(this.txbVaros);
			this.Controls.Add(this.lblUtca);
			this.Controls.Add(this.txbUtca);
			this.Controls.Add(this.lblUtcajelleg);
			this.Controls.Add(this.txbUtcajelleg);
			this.Controls.Add(this.lblSzam);
			this.Controls.Add(this.txbSzam);
			this.Controls.Add(this.lblEpulet);
			this.Controls.Add(this.txbEpulet);
			this.Controls.Add(this.lblLepcsohaz);
			this.Controls.Add(this.txbLepcsohaz);
			this.Controls.Add(this.lblEmelet);
			this.Controls.Add(this.txbEmelet);
			this.Controls.Add(this.lblAjto);
			this.Controls.Add(this.txbAjto);
			this.Controls.Add(this.lblRaktarak);
			this.Controls.Add(this.clbRaktarak);
			this.Controls.Add(this.btnMentes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PTGSZLAA_ujpenzatvetelihely";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Új pénzátvételi hely";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblUzletnev;
		private System.Windows.Forms.TextBox txbUzletnev;
		private System.Windows.Forms.Label lblIrszam;
		private System.Windows.Forms.TextBox txbIrszam;
		private System.Windows.Forms.Label lblVaros;
		private System.Windows.Forms.TextBox txbVaros;
		private System.Windows.Forms.Label lblUtca;
		private System.Windows.Forms.TextBox txbUtca;
		private System.Windows.Forms.Label lblUtcajelleg;
		private System.Windows.Forms.TextBox txbUtcajelleg;
		private System.Windows.Forms.Label lblSzam;
		private System.Windows.Forms.TextBox txbSzam;
		private System.Windows.Forms.Label lblEpulet;
		private System.Windows.Forms.TextBox txbEpulet;
		private System.Windows.Forms.Label lblLepcsohaz;
		private System.Windows.Forms.TextBox txbLepcsohaz;
		private System.Windows.Forms.Label lblEmelet;
		private System.Windows.Forms.TextBox txbEmelet;
		private System.Windows.Forms.Label lblAjto;
		private System.Windows.Forms.TextBox txbAjto;
		private System.Windows.Forms.Label lblRaktarak;
		private System.Windows.Forms.CheckedListBox clbRaktarak;
		private System.Windows.Forms.Button btnMentes;
	}
}
