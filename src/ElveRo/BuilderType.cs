/*
 * Lets the user maintain a list of MennyisegiEgyseg records loaded through Adattar. Picking a
 * record in the list box copies its text into tbNev. The three buttons add a record from tbNev,
 * store tbNev as the selected record's Nev, or pass the selected record's Azonosito to
 * Adattar.CheckPage. Each successful write ends with ListaFrissitese, which reloads from Adattar
 * and clears both the selection and the text box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    class BuilderType : Form
    {
        IContainer components = null;

        TextBox tbNev;
        Button btnBeszures;
        Button btnTorles;
        ListBox lstMennyisegiEgysegek;
        Label Label1;
        Button btnMegsem;
        Label lblLabel2;

        /// <summary>
        /// Record picked in the list box, or null when none is; btnMegsem_Click and btnTorles_Click
        /// return early while it is null.
        /// </summary>
        MennyisegiEgyseg kivalasztottEgyseg;
        /// <summary>
        /// Last list returned by Adattar.eqj; btnMegsem_Click reads its Count.
        /// </summary>
        List<MennyisegiEgyseg> MennyisegiEgysegek;

	    public BuilderType()
        {
            InitializeComponent();
            ListaFrissitese();
            kivalasztottEgyseg = null;
        }

        #region Methods

        void ListaFrissitese()
        {
            // Uomok listajanak lekerese:
            MennyisegiEgysegek = Adattar.eqj();
            lstMennyisegiEgysegek.Items.Clear();
            kivalasztottEgyseg = null;
            tbNev.Clear();

            foreach (MennyisegiEgyseg mennyisegiEgyseg in MennyisegiEgysegek)
            {
                int index = lstMennyisegiEgysegek.Items.Add(mennyisegiEgyseg);
            }
        }

        #endregion

        #region Events

        void lstMennyisegiEgysegek_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative SelectedIndex means the selection was cleared, so the stored record and
            // the text box are cleared with it.
            if (lstMennyisegiEgysegek.SelectedIndex < 0)
            {
                kivalasztottEgyseg = null;
                tbNev.Clear();
                return;
            }

            kivalasztottEgyseg = (MennyisegiEgyseg)lstMennyisegiEgysegek.SelectedItem;
            tbNev.Text = kivalasztottEgyseg.ToString();
        }

        /// <summary>
        /// With one record or fewer loaded, nothing is sent and a fixed message goes to
        /// MainWindow.eya instead. Otherwise a selection is required, and MainWindow.ChangeDatabase
        /// must return true for a fixed text followed by the record before Adattar.CheckPage runs.
        /// </summary>
        void btnMegsem_Click(object sender, EventArgs e)
        {
            if (MennyisegiEgysegek.Count > 1)
            {
                if (kivalasztottEgyseg == null)
                    return;

                if (BelsaVia.MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(470084) + kivalasztottEgyseg))
                {
                    try
                    {
                        Adattar.CheckPage(kivalasztottEgyseg.Azonosito);
                        ListaFrissitese();
                    }
                    catch (DatabaseException ex)
                    {
                        BelsaVia.MainWindow.eya(ex.Message);
                    }
                }
            }
            else
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(470189));
        }

        /// <summary>
        /// This button is the form's AcceptButton, so pressing Enter also runs this handler.
        /// </summary>
        void btnTorles_Click(object sender, EventArgs e)
        {
            // Malmentjuk a mezoket:
            if (kivalasztottEgyseg == null)
                return;

            // The text is copied onto the record only after MainWindow.exw returns true, so a
            // false result leaves the record unchanged.
            if (BelsaVia.MainWindow.exw())
            {
                kivalasztottEgyseg.Nev = tbNev.Text;

                try
                {
                    Adattar.ChangeDatabase(kivalasztottEgyseg);
                    ListaFrissitese();
                }
                catch (DatabaseException ex)
                {
                    BelsaVia.MainWindow.eya(ex.Message);
                }
            }
        }

        void btnBeszures_Click(object sender, EventArgs e)
        {
            // Only an exactly empty box is skipped; a name made only of spaces still reaches
            // Adattar.EditForm.
            if (tbNev.Text != String.Empty)
            {
                try
                {
                    Adattar.EditForm(new MennyisegiEgyseg(tbNev.Text));
                    ListaFrissitese();
                }
                catch (DatabaseException ex)
                {
                    BelsaVia.MainWindow.eya(ex.Message);
                }
            }
        }

        #endregion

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
            this.tbNev = new System.Windows.Forms.TextBox();
            this.btnBeszures = new System.Windows.Forms.Button();
            this.btnTorles = new System.Windows.Forms.Button();
            this.lstMennyisegiEgysegek = new System.Windows.Forms.ListBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.btnMegsem = new System.Windows.Forms.Button();
            this.lblLabel2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbNev
            // 
            this.tbNev.Location = new System.Drawing.Point(15, 155);
            this.tbNev.Name = ImageToken.ChangeDatabase(470286);
            this.tbNev.Size = new System.Drawing.Size(221, 20);
            this.tbNev.TabIndex = 0;
            // 
            // btnBeszures
            // 
            this.btnBeszures.Location = new System.Drawing.Point(66, 181);
            this.btnBeszures.Name = ImageToken.ChangeDatabase(469691);
            this.btnBeszures.Size = new System.Drawing.Size(89, 23);
            this.btnBeszures.TabIndex = 2;
            this.btnBeszures.Text = ImageToken.ChangeDatabase(470309);
            this.btnBeszures.UseVisualStyleBackColor = true;
            this.btnBeszures.Click += new System.EventHandler(this.btnBeszures_Click);
            // 
            // btnTorles
            // 
            this.btnTorles.Location = new System.Drawing.Point(161, 181);
            this.btnTorles.Name = ImageToken.ChangeDatabase(277511);
            this.btnTorles.Size = new System.Drawing.Size(75, 23);
            this.btnTorles.TabIndex = 3;
            this.btnTorles.Text = ImageToken.ChangeDatabase(278138);
            this.btnTorles.UseVisualStyleBackColor = true;
            this.btnTorles.Click += new System.EventHandler(this.btnTorles_Click);
            // 
            // lstMennyisegiEgysegek
            // 
            this.lstMennyisegiEgysegek.FormattingEnabled = true;
            this.lstMennyisegiEgysegek.Location = new System.Drawing.Point(15, 25);
            this.lstMennyisegiEgysegek.Name = ImageToken.ChangeDatabase(470338);
            this.lstMennyisegiEgysegek.Size = new System.Drawing.Size(221, 95);
            this.lstMennyisegiEgysegek.TabIndex = 4;
            this.lstMennyisegiEgysegek.SelectedIndexChanged += new System.EventHandler(this.lstMennyisegiEgysegek_SelectedIndexChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 9);
            this.Label1.Name = ImageToken.ChangeDatabase(502);
            this.Label1.Size = new System.Drawing.Size(224, 13);
            this.Label1.TabIndex = 5;
            this.Label1.Text = ImageToken.ChangeDatabase(470351);
            // 
            // btnMegsem
            // 
            this.btnMegsem.Location = new System.Drawing.Point(161, 126);
            this.btnMegsem.Name = ImageToken.ChangeDatabase(276522);
            this.btnMegsem.Size = new System.Drawing.Size(75, 23);
            this.btnMegsem.TabIndex = 1;
            this.btnMegsem.Text = ImageToken.ChangeDatabase(276539);
            this.btnMegsem.UseVisualStyleBackColor = true;
            this.btnMegsem.Click += new System.EventHandler(this.btnMegsem_Click);
            // 
            // lblLabel2
            // 
            this.lblLabel2.AutoSize = true;
            this.lblLabel2.Location = new System.Drawing.Point(21, 136);
            this.lblLabel2.Name = ImageToken.ChangeDatabase(275702);
            this.lblLabel2.Size = new System.Drawing.Size(74, 13);
            this.lblLabel2.TabIndex = 8;
            this.lblLabel2.Text = ImageToken.ChangeDatabase(470438);
            // 
            // MennyisegiEgysegek
            // 
            this.AcceptButton = this.btnTorles;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 215);
            this.Controls.Add(this.lblLabel2);
            this.Controls.Add(this.btnMegsem);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.lstMennyisegiEgysegek);
            this.Controls.Add(this.btnTorles);
            this.Controls.Add(this.btnBeszures);
            this.Controls.Add(this.tbNev);
            this.Name = ImageToken.ChangeDatabase(470471);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ImageToken.ChangeDatabase(470524);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
