/*
 * Loads a tab-separated file into rows, where each row maps a header name to a field value, with
 * OutlineSite supplying the header line and then each data line. If the extension matches a token,
 * the path and a fixed file under the startup folder are first passed to PcitureType.EditForm, and
 * that file is read instead.
 */
namespace ElveRo
{
    using BelsaVia;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    internal class EditorResolver
    {
        public EditorResolver()
        {
        }

        public static List<Dictionary<string, string>> ChangeDatabase(string path)
        {

            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            FileInfo fileInfo = new FileInfo(path);
            // FileInfo.Extension includes the leading dot, and this comparison is case-sensitive.
            if (fileInfo.Extension == ImageToken.ChangeDatabase(194186))
            {
                try
                {
                    PcitureType.EditForm(path, Application.StartupPath + ImageToken.ChangeDatabase(205737));
                    path = Application.StartupPath + ImageToken.ChangeDatabase(205737);
                }
                catch (Exception exception)
                {
                    // Any failure in that step is rethrown as a plain Exception whose message is a
                    // token prefix followed by the original message.
                    throw new Exception(ImageToken.ChangeDatabase(205770) + exception.Message);
                }
            }
            using (OutlineSite reader = new OutlineSite(path))
            {
                string[] header = reader.ChangeDatabase();
                string[] values = new string[header.Length];
                while ((values = reader.ChangeDatabase()) != null)
                {
                    Dictionary<string, string> row = new Dictionary<string, string>();
                    // Each data line must have at least as many fields as the header, and a
                    // duplicate kept header makes Add throw.
                    for (int i = 0; i < header.Length; i++)
                    {
                        if (header[i].Trim() != "")
                        {
                            // Headers that are blank, or whose uppercased first character matches
                            // a token, are left out of every row.
                            if (header[i].Substring(0, 1).ToUpper() != ImageToken.ChangeDatabase(515))
                            {
                                row.Add(header[i], values[i]);
                            }
                        }
                    }
                    // A line whose fields are all blank is dropped.
                    if (string.Join("", values).Trim() != "")
                    {
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }
    }
}
