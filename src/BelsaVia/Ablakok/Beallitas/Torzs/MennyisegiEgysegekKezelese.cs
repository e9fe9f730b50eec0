/*
 * Shows the quantity units read from Adattar in a list box and uses one text box both to display
 * the selected unit and to type a new or changed name. The current field is filled by the
 * selection handler and cleared by updateDataAndListBox, and delete and modify act on it. Every
 * successful add, modify or delete calls that reload, so the selection and text box start empty
 * again. A DatabaseException from the store is shown as a message and the list is not reloaded.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Beallitas.Torzs
{
    partial class mennyisegiEgysegekKezelese : Form
    {
        /// <summary>
        /// The unit picked in the list box, or null when nothing is picked; delete and modify
        /// return at once while it is null.
        /// </summary>
        MennyisegiEgyseg current;
        /// <summary>
        /// The last loaded units; delete reads its Count to refuse removing the only remaining
        /// unit.
        /// </summary>
        List<MennyisegiEgyseg> lista;

        public mennyisegiEgysegekKezelese()
        {
            InitializeComponent();
            updateDataAndListBox();
            current = null;
        }

        private void updateDataAndListBox()
        {
            lista = Adattar.GetMennyisegiEgysegek();
            lbxMEk.Items.Clear();
            // Reset on every reload so modify and delete only act on an item the user picks again
            // from the refreshed list.
            current = null;
            txbKijelolt.Clear();

            foreach (MennyisegiEgyseg item in lista)
            {
                lbxMEk.Items.Add(item);
            }
        }

        private void lbxMEk_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no item is selected, so the selection and the text box are
            // cleared together.
            if (lbxMEk.SelectedIndex < 0)
            {
                current = null;
                txbKijelolt.Clear();
                return;
            }
            current = (MennyisegiEgyseg)lbxMEk.SelectedItem;
            txbKijelolt.Text = current.ToString();
        }

        private void btnTorol_Click(object sender, EventArgs e)
        {
            // With one unit (or none) the delete is refused with a message; with two, it goes on
            // to the selection check.
            if (lista.Count > 1)
            {
                if (current == null)
                {
                    return;
                }
                if (MainWindow.Biztosan("Biztosan törölni kívánja ezt a mennyiségi egységet: " + current?.ToString()))
                {
                    try
                    {
                        Adattar.DeleteMennyisegiEgyseg(current.Azonosito);
                        updateDataAndListBox();
                    }
                    catch (DatabaseException dbHiba)
                    {
                        MainWindow.HibaUzenet(dbHiba.Message);
                    }
                }
            }
            else
            {
                MainWindow.HibaUzenet("Nem lehet az összes mennyiségi egységet törölni!");
            }
        }

        private void btnModosit_Click(object sender, EventArgs e)
        {
            if (current == null)
            {
                return;
            }

            if (MainWindow.Biztosan())
            {
                // The name comes straight from the text box, so pressing modify without editing
                // saves the displayed text unchanged.
                current.Nev = txbKijelolt.Text;
                try
                {
                    Adattar.ModifyMennyisegiEgyseg(current);
                    updateDataAndListBox();
                }
                catch (DatabaseException dbHiba)
                {
                    MainWindow.HibaUzenet(dbHiba.Message);
                }
            }
        }

        private void btnUj_Click(object sender, EventArgs e)
        {
            // Only an exactly empty box is ignored; a new unit is created even while another is
            // selected.
            if (txbKijelolt.Text != string.Empty)
            {
                try
                {
                    Adattar.AddMennyisegiEgyseg(new MennyisegiEgyseg(txbKijelolt.Text));
                    updateDataAndListBox();
                }
                catch (DatabaseException dbHiba)
                {
                    MainWindow.HibaUzenet(dbHiba.Message);
                }
            }
        }
    }
}
