/*
 * A dialog that lets the user pick a VTSZ or SZJ code from a grid, filtering the list as they
 * type. The radio buttons decide which list Adattar supplies. getAllVtszSzj loads that list into
 * vtszszj, which the grid shows, and keeps an untouched copy in vtszszjAll. Typing or the search
 * button calls kereses, which splits the text into words and restarts the timer, so the filter in
 * timer_Tick runs only after typing pauses. Choosing a row, by button or by double click, stores
 * its key in kivalsztottVtszszj and closes the form with DialogResult.OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek {
    internal partial class VtszSzjKivalasztasa : Form {
        /// <summary>
        /// Each change stops and restarts this timer, so only the last change within one interval
        /// reaches timer_Tick.
        /// </summary>
        private readonly Timer timer = new Timer();                                                                 // le tudjuk allitani uj mehivaskor
        /// <summary>
        /// Text length saved by the latest kereses; timer_Tick compares it with the
        /// minimum-character setting.
        /// </summary>
        private int elozoTextLength = 0;
        private string elozoSzurtText = string.Empty;                                                               // a legutobb szurt szoveg
        /// <summary>
        /// True when the new text extends elozoSzurtText, so timer_Tick filters the rows already
        /// shown instead of the full list.
        /// </summary>
        private bool szukit = false;                                                                                // mik szerint fogjuk szukiteni a keresest
        private List<string> keresendoPrefixek = new List<string>();                                                // betuk amik a filterezeshez kellenek
        /// <summary>
        /// The list bound to the grid; timer_Tick clears and refills it in place, so the grid
        /// follows the filter without rebinding.
        /// </summary>
        private BindingList<KeyValuePair<string, string>> vtszszj;
        /// <summary>
        /// Replaced only in getAllVtszSzj and never filtered, so a shorter search text can bring
        /// back rows.
        /// </summary>
        private BindingList<KeyValuePair<string, string>> vtszszjAll;                                               // minden amire keresunk mit nem rontja el a keresest
        internal string kivalsztottVtszszj = string.Empty;                                                          // ezt fogja visszaadni a hivo

        public VtszSzjKivalasztasa() {
            this.InitializeComponent();
            this.timer.Interval = FelhasznaloiBeallitasok.GepelesiSebesseg;
            this.timer.Tick += this.timer_Tick;
            // Must run before the column setup below, because the grid gets its Key and Value
            // columns only once its DataSource is set.
            this.getAllVtszSzj();
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.DoubleClick += this.dataGridView1_DoubleClick;
            // Column 0 is the KeyValuePair Key (the code), column 1 its Value.
            this.dataGridView1.Columns[0].HeaderText = "VTSZ/SZJ";
            this.dataGridView1.Columns[1].HeaderText = "Megnevezés";
            this.dataGridView1.Columns[1].Width = 800;
        }
        #region adatbaz interakciok
        /// <summary>
        /// elkerjuk az adatbazisbol vtszt vagy szj
        /// </summary>
        private void getAllVtszSzj() {
            if (this.rbVtsz.Checked) {
                this.vtszszj = copyBindingList(Adattar.GetVtsz());
            }
            else {
                this.vtszszj = copyBindingList(Adattar.GetSzj());
            }
            this.dataGridView1.DataSource = this.vtszszj;
            // A second, separate copy, so clearing and refilling vtszszj while filtering does not
            // shrink the full list.
            this.vtszszjAll = copyBindingList(this.vtszszj);
        }
        /// <summary>
        /// listak masolata
        /// </summary>
        /// <param name="masolando"></param>
        /// <returns></returns>
        private BindingList<KeyValuePair<string, string>> copyBindingList(IList<KeyValuePair<string, string>> masolando) {
            // A new BindingList is filled entry by entry; KeyValuePair is a struct, so each entry
            // is copied by value. Empty input gives an empty list.
            BindingList<KeyValuePair<string, string>> visszaad = new BindingList<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> masolandoElem in masolando) {
                visszaad.Add(masolandoElem);
            }
            return visszaad;
        }
        #endregion

        #region eseménykezelés
        #region kattintas

        /// <summary>
        /// Double clicking a row selects it just as the Kiválaszt button does.
        /// </summary>
        private void dataGridView1_DoubleClick(object sender, EventArgs e) => this.btnKivalaszt_Click(this, new EventArgs());

        #endregion

        #region vezerlő valtozasa ter

        private void txbToredek_TextChanged(object sender, EventArgs e) => this.kereses();

        private void btnKereses_Click(object sender, EventArgs e) => kereses();
        /// <summary>
        /// CheckedChanged fires both when rbSZJ is checked and when it is unchecked, so switching
        /// either radio button reloads the other list; restarting the timer reapplies the last
        /// search words to it.
        /// </summary>
        private void rbSZJ_CheckedChanged(object sender, EventArgs e) {
            getAllVtszSzj();
            timer.Stop();
            timer.Start();
        }

        /// <summary>
        /// legelső szuresnel vagy olyat szur ami volt kov-k pedig szukitik a lehetosegeket
        /// </summary>
        private void kereses() {
            // Text extending the last filtered text narrows its result, so only shown rows are filtered;
            // "ab" to "abc" narrows, "abc" to "ab" filters the full list again.
            this.szukit = this.txbToredek.Text.Length > this.elozoSzurtText.Length &&
                          this.txbToredek.Text.StartsWith(this.elozoSzurtText, StringComparison.Ordinal);

            this.keresendoPrefixek = new List<string>();
            // "csavar 12" gives the words "csavar" and "12", and each must match; two spaces in a
            // row give an empty word, which every row contains.
            foreach (string mehetSzerint in this.txbToredek.Text.Split(' ')) {
                this.keresendoPrefixek.Add(mehetSzerint);
            }
            this.elozoTextLength = this.txbToredek.Text.Length;
            this.timer.Stop();
            this.timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e) {
            // Stopped first, so the timer acts once per pause rather than repeating.
            this.timer.Stop();
            // Saved when filtering happens, so the next kereses decides about narrowing against
            // what the grid actually shows.
            this.elozoSzurtText = this.txbToredek.Text;
            //Ha kisebb mint az ennyi akkor tenyleg felesleges lefuttatni
            if (this.elozoTextLength < MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutoFilterAfterXChar && this.elozoTextLength != 0) {
                // With no words every row passes, so text shorter than the threshold shows the
                // full list; empty text gives the same result, because splitting "" yields one
                // empty word.
                this.keresendoPrefixek = new List<string>();
            }
            // The copy is needed because when narrowing, the source is vtszszj itself, which is
            // cleared on the next line.
            BindingList<KeyValuePair<string, string>> mitHasznalunk = copyBindingList(this.szukit ? this.vtszszj : this.vtszszjAll);

            this.vtszszj.Clear();
            foreach (KeyValuePair<string, string> mit in mitHasznalunk) {
                bool hozzaadjuk = true;
                // A row stays only if every word occurs, ignoring case, in its code or its name;
                // the words "ab" and "12" keep key "1234" named "Abroncs".
                foreach (string mehetSzerint in this.keresendoPrefixek) {
                    if (!(mit.Value.ToLower().Contains(mehetSzerint.ToLower()) ||
                          mit.Key.ToLower().Contains(mehetSzerint.ToLower()))) {
                        hozzaadjuk = false;
                    }
                }
                if (hozzaadjuk) {
                    this.vtszszj.Add(mit);
                }
            }
        }
        #endregion

        #region gomb kattintas

        /// <summary>
        /// ha van kivalasztott sor, visszaadjuk a kodjat es OK dialogresultot allitunk
        /// </summary>
        private void btnKivalaszt_Click(object sender, EventArgs e) {
            // Only an index above -1 counts as a selection; otherwise the click does nothing and
            // the form stays open.
            int sor = MainWindow.GetSelectedRowId(this.dataGridView1);
            if (sor > -1) {
                // The bound item is a KeyValuePair from vtszszj; only its Key, the code, is handed
                // back.
                this.kivalsztottVtszszj = ((KeyValuePair<string, string>)this.dataGridView1.Rows[sor].DataBoundItem).Key;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion 
        #endregion
    }
}
