/*
 * Turns the inherited invoice window into an invoice-interface generator with a choice between
 * warehouse stock and cash-desk stock. On click, the selected invoice items are grouped back into
 * their invoices, each invoice carrying only its selected items. That list goes to
 * PcitureType.ChangeDatabase with the chosen stock kind.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElveRo
{
    internal class EmulatorToken : ProjectEventArgs
    {
        protected readonly RadioButton previousAddress;
        protected readonly RadioButton variablePosition;
        public EmulatorToken()
        {
            // dei is kept in its checked state and disabled, so the user cannot clear it on this
            // form.
            dei.Enabled = false;
            dei.Checked = true;
            previousAddress = new RadioButton()
            {
                Text = "Raktárkészlet",
                Checked = true,
                Location = new System.Drawing.Point(460, 155),
                AutoSize = true
            };
            this.Controls.Add(previousAddress);
            // Both radio buttons sit in the same Controls collection, so WinForms keeps exactly
            // one of them checked; Raktárkészlet starts checked.
            variablePosition = new RadioButton()
            {
                Text = "Pénztárkészlet",
                Location = new System.Drawing.Point(510, 155),
                AutoSize = true
            };
            this.Controls.Add(variablePosition);
            previousAddress.BringToFront();
            variablePosition.BringToFront();
            this.Text = "Számla interface";
            des.Text = "Számlainterface-generálás";
            des.Click += InterfaceGeneralas;
        }

        private void InterfaceGeneralas(object sender, EventArgs e)
        {
            // At exactly the configured row limit, a false answer from MainWindow.ChangeDatabase
            // stops the generation before any invoice is gathered.
            if (dcw.Rows.Count == MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AdatbazisSorLimit)
            {
                if (!MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(415826)))
                {
                    return;
                }
            }
            try
            {
                List<AbsztraktSzamla> szamlak = new List<AbsztraktSzamla>();
                foreach (SzamlaTetel item in cyf)
                {
                    // Each invoice is added once and narrowed to the selected items that belong to it.
                    // The list is set with its first item, because reading an empty one loads the
                    // stored items.
                    AbsztraktSzamla szamla = dcy[item];
                    // When the invoice is already in the list, only the item is appended to the
                    // list that was set up when its first item was seen.
                    if (szamlak.Contains(szamla))
                    {
                        szamla.Tetelek.Add(item);
                        continue;
                    }
                    szamla.Tetelek = new List<SzamlaTetel>() { item };
                    szamlak.Add(szamla);
                }
                // Whenever the Raktárkészlet radio is clear, Pénztárkészlet is the checked one, so
                // the cash-desk kind is sent. The success message follows only if this call
                // returns without throwing.
                PcitureType.ChangeDatabase(szamlak, this.previousAddress.Checked ? PcitureType.IconHelper.Raktar : PcitureType.IconHelper.Penztar, true);
                MainWindow.eyb("Számlainterface sikeresen létrehozva");
            }
            catch (Exception exc)
            {
                MainWindow.eya(exc.Message);
            }
        }
    }
}
