/*
 * Builds a product search window around a filter front object that ties the search group box's
 * inputs to the product grid. The constructor shows a wait state, creates the controls, optionally
 * adds a "select all" checkbox, builds the filter front and pre-checks the minimum and maximum
 * filters. It then gates opening the product sheet and deleting on user rights. The product sheet
 * can be opened by right-clicking a row, pressing Enter on a selected row, or using the button,
 * and each path goes through TermekAdatlapjatMegnyit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek
{
    internal partial class KereseseBase : Form
    {
        /// <summary>
        /// Created only when the constructor gets checkboxxal true; otherwise it stays null and its
        /// click handler is never attached.
        /// </summary>
        private readonly CheckBox _ckbMindentKijelol;
        #region Fields

        internal TermekSzuroFront _termekSzuroFront;

        #endregion

        /// <summary>
        /// Does not call InitializeComponent, so none of the designer controls or the filter front
        /// exist on an instance built this way.
        /// </summary>
        public KereseseBase()
        {
        }

        /// <summary>
        /// Same as the full constructor with no select-all checkbox.
        /// </summary>
        public KereseseBase(bool minSzur, bool maxSzur, bool feltoltseEloreTermekkekkelEsNeFigyeljeALimetet) 
            : this(minSzur, maxSzur, feltoltseEloreTermekkekkelEsNeFigyeljeALimetet, false)
        {
        }
        public KereseseBase(bool minSzur, bool maxSzur, bool feltoltseEloreTermekkekkelEsNeFigyeljeALimetet, 
            bool checkboxxal)
        {
            try
            {
                // The wait state is ended both after normal setup and in the ArtException handler.
                Varakoztatas.start();
                // A form megnyitásához szükséges műveleteket végrehajtjuk.
                InitializeComponent();

                if(checkboxxal)
                {
                    _ckbMindentKijelol = new CheckBox {AutoSize = true, Text = "Mindent kijelöl"};
                    _ckbMindentKijelol.Click += MindentKijelolClick;
                    termekekKereseseGp1.Controls.Add(_ckbMindentKijelol);
                    // The group box grows by 15 pixels (113 to 128 with the designer size) to make
                    // room for the checkbox placed at y = 110.
                    termekekKereseseGp1.Size = new Size(termekekKereseseGp1.Size.Width, termekekKereseseGp1.Size.Height + 15);
                    _ckbMindentKijelol.Location = new Point(50, 110);
                  
                }
                // checkboxxal is passed on, and the user setting decides whether products load
                // automatically.
                _termekSzuroFront = new TermekSzuroFront(this, new Point(12, 190), new Size(948, 351),
                    termekekKereseseGp1.txbes, termekekKereseseGp1.ckbes, termekekKereseseGp1.lblTulcsordulas, checkboxxal, false,
                    termekekKereseseGp1.btnKeres, termekDgw1,
                    MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekekAutomatikusBetoltodese, true, true);

                termekekKereseseGp1.txbSzabadSzavasKereso.KeyDown += _termekSzuroFront.TxbSzabadSzavasKeresoKeyDown;
                // Assigned after construction, so the filter front does not have this reference
                // while its constructor runs.
                _termekSzuroFront.termekkereseseGp = termekekKereseseGp1;

                if(minSzur)
                    termekekKereseseGp1.ckbMinimum.Checked = true;
                if(maxSzur)
                    termekekKereseseGp1.ckbMaximum.Checked = true;


                // Both the right-click and the Enter shortcut are attached only with the right to
                // open the product sheet, matching the button's Enabled state below.
                if(JogosultsagKezelo.HasRight(JogosultsagAltalanos.TermekkartonMegnyitasa))
                {
                    _termekSzuroFront.DGW.CellMouseClick += DGWCellMouseClick;
                    _termekSzuroFront.DGW.KeyPress += DGW_KeyPress;
                }


                btnTermekAdatlapja.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.TermekkartonMegnyitasa);
                btnTermekTorlese.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.TermekTorlese);

                termekekKereseseGp1.txbSzabadSzavasKereso.Select();
                Varakoztatas.end();
            }
            catch(ArtException ex)
            {
                Varakoztatas.end();
                MainWindow.HibaUzenet("Hiba az adatok betöltése közben:\n" + ex.Message);
            }
        }

        private void DGW_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as a carriage return; any other key is ignored, and only the first
            // selected row is opened.
            if(e.KeyChar != '\r')
                return;
            if(_termekSzuroFront.DGW.SelectedRows.Count > 0)
                TermekAdatlapjatMegnyit(_termekSzuroFront.DGW.SelectedRows[0].Index);
        }

        private void MindentKijelolClick(object sender, EventArgs e)
        {
            // Checked already holds the new state after the click, so checking selects every row
            // and unchecking clears the selection.
            if (_ckbMindentKijelol.Checked)
                _termekSzuroFront.DGW.MindetKijeloli();
            else
                _termekSzuroFront.DGW.KijelolesekMegszuntetese();
        }

        #region Properties

        internal TermekSzuroFront TermekSzuroFront
        {
            get => _termekSzuroFront;
            set => _termekSzuroFront = value;
        }

        #endregion


        private void DGWCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
            {   
                int rowindex = e.RowIndex;
                // A row index of -1 means the column header was clicked, so no sheet opens.
                if(rowindex > -1)
                {
                    TermekAdatlapjatMegnyit(rowindex);
                }   
            }
        }

        private void TermekAdatlapjatMegnyit(int rowid)
        {
            // The sheet gets the clicked row's bound item and the grid's whole product list.
            if(rowid >= 0)
                MainWindow.CurrentApp.MDIShow(typeof(termekAdatai), _termekSzuroFront.DGW.Rows[rowid].DataBoundItem,
                    _termekSzuroFront.DGW.GetTermekek());

        }

        protected void BtnExportClick(object sender, EventArgs e)
        {
            MainWindow.ListaExportalasa("termekek", termekDgw1);
        }

        private void BtnTermekAdatlapjaClick(object sender, EventArgs e)
        {
            // A negative id means no row was found, and then nothing opens.
            var id = MainWindow.GetSelectedRowId(_termekSzuroFront.DGW);
            if(id >= 0)
                TermekAdatlapjatMegnyit(id);
        }

        private void BtnTermekTorleseClick(object sender, EventArgs e)
        {
            // Nothing is deleted; the message tells the user that products can't be deleted and
            // points to the REJTETT checkbox on the product sheet.
            MainWindow.HibaUzenet("A termékek nem törölhetőek. Ha szasználja a termék adatlapján a REJTETT checkboxot!");
        }
    }
}
