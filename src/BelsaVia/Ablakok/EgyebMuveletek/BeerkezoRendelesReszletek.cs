/*
 * Read-only details window for one webshop order. The constructor rejects a null order and stores
 * the order once in _rendeles. It then fills the left text box with a summary built by
 * AdatokOsszeallitasa and the grid with the order's line items from TetelekBetoltese.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    /// <summary>
    /// Egy webáruházi rendelés részletei: fejadatok, partner, kitöltött tulajdonságok és tételek,
    /// csak megtekintésre. A beérkező rendelések ablakából és a gyorskeresőből nyílik.
    /// </summary>
    public partial class BeerkezoRendelesReszletek : Form
    {
        private readonly WebaruhazRendeles _rendeles;

        public BeerkezoRendelesReszletek(WebaruhazRendeles rendeles)
        {
            InitializeComponent();
            if (rendeles == null)
            {
                // A rendelés időközben törlődhetett; a meg nem nyitott ablak eldobásra kerül.
                MainWindow.HibaUzenet("A rendelés nem található!");
                Close();
                return;
            }
            _rendeles = rendeles;
            Text = "Rendelés részletei - " + rendeles.Azon;
            _txbAdatok.Text = AdatokOsszeallitasa();
            TetelekBetoltese();
        }

        private string AdatokOsszeallitasa()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Rendelés azonosító: " + _rendeles.Azon);
            sb.AppendLine("Dátum: " + _rendeles.Kelt.ToString("yyyy.MM.dd HH:mm"));
            sb.AppendLine("Állapot: " + _rendeles.statusz);
            sb.AppendLine("Fizetési mód: " + _rendeles.FizetesiMod);
            sb.AppendLine("Fizetve: " + (_rendeles.Fizetve ? "igen" : "nem"));
            sb.AppendLine("Szállítási mód: " + _rendeles.SzallitasiMod);
            sb.AppendLine("Pénznem: " + _rendeles.penznem);
            // A Szamlaazon of 0 means no invoice exists yet for the order.
            sb.AppendLine("Számla azonosító: " + (_rendeles.Szamlaazon != 0 ? _rendeles.Szamlaazon.ToString() : "még nem számlázott"));
            sb.AppendLine();
            Partner p = null;
            // Loading the partner may throw. The error is written into the summary and the name
            // stored on the order is shown instead, so the window still opens.
            try
            {
                p = _rendeles.Partner;
            }
            catch (Exception ex)
            {
                sb.AppendLine("A partner betöltése sikertelen: " + ex.Message);
            }
            sb.AppendLine("Partner: " + (p != null ? p.Partnernev : _rendeles.partnerNev));
            if (p != null)
            {
                sb.AppendLine("Cím: " + p.CimetKonkatenal());
                sb.AppendLine("Telefon: " + p.Telefon);
                sb.AppendLine("E-mail: " + p.Email);
            }
            sb.AppendLine();
            // Only properties with a non-empty value are listed.
            foreach (SzamlaTulajdonsag t in _rendeles.Tulajdonsagok.Where(t => !string.IsNullOrEmpty(t.Ertek)))
            {
                sb.AppendLine(t.Megnevezes + ": " + t.Ertek);
            }
            sb.AppendLine();
            sb.AppendLine("Megjegyzés: " + _rendeles.Megjegyzes);
            sb.AppendLine("Info: " + _rendeles.Info);
            // Line endings are normalized so that breaks inside the note or info text show in the
            // multiline box. Each \r\n is first collapsed to \n so it is not doubled: "a\r\nb" and
            // "a\nb" both become "a" + Environment.NewLine + "b".
            return sb.ToString().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        private void TetelekBetoltese()
        {
            // Columns are added by hand before any rows, because each Rows.Add call passes four
            // values in this column order. Null items are skipped.
            _dgwTetelek.Columns.Add("Cikkszam", "Cikkszám");
            _dgwTetelek.Columns.Add("Megnevezes", "Megnevezés");
            _dgwTetelek.Columns.Add("Mennyiseg", "Mennyiség");
            _dgwTetelek.Columns.Add("BruttoErtek", "Bruttó érték");
            foreach (var tetel in _rendeles.Tetelek.Where(t => t != null))
            {
                _dgwTetelek.Rows.Add(tetel.Tetel.Cikkszam, tetel.Tetel.Megnevezes, tetel.Mennyiseg, tetel.BruttoErtekOsszesen);
            }
        }

        private void BtnBezarClick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
