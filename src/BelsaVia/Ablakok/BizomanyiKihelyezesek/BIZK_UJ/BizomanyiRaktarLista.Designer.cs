namespace BelsaVia.Ablakok.BizomanyiKihelyezesek.BIZK_UJ
{
    partial class BizomanyiRaktarLista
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
            this.panel1 = new System.Windows.Forms.Panel();
            this._dgv = new System.Windows.Forms.DataGridView();
            this._frissit = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this._info = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this._frissit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1321, 77);
            this.panel1.TabIndex = 0;
            // 
            // _dgv
            // 
            this._dgv.AllowUserToAddRows = false;
            this._dgv.AllowUserToDeleteRows = false;
            this._dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgv.Location = new System.Drawing.Point(0, 77);
            this._dgv.Name = "_dgv";
            this._dgv.Size = new System.Drawing.Size(1321, 519);
            this._dgv.TabIndex = 1;
            this._dgv.SelectionChanged += new System.EventHandler(this._dgv_SelectionChanged);
            // 
            // _frissit
            // 
            this._frissit.Location = new System.Drawing.Point(12, 12);
            this._frissit.Name = "_frissit";
            this._frissit.Size = new System.Drawing.Size(151, 51);
            this._frissit.TabIndex = 0;
            this._frissit.Text = "Frissítés";
            this._frissit.UseVisualStyleBackColor = true;
            this._frissit.Click += new System.EventHandler(this._frissit_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(169, 12);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(151, 51);
            this.button2.TabIndex = 0;
            this.button2.Text = "Raktár Kezelése";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._info);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 596);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1321, 53);
            this.panel2.TabIndex = 4;
            // 
            // _info
            // 
            this._info.AutoSize = true;
            this._info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this._info.Location = new System.Drawing.Point(12, 19);
            this._info.Name = "_info";
            this._info.Size = new System.Drawing.Size(165, 15);
            this._info.TabIndex = 0;
            this._info.Text = "A kijelölt cellák összege:";
            // 
            // BizomanyiRaktarLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1321, 649);
            this.Controls.Add(this._dgv);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "BizomanyiRaktarLista";
            this.Text = "Bizományi raktár lista";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView _dgv;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button _frissit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label _info;
    }
}
