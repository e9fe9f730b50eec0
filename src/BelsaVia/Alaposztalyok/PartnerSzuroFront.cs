/*
 * Connects a set of WinForms filter controls to a PartnerSzuro object and to a PartnerDgw grid
 * that it builds itself. Text boxes and check boxes are tied to filter fields through string keys,
 * while the price-category list and the partner-group combo box feed their own filter fields. Text
 * changes restart a single timer, so the grid is queried once after typing pauses rather than on
 * every keystroke, and the tick then refreshes both the grid and the overflow label.
 * autoSetSzuroData replays every handler to copy all current control values into the filter at
 * once, with the minimum-length rule switched off and the pending timer cancelled afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Alaposztalyok
{
    internal class PartnerSzuroFront
    {
        #region Navigate
        /// <summary>
        /// Maps each text box to a key understood by getSzuroData and setSzuroData; when null, no
        /// text handler is attached.
        /// </summary>
        readonly Dictionary<TextBox, string> textBoxes;
        /// <summary>
        /// Maps each check box to a key handled in CkbChanged; keys not listed there change
        /// nothing.
        /// </summary>
        readonly Dictionary<CheckBox, string> checkBoxes;
        readonly CheckedListBox arKategoriak;
        readonly ComboBox cbxPartnerCsoportok;
        /// <summary>
        /// Minimum text length, read once at construction, below which a typed value clears its
        /// filter field instead of setting it.
        /// </summary>
        readonly int autoFilter;
        /// <summary>
        /// When true, text changes only store the raw text in the filter and never start the timer,
        /// and the flag is also passed to every grid update.
        /// </summary>
        readonly bool autoSzurosTiltasaEsTeljesLista;
        /// <summary>
        /// Optional label, shown when the grid row count equals the database row limit.
        /// </summary>
        readonly Label tulcsordulas;

        /// <summary>
        /// Filter state shared by all handlers; handlers that only write into it, such as
        /// CkbChanged, do not refresh the grid themselves.
        /// </summary>
        public PartnerSzuro szuro;
        PartnerDgw dgwPartnerek;
        /// <summary>
        /// Debounce timer: each qualifying text change restarts it, and the tick stops it so it
        /// fires once per pause.
        /// </summary>
        readonly Timer timer;
        #endregion

        #region Init
        /// <summary>
        /// létrehozza a szűrőt és a datagridview-t, és feliratkozik a vezérlők eseményeire.
        /// </summary>
        /// <param name="dgwLocation">a datagridwiew helyzete</param>
        /// <param name="szulo">a datagridview szülője</param>
        /// <param name="dgwSize">a datagridview mérete</param>
        public PartnerSzuroFront(Control szulo, Point dgwLocation, Size dgwSize, Dictionary<TextBox, string> textbs,
            Dictionary<CheckBox, string> checkbs, ComboBox cbxPartnerCsoportok, Label tulcsordulasI, CheckedListBox arkatok, bool autoSzurosTiltasaEsTeljesLista, bool kijeloloOszloppal)
        {
            timer = new Timer();
            timer.Interval = FelhasznaloiBeallitasok.GepelesiSebesseg;
            timer.Tick += timer_Tick;

            szuro = new PartnerSzuro();
            autoFilter = MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutoFilterAfterXChar;
            textBoxes = textbs;
            checkBoxes = checkbs;
            arKategoriak = arkatok;
            tulcsordulas = tulcsordulasI;
            this.autoSzurosTiltasaEsTeljesLista = autoSzurosTiltasaEsTeljesLista;
            this.cbxPartnerCsoportok = cbxPartnerCsoportok;
            // The combo box is subscribed without a null check, so it must always be supplied, and
            // it needs a selected item whenever the groups are read.
            this.cbxPartnerCsoportok.SelectedValueChanged += CbxPartnerCsoportok_SelectedValueChanged;

            #region events

            if (textBoxes != null)
                foreach (var item in textBoxes)
                    item.Key.TextChanged += TxbChanged;

            if (checkBoxes != null)
                foreach (var item in checkBoxes)
                    item.Key.CheckedChanged += CkbChanged;

            if (arKategoriak != null)
                arKategoriak.SelectedIndexChanged += CkbArkategoriaSelectedIndexChanged;

            #endregion

            // The grid is built before the overflow label is set because TulcsordulastAllit reads
            // the grid's row count.
            buildDgw(szulo, dgwLocation, dgwSize, kijeloloOszloppal);

            TulcsordulastAllit();
        }

        /// <summary>
        /// Visszatér az objektumhoz tartozó datagridviewal, amin a szűrők alkalmazva is vannak
        /// </summary>
        internal PartnerDgw DGW
        {
            get { return dgwPartnerek; }
        }
        #endregion

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                timer.Stop();
                // The second argument is true only while the grid holds more than 15 rows fewer
                // than the limit: with a limit of 1000, 900 rows gives 915 < 1000 and true, while
                // 990 rows gives 1005 and false.
                DGW.Update(szuro, DGW.Rows.Count + 15 < MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit, autoSzurosTiltasaEsTeljesLista);
                TulcsordulastAllit();
            }
            catch (Exception ex)
            { MainWindow.HibaUzenet(ex.Message); }
        }

        /// <summary>
        /// Datagridview felépítése
        /// </summary>
        /// <param name="szulo">konténer</param>
        /// <param name="dgwLocation">skátulya helyzete</param>
        /// <param name="dgwSize">skátulya mérete</param>
        public void buildDgw(Control szulo, Point dgwLocation, Size dgwSize, bool kijeloloOszloppal)
        {
            try
            {
                // The grid starts with an empty partner list, and rows arrive only through later
                // Update calls. An ArtException here is shown to the user and no new grid is
                // assigned.
                dgwPartnerek = new PartnerDgw(new List<Partner>(), szulo, dgwLocation, dgwSize, kijeloloOszloppal);
            }
            catch (ArtException a)
            { MainWindow.HibaUzenet("A partnerek olvasása nem sikerült\n" + a.Message); }
        }

        /// <summary>
        /// visszatér a szűrőben megadott kulcsszónak megfelelő szűrő értékével
        /// </summary>
        /// <param name="option">partnerNev, megjegyzes, viszontelado, varos, irszam, utcaHazszam, telefonszam, adoszam, kapcsolattarto, partnerazonosito, email</param>
        /// <returns></returns>
        private string getSzuroData(string option)
        {
            // Unknown keys return null, which TxbChanged treats like an empty filter field.
            switch (option)
            {
                case "partnerNev":
                    return szuro.PartnernevLike;
                case "megjegyzes":
                    return szuro.Megjegyzes;
                case "viszontelado":
                    return szuro.Viszontelado;
                case "varos":
                    return szuro.Varos;
                case "irszam":
                    return szuro.Irszam;
                // The text box key utcaHazszam is stored in the Utca field.
                case "utcaHazszam":
                    return szuro.Utca;
                case "telefonszam":
                    return szuro.Telefon;
                case "adoszam":
                    return szuro.Adoszam;
                case "kapcsolattarto":
                    return szuro.Kapcsolattarto;
                case "partnerazonosito":
                    return szuro.Partnerazonosito;
                case "email":
                    return szuro.Email;
                default:
                    return null;
            }
        }

        /// <summary>
        /// beállítja a szűrés törzsében lévő megadott kulcsszónak megfelelő szűrő értékét
        /// </summary>
        /// <param name="option">partnerNev, megjegyzes, viszontelado, varos, irszam, utcaHazszam, telefonszam, adoszam, kapcsolattarto, partnerazonosito, email</param>
        /// <param name="input">ezzel fogjuk beállítani</param>
        private void setSzuroData(string option, string input)
        {
            // Keys not listed fall through to default, so a text box with an unknown key leaves
            // the filter unchanged.
            switch (option)
            {
                case "partnerNev":
                    szuro.PartnernevLike = input;
                    break;
                case "megjegyzes":
                    szuro.Megjegyzes = input;
                    break;
                case "viszontelado":
                    szuro.Viszontelado = input;
                    break;
                case "varos":
                    szuro.Varos = input;
                    break;
                case "irszam":
                    szuro.Irszam = input;
                    break;
                case "utcaHazszam":
                    szuro.Utca = input;
                    break;
                case "telefonszam":
                    szuro.Telefon = input;
                    break;
                case "adoszam":
                    szuro.Adoszam = input;
                    break;
                case "kapcsolattarto":
                    szuro.Kapcsolattarto = input;
                    break;
                case "partnerazonosito":
                    szuro.Partnerazonosito = input;
                    break;
                case "email":
                    szuro.Email = input;
                    break;
                default:
                    break;
            }
        }

        void TulcsordulastAllit()
        {
            if (tulcsordulas != null)
            {
                //Ellenőrizze, hogy a dgw elérte-e a sorlimitet - ez azt jelenti, hogy valószínűleg nem kérdeztünk le
                //mindent, és azt jelzi a felhasználónak
                if (dgwPartnerek.Rows.Count == MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit)
                {
                    tulcsordulas.Visible = true;
                }
                else
                    tulcsordulas.Visible = false;
            }
        }

        /// <summary>
        /// frissíti a datagridview-t az aktuális szűrővel
        /// </summary>
        public void updateDgw(bool szukit)
        {
            // szukit is forwarded unchanged to PartnerDgw.Update, together with the current
            // filter.
            DGW.Update(szuro, szukit, autoSzurosTiltasaEsTeljesLista);
        }

        public void autoSetSzuroData(bool updateDGW)
        {
            try
            {
                // Switching off the length rule makes TxbChanged copy every text verbatim, so
                // short values are not turned into null during the bulk load.
                watchAutoFilterLength = false;

                #region autoFill

                // Each handler is called directly with its own control as sender, because the
                // handlers look up the filter key from the sender.
                foreach (KeyValuePair<TextBox, string> item in textBoxes)
                    TxbChanged(item.Key, new EventArgs());

                foreach (KeyValuePair<CheckBox, string> item in checkBoxes)
                    CkbChanged(item.Key, new EventArgs());

                // The price-category handler ignores its sender, so this is passed only to fit the
                // signature.
                CkbArkategoriaSelectedIndexChanged(this, new EventArgs());
                UpdateSzuroBasedOnPartnercsoportok();

                #endregion

                if (updateDGW)
                    updateDgw(false);

                watchAutoFilterLength = true;
                // The replayed TxbChanged calls restarted the timer; stopping it here cancels that
                // delayed refresh, so the grid is not updated again after the bulk load.
                timer.Stop();
            }
            catch (Exception exc)
            { MainWindow.HibaUzenet("Az adatok betöltése nem sikerült!\n" + exc.Message); }
        }

        /// <summary>
        /// True during normal typing and false only inside autoSetSzuroData.
        /// </summary>
        bool watchAutoFilterLength = true;

        private void TxbChanged(object sender, EventArgs e)
        {
            TextBox txb = (TextBox)sender;
            string option = textBoxes[txb];

            if (autoSzurosTiltasaEsTeljesLista)
            {
                setSzuroData(option, txb.Text);
                return;
            }

            string valueToSet;
            // With autoFilter set to 3, typing "ab" yields null and "abc" yields "abc".
            if (watchAutoFilterLength)
                valueToSet = txb.Text.Length >= autoFilter ? txb.Text : null;
            else
                valueToSet = txb.Text;

            string currentContent = getSzuroData(option);

            // Returning here means a field that is still empty does not restart the timer while
            // the user types below the threshold.
            if (currentContent == null && valueToSet == null)
                return;

            setSzuroData(option, valueToSet);
            DoFrissit();
        }

        #region FrissitesReset
        private void DoFrissit()
        {
            // Stop followed by Start resets the interval, so the tick comes only after the last
            // change plus the configured typing delay.
            timer.Stop();
            timer.Start();
        }
        #endregion

        private void CkbChanged(object sender, EventArgs e)
        {
            CheckBox ckb = (CheckBox)sender;
            bool be = ckb.Checked;
            string option = checkBoxes[ckb];

            // Check boxes only update the filter; the grid reflects them at the next update
            // started elsewhere.
            switch (option)
            {
                case "cimlistabanSzerepel":
                    szuro.CimlistabanSzerepel = be;
                    break;
                case "bizomanyi":
                    szuro.Bizomanyi = be;
                    break;
                case "gyarto":
                    szuro.Gyarto = be;
                    break;
                case "atutalassalFizethet":
                    szuro.AtutalassalFizethet = be;
                    break;
                default:
                    break;
            }
        }

        private void CkbArkategoriaSelectedIndexChanged(object sender, EventArgs e)
        {
            // Items 0 through KATEGORIAK_SZAMA inclusive are read, so both the list and
            // szuro.Arkategoria need at least KATEGORIAK_SZAMA + 1 entries.
            if (arKategoriak != null)
                for (int i = 0; i <= KedvezmenyKategoria.KATEGORIAK_SZAMA; i++)
                    szuro.Arkategoria[i] = arKategoriak.GetItemChecked(i);
        }

        private void CbxPartnerCsoportok_SelectedValueChanged(object sender, EventArgs e)
        {
            var osszeset = UpdateSzuroBasedOnPartnercsoportok();
            // The flag passed on is true only when the filter previously held no group and the
            // grid is below the row limit.
            updateDgw(osszeset && DGW.Rows.Count < MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit);
        }

        private bool UpdateSzuroBasedOnPartnercsoportok()
        {
            // Computed before the list is replaced, so the result describes the previous
            // selection.
            var res = szuro.Csoportok == null || szuro.Csoportok.Count == 0;
            szuro.Csoportok = new List<PartnerCsoport>();

            // Selecting "Összes" leaves the new list empty; any other entry adds the one group
            // found by its displayed text.
            if (cbxPartnerCsoportok.SelectedItem.ToString() != "Összes")
                szuro.Csoportok.Add(Adattar.getPartnerCsoportByNev(cbxPartnerCsoportok.SelectedItem.ToString()));
            return res;
        }



    }
}
