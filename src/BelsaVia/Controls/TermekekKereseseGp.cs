/*
 * Provides the product search box whose filters are exposed by key. The constructor maps each text
 * box and checkbox to a string key in txbes and ckbes, then fills the group drop-down with
 * "Összes" followed by the groups from Adattar. Choosing a group writes its name, spaces replaced
 * by the TermekCsoport separator constant, into the hidden txbCsoportnev, which is registered
 * under "csoportok", so the group travels with the other text filters. Clearing empties every
 * mapped text box, unchecks every mapped checkbox and reselects "Összes".
 */
namespace BelsaVia.Controls
{
    using BelsaVia.Alaposztalyok;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal partial class TermekekKereseseGp : UserControl
    {
        /// <summary>
        /// Filled in the constructor with ten checkboxes, each under its own key.
        /// </summary>
        public Dictionary<CheckBox, string> ckbes = new Dictionary<CheckBox, string>();

        public string[] egyeniTulajdonsagok = new string[12];
        public Label[] lblEgyeniTulajdonsagok = new Label[12];
        public TextBox[] txbEgyeniTulajdonsagok = new TextBox[12];
        public Dictionary<TextBox, string> txbes = new Dictionary<TextBox, string>();

        readonly List<TermekCsoport> termekcsoportok;

        public TermekekKereseseGp()
        {
            try
            {
                InitializeComponent();
                txbes.Add(txbVonalkod, "vonalkod");
                txbes.Add(txbCikkszam, "cikkszam");
                txbes.Add(txbGyariKod, "gyarikod");
                txbes.Add(txbSzabadSzavasKereso, "szabadszavas");
                txbes.Add(txbCsoportnev, "csoportok");
                ckbes.Add(ckbAkcios, "akcios");
                ckbes.Add(ckbCsakSzett, "csakszett");
                ckbes.Add(ckbMaximum, "maximumFelett");
                ckbes.Add(ckbMinimum, "minimumAlatt");
                ckbes.Add(ckbCsakKeszleten, "csakKeszleten");
                ckbes.Add(ckbcsakNegKeszlet, "csakNegKeszlet");
                ckbes.Add(ckbSzolgaltatassal, "szolgaltatassal");
                ckbes.Add(ckbTermek, "termek");
                ckbes.Add(ckbGyartott, "gyartott");
                ckbes.Add(ckbRejtett, "rejtett");

                // Must stay at index 0: the selection handler compares the selected item with this
                // same literal, and that object comparison matches because identical string
                // literals are interned.
                cbTermekcsoport.Items.Add("Összes");

                termekcsoportok = Adattar.getTermekCsoportok();
                foreach (TermekCsoport item in termekcsoportok)
                {
                    cbTermekcsoport.Items.Add(item);
                }
                // Moving from no selection to index 0 raises SelectedIndexChanged, so
                // txbCsoportnev starts cleared.
                cbTermekcsoport.SelectedIndex = 0;

                this.VisibleChanged += TermekekKereseseGp_VisibleChanged;
            }
            catch
            {
            }
        }

        private void TermekekKereseseGp_VisibleChanged(object sender, EventArgs e)
        {
        }




        /// <summary>
        /// Unchecking as well as hiding keeps the "szolgaltatassal" filter from staying on while
        /// the user cannot see it.
        /// </summary>
        public void setSzolgaltatassalHideAndUnchecked()
        {
            ckbSzolgaltatassal.Visible = false;
            ckbSzolgaltatassal.Checked = false;
        }

        /// <summary>
        /// Linear scan by Nev; returns the first match, or null when no group has that name.
        /// </summary>
        private TermekCsoport getTermekCsoportFromList(string nev)
        {
            foreach (TermekCsoport item in termekcsoportok)
            {
                if (item.Nev == nev)
                    return item;
            }
            return null;
        }

        private void cbTermekcsoport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // nincs listában, mindenképben összes a kívánság
            if (cbTermekcsoport.SelectedItem == (object)"Összes")
            {
                // An empty hidden box means the "csoportok" key carries no group filter.
                txbCsoportnev.Text = null;
                return;
            }
                
            // a listboxban lévő név szóközeit elválasztóra cseréljük
            string uj = cbTermekcsoport.Text;
            // A two-word group name becomes one token with the separator between the words.
            uj = uj.Replace(" ", Alaposztalyok.TermekCsoport.TODS_AND_JAYS_OWN_SEPARATOR);

            txbCsoportnev.Text = uj;
        }

        private void btnMezokTorlese_Click(object sender, EventArgs e)
        {
            // Includes the hidden group box, since it is a key of txbes.
            MainWindow.CurrentApp.SetTxbsEmpty(new List<TextBox>(txbes.Keys));
            
            foreach (var item in ckbes)
            {
                item.Key.Checked = false;
            }
            // Reselecting index 0 runs the selection handler, which clears the group box; the
            // count check avoids setting an index on an empty list.
            if (cbTermekcsoport.Items.Count > 0)
                cbTermekcsoport.SelectedIndex = 0;
        }
    }
}
