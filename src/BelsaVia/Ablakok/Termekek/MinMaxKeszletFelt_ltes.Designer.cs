namespace BelsaVia.Ablakok.Termekek
{
    partial class MinMaxKeszletFeltöltes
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._cbxRaktar = new System.Windows.Forms.ComboBox();
            this._dgvTermekLista = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgvTermekLista)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this._cbxRaktar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(903, 63);
            this.panel2.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Feltöltendő raktár";
            // 
            // _cbxRaktar
            // 
            this._cbxRaktar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxRaktar.FormattingEnabled = true;
            this._cbxRaktar.Location = new System.Drawing.Point(108, 23);
            this._cbxRaktar.Name = "_cbxRaktar";
            this._cbxRaktar.Size = new System.Drawing.Size(135, 21);
            this._cbxRaktar.TabIndex = 1;
            // 
            // _dgvTermekLista
            // 
            this._dgvTermekLista.AllowUserToAddRows = false;
            this._dgvTermekLista.AllowUserToDeleteRows = false;
            this._dgvTermekLista.AllowUserToOrderColumns = true;
            this._dgvTermekLista.AllowUserToResizeRows = false;
            this._dgvTermekLista.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this._dgvTermekLista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvTermekLista.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgvTermekLista.Location = new System.Drawing.Point(0, 63);
            this._dgvTermekLista.Name = "_dgvTermekLista";
            this._dgvTermekLista.Size = new System.Drawing.Size(903, 198);
            this._dgvTermekLista.TabIndex = 6;
            this._dgvTermekLista.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dgvTermekLista_CellValueChanged);
            this._dgvTermekLista.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this._dgvHianyzoTermekekLista_CellValueNeeded);
            this._dgvTermekLista.MouseClick += new System.Windows.Forms.MouseEventHandler(this._dgvTermekLista_MouseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(282, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(339, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Az értékek a cella módosítása után automatikusan mentésre kerülnek!";
            // 
            // MinMaxKeszletFeltöltes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(903, 261);
            this.Controls.Add(this._dgvTermekLista);
            this.Controls.Add(this.panel2);
            this.Name = "MinMaxKeszletFeltöltes";
            this.Text = "Raktárankénti MinMax készlet";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgvTermekLista)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox _cbxRaktar;
        private System.Windows.Forms.DataGridView _dgvTermekLista;
        private System.Windows.Forms.Label label2;
    }
}
