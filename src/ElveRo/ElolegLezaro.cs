/*
 * Turns a partner's advance payment into a one-line invoice. The constructor limits payment to
 * cash, and the partner constructor then re-enables the date and detail fields. ChangeDatabase
 * asks for the advance details in an ElolegLezarasa dialog. It builds a NodeType around one
 * SzamlaTetel and hands it to AssemblyHelper twice: once to build the document and once with the
 * result. Any exception is shown as a message, and the form stays open.
 */
using BelsaVia;
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElveRo
{
    class ElolegLezaro : ComponentInfo
    {
        private string elolegSzamlaKod = string.Empty;

        public ElolegLezaro() : base(Szamlatipus.szamla)
        {          
            aph.Visible = true;
            nextUrl.Visible = true;
            apu.Visible = true;
            nextUrl.Enabled = true;
            aoz.Enabled = false;
            apb.Items.Clear();
            int kod = apb.Items.Add(FizetesiMod.Keszpenz);
            apb.SelectedItem = FizetesiMod.Keszpenz;
            apc.Enabled = false;
            this.Text = "Előleg lezáró";
        }

        public ElolegLezaro(Partner partner)
            : this()
        {            
            // Runs after this(), so EditForm's apc.Enabled = true overrides the constructor's
            // apc.Enabled = false.
            EditForm(partner);
        }

        protected override void EditForm(Partner partner)
        {
            base.EditForm(partner);
            apd.Enabled = true;
            apf.Enabled = true;
            ape.Enabled = true;
            apc.Enabled = true;
        }

        protected override void UpdateMenuItem(object sender, EventArgs e)
        {
            base.UpdateMenuItem(sender, e);
            // Runs after the base handler, so apc ends up disabled whatever the base set.
            apc.Enabled = false;
        }

        internal override void ChangeDatabase(object sender, EventArgs e)
        {
            try
            {

                ElolegLezarasa bep = new ElolegLezarasa();
                DialogResult res = bep.ShowDialog();
                // Any result other than OK returns before anything is built.
                if (bep.DialogResult != DialogResult.OK)
                {
                    return;
                }
                else
                {

                    Penznem penz = PrintNetwork(apf.SelectedItem.ToString());
                    // Quantity 1 with a price set from the dialog's advance amount through eyl, so
                    // the line's value is the advance itself.
                    SzamlaTetel ast = new SzamlaTetel(Termek.EditForm, 1, penz);
                    ast.TetelMegjegyzes = bep.GetMegjegyzes();
                    ast.Afa = bep.GetAfakulcs();
                    ast.Sorszam = 1;
                    ast.eyl(bep.GetEloleg());
                    List<SzamlaTetel> t = new List<SzamlaTetel>();
                    t.Add(ast);
                    // The partner comes from aof, the currency from apf, and the store data from
                    // Adattar by the Key of the pair selected in aqh.
                    NodeType sz = new NodeType(MainWindow.ChangeDatabase.ChangeDatabase, aof, t, DateTime.Now, DateTime.Now, (FizetesiMod)apb.SelectedItem, penz, elolegSzamlaKod + ImageToken.ChangeDatabase(189323), aoe, Adattar.ChangeDatabase[((KeyValuePair<int, string>)aqh.SelectedItem).Key], (Raktar)aqi.SelectedItem);
                    sz.SzamlatetelNyotmatasiTipus = bep.GetSzamlatetelNyomtatasiTipus();
                    sz.TeljesitesDatuma = apd.Value;
                    sz.FizetesiHatarido = apc.Value;
                    // The returned document is passed to the second UpdateMenuItem overload before
                    // the form closes.
                    AbsztraktSzamla szamla = AssemblyHelper.UpdateMenuItem(sz, null, bep.GetPeldanyszam(), anu, anx, null, Adattar.OptionsOptions.variablePosition, null, null, t, null, false, false, false, false, bep.GetNyomtatasiTipus(), null, bep.GetPdfNyomtatas(), null, null);
                    AssemblyHelper.UpdateMenuItem(szamla);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }
    }
}
