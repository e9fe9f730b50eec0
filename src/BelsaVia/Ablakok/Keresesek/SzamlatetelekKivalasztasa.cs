/*
 * Lets the user tick invoice items (SzamlaTetel) from the itemized search results and hand them
 * back to the caller. The tick column is unbound: CellValueNeeded reads each box from
 * _kivalasztottak, and CellValuePushed adds or removes the row's item. "Mindent kijelöl" adds
 * every row shown, and the optional button closes the window with OK. The caller then reads
 * GetKivalasztottak. The list isn't cleared on a new search, so ticks from earlier searches are
 * kept.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Font = System.Drawing.Font;

namespace BelsaVia.Ablakok.Keresesek
{
    internal class SzamlatetelekKivalasztasa : BizonylatokKeresese
    {
        private readonly DataGridViewCheckBoxColumn _kivalasztoOszlop;
        private readonly Button _btnMindentKijelol = new Button();

        /// <summary>
        /// Membership is tested with List.Contains. Every add is guarded by it, so an item is never
        /// held twice.
        /// </summary>
        protected readonly List<SzamlaTetel> _kivalasztottak = new List<SzamlaTetel>();
        public SzamlatetelekKivalasztasa()
        {
            ckbTetelesen.Checked = true;
            ckbTetelesen.Enabled = false;
            _kivalasztoOszlop = new DataGridViewCheckBoxColumn();
            _kivalasztoOszlop.Name = "Kivalaszt";
            _kivalasztoOszlop.HeaderText = "Kiválaszt";
            _kivalasztoOszlop.Width = 30;
            DGWSzamlatetelek.Columns.Add(_kivalasztoOszlop);
            DGWSzamlatetelek.CellValueNeeded += DGWSzamlatetelek_CellValueNeeded;
            btnFakultativ.Text = "Kijelölteket kiválaszt";
            btnFakultativ.Click += BtnFakultativClick2;
            btnFakultativ.Visible = true;
            _btnMindentKijelol.AutoSize = true;
            _btnMindentKijelol.Text = "Mindent kijelöl";
            Controls.Add(_btnMindentKijelol);
            // BringToFront keeps the added button above the base form's controls at this spot.
            _btnMindentKijelol.BringToFront();
            _btnMindentKijelol.Location = new Point(335, 155);
            _btnMindentKijelol.Click += BtnMindentKijelolClick;
            // This is subscribed after the base constructor has run, so any Click handler the base
            // attached earlier runs first.
            btnKeres.Click += BtnKeresClick2;
            Text = "Számlatétel kiválasztása";
            DGWSzamlatetelek.CellValuePushed += DGWSzamlatetelekCellValuePushed;
        }

        private void BtnMindentKijelolClick(object sender, EventArgs e)
        {
            // Only rows in the grid right now are added; items ticked after earlier searches stay
            // selected.
            foreach (DataGridViewRow row in DGWSzamlatetelek.Rows)
            {
                var szt = (SzamlaTetel)row.DataBoundItem;
                if (!_kivalasztottak.Contains(szt))
                {
                    _kivalasztottak.Add(szt);
                }
            }
            // Invalidate repaints the grid, which asks CellValueNeeded again so the boxes show as
            // ticked.
            DGWSzamlatetelek.Invalidate();
        }

        void DGWSzamlatetelek_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex == _kivalasztoOszlop.Index)
            {
                e.Value =
                    _kivalasztottak.Contains(
                        (SzamlaTetel)DGWSzamlatetelek.Rows[e.RowIndex].DataBoundItem);
            }
            
        }
        void DGWSzamlatetelekCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex != _kivalasztoOszlop.Index)
            {
                return;
            }
            var szt=(SzamlaTetel) DGWSzamlatetelek.Rows[e.RowIndex].DataBoundItem;
            // The checkbox column pushes a bool; false removes the item, and Remove does nothing
            // if it was never added.
            if ((bool) e.Value)
            {
                if (!_kivalasztottak.Contains(szt))
                {
                    _kivalasztottak.Add(szt);
                }
            }
            else
            {
                _kivalasztottak.Remove(szt);
            }
        }

        private void BtnFakultativClick2(object sender, EventArgs e)
        {
            
            Close();
            // OK tells a ShowDialog caller to read GetKivalasztottak.
            DialogResult = DialogResult.OK;
        }
        private void BtnKeresClick2(object sender, EventArgs e)
        {
            // Moves the tick column to the front and unlocks the grid so boxes can be toggled
            // after a search.
            _kivalasztoOszlop.DisplayIndex = 0;
            DGWSzamlatetelek.ReadOnly = false;
        }
        public List<SzamlaTetel> GetKivalasztottak()
        {
            // Returns the live list, so later ticks in this window change what the caller holds.
            return _kivalasztottak;
        }
    }
}
