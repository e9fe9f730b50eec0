/*
 * Supplier return form built on the stock-reduction base. The user picks the receiving supplier,
 * and two check boxes decide whether each added item's note gets that supplier's last purchase
 * document number and last purchase price. Closing saves a SzallitoiVisszaru with the chosen
 * partner and copies back the identifier and serial number. It prints through the same routine as
 * scrapping when copies are requested, then clears and closes. atvevo is shared state: the partner
 * picker sets it, and both adding items and closing the list read it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Nyomtatas;

namespace BelsaVia.Ablakok.Termekek
{
    class SzallitoiVisszaruForm : KeszletCsokkentes
    {
        Button btnPartnertKivalaszt;

        protected CheckBox bizonylatszamokkal;
        protected CheckBox arakkal;
        protected Partner atvevo;

        public SzallitoiVisszaruForm()
            : base()
        {
            this.Text = "Szállítói visszáru";

            this.InitializeComponent();
        }

        protected override void addTetelToTheList(TermekKeszletCsokkentesTetel tetel, bool keszletetfigyel = true)
        {
            string secondColValue = "";
            // Both parts are appended to whatever note the item already has. For example, with
            // both boxes checked, document number X and price Y give a note ending in
            // "Bizonylatszám: X Utolsó beszerzési ár: Y".
            if (bizonylatszamokkal.Checked)
            {
                secondColValue = "Bizonylatszám: " + Adattar.getUtolsoBeszerzesBizonylatszam(tetel.Termek, atvevo);
                // A null or empty document number leaves only the prefix, and the prefix is then
                // replaced with the "not recorded" text.
                if (secondColValue == "Bizonylatszám: ")
                {
                    secondColValue = "Bizonylatszám: Nem került rögzítésre";
                }

                tetel.Megjegyzes += secondColValue + " ";
            }

            if (arakkal.Checked)
            {
                string arakkalText = "Utolsó beszerzési ár: " + Adattar.getUtolsoBeszerzesiAr(tetel.Termek, atvevo).ToString();

                tetel.Megjegyzes += arakkalText;
            }

            base.addTetelToTheList(tetel, keszletetfigyel);
        }

        private void btnPartnertKivalaszt_Click(object sender, EventArgs e)
        {
            partnerekKeresese partnerKitoltoForm = new partnerekKeresese("szamlakimutatas");

            partnerKitoltoForm.ShowDialog();

            // Cancelling the dialog keeps the previously chosen partner unchanged.
            if (partnerKitoltoForm.DialogResult == DialogResult.OK)
            {
                Partner valasztott = partnerKitoltoForm.getSelectedPartner();

                if (valasztott == null)
                {
                    MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                    return;
                }
                atvevo = valasztott;
            }
        }

        protected override void btnLezar_Click(object sender, EventArgs e)
        {
            try
            {
                if (Tetelek.Count < 1)
                    throw new Exception("Adjon tételt a visszáruhoz!");

                // Unlike scrapping, there is no confirmation prompt, and Tetelek itself is passed
                // to the record.
                SzallitoiVisszaru szallitoiVisszaru = new SzallitoiVisszaru(MainWindow.CurrentApp.User, Datum, Tetelek, Raktar, atvevo);
                TermekKeszletCsokkentes keszletcsokkentes = Adattar.SaveTermekKeszletCsokkentes(szallitoiVisszaru);

                szallitoiVisszaru.Azon = keszletcsokkentes.Azon;
                szallitoiVisszaru.Sorszam = keszletcsokkentes.Sorszam;

                if (nudPeldanyszam.Value > 0)
                {
                    SelejtezesNyomtatasa.SelejtezesNyomtatas(szallitoiVisszaru, Convert.ToInt32(nudPeldanyszam.Value));
                }

                selejtezendoOsszmennyisegekClear();
                tetelekListClear();

                MainWindow.Sikerult("A termékek visszáruzása sikerült!");
                cbRaktarakEnabled(true);
                this.Close();
                
            }
            catch (Exception xcp)
            {
                MainWindow.HibaUzenet("A visszáru sikertelen!\n" + xcp.Message);
            }
        }

        private void InitializeComponent()
        {
            this.btnPartnertKivalaszt = new Button();
            this.bizonylatszamokkal = new CheckBox();
            this.arakkal = new CheckBox();
            this.panelTop.SuspendLayout();
            ((ISupportInitialize)(this.nudPeldanyszam)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.arakkal);
            this.panelTop.Controls.Add(this.bizonylatszamokkal);
            this.panelTop.Controls.Add(this.btnPartnertKivalaszt);
            this.panelTop.Controls.SetChildIndex(this.cbRaktar, 0);
            this.panelTop.Controls.SetChildIndex(this.nudPeldanyszam, 0);
            this.panelTop.Controls.SetChildIndex(this.btnPartnertKivalaszt, 0);
            this.panelTop.Controls.SetChildIndex(this.bizonylatszamokkal, 0);
            this.panelTop.Controls.SetChildIndex(this.arakkal, 0);
            // 
            // btnPartnertKivalaszt
            // 
            this.btnPartnertKivalaszt.Location = new System.Drawing.Point(470, 10);
            this.btnPartnertKivalaszt.Name = "btnPartnertKivalaszt";
            this.btnPartnertKivalaszt.Size = new System.Drawing.Size(115, 23);
            this.btnPartnertKivalaszt.TabIndex = 13;
            this.btnPartnertKivalaszt.Text = "Szállító kiválasztása";
            this.btnPartnertKivalaszt.UseVisualStyleBackColor = true;
            this.btnPartnertKivalaszt.Click += new System.EventHandler(this.btnPartnertKivalaszt_Click);
            // 
            // bizonylatszamokkal
            // 
            this.bizonylatszamokkal.AutoSize = true;
            this.bizonylatszamokkal.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bizonylatszamokkal.Location = new System.Drawing.Point(465, 37);
            this.bizonylatszamokkal.Name = "bizonylatszamokkal";
            this.bizonylatszamokkal.Size = new System.Drawing.Size(118, 17);
            this.bizonylatszamokkal.TabIndex = 14;
            this.bizonylatszamokkal.Text = "Bizonylatszámokkal";
            this.bizonylatszamokkal.UseVisualStyleBackColor = true;
            // 
            // arakkal
            // 
            this.arakkal.AutoSize = true;
            this.arakkal.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.arakkal.Location = new System.Drawing.Point(402, 12);
            this.arakkal.Name = "arakkal";
            this.arakkal.Size = new System.Drawing.Size(62, 17);
            this.arakkal.TabIndex = 15;
            this.arakkal.Text = "Árakkal";
            this.arakkal.UseVisualStyleBackColor = true;
            // 
            // SzallitoiVisszaruForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1090, 492);
            this.Name = "SzallitoiVisszaruForm";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((ISupportInitialize)(this.nudPeldanyszam)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
