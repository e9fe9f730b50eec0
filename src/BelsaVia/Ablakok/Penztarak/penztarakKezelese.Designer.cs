namespace BelsaVia.Ablakok.Penztarak
{
    partial class penztarakKezelese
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
			this.dgwPenztarak = new System.Windows.Forms.DataGridView();
			this.btnUjPenztar = new System.Windows.Forms.Button();
			this.btnTorol = new System.Windows.Forms.Button();
			this.btnModosit = new System.Windows.Forms.Button();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgwPenztarak)).BeginInit();
			this.SuspendLayout();
			// 
			// dgwPenztarak
			// 
			this.dgwPenztarak.AllowUserToAddRows = false;
			this.dgwPenztarak.AllowUserToDeleteRows = false;
			this.dgwPenztarak.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgwPenztarak.Location = new System.Drawing.Point(12, 12);
			this.dgwPenztarak.Name = "dgwPenztarak";
			this.dgwPenztarak.ReadOnly = true;
			this.dgwPenztarak.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgwPenztarak.Size = new System.Drawing.Size(502, 243);
			this.dgwPenztarak.TabIndex = 0;
			// 
			// btnUjPenztar
			// 
			this.btnUjPenztar.Location = new System.Drawing.Point(520, 12);
			this.btnUjPenztar.Name = "btnUjPenztar";
			this.btnUjPenztar.Size = new System.Drawing.Size(75, 23);
			this.btnUjPenztar.TabIndex = 1;
			this.btnUjPenztar.Text = "Új pénztár";
			this.btnUjPenztar.UseVisualStyleBackColor = true;
			this.btnUjPenztar.Click += new System.EventHandler(this.BtnUjPenztarClick);
			// 
			// btnTorol
			// 
			this.btnTorol.Location = new System.Drawing.Point(520, 70);
			this.btnTorol.Name = "btnTorol";
			this.btnTorol.Size = new System.Drawing.Size(75, 23);
			this.btnTorol.TabIndex = 2;
			this.btnTorol.Text = "Töröl";
			this.btnTorol.UseVisualStyleBackColor = true;
			this.btnTorol.Click += new System.EventHandler(this.BtnTorolClick);
			// 
			// btnModosit
			// 
			this.btnModosit.Location = new System.Drawing.Point(520, 41);
			this.btnModosit.Name = "btnModosit";
			this.btnModosit.Size = new System.Drawing.Size(75, 23);
			this.btnModosit.TabIndex = 3;
			this.btnModosit.Text = "Módosít";
			this.btnModosit.UseVisualStyleBackColor = true;
			this.btnModosit.Click += new System.EventHandler(this.BtnModositClick);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.HeaderText = "Név";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.HeaderText = "Pénznem";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.HeaderText = "Aktuális összeg";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			// 
			// penztarakKezelese
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(602, 268);
			this.Controls.Add(this.btnModosit);
			this.Controls.Add(this.btnTorol);
			this.Controls.Add(this.btnUjPenztar);
			this.Controls.Add(this.dgwPenztarak);
			this.Name = "penztarakKezelese";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Pénztárak kezelése";
			((System.ComponentModel.ISupportInitialize)(this.dgwPenztarak)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgwPenztarak;
        private System.Windows.Forms.Button btnUjPenztar;
        private System.Windows.Forms.Button btnTorol;
        private System.Windows.Forms.Button btnModosit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    }
}
