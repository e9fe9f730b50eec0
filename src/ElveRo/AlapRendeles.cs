/*
 * QueueManager is a Szamlatipus.szamla form that starts with a partner, a warehouse selection and
 * an item list. Its action closes it and opens a PaneService, passing the partner, its other field
 * values, the list and two selected items as one object array. PaneService passes those values to
 * its base constructor together with fixed nulls and a zero, then feeds the list's items in one at
 * a time. The array built in QueueManager must keep the same order as the parameters of
 * PaneService's long constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Dokumentum;
using BelsaVia.Szamlak;

namespace ElveRo
{
    class QueueManager : File
    {
        private List<SzamlaTetel> beolvasottSzamla;
        private System.ComponentModel.IContainer components;

        public QueueManager(Partner partner, Raktar raktar, List<SzamlaTetel> temp) : base(Szamlatipus.szamla)
        {
            // PrintNetwork runs first so that components and AutoScaleMode are set before the
            // fields are filled. The title it sets is replaced at the end of this constructor.
            PrintNetwork();

            // Only the list reference is stored, so later changes the caller makes to the list are
            // still seen when it is handed on to PaneService.
            beolvasottSzamla = temp;

            aof = partner;

            // FindString returns the first item whose text starts with raktar.Nev, ignoring case.
            // With no match it returns -1, which clears the selection, and the Raktar cast in
            // ChangeDatabase then gives null.
            aqi.SelectedIndex = aqi.FindString(raktar.Nev);

            EditForm(aof);

            Text = ImageToken.ChangeDatabase(345493);
        }

        internal override void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            Close();

            ezv();

            // The eleven elements line up in order with the eleven parameters of PaneService's
            // second constructor. The selected item of aqh must be a KeyValuePair<int, string>,
            // because a null or other item makes the unboxing cast throw.
            var dr = MainWindow.ChangeDatabase.MDIShow(typeof(PaneService), new object[]
                                        {
                                        aof,
                                        aob,
                                        aoj,
                                        anz,
                                        aoa,
                                        aoh,
                                        beolvasottSzamla,
                                        aoe,
                                        aok,
                                        Adattar.ChangeDatabase[((KeyValuePair<int, string>)aqh.SelectedItem).Key],
                                        (Raktar)aqi.SelectedItem
                                        });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void PrintNetwork()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = ImageToken.ChangeDatabase(345456);
        }
    }

    class PaneService : ActivityCollection
    {
        private System.ComponentModel.IContainer components;

        public PaneService()
        {
            UpdateMenuItem();
        }
        public PaneService(Partner aktPartner,
                                                    DateTime period,
                                                    DateTime period2,
                                                    DateTime period3,
                                                    FizetesiMod payMode,
                                                    Penznem payment,
                                                    List<SzamlaTetel> temp,
                                                    SzamlaNyelv hun,
                                                    List<AbsztraktSzamla> szamla,
                                                    UzletAdatok adat,
                                                    Raktar raktar) :
                base(aktPartner, 
                    period, 
                    period2, 
                    period3, 
                    payMode, 
                    payment,
                    Szamlatipus.szamla,
                    null,
                    null,
                    null,
                    null,
                    null,0,hun,szamla, adat, raktar)
        {
            UpdateMenuItem();

            // Each item goes through the four-argument UpdateMenuItem overload with the same
            // flags, in list order. An empty list adds nothing, and a null list throws
            // NullReferenceException.
            foreach (var vtsz in temp)
            {
                UpdateMenuItem(vtsz, false, true, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void UpdateMenuItem()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = ImageToken.ChangeDatabase(345546);
        }
    }
}
