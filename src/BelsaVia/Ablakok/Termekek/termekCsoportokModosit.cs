/*
 * Edits the name and description of one product group: the text boxes are prefilled from the
 * passed object, and Módosít writes them back into it before saving through Adattar.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek
{
    partial class termekCsoportokModosit : Form
    {
        readonly TermekCsoport csoport;

        public termekCsoportokModosit(TermekCsoport csoportI)
        {
            InitializeComponent();
            csoport = csoportI;

            txbNev.Text = csoport.Nev;
            txbLeiras.Text = csoport.Leiras;
            txbNev.Select();
        }

        void btnModosit_Click(object sender, EventArgs e)
        {
            try
            {
                // The object is changed before the store call, so it keeps the new values even if
                // modifyTermekCsoport throws; the form then stays open with the error.
                csoport.Nev = txbNev.Text;
                csoport.Leiras = txbLeiras.Text;

                Adattar.modifyTermekCsoport(csoport);
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A termékcsoport módosítása nem sikerült!\n" + ex.Message);
            }
        }

        void btnMegse_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
