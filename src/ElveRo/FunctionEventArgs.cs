/*
 * Lets the user pick one TermekSzett by name from a drop-down and hands it to Adattar.QuoteNode.
 * The list from Adattar.euk(null) is kept, so FindSet can map the selected name back to its
 * object; the combo box itself holds only names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    partial class FunctionEventArgs : Form
    {
        readonly List<TermekSzett> productSets;

        public FunctionEventArgs()
        {
            InitializeComponent();
            productSets = Adattar.euk(null);
            foreach (TermekSzett item in productSets)
            {
                // Items are added in list order, so index 0 is the first set euk returned.
                int t = modeComboBox.Items.Add(item.Nev);
            }
            // With an empty list, nothing is selected and the combo text stays empty.
            if (productSets.Count > 0)
            {
                modeComboBox.SelectedIndex = 0;
            }
            modeComboBox.Select();
        }

        /// <summary>
        /// Linear search returning the first set whose Nev equals name exactly, or null; with
        /// duplicate names the first one wins.
        /// </summary>
        TermekSzett FindSet(string name)
        {
            foreach (TermekSzett item in this.productSets)
            {
                if (item.Nev == name)
                {
                    return item;
                }
            }
            return null;
        }
        void OnSaveClick(object sender, EventArgs e)
        {
            try
            {
                TermekSzett termekSzett = FindSet(this.modeComboBox.Text);
                // When there are no sets or no name matches, QuoteNode is not called.
                if (termekSzett != null)
                {
                    Adattar.QuoteNode(termekSzett);
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya("Hiba a funkcióbillentyű beállítások átadásakor: " + ex.Message);
            }
            MainWindow.eya("Funkcióbillentyű beállítások sikeresen módosítva! Adatok csak az Rendszerindítás új bejelentkezés ( F12) ");
            this.Close();
        }

        void OnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
