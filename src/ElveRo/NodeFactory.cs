/*
 * Extends the invoice form with part payments for one Path record. The constructor shows the
 * record through the inherited EditForm(Path). When the record is not Teljesitett, it also adds a
 * panel with the payment grid, an amount box and three buttons. Every payment goes through
 * EditForm(double), which stores it, reloads the record and refreshes szamla, hatralek, the fields
 * and the grid.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamla;
using System;
using System.Drawing;
using System.Windows.Forms;
using ElveRo.Alaposztalyok;

namespace ElveRo
{
    internal class NodeFactory : TreeNodeSite
    {
        #region valtozok

        private DataGridView tetelekGrid;

        /// <summary>
        /// BruttoOsszeg minus Vegosszeg of the current record; for example, 50000 and 20000 give
        /// 30000. It caps the typed amount and is what the first button pays.
        /// </summary>
        private double hatralek;

        private TextBox atadottTextBox;

        private Path szamla;

        #endregion

        #region init

        public NodeFactory()
        {
        }

        public NodeFactory(Path prevText)
        {
            // Only a record that is not Teljesitett gets the payment panel. For a Teljesitett one,
            // tetelekGrid and atadottTextBox stay null and only the read-only fields are shown.
            if (!prevText.Teljesitett)
            {
                this.Size = new Size(450, 384);
                hatralek = prevText.BruttoOsszeg - prevText.Vegosszeg;

                Panel control1 = new Panel();
                this.Controls.Add(control1);
                control1.Dock = DockStyle.Fill;
                // BringToFront makes this panel dock last, so its Fill takes the space left beside
                // the base form's left-docked panel.
                control1.BringToFront();

                tetelekGrid = new DataGridView();
                tetelekGrid.Size = new Size(100, 300);
                control1.Controls.Add(tetelekGrid);
                tetelekGrid.Dock = DockStyle.Top;



                atadottTextBox = new TextBox();
                control1.Controls.Add(atadottTextBox);
                atadottTextBox.Location = new Point(190, 332);
                atadottTextBox.TextChanged += this.UpdateMenuItem;



                Button btn = new Button();
                btn.Text = "Kiegyenlít";
                btn.BackColor = Color.DarkSeaGreen;
                control1.Controls.Add(btn);
                btn.Location = new Point(0, 330);
                btn.Click += this.EditForm;

                Label lab = new Label();
                lab.AutoSize = true;
                lab.Text = "Átadott (Ft-ban)";
                control1.Controls.Add(lab);
                lab.Location = new Point(80, 335);

                Button btn2 = new Button();
                btn2.Text = "Rögzít";
                control1.Controls.Add(btn2);
                btn2.Location = new Point(300, 330);
                btn2.Click += this.PrintNetwork;

                Button btn3 = new Button();
                btn3.Text = "Nyomtatás";
                control1.Controls.Add(btn3);
                btn3.Location = new Point(440, 330);
                btn3.Click += this.QuoteNode;

            }
            // Fills the inherited fields from the record and hides their save, partner and cash
            // controls, whether the record is Teljesitett or not.
            EditForm(prevText);


           
            szamla = prevText;

            if (!prevText.Teljesitett)
            {

                tetelekGrid.DataSource = prevText.Reszletfizetesek;


                // The named columns must exist once the grid is bound; otherwise the indexer
                // yields null and the Width assignment throws.
                tetelekGrid.Columns["Azon"].Width = 50;
                tetelekGrid.Columns["Felhasznalo"].Width = 150;

            }

        }

        #endregion

        #region eventek

        /// <summary>
        /// "Kiegyenlít" button: pays exactly the current hatralek in one step.
        /// </summary>
        private void EditForm(object sender, EventArgs e)
        {
            EditForm(hatralek);
        }

        /// <summary>
        /// "Nyomtatás" button: hands the payment grid, labelled "Lezárt számlák", to
        /// MainWindow.ChangeDatabase.
        /// </summary>
        private void QuoteNode(object sender, EventArgs e)
        {
            MainWindow.ChangeDatabase("Lezárt számlák",tetelekGrid);
        }

        private void UpdateMenuItem(object sender, EventArgs e)
        {
            if (atadottTextBox.Text != string.Empty)
            {
                atadottTextBox.Text = MainWindow.EditForm(atadottTextBox.Text);
                atadottTextBox.Text = Convert.ToDouble(atadottTextBox.Text) > hatralek ? hatralek.ToString() : atadottTextBox.Text;
            }
        }

        /// <summary>
        /// "Rögzít" button: an empty box is paid as 0; otherwise the typed amount is paid, already
        /// capped by the filter.
        /// </summary>
        private void PrintNetwork(object sender, EventArgs e)
        {
            EditForm(Convert.ToDouble(atadottTextBox.Text == string.Empty ? "0" : atadottTextBox.Text));
        }

        #endregion
        #region fuggvenyk
        /// <summary>
        /// The payment is stored first, and only then is the record read back by Szamlasorszam, so
        /// that the fields, szamla and hatralek include it. An exception at any step only shows its
        /// message, and earlier steps are not undone.
        /// </summary>
        private void EditForm(double kifizetendo)
        {
            try
            {
                Adattar.ChangeDatabase(szamla, kifizetendo);

                MainWindow.eyb("Sikeres arú kiegyenlítés!");

                Path ujszamla = Adattar.euc(szamla.Szamlasorszam);
                EditForm(ujszamla);
                szamla = ujszamla;
                hatralek = ujszamla.BruttoOsszeg - ujszamla.Vegosszeg;


                // Once the reloaded record is Teljesitett, the grid is not rebound and keeps its
                // previous rows.
                if (!ujszamla.Teljesitett)
                {


                    tetelekGrid.DataSource = ujszamla.Reszletfizetesek;


                    tetelekGrid.Columns["Azon"].Width = 50;
                    tetelekGrid.Columns["Felhasznalo"].Width = 150;

                }

            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }
        #endregion

    }
}
