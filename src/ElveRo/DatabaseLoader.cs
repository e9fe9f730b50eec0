/*
 * A ComponentInfo form built for Szamlatipus.proforma that holds an ImageHelper, switches which
 * inherited controls are shown, and then loads the helper's Vevo through EditForm. ChangeDatabase
 * closes the form and opens a NetworkHelper MDI child, passing this form's field values,
 * Szamlatipus.szamla and the held ImageHelper.
 */
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Szamlak;

namespace ElveRo
{
    class DatabaseLoader : ComponentInfo
    {
        private readonly ImageHelper previousAddress;
        public DatabaseLoader(ImageHelper previousAddress)
            : base(Szamlatipus.proforma)
        {
            this.previousAddress = previousAddress;
            apn.Visible = true;
            apn.Text = "00644";
            apc.Visible = true;
            ape.Visible = true;
            apr.Visible = false;
            apd.Visible = false;
            apb.Visible = false;
            apf.Visible = false;
            apq.Visible = false;
            app.Visible = false;
            apo.Visible = false;
            aph.Visible = true;
            aoz.Enabled = false;
            this.Text = "00169";
            // EditForm runs only after all visibility and enabled changes are made.
            EditForm(previousAddress.Vevo);
        }
        internal override void ChangeDatabase(object previousAddress, System.EventArgs variablePosition)
       {
            // The form closes first; the field values are copied into locals afterwards and used
            // to build the next form.
            this.Close();
            var aob = this.aob;
            var aoj = this.aoj;
            var anz = this.anz;
            var aoa = this.aoa;
            var aoh = this.aoh;
            // The array elements line up by position with NetworkHelper's constructor parameters:
            // partner, three DateTime values, FizetesiMod, Penznem, Szamlatipus, string array,
            // string, then the ImageHelper.
            Form form = MainWindow.CreateMDIChildInstance.MDIShow(typeof(NetworkHelper), new object[] { this.previousAddress.Vevo, aob, aoj, anz, aoa, aoh, Szamlatipus.szamla, new string[4], this.anw, this.previousAddress, this.aoe });
        }
    }
}
