using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;
using System;
using System.Dynamic;
using System.Windows.Forms;

namespace BelsaVia
{
    partial class MainWindow
    {

        #region Gyorsbillentyk

        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Scroll)
            {
                CurrentApp.FelhasznaloiBeallitasok.VonalkodLeolvaso = Control.IsKeyLocked(Keys.Scroll);
                Beallitasok.FajlbaMent();
                if (CurrentApp.FelhasznaloiBeallitasok.VonalkodLeolvaso)
                    GetToolStripButton(BelsaVia.Alaposztalyok.Ikon.IkonNevek.TsbVonalkodClick).Image = global::BelsaVia.Properties.Resources.vonalkod1;
                else
                    GetToolStripButton(BelsaVia.Alaposztalyok.Ikon.IkonNevek.TsbVonalkodClick).Image = global::BelsaVia.Properties.Resources.vonalkod2;
            }
        }
        #endregion

        private void garlistaNyomtatásaToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void garlistaÚjranyomtatásaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GyartoiGarancia G = Adattar.GarancialisListatLeker(177/*id*/);
            SelejtezesNyomtatasa.SelejtezesNyomtatas(G, 2);
        }

        private void bizományiKihelyezésRaktárbaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form Ki_Ra_Vi = MDIShow(typeof(BelsaVia.Ablakok.EgyebMuveletek.mozgatasRaktarakKozott), true, false);
        }

        private void bizományiVisszavételRaktárbólToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form Ki_Ra_Vi = MDIShow(typeof(BelsaVia.Ablakok.EgyebMuveletek.mozgatasRaktarakKozott), false, true);
        }

        private void bizományiPartnerbőlRaktárToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIShow(typeof(BelsaVia.Ablakok.BizomanyiKihelyezesek.BIZK_UJ.BizPartnerbolRaktar));
        }

        private void converterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportExport.ConvertToCsv("c:\\Belsavia\\teszt.xlsx", "c:\\Belsavia\\teszt.txt");
        }

        private void nAVONLINEEXPORTTESZTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIShow(typeof(BelsaVia.Ablakok.EgyebMuveletek.NAV.OnlineSzamla));
        }

        private void nAVOnlineSzámlaexportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIShow(typeof(BelsaVia.Ablakok.EgyebMuveletek.NAV.OnlineSzamla));
        }

        private void adóügyiBizonylatListaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIShow(typeof(BelsaVia.Ablakok.Penztarak.AdougyiBizonylatlista));
        }

        /// <summary>
        /// Szöveg mező kiürítése, ha az felületre navigálunk.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripTextBox1_Enter(object sender, EventArgs e)
        {
            if (((ToolStripTextBox)sender).Text == "Gyorskereső")
            {
                ((ToolStripTextBox)sender).Text = "";
                ((ToolStripTextBox)sender).ForeColor = System.Drawing.Color.Black;
            }

        }

        /// <summary>
        /// Szöveg visszaírása, ha felületen navigálunk
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _gyorskereso_Leave(object sender, EventArgs e)
        {
            ((ToolStripTextBox)sender).Text = "Gyorskereső";
            ((ToolStripTextBox)sender).ForeColor = System.Drawing.Color.LightGray;
        }

        /// <summary>
        /// Enter lenyomása vagy gyorskeresés elküldése.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _gyorskereso_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ((ToolStripTextBox)sender).ForeColor = System.Drawing.Color.Black;
                string keresettSzoveg = ((ToolStripTextBox)sender).Text;
                try
                {
                    Gyorskereso.handleInput(keresettSzoveg);
                }
                catch (Exception)
                {
                    return;
                }
                finally
                {
                    ((ToolStripTextBox)sender).Text = "Gyorskereső";
                    ((ToolStripTextBox)sender).ForeColor = System.Drawing.Color.LightGray;
                }
            }

        }

        private void csomagküldőAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIShow(typeof(BelsaVia.Ablakok.EgyebMuveletek.CsomagExport2.Csomagexport2));
        }

        private async void csomagküldőAPIDPDBetaToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void akciósCímkeKészítéseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIShow(typeof(LabelPrinter.Akcioscimke));
        }

        private void adatbázisInformációkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIShow(typeof(BelsaVia.Ablakok.Adatbázis_műveletek.AdatbazisInfo));
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }
        private void RefreshCache_Tick(object sender, EventArgs e)
        {
            Adattar.LoadCache();
        }

        private void cémkeSzerkesztőToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIShow(typeof(BelsaVia.Ablakok.DEBUG));
        }

        private void egyediKimutatásokToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIShow(typeof(Ablakok.StatisztikakListak.EgyediStatisztika));
        }
        #region Kijaves
        private async void számlaAPIExportTesztToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                BelsaVia.Szamlak.AbsztraktSzamla Szla = Adattar.GetBizonylatBySorszam("SZ 2023 13869");

                WebAruhazExport exp = new WebAruhazExport(Szla.Uzletadatok);
                await exp.SendSzamlaToWeb(Szla);

            }
            catch (Exception err)
            {
                HibaUzenet(err.Message);
            }

        }
        #endregion Kijaves
        private void barioncsvFájlImportálásaToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void bizonylatokKiegyenlítéseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BelsaVia.Ablakok.Adatbázis_műveletek.Kiegyenlitesek.SzamlakKiegyenlitese frm = (BelsaVia.Ablakok.Adatbázis_műveletek.Kiegyenlitesek.SzamlakKiegyenlitese)CurrentApp.MDIShow(typeof(BelsaVia.Ablakok.Adatbázis_műveletek.Kiegyenlitesek.SzamlakKiegyenlitese));
        }

        private void termékcímkeNyomtatásToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BelsaVia.Ablakok.Raktarozas.TermekcimkeNyomtatas frm = (BelsaVia.Ablakok.Raktarozas.TermekcimkeNyomtatas)CurrentApp.MDIShow(typeof(BelsaVia.Ablakok.Raktarozas.TermekcimkeNyomtatas));
        }

        private void frissítésURLbőlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIShow(typeof(BelsaVia.Ablakok.Adatbázis_műveletek.FrissitesURLbol));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
