/*
 * Shows one product's name, unit and stock in a given warehouse and lets the user enter a quantity
 * and a note. On Add it builds a TermekKeszletCsokkentesTetel in ResultItem and closes with
 * DialogResult.OK, which callers check before reading ResultItem. The constructor refuses a
 * product that has no stock entry for the warehouse, and the quantity box is kept at or below the
 * shown stock.
 */
using System;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    internal class StockItemDialog : Form
    {
        private readonly Termek product;
        /// <summary>
        /// Stays null unless the Add button succeeds, so it should be read only after ShowDialog
        /// returned OK.
        /// </summary>
        internal TermekKeszletCsokkentesTetel ResultItem;

        public StockItemDialog(Termek product, Raktar warehouse)
            : base()
        {
            InitializeComponent();
            this.product = product;
            
            // A warehouse missing from Keszletek, or a negative stock, throws before the form is
            // shown; a stock of exactly 0 passes.
            if (!product.Keszletek.ContainsKey(warehouse) ||  (product.Keszletek[warehouse] < 0))
            {
                throw new Exception("Ez a termék nincs készleten!");
            }
            else
            {
                lblUnit.Text = product.MennyisegiEgyseg.Nev;
                txtName.Text = product.Megnevezes;
                txtStock.Text = product.Keszletek[warehouse].ToString();
                // Below one unit, for example 0.5, the quantity keeps the designer default "0".
                if (product.Keszletek[warehouse] >= 1)
                {
                    txtQuantity.Text = "1";
                }
                txtQuantity.Select();
            }
        }

        private void TxtQuantity_TextChanged(object sender, EventArgs e)
        {
            txtQuantity.Text = MainWindow.EditForm(txtQuantity.Text);
            // Compares against the read-only stock box filled by the constructor; for stock 3 and
            // input 5 the box is reset to "0".
            if (Convert.ToDouble(txtQuantity.Text) > Convert.ToDouble(txtStock.Text))
            {
                MainWindow.eya("Nincs elegendő készlet!");
                txtQuantity.Text = "0";
            }
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            double quantity;
            try
            {
                // On a non-numeric entry the dialog stays open and ResultItem stays unset.
                quantity = Convert.ToDouble(txtQuantity.Text);
            }
            catch (Exception)
            {
                MainWindow.eya("Mennyiség mezőbe csak szám lehet!");
                return;
            }
            ResultItem = new TermekKeszletCsokkentesTetel(product, quantity, txtNote.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Button btnAdd;
        private TextBox txtNote;
        private TextBox txtQuantity;
        private Label lblQuantity;
        private Label lblNote;
        private Label lblProduct;
        private TextBox txtName;
        private Label lblUnit;
        private TextBox txtStock;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnAdd = new Button();
            txtNote = new TextBox();
            txtQuantity = new TextBox();
            lblQuantity = new Label();
            lblNote = new Label();
            lblProduct = new Label();
            txtName = new TextBox();
            lblUnit = new Label();
            txtStock = new TextBox();
            SuspendLayout();
            // 
            // btn_Hozzaad
            // 
            btnAdd.Location = new System.Drawing.Point(129, 89);
            btnAdd.Name = "btn_Hozzaad";
            btnAdd.Size = new System.Drawing.Size(75, 23);
            btnAdd.TabIndex = 0;
            btnAdd.Text = "Hozzáad";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += BtnAdd_Click;
            // 
            // tboxMegjegyzes
            // 
            txtNote.Location = new System.Drawing.Point(82, 63);
            txtNote.Name = "tboxMegjegyzes";
            txtNote.Size = new System.Drawing.Size(244, 20);
            txtNote.TabIndex = 1;
            // 
            // tboxMennyiseg
            // 
            txtQuantity.Location = new System.Drawing.Point(82, 37);
            txtQuantity.Name = "tboxMennyiseg";
            txtQuantity.Size = new System.Drawing.Size(100, 20);
            txtQuantity.TabIndex = 2;
            txtQuantity.Text = "0";
            txtQuantity.TextChanged += TxtQuantity_TextChanged;
            // 
            // labelMennyisegiEgyseg
            // 
            lblQuantity.AutoSize = true;
            lblQuantity.Location = new System.Drawing.Point(12, 40);
            lblQuantity.Name = "labelMennyisegiEgyseg";
            lblQuantity.Size = new System.Drawing.Size(58, 13);
            lblQuantity.TabIndex = 3;
            lblQuantity.Text = "Mennyiség";
            // 
            // labelMegjegyzes
            // 
            lblNote.AutoSize = true;
            lblNote.Location = new System.Drawing.Point(12, 66);
            lblNote.Name = "labelMegjegyzes";
            lblNote.Size = new System.Drawing.Size(63, 13);
            lblNote.TabIndex = 4;
            lblNote.Text = "Megjegyzés";
            // 
            // labelCikkszam
            // 
            lblProduct.AutoSize = true;
            lblProduct.Location = new System.Drawing.Point(12, 19);
            lblProduct.Name = "labelCikkszam";
            lblProduct.Size = new System.Drawing.Size(43, 13);
            lblProduct.TabIndex = 5;
            lblProduct.Text = "Cikkszám";
            // 
            // tboxMegnevezes
            // 
            txtName.Location = new System.Drawing.Point(82, 11);
            txtName.Name = "tboxMegnevezes";
            txtName.ReadOnly = true;
            txtName.Size = new System.Drawing.Size(244, 20);
            txtName.TabIndex = 6;
            // 
            // labelMennyisegiEgysegErtek
            // 
            lblUnit.AutoSize = true;
            lblUnit.Location = new System.Drawing.Point(188, 40);
            lblUnit.Name = "labelMennyisegiEgysegErtek";
            lblUnit.Size = new System.Drawing.Size(35, 13);
            lblUnit.TabIndex = 7;
            lblUnit.Text = "ldblepkod";
            // 
            // tboxKeszlet
            // 
            txtStock.Location = new System.Drawing.Point(243, 37);
            txtStock.Name = "tboxKeszlet";
            txtStock.ReadOnly = true;
            txtStock.Size = new System.Drawing.Size(83, 20);
            txtStock.TabIndex = 8;
            // 
            // DriveList
            // 
            AcceptButton = btnAdd;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(338, 117);
            Controls.Add(txtStock);
            Controls.Add(lblUnit);
            Controls.Add(txtName);
            Controls.Add(lblProduct);
            Controls.Add(lblNote);
            Controls.Add(lblQuantity);
            Controls.Add(txtQuantity);
            Controls.Add(txtNote);
            Controls.Add(btnAdd);
            Name = "DriveList";
            Text = "Tétel";
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
