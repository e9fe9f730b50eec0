/*
 * Adds a column to DomainStream's grid bih in which the user enters, for each SzamlaTetel, a
 * quantity to take off. Values for that column live in bfa and are served through CellValueNeeded
 * and CellValuePushed. Each entry is checked against the row's "mennyiseg" cell and
 * VisszaruzottMennyiseg, and invalid input resets to 0. The "Modosit" column is writable only when
 * Adattar.IsTartozikhozzaAktivHelyesbito accepts the Szamla's Azonosito, and its input goes to the
 * item's All_item_id. ChangeDatabase turns every entry above zero into a cloned, renumbered
 * SzamlaTetel list.
 */
using System;
using System.Collections.Generic;
using BelsaVia;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;
using System.Windows.Forms;

namespace ElveRo
{
    class DeploymentScope : DomainStream
    {
        /// <summary>
        /// Keys are the grid's bound row objects, so lookups depend on each row's DataBoundItem
        /// being an item that was added here.
        /// </summary>
        protected Dictionary<SzamlaTetel, double> bfa = new Dictionary<SzamlaTetel, double>(); //az a muvelet amit tavolítasra jelollunk, double a mennyiseg

        /// <summary>
        /// Leaves bfa as the empty field initializer and hooks no grid handlers.
        /// </summary>
        public DeploymentScope()
        {

        }

        public DeploymentScope(Szamla previousAddress, String variablePosition, Boolean valuesCache)
            : base(previousAddress, valuesCache)
        {
            bfa = new Dictionary<SzamlaTetel, double>();
            bih.CellValuePushed += new DataGridViewCellValueEventHandler(form_CellValuePushed);
            bih.CellValueNeeded += new DataGridViewCellValueEventHandler(form_CellValueNeeded);
            // "Mennyiseg" is moved to the last display position, and "Muvelet_torles" is added
            // after it with variablePosition as its header.
            int index = bih.Columns.Add("Mennyiseg", "Eltávolit");
            bih.Columns["Mennyiseg"].DisplayIndex = bih.Columns.Count - 1;
            int index2 = bih.Columns.Add("Muvelet_torles", variablePosition);
            // A double ValueType makes the grid parse and format the cell as a number before
            // pushing it.
            bih.Columns["Muvelet_torles"].ValueType = typeof(double);
            bih.Columns["Muvelet_torles"].DefaultCellStyle.Font = new System.Drawing.Font("Nirmala UI Semilight", 12, System.Drawing.FontStyle.Bold);
            // The "Modosit" column is expected to exist already in the base grid; it starts
            // read-only and is opened only for the case below.
            bih.Columns["Modosit"].ReadOnly = true;
            if(BelsaVia.Adattar.IsTartozikhozzaAktivHelyesbito(previousAddress.Azonosito))
            {
                bih.Columns["Modosit"].ReadOnly = false;
                bih.Columns["Modosit"].DefaultCellStyle.Font = new System.Drawing.Font("Nirmala UI Semilight", 12, System.Drawing.FontStyle.Bold);
            }
            foreach (SzamlaTetel szla in previousAddress.Tetelek)
            {

                // Items whose Tetel is Termek.Filter_char are left out unless valuesCache is true;
                // each other item starts at 0, which means nothing is marked.
                if (szla.Tetel.Azonosito != BelsaVia.Alaposztalyok.Termek.Filter_char.Azonosito || valuesCache)
                    bfa.Add(szla, 0);//mennyiseg 0
            }

        }
        void form_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Rows are bound to SzamlaTetel objects, so DataBoundItem serves directly as the bfa
            // key.
            SzamlaTetel szla = ((BelsaVia.Szamlak.SzamlaTetel)bih.Rows[e.RowIndex].DataBoundItem);
            String message_handle = bih.Columns[e.ColumnIndex].Name;
            if (message_handle == "Muvelet_torles")
                e.Value = bfa[szla];
        }
        void form_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                SzamlaTetel szla = ((BelsaVia.Szamlak.SzamlaTetel)bih.Rows[e.RowIndex].DataBoundItem);
                String message_handle = bih.Columns[e.ColumnIndex].Name;
                if (message_handle == "Muvelet_torles")
                {
                    double variablePosition = Convert.ToDouble(Convert.ToDouble(e.Value));
                    double valuesCache = Convert.ToDouble(bih.Rows[e.RowIndex].Cells["mennyiseg"].Value);
                    // Example: a row quantity of 5 with 2 already returned allows at most 3, so
                    // entering 4 is rejected; for -5 the same limit uses 5. Negative entries are
                    // always rejected, and a row quantity of exactly 0 is not limited by the first
                    // two tests.
                    if ((valuesCache > 0 && variablePosition > valuesCache - szla.VisszaruzottMennyiseg) ||
                        (valuesCache < 0 && variablePosition > (-valuesCache) - szla.VisszaruzottMennyiseg) ||
                        variablePosition < 0)
                    {
                        // The message code is joined with the quantity already returned; the cell
                        // and the bfa entry then go back to 0.
                        MainWindow.extracted("497" + szla.VisszaruzottMennyiseg);
                        bih.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                        bfa[szla] = 0;
                    }
                    else
                    {
                        bfa[szla] = variablePosition;
                    }
                }
                else if (message_handle == "Modosit") //ha modosit akkor valojaban mennyisegometett allitunk be
                {
                    // This branch changes the item itself through All_item_id and leaves bfa
                    // untouched.
                    double variablePosition = Convert.ToDouble(e.Value);
                    szla.All_item_id(variablePosition);
                }
            }
            catch (Exception)
            {
                // Any conversion or cast failure resets the cell and the entry to 0; the indexer
                // set adds the key if it was missing.
                bih.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                bfa[((BelsaVia.Szamlak.SzamlaTetel)bih.Rows[e.RowIndex].DataBoundItem)] = 0;
            }
        }
        //az eltávolítandó számlatetelekat adja vissza
        protected List<SzamlaTetel> ChangeDatabase(Boolean change)
        {
            List<SzamlaTetel> list = new List<SzamlaTetel>();
            foreach (KeyValuePair<SzamlaTetel, double> szlaVar in bfa)
            {
                if (szlaVar.Value > 0)
                {
                    // Cloning leaves the original items unchanged. The clone takes the entered
                    // quantity and a Sorszam counted from 1 in list order; for example, values 0,
                    // 2 and 1.5 yield two items numbered 1 and 2.
                    SzamlaTetel szla_gomb = (SzamlaTetel)szlaVar.Key.Clone();
                    if (change)
                    {
                        // When change is true, the clone's Afa is reloaded from Adattar.Active_Id
                        // for the item's Cikkszam.
                        szla_gomb.Afa = BelsaVia.Adattar.Active_Id(szla_gomb.Tetel.Cikkszam).AfaBesorolas;
                    }
                    szla_gomb.Mennyiseg = szlaVar.Value;
                    // The clone is also handed the original item through All_Name_mainWindow.
                    szla_gomb.All_Name_mainWindow(szlaVar.Key);
                    szla_gomb.Sorszam = list.Count + 1;
                    list.Add(szla_gomb);
                }
            }
            return list;

        }
    }
}
