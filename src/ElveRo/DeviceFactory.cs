/*
 * Adapts a ServerCollection form. EditForm appends each item's GyariKod to its Megjegyzes before
 * the base handles it. Grid validation cancels a failing edit. ChangeDatabase builds a
 * GyartoiGarancia from the PrintNetwork items and btl and passes it to Adattar.ChangeDatabase.
 * Both EditForm and ChangeDatabase need btl set first; without it they report through
 * MainWindow.eya and stop.
 */
using System;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
	class DeviceFactory : ServerCollection
	{
		public DeviceFactory()
		{
			this.btk.Checked=true;
			this.Text=ImageToken.ChangeDatabase(237964);
		}

        protected override void EditForm(TermekKeszletCsokkentesTetel tetel, bool flag = true)
		{
			if(this.btl==null)
			{
				MainWindow.eya(ImageToken.ChangeDatabase(408471));
				return;
			}
			else
			{
				// Each call appends again, so an item passed twice gets the code twice; base
				// always receives false, whatever flag came in.
				tetel.Megjegyzes=tetel.Megjegyzes+ImageToken.ChangeDatabase(408562)+tetel.Termek.GyariKod+ImageToken.ChangeDatabase(10139);
				base.EditForm(tetel, false);
				return;
			}
		}

        protected override void QuoteNode(object sender, DataGridViewCellValidatingEventArgs e)
		{
			string name=this.bvc.Columns[e.ColumnIndex].Name;
			if(name==ImageToken.ChangeDatabase(180993))
			{
				try
				{
					// Both values are discarded. The edit is cancelled only if one of three steps
					// throws: converting the text to a double, casting the row's bound item, or
					// the stock lookup for the selected bvd entry.
					double maximumAllowed=Convert.ToDouble(e.FormattedValue);
					double num=((TermekKeszletCsokkentesTetel)this.bvc.Rows[e.RowIndex].DataBoundItem).Termek.Keszletek[(Raktar)this.bvd.SelectedItem];
				}
				catch(Exception)
				{
					e.Cancel=true;
				}
			}
		}

        protected override void ChangeDatabase(object sender, EventArgs e)
		{
			try
			{
				if(((DeviceTable)this).PrintNetwork.Count<1)
				{
					throw new Exception(ImageToken.ChangeDatabase(408583));
				}
				if(this.btl==null)
				{
					throw new Exception(ImageToken.ChangeDatabase(408471));
				}
				GyartoiGarancia szamla=new GyartoiGarancia(MainWindow.ChangeDatabase.ChangeDatabase, ((DeviceTable)this).PrintNetwork, ((DeviceTable)this).PrintNetwork, ((DeviceTable)this).PrintNetwork, this.btl, 0);
				TermekKeszletCsokkentes termekKeszletCsokkentes=Adattar.ChangeDatabase(szamla);
				if(this.bvh.Value>0m)
				{
                    // Convert.ToInt32 rounds the decimal to the nearest integer with ties to even,
                    // so 2.5 becomes 2.
                    AssemblyFactory.ChangeDatabase((TermekKeszletCsokkentes)szamla, Convert.ToInt32(this.bvh.Value));
				}
				this.DetachResource();
				this.PublishWindow();
				MainWindow.eyb(ImageToken.ChangeDatabase(408656));
                this.PrintNetwork(true);
			}
			catch(Exception ex)
			{
				MainWindow.eya(ImageToken.ChangeDatabase(408735)+ex.Message);
			}
		}
	}
}
