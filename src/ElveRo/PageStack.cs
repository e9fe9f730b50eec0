/*
 * A picker dialog for szamla documents only. It reuses the inherited search form, and on confirm
 * it stores the chosen row's bound Szamla in previousAddress and closes with OK so the caller can
 * read the selection.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;
using BelsaVia.Szamlak;

#endregion

namespace ElveRo
{
    internal class PageStack : AssemblyResolver
    {
        public PageStack()
            : base(ImageToken.ChangeDatabase(412550), true)
        {
            List<Szamlatipus> collection = new List<Szamlatipus>
                {
                    Szamlatipus.szamla
                };
            // A one-element list limits the inherited search to szamla documents.
            EditForm(collection, true);
            des.Text = ImageToken.ChangeDatabase(412550);
            des.Visible = true;
            firstLog.Visible = false;
            dec.Visible = false;
            def.Enabled = false;
        }

        internal Szamla previousAddress;

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            int selection = MainWindow.ChangeDatabase(dcw);
            if (selection >= 0)
            {
                this.previousAddress = (Szamla) dcw.Rows[selection].DataBoundItem;
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // With no row picked the dialog stays open and only a message is shown.
            MainWindow.eya(ImageToken.ChangeDatabase(413018));
        }
    }
}
