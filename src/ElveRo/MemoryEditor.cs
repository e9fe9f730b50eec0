/*
 * A parameterless ComponentInfo form for Szamlatipus.proforma that only sets which controls are
 * visible, apn's text and its own title; unlike DatabaseLoader it holds no ImageHelper and has no
 * ChangeDatabase override.
 */
using BelsaVia;
using BelsaVia.Szamlak;


namespace ElveRo
{
    class MemoryEditor : ComponentInfo
    {
        public MemoryEditor()
            : base(Szamlatipus.proforma)
        {
            apn.Visible = true;
            apn.Text = "00050";
            apc.Visible = true;
            ape.Visible = true;
            apr.Visible = false;
            apd.Visible = false;
            apb.Visible = false;
            apq.Visible = false;
            apo.Visible = false;
            aph.Visible = true;
            aoz.Enabled = false;
            this.Text = "00169";
        }

    }
}
