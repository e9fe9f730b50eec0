/*
 * Lets the user pick recent purchases from a grid and hands them back to the caller as pairs of
 * product and whole-number quantity. The constructor binds the grid to purchases dated from seven
 * days ago to tomorrow and shows only the date, product and quantity columns. The button and a row
 * double-click both copy every selected row into kivalasztottBeszerzesek, set DialogResult to OK
 * and close, so the caller reads the list after ShowDialog returns OK.
 */
namespace BelsaVia.Ablakok.EgyebMuveletek
{
	using BelsaVia.Alaposztalyok;

	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	internal partial class BevetelezesKivalasztasa : Form
	{
		public List<KVPair<Termek, int>> kivalasztottBeszerzesek = new List<KVPair<Termek, int>>();

		public BevetelezesKivalasztasa()
		{
			InitializeComponent();

			List<Beszerzes> beszerzesek = Adattar.GetBeszerzesek(DateTime.Today.AddDays(-7), DateTime.Today.AddDays(1), false);
			_dgvBeszerzesek.DataSource = beszerzesek;
			foreach(DataGridViewColumn dgvOszlop in _dgvBeszerzesek.Columns)
			{
				dgvOszlop.Visible = false;
			}
			_dgvBeszerzesek.Columns["Termek"].Visible = true;
			_dgvBeszerzesek.Columns["Datum"].Visible = true;
			_dgvBeszerzesek.Columns["Datum"].DisplayIndex = 0;
			_dgvBeszerzesek.Columns["Mennyiseg"].Visible = true;
			_dgvBeszerzesek.Refresh();
			_dgvBeszerzesek.Update();
		}

		private void selectBeszerzes_Click(object sender, EventArgs e)
		{
			if(_dgvBeszerzesek.SelectedRows.Count <= 0)
			{
				MainWindow.HibaUzenet("Válasszon ki egy beszerzést!");
			}
			else
			{
				foreach(DataGridViewRow r in _dgvBeszerzesek.SelectedRows)
				{
					// Quantities are floored before conversion, so 12.7 becomes 12 and -2.5
					// becomes -3.
					kivalasztottBeszerzesek.Add(new KVPair<Termek, int>((r.DataBoundItem as Beszerzes).Termek, Convert.ToInt32(Math.Floor((r.DataBoundItem as Beszerzes).Mennyiseg))));
				}
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void _dgvBeszerzesek_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if(e.RowIndex < 0 || _dgvBeszerzesek.SelectedRows.Count <= 0)
			{
				return;
			}
			foreach(DataGridViewRow r in _dgvBeszerzesek.SelectedRows)
			{
				kivalasztottBeszerzesek.Add(new KVPair<Termek, int>((r.DataBoundItem as Beszerzes).Termek, Convert.ToInt32(Math.Floor((r.DataBoundItem as Beszerzes).Mennyiseg))));
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
