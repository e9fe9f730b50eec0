/*
 * An edit window for an existing Kiszallitas, built on KiszallitasGUI. The constructor adds two
 * checkboxes and fills the inherited controls and product grid from the given object. On save,
 * GetKiszallitas builds a new object from the form, and the partner, identifier and checkbox
 * states are set on it before Adattar.ModifyKiszallitas receives it. The object passed in is kept
 * only as the source of its Partner and Azon and is not written to here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    internal class KiszallitasModositasa : KiszallitasGUI
    {
        private readonly Kiszallitas _kiszallitas;
        private readonly CheckBox _ckbTeljesitve = new CheckBox();
        private readonly CheckBox _ckbAutomatikusTeljesites = new CheckBox();

        public KiszallitasModositasa(Kiszallitas kiszallitas)
        {
            Text = @"Kiszállítás módosítása";
            _ckbTeljesitve.AutoSize = true;
            // This default is overwritten below by kiszallitas.Teljesitve, just as the
            // automatic-completion box is by AutomatikusTeljesites.
            _ckbTeljesitve.Checked = true;
            _ckbTeljesitve.CheckState = CheckState.Checked;
            _ckbTeljesitve.Location = new Point(300, 20);
            _ckbTeljesitve.Name = "_ckbTeljesitve";
            _ckbTeljesitve.Size = new Size(130, 17);
            _ckbTeljesitve.TabIndex = 12;
            _ckbTeljesitve.Text = @"Teljesítve";
            _ckbTeljesitve.UseVisualStyleBackColor = true;

            _panelTop.Controls.Add(_ckbTeljesitve);

            _ckbAutomatikusTeljesites.AutoSize = true;
            _ckbAutomatikusTeljesites.Checked = true;
            _ckbAutomatikusTeljesites.CheckState = CheckState.Checked;
            _ckbAutomatikusTeljesites.Location = new Point(300, 40);
            _ckbAutomatikusTeljesites.Name = "_ckbAutomatikusTeljesites";
            _ckbAutomatikusTeljesites.Size = new Size(130, 17);
            _ckbAutomatikusTeljesites.TabIndex = 12;
            _ckbAutomatikusTeljesites.Text = @"Automatikus teljesítés";
            _ckbAutomatikusTeljesites.UseVisualStyleBackColor = true;

            _panelTop.Controls.Add(_ckbAutomatikusTeljesites);

            _kiszallitas = kiszallitas;
            _dtpKelt.Value = kiszallitas.Kelt;
            _dtpKiszallitasDatuma.Value = kiszallitas.Datum;
            _cbRaktarak.SelectedItem = kiszallitas.Raktar;
            _ckbTeljesitve.Checked = kiszallitas.Teljesitve;
            _txbLeiras.Text = kiszallitas.Leiras;
            _txbSzallitasiCim.Text = kiszallitas.Partner.CimetKonkatenal();
            _ckbAutomatikusTeljesites.Checked = _kiszallitas.AutomatikusTeljesites;

            _btnMent.Click += BtnMentClick;

            // Each entry of Tetelek is passed to AddTermekToDgw as a key and value pair.
            foreach (var tetel in kiszallitas.Tetelek)
            {
                AddTermekToDgw(tetel.Key, tetel.Value);
            }
            // The named column must exist in the grid, because the indexer returns null for an
            // unknown name and setting Visible would then throw.
            _dgwTermekek.Columns["SzettbenSzerepel"].Visible = false;
        }

        private void BtnMentClick(object sender, EventArgs e)
        {
            try
            {
                Kiszallitas kiszallitas = GetKiszallitas();
                // The original partner is kept unless a partner was picked in the window, in which
                // case _kivalasztottPartner replaces it.
                kiszallitas.Partner = _kiszallitas.Partner;
                if (_kivalasztottPartner != null)
                {
                    kiszallitas.Partner = _kivalasztottPartner;
                }
                // The identifier comes from the original object, so the object sent to
                // ModifyKiszallitas carries the same Azon.
                kiszallitas.Azon = _kiszallitas.Azon;
                kiszallitas.Teljesitve = _ckbTeljesitve.Checked;
                kiszallitas.AutomatikusTeljesites = _ckbAutomatikusTeljesites.Checked;
                Adattar.ModifyKiszallitas(kiszallitas);
                MainWindow.Sikerult("A kiszállítás módosítása sikerült!");
                // The window closes only after a successful save. After an exception it stays open
                // with the user's entries intact.
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet($"Nem sikerült a módosítás!\n{ex.Message}");
            }
        }
    }
}
