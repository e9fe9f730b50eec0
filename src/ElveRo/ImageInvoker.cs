/*
 * Configures the base list form to show only invoices of type arajanlat, with des shown, dei
 * hidden, ded checked and def disabled, over a fresh empty GroupLoader grid; MenuItemTree builds
 * on this setup.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System.Collections.Generic;

namespace ElveRo
{
    internal class ImageInvoker : AssemblyResolver
    {
        public ImageInvoker() : base(ImageToken.ChangeDatabase(411443), false)
        {
            List<Szamlatipus> types = new List<Szamlatipus> { Szamlatipus.arajanlat };
            EditForm(types, true);
            des.Text = ImageToken.ChangeDatabase(262198);
            des.Visible = true;
            dei.Visible = false;
            ded.Checked = true;
            def.Enabled = false;
            dcw = new GroupLoader(new List<AbsztraktSzamla>(), this, new System.Drawing.Point(12, 183), new System.Drawing.Size(894, 375), false);
            QuoteNode();
        }
    }
}
