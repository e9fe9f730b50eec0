namespace BelsaVia.Ablakok.Beallitas.Torzs
{
    internal partial class penznemekKezelese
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxKeresztArfolyam2 = new System.Windows.Forms.ComboBox();
            this.txbKeresztArfolyam1 = new System.Windows.Forms.TextBox();
            this.txbKeresztArfolyam2 = new System.Windows.Forms.TextBox();
            this.cbxKeresztArfolyam1 = new System.Windows.Forms.ComboBox();
            this.btnAddPenznem = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dgwArfolyamok = new System.Windows.Forms.DataGridView();
            this.btnModify = new System.Windows.Forms.Button();
            this.ckbInditaskoriFrissites = new System.Windows.Forms.CheckBox();
            this.btnFrissites = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwArfolyamok)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbxKeresztArfolyam2);
            this.groupBox1.Controls.Add(this.txbKeresztArfolyam1);
            this.groupBox1.Controls.Add(this.txbKeresztArfolyam2);
            this.groupBox1.Controls.Add(this.cbxKeresztArfolyam1);
            this.groupBox1.Location = new System.Drawing.Point(11, 312);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(351, 51);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Keresztárfolyam";
            this.groupBox1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(168, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "=";
            // 
            // cbxKeresztArfolyam2
            // 
            this.cbxKeresztArfolyam2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxKeresztArfolyam2.FormattingEnabled = true;
            this.cbxKeresztArfolyam2.Location = new System.Drawing.Point(293, 18);
            this.cbxKeresztArfolyam2.Name = "cbxKeresztArfolyam2";
            this.cbxKeresztArfolyam2.Size = new System.Drawing.Size(52, 21);
            this.cbxKeresztArfolyam2.TabIndex = 6;
            this.cbxKeresztArfolyam2.SelectedIndexChanged += new System.EventHandler(this.cbxKeresztArfolyam2_SelectedIndexChanged);
            // 
            // txbKeresztArfolyam1
            // 
            this.txbKeresztArfolyam1.Location = new System.Drawing.Point(6, 19);
            this.txbKeresztArfolyam1.Name = "txbKeresztArfolyam1";
            this.txbKeresztArfolyam1.Size = new System.Drawing.Size(100, 20);
            this.txbKeresztArfolyam1.TabIndex = 5;
            this.txbKeresztArfolyam1.Text = "1";
            this.txbKeresztArfolyam1.TextChanged += new System.EventHandler(this.txbKeresztArfolyam1_TextChanged);
            // 
            // txbKeresztArfolyam2
            // 
            this.txbKeresztArfolyam2.Location = new System.Drawing.Point(187, 19);
            this.txbKeresztArfolyam2.Name = "txbKeresztArfolyam2";
            this.txbKeresztArfolyam2.Size = new System.Drawing.Size(100, 20);
            this.txbKeresztArfolyam2.TabIndex = 4;
            this.txbKeresztArfolyam2.TextChanged += new System.EventHandler(this.txbKeresztArfolyam2_TextChanged);
            // 
            // cbxKeresztArfolyam1
            // 
            this.cbxKeresztArfolyam1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxKeresztArfolyam1.FormattingEnabled = true;
            this.cbxKeresztArfolyam1.Location = new System.Drawing.Point(112, 19);
            this.cbxKeresztArfolyam1.Name = "cbxKeresztArfolyam1";
            this.cbxKeresztArfolyam1.Size = new System.Drawing.Size(50, 21);
            this.cbxKeresztArfolyam1.TabIndex = 7;
            this.cbxKeresztArfolyam1.SelectedIndexChanged += new System.EventHandler(this.cbxKeresztArfolyam1_SelectedIndexChanged);
            // 
            // btnAddPenznem
            // 
            this.btnAddPenznem.Location = new System.Drawing.Point(335, 245);
            this.btnAddPenznem.Name = "btnAddPenznem";
            this.btnAddPenznem.Size = new System.Drawing.Size(75, 23);
            this.btnAddPenznem.TabIndex = 3;
            this.btnAddPenznem.Text = "Új pénznem";
            this.btnAddPenznem.UseVisualStyleBackColor = true;
            this.btnAddPenznem.Click += new System.EventHandler(this.BtnAddPenznemClick);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(11, 245);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(104, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Pénznem törlése";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgwArfolyamok
            // 
            this.dgwArfolyamok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwArfolyamok.Location = new System.Drawing.Point(12, 12);
            this.dgwArfolyamok.Name = "dgwArfolyamok";
            this.dgwArfolyamok.ReadOnly = true;
            this.dgwArfolyamok.Size = new System.Drawing.Size(398, 227);
            this.dgwArfolyamok.TabIndex = 9;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(159, 245);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 2;
            this.btnModify.Text = "Módosít";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.BtnModifyClick);
            // 
            // ckbInditaskoriFrissites
            // 
            this.ckbInditaskoriFrissites.AutoSize = true;
            this.ckbInditaskoriFrissites.Location = new System.Drawing.Point(12, 278);
            this.ckbInditaskoriFrissites.Name = "ckbInditaskoriFrissites";
            this.ckbInditaskoriFrissites.Size = new System.Drawing.Size(216, 17);
            this.ckbInditaskoriFrissites.TabIndex = 13;
            this.ckbInditaskoriFrissites.Text = "Indításkori automatikus frissítés MNB-ről";
            this.ckbInditaskoriFrissites.UseVisualStyleBackColor = true;
            this.ckbInditaskoriFrissites.CheckedChanged += new System.EventHandler(this.ckbInditaskoriFrissites_CheckedChanged);
            // 
            // btnFrissites
            // 
            this.btnFrissites.Location = new System.Drawing.Point(324, 274);
            this.btnFrissites.Name = "btnFrissites";
            this.btnFrissites.Size = new System.Drawing.Size(87, 23);
            this.btnFrissites.TabIndex = 14;
            this.btnFrissites.Text = "MNB frissítés";
            this.btnFrissites.UseVisualStyleBackColor = true;
            this.btnFrissites.Click += new System.EventHandler(this.btnFrissites_Click);
            // 
            // penznemekKezelese
            // 
            this.AcceptButton = this.btnAddPenznem;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 304);
            this.Controls.Add(this.btnFrissites);
            this.Controls.Add(this.ckbInditaskoriFrissites);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgwArfolyamok);
            this.Controls.Add(this.btnAddPenznem);
            this.Controls.Add(this.btnDelete);
            this.Name = "penznemekKezelese";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pénznemek, árfolyamok";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwArfolyamok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxKeresztArfolyam2;
        private System.Windows.Forms.TextBox txbKeresztArfolyam1;
        private System.Windows.Forms.TextBox txbKeresztArfolyam2;
        private System.Windows.Forms.ComboBox cbxKeresztArfolyam1;
        private System.Windows.Forms.Button btnAddPenznem;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView dgwArfolyamok;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.CheckBox ckbInditaskoriFrissites;
        private System.Windows.Forms.Button btnFrissites;
    }
}
