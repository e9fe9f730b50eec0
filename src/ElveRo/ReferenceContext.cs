/*
 * Extends the delivery-note form used to record a new note. Extra buttons fill its product grid
 * from a stored document or from a product picker, or remove the selected row. Two check boxes
 * decide automatic completion and printing. Items collect in the inherited _termekek and _tetelek.
 * The save handler builds the note from the form and attaches those items and the loaded
 * document's id. It then stores the note through Adattar and, when asked, prints two copies.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.EgyebMuveletek;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using System;
using System.Windows.Forms;

namespace ElveRo
{
    internal class ReferenceContext : KiszallitasGUI
    {
        private readonly CheckBox cbxAutomatikusTeljesites;
        private readonly CheckBox cbxNyomtatas;

        /// <summary>
        /// Id of the document last loaded through BizonylatBetoltese; it stays 0 when none was
        /// loaded and is written to the saved note as BizAzon.
        /// </summary>
        private int bizonylatAzon;

        public ReferenceContext()
        {
            _btnMent.Click += Mentes;

            cbxAutomatikusTeljesites = new CheckBox()
            {
                AutoSize = true,
                Checked = true,
                CheckState = CheckState.Checked,
                Location = new System.Drawing.Point(300, 20),
                Name = "rbtEmulator",
                Size = new System.Drawing.Size(130, 17),
                TabIndex = 12,
                Text = "Automatikus teljesítés",
                UseVisualStyleBackColor = true
            };
            Button btnMasolatNyomtatas = new Button()
            {
                Location = new System.Drawing.Point(114, 112),
                Name = "btnMasolat",
                Size = new System.Drawing.Size(126, 23),
                TabIndex = 0,
                Text = "Továbbítólevél másolat",
                UseVisualStyleBackColor = true
            };
            // This button opens the product picker and then the quantity dialog in
            // TermekHozzaadasa.
            btnMasolatNyomtatas.Click += TermekHozzaadasa;
            Button btnQuickFillProduct = new Button()
            {
                Location = new System.Drawing.Point(12, 112),
                Name = "btnRaktarKeszlet",
                Size = new System.Drawing.Size(96, 23),
                TabIndex = 16,
                Text = "Raktárkészlet",
                UseVisualStyleBackColor = true
            };
            // This button removes the selected grid row's product through TermekTorlese.
            btnQuickFillProduct.Click += TermekTorlese;
            Button btnPartnerValasztas = new Button()
            {
                Location = new System.Drawing.Point(300, 112),
                Name = "btnPartnerValasztas",
                AutoSize = true,
                TabIndex = 16,
                Text = "Partner választás",
                UseVisualStyleBackColor = true
            };
            btnPartnerValasztas.Click += BizonylatBetoltese;
            // When checked, Mentes prints the saved note twice on the configured invoice printer.
            cbxNyomtatas = new CheckBox()
            {
                AutoSize = true,
                Checked = true,
                CheckState = CheckState.Checked,
                Location = new System.Drawing.Point(300, 40),
                Name = "rbtEmulator",
                Size = new System.Drawing.Size(130, 17),
                TabIndex = 12,
                Text = "NAV adatszolgáltatás",
                UseVisualStyleBackColor = true
            };
            _panelTop.Controls.Add(btnQuickFillProduct);
            _panelTop.Controls.Add(btnMasolatNyomtatas);
            _panelTop.Controls.Add(btnPartnerValasztas);
            _panelTop.Controls.Add(cbxAutomatikusTeljesites);
            _panelTop.Controls.Add(cbxNyomtatas);
        }

        private void BizonylatBetoltese(object sender, System.EventArgs e)
        {
            SolutionSet kov = new SolutionSet(false, true);
            if (kov.ShowDialog() == DialogResult.OK)
            {
                // Each OK overwrites the stored id, so after several loads the note refers to the
                // last document while the grid holds items from all of them. Items with a quantity
                // of 0 or less are skipped.
                bizonylatAzon = kov.previousAddress.Azonosito;
                foreach (SzamlaTetel tetel in kov.previousAddress.Tetelek)
                {
                    if (tetel.Mennyiseg > 0)
                    {
                        AddTermekToDgw(tetel.Tetel, tetel.Mennyiseg);
                    }
                }
            }
        }

        private void TermekHozzaadasa(object sender, System.EventArgs e)
        {
            OutlineContext uzletfvval = new OutlineContext(true);
            DialogResult res = uzletfvval.ShowDialog();
            if (uzletfvval.DialogResult == DialogResult.OK)
            {
                Termek termek = uzletfvval.previousAddress;
                OptionsLayout sit = new OptionsLayout(null);
                DialogResult de = sit.ShowDialog();
                if (sit.DialogResult == DialogResult.OK)
                {
                    try
                    {
                        double mennyiseg = Convert.ToDouble(sit.cix.Text);
                        AddTermekToDgw(termek, mennyiseg);
                    }
                    catch (Exception) { }
                }
            }
        }

        private void TermekTorlese(object sender, System.EventArgs e)
        {
            // The grid row index is used directly on _termekek, so grid rows must stay in that
            // list's order; a negative index means no row and changes nothing.
            int index = MainWindow.ChangeDatabase(_dgwTermekek);
            if (index >= 0)
            {
                Termek cikk = _termekek[index];
                bool mukodik = _termekek.Remove(cikk);
                // The product is removed from _tetelek as well, because that collection is what
                // Mentes saves as the note's items.
                bool siker = _tetelek.Remove(cikk);
            }
        }

        private void Mentes(object sender, System.EventArgs e)
        {
            try
            {
                // A note cannot be saved without a partner; the form stays open so one can be
                // picked.
                if (_kivalasztottPartner == null)
                {
                    MainWindow.eya("Partner kiválasztása kötelező.");
                    return;
                }
                Kiszallitas cs = ChangeDatabase();
                cs.Tetelek = _tetelek;
                cs.BizAzon = bizonylatAzon;
                cs.AutomatikusTeljesites = cbxAutomatikusTeljesites.Checked;
                // The note is stored before printing, so a print error reaches the catch after
                // storing and leaves the form open with the failure message.
                Adattar.ChangeDatabase(cs);

                if (cbxNyomtatas.Checked == true)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        // Each pass builds its own PrintDocument for the configured invoice
                        // printer, so two separate print jobs are sent.
                        System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                        pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
                        KiszallitasNyomtatasa.Nyomtatas(cs, pd, 1);
                        pd.Print();
                    }
                }
                MainWindow.eyb("Továbbítólevél sikeresen rögzítve.");
                // Close runs only after storing and any printing have finished without an
                // exception.
                Close();
            }
            catch (Exception exc)
            {
                MainWindow.eya("Továbbítólevél létrehozása sikertelen: " + exc.Message);
            }
        }
    }
}
