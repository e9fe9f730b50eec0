/*
 * Lets the user edit the worksheet properties in a grid and saves them through Adattar. The
 * constructor keeps every loaded property in eredeti but binds only the non-deleted ones. Saving
 * writes each bound row, then deletes any original whose identifier is no longer among the rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using System.ComponentModel;

namespace BelsaVia.Ablakok.Munkalapok
{
	public partial class MunkalapBeallitasok : Form
	{
		readonly List<MunkalapTulajdonsag> eredeti;
		readonly BindingList<MunkalapTulajdonsag> list;
		public MunkalapBeallitasok()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			eredeti = Adattar.GetMunkalapTulajdonsag();
			list = new BindingList<MunkalapTulajdonsag>();
			foreach (MunkalapTulajdonsag mt in eredeti)
			{
				if (!mt.Torolt)
					list.Add(mt);
			}
			
			dataGridView1.DataSource = list;
			dataGridView1.Columns["Megnevezes"].HeaderText = "Megnevezés";
			dataGridView1.Columns["Megnevezes"].Width = 300;
			dataGridView1.Columns["MegjelenikNyomtatason"].HeaderText = "Nyomtatáson megjelenik";
			// Azonosito and Torolt stay hidden, but on save the identifier still decides whether a
			// row is new.
			dataGridView1.Columns["Azonosito"].Visible = false;
			dataGridView1.Columns["Torolt"].Visible = false;
		}
		
		void btnMent_Click(object sender, EventArgs e)
		{
			try
			{
				List<MunkalapTulajdonsag> mindegyik = new List<MunkalapTulajdonsag>();
				foreach (MunkalapTulajdonsag mt in list)
				{
					mindegyik.Add(mt);
					// An identifier below 1, for example 0, marks a row added in the grid, so it
					// is inserted rather than modified.
					if (mt.Azonosito < 1)
					{
						Adattar.AddMunkalapTulajdonsag(mt);
					}
					else
					{
						Adattar.ModifyMunkalapTulajdonsag(mt);
					}
				}
				foreach(MunkalapTulajdonsag mt in eredeti)
				{
					if (!ListaTartalmazza(mindegyik, mt))
					{
						// Originals already marked deleted were never bound, so they are missing
						// from mindegyik too; this check keeps them from being deleted again.
						if (!mt.Torolt)
						Adattar.DeleteMunkalapTulajdonsag(mt);
					}
				}
				
				MainWindow.Sikerult("A beállításokat elmentettük!");
			}
			catch(Exception ex)
			{
				MainWindow.HibaUzenet("Hiba a tulajdonságok mentése közben!\n" + ex.Message);
			}
		}
		bool ListaTartalmazza(List<MunkalapTulajdonsag> lista, MunkalapTulajdonsag tulajdonsag)
		{
			foreach(MunkalapTulajdonsag mt in lista)
			{
				if (mt.Azonosito == tulajdonsag.Azonosito)
				{
					return true;
				}
			}
			return false;
		}
	}
}
