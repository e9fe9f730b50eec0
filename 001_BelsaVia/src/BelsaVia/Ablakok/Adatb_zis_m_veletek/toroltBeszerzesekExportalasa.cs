using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.AdatbazisMuveletek
{
    /// <summary>
    /// Törölt bevételezések exportálása: a megadott időszak törölt beszerzéseit tabulátorral
    /// tagolt fájlba írja (ImportExport.ToroltBevetelezesekExportalasa).
    /// </summary>
    public partial class toroltBeszerzesekExportalasa : Form
    {
        public toroltBeszerzesekExportalasa()
        {
            InitializeComponent();
            _dtpTol.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            _dtpIg.Value = DateTime.Today;
        }

        private void _btnExport_Click(object sender, EventArgs e)
        {
            if (_dtpTol.Value.Date > _dtpIg.Value.Date)
            {
                MainWindow.HibaUzenet("A kezdő dátum nem lehet későbbi a záró dátumnál!");
                return;
            }
            // A záró nap egésze beletartozik az időszakba.
            ImportExport.ToroltBevetelezesekExportalasa(_dtpTol.Value.Date, _dtpIg.Value.Date.AddDays(1).AddSeconds(-1));
        }

        private void _btnBezar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
