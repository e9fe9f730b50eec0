namespace BelsaVia.Ablakok.Penztarak.Folozes {
    partial class FolozesLista {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txbAzonosito = new System.Windows.Forms.TextBox();
            this._nyomtatas = new System.Windows.Forms.Button();
            this._lekerdezes = new System.Windows.Forms.Button();
            this._dgv = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txbAzonosito);
            this.panel1.Controls.Add(this._nyomtatas);
            this.panel1.Controls.Add(this._lekerdezes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1171, 65);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(503, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Fölözés átvétele (vonalkód beolvasásával)";
            // 
            // txbAzonosito
            // 
            this.txbAzonosito.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbAzonosito.Location = new System.Drawing.Point(503, 25);
            this.txbAzonosito.Name = "txbAzonosito";
            this.txbAzonosito.Size = new System.Drawing.Size(358, 29);
            this.txbAzonosito.TabIndex = 5;
            this.txbAzonosito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbAzonosito_KeyDown);
            // 
            // _nyomtatas
            // 
            this._nyomtatas.BackColor = System.Drawing.SystemColors.Control;
            this._nyomtatas.Enabled = false;
            this._nyomtatas.Location = new System.Drawing.Point(144, 10);
            this._nyomtatas.Name = "_nyomtatas";
            this._nyomtatas.Size = new System.Drawing.Size(107, 44);
            this._nyomtatas.TabIndex = 3;
            this._nyomtatas.Text = "Nyomtatás";
            this._nyomtatas.UseVisualStyleBackColor = false;
            this._nyomtatas.Click += new System.EventHandler(this._nyomtatas_Click);
            // 
            // _lekerdezes
            // 
            this._lekerdezes.BackColor = System.Drawing.Color.DarkSeaGreen;
            this._lekerdezes.Location = new System.Drawing.Point(12, 10);
            this._lekerdezes.Name = "_lekerdezes";
            this._lekerdezes.Size = new System.Drawing.Size(107, 44);
            this._lekerdezes.TabIndex = 3;
            this._lekerdezes.Text = "Lekérdezés";
            this._lekerdezes.UseVisualStyleBackColor = false;
            this._lekerdezes.Click += new System.EventHandler(this._lekerdezes_Click);
            // 
            // _dgv
            // 
            this._dgv.AllowUserToAddRows = false;
            this._dgv.AllowUserToDeleteRows = false;
            this._dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this._dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgv.Location = new System.Drawing.Point(0, 65);
            this._dgv.Name = "_dgv";
            this._dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgv.Size = new System.Drawing.Size(1171, 562);
            this._dgv.TabIndex = 2;
            this._dgv.SelectionChanged += new System.EventHandler(this._dgv_SelectionChanged);
            // 
            // FolozesLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1171, 627);
            this.Controls.Add(this._dgv);
            this.Controls.Add(this.panel1);
            this.Name = "FolozesLista";
            this.Text = "Fölözés lista";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button _lekerdezes;
        private System.Windows.Forms.DataGridView _dgv;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.TextBox txbAzonosito;
        private System.Windows.Forms.Button _nyomtatas;
    }
}
