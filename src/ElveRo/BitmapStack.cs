/*
 * Keeps a partner filter object in step with a set of form controls and refreshes a partner grid
 * from it. Text boxes, check boxes, a price-category checked list and a group combo box are wired
 * up in the constructor, and each is mapped by a field-name string to a property of the filter.
 * Text edits either go straight into the filter (direct mode) or restart a typing timer whose tick
 * refreshes the grid, so a refresh runs only after typing pauses; group changes refresh at once.
 * EditForm(bool) reads every control in one pass and can refresh afterwards. The grid must exist
 * before any refresh or row-limit label update runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    /// <summary>
    /// The public filter aco is what every refresh hands to the grid. The bool field
    /// variablePosition switches the minimum-length rule for text boxes and is false only while
    /// EditForm(bool) runs.
    /// </summary>
    internal class BitmapStack
    {
        #region Objektumváltozók

        /// <summary>Árkategóriák jelölőlistája</summary>
        private readonly CheckedListBox previousAddress;
        /// <summary>Ennyi karakter után szűr automatikusan</summary>
        private readonly int autoFilterMinLength;
        /// <summary>Közvetlen szűrés: a szövegmezők értéke késleltetés nélkül kerül a szűrőbe</summary>
        private readonly bool directFilter;
        /// <summary>Csoport választék</summary>
        private readonly ComboBox groupComboBox;
        /// <summary>Jelölőnégyzetek és a hozzájuk tartozó szűrőmezők</summary>
        private readonly Dictionary<CheckBox, string> checkBoxColumns;
        /// <summary>Szövegmezők és a hozzájuk tartozó szűrőmezők</summary>
        private readonly Dictionary<TextBox, string> textBoxColumns;
        /// <summary>Gépelés utáni késleltetett szűrés időzítője</summary>
        private readonly Timer typingTimer;
        /// <summary>Sorlimit elérését jelző felirat</summary>
        private readonly Label rowLimitLabel;
        /// <summary>Partnerlista</summary>
        private PartnerDgw partnerGrid;
        /// <summary>Partner szűrő</summary>
        public PartnerSzuro aco;
        /// <summary>Automatikus szűrés a minimális karakterszám figyelembevételével</summary>
        private bool variablePosition = true;

        #endregion Objektumváltozók

        #region Konstruktor

        /// <summary>Partnerkereső szűrővezérlő</summary>
        /// <param name="previousAddress">Szülő felület</param>
        /// <param name="variablePosition">A lista pozíciója</param>
        /// <param name="valuesCache">A lista mérete</param>
        /// <param name="parentValues">Szövegmezők és szűrőmezőik</param>
        /// <param name="activeId">Jelölőnégyzetek és szűrőmezőik</param>
        /// <param name="nameHandle">Csoport választék</param>
        /// <param name="activeData">Sorlimit felirat</param>
        /// <param name="pathHeader">Árkategóriák jelölőlistája</param>
        /// <param name="optionsHandle">Közvetlen szűrés</param>
        /// <param name="filterDisposed">A lista létrehozásának beállítása</param>
        public BitmapStack(Control previousAddress, Point variablePosition, Size valuesCache, Dictionary<TextBox, string> parentValues, Dictionary<CheckBox, string> activeId, ComboBox nameHandle, Label activeData, CheckedListBox pathHeader, bool optionsHandle, bool filterDisposed)
        {
            // The interval comes from the user settings, and each Tick runs the timed refresh
            // ChangeDatabase(object, EventArgs).
            typingTimer = new Timer {Interval = FelhasznaloiBeallitasok.GepelesiSebesseg};
            typingTimer.Tick += ChangeDatabase;
            aco = new PartnerSzuro();
            autoFilterMinLength = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AutoFilterAfterXChar;
            textBoxColumns = parentValues;
            checkBoxColumns = activeId;
            // Here previousAddress on its own is the constructor's parent Control parameter; the
            // field of that name receives the price-category list pathHeader.
            this.previousAddress = pathHeader;
            rowLimitLabel = activeData;
            directFilter = optionsHandle;
            groupComboBox = nameHandle;
            // nameHandle is subscribed without a null check, so a group combo box is required,
            // while the text box, check box and price-category sets may each be null.
            nameHandle.SelectedValueChanged += PrintNetwork;
            if (textBoxColumns != null)
            {
                foreach (var sajatFeliratPar in textBoxColumns)
                {
                    sajatFeliratPar.Key.TextChanged += EditForm;
                }
            }
            if (checkBoxColumns != null)
            {
                foreach (var sajatFeliratPar in checkBoxColumns)
                {
                    sajatFeliratPar.Key.CheckedChanged += QuoteNode;
                }
            }
            if (this.previousAddress != null)
            {
                this.previousAddress.SelectedIndexChanged += UpdateMenuItem;
            }
            // Builds the grid from the parent control, the Point parameter named variablePosition
            // (not the field) and the size. It must run before EditForm() below, which reads the
            // grid's row count.
            ChangeDatabase(previousAddress, variablePosition, valuesCache, filterDisposed);
            EditForm();
        }

        #endregion Konstruktor

        #region Metódusok

        /// <summary>Partnerlista</summary>
        internal PartnerDgw r_
        {
            // Null until the grid has been created, and it stays null if that creation threw an
            // ArtException.
            get { return partnerGrid; }
        }

        /// <summary>Az időzítő lejártakor frissíti a listát</summary>
        /// <param name="partMove">Küldő</param>
        /// <param name="prey">Eseményparaméter</param>
        private void ChangeDatabase(object partMove, EventArgs prey)
        {
            try
            {
                // Stopping first gives one tick per typing pause. The flag passed to Update below
                // is true only while the grid holds at least 16 rows fewer than the limit: with a
                // limit of 500, 484 rows give 499 < 500, true, and 485 rows give 500, false.
                typingTimer.Stop();
                // lista frissítése
                r_.Update(aco, (r_.Rows.Count + 15 < MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AdatbazisSorLimit), directFilter);
                // Updates the row-limit label once the new row count is known.
                EditForm();
            }
            catch (Exception argumentAttribute)
            {
                // Any exception from the refresh is shown through MainWindow.eya instead of
                // leaving the timer event.
                MainWindow.eya(argumentAttribute.Message);
            }
        }

        /// <summary>A partnerlista létrehozása</summary>
        /// <param name="background">Szülő felület</param>
        /// <param name="portIndex">A lista pozíciója</param>
        /// <param name="readerId">A lista mérete</param>
        /// <param name="parentValues">A lista létrehozásának beállítása</param>
        public void ChangeDatabase(Control background, Point portIndex, Size readerId, bool parentValues)
        {
            try
            {
                // The grid starts with an empty partner list, so rows appear only after a refresh.
                // Only ArtException is caught; other exceptions from the grid constructor reach
                // the caller.
                partnerGrid = new PartnerDgw(new List<Partner>(), background, portIndex, readerId, parentValues);
            }
            catch (ArtException argumentAttribute)
            {
                // Prefixing "" turns a null message into an empty string before it is shown.
                MainWindow.eya("" + argumentAttribute.Message);
            }
        }
        
        /// <summary>A szűrő adott mezőjének kiolvasása</summary>
        /// <param name="log">Szűrőmező neve</param>
        /// <returns>A szűrőmező értéke</returns>
        private string ChangeDatabase(string log)
        {
            // Maps a field-name string from the text box dictionary to the matching filter
            // property; "Partnernev" reads PartnernevLike. Names are case-sensitive, and an
            // unknown name returns null, which EditForm(object, EventArgs) treats like an unset
            // field.
            switch (log)
            {
                case "Partnernev":
                    return aco.PartnernevLike;
                case "Megjegyzes":
                    return aco.Megjegyzes;
                case "Viszontelado":
                    return aco.Viszontelado;
                case "Varos":
                    return aco.Varos;
                case "Irszam":
                    return aco.Irszam;
                case "Utca":
                    return aco.Utca;
                case "Telefon":
                    return aco.Telefon;
                case "Adoszam":
                    return aco.Adoszam;
                case "Kapcsolattarto":
                    return aco.Kapcsolattarto;
                case "Partnerazonosito":
                    return aco.Partnerazonosito;
                case "Email":
                    return aco.Email;
            }
            return null;
        }

        /// <summary>A szűrő adott mezőjének beállítása</summary>
        /// <param name="log">Szűrőmező neve</param>
        /// <param name="portIndex">Új érték</param>
        private void ChangeDatabase(string log, string portIndex)
        {
            // The setter side of the same mapping, with identical names; an unknown name is
            // ignored, so a misspelled dictionary value never reaches the filter.
            switch (log)
            {
                case "Partnernev":
                    aco.PartnernevLike = portIndex;
                    break;
                case "Megjegyzes":
                    aco.Megjegyzes = portIndex;
                    break;
                case "Viszontelado":
                    aco.Viszontelado = portIndex;
                    break;
                case "Varos":
                    aco.Varos = portIndex;
                    break;
                case "Irszam":
                    aco.Irszam = portIndex;
                    break;
                case "Utca":
                    aco.Utca = portIndex;
                    break;
                case "Telefon":
                    aco.Telefon = portIndex;
                    break;
                case "Adoszam":
                    aco.Adoszam = portIndex;
                    break;
                case "Kapcsolattarto":
                    aco.Kapcsolattarto = portIndex;
                    break;
                case "Partnerazonosito":
                    aco.Partnerazonosito = portIndex;
                    break;
                case "Email":
                    aco.Email = portIndex;
                    break;
            }
        }

        /// <summary>Sorlimit felirat megjelenítése szükség szerint</summary>
        private void EditForm()
        {
            // The label is optional. The test is exact equality: with a limit of 500 it shows at
            // 500 rows and hides at 499.
            if (rowLimitLabel != null)
            {
                // Ha nincs az összes adat, akkor legyen felhívó figyelmeztetés (lábjegyzet) a kezelő felé, hogyne gondolja, hogy mindent látunk
                rowLimitLabel.Visible = r_.Rows.Count == MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AdatbazisSorLimit;
            }
        }

        /// <summary>A lista frissítése a szűrő alapján</summary>
        /// <param name="background">A lista frissítésének beállítása</param>
        public void ChangeDatabase(bool background)
        {
            // Refreshes immediately, without the timer, passing the flag unchanged to the grid's
            // Update along with the direct-filter setting.
            r_.Update(aco, background, directFilter);
        }

        /// <summary>A szűrő feltöltése az összes vezérlőelem értékéből</summary>
        /// <param name="background">Utána frissüljön-e a lista</param>
        public void EditForm(bool background)
        {
            try
            {
                // With the rule off, every text box copies its full text, even text shorter than
                // the auto-filter minimum.
                variablePosition = false;
                // Szövegmezők beolvasása
                foreach (var sajatFeliratPar in textBoxColumns)
                {
                    // These loops, unlike the constructor, need both dictionaries to be non-null;
                    // a null one throws and is reported by the catch. In timed mode each handler
                    // call restarts the timer.
                    EditForm(sajatFeliratPar.Key, new EventArgs());
                }
                // Jelölőnégyzetek beolvasása
                foreach (var sajatFeliratPar in checkBoxColumns)
                {
                    QuoteNode(sajatFeliratPar.Key, new EventArgs());
                }
                // Passing this as sender works because UpdateMenuItem ignores its sender.
                UpdateMenuItem(this, new EventArgs());
                // Csoport beolvasása
                var kereses = ChangeDatabase();
                // With background true the grid is refreshed at once, with the Update flag false.
                if (background)
                {
                    ChangeDatabase(false);
                }
                variablePosition = true;
                // Stopping the timer cancels the restarts made by the text box handlers, so the
                // full read causes no second, delayed refresh.
                typingTimer.Stop();
            }
            catch (Exception wParam)
            {
                MainWindow.eya(@"#Hiba keresfeltolt: " + wParam.Message);
            }
        }

        /// <summary>Szövegmező változásának kezelése</summary>
        /// <param name="background">A szövegmező</param>
        /// <param name="portIndex">Eseményparaméter</param>
        private void EditForm(object background, EventArgs portIndex)
        {
            // The sender must be a text box registered in textBoxColumns; any other sender throws
            // at the cast or the lookup.
            var sajatFeliratok = (TextBox)background;
            var oszlopNeve = textBoxColumns[sajatFeliratok];
            // Közvetlen szűrés esetén csak beállítjuk az értéket
            if (directFilter)
            {
                // In direct mode the text goes into the filter unchanged and no timer starts, so
                // the grid changes only when a refresh is triggered elsewhere.
                ChangeDatabase(oszlopNeve, sajatFeliratok.Text);
                return;
            }
            string kifejezes;
            // With the rule on, text shorter than autoFilterMinLength becomes null and clears the
            // field: with a minimum of 3, "ab" gives null and "abc" gives "abc".
            if (variablePosition)
            {
                kifejezes = sajatFeliratok.Text.Length >= autoFilterMinLength ? sajatFeliratok.Text : null;
            }
            else
            {
                kifejezes = sajatFeliratok.Text;
            }

            // If both the old and the new value are null, the method returns before the timer, so
            // typing below the minimum into an empty field triggers no refresh.
            var filterSor = ChangeDatabase(oszlopNeve);
            // Mindkét érték null
            if (filterSor == null && kifejezes == null)
            {
                return;
            }
            // Szűrési feltétel megadása
            ChangeDatabase(oszlopNeve, kifejezes);

            // Each accepted change restarts the countdown, so the refresh runs only after one full
            // timer interval with no text change.
            QuoteNode();
        }

        /// <summary>Az időzítő újraindítása</summary>
        private void QuoteNode()
        {
            // Stop before Start resets the elapsed time; Start alone on a running timer would not.
            typingTimer.Stop();
            typingTimer.Start();
        }

        /// <summary>Jelölőnégyzet változásának kezelése</summary>
        /// <param name="background">A jelölőnégyzet</param>
        /// <param name="portIndex">Eseményparaméter</param>
        private void QuoteNode(object background, EventArgs portIndex)
        {
            // The sender must be a check box registered in checkBoxColumns.
            var sajatFeliratok = (CheckBox)background;
            var isChecked = sajatFeliratok.Checked;
            var swithc_on = checkBoxColumns[sajatFeliratok];

            // Four names are recognised and any other is ignored. No timer or refresh is started,
            // so the change reaches the grid at the next refresh.
            switch (swithc_on)
            {
                case "Cimlistaban":
                    aco.CimlistabanSzerepel = isChecked;
                    break;
                case "Bizomanyi":
                    aco.Bizomanyi = isChecked;
                    break;
                case "Gyarto":
                    aco.Gyarto = isChecked;
                    break;
                case "AtutalassalFizethet":
                    aco.AtutalassalFizethet = isChecked;
                    break;
            }
        }

        /// <summary>Árkategóriák jelölésének átvétele a szűrőbe</summary>
        /// <param name="background">Küldő</param>
        /// <param name="portIndex">Eseményparaméter</param>
        private void UpdateMenuItem(object background, EventArgs portIndex)
        {
            if (previousAddress != null)
            {
                // Items 0 to 10 inclusive are read, eleven in all, so the list needs at least
                // eleven items and the filter's Arkategoria at least eleven slots. This starts no
                // refresh either.
                for (var i = 0; i <= 10; i++)
                {
                    aco.Arkategoria[i] = previousAddress.GetItemChecked(i);
                }
            }
        }

        /// <summary>Csoport választás változásának kezelése</summary>
        /// <param name="background">Küldő</param>
        /// <param name="portIndex">Eseményparaméter</param>
        private void PrintNetwork(object background, EventArgs portIndex)
        {
            // Rewrites the group filter and learns whether no group had been set before.
            var csoport_nem_volt = ChangeDatabase();
            bool rand;
            // The flag is true only when no group was set before and the grid is under the limit:
            // with a limit of 500, 499 rows give true and 500 give false.
            if (csoport_nem_volt)
            {
                rand = r_.Rows.Count < MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AdatbazisSorLimit;
            }
            else
            {
                rand = false;
            }
            // Refreshes at once, bypassing the typing timer.
            ChangeDatabase(rand);
        }

        /// <summary>A kiválasztott csoport átvétele a szűrőbe</summary>
        /// <returns>Igaz, ha korábban nem volt csoport megadva</returns>
        private bool ChangeDatabase()
        {
            // Taken before the list is replaced; a null list and an empty one both count as no
            // group.
            var originalSelector = aco.Csoportok == null || aco.Csoportok.Count == 0;
            // A fresh list on each call means the filter holds at most one group and drops the
            // previous one.
            aco.Csoportok = new List<PartnerCsoport>();
            // Choosing the placeholder entry adds no group, so it clears the group filter.
            // SelectedItem must not be null, or ToString throws.
            if (groupComboBox.SelectedItem.ToString() != "[400] Keresés...")
            {
                // The group is resolved from the item's display text by Adattar.euh.
                aco.Csoportok.Add(Adattar.euh(groupComboBox.SelectedItem.ToString()));
            }
            return originalSelector;
        }
        #endregion Metódusok
    }
}
