/*
 * A document-picker dialog whose allowed document types depend on a flag. False admits szamla plus
 * eight other types, and true admits szamla alone. Confirming stores the selected row's bound
 * AbsztraktSzamla in previousAddress and closes with OK. The two-argument constructor adds a
 * button that opens a modal item dialog for the chosen document and closes this form only if that
 * dialog returns OK.
 */
#region

using System;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;
using BelsaVia.Szamlak;
using System.ServiceModel;
using System.Web.Services;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace ElveRo
{
    internal class SolutionSet : AssemblyResolver
    {
        /// <summary>
        /// The bool parameter shares its name with the AbsztraktSzamla field but only chooses which
        /// types go into the list.
        /// </summary>
        public SolutionSet(bool previousAddress)
        {
            des.Text = ImageToken.ChangeDatabase(412550);
            List<Szamlatipus> program_mintavetel = new List<Szamlatipus>();

            if (!previousAddress)
            {
                program_mintavetel.Add(Szamlatipus.bizomanyikihelyezes);
                program_mintavetel.Add(Szamlatipus.foglalas);
                program_mintavetel.Add(Szamlatipus.gyujtoszamla);
                program_mintavetel.Add(Szamlatipus.proforma);
                program_mintavetel.Add(Szamlatipus.szallitolevel);
                program_mintavetel.Add(Szamlatipus.sztornoszamla);
                program_mintavetel.Add(Szamlatipus.visszaru);
                program_mintavetel.Add(Szamlatipus.arajanlat);
            }

            // szamla is added in both branches, so the type list is never empty.
            program_mintavetel.Add(Szamlatipus.szamla);

            EditForm(program_mintavetel, true);
            des.Visible = true;
            dei.Visible = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The single-argument constructor runs first, so den and ddl already exist when the button
        /// is placed 70 pixels right of den at a fixed y of 97.
        /// </summary>
        public SolutionSet(bool previousAddress, bool variablePosition) : this(previousAddress)
        {
            Button itemsButton = new Button
                                  {
                                      Location = new Point(den.Location.X + 70, 97),
                                      Name = ImageToken.ChangeDatabase(412589),
                                      AutoSize = true,
                                      TabIndex = 16,
                                      Text = ImageToken.ChangeDatabase(314222),
                                      UseVisualStyleBackColor = true
                                  };

            itemsButton.Click += ItemsButton_Click;

            ddl.Controls.Add(itemsButton);
        }

        internal AbsztraktSzamla previousAddress;

        private void ItemsButton_Click(object sender, EventArgs e)
        {
            // previousAddress is set before the item dialog opens, so it keeps the selection even
            // if that dialog is cancelled; with no selection nothing happens and no message
            // appears.
            int selection = MainWindow.ChangeDatabase(dcw);
            if (selection >= 0)
            {
                this.previousAddress = (AbsztraktSzamla)dcw.Rows[selection].DataBoundItem;
                // Quantities are looked up by the document's Azonosito as a string and handed,
                // with its Tetelek, to the item dialog.
                Dictionary<int, double> quantities = Adattar.etx(previousAddress.Azonosito.ToString());
                BelsaVia.Ablakok.Keresesek.BizonylatTeteleiKiszallitashoz
                    itemsForm =
                        new BelsaVia.Ablakok.Keresesek.BizonylatTeteleiKiszallitashoz(
                            previousAddress.Tetelek, quantities);
                itemsForm.ShowDialog();
                if (itemsForm.DialogResult == DialogResult.OK)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            try
            {
                int selection = MainWindow.ChangeDatabase(dcw);

                if (selection >= 0)
                {
                    this.previousAddress = (AbsztraktSzamla)dcw.Rows[selection].DataBoundItem;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // Throwing sends the no-selection case to the same catch as a failed cast, so
                    // both show the prefixed message.
                    throw new Exception(ImageToken.ChangeDatabase(412479));
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(409736) + ex.Message);
            }
        }
    }
}
