/*
 * Lets the user choose which product-grid and invoice-item-grid columns appear, along with their
 * widths and order, the two product sort keys, the product-fee flag and how many net or gross
 * price-category columns show. The constructor loads the stored user settings into two checked
 * lists and two preview grids. It then wires the list handlers, so ticking or unticking an item
 * adds or removes the matching grid column. All price categories share one list item,
 * "arkategoriak"; the radio buttons, the numeric box and arkategoriaCheckState together decide
 * which of the ten net or gross columns are in the grid. Saving hands both grids and the choices
 * back to the settings object and stores it, either for the current user or for every non-hidden
 * user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Beallitas
{
    partial class termekDGWOszlopai : Form
    {
        /// <summary>
        /// Custom property list, read once per form. textFor takes the name for a column "eN" from
        /// item N-1, so every such column number must fit within this list.
        /// </summary>
        private readonly List<EgyeniTermekTulajdonsag> egyenitulok = Adattar.getEgyeniTermektulajdonsagok();
        
        Dictionary<TermekOszlopok, int> termekOszlopSorrend = new Dictionary<TermekOszlopok, int>();
        Dictionary<TermekOszlopok, int> termekOszlopSzelesseg = new Dictionary<TermekOszlopok, int>();

        /// <summary>
        /// Maps a price-category number from 1 to 10 to its gross or net column. It is shared by
        /// all forms and filled once by the static constructor. The numeric box allows at most 10,
        /// so lookups by its value stay inside these keys.
        /// </summary>
        private static readonly Dictionary<int, TermekOszlopok> arkategoriakBrutto = new Dictionary<int, TermekOszlopok>();
        private static readonly Dictionary<int, TermekOszlopok> arkategoriakNetto = new Dictionary<int, TermekOszlopok>();
        /// <summary>
        /// True while the price-category list item is ticked; rbBrutto_CheckedChanged and
        /// numericUpDown1_ValueChanged do nothing while it is false.
        /// </summary>
        private bool arkategoriaCheckState = false;
        static termekDGWOszlopai() //itt töltjük fel
        {
            arkategoriakBrutto.Add(1, TermekOszlopok.kategoriasArBrutto1);
            arkategoriakBrutto.Add(2, TermekOszlopok.kategoriasArBrutto2);
            arkategoriakBrutto.Add(3, TermekOszlopok.kategoriasArBrutto3);
            arkategoriakBrutto.Add(4, TermekOszlopok.kategoriasArBrutto4);
            arkategoriakBrutto.Add(5, TermekOszlopok.kategoriasArBrutto5);
            arkategoriakBrutto.Add(6, TermekOszlopok.kategoriasArBrutto6);
            arkategoriakBrutto.Add(7, TermekOszlopok.kategoriasArBrutto7);
            arkategoriakBrutto.Add(8, TermekOszlopok.kategoriasArBrutto8);
            arkategoriakBrutto.Add(9, TermekOszlopok.kategoriasArBrutto9);
            arkategoriakBrutto.Add(10, TermekOszlopok.kategoriasArBrutto10);

            arkategoriakNetto.Add(1, TermekOszlopok.kategoriasArNetto1);
            arkategoriakNetto.Add(2, TermekOszlopok.kategoriasArNetto2);
            arkategoriakNetto.Add(3, TermekOszlopok.kategoriasArNetto3);
            arkategoriakNetto.Add(4, TermekOszlopok.kategoriasArNetto4);
            arkategoriakNetto.Add(5, TermekOszlopok.kategoriasArNetto5);
            arkategoriakNetto.Add(6, TermekOszlopok.kategoriasArNetto6);
            arkategoriakNetto.Add(7, TermekOszlopok.kategoriasArNetto7);
            arkategoriakNetto.Add(8, TermekOszlopok.kategoriasArNetto8);
            arkategoriakNetto.Add(9, TermekOszlopok.kategoriasArNetto9);
            arkategoriakNetto.Add(10, TermekOszlopok.kategoriasArNetto10);
        }

        public termekDGWOszlopai()
        {
            InitializeComponent();
            btnSave.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
            // A failed load is shown as a message, and the form still opens with whatever was
            // filled in so far.
            try
            {
                setInit();
                setInitSzamla();
            }
            catch(Exception ex)
            {
                MainWindow.HibaUzenet("Az inicializálás sikertelen!\n" + ex.Message);
            }
            // These handlers are attached only after setInit and setInitSzamla. Ticking items and
            // setting the radio buttons during loading therefore does not add or remove columns a
            // second time.
            cklbOszlopok.ItemCheck += cklbValtoztatas;
            cklbSzamlaTetelek.ItemCheck += cklbSzamlatetelValtoztatas;
            rbBrutto.CheckedChanged += rbBrutto_CheckedChanged;
        }

        /// <summary>
        /// Keeps the product grid in step with the list. An ordinary item adds or removes one
        /// column named after its enum value; the "arkategoriak" item handles all price-category
        /// columns at once.
        /// </summary>
        private void cklbValtoztatas(object sender, ItemCheckEventArgs e)
        {
            string itemText = (string)cklbOszlopok.Items[e.Index];
            if (itemText != "arkategoriak")
            {
                TermekOszlopok cur = fromText(itemText);
                if (e.NewValue == CheckState.Checked)
                {
                    dgwOszlopok.Columns.Add(cur.ToString(), textFor(cur));
                }
                else
                {
                    dgwOszlopok.Columns.Remove(cur.ToString());
                }
            }
            else
            {
                if (!rbBrutto.Checked && !rbNetto.Checked)
                {
                    MainWindow.HibaUzenet("Adja meg, hogy nettó vagy bruttó árkategóriát kíván megjeleníteni!");
                    // Setting NewValue back to CurrentValue cancels the tick, so the item cannot
                    // be checked until net or gross is chosen.
                    e.NewValue = e.CurrentValue;
                }
                else if (e.NewValue == CheckState.Unchecked)
                {
                    arkategoriaCheckState = false;
                    // Unticking removes all ten columns of the selected kind, not only the first
                    // numericUpDown1.Value of them.
                    removeListofColsFromDgwOszlopok(rbBrutto.Checked ?
                        new List<TermekOszlopok>(arkategoriakBrutto.Values) :
                        new List<TermekOszlopok>(arkategoriakNetto.Values));
                }
                else
                {
                    arkategoriaCheckState = true;
                    // Reuses the radio handler to add the first N columns of the selected kind,
                    // where N is the numeric box value. The flag must be set first, or that
                    // handler returns at once.
                    rbBrutto_CheckedChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Switches the price columns between gross and net. Checking rbNetto unchecks rbBrutto in
        /// the same group box, which raises this event, so one handler covers both buttons.
        /// Example: with 3 categories and gross chosen, net columns 1–10 are removed and
        /// kategoriasArBrutto1..3 are added; columns already present are kept.
        /// </summary>
        private void rbBrutto_CheckedChanged(object sender, EventArgs e)
        {
            if (!arkategoriaCheckState) return;
            if (rbBrutto.Checked)
            {
                removeListofColsFromDgwOszlopok(new List<TermekOszlopok>(arkategoriakNetto.Values));
            }
            else
            {
                removeListofColsFromDgwOszlopok(new List<TermekOszlopok>(arkategoriakBrutto.Values));
            }
            int numberOfCols = (int)numericUpDown1.Value;
            for(int i = 0; i < numberOfCols; i++)
            {
                TermekOszlopok cur = rbBrutto.Checked ? arkategoriakBrutto[i + 1] : arkategoriakNetto[i + 1];
                if (!dgwOszlopok.Columns.Contains(cur.ToString())) {
                    dgwOszlopok.Columns.Add(cur.ToString(), textFor(cur));
                }
            }
        }
        /// <summary>
        /// Adds any missing columns 1..N for the new value N. If no column had to be added, the
        /// value is taken to have gone down, so columns N+1 up to KATEGORIAK_SZAMA are removed.
        /// Example: going from 5 to 3 finds 1..3 present and removes 4 and 5; going from 3 to 5
        /// adds 4 and 5 and removes nothing.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (!arkategoriaCheckState) return;
            int numberOfCols = (int)numericUpDown1.Value;
            bool noneAdded = true;
            for (int i = 0; i < numberOfCols; i++)
            {
                TermekOszlopok cur = rbBrutto.Checked? arkategoriakBrutto[i + 1] :  arkategoriakNetto[i + 1];
                if (!dgwOszlopok.Columns.Contains(cur.ToString())) {
                    dgwOszlopok.Columns.Add(cur.ToString(), textFor(cur));
                    noneAdded = false;
                }
            }
            if(noneAdded && numberOfCols < KedvezmenyKategoria.KATEGORIAK_SZAMA)
            {
                for (int i = numberOfCols + 1; i <= KedvezmenyKategoria.KATEGORIAK_SZAMA; i++)
                {
                    TermekOszlopok last = rbBrutto.Checked ? arkategoriakBrutto[i] : arkategoriakNetto[i];
                    if (dgwOszlopok.Columns.Contains(last.ToString()))
                    {
                        dgwOszlopok.Columns.Remove(last.ToString());
                    }
                }
            }
            
        }
        /// <summary>
        /// Removes only the listed columns that are present, so it can be given all ten columns of
        /// a kind whatever the current count.
        /// </summary>
        private void removeListofColsFromDgwOszlopok(List<TermekOszlopok> oszlopok)
        {
            foreach(TermekOszlopok cur in oszlopok)
            {
                if (dgwOszlopok.Columns.Contains(cur.ToString()))
                {
                    dgwOszlopok.Columns.Remove(cur.ToString());
                }
            }
        }
        /// <summary>
        /// Rebuilds the product grid from the stored order dictionary, taking widths from the width
        /// dictionary, which must hold every key of the order dictionary. It then lists each
        /// non-price column, ticked when the grid has it, and reads the price columns back into the
        /// radio buttons and the numeric box.
        /// </summary>
        private void setInit()
        {
            ckbTermekdijjalSzamoljon.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekdijjalSzamoljonSzamlaKeszitesekor;
            int max = 0;
            Dictionary<TermekOszlopok, int>
                sorrend = MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekOszlopSorrend,
                szelesseg = MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekOszlopSzelesseg;
            foreach (var item in sorrend)
            {
                dgwOszlopok.Columns.Add(item.Key.ToString(), textFor(item.Key));
                dgwOszlopok.Columns[item.Key.ToString()].Width = szelesseg[item.Key];
            }
            if (dgwOszlopok.Columns.Count > 0)
            {
                // Adds a single empty row, and only when there is at least one column.
                for (int i = 0; i < 1; i++)
                {
                    dgwOszlopok.Rows.Add();
                }
            }
            foreach(TermekOszlopok sor in Enum.GetValues(typeof(TermekOszlopok)))
            {
                if (!sor.ToString().Contains("kategoriasAr"))
                {
                    cklbOszlopok.Items.Add(textFor(sor), dgwOszlopok.Columns.Contains(sor.ToString()));
                }
                else
                {
                    // Price-category columns are not listed one by one; each one present sets the
                    // radio button for its kind and raises max to its number.
                    if (!dgwOszlopok.Columns.Contains(sor.ToString())) continue;
                    if (sor.ToString().Contains("kategoriasArBrutto"))
                    {
                        rbBrutto.Checked = true;
                        // 18 is the length of "kategoriasArBrutto", so the substring is the
                        // category number; for kategoriasArBrutto7 it gives 7. Net names use 17,
                        // the length of "kategoriasArNetto".
                        if (max < Convert.ToInt32(sor.ToString().Substring(18)))
                        {
                            max = Convert.ToInt32(sor.ToString().Substring(18));
                        }
                    }
                    else
                    {
                        rbNetto.Checked = true;
                        if (max < Convert.ToInt32(sor.ToString().Substring(17)))
                        {
                            max = Convert.ToInt32(sor.ToString().Substring(17));
                        }
                    }
                }
            }
            // Example: a grid holding kategoriasArNetto1..4 gives a ticked "arkategoriak" item,
            // net selected and 4 in the numeric box. With no price columns, max stays 0 and the
            // item is unticked.
            cklbOszlopok.Items.Add("arkategoriak", max == 0 ? false : true);
            if (max == 0) arkategoriaCheckState = false;
            else arkategoriaCheckState = true;
            // The flag is set before the value because setting the value raises
            // numericUpDown1_ValueChanged, which is already wired and reads the flag.
            numericUpDown1.Value = Convert.ToDecimal(max);

        }
        /// <summary>
        /// Names starting with "e" are custom properties. For e3 the text is the name of
        /// egyenitulok[2] + " (3)". The rest of the name must be digits, and the list must hold at least that many
        /// items.
        /// </summary>
        private string textFor(TermekOszlopok t)
        {
            if (t.ToString().StartsWith("e"))
            {
                int szam = Int32.Parse(t.ToString().Substring(1));
                return egyenitulok[szam - 1].Nev + " (" + szam + ")";
            }
            return t.ToString();
        }

        /// <summary>
        /// Finds the enum value whose display text from textFor equals the given list or combo
        /// text, reversing textFor. If none matches, including a null text from a combo with
        /// nothing selected, it shows a message and throws; the save handlers catch that and show
        /// their own message as well.
        /// </summary>
        private TermekOszlopok fromText(string nev)
        {
            foreach (TermekOszlopok t in Enum.GetValues(typeof(TermekOszlopok)))
            {
                if (textFor(t).Equals(nev))
                {
                    return t;
                }
            }
            MainWindow.HibaUzenet("Nem található a következő terméktulajdonság: " + nev);
            throw new ArtException("Nincs ilyen terméktulajdonság: " + nev);
        }


        /// <summary>
        /// Writes both grids, the two sort keys and the product-fee flag into the current settings
        /// object, then saves it and closes the form. Any exception, such as an unmatched sort key,
        /// keeps the form open and shows the error.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            FelhasznaloiBeallitasok beallitasok = MainWindow.CurrentApp.FelhasznaloiBeallitasok;
            try
            {
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.SaveTermekDgwOszlopTulajdonsagok(dgwOszlopok, true);
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.ModifySzamlatetelDgwOszlopBeallitasok(dgwSzamlaTetelek, true);
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekekElsodlegesSorbarendezese = fromText((string)cbxElsodleges.SelectedItem);
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekekMasodlagosSorbarendezese = fromText((string)cbxMasodlagos.SelectedItem);
                beallitasok.TermekdijjalSzamoljonSzamlaKeszitesekor = ckbTermekdijjalSzamoljon.Checked;
                Adattar.SaveFelhasznaloiBeallitasok(MainWindow.CurrentApp.FelhasznaloiBeallitasok);
                MainWindow.Sikerult("Beállítások elmentve.");
                this.Close();
            }
            catch(Exception ex)
            {
                MainWindow.HibaUzenet("A beállítások mentése nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Same search as fromText, but for invoice-item properties. A null name gets its own
        /// exception without the extra message.
        /// </summary>
        private szamlatetelTulajdonsagok fromTextSzamlaTetel(string nev)
        {
            foreach (szamlatetelTulajdonsagok t in Enum.GetValues(typeof(szamlatetelTulajdonsagok)))
            {
                if (textFor(t).Equals(nev))
                {
                    return t;
                }
            }
            if(nev == null)
            {
                throw new ArtException("Válaszzon ki sorbarendezéseket!");
            }
            MainWindow.HibaUzenet("Nem található a következő számlatételtulajdonság: " + nev);
            throw new ArtException("Nincs ilyen számlatételtulajdonság: " + nev);
        }

        /// <summary>
        /// Fills the sort combos first, since their SelectedItem is set to one of their item texts
        /// at the end. A stored order above -1 marks a visible invoice-item column; its grid column
        /// name comes from SzamlaTetelDgw.ColNames and its width from the width dictionary. Display
        /// order is applied once all columns exist.
        /// </summary>
        private void setInitSzamla()
        {
            initCombos();
            var sorrend = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlatetelTulajdonsagokSorrend;
            var szelesseg = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlatetelTulajdonsagokSzelesseg;
            foreach(szamlatetelTulajdonsagok t in Enum.GetValues(typeof(szamlatetelTulajdonsagok)))
            {
                bool c = sorrend[t] > -1;
                cklbSzamlaTetelek.Items.Add(textFor(t), c);
                if (c)
                {
                    dgwSzamlaTetelek.Columns.Add(BelsaVia.Controls.SzamlaTetelDgw.ColNames[t], textFor(t));
                    dgwSzamlaTetelek.Columns[BelsaVia.Controls.SzamlaTetelDgw.ColNames[t]].Width = szelesseg[t];
                }
            }
            BelsaVia.Controls.SzamlaTetelDgw.SetColDisplayIndexes(sorrend, dgwSzamlaTetelek);
            cbxElsodleges.SelectedItem = textFor(MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekekElsodlegesSorbarendezese);
            cbxMasodlagos.SelectedItem = textFor(MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekekMasodlagosSorbarendezese);
            dgwSzamlaTetelek.Rows.Add();
        }

        private void initCombos()
        {
            foreach (TermekOszlopok sor in Enum.GetValues(typeof(TermekOszlopok)))
            {
                cbxElsodleges.Items.Add(textFor(sor));
                cbxMasodlagos.Items.Add(textFor(sor));
            }
        }

        /// <summary>
        /// The invoice-item list has no combined item, so each tick maps straight to one column via
        /// fromTextSzamlaTetel and ColNames.
        /// </summary>
        private void cklbSzamlatetelValtoztatas(object sender, ItemCheckEventArgs e)
        {
            string itemText = (string)cklbSzamlaTetelek.Items[e.Index];
            szamlatetelTulajdonsagok cur = fromTextSzamlaTetel(itemText);
            if (e.NewValue == CheckState.Checked)
            {
                dgwSzamlaTetelek.Columns.Add(BelsaVia.Controls.SzamlaTetelDgw.ColNames[cur], textFor(cur));
            }
            else
            {
                dgwSzamlaTetelek.Columns.Remove(BelsaVia.Controls.SzamlaTetelDgw.ColNames[cur]);
            }
        }

        /// <summary>
        /// Same mapping as the product textFor, but for invoice-item properties, using the same
        /// custom property list.
        /// </summary>
        private string textFor(szamlatetelTulajdonsagok t)
        {
            if (t.ToString().StartsWith("e"))
            {
                int szam = Int32.Parse(t.ToString().Substring(1));
                return egyenitulok[szam - 1].Nev + " (" + szam + ")";
            }
            return t.ToString();
        }

        private void btnPipakatTorol_Click(object sender, EventArgs e)
        {
            pipakatTorol(cklbOszlopok);
        }

        private void btnPipakatTorolSzamlatetel_Click(object sender, EventArgs e)
        {
            pipakatTorol(cklbSzamlaTetelek);
        }

        /// <summary>
        /// Unticks every item through SetItemChecked, which raises ItemCheck, so the handlers wired
        /// in the constructor remove the matching columns.
        /// </summary>
        private void pipakatTorol(CheckedListBox cklb)
        {
            for (int i = 0; i < cklb.Items.Count; i++)
            {
                cklb.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Saves like btnSave_Click, then stores the same settings object once for each non-hidden
        /// user by pointing its Felhasznalo at that user before each save.
        /// </summary>
        private void _btnSaveMindenkinek_Click(object sender, EventArgs e)
        {
            try
            {
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.SaveTermekDgwOszlopTulajdonsagok(dgwOszlopok, true);
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.ModifySzamlatetelDgwOszlopBeallitasok(dgwSzamlaTetelek, true);
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekekElsodlegesSorbarendezese = fromText((string)cbxElsodleges.SelectedItem);
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekekMasodlagosSorbarendezese = fromText((string)cbxMasodlagos.SelectedItem);
                FelhasznaloiBeallitasok beallitasok = MainWindow.CurrentApp.FelhasznaloiBeallitasok;
                beallitasok.TermekdijjalSzamoljonSzamlaKeszitesekor = ckbTermekdijjalSzamoljon.Checked;
                Adattar.SaveFelhasznaloiBeallitasok(beallitasok);
                foreach(var item in Adattar.GetFelhasznalok())
                {
                    if (item.rejtett) continue;
                    beallitasok.Felhasznalo = item;
                    Adattar.SaveFelhasznaloiBeallitasok(beallitasok);
                }
                // the settings are the logged-in user's again (his later saves are his own)
                beallitasok.Felhasznalo = MainWindow.CurrentApp.User;
                MainWindow.Sikerult("Beállítások minden felhasználóhoz elmentve!");
                this.Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A beállítások mentése nem sikerült!\n" + ex.Message);
            }

        }
    }
}
