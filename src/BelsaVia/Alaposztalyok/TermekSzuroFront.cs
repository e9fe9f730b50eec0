/*
 * Connects WinForms text boxes and check boxes to a TermekSzuro and a TermekDgw grid, so that
 * editing the controls narrows the product list. Each control is mapped to an option key such as
 * "cikkszam" or "akcios". setSzuroData and szurotCheckboxSzerintBeallit copy the control's value
 * into the filter, and frissitestVegrehajt then refreshes either at once or, when a timer exists,
 * after one quiet timer interval. timer_Tick does the refresh through updateDgw, raises
 * onSingleItemFoundEvent when exactly one row remains, and updates the overflow label. The search
 * button and azonnaliFrissites instead reread every control through setSzuro.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Alaposztalyok
{
    internal class TermekSzuroFront
    {
        //ez az elválasztó karakter a termékcsoport filterből a termekcsoportok lekéréséhez
        private const string termekCsoportSeparator = "SAM'S_AND_ROB'S_OWN_SEPARATOR";
        /// <summary>
        /// Maps each text box to its option key. Keys must also exist in txbTartalmak, since
        /// txbChanged indexes it with them.
        /// </summary>
        internal Dictionary<TextBox, string> textBoxes;
        /// <summary>
        /// Maps each check box to an option key read by szurotCheckboxSzerintBeallit; unknown keys
        /// change nothing.
        /// </summary>
        internal Dictionary<CheckBox, string> checkBoxes;
        private Button btnKeres;
        internal TermekSzuro szuro;
        internal BelsaVia.Controls.TermekekKereseseGp termekkereseseGp;
        private readonly Timer timer;
        /// <summary>
        /// Minimum text length before a text box value enters the filter; the value 1000 turns off
        /// filtering on text change.
        /// </summary>
        private readonly int autoFilter;
        /// <summary>
        /// Last text seen per option key, compared in txbChanged to detect deleted characters.
        /// </summary>
        private readonly Dictionary<string, string> txbTartalmak = new Dictionary<string, string>();
        private TermekDgw dgw;
        private Label tulcsordulas;

        //alap
        internal TermekSzuroFront(Control parent, Point dgwLocation, Size dgwSize,
            Dictionary<TextBox, string> textbs, Dictionary<CheckBox, string> checkbs,
            Label tulcsordulasI, bool kijeloloOszloppal, Button btnKeres) :
            this(parent, dgwLocation, dgwSize, textbs, checkbs, tulcsordulasI,
            kijeloloOszloppal, false, btnKeres, null, true, false)
        {
        }

        //rabattal
        internal TermekSzuroFront(Control parent, Point dgwLocation, Size dgwSize,
            Dictionary<TextBox, string> textbs, Dictionary<CheckBox, string> checkbs,
            Label tulcsordulasI, bool kijeloloOszloppal, bool rabat, Button btnKeres, TermekDgw termekDgw, bool feltoltseTermekekkel, bool szolgaltatassal) :
            this(parent, dgwLocation, dgwSize, textbs, checkbs, tulcsordulasI,
             kijeloloOszloppal, rabat, btnKeres, termekDgw, feltoltseTermekekkel, true, szolgaltatassal)
        { 
        }

        //rabattal és autoKeresessel
        internal TermekSzuroFront(Control parent, Point dgwLocation, Size dgwSize,
            Dictionary<TextBox, string> textbs, Dictionary<CheckBox, string> checkbs,
            Label tulcsordulasI, bool kijeloloOszloppal, bool rabat, Button btnKeres, TermekDgw termekDgw, bool feltoltseTermekekkel, bool autoKeres, bool szolgaltatassal) :
            this(parent, dgwLocation, dgwSize, textbs, checkbs, tulcsordulasI,
            kijeloloOszloppal, rabat, btnKeres, termekDgw, feltoltseTermekekkel, autoKeres, szolgaltatassal, true)
        { }

        /// <summary>
        /// Takes the text boxes, check boxes, overflow label and search button from a
        /// TermekekKereseseGp, and also handles Enter and Down in its free-text box. Only objects
        /// built here have termekkereseseGp set, which setFocus and the key handler need.
        /// </summary>
        internal TermekSzuroFront(Control parent, Point dgwLocation, Size dgwSize,
            bool kijeloloOszloppal, bool rabat, TermekDgw termekDgw, bool feltoltseTermekekkel, bool autoKeres, bool szolgaltatassal, bool gyartottal, BelsaVia.Controls.TermekekKereseseGp termekekKereseseGp) :
            this(parent, dgwLocation, dgwSize, termekekKereseseGp.txbes, termekekKereseseGp.ckbes,
            termekekKereseseGp.lblTulcsordulas, kijeloloOszloppal, rabat, termekekKereseseGp.btnKeres, termekDgw, feltoltseTermekekkel, autoKeres, szolgaltatassal, gyartottal)
        {
            termekkereseseGp = termekekKereseseGp;
            termekekKereseseGp.txbSzabadSzavasKereso.KeyDown += TxbSzabadSzavasKeresoKeyDown;
        }

        public event EventHandler RowsChanged;
        /// <summary>
        /// Enter copies the free-text box directly into the filter and refreshes at once, bypassing
        /// the autoFilter length and the timer; Down moves focus to the grid.
        /// </summary>
        public void TxbSzabadSzavasKeresoKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                szuro.Szabadszavas = termekkereseseGp.txbSzabadSzavasKereso.Text;
                timer_Tick(null, null);
            }
            else if (e.KeyCode == Keys.Down)
            {
                DGW.Focus();
            }
        }

        //all
        internal TermekSzuroFront(Control parent, Point dgwLocation, Size dgwSize, 
            Dictionary<TextBox, string> textbs, Dictionary<CheckBox, string> checkbs,
            Label tulcsordulasI, bool kijeloloOszloppal, bool rabat, Button btnKeres, TermekDgw termekDgw, bool feltoltseTermekekkel, bool autoKeres, bool szolgaltatassal, bool gyartottal)
        {
            // The timer exists only when autoKeres is true. azonnaliFrissites uses it without a
            // null check.
            if (autoKeres) 
            {
                // Interval is in milliseconds, taken from
                // FelhasznaloiBeallitasok.GepelesiSebesseg; every edit restarts it in
                // frissitestVegrehajt.
                timer = new Timer();
                timer.Interval = FelhasznaloiBeallitasok.GepelesiSebesseg;
                timer.Tick += timer_Tick;
            }
            // A new filter starts with the type flags from the arguments and every other criterion
            // at its default.
            szuro = new TermekSzuro();
            szuro.Szolgaltatas = szolgaltatassal;
            szuro.Gyartott = gyartottal;
            
            autoFilter = MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutoFilterAfterXChar;

            textBoxes = textbs;
            checkBoxes = checkbs;
            tulcsordulas = tulcsordulasI;
            this.btnKeres = btnKeres;

            // Change handlers are attached only for automatic search when DBCore.HelyiKapcsolat()
            // is true. Otherwise the filter changes only through the search button,
            // azonnaliFrissites or the Enter key.
            if (DBCore.HelyiKapcsolat() && autoKeres)
            {
                if (textBoxes != null)
                {
                    foreach (KeyValuePair<TextBox, string> pair in textBoxes)
                    {
                        pair.Key.TextChanged += txbChanged;
                    }
                }
                if (checkBoxes != null)
                {
                    foreach (KeyValuePair<CheckBox, string> pair in checkBoxes)
                    {
                        // These two boxes get their initial state before ckbChanged is attached,
                        // so setting Checked here does not trigger a refresh.
                        if (pair.Value == "szolgaltatassal")
                        {
                            pair.Key.Checked = szolgaltatassal;
                        }
                        if (pair.Value == "gyartott")
                        {
                            pair.Key.Checked = gyartottal;
                        }
                        pair.Key.CheckedChanged += ckbChanged;
                    }
                }
            }

            // btnKeres must not be null, since every constructor path subscribes to its Click.
            btnKeres.Click += btnKeres_Click;

            // The grid must exist before tulcsordulastAllit runs, because that method reads its
            // row count.
            buildDgw(termekDgw, parent, dgwLocation, dgwSize, kijeloloOszloppal, rabat, feltoltseTermekekkel);
            tulcsordulastAllit();

            txbTartalmakatFeltolt();
        }

        internal TermekDgw DGW
        {
            get
            {
                return dgw;
            }
        }

        internal TermekSzuro Szuro
        {
            get
            {
                return szuro;
            }
        }

        internal Label Tulcsordulas
        {
            get
            {
                return tulcsordulas;
            }
            set
            {
                tulcsordulas = value;
            }
        }

        /// <summary>
        /// Fills the baseline texts with empty strings for the fixed keys and for "egyeni0" through
        /// "egyeni12" (13 keys). Add throws if this is called a second time.
        /// </summary>
        private void txbTartalmakatFeltolt()
        {
            txbTartalmak.Add("cikkszam", "");
            txbTartalmak.Add("gyarikod", "");
            txbTartalmak.Add("megnevezes", "");
            txbTartalmak.Add("garancia", "");
            txbTartalmak.Add("vonalkod", "");
            txbTartalmak.Add("szabadszavas", "");
            txbTartalmak.Add("csoportok", "");
            for (int i = 0; i <= 12; i++)
            {
                txbTartalmak.Add("egyeni" + i, "");
            }
        }

        /// <summary>
        /// Goes through PerformClick, so btnKeres_Click and any other Click handlers on the button
        /// run.
        /// </summary>
        internal void keres()
        {
            btnKeres.PerformClick();
        }

        /// <summary>
        /// Only DatabaseException is caught and shown; in that case the overflow label is left
        /// unchanged. Other exceptions reach the caller.
        /// </summary>
        internal void updateDgw(bool szukit)
        {
            try
            {
                DGW.Update(szuro, szukit);
                tulcsordulastAllit();
            }
            catch (DatabaseException e)
            {
                MainWindow.HibaUzenet("A termékek szűrése nem sikerült\n" + e.Message);
            }
        }

        /// <summary>
        /// Rebuilds the filter from the current control values. A combo box selection other than
        /// "Összes" sets a single group, while no selection leaves TermekCsoportok unchanged. Text
        /// boxes are applied after it, so one mapped to "csoportok" overrides the combo box. Unlike
        /// txbChanged, text is applied regardless of autoFilter, and an empty box sets an empty
        /// string.
        /// </summary>
        internal static void setSzuro(TermekSzuro szuro, Dictionary<TextBox, string> textBoxes, Dictionary<CheckBox, string> checkBoxes, ComboBox termekCsoport)
        {
            if (termekCsoport != null && termekCsoport.SelectedItem != null 
                && termekCsoport.SelectedItem.ToString() != "Összes")
            {
                szuro.TermekCsoportok = new List<TermekCsoport>();
                szuro.TermekCsoportok.Add((TermekCsoport)termekCsoport.SelectedItem);
            }
            foreach (KeyValuePair<TextBox, string> pair in textBoxes)
            {
                setSzuroData(pair.Value, pair.Key.Text, szuro);
            }
            foreach (KeyValuePair<CheckBox, string> pair in checkBoxes)
            {
                szurotCheckboxSzerintBeallit(pair.Key, szuro, checkBoxes);
            }
        }

        /// <summary>
        /// Requires the TermekekKereseseGp constructor. Clearing the text raises TextChanged, which
        /// runs txbChanged if the box is in textBoxes and handlers were attached.
        /// </summary>
        public void setFocus()
        {
            termekkereseseGp.txbSzabadSzavasKereso.Text = "";
            termekkereseseGp.txbSzabadSzavasKereso.Focus();
        }

        /// <summary>
        /// Stopping the timer makes each restart produce a single refresh. The method is also
        /// called directly with null arguments.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (timer != null)
            {
                timer.Stop();
            }
            updateDgw(false);
            // Fires only when there are subscribers and the grid holds exactly one row.
            if (onSingleItemFoundEvent != null && dgw.Rows.Count == 1)
            {
                onSingleItemFoundEvent();
            }
            tulcsordulastAllit();
        }

        public delegate void onSingleItemFound();
        public event onSingleItemFound onSingleItemFoundEvent;

        /// <summary>
        /// Rereads all controls without a combo box, then refreshes. When a timer exists, the
        /// refresh waits one interval instead of running at once.
        /// </summary>
        internal void btnKeres_Click(object sender, EventArgs e)
        {
            setSzuro(szuro, textBoxes, checkBoxes, null);
            frissitestVegrehajt(false);
        }

        /// <summary>
        /// With feltoltseTermekekkel, the grid is filled by a limited query; otherwise it starts
        /// empty. A supplied grid is reinitialised with InitFront, otherwise a new TermekDgw is
        /// created. On ArtException a message is shown and dgw keeps its previous value, which is
        /// null for a new front.
        /// </summary>
        private void buildDgw(TermekDgw paramDgw, Control parent, Point dgwLocation, Size dgwSize, bool kijeloloOszloppal, bool rabat, bool feltoltseTermekekkel)
        {
            try
            {
                IList<Termek> list = (feltoltseTermekekkel ? szuro.getTermekek() : new List<Termek>());
                if (paramDgw != null)
                {
                    dgw = paramDgw;
                    dgw.InitFront(list, parent, dgwLocation, dgwSize, kijeloloOszloppal, rabat, false);
                } else
                {
                    dgw = new TermekDgw(list, parent, dgwLocation, dgwSize, kijeloloOszloppal, rabat, feltoltseTermekekkel);
                }
            }
            catch (ArtException e)
            {
                MainWindow.HibaUzenet("A termékek olvasása nem sikerült\n" + e.Message);
            }
        }

        /// <summary>
        /// Reacts to one text box edit. The new value s is the text once it reaches autoFilter
        /// characters, else null; for "csoportok", any non-empty text counts. If neither the filter
        /// nor s has a value, nothing happens. With autoFilter 3, typing "a" and "ab" returns
        /// early, while "abc" is stored, copied into the filter and scheduled for refresh.
        /// </summary>
        private void txbChanged(object sender, EventArgs e)
        {
            TextBox txb = (TextBox) sender;
            string key = textBoxes[txb];

            string s = (key != "csoportok") ? ((txb.Text.Length >= autoFilter) ? txb.Text : null) : ((txb.Text.Length != 0) ? txb.Text : null);
            string szuroData = getSzuroData(key);

            bool mostJott = false;
            if (szuroData == null && s == null)
            {
                return;
            }
            if (szuroData == null && s != null)
            {
                mostJott = true;
            }
            else if (szuroData != null && s == null)
            {
                mostJott = false;
            }
            else if (szuroData != null && s != null)
            {
                if (s.Contains(szuroData))
                {
                    mostJott = true;
                }
                else
                {
                    mostJott = false;
                }
            }

            // Text shorter than last time means characters were deleted. The baseline is updated
            // and the method returns without touching the filter, so deleting from "abcd" to "abc"
            // keeps "abcd" in the filter. The "csoportok" baseline is never updated and stays
            // empty, so edits to it always proceed.
            if (txbTartalmak[key].Length > txb.Text.Length)
            {
                if (key != "csoportok")
                {
                    txbTartalmak[key] = txb.Text;
                }
                return;
            }
            if (key != "csoportok")
            {
                txbTartalmak[key] = txb.Text;
            }

            // With autoFilter at 1000 this step is skipped, and the filter changes only through
            // setSzuro.
            if (autoFilter != 1000)
            {
                setSzuroData(key, s, szuro);
                frissitestVegrehajt(false);
            }
        }

        /// <summary>
        /// Without a timer the refresh runs immediately. With one, Stop and Start restart the full
        /// interval, so a burst of edits yields a single refresh after the last edit.
        /// </summary>
        private void frissitestVegrehajt(bool szukit)
        {
            if (timer == null)
            {
                timer_Tick(null, null);
                return;
            }
            timer.Stop();
            timer.Start();
        }

        /// <summary>
        /// Rereads all controls and refreshes without waiting for the interval.
        /// </summary>
        public void azonnaliFrissites()
        {
            timer.Stop();
            setSzuro(szuro, textBoxes, checkBoxes, null);
            timer_Tick(null, null);
        }

        private void ckbChanged(object sender, EventArgs e)
        {
            // Applies only the changed box to the filter, then schedules a refresh.
            CheckBox checkBox = (CheckBox)sender;
            szurotCheckboxSzerintBeallit(checkBox, szuro, checkBoxes);
            frissitestVegrehajt(false);
        }

        /// <summary>
        /// Maps the option key to one filter flag; keys not listed leave the filter unchanged.
        /// </summary>
        private static void szurotCheckboxSzerintBeallit(CheckBox ckb, TermekSzuro szuro, Dictionary<CheckBox, string> checkBoxes)
        {
            bool Checked = ckb.Checked;
            string option = checkBoxes[ckb];
            if (option == "akcios")
            {
                szuro.Akcios = Checked;
            } else if (option == "csakszett")
            {
                szuro.CsakSzett = Checked;
            } else if (option == "maximumFelett")
            {
                szuro.Maximum = Checked;
            } else if (option == "minimumAlatt")
            {
                szuro.Minimum = Checked;
            } else if (option == "csakKeszleten")
            {
                szuro.CsakKeszleten = Checked;
            } else if (option == "csakNegKeszlet")
            {
                szuro.CsakNegKeszlet = Checked;
            } else if (option == "szolgaltatassal")
            {
                szuro.Szolgaltatas = Checked;
            } else if (option == "termek")
            {
                szuro.Termekek = Checked;
            } else if (option == "gyartott")
            {
                szuro.Gyartott = Checked;
            }
            else if (option == "rejtett")
            {
                szuro.Rejtett = Checked;
            }
        }

        /// <summary>
        /// Shows the overflow label when the grid row count reaches AdatbazisSorLimit and hides it
        /// otherwise. Without a label this does nothing, but dgw must be set.
        /// </summary>
        private void tulcsordulastAllit()
        {
            if (tulcsordulas != null)
            {
                if (dgw.Rows.Count >= MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit)
                {
                    tulcsordulas.Visible = true;
                }
                else
                {
                    tulcsordulas.Visible = false;
                }
            }
        }

        /// <summary>
        /// Stores the input as given under the option key, so null or empty input clears that text
        /// criterion.
        /// </summary>
        public static void setSzuroData(string option, string input, TermekSzuro szuro)
        {
            switch (option)
            {
                case "vonalkod":
                    szuro.Vonalkod = input;
                    break;
                case "cikkszam":
                    szuro.Cikkszam = input;
                    break;
                case "gyarikod":
                    szuro.GyariKod = input;
                    break;
                case "garancia":
                    szuro.Garancia = input;
                    break;
                case "megnevezes":
                    szuro.Megnevezes = input;
                    break;
                case "szabadszavas":
                    szuro.Szabadszavas = input;
                    break;
                case "csoportok":
                    // Null or empty input removes the group restriction.
                    if (input == null || input == string.Empty)
                    {
                        szuro.TermekCsoportok = null;
                        break;
                    }
                    // Group names are separated by single spaces, and inside a name the separator
                    // token stands for a space, so a name containing a space can be given. A name
                    // whose lookup throws is reported and skipped, and the list is assigned even
                    // if it ends up empty.
                    string[] array = input.Split(new char[] { ' ' });
                    List<TermekCsoport> list = new List<TermekCsoport>();
                    string[] array2 = array;
                    foreach (string item in array2)
                    {
                        try
                        {
                            list.Add(Adattar.getTermekCsoportByNev(item.Replace(termekCsoportSeparator, " ")));
                        }
                        catch (Exception ex)
                        {
                            MainWindow.HibaUzenet("A termékcsoport lekérdezése nem sikerült!\n" + ex.Message);
                        }
                    }
                    szuro.TermekCsoportok = list;
                    break;
                default:
                    // Keys under six characters that reach this point throw. For "egyeniN", N is
                    // treated as 1-based, so "egyeni1" sets Egyeni[0]. The keys "egyeni0" through
                    // "egyeni12" are created in txbTartalmakatFeltolt; "egyeni0" sets nothing,
                    // and parse or range errors are swallowed.
                    if (option.Substring(0, 6) == "egyeni")
                    {
                        int index = -1;
                        try
                        {
                            index = int.Parse(option.Substring(6));
                            szuro.Egyeni[index - 1] = input;
                        }
                        catch (Exception) { }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the filter's current value for an option key, which txbChanged compares with the
        /// new text.
        /// </summary>
        private string getSzuroData(string option)
        {
            switch (option)
            {
                case "vonalkod":
                    return szuro.Vonalkod;
                case "cikkszam":
                    return szuro.Cikkszam;
                case "gyarikod":
                    return szuro.GyariKod;
                case "garancia":
                    return szuro.Garancia;
                case "megnevezes":
                    return szuro.Megnevezes;
                case "szabadszavas":
                    return szuro.Szabadszavas;
                // Joins group names with the separator token and cuts off the leading one, so
                // groups "A" and "B" give "A" + separator + "B". A null or empty list gives null.
                case "csoportok":
                    List<TermekCsoport> termekCsoportok = szuro.TermekCsoportok;
                    if (termekCsoportok == null)
                    {
                        return null;
                    }
                    if (termekCsoportok.Count < 1)
                    {
                        return null;
                    }
                    string text = string.Empty;
                    foreach (TermekCsoport item in termekCsoportok)
                    {
                        text += termekCsoportSeparator + item.Nev;
                    }
                    return text.Substring(termekCsoportSeparator.Length);
                default:
                    // As in setSzuroData, "egyeniN" reads Egyeni[N-1]. Keys shorter than six
                    // characters throw, while parse or range errors fall through to null.
                    if (option.Substring(0, 6) == "egyeni")
                    {
                        int index = -1;
                        try
                        {
                            index = int.Parse(option.Substring(6));
                            return szuro.Egyeni[index - 1];
                        }
                        catch (Exception) { }
                    }
                    return null;
            }
        }
    }
}
