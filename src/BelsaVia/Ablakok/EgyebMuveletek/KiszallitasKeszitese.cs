/*
 * Extends the shared delivery form into one that creates a new delivery. It adds buttons to add a
 * product with a typed quantity, to remove the selected row and to read the items of an existing
 * document, plus check boxes for automatic completion and printing, all placed in the inherited
 * top panel. Every addition goes through AddTermekToDgw, so repeated products are summed into one
 * row. Saving needs a chosen partner. It builds the record with GetKiszallitas, attaches the
 * items, the document identifier and the completion flag, stores it, prints if asked and closes
 * the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    /// <summary>
    /// Form for creating a new delivery. Items can be entered by hand or read from an existing
    /// document.
    /// </summary>
    class KiszallitasKeszitese : KiszallitasGUI
    {
        /// <summary>
        /// Checked by default, and its state becomes AutomatikusTeljesites of the saved delivery.
        /// </summary>
        private readonly CheckBox _ckbAutomatikusTeljesules;
        /// <summary>
        /// Checked by default. When it is checked, saving is followed by printing.
        /// </summary>
        private readonly CheckBox _ckbNyomtatassal;
        /// <summary>
        /// Stays 0 unless items are read from a document. Reading another document replaces it,
        /// while the items add up.
        /// </summary>
        protected int szamlaazon;

        public KiszallitasKeszitese()
        {
            // The inherited save button has no handler in the base form, so this one gives it the
            // create behaviour.
            _btnMent.Click += BtnMentClick;

            _ckbAutomatikusTeljesules = new CheckBox
            {
                AutoSize = true,
                Checked = true,
                CheckState = CheckState.Checked,
                Location = new Point(300, 20),
                Name = "_ckbAutomatikusTeljesules",
                Size = new Size(130, 17), TabIndex = 12,
                Text = @"Automatikus teljesülés",
                UseVisualStyleBackColor = true
            };

            // The three buttons are kept only as locals, and their click handlers are the only
            // link back to this form.
            var btnTermekMennyisegetFelvetele = new Button
            {
                Location = new Point(114, 112),
                Name = "_btnTermekHozzaadasa",
                Size = new Size(126, 23),
                TabIndex = 0,
                Text = @"Termék hozáadása",
                UseVisualStyleBackColor = true
            };
            btnTermekMennyisegetFelvetele.Click += BtnTermekHozzaadasaClick;

            var btnTermekTorlese = new Button
            {
                Location = new Point(12, 112),
                Name = "_btnTermekTorlese",
                Size = new Size(96, 23),
                TabIndex = 16,
                Text = @"Termék törlése",
                UseVisualStyleBackColor = true
            };
            btnTermekTorlese.Click += BtnTermekTorleseClick;

            var btnTetelekBeolvasasa = new Button
            {
                Location = new Point(300, 112),
                Name = "btnTetelekBeolvasasa",
                AutoSize = true,
                TabIndex = 16,
                Text = @"Tételek beolvasása",
                UseVisualStyleBackColor = true
            };

            btnTetelekBeolvasasa.Click += BtnTetelekBeolvasasaClick;

            _ckbNyomtatassal = new CheckBox
            {
                AutoSize = true,
                Checked = true,
                CheckState = CheckState.Checked,
                Location = new Point(300, 40),
                Name = "_ckbNyomtatassal",
                Size = new Size(130, 17), TabIndex = 12,
                Text = @"Nyomtatás",
                UseVisualStyleBackColor = true
            };

            // All added controls go into the top panel next to the inherited header fields.
            _panelTop.Controls.Add(btnTermekTorlese);
            _panelTop.Controls.Add(btnTermekMennyisegetFelvetele);
            _panelTop.Controls.Add(btnTetelekBeolvasasa);
            _panelTop.Controls.Add(_ckbAutomatikusTeljesules);
            _panelTop.Controls.Add(_ckbNyomtatassal);
        }

        private void BtnTetelekBeolvasasaClick(object sender, EventArgs e)
        {
            // The selector's flags are passed as they stand, and only an OK result reads the
            // chosen document.
            var bizonylatKivalaszto = new BizonylatKivalasztasa(false, true);
            if (bizonylatKivalaszto.ShowDialog() == DialogResult.OK)
            {
                // Items are added to the rows already listed, and quantities of the same product
                // are summed.
                szamlaazon = bizonylatKivalaszto.Kivalasztott.Azonosito;
                // A product appearing on several lines of the document ends up in one row with its
                // quantities summed.
                foreach (var tetel in bizonylatKivalaszto.Kivalasztott.Tetelek)
                {
                    // Lines with zero or negative quantity are left out.
                    if (tetel.Mennyiseg > 0)
                    {
                        AddTermekToDgw(tetel.Tetel, tetel.Mennyiseg);
                    }
                }
            }
        }

        private void BtnTermekHozzaadasaClick(object sender, EventArgs e)
        {
            var termekekKivalasztasa = new termekekKivalasztasa(true);
            termekekKivalasztasa.ShowDialog();
            // If either dialog is cancelled, nothing is added.
            if (termekekKivalasztasa.DialogResult == DialogResult.OK)
            {
                Termek selectedTermek = termekekKivalasztasa.selectedTermek;
                var mm = new mennyisegMegadasa(null);
                mm.ShowDialog();
                if (mm.DialogResult == DialogResult.OK)
                {
                    try
                    {
                        // The typed text is converted with the current culture. Text that is not a
                        // number throws, the catch below absorbs it and nothing is added. Unlike
                        // reading from a document, zero and negative values are accepted here.
                        double mennyiseg = Convert.ToDouble(mm.textBox1.Text);
                        AddTermekToDgw(selectedTermek, mennyiseg);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void BtnTermekTorleseClick(object sender, EventArgs e)
        {
            // A negative index means no row is selected, and nothing is removed.
            int sorIndex = MainWindow.GetSelectedRowId(_dgwTermekek);
            if (sorIndex >= 0)
            {
                // The selected row index is used directly as an index into _termekek, the list the
                // grid is bound to.
                Termek t = _termekek[sorIndex];
                // Both collections are updated together, so the grid never asks for a quantity
                // that is gone.
                _termekek.Remove(t);
                _tetelek.Remove(t);
            }
        }

        private void BtnMentClick(object sender, EventArgs e)
        {
            try
            {
                // Only the partner is checked before saving, and the other fields are taken as
                // they are.
                if (_kivalasztottPartner == null)
                {
                    MainWindow.HibaUzenet("Válasszon ki partnert!");
                    return;
                }
                Kiszallitas kiszallitas = GetKiszallitas();
                // The form's own dictionary is handed over, not a copy.
                kiszallitas.Tetelek = _tetelek;
                // Zero when no document was read in.
                kiszallitas.BizAzon = szamlaazon;
                kiszallitas.AutomatikusTeljesites = _ckbAutomatikusTeljesules.Checked;
                // The delivery is stored before any copy is printed.
                Adattar.SaveKiszallitas(kiszallitas);
                if (_ckbNyomtatassal.Checked)
                {
                    // Two copies are printed, each from a new PrintDocument sent to the user's
                    // invoice printer.
                    for (int i = 0; i < 2; i++)
                    {
                        // The document returned by the helper is the one configured and printed
                        // below.
                        var print = Nyomtato.MonoSzoveghelyJavitas(new System.Drawing.Printing.PrintDocument());
                        print.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
                        KiszallitasNyomtatasa.Nyomtatas(kiszallitas, print, 1);
                        print.Print();
                    }
                }
                // The success message and closing come only after saving and any printing have
                // finished. An exception from either leaves the form open with its data, and if
                // printing throws, the delivery is already stored.
                MainWindow.Sikerult("A kiszállítást elmentettük!");
                Close();
            }
            catch (Exception ex)
            {
                // The exception's message is appended on a new line after the failure text.
                MainWindow.HibaUzenet("A kiszállítás mentése sikertelen!\n" + ex.Message);
            }
        }
    }
}
