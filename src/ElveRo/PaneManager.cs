/*
 * Product maintenance form on ActionStream. It lays out keyed fields, reformats four price-related
 * text boxes as they are edited, and builds a Termek from all the fields when EditForm runs.
 * Editing the lineToken box recomputes firstLog as a percentage of the list price in parentValues.
 * Whether the built product is stored depends on azonnalMent. The parameterless constructor sets
 * it, but using the Type constructor alone leaves it false, and then the caller gets the product
 * only through btn and the OK dialog result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    class PaneManager : ActionStream
    {
        /// <summary>
        /// Set only by the parameterless constructor. Because it is readonly, it cannot change
        /// after construction.
        /// </summary>
        private readonly bool azonnalMent;
        /// <summary>
        /// The last product built by EditForm, for callers that open the form without immediate
        /// saving.
        /// </summary>
        public BelsaVia.Alaposztalyok.Termek btn;
        protected static List<List<ActionStream.TemplateCollection>> previousAddress = new List<List<ActionStream.TemplateCollection>>();
        /// <summary>
        /// Chains to the Type constructor for the event wiring, then turns on immediate saving.
        /// </summary>
        public PaneManager() : this(typeof(ElveRo.PaneManager))
        {
            this.azonnalMent = true;
        }

        /// <summary>
        /// Hooks TextChanged on four keyed boxes. optionsHandle, filterDisposed and firstLog are
        /// reformatted through MainWindow.EditForm, and lineToken triggers the percentage
        /// calculation.
        /// </summary>
        public PaneManager(Type previousAddress)
        {
            base.Text = "Termékek karbantartása";
            base.QuoteNode(ActionStream.TemplateCollection.optionsHandle).TextChanged += new EventHandler(this.DetachResource);
            base.QuoteNode(ActionStream.TemplateCollection.filterDisposed).TextChanged += new EventHandler(this.PrintNetwork);
            base.QuoteNode(ActionStream.TemplateCollection.lineToken).TextChanged += new EventHandler(this.QuoteNode);
            base.QuoteNode(ActionStream.TemplateCollection.firstLog).TextChanged += new EventHandler(this.UpdateMenuItem);
        }
        /// <summary>
        /// Key lists with fifteen keys in the first group and six in the second. Every key that the
        /// constructor and EditForm look up is among them.
        /// </summary>
        internal override List<List<ActionStream.TemplateCollection>> ChangeDatabase() {
            List<List<ActionStream.TemplateCollection>> filterTable = new List<List<ActionStream.TemplateCollection>>();
            List<ActionStream.TemplateCollection> configContents = new List<ActionStream.TemplateCollection>();
            configContents.Add(ActionStream.TemplateCollection.nameMap);
            configContents.Add(ActionStream.TemplateCollection.previousAddress);
            configContents.Add(ActionStream.TemplateCollection.pathHeader);
            configContents.Add(ActionStream.TemplateCollection.activeData);
            configContents.Add(ActionStream.TemplateCollection.idAvailable);
            configContents.Add(ActionStream.TemplateCollection.variablePosition);
            configContents.Add(ActionStream.TemplateCollection.parentPropStore);
            configContents.Add(ActionStream.TemplateCollection.parentUrl);
            configContents.Add(ActionStream.TemplateCollection.parentValues);
            configContents.Add(ActionStream.TemplateCollection.valuesCache);
            configContents.Add(ActionStream.TemplateCollection.optionsHandle);
            configContents.Add(ActionStream.TemplateCollection.filterDisposed);
            configContents.Add(ActionStream.TemplateCollection.lineToken);
            configContents.Add(ActionStream.TemplateCollection.firstLog);

            configContents.Add(ActionStream.TemplateCollection.activeTimer);
            List<ActionStream.TemplateCollection> activeSearch = new List<ActionStream.TemplateCollection>();
            activeSearch.Add(ActionStream.TemplateCollection.activeId);
            activeSearch.Add(ActionStream.TemplateCollection.nextUrl);
            activeSearch.Add(ActionStream.TemplateCollection.valuesID);
            activeSearch.Add(ActionStream.TemplateCollection.previousPath);
            activeSearch.Add(ActionStream.TemplateCollection.urlSet);
            activeSearch.Add(ActionStream.TemplateCollection.nameHandle);
            filterTable.Add(configContents);
            filterTable.Add(activeSearch);
            return filterTable;
        }

        
        /// <summary>
        /// Recomputes firstLog from the percentage in lineToken and the list price in parentValues.
        /// If the percentage is empty, nothing happens. If the list price is empty, an error
        /// message is shown and nothing changes. The percentage text is first rewritten by
        /// MainWindow.EditForm, then both values are parsed. For example, a list price of 2000 and
        /// a percentage of 5 give 2000 * 5 / 100 = 100. Parse errors are caught and reported.
        /// </summary>
        private void QuoteNode(object previousAddress, EventArgs variablePosition)
        {
            TextBox textBox = (TextBox)base.QuoteNode(ActionStream.TemplateCollection.lineToken);
            TextBox textBox2 = (TextBox)base.QuoteNode(ActionStream.TemplateCollection.parentValues);
            TextBox textBox3 = (TextBox)base.QuoteNode(ActionStream.TemplateCollection.lineToken);
            TextBox textBox4 = (TextBox)base.QuoteNode(ActionStream.TemplateCollection.firstLog);
            if (textBox.Text != string.Empty)
            {
                if (textBox2.Text == string.Empty)
                {
                    BelsaVia.MainWindow.eya("Nem adott meg listaárt!");
                    return;
                }
                try
                {
                    textBox.Text = BelsaVia.MainWindow.EditForm(textBox.Text);
                    double num = Convert.ToDouble(textBox2.Text);
                    double num2 = Convert.ToDouble(textBox.Text);


                    double num3 = num * num2 / 100.0;
                    // When this changes the text, firstLog raises its own TextChanged, so
                    // UpdateMenuItem then reformats the computed value.
                    textBox4.Text = num3.ToString();

                }
                catch (Exception ex)
                {
                    BelsaVia.MainWindow.eya("Nem várt hiba, termékdíj mezőnél. Hiba oka: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Each of these three handlers passes its box's own text through MainWindow.EditForm and
        /// writes the result back.
        /// </summary>
        private void UpdateMenuItem(object previousAddress, EventArgs variablePosition)
        {
            base.QuoteNode(ActionStream.TemplateCollection.firstLog).Text = BelsaVia.MainWindow.EditForm(base.QuoteNode(ActionStream.TemplateCollection.firstLog).Text);
        }

        private void PrintNetwork(object previousAddress, EventArgs variablePosition)
        {
            base.QuoteNode(ActionStream.TemplateCollection.filterDisposed).Text = BelsaVia.MainWindow.EditForm(base.QuoteNode(ActionStream.TemplateCollection.filterDisposed).Text);
        }

        private void DetachResource(object previousAddress, EventArgs variablePosition)
        {
            base.QuoteNode(ActionStream.TemplateCollection.optionsHandle).Text = BelsaVia.MainWindow.EditForm(base.QuoteNode(ActionStream.TemplateCollection.optionsHandle).Text);
        }

        protected override Termek EditForm()
        {
            try
            {
                if (!fat()) {
                    return null;
                }

                Termek termek;
                double num = 0.0;
                if (btt.SelectedIndex < 0)
                {
                    throw new Exception("Nem adott meg mennyiségi egységet!");
                }

                Afakulcs afak = far();
                MennyisegiEgyseg mennyisegiEgyseg = (MennyisegiEgyseg)btv.SelectedItem;
                KedvezmenyKategoria kk = fas();
                TextBox textBox = (TextBox)base.QuoteNode(ActionStream.TemplateCollection.firstLog);
                // An empty firstLog means a product fee of zero. Otherwise the text must parse as
                // a number.
                if (textBox.Text != string.Empty)
                {
                    num = Convert.ToDouble(textBox.Text);
                }
                else
                {
                    num = 0.0;
                }

                termek = new Termek(base.QuoteNode(ActionStream.TemplateCollection.nameMap).Text, base.QuoteNode(ActionStream.TemplateCollection.variablePosition).Text, Convert.ToDouble(base.QuoteNode(ActionStream.TemplateCollection.parentValues).Text), kk, afak);
                // Minimum and maximum stock are optional. A non-empty box sets the limit and turns
                // its watch flag on, while an empty box only turns the flag off.
                if (base.QuoteNode(ActionStream.TemplateCollection.previousPath).Text != string.Empty)
                {
                    termek.MinKeszlet = Convert.ToDouble(base.QuoteNode(ActionStream.TemplateCollection.previousPath).Text);
                    termek.WatchMin = true;
                }
                else
                {
                    termek.WatchMin = false;
                }
                if (base.QuoteNode(ActionStream.TemplateCollection.urlSet).Text != string.Empty)
                {
                    termek.MaxKeszlet = Convert.ToDouble(base.QuoteNode(ActionStream.TemplateCollection.urlSet).Text);
                    termek.WatchMax = true;
                }
                else
                {
                    termek.WatchMax = false;
                }
                // Twelve custom property texts are copied, so btw needs at least twelve entries.
                for (int i = 0; i < 12; i++)
                {
                    termek.EgyeniTulajdonsagok[i] = this.btw[i].Text;
                }
                termek.Termekdij = num;
                termek.MennyisegiEgyseg = mennyisegiEgyseg;
                termek.Garancia = base.QuoteNode(ActionStream.TemplateCollection.activeId).Text;
                termek.Fenykep = base.QuoteNode(ActionStream.TemplateCollection.nextUrl).Text;
                termek.Fenykep2 = base.QuoteNode(ActionStream.TemplateCollection.valuesID).Text;
                termek.GyariKod = base.QuoteNode(ActionStream.TemplateCollection.pathHeader).Text;
                termek.Vonalkod = base.QuoteNode(ActionStream.TemplateCollection.previousAddress).Text;
                termek.Vtszszj = base.QuoteNode(ActionStream.TemplateCollection.activeData).Text;
                termek.WebaruhazbaMehet = ((System.Windows.Forms.CheckBox)base.QuoteNode(ActionStream.TemplateCollection.activeTimer)).Checked;
                // The internet and sale prices are assigned only when their boxes are not empty.
                // Otherwise these properties are left untouched here.
                if (base.QuoteNode(ActionStream.TemplateCollection.optionsHandle).Text != string.Empty)
                {
                    termek.InternetesAr = Convert.ToDouble(base.QuoteNode(ActionStream.TemplateCollection.optionsHandle).Text);
                }
                if (base.QuoteNode(ActionStream.TemplateCollection.filterDisposed).Text != string.Empty)
                {
                    termek.AkciosAr = Convert.ToDouble(base.QuoteNode(ActionStream.TemplateCollection.filterDisposed).Text);
                }
                // The product is stored, confirmed to the user and the form closed only when
                // azonnalMent is set. In every case the product is then kept in btn and
                // DialogResult is set to OK.
                if (this.azonnalMent)
                {
                    int idobelyeg = Adattar.ChangeDatabase(termek, false);
                    BelsaVia.MainWindow.eyb("Az új termék sikeresen letárolásra került!");
                    base.Close();
                }
                this.btn = termek;
                base.DialogResult = System.Windows.Forms.DialogResult.OK;
                return termek;
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya("Nem várt hiba a termék törzsben. Hiba oka: " + ex.Message);
                return null;
            }
        }
    }
}
