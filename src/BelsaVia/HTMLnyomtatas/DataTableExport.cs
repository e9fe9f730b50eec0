/*
 * Writes the visible contents of a Windows Forms DataGridView to an HTML file. The file gets a
 * head with the title and fixed table styles, title and subtitle headings, a header row from the
 * visible column headers, and one row per grid row. All text is HTML-encoded, and the static
 * method keeps no state between calls.
 */
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace BelsaVia.HTMLnyomtatas
{
    internal class DataTableExport
    {
        /// <summary>
        /// Note the parameter order: subtitle comes before title. StreamWriter with a path creates
        /// the file or overwrites an existing one, writing UTF-8.
        /// </summary>
        public static void ExportDataGridViewToHtml(DataGridView dgv, string filePath, string subtitle, string title)
        {
            using (StreamWriter writer = new StreamWriter(filePath))
            {
                writer.WriteLine("<!DOCTYPE html>");
                writer.WriteLine("<html>");
                writer.WriteLine("<head>");
                writer.WriteLine("<title>" + WebUtility.HtmlEncode(title) + "</title>");
                writer.WriteLine("<style>");
                writer.WriteLine("table { width: 100%; border-collapse: collapse; }");
                writer.WriteLine("th, td { border: 1px solid black; padding: 8px; text-align: left; font-family: Arial, sans-serif; }");
                writer.WriteLine("th { background-color: #f2f2f2; }");
                writer.WriteLine("</style>");
                writer.WriteLine("</head>");
                writer.WriteLine("<body>");
                writer.WriteLine("<h1>" + WebUtility.HtmlEncode(title) + "</h1>");
                writer.WriteLine("<h2>" + WebUtility.HtmlEncode(subtitle) + "</h2>");
                writer.WriteLine("<table>");

                // Add header
                writer.WriteLine("<thead>");
                writer.WriteLine("<tr>");
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column.Visible)
                    {
                        writer.WriteLine("<th>" + WebUtility.HtmlEncode(column.HeaderText) + "</th>");
                    }
                }
                writer.WriteLine("</tr>");
                writer.WriteLine("</thead>");

                // Add rows
                writer.WriteLine("<tbody>");
                // Rows come straight from dgv.Rows, so a hidden row still writes an empty tr, and
                // the grid's blank new-row line is included when the grid lets users add rows.
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    writer.WriteLine("<tr>");
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Cell.Visible follows the column's visibility, so the data cells line up
                        // with the headers written above; a null Value gives an empty td.
                        if (cell.Visible)
                        {
                            writer.WriteLine("<td>" + WebUtility.HtmlEncode(cell.Value?.ToString()) + "</td>");
                        }
                    }
                    writer.WriteLine("</tr>");
                }
                writer.WriteLine("</tbody>");

                writer.WriteLine("</table>");
                writer.WriteLine("</body>");
                writer.WriteLine("</html>");
            }
        }
    }
}
