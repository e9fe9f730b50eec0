/*
 * Writes rows of text values to a newly created file, replacing any file at that path. Each value
 * has its semicolons turned into commas and is followed by a separator token that the mode
 * selects, and each row ends with a line break.
 */
namespace ElveRo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    internal class AddinStream : StreamWriter
    {
        public AddinStream(string path, PcitureType.IconHelper mode) : this(path)
        {
            // This runs after the chained constructor, so it overrides the variablePosition
            // default.
            this.mode = mode;
        }
        private PcitureType.IconHelper mode = PcitureType.IconHelper.variablePosition;

        public AddinStream(string path) : base(new FileStream(path, FileMode.Create, FileAccess.Write), Encoding.Default)
        {
        }

        public void ChangeDatabase(string[] values)
        {
            foreach (string item in values)
            {
                // A null item becomes an empty field, and the separator also follows the last
                // item, so {"a;b", null} writes a,b, then a separator, then another separator.
                this.Write(((item ?? string.Empty).Replace(';', ',')) + (this.mode == default(PcitureType.IconHelper) ? ImageToken.ChangeDatabase(16360) : ImageToken.ChangeDatabase(196528)));
            }
            this.WriteLine();
        }

        public void ChangeDatabase(List<string> values)
        {
            using (List<string>.Enumerator enumerator = values.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string value = enumerator.Current;
                    this.Write(((value ?? string.Empty).Replace(';', ',')) + (this.mode == default(PcitureType.IconHelper) ? ImageToken.ChangeDatabase(16360) : ImageToken.ChangeDatabase(196528)));
                }
            }
            this.WriteLine();
        }
    }
}
