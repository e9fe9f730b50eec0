namespace BelsaVia.Ablakok.Beallitas.Torzs
{
    partial class mennyisegiEgysegekKezelese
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
            this.txbKijelolt = new System.Windows.Forms.TextBox();
            this.btnUj = new System.Windows.Forms.Button();
            this.btnModosit = new System.Windows.Forms.Button();
            this.lbxMEk = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTorol = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txbKijelolt
            // 
            this.txbKijelolt.Location = new System.Drawing.Point(15, 155);
            this.txbKijelolt.Name = "txbKijelolt";
            this.txbKijelolt.Size = new System.Drawing.Size(221, 20);
            this.txbKijelolt.TabIndex = 0;
            // 
            // btnUj
            // 
            this.btnUj.Location = new System.Drawing.Point(66, 181);
            this.btnUj.Name = "btnUj";
            this.btnUj.Size = new System.Drawing.Size(89, 23);
            this.btnUj.TabIndex = 2;
            this.btnUj.Text = "Felvesz újként";
            this.btnUj.UseVisualStyleBackColor = true;
            this.btnUj.Click += new System.EventHandler(this.btnUj_Click);
            // 
            // btnModosit
            // 
            this.btnModosit.Location = new System.Drawing.Point(161, 181);
            this.btnModosit.Name = "btnModosit";
            this.btnModosit.Size = new System.Drawing.Size(75, 23);
            this.btnModosit.TabIndex = 3;
            this.btnModosit.Text = "Módosít";
            this.btnModosit.UseVisualStyleBackColor = true;
            this.btnModosit.Click += new System.EventHandler(this.btnModosit_Click);
            // 
            // lbxMEk
            // 
            this.lbxMEk.FormattingEnabled = true;
            this.lbxMEk.Location = new System.Drawing.Point(15, 25);
            this.lbxMEk.Name = "lbxMEk";
            this.lbxMEk.Size = new System.Drawing.Size(221, 95);
            this.lbxMEk.TabIndex = 4;
            this.lbxMEk.SelectedIndexChanged += new System.EventHandler(this.lbxMEk_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "A rendszerben szereplő mennyiségi egységek:";
            // 
            // btnTorol
            // 
            this.btnTorol.Location = new System.Drawing.Point(161, 126);
            this.btnTorol.Name = "btnTorol";
            this.btnTorol.Size = new System.Drawing.Size(75, 23);
            this.btnTorol.TabIndex = 1;
            this.btnTorol.Text = "Töröl";
            this.btnTorol.UseVisualStyleBackColor = true;
            this.btnTorol.Click += new System.EventHandler(this.btnTorol_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "A kijelölt elem:";
            // 
            // mennyisegiEgysegekKezelese
            // 
            this.AcceptButton = this.btnModosit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 215);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnTorol);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbxMEk);
            this.Controls.Add(this.btnModosit);
            this.Controls.Add(this.btnUj);
            this.Controls.Add(this.txbKijelolt);
            this.Name = "mennyisegiEgysegekKezelese";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mennyiségi egységek";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txbKijelolt;
        private System.Windows.Forms.Button btnUj;
        private System.Windows.Forms.Button btnModosit;
        private System.Windows.Forms.ListBox lbxMEk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnTorol;
        private System.Windows.Forms.Label label2;
    }
}
