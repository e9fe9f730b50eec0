namespace BelsaVia.Ablakok.Termekek
{
    partial class TermekekCsoportosTorlese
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
            this._btnTorol = new System.Windows.Forms.Button();
            this._lblTermekcsoport = new System.Windows.Forms.Label();
            this._cbCsoportok = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._dgvHiba = new System.Windows.Forms.DataGridView();
            this.Cikkszam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Megnevezes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hiba = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgvHiba)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnTorol
            // 
            this._btnTorol.Location = new System.Drawing.Point(339, 13);
            this._btnTorol.Name = "_btnTorol";
            this._btnTorol.Size = new System.Drawing.Size(75, 23);
            this._btnTorol.TabIndex = 0;
            this._btnTorol.Text = "Töröl";
            this._btnTorol.UseVisualStyleBackColor = true;
            this._btnTorol.Click += new System.EventHandler(this.BtnTorolClick);
            // 
            // _lblTermekcsoport
            // 
            this._lblTermekcsoport.AutoSize = true;
            this._lblTermekcsoport.Location = new System.Drawing.Point(12, 18);
            this._lblTermekcsoport.Name = "_lblTermekcsoport";
            this._lblTermekcsoport.Size = new System.Drawing.Size(78, 13);
            this._lblTermekcsoport.TabIndex = 1;
            this._lblTermekcsoport.Text = "Termékcsoport";
            // 
            // _cbCsoportok
            // 
            this._cbCsoportok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbCsoportok.FormattingEnabled = true;
            this._cbCsoportok.Location = new System.Drawing.Point(103, 15);
            this._cbCsoportok.Name = "_cbCsoportok";
            this._cbCsoportok.Size = new System.Drawing.Size(230, 21);
            this._cbCsoportok.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._cbCsoportok);
            this.panel1.Controls.Add(this._lblTermekcsoport);
            this.panel1.Controls.Add(this._btnTorol);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1016, 55);
            this.panel1.TabIndex = 3;
            // 
            // _dgvHiba
            // 
            this._dgvHiba.AllowUserToAddRows = false;
            this._dgvHiba.AllowUserToDeleteRows = false;
            this._dgvHiba.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvHiba.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cikkszam,
            this.Megnevezes,
            this.Hiba});
            this._dgvHiba.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgvHiba.Location = new System.Drawing.Point(0, 55);
            this._dgvHiba.Name = "_dgvHiba";
            this._dgvHiba.ReadOnly = true;
            this._dgvHiba.Size = new System.Drawing.Size(1016, 573);
            this._dgvHiba.TabIndex = 4;
            // 
            // Cikkszam
            // 
            this.Cikkszam.HeaderText = "Cikkszám";
            this.Cikkszam.Name = "Cikkszam";
            this.Cikkszam.ReadOnly = true;
            // 
            // Megnevezes
            // 
            this.Megnevezes.HeaderText = "Megnevezés";
            this.Megnevezes.Name = "Megnevezes";
            this.Megnevezes.ReadOnly = true;
            this.Megnevezes.Width = 350;
            // 
            // Hiba
            // 
            this.Hiba.HeaderText = "Törölhetetlenség oka";
            this.Hiba.Name = "Hiba";
            this.Hiba.ReadOnly = true;
            this.Hiba.Width = 500;
            // 
            // TermekekCsoportosTorlese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 628);
            this.Controls.Add(this._dgvHiba);
            this.Controls.Add(this.panel1);
            this.Name = "TermekekCsoportosTorlese";
            this.Text = "Termékek csoportos törlése";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgvHiba)).EndInit();
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.Button _btnTorol;
        private System.Windows.Forms.Label _lblTermekcsoport;
        private System.Windows.Forms.ComboBox _cbCsoportok;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView _dgvHiba;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cikkszam;
        private System.Windows.Forms.DataGridViewTextBoxColumn Megnevezes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hiba;
    }
}
