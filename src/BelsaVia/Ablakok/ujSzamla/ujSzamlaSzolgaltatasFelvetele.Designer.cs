using System;

namespace BelsaVia.Ablakok.ujSzamla
{
    partial class ujSzamlaSzolgaltatasFelvetele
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
            this.btnFelvetel = new System.Windows.Forms.Button();
            this.txbMegnevezes = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txbListaar = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbxAfa = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbxKedvezmeny = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxMennyEgys = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txbSZJSzam = new System.Windows.Forms.TextBox();
            this.txbVonalkod = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnFelvetel
            // 
            this.btnFelvetel.Location = new System.Drawing.Point(419, 91);
            this.btnFelvetel.Name = "btnFelvetel";
            this.btnFelvetel.Size = new System.Drawing.Size(101, 23);
            this.btnFelvetel.TabIndex = 9;
            this.btnFelvetel.Text = "Felvétel";
            this.btnFelvetel.UseVisualStyleBackColor = true;
            this.btnFelvetel.Click += new System.EventHandler(this.button1_Click);
            // 
            // txbMegnevezes
            // 
            this.txbMegnevezes.Location = new System.Drawing.Point(115, 10);
            this.txbMegnevezes.Name = "txbMegnevezes";
            this.txbMegnevezes.Size = new System.Drawing.Size(129, 20);
            this.txbMegnevezes.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Megnevezés";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(504, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 13);
            this.label9.TabIndex = 245;
            this.label9.Text = "Ft";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(256, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 244;
            this.label8.Text = "Bruttó listaár*";
            // 
            // txbListaar
            // 
            this.txbListaar.Location = new System.Drawing.Point(381, 38);
            this.txbListaar.Name = "txbListaar";
            this.txbListaar.Size = new System.Drawing.Size(117, 20);
            this.txbListaar.TabIndex = 6;
            this.txbListaar.TextChanged += new System.EventHandler(this.txbListaar_TextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(233, 67);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(15, 13);
            this.label19.TabIndex = 253;
            this.label19.Text = "%";
            // 
            // cbxAfa
            // 
            this.cbxAfa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAfa.FormattingEnabled = true;
            this.cbxAfa.Location = new System.Drawing.Point(115, 64);
            this.cbxAfa.Name = "cbxAfa";
            this.cbxAfa.Size = new System.Drawing.Size(112, 21);
            this.cbxAfa.TabIndex = 4;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(16, 67);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(67, 13);
            this.label20.TabIndex = 252;
            this.label20.Text = "Áfa tartalom*";
            // 
            // cbxKedvezmeny
            // 
            this.cbxKedvezmeny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxKedvezmeny.FormattingEnabled = true;
            this.cbxKedvezmeny.Location = new System.Drawing.Point(381, 10);
            this.cbxKedvezmeny.Name = "cbxKedvezmeny";
            this.cbxKedvezmeny.Size = new System.Drawing.Size(139, 21);
            this.cbxKedvezmeny.Sorted = true;
            this.cbxKedvezmeny.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(256, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 255;
            this.label5.Text = "Kedvezmény*";
            // 
            // cbxMennyEgys
            // 
            this.cbxMennyEgys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMennyEgys.FormattingEnabled = true;
            this.cbxMennyEgys.Location = new System.Drawing.Point(381, 64);
            this.cbxMennyEgys.Name = "cbxMennyEgys";
            this.cbxMennyEgys.Size = new System.Drawing.Size(139, 21);
            this.cbxMennyEgys.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(256, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 257;
            this.label4.Text = "Mennyiségi egység *";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 258;
            this.label6.Text = "SZJ szám*";
            // 
            // txbSZJSzam
            // 
            this.txbSZJSzam.Location = new System.Drawing.Point(115, 92);
            this.txbSZJSzam.Name = "txbSZJSzam";
            this.txbSZJSzam.Size = new System.Drawing.Size(129, 20);
            this.txbSZJSzam.TabIndex = 8;
            // 
            // txbVonalkod
            // 
            this.txbVonalkod.Location = new System.Drawing.Point(115, 36);
            this.txbVonalkod.Name = "txbVonalkod";
            this.txbVonalkod.Size = new System.Drawing.Size(129, 20);
            this.txbVonalkod.TabIndex = 259;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 260;
            this.label1.Text = "Vonalkód";
            // 
            // ujSzamlaSzolgaltatasFelvetele
            // 
            this.AcceptButton = this.btnFelvetel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 126);
            this.Controls.Add(this.txbVonalkod);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbSZJSzam);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbxMennyEgys);
            this.Controls.Add(this.cbxKedvezmeny);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cbxAfa);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txbListaar);
            this.Controls.Add(this.txbMegnevezes);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnFelvetel);
            this.Name = "ujSzamlaSzolgaltatasFelvetele";
            this.Text = "Új szolgáltatás felvétele";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnFelvetel;
        private System.Windows.Forms.TextBox txbMegnevezes;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txbListaar;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbxAfa;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbxKedvezmeny;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxMennyEgys;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbSZJSzam;
        private System.Windows.Forms.TextBox txbVonalkod;
        private System.Windows.Forms.Label label1;
    }
}
