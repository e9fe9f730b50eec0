/*
 * Lays out a category-editing window. It has a name box capped at 12 characters, ten numeric boxes
 * each with a caption and a "db" label, and Módosítás and Mégsem buttons wired to Ok and Megse,
 * with Enter and Escape mapped to those buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElveRo
{
    partial class KedvezmenyKategoria_modosit : Form
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Tab indices run from the name box, through the number boxes from top to bottom, to the
        /// two buttons.
        /// </summary>
        private void InitializeComponent()
        {


            this.tbNev = new System.Windows.Forms.TextBox();
            this.Ok_gomb = new System.Windows.Forms.Button();
            this.lNev = new System.Windows.Forms.Label();
            this.lLaminálás = new System.Windows.Forms.Label();
            this.laminalas = new System.Windows.Forms.TextBox();
            this.Megse_gomb = new System.Windows.Forms.Button();
            this.lStepL = new System.Windows.Forms.Label();
            this.stepLaminalas = new System.Windows.Forms.TextBox();
            this.lOutL = new System.Windows.Forms.Label();
            this.outPolc = new System.Windows.Forms.TextBox();
            this.lStepP = new System.Windows.Forms.Label();
            this.stepPolc = new System.Windows.Forms.TextBox();
            this.lOutP = new System.Windows.Forms.Label();
            this.polcz = new System.Windows.Forms.TextBox();
            this.lStepG = new System.Windows.Forms.Label();
            this.stepGerinc = new System.Windows.Forms.TextBox();
            this.lOutG = new System.Windows.Forms.Label();
            this.gerinc = new System.Windows.Forms.TextBox();
            this.lOutS = new System.Windows.Forms.Label();
            this.spiral = new System.Windows.Forms.TextBox();
            this.lOutG2 = new System.Windows.Forms.Label();
            this.outGerinc = new System.Windows.Forms.TextBox();
            this.lOutS2 = new System.Windows.Forms.Label();
            this.outSpiral = new System.Windows.Forms.TextBox();
            this.lSpiral = new System.Windows.Forms.Label();
            this.lGerinc = new System.Windows.Forms.Label();
            this.lOutSpiralDb = new System.Windows.Forms.Label();
            this.lOutSpiral = new System.Windows.Forms.Label();
            this.lOutGerinc = new System.Windows.Forms.Label();
            this.lStepGerinc = new System.Windows.Forms.Label();
            this.lPolcDb = new System.Windows.Forms.Label();
            this.lStepPolc = new System.Windows.Forms.Label();
            this.lOutPolcDb = new System.Windows.Forms.Label();
            this.lStepLaminalas = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbNev
            // 
            this.tbNev.Location = new System.Drawing.Point(73, 12);
            this.tbNev.MaxLength = 12;
            this.tbNev.Name = "tbNev";
            this.tbNev.Size = new System.Drawing.Size(77, 20);
            this.tbNev.TabIndex = 0;
            // 
            // Ok_gomb
            // 
            this.Ok_gomb.Location = new System.Drawing.Point(96, 300);
            this.Ok_gomb.Name = "Ok_gomb";
            this.Ok_gomb.Size = new System.Drawing.Size(75, 23);
            this.Ok_gomb.TabIndex = 11;
            this.Ok_gomb.Text = "Módosítás";
            this.Ok_gomb.UseVisualStyleBackColor = true;
            this.Ok_gomb.Click += new System.EventHandler(this.Ok);
            // 
            // lNev
            // 
            this.lNev.AutoSize = true;
            this.lNev.Location = new System.Drawing.Point(12, 15);
            this.lNev.Name = "lNev";
            this.lNev.Size = new System.Drawing.Size(55, 13);
            this.lNev.TabIndex = 2;
            this.lNev.Text = "Kategória:";
            // 
            // lLaminálás
            // 
            this.lLaminálás.AutoSize = true;
            this.lLaminálás.Location = new System.Drawing.Point(156, 143);
            this.lLaminálás.Name = "lLaminálás";
            this.lLaminálás.Size = new System.Drawing.Size(15, 13);
            this.lLaminálás.TabIndex = 35;
            this.lLaminálás.Text = "db";
            // 
            // laminalas
            // 
            this.laminalas.Location = new System.Drawing.Point(97, 140);
            this.laminalas.Name = "laminalas";
            this.laminalas.Size = new System.Drawing.Size(53, 20);
            this.laminalas.TabIndex = 5;
            // 
            // Megse_gomb
            // 
            this.Megse_gomb.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Megse_gomb.Location = new System.Drawing.Point(13, 300);
            this.Megse_gomb.Name = "Megse_gomb";
            this.Megse_gomb.Size = new System.Drawing.Size(75, 23);
            this.Megse_gomb.TabIndex = 12;
            this.Megse_gomb.Text = "Mégsem";
            this.Megse_gomb.UseVisualStyleBackColor = true;
            this.Megse_gomb.Click += new System.EventHandler(this.Megse);
            // 
            // lStepL
            // 
            this.lStepL.AutoSize = true;
            this.lStepL.Location = new System.Drawing.Point(12, 143);
            this.lStepL.Name = "lStepL";
            this.lStepL.Size = new System.Drawing.Size(63, 13);
            this.lStepL.TabIndex = 34;
            this.lStepL.Text = "Laminálás :";
            // 
            // stepLaminalas
            // 
            this.stepLaminalas.Location = new System.Drawing.Point(97, 166);
            this.stepLaminalas.Name = "stepLaminalas";
            this.stepLaminalas.Size = new System.Drawing.Size(53, 20);
            this.stepLaminalas.TabIndex = 6;
            // 
            // lStepLaminalas
            // 
            this.lStepLaminalas.AutoSize = true;
            this.lStepLaminalas.Location = new System.Drawing.Point(12, 169);
            this.lStepLaminalas.Name = "lStepLaminalas";
            this.lStepLaminalas.Size = new System.Drawing.Size(63, 13);
            this.lStepLaminalas.TabIndex = 41;
            this.lStepLaminalas.Text = "Lam. lépés :";
            // 
            // lOutL
            // 
            this.lOutL.AutoSize = true;
            this.lOutL.Location = new System.Drawing.Point(156, 169);
            this.lOutL.Name = "lOutL";
            this.lOutL.Size = new System.Drawing.Size(15, 13);
            this.lOutL.TabIndex = 42;
            this.lOutL.Text = "db";
            // 
            // outPolc
            // 
            this.outPolc.Location = new System.Drawing.Point(97, 190);
            this.outPolc.Name = "outPolc";
            this.outPolc.Size = new System.Drawing.Size(53, 20);
            this.outPolc.TabIndex = 7;
            // 
            // lStepP
            // 
            this.lStepP.AutoSize = true;
            this.lStepP.Location = new System.Drawing.Point(12, 193);
            this.lStepP.Name = "lStepP";
            this.lStepP.Size = new System.Drawing.Size(63, 13);
            this.lStepP.TabIndex = 43;
            this.lStepP.Text = "Polc ki :";
            // 
            // lOutPolcDb
            // 
            this.lOutPolcDb.AutoSize = true;
            this.lOutPolcDb.Location = new System.Drawing.Point(156, 193);
            this.lOutPolcDb.Name = "lOutPolcDb";
            this.lOutPolcDb.Size = new System.Drawing.Size(15, 13);
            this.lOutPolcDb.TabIndex = 44;
            this.lOutPolcDb.Text = "db";
            // 
            // stepPolc
            // 
            this.stepPolc.Location = new System.Drawing.Point(97, 214);
            this.stepPolc.Name = "stepPolc";
            this.stepPolc.Size = new System.Drawing.Size(53, 20);
            this.stepPolc.TabIndex = 8;
            // 
            // lStepPolc
            // 
            this.lStepPolc.AutoSize = true;
            this.lStepPolc.Location = new System.Drawing.Point(12, 217);
            this.lStepPolc.Name = "lStepPolc";
            this.lStepPolc.Size = new System.Drawing.Size(63, 13);
            this.lStepPolc.TabIndex = 45;
            this.lStepPolc.Text = "Polc lépés :";
            // 
            // lOutP
            // 
            this.lOutP.AutoSize = true;
            this.lOutP.Location = new System.Drawing.Point(156, 217);
            this.lOutP.Name = "lOutP";
            this.lOutP.Size = new System.Drawing.Size(15, 13);
            this.lOutP.TabIndex = 46;
            this.lOutP.Text = "db";
            // 
            // polcz
            // 
            this.polcz.Location = new System.Drawing.Point(97, 238);
            this.polcz.Name = "polcz";
            this.polcz.Size = new System.Drawing.Size(53, 20);
            this.polcz.TabIndex = 9;
            // 
            // lStepG
            // 
            this.lStepG.AutoSize = true;
            this.lStepG.Location = new System.Drawing.Point(12, 241);
            this.lStepG.Name = "lStepG";
            this.lStepG.Size = new System.Drawing.Size(63, 13);
            this.lStepG.TabIndex = 47;
            this.lStepG.Text = "Polc be :";
            // 
            // lPolcDb
            // 
            this.lPolcDb.AutoSize = true;
            this.lPolcDb.Location = new System.Drawing.Point(156, 241);
            this.lPolcDb.Name = "lPolcDb";
            this.lPolcDb.Size = new System.Drawing.Size(15, 13);
            this.lPolcDb.TabIndex = 48;
            this.lPolcDb.Text = "db";
            // 
            // stepGerinc
            // 
            this.stepGerinc.Location = new System.Drawing.Point(97, 262);
            this.stepGerinc.Name = "stepGerinc";
            this.stepGerinc.Size = new System.Drawing.Size(53, 20);
            this.stepGerinc.TabIndex = 10;
            // 
            // lStepGerinc
            // 
            this.lStepGerinc.AutoSize = true;
            this.lStepGerinc.Location = new System.Drawing.Point(12, 265);
            this.lStepGerinc.Name = "lStepGerinc";
            this.lStepGerinc.Size = new System.Drawing.Size(69, 13);
            this.lStepGerinc.TabIndex = 49;
            this.lStepGerinc.Text = "Gerinc lépés :";
            // 
            // lOutG
            // 
            this.lOutG.AutoSize = true;
            this.lOutG.Location = new System.Drawing.Point(156, 265);
            this.lOutG.Name = "lOutG";
            this.lOutG.Size = new System.Drawing.Size(15, 13);
            this.lOutG.TabIndex = 50;
            this.lOutG.Text = "db";
            // 
            // gerinc
            // 
            this.gerinc.Location = new System.Drawing.Point(97, 92);
            this.gerinc.Name = "gerinc";
            this.gerinc.Size = new System.Drawing.Size(53, 20);
            this.gerinc.TabIndex = 3;
            // 
            // lGerinc
            // 
            this.lGerinc.AutoSize = true;
            this.lGerinc.Location = new System.Drawing.Point(12, 95);
            this.lGerinc.Name = "lGerinc";
            this.lGerinc.Size = new System.Drawing.Size(63, 13);
            this.lGerinc.TabIndex = 28;
            this.lGerinc.Text = "Gerinc :";
            // 
            // lOutS
            // 
            this.lOutS.AutoSize = true;
            this.lOutS.Location = new System.Drawing.Point(156, 95);
            this.lOutS.Name = "lOutS";
            this.lOutS.Size = new System.Drawing.Size(15, 13);
            this.lOutS.TabIndex = 29;
            this.lOutS.Text = "db";
            // 
            // spiral
            // 
            this.spiral.Location = new System.Drawing.Point(97, 116);
            this.spiral.Name = "spiral";
            this.spiral.Size = new System.Drawing.Size(53, 20);
            this.spiral.TabIndex = 4;
            // 
            // lSpiral
            // 
            this.lSpiral.AutoSize = true;
            this.lSpiral.Location = new System.Drawing.Point(12, 119);
            this.lSpiral.Name = "lSpiral";
            this.lSpiral.Size = new System.Drawing.Size(63, 13);
            this.lSpiral.TabIndex = 31;
            this.lSpiral.Text = "Spirál :";
            // 
            // lOutG2
            // 
            this.lOutG2.AutoSize = true;
            this.lOutG2.Location = new System.Drawing.Point(156, 119);
            this.lOutG2.Name = "lOutG2";
            this.lOutG2.Size = new System.Drawing.Size(15, 13);
            this.lOutG2.TabIndex = 32;
            this.lOutG2.Text = "db";
            // 
            // outGerinc
            // 
            this.outGerinc.Location = new System.Drawing.Point(97, 44);
            this.outGerinc.Name = "outGerinc";
            this.outGerinc.Size = new System.Drawing.Size(53, 20);
            this.outGerinc.TabIndex = 1;
            // 
            // lOutGerinc
            // 
            this.lOutGerinc.AutoSize = true;
            this.lOutGerinc.Location = new System.Drawing.Point(12, 47);
            this.lOutGerinc.Name = "lOutGerinc";
            this.lOutGerinc.Size = new System.Drawing.Size(63, 13);
            this.lOutGerinc.TabIndex = 22;
            this.lOutGerinc.Text = "Gerinc ki :";
            // 
            // lOutS2
            // 
            this.lOutS2.AutoSize = true;
            this.lOutS2.Location = new System.Drawing.Point(156, 47);
            this.lOutS2.Name = "lOutS2";
            this.lOutS2.Size = new System.Drawing.Size(15, 13);
            this.lOutS2.TabIndex = 23;
            this.lOutS2.Text = "db";
            // 
            // outSpiral
            // 
            this.outSpiral.Location = new System.Drawing.Point(97, 68);
            this.outSpiral.Name = "outSpiral";
            this.outSpiral.Size = new System.Drawing.Size(53, 20);
            this.outSpiral.TabIndex = 2;
            // 
            // lOutSpiral
            // 
            this.lOutSpiral.AutoSize = true;
            this.lOutSpiral.Location = new System.Drawing.Point(12, 71);
            this.lOutSpiral.Name = "lOutSpiral";
            this.lOutSpiral.Size = new System.Drawing.Size(63, 13);
            this.lOutSpiral.TabIndex = 25;
            this.lOutSpiral.Text = "Spirál ki :";
            // 
            // lOutSpiralDb
            // 
            this.lOutSpiralDb.AutoSize = true;
            this.lOutSpiralDb.Location = new System.Drawing.Point(156, 71);
            this.lOutSpiralDb.Name = "lOutSpiralDb";
            this.lOutSpiralDb.Size = new System.Drawing.Size(15, 13);
            this.lOutSpiralDb.TabIndex = 26;
            this.lOutSpiralDb.Text = "db";
            // 
            // KedvezmenyKategoria_modosit
            // 
            this.AcceptButton = this.Ok_gomb;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Megse_gomb;
            this.ClientSize = new System.Drawing.Size(185, 335);
            this.Controls.Add(this.lOutG);
            this.Controls.Add(this.stepGerinc);
            this.Controls.Add(this.lStepGerinc);
            this.Controls.Add(this.lPolcDb);
            this.Controls.Add(this.polcz);
            this.Controls.Add(this.lStepG);
            this.Controls.Add(this.lOutP);
            this.Controls.Add(this.stepPolc);
            this.Controls.Add(this.lStepPolc);
            this.Controls.Add(this.lOutPolcDb);
            this.Controls.Add(this.outPolc);
            this.Controls.Add(this.lStepP);
            this.Controls.Add(this.lOutL);
            this.Controls.Add(this.stepLaminalas);
            this.Controls.Add(this.lStepLaminalas);
            this.Controls.Add(this.Megse_gomb);
            this.Controls.Add(this.lLaminálás);
            this.Controls.Add(this.laminalas);
            this.Controls.Add(this.lStepL);
            this.Controls.Add(this.lOutG2);
            this.Controls.Add(this.spiral);
            this.Controls.Add(this.lSpiral);
            this.Controls.Add(this.lOutS);
            this.Controls.Add(this.gerinc);
            this.Controls.Add(this.lGerinc);
            this.Controls.Add(this.lOutSpiralDb);
            this.Controls.Add(this.outSpiral);
            this.Controls.Add(this.lOutSpiral);
            this.Controls.Add(this.lOutS2);
            this.Controls.Add(this.outGerinc);
            this.Controls.Add(this.lOutGerinc);
            this.Controls.Add(this.lNev);
            this.Controls.Add(this.Ok_gomb);
            this.Controls.Add(this.tbNev);
            this.Name = "KedvezmenyKategoria_modosit";
            this.Text = "KedvezményKategória módosítás";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// These fields stay null until InitializeComponent runs, and the constructor calls it
        /// before selecting tbNev.
        /// </summary>
        private System.Windows.Forms.Label lOutG;
        private System.Windows.Forms.TextBox gerinc;
        private System.Windows.Forms.Label lOutS;
        private System.Windows.Forms.TextBox spiral;
        private System.Windows.Forms.Label lOutG2;
        private System.Windows.Forms.TextBox outGerinc;
        private System.Windows.Forms.Label lOutS2;
        private System.Windows.Forms.TextBox outSpiral;
        private System.Windows.Forms.Label lStepL;
        private System.Windows.Forms.Label lStepP;
        /// <summary>
        /// Ok reads the ten number boxes in tab order, outGerinc first and stepGerinc last, and any
        /// value that fails to parse skips the save and is logged.
        /// </summary>
        private System.Windows.Forms.TextBox outPolc;
        private System.Windows.Forms.Label lStepG;
        private System.Windows.Forms.Label lOutL;
        private System.Windows.Forms.TextBox stepLaminalas;
        private System.Windows.Forms.Label lOutP;
        private System.Windows.Forms.TextBox stepPolc;
        private System.Windows.Forms.TextBox stepGerinc;
        private System.Windows.Forms.TextBox polcz;
        private System.Windows.Forms.TextBox tbNev;
        private System.Windows.Forms.Button Ok_gomb;
        private System.Windows.Forms.Label lNev;
        private System.Windows.Forms.Label lLaminálás;
        private System.Windows.Forms.TextBox laminalas;
        private System.Windows.Forms.Button Megse_gomb;
        private System.Windows.Forms.Label lSpiral;
        private System.Windows.Forms.Label lGerinc;
        private System.Windows.Forms.Label lOutSpiralDb;
        private System.Windows.Forms.Label lOutSpiral;
        private System.Windows.Forms.Label lOutGerinc;
        private System.Windows.Forms.Label lStepGerinc;
        private System.Windows.Forms.Label lPolcDb;
        private System.Windows.Forms.Label lStepPolc;
        private System.Windows.Forms.Label lOutPolcDb;
        private System.Windows.Forms.Label lStepLaminalas;
    }
}
