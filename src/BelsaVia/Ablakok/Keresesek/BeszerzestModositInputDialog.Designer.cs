namespace BelsaVia.Ablakok.Keresesek
{
	partial class BeszerzestModositInputDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._btnMegse = new System.Windows.Forms.Button();
			this._lblBizonylatszam = new System.Windows.Forms.Label();
			this._txbBizonylatszam = new System.Windows.Forms.TextBox();
			this._btnModosit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _btnMegse
			// 
			this._btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnMegse.Location = new System.Drawing.Point(64, 38);
			this._btnMegse.Name = "_btnMegse";
			this._btnMegse.Size = new System.Drawing.Size(75, 23);
			this._btnMegse.TabIndex = 0;
			this._btnMegse.Text = "Mégse";
			this._btnMegse.UseVisualStyleBackColor = true;
			this._btnMegse.Click += new System.EventHandler(this.BtnMegseClick);
			// 
			// _lblBizonylatszam
			// 
			this._lblBizonylatszam.AutoSize = true;
			this._lblBizonylatszam.Location = new System.Drawing.Point(12, 15);
			this._lblBizonylatszam.Name = "_lblBizonylatszam";
			this._lblBizonylatszam.Size = new System.Drawing.Size(85, 13);
			this._lblBizonylatszam.TabIndex = 1;
			this._lblBizonylatszam.Text = "Új bizonylatszám";
			// 
			// _txbBizonylatszam
			// 
			this._txbBizonylatszam.Location = new System.Drawing.Point(104, 12);
			this._txbBizonylatszam.Name = "_txbBizonylatszam";
			this._txbBizonylatszam.Size = new System.Drawing.Size(136, 20);
			this._txbBizonylatszam.TabIndex = 2;
			// 
			// _btnModosit
			// 
			this._btnModosit.Location = new System.Drawing.Point(145, 38);
			this._btnModosit.Name = "_btnModosit";
			this._btnModosit.Size = new System.Drawing.Size(75, 23);
			this._btnModosit.TabIndex = 3;
			this._btnModosit.Text = "Módosít";
			this._btnModosit.UseVisualStyleBackColor = true;
			this._btnModosit.Click += new System.EventHandler(this.BtnModositClick);
			// 
			// BeszerzestModositInputDialog
			// 
			this.AcceptButton = this._btnModosit;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._btnMegse;
			this.ClientSize = new System.Drawing.Size(249, 68);
			this.Controls.Add(this._btnModosit);
			this.Controls.Add(this._txbBizonylatszam);
			this.Controls.Add(this._lblBizonylatszam);
			this.Controls.Add(this._btnMegse);
			this.Name = "BeszerzestModositInputDialog";
			this.Text = "Beszerzést módosít";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button _btnMegse;
		private System.Windows.Forms.Label _lblBizonylatszam;
		private System.Windows.Forms.TextBox _txbBizonylatszam;
		private System.Windows.Forms.Button _btnModosit;
	}
}
