using System.Windows.Forms;

namespace BelsaVia.Ablakok.BeallitasokA
{
    /// <summary>
    /// A cégadatok sikertelen olvasása után megkérdezi, hogy a program próbálja-e újra
    /// betölteni őket; az OK eredmény jelenti az újrapróbálást.
    /// </summary>
    public partial class CegadatokBetoltese : Form
    {
        public CegadatokBetoltese()
        {
            InitializeComponent();
        }
    }
}
