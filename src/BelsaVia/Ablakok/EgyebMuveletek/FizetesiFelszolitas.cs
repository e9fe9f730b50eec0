/*
 * A search window limited to one invoice type that builds payment reminders from the invoices
 * selected in its grid. The selected invoices are grouped by their Vevo partner. Each group is
 * checked against a budget of 40 lines, which the configured opening and closing texts also use
 * up, and is then printed, as PDF if the checkbox is ticked. A group over the budget stops the
 * loop with a message, so groups handled before it have already been printed. Any exception during
 * this is shown as an error message instead of being propagated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    class FizetesiFelszolitas : BizonylatokKeresese
    {
        /// <summary>
        /// Filled by the static constructor, which runs before the instance constructor passes this
        /// list to the base constructor.
        /// </summary>
        private static readonly List<Szamlatipus> Tipusok;
        private readonly Button _btnFizetesiKeszitese = new Button();
        private readonly Button _btnMindentKijelol = new Button();
        private readonly CheckBox _ckbPdfNyomtatas = new CheckBox();

        static FizetesiFelszolitas()
        {
            Tipusok = new List<Szamlatipus>();
            Tipusok.Add(Szamlatipus.szamla);
        }

        public FizetesiFelszolitas() : base("Fizetési felszólítása", true, true, Tipusok, false)
        {
            // ckbLejart is forced on and disabled, so the user cannot switch it off in this
            // window.
            ckbLejart.Checked = true;
            ckbLejart.Enabled = false;

            _btnFizetesiKeszitese.AutoSize = true;
            _btnFizetesiKeszitese.Enabled = true;
            _btnFizetesiKeszitese.Text = @"Fizetési felszólítás készítése";
            Controls.Add(_btnFizetesiKeszitese);
            // The buttons and checkbox are placed at fixed coordinates on the inherited layout,
            // and BringToFront keeps them above any base control there.
            _btnFizetesiKeszitese.BringToFront();
            _btnFizetesiKeszitese.Location = new System.Drawing.Point(460, 125);

            Controls.Add(_ckbPdfNyomtatas);
            _ckbPdfNyomtatas.Text = @"PDF nyomtatás";
            _ckbPdfNyomtatas.BringToFront();
            _ckbPdfNyomtatas.Location = new System.Drawing.Point(460,100);

            _btnMindentKijelol.AutoSize = true;
            _btnMindentKijelol.Text = @"Mindent kijelöl";
            Controls.Add(_btnMindentKijelol);
            _btnMindentKijelol.BringToFront();
            _btnMindentKijelol.Location = new System.Drawing.Point(370, 125);

            _btnMindentKijelol.Click += BtnMindentKijelolClick;
            _btnFizetesiKeszitese.Click += BtnFizetesiKesziteseClick;
        }

        private void BtnMindentKijelolClick(object sender, EventArgs e)
        {
            DGWSzamlak.MindetKijeloli();
        }

        private void BtnFizetesiKesziteseClick(object sender, EventArgs e)
        {
            try
            {
                List<AbsztraktSzamla> szamlak = DGWSzamlak.KijeloltSzamlak;
                // An empty selection only produces a message and prints nothing.
                if (szamlak.Count < 1)
                {
                    MainWindow.HibaUzenet("Jelöljön ki számlát, melyhez fizetési felszólítást szeretne készíteni!");
                    return;
                }
                Dictionary<Partner, List<AbsztraktSzamla>> szamlaToPartner = CollectSzamlaToPartner(szamlak);
                foreach (var pair in szamlaToPartner)
                {
                    // The line count of the two configured texts is the same for every partner.
                    // For example, 3 opening lines and 5 closing lines leave 40 - 8 = 32 invoices
                    // per partner.
                    int sorokSzama = Nyomtato.SortorestSzamol(Adattar.UzletAdatok.FizetesiFelszolitasElsoSzoveg) + Nyomtato.SortorestSzamol(Adattar.UzletAdatok.FizetesiFelszolitasVegsoSzoveg);
                    if (pair.Value.Count + sorokSzama > 40)
                    {
                        MainWindow.HibaUzenet($"Ennyit tétel nem fér rá a felszólításra! A jelenlegi beállítások mellett {40 - sorokSzama} számla jelölhető ki!\nJelenleg kijelölt a {pair.Key} partnerhez: {pair.Value.Count} darab!");
                        return;
                    }
                    // Each partner gets its own reminder containing only that partner's invoices.
                    FizetesiFelszolitasNyomtatasa.Nyomtatas(pair.Value, _ckbPdfNyomtatas.Checked);
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet($"A fizetési felszólítás elkészítése nem sikerült!\n{ex.Message}");
            }
        }

        /// <summary>
        /// Buckets invoices by szamla.Vevo using the dictionary's key equality for Partner, and
        /// keeps each bucket in the order of the input list.
        /// </summary>
        private static Dictionary<Partner, List<AbsztraktSzamla>> CollectSzamlaToPartner(List<AbsztraktSzamla> szamlak)
        {
            var dict = new Dictionary<Partner, List<AbsztraktSzamla>>();
            foreach (var szamla in szamlak)
            {
                if (!dict.ContainsKey(szamla.Vevo))
                {
                    dict.Add(szamla.Vevo, new List<AbsztraktSzamla>());
                }
                dict[szamla.Vevo].Add(szamla);
            }
            return dict;
        }
    }
}
