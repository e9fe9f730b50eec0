/*
 * Lists product groups in a grid and lets the user add, edit or delete them. The grid is bound to
 * a single BindingList loaded from Adattar. After each add or edit dialog closes, and after each
 * confirmed delete, refreshDgw refills that same list, so the grid's binding never has to be
 * replaced.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.AdatbazisMuveletek;

namespace BelsaVia.Ablakok.Termekek
{
    partial class termekCsoportokKezelese : Form
    {
        /// <summary>
        /// Bound as the grid's DataSource and only cleared and refilled, never reassigned, so the
        /// grid follows every change to it.
        /// </summary>
        readonly BindingList<TermekCsoport> termekcsoportok;

        public termekCsoportokKezelese()
        {
            InitializeComponent();

            // A load failure here is not caught and escapes the constructor.
            termekcsoportok = new BindingList<TermekCsoport>(Adattar.getTermekCsoportok());

            dgwInit();

            btnUjCsoport.Select();
        }

        void dgwInit()
        {
            dgwTermekCsoportok.DataSource = termekcsoportok;

            // Columns are generated from TermekCsoport property names, so these keys must match
            // them; a missing one gives a null column and the property access throws.
            dgwTermekCsoportok.Columns["Azonosito"].Visible = false;

            // Mono generates no column for the dictionary property.
            if (dgwTermekCsoportok.Columns.Contains("DarabszamKedvezmeny"))
                dgwTermekCsoportok.Columns["DarabszamKedvezmeny"].Visible = false;

            dgwTermekCsoportok.Columns["Nev"].DisplayIndex = 0;
            dgwTermekCsoportok.Columns["Nev"].HeaderText = "Név";
            dgwTermekCsoportok.Columns["Nev"].Width = 130;

            dgwTermekCsoportok.Columns["Leiras"].DisplayIndex = 1;
            dgwTermekCsoportok.Columns["Leiras"].HeaderText = "Leírás";
            dgwTermekCsoportok.Columns["Leiras"].Width = 300;

            dgwTermekCsoportok.Columns["Kedvezmeny"].DisplayIndex = 2;
            dgwTermekCsoportok.Columns["Kedvezmeny"].HeaderText = "Kedv.";
            dgwTermekCsoportok.Columns["Kedvezmeny"].Width = 50;
        }

        void btnUjCsoport_Click(object sender, EventArgs e)
        {
            var uj = new termekCsoportokFelvetele();
            uj.ShowDialog();

            refreshDgw();
        }

        void refreshDgw()
        {
            // Cleared before loading, so if the load throws the grid is left empty and only the
            // error is shown.
            termekcsoportok.Clear();

            try
            {
                foreach (var tc in Adattar.getTermekCsoportok())
                {
                    termekcsoportok.Add(tc);
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A termékcsoportok betöltése nem sikerült!\n" + ex.Message);
            }
        }

        void btnCsoportTorlese_Click(object sender, EventArgs e)
        {
            try
            {
                // A negative value means no row is selected, and nothing happens.
                var sorId = MainWindow.GetSelectedRowId(dgwTermekCsoportok);

                if (sorId >= 0)
                {
                    // The bound item is the TermekCsoport itself, so its id and name come straight
                    // from the list.
                    var tc = (TermekCsoport) dgwTermekCsoportok.Rows[sorId].DataBoundItem;

                    if (MainWindow.Biztosan("Biztosan törölni kívánja a következő termékcsoportot: " + tc.Nev + "?"))
                    {
                        Adattar.deleteTermekCsoport(tc.Azonosito);
                        refreshDgw();
                    }
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        void btnCsoportModositasa_Click(object sender, EventArgs e)
        {
            var sorId = MainWindow.GetSelectedRowId(dgwTermekCsoportok);
            if (sorId >= 0)
            {
                // The bound object itself goes to the edit dialog, which changes it in place; the
                // refresh afterwards replaces it with freshly loaded objects.
                var modCsoport = (TermekCsoport)dgwTermekCsoportok.Rows[sorId].DataBoundItem;
                var modosit = new termekCsoportokModosit(modCsoport);
                modosit.ShowDialog();
                refreshDgw();
            }
        }
    }
}
