namespace BelsaVia.Ablakok.Termekek
{
    partial class termekSzettKeresese
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnKeres;
        private System.Windows.Forms.TextBox txbSzettNeve;
        private System.Windows.Forms.Label lblSzettNeve;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgwSzettek;
        private System.Windows.Forms.TextBox txbTermek;
        private System.Windows.Forms.Button btnTermekKivalasztasa;
        private System.Windows.Forms.Button btnTorolTermekKivalasztast;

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
            panel1 = new System.Windows.Forms.Panel();
            btnKeres = new System.Windows.Forms.Button();
            txbSzettNeve = new System.Windows.Forms.TextBox();
            lblSzettNeve = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            dgwSzettek = new System.Windows.Forms.DataGridView();
            btnTermekKivalasztasa = new System.Windows.Forms.Button();
            txbTermek = new System.Windows.Forms.TextBox();
            btnTorolTermekKivalasztast = new System.Windows.Forms.Button();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgwSzettek).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btnTorolTermekKivalasztast);
            panel1.Controls.Add(txbTermek);
            panel1.Controls.Add(btnTermekKivalasztasa);
            panel1.Controls.Add(btnKeres);
            panel1.Controls.Add(txbSzettNeve);
            panel1.Controls.Add(lblSzettNeve);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(801, 38);
            panel1.TabIndex = 0;
            // 
            // btnKeres
            // 
            btnKeres.Location = new System.Drawing.Point(714, 7);
            btnKeres.Name = "btnKeres";
            btnKeres.Size = new System.Drawing.Size(75, 23);
            btnKeres.TabIndex = 2;
            btnKeres.Text = "Keres";
            btnKeres.UseVisualStyleBackColor = true;
            btnKeres.Click += btnKeres_Click;
            // 
            // txbSzettNeve
            // 
            txbSzettNeve.Location = new System.Drawing.Point(84, 10);
            txbSzettNeve.Name = "txbSzettNeve";
            txbSzettNeve.Size = new System.Drawing.Size(153, 20);
            txbSzettNeve.TabIndex = 1;
            // 
            // lblSzettNeve
            // 
            lblSzettNeve.AutoSize = true;
            lblSzettNeve.Location = new System.Drawing.Point(13, 13);
            lblSzettNeve.Name = "lblSzettNeve";
            lblSzettNeve.Size = new System.Drawing.Size(58, 13);
            lblSzettNeve.TabIndex = 0;
            lblSzettNeve.Text = "Szett neve";
            // 
            // panel2
            // 
            panel2.Controls.Add(dgwSzettek);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 38);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(801, 544);
            panel2.TabIndex = 1;
            // 
            // dgwSzettek
            // 
            dgwSzettek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgwSzettek.Dock = System.Windows.Forms.DockStyle.Fill;
            dgwSzettek.Location = new System.Drawing.Point(0, 0);
            dgwSzettek.Name = "dgwSzettek";
            dgwSzettek.ReadOnly = true;
            dgwSzettek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgwSzettek.Size = new System.Drawing.Size(801, 544);
            dgwSzettek.TabIndex = 0;
            // 
            // btnTermekKivalasztasa
            // 
            btnTermekKivalasztasa.Location = new System.Drawing.Point(243, 8);
            btnTermekKivalasztasa.Name = "btnTermekKivalasztasa";
            btnTermekKivalasztasa.Size = new System.Drawing.Size(120, 23);
            btnTermekKivalasztasa.TabIndex = 3;
            btnTermekKivalasztasa.Text = "Termék kiválasztása";
            btnTermekKivalasztasa.UseVisualStyleBackColor = true;
            btnTermekKivalasztasa.Click += btnTermekKivalasztasa_Click;
            // 
            // txbTermek
            // 
            txbTermek.Enabled = false;
            txbTermek.Location = new System.Drawing.Point(369, 10);
            txbTermek.Name = "txbTermek";
            txbTermek.Size = new System.Drawing.Size(158, 20);
            txbTermek.TabIndex = 4;
            // 
            // btnTorolTermekKivalasztast
            // 
            btnTorolTermekKivalasztast.Location = new System.Drawing.Point(533, 9);
            btnTorolTermekKivalasztast.Name = "btnTorolTermekKivalasztast";
            btnTorolTermekKivalasztast.Size = new System.Drawing.Size(103, 23);
            btnTorolTermekKivalasztast.TabIndex = 5;
            btnTorolTermekKivalasztast.Text = "Kivalasztast töröl";
            btnTorolTermekKivalasztast.UseVisualStyleBackColor = true;
            btnTorolTermekKivalasztast.Click += btnTorolTermekKivalasztast_Click;
            // 
            // termekSzettKeresese
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(801, 582);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Name = "termekSzettKeresese";
            Text = "Termékszettek keresése";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgwSzettek).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
