/*
 * A dialog for two texts and a numeric rate held on BelsaVia.Adattar.Instance. The constructor
 * copies the stored values into the boxes. Saving writes them back and persists the instance
 * through ChangeProjectPropertyFile, but only after BelsaVia.MainWindow.OverwriteProjectProperties
 * returns true. Both a successful save and the cancel button close the dialog.
 */
using System;
using System.Windows.Forms;

namespace ElveRo
{
    class ProjectQueue : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnConfigFileMentes;
        private Label lblElso;
        private Label lblVegso;
        private Label lblKamat;
        private TextBox txbElso;
        private TextBox txbVegso;
        private TextBox nmuKamatmertek;
        private Label lblSzazalek;
        private Button btnConfigFileKilepes;

        public ProjectQueue()
        {
            InitializeComponent();

            //Adatok betöltése
            txbElso.Text = BelsaVia.Adattar.Instance.FizetesiFelszolitasElsoSzoveg;
            txbVegso.Text = BelsaVia.Adattar.Instance.FizetesiFelszolitasVegsoSzoveg;
            nmuKamatmertek.Text = BelsaVia.Adattar.Instance.FizetesiFelszolitasKamat.ToString();
        }

        private void BtnConfigFileMentes_Click(object sender, EventArgs e)
        {
            if (!BelsaVia.MainWindow.OverwriteProjectProperties("Kérem erősítse meg a műveletet a felszólítások módosításához."))
                return;

            try
            {
                // If the rate fails to parse, the two texts are already set on Instance,
                // ChangeProjectPropertyFile is not called and the dialog stays open.
                BelsaVia.Adattar.Instance.FizetesiFelszolitasElsoSzoveg = txbElso.Text;
                BelsaVia.Adattar.Instance.FizetesiFelszolitasVegsoSzoveg = txbVegso.Text;
                BelsaVia.Adattar.Instance.FizetesiFelszolitasKamat = Convert.ToDouble(nmuKamatmertek.Text);
                BelsaVia.Adattar.ChangeProjectPropertyFile(BelsaVia.Adattar.Instance);
                Close();
            }
            catch (FormatException)
            {
                BelsaVia.MainWindow.AddResourceType("A megadott kamat mértéke nem értelmezhető szám.");
            }
            catch (Exception hiba)
            {
                BelsaVia.MainWindow.AddResourceType("Hiba a mezők beolvasása közben: " + hiba.Message);
            }
        }

        private void BtnConfigFileKilepes_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void nmuKamatmertek_TextChanged(object sender, EventArgs e)
        {
            // Each change is replaced by whatever BelsaVia.MainWindow.QuoteNode returns for the
            // current text.
            nmuKamatmertek.Text = BelsaVia.MainWindow.QuoteNode(nmuKamatmertek.Text);
        }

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
            btnConfigFileMentes = new Button();
            lblElso = new Label();
            lblVegso = new Label();
            lblKamat = new Label();
            txbElso = new TextBox();
            txbVegso = new TextBox();
            nmuKamatmertek = new TextBox();
            lblSzazalek = new Label();
            btnConfigFileKilepes = new Button();
            SuspendLayout();
            // 
            // btnConfigFileMentes
            // 
            btnConfigFileMentes.Location = new System.Drawing.Point(686, 261);
            btnConfigFileMentes.Name = "btnConfigFileMentes";
            btnConfigFileMentes.Size = new System.Drawing.Size(75, 23);
            btnConfigFileMentes.TabIndex = 0;
            btnConfigFileMentes.Text = "Mentés";
            btnConfigFileMentes.UseVisualStyleBackColor = true;
            btnConfigFileMentes.Click += BtnConfigFileMentes_Click;
            // 
            // lblElso
            // 
            lblElso.AutoSize = true;
            lblElso.Location = new System.Drawing.Point(12, 12);
            lblElso.Name = "lblElso";
            lblElso.Size = new System.Drawing.Size(89, 13);
            lblElso.TabIndex = 1;
            lblElso.Text = "Első felszólítás:";
            // 
            // lblVegso
            // 
            lblVegso.AutoSize = true;
            lblVegso.Location = new System.Drawing.Point(12, 137);
            lblVegso.Name = "lblVegso";
            lblVegso.Size = new System.Drawing.Size(66, 13);
            lblVegso.TabIndex = 2;
            lblVegso.Text = "Végső szöveg:";
            // 
            // lblKamat
            // 
            lblKamat.AutoSize = true;
            lblKamat.Location = new System.Drawing.Point(12, 266);
            lblKamat.Name = "lblKamat";
            lblKamat.Size = new System.Drawing.Size(37, 13);
            lblKamat.TabIndex = 3;
            lblKamat.Text = "Kamat:";
            // 
            // txbElso
            // 
            txbElso.Location = new System.Drawing.Point(111, 5);
            txbElso.Multiline = true;
            txbElso.Name = "txbElso";
            txbElso.Size = new System.Drawing.Size(650, 123);
            txbElso.TabIndex = 4;
            // 
            // txbVegso
            // 
            txbVegso.Location = new System.Drawing.Point(111, 134);
            txbVegso.Multiline = true;
            txbVegso.Name = "txbVegso";
            txbVegso.Size = new System.Drawing.Size(650, 123);
            txbVegso.TabIndex = 5;
            // 
            // nmuKamatmertek
            // 
            nmuKamatmertek.Location = new System.Drawing.Point(111, 263);
            nmuKamatmertek.Name = "nmuKamatmertek";
            nmuKamatmertek.Size = new System.Drawing.Size(73, 20);
            nmuKamatmertek.TabIndex = 6;
            nmuKamatmertek.TextChanged += nmuKamatmertek_TextChanged;
            // 
            // lblSzazalek
            // 
            lblSzazalek.AutoSize = true;
            lblSzazalek.Location = new System.Drawing.Point(190, 266);
            lblSzazalek.Name = "lblSzazalek";
            lblSzazalek.Size = new System.Drawing.Size(15, 13);
            lblSzazalek.TabIndex = 7;
            lblSzazalek.Text = "%";
            // 
            // btnConfigFileKilepes
            // 
            btnConfigFileKilepes.DialogResult = DialogResult.Cancel;
            btnConfigFileKilepes.Location = new System.Drawing.Point(605, 261);
            btnConfigFileKilepes.Name = "btnConfigFileKilepes";
            btnConfigFileKilepes.Size = new System.Drawing.Size(75, 23);
            btnConfigFileKilepes.TabIndex = 8;
            btnConfigFileKilepes.Text = "Mégse";
            btnConfigFileKilepes.UseVisualStyleBackColor = true;
            btnConfigFileKilepes.Click += BtnConfigFileKilepes_Click;
            // 
            // ProjectQueue
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnConfigFileKilepes;
            ClientSize = new System.Drawing.Size(774, 300);
            Controls.Add(btnConfigFileKilepes);
            Controls.Add(lblSzazalek);
            Controls.Add(nmuKamatmertek);
            Controls.Add(txbVegso);
            Controls.Add(txbElso);
            Controls.Add(lblKamat);
            Controls.Add(lblVegso);
            Controls.Add(lblElso);
            Controls.Add(btnConfigFileMentes);
            Name = "ProjectQueue";
            Text = "Fizetési felszólítások";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
