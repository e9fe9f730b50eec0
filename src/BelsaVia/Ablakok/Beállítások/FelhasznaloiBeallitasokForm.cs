/*
 * Copies the user settings held in MainWindow.CurrentApp.FelhasznaloiBeallitasok into the controls
 * when the form is built, and mentes_Click writes the controls back into that same shared object
 * before saving it through Adattar. The chosen lock-button colour is kept in _lezarGomb.BackColor
 * from the colour dialog until the save. A separate button starts or stops the Adatlekeresek
 * service at once, apart from saving, and decides from Adatlekeresek.TIMER rather than from the
 * label text.
 */
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Beállítások
{
    public partial class FelhasznaloiBeallitasokForm : Form
    {
        /// <summary>
        /// Settings are read only here, so changes made elsewhere while the form stays open are not
        /// shown.
        /// </summary>
        public FelhasznaloiBeallitasokForm()
        {
            InitializeComponent();
            //set LezárGomb color
            _lezarGomb.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
            // Color.Name gives the known name for a named colour, such as Red, and an ARGB hex
            // string otherwise.
            _lezár.Text = _lezarGomb.BackColor.Name;

            _cbxFelugroBeerkezoRendeles.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.Felugroertesitesrendelesrol;
            _cbxFelugroBevetelezes.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.Felugroertesitesbevetelezesrol; //1 felugrohoz mindegyik

            _cbxFelugroRaktarkozimozgas.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.Felugroertesitesmozgatasrol;
            _cbxFelugroTermekatkeres.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.Felugroertesitesatkeresrol;
            txbKepekUtvonala.Text = MainWindow.CurrentApp.FelhasznaloiBeallitasok.KepekUtvonala;
            _belsaviaFrissites.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutomatikusInditaskoriBelsaViaFrissitesEllenorzese;
            cbxFullScreen.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.TeljesKepernyo;

        }

        private void mentes_Click(object sender, EventArgs e)
        {
            // The shared settings object is updated before the save is tried, so the new values
            // stay in effect for this session even if writing them fails.
            MainWindow.CurrentApp.FelhasznaloiBeallitasok.Felugroertesitesrendelesrol = _cbxFelugroBeerkezoRendeles.Checked;
            MainWindow.CurrentApp.FelhasznaloiBeallitasok.Felugroertesitesbevetelezesrol = _cbxFelugroBevetelezes.Checked;
            MainWindow.CurrentApp.FelhasznaloiBeallitasok.Felugroertesitesmozgatasrol = _cbxFelugroRaktarkozimozgas.Checked;
            MainWindow.CurrentApp.FelhasznaloiBeallitasok.Felugroertesitesatkeresrol = _cbxFelugroTermekatkeres.Checked;
            MainWindow.CurrentApp.FelhasznaloiBeallitasok.KepekUtvonala = txbKepekUtvonala.Text;
            MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine = _lezarGomb.BackColor;
            MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutomatikusInditaskoriBelsaViaFrissitesEllenorzese = _belsaviaFrissites.Checked;
            MainWindow.CurrentApp.FelhasznaloiBeallitasok.TeljesKepernyo = cbxFullScreen.Checked;

            

            //restart service if needed
            if (_cbxFelugroBeerkezoRendeles.Checked || _cbxFelugroBevetelezes.Checked || _cbxFelugroRaktarkozimozgas.Checked || _cbxFelugroTermekatkeres.Checked)
            {
                // This runs only when at least one popup box is ticked; with all four cleared the
                // service is left as it is. STOP comes first so that START begins from a stopped
                // service.
                Adatlekeresek.STOP();
                Adatlekeresek.START(60); // restart with new settings
            }

            // The finally block ends the wait indicator on both the success and the failure path.
            Alaposztalyok.Varakoztatas.start();
            try
            {
                Adattar.SaveFelhasznaloiBeallitasok(MainWindow.CurrentApp.FelhasznaloiBeallitasok);
            } catch
            {
                Alaposztalyok.Varakoztatas.end();
                // Returning here skips the success message below.
                MainWindow.HibaUzenet("A beállítások mentése nem sikerült!");
                return;
            }
            finally
            {
                Alaposztalyok.Varakoztatas.end();
            }


            MainWindow.Sikerult("A beállítások mentése befejeződött!");
        }

        private void _lezarGomb_Click(object sender, EventArgs e)
        {
            // The dialog starts from the saved colour, not from one picked earlier but not yet
            // saved; on Cancel the button and text box keep their values.
            _CD.Color = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
            if(_CD.ShowDialog() == DialogResult.OK)
            {
                _lezarGomb.BackColor = _CD.Color;
                _lezár.Text = _CD.Color.Name;
            }
        }

        private void _serviceBUTTON_Click(object sender, EventArgs e)
        {
            // A non-null TIMER counts as running, so a click stops the service; otherwise it
            // starts with the same argument that mentes_Click uses.
            if(Adatlekeresek.TIMER != null && Adatlekeresek.TIMER != null)
            {
                Adatlekeresek.STOP();
                _serviceLABEL.Text = "A szolgálatás nem fut";
                _serviceBUTTON.Text = "INDÍTÁS";
            } else
            {
                Adatlekeresek.START(60);
                _serviceLABEL.Text = "A szolgálatás FUT";
                _serviceBUTTON.Text = "LEÁLLÍTÁS";
            }
        }
    }
}
