using System;
using System.Windows.Forms;
using BelsaVia.Szamlak;
using System.Drawing;

namespace BelsaVia.Ablakok.Beállítások
{
    partial class SzamlaTulajdonsagBeallitasok
    {
        private System.ComponentModel.IContainer components = null;
        private Button _btnMentes;
        private Button _btnMegse;
        private Label label1;
        private Label label2;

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
            this._btnMentes = new System.Windows.Forms.Button();
            this._btnMegse = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _btnMentes
            // 
            this._btnMentes.Location = new System.Drawing.Point(12, 12);
            this._btnMentes.Name = "_btnMentes";
            this._btnMentes.Size = new System.Drawing.Size(75, 23);
            this._btnMentes.TabIndex = 3;
            this._btnMentes.Text = "Mentés";
            this._btnMentes.UseVisualStyleBackColor = true;
            this._btnMentes.Click += new System.EventHandler(this.BtnMentesClick);
            // 
            // _btnMegse
            // 
            this._btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnMegse.Location = new System.Drawing.Point(93, 12);
            this._btnMegse.Name = "_btnMegse";
            this._btnMegse.Size = new System.Drawing.Size(75, 23);
            this._btnMegse.TabIndex = 2;
            this._btnMegse.Text = "Mégse";
            this._btnMegse.UseVisualStyleBackColor = true;
            this._btnMegse.Click += new System.EventHandler(this._btnMegse_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(172, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Megnevezés";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(326, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Alapértelmezett érték";
            // 
            // SzamlaTulajdonsagBeallitasok
            // 
            this.AcceptButton = this._btnMentes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnMegse;
            this.ClientSize = new System.Drawing.Size(488, 547);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._btnMentes);
            this.Controls.Add(this._btnMegse);
            this.Name = "SzamlaTulajdonsagBeallitasok";
            this.Text = "Számlatulajdonságok beállításai";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
