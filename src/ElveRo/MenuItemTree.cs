/*
 * Reuses the ImageInvoker list and replaces its action: the selected row's ImageHelper is wrapped
 * in a DatabaseLoader and handed to MainWindow.
 */
using BelsaVia.Szamlak;
using System;

namespace ElveRo
{
    internal class MenuItemTree : ImageInvoker
    {
        public MenuItemTree()
        {
            des.Text = ImageToken.ChangeDatabase(409886);
        }

        protected override void ChangeDatabase(object sender, EventArgs args)
        {
            try
            {
                int rowIndex = BelsaVia.MainWindow.ChangeDatabase(dcw);

                // A negative index means there is no row to use; the form still closes, and
                // exceptions are shown with their message.
                if (rowIndex >= 0)
                {
                    ImageHelper quote = (ImageHelper)dcw.Rows[rowIndex].DataBoundItem;
                    DatabaseLoader form = new DatabaseLoader(quote);

                    BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase(form);
                }

                Close();
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(409803) + ex.Message);
            }
        }
    }
}
