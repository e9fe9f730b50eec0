/*
 * Displays one service record handed in by the caller and lets the user record how it was
 * resolved, then saves and prints it. The constructor fills the fault section from the record and
 * fills the resolution section only if the record is already marked resolved. The save-and-print
 * button first copies the resolution fields and the fault description back into the same object.
 * It marks the record resolved and stores it through Adattar.modifySzerviz. It then calls Nyomtat
 * once per copy chosen with the radio buttons, and closes the form only if every step succeeded.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.SzervizNS
{
    /// <summary>
    /// Customer, dates, item, article number, serial number and the two item flags are shown but
    /// never written back, so edits to them are lost on save.
    /// </summary>
    internal class SzervizMegjeleniteseLerendezese : Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.lblVasarloNeve = new System.Windows.Forms.Label();
            this.lblAtvetelIdeje = new System.Windows.Forms.Label();
            this.lblVarhatoAtadas = new System.Windows.Forms.Label();
            this.lblMunkalapszam = new System.Windows.Forms.Label();
            this.lblMegnevezes = new System.Windows.Forms.Label();
            this.lblCikkszam = new System.Windows.Forms.Label();
            this.lblGyariSzam = new System.Windows.Forms.Label();
            this.lblHibaLeirasa = new System.Windows.Forms.Label();
            this.txbVasarlo = new System.Windows.Forms.TextBox();
            this.txbAtvetelIdeje = new System.Windows.Forms.TextBox();
            this.txbMegnevezes = new System.Windows.Forms.TextBox();
            this.txbVarhatoAtadas = new System.Windows.Forms.TextBox();
            this.txbCikkszam = new System.Windows.Forms.TextBox();
            this.txbGyariszam = new System.Windows.Forms.TextBox();
            this.ckbGarancialis = new System.Windows.Forms.CheckBox();
            this.ckbHaromNaposTermek = new System.Windows.Forms.CheckBox();
            this.ckbJavitva = new System.Windows.Forms.CheckBox();
            this.ckbCserelve = new System.Windows.Forms.CheckBox();
            this.ckbGaranciasHiba = new System.Windows.Forms.CheckBox();
            this.txbHibaLeirasa = new System.Windows.Forms.TextBox();
            this.gpHibaBejegyzes = new System.Windows.Forms.GroupBox();
            this.txbSzamlaSorszama = new System.Windows.Forms.TextBox();
            this.lblSzamlaSorszama = new System.Windows.Forms.Label();
            this.gpSzervizBejegyzes = new System.Windows.Forms.GroupBox();
            this.txbSzervizFeljegyzes = new System.Windows.Forms.TextBox();
            this.lblSzervizFeljegyzes = new System.Windows.Forms.Label();
            this.ckbNemJavithato = new System.Windows.Forms.CheckBox();
            this.txbJavitasiDij = new System.Windows.Forms.TextBox();
            this.lblJavitasiDij = new System.Windows.Forms.Label();
            this.lblMunkalapszamV = new System.Windows.Forms.Label();
            this.btnMentesEsNyomtatas = new System.Windows.Forms.Button();
            this.rb0 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.gpHibaBejegyzes.SuspendLayout();
            this.gpSzervizBejegyzes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblVasarloNeve
            // 
            this.lblVasarloNeve.AutoSize = true;
            this.lblVasarloNeve.Location = new System.Drawing.Point(9, 20);
            this.lblVasarloNeve.Name = "lblVasarloNeve";
            this.lblVasarloNeve.Size = new System.Drawing.Size(99, 13);
            this.lblVasarloNeve.TabIndex = 0;
            this.lblVasarloNeve.Text = "Vásárló neve, címe";
            // 
            // lblAtvetelIdeje
            // 
            this.lblAtvetelIdeje.AutoSize = true;
            this.lblAtvetelIdeje.Location = new System.Drawing.Point(9, 46);
            this.lblAtvetelIdeje.Name = "lblAtvetelIdeje";
            this.lblAtvetelIdeje.Size = new System.Drawing.Size(65, 13);
            this.lblAtvetelIdeje.TabIndex = 1;
            this.lblAtvetelIdeje.Text = "Átvétel ideje";
            // 
            // lblVarhatoAtadas
            // 
            this.lblVarhatoAtadas.AutoSize = true;
            this.lblVarhatoAtadas.Location = new System.Drawing.Point(275, 46);
            this.lblVarhatoAtadas.Name = "lblVarhatoAtadas";
            this.lblVarhatoAtadas.Size = new System.Drawing.Size(79, 13);
            this.lblVarhatoAtadas.TabIndex = 4;
            this.lblVarhatoAtadas.Text = "Várható átadás";
            // 
            // lblMunkalapszam
            // 
            this.lblMunkalapszam.AutoSize = true;
            this.lblMunkalapszam.Location = new System.Drawing.Point(518, 22);
            this.lblMunkalapszam.Name = "lblMunkalapszam";
            this.lblMunkalapszam.Size = new System.Drawing.Size(78, 13);
            this.lblMunkalapszam.TabIndex = 6;
            this.lblMunkalapszam.Text = "Munkalapszám";
            // 
            // lblMegnevezes
            // 
            this.lblMegnevezes.AutoSize = true;
            this.lblMegnevezes.Location = new System.Drawing.Point(9, 72);
            this.lblMegnevezes.Name = "lblMegnevezes";
            this.lblMegnevezes.Size = new System.Drawing.Size(68, 13);
            this.lblMegnevezes.TabIndex = 8;
            this.lblMegnevezes.Text = "Megnevezés";
            // 
            // lblCikkszam
            // 
            this.lblCikkszam.AutoSize = true;
            this.lblCikkszam.Location = new System.Drawing.Point(9, 151);
            this.lblCikkszam.Name = "lblCikkszam";
            this.lblCikkszam.Size = new System.Drawing.Size(52, 13);
            this.lblCikkszam.TabIndex = 10;
            this.lblCikkszam.Text = "Cikkszám";
            // 
            // lblGyariSzam
            // 
            this.lblGyariSzam.AutoSize = true;
            this.lblGyariSzam.Location = new System.Drawing.Point(9, 177);
            this.lblGyariSzam.Name = "lblGyariSzam";
            this.lblGyariSzam.Size = new System.Drawing.Size(58, 13);
            this.lblGyariSzam.TabIndex = 11;
            this.lblGyariSzam.Text = "Gyári szám";
            // 
            // lblHibaLeirasa
            // 
            this.lblHibaLeirasa.AutoSize = true;
            this.lblHibaLeirasa.Location = new System.Drawing.Point(9, 235);
            this.lblHibaLeirasa.Name = "lblHibaLeirasa";
            this.lblHibaLeirasa.Size = new System.Drawing.Size(64, 13);
            this.lblHibaLeirasa.TabIndex = 15;
            this.lblHibaLeirasa.Text = "Hiba leírása";
            // 
            // txbVasarlo
            // 
            this.txbVasarlo.Location = new System.Drawing.Point(143, 17);
            this.txbVasarlo.Name = "txbVasarlo";
            this.txbVasarlo.Size = new System.Drawing.Size(345, 20);
            this.txbVasarlo.TabIndex = 16;
            // 
            // txbAtvetelIdeje
            // 
            this.txbAtvetelIdeje.Location = new System.Drawing.Point(143, 43);
            this.txbAtvetelIdeje.Name = "txbAtvetelIdeje";
            this.txbAtvetelIdeje.Size = new System.Drawing.Size(100, 20);
            this.txbAtvetelIdeje.TabIndex = 17;
            // 
            // txbMegnevezes
            // 
            this.txbMegnevezes.Location = new System.Drawing.Point(143, 69);
            this.txbMegnevezes.Multiline = true;
            this.txbMegnevezes.Name = "txbMegnevezes";
            this.txbMegnevezes.Size = new System.Drawing.Size(345, 63);
            this.txbMegnevezes.TabIndex = 18;
            // 
            // txbVarhatoAtadas
            // 
            this.txbVarhatoAtadas.Location = new System.Drawing.Point(387, 43);
            this.txbVarhatoAtadas.Name = "txbVarhatoAtadas";
            this.txbVarhatoAtadas.Size = new System.Drawing.Size(100, 20);
            this.txbVarhatoAtadas.TabIndex = 19;
            // 
            // txbCikkszam
            // 
            this.txbCikkszam.Location = new System.Drawing.Point(116, 148);
            this.txbCikkszam.Name = "txbCikkszam";
            this.txbCikkszam.Size = new System.Drawing.Size(127, 20);
            this.txbCikkszam.TabIndex = 21;
            // 
            // txbGyariszam
            // 
            this.txbGyariszam.Location = new System.Drawing.Point(116, 174);
            this.txbGyariszam.Name = "txbGyariszam";
            this.txbGyariszam.Size = new System.Drawing.Size(127, 20);
            this.txbGyariszam.TabIndex = 22;
            // 
            // ckbGarancialis
            // 
            this.ckbGarancialis.AutoSize = true;
            this.ckbGarancialis.Location = new System.Drawing.Point(119, 200);
            this.ckbGarancialis.Name = "ckbGarancialis";
            this.ckbGarancialis.Size = new System.Drawing.Size(78, 17);
            this.ckbGarancialis.TabIndex = 25;
            this.ckbGarancialis.Text = "Garanciális";
            this.ckbGarancialis.UseVisualStyleBackColor = true;
            // 
            // ckbHaromNaposTermek
            // 
            this.ckbHaromNaposTermek.AutoSize = true;
            this.ckbHaromNaposTermek.Location = new System.Drawing.Point(12, 200);
            this.ckbHaromNaposTermek.Name = "ckbHaromNaposTermek";
            this.ckbHaromNaposTermek.Size = new System.Drawing.Size(99, 17);
            this.ckbHaromNaposTermek.TabIndex = 26;
            this.ckbHaromNaposTermek.Text = "3 napos termék";
            this.ckbHaromNaposTermek.UseVisualStyleBackColor = true;
            // 
            // ckbJavitva
            // 
            this.ckbJavitva.AutoSize = true;
            this.ckbJavitva.Location = new System.Drawing.Point(109, 19);
            this.ckbJavitva.Name = "ckbJavitva";
            this.ckbJavitva.Size = new System.Drawing.Size(98, 17);
            this.ckbJavitva.TabIndex = 27;
            this.ckbJavitva.Text = "Termék javítva";
            this.ckbJavitva.UseVisualStyleBackColor = true;
            // 
            // ckbCserelve
            // 
            this.ckbCserelve.AutoSize = true;
            this.ckbCserelve.Location = new System.Drawing.Point(213, 19);
            this.ckbCserelve.Name = "ckbCserelve";
            this.ckbCserelve.Size = new System.Drawing.Size(105, 17);
            this.ckbCserelve.TabIndex = 28;
            this.ckbCserelve.Text = "Termék cserélve";
            this.ckbCserelve.UseVisualStyleBackColor = true;
            // 
            // ckbGaranciasHiba
            // 
            this.ckbGaranciasHiba.AutoSize = true;
            this.ckbGaranciasHiba.Location = new System.Drawing.Point(6, 19);
            this.ckbGaranciasHiba.Name = "ckbGaranciasHiba";
            this.ckbGaranciasHiba.Size = new System.Drawing.Size(97, 17);
            this.ckbGaranciasHiba.TabIndex = 29;
            this.ckbGaranciasHiba.Text = "Garanciás hiba";
            this.ckbGaranciasHiba.UseVisualStyleBackColor = true;
            // 
            // txbHibaLeirasa
            // 
            this.txbHibaLeirasa.Location = new System.Drawing.Point(143, 235);
            this.txbHibaLeirasa.Multiline = true;
            this.txbHibaLeirasa.Name = "txbHibaLeirasa";
            this.txbHibaLeirasa.Size = new System.Drawing.Size(345, 85);
            this.txbHibaLeirasa.TabIndex = 30;
            // 
            // gpHibaBejegyzes
            // 
            this.gpHibaBejegyzes.Controls.Add(this.txbSzamlaSorszama);
            this.gpHibaBejegyzes.Controls.Add(this.lblSzamlaSorszama);
            this.gpHibaBejegyzes.Controls.Add(this.txbHibaLeirasa);
            this.gpHibaBejegyzes.Controls.Add(this.ckbHaromNaposTermek);
            this.gpHibaBejegyzes.Controls.Add(this.ckbGarancialis);
            this.gpHibaBejegyzes.Controls.Add(this.txbGyariszam);
            this.gpHibaBejegyzes.Controls.Add(this.txbCikkszam);
            this.gpHibaBejegyzes.Controls.Add(this.txbVarhatoAtadas);
            this.gpHibaBejegyzes.Controls.Add(this.txbMegnevezes);
            this.gpHibaBejegyzes.Controls.Add(this.txbAtvetelIdeje);
            this.gpHibaBejegyzes.Controls.Add(this.txbVasarlo);
            this.gpHibaBejegyzes.Controls.Add(this.lblHibaLeirasa);
            this.gpHibaBejegyzes.Controls.Add(this.lblGyariSzam);
            this.gpHibaBejegyzes.Controls.Add(this.lblCikkszam);
            this.gpHibaBejegyzes.Controls.Add(this.lblMegnevezes);
            this.gpHibaBejegyzes.Controls.Add(this.lblVarhatoAtadas);
            this.gpHibaBejegyzes.Controls.Add(this.lblAtvetelIdeje);
            this.gpHibaBejegyzes.Controls.Add(this.lblVasarloNeve);
            this.gpHibaBejegyzes.Location = new System.Drawing.Point(3, 2);
            this.gpHibaBejegyzes.Name = "gpHibaBejegyzes";
            this.gpHibaBejegyzes.Size = new System.Drawing.Size(506, 331);
            this.gpHibaBejegyzes.TabIndex = 31;
            this.gpHibaBejegyzes.TabStop = false;
            this.gpHibaBejegyzes.Text = "Hiba bejegyzés";
            // 
            // txbSzamlaSorszama
            // 
            this.txbSzamlaSorszama.Location = new System.Drawing.Point(356, 148);
            this.txbSzamlaSorszama.Name = "txbSzamlaSorszama";
            this.txbSzamlaSorszama.Size = new System.Drawing.Size(131, 20);
            this.txbSzamlaSorszama.TabIndex = 33;
            // 
            // lblSzamlaSorszama
            // 
            this.lblSzamlaSorszama.AutoSize = true;
            this.lblSzamlaSorszama.Location = new System.Drawing.Point(249, 151);
            this.lblSzamlaSorszama.Name = "lblSzamlaSorszama";
            this.lblSzamlaSorszama.Size = new System.Drawing.Size(88, 13);
            this.lblSzamlaSorszama.TabIndex = 31;
            this.lblSzamlaSorszama.Text = "Számla sorszáma";
            // 
            // gpSzervizBejegyzes
            // 
            this.gpSzervizBejegyzes.Controls.Add(this.txbSzervizFeljegyzes);
            this.gpSzervizBejegyzes.Controls.Add(this.lblSzervizFeljegyzes);
            this.gpSzervizBejegyzes.Controls.Add(this.ckbNemJavithato);
            this.gpSzervizBejegyzes.Controls.Add(this.txbJavitasiDij);
            this.gpSzervizBejegyzes.Controls.Add(this.lblJavitasiDij);
            this.gpSzervizBejegyzes.Controls.Add(this.ckbGaranciasHiba);
            this.gpSzervizBejegyzes.Controls.Add(this.ckbJavitva);
            this.gpSzervizBejegyzes.Controls.Add(this.ckbCserelve);
            this.gpSzervizBejegyzes.Location = new System.Drawing.Point(5, 338);
            this.gpSzervizBejegyzes.Name = "gpSzervizBejegyzes";
            this.gpSzervizBejegyzes.Size = new System.Drawing.Size(719, 189);
            this.gpSzervizBejegyzes.TabIndex = 32;
            this.gpSzervizBejegyzes.TabStop = false;
            this.gpSzervizBejegyzes.Text = "szerviz bejegyzés";
            // 
            // txbSzervizFeljegyzes
            // 
            this.txbSzervizFeljegyzes.Location = new System.Drawing.Point(6, 67);
            this.txbSzervizFeljegyzes.Multiline = true;
            this.txbSzervizFeljegyzes.Name = "txbSzervizFeljegyzes";
            this.txbSzervizFeljegyzes.Size = new System.Drawing.Size(707, 98);
            this.txbSzervizFeljegyzes.TabIndex = 35;
            // 
            // lblSzervizFeljegyzes
            // 
            this.lblSzervizFeljegyzes.AutoSize = true;
            this.lblSzervizFeljegyzes.Location = new System.Drawing.Point(3, 51);
            this.lblSzervizFeljegyzes.Name = "lblSzervizFeljegyzes";
            this.lblSzervizFeljegyzes.Size = new System.Drawing.Size(92, 13);
            this.lblSzervizFeljegyzes.TabIndex = 34;
            this.lblSzervizFeljegyzes.Text = "szerviz feljegyzés";
            // 
            // ckbNemJavithato
            // 
            this.ckbNemJavithato.AutoSize = true;
            this.ckbNemJavithato.Location = new System.Drawing.Point(324, 19);
            this.ckbNemJavithato.Name = "ckbNemJavithato";
            this.ckbNemJavithato.Size = new System.Drawing.Size(93, 17);
            this.ckbNemJavithato.TabIndex = 33;
            this.ckbNemJavithato.Text = "Nem javítható";
            this.ckbNemJavithato.UseVisualStyleBackColor = true;
            // 
            // txbJavitasiDij
            // 
            this.txbJavitasiDij.Location = new System.Drawing.Point(545, 20);
            this.txbJavitasiDij.Name = "txbJavitasiDij";
            this.txbJavitasiDij.Size = new System.Drawing.Size(100, 20);
            this.txbJavitasiDij.TabIndex = 1;
            this.txbJavitasiDij.Text = "0";
            this.txbJavitasiDij.TextChanged += new System.EventHandler(this.txbJavitasiDij_TextChanged);
            // 
            // lblJavitasiDij
            // 
            this.lblJavitasiDij.AutoSize = true;
            this.lblJavitasiDij.Location = new System.Drawing.Point(480, 23);
            this.lblJavitasiDij.Name = "lblJavitasiDij";
            this.lblJavitasiDij.Size = new System.Drawing.Size(59, 13);
            this.lblJavitasiDij.TabIndex = 0;
            this.lblJavitasiDij.Text = "Javítási díj";
            // 
            // lblMunkalapszamV
            // 
            this.lblMunkalapszamV.AutoSize = true;
            this.lblMunkalapszamV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblMunkalapszamV.Location = new System.Drawing.Point(518, 43);
            this.lblMunkalapszamV.Name = "lblMunkalapszamV";
            this.lblMunkalapszamV.Size = new System.Drawing.Size(59, 20);
            this.lblMunkalapszamV.TabIndex = 33;
            this.lblMunkalapszamV.Text = "label1";
            // 
            // btnMentesEsNyomtatas
            // 
            this.btnMentesEsNyomtatas.Location = new System.Drawing.Point(521, 309);
            this.btnMentesEsNyomtatas.Name = "btnMentesEsNyomtatas";
            this.btnMentesEsNyomtatas.Size = new System.Drawing.Size(203, 23);
            this.btnMentesEsNyomtatas.TabIndex = 34;
            this.btnMentesEsNyomtatas.Text = "Mentés és nyomtatás";
            this.btnMentesEsNyomtatas.UseVisualStyleBackColor = true;
            this.btnMentesEsNyomtatas.Click += new System.EventHandler(this.btnMentesEsNyomtatas_Click);
            // 
            // rb0
            // 
            this.rb0.AutoSize = true;
            this.rb0.Location = new System.Drawing.Point(522, 286);
            this.rb0.Name = "rb0";
            this.rb0.Size = new System.Drawing.Size(31, 17);
            this.rb0.TabIndex = 37;
            this.rb0.TabStop = true;
            this.rb0.Text = "0";
            this.rb0.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(596, 286);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(128, 17);
            this.rb2.TabIndex = 36;
            this.rb2.TabStop = true;
            this.rb2.Text = "2 példány nyomtatása";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Checked = true;
            this.rb1.Location = new System.Drawing.Point(559, 286);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(31, 17);
            this.rb1.TabIndex = 35;
            this.rb1.TabStop = true;
            this.rb1.Text = "1";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // SzervizMegjeleniteseLerendezese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 546);
            this.Controls.Add(this.rb0);
            this.Controls.Add(this.rb2);
            this.Controls.Add(this.rb1);
            this.Controls.Add(this.btnMentesEsNyomtatas);
            this.Controls.Add(this.lblMunkalapszamV);
            this.Controls.Add(this.gpSzervizBejegyzes);
            this.Controls.Add(this.gpHibaBejegyzes);
            this.Controls.Add(this.lblMunkalapszam);
            this.Name = "SzervizMegjeleniteseLerendezese";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "szerviz";
            this.gpHibaBejegyzes.ResumeLayout(false);
            this.gpHibaBejegyzes.PerformLayout();
            this.gpSzervizBejegyzes.ResumeLayout(false);
            this.gpSzervizBejegyzes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label lblVasarloNeve;
        private Label lblAtvetelIdeje;
        private Label lblVarhatoAtadas;
        private Label lblMunkalapszam;
        private Label lblMegnevezes;
        private Label lblCikkszam;
        private Label lblGyariSzam;
        private Label lblHibaLeirasa;
        private TextBox txbVasarlo;
        private TextBox txbAtvetelIdeje;
        private TextBox txbMegnevezes;
        private TextBox txbVarhatoAtadas;
        private TextBox txbCikkszam;
        private TextBox txbGyariszam;
        private CheckBox ckbGarancialis;
        private CheckBox ckbHaromNaposTermek;
        private CheckBox ckbJavitva;
        private CheckBox ckbCserelve;
        private CheckBox ckbGaranciasHiba;
        private TextBox txbHibaLeirasa;
        private GroupBox gpHibaBejegyzes;
        private GroupBox gpSzervizBejegyzes;
        private TextBox txbSzervizFeljegyzes;
        private Label lblSzervizFeljegyzes;
        private CheckBox ckbNemJavithato;
        private TextBox txbJavitasiDij;
        private Label lblJavitasiDij;
        private Label lblMunkalapszamV;
        private Button btnMentesEsNyomtatas;
        /// <summary>
        /// The caller's object is mutated in place by szervizMentese, so the caller sees the new
        /// values even if a later step throws.
        /// </summary>
        private readonly Alaposztalyok.Szerviz szerviz;
        /// <summary>
        /// Saving comes before printing: if saving throws, nothing is printed, but if printing
        /// throws, the record stays saved and the form stays open.
        /// </summary>
        private void btnMentesEsNyomtatas_Click(object sender, EventArgs e)
        {
            try
            {
                this.szervizMentese();
                // With the default choice rb1 this runs once, with rb2 twice, and with rb0 it does
                // not print at all.
                for (int i = 0; i < getNyomtatasiPeldanyszam(); i++)
                {
                    this.szerviz.Nyomtat();
                }
                MainWindow.Sikerult("A műveletet végrehajtottuk!");
                // Reached only when no exception was thrown; on failure the form stays open with
                // the user's input intact.
                this.Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Az adatok mentése vagy nyomtatása nem sikerült!\n" +
                    ex.Message);
            }
            return;
        }

        /// <summary>
        /// InitializeComponent must run first, because every control assignment below needs the
        /// controls it creates.
        /// </summary>
        public SzervizMegjeleniteseLerendezese(Alaposztalyok.Szerviz szerviz)
        {
            this.InitializeComponent();
            this.szerviz = szerviz;
            this.txbVasarlo.Text = szerviz.Partner.Partnernev + ", "
                + szerviz.Partner.Irszam + ", "
                + szerviz.Partner.Varos + " "
                + szerviz.Partner.Utca;
            this.txbAtvetelIdeje.Text = szerviz.AtvetelIdeje.ToShortDateString();
            this.txbVarhatoAtadas.Text = szerviz.VarhatoAtadasIdeje.ToShortDateString();
            this.lblMunkalapszamV.Text = szerviz.Azon.ToString();
            this.txbMegnevezes.Text = szerviz.Megnevezes;
            this.txbCikkszam.Text = szerviz.Cikkszam;
            this.txbGyariszam.Text = szerviz.Gyariszam;
            this.ckbGarancialis.Checked = szerviz.Garancias;
            this.ckbHaromNaposTermek.Checked = szerviz.Haromnapostermek;
            this.txbHibaLeirasa.Text = szerviz.HibaLeirasa;
            // Zero means no linked invoice, and in that case Szamla is never read and the invoice
            // box stays empty.
            if (szerviz.Szamlaazon != 0)
            {
                txbSzamlaSorszama.Text = szerviz.Szamla.SorszamTeljes;
            }
            // For an unresolved record the designer defaults stay: all four boxes unchecked and a
            // fee of "0".
            if (szerviz.Lerendezve)
            {
                this.ckbGaranciasHiba.Checked = szerviz.GaranciasHibaVolt;
                this.ckbJavitva.Checked = szerviz.TermekJavitvaVolt;
                this.ckbCserelve.Checked = szerviz.TermekCserelveVolt;
                this.ckbNemJavithato.Checked = szerviz.NemJavithatoVolt;
                this.txbJavitasiDij.Text = szerviz.JavitasiDij.ToString();
                this.txbSzervizFeljegyzes.Text = szerviz.Szervizfeljegyzesek;
            }
        }

        private void btnMentes_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txbJavitasiDij.Text))
                {
                    throw new Exception("Nem adott meg javítási díjat!");
                }
                this.szervizMentese();
                MainWindow.Sikerult("Az adatokat elmentettük!");
                this.Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Az adatok mentése nem sikerült!\n" + ex.Message);
            }
            return;
        }

        private void szervizMentese()
        {
            this.szerviz.GaranciasHibaVolt = this.ckbGaranciasHiba.Checked;
            // Uses the current culture; empty or non-numeric text throws here, after the warranty
            // flag has already been copied to the object.
            this.szerviz.JavitasiDij = Convert.ToDouble(this.txbJavitasiDij.Text);
            this.szerviz.NemJavithatoVolt = this.ckbNemJavithato.Checked;
            this.szerviz.Szervizfeljegyzesek = this.txbSzervizFeljegyzes.Text;
            this.szerviz.TermekCserelveVolt = this.ckbCserelve.Checked;
            this.szerviz.TermekJavitvaVolt = this.ckbJavitva.Checked;
            this.szerviz.HibaLeirasa = this.txbHibaLeirasa.Text;
            // Set before storing, so the next time this record opens, its resolution section is
            // filled in.
            this.szerviz.Lerendezve = true;
            Adattar.modifySzerviz(this.szerviz);
        }

        private void txbJavitasiDij_TextChanged(object sender, EventArgs e)
        {
            this.txbJavitasiDij.Text = MainWindow.JustDoublePositiveAndNegative(this.txbJavitasiDij.Text);
        }

        private Label lblSzamlaSorszama;
        private TextBox txbSzamlaSorszama;
        private RadioButton rb0;
        private RadioButton rb2;
        private RadioButton rb1;

        /// <summary>
        /// The three radio buttons share the form as their container, so at most one is checked.
        /// </summary>
        private int getNyomtatasiPeldanyszam()
        {
            if (rb0.Checked)
            {
                return 0;
            }
            else if (rb1.Checked)
            {
                return 1;
            }
            else if (rb2.Checked)
            {
                return 2;
            }
            // Reached only if none is checked, which treats the record as zero copies to print.
            return 0;
        }
    }
}
