/*
 * In edit mode the constructor copies the given contact into the text boxes. The single button
 * then checks the name and, depending on the mode, either writes the fields into that same object
 * and passes it to Adattar.modifyKapcsolattarto, or builds a new contact for the partner and
 * stores it through Adattar.addKapcsolattarto. The dialog closes with OK only after the store call
 * returns; any exception is shown as a message and leaves the dialog open.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Partnerek
{
    /// <summary>
    /// Dialog that adds a new contact person to a partner or edits an existing one; the caller
    /// reads the saved contact back from the _kapcsolattarto field after an OK result.
    /// </summary>
    class kapcsolattarto : Form
    {
        /// <summary>
        /// Set as the owner on every saved contact, in both modes.
        /// </summary>
        private readonly Partner partner;

        /// <summary>
        /// In edit mode this is the caller's object and is changed in place; in add mode it is
        /// replaced by the object returned from Adattar.addKapcsolattarto.
        /// </summary>
        internal Kapcsolattarto _kapcsolattarto;

        private readonly bool modositas;

        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private Label lblNev;
        private Label lblTelefonszam;
        private Label lblEmail;
        private TextBox tbNev;
        private TextBox tbTelefonszam;
        private TextBox tbEmail;
        private TextBox tbEgyeb;
        private TextBox tbbeosztas;
        private Label lblEgyeb;
        private Label lblBeosztas;

        /// <summary>
        /// In add mode the contact argument is never read, so it may be null; in edit mode its
        /// fields are read at once, so it must not be null.
        /// </summary>
        public kapcsolattarto(bool modositas, Kapcsolattarto kapcsolattarto, Partner partner)
        {
            InitializeComponent();

            this._kapcsolattarto = kapcsolattarto;
            this.modositas = modositas;
            this.partner = partner;

            if (modositas)
            {
                tbNev.Text = kapcsolattarto.Nev;
                tbEmail.Text = kapcsolattarto.Emailcim;
                tbTelefonszam.Text = kapcsolattarto.Telefonszam;
                tbbeosztas.Text = kapcsolattarto.Beosztas;
                tbEgyeb.Text = kapcsolattarto.Egyeb;
            }

            // Fokusz a névre
            tbNev.Select();
        }

        private void Button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Only an exactly empty name is rejected; a name made only of spaces passes.
                if (tbNev.Text == string.Empty)
                {
                    MainWindow.HibaUzenet("Kötelező megadni egy nevet!");
                    return;
                }

                if (modositas)
                {
                    // The fields are written before the store call, so the caller's object already
                    // holds the edits if modifyKapcsolattarto throws.
                    _kapcsolattarto.Emailcim = tbEmail.Text;
                    _kapcsolattarto.Nev = tbNev.Text;
                    _kapcsolattarto.Telefonszam = tbTelefonszam.Text;
                    _kapcsolattarto.Partner = partner;
                    _kapcsolattarto.Beosztas = tbbeosztas.Text;
                    _kapcsolattarto.Egyeb = tbEgyeb.Text;
                    Adattar.modifyKapcsolattarto(_kapcsolattarto);
                }
                else
                {
                    _kapcsolattarto = new Kapcsolattarto(-1, tbNev.Text, tbTelefonszam.Text, tbEmail.Text, partner, tbbeosztas.Text, tbEgyeb.Text);
                    // The -1 identifier is a placeholder, and the stored object returned by
                    // Adattar.addKapcsolattarto replaces the local one.
                    _kapcsolattarto = Adattar.addKapcsolattarto(_kapcsolattarto);
                }

                // DialogResult is set before Close, so the caller's ShowDialog returns OK.
                DialogResult = DialogResult.OK;
                MainWindow.Sikerult("Sikeres hozzáadás!");
                Close();
            }
            catch (Exception ex)
            {
                // No DialogResult is set here, so the dialog stays open and the user can retry.
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout by hand, with labels at x 16 and boxes at x 90. AcceptButton makes
        /// Enter run the save handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.lblNev = new Label();
            this.lblTelefonszam = new Label();
            this.lblEmail = new Label();
            this.tbNev = new TextBox();
            this.tbTelefonszam = new TextBox();
            this.tbEmail = new TextBox();
            this.tbEgyeb = new TextBox();
            this.tbbeosztas = new TextBox();
            this.lblEgyeb = new Label();
            this.lblBeosztas = new Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(90, 142);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.Button1_Click_1);
            // 
            // lblNev
            // 
            this.lblNev.AutoSize = true;
            this.lblNev.Location = new System.Drawing.Point(16, 15);
            this.lblNev.Name = "lblNev";
            this.lblNev.Size = new System.Drawing.Size(27, 13);
            this.lblNev.TabIndex = 1;
            this.lblNev.Text = "";
            // 
            // lblTelefonszam
            // 
            this.lblTelefonszam.AutoSize = true;
            this.lblTelefonszam.Location = new System.Drawing.Point(16, 41);
            this.lblTelefonszam.Name = "lblTelefonszam";
            this.lblTelefonszam.Size = new System.Drawing.Size(67, 13);
            this.lblTelefonszam.TabIndex = 2;
            this.lblTelefonszam.Text = "";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(16, 67);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(56, 13);
            this.lblEmail.TabIndex = 3;
            this.lblEmail.Text = "";
            // 
            // tbNev
            // 
            this.tbNev.Location = new System.Drawing.Point(90, 12);
            this.tbNev.Name = "tbNev";
            this.tbNev.Size = new System.Drawing.Size(163, 20);
            this.tbNev.TabIndex = 4;
            // 
            // tbTelefonszam
            // 
            this.tbTelefonszam.Location = new System.Drawing.Point(90, 38);
            this.tbTelefonszam.Name = "tbTelefonszam";
            this.tbTelefonszam.Size = new System.Drawing.Size(163, 20);
            this.tbTelefonszam.TabIndex = 5;
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new System.Drawing.Point(90, 64);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(163, 20);
            this.tbEmail.TabIndex = 6;
            // 
            // tbEgyeb
            // 
            this.tbEgyeb.Location = new System.Drawing.Point(90, 116);
            this.tbEgyeb.Name = "tbEgyeb";
            this.tbEgyeb.Size = new System.Drawing.Size(163, 20);
            this.tbEgyeb.TabIndex = 10;
            // 
            // tbbeosztas
            // 
            this.tbbeosztas.Location = new System.Drawing.Point(90, 90);
            this.tbbeosztas.Name = "tbbeosztas";
            this.tbbeosztas.Size = new System.Drawing.Size(163, 20);
            this.tbbeosztas.TabIndex = 9;
            // 
            // lblEgyeb
            // 
            this.lblEgyeb.AutoSize = true;
            this.lblEgyeb.Location = new System.Drawing.Point(16, 119);
            this.lblEgyeb.Name = "lblEgyeb";
            this.lblEgyeb.Size = new System.Drawing.Size(37, 13);
            this.lblEgyeb.TabIndex = 8;
            this.lblEgyeb.Text = "";
            // 
            // lblBeosztas
            // 
            this.lblBeosztas.AutoSize = true;
            this.lblBeosztas.Location = new System.Drawing.Point(16, 93);
            this.lblBeosztas.Name = "lblBeosztas";
            this.lblBeosztas.Size = new System.Drawing.Size(50, 13);
            this.lblBeosztas.TabIndex = 7;
            this.lblBeosztas.Text = "";
            // 
            // kapcsolattarto
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 173);
            this.Controls.Add(this.tbEgyeb);
            this.Controls.Add(this.tbbeosztas);
            this.Controls.Add(this.lblEgyeb);
            this.Controls.Add(this.lblBeosztas);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.tbTelefonszam);
            this.Controls.Add(this.tbNev);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblTelefonszam);
            this.Controls.Add(this.lblNev);
            this.Controls.Add(this.button1);
            this.Name = "kapcsolattarto";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
