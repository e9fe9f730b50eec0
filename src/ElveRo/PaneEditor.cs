/*
 * Form for creating a service record. It reads the inherited ActionStream field controls by key
 * and builds a Szolgaltatas from them, plus an extra checkbox that says whether the value may
 * vary. It then stores the record through Adattar and closes. ChangeDatabase supplies the field
 * keys in two groups, and every key this class reads through QuoteNode appears in one of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo {
    class PaneEditor : ActionStream {
        /// <summary>
        /// Extra checkbox that is not one of the keyed fields. Its state is written to
        /// ValtozoErteku.
        /// </summary>
        private readonly System.Windows.Forms.CheckBox previousAddress = new System.Windows.Forms.CheckBox();

        public PaneEditor() {
            this.Text = "Magasságmérő szolgáltatás";
            previousAddress.Text = "Értéke változhat";
            this.Controls.Add(previousAddress);
            // Placed at x = 10, 22 pixels below the activeTimer control, so that control must
            // already exist when this constructor runs.
            previousAddress.Location = new System.Drawing.Point(10, this.QuoteNode(ActionStream.TemplateCollection.activeTimer).Location.Y + 22);
        }

        /// <summary>
        /// Returns two ordered key lists. The first holds nine keys ending with activeTimer, and
        /// the second holds activeId and nameHandle.
        /// </summary>
        internal override List<List<ActionStream.TemplateCollection>> ChangeDatabase() {
            List<List<ActionStream.TemplateCollection>> filterTable = new List<List<ActionStream.TemplateCollection>>();
            List<ActionStream.TemplateCollection> configContents = new List<ActionStream.TemplateCollection>();
            configContents.Add(ActionStream.TemplateCollection.variablePosition);
            configContents.Add(ActionStream.TemplateCollection.previousAddress);
            configContents.Add(ActionStream.TemplateCollection.activeData);
            configContents.Add(ActionStream.TemplateCollection.idAvailable);
            configContents.Add(ActionStream.TemplateCollection.parentPropStore);
            configContents.Add(ActionStream.TemplateCollection.parentUrl);
            configContents.Add(ActionStream.TemplateCollection.parentValues);
            configContents.Add(ActionStream.TemplateCollection.valuesCache);

            configContents.Add(ActionStream.TemplateCollection.activeTimer);
            List<ActionStream.TemplateCollection> activeSearch = new List<ActionStream.TemplateCollection>();
            activeSearch.Add(ActionStream.TemplateCollection.activeId);
            activeSearch.Add(ActionStream.TemplateCollection.nameHandle);
            filterTable.Add(configContents);
            filterTable.Add(activeSearch);
            return filterTable;
        }

        protected override Termek EditForm() {
            try {
                if (!fat()) {
                    return null;
                }

                if (btt.SelectedIndex < 0)
                    throw new Exception("Nem adott meg mennyiségi egységet!");
                Termek ujTermek;
                Afakulcs afak = far();
                MennyisegiEgyseg me = (MennyisegiEgyseg)btv.SelectedItem;
                KedvezmenyKategoria kk = fas();
                ujTermek = new Szolgaltatas(this.QuoteNode(ActionStream.TemplateCollection.previousAddress).Text, string.Empty, this.QuoteNode(ActionStream.TemplateCollection.variablePosition).Text, Convert.ToDouble(this.QuoteNode(ActionStream.TemplateCollection.parentValues).Text), 0, afak, kk, me, this.QuoteNode(ActionStream.TemplateCollection.activeData).Text);
                ((BelsaVia.Alaposztalyok.Szolgaltatas)ujTermek).ValtozoErteku = this.previousAddress.Checked;
                // Copies exactly twelve custom property texts, so btw and EgyeniTulajdonsagok must
                // each hold at least twelve entries.
                for (int l = 0; l < 12; l++) {
                    ujTermek.EgyeniTulajdonsagok[l] = this.btw[l].Text;
                }
                ujTermek.MennyisegiEgyseg = me;
                ujTermek.Garancia = this.QuoteNode(ActionStream.TemplateCollection.activeId).Text;
                // The picture and factory-code fields are set to empty strings, because this form
                // reads no inputs for them.
                ujTermek.Fenykep = string.Empty;
                ujTermek.Fenykep2 = string.Empty;
                ujTermek.GyariKod = string.Empty;
                ujTermek.WebaruhazbaMehet = ((System.Windows.Forms.CheckBox)this.QuoteNode(ActionStream.TemplateCollection.activeTimer)).Checked;
                int typeOptions = Adattar.ChangeDatabase(ujTermek, false);
                BelsaVia.MainWindow.eyb("A Szolgáltatás törzsbe bekerült!");
                Close();
                return ujTermek;
            } catch (Exception ex) {
                BelsaVia.MainWindow.eya("Nem lehet új Szolgáltatást létrehozni. Hiba: " + ex.Message);
                return null;
            }
        }
    }
}
