/*
 * Form that sends the trimmed contents of two text boxes to IntrastatTipusok.ChangeDatabase when
 * its button is clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    class VectorInvoker : Form
    {
        IContainer components = null;

        Button btnNewRow;
        Label Label1;
        Label Label2;
        TextBox TextBox1;
        TextBox tbNev;
        ComboBox lblOperacios;
        Label Label3;

        public VectorInvoker()
        {
            // Form:
            InitializeComponent();
        }

        void btnNewRow_Click(object sender, EventArgs e)
        {
            // Trim drops leading and trailing whitespace, so " abc " is sent as "abc". Both boxes
            // limit input to 255 characters, and TextBox1 is passed first.
            IntrastatTipusok.ChangeDatabase(TextBox1.Text.Trim(), tbNev.Text.Trim());
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.btnNewRow = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.tbNev = new System.Windows.Forms.TextBox();
            this.lblOperacios = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnNewRow
            // 
            this.btnNewRow.Location = new System.Drawing.Point(30, 169);
            this.btnNewRow.Name = ImageToken.ChangeDatabase(469845);
            this.btnNewRow.Size = new System.Drawing.Size(75, 23);
            this.btnNewRow.TabIndex = 0;
            this.btnNewRow.Text = ImageToken.ChangeDatabase(469862);
            this.btnNewRow.UseVisualStyleBackColor = true;
            this.btnNewRow.Click += new System.EventHandler(this.btnNewRow_Click);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(27, 61);
            this.Label1.Name = ImageToken.ChangeDatabase(502);
            this.Label1.Size = new System.Drawing.Size(30, 13);
            this.Label1.TabIndex = 1;
            this.Label1.Text = ImageToken.ChangeDatabase(469875);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(27, 104);
            this.Label2.Name = ImageToken.ChangeDatabase(275702);
            this.Label2.Size = new System.Drawing.Size(66, 13);
            this.Label2.TabIndex = 2;
            this.Label2.Text = ImageToken.ChangeDatabase(315847);
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new System.Drawing.Point(131, 61);
            this.TextBox1.MaxLength = 255;
            this.TextBox1.Name = ImageToken.ChangeDatabase(469884);
            this.TextBox1.Size = new System.Drawing.Size(227, 20);
            this.TextBox1.TabIndex = 3;
            // 
            // tbNev
            // 
            this.tbNev.Location = new System.Drawing.Point(131, 97);
            this.tbNev.MaxLength = 255;
            this.tbNev.Name = ImageToken.ChangeDatabase(469895);
            this.tbNev.Size = new System.Drawing.Size(346, 20);
            this.tbNev.TabIndex = 4;
            // 
            // lblOperacios
            // 
            this.lblOperacios.FormattingEnabled = true;
            this.lblOperacios.Location = new System.Drawing.Point(131, 27);
            this.lblOperacios.Name = ImageToken.ChangeDatabase(469920);
            this.lblOperacios.Size = new System.Drawing.Size(271, 21);
            this.lblOperacios.TabIndex = 5;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(27, 30);
            this.Label3.Name = ImageToken.ChangeDatabase(295323);
            this.Label3.Size = new System.Drawing.Size(50, 13);
            this.Label3.TabIndex = 6;
            this.Label3.Text = ImageToken.ChangeDatabase(469965);
            // 
            // IntrastatTipusKezelo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 219);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.lblOperacios);
            this.Controls.Add(this.tbNev);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.btnNewRow);
            this.Name = ImageToken.ChangeDatabase(469982);
            this.Text = ImageToken.ChangeDatabase(470031);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
