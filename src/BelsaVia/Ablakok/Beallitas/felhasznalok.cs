/*
 * Lists users in the upper grid and, for the selected one, fills an unbound checkbox column in the
 * warehouse grid from the user's RaktarJogok and shows the user's permission category. Both grids
 * are bound to BindingLists loaded in the constructor, and Frissit refills the user list in place.
 * New and modify open other MDI windows, while delete removes the user through Adattar and
 * reloads. The static penztarakMegjelenitese and penztarakMentese pair builds and reads back
 * per-currency cash-desk combo boxes in a caller's panel, sharing the nincsPenztar marker between
 * display and save.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Beallitas
{
    partial class felhasznalok : Form
    {
        /// <summary>
        /// The user whose rights were last shown; set only in the selection handler.
        /// </summary>
        private Felhasznalo currentSelectedUser;

        /// <summary>
        /// Bound to the user grid; Frissit refills this same instance instead of replacing it, so
        /// the grid's DataSource stays attached.
        /// </summary>
        private BindingList<Felhasznalo> felhasznaloi;
        /// <summary>
        /// Warehouses loaded with GetRaktarak(false); each row's bound Raktar is the key used into
        /// a user's RaktarJogok.
        /// </summary>
        private BindingList<Raktar> raktarak;

        public felhasznalok()
        {
            InitializeComponent();

            // Without the right the three buttons are disabled, but both grids are still filled
            // and shown read-only.
            if (!JogosultsagKezelo.HasRight(MainWindow.CurrentApp.User, JogosultsagAltalanos.FelhasznaloiJogosultsagok))
            {
                btnModosit.Enabled = false;
                btnUj.Enabled = false;
                btnTorol.Enabled = false;
            }

            // Loading must run before dgwInit, which binds these lists and then edits the columns
            // generated from their properties.
            try
            {
                felhasznalokBetoltese();
                dgwInit();
            }
            catch (Exception dbHiba)
            {
                MainWindow.HibaUzenet("Adatbázishiba történt:\n" + dbHiba.Message);
            }
        }



        internal void Frissit()
        {
            try
            {
                felhasznaloi.Clear();
                foreach (var felh in Adattar.GetFelhasznalok())
                {
                    felhasznaloi.Add(felh);
                }
                dgwFelhasznalok.Update();
            }
            catch (Exception egyeb)
            {
                MainWindow.HibaUzenet("A felhasználók lekérdezése nem sikerült!\n" + egyeb.Message);
            }
        }

        /// <summary>
        /// Felhasználók és raktárak kiolvasása a listákba
        /// </summary>
        private void felhasznalokBetoltese()
        {
            try
            {
                felhasznaloi = new BindingList<Felhasznalo>(Adattar.GetFelhasznalok());
                raktarak = new BindingList<Raktar>(Adattar.GetRaktarak(false));
            }
            catch (Exception dbHiba)
            {
                MainWindow.HibaUzenet("A raktárak vagy a felhasználók kiolvasása sikertelen!\n" + dbHiba.Message);
            }
        }

        private void dgwInit()
        {
            // Binding generates columns named after the bound properties, so every name looked up
            // below must match a property; the string indexer yields null for a missing one.
            dgwRaktarJogok.DataSource = raktarak;
            dgwFelhasznalok.DataSource = felhasznaloi;
            dgwFelhasznalok.Columns["Username"].HeaderText = "Azonosító";
            dgwFelhasznalok.Columns["Username"].DisplayIndex = 0;
            dgwFelhasznalok.Columns["TeljesNev"].HeaderText = "Teljes név";
            dgwFelhasznalok.Columns["TeljesNev"].DisplayIndex = 1;
            dgwFelhasznalok.Columns["TeljesNev"].Width = 180;
            dgwFelhasznalok.Columns["Azonosito"].Visible = false;
            // Mono generates no column for the dictionary properties.
            foreach (string nev in new[] { "RaktarJogok", "UzletJogok" })
                if (dgwFelhasznalok.Columns.Contains(nev))
                    dgwFelhasznalok.Columns[nev].Visible = false;
            dgwFelhasznalok.Columns["MaximumKedvezmeny"].HeaderText = "Maximum adható kedvezmény %";
            dgwFelhasznalok.Columns["MaximumKedvezmeny"].Width = 120;
            dgwFelhasznalok.Columns["ArkatModosithat"].HeaderText = "Árkategóriát módosíthat";
            dgwFelhasznalok.Columns["ArkatModosithat"].Width = 100;
            dgwFelhasznalok.Columns["Jelszo"].Visible = false;

            // An unbound column whose cells are written by jogokMegjelenitese; the grid is
            // ReadOnly, so the boxes only display rights.
            DataGridViewCheckBoxColumn checkEladhat = new DataGridViewCheckBoxColumn();
            checkEladhat.Name = "eladhat";
            checkEladhat.HeaderText = "Eladhat";
            checkEladhat.DisplayIndex = 2;
            checkEladhat.Width = 50;
            dgwRaktarJogok.Columns.Add(checkEladhat);

            dgwRaktarJogok.Columns["Nev"].HeaderText = "Raktár";
            dgwRaktarJogok.Columns["Nev"].DisplayIndex = 1;
            dgwRaktarJogok.Columns["Nev"].Width = 120;

            // Leaves only the warehouse name and the checkbox column visible.
            foreach (DataGridViewColumn c in dgwRaktarJogok.Columns)
            {
                if (c.Name != "eladhat" && c.Name != "Nev")
                {
                    c.Visible = false;
                }
            }
        }

        private void dgwFelhasznalok_SelectionChanged(object sender, EventArgs e)
        {
            Felhasznalo user = getSelectedUser();

            // Mono raises SelectionChanged while the grid is being bound, before the rights column exists.
            if (user != null && dgwRaktarJogok.Columns.Contains("eladhat"))
            {
                currentSelectedUser = getSelectedUser();
                jogokMegjelenitese(currentSelectedUser);
            }
        }

        private Felhasznalo getSelectedUser()
        {
            // A negative value means no row is selected, and null is returned.
            int index = MainWindow.GetSelectedRowId(dgwFelhasznalok);

            if (index >= 0)
            {
                return (Felhasznalo)dgwFelhasznalok.Rows[index].DataBoundItem;
            }

            return null;
        }

        private void jogokMegjelenitese(Felhasznalo user)
        {
            foreach (DataGridViewRow row in dgwRaktarJogok.Rows)
            {
                Raktar rkt = (Raktar)row.DataBoundItem;
                // Each row's Raktar object is looked up in the user's RaktarJogok to set the
                // checkbox.
                row.Cells["eladhat"].Value = user.RaktarJogok[rkt];
            }

            _lblJogKat.Text = user.JogosultsagKategoria.ToString();
        }

        private void btnUj_Click(object sender, EventArgs e)
        {
            MainWindow.CurrentApp.MDIShow(typeof(ujFelhasznalo), this);
        }

        private void btnTorol_Click(object sender, EventArgs e)
        {
            Felhasznalo user = getSelectedUser();

            if (user != null)
            {
                if (MainWindow.Biztosan("Biztosan törölni kívánja ezt a felhasználót?"))
                {
                    try
                    {
                        // After removal the whole list is reloaded from Adattar; a failure from
                        // the remove is shown as a message.
                        Adattar.removeUser(user);
                        Frissit();
                    }
                    catch (Exception hiba)
                    {
                        MainWindow.HibaUzenet("A felhasználó eltávolítása nem sikerült\n" + hiba.Message);
                    }
                }
            }
        }

        private void btnModosit_Click(object sender, EventArgs e)
        {
            Felhasznalo user = getSelectedUser();

            if (user != null)
            {
                MainWindow.CurrentApp.MDIShow(typeof(felhasznaloModosit), this, user);
            }
        }

        /// <summary>
        /// The boxes' "Nincs kiválasztva": the nullPenztar marker of
        /// Adattar.saveFelhasznaloPenznemhezPenztar, compared by reference, so every box holds this one.
        /// </summary>
        private static Penztar nincsPenztar;

        /// <summary>
        /// One box per currency in the panel (of the new and the modify window): that currency's cash
        /// desks and "Nincs kiválasztva", with the user's present one selected (a new user, null, has none).
        /// </summary>
        internal static void penztarakMegjelenitese(Panel panel, Felhasznalo user)
        {
            // Created on first use and kept, so every box built in any later call holds the same
            // marker object.
            nincsPenztar = nincsPenztar ?? Penztar.NincsKivalasztva;
            Dictionary<Penznem, Penztar> rendelt = null;
            // For a new user (null), or a user with no stored mapping, rendelt stays null and
            // every box falls back to the marker.
            if (user != null)
                Adattar.getFelhasznaloPenznemhezPenztar().TryGetValue(user, out rendelt);
            // Rows sit 27 pixels apart from y = 6 (6, 33, 60, …), and each label is placed 3
            // pixels lower to line up with its box's text.
            int y = 6;
            foreach (Penznem penznem in Adattar.GetPenznemek())
            {
                // The currency is kept in Tag so penztarakMentese can read back which currency a
                // box belongs to.
                ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Nev", Location = new Point(60, y), Size = new Size(163, 21), Tag = penznem };
                cb.Items.Add(nincsPenztar);
                cb.Items.AddRange(Adattar.GetPenztarak().Where(p => p.Penznem.Equals(penznem)).ToArray());
                Penztar penztar = null;
                if (rendelt != null)
                    rendelt.TryGetValue(penznem, out penztar);
                // The stored desk is selected only if it is among this box's items, which hold
                // just the desks of this currency; otherwise the marker is selected.
                cb.SelectedItem = penztar != null && cb.Items.Contains(penztar) ? penztar : nincsPenztar;
                panel.Controls.Add(new Label { Text = penznem.Jel, AutoSize = true, Location = new Point(6, y + 3) });
                panel.Controls.Add(cb);
                y += 27;
            }
        }

        /// <summary>
        /// The cash desk chosen in each box of the panel, saved for the user (felhasznalopenznemhezpenztar).
        /// </summary>
        internal static void penztarakMentese(Panel panel, Felhasznalo user)
        {
            Dictionary<Penznem, Penztar> penztarak = new Dictionary<Penznem, Penztar>();
            // Every ComboBox in the panel is read as a currency box; two boxes with the same
            // currency would make Dictionary.Add throw.
            foreach (ComboBox cb in panel.Controls.OfType<ComboBox>())
                penztarak.Add((Penznem)cb.Tag, (Penztar)cb.SelectedItem);
            // The marker is passed along so boxes left on it can be told apart from a real cash
            // desk.
            Adattar.saveFelhasznaloPenznemhezPenztar(user, penztarak, nincsPenztar);
        }

        /// <summary>
        /// Having a handler stops the grid from showing its default error dialog; the error is
        /// otherwise not acted on.
        /// </summary>
        private void dgwRaktarJogok_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
