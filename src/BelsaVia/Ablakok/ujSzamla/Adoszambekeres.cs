using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    /// <summary>
    /// Adószám bekérése számla lezárása előtt, ha a partnernek nincs adószáma. OK: a beírt adószám
    /// a _adoszam mezőben; Mégse: a lezárás megszakad.
    /// </summary>
    internal partial class Adoszambekeres : Form
    {
        public Adoszambekeres()
        {
            InitializeComponent();
        }
    }
}
