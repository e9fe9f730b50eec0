/*
 * Binds filter text boxes and check boxes to one TermekSzuro and a product grid
 * (DatabaseAttribute), and refreshes the grid as the user types. Every constructor chains into the
 * fourteen-argument one. That constructor wires the events, creates or reuses the grid, sets the
 * overflow label and seeds the previous-text table. Typing flows through Szovegmezo_TextChanged
 * into SzuroMezoBeallitasa and restarts a debounce timer. When the timer fires, Idozito_Tick calls
 * Frissites, which hands the filter to the grid and updates the overflow label. The static
 * SzuroFeltoltese fills any filter from controls without an instance.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;
using BelsaVia.Segedosztalyok;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElveRo
{
    /// <summary>
    /// Termékek szűrőelemeinek egyszerű létrehozásának és kezelésének megkönnyítéséért létrehozott osztály.
    /// </summary>
    internal partial class TermekSzuroKezelo
    {
        #region Mezők

        private const string sajatElvalaszto = "TEAM_CUSTOM_SEPARATOR";

        /// <summary>
        /// Minimum text length before a typed value goes into the filter. It is read once at
        /// construction; the value 1000 turns off automatic filtering in Szovegmezo_TextChanged.
        /// </summary>
        private readonly int autoSzuresKarakterek;

        /// <summary>
        /// Debounce timer: each keystroke restarts it, so the grid refreshes only after a pause of
        /// Interval milliseconds.
        /// </summary>
        private readonly Timer gepelesIdozito;

        /// <summary>
        /// Last text seen per field key, used to tell a deletion from an addition; every key in
        /// szovegmezok must be seeded by ElozoErtekekFeltoltese or the lookup throws.
        /// </summary>
        private readonly Dictionary<string, string> elozoErtekek;

        private Button keresoGomb;

        internal Dictionary<CheckBox, string> jelolok;

        private DatabaseAttribute racs;

        internal TermekSzuro szuro;

        internal Dictionary<TextBox, string> szovegmezok;

        private Label tulcsordulasJelzo;

        /// <summary>
        /// Set only by the panel constructor; KeresoMezo_KeyDown and SzabadSzavasKeresoTorlese
        /// depend on it.
        /// </summary>
        internal TermekekKereseseGp keresoPanel;

        #endregion Mezők

        #region Konstruktorok

        /// <summary>
        /// Short form: no existing grid, products loaded, events handled, racsKapcsolo2 and
        /// csakSzolgaltatas false, and, through the later overloads, gyartott true.
        /// </summary>
        internal TermekSzuroKezelo(Control szulo, Point hely, Size meret, Dictionary<TextBox, string> mezok, Dictionary<CheckBox, string> kapcsolok, Label cimke, bool racsKapcsolo1, Button gomb) :
            this(szulo, hely, meret, mezok, kapcsolok, cimke, racsKapcsolo1, false, gomb, null, true, false)
        { }

        internal TermekSzuroKezelo(Control szulo, Point hely, Size meret,
            Dictionary<TextBox, string> mezok, Dictionary<CheckBox, string> kapcsolok, Label cimke, bool racsKapcsolo1, bool racsKapcsolo2, Button gomb,
            DatabaseAttribute meglevoRacs, bool termekekBetoltese, bool csakSzolgaltatas) :
            this(szulo, hely, meret, mezok, kapcsolok, cimke, racsKapcsolo1, racsKapcsolo2, gomb, meglevoRacs, termekekBetoltese, true, csakSzolgaltatas)
        { }

        internal TermekSzuroKezelo(Control szulo, Point hely, Size meret, Dictionary<TextBox, string> mezok,
             Dictionary<CheckBox, string> kapcsolok, Label cimke, bool racsKapcsolo1, bool racsKapcsolo2, Button gomb,
             DatabaseAttribute meglevoRacs, bool termekekBetoltese, bool esemenyekKezelese, bool csakSzolgaltatas) :
            this(szulo, hely, meret, mezok, kapcsolok, cimke, racsKapcsolo1, racsKapcsolo2, gomb, meglevoRacs, termekekBetoltese, esemenyekKezelese, csakSzolgaltatas, true)
        { }

        /// <summary>
        /// Takes the text boxes, check boxes, overflow label and search button from the panel, so
        /// panel must not be null. Only this overload also hooks Enter and Down on the free-text
        /// box.
        /// </summary>
        internal TermekSzuroKezelo(Control szulo, Point hely, Size meret, bool racsKapcsolo1,
            bool racsKapcsolo2, DatabaseAttribute meglevoRacs, bool termekekBetoltese, bool esemenyekKezelese, bool csakSzolgaltatas,
            bool gyartott, TermekekKereseseGp panel) :
            this(szulo, hely, meret, panel.txbes, panel.ckbes, panel.lblTulcsordulas, racsKapcsolo1, racsKapcsolo2, panel.btnKeres, meglevoRacs, termekekBetoltese, esemenyekKezelese, csakSzolgaltatas, gyartott)
        {
            keresoPanel = panel;
            panel.txbSzabadSzavasKereso.KeyDown += new KeyEventHandler(KeresoMezo_KeyDown);
        }

        internal TermekSzuroKezelo(Control szulo, Point hely, Size meret, Dictionary<TextBox, string> mezok, Dictionary<CheckBox, string> kapcsolok, Label cimke, bool racsKapcsolo1, bool racsKapcsolo2, Button gomb, DatabaseAttribute meglevoRacs, bool termekekBetoltese, bool esemenyekKezelese, bool csakSzolgaltatas, bool gyartott)
        {
            elozoErtekek = new Dictionary<string, string>();

            // Without event handling the timer stays null, so any path that reaches
            // IdozitoUjrainditasa would throw.
            if (esemenyekKezelese)
            {
                gepelesIdozito = new Timer();

                // Read from settings once; later changes to GepelesiSebesseg do not reach an
                // existing instance.
                gepelesIdozito.Interval = FelhasznaloiBeallitasok.GepelesiSebesseg;

                gepelesIdozito.Tick += new EventHandler(Idozito_Tick);
            }

            // The filter is set up before the grid, so RacsLetrehozasa loads products with
            // Szolgaltatas and Gyartott already applied.
            szuro = new TermekSzuro();

            szuro.Szolgaltatas = csakSzolgaltatas;

            szuro.Gyartott = gyartott;

            autoSzuresKarakterek = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AutoFilterAfterXChar;

            szovegmezok = mezok;

            jelolok = kapcsolok;

            tulcsordulasJelzo = cimke;

            keresoGomb = gomb;

            // Change handlers are attached only when DBCore.HelyiKapcsolat() returns true and
            // event handling was requested; otherwise typing and ticking boxes leave the filter
            // unchanged.
            if (DBCore.HelyiKapcsolat() && esemenyekKezelese)
            {
                if (szovegmezok != null)
                {
                    foreach (var i in szovegmezok)
                        i.Key.TextChanged += new EventHandler(Szovegmezo_TextChanged);
                }

                if (jelolok != null)
                {
                    foreach (var i in jelolok)
                    {
                        // Initial states are set before CheckedChanged is subscribed, so these
                        // assignments do not fire UpdateMenuItem.
                        if (i.Value == "csakszolg")
                        {
                            i.Key.Checked = csakSzolgaltatas;
                        }
                        if (i.Value == "gyartott")
                        {
                            i.Key.Checked = gyartott;
                        }
                        i.Key.CheckedChanged += new EventHandler(UpdateMenuItem);
                    }
                }
            }
            // Hooked unconditionally, so gomb must not be null in any overload.
            gomb.Click += new EventHandler(this.EditForm);

            // The grid must exist before TulcsordulasJelzese, which does nothing while the grid is
            // missing.
            RacsLetrehozasa(meglevoRacs, szulo, hely, meret, racsKapcsolo1, racsKapcsolo2, termekekBetoltese);

            TulcsordulasJelzese();

            // Runs last and uses Add, so it must run exactly once per instance; a second call
            // would throw on the duplicate keys.
            ElozoErtekekFeltoltese();
        }

        #endregion Konstruktorok

        #region Események

        public event EventHandler SzuroValtozott;

        public void KeresoMezo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter copies the free text straight into the filter, skipping the minimum-length
            // rule, and refreshes at once through Idozito_Tick, which also stops any pending tick.
            // Down moves focus into the grid.
            if (e.KeyCode == Keys.Return)
            {
                szuro.Szabadszavas = keresoPanel.txbSzabadSzavasKereso.Text;
                Idozito_Tick(null, null);
            }
            else if (e.KeyCode == Keys.Down)
            {
                Racs.Focus();
            }
        }

        #endregion Események

        #region Tulajdonságok

        internal DatabaseAttribute Racs
        {
            get
            {
                return racs;
            }
        }

        internal TermekSzuro Szuro
        {
            get
            {
                return szuro;
            }
        }

        internal Label TulcsordulasCimke
        {
            get
            {
                return tulcsordulasJelzo;
            }
            set
            {
                tulcsordulasJelzo = value;
            }
        }

        #endregion Tulajdonságok

        #region Metódusok

        private void ElozoErtekekFeltoltese()
        {
            // Seven named keys plus twelve custom ones, all empty, so the first keystroke in any
            // field counts as growth rather than deletion.
            elozoErtekek.Add(Constants.cellRange, "");

            elozoErtekek.Add(Constants.cellReference, "");

            elozoErtekek.Add(Constants.codeSugar, "");

            elozoErtekek.Add(Constants.clipBoardContent, "");

            elozoErtekek.Add(Constants.cellType, "");

            elozoErtekek.Add(Constants.colNumber, "");

            elozoErtekek.Add(Constants.CronPattern, "");

            // Custom parameter keys are the parameter prefix plus 1 to 12; the setter subtracts
            // one, so they map to indexes 0 to 11.
            for (int i = 1; i <= 12; i++)
                elozoErtekek.Add(Constants.parameter + i, "");
        }

        internal void KeresesInditasa()
        {
            // Goes through the button, so every Click handler, including the EditForm one added in
            // the constructor, runs as if the user clicked.
            keresoGomb.PerformClick();
        }

        internal void Frissites(bool teljesFrissites)
        {
            try
            {
                // Only DatabaseException is caught and reported through MainWindow.eya with a
                // prefix; other exceptions propagate. The overflow label is updated only when this
                // call succeeds.
                Racs.ChangeDatabase(szuro, teljesFrissites);

                TulcsordulasJelzese();
            }
            catch (DatabaseException db)
            {
                MainWindow.eya(Constants.numberCode + db.Message);
            }
        }

        internal static void SzuroFeltoltese(TermekSzuro szuro, Dictionary<TextBox, string> mezok,
            Dictionary<CheckBox, string> kapcsolok, ComboBox csoportValaszto)
        {
            // A selected group replaces TermekCsoportok with a one-element list unless its text
            // equals Constants.characterType, in which case the existing groups stay. The selected
            // item must be a TermekCsoport for the cast.
            if (csoportValaszto != null)
            {
                if (csoportValaszto.SelectedItem != null)
                {
                    if (csoportValaszto.SelectedItem.ToString() != Constants.characterType)
                    {
                        szuro.TermekCsoportok = new List<TermekCsoport>();
                        szuro.TermekCsoportok.Add((TermekCsoport)csoportValaszto.SelectedItem);
                    }
                }
            }

            // Raw text is used, with no minimum length. A text box keyed to CronPattern runs after
            // the combo box, so its value overrides the group just set, and empty text clears it.
            foreach (KeyValuePair<TextBox, string> kvp in mezok)
            {
                SzuroMezoBeallitasa(kvp.Value, kvp.Key.Text, szuro);
            }

            foreach (KeyValuePair<CheckBox, string> key in kapcsolok)
                JeloloErtekBeallitasa(key.Key, szuro, kapcsolok);
        }

        public void SzabadSzavasKeresoTorlese()
        {
            // Needs keresoPanel, so it works only on instances made with the panel constructor.
            keresoPanel.txbSzabadSzavasKereso.Text = "";

            keresoPanel.txbSzabadSzavasKereso.Focus();
        }

        private void Idozito_Tick(object sender, EventArgs e)
        {
            // Stopping makes the timer fire once per pause. The null check covers instances built
            // without event handling, which can still reach here from KeresoMezo_KeyDown.
            if (gepelesIdozito != null)
                gepelesIdozito.Stop();

            Frissites(false);

            // Raised only when it has subscribers and the refreshed grid has exactly one row.
            if (EgyetlenTalalat != null)
            {
                if (racs.Rows.Count == 1)
                {
                    EgyetlenTalalat();
                }
            }

            TulcsordulasJelzese();
        }

        public event EgyetlenTalalatKezelo EgyetlenTalalat;

        private void RacsLetrehozasa(DatabaseAttribute meglevoRacs, Control szulo, Point hely, Size meret, bool racsKapcsolo1, bool racsKapcsolo2, bool termekekBetoltese)
        {
            try
            {
                IList<Termek> termekek;

                // Without loading, the grid starts from an empty list; with loading, getTermekek
                // runs on a filter that so far has only Szolgaltatas and Gyartott assigned by the
                // constructor.
                if (!termekekBetoltese)
                {
                    termekek = new List<Termek>();
                }
                else
                {
                    termekek = szuro.getTermekek();
                }

                // An existing grid is reused and refilled, with false as the last argument;
                // otherwise a new one is built with termekekBetoltese. On ArtException the error
                // is reported and racs may stay null, which TulcsordulasJelzese tolerates.
                if (meglevoRacs != null)
                {
                    racs = meglevoRacs;

                    racs.ChangeDatabase(termekek, szulo, hely, meret, racsKapcsolo1, racsKapcsolo2, false);
                }
                else
                {
                    racs = new DatabaseAttribute(termekek, szulo, hely, meret, racsKapcsolo1, racsKapcsolo2, termekekBetoltese);
                }
            }
            catch (ArtException a)
            {
                MainWindow.eya(Constants.difference + a.Message);
            }
        }

        private void Szovegmezo_TextChanged(object sender, EventArgs e)
        {
            TextBox mezo = (TextBox)sender;

            // The sender must be one of the registered text boxes, or this lookup throws.
            string kulcs = szovegmezok[mezo];

            string ujErtek;

            if (kulcs != Constants.CronPattern)
            {
                // Text shorter than the minimum clears the criterion: with a minimum of 3, ab
                // gives null and abc gives abc. The group field instead counts any non-empty text.
                ujErtek = mezo.Text.Length >= autoSzuresKarakterek ? mezo.Text : null;
            }
            else
            {
                if (mezo.Text.Length == 0)
                    ujErtek = null;
                else
                    ujErtek = mezo.Text;
            }

            string regiErtek = SzuroMezoErteke(kulcs);

            bool szukites = false;

            #region Milyen irányba végezzük el a szűrést?

            // Nothing to do when the field was already unset in the filter and still is.
            if (regiErtek == null && ujErtek == null)
                return;
            if (regiErtek == null && ujErtek != null)
                szukites = true;
            if (regiErtek != null && ujErtek == null)
                szukites = false;

            if (regiErtek != null && ujErtek != null)
            {
                if (ujErtek.Contains(regiErtek))
                    szukites = true;
                else
                    szukites = false;
            }

            #endregion Milyen irányba végezzük el a szűrést?

            // Shorter text than last time is a deletion; the method only records the new text and
            // returns. With abcd in the filter, backspacing to abc leaves the filter at abcd and
            // starts no refresh. The group key is never recorded, so its stored value stays empty
            // and it never takes this return.
            if (elozoErtekek[kulcs].Length > mezo.Text.Length)
            {
                if (kulcs != Constants.CronPattern)
                {
                    elozoErtekek[kulcs] = mezo.Text;
                }

                return;
            }
            else
            {
                if (kulcs != Constants.CronPattern)
                {
                    elozoErtekek[kulcs] = mezo.Text;
                }
            }

            // At 1000 the typed text is not written here; it reaches the filter only through other
            // paths such as SzuroFeltoltese.
            if (autoSzuresKarakterek != 1000)
            {
                SzuroMezoBeallitasa(kulcs, ujErtek, szuro);

                this.IdozitoUjrainditasa(false);
            }
        }

        private void IdozitoUjrainditasa(bool azonnal)
        {
            // Stop then Start restarts the countdown: with a 500 ms interval and keys 200 ms
            // apart, one tick fires 500 ms after the last key.
            gepelesIdozito.Stop();
            gepelesIdozito.Start();
        }

        private static void JeloloErtekBeallitasa(CheckBox jelolo, TermekSzuro szuro,
            Dictionary<CheckBox, string> kapcsolok)
        {
            // The check box must be a key in kapcsolok; keys without a case leave the filter
            // unchanged.
            bool ertek = jelolo.Checked;

            string kulcs = kapcsolok[jelolo];

            switch (kulcs)
            {
                case Constants.gaz:
                    szuro.Akcios = ertek;
                    break;

                case Constants.gy:
                    szuro.CsakSzett = ertek;
                    break;

                case Constants.gya:
                    szuro.Maximum = ertek;
                    break;

                case Constants.h:
                    szuro.Minimum = ertek;
                    break;

                case Constants.he:
                    szuro.CsakKeszleten = ertek;
                    break;

                case Constants.ho:
                    szuro.CsakNegKeszlet = ertek;
                    break;

                case Constants.ia:
                    szuro.Szolgaltatas = ertek;
                    break;

                case Constants.ib:
                    szuro.Termekek = ertek;
                    break;

                case Constants.id:
                    szuro.Gyartott = ertek;
                    break;

                case Constants.ida:
                    szuro.Rejtett = ertek;
                    break;
            }
        }

        private void TulcsordulasJelzese()
        {
            if (tulcsordulasJelzo != null && racs != null)
            {
                // The label shows once the grid reaches the configured row limit: with a limit of
                // 500, 500 rows shows it and 499 hides it. The limit is read on every call.
                if (racs.Rows.Count >= BelsaVia.MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AdatbazisSorLimit)
                {
                    tulcsordulasJelzo.Visible = true;
                }
                else
                {
                    tulcsordulasJelzo.Visible = false;
                }
            }
        }

        /// <summary>
        /// Statikud objektum módosító eljárás.
        /// </summary>
        public static void SzuroMezoBeallitasa(string mezoNev, string ertek, TermekSzuro szuro)
        {
            switch (mezoNev)
            {
                case Constants.cellRange:
                    szuro.Cikkszam = ertek;
                    break;

                case Constants.cellReference:
                    szuro.GyariKod = ertek;
                    break;

                case Constants.cellType:
                    szuro.Vonalkod = ertek;
                    break;

                case Constants.clipBoardContent:
                    szuro.Garancia = ertek;
                    break;

                case Constants.colNumber:
                    szuro.Szabadszavas = ertek;
                    break;

                case Constants.codeSugar:
                    szuro.Megnevezes = ertek;
                    break;

                case Constants.CronPattern:
                    // Null or empty clears the group criterion entirely rather than leaving an
                    // empty list.
                    if (ertek == null || ertek == string.Empty)
                    {
                        szuro.TermekCsoportok = null;
                        return;
                    }

                    // Names are split on single spaces, and each separator constant inside a name
                    // becomes a space before the lookup through Adattar.eul. A name whose lookup
                    // throws is reported and skipped, so the list keeps only resolved groups.
                    string[] csoportNevek = ertek.Split(' ');

                    List<TermekCsoport> csoportok = new List<TermekCsoport>();

                    foreach (string csoportNev in csoportNevek)
                    {
                        try
                        {
                            csoportok.Add(Adattar.eul(csoportNev.Replace(Constants.CsompTermekFiltererelValaszto, Constants.space)));
                        }
                        catch (Exception ex)
                        {
                            MainWindow.eya(Constants.cellTypeReference + ex.Message);
                        }
                    }

                    szuro.TermekCsoportok = csoportok;
                    break;

                default:
                    // Any other key must be at least six characters, or Substring throws uncaught.
                    // When the first six match Constants.parameter, the rest is the one-based slot
                    // number, so prefix plus 3 writes Egyeni[2]. Parse and range errors are
                    // silently dropped.
                    if (mezoNev.Substring(0, 6) == Constants.parameter)
                    {
                        int sorszam = -1;

                        try
                        {
                            sorszam = int.Parse(mezoNev.Substring(6));

                            szuro.Egyeni[sorszam - 1] = ertek;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Reads back the filter value for a key, mirroring SzuroMezoBeallitasa;
        /// Szovegmezo_TextChanged uses it as the old value.
        /// </summary>
        private string SzuroMezoErteke(string mezoNev)
        {
            switch (mezoNev)
            {
                case Constants.cellRange:
                    return szuro.Cikkszam;

                case Constants.cellReference:
                    return szuro.GyariKod;

                case Constants.cellType:
                    return szuro.Vonalkod;

                case Constants.clipBoardContent:
                    return szuro.Garancia;

                case Constants.colNumber:
                    return szuro.Szabadszavas;

                case Constants.codeSugar:
                    return szuro.Megnevezes;

                case Constants.CronPattern:
                    List<TermekCsoport> csoportok = szuro.TermekCsoportok;

                    if (csoportok == null)
                    {
                        return null;
                    }

                    if (csoportok.Count < 1)
                    {
                        return null;
                    }
                    else
                    {
                        string eredmeny = string.Empty;

                        foreach (TermekCsoport csoport in csoportok)
                        {
                            // Each name is prefixed with the separator and the leading one is cut
                            // off, so groups A and B give A, separator, B.
                            eredmeny = eredmeny + Constants.CsompTermekFiltererelValaszto + csoport.Nev;
                        }

                        return eredmeny.Substring(Constants.CsompTermekFiltererelValaszto.Length);
                    }

                default:
                    // Same six-character prefix rule as the setter; a bad number or slot falls
                    // through to the final null.
                    if (mezoNev.Substring(0, 6) == Constants.parameter)
                    {
                        int sorszam = -1;

                        try
                        {
                            sorszam = int.Parse(mezoNev.Substring(6));

                            return szuro.Egyeni[sorszam - 1];
                        }
                        catch (Exception)
                        {
                        }
                    }
                    break;
            }

            return null;
        }

        #endregion Metódusok

        /// <summary>
        /// Parameterless handler type for EgyetlenTalalat, raised when a refresh leaves exactly one
        /// row.
        /// </summary>
        public delegate void EgyetlenTalalatKezelo();
    }
}
