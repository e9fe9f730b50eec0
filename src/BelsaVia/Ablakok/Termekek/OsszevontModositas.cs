/*
 * Groups products by chosen custom properties and lets the user edit a value for a whole group at
 * once. The constructor lists the custom property names. A query maps each checked name to its
 * column (e1, e2, ...), groups the products table by those columns and binds the aggregated result
 * to the grid. Ending an edit in a cell runs an UPDATE on every product in the row's group, or on
 * the discount categories those products use. Groups are matched on the grouping columns kept in
 * hol.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Termekek
{
    public partial class OsszevontModositas : Form
    {
        /// <summary>
        /// Grouping column names of the last query, from which CsoportotFrissit builds its
        /// conditions.
        /// </summary>
        private List<string> hol = new List<string>();
        private string GROUPBY = "";
        private string modifiedColumn = "";
        public OsszevontModositas()
        {
            InitializeComponent();

            foreach (var egyeni in Adattar.getEgyeniTermektulajdonsagok())
            {
                _groupby.Items.Add(egyeni.Nev);
            }

        }
        private void _lekerdezes_Click(object sender, EventArgs e)
        {
            if (_groupby.CheckedItems.Count == 0)
            {
                return;
            }
            // The grouping is locked for the life of the form, so later edits use the same
            // grouping the grid was built with.
            _groupby.Enabled = false;
            GROUPBY = "";
            hol.Clear();

            foreach (var groupkitetel in _groupby.CheckedItems)
            {
                // The checked name's list position plus one gives its column, so the third item
                // maps to e3.
                GROUPBY += "e" + (_groupby.FindString(groupkitetel.ToString()) + 1).ToString() + ",";
                hol.Add("e" + (_groupby.FindString(groupkitetel.ToString()) + 1).ToString());
            }
            // Drops the trailing comma, for example "e1,e3," becomes "e1,e3".
            GROUPBY = GROUPBY.Substring(0, GROUPBY.Length - 1);
            try
            {
                // GB joins the grouping values with spaces, for display. Edits find their group
                // by the grouping values themselves.
                using (var reader = DBCore.Query("SELECT CONCAT_WS(' '," + GROUPBY + ") as GB, COUNT(*) as darab,\r\n\r\n\r\n"
                          + "          ROUND(AVG(listaar)) as listaar,\r\n"
                          + "          ROUND(AVG(akciosar)) as akciosar,\r\n"
                          + @"          MAX(e1) as e1, 
          MAX(e2) as e2, 
          MAX(e3) as e3, 
          MAX(e4) as e4, 
          MAX(e5) as e5, 
          MAX(e6) as e6, 
          MAX(e7) as e7, 
          MAX(e8) as e8, 
          MAX(e9) as e9, 
          MAX(e10) as e10, 
          MAX(e11) as e11, 
          MAX(e12) as e12,
          ROUND(AVG(KAT1)) as KAT1,
          ROUND(AVG(KAT2)) as KAT2,
          ROUND(AVG(KAT3)) as KAT3,
          ROUND(AVG(KAT4)) as KAT4,
          ROUND(AVG(KAT5)) as KAT5,
          ROUND(AVG(KAT6)) as KAT6,
          ROUND(AVG(KAT7)) as KAT7,
          ROUND(AVG(KAT8)) as KAT8,
          ROUND(AVG(KAT9)) as KAT9,
          ROUND(AVG(KAT10)) as KAT10,
          bool_and(webaruhazbamehet) as webaruhazbamehet,
          MAX(termekstatusz) as termekstatusz  FROM termekek
            LEFT JOIN kedvezmenykategoriak as KK ON kk.azon=termekek.kedvezmenykategoriaazon
            GROUP BY " + GROUPBY + " ORDER BY " + GROUPBY))
                {
                    // Prices and discount category values are rounded group averages and the
                    // custom properties are group maximums. webaruhazbamehet is true only if it is
                    // true for every product in the group.
                    DataTable dt = new DataTable();
                    dt.Load(reader);
                    _dgvCsoplista.DataSource = dt;
                }
            }
            catch (Exception hb)
            {
                MainWindow.HibaUzenet("A listázás nem sikerült: " + hb.Message);
            }
            _dgvCsoplista.Update();
            _dgvCsoplista.Refresh();
        }

        private void _dgvCsoplista_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // PostgreSQL folds the unquoted aliases KAT1 to KAT10 to lower case, so columns
                // starting with "kat" are discount category fields. These are written to
                // kedvezmenykategoriak for the categories the group's products reference.
                if (_dgvCsoplista.Columns[e.ColumnIndex].Name.Length > 3 && _dgvCsoplista.Columns[e.ColumnIndex].Name.Substring(0, 3) == "kat")
                {
                    CsoportotFrissit("kedvezmenykategoriak", _dgvCsoplista.Columns[e.ColumnIndex].Name + "='" + _dgvCsoplista.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace("'", "''")
                        + "'", "azon IN ( SELECT kedvezmenykategoriaazon FROM termekek WHERE {0} ) ", e.RowIndex);
                    return;
                }
                // Any other column is set directly on the group's products. The value is written
                // as a quoted literal with single quotes doubled, so listaar edited to 1200 gives
                // SET listaar='1200'.
                CsoportotFrissit("termekek", _dgvCsoplista.Columns[e.ColumnIndex].Name + "='" + _dgvCsoplista.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace("'", "''")
                    + "'", "{0} ", e.RowIndex);

            }
            catch (Exception hiba)
            {
                // The error is shown and not rethrown. The cell keeps the edited value either way.
                MainWindow.HibaUzenet("Az érték módosítása nem sikerült: " + hiba.Message);
            }
        }

        /// <summary>
        /// UPDATE whose condition ({0} in holMinta) matches the row's group by each grouping value, as
        /// loaded, passed as a parameter.
        /// </summary>
        private int CsoportotFrissit(string tablanev, string ertekek, string holMinta, int sorIndex)
        {
            // The Original row version holds the grouping values as loaded, so an edit to a
            // grouping column such as e1 still matches the group the row came from.
            var sor = ((DataRowView)_dgvCsoplista.Rows[sorIndex].DataBoundItem).Row;
            var feltetelek = new List<string>();
            using (var cmd = ConnectionHandler.getConnection().CreateCommand())
            {
                foreach (var oszlop in hol)
                {
                    // IS NOT DISTINCT FROM also matches groups whose value is NULL, which "="
                    // would not.
                    feltetelek.Add(oszlop + " IS NOT DISTINCT FROM @" + oszlop);
                    cmd.Parameters.AddWithValue(oszlop, sor[oszlop, DataRowVersion.Original]);
                }
                cmd.CommandText = "UPDATE " + tablanev + " SET " + ertekek + " WHERE " + string.Format(holMinta, string.Join(" AND ", feltetelek));
                // Returns the number of updated rows, which both callers ignore.
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
