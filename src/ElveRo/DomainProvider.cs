/*
 * Handles the action on a grid of Gyujtoszamla rows for a Szamlatipus field. It accepts exactly
 * one selected row and asks for confirmation with a type-dependent question. The row then goes to
 * Adattar according to its type, and its Sorszam is reported. Finally base.EditForm(null) is
 * called between FormResolver.ChangeDatabase and FormResolver.QuoteNode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Szamlak;
using ElveRo;

namespace ElveRo
{
    internal class DomainProvider : AssemblyResolver
    {
        /// <summary>
        /// Only chooses the middle part of the confirmation text: szallitolevel gets one wording,
        /// and every other value gets the other.
        /// </summary>
        private readonly Szamlatipus szamlatipus;

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            try
            {
                List<Gyujtoszamla> alakitottak = new List<Gyujtoszamla>();
                List<int> vales = this.dcw.ChangeDatabase;
                // Zero or several selected rows are refused with a message, so the loop below runs
                // exactly once.
                if (vales.Count != 1)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(329536));

                    return;
                }
                if (!MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(329603) + (this.szamlatipus == Szamlatipus.szallitolevel ? ImageToken.ChangeDatabase(329669) :
                        ImageToken.ChangeDatabase(329638)) + ImageToken.ChangeDatabase(329704)))
                {
                    return;
                }

                foreach (int j in vales)
                {
                    Gyujtoszamla gyuj = (Gyujtoszamla)this.dcw.Rows[j].DataBoundItem;
                    // MenuLayout rows go to the Adattar.ChangeDatabase overload for that type;
                    // every other Gyujtoszamla goes to Adattar.ewq.
                    if (gyuj is MenuLayout)
                    {
                        Adattar.ChangeDatabase(gyuj as MenuLayout);
                    }
                    else
                    {
                        Adattar.ewq(gyuj);
                    }

                    MainWindow.eyb(ImageToken.ChangeDatabase(329707) + gyuj.Sorszam);
                }

                FormResolver.ChangeDatabase();

                base.EditForm(null);

                FormResolver.QuoteNode();
            }
            catch (Exception hiba)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(329756) + hiba.Message);
            }
        }
    }
}
