/*
 * Opens an existing delivery note for editing. The constructor copies its dates, store,
 * description, address, flags and items into the inherited form. Saving builds a new note from the
 * form, carries over the original's id and partner, and hands the note to Adattar.EditForm.
 */
using BelsaVia;
using BelsaVia.Ablakok.EgyebMuveletek;
using BelsaVia.Alaposztalyok;
using System;
using System.Windows.Forms;

namespace ElveRo
{
    internal class StoreResolver : KiszallitasGUI
    {
        /// <summary>
        /// The note being edited, kept so its Azon and Partner can be copied into the note built on
        /// save.
        /// </summary>
        private readonly Kiszallitas eredetiKiszallitas;
        private readonly CheckBox cbxTeljesitve = new CheckBox();
        private readonly CheckBox cbxAutomatikusTeljesites = new CheckBox();

        public StoreResolver(Kiszallitas kiszallitas)
        {
            this.Text = "Továbbítólevél karbantartása";
            cbxTeljesitve.AutoSize = true;
            cbxTeljesitve.Checked = true;
            cbxTeljesitve.CheckState = CheckState.Checked;
            cbxTeljesitve.Location = new System.Drawing.Point(300, 20);
            cbxTeljesitve.Name = "ckbTeljesitve";
            cbxTeljesitve.Size = new System.Drawing.Size(130, 17);
            cbxTeljesitve.TabIndex = 12;
            cbxTeljesitve.Text = "Továbbítólevél teljesítve";
            cbxTeljesitve.UseVisualStyleBackColor = true;
            _panelTop.Controls.Add(cbxTeljesitve);
            cbxAutomatikusTeljesites.AutoSize = true;
            cbxAutomatikusTeljesites.Checked = true;
            cbxAutomatikusTeljesites.CheckState = CheckState.Checked;
            cbxAutomatikusTeljesites.Location = new System.Drawing.Point(300, 40);
            cbxAutomatikusTeljesites.Name = "cbxAutosTeljesites";
            cbxAutomatikusTeljesites.Size = new System.Drawing.Size(130, 17);
            cbxAutomatikusTeljesites.TabIndex = 12;
            cbxAutomatikusTeljesites.Text = "Automatikus teljesítés";
            cbxAutomatikusTeljesites.UseVisualStyleBackColor = true;
            _panelTop.Controls.Add(cbxAutomatikusTeljesites);

            // kiszallitas and its Partner must be non-null, since both are read in this
            // constructor.
            this.eredetiKiszallitas = kiszallitas;
            _dtpKelt.Value = kiszallitas.Kelt;
            _dtpKiszallitasDatuma.Value = kiszallitas.Datum;
            _cbRaktarak.SelectedItem = kiszallitas.Raktar;
            cbxTeljesitve.Checked = kiszallitas.Teljesitve;
            _txbLeiras.Text = kiszallitas.Leiras;
            _txbSzallitasiCim.Text = kiszallitas.Partner.CimetKonkatenal();
            cbxAutomatikusTeljesites.Checked = this.eredetiKiszallitas.AutomatikusTeljesites;
            _btnMent.Click += Mentes;
            // Each item is a product and quantity pair added to the grid one by one. The Id column
            // must exist once the grid is filled, because it is then hidden by name.
            foreach (var item in kiszallitas.Tetelek)
            {
                AddTermekToDgw(item.Key, item.Value);
            }
            _dgwTermekek.Columns["Id"].Visible = false;
        }

        private void Mentes(object sender, EventArgs e)
        {
            try
            {
                Kiszallitas tl = ChangeDatabase();
                tl.Partner = this.eredetiKiszallitas.Partner;
                // A partner picked on the form replaces the original one; otherwise the note keeps
                // the partner it had.
                if (_kivalasztottPartner != null)
                {
                    tl.Partner = _kivalasztottPartner;
                }
                // Azon is taken from the original rather than from the form, so the saved note
                // carries the same id.
                tl.Azon = this.eredetiKiszallitas.Azon;
                tl.Teljesitve = cbxTeljesitve.Checked;
                tl.AutomatikusTeljesites = this.cbxAutomatikusTeljesites.Checked;
                Adattar.EditForm(tl);
                MainWindow.eyb("Továbbítólevél sikeresen karbantartva.");
                // The form closes only after EditForm has returned; on an exception the message is
                // shown and the edits stay on screen.
                Close();
            }
            catch (Exception exc)
            {
                MainWindow.eya("Továbbítólevél karbantartása sikertelen: " + exc.Message);
            }
        }
    }
}
