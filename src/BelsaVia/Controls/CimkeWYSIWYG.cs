using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Controls
{
    /// <summary>
    /// Címkeszerkesztő felület ("amit látsz, azt nyomtatod"): fehér címkelap, amelyre szövegek
    /// tehetők és egérrel a helyükre húzhatók. Nyomtatáskor a vezérlő képe kerül a címkére
    /// (DEVCimkePrinter).
    /// </summary>
    public partial class CimkeWYSIWYG : UserControl
    {
        private Point fogasPont;

        public CimkeWYSIWYG()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Új szöveg a címke bal felső sarkába; a szöveg húzással mozgatható, jobb kattintással törölhető.
        /// </summary>
        public Label SzovegetHozzaad(string szoveg, Font betu)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.BackColor = Color.Transparent;
            l.Font = betu;
            l.Text = szoveg;
            l.Location = new Point(0, 0);
            l.MouseDown += Szoveg_MouseDown;
            l.MouseMove += Szoveg_MouseMove;
            Controls.Add(l);
            l.BringToFront();
            return l;
        }

        /// <summary>
        /// A címke összes szövegének törlése.
        /// </summary>
        public void Torol()
        {
            Controls.Clear();
        }

        private void Szoveg_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Controls.Remove((Control)sender);
                return;
            }
            fogasPont = e.Location;
        }

        private void Szoveg_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            Control c = (Control)sender;
            c.Left += e.X - fogasPont.X;
            c.Top += e.Y - fogasPont.Y;
        }
    }
}
