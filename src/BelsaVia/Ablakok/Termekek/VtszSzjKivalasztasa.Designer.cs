namespace BelsaVia.Ablakok.Termekek
{
    partial class VtszSzjKivalasztasa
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
            panel1 = new System.Windows.Forms.Panel();
            btnKereses = new System.Windows.Forms.Button();
            rbSZJ = new System.Windows.Forms.RadioButton();
            rbVtsz = new System.Windows.Forms.RadioButton();
            btnKivalaszt = new System.Windows.Forms.Button();
            txbToredek = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btnKereses);
            panel1.Controls.Add(rbSZJ);
            panel1.Controls.Add(rbVtsz);
            panel1.Controls.Add(btnKivalaszt);
            panel1.Controls.Add(txbToredek);
            panel1.Controls.Add(label1);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(774, 48);
            panel1.TabIndex = 0;
            // 
            // btnKereses
            // 
            btnKereses.Location = new System.Drawing.Point(459, 10);
            btnKereses.Name = "btnKereses";
            btnKereses.Size = new System.Drawing.Size(75, 23);
            btnKereses.TabIndex = 5;
            btnKereses.Text = "Keresés";
            btnKereses.UseVisualStyleBackColor = true;
            btnKereses.Click += btnKereses_Click;
            // 
            // rbSZJ
            // 
            rbSZJ.AutoSize = true;
            rbSZJ.Location = new System.Drawing.Point(409, 13);
            rbSZJ.Name = "rbSZJ";
            rbSZJ.Size = new System.Drawing.Size(44, 17);
            rbSZJ.TabIndex = 4;
            rbSZJ.Text = "SZJ";
            rbSZJ.UseVisualStyleBackColor = true;
            rbSZJ.CheckedChanged += rbSZJ_CheckedChanged;
            // 
            // rbVtsz
            // 
            rbVtsz.AutoSize = true;
            rbVtsz.Checked = true;
            rbVtsz.Location = new System.Drawing.Point(350, 13);
            rbVtsz.Name = "rbVtsz";
            rbVtsz.Size = new System.Drawing.Size(53, 17);
            rbVtsz.TabIndex = 3;
            rbVtsz.TabStop = true;
            rbVtsz.Text = "VTSZ";
            rbVtsz.UseVisualStyleBackColor = true;
            // 
            // btnKivalaszt
            // 
            btnKivalaszt.Location = new System.Drawing.Point(678, 10);
            btnKivalaszt.Name = "btnKivalaszt";
            btnKivalaszt.Size = new System.Drawing.Size(75, 23);
            btnKivalaszt.TabIndex = 2;
            btnKivalaszt.Text = "Kiválaszt";
            btnKivalaszt.UseVisualStyleBackColor = true;
            btnKivalaszt.Click += btnKivalaszt_Click;
            // 
            // txbToredek
            // 
            txbToredek.Location = new System.Drawing.Point(118, 12);
            txbToredek.Name = "txbToredek";
            txbToredek.Size = new System.Drawing.Size(228, 20);
            txbToredek.TabIndex = 1;
            txbToredek.TextChanged += txbToredek_TextChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(97, 13);
            label1.TabIndex = 0;
            label1.Text = "Keresendő töredék";
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(0, 48);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new System.Drawing.Size(774, 340);
            dataGridView1.TabIndex = 1;
            // 
            // VtszSzjKivalasztasa
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(774, 388);
            Controls.Add(dataGridView1);
            Controls.Add(panel1);
            Name = "VtszSzjKivalasztasa";
            Text = "VtszSzj Kiválasztása";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnKivalaszt;
        private System.Windows.Forms.TextBox txbToredek;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.RadioButton rbSZJ;
        private System.Windows.Forms.RadioButton rbVtsz;
        private System.Windows.Forms.Button btnKereses;
    }
}
