/*
 * Registers new users from a dialog. The constructor fills the warehouse grid, lets
 * felhasznalok.penztarakMegjelenitese build the cash-register panel, then binds the issuer and
 * permission-category combos, but only if at least one category exists. reg checks the inputs and
 * builds a Felhasznalo with an MD5-hashed password. It hands the user to Adattar and then saves
 * the panel's register choices for the stored user. Felvesz keeps the form open for the next
 * entry, OK closes it, and closing makes the parent refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Beallitas
{
    internal partial class ujFelhasznalo : Form
    {
        private readonly felhasznalok szuloForm;
        private BindingList<Raktar> raktarak;

        public ujFelhasznalo(felhasznalok szulo)
        {
            InitializeComponent();
            szuloForm = szulo;
            dgwInit();
            felhasznalok.penztarakMegjelenitese(pnlPenztarak, null);
            // This check must come before the combos are bound, because the category combo is
            // preselected by indexing [0], which would throw on an empty list.
            if (Adattar.GetJogosultsagKategoriak().Count<1)
            {
                MainWindow.HibaUzenet("Vegyen fel előbb jogosultság kategóriát!");
                Close();
                return;
            }

            _cbxkiallito.DataSource = new BindingSource(Adattar.uzletnevek, null);
            _cbxkiallito.DisplayMember = "Value";
            _cbxkiallito.ValueMember = "Key";

            _cbJogosultsagKategoria.DataSource = Adattar.GetJogosultsagKategoriak();
            _cbJogosultsagKategoria.SelectedItem = Adattar.GetJogosultsagKategoriak()[0];
            txbAzonosito.Select();
        }

        private void dgwInit()
        {
            raktarak = new BindingList<Raktar>(Adattar.GetRaktarak(false));
            dgvRaktarak.DataSource = raktarak;

            // The checkbox column is added after binding and is not a Raktar property, so ticks
            // live only in the grid cells. DisplayIndex 2 puts it right after Nev, which gets
            // index 1.
            DataGridViewCheckBoxColumn eladhat = new DataGridViewCheckBoxColumn();
            {
                eladhat.Name = "eladhat";
                eladhat.HeaderText = "Eladhat";
                eladhat.DisplayIndex = 2;
                eladhat.Width = 50;
            }
            dgvRaktarak.Columns.Add(eladhat);

            dgvRaktarak.Columns["Nev"].HeaderText = "Raktár";
            dgvRaktarak.Columns["Nev"].DisplayIndex = 1;
            dgvRaktarak.Columns["Nev"].Width = 120;
            // Every bound Raktar column except Nev is hidden, leaving just the name and the
            // checkbox.
            foreach (DataGridViewColumn oszlop in dgvRaktarak.Columns)
            {
                if (oszlop.Name != "eladhat" && oszlop.Name != "Nev")
                {
                    oszlop.Visible = false;
                }
            }
        }

        private void dgwClear()
        {
            foreach (DataGridViewRow sor in dgvRaktarak.Rows)
            {
                sor.Cells["eladhat"].Value = false;
            }
        }

        private bool reg()
        {
            if (txbJelszo.Text != txbJelszo2.Text)
            {
                MainWindow.HibaUzenet("A beírt jelszavak nem egyeznek meg!");
                return false;
            }
            int hany = 0;
            Dictionary<Raktar, bool> eladhatRaktarak = new Dictionary<Raktar, bool>();
            foreach (DataGridViewRow sor in dgvRaktarak.Rows)
            {
                // An unbound checkbox cell is null until it is ticked, so null counts as no sales
                // right.
                bool eladhat = sor.Cells["eladhat"].Value!=null? (bool)sor.Cells["eladhat"].Value : false;
                // Every row goes into the dictionary, ticked or not, so the user gets an explicit
                // true or false for each warehouse.
                eladhatRaktarak.Add((Raktar)sor.DataBoundItem, eladhat);
                if (eladhat) hany++;
            }
            if (hany < 1)
            {
                MainWindow.HibaUzenet("A felhasználónak legalább 1 raktárhoz kell, hogy legyen eladási joga.\nTipp: szükség esetén fossza meg a felhasználót a számlakészítési jogtól.");
                return false;
            }
            try
            {
                Felhasznalo ujFelh = new Felhasznalo(txbAzonosito.Text, txbNev.Text, Titkosit.GetMD5Hash(txbJelszo.Text),
                   (JogosultsagKategoria)_cbJogosultsagKategoria.SelectedItem, eladhatRaktarak, (int)_udmaxkedvezmeny.Value);
                // The selected item is a KeyValuePair from uzletnevek, and its Key selects the
                // full shop record in UzletekAdatai.
                ujFelh.AlapUzlet = Adattar.UzletekAdatai[((KeyValuePair<int,string>)_cbxkiallito.SelectedItem).Key];
                Adattar.addNewUser(ujFelh);
                // The user is read back by username after adding, so the register settings attach
                // to the instance Adattar holds rather than to ujFelh.
                felhasznalok.penztarakMentese(pnlPenztarak, Adattar.getFelhasznaloByUserName(ujFelh.Username));
                return true;
            }
            catch(ArtException ex)
            {
                MainWindow.HibaUzenet("A felhasználót nem sikerült regisztrálni\n" + ex.Message);
                return false;
            }
        }

        private void btnMegse_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnFelvesz_Click(object sender, EventArgs e)
        {
            if (reg())
            {
                // Only the text boxes and warehouse ticks are reset. Category, discount, issuer
                // and register choices carry over to the next user.
                txbAzonosito.Text = string.Empty;
                txbJelszo.Text = string.Empty;
                txbJelszo2.Text = string.Empty;
                txbNev.Text = string.Empty;
                dgwClear();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (reg()) Close();
        }

        private void rendszerUjFelhasznalo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (szuloForm != null)
            {
                szuloForm.Frissit();
            }
        }
    }
}
