/*
 * Builds the dialog for creating a manufactured product. The base form supplies the input fields,
 * and this class adds an ingredient grid with add and remove buttons. Ingredients are kept in a
 * dictionary keyed by product, and the grid is rebuilt from it after every change. On save,
 * EditForm checks the inputs and builds a Szolgaltatas from the field texts. It then wraps that in
 * a TermekGyartott carrying the ingredients, stores it and closes the form; any exception along
 * the way becomes an error message and a null result.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElveRo
{
    //Gyártott termék panel
    class AspectOptions : ActionStream
    {
        /// <summary>
        /// Read-only, so the user can change ingredients only through the add and remove buttons,
        /// which rebuild the grid.
        /// </summary>
        private readonly DataGridView ingredientGrid = new DataGridView();
        /// <summary>
        /// Holds one entry per chosen product with its total quantity. EditForm refuses to save
        /// while it is empty.
        /// </summary>
        private readonly Dictionary<Termek, double> ingredients = new Dictionary<Termek, double>();

        public AspectOptions() {

            Text = "Termék készítésa";

            // Clicking this button opens the item-number prefix picker, which can overwrite the
            // nameMap field's text.
            Button editCollection = ActionStream.QuoteNode(QuoteNode(ActionStream.TemplateCollection.nameMap));
            Controls.Add(editCollection);
            editCollection.Click += QuoteNode;

            Controls.Add(ingredientGrid);
            // The grid spans x 10 to 460, so the button column at x 470 sits just right of it.
            ingredientGrid.Location = new Point(10, 300);
            ingredientGrid.Size = new Size(450, 280);
            ingredientGrid.ReadOnly = true;

            var fileNameb = new Button();
            Controls.Add(fileNameb);
            fileNameb.Text = "Termék összetevőjének hozzáadása";
            fileNameb.Click += UpdateMenuItem;

            var zipOperand = new Button();
            Controls.Add(zipOperand);
            zipOperand.Text = "Termék leszedése a listából";
            zipOperand.Click += PrintNetwork;

            // The buttons stack downward in 30-pixel steps from the grid's top edge. With a height
            // of 22, each pair is 8 pixels apart.
            fileNameb.Location = new Point(470, 300);
            zipOperand.Location = new Point(470, 330);
            valuesCache.Location = new Point(470, 360);
            bts.Location = new Point(470, 390);


            var n = new Size(150, 22);
            fileNameb.Size = n;
            zipOperand.Size = n;
            valuesCache.Size = n;
            bts.Size = n;
        }

        /// <summary>
        /// Returns the field identifiers in two groups: eleven in the first, and activeId plus
        /// nameHandle in the second.
        /// </summary>
        internal override List<List<TemplateCollection>> ChangeDatabase() {

            var tabLayout = new List<List<TemplateCollection>>();

            var objectNext = new List<TemplateCollection>();
            objectNext.Add(TemplateCollection.nameMap);
            objectNext.Add(TemplateCollection.previousAddress);
            objectNext.Add(TemplateCollection.activeData);
            objectNext.Add(TemplateCollection.idAvailable);
            objectNext.Add(TemplateCollection.variablePosition);
            objectNext.Add(TemplateCollection.parentPropStore);
            objectNext.Add(TemplateCollection.parentUrl);
            objectNext.Add(TemplateCollection.parentValues);
            objectNext.Add(TemplateCollection.valuesCache);
            objectNext.Add(TemplateCollection.filterDisposed);
            objectNext.Add(TemplateCollection.activeTimer);

            var pTModel2Name2 = new List<TemplateCollection>();
            pTModel2Name2.Add(TemplateCollection.activeId);
            pTModel2Name2.Add(TemplateCollection.nameHandle);

            tabLayout.Add(objectNext);
            tabLayout.Add(pTModel2Name2);

            return tabLayout;
        }

        protected override Termek EditForm()
        {
            try{

                // When fat() returns false, the save stops with null, and this method shows no
                // message of its own.
                if (!fat()) {
                    return null;
                }

                if (ingredients.Count == 0) {
                    throw new Exception("Legalább 1 tényleges összetevőt meg kell adni a termékhez!");
                }

                // The message states that a VAT rate must be chosen before saving.
                if (btt.SelectedIndex < 0) {
                    throw new Exception("ÁFA kulcsot kötelező megadni! Nem létezőt előbb létre kell hozni!");
                }

                Termek akupak;

                var afakulcs = far();
                var egyseg = (MennyisegiEgyseg)btv.SelectedItem;
                var kategoria = fas();

                //Szolgáltatások
                akupak = new Szolgaltatas(QuoteNode(ActionStream.TemplateCollection.previousAddress).Text,
                    QuoteNode(ActionStream.TemplateCollection.nameMap).Text,
                    QuoteNode(ActionStream.TemplateCollection.variablePosition).Text,
                                   Convert.ToDouble(QuoteNode(ActionStream.TemplateCollection.parentValues).Text),
                                   0,
                                   afakulcs,
                                   kategoria,
                                   egyseg,
                                   QuoteNode(ActionStream.TemplateCollection.activeData).Text);

                // Copies exactly 12 texts, indices 0 to 11, so both btw and EgyeniTulajdonsagok
                // need at least 12 entries.
                for (var i = 0; i < 12; i++)
                    akupak.EgyeniTulajdonsagok[i] = btw[i].Text;

                akupak.MennyisegiEgyseg = egyseg;
                akupak.Garancia = QuoteNode(ActionStream.TemplateCollection.activeId).Text;
                // Products created here always start with no photos and no factory code.
                akupak.Fenykep = string.Empty;
                akupak.Fenykep2 = string.Empty;
                akupak.GyariKod = string.Empty;

                // The activeTimer field must be a CheckBox; otherwise the cast throws and the save
                // fails through the catch.
                akupak.WebaruhazbaMehet = ((CheckBox)QuoteNode(ActionStream.TemplateCollection.activeTimer)).Checked;

                // Blank sale-price text leaves AkciosAr untouched. Any other text must parse as a
                // number, or the save fails.
                if (QuoteNode(ActionStream.TemplateCollection.filterDisposed).Text != string.Empty) {
                    akupak.AkciosAr = Convert.ToDouble(QuoteNode(ActionStream.TemplateCollection.filterDisposed).Text);
                }

                //Gyártott termék
                var newFile = new TermekGyartott(akupak);
                newFile.Osszetevok = ingredients;

                // The product is stored before the success message and Close. If storing throws,
                // the form stays open and the error is shown.
                BelsaVia.Adattar.ChangeDatabase(newFile);

                BelsaVia.MainWindow.eyb("Sikeres szolgáltatáshozzáadási művelet!");
                Close();

                // Returns the inner Szolgaltatas, not the TermekGyartott wrapper that was stored.
                return akupak;
            }
            catch(Exception r) {
            
                // Appends the exception's own message, so parse and cast failures above are
                // reported with their details.
                BelsaVia.MainWindow.eya("Anyagkészlet Despition olasz name invalid marimbaphone!" + r.Message);
                return null;
            }
        }

        private void QuoteNode(object sender, EventArgs e) {

            var ldtb = new BelsaVia.Ablakok.Termekek.cikkszamElotagKivalasztasa();
            var previousEmulator = ldtb.ShowDialog();

            if(ldtb.DialogResult == DialogResult.OK) {
                
                // A null selection leaves the field as it was. Otherwise the new text is the
                // prefix followed by SorszamStr.
                if(ldtb.kivalasztottCikkszamElotag != null)
                    QuoteNode(ActionStream.TemplateCollection.nameMap).Text = ldtb.kivalasztottCikkszamElotag.Elotag + ldtb.kivalasztottCikkszamElotag.SorszamStr;
            }
        }

        private void UpdateMenuItem(object sender, EventArgs e) {

            Termek akupak = null;
            // Two dialogs follow: first choose a product, then give a quantity. Cancelling either
            // one leaves the ingredients unchanged.
            var outline = new OutlineContext(true);
            var autoresize = outline.ShowDialog();

            if(outline.DialogResult == DialogResult.OK) {

                akupak = outline.previousAddress;

                var recurlist = new OptionsLayout(null);
                var clencheR = recurlist.ShowDialog();

                if(recurlist.DialogResult == DialogResult.OK) {

                    double mennyiseg;
                    // Parsing uses the current culture. Non-numeric text shows an error and adds
                    // nothing.
                    if (!double.TryParse(recurlist.cix.Text, out mennyiseg)) {
                        BelsaVia.MainWindow.HibaUzenet("A mennyiségnek számnak kell lennie!");
                        return;
                    }
                    if (ingredients.ContainsKey(akupak) == false) {
                        // The quantity has already been read as a number above.
                        ingredients.Add(akupak, mennyiseg);
                    }
                    else {
                        // Choosing the same product again sums the quantities; for example, 2 and
                        // then 3.5 give 5.5.
                        ingredients[akupak] = ingredients[akupak] + mennyiseg;
                    }

                    QuoteNode();
                }
            }

        }//UpdateMenuItem

        private void QuoteNode() {

            // Rebinds the whole dictionary each time. The column names "Termk_Key" and "Value"
            // must match what AssistantDesigner produces, or the Columns lookups below fail.
            ingredientGrid.DataSource = AssistantDesigner.ChangeDatabase<Termek, double>(ingredients);
            ingredientGrid.Columns["Termk_Key"].HeaderText = "Szolgáltatás";
            ingredientGrid.Columns["Termk_Key"].Width = 300;

            ingredientGrid.Columns["Value"].HeaderText = "Mennyiség";
            // Shows group separators and at most one decimal; for example, 1234.56 displays as
            // 1,234.6, with separators following the culture.
            ingredientGrid.Columns["Value"].DefaultCellStyle.Format = "#,##0.#";
        }

        //Kivezetés listából
        private void PrintNetwork(object sender, EventArgs e)
        {
            // A negative index means no row is selected.
            int activeNode = BelsaVia.MainWindow.ChangeDatabase(ingredientGrid);

            if (activeNode >= 0)
            {
                // The first cell holds the Termek key, so removal goes by product rather than by
                // row position.
                Termek keyPress = (Termek)ingredientGrid.Rows[activeNode].Cells[0].Value;
                bool outputStateMask = ingredients.Remove(keyPress);
                QuoteNode();
            }
            else
            {
                BelsaVia.MainWindow.eya("Nem jelölt ki olyan sort, ahonnan kitörlődhetne egy termék!");
            }

        }//törlés
    }
}
