/*
 * Reads text with the system default encoding unless a byte order mark selects another, returning
 * each line split on tabs, or null at the end of the file.
 */
namespace ElveRo
{
    using BelsaVia;
    using System;
    using System.IO;
    using System.Text;

    internal class OutlineSite : StreamReader
    {
        public OutlineSite(string path) : base(path, Encoding.Default, true)
        {
        }

        public string[] ChangeDatabase()
        {
            string line = this.ReadLine();
            if (line != null)
            {
                return line.Split(new char[] { '\t' });
            }
            return null;
        }
    }
}
