/*
 * Input form with two public text boxes, cix and ciy; an optional Termek widens it to show that
 * product's photo. After a close with DialogResult OK, the FormClosed handler copies cix parsed as
 * an int into the public field previousAddress and ciy into cit, which callers read after the form
 * closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    partial class OptionsLayout : Form
    {
        public int previousAddress;
        public string cit = "";
        public OptionsLayout(Termek previousAddress = null)
        {
            InitializeComponent();
            if (previousAddress != null)
            {
                ChangeDatabase(previousAddress);
            }
            cix.Select();
        }

        public void ChangeDatabase(Termek previousAddress)
        {
            // The designed client width of 314 covers only the right-docked panel; widening
            // exposes photoBox on the left.
            Width = 485;
            BelsaVia.Ablakok.Termekek.termekFenykepei.loadKep(MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.KepekUtvonala + @"\" + previousAddress.Fenykep, photoBox);
        }

        void OnBarcodeTextChanged(object sender, EventArgs e)
        {
            // Replaces the text with whatever MainWindow.EditForm returns for it.
            cix.Text = MainWindow.EditForm(cix.Text);
        }

        void OnUploadClick(object sender, EventArgs e)
        {
            // Any non-empty text is accepted; whether it is numeric is only checked at close.
            if (cix.Text.Length > 0)
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MainWindow.eya("Vonalkód kötelező kitöltendő mező");
            }
        }

        void OnBarcodeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.OnUploadClick(sender, e);
            }
        }

        void OptionsLayout_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // TryParse sets previousAddress to 0 when the text is not an int and shows no
                // error: "1" gives 1, "12a" gives 0.
                bool parsed = int.TryParse(this.cix.Text, out this.previousAddress);
                this.cit = this.ciy.Text;
            }
        }
    }
}
