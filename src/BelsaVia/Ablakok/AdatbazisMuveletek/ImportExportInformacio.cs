using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.AdatbazisMuveletek
{
    /// <summary>
    /// Import/export közben gyűjti az üzeneteket (megnevezés, azonosító, üzenet) egy listában,
    /// hogy a folyamat végén a felhasználó lássa, mely sorok sikerültek és melyek hibásak.
    /// </summary>
    public partial class ImportExportInformacio : Form
    {
        public ImportExportInformacio(string cim)
        {
            InitializeComponent();
            Text = cim;
            _lblCim.Text = cim;
        }

        /// <summary>
        /// Új üzenetsor a lista végére; az ablak azonnal frissül, hogy a hosszú importnál is
        /// látsszon a haladás.
        /// </summary>
        public void info(string megnevezes, string azonosito, string uzenet)
        {
            _dgvUzenetek.Rows.Add(megnevezes, azonosito, uzenet);
            _lblDarab.Text = _dgvUzenetek.Rows.Count + " üzenet";
            _dgvUzenetek.Refresh();
            _lblDarab.Refresh();
        }

        /// <summary>
        /// Az üzeneteket megnevezés szerint sorba rendezi és az oszlopokat a tartalomhoz igazítja.
        /// </summary>
        public void rendez()
        {
            if (_dgvUzenetek.Rows.Count > 0)
            {
                _dgvUzenetek.Sort(_colMegnevezes, ListSortDirection.Ascending);
            }
            _dgvUzenetek.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            _dgvUzenetek.Refresh();
        }

        private void BtnBezarClick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
