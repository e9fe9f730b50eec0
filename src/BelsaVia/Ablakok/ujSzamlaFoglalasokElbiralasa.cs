/*
 * Shows every item of a partner's stock reservations in a grid, merged into one row per Cikkszam,
 * and lets the user mark each row as used (felhasznal) or discarded (eldob). The grid runs in
 * virtual mode: the two check columns are neither stored in the grid nor in SzamlaTetel, but in
 * two dictionaries keyed by Cikkszam that CellValueNeeded reads and CellValuePushed updates. On
 * Tovább the marks are turned back into the original reservation items and collected into
 * felhasznalandok and eldobandok, and in discard-only mode the discarded ones are released right
 * away. A one-second timer closes the form when the lock time runs out, and the partner's lock is
 * released on dispose unless the dialog ended with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok
{
    internal partial class ujSzamlaFoglalasokElbiralasa : Form
    {
        /// <summary>
        /// Set once in the constructor; when true, the felhasznal column is removed and Tovább
        /// releases the discarded reservations itself.
        /// </summary>
        private readonly bool csakEldob;
        /// <summary>
        /// Together with checkedFelhasznal this encodes three states per Cikkszam: false here means
        /// no choice, true here with false there means discard, and true in both means use. When
        /// this is false, the value in checkedFelhasznal is ignored.
        /// </summary>
        private readonly Dictionary<string, bool> checkedEldobOrFelhasznal = new Dictionary<string, bool>();
        private readonly Dictionary<string, bool> checkedFelhasznal = new Dictionary<string, bool>();
        protected List<KeszletFoglalas> foglalasok;
        protected Partner partner;
        protected List<Raktar> raktarak;
        /// <summary>
        /// Seconds elapsed since the timer started, raised by one on each Tick.
        /// </summary>
        internal int seconds;

        /// <summary>
        /// Holds clones, so the Mennyiseg sums made while merging rows never change the items in
        /// foglalasok.
        /// </summary>
        private readonly BindingList<SzamlaTetel> eladandoTetelek = new BindingList<SzamlaTetel>();
        internal List<SzamlaTetel> eldobandok = new List<SzamlaTetel>();
        internal List<SzamlaTetel> felhasznalandok = new List<SzamlaTetel>();

        public ujSzamlaFoglalasokElbiralasa()
        {
            InitializeComponent();
        }

        public ujSzamlaFoglalasokElbiralasa(List<KeszletFoglalas> foglalasok, Partner partner, bool csakeldob = false)
        {
            InitializeComponent();
            csakEldob = csakeldob;
            this.foglalasok = foglalasok;
            this.partner = partner;
            // Sets the Tick to one second, the unit that timer1_Tick counts in seconds.
            timer1.Interval = 1000;
            timer1.Start();
            // Must run before the grid is filled, because it binds the grid to eladandoTetelek and
            // switches on virtual mode.
            dgwInit(csakeldob);
            if (!csakeldob)
            {
                lblRaktar.Visible = false;
                cbRaktar.Visible = false;
            }

            foglalasokkalFeltolt(foglalasok);

            dgwTetelek.CellValueNeeded += dgwTetelek_CellValueNeeded;

            Disposed += ujSzamlaFoglalasokElbiralasa_Disposed;
            btnTovabb.Focus();
        }

        protected void foglalasokkalFeltolt(List<KeszletFoglalas> foglalasokI)
        {
            // Resets every list and both dictionaries, so calling this again rebuilds the grid and
            // the mark state from scratch and drops earlier results.
            foglalasok = foglalasokI;
            eladandoTetelek.Clear();
            checkedEldobOrFelhasznal.Clear();
            checkedFelhasznal.Clear();
            eldobandok.Clear();
            felhasznalandok.Clear();
            foreach (var foglalas in foglalasok)
            {
                foreach (var tetel in foglalas.Tetelek)
                {
                    if (!szerepelemarazEladandoban(tetel))
                    {
                        // Later items with the same Cikkszam only add their Mennyiseg onto this one
                        // grid row, so each Cikkszam key is added once.
                        eladandoTetelek.Add((SzamlaTetel)tetel.Clone());
                        checkedEldobOrFelhasznal.Add(tetel.Tetel.Cikkszam, false);
                        checkedFelhasznal.Add(tetel.Tetel.Cikkszam, false);
                    }
                }
            }
        }

        private void ujSzamlaFoglalasokElbiralasa_Disposed(object sender, EventArgs e)
        {
            // Only a close without OK releases the partner's lock here, for example a timeout or
            // closing the window. On OK the lock is left in place.
            if (partner != null && DialogResult != DialogResult.OK)
            {
                timer1.Stop();
                Adattar.foglalasZarolastFelold(partner);
            }
        }

        private void dgwTetelek_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (dgwTetelek.Columns[e.ColumnIndex].Name == "cikkszam")
            {
                // This cell is also the key source: the check-column branches read it back through
                // the cikkszam cell, which this same handler fills.
                e.Value = eladandoTetelek[e.RowIndex].Tetel.Cikkszam;
            }
            else if (dgwTetelek.Columns[e.ColumnIndex].Name == "eldob")
            {
                // The discard box shows true only in the state where the first map is true and
                // checkedFelhasznal is false.
                if (!checkedEldobOrFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()])
                    e.Value = false;
                else if (checkedFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()])
                    e.Value = false;
                else
                    e.Value = true;
            }
            else if (dgwTetelek.Columns[e.ColumnIndex].Name == "felhasznal")
            {
                if (!checkedEldobOrFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()])
                    e.Value = false;
                else if (checkedFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()])
                    e.Value = true;
                else
                    e.Value = false;
            }
        }

        private void dgwInit(bool csakEldob)
        {
            dgwTetelek.CellValuePushed += dgwTetelek_CellValuePushed;

            foreach (DataGridViewColumn col in dgwTetelek.Columns)
            {
                if (col.Name != "eldob" && col.Name != "felhasznal") col.ReadOnly = true;
            }

            dgwTetelek.DataSource = eladandoTetelek;
            // Columns["Tetel"] is a column generated from the SzamlaTetel data source, not one of
            // the three designer columns.
            dgwTetelek.Columns["Tetel"].Width = 250;
            dgwTetelek.VirtualMode = true;
            if (csakEldob)
            {
                dgwTetelek.Columns.Remove("felhasznal");
                dgwTetelek.Refresh();
            }
        }

        private void dgwTetelek_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Clicking discard toggles: a row marked used switches to discard, a row already
            // discarded goes back to no choice, and an unmarked row becomes discarded.
            if (dgwTetelek.Columns[e.ColumnIndex].Name == "eldob")
            {
                if (checkedEldobOrFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()])
                {
                    if (checkedFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()])
                    {
                        checkedEldobOrFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()] = true;
                        checkedFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()] = false;
                    }
                    else
                    {
                        checkedEldobOrFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()] = false;
                    }
                }
                else
                {
                    checkedEldobOrFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()] = true;
                    checkedFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()] = false;
                }
            }
            else if (dgwTetelek.Columns[e.ColumnIndex].Name == "felhasznal")
            {
                // Clicking use works the same way: a discarded row switches to use, a used row
                // goes back to no choice while its checkedFelhasznal stays true, and an unmarked
                // row becomes used.
                if (checkedEldobOrFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()])
                {
                    if (checkedFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()])
                    {
                        checkedEldobOrFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()] = false;
                    }
                    else
                    {
                        checkedEldobOrFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()] = true;
                        checkedFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()] = true;
                    }
                }
                else
                {
                    checkedEldobOrFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()] = true;
                    checkedFelhasznal[dgwTetelek.Rows[e.RowIndex].Cells["cikkszam"].Value.ToString()] = true;
                }
            }

            // Invalidate makes the grid ask CellValueNeeded again, so the other check box in the
            // row redraws to match the new state.
            dgwTetelek.Invalidate();
        }

        /// <summary>
        /// Returns true when a row with the same Cikkszam already exists and, as a side effect,
        /// adds the searched item's Mennyiseg to that row. For example, items of 2 and 3 pieces
        /// with one Cikkszam end as one row of 5.
        /// </summary>
        private bool szerepelemarazEladandoban(SzamlaTetel keresendo)
        {
            foreach (var tetel in eladandoTetelek)
            {
                if (tetel.Tetel.Cikkszam == keresendo.Tetel.Cikkszam)
                {
                    tetel.Mennyiseg += keresendo.Mennyiseg;
                    return true;
                }
            }

            return false;
        }

        private void btnTovabb_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows with no choice are skipped. Each chosen row adds every original reservation
                // item with its Cikkszam, not the merged clone.
                foreach (DataGridViewRow dr in dgwTetelek.Rows)
                {
                    var sort = (SzamlaTetel)dr.DataBoundItem;

                    if (checkedEldobOrFelhasznal[dr.Cells["cikkszam"].Value.ToString()])
                    {
                        if (checkedFelhasznal[dr.Cells["cikkszam"].Value.ToString()])
                        {
                            szamlatetelekkelFeltolt(felhasznalandok, sort);
                        }
                        else
                        {
                            szamlatetelekkelFeltolt(eldobandok, sort);
                        }
                    }
                }

                if (csakEldob)
                {
                    // Finds the reservations that hold the discarded items and releases them at
                    // once, which is only done in discard-only mode.
                    Adattar.foglalastFelold(eldobandok, getKeszletFoglalasBySzamlatetel(eldobandok));
                }

                timer1.Stop();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Matches items by Azonosito and returns each reservation that holds at least one of them,
        /// with every reservation listed once even if several of its items match.
        /// </summary>
        private List<KeszletFoglalas> getKeszletFoglalasBySzamlatetel(List<SzamlaTetel> eldobandok)
        {
            var visszateritendo = new List<KeszletFoglalas>();
            foreach (var szamlaTetel in eldobandok)
            {
                foreach (var keszletFoglalas in foglalasok)
                {
                    foreach (var foglalasSzamlaTetel in keszletFoglalas.Tetelek)
                    {
                        if (szamlaTetel.Azonosito == foglalasSzamlaTetel.Azonosito)
                        {
                            if (!visszateritendo.Contains(keszletFoglalas))
                                visszateritendo.Add(keszletFoglalas);
                        }
                    }
                }
            }

            return visszateritendo;
        }

        private void szamlatetelekkelFeltolt(List<SzamlaTetel> lista, SzamlaTetel szamlatetel)
        {
            foreach (var fogl in foglalasok)
            {
                foreach (var tet in fogl.Tetelek)
                {
                    if (tet.Tetel.Cikkszam == szamlatetel.Tetel.Cikkszam) lista.Add(tet);
                }
            }
        }

        /// <summary>
        /// seconds=61 gives min = 29 - 1 = 28; 61/60*60 is 60, not 61, so sec = 1800 - 61 - 1680 =
        /// 59, and the label shows "28:59". When the count reaches ZarolasIdoPercben minutes, the
        /// timer stops and the form closes without OK, which lets the Disposed handler release the
        /// lock.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            seconds++;
            if (seconds < MainWindow.CurrentApp.FelhasznaloiBeallitasok.ZarolasIdoPercben * 60)
            {
                int min = 29 - seconds / 60;
                int sec;
                if (seconds / 60 * 60 != seconds)
                    sec = 30 * 60 - seconds - min * 60;
                else
                    sec = 0;
                lblOra.Text = min + ":" + sec;
            }
            else
            {
                timer1.Stop();
                MainWindow.HibaUzenet("A foglalások zárolási ideje lejárt!\nAz ablak be fog záródni, indítsa újra a műveltsort!");
                Close();
            }
        }

        private void ujSzamlaFoglalasokElbiralasa_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, and either way every row is marked
        /// as used.
        /// </summary>
        private void ckbMindentFelhasznal_CheckedChanged(object sender, EventArgs e)
        {
            mindentKijelol(true);
        }

        /// <summary>
        /// Puts every row into the chosen state: use when felhasznal is true, discard when it is
        /// false. Earlier per-row choices are overwritten.
        /// </summary>
        private void mindentKijelol(bool felhasznal)
        {
            foreach (var tetel in eladandoTetelek)
            {
                checkedEldobOrFelhasznal[tetel.Tetel.Cikkszam] = true;
                checkedFelhasznal[tetel.Tetel.Cikkszam] = felhasznal;
            }

            dgwTetelek.Invalidate();
        }

        private void ckbMindentEldob_CheckedChanged(object sender, EventArgs e)
        {
            mindentKijelol(false);
        }
    }
}
