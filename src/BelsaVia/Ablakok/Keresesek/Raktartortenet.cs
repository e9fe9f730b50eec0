/*
 * Stock history view built on Tortenet. Both constructors remove the "Összes" entry from the
 * warehouse list and set the end date to the current time.
 */
using System.Windows.Forms;

using BelsaVia;

using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Keresesek

{
    public partial class Raktartortenet : Tortenet

    {

        public Raktartortenet()

            : base()

        {
            base.cbRaktarak.Items.Remove("Összes");
            base.dtpDatumraIg.Value = System.DateTime.Now;
        }

        public Raktartortenet(Raktar r)

            : base(r)

        {
            base.cbRaktarak.Items.Remove("Összes");
            base.dtpDatumraIg.Value = System.DateTime.Now;
        }

    }

}
