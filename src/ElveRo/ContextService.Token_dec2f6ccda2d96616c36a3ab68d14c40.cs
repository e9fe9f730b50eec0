/*
 * Writes the export table for the given invoices to a text file. The header row and each data row
 * become one line, with every value wrapped in the same token on both sides and joined by a
 * separator token, in a named encoding.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
using BelsaVia;
using BelsaVia.Szamlak;

namespace ElveRo
{
    class ContextService
    {

        internal static void ChangeDatabase(List<AbsztraktSzamla> p_szamlak, string p_Fajlnev)
        {

            DataTable dt = Adattar.getMPLExportFromSzamlaazon(p_szamlak);
            StringBuilder FileContent = new StringBuilder();
            string[] columnNames = dt.Columns.Cast<DataColumn>().Select(column => ImageToken.ChangeDatabase(72752) + column.ColumnName + ImageToken.ChangeDatabase(72752)).ToArray();
            var filecontentrowheader = FileContent.AppendLine(string.Join(ImageToken.ChangeDatabase(16360), columnNames));
            foreach (DataRow dr in dt.Rows)
            {
                string[] fields = dr.ItemArray.Select(field => ImageToken.ChangeDatabase(72752) + field.ToString() + ImageToken.ChangeDatabase(72752)).ToArray();
                var filecontentrowvalue = FileContent.AppendLine(string.Join(ImageToken.ChangeDatabase(16360), fields));
            }
            // The whole text is built in memory first. WriteAllText replaces any existing file at
            // p_Fajlnev.
            File.WriteAllText(p_Fajlnev, FileContent.ToString(), Encoding.GetEncoding(ImageToken.ChangeDatabase(192741)));
        }

    }
}
