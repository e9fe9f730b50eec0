/*
 * Extends StoreTable with its own title and makes the awx button visible, wiring it to open the
 * selected Munkalap in a DockingPaneLoader window. A negative index from MainWindow.ChangeDatabase
 * does nothing. A Munkalap whose Lezart is true gets only an eya call, and no window opens.
 */
namespace ElveRo
{
    using System;
    using System.Windows.Forms;

    using BelsaVia;
    using BelsaVia.Alaposztalyok;

    internal class WindowQueue : StoreTable
    {
        #region Constructors

        public WindowQueue()
        {
            this.Text = ImageToken.ChangeDatabase(239370);

            this.awx.Visible = true;
            this.awx.Click += new EventHandler(this.MunkalapMegnyitasClick);
        }

        #endregion Constructors

        #region Methods

        private void MunkalapMegnyitasClick(object sender, EventArgs e)
        {
            int index = MainWindow.ChangeDatabase(this.awy);
            if (index >= 0)
            {
                Munkalap munkalap = this.awy.Rows[index].DataBoundItem as Munkalap;

                if (munkalap.Lezart)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(322756));
                    return;
                }

                Form ablak = MainWindow.ChangeDatabase.MDIShow(typeof(DockingPaneLoader), new object[] { munkalap });
            }
        }
        #endregion Methods
    }
}
