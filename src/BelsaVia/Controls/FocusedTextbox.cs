using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Controls
{
    /// <summary>
    /// Vonalkódolvasós beviteli mező: amíg nála a fókusz, kiemelt háttérrel jelzi, hogy ide érkezik
    /// a beolvasott kód, és belépéskor kijelöli a teljes tartalmát, hogy az új kód felülírja.
    /// </summary>
    public class FocusedTextbox : TextBox
    {
        private Color eredetiHatter;

        public Color FokuszHatter { get; set; }

        public FocusedTextbox()
        {
            FokuszHatter = Color.LightYellow;
        }

        protected override void OnEnter(EventArgs e)
        {
            eredetiHatter = BackColor;
            BackColor = FokuszHatter;
            SelectAll();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            BackColor = eredetiHatter;
            base.OnLeave(e);
        }
    }
}
