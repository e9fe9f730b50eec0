/*
 * Configures the inherited list form for the szallitolevel_kezelt type under its own caption, with
 * six inherited controls hidden.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;

using BelsaVia.Controls;
using BelsaVia;

namespace ElveRo
{
    class PackageOptions : AssemblyResolver
    {
        public PackageOptions()
            : base(null, true)
        {
            // The true flag is passed along with the single type.
            EditForm(new List<Szamlatipus>{ Szamlatipus.szallitolevel_kezelt}, true);
            this.Text = "Tartalmazó szállítólevelek";
            dex.Visible = false;
            queryToken.Visible = false;
            dey.Visible = false;
            dew.Visible = false;
            nameMap.Visible = false;
            dei.Visible = false;
        }
    }
}
