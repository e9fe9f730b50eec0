/*
 * Handles the action on a grid of Gyujtoszamla rows. It gathers the selected rows and requires
 * that they all share one Vevo.Azonosito. No row may have both a non-zero AmiLezartaAzonosito and
 * a non-null i_. It then opens a MemoryService form with the rows and closes itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Szamlak;
using ElveRo;

namespace ElveRo
{
    internal class BookmarkStream : AssemblyResolver
    {
        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            try
            {
                List<Gyujtoszamla> gyujtoszamlaLezaras = new List<Gyujtoszamla>();
                List<int> vales = this.dcw.ChangeDatabase;
                foreach (int j in vales)
                {
                    Gyujtoszamla gyuj = (Gyujtoszamla)this.dcw.Rows[j].DataBoundItem;
                    // && binds tighter than ||, so a row is refused when the list already holds an
                    // item with another Vevo.Azonosito, or when the row has both a non-zero
                    // AmiLezartaAzonosito and a non-null i_; the first row can only fail the
                    // second test.
                    if (gyujtoszamlaLezaras.Count > 0 && gyujtoszamlaLezaras[0].Vevo.Azonosito != gyuj.Vevo.Azonosito || gyuj.AmiLezartaAzonosito != 0 && gyuj.i_ != null)
                    {
                        if (gyuj.AmiLezartaAzonosito != 0 && gyuj.i_ != null)
                        {
                            MainWindow.eya(ImageToken.ChangeDatabase(329951));
                            return;
                        }
                        // A customer mismatch throws a bare Exception, which the catch below shows
                        // with its default message, so the whole selection is rejected.
                        throw new Exception();
                    }
                    else
                    {
                        gyujtoszamlaLezaras.Add(gyuj);
                    }
                }

                // If any row was selected, the list holds at least one item here, because every
                // refused row has already returned or thrown; MemoryService reads that first item.
                if (vales.Count > 0)
                {
                    MemoryService lezaroForm = new MemoryService(gyujtoszamlaLezaras);
                    MainWindow.ChangeDatabase.ChangeDatabase((Form)lezaroForm);
                    this.Close();
                }
                else
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(330036));
                }
            }
            catch (Exception hiba)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(329756) + hiba.Message);
            }
        }
    }
}
