namespace BelsaVia.Ablakok.Beallitas
{
    partial class RendszerSzamlaNyelveinekModositasaFelvetele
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Magyar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idegen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hossz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNyelvetFelvesz = new System.Windows.Forms.Button();
            this.lblUjNyelvneve = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txbNyelvNeve = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxModositandoNyelv = new System.Windows.Forms.ComboBox();
            this.cbEredetinyelv = new System.Windows.Forms.ComboBox();
            this.btnMegse = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Magyar,
            this.idegen,
            this.hossz});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(887, 578);
            this.dataGridView1.TabIndex = 0;
            // 
            // Magyar
            // 
            this.Magyar.HeaderText = "Eredeti nyelv";
            this.Magyar.Name = "Magyar";
            this.Magyar.Width = 200;
            // 
            // idegen
            // 
            this.idegen.HeaderText = "Idegen nyelven";
            this.idegen.Name = "idegen";
            this.idegen.Width = 200;
            // 
            // hossz
            // 
            this.hossz.HeaderText = "Lehetséges hossz";
            this.hossz.Name = "hossz";
            this.hossz.Width = 120;
            // 
            // btnNyelvetFelvesz
            // 
            this.btnNyelvetFelvesz.Location = new System.Drawing.Point(522, 9);
            this.btnNyelvetFelvesz.Name = "btnNyelvetFelvesz";
            this.btnNyelvetFelvesz.Size = new System.Drawing.Size(119, 23);
            this.btnNyelvetFelvesz.TabIndex = 1;
            this.btnNyelvetFelvesz.Text = "Nyelv felvétele";
            this.btnNyelvetFelvesz.UseVisualStyleBackColor = true;
            this.btnNyelvetFelvesz.Click += new System.EventHandler(this.BtnNyelvetFelveszClick);
            // 
            // lblUjNyelvneve
            // 
            this.lblUjNyelvneve.AutoSize = true;
            this.lblUjNyelvneve.Location = new System.Drawing.Point(246, 14);
            this.lblUjNyelvneve.Name = "lblUjNyelvneve";
            this.lblUjNyelvneve.Size = new System.Drawing.Size(72, 13);
            this.lblUjNyelvneve.TabIndex = 2;
            this.lblUjNyelvneve.Text = "Új nyelv neve";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(887, 619);
            this.panel1.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridView1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 41);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(887, 578);
            this.panel3.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txbNyelvNeve);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cbxModositandoNyelv);
            this.panel2.Controls.Add(this.lblUjNyelvneve);
            this.panel2.Controls.Add(this.cbEredetinyelv);
            this.panel2.Controls.Add(this.btnNyelvetFelvesz);
            this.panel2.Controls.Add(this.btnMegse);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(887, 41);
            this.panel2.TabIndex = 8;
            // 
            // txbNyelvNeve
            // 
            this.txbNyelvNeve.Location = new System.Drawing.Point(348, 11);
            this.txbNyelvNeve.Name = "txbNyelvNeve";
            this.txbNyelvNeve.Size = new System.Drawing.Size(151, 20);
            this.txbNyelvNeve.TabIndex = 8;
            this.txbNyelvNeve.TextChanged += new System.EventHandler(this.TxbNyelvNeveTextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Eredeti nyelv";
            // 
            // cbxModositandoNyelv
            // 
            this.cbxModositandoNyelv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModositandoNyelv.FormattingEnabled = true;
            this.cbxModositandoNyelv.Location = new System.Drawing.Point(348, 11);
            this.cbxModositandoNyelv.Name = "cbxModositandoNyelv";
            this.cbxModositandoNyelv.Size = new System.Drawing.Size(151, 21);
            this.cbxModositandoNyelv.TabIndex = 7;
            // 
            // cbEredetinyelv
            // 
            this.cbEredetinyelv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEredetinyelv.FormattingEnabled = true;
            this.cbEredetinyelv.Location = new System.Drawing.Point(90, 11);
            this.cbEredetinyelv.Name = "cbEredetinyelv";
            this.cbEredetinyelv.Size = new System.Drawing.Size(150, 21);
            this.cbEredetinyelv.TabIndex = 6;
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(647, 9);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 4;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            this.btnMegse.Click += new System.EventHandler(this.BtnMegseClick);
            // 
            // RendszerSzamlaNyelveinekModositasaFelvetele
            // 
            this.AcceptButton = this.btnNyelvetFelvesz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(887, 619);
            this.Controls.Add(this.panel1);
            this.Name = "RendszerSzamlaNyelveinekModositasaFelvetele";
            this.Text = "Új nyelv felvétele";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnNyelvetFelvesz;
        private System.Windows.Forms.Label lblUjNyelvneve;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnMegse;
        private System.Windows.Forms.ComboBox cbEredetinyelv;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxModositandoNyelv;
        private System.Windows.Forms.DataGridViewTextBoxColumn Magyar;
        private System.Windows.Forms.DataGridViewTextBoxColumn idegen;
        private System.Windows.Forms.DataGridViewTextBoxColumn hossz;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txbNyelvNeve;
    }
}
