using BelsaVia.Controls;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Controls
{
    /// <summary>
    /// Egy dataviewgrid, amely megjeleníti a számlát és léptekhet benne az árak módosíthatáshoz. Felépítve a SzamlaTetelDgw alapján
    /// </summary>
    internal class SzamlatetelModositoDgw : SzamlaTetelDgw
    {
#pragma warning disable 0649
        /// <summary>
        /// Keyed by the item. It starts at each item's BruttoErtekGaranciaNelkul, and edited cells
        /// replace that value.
        /// </summary>
        public Dictionary<SzamlaTetel, double> UjBruttoEladasiArak;

        #region Konstruktor

        /// <summary>
        /// Paraméterben megkapott számlatételeket listába foglalja,  felépíti a datagridviewt a megfelelő oszlopokkal. A módosítható cella eseménykezelővei a megfelelő értékre állítja.
        /// </summary>
        /// <param name="tetelek">Legyenek hozzá megadva az árak</param>
        public void Elokeszit(IEnumerable<SzamlaTetel> tetelek)
        {
            // Rebuilt on each call, so edits from an earlier call are dropped. A duplicate item in
            // tetelek makes Add throw.
            UjBruttoEladasiArak = new Dictionary<SzamlaTetel, double>();
            foreach (var t in tetelek)
            {
                UjBruttoEladasiArak.Add(t, t.BruttoErtekGaranciaNelkul);
            }

            // tetelek is enumerated a second time here. A lazy sequence must yield the same
            // objects again, or the lookup in CellValueNeeded throws KeyNotFoundException.
            BindingList<SzamlaTetel> tetelLista = new BindingList<SzamlaTetel>(new List<SzamlaTetel>(tetelek));
            ElokeszitSzamlaKesziteshez(tetelLista);
            var visibleColmns = new List<string> { "TERMEKmegnevezes", "BruttoErtek",
                                               "BruttoErtekOsszesen", "Mennyiseg"};

            AutoGenerateColumns = false;
            int d = 0;
            foreach (DataGridViewColumn c in Columns)
            {
                if (visibleColmns.Contains(c.Name))
                {
                    Columns[c.Name].Visible = true;
                    Columns[c.Name].DisplayIndex = d++;
                }
                else
                {
                    Columns[c.Name].Visible = false;
                }
                Columns[c.Name].ReadOnly = true;
            }
            Columns["TERMEKmegnevezes"].DisplayIndex = 0;

            // The grid must not be read-only, or the editable UjBruttoAr column could not be
            // edited.
            ReadOnly = false;

            Columns.Add("UjBruttoAr", "Új bruttó egységár");
            Columns["UjBruttoAr"].DefaultCellStyle.Font = new Font("arial", 12, FontStyle.Bold);

            Columns["UjBruttoAr"].ReadOnly = false;
            // Edited text is converted to double before CellValuePushed, which the cast there
            // relies on.
            Columns["UjBruttoAr"].ValueType = typeof(double);
            CellValueNeeded += SzamlatetelModositoDgwCellValueNeeded;
            CellValuePushed += SzamlatetelModositoDgwCellValuePushed;
        }
        #endregion Konstruktor

        /// <summary>
        /// Beállítja paramémeterben megkapott árat a tételhez az új listában
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SzamlatetelModositoDgwCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (Columns[e.ColumnIndex].Name == "UjBruttoAr")
                {
                    SzamlaTetel tetel = (SzamlaTetel)Rows[e.RowIndex].DataBoundItem;
                    // An emptied cell gives a null value and the cast throws. The exception is
                    // only written to the console, and the previous price stays.
                    UjBruttoEladasiArak[tetel] = (double)e.Value;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        ///  Beállítja a tételhez megkapott értéket, ha azt úgy állították paraméterben
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SzamlatetelModositoDgwCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (Columns[e.ColumnIndex].Name == "UjBruttoAr")
            {
                SzamlaTetel tetel = (SzamlaTetel)Rows[e.RowIndex].DataBoundItem;
                e.Value = UjBruttoEladasiArak[tetel];
            }
        }
    }
}
