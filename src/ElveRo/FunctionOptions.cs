/*
 * Sets up an AssemblyResolver form limited to the foglalas type, with an empty GroupLoader grid.
 * Its handler opens a TreeNodeFactory window for the list ComponentInfo.ezr builds from ddb.
 * Double-clicking the grid runs the same overridden ChangeDatabase handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
	class FunctionOptions : AssemblyResolver
	{
        public FunctionOptions()
			: base(ImageToken.ChangeDatabase(229540), false)
		{
            List<Szamlatipus> list=new List<Szamlatipus>();
            list.Add(Szamlatipus.foglalas);
            this.EditForm(list, true);
			this.dei.Visible=false;
			this.des.Text=ImageToken.ChangeDatabase(276717);
			this.des.Visible=true;
			this.firstLog.Visible=true;
			this.dec.Visible=true;
			this.def.Enabled=false;
			this.ddo.Visible=true;
			this.optionsHandle.Visible=true;
			// These later assignments win, so ddo and optionsHandle end up hidden.
			this.ddo.Visible=false;
			this.optionsHandle.Visible=false;
			this.ddr.Visible=false;
			this.dcw=new GroupLoader(new List<AbsztraktSzamla>(), this, new Point(12, 183), new Size(894, 375), false);
			this.QuoteNode();
			this.dcw.DoubleClick+=new EventHandler(this.ChangeDatabase);
			// Maximum is set before Value so the default is checked against the new bound; both
			// come from the szamla entry of Peldanyszamok.
			this.dec.Maximum=(decimal)Adattar.ChangeDatabase.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
			this.dec.Value=(decimal)Adattar.ChangeDatabase.Peldanyszamok[Szamlatipus.szamla].Alapertelmezettpeldanyszam;
		}

        protected override void ChangeDatabase(object sender, EventArgs e)
		{
			try
			{
				List<DeviceResolver> list=ComponentInfo.ezr(this.ddb);
				if(list==null || list.Count<1)
				{
					MainWindow.eya(ImageToken.ChangeDatabase(408402));
				}
				else
				{
                    // The list is the new window's only constructor argument, and this form closes
                    // only after MDIShow returns without throwing.
                    MainWindow.ChangeDatabase.MDIShow(typeof(TreeNodeFactory), new object[]
					{
						list
					});
					this.Close();
				}
			}
			catch(Exception ex)
			{
				MainWindow.eya(ex.Message);
			}
		}
	}
}
