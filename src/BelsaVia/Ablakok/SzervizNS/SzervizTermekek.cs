/*
 * Lets the user pick one line of an invoice and enter serial numbers for the lines before going
 * on. It reuses the invoice-line picker base and adds an unbound serial column, filled on demand
 * from each bound line. Edited serial text is appended to that line's list. The chosen line is
 * left in Kivalasztott, with an OK result.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.ujSzamla;

namespace BelsaVia.Ablakok.SzervizNS
{
	internal class SzervizTermekek : SzamlatetelKivalasztasaSzamlabol
	{
		internal SzamlaTetel Kivalasztott;
		
		public SzervizTermekek(Szamla kezelendoSzamla) : base(kezelendoSzamla, true)
		{
			_buttonKivalaszt.Text = "Tovább";
			Text = "szerviz";
			dgwTetelek.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgwTetelek.Columns.Add("gyariszamok", "Gyári szám");
			// Virtual mode makes the grid ask CellValueNeeded for the unbound serial column
			// instead of storing its values itself.
			dgwTetelek.VirtualMode = true;
			dgwTetelek.CellValueNeeded += DGWTetelekCellValueNeeded;
			dgwTetelek.CellValidating += DGWTetelekCellValidating;
			_buttonKivalaszt.Click += ButtonKivalasztClick;
		}
		
		void ButtonKivalasztClick(object sender, EventArgs e)
		{
			int sor= MainWindow.GetSelectedRowId(dgwTetelek);
			// With no selected row nothing happens and the dialog stays open.
			if (sor >= 0)
			{
				Kivalasztott = dgwTetelek.Rows[sor].DataBoundItem as SzamlaTetel;
				DialogResult = DialogResult.OK;
				Close();
			}
		}
		
		/// <summary>
		/// Sealed, so the Text assignment in the constructor cannot reach an override in a further
		/// subclass.
		/// </summary>
		public sealed override string Text {
			set {
				base.Text = value;
			}
			get {
				return base.Text;
			}
		}
		/// <summary>
		/// Appends the cell text to the line's serial list when the cell was edited and is not
		/// empty.
		/// </summary>
		void DGWTetelekCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			string colName = dgwTetelek.Columns[e.ColumnIndex].Name;
			if (colName == "gyariszamok")
			{
				string gyariSzam = Convert.ToString(e.FormattedValue);
				SzamlaTetel tetel = (SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem;
				// Mono never marks the current cell dirty, so an edit shows as text differing from
				// the shown serials.
				if (gyariSzam != Convert.ToString(tetel.GyariSzamok) && gyariSzam.Trim().Length > 0)
				{
					tetel.GyariSzamokList.Add(gyariSzam);
				}
			}
		}
		void DGWTetelekCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			string colName = dgwTetelek.Columns[e.ColumnIndex].Name;
			if (colName == "gyariszamok")
			{
				e.Value = ((SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem).GyariSzamok;
			}
		}
	}
}
