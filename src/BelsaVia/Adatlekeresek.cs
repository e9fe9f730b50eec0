using System;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia
{
    /// <summary>
    /// Háttérben futó lekérdezés a felugró értesítésekhez: adott időközönként megnézi az új
    /// webáruházi rendeléseket, a raktártól kért átkéréseket és a raktárba tartó mozgatásokat,
    /// és amelyikről a felhasználó értesítést kér (FelhasznaloiBeallitasok.Felugroertesites*),
    /// arról toast üzenetet mutat; a belső üzenetekről (Chat) mindig, és minden ütemben jelzi,
    /// hogy a felhasználó online (Comm.Jelenlet). A TIMER null, amikor a szolgáltatás nem fut.
    /// </summary>
    internal static class Adatlekeresek
    {
        public static Timer TIMER;

        private static int _rendelesek = 0;
        private static int _atkeresek = -1;
        private static int _mozgatasok = -1;
        private static DateTime _uzenetek = DateTime.MinValue;

        /// <summary>
        /// Indítás a megadott másodpercenkénti lekérdezéssel; ha már fut, nem indul újra.
        /// </summary>
        internal static void START(int masodperc = 60)
        {
            if (TIMER != null)
                return;
            TIMER = new Timer { Interval = Math.Max(1, masodperc) * 1000 };
            TIMER.Tick += Lekerdezes;
            TIMER.Start();
        }

        internal static void STOP()
        {
            if (TIMER == null)
                return;
            TIMER.Stop();
            TIMER.Tick -= Lekerdezes;
            TIMER.Dispose();
            TIMER = null;
        }

        private static void Lekerdezes(object sender, EventArgs e)
        {
            MainWindow app = MainWindow.CurrentApp;
            if (app == null || app.User == null || app.Raktar == null || app.FelhasznaloiBeallitasok == null)
                return;
            FelhasznaloiBeallitasok beallitasok = app.FelhasznaloiBeallitasok;
            try
            {
                Comm.Jelenlet(app.User);
                // Az új belső üzenetek; a Chat ablakban nyitott beszélgetés partneréé nem.
                DateTime most = DateTime.Now;
                if (_uzenetek != DateTime.MinValue)
                    foreach (Felhasznalo f in Adattar.GetFelhasznalok())
                        if (!f.Equals(Ablakok.EgyebMuveletek.Chat.supressMessagesFrom) && !f.Equals(app.User))
                            foreach (Uzenet uz in Comm.getMessages(app.User, f, _uzenetek, false))
                                MainWindow.showToast("Üzenet", f.TeljesNev + ": " + uz.Szoveg, 10, Color.MediumPurple, null);
                _uzenetek = most;
                if (beallitasok.Felugroertesitesrendelesrol)
                {
                    int db = Adattar.VanUjWebaruhazRendeles(app.Raktar);
                    // Csak akkor szól, ha a rendelések száma megváltozott az előző lekérdezés óta.
                    if (db > 0 && db != _rendelesek)
                        MainWindow.showToast("Beérkező rendelések", db + " új webáruházi rendelés érkezett.", 10, Color.SteelBlue, Properties.Resources.BeerkezoRendelesekTsbClick);
                    _rendelesek = db;
                }
                if (beallitasok.Felugroertesitesatkeresrol)
                {
                    int db = Adattar.getAtkeresLista(app.Raktar, TermekAtkeresStatusz.aktiv).Count;
                    // Az első lekérdezés csak megjegyzi a darabszámot; utána az új átkérésekről szól.
                    if (_atkeresek >= 0 && db > _atkeresek)
                        MainWindow.showToast("Termékátkérés", (db - _atkeresek) + " új termékátkérés érkezett a(z) " + app.Raktar.Nev + " raktártól.", 10, Color.DarkOrange, Properties.Resources.MozgatasRaktarakKozottTsbClick);
                    _atkeresek = db;
                }
                if (beallitasok.Felugroertesitesmozgatasrol)
                {
                    int db = Adattar.getMozgatasAlatt(app.Raktar).Count;
                    if (_mozgatasok >= 0 && db > _mozgatasok)
                        MainWindow.showToast("Raktárközi mozgatás", (db - _mozgatasok) + " új termék tart a(z) " + app.Raktar.Nev + " raktárba.", 10, Color.SeaGreen, Properties.Resources.MozgatasRaktarakKozottTsbClick);
                    _mozgatasok = db;
                }
            }
            catch (Exception)
            {
                // A háttérlekérdezés hibája nem szakítja meg a munkát; a következő ütemben újra próbálja.
            }
        }
    }
}
