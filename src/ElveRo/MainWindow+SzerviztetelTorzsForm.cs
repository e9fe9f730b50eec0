/*
 * Two forms built on DeviceTable turn the items in the inherited PrintNetwork list into a stored
 * document. WindowAttribute asks the user to confirm and then stores an AddinSettings.
 * ServerCollection adds a supplier picker and two note checkboxes, and stores a SzallitoiVisszaru
 * tied to the chosen supplier. Both save handlers run in the same order: reject an empty item
 * list, build the document, save it through Adattar and copy the returned Azon and Sorszam back,
 * optionally pass bvh's value to AssemblyFactory, then run DetachResource, PublishWindow and
 * PrintNetwork(true) and close. Any exception on the way is caught and shown as an error message,
 * and the form stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo {
    /// <summary>
    /// Form whose save handler asks the user to confirm before it creates the document from the
    /// listed items.
    /// </summary>
    class WindowAttribute : DeviceTable {

        public WindowAttribute() {

        }

        /// <summary>
        /// Override with an event-handler signature that creates and stores the document. An empty
        /// item list throws inside the try, so the user sees the error message and nothing is
        /// saved. Declining the confirmation returns without a message and leaves the form open.
        /// </summary>
        protected override void ChangeDatabase(object previousAddress, System.EventArgs variablePosition) {
            try {
                if (((DeviceTable)this).PrintNetwork.Count < 1) {
                    throw new Exception("Nincsenek tételek.");
                }
                if (!BelsaVia.MainWindow.ChangeDatabase("Biztosan jóváhagyja a kiválasztott szervizlapot számlázásra?")) {
                    return;
                }

                // The item list is passed three times. One of them is a new List built by the List
                // constructor, so it is a separate list object, although its items are the same
                // references.
                AddinSettings SzamlaP = new AddinSettings(BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase, ((DeviceTable)this).PrintNetwork,
                                new System.Collections.Generic.List<TermekKeszletCsokkentesTetel>(((DeviceTable)this).PrintNetwork), ((DeviceTable)this).PrintNetwork);
                // The store call returns the assigned identifier and serial number. They are
                // copied onto SzamlaP before AssemblyFactory receives it.
                var nid = Adattar.ChangeDatabase(SzamlaP);
                SzamlaP.Azon = nid.Azon;
                SzamlaP.Sorszam = nid.Sorszam;
                // Only a positive bvh value triggers the extra AssemblyFactory call, and the value
                // is converted to int first. Zero or a negative value skips the call.
                if (bvh.Value > 0) {
                    AssemblyFactory.ChangeDatabase(SzamlaP, Convert.ToInt32(bvh.Value));
                }
                // These cleanup steps run only when every earlier step succeeded. An exception
                // skips them all and leaves the form open.
                DetachResource();
                PublishWindow();
                BelsaVia.MainWindow.eyb("A szervizből készült számlák megtekinthetőek szervizszámlák pozicró alatt.");
                PrintNetwork(true);
                Close();
            } catch (Exception ex) {
                BelsaVia.MainWindow.eya("Nem sikerült létrehozni a számlát, hiba: " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Supplier-return form: a button lets the user pick the supplier, and two checkboxes decide
    /// which notes are appended to each item as it is added.
    /// </summary>
    class ServerCollection : DeviceTable {
        private System.Windows.Forms.Button previousAddress;
        protected System.Windows.Forms.CheckBox garanciaCheckBox;
        protected System.Windows.Forms.CheckBox variablePosition;

        /// <summary>
        /// Supplier used by the note lookups and by the saved document. It stays null until the
        /// button's dialog returns OK with a non-null partner.
        /// </summary>
        protected Partner szallito;


        /// <summary>
        /// Sets the window title, then builds the extra controls and wires the button to the
        /// supplier picker.
        /// </summary>
        public ServerCollection() : base() {

            this.Text = "Szállítói visszáru képernyő";
            PrintNetwork();
        }
        /// <summary>
        /// Adds notes to the item's Megjegyzes before handing the item to the base implementation.
        /// With garanciaCheckBox checked, it appends a labelled lookup result and a newline. If the
        /// lookup added nothing, because concatenating an empty or null result leaves only the
        /// label, that label is replaced by a different one. With the second checkbox checked, it
        /// appends a labelled error-list lookup with no trailing newline. Both lookups use
        /// szallito, so its value at the moment the item is added matters.
        /// </summary>
        protected override void EditForm(TermekKeszletCsokkentesTetel previousAddress, bool variablePosition = true) {
            String SzervizszamlaStr = "";
            if (garanciaCheckBox.Checked) {
                SzervizszamlaStr = "Garanciatétel száma:" + BelsaVia.Adattar.ChangeDatabase(previousAddress.Termek, szallito);
                if (SzervizszamlaStr == "Garanciatétel száma:") {
                    SzervizszamlaStr = "Szervizszámla száma:";
                }
                previousAddress.Megjegyzes += SzervizszamlaStr + "\n";
            }
            if (this.variablePosition.Checked) {
                string partnert = "Hiba lista: " + BelsaVia.Adattar.EditForm(previousAddress.Termek, szallito);
                previousAddress.Megjegyzes += partnert;
            }
            base.EditForm(previousAddress, variablePosition);
        }

        /// <summary>
        /// Button handler. On OK, the partner returned by fbf() replaces szallito. A null choice
        /// shows an error and keeps the previous supplier, and any other dialog result changes
        /// nothing.
        /// </summary>
        private void PrintNetwork(object previousAddress, EventArgs variablePosition) {
            DialogSerializer s = new DialogSerializer("Adja meg az aktuális szállítót! (csak a visszáru képződésének helye)");
            System.Windows.Forms.DialogResult dr = s.ShowDialog();
            if (s.DialogResult == DialogResult.OK) {
                Partner valasztott = s.fbf();
                if (valasztott == null) {
                    BelsaVia.MainWindow.eya("Nem megfelelő partner!");
                    return;
                }
                szallito = valasztott;
            }
        }

        /// <summary>
        /// Same save sequence as WindowAttribute, but with no confirmation prompt. It stores a
        /// SzallitoiVisszaru built with szallito.
        /// </summary>
        protected override void ChangeDatabase(object previousAddress, System.EventArgs variablePosition) {
            try {
                if (((DeviceTable)this).PrintNetwork.Count < 1) {
                    throw new Exception("Nincsenek tételek.");
                }

                SzallitoiVisszaru SzamlaP = new SzallitoiVisszaru(BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase, ((DeviceTable)this).PrintNetwork, ((DeviceTable)this).PrintNetwork, ((DeviceTable)this).PrintNetwork, szallito);
                var nid = Adattar.ChangeDatabase(SzamlaP);
                SzamlaP.Azon = nid.Azon;
                SzamlaP.Sorszam = nid.Sorszam;
                if (bvh.Value > 0) {
                    AssemblyFactory.ChangeDatabase(SzamlaP, Convert.ToInt32(bvh.Value));
                }
                DetachResource();
                PublishWindow();
                BelsaVia.MainWindow.eyb("A szervizből készült számlák megtekinthetőek szállítói visszáru pozír alatt.");
                PrintNetwork(true);
                Close();
            } catch (Exception ex) {
                BelsaVia.MainWindow.eya("Nem sikerült létrehozni a számlát, hiba: " + ex.Message);
            }
        }


        /// <summary>
        /// Adds the button and the two checkboxes to the bvf container. The work is wrapped in
        /// SuspendLayout/ResumeLayout, and bvh is bracketed by BeginInit/EndInit.
        /// </summary>
        private void PrintNetwork() {
            this.previousAddress = new System.Windows.Forms.Button();
            this.garanciaCheckBox = new System.Windows.Forms.CheckBox();
            this.variablePosition = new System.Windows.Forms.CheckBox();
            this.bvf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bvh)).BeginInit();
            this.SuspendLayout();
            // 
            // bvf
            // 
            this.bvf.Controls.Add(this.variablePosition);
            this.bvf.Controls.Add(this.garanciaCheckBox);
            this.bvf.Controls.Add(this.previousAddress);
            // Each SetChildIndex(x, 0) brings x to the front. After this sequence the z-order,
            // front first, is variablePosition, garanciaCheckBox, previousAddress, bvh, bvd.
            this.bvf.Controls.SetChildIndex(this.bvd, 0);
            this.bvf.Controls.SetChildIndex(this.bvh, 0);
            this.bvf.Controls.SetChildIndex(this.previousAddress, 0);
            this.bvf.Controls.SetChildIndex(this.garanciaCheckBox, 0);
            this.bvf.Controls.SetChildIndex(this.variablePosition, 0);
            // 
            // previousAddress
            // 
            this.previousAddress.Location = new System.Drawing.Point(470, 10);
            this.previousAddress.Name = "abrasButton";
            this.previousAddress.Size = new System.Drawing.Size(115, 23);
            this.previousAddress.TabIndex = 13;
            this.previousAddress.Text = "Partnerek rendelése";
            this.previousAddress.UseVisualStyleBackColor = true;
            // Click is bound to the two-argument PrintNetwork overload, which is the supplier
            // picker, and not to this layout method.
            this.previousAddress.Click += new System.EventHandler(this.PrintNetwork);
            // 
            // garanciaCheckBox
            // 
            this.garanciaCheckBox.AutoSize = true;
            this.garanciaCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.garanciaCheckBox.Location = new System.Drawing.Point(465, 37);
            this.garanciaCheckBox.Name = "aboutCheck";
            this.garanciaCheckBox.Size = new System.Drawing.Size(118, 17);
            this.garanciaCheckBox.TabIndex = 14;
            this.garanciaCheckBox.Text = "Garancia átvezetése";
            this.garanciaCheckBox.UseVisualStyleBackColor = true;
            // 
            // variablePosition
            // 
            this.variablePosition.AutoSize = true;
            this.variablePosition.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.variablePosition.Location = new System.Drawing.Point(402, 12);
            this.variablePosition.Name = "aboutTrack";
            this.variablePosition.Size = new System.Drawing.Size(62, 17);
            this.variablePosition.TabIndex = 15;
            this.variablePosition.Text = "Szöveg";
            this.variablePosition.UseVisualStyleBackColor = true;
            // 
            // ServerCollection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1090, 492);
            this.Name = "lineMap";
            this.bvf.ResumeLayout(false);
            this.bvf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bvh)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
